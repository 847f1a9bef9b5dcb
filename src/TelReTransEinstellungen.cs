/*
 * Settings dialog that shows the UAFI, data and BRIMEDOR paths, the connection type and the update
 * flag loaded from TelReTransIni, and writes them back on save. The setters and getters convert
 * between INI strings and control states, and btnSpeichern_Click uses the getters to write
 * TelReTransIni. Radio button changes write the service profile into MAXWARE.INI at once through
 * maxIni. The connection test writes two command files, runs them via cmd.exe in the UAFI
 * directory, deletes them and then calls Verbindung.verbindungTesten.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;


namespace TelReTrans
{
    public partial class TelReTransEinstellungen : Form
    {
        //Attribute
        TelReTransIni Ini;
        /// <summary>
        /// Opened on MAXWARE.INI in the UAFI directory; it receives the service profile whenever
        /// the connection type changes or settings are saved.
        /// </summary>
        MaxwareIni maxIni;
        Benutzer momentanerBenutzer;

        //Konstruktoren
        public TelReTransEinstellungen(Benutzer momentanerBenutzer)
        {
            Ini = new TelReTransIni();
            // The file name is appended directly, so uafiPfad is expected to end with a separator.
            // maxIni must exist before setVerbindungsart below, because checking a radio button
            // there raises CheckedChanged, which writes to it.
            maxIni = new MaxwareIni(Ini.uafiPfad + "MAXWARE.INI");
            InitializeComponent();
            this.setUafiPfad(Ini.uafiPfad);
            this.setDatenPfad(Ini.datenPfad);
            this.setBrimedorPfad(Ini.brimedorProgrammPfad);
            // Runs after InitializeComponent, so the CheckedChanged handlers are attached and a
            // stored type other than TCP is written to MAXWARE.INI straight away.
            this.setVerbindungsart(Ini.verbindungsart);
            this.setNachUpdateSuchen(Ini.AutoUpdates);
            // The user is stored last; only the connection test uses it, writing its name and
            // password into the command file.
            this.momentanerBenutzer = momentanerBenutzer;
        }

        public TelReTransEinstellungen()
        {
            Ini = new TelReTransIni();
            maxIni = new MaxwareIni(Ini.uafiPfad + "MAXWARE.INI");
        }

        //Methoden

        public void setDatenPfad(String datenPfad)
        {
            this.tbDatenPfad.Text = datenPfad;
        }

        public void setUafiPfad(String UafiPfad)
        {
            this.tbUafiPfad.Text = UafiPfad;
        }

        public void setBrimedorPfad(String BrimedorPfad)
        {
            this.tbBrimedorPfad.Text = BrimedorPfad;
        }

        public void setVerbindungsart(String Verbindungsart)
        {
            // Matching is exact and case-sensitive; any other value leaves the designer default,
            // TCP / IP, checked. Modem can be selected here even though its radio button is
            // disabled for the user.
            if (Verbindungsart.Equals("TCP"))
            {
                rbTcpIp.Checked = true;
            }
            else if (Verbindungsart.Equals("ISDN"))
            {
                rbIsdn.Checked = true;
            }
            else if (Verbindungsart.Equals("Modem"))
            {
                rbModem.Checked = true;
            }
        }

        public void setNachUpdateSuchen(string AutoUpdates)
        {
            // Substring match, so the output of getNachUpdateSuchen ("True" or "False") is
            // recognised; a value containing neither leaves the checkbox as it is, unchecked by
            // default.
            if (AutoUpdates.Contains("True"))
            {
                chb_NachUpdateSuchen.Checked = true;
            }
            else if (AutoUpdates.Contains("False"))
            {
                chb_NachUpdateSuchen.Checked = false;
            }
        }

        public string getNachUpdateSuchen()
        {
            // Yields "True" or "False", the strings setNachUpdateSuchen recognises.
            return chb_NachUpdateSuchen.Checked.ToString();
        }

        public string getDatenPfad()
        {
            return tbDatenPfad.Text;
        }

        public string getUafiPfad()
        {
            return tbUafiPfad.Text;
        }

        public string getBRIMEDORPfad()
        {
            return tbBrimedorPfad.Text;
        }

        public string getVerbindungsArt()
        {
            if (rbTcpIp.Checked)
            {
                return "TCP";
            }
            else if (rbIsdn.Checked)
            {
                return "ISDN";
            }
            else if (rbModem.Checked)
            {
                return "Modem";
            }
            else
            {
                // Only reached if no radio button is checked; TCP is then written as the fallback.
                return "TCP";
            }
        }



        private void X400Einstellungen_Load(object sender, EventArgs e)
        {

        }


        private void btnBrimedorPfadSuchen_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.Description = "Bitte geben Sie Ihr BRIMEDOR Verzeichnis an!";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // The trailing separator is added both for the check and for the stored path.
                if (Ini.brimedorPfadPruefen(folderBrowserDialog.SelectedPath + Ini.getBackslash()))
                {
                    this.setBrimedorPfad(folderBrowserDialog.SelectedPath + Ini.getBackslash());
                }
                else {
                    MessageBox.Show("Der gewählte BRIMEDOR Pfad scheint fehlerhaft zu sein, da dort keine BRIMEDOR.ini vorhanden ist." + Environment.NewLine + "Der Pfad wird nicht gesetzt!", "Fehlerhafter BRIMEDOR Pfad", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void btnUAFIExplorer_Click(object sender, EventArgs e)
        {
            // An empty path shows a message instead of starting Explorer; the same check is
            // repeated for the data and BRIMEDOR Explorer buttons.
            if (!tbUafiPfad.Text.Equals(""))
            {
                Process.Start("explorer.exe", tbUafiPfad.Text);
            }
            else
            {
                MessageBox.Show("Es ist kein Verzeichnispfad angegeben!", "Kein Pfad vorhanden", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnDatenExplorer_Click(object sender, EventArgs e)
        {
            if (!tbDatenPfad.Text.Equals(""))
            {
                Process.Start("explorer.exe", tbDatenPfad.Text);
            }
            else
            {
                MessageBox.Show("Es ist kein Verzeichnispfad angegeben!", "Kein Pfad vorhanden", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnBRIMEDORExplorer_Click(object sender, EventArgs e)
        {
            if (!tbBrimedorPfad.Text.Equals(""))
            {
                Process.Start("explorer.exe", tbBrimedorPfad.Text);
            }
            else
            {
                MessageBox.Show("Es ist kein Verzeichnispfad angegeben!", "Kein Pfad vorhanden", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnVerbindungTest_Click(object sender, EventArgs e)
        {
            this.x400boxVerbindungTesten();
        }

        /// <summary>
        /// Order matters: the command files must exist before the batch runs, and
        /// Verbindung.verbindungTesten is called only after the batch has exited, and only when it
        /// could be started.
        /// </summary>
        private void x400boxVerbindungTesten()
        {
            this.verbindungsTestDatenAnlegen();
            if (this.verbindungsTestDurchführen())
                Verbindung.verbindungTesten(Ini);
        }

        private void verbindungsTestDatenAnlegen()
        {
            //Verbindungsart holen, mit der getestet werden soll
            String uafiProgramm = "";
            // Maps the checked type to its UAFI program; with none checked the name stays empty
            // and the batch line starts with the file arguments.
            if (rbTcpIp.Checked)
            {
                uafiProgramm = "uafitc32.exe";
            }
            else if (rbIsdn.Checked)
            {
                uafiProgramm = "uafiis32.exe";
            } 
            else if (rbModem.Checked)
            {
                uafiProgramm = "uafiap32.exe";
            } 
            
            //Datei zum testen der Verbindung schreiben
            StreamWriter sw = System.IO.File.CreateText(Ini.verbindungTestenBefehlDatei);
            // A single LOGON line with name and password each in double quotes, for example LOGON
            // : "user" "pw".
            sw.Write("LOGON : \"" + momentanerBenutzer.Name + "\" \"" + momentanerBenutzer.Password +"\"");
            sw.Close();

            //Datei zum ausführen schreiben
            sw = System.IO.File.CreateText(Ini.verbindungTestenAusfuehrenDatei);
            // The command and response file names are relative, so they resolve in the working
            // directory set in verbindungsTestDurchführen.
            sw.Write(uafiProgramm + " verbindungTesten.cmd verbindungGetestet.rsp " + momentanerBenutzer.Name);
            sw.Close();
        }

        private bool verbindungsTestDurchführen()
        {
            //die verbindungstest.bat wird ausgeführt
            Process process = new Process();
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            //Aktuelles Arbeitsverzeichnis wird auf Uafi gesetzt, muss stimmen
            process.StartInfo.WorkingDirectory = Ini.IniReadValue("Pfade", "UAFIWIN");
            //Diese BAT ruft die entsprechende UAFI32.exe mit den erzeugten Dateien auf
            process.StartInfo.FileName = "cmd.exe";
            // /c makes cmd.exe exit after the batch; the quotes keep a path containing spaces as
            // one argument.
            process.StartInfo.Arguments = "/c \"" + Ini.verbindungTestenAusfuehrenDatei + "\"";
            try
            {
                // WaitForExit blocks the UI thread until the batch ends. If starting fails, the
                // method returns false; the files with the password are deleted either way.
                process.Start();
                //Wenn die BAT fertig ist
                process.WaitForExit();
                //Wird der Prozess geschlossen
                process.Close();
            }
            catch (Exception)
            {
                MessageBox.Show("Der Verbindungstest wurde abgebrochen!", "Test abgebrochen!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            finally
            {
                //Nach ausführen, werden die Dateien wieder gelöscht
                System.IO.File.Delete(Ini.verbindungTestenBefehlDatei);
                System.IO.File.Delete(Ini.verbindungTestenAusfuehrenDatei);
            }
            // True means only that the batch started and ended; its exit code is not checked.
            return true;
        }

        /// <summary>
        /// The button's DialogResult is OK, so the form closes after this handler. Only the BRIMEDOR
        /// path, connection type and update flag are written; the UAFI and data paths are read-only
        /// here.
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            Ini.IniWriteValue("Pfade", "Brimedor", this.getBRIMEDORPfad());
            Ini.IniWriteValue("Verbindung", "Art", this.getVerbindungsArt());
            Ini.IniWriteValue("TelReTrans", "AutoUpdates", this.getNachUpdateSuchen());
            Ini.brimedorIniBearbeiten(this.getBRIMEDORPfad());
            Ini = new TelReTransIni();
            // Writes the service profile once more on save, in addition to the writes made on each
            // radio change.
            this.verbindungsArtAktualisieren();
        }

        private void verbindungsArtAktualisieren()
        { 
            // Switching from one radio button to another raises CheckedChanged on both, so this
            // runs twice per switch; each run writes the currently checked type, so the result is
            // the same. The write takes effect at once and is not undone by Abbrechen.
            if (rbTcpIp.Checked)
            {
				maxIni.IniWriteValue("Communication", "ServiceProfile", "fw_secure");
            }
            else if (rbIsdn.Checked)
            {
				maxIni.IniWriteValue("Communication", "ServiceProfile", "fw_isdn");
            } 
            else if (rbModem.Checked)
            {
				maxIni.IniWriteValue("Communication", "ServiceProfile", "fw_mdm");
			}
		}

		private void rbTcpIp_CheckedChanged(object sender, EventArgs e)
		{
			verbindungsArtAktualisieren();
		}

		private void rbIsdn_CheckedChanged(object sender, EventArgs e)
		{
			verbindungsArtAktualisieren();
		}

        private void rbModem_CheckedChanged(object sender, EventArgs e)
        {
            verbindungsArtAktualisieren();
        }
    }
}
