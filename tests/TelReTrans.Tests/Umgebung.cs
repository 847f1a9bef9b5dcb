using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelReTrans.Tests
{
    /// <summary>
    /// A fresh installation for one test: System/TelReTrans.ini beside the tests (the program's
    /// folder, since the console runner lies here) pointing at a new data folder and a new copy
    /// of the UAFI client's stand-in; stubs/ ahead on PATH for cmd.exe and explorer.exe.
    /// </summary>
    public sealed class Umgebung : IDisposable
    {
        public static readonly string Programm = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
        public static readonly string Stubs = StubsFinden();
        public readonly string Wurzel = Path.Combine(Path.GetTempPath(), "trt-" + Guid.NewGuid().ToString("N")) + "/";
        public string Daten { get { return Wurzel + "daten/"; } }
        public string Uafi { get { return Wurzel + "uafi/"; } }

        public Umgebung(string autoUpdates = "False")
        {
            Directory.CreateDirectory(Daten);
            Directory.CreateDirectory(Uafi);
            foreach (string name in new[] { "uafitc32.exe", "uafiis32.exe", "uafiap32.exe" })
                Ausfuehren("cp", Stubs + "uafi/uafitc32.exe", Uafi + name);
            File.WriteAllText(Programm + "System/TelReTrans.ini", "[Pfade]\nUAFIWIN=" + Uafi + "\nDaten=" + Daten +
                "\n[Verbindung]\nArt=TCP\n[TelReTrans]\nAutoUpdates=" + autoUpdates + "\n");
            if (Directory.Exists(Programm + "System/Log")) Directory.Delete(Programm + "System/Log", true);
            Directory.CreateDirectory(Programm + "System/Log");
            string pfad = Environment.GetEnvironmentVariable("PATH");
            if (!pfad.StartsWith(Stubs)) Environment.SetEnvironmentVariable("PATH", Stubs + ":" + pfad);
        }

        private static string StubsFinden()
        {
            DirectoryInfo ordner = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(ordner.FullName, "stubs"))) ordner = ordner.Parent;
            return Path.Combine(ordner.FullName, "stubs") + "/";
        }

        public static int Ausfuehren(string programm, params string[] argumente)
        {
            var start = new ProcessStartInfo(programm, string.Join(" ", argumente.Select(a => "\"" + a + "\""))) { UseShellExecute = false };
            using (Process prozess = Process.Start(start))
            {
                prozess.WaitForExit();
                return prozess.ExitCode;
            }
        }

        /// <summary>Runs the action with PATH made from the current one, then restores it.</summary>
        private static void MitPath(Func<string, string> neuerPfad, Action aktion)
        {
            string pfad = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", neuerPfad(pfad));
            try { aktion(); }
            finally { Environment.SetEnvironmentVariable("PATH", pfad); }
        }

        /// <summary>Runs the action with stubs/ off PATH, so cmd.exe cannot be started.</summary>
        public static void OhneCmd(Action aktion)
        {
            MitPath(pfad => pfad.Replace(Stubs + ":", ""), aktion);
        }

        /// <summary>Runs the action with an explorer.exe ahead on PATH that notes what it is
        /// handed, and returns those lines once there are as many as expected.</summary>
        public string[] ImExplorer(int erwartet, Action aktion)
        {
            string protokoll = Wurzel + "explorer.txt";
            File.WriteAllText(Wurzel + "explorer.exe", "#!/bin/sh\necho \"$*\" >> '" + protokoll + "'\n");
            Ausfuehren("chmod", "+x", Wurzel + "explorer.exe");
            MitPath(pfad => Wurzel + ":" + pfad, aktion);
            for (int i = 0; i < 100 && (!File.Exists(protokoll) || File.ReadAllLines(protokoll).Length < erwartet); i++)
                System.Threading.Thread.Sleep(100);
            return File.ReadAllLines(protokoll);
        }

        public string Ordner(string benutzer, string ordner = "")
        {
            return Daten + "Tel-Re-Trans User/" + benutzer + "/" + ordner;
        }

        /// <summary>Users with Posteingang and Modulkonflikt; the first is standard user.</summary>
        public List<Benutzer> NutzerAnlegen(params string[] namen)
        {
            var liste = namen.Select(n => new Benutzer(n, "G=" + n + ";", "pw-" + n)).ToList();
            liste[0].standardUser = true;
            foreach (string name in namen)
            {
                Directory.CreateDirectory(Ordner(name, "Posteingang"));
                Directory.CreateDirectory(Ordner(name, "Modulkonflikt"));
            }
            Benutzer.benutzerSerialisieren(liste);
            return liste;
        }

        /// <summary>A header with one body part in the given folder.</summary>
        public static void Nachricht(string ordner, string name, string absender, string betreff, string inhalt)
        {
            Directory.CreateDirectory(ordner);
            File.WriteAllText(ordner + name + ".hdr", "P2_ORIGINATOR = \"" + absender + "\"\r\nSUBJECT = \"" + betreff + "\"\r\nBODYPART = \"" + name + ".001\"\r\n");
            File.WriteAllText(ordner + name + ".001", inhalt);
        }

        /// <summary>Starts the main window for the standard user as the program does; a message
        /// box on the way is answered No and noted in meldungen.</summary>
        public static TelReTransMain Starten(List<string> meldungen = null)
        {
            TelReTransMain main = new TelReTransMain();
            using (var bediener = new Bediener((form, text) =>
            {
                if (form is BenutzerWahl) Bediener.Klick(form, "btnOk");
                else form.DialogResult = DialogResult.No;
            }))
            {
                main.Show();
                if (meldungen != null) meldungen.AddRange(bediener.Meldungen);
            }
            return main;
        }

        public static string[] Knoten(TelReTransMain main)
        {
            return Bediener.Feld<TreeView>(main, "tvOrdner").Nodes[0].Nodes.Cast<TreeNode>().Select(k => k.Text).ToArray();
        }

        public static object Aufrufen(object objekt, string methode, params object[] argumente)
        {
            return objekt.GetType().GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objekt, argumente);
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            Directory.Delete(Wurzel, true);
        }
    }
}
