/*
 * Holds one user's name, X.400 address and password, and stores the complete user list as a single
 * XML file, TelReTransNutzer.xml, in the directory given by TelReTransIni.benutzerPfade. Callers
 * load the list, change it and save it back whole.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace TelReTrans
{
    public class Benutzer
    {
        // Eigenschaften
        public String Name { get; set; }
        public String X400Adresse { get; set; }
        public String Password { get; set; }
        public Boolean standardUser { get; set; }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to rebuild each Benutzer when reading
        /// the list.
        /// </summary>
        public Benutzer()
        {

        }

        public Benutzer(String name, String x400Adresse, String password)
        {
            this.Name = name;
            this.X400Adresse = x400Adresse;
            this.Password = password;
        }

        public static void benutzerSerialisieren(List<Benutzer> nutzerListe)
        {
            if (nutzerListe != null)
            {
                TelReTransIni ini = new TelReTransIni();

                // serialize
                XmlSerializer serializer = new XmlSerializer(typeof(List<Benutzer>));
                // FileMode.Create replaces any existing file, so the whole list is rewritten on
                // every call. A null list leaves the file untouched.
                using (FileStream fs = new FileStream(ini.benutzerPfade + "TelReTransNutzer.xml", FileMode.Create))
                    serializer.Serialize(fs, nutzerListe);
            }
        }

        public static List<Benutzer> benutzerDeserialisieren()
        {
            TelReTransIni ini = new TelReTransIni();
            // A missing file yields an empty list, so callers can iterate and add without a null
            // check.
            if (File.Exists(ini.benutzerPfade + "\\TelReTransNutzer.xml"))
            {
                // deserialize
                XmlSerializer serializer = new XmlSerializer(typeof(List<Benutzer>));
                using (StreamReader fs = new StreamReader(ini.benutzerPfade + "\\TelReTransNutzer.xml"))
                {
                    List<Benutzer> nutzerListe = (List<Benutzer>)serializer.Deserialize(fs);
                    return nutzerListe;
                }
            }
            else
                return new List<Benutzer>();
        }

        /// <summary>
        /// Returns the first entry whose Name matches exactly (case-sensitive), or null when none
        /// does.
        /// </summary>
        public static Benutzer getNutzerByName(List<Benutzer> nutzerListe, String nutzerName)
        {
            Benutzer b = null;

            foreach (Benutzer benutzer in nutzerListe)
            {
                if (benutzer.Name.Equals(nutzerName))
                {
                    b = benutzer;
                    break;
                }
            }
            return b;
        }
    }
}
