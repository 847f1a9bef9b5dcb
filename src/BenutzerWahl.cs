using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TelReTrans
{
    /// <summary>
    /// Start-up dialog for choosing the working user. btnOk and btnAbbrechen close it through their
    /// DialogResult, and the caller then reads the choice through getBenutzer. The combo items and
    /// benutzerListe are filled in the same order, so a combo index is also a list index.
    /// </summary>
    public class BenutzerWahl : Form
    {
        private ComboBox cbBenutzerListe;
        private Button btnOk;
        private Button btnAbbrechen;
        private Button btnBenutzerAdd;
        private Label label1;
        private PictureBox pbTelReTransLogo;
        private Panel panelControls;
        private Button btnBenutzerEdit;
        private TelReTransIni Ini = new TelReTransIni();
        private List<Benutzer> benutzerListe = new List<Benutzer>();
        private Button btnBenutzerDelete;
        private Button btnStandardUser;
        private System.ComponentModel.IContainer components = null;
        public BenutzerWahl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Beim starten wird die liste der Benutzer geladen und es wird überprüft, ob ein Benutzer vorhanden ist
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BenutzerWahl_Load(object sender, EventArgs e)
        {
            BenutzerLaden();
            ToolTipsLaden();
            // Loops until at least one user exists. Cancelling the add dialog just asks again, and
            // declining the prompt ends the whole process with exit code 0. getBenutzer and the
            // delete check rely on the list never being empty.
            while (benutzerListe.Count < 1)
            {
                if (DialogResult.OK == MessageBox.Show("Bitte legen Sie einen neuen Benutzer an!" + Environment.NewLine + Environment.NewLine + "HINWEIS: Ihre X.400 Adresse und das dazugehörige Password werden in dem Benutzer hinterlegt. Diese Daten benötigt Tel-Re-Trans um Ihre EDIFACT Nachrichten korrekt abzurufen!", "Kein Benutzer vorhanden!", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
                {
                    // Called directly: before the form is shown, PerformClick does nothing.
                    btnBenutzerAdd_Click(btnBenutzerAdd, EventArgs.Empty);
                }
                else
                {
                    MessageBox.Show("Es wurde kein Benutzer erstellt! Das Programm wird beendet!", "Kein Benutzer!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Environment.Exit(0);
                }
            }
        }
        /// <summary>
        /// Die BenutzerListe wird gelöscht und anschließend neu geladen;
        /// Falls es einen Benutzer gibt, welcher Standard ist wird dieser per Index gemerkt und die ComboBox wird dann darauf gesetzt
        /// </summary>
        private void BenutzerLaden()
        {
            //Leeren der Nutzerlisten
            benutzerListe.Clear();
            cbBenutzerListe.Items.Clear();
            // The list is read again from storage here, so changes made through benutzerVerwalten
            // must be written before this is called.
            benutzerListe = Benutzer.benutzerDeserialisieren();
            int defaultIndex = 0;
            int i = 0;
            if(benutzerListe.Count > 0)
            {
                foreach (Benutzer aBenutzer in benutzerListe)
                {
                    cbBenutzerListe.Items.Add(aBenutzer.Name);
                    if (!aBenutzer.standardUser)
                    {
                        i++;
                    }
                    else
                    {
                        // If no user is marked as standard, index 0 is selected. If several are
                        // marked, the last one wins.
                        defaultIndex = i;
                        i++;
                    }
                }
                // Changing SelectedIndex raises SelectedIndexChanged, which colours
                // btnStandardUser for the selected user.
                cbBenutzerListe.SelectedIndex = defaultIndex;
            }
        }
        /// <summary>
        /// Statische Tooltips, welche den Knöpfen zugeteilt werden
        /// </summary>
        private void ToolTipsLaden()
        {
            ToolTip hinzufuegenToolTip = new ToolTip();
            ToolTip editToolTip = new ToolTip();
            ToolTip deleteToolTip = new ToolTip();
            ToolTip setStandardToolTip = new ToolTip();
            hinzufuegenToolTip.SetToolTip(btnBenutzerAdd, "Legt einen neuen Benutzer an");
            editToolTip.SetToolTip(btnBenutzerEdit, "Bearbeitet den ausgewählten Benutzer");
            deleteToolTip.SetToolTip(btnBenutzerDelete, "Entfernt den ausgewählten Benutzer");
            setStandardToolTip.SetToolTip(btnStandardUser, "Legt den ausgewählten Benutzer als Standard fest");
        }
         /// <summary>
         /// Getter für den angemeldeten Benutzer
         /// </summary>
         /// <returns></returns>
        public Benutzer getBenutzer()
        {
            // Works only while the combo and benutzerListe have the same order and count. It
            // throws while nothing is selected (SelectedIndex -1).
            return benutzerListe[cbBenutzerListe.SelectedIndex];
        }
        /// <summary>
        /// EventHandler für das folgende Event getriggert: Hizufuegen (btnBenutzerAdd)
        /// Dieser öffnet einen Benutzer Dialog für die benötigten Daten und startet anschließend den Prozess zum Benutzer anlegen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBenutzerAdd_Click(object sender, EventArgs e)
        {
            BenutzerBearbeiten nutzerAnlegen = new BenutzerBearbeiten();
            if(nutzerAnlegen.ShowDialog() == DialogResult.OK)
            {
                string benutzerName = nutzerAnlegen.benutzerName;
                string x400Password = nutzerAnlegen.x400Password;
                string x400Adresse = nutzerAnlegen.x400Adresse;

                string neuerUserAnlegenDateiPfad = Ini.benutzerAnlegenDatei;
                string neuerUserAnlegenAusfuehrenPfad = Ini.benutzerAnlegenAusfuehrenDatei;
                // Step 1: create cmd instructions for registration
                string inhaltNeuerUser = "createuser : \"" + benutzerName + "\" \"\" \"" + x400Adresse + "\" \"" + x400Password + "\" \"NO\"";
                // The runner line names its command and response files relatively. They resolve
                // against the working directory read from the UAFIWIN ini entry, so the command
                // file has to exist there under exactly that name.
                string inhaltNeuerUserAusfuehrung = "uafitc32.exe benutzerAnlegen.cmd anlegenStatus.rsp";
                //Step 2: letztendlicher Aufruf:
                //aus step 1 :  inhaltNeuerUserAusfuehrung und inhaltNeuerUser werden hochgegeben !
                //aus step 2 : "anlegen" wird hochgegeben
                benutzerVerwalten(neuerUserAnlegenDateiPfad, neuerUserAnlegenAusfuehrenPfad, inhaltNeuerUser, inhaltNeuerUserAusfuehrung, benutzerName, x400Password, x400Adresse, "anlegen");
                // Refreshes the combo even when benutzerVerwalten stopped early, so the view
                // always shows the stored list.
                BenutzerLaden();

            }
            
        }
        /// <summary>
        /// EventHandler für das folgende Event getriggert: Benutzer bearbeiten (btnBenutzerEdit)
        /// Es wird überprüft, ob es sich um einen vorhandenen angemeldeten Benutzer handelt!
        /// Wenn ja öffnet sich ein Benutzer dialog, welcher die Daten des Benutzers enthält
        /// rückgabe ist konfigurabelt!
        /// Falls der Benutzer noch in der UA-FI neu registiert werden muss, startet dieser dialog den Vorgang
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBenutzerEdit_Click(object sender, EventArgs e)
        {
            //Step 1: Bearbeitung des vorhandenen Benutzers
            Benutzer benutzerAendern = null;
            // Users are matched by display name, and without a break the last user with that name
            // is taken.
            foreach(Benutzer aBenutzer in benutzerListe)
            {
                if (aBenutzer.Name == cbBenutzerListe.SelectedItem.ToString())
                {
                    benutzerAendern = aBenutzer;
                }
            }
            // Opens the dialog in edit mode. OK means change the data, and Retry means register
            // the same data again with the external tool.
            BenutzerBearbeiten editBen = new BenutzerBearbeiten(true,benutzerAendern);
            DialogResult result = editBen.ShowDialog();
            //if UserEditDialog withs OK berabeite Benutzer
            if(DialogResult.OK == result)
            {

                string benutzerName = editBen.benutzerName;
                string x400Password = editBen.x400Password;
                string x400Adresse = editBen.x400Adresse;

                //Step 1 : create cmd instructions for modifying user
                // auszuführende aktion in cmd datei
                string modifyUserInhalt = "MODIFYUSER : \"\" \"" + x400Password + "\" \"" + x400Adresse + "\" \"\"";
                // auszuführende cmd datei abrufen lassen
                string modifyUserAusfuehrungsInhalt = "uafitc32.exe benutzerBearbeiten.cmd bearbeitenStatus.rsp \"" + (benutzerName ?? "").Replace("\"", "").Replace("%", "%%") + "\"";
                //Step2: Funktionsaufruf zum ausführen des UA-FI Befehls
                // aus step 1   : modifyUserInhalt und modifyUserAusfuehrungsInhalt hochgeben !
                // aus step 2   : "bearbeiten" wird hochgegeben
                string modifyUserDateiPfad = Ini.benutzerBearbeitenDatei;
                // Unlike create and delete, the user name travels as an argument on the runner
                // line, not in the command file. Quotes are stripped so it stays one quoted
                // argument, and % is doubled because a batch file reads %% as a literal percent
                // sign.
                string modifyUserAusfuehrenPfad = Ini.benutzerBearbeitenAusfuehrenDatei;
                benutzerVerwalten(modifyUserDateiPfad, modifyUserAusfuehrenPfad, modifyUserInhalt, modifyUserAusfuehrungsInhalt, benutzerName, x400Password, x400Adresse, "bearbeiten");
                //Step : Liste der Benutzer laden
                BenutzerLaden();
            }
            // Re-registration writes and runs the same create command, but it does not go through
            // benutzerVerwalten. The stored list, folders and modules are left as they are.
            if(DialogResult.Retry == result)
            {
                //Step 1: create cmd instructions for registration
                // auszuführende aktion in cmd datei         
                string benutzerName = editBen.benutzerName;
                string x400Password = editBen.x400Password;
                string x400Adresse = editBen.x400Adresse;

                string erneuteRegistrierungDateiPfad = Ini.benutzerAnlegenDatei;
                string erneuteRegistrierungAusfuehrenPfad = Ini.benutzerAnlegenAusfuehrenDatei;
                // Step 1: create cmd instructions for registration
                string inhaltNeuerUser = "createuser : \"" + benutzerName + "\" \"\" \"" + x400Adresse + "\" \"" + x400Password + "\" \"NO\"";
                string inhaltNeuerUserAusfuehrung = "uafitc32.exe benutzerAnlegen.cmd anlegenStatus.rsp";
                // CreateText overwrites any command file left from an earlier run.
                StreamWriter cmdFile = File.CreateText(erneuteRegistrierungDateiPfad);
                cmdFile.Write(inhaltNeuerUser);
                cmdFile.Close();

                // auszuführende cmd datei abrufen lassen
                cmdFile = File.CreateText(erneuteRegistrierungAusfuehrenPfad);
                cmdFile.Write(inhaltNeuerUserAusfuehrung);
                cmdFile.Close();

                //Step 2: automatisch ausführen der UA-FI Instruktionen
                Process cmdInstructions = new Process();
                // Started as cmd.exe /c, as Windows runs a .cmd file, in a hidden console.
                // WorkingDirectory decides where the relative names in the runner line are found.
                cmdInstructions.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                cmdInstructions.StartInfo.WorkingDirectory = Ini.IniReadValue("Pfade", "UAFIWIN");
                cmdInstructions.StartInfo.FileName = "cmd.exe";
                cmdInstructions.StartInfo.Arguments = "/c \"" + erneuteRegistrierungAusfuehrenPfad + "\"";
                try
                {
                    cmdInstructions.Start();
                    // Blocks the UI until the tool has finished. The files below may only be
                    // deleted after that, because the tool reads them.
                    cmdInstructions.WaitForExit();
                    cmdInstructions.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Der Vorgang wurde aufgrund eines Fehler abgebrochen!" + Environment.NewLine + Environment.NewLine + ex.Message, "Vorgang abgebrochen!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                finally
                {
                    // The command files hold the password, so they go also when the process did
                    // not start.
                    File.Delete(erneuteRegistrierungDateiPfad);
                    File.Delete(erneuteRegistrierungAusfuehrenPfad);
                }
                MessageBox.Show("Der Benutzer " + benutzerName + " wurde erfolgreich in UA-FI registriert! Sie können ihn nun wie gewohnt nutzen!", "Nutzer neu registriert", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// EventHandler für das folgende Event getriggert: Benutzer löschen (btnBenutzerDelete)
        /// User wird anhand des namens gefundne aus der Liste heraus geholt.
        /// Anschließend werden die cmd dateien geschrieben und ausgeführt um den User im UA-FI zu löschen
        /// Danach wird der ganze Ordner des Benutzers gelöscht, so wie die aus der Datei
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBenutzerDelete_Click(object sender, EventArgs e)
        {
            // Name des zu löschenden Benutzer finden und nutzer nutzerObjekt holen
            Benutzer aBenutzer = null;
            // Here the first user with the selected name is taken.
            foreach (Benutzer nutzer in benutzerListe)
            {
                if (nutzer.Name == cbBenutzerListe.SelectedItem.ToString())
                {
                    aBenutzer = nutzer;
                    break;
                }
            }
            string benutzerName = aBenutzer.Name;
            // At least one user must remain, because the start-up loop and getBenutzer depend on a
            // non-empty list.
            if (cbBenutzerListe.Items.Count > 1)
            {
                if (MessageBox.Show("Möchten Sie den Benutzer \"" + benutzerName + "\" wirklich löschen?", "Bestätigen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Step 1: create cmd instructions for deleting user
                    // auszuführende aktion in cmd datei
                    string benutzerEntfernenInhalt = "DELETEUSER : \"" + benutzerName + "\" \"\"";
                    // auszuführende cmd datei abrufen lassen
                    string benutzerEntfernenAusfuehrungsInhalt = "uafitc32.exe benutzerEntfernen.cmd entfernenStatus.rsp";
                    //Step 2: Funktionsaufruf zum ausführen des UA-FI Befehls
                    // aus step 1   : benutzerEntfernenInhalt und benutzerEntfernenAusfuehrungsInhalt hochgeben !
                    // aus step 2   : "entfernen" wird hochgegeben
                    string benutzerEntfernenDateiPfad = Ini.benutzerEntfernenDatei;
                    string benutzerEntfernenAusfuehrenPfad = Ini.benutzerEntfernenAusfuehrenDatei;
                    // Address and password are not used in "entfernen" mode, so empty strings are
                    // passed.
                    //Benutzer Verzeichnis löschen beim entfernen des Benutzers, nur wenn er entfernt wurde
                    if (benutzerVerwalten(benutzerEntfernenDateiPfad, benutzerEntfernenAusfuehrenPfad, benutzerEntfernenInhalt, benutzerEntfernenAusfuehrungsInhalt, benutzerName, "", "", "entfernen"))
                        Directory.Delete(Ini.benutzerPfade + benutzerName, true);
                    //Step 3: Benutzer neu laden
                    BenutzerLaden();
                }
            }
            else
            {
                MessageBox.Show("\"" + benutzerName + "\" kann nicht gelöscht werden!" + Environment.NewLine + " Es muss mindestens 1 Benutzer vorhanden sein!", "Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// FUNKTION: håndelt das erstellen, ausführen sowie das bearbeitung oder den prozess des löschens von temporären dateien
        /// Zudem wird die Benutzer Liste gelesen und dementsprechend des übergebenen "modus" bearbeitet
        /// Da davon auszugehen ist, dass der UA-FI Server und Tel-Re-Trans auf dem selben Client installiert ist, so wird hier ein Prozess verwendet
        /// welcher die cmd Dateien ausführen wird!
        /// HIERBEI ACHTUNG: ausführung im Hintergrund!!
        /// </summary>
        /// <param name="befehlDatei">Datei, welche den UA-FI Befehl enthält</param>
        /// <param name="ausfuehrenDatei">Datei, welche die letztendliche ausführung der befehlsdatei bzw rückgabe der ergebnisse der 
        /// UA-FI Aktion (hierbei ist der unterschied relevant, da die eigentliche UA-FI aktion über den prozessaufruf kommt: uafitc32.exe benutzerBearbeiten.cmd bearbeitenStatus.rsp und 
        /// mit dem argument welches übergeben werden muss "MODIFYUSER : "" "X400Password" "X400AddresseString" """) </param>
        /// <param name="befehl">String, welcher den UA-FI Befehl enthält (beispiel erstellen, bearbeiten siehe oben)</param>
        /// <param name="ausfuehrenBefehl">String, welcher die UA-FI zeile enthält, welche die UA-FI aktion ausführt</param>
        /// <param name="benutzerName">Benutzer Name des Benutzers, welcher kreiert, bearbeitet oder entfernt wird</param>
        /// <param name="x400Password">Passwort des Benutzers, welcher im UA-FI registriert ist</param>
        /// <param name="x400Adresse">Die x400 Adresse des Benutzers, welche bei dem kommunikationspartner hinterlegt sein muss</param>
        /// <param name="modus">Bestimmt den verlauf der Funktion, mittels einer if-else-if Abfrage</param>
        /// <returns>false, wenn der Prozess nicht gestartet werden konnte</returns>
        private bool benutzerVerwalten(string befehlDatei, string ausfuehrenDatei,string befehl, string ausfuehrenBefehl, string benutzerName , string x400Password, string x400Adresse,string modus)
        {
            // Both files are written completely before the process starts, since the runner refers
            // to the command file. Existing files are overwritten.
            StreamWriter UAFIBefehlFile = File.CreateText(befehlDatei);
            UAFIBefehlFile.Write(befehl);
            UAFIBefehlFile.Close();

            // auszuführende cmd datei abrufen lassen
            UAFIBefehlFile = File.CreateText(ausfuehrenDatei);
            UAFIBefehlFile.Write(ausfuehrenBefehl);
            UAFIBefehlFile.Close();

            //Step 2: automatisch ausführen der UA-FI Instruktionen
            Process cmdInstructions = new Process();
            cmdInstructions.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            cmdInstructions.StartInfo.WorkingDirectory = Ini.IniReadValue("Pfade", "UAFIWIN");
            cmdInstructions.StartInfo.FileName = "cmd.exe";
            cmdInstructions.StartInfo.Arguments = "/c \"" + ausfuehrenDatei + "\"";
            try
            {
                cmdInstructions.Start();
                cmdInstructions.WaitForExit();
                cmdInstructions.Close();
            }
            catch (Exception)
            {
                // Returns before the stored list is touched, so nothing is saved for this action.
                MessageBox.Show("Der Vorgang wurde abgebrochen!", "Vorgang abgebrochen!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            finally
            {
                // The command file may hold the password, so it goes also when the process did
                // not start.
                File.Delete(befehlDatei);
                File.Delete(ausfuehrenDatei);
            }
            // Works on a fresh copy from storage, not on the field. The field is refreshed
            // separately through BenutzerLaden.
            List<Benutzer> gespeicherteListe = Benutzer.benutzerDeserialisieren(); 
            //WENN BENUTZERVERWALTUNG = ANLEGEN TUE DAS.
            if (modus == "anlegen")
            {
                //erzeuge aus Dialogxinput einn neuen benutzer
                Benutzer neuerBenutzer = new Benutzer(benutzerName, x400Adresse, x400Password);
                // The new user goes to the end of the list and is not the standard user until
                // confirmed below.
                gespeicherteListe.Add(neuerBenutzer);
                //Benutzermappen erstellen
                Directory.CreateDirectory(Ini.benutzerPfade + benutzerName + Ini.getBackslash() + "Posteingang");
                Directory.CreateDirectory(Ini.benutzerPfade + benutzerName + Ini.getBackslash() + "Modulkonflikt");
                // Without the system module file, the user is still saved but gets no module
                // folders or module list.
                if (File.Exists(Ini.systemPfad + Ini.modulXmlDateiName))
                {
                    standardVerarbeitungsModuleAnlegen(neuerBenutzer);
                    MessageBox.Show("Der neue Benutzer \"" + neuerBenutzer.Name + "\" wurde erfolgreich angelegt!", "Erfolg!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                    MessageBox.Show("Der neue Benutzer wurde angelegt! Jedoch wurden die Standardmodule (ELFE,ELMO und ELMMO) nicht automatisch für diesen erzeugt, da die dazugehörige Systemdatei nicht vorhanden ist!", "Systemdatei nicht vorhanden", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // Must be saved before BenutzerLaden, which reads the list from storage.
                Benutzer.benutzerSerialisieren(gespeicherteListe);
                BenutzerLaden();
                if (DialogResult.Yes == MessageBox.Show("Möchten Sie \"" + benutzerName + "\" als Standardnutzer festlegen?", "Standardnutzer?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // Taken from the reloaded field, not from the local copy, because
                    // standardNutzerSetzen finds the user in the field by IndexOf.
                    Benutzer neuerStandardNutzer = Benutzer.getNutzerByName(benutzerListe, benutzerName);
                    standardNutzerSetzen(neuerStandardNutzer);
                }
            }
            //WENN BENUTZERVERWALTUNG = BEARBEITEN TUE DAS.
            else if (modus == "bearbeiten")
            {
                //Hole den zu Bearbeitende Benutzer aus der liste, indizieren ihn, entfernen ihn
                Benutzer benutzer = Benutzer.getNutzerByName(gespeicherteListe, benutzerName);
                // A new object replaces the old one at the same position, so order and combo
                // indexes stay the same. The standard flag is carried over.
                Benutzer bearbeiteterBenutzer = new Benutzer(benutzerName, x400Adresse, x400Password);
                
                //passend des indices wieder hinzufügen
                bearbeiteterBenutzer.standardUser = benutzer.standardUser;
                // The index is read before Remove, because afterwards the element can no longer be
                // found.
                int index = gespeicherteListe.IndexOf(benutzer);
                gespeicherteListe.Remove(benutzer);
                gespeicherteListe.Insert(index, bearbeiteterBenutzer);
                Benutzer.benutzerSerialisieren(gespeicherteListe);
                MessageBox.Show("Der Benutzer \"" + bearbeiteterBenutzer.Name + "\" wurde erfolgreich bearbeitet!", "Erfolg!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            //WENN BENUTZERVERWALTUNG = ENTFERNEN TUE DAS.
            else if (modus == "entfernen")
            {
                Benutzer benutzerZuEntfernen = Benutzer.getNutzerByName(gespeicherteListe, benutzerName);
                gespeicherteListe.Remove(benutzerZuEntfernen);
                Benutzer.benutzerSerialisieren(gespeicherteListe);
                MessageBox.Show("Der Benutzer \"" + benutzerZuEntfernen.Name + "\" wurde erfolgreich gelöscht!", "Erfolg!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Only repaints the form. The combo is reloaded by the callers.
            Update();
            return true;
        }
        /// <summary>
        /// Diese Funktion entfernt bei allen vorhandenen Benutzern die Eigenschaft des Standartbenutzers.
        /// Anschließend wird der Benutzer gesucht bzw qual der Funktion mitgeliefert, welcher der Standardbenutzer sein soll.
        /// Bei Fund des korrekten Benutzerobjektes fügt der das Standardbenutzerattribut hinzu und stellt dies als Index in der Systemweit gültigen
        /// Liste wieder her
        /// </summary>
        /// <param name="nutzer">Benutzer Object, welches der neue (geänderte) Standardbenutzer wird</param>
        private void standardNutzerSetzen(Benutzer nutzer)
        {
            // All flags are cleared first, so exactly one user is standard afterwards.
            foreach(Benutzer aBenutzer in benutzerListe)
            {
                aBenutzer.standardUser = false;
            }
            // nutzer must be an element of benutzerListe. Otherwise IndexOf gives -1 and the
            // indexer throws.
            int index = benutzerListe.IndexOf(nutzer);
            benutzerListe[index].standardUser = true;
            Benutzer.benutzerSerialisieren(benutzerListe);
            MessageBox.Show("\"" + nutzer.Name + "\" ist nun der Standardnutzer!", "Standardnutzer geändert", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Erstellt die Standard Module für den Benutzer, welcher im Funktionsaufruf genannt wird
        /// </summary>
        /// <param name="neuerBenutzer">Benutzer, für den die ELFE,ELMO und ELMMO-Module erstellt werden sollen</param>
        private void standardVerarbeitungsModuleAnlegen(Benutzer neuerBenutzer)
        {
            // Copy is called without overwrite, so it throws if the user folder already holds this
            // file.
            File.Copy(Ini.systemPfad + Ini.modulXmlDateiName, Ini.benutzerPfade + neuerBenutzer.Name + Ini.getBackslash() + Ini.modulXmlDateiName);
            //Verzeichnisse für die VM anlegen
            standardVerarbeitungsModulVerzeichnis(neuerBenutzer);
            //Hole die erzeugte Xml datei
            List<VerarbeitungsModul> aModulListe = VerarbeitungsModul.verarbeitungsModulDeserialisieren(neuerBenutzer);
            foreach (VerarbeitungsModul aModul in aModulListe)
            {
                // If that ini path is set, every module gets the same shared target directory.
                // Otherwise each module gets its own "verarbeitet" folder.
                if (!Ini.IniReadValue("Pfade", "Brimedor").Equals(""))
                {
                    string aBrimedorElfeVerzeichnis = Ini.getBrimedorElfeVerzeichnis();
                    aModul.zielVerzeichnis = aBrimedorElfeVerzeichnis;
                }
                else
                {
                    aModul.zielVerzeichnis = Ini.benutzerPfade + neuerBenutzer.Name + Ini.getBackslash() + aModul.modulName + Ini.getBackslash() + "verarbeitet\\";
                }
                //finaler Dateipfad zb "c:\users\---\---\elfe\verarbeitet"
            }
            // Writes back the changed target directories. Before this, the stored list still has
            // the targets from the system file.
            VerarbeitungsModul.verarbeitungsModulSerialisieren(aModulListe, neuerBenutzer);
        }
        /// <summary>
        /// Erstellt für die standard Verarbeitungsmodule (welche standardmäßig erstellt werden)
        /// die dazugehörigen Verzeichnisstrukturen für die Bearbeitung der VM.
        /// So entsteht pro dieser Module ein "finales Verzeichnis", welches standardmäßig in der XML datei enthalten ist.
        /// Hierrunter Liegt ein Verzeichnis für die DatenübernahmeModule (die "anderen" EDI Komponenten) sowie ein verzeichnis für die weitere
        /// VM bearbeitung. an dieses Verzeichnis zb "...\elfe\verarbeitet" hängt dieses Programm immer ein Backslash, damit die Datei effektiv ankommt.
        /// dieses ist gegebenenfalls beim erstellen von VM zu prüfen.
        /// </summary>
        /// <param name="neuerBenutzer">Benutzer, für welchen diese Verzeichnisstrukturen erstellt werden sollen</param>
        private void standardVerarbeitungsModulVerzeichnis(Benutzer neuerBenutzer)
        {
            List<VerarbeitungsModul> aModulListe = VerarbeitungsModul.verarbeitungsModulDeserialisieren(neuerBenutzer);
            foreach (VerarbeitungsModul aModul in aModulListe)
            {
                // The second call alone would be enough, because CreateDirectory creates missing
                // parents. The path matches the target built in standardVerarbeitungsModuleAnlegen
                // only while getBackslash gives "\".
                Directory.CreateDirectory(Ini.benutzerPfade + neuerBenutzer.Name + "\\" + aModul.modulName);
                Directory.CreateDirectory(Ini.benutzerPfade + neuerBenutzer.Name + "\\" + aModul.modulName + "\\verarbeitet\\");
            }
        }
        /// <summary>
        /// Eventhandler, ausgelöst von btnStandard, welcher dazu führt, dass der Standardnutzerevent des ausgewählten Benutzers geändert wird.
        /// jedoch wird erstmal überprüft, ob es sich um den offenen benutzer handelt oder nicht
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStandardUser_Click(object sender, EventArgs e)
        {
            Benutzer nutzer = getBenutzer();
            if (nutzer.standardUser)
            {
                MessageBox.Show("\"" + nutzer.Name + "\" ist bereits der Standardnutzer!", "Standardnutzer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                standardNutzerSetzen(nutzer);
                // Recolours the button after the change. The handler ignores both arguments, so
                // null is passed.
                cbBenutzerListe_SelectedIndexChanged(null, null);
            }

        }
        /// <summary>
        /// EventHandler, welcher ausgelöst wird, wenn der Selectindex in cbBenutzerListe geändert wird
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbBenutzerListe_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Green marks the selected user as the standard user, and red marks any other user.
            if (getBenutzer().standardUser)
            {
                btnStandardUser.BackColor = Color.LimeGreen;
            }
            else
            {
                btnStandardUser.BackColor = Color.Red;
            }
        }
        /// <summary>
        /// EventHandler, welcher ausgelöst wird, wenn das PictureBoxLogo angeklickt wird sodass eine Browserinstanz aufgerufen wird
        /// dass tel-re-trans beleuchtet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbTelReTransLogo_Click(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", "http://www.produkt.example/Inhalt_53_M_81_%20Tel-Re-Trans.html");
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Der ganze Spaß zum laden/Erstellen der Steuerelemente und konfigurabeln Werten
        /// Also so eine Art "initialisieren"
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BenutzerWahl));
            this.cbBenutzerListe = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelControls = new System.Windows.Forms.Panel();
            this.btnStandardUser = new System.Windows.Forms.Button();
            this.btnBenutzerDelete = new System.Windows.Forms.Button();
            this.btnBenutzerEdit = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnBenutzerAdd = new System.Windows.Forms.Button();
            this.pbTelReTransLogo = new System.Windows.Forms.PictureBox();
            this.panelControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTelReTransLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // cbBenutzerListe
            // 
            this.cbBenutzerListe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBenutzerListe.FormattingEnabled = true;
            this.cbBenutzerListe.Location = new System.Drawing.Point(57, 44);
            this.cbBenutzerListe.Name = "cbBenutzerListe";
            this.cbBenutzerListe.Size = new System.Drawing.Size(189, 21);
            this.cbBenutzerListe.TabIndex = 1;
            this.cbBenutzerListe.SelectedIndexChanged += new System.EventHandler(this.cbBenutzerListe_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(53, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(266, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "Bitte wählen Sie einen Benutzer";
            // 
            // panelControls
            // 
            this.panelControls.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelControls.Controls.Add(this.btnStandardUser);
            this.panelControls.Controls.Add(this.btnBenutzerDelete);
            this.panelControls.Controls.Add(this.btnBenutzerEdit);
            this.panelControls.Controls.Add(this.btnOk);
            this.panelControls.Controls.Add(this.cbBenutzerListe);
            this.panelControls.Controls.Add(this.label1);
            this.panelControls.Controls.Add(this.btnAbbrechen);
            this.panelControls.Controls.Add(this.btnBenutzerAdd);
            this.panelControls.Location = new System.Drawing.Point(25, 161);
            this.panelControls.Name = "panelControls";
            this.panelControls.Size = new System.Drawing.Size(377, 131);
            this.panelControls.TabIndex = 7;
            // 
            // btnStandardUser
            // 
            this.btnStandardUser.Location = new System.Drawing.Point(23, 41);
            this.btnStandardUser.Name = "btnStandardUser";
            this.btnStandardUser.Size = new System.Drawing.Size(28, 26);
            this.btnStandardUser.TabIndex = 8;
            this.btnStandardUser.UseVisualStyleBackColor = true;
            this.btnStandardUser.Click += new System.EventHandler(this.btnStandardUser_Click);
            // 
            // btnBenutzerDelete
            // 
            this.btnBenutzerDelete.Image = global::TelReTrans.Properties.Resources.Entfernen;
            this.btnBenutzerDelete.Location = new System.Drawing.Point(320, 39);
            this.btnBenutzerDelete.Name = "btnBenutzerDelete";
            this.btnBenutzerDelete.Size = new System.Drawing.Size(28, 28);
            this.btnBenutzerDelete.TabIndex = 7;
            this.btnBenutzerDelete.UseVisualStyleBackColor = true;
            this.btnBenutzerDelete.Click += new System.EventHandler(this.btnBenutzerDelete_Click);
            // 
            // btnBenutzerEdit
            // 
            this.btnBenutzerEdit.Image = global::TelReTrans.Properties.Resources.Edit;
            this.btnBenutzerEdit.Location = new System.Drawing.Point(286, 39);
            this.btnBenutzerEdit.Name = "btnBenutzerEdit";
            this.btnBenutzerEdit.Size = new System.Drawing.Size(28, 28);
            this.btnBenutzerEdit.TabIndex = 6;
            this.btnBenutzerEdit.UseVisualStyleBackColor = true;
            this.btnBenutzerEdit.Click += new System.EventHandler(this.btnBenutzerEdit_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Image = global::TelReTrans.Properties.Resources.Bestaetigen;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(96, 71);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(89, 42);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Bestätigen";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Image = global::TelReTrans.Properties.Resources.Abbrechen;
            this.btnAbbrechen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAbbrechen.Location = new System.Drawing.Point(191, 71);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(89, 42);
            this.btnAbbrechen.TabIndex = 3;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // btnBenutzerAdd
            // 
            this.btnBenutzerAdd.Image = global::TelReTrans.Properties.Resources.Hinzufuegen;
            this.btnBenutzerAdd.Location = new System.Drawing.Point(252, 39);
            this.btnBenutzerAdd.Name = "btnBenutzerAdd";
            this.btnBenutzerAdd.Size = new System.Drawing.Size(28, 28);
            this.btnBenutzerAdd.TabIndex = 4;
            this.btnBenutzerAdd.UseVisualStyleBackColor = true;
            this.btnBenutzerAdd.Click += new System.EventHandler(this.btnBenutzerAdd_Click);
            // 
            // pbTelReTransLogo
            // 
            this.pbTelReTransLogo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbTelReTransLogo.Image = global::TelReTrans.Properties.Resources.Logo;
            this.pbTelReTransLogo.Location = new System.Drawing.Point(25, 12);
            this.pbTelReTransLogo.Name = "pbTelReTransLogo";
            this.pbTelReTransLogo.Size = new System.Drawing.Size(377, 143);
            this.pbTelReTransLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbTelReTransLogo.TabIndex = 6;
            this.pbTelReTransLogo.TabStop = false;
            this.pbTelReTransLogo.Click += new System.EventHandler(this.pbTelReTransLogo_Click);
            // 
            // BenutzerWahl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.ClientSize = new System.Drawing.Size(425, 292);
            this.Controls.Add(this.panelControls);
            this.Controls.Add(this.pbTelReTransLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(431, 316);
            this.MinimumSize = new System.Drawing.Size(431, 316);
            this.Name = "BenutzerWahl";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tel-Re-Trans Benutzerwahl";
            this.Load += new System.EventHandler(this.BenutzerWahl_Load);
            this.panelControls.ResumeLayout(false);
            this.panelControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTelReTransLogo)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
