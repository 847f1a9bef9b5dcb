using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;

namespace TelReTrans
{
    public class TelReTransIni
    {
        private const char hochkomma = '\'';
        private String willkommensText = "Willkommen im 2. Teil vom Tel-Re-Trans - Setup-Assistenten " + Environment.NewLine +
                                   "Vor dem eigentlichen Start von Tel-Re-Trans bedarf es noch einiger Einstellungen. " + Environment.NewLine +
                                   "Im weiteren Dialog sind "+Environment.NewLine+" - das Verzeichnis der UAFI-Software, "+Environment.NewLine+" - bei der Zusammenarbeit mit BRIMEDOR, das BRIMEDOR-Programmverzeichnis" + Environment.NewLine + " - und Ihre X.400-Zugangsdaten " + Environment.NewLine+"einzugeben." + Environment.NewLine +
                                   "Die Software Tel-Re-Trans nutzt für den Datentransfer die UAFI-Software (ab Version 4.0) von der Telekom. Die UAFI muss vor Tel-Re-Trans installiert sein. Wenn Sie die UAFI bereits installiert haben, klicken Sie bitte auf „OK“ um fortzufahren. Andernfalls wählen Sie bitte „Abbrechen“, um das Setup zu verlassen und erst die UAFI zu installieren." + Environment.NewLine;

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section,
            string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
                 string key, string def, StringBuilder retVal,
            int size, string filePath);

        /// <summary>
        /// Order matters: the System and Log folders must exist before the INI can be created
        /// there, and the INI must exist before the reads below; without them the reads return
        /// empty strings.
        /// </summary>
        public TelReTransIni()
        {
            systemPfadVorhandenPruefen();
            logPfadVorhandenPruefen();
            iniVorhandenPruefung();

            // Each read returns "" if the key or file is missing, and values longer than 254
            // characters are cut off by the 255-character buffer in IniReadValue.
            datenPfad = IniReadValue("Pfade","Daten");
            uafiPfad = IniReadValue("Pfade","UAFIWIN");
            systemPfad = Application.StartupPath + getBackslash() + "System" + getBackslash();
            logPfad = systemPfad + "Log" + getBackslash();
            brimedorProgrammPfad = IniReadValue("Pfade", "BRIMEDOR");
            // All script paths are built by plain concatenation, so uafiPfad must end with a
            // backslash; the wizard always appends one. Example: "C:\UAFI\" gives
            // "C:\UAFI\abholenAusfuehren.cmd".
            abholenAusfuehrenDatei = uafiPfad + "abholenAusfuehren.cmd";
            abholenBefehlDatei = uafiPfad + "abholenBefehl.cmd";
            benutzerAnlegenDatei = uafiPfad + "benutzerAnlegen.cmd";
            benutzerAnlegenAusfuehrenDatei = uafiPfad + "benutzerAnlegenAusfuehren.cmd";
            benutzerBearbeitenDatei = uafiPfad + "benutzerBearbeiten.cmd";
            benutzerBearbeitenAusfuehrenDatei = uafiPfad + "benutzerBearbeitenAusfuehren.cmd";
            verbindungTestenBefehlDatei = uafiPfad + "verbindungTesten.cmd";
            verbindungTestenAusfuehrenDatei = uafiPfad + "verbindungTestenAusfuehren.cmd";
            benutzerEntfernenDatei = uafiPfad + "benutzerEntfernen.cmd";
            benutzerEntfernenAusfuehrenDatei = uafiPfad + "benutzerEntfernenAusfuehren.cmd";
            verbindungsart = IniReadValue("Verbindung", "Art");
            // Relies on datenPfad ending with a backslash as written by the wizard; an empty
            // datenPfad yields a relative path "Tel-Re-Trans User\".
            benutzerPfade = datenPfad+@"Tel-Re-Trans User\";
            modulXmlDateiName = "TelReTransVM.xml";
            // Holds the raw text "True" as written by the wizard, not a bool; callers must compare
            // strings.
            AutoUpdates = IniReadValue("TelReTrans", "AutoUpdates");
        }

        public String abholenAusfuehrenDatei { get; set; }
        public String abholenBefehlDatei { get; set; }
        public String benutzerAnlegenDatei { get; set; }
        public String benutzerAnlegenAusfuehrenDatei { get; set; }
        public String benutzerBearbeitenDatei { get; set; }
        public String benutzerBearbeitenAusfuehrenDatei { get; set; }
        public String benutzerEntfernenDatei { get; set; }
        public String benutzerEntfernenAusfuehrenDatei { get; set; }
        public String modulXmlDateiName { get; set; }
        public String verbindungTestenBefehlDatei { get; set; }
        public String verbindungTestenAusfuehrenDatei { get; set; }
        public String verbindungsart { get; set; }
        public String AutoUpdates { get; set; }

        /// <summary>
        /// Variable zum vorhalten wo das Tel-Re-Trans im System sich befindet
        /// </summary>
        public String systemPfad { get; set; }
        /// <summary>
        /// Variable zum vorhalten des Log-Pfades inkl. Tel-Re-Trans LogPfad
        /// </summary>
        public String logPfad { get; set; }
        /// <summary>
        /// Variablle zum vorhalten des aktuellen Benutzerverzeichnisses
        /// </summary>
        public String benutzerPfade { get; set; }
        /// <summary>
        /// Variable zum vorhalten des Datenpfades - zeigt dieser in das Tel-Re-Trans Verzeichnis des Kunden auf dem Klienten aus
        /// </summary>
        public String datenPfad { get; set; }
        /// <summary>
        /// Variable zum vorhalten des UAFI-WIN - Verzeichnisses
        /// </summary>
        public String uafiPfad { get; set; }
        /// <summary>
        /// Variable zum vorhalten des BRIMEDOR - Programmpfades
        /// </summary>
        public String brimedorProgrammPfad { get; set; }

        /// <summary>
        /// Backslashes werden gerne für Pfade benötigt. Im C# Code ist dies sehr schwerfällig sie einzufügen. 
        /// Daher gibt es die funktion getBackslash(); welche den Backslash zurück gibt.
        /// Hierdurch kann recht leicht in strings Backslashes mit "+getBackslash()+" eingebaut werden.
        /// </summary>
        /// <returns>
        /// gibt den Verzeichnistrenner zurück, unter Windows den Backslash "\".
        /// </returns>
        public char getBackslash()
        {
            return Path.DirectorySeparatorChar;
        }
        /// <summary>
        /// Hochkommas werden gerne für Pfade und bestimmte "cmd" Aneinanderreihungen benötigt.
        /// Im C# Code ist dies sehr schwerfällig sie einzufügen. 
        /// Daher gibt es die funktion getHochkomma(); welche das Hochkomma zurück gibt.
        /// Hierdurch kann recht leicht in strings Hochkommas mit "+getHochkomma()+" eingebaut werden.
        /// </summary>
        /// <returns>
        /// gibt ein Hochkomma "'" zurück.
        /// </returns>
        public char getHochkomma()
        {
            return hochkomma;
        }

        /// <summary>
        /// Routine für die Prüfung ob das systemPfad im Programm existiert
        /// falls NICHT dann wird dieser Pfad angelegt.
        /// </summary>
        private void systemPfadVorhandenPruefen()
        {
            if (!Directory.Exists(Application.StartupPath + @"\System\"))
            {
                Directory.CreateDirectory(Application.StartupPath + @"\System\");
            }
        }

        /// <summary>
        /// Routine für die Prüfung ob der logPfad (im systemVerzeichnis) vorhanden ist
        /// Falls NICHT dann wird dieser Pfad angelegt.
        /// </summary>
        private void logPfadVorhandenPruefen()
        {
            if (!Directory.Exists(Application.StartupPath + @"\System\Log\"))
            {
                Directory.CreateDirectory(Application.StartupPath + @"\System\Log\");
            }
        }

        /// <summary>
        /// First-start wizard. It runs only when the INI file is missing. Every cancel or failed
        /// check closes the writer, deletes the half-written INI and exits, so the next start shows
        /// the wizard again.
        /// </summary>
        private void iniVorhandenPruefung()
        {
            String[] zeilenArray = null;
            Boolean iniVorhanden = File.Exists(Application.StartupPath + @"\System\TelReTrans.ini");
            if (iniVorhanden)
            {
                zeilenArray = File.ReadAllLines(Application.StartupPath + @"\System\TelReTrans.ini");
            }
            if (!iniVorhanden)
            {
                DialogResult dialogResult = MessageBox.Show(willkommensText,"Tel-Re-Trans - Setup-Assistenten (Teil 2)", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                // Any result other than OK, including closing the box, ends the process before any
                // file is written.
                if (!(dialogResult == DialogResult.OK))
                {
                    //sicherstellen ob der OK geklickt wurde sonst Programm beenden
                    Environment.Exit(0);
                }
                else
                {
                    String uafiPfad="";
                    // The file is created at once, so every exit path below must close this writer
                    // before File.Delete, or the delete fails on the open handle. It is written in
                    // the ANSI code page that the profile API reads it in.
                    StreamWriter iniWriter = new StreamWriter(Application.StartupPath + @"\System\TelReTrans.ini", false, Encoding.Default);
                    iniWriter.WriteLine("[Pfade]");
                    FolderBrowserDialog wahlBrowser = new FolderBrowserDialog();
                    wahlBrowser.Description =
                        "Bitte geben Sie den Installationspfad Ihrer UAFI Software an! Tel-Re-Trans ruft über UAFI Ihre EDIFACT Nachrichten aus der MailBox X.400 ab!";
                    if (DialogResult.OK == wahlBrowser.ShowDialog())
                    {
                        // SelectedPath has no trailing backslash; it is added because file names
                        // are appended directly later.
                        uafiPfad = wahlBrowser.SelectedPath + getBackslash();
                        if (!uafiPfadPruefen(uafiPfad))
                        {
                            MessageBox.Show(
                                "Ihre UAFI Software scheint fehlerhaft zu sein! Das benötigte Programm ist in ihrem UAFI Ordner nicht vorhanden!" +
                                Environment.NewLine +
                                "Möglicherweise hilft eine Neuinstallation der UAFI Software!" + Environment.NewLine +
                                "Tel-Re-Trans wird beendet!", "FEHLER!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            iniWriter.Close();
                            File.Delete(Application.StartupPath + @"\System\TelReTrans.ini");
                            Environment.Exit(0);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Kein UAFI Pfad angegeben. Das Programm wird beendet!", "FEHLER!",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        iniWriter.Close();
                        File.Delete(Application.StartupPath + @"\System\TelReTrans.ini");
                        Environment.Exit(0);
                    }

                    iniWriter.WriteLine("UAFIWIN=" + uafiPfad);
                    // Answering No skips the BRIMEDOR key entirely, so a later read of "Pfade/BRIMEDOR"
                    // returns "".
                    if (MessageBox.Show("Mit BRIMEDOR synchronisieren?" + Environment.NewLine +
                                        "Bitte geben Sie im nächsten Fenster den Programmpfad Ihrer BRIMEDOR Installation an!" +
                                        Environment.NewLine + Environment.NewLine +
                                        "HINWEIS: Mit der Angabe dieses Verzeichnisses, greift Tel-Re-Trans automatisch auf Ihr BRIMEDOR ELFE Verzeichnis zu, um dort Ihre verarbeiteten Daten zu speichern.",
                            "BRIMEDOR Pfad", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string brimedorProgrammPfad = "";
                        FolderBrowserDialog brimedorPfadWahlBox = new FolderBrowserDialog();
                        brimedorPfadWahlBox.Description =
                            "BRIMEDOR Programmpfad angeben!";
                        if (DialogResult.OK == brimedorPfadWahlBox.ShowDialog())
                        {
                            brimedorProgrammPfad = brimedorPfadWahlBox.SelectedPath + getBackslash();
                            // An invalid BRIMEDOR folder only warns and continues without a BRIMEDOR
                            // key, unlike a cancelled dialog, which ends the program.
                            if (brimedorPfadPruefen(brimedorProgrammPfad))
                            {
                                iniWriter.WriteLine("BRIMEDOR=" + brimedorProgrammPfad);
                                // Registers this program's folder in the BRIMEDOR INI; this happens
                                // before the wizard finishes, so it stays even if the data-folder
                                // step is cancelled and the own INI is deleted.
                                brimedorIniBearbeiten(brimedorProgrammPfad);
                            }
                            else
                            {
                                MessageBox.Show(
                                    "Der gewählte BRIMEDOR Pfad scheint fehlerhaft zu sein, da dort keine BRIMEDOR.ini vorhanden ist." +
                                    Environment.NewLine +
                                    "Der Pfad wird nicht gesetzt! Sie können diesen später in den Tel-Re-Trans Einstellungen anpassen!",
                                    "Fehlerhafter BRIMEDOR Pfad", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Kein BRIMEDOR Pfad angegeben. Das Programm wird beendet!", "FEHLER!",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            iniWriter.Close();
                            File.Delete(Application.StartupPath + @"\System\TelReTrans.ini");
                            Environment.Exit(0);
                        }
                    }

                    String datenPfad="";
                    FolderBrowserDialog datenPfadWahlBox = new FolderBrowserDialog();
                    datenPfadWahlBox.Description =
                        "Wo möchten Sie Ihre Tel-Re-Trans Daten speichern? Achten Sie darauf, dass Sie in diesem Verzeichnis Schreib- und Leserechte besitzen.";
                    if (DialogResult.OK == datenPfadWahlBox.ShowDialog())
                    {
                        datenPfad = datenPfadWahlBox.SelectedPath + getBackslash();
                    }
                    else
                    {
                        MessageBox.Show("Kein Daten Pfad angegeben. Das Programm wird beendet!", "FEHLER!",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        iniWriter.Close();
                        File.Delete(Application.StartupPath + @"\System\TelReTrans.ini");
                        Environment.Exit(0);
                    }

                    // Key order defines the sections: UAFIWIN, BRIMEDOR and Daten go under [Pfade],
                    // so the [Verbindung] header must come only after Daten.
                    iniWriter.WriteLine("Daten=" + datenPfad);
                    iniWriter.WriteLine("[Verbindung]");
                    iniWriter.WriteLine("Art=TCP");
                    iniWriter.WriteLine("[TelReTrans]");
                    iniWriter.WriteLine("AutoUpdates=True");
                    iniWriter.Close();
                }

            }
        }

        /// <summary>
        /// True only if all three UAFI executables exist; uafiPfad must end with a backslash.
        /// </summary>
        public Boolean uafiPfadPruefen(String uafiPfad)
        {
            Boolean uafiPfadRichtig = false;
            if (File.Exists(uafiPfad+"uafiap32.exe") &&
                File.Exists(uafiPfad+"uafitc32.exe") &&
                File.Exists(uafiPfad+"uafiis32.exe"))
            {
                uafiPfadRichtig = true;
            }
            return uafiPfadRichtig;
        }

        /// <summary>
        /// Checks for Ini\BRIMEDOR.ini below the given folder, which must end with a backslash.
        /// </summary>
        public Boolean brimedorPfadPruefen(String brimedorPfad)
        {
            Boolean brimedorPfadRichtig = false;
            if (File.Exists(brimedorPfad+@"Ini\BRIMEDOR.ini"))
            {
                brimedorPfadRichtig = true;
            }
            return brimedorPfadRichtig;
        }

        /// <summary>
        /// Two-step lookup: the BRIMEDOR.ini under the program folder points via Pfade/INI to the
        /// folder of the BRIMEDOR.ini that gets written. Pfade/INI must end with a backslash, since
        /// the file name is appended directly.
        /// </summary>
        public void brimedorIniBearbeiten(String brimedorPfad)
        {
            BrimedorIni brimedorProgrammIni = new BrimedorIni(brimedorPfad+@"Ini\BRIMEDOR.ini");
            String brimedorIniVerzeichnis = brimedorProgrammIni.IniReadValue("Pfade","INI");
            brimedorProgrammIni = new BrimedorIni(brimedorIniVerzeichnis+@"BRIMEDOR.ini");
            brimedorProgrammIni.IniWriteValue("Pfade","Tel-Re-Trans",Application.StartupPath+@"\");
        }

        /// <summary>
        /// Same two-step lookup as brimedorIniBearbeiten; with no BRIMEDOR key set, it reads from the
        /// relative path "Ini\BRIMEDOR.ini".
        /// </summary>
        public string getBrimedorElfeVerzeichnis()
        {
            String brimedorProgrammPfad = IniReadValue("Pfade", "BRIMEDOR");
            BrimedorIni brimedorProgrammIni = new BrimedorIni(brimedorProgrammPfad + @"Ini\BRIMEDOR.ini");
            String brimedorIniVerzeichnis = brimedorProgrammIni.IniReadValue("Pfade", "INI");
            brimedorProgrammIni = new BrimedorIni(brimedorIniVerzeichnis + @"BRIMEDOR.ini");
            String elfeVerzeichnis = brimedorProgrammIni.IniReadValue("Pfade","ELFE");
            return elfeVerzeichnis;
        }


        /// <summary>
        /// Method zum schreiben in die lokale Ini-Datei
        /// </summary>
        /// <param name="Section">Section in der geschrieben werden soll</param>
        /// <param name="Key">Key der befüllt werden soll</param>
        /// <param name="Value">Wert der in den Key gelegt werden soll</param>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.path);
        }
        /// <summary>
        /// Method zum lesen in die lokale Ini-Datei
        /// </summary>
        /// <param name="Section">Section in der gelesen werden soll</param>
        /// <param name="Key">Key der ausgelsen werden soll</param>
        /// <returns>Wert mit dem befüllten Key</returns>
        public String IniReadValue(string Section, string Key)
        {
            // The buffer size and the size argument must match, so the API does not write past the
            // buffer; a missing key yields the default "".
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
            return temp.ToString();
        }


        /// <summary>
        /// Field initializers run before the constructor body, so path is set before the
        /// constructor's first IniReadValue.
        /// </summary>
        public String path = Application.StartupPath + @"\System\TelReTrans.ini";
    }
}
