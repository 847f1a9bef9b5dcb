/*
 * Tests hans's processing modules: creating a module and then editing it through the dialogs
 * opened from the main window, opening the module view without a module file, and running the
 * processing of inbox messages. Created modules are read back with
 * verarbeitungsModulDeserialisieren. Processing is checked through files in the target and user
 * folders and through the program log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TelReTrans.Tests
{
    /// <summary>Processing modules: the module dialogs and "Nachrichten verarbeiten".</summary>
    public class ModulTests : IDisposable
    {
        private readonly Umgebung umgebung = new Umgebung();
        private readonly Benutzer hans;

        public ModulTests()
        {
            // NutzerAnlegen returns the users it created, and index 0 is hans.
            hans = umgebung.NutzerAnlegen("hans")[0];
        }

        public void Dispose()
        {
            umgebung.Dispose();
        }

        /// <summary>
        /// Picks a criterion type and adds it. The criterion dialog that opens is answered by the
        /// test's Bediener.
        /// </summary>
        private static void Kriterium(Form dialog, string art)
        {
            Bediener.Feld<ComboBox>(dialog, "cbKriterium").SelectedItem = art;
            Bediener.Klick(dialog, "btnKriteriumHinzufuegen");
        }

        [Fact]
        public void Modul_anlegen_mit_Absender_und_Kriterien_dann_Beschreibung_aendern()
        {
            // modulDialoge tells the first module dialog, which creates the module, from the
            // second, which edits it.
            int modulDialoge = 0;
            bool nameGesperrt = false;
            TelReTransMain main = Umgebung.Starten();
            using (var bediener = new Bediener((form, text) =>
            {
                if (form is VerarbeitungsModulAnsicht)
                {
                    // Inside the module view: create a module, select the first row, edit it, then
                    // close. Each click waits while its dialog is answered.
                    Bediener.Klick(form, "btnNeuesModulAnlegen");
                    Bediener.Feld<ListView>(form, "lvModule").Items[0].Selected = true;
                    Bediener.Klick(form, "btnModulBearbeiten");
                    Bediener.Klick(form, "btnSchliessen");
                }
                else if (form is VerarbeitungsModulBearbeiten && modulDialoge++ == 0)
                {
                    // OK before any name is set brings up the "keinen Modulnamen" message checked
                    // after the run.
                    Bediener.Klick(form, "btnOk");
                    ((VerarbeitungsModulBearbeiten)form).setTbModulName("Lieferant");
                    // The sender button opens the user dialog, and its G field set to Max gives
                    // the address "G=Max;".
                    Bediener.Klick(form, "btnAbsenderadresse");
                    Kriterium(form, "Wert");
                    Kriterium(form, "Zähler");
                    Bediener.Klick(form, "btnOk");
                }
                else if (form is VerarbeitungsModulBearbeiten)
                {
                    // When editing, the name box has to be disabled; this is recorded here and
                    // asserted later.
                    nameGesperrt = !Bediener.Feld<TextBox>(form, "tbModulName").Enabled;
                    ((VerarbeitungsModulBearbeiten)form).setTbModulBeschreibung("geändert");
                    Bediener.Klick(form, "btnOk");
                }
                else if (form is BenutzerBearbeiten)
                {
                    form.Controls.Find("pAdresse", true)[0].Controls.OfType<EingabeFeld>().First(f => f.getLblBezAbkuerzungText() == "G").setTbBezeichnungText("Max");
                    Bediener.Klick(form, "btnOk");
                }
                else if (form is SpeicherKriterienBearbeiten)
                {
                    var wert = Bediener.Feld<TextBox>(form, "tbWert");
                    // tbWert is set to ORD only when that field holds a text box. The counter
                    // criterion ends with length 1, as asserted below.
                    if (wert != null) wert.Text = "ORD";
                    Bediener.Klick(form, "btnSpeichern");
                }
                else
                    form.DialogResult = DialogResult.OK;
            }))
            {
                Bediener.Klick(main, "tsbtnVerarbeitungsModuleBearbeiten");
                Assert.Contains(bediener.Meldungen, m => m.Contains("keinen Modulnamen"));
            }

            Assert.True(nameGesperrt);
            VerarbeitungsModul modul = VerarbeitungsModul.verarbeitungsModulDeserialisieren(hans).Single();
            Assert.Equal("Lieferant", modul.modulName);
            Assert.Equal("G=Max;", modul.absenderAdresse);
            Assert.Equal("geändert", modul.modulBeschreibung);
            // Each criterion prints its value, or its counter length when the value is null.
            Assert.Equal(new[] { "Wert:ORD", "Zähler:1" }, modul.listKriterium.Select(k => k.kriterium + ":" + (k.wert ?? k.zaehlerLaenge.ToString())));
            Assert.True(Directory.Exists(umgebung.Ordner("hans", "Lieferant")));
            // The new module's folder appears in the move menu with a count of 0.
            Assert.Contains("Lieferant (0)", Bediener.Feld<ToolStripMenuItem>(main, "tsmiNachrichtVerschieben").DropDownItems.Cast<ToolStripItem>().Select(e => e.Text));
        }

        [Fact]
        public void Modulfenster_oeffnet_leer_ohne_Moduldatei()
        {
            VerarbeitungsModulAnsicht ansicht = new VerarbeitungsModulAnsicht(hans);
            // Without a module file the view opens with an empty list.
            Assert.Empty(Bediener.Feld<ListView>(ansicht, "lvModule").Items);
        }

        [Fact]
        public void Verarbeiten_legt_nach_Kriterien_ab_und_schiebt_Konflikte_weg()
        {
            string ziel = umgebung.Wurzel + "ziel/";
            Directory.CreateDirectory(ziel);
            // For "ORDERS 4711" the target name becomes "ORD" (value), then "4711" (subject from
            // position 8, 4 characters, counted from 1), then today as yyyyMMdd, then the counter
            // as 3 digits, here "000".
            var kriterien = new List<Speicherkriterium> {
                new Speicherkriterium("Wert", "ORD"), new Speicherkriterium("Betreff", 8, 4),
                new Speicherkriterium("Datum", "JJJJMMTT"), new Speicherkriterium("Zähler", 3) };
            // Kasse and Kasse2 share one sender, so a message from G=Kasse matches two modules.
            var module = new List<VerarbeitungsModul> {
                new VerarbeitungsModul("Lieferant", "G=Max;S=Lieferant;", "", ziel, false, null, kriterien),
                new VerarbeitungsModul("Kasse", "G=Kasse;", "", ziel, false, null, new List<Speicherkriterium>()),
                new VerarbeitungsModul("Kasse2", "G=Kasse;", "", ziel, false, null, new List<Speicherkriterium>()) };
            // Each module's folder is created before the modules are saved.
            foreach (var modul in module) Directory.CreateDirectory(umgebung.Ordner("hans", modul.modulName));
            VerarbeitungsModul.verarbeitungsModulSerialisieren(module, hans);
            string posteingang = umgebung.Ordner("hans", "Posteingang/");
            Umgebung.Nachricht(posteingang, "00000001", "G=Max;S=Lieferant;", "ORDERS 4711", "UNB'");
            Umgebung.Nachricht(posteingang, "00000002", "G=Kasse;", "INVOIC", "UNB'");
            Umgebung.Nachricht(posteingang, "00000003", "G=Fremd;", "INVOIC", "UNB'");

            TelReTransMain main = Umgebung.Starten();
            using (var bediener = new Bediener((form, text) => form.DialogResult = DialogResult.OK))
                Bediener.Klick(main, "tsbtnDatenVerarbeiten");

            // The Lieferant message is stored under the name built from its criteria.
            Assert.True(File.Exists(ziel + "ORD4711" + DateTime.Now.ToString("yyyyMMdd") + "000"));
            Assert.True(File.Exists(umgebung.Ordner("hans", "Lieferant/00000001.hdr")));
            // The message from G=Kasse, claimed by two modules, goes to Modulkonflikt, while the
            // one from G=Fremd matches no module and stays in the inbox.
            Assert.True(File.Exists(umgebung.Ordner("hans", "Modulkonflikt/00000002.hdr")));
            Assert.Equal(new[] { "00000003.001", "00000003.hdr" }, Directory.GetFiles(posteingang).Select(Path.GetFileName).OrderBy(n => n));
            string log = File.ReadAllText(Umgebung.Programm + "System/Log/TelReTrans.log");
            Assert.Contains("Lieferant: 1", log);
            // The log counts one message for Lieferant and one conflict.
            Assert.Contains("1 Modulkonflikte", log);
        }
    }
}
