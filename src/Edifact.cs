using System;
using System.IO;

namespace TelReTrans
{
    /// <summary>
    /// Holds the user and the directory for reading EDIFACT files.
    /// </summary>
    class Edifact
    {
        //DATEFELDER
        public Benutzer angemeldeterBenutzer { get; set; }
        //EDI Datei Verzeichnis zum parsen
        public string dateiVerzeichnis { get; set; }
        //persistente Ini Datei mit Hochkomma
        private TelReTransIni X400Ini = new TelReTransIni();
        //persisstente Ini Datei ohne Hochkomma
        private BrimedorIni BrimedorIni = new BrimedorIni();
        //Konstruktoren
        public Edifact()
        {

        }
        public Edifact(Benutzer angemeldeterBenutzer, string dateiVerzeichnis)
        {
            this.angemeldeterBenutzer = angemeldeterBenutzer;
            this.dateiVerzeichnis = dateiVerzeichnis;
        }
        //private Funktionen
        private string[] readEdi(string pfadDatei)
        {
            string[] edifactString = null;
            using (StreamReader sr = new StreamReader(pfadDatei, System.Text.Encoding.Default))
            {
                // The whole file is read in the system ANSI code page and split at the segment
                // terminator. Example with ': "A+B'C+D'" gives "A+B", "C+D" and a final empty
                // entry.
                edifactString = sr.ReadToEnd().Split(X400Ini.getHochkomma());
            }
            //gelesene EDIFACT Nachricht zurückgeben
            return edifactString;
        }
    }
}
