using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TelReTrans
{
    /// <summary>
    /// Wertet die Antwortdateien (.rsp) aus, die der UAFI Client in sein Verzeichnis schreibt,
    /// und meldet dem Benutzer das Ergebnis. Eine Antwortdatei hat Zeilen wie die .hdr Dateien:
    /// STATUS = "OK" oder STATUS = "ERROR" und MESSAGE = "...".
    /// </summary>
    public static class Verbindung
    {
        /// <summary>
        /// Nach einem Abruf ohne Nachrichten: Antwort von "Datenabgeholt.rsp"
        /// </summary>
        public static void abholVorgangPruefen(TelReTransIni Ini)
        {
            antwortMelden(Ini.uafiPfad + "Datenabgeholt.rsp", "Es sind keine neuen Nachrichten in Ihrer MailBox X.400 vorhanden!", "Abruf");
        }

        /// <summary>
        /// Nach dem LOGON des Verbindungstests: Antwort von "verbindungGetestet.rsp"
        /// </summary>
        public static void verbindungTesten(TelReTransIni Ini)
        {
            antwortMelden(Ini.uafiPfad + "verbindungGetestet.rsp", "Die Verbindung zu Ihrer MailBox X.400 wurde erfolgreich getestet!", "Verbindungstest");
        }

        private static void antwortMelden(String rspDatei, String erfolgsText, String vorgang)
        {
            if (!File.Exists(rspDatei))
            {
                MessageBox.Show("Die UAFI Software hat keine Antwort geschrieben!" + Environment.NewLine + "Prüfen Sie Ihre UAFI Installation und die Tel-Re-Trans Einstellungen!", vorgang + " fehlgeschlagen!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            String status = "";
            String meldung = "";
            foreach (String zeile in File.ReadAllLines(rspDatei, Encoding.Default))
            {
                if (zeile.StartsWith("STATUS = "))
                    status = zeile.Split('"')[1];
                else if (zeile.StartsWith("MESSAGE = "))
                    meldung = zeile.Split('"')[1];
            }

            if (status.Equals("OK"))
                MessageBox.Show(erfolgsText, vorgang + " erfolgreich!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Die UAFI Software meldet einen Fehler:" + Environment.NewLine + meldung, vorgang + " fehlgeschlagen!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
