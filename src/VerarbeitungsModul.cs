using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace TelReTrans
{
    /// <summary>
    /// Objekt VerarbeitungsModul
    /// </summary>
    public class VerarbeitungsModul
    {
        /// <summary>
        /// Name des Moduls
        /// </summary>
        public string modulName { set; get; }

        /// <summary>
        /// Absenderadresse
        /// </summary>
        public string absenderAdresse { set; get; }

        /// <summary>
        /// Modulbeschreibung
        /// </summary>
        public string modulBeschreibung { set; get; }

        /// <summary>
        /// Zielverzeichnis
        /// </summary>
        public string zielVerzeichnis { set; get; }

        /// <summary>
        /// boolean ob Betreff ausgewertet wird
        /// </summary>
        public bool betreffAuswerten { set; get; }

        /// <summary>
        /// liste der Sepicherkriterien
        /// </summary>
        public List<Speicherkriterium> listKriterium { set; get; }

        /// <summary>
        /// Betreff des Email
        /// </summary>
        public string betreffText { set; get; }

        /// <summary>
        /// Konstruktor 1
        /// </summary>
        public VerarbeitungsModul()
        {
        }

        /// <summary>
        /// Konstruktor 2
        /// </summary>
        public VerarbeitungsModul(string modulName, string absenderAdresse, string modulBeschreibung, string zielVerzeichnis, List<Speicherkriterium> listKriterium)
        {
            this.modulName = modulName;
            this.absenderAdresse = absenderAdresse;
            this.modulBeschreibung = modulBeschreibung;
            this.zielVerzeichnis = zielVerzeichnis;
            // The caller's list is kept by reference, so later changes to it show up here.
            this.listKriterium = listKriterium;
        }

        /// <summary>
        /// Konstruktor 3
        /// </summary>
        public VerarbeitungsModul(string modulName, string absenderAdresse, string modulBeschreibung, string zielVerzeichnis, bool betreffAuswerten, string betreffText, List<Speicherkriterium> listeKriterien)
        {
            this.modulName = modulName;
            this.absenderAdresse = absenderAdresse;
            this.modulBeschreibung = modulBeschreibung;
            this.zielVerzeichnis = zielVerzeichnis;
            this.betreffAuswerten = betreffAuswerten;
            this.betreffText = betreffText;
            listKriterium = listeKriterien;
        }

        /// <summary>
        /// Konstruktor 4
        /// </summary>
        public VerarbeitungsModul(string modulName, string absenderAdresse, string modulBeschreibung, string zielVerzeichnis, bool brimedorVerarbeitung)
        {
            // listKriterium and betreffText stay null and betreffAuswerten stays false with this
            // constructor.
            this.modulName = modulName;
            this.absenderAdresse = absenderAdresse;
            this.modulBeschreibung = modulBeschreibung;
            this.zielVerzeichnis = zielVerzeichnis;
        }

        /// <summary>
        /// Methode serialisiert die Verarbeitungsmodule des jeweiligen Benutzers
        /// </summary>
        /// <param name="modulListe">List mit Modulen</param>
        /// <param name="benutzer">Benutzer Objekt</param>
        public static void verarbeitungsModulSerialisieren(List<VerarbeitungsModul> modulListe, Benutzer benutzer)
        {
            // A null list writes nothing and leaves any existing file untouched. An empty list is
            // written as an empty list.
            if (modulListe != null)
            {
                TelReTransIni tri = new TelReTransIni();

                XmlSerializer ser = new XmlSerializer(typeof(List<VerarbeitungsModul>));
                using (FileStream fStr = new FileStream(tri.benutzerPfade + benutzer.Name + "\\TelReTransVM.xml", FileMode.Create))
                    ser.Serialize(fStr, modulListe);
            }
        }

        /// <summary>
        /// Methode deserialisiert die Verarbeitungsmodul des jeweiligen Benutzers
        /// </summary>
        /// <param name="benutzer">Benutzer Objekt</param>
        /// <returns>Deserialisierte List<VerarbeitungsModul></returns>
        public static List<VerarbeitungsModul> verarbeitungsModulDeserialisieren(Benutzer benutzer)
        {
            TelReTransIni tri = new TelReTransIni();

            // Without the file the method returns null, not an empty list, so callers must check
            // for null.
            if (File.Exists(tri.benutzerPfade + benutzer.Name + "\\TelReTransVM.xml"))
            {
                XmlSerializer ser = new XmlSerializer(typeof(List<VerarbeitungsModul>));
                using (StreamReader reader = new StreamReader(tri.benutzerPfade + benutzer.Name + "\\TelReTransVM.xml"))
                {
                    // XmlSerializer needs the public parameterless constructors and public settable
                    // properties of VerarbeitungsModul and Speicherkriterium.
                    List<VerarbeitungsModul> modulListe = (List<VerarbeitungsModul>)ser.Deserialize(reader);

                    return modulListe;
                }
            }
            return null;
        }

        /// <summary>
        /// Methode sucht ein Verarbeitungsmodul anhand des Namens in der übergebenen Moduleliste heraus
        /// </summary>
        /// <param name="modulListe">Moduleliste</param>
        /// <param name="modulName">Modulname</param>
        /// <returns>gefundenes Verarbeitungsmodul</returns>
        public static VerarbeitungsModul getModulByName(List<VerarbeitungsModul> modulListe, string modulName)
        {
            VerarbeitungsModul gefundenesModul = null;

            // The first entry with an exactly equal, case-sensitive name wins, so duplicates after
            // it are never found. The result is null when no entry matches.
            foreach (VerarbeitungsModul modul in modulListe)
            {
                if (modul.modulName.Equals(modulName))
                {
                    gefundenesModul = modul;
                    break;
                }
            }

            return gefundenesModul;
        }

        /// <summary>
        /// Methode holt sich die Anzahl der vorhandenenn Module für den Ersteller
        /// </summary>
        /// <param name="benutzer">Benutzer Objekt</param>
        /// <returns>Anzahl der Module</returns>
        public static int getModulCount(Benutzer benutzer)
        {
            // Reads and deserializes the whole file on every call. A missing file counts as 0.
            List<VerarbeitungsModul> vmListe = verarbeitungsModulDeserialisieren(benutzer);

            return vmListe == null ? 0 : vmListe.Count;
        }
    }
}
