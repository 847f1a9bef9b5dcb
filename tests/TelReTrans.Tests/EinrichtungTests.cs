/*
 * Covers setting up the program: the first-start wizard, which runs when TelReTransIni is built
 * without an ini file, editing, re-registering and deleting users in BenutzerWahl, saving the
 * settings, and the targets handed to Explorer. Bediener callbacks answer every form. Ordnerdialog
 * finds the folder dialog behind a form, and Assistent holds the wizard's answers, which
 * AssistentImKindprozess shares. One wizard path ends the whole process, so that test starts a
 * second xunit run as a child process and judges it by its output and its exit code.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TelReTrans.Tests
{
    /// <summary>Setting up: the first-start wizard, editing and deleting users, the settings,
    /// and what is handed to Explorer.</summary>
    public class EinrichtungTests : IDisposable
    {
        /// <summary>
        /// xUnit creates the class anew for each test, so each test works in its own Umgebung.
        /// </summary>
        private readonly Umgebung umgebung = new Umgebung();
        /// <summary>
        /// The tests delete this file so that building TelReTransIni goes through the wizard.
        /// </summary>
        private static readonly string Ini = Umgebung.Programm + "System/TelReTrans.ini";

        public void Dispose()
        {
            umgebung.Dispose();
        }

        /// <summary>The folder dialog behind Mono's dialog form, or null for another form.</summary>
        public static FolderBrowserDialog Ordnerdialog(Form form)
        {
            // Forms without an owner field give null here, and an owner that is no
            // FolderBrowserDialog gives null through the as cast.
            FieldInfo feld = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
            return feld == null ? null : feld.GetValue(form) as FolderBrowserDialog;
        }

        /// <summary>Answers the wizard: OK to its boxes, No to BRIMEDOR, the given folders to its
        /// folder dialogs (the client's first, then the data folder).</summary>
        public static void Assistent(Form form, string text, string uafi, string daten)
        {
            FolderBrowserDialog dialog = Ordnerdialog(form);
            // The description tells the client dialog from the data dialog. The trailing slash is
            // trimmed from the picked path, yet the ini is expected below to hold the paths with
            // the slash, as Uafi and Daten have it.
            if (dialog != null) dialog.SelectedPath = (dialog.Description.Contains("UAFI") ? uafi : daten).TrimEnd('/');
            // Folder dialogs also get OK. A null text, which any form other than a message box
            // has, skips the StartsWith call.
            form.DialogResult = text != null && text.StartsWith("BRIMEDOR Pfad") ? DialogResult.No : DialogResult.OK;
        }

        [Fact]
        public void Assistent_schreibt_Client_und_Datenordner_in_die_Ini()
        {
            File.Delete(Ini);
            TelReTransIni ini;
            // The Bediener has to exist before the constructor runs, because the wizard's dialogs
            // open inside it.
            using (new Bediener((form, text) => Assistent(form, text, umgebung.Uafi, umgebung.Daten)))
                ini = new TelReTransIni();
            // Besides the two folders, the wizard leaves TCP as the connection type and automatic
            // updates on.
            Assert.Equal(new[] { umgebung.Uafi, umgebung.Daten, "TCP", "True" }, new[] { ini.uafiPfad, ini.datenPfad, ini.verbindungsart, ini.AutoUpdates });
        }

        [Fact]
        public void Assistent_endet_bei_einem_Ordner_ohne_Clientprogramme_ohne_Ini()
        {
            // The child runs xunit.console under mono on this test assembly, limited by -method to
            // the single child test, and its standard output is captured.
            var start = new ProcessStartInfo("mono", "\"" + Umgebung.Programm + "xunit.console.exe\" \"" + Umgebung.Programm + "TelReTrans.Tests.dll\" -noshadow -method "
                + typeof(AssistentImKindprozess).FullName + ".Ordner_ohne_Clientprogramme") { UseShellExecute = false, RedirectStandardOutput = true };
            // TRT_KIND both lets NurImKindprozess run the child test and names the folder it
            // picks: the data folder, which holds no client programs.
            start.EnvironmentVariables["TRT_KIND"] = umgebung.Daten;
            string ausgabe;
            using (Process kind = Process.Start(start))
            {
                // The output is read to the end before WaitForExit, so the child cannot block on a
                // full pipe.
                ausgabe = kind.StandardOutput.ReadToEnd();
                kind.WaitForExit();
                Assert.Equal(0, kind.ExitCode);
            }
            // The error box text reaches standard output through the child's Console.WriteLine.
            Assert.Contains("FEHLER!: Ihre UAFI Software scheint fehlerhaft zu sein!", ausgabe);
            // The summary line is absent because the process ended inside the test, before xunit
            // could print it.
            Assert.DoesNotContain("TEST EXECUTION SUMMARY", ausgabe);
            // A failed check leaves no ini behind.
            Assert.False(File.Exists(Ini));
        }

        [Fact]
        public void Benutzer_bearbeiten_und_neu_registrieren_erreichen_den_Client()
        {
            umgebung.NutzerAnlegen("hans");
            File.WriteAllText(umgebung.Uafi + "benutzer.txt", "hans\tpw-hans\tG=hans;\n");
            // dialog counts the openings of BenutzerBearbeiten. The first changes the password and
            // confirms, the second re-registers, and the third tries to re-register with an empty
            // password.
            int dialog = 0;
            using (var wahl = new BenutzerWahl())
            {
                wahl.Show();
                using (var bediener = new Bediener((form, text) =>
                {
                    // Every other form, message boxes included, is confirmed with OK.
                    if (!(form is BenutzerBearbeiten)) form.DialogResult = DialogResult.OK;
                    else if (dialog++ == 0)
                    {
                        Bediener.Feld<TextBox>(form, "tbX400Password").Text = "neu";
                        Bediener.Klick(form, "btnOk");
                    }
                    else
                    {
                        // The third time without a password: refused, the dialog stays open.
                        if (dialog == 3) Bediener.Feld<TextBox>(form, "tbX400Password").Text = "";
                        Bediener.Klick(form, "btn_NeuRegistrieren");
                        // If the registration set no DialogResult, the dialog is still open, so it
                        // is cancelled and the click in the test can return.
                        if (form.DialogResult == DialogResult.None) Bediener.Klick(form, "btnAbbrechen");
                    }
                }))
                {
                    // First edit: the new password reaches both the client and the stored user.
                    Bediener.Klick(wahl, "btnBenutzerEdit");
                    Assert.Equal("hans\tneu\tG=hans;", File.ReadAllText(umgebung.Uafi + "benutzer.txt").Trim());
                    Assert.Equal("neu", Benutzer.benutzerDeserialisieren().Single().Password);

                    File.WriteAllText(umgebung.Uafi + "benutzer.txt", "");
                    // With the client's list emptied, re-registering writes the line back, with
                    // the password "neu" from the first edit.
                    Bediener.Klick(wahl, "btnBenutzerEdit");
                    Assert.Equal("hans\tneu\tG=hans;", File.ReadAllText(umgebung.Uafi + "benutzer.txt").Trim());

                    File.WriteAllText(umgebung.Uafi + "benutzer.txt", "");
                    Bediener.Klick(wahl, "btnBenutzerEdit");
                    // Third try: the empty password is refused with a message, and the client list
                    // stays empty.
                    Assert.StartsWith("Fehlendes Passwort", bediener.Meldungen.Last());
                    Assert.Equal("", File.ReadAllText(umgebung.Uafi + "benutzer.txt"));
                }
            }
            Assert.Empty(Directory.GetFiles(umgebung.Uafi, "*.cmd"));
        }

        [Fact]
        public void Benutzer_loeschen_entfernt_ihn_beim_Client_und_nie_den_letzten()
        {
            umgebung.NutzerAnlegen("hans", "erika");
            File.WriteAllText(umgebung.Uafi + "benutzer.txt", "hans\tpw-hans\tG=hans;\nerika\tpw-erika\tG=erika;\n");
            using (var wahl = new BenutzerWahl())
            {
                wahl.Show();
                using (var bediener = new Bediener(Bediener.Bestaetigen))
                {
                    // The user selected in the combo box is the one the delete button removes.
                    Bediener.Feld<ComboBox>(wahl, "cbBenutzerListe").SelectedItem = "erika";
                    // Not removed at the client: folder and entry stay, no command file is left.
                    Umgebung.OhneCmd(() => Bediener.Klick(wahl, "btnBenutzerDelete"));
                    // Without cmd.exe the deletion is cancelled, so erika keeps her folder and
                    // stays in the stored list.
                    Assert.StartsWith("Vorgang abgebrochen!", bediener.Meldungen.Last());
                    Assert.True(Directory.Exists(umgebung.Ordner("erika")));
                    Assert.Equal(2, Benutzer.benutzerDeserialisieren().Count);
                    Assert.Empty(Directory.GetFiles(umgebung.Uafi, "*.cmd"));

                    Bediener.Feld<ComboBox>(wahl, "cbBenutzerListe").SelectedItem = "erika";
                    // With the client available, the deletion removes her line from benutzer.txt,
                    // her folder and her stored entry.
                    Bediener.Klick(wahl, "btnBenutzerDelete");
                    Assert.Equal("hans\tpw-hans\tG=hans;", File.ReadAllText(umgebung.Uafi + "benutzer.txt").Trim());
                    Assert.False(Directory.Exists(umgebung.Ordner("erika")));
                    Assert.Equal("hans", Benutzer.benutzerDeserialisieren().Single().Name);

                    // hans is now the only user, so another deletion is refused with a message and
                    // his folder stays.
                    Bediener.Klick(wahl, "btnBenutzerDelete");
                    Assert.Contains("mindestens 1 Benutzer", bediener.Meldungen.Last());
                    Assert.True(Directory.Exists(umgebung.Ordner("hans")));
                }
            }
        }

        [Fact]
        public void Einstellungen_speichern_ISDN_und_nur_einen_BRIMEDOR_Ordner_mit_Ini()
        {
            string brimedor = umgebung.Wurzel + "brimedor/";
            // The anlegen.sh script from the stubs builds a BRIMEDOR folder at the given path and
            // has to exit with 0.
            Assert.Equal(0, Umgebung.Ausfuehren(Umgebung.Stubs + "brimedor/anlegen.sh", brimedor));
            // ordner gives the picks for the two folder dialogs in order. The data folder comes
            // first and is refused as a BRIMEDOR folder, then the folder just built.
            string[] ordner = { umgebung.Daten, brimedor };
            int gewaehlt = 0;
            using (var einstellungen = new TelReTransEinstellungen(new Benutzer("hans", "G=hans;", "pw")))
            {
                einstellungen.Show();
                using (var bediener = new Bediener((form, text) =>
                {
                    FolderBrowserDialog dialog = Ordnerdialog(form);
                    // gewaehlt moves to the next pick with each folder dialog shown.
                    if (dialog != null) dialog.SelectedPath = ordner[gewaehlt++].TrimEnd('/');
                    form.DialogResult = DialogResult.OK;
                }))
                {
                    Bediener.Klick(einstellungen, "btnBrimedorPfadSuchen");
                    Assert.StartsWith("Fehlerhafter BRIMEDOR Pfad", bediener.Meldungen.Single());
                    // After the refused pick the BRIMEDOR path stays empty.
                    Assert.Equal("", einstellungen.getBRIMEDORPfad());
                    Bediener.Klick(einstellungen, "btnBrimedorPfadSuchen");
                    Bediener.Feld<RadioButton>(einstellungen, "rbIsdn").Checked = true;
                    Bediener.Klick(einstellungen, "btnSpeichern");
                }
            }
            var ini = new TelReTransIni();
            // The ini holds ISDN and the accepted folder with its trailing slash.
            Assert.Equal("ISDN " + brimedor, ini.verbindungsart + " " + ini.brimedorProgrammPfad);
            // Saving with ISDN also sets the service profile in the client folder's MAXWARE.INI.
            Assert.Contains("ServiceProfile=fw_isdn", File.ReadAllText(umgebung.Uafi + "MAXWARE.INI"));
            // It also writes a Tel-Re-Trans entry into the BRIMEDOR folder's own ini.
            Assert.Contains("Tel-Re-Trans=", File.ReadAllText(brimedor + "Daten/BRIMEDOR.ini"));
        }

        [Fact]
        public void Ordner_und_Adresse_gehen_an_den_Explorer()
        {
            umgebung.NutzerAnlegen("hans");
            // ImExplorer runs the action and returns what was handed to Explorer. Three targets
            // are expected, one for each of the three actions below.
            string[] uebergeben = umgebung.ImExplorer(3, () =>
            {
                using (var einstellungen = new TelReTransEinstellungen(new Benutzer("hans", "G=hans;", "pw")))
                {
                    einstellungen.Show();
                    Bediener.Klick(einstellungen, "btnUAFIExplorer");
                }
                // The log menu item of a freshly started main window hands over the log folder.
                Bediener.Klick(Umgebung.Starten(), "tsmiLog");
                using (var wahl = new BenutzerWahl())
                    Umgebung.Aufrufen(wahl, "pbTelReTransLogo_Click", null, EventArgs.Empty);
            });
            // The order of the handed targets is not checked, so both sides are sorted: the page
            // behind the logo, the client folder and the log folder.
            Assert.Equal(new[] { "http://www.produkt.example/Inhalt_53_M_81_%20Tel-Re-Trans.html", umgebung.Uafi, Umgebung.Programm + "System/Log/" }.OrderBy(z => z),
                uebergeben.OrderBy(z => z));
        }
    }

    /// <summary>The wizard ends the process on a failed check, so this runs only in the child
    /// process that EinrichtungTests starts, with the folder to pick in TRT_KIND.</summary>
    public class AssistentImKindprozess
    {
        /// <summary>
        /// A Fact that skips itself unless TRT_KIND is set, so a normal run never reaches the test
        /// that ends the process.
        /// </summary>
        public sealed class NurImKindprozess : FactAttribute
        {
            public NurImKindprozess()
            {
                if (Environment.GetEnvironmentVariable("TRT_KIND") == null) Skip = "nur im Kindprozess";
            }
        }

        [NurImKindprozess]
        public void Ordner_ohne_Clientprogramme()
        {
            // The same folder is given to both of the wizard's folder dialogs.
            string ordner = Environment.GetEnvironmentVariable("TRT_KIND");
            File.Delete(Umgebung.Programm + "System/TelReTrans.ini");
            using (new Bediener((form, text) =>
            {
                // Each answered form's text goes to standard output, where the parent searches it.
                // Forms other than message boxes have a null text and write an empty line.
                Console.WriteLine(text);
                EinrichtungTests.Assistent(form, text, ordner, ordner);
            }))
                new TelReTransIni();
        }
    }
}
