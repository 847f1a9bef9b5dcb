/*
 * Edits one Speicherkriterium of one of four types. The second constructor selects the type in the
 * disabled cbKriterium list, adds only that type's controls and records the type in modus.
 * setKriteriumAlles can then fill those controls from an existing criterion. On save,
 * btnSpeichern_Click reads the controls named by modus into a new Speicherkriterium, stores it in
 * neuesSpeicherKriterium and ends the dialog with DialogResult.OK. The Abbruch button ends it with
 * Cancel instead.
 */
using System;
using System.Windows.Forms;

namespace TelReTrans
{
    /// <summary>
    /// Objekt Speicherkriterium
    /// </summary>
    public partial class SpeicherKriterienBearbeiten : Form
    {
        /// <summary>
        /// Only the form method of the chosen type creates its fields. The fields of the other
        /// three types stay null, so their set and get methods work only for that type.
        /// </summary>
        private TextBox tbBetreffTextStart;
        private TextBox tbBetreffTextLaenge;
        private Label lblBetreffTextStart;
        private Label lblBetreffTextLaenge;
        private ComboBox cbDatum;
        private Label lblDatum;
        private ComboBox cbZaehlerLaenge;
        private Label lblZaehlerLaenge;
        private TextBox tbWert;
        private Label lblWert;

        /// <summary>
        /// übergebenes Speicherkriterium
        /// </summary>
        public Speicherkriterium neuesSpeicherKriterium;

        /// <summary>
        /// The form method sets this to "betreff", "datum", "zaehler" or "wert". It stays empty
        /// when no type matched, and it decides which controls btnSpeichern_Click reads.
        /// </summary>
        private string modus = "";

        /// <summary>
        /// Konstruktor 1
        /// </summary>
        public SpeicherKriterienBearbeiten()
        {
            // Builds no type-specific controls and leaves modus empty.
            InitializeComponent();
        }

        /// <summary>
        /// Konstruktor 2
        /// </summary>
        /// <param name="kriterium">übergebenes Speicherkriterium</param>
        public SpeicherKriterienBearbeiten(String kriterium)
        {
            InitializeComponent();

            // IndexOf needs an exact match with one of the four Designer items. With no match it
            // returns -1, which clears the selection, and none of the branches below run.
            cbKriterium.SelectedIndex = cbKriterium.Items.IndexOf(kriterium);

            // The indices follow the Designer item order: 0 Betreff, 1 Datum, 2 Zähler, 3 Wert.
            if (cbKriterium.SelectedIndex == 0)
            {
                betreffForm();
            }
            else if (cbKriterium.SelectedIndex == 1)
            {
                datumForm();
            }
            else if (cbKriterium.SelectedIndex == 2)
            {
                zaehlerForm();
            }
            else if (cbKriterium.SelectedIndex == 3)
            {
                wertForm();
            }
        }

        /// <summary>
        /// unterschiedliche Formen des Speicherkriteriums
        /// </summary>
        private void betreffForm()
        {
            // The start and length boxes sit to the right of cbKriterium, which ends at x 133.
            // Their labels go 20 pixels above them.
            tbBetreffTextStart = new TextBox();
            tbBetreffTextLaenge = new TextBox();
            tbBetreffTextStart.Location = new System.Drawing.Point(139, 74);
            tbBetreffTextLaenge.Location = new System.Drawing.Point(270, 74);
            tbBetreffTextStart.Size = new System.Drawing.Size(125, 20);
            tbBetreffTextLaenge.Size = new System.Drawing.Size(70, 20);

            lblBetreffTextStart = new Label();
            lblBetreffTextLaenge = new Label();
            lblBetreffTextStart.Text = "Startposition (Anfang = 1)";
            lblBetreffTextLaenge.Text = "Länge";
            lblBetreffTextStart.Location = new System.Drawing.Point(139, 54);
            lblBetreffTextLaenge.Location = new System.Drawing.Point(270, 54);
            lblBetreffTextStart.Size = new System.Drawing.Size(126, 13);

            this.Controls.Add(tbBetreffTextStart);
            this.Controls.Add(tbBetreffTextLaenge);
            this.Controls.Add(lblBetreffTextStart);
            this.Controls.Add(lblBetreffTextLaenge);
            modus = "betreff";
        }

        private void datumForm()
        {
            string[] datumFormatListe =
            {
                "JJMM",
                "JJJJMM",
                "JJMMTT",
                "JJJJMMTT",
                "JJJJMMTTSSMM",
                "JJJJMMTTSSMMSS",
            };
            cbDatum = new ComboBox();
            cbDatum.Items.AddRange(datumFormatListe);
            cbDatum.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDatum.Location = new System.Drawing.Point(162, 74);
            // Preselecting the first format keeps cbDatum.Text from being empty when saving.
            cbDatum.SelectedIndex = 0;

            lblDatum = new Label();
            lblDatum.Text = "Datumsformat";
            lblDatum.Location = new System.Drawing.Point(162, 54);

            this.Controls.Add(cbDatum);
            this.Controls.Add(lblDatum);
            modus = "datum";
        }

        private void zaehlerForm()
        {
            string[] zaehlerLaengenListe =
            {
                "1",
                "2",
                "3",
                "4",
                "5",
                "6",
                "7",
                "8",
                "9",
            };
            cbZaehlerLaenge = new ComboBox();
            cbZaehlerLaenge.Items.AddRange(zaehlerLaengenListe);
            cbZaehlerLaenge.DropDownStyle = ComboBoxStyle.DropDownList;
            cbZaehlerLaenge.Location = new System.Drawing.Point(162, 74);
            // Preselecting length 1 keeps cbZaehlerLaenge.Text a digit from 1 to 9, so the
            // conversion on save always succeeds.
            cbZaehlerLaenge.SelectedIndex = 0;

            lblZaehlerLaenge = new Label();
            lblZaehlerLaenge.Text = "Länge";
            lblZaehlerLaenge.Location = new System.Drawing.Point(162, 54);

            this.Controls.Add(cbZaehlerLaenge);
            this.Controls.Add(lblZaehlerLaenge);
            modus = "zaehler";
        }

        private void wertForm()
        {
            tbWert = new TextBox();
            tbWert.Location = new System.Drawing.Point(159, 74);

            lblWert = new Label();
            lblWert.Text = "Wert";
            lblWert.Location = new System.Drawing.Point(159, 54);

            this.Controls.Add(tbWert);
            this.Controls.Add(lblWert);
            modus = "wert";
        }

        public void setCbKriterium(string text)
        {
            // A text that is not in the list gives -1 and clears the selection instead of
            // throwing.
            cbKriterium.SelectedIndex = cbKriterium.Items.IndexOf(text);
        }

        public void setTbBetreffTextStart(string start)
        {
            tbBetreffTextStart.Text = start;
        }

        public void setTbBetreffTextLaenge(string laenge)
        {
            tbBetreffTextLaenge.Text = laenge;
        }

        private void setCbDatum(string text)
        {
            cbDatum.SelectedIndex = cbDatum.Items.IndexOf(text);
        }

        public void setTbWert(string wert)
        {
            tbWert.Text = wert;
        }

        public void setCbZaehlerLaenge(string text)
        {
            cbZaehlerLaenge.SelectedIndex = cbZaehlerLaenge.Items.IndexOf(text);
        }

        /// <summary>
        /// Call this only after the constructor has built the controls for the same type as
        /// momentanesKriterium.kriterium. The integers are shown as text, so start 3 and length 5
        /// become "3" and "5". A kriterium outside the four names fills nothing.
        /// </summary>
        public void setKriteriumAlles(Speicherkriterium momentanesKriterium)
        {
            if (momentanesKriterium.kriterium.Equals("Betreff"))
            {
                setTbBetreffTextStart(momentanesKriterium.betreffTextStartPosition.ToString());
                setTbBetreffTextLaenge(momentanesKriterium.betreffTextLaenge.ToString());
            }
            else if (momentanesKriterium.kriterium.Equals("Datum"))
            {
                // A format that is not in the list leaves cbDatum with no selection.
                setCbDatum(momentanesKriterium.datumFormat);
            }
            else if (momentanesKriterium.kriterium.Equals("Zähler"))
            {
                setCbZaehlerLaenge(momentanesKriterium.zaehlerLaenge.ToString());
            }
            else if (momentanesKriterium.kriterium.Equals("Wert"))
            {
                setTbWert(momentanesKriterium.wert);
            }
        }

        /// <summary>
        /// Returns the selected item text, or an empty string when nothing is selected.
        /// </summary>
        public string getCbKriterium()
        {
            return cbKriterium.Text;
        }

        public string getTbBetreffTextStart()
        {
            return tbBetreffTextStart.Text;
        }

        public string getTbBetreffLaenge()
        {
            return tbBetreffTextLaenge.Text;
        }

        public string getCbDatum()
        {
            return cbDatum.Text;
        }

        public string getTbWert()
        {
            return tbWert.Text;
        }

        public string getCbZaehlerLaenge()
        {
            return cbZaehlerLaenge.Text;
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            // The branch is chosen by modus, not by cbKriterium, so only controls that exist are
            // read.
            if (modus.Equals("betreff"))
            {
                // Empty, non-numeric or too large input keeps the dialog open. The start position
                // counts from 1, as the label says.
                int start, laenge;
                if (!int.TryParse(tbBetreffTextStart.Text, out start) || !int.TryParse(tbBetreffTextLaenge.Text, out laenge))
                {
                    MessageBox.Show("Bitte geben Sie Startposition und Länge als Zahlen an!", "Ungültige Eingabe", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // For start "3" and length "5" this builds Speicherkriterium("Betreff", 3, 5)
                // through the three-argument constructor.
                neuesSpeicherKriterium = new Speicherkriterium(cbKriterium.Text, start, laenge);
            }
            else if (modus.Equals("datum"))
            {
                // The string constructor stores the text as datumFormat because cbKriterium.Text
                // is "Datum".
                neuesSpeicherKriterium = new Speicherkriterium(cbKriterium.Text, cbDatum.Text);
            }
            else if (modus.Equals("zaehler"))
            {
                // The integer constructor stores the length, so "4" becomes zaehlerLaenge 4.
                neuesSpeicherKriterium = new Speicherkriterium(cbKriterium.Text, Convert.ToInt32(cbZaehlerLaenge.Text));

            }
            else if (modus.Equals("wert"))
            {
                // With kriterium "Wert" the same string constructor stores the text in wert. An
                // empty box is accepted.
                neuesSpeicherKriterium = new Speicherkriterium(cbKriterium.Text, tbWert.Text);
            }
            // Set here rather than on the button, so refused input keeps the dialog open.
            this.DialogResult = DialogResult.OK;
        }
    }
}
