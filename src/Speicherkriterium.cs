namespace TelReTrans
{
    /// <summary>
    /// Objekt Speicherkriterium
    /// </summary>
    public class Speicherkriterium
    {
        /// <summary>
        /// String Speicherkriterium
        /// </summary>
        public string kriterium { set; get; }

        /// <summary>
        /// Position des Startbuchstabens im Betreff
        /// </summary>
        public int betreffTextStartPosition { set; get; }

        /// <summary>
        /// Laenge des Betreffs
        /// </summary>
        public int betreffTextLaenge { set; get; }

        /// <summary>
        /// Datumsformat als String
        /// </summary>
        public string datumFormat { set; get; }

        /// <summary>
        /// Laenge des Zaehlers
        /// </summary>
        public int zaehlerLaenge { set; get; }

        /// <summary>
        /// set oder get des Wertes
        /// </summary>
        public string wert { set; get; }

        /// <summary>
        /// Konstruktor 1
        /// </summary>
        public Speicherkriterium()
        {
        }

        /// <summary>
        /// Konstruktor 2
        /// </summary>
        public Speicherkriterium(string kriterium, int zaehlerLaenge)
        {
            // kriterium is not checked here. This constructor serves the counter criterion.
            this.kriterium = kriterium;
            this.zaehlerLaenge = zaehlerLaenge;
        }

        /// <summary>
        /// Konstruktor 3
        /// </summary>
        public Speicherkriterium(string kriterium, string wert)
        {
            // Only "Wert" and "Datum" are handled. Any other text leaves every property at its
            // default, kriterium included.
            if (kriterium.Equals("Wert"))
            {
                this.kriterium = kriterium;
                this.wert = wert;
            }
            else if (kriterium.Equals("Datum"))
            {
                this.kriterium = kriterium;
                this.datumFormat = wert;
            }
        }

        /// <summary>
        /// Konstruktor 4
        /// </summary>
        public Speicherkriterium(string kriterium, int betreffTextStartPosition, int betreffTextLaenge)
        {
            // The start position is 1-based, as entered in the dialog.
            this.kriterium = kriterium;
            this.betreffTextStartPosition = betreffTextStartPosition;
            this.betreffTextLaenge = betreffTextLaenge;
        }
    }
}
