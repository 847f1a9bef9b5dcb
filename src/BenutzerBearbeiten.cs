/*
 * Dialog for creating or editing a user's name, X.400 password and X.400 address. On Load it adds
 * 17 EingabeFeld controls to pAdresse, one per address attribute, and in edit mode fills them from
 * the stored address string. OK first rejects a name already present in the saved user list, but
 * only when not editing. Then eingabePruefen validates the input, writes the results to the public
 * properties and closes with DialogResult OK. The re-register button turns that result into Retry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TelReTrans
{
    public partial class BenutzerBearbeiten : Form
    {
        #region Eigenschaften
        public String x400Adresse { get; set; }

        private Benutzer angemeldeterBenutzer;
        #endregion

        #region Felder
        public String benutzerName { get; set; }
        public String x400Password { get; set; }
        #endregion

        #region Felder
        /// <summary>
        /// These are parallel arrays: entry i of bezeichnung is the caption and entry i of
        /// abkuerzung the key of the same field, so both must keep the same length and order.
        /// </summary>
        private String[] bezeichnung = new String[] { "Vorname", "Nachname", "Initialen", "Generation", "Organisation", "PRMD", "ADMD", "Land", "X.121", "Terminalkennung", "Org.-Einheit 1", "Org.-Einheit 2", "Org.-Einheit 3", "Org.-Einheit 4", "UA-Kennung", "Allgemeiner Name", "Verzeichnis" };
        private String[] abkuerzung = new String[] { "G", "S", "I", "Q", "O", "P", "A", "C", "X121", "T-ID", "OU1", "OU2", "OU3", "OU4", "N-ID", "CN", "DN" };
        /// <summary>
        /// True in edit and address-only mode. Load then prefills the fields and enables
        /// re-registration, and btnOk skips the duplicate-name check.
        /// </summary>
        private bool bearbeiten = false;
        private List<EingabeFeld> felderListe = new List<EingabeFeld>();
        #endregion

        public BenutzerBearbeiten()
        {
            InitializeComponent();
        }
        
        // Konstruktor absenderadresse erzeugen
        public BenutzerBearbeiten(bool nurAdresseErzeugen, String absenderAdresse)
        {
            InitializeComponent();
            // Hidden panels make eingabePruefen skip the name and password checks, so only the
            // address is required.
            pBenutzer.Visible = false;
            pPassword.Visible = false;
            bearbeiten = true;
            // Wraps the given address in a nameless user so Load can parse it like a stored one.
            angemeldeterBenutzer = new Benutzer("", absenderAdresse, "");
        }

        public BenutzerBearbeiten(bool bearbeiten, Benutzer Benutzer)
        {
            InitializeComponent();
            this.bearbeiten = bearbeiten;
            angemeldeterBenutzer = Benutzer;
        }

        private void BenutzerBearbeiten_Load(object sender, EventArgs e)
        {
            felderErzeugen();

            // wenn benutzer bearbeitet werden soll 
            if (bearbeiten)
            {
                // schaltfläche registrierung aktvieren und tool tipp hinzuf
                btn_NeuRegistrieren.Enabled = true;
                ToolTip btnToolTip = new ToolTip();
                btnToolTip.SetToolTip(btn_NeuRegistrieren, "Registriert diesen Benutzer neu in der UA-FI Software");

                tbBenutzerName.Text = angemeldeterBenutzer.Name;
                tbBenutzerName.Enabled = false;
                tbX400Password.Text = angemeldeterBenutzer.Password;

                // The address is key=value pairs separated by ';'. For "G=Max;S=Muster", the field
                // whose getLblBezAbkuerzungText() returns "G" gets "Max", and the one returning
                // "S" gets "Muster".
                String[] addressTeile = angemeldeterBenutzer.X400Adresse.Split(';');

                for (int i = 0; i < addressTeile.Length; i++)
                {
                    String[] bestandteil = addressTeile[i].Split('=');

                    foreach (EingabeFeld feld in felderListe)
                    {
                        if (feld.getLblBezAbkuerzungText() == bestandteil[0])
                        {
                            feld.setTbBezeichnungText(bestandteil[1]);
                        }
                    }
                }
            }
        }

        private void felderErzeugen()
        {
            // Fields start at (7,15) and step down 26 px. After index 8 the column moves to x=288
            // and y resets to 15, so indices 0 to 8 sit on the left (the last at y=223) and 9 to
            // 16 on the right.
            int tabIndex = 3;
            int hoehe = 15;
            int breite = 7;

            // felder erzeugen
            for (int i = 0; i < bezeichnung.Length; i++)
            {
                felderListe.Add(new EingabeFeld(bezeichnung[i], abkuerzung[i]));
            }

            // felder der panel hinzufugen und tabindex verteilen
            foreach (EingabeFeld feld in felderListe)
            {
                pAdresse.Controls.Add(feld);
                feld.Location = new Point(breite, hoehe);
                // Tab order follows list order, counting up from 3.
                feld.TabIndex = tabIndex;
                hoehe = hoehe + 26;
                if (felderListe.IndexOf(feld) == 8)
                {
                    breite = 288;
                    hoehe = 15;
                }
                tabIndex++;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            bool vorhanden = false;
            List<Benutzer> nutzerListe = Benutzer.benutzerDeserialisieren();
            foreach (Benutzer benutzerExistent in nutzerListe)
            {
                // Names compare case-sensitively. In edit mode the disabled name box holds the
                // user's own saved name, so a match is expected there and ignored.
                if (benutzerExistent.Name.Equals(tbBenutzerName.Text))
                {
                    if (!bearbeiten)
                    {
                        vorhanden = true;
                    }
                }
            }

            if (vorhanden)
            {
                MessageBox.Show("Es ist bereits ein Benutzer mit diesem Namen vorhanden! Bitte wählen Sie einen neuen Namen!", "Name vorhanden", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                eingabePruefen();
            }
        }

        private void btn_NeuRegistrieren_Click(object sender, EventArgs e)
        {
            // The dialog closes (with Retry) only when eingabePruefen accepts the input.
            eingabePruefen();
            if (this.DialogResult == DialogResult.OK)
                this.DialogResult = DialogResult.Retry;
        }

        // Eingabe pruefen
        private void eingabePruefen()
        {
            // Checks run in the order name, password, address. The first failure shows a message
            // and leaves the dialog open.
            if (tbBenutzerName.Text == "" && pBenutzer.Visible == true)
            {
                MessageBox.Show("Sie haben keinen Benutzernamen angegeben!", "Fehlender Benutzername", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (tbX400Password.Text == "" && pPassword.Visible == true)
            {
                MessageBox.Show("Sie haben kein X.400 Passwort für den Benutzer angegeben!", "Fehlendes Passwort", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                bool keineBezeichnungenGefuellt = true;
                foreach (EingabeFeld feld in felderListe)
                {
                    if (feld.getTbBezeichnungText() != "")
                    {
                        keineBezeichnungenGefuellt = false;
                    }
                    // x400Adresse is built by appending each field's text in list order.
                    x400Adresse += feld.getTbBezeichnungText();
                }
                if (keineBezeichnungenGefuellt)
                {
                    MessageBox.Show("Sie haben nicht genügend Informationen zu der X.400 Adresse angegeben", "Fehlende X.400 Adresse", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    benutzerName = tbBenutzerName.Text;
                    x400Password = tbX400Password.Text;
                    // btnOk has no DialogResult of its own, so only this assignment ends the
                    // dialog with OK, which btn_NeuRegistrieren_Click tests for.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }
    }
}
