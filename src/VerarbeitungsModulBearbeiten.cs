/*
 * Creates or edits one processing module of a user. The constructor used sets the mode: an empty
 * criteria list with an editable name, or a list copied from the caller with the name locked. The
 * caller prefills the fields through the setters. The criteria live in listKriterium, and
 * kriterienAnzeigen mirrors them into lbKriterien entry by entry. On OK the user's module list is
 * read, checked, changed, and the whole list is written back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace TelReTrans
{
    /// <summary>
    /// Dialog zum Anlegen und Bearbeiten eines Verarbeitungsmoduls. OK speichert die Modulliste
    /// des Benutzers und gibt nur dann DialogResult.OK zurück.
    /// </summary>
    public class VerarbeitungsModulBearbeiten : Form
    {
        /// <summary>
        /// The user whose module list is loaded and saved; its Name is also part of the module
        /// folder path.
        /// </summary>
        private Benutzer momentanerBenutzer;
        /// <summary>
        /// Working list of criteria. Its order always matches lbKriterien, so the edit and remove
        /// handlers can use SelectedIndex directly as a list index.
        /// </summary>
        private List<Speicherkriterium> listKriterium;
        /// <summary>
        /// Set only by the edit constructor. In btnOk_Click it decides whether an existing name is
        /// an error (new module) or the entry to replace (edit).
        /// </summary>
        private bool bearbeiten = false;
        /// <summary>
        /// Supplies benutzerPfade and the path separator through getBackslash.
        /// </summary>
        private TelReTransIni Ini = new TelReTransIni();

        private Label lblModulName;
        private TextBox tbModulName;
        private Label lblAbsenderadresse;
        private TextBox tbAbsenderadresse;
        private Button btnAbsenderadresse;
        private Label lblModulBeschreibung;
        private TextBox tbModulBeschreibung;
        private Label lblZielverzeichnis;
        private TextBox tbZielverzeichnis;
        private Button btnZielverzeichnis;
        private CheckBox cbBetreffAuswerten;
        private TextBox tbBetreff;
        private Label lblKriterien;
        private ListBox lbKriterien;
        private ComboBox cbKriterium;
        private Button btnKriteriumHinzufuegen;
        private Button btnKriteriumBearbeiten;
        private Button btnKriteriumEntfernen;
        private Button btnOk;
        private Button btnAbbrechen;

        /// <summary>
        /// Konstruktor zum Anlegen eines neuen Moduls
        /// </summary>
        public VerarbeitungsModulBearbeiten(Benutzer momentanerBenutzer)
        {
            InitializeComponent();
            this.momentanerBenutzer = momentanerBenutzer;
            this.listKriterium = new List<Speicherkriterium>();
        }

        /// <summary>
        /// Konstruktor zum Bearbeiten: der Modulname kann nicht geändert werden. Die Kriterien
        /// werden kopiert, damit Abbrechen das geladene Modul unverändert lässt.
        /// </summary>
        public VerarbeitungsModulBearbeiten(Benutzer momentanerBenutzer, List<Speicherkriterium> listKriterium)
        {
            // Must run first, because the lines below access tbModulName and lbKriterien.
            InitializeComponent();
            this.momentanerBenutzer = momentanerBenutzer;
            // A null argument gives an empty list. Only the list is new; the criterion objects in
            // it are the same references as the caller's.
            this.listKriterium = new List<Speicherkriterium>(listKriterium ?? new List<Speicherkriterium>());
            this.bearbeiten = true;
            // btnOk_Click finds the entry to replace by this name, so the name must stay the one
            // that was loaded.
            tbModulName.Enabled = false;
            kriterienAnzeigen();
        }

        /// <summary>
        /// These setters only fill controls; they change neither listKriterium nor bearbeiten.
        /// </summary>
        public void setTbModulName(String modulName)
        {
            tbModulName.Text = modulName;
        }

        public void setTbAbsenderadresse(String absenderAdresse)
        {
            tbAbsenderadresse.Text = absenderAdresse;
        }

        public void setTbModulBeschreibung(String modulBeschreibung)
        {
            tbModulBeschreibung.Text = modulBeschreibung;
        }

        public void setTbZielverzeichnis(String zielVerzeichnis)
        {
            tbZielverzeichnis.Text = zielVerzeichnis;
        }

        public void setCbBetreffAuswerten(bool betreffAuswerten)
        {
            cbBetreffAuswerten.Checked = betreffAuswerten;
        }

        public void setTbBetreff(String betreff)
        {
            tbBetreff.Text = betreff;
        }

        /// <summary>
        /// Rebuilds the list box from scratch so that entry i always shows listKriterium[i]. For
        /// example, a Betreff criterion with start 3 and length 5 shows as "Betreff (Start 3, Länge
        /// 5)". Any kind other than Betreff, Datum or Zähler is shown as "Wert (...)".
        /// </summary>
        private void kriterienAnzeigen()
        {
            lbKriterien.Items.Clear();
            foreach (Speicherkriterium kriterium in listKriterium)
            {
                if (kriterium.kriterium.Equals("Betreff"))
                    lbKriterien.Items.Add("Betreff (Start " + kriterium.betreffTextStartPosition + ", Länge " + kriterium.betreffTextLaenge + ")");
                else if (kriterium.kriterium.Equals("Datum"))
                    lbKriterien.Items.Add("Datum (" + kriterium.datumFormat + ")");
                else if (kriterium.kriterium.Equals("Zähler"))
                    lbKriterien.Items.Add("Zähler (Länge " + kriterium.zaehlerLaenge + ")");
                else
                    lbKriterien.Items.Add("Wert (" + kriterium.wert + ")");
            }
        }

        private void btnKriteriumHinzufuegen_Click(object sender, EventArgs e)
        {
            // The kind comes from cbKriterium, which is a DropDownList preset to index 0, so it is
            // always one of its four entries.
            SpeicherKriterienBearbeiten kriteriumAnlegen = new SpeicherKriterienBearbeiten(cbKriterium.Text);
            // The criterion is added only on OK with a non-null result; Cancel leaves the list as
            // it was.
            if (kriteriumAnlegen.ShowDialog() == DialogResult.OK && kriteriumAnlegen.neuesSpeicherKriterium != null)
            {
                listKriterium.Add(kriteriumAnlegen.neuesSpeicherKriterium);
                kriterienAnzeigen();
            }
        }

        private void btnKriteriumBearbeiten_Click(object sender, EventArgs e)
        {
            int index = lbKriterien.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected.
            if (index < 0)
            {
                MessageBox.Show("Kein Speicherkriterium zum bearbeiten ausgewählt!", "Kein Kriterium gewählt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The dialog opens with the stored kind and is prefilled with all the values of that
            // criterion.
            SpeicherKriterienBearbeiten kriteriumBearbeiten = new SpeicherKriterienBearbeiten(listKriterium[index].kriterium);
            kriteriumBearbeiten.setKriteriumAlles(listKriterium[index]);
            if (kriteriumBearbeiten.ShowDialog() == DialogResult.OK && kriteriumBearbeiten.neuesSpeicherKriterium != null)
            {
                // The criterion is replaced in place, so its position in the list and in the box
                // stays the same.
                listKriterium[index] = kriteriumBearbeiten.neuesSpeicherKriterium;
                kriterienAnzeigen();
            }
        }

        private void btnKriteriumEntfernen_Click(object sender, EventArgs e)
        {
            // With nothing selected the click does nothing and shows no message.
            if (lbKriterien.SelectedIndex >= 0)
            {
                listKriterium.RemoveAt(lbKriterien.SelectedIndex);
                kriterienAnzeigen();
            }
        }

        private void btnAbsenderadresse_Click(object sender, EventArgs e)
        {
            // The address dialog receives the current text; only on OK does its x400Adresse
            // replace the field.
            BenutzerBearbeiten adresseErzeugen = new BenutzerBearbeiten(true, tbAbsenderadresse.Text);
            if (adresseErzeugen.ShowDialog() == DialogResult.OK)
            {
                tbAbsenderadresse.Text = adresseErzeugen.x400Adresse;
            }
        }

        private void btnZielverzeichnis_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog zielWahl = new FolderBrowserDialog();
            zielWahl.Description = "Bitte wählen Sie das Zielverzeichnis des Verarbeitungsmoduls!";
            // Der Dateiname wird in dateiVerarbeitung direkt angehängt, daher endet der Pfad mit dem Trenner.
            if (zielWahl.ShowDialog() == DialogResult.OK)
            {
                // Cancel leaves the field unchanged.
                tbZielverzeichnis.Text = zielWahl.SelectedPath + Ini.getBackslash();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            String modulName = tbModulName.Text;
            // Trim is used only for this check, so "  " is rejected while " A" is saved with its
            // leading space.
            if (modulName.Trim().Equals(""))
            {
                MessageBox.Show("Sie haben keinen Modulnamen angegeben!", "Fehlender Modulname", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // A null result counts as no modules yet, so saving the first module of a user works.
            List<VerarbeitungsModul> modulListe = VerarbeitungsModul.verarbeitungsModulDeserialisieren(momentanerBenutzer) ?? new List<VerarbeitungsModul>();
            VerarbeitungsModul altesModul = VerarbeitungsModul.getModulByName(modulListe, modulName);
            // The module takes the working list itself, not a further copy.
            VerarbeitungsModul modul = new VerarbeitungsModul(modulName, tbAbsenderadresse.Text, tbModulBeschreibung.Text, tbZielverzeichnis.Text, cbBetreffAuswerten.Checked, tbBetreff.Text, listKriterium);

            if (!bearbeiten)
            {
                // In create mode a duplicate name returns with the dialog still open, and nothing
                // is written.
                if (altesModul != null)
                {
                    MessageBox.Show("Es ist bereits ein Modul mit diesem Namen vorhanden! Bitte wählen Sie einen neuen Namen!", "Name vorhanden", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // The folder path below is built by plain concatenation: benutzerPfade + user name
                // + separator + module name.
                modulListe.Add(modul);
                // dateiVerarbeitung kopiert jede Nachricht auch in den Ordner des Moduls
                Directory.CreateDirectory(Ini.benutzerPfade + momentanerBenutzer.Name + Ini.getBackslash() + modulName);
            }
            else
            {
                // The old entry is replaced at its own index, so the position of the module in the
                // list is kept.
                modulListe[modulListe.IndexOf(altesModul)] = modul;
            }

            // The entire list is written back. DialogResult.OK is set only after this succeeds.
            VerarbeitungsModul.verarbeitungsModulSerialisieren(modulListe, momentanerBenutzer);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// btnOk has no DialogResult of its own, so the early returns in btnOk_Click keep the
        /// dialog open. There is no AcceptButton, so Enter does not trigger OK, while Escape closes
        /// the dialog through btnAbbrechen.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblModulName = new System.Windows.Forms.Label();
            this.tbModulName = new System.Windows.Forms.TextBox();
            this.lblAbsenderadresse = new System.Windows.Forms.Label();
            this.tbAbsenderadresse = new System.Windows.Forms.TextBox();
            this.btnAbsenderadresse = new System.Windows.Forms.Button();
            this.lblModulBeschreibung = new System.Windows.Forms.Label();
            this.tbModulBeschreibung = new System.Windows.Forms.TextBox();
            this.lblZielverzeichnis = new System.Windows.Forms.Label();
            this.tbZielverzeichnis = new System.Windows.Forms.TextBox();
            this.btnZielverzeichnis = new System.Windows.Forms.Button();
            this.cbBetreffAuswerten = new System.Windows.Forms.CheckBox();
            this.tbBetreff = new System.Windows.Forms.TextBox();
            this.lblKriterien = new System.Windows.Forms.Label();
            this.lbKriterien = new System.Windows.Forms.ListBox();
            this.cbKriterium = new System.Windows.Forms.ComboBox();
            this.btnKriteriumHinzufuegen = new System.Windows.Forms.Button();
            this.btnKriteriumBearbeiten = new System.Windows.Forms.Button();
            this.btnKriteriumEntfernen = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblModulName
            // 
            this.lblModulName.AutoSize = true;
            this.lblModulName.Location = new System.Drawing.Point(12, 15);
            this.lblModulName.Text = "Modulname:";
            // 
            // tbModulName
            // 
            this.tbModulName.Location = new System.Drawing.Point(120, 12);
            this.tbModulName.Name = "tbModulName";
            this.tbModulName.Size = new System.Drawing.Size(300, 20);
            this.tbModulName.TabIndex = 0;
            // 
            // lblAbsenderadresse
            // 
            this.lblAbsenderadresse.AutoSize = true;
            this.lblAbsenderadresse.Location = new System.Drawing.Point(12, 41);
            this.lblAbsenderadresse.Text = "Absenderadresse:";
            // 
            // tbAbsenderadresse
            // 
            this.tbAbsenderadresse.Location = new System.Drawing.Point(120, 38);
            this.tbAbsenderadresse.Name = "tbAbsenderadresse";
            this.tbAbsenderadresse.Size = new System.Drawing.Size(300, 20);
            this.tbAbsenderadresse.TabIndex = 1;
            // 
            // btnAbsenderadresse
            // 
            this.btnAbsenderadresse.Image = global::TelReTrans.Properties.Resources.Edit;
            this.btnAbsenderadresse.Location = new System.Drawing.Point(426, 35);
            this.btnAbsenderadresse.Name = "btnAbsenderadresse";
            this.btnAbsenderadresse.Size = new System.Drawing.Size(26, 26);
            this.btnAbsenderadresse.TabIndex = 2;
            this.btnAbsenderadresse.Click += new System.EventHandler(this.btnAbsenderadresse_Click);
            // 
            // lblModulBeschreibung
            // 
            this.lblModulBeschreibung.AutoSize = true;
            this.lblModulBeschreibung.Location = new System.Drawing.Point(12, 67);
            this.lblModulBeschreibung.Text = "Beschreibung:";
            // 
            // tbModulBeschreibung
            // 
            this.tbModulBeschreibung.Location = new System.Drawing.Point(120, 64);
            this.tbModulBeschreibung.Name = "tbModulBeschreibung";
            this.tbModulBeschreibung.Size = new System.Drawing.Size(300, 20);
            this.tbModulBeschreibung.TabIndex = 3;
            // 
            // lblZielverzeichnis
            // 
            this.lblZielverzeichnis.AutoSize = true;
            this.lblZielverzeichnis.Location = new System.Drawing.Point(12, 93);
            this.lblZielverzeichnis.Text = "Zielverzeichnis:";
            // 
            // tbZielverzeichnis
            // 
            this.tbZielverzeichnis.Location = new System.Drawing.Point(120, 90);
            this.tbZielverzeichnis.Name = "tbZielverzeichnis";
            this.tbZielverzeichnis.Size = new System.Drawing.Size(300, 20);
            this.tbZielverzeichnis.TabIndex = 4;
            // 
            // btnZielverzeichnis
            // 
            this.btnZielverzeichnis.Location = new System.Drawing.Point(426, 87);
            this.btnZielverzeichnis.Name = "btnZielverzeichnis";
            this.btnZielverzeichnis.Size = new System.Drawing.Size(26, 26);
            this.btnZielverzeichnis.TabIndex = 5;
            this.btnZielverzeichnis.Text = "...";
            this.btnZielverzeichnis.Click += new System.EventHandler(this.btnZielverzeichnis_Click);
            // 
            // cbBetreffAuswerten
            // 
            this.cbBetreffAuswerten.AutoSize = true;
            this.cbBetreffAuswerten.Location = new System.Drawing.Point(12, 118);
            this.cbBetreffAuswerten.Name = "cbBetreffAuswerten";
            this.cbBetreffAuswerten.TabIndex = 6;
            this.cbBetreffAuswerten.Text = "Betreff auswerten";
            // 
            // tbBetreff
            // 
            this.tbBetreff.Location = new System.Drawing.Point(120, 116);
            this.tbBetreff.Name = "tbBetreff";
            this.tbBetreff.Size = new System.Drawing.Size(300, 20);
            this.tbBetreff.TabIndex = 7;
            // 
            // lblKriterien
            // 
            this.lblKriterien.AutoSize = true;
            this.lblKriterien.Location = new System.Drawing.Point(12, 148);
            this.lblKriterien.Text = "Speicherkriterien:";
            // 
            // lbKriterien
            // 
            this.lbKriterien.Location = new System.Drawing.Point(120, 145);
            this.lbKriterien.Name = "lbKriterien";
            this.lbKriterien.Size = new System.Drawing.Size(200, 95);
            this.lbKriterien.TabIndex = 8;
            // 
            // cbKriterium
            // 
            this.cbKriterium.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKriterium.Items.AddRange(new object[] { "Betreff", "Datum", "Zähler", "Wert" });
            this.cbKriterium.Location = new System.Drawing.Point(326, 145);
            this.cbKriterium.Name = "cbKriterium";
            this.cbKriterium.SelectedIndex = 0;
            this.cbKriterium.Size = new System.Drawing.Size(126, 21);
            this.cbKriterium.TabIndex = 9;
            // 
            // btnKriteriumHinzufuegen
            // 
            this.btnKriteriumHinzufuegen.Image = global::TelReTrans.Properties.Resources.Hinzufuegen;
            this.btnKriteriumHinzufuegen.Location = new System.Drawing.Point(326, 172);
            this.btnKriteriumHinzufuegen.Name = "btnKriteriumHinzufuegen";
            this.btnKriteriumHinzufuegen.Size = new System.Drawing.Size(28, 28);
            this.btnKriteriumHinzufuegen.TabIndex = 10;
            this.btnKriteriumHinzufuegen.Click += new System.EventHandler(this.btnKriteriumHinzufuegen_Click);
            // 
            // btnKriteriumBearbeiten
            // 
            this.btnKriteriumBearbeiten.Image = global::TelReTrans.Properties.Resources.Edit;
            this.btnKriteriumBearbeiten.Location = new System.Drawing.Point(360, 172);
            this.btnKriteriumBearbeiten.Name = "btnKriteriumBearbeiten";
            this.btnKriteriumBearbeiten.Size = new System.Drawing.Size(28, 28);
            this.btnKriteriumBearbeiten.TabIndex = 11;
            this.btnKriteriumBearbeiten.Click += new System.EventHandler(this.btnKriteriumBearbeiten_Click);
            // 
            // btnKriteriumEntfernen
            // 
            this.btnKriteriumEntfernen.Image = global::TelReTrans.Properties.Resources.Entfernen;
            this.btnKriteriumEntfernen.Location = new System.Drawing.Point(394, 172);
            this.btnKriteriumEntfernen.Name = "btnKriteriumEntfernen";
            this.btnKriteriumEntfernen.Size = new System.Drawing.Size(28, 28);
            this.btnKriteriumEntfernen.TabIndex = 12;
            this.btnKriteriumEntfernen.Click += new System.EventHandler(this.btnKriteriumEntfernen_Click);
            // 
            // btnOk
            // 
            this.btnOk.Image = global::TelReTrans.Properties.Resources.Bestaetigen;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(262, 252);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(92, 30);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "OK";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Image = global::TelReTrans.Properties.Resources.Abbrechen;
            this.btnAbbrechen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAbbrechen.Location = new System.Drawing.Point(360, 252);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(92, 30);
            this.btnAbbrechen.TabIndex = 14;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VerarbeitungsModulBearbeiten
            // 
            this.CancelButton = this.btnAbbrechen;
            this.ClientSize = new System.Drawing.Size(464, 294);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblModulName, this.tbModulName, this.lblAbsenderadresse, this.tbAbsenderadresse, this.btnAbsenderadresse,
            this.lblModulBeschreibung, this.tbModulBeschreibung, this.lblZielverzeichnis, this.tbZielverzeichnis, this.btnZielverzeichnis,
            this.cbBetreffAuswerten, this.tbBetreff, this.lblKriterien, this.lbKriterien, this.cbKriterium,
            this.btnKriteriumHinzufuegen, this.btnKriteriumBearbeiten, this.btnKriteriumEntfernen, this.btnOk, this.btnAbbrechen});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "VerarbeitungsModulBearbeiten";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tel-Re-Trans Verarbeitungsmodul";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
