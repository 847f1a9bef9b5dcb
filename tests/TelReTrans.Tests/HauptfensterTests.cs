/*
 * Drives the main window of hans from Umgebung.Starten. Before each test the constructor sets up
 * the users hans and erika and puts two messages into hans's inbox. Helpers select a list row by
 * its header file, click a folder node through the tree's click handler, and check that list,
 * status bar and tree selection name the same folder. The tests cover the folder counts, list rows
 * built from headers, showing segments, moving and deleting messages, folder edits and the folders
 * where they are refused, which folder commands act on after a fetch or a new folder, switching
 * users and the about box.
 */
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

        /// <summary>
        /// xUnit creates the class for each test, so every test starts from these two messages.
        /// </summary>
        public HauptfensterTests()
        {
            umgebung.NutzerAnlegen("hans", "erika");
            // Nachricht takes the folder, the message number, sender, subject and EDIFACT content;
            // the list rows and segment views below show these values.
            Umgebung.Nachricht(umgebung.Ordner("hans", "Posteingang/"), "00000001", "G=Max;S=Lieferant;", "ORDERS 4711", "UNB+1'UNH+2'UNT+3'");
            Umgebung.Nachricht(umgebung.Ordner("hans", "Posteingang/"), "00000002", "G=Erika;", "INVOIC 815", "UNB+9'");
            main = Umgebung.Starten();
            // The list is looked up once, and later reloads are read through this same ListView.
            liste = Bediener.Feld<ListView>(main, "lvNachrichten");
        }

        public void Dispose()
        {
            umgebung.Dispose();
        }

        private void Auswaehlen(string datei)
        {
            liste.SelectedItems.Clear();
            // Column 4 holds the header file name, and Single fails if no row or several rows
            // match.
            liste.Items.Cast<ListViewItem>().Single(i => i.SubItems[4].Text == datei).Selected = true;
        }

        private void OrdnerWaehlen(string ordner)
        {
            // Folder nodes hang under the user node and read "name (count)". Matching the name
            // plus " (" keeps a name that starts another folder's name from matching that folder.
            TreeNode knoten = Bediener.Feld<TreeView>(main, "tvOrdner").Nodes[0].Nodes.Cast<TreeNode>().Single(k => k.Text.StartsWith(ordner + " ("));
            // The handler is called directly with a single left click on the node.
            Umgebung.Aufrufen(main, "tvOrdner_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(knoten, MouseButtons.Left, 1, 0, 0));
        }

        /// <summary>The list, the status bar and the tree's selection name the same folder.</summary>
        private void Zeigt(string ordner)
        {
            Assert.Equal("Momentaner Ordner: " + ordner, Bediener.Feld<ToolStripStatusLabel>(main, "tsslOrdnerName").Text);
            Assert.StartsWith(ordner + " (", Bediener.Feld<TreeView>(main, "tvOrdner").SelectedNode.Text);
        }

        [Fact]
        public void Start_zeigt_Ordner_mit_Anzahl_und_die_Nachrichten_des_Posteingangs()
        {
            // Only the two standard folders exist, and Posteingang counts its two headers.
            Assert.Equal(new[] { "Modulkonflikt (0)", "Posteingang (2)" }, Umgebung.Knoten(main).OrderBy(t => t));
            // Subject, sender and file of each row.
            System.Func<string[]> zeilen = () => liste.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + "|" + i.SubItems[2].Text + "|" + i.SubItems[4].Text).OrderBy(z => z).ToArray();
            // Columns 0, 2 and 4 hold subject, sender and header file.
            Assert.Equal(new[] { "INVOIC 815|G=Erika;|00000002.hdr", "ORDERS 4711|G=Max;S=Lieferant;|00000001.hdr" }, zeilen());

            // The subject before the sender, and a header with neither: each row shows its own.
            File.WriteAllText(umgebung.Ordner("hans", "Posteingang/00000003.hdr"), "SUBJECT = \"DESADV 3\"\r\nP2_ORIGINATOR = \"G=Ute;\"\r\n");
            File.WriteAllText(umgebung.Ordner("hans", "Posteingang/00000004.hdr"), "BODYPART = \"00000004.001\"\r\n");
            OrdnerWaehlen("Posteingang");
            // After choosing the folder again the list is reloaded. 00000003 reads its subject and
            // sender in either order, and 00000004 shows both empty.
            Assert.Equal(new[] { "||00000004.hdr", "DESADV 3|G=Ute;|00000003.hdr", "INVOIC 815|G=Erika;|00000002.hdr", "ORDERS 4711|G=Max;S=Lieferant;|00000001.hdr" }, zeilen());
        }

        [Fact]
        public void Nachricht_anzeigen_listet_die_Segmente()
        {
            Auswaehlen("00000001.hdr");
            Bediener.Klick(main, "tsmiNachrichtAnzeigen");
            EdifactAnsicht ansicht = Application.OpenForms.OfType<EdifactAnsicht>().Single();
            // The content is split at each apostrophe, so the closing one leaves an empty last
            // item.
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
                // DoEvents runs the messages still queued, among them the Bediener's answers
                // posted with BeginInvoke, before the files are checked.
                Application.DoEvents();
                // The body file moves together with its header.
                Assert.True(File.Exists(umgebung.Ordner("hans", "Modulkonflikt/00000001.001")));
                Assert.Equal(new[] { "Modulkonflikt (1)", "Posteingang (1)" }, Umgebung.Knoten(main).OrderBy(t => t));

                Auswaehlen("00000002.hdr");
                // The delete is confirmed with Yes, which empties the inbox.
                Bediener.Klick(main, "tsmiNachrichtLoeschen");
                Application.DoEvents();
                Assert.Empty(Directory.GetFiles(umgebung.Ordner("hans", "Posteingang")));
                Assert.Equal(new[] { "Modulkonflikt (1)", "Posteingang (0)" }, Umgebung.Knoten(main).OrderBy(t => t));
            }
        }

        [Fact]
        public void Ordner_anlegen_umbenennen_und_loeschen_mit_den_Sperren()
        {
            // Each folder dialog takes the next name. Archiv is created and archiv is refused as
            // already existing. The dialog shown after that refusal is cancelled by null, and
            // renaming Archiv gets Ablage.
            string[] namen = { "Archiv", "archiv", null, "Ablage" };
            int dialog = 0;
            using (var bediener = new Bediener((form, text) =>
            {
                var ordnerDialog = form as TelReTransOrdnerBearbeiten;
                // Message boxes, the delete question among them, are answered Yes without using a
                // name.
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
                // A name that differs only in case counts as an existing folder.
                Assert.Contains(bediener.Meldungen, m => m.Contains("bereits vorhanden"));

                OrdnerWaehlen("Archiv");
                Bediener.Klick(main, "tsmiOrdnerBearbeiten");
                Assert.True(Directory.Exists(umgebung.Ordner("hans", "Ablage")));
                Assert.Contains("Ablage (0)", Umgebung.Knoten(main));
                // After the rename the window shows the inbox again.
                Zeigt("Posteingang");

                OrdnerWaehlen("Posteingang");
                Bediener.Klick(main, "tsmiOrdnerBearbeiten");
                // The inbox can't be renamed, and the count checked at the end shows that no
                // folder dialog opened for it.
                Assert.Contains(bediener.Meldungen, m => m.Contains("\"Posteingang\" kann nicht bearbeitet werden"));

                OrdnerWaehlen("Ablage");
                Bediener.Klick(main, "tsmiOrdnerLoeschen");
                Application.DoEvents();
                Assert.False(Directory.Exists(umgebung.Ordner("hans", "Ablage")));
                Zeigt("Posteingang");
                // Four folder dialogs in all: two for creating, one after the refusal, one for
                // renaming.
                Assert.Equal(4, dialog);
            }
        }

        [Fact]
        public void Nachrichtenbefehle_nehmen_nach_Abruf_und_neuem_Ordner_den_gezeigten_Ordner()
        {
            File.WriteAllText(umgebung.Uafi + "benutzer.txt", "hans\tpw-hans\tG=hans;\n");
            Umgebung.Nachricht(umgebung.Uafi + "mailbox/hans/", "00000003", "G=Max;", "ORDERS 3", "UNB+3'");
            // One message waits at the client and another lies in Modulkonflikt, so the fetch and
            // the shown folder differ.
            Umgebung.Nachricht(umgebung.Ordner("hans", "Modulkonflikt/"), "00000004", "G=Max;", "ORDERS 4", "UNB+4'");
            using (var bediener = new Bediener((form, text) =>
            {
                if (form is TelReTransOrdnerBearbeiten)
                {
                    ((TelReTransOrdnerBearbeiten)form).setTbOrdnerName("Archiv");
                    Bediener.Klick(form, "btnOk");
                }
                else Bediener.Bestaetigen(form, text);
            }))
            {
                OrdnerWaehlen("Modulkonflikt");
                // The fetch is started while Modulkonflikt is shown. Afterwards the window shows
                // the inbox, and viewing the fetched message there works.
                Bediener.Klick(main, "tsbtnDatenAbrufen");
                Zeigt("Posteingang");
                Auswaehlen("00000003.hdr");
                Bediener.Klick(main, "tsmiNachrichtAnzeigen");
                Assert.Equal(new[] { "UNB+3", "" }, Bediener.Feld<ListBox>(Application.OpenForms.OfType<EdifactAnsicht>().Single(), "lbEdifactInhalt").Items.Cast<string>());

                // The folder listed last moves when a new folder takes a place before it.
                string gezeigt = Umgebung.Knoten(main).Last().Split(' ')[0];
                OrdnerWaehlen(gezeigt);
                // Creating Archiv reorders the tree, yet the window has to keep showing the same
                // folder.
                Bediener.Klick(main, "tsmiOrdnerAnlegen");
                Zeigt(gezeigt);
                string datei = liste.Items[0].SubItems[4].Text;
                Auswaehlen(datei);
                Bediener.Klick(main, "tsmiNachrichtLoeschen");
                Application.DoEvents();
                Assert.False(File.Exists(umgebung.Ordner("hans", gezeigt + "/" + datei)));
                // Four headers existed (two in the inbox, one fetched, one in Modulkonflikt), and
                // deleting one from the shown folder leaves 3.
                Assert.Equal(3, Directory.GetFiles(umgebung.Ordner("hans"), "*.hdr", SearchOption.AllDirectories).Length);
            }
        }

        [Fact]
        public void Benutzerwahl_im_Hauptfenster_zeigt_den_anderen_Benutzer()
        {
            Umgebung.Nachricht(umgebung.Ordner("erika", "Posteingang/"), "00000009", "G=Max;", "DESADV 9", "UNB'");
            using (new Bediener((form, text) =>
            {
                // The user choice dialog is answered by picking erika and confirming.
                Bediener.Feld<ComboBox>(form, "cbBenutzerListe").SelectedItem = "erika";
                Bediener.Klick(form, "btnOk");
            }))
                Bediener.Klick(main, "benutzerwahlToolStripMenuItem");
            Assert.Equal("erika", Bediener.Feld<TreeView>(main, "tvOrdner").Nodes[0].Text);
            Assert.Equal("Angemeldeter Benutzer: erika", Bediener.Feld<ToolStripStatusLabel>(main, "tsslBenutzerName").Text);
            Assert.Equal("DESADV 9", liste.Items.Cast<ListViewItem>().Single().Text);
            // After switching, the tree, status bar and list belong to erika, and the main window
            // stays visible.
            Assert.True(main.Visible);
        }

        [Fact]
        public void Info_zeigt_Programmname_und_Version()
        {
            string[] texte = null;
            using (new Bediener((form, text) =>
            {
                // The about box's label texts are collected, and the box is then closed.
                texte = form.Controls.OfType<Label>().Select(l => l.Text).ToArray();
                form.Close();
            }))
                Bediener.Klick(main, "tsmiAutor");
            Assert.Equal(new[] { "Tel-Re-Trans", "Version 1.1.6.0" }, texte);
        }
    }
}
