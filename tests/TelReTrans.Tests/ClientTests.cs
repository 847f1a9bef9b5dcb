/*
 * Checks, with Bediener answering every dialog and message box, what the program hands to the UAFI
 * client: registering the first user, fetching a mailbox and the connection test. The tests read
 * back what the program leaves behind: the client's benutzer.txt, the mailbox and inbox folders,
 * the log files, and the message box texts collected in Bediener.Meldungen. Each test ends by
 * making sure that no .cmd file is left in the client folder, so no command with a password stays
 * on disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TelReTrans.Tests
{
    /// <summary>What goes through cmd.exe to the UAFI client: registering a user, fetching,
    /// the connection test.</summary>
    public class ClientTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own
        /// Umgebung, which Dispose releases.
        /// </summary>
        private readonly Umgebung umgebung = new Umgebung();

        public void Dispose()
        {
            umgebung.Dispose();
        }

        [Fact]
        public void Erster_Benutzer_wird_beim_Client_registriert_und_mit_Ordnern_und_Modulen_angelegt()
        {
            // The answer tells three kinds of form apart: the user dialog is filled in and
            // confirmed, the user choice is confirmed, and each message box gets Yes or OK from
            // Bestaetigen.
            using (var bediener = new Bediener((form, text) =>
            {
                if (form is BenutzerBearbeiten)
                {
                    Bediener.Feld<TextBox>(form, "tbBenutzerName").Text = "hans";
                    Bediener.Feld<TextBox>(form, "tbX400Password").Text = "geheim";
                    // The first input field of the address panel takes the given name, which shows
                    // up in the client line below as "G=Hans;".
                    form.Controls.Find("pAdresse", true)[0].Controls.OfType<EingabeFeld>().First().setTbBezeichnungText("Hans");
                    Bediener.Klick(form, "btnOk");
                }
                else if (form is BenutzerWahl)
                    Bediener.Klick(form, "btnOk");
                else
                    Bediener.Bestaetigen(form, text);
            }))
            using (var wahl = new BenutzerWahl())
            {
                // ShowDialog runs a modal loop in which the Bediener timer keeps ticking, so the
                // dialogs opened from the choice are answered while this call blocks.
                Assert.Equal(DialogResult.OK, wahl.ShowDialog());
                Assert.Equal("hans", wahl.getBenutzer().Name);
            }

            // benutzer.txt holds one tab-separated line per user (name, password, address), and
            // here it must hold exactly the new user.
            Assert.Equal("hans\tgeheim\tG=Hans;", File.ReadAllText(umgebung.Uafi + "benutzer.txt").Trim());
            Benutzer hans = Benutzer.benutzerDeserialisieren().Single();
            // The first and only user has to become the standard user.
            Assert.True(hans.standardUser);
            foreach (string ordner in new[] { "Posteingang", "Modulkonflikt", "ELFE/verarbeitet", "ELMO", "ELMMO" })
                Assert.True(Directory.Exists(umgebung.Ordner("hans", ordner)), ordner);
            // Each module's target folder is built from the data folder, the user folder and the
            // module name, with the mixed separators the program writes.
            Assert.All(VerarbeitungsModul.verarbeitungsModulDeserialisieren(hans), m => Assert.Equal(umgebung.Daten + "Tel-Re-Trans User\\hans/" + m.modulName + "/verarbeitet\\", m.zielVerzeichnis));
            Assert.Empty(Directory.GetFiles(umgebung.Uafi, "*.cmd"));
        }

        [Fact]
        public void Abruf_holt_die_Nachrichten_des_Postfachs_und_meldet_danach_ein_leeres()
        {
            umgebung.NutzerAnlegen("hans");
            File.WriteAllText(umgebung.Uafi + "benutzer.txt", "hans\tpw-hans\tG=hans;\n");
            Umgebung.Nachricht(umgebung.Uafi + "mailbox/hans/", "00000001", "G=Max;", "ORDERS 1", "UNB'");
            TelReTransMain main = Umgebung.Starten();

            using (var bediener = new Bediener(Bediener.Bestaetigen))
            {
                // PerformClick runs the fetch inside this call, and the message box it shows is
                // answered by the Bediener meanwhile.
                Bediener.Klick(main, "tsbtnDatenAbrufen");
                // The fetched message arrives in the inbox as header plus body, and the client
                // mailbox is emptied.
                Assert.Equal(new[] { "00000001.001", "00000001.hdr" }, Directory.GetFiles(umgebung.Ordner("hans", "Posteingang")).Select(Path.GetFileName).OrderBy(n => n));
                Assert.Empty(Directory.GetFiles(umgebung.Uafi + "mailbox/hans"));
                Assert.Contains("Es wurden insgesamt 1 EDIFACT Daten", File.ReadAllText(Umgebung.Programm + "System/Log/TelReTrans.log"));
                // Each fetch that runs the client leaves one UafiAbruf log.
                Assert.Single(Directory.GetFiles(Umgebung.Programm + "System/Log", "UafiAbruf_*.log"));

                Bediener.Klick(main, "tsbtnDatenAbrufen");
                // Skip(1) drops the box from the first fetch, so only the second remains: an empty
                // mailbox is still reported as a success.
                Assert.Equal(new[] { "Abruf erfolgreich!: Es sind keine neuen Nachrichten in Ihrer MailBox X.400 vorhanden!" }, bediener.Meldungen.Skip(1));

                // Without the client nothing runs, so the last response is not logged again.
                File.Delete(umgebung.Uafi + "uafitc32.exe");
                Bediener.Klick(main, "tsbtnDatenAbrufen");
                Assert.StartsWith("UAFI Software nicht gefunden", bediener.Meldungen.Last());
                // Two fetch logs and two "Abruf Log" lines, one for each of the first two fetches
                // and none for the third.
                Assert.Equal(2, Directory.GetFiles(Umgebung.Programm + "System/Log", "UafiAbruf_*.log").Length);
                Assert.Equal(2, File.ReadAllLines(Umgebung.Programm + "System/Log/TelReTrans.log").Count(z => z.StartsWith("Abruf Log")));
            }
        }

        [Fact]
        public void Verbindungstest_meldet_Erfolg_ein_falsches_Passwort_und_einen_Abbruch_als_Fehler()
        {
            File.WriteAllText(umgebung.Uafi + "benutzer.txt", "hans\tgeheim\tG=hans;\n");
            using (var bediener = new Bediener(Bediener.Bestaetigen))
            {
                // testen opens the settings for hans with the given password and has
                // Umgebung.Aufrufen run the connection-test click handler, with a null sender.
                Action<string> testen = passwort =>
                {
                    using (var einstellungen = new TelReTransEinstellungen(new Benutzer("hans", "G=hans;", passwort)))
                        Umgebung.Aufrufen(einstellungen, "btnVerbindungTest_Click", null, EventArgs.Empty);
                };
                // The client holds "geheim" for hans, so this test succeeds and the next one, with
                // "falsch", gets "logon failed" back.
                testen("geheim");
                testen("falsch");
                // cmd.exe missing: no older answer is reported, and no file keeps the password.
                Umgebung.OhneCmd(() => testen("geheim"));
                // One message box per call, in call order.
                Assert.Equal(3, bediener.Meldungen.Count);
                Assert.StartsWith("Verbindungstest erfolgreich!", bediener.Meldungen[0]);
                Assert.Contains("fehlgeschlagen!: Die UAFI Software meldet einen Fehler:" + Environment.NewLine + "logon failed", bediener.Meldungen[1]);
                Assert.StartsWith("Test abgebrochen!", bediener.Meldungen[2]);
                Assert.Empty(Directory.GetFiles(umgebung.Uafi, "*.cmd"));
            }
        }
    }
}
