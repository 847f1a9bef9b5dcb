/*
 * Tests the software update check and the command-line autopilot. A static constructor points
 * http_proxy at a local port, and each test starts a Python server on that port with a cut-off
 * date, so the program's update requests reach that server. ServerStarten replaces any running
 * server and must be called before each check. The autopilot tests run the program as a separate
 * mono process against the installation that Umgebung prepared.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TelReTrans.Tests
{
    /// <summary>The update check against the download server's stand-in, and the autopilot.</summary>
    public class UpdateUndAutopilotTests : IDisposable
    {
        private const string Port = "18081";
        private readonly Umgebung umgebung = new Umgebung();
        private Process server;

        static UpdateUndAutopilotTests()
        {
            // http_proxy is set once for the whole process, before any instance exists, so every
            // update request in this class goes through the local port.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Port + "/");
        }

        public void Dispose()
        {
            // Passing null only stops the running server.
            ServerStarten(null);
            umgebung.Dispose();
        }

        private void ServerStarten(string datum)
        {
            // The old server is waited for after being killed, so the port is free before the next
            // one binds it.
            if (server != null) { server.Kill(); server.WaitForExit(); server = null; }
            if (datum == null) return;
            server = Process.Start(new ProcessStartInfo("python3", Umgebung.Stubs + "update/server.py " + Port + " " + datum) { UseShellExecute = false });
            // A fixed pause gives the server time to start listening, because nothing checks that
            // it is ready.
            System.Threading.Thread.Sleep(700);
        }

        [Fact]
        public void Pruefung_nennt_nur_eine_Datei_nach_dem_Stichtag_neuer()
        {
            using (var main = new TelReTransMain())
            using (var bediener = new Bediener(Bediener.Bestaetigen))
            {
                ServerStarten("2026-04-01");
                // ImExplorer waits until its explorer has logged one line, which is the download
                // link the program hands over when the user confirms.
                string[] uebergeben = umgebung.ImExplorer(1, () => main.CheckForSoftwareUpdate(false));
                ServerStarten("2026-03-01");
                // With the earlier cut-off date the same check must report that no update is
                // available.
                main.CheckForSoftwareUpdate(false);
                Assert.Equal(2, bediener.Meldungen.Count);
                Assert.Contains("neuere Version", bediener.Meldungen[0]);
                Assert.Equal("https://www.vendor.example/downloads/TelReTrans/TRT-Setup.exe", uebergeben.Single());
                Assert.Contains("bereits die neuste Version", bediener.Meldungen[1]);
            }
        }

        [Fact]
        public void Startpruefung_nur_mit_AutoUpdates_True()
        {
            // A standard user is needed so that Starten can get past the user choice.
            umgebung.NutzerAnlegen("hans");
            ServerStarten("2026-04-01");
            var ohne = new List<string>();
            // Umgebung wrote AutoUpdates=False, so this start must show no message.
            Umgebung.Starten(ohne).Dispose();
            // This writes into the same System/TelReTrans.ini, so the next start runs the update
            // check.
            new TelReTransIni().IniWriteValue("TelReTrans", "AutoUpdates", "True");
            var mit = new List<string>();
            Umgebung.Starten(mit).Dispose();
            Assert.Empty(ohne);
            Assert.Contains("neuere Version", Assert.Single(mit));
        }

        private static void Autopilot(params string[] argumente)
        {
            // The arguments are joined without quotes, so each one must not contain spaces.
            var start = new ProcessStartInfo("mono", "\"" + Umgebung.Programm + "TelReTrans.exe\" " + string.Join(" ", argumente)) { UseShellExecute = false };
            using (Process prozess = Process.Start(start))
                Assert.True(prozess.WaitForExit(60000));
        }

        [Fact]
        public void Autopilot_holt_fuer_den_genannten_Benutzer_sonst_fuer_den_Standardnutzer_ab()
        {
            umgebung.NutzerAnlegen("erika", "hans");
            File.WriteAllText(umgebung.Uafi + "benutzer.txt", "erika\tpw-erika\tG=erika;\nhans\tpw-hans\tG=hans;\n");
            Umgebung.Nachricht(umgebung.Uafi + "mailbox/hans/", "00000001", "G=Max;", "ORDERS 1", "UNB'");
            // "-a" starts the autopilot, and "-hans" names the user to fetch for.
            Autopilot("-a", "-hans");
            Assert.True(File.Exists(umgebung.Ordner("hans", "Posteingang/00000001.hdr")));

            Umgebung.Nachricht(umgebung.Uafi + "mailbox/erika/", "00000002", "G=Max;", "ORDERS 2", "UNB'");
            // With no user named, mail is fetched for the standard user, which is erika as the
            // first one NutzerAnlegen created.
            Autopilot("-a");
            Assert.True(File.Exists(umgebung.Ordner("erika", "Posteingang/00000002.hdr")));
        }
    }
}
