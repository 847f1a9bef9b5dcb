using System;
using System.Windows.Forms;

namespace TelReTrans
{
    /// <summary>
    /// Eingabefeldobjekt
    /// </summary>
    public partial class EingabeFeld : UserControl
    {
        /// <summary>
        /// Konstruktor Eingabefeld
        /// </summary>
        public EingabeFeld()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Konstruktor Eingabefeld
        /// </summary>
        /// <param name="bezeichnung">Bezeichnung des Feldes</param>
        /// <param name="abkuerzung">Abkuerzung des Feldes</param>
        public EingabeFeld(string bezeichnung, string abkuerzung)
        {
            // Both labels are set after InitializeComponent, which would otherwise overwrite them
            // with the designer placeholders.
            InitializeComponent();
            lblBezeichnung.Text = bezeichnung;
            lblBezAbkuerzung.Text = abkuerzung;
        }

        private void EingabeFeld_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// setzen Bezeichnung Label
        /// </summary>
        /// <param name="bezeichnung">neue Bezeichnung</param>
        public void setLblBezeichnungText(string bezeichnung)
        {
            lblBezeichnung.Text = bezeichnung;
        }

        /// <summary>
        /// setzten Abkuerzung Label
        /// </summary>
        /// <param name="abkuerzung">neue Abkuerzung</param>
        public void setLblBezAbkuerzungText(string abkuerzung)
        {
            lblBezAbkuerzung.Text = abkuerzung;
        }

        /// <summary>
        /// setzen Wert des Eingabefeldes
        /// </summary>
        /// <param name="text">eingegebenen Wert des Eingabefeldes</param>
        public void setTbBezeichnungText(string text)
        {
            tbBezeichnung.Text = text;
        }

        /// <summary>
        /// liefert eingegebenen Wert des Eingabefeldes
        /// </summary>
        /// <returns>eingegebenen Wert des Eingabefeldes</returns>
        public string getTbBezeichnungText()
        {
            // Yields "Abk=Wert;" so several fields can be joined directly, e.g. abbreviation "ABS"
            // and input "x" give "ABS=x;". Blank or whitespace-only input yields "" so that field
            // is dropped. The check trims, but the appended text is not trimmed.
            if (tbBezeichnung.Text.Trim() != "")
                return lblBezAbkuerzung.Text + "=" + tbBezeichnung.Text + ";";
            else
                return "";
        }

        /// <summary>
        /// liefert den Inhalt des Feldes Abkuerzung
        /// </summary>
        /// <returns>Label Abkuerzung</returns>
        public string getLblBezAbkuerzungText()
        {
            return lblBezAbkuerzung.Text;
        }
    }
}
