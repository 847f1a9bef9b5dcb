using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TelReTrans.Tests
{
    /// <summary>The main window: folders, message list, viewing, moving, deleting, folders, about box.</summary>
    public class HauptfensterTests : System.IDisposable
    {
        private readonly Umgebung umgebung = new Umgebung();
        private readonly TelReTransMain main;
        private readonly ListView liste;

        public HauptfensterTests()
        {
            umgebung.NutzerAnlegen("hans");
            Umgebung.Nachricht(umgebung.Ordner("hans", "Posteingang/"), "00000001", "G=Max;S=Lieferant;", "ORDERS 4711", "UNB+1'UNH+2'UNT+3'");
            Umgebung.Nachricht(umgebung.Ordner("hans", "Posteingang/"), "00000002", "G=Erika;", "INVOIC 815", "UNB+9'");
            main = Umgebung.Starten();
            liste = Bediener.Feld<ListView>(main, "lvNachrichten");
        }

        public void Dispose()
        {
            umgebung.Dispose();
        }

        private void Auswaehlen(string datei)
        {
            liste.SelectedItems.Clear();
            liste.Items.Cast<ListViewItem>().Single(i => i.SubItems[4].Text == datei).Selected = true;
        }

        private void OrdnerWaehlen(string ordner)
        {
            TreeNode knoten = Bediener.Feld<TreeView>(main, "tvOrdner").Nodes[0].Nodes.Cast<TreeNode>().Single(k => k.Text.StartsWith(ordner + " ("));
            Umgebung.Aufrufen(main, "tvOrdner_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(knoten, MouseButtons.Left, 1, 0, 0));
        }

        [Fact]
        public void Start_zeigt_Ordner_mit_Anzahl_und_die_Nachrichten_des_Posteingangs()
        {
            Assert.Equal(new[] { "Modulkonflikt (0)", "Posteingang (2)" }, Umgebung.Knoten(main).OrderBy(t => t));
            var zeilen = liste.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + "|" + i.SubItems[2].Text + "|" + i.SubItems[4].Text).OrderBy(z => z);
            Assert.Equal(new[] { "INVOIC 815|G=Erika;|00000002.hdr", "ORDERS 4711|G=Max;S=Lieferant;|00000001.hdr" }, zeilen);
        }

        [Fact]
        public void Nachricht_anzeigen_listet_die_Segmente()
        {
            Auswaehlen("00000001.hdr");
            Bediener.Klick(main, "tsmiNachrichtAnzeigen");
            EdifactAnsicht ansicht = Application.OpenForms.OfType<EdifactAnsicht>().Single();
            Assert.Equal(new[] { "UNB+1", "UNH+2", "UNT+3", "" }, Bediener.Feld<ListBox>(ansicht, "lbEdifactInhalt").Items.Cast<string>());
        }

        [Fact]
        public void Verschieben_und_Loeschen_aendern_Dateien_und_Anzahlen()
        {
            using (var bediener = new Bediener((form, text) => form.DialogResult = DialogResult.Yes))
            {
                Auswaehlen("00000001.hdr");
                Bediener.Feld<ToolStripMenuItem>(main, "tsmiNachrichtVerschieben").DropDownItems.Cast<ToolStripItem>()
                    .Single(e => e.Text.StartsWith("Modulkonflikt")).PerformClick();
                Application.DoEvents();
                Assert.True(File.Exists(umgebung.Ordner("hans", "Modulkonflikt/00000001.001")));
                Assert.Equal(new[] { "Modulkonflikt (1)", "Posteingang (1)" }, Umgebung.Knoten(main).OrderBy(t => t));

                Auswaehlen("00000002.hdr");
                Bediener.Klick(main, "tsmiNachrichtLoeschen");
                Application.DoEvents();
                Assert.Empty(Directory.GetFiles(umgebung.Ordner("hans", "Posteingang")));
                Assert.Equal(new[] { "Modulkonflikt (1)", "Posteingang (0)" }, Umgebung.Knoten(main).OrderBy(t => t));
            }
        }

        [Fact]
        public void Ordner_anlegen_umbenennen_und_loeschen_mit_den_Sperren()
        {
            string[] namen = { "Archiv", "archiv", null, "Ablage" };
            int dialog = 0;
            using (var bediener = new Bediener((form, text) =>
            {
                var ordnerDialog = form as TelReTransOrdnerBearbeiten;
                if (ordnerDialog == null) { form.DialogResult = DialogResult.Yes; return; }
                string name = namen[dialog++];
                if (name == null) { Bediener.Klick(form, "btnAbbrechen"); return; }
                ordnerDialog.setTbOrdnerName(name);
                Bediener.Klick(form, "btnOk");
            }))
            {
                Bediener.Klick(main, "tsmiOrdnerAnlegen");
                Assert.True(Directory.Exists(umgebung.Ordner("hans", "Archiv")));
                Bediener.Klick(main, "tsmiOrdnerAnlegen");
                Assert.Contains(bediener.Meldungen, m => m.Contains("bereits vorhanden"));

                OrdnerWaehlen("Archiv");
                Bediener.Klick(main, "tsmiOrdnerBearbeiten");
                Assert.True(Directory.Exists(umgebung.Ordner("hans", "Ablage")));
                Assert.Contains("Ablage (0)", Umgebung.Knoten(main));

                OrdnerWaehlen("Posteingang");
                Bediener.Klick(main, "tsmiOrdnerBearbeiten");
                Assert.Contains(bediener.Meldungen, m => m.Contains("\"Posteingang\" kann nicht bearbeitet werden"));

                OrdnerWaehlen("Ablage");
                Bediener.Klick(main, "tsmiOrdnerLoeschen");
                Application.DoEvents();
                Assert.False(Directory.Exists(umgebung.Ordner("hans", "Ablage")));
                Assert.Equal(4, dialog);
            }
        }

        [Fact]
        public void Info_zeigt_Programmname_und_Version()
        {
            string[] texte = null;
            using (new Bediener((form, text) =>
            {
                texte = form.Controls.OfType<Label>().Select(l => l.Text).ToArray();
                form.Close();
            }))
                Bediener.Klick(main, "tsmiAutor");
            Assert.Equal(new[] { "Tel-Re-Trans", "Version 1.1.6.0" }, texte);
        }
    }
}
