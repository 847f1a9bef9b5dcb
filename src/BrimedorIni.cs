using System.Runtime.InteropServices;
using System.Text;

namespace TelReTrans
{
    /// <summary>
    /// BrimedorIni enthält die Inforamtionen zur BRIMEDOR/brimedor.ini
    /// </summary>
    class BrimedorIni
    {
        /// <summary>
        /// Pfad zu brimedor.ini
        /// </summary>
        public string path;

        /// <summary>
        /// Methode schreibt einen Wert in eine bestimmte Ini-Sektion
        /// </summary>
        /// <param name="section">Sektion</param>
        /// <param name="key">Schlüssel für den Wert</param>
        /// <param name="val">Wert für die in key bestimmt wurde</param>
        /// <param name="filePath">Pfad zu .ini</param>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Methode lliest den Wert aus einer bestimmten Ini-Datei
        /// </summary>
        /// <param name="section">Sektion</param>
        /// <param name="key">Schlüssel für den Wert</param>
        /// <param name="def">Rückgabewert bei leerem Schlüssel in der ini-Datei</param>
        /// <param name="retVal">StringBuilder für den Rückgabewert</param>
        /// <param name="size">konstante int - wert für Stringbuilder</param>
        /// <param name="filePath">Pfad zur .ini-Datei</param>
        /// <returns>Return to retVal</returns>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// Konstruktor ohne Weitergabe des Pfades
        /// </summary>
        public BrimedorIni()
        {
        }

        /// <summary>
        /// Konstruktor mit Weitergabe des Pfades
        /// </summary>
        /// <param name="brimedorIniPfad">Pfad zur brimedor.ini</param>
        public BrimedorIni(string brimedorIniPfad)
        {
            // Every read and write goes to this path, so it must be set before use. The
            // parameterless constructor leaves it null.
            path = brimedorIniPfad;
        }

        /// <summary>
        /// Methode schreibt einen Wert in eine Ini-Sektion
        /// </summary>
        /// <param name="Section">Sektion</param>
        /// <param name="Key">Schlüssel für den Wert</param>
        /// <param name="Value">Wert für die in key bestimmt wurde</param>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            // Win32 writes the key and creates the section or file as needed. A null Value removes
            // the key.
            WritePrivateProfileString(Section, Key, Value, path);
        }

        /// <summary>
        /// Methode liest einen Wert aus einer Ini-Sektion
        /// </summary>
        /// <param name="Section">Sektion</param>
        /// <param name="Key">Schlüssel für den Wert</param>
        /// <returns>ausgelesenes Ergebnis wird zurückgegeben</returns>
        public string IniReadValue(string Section, string Key)
        {
            // The buffer holds 255 characters, and the call is given the same size. Longer values
            // come back cut off, so both numbers must change together.
            StringBuilder rueck = new StringBuilder(255);

            // A missing section, key or file returns the default "", so callers cannot tell a
            // missing key from an empty one.
            GetPrivateProfileString(Section, Key, "", rueck, 255, path);

            return rueck.ToString();
        }
    }
}
