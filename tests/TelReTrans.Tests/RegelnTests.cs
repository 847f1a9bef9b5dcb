/*
 * Tests the rules that message processing depends on. They call private methods of TelReTransMain
 * by reflection through Umgebung.Aufrufen, drive the storage criteria dialog with Bediener, and
 * read the paths TelReTransIni takes from the INI file that Umgebung writes. Each test instance
 * gets its own fresh Umgebung and one TelReTransMain, and Dispose releases both. Because main is
 * shared within a test, state it keeps between calls carries over from one assert to the next.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace TelReTrans.Tests
{
    /// <summary>The rules processing rests on: sender comparison, file names from criteria,
    /// date formats, the criteria dialog, and the paths TelReTransIni derives from its INI.</summary>
    public class RegelnTests : IDisposable
    {
        private readonly Umgebung umgebung = new Umgebung();
        private readonly TelReTransMain main = new TelReTransMain();

        public void Dispose()
        {
            // The window is disposed before the environment, because Umgebung.Dispose also
            // disposes every open form and deletes the data folder.
            main.Dispose();
            umgebung.Dispose();
        }

        /// <summary>
        /// The cases show that letter case is ignored and that the comparison is not symmetric:
        /// module "a;b" matches message "a", but module "a" does not match message "a;b".
        /// </summary>
        [Theory]
        [InlineData("G=A;S=B;", "g=a;s=b;", true)]
        [InlineData("a;b", "a", true)]
        [InlineData("a", "a;b", false)]
        [InlineData("a;a", "a", false)]
        [InlineData("x", "x;freeform", true)]
        public void Absendervergleich(string modul, string nachricht, bool passt)
        {
            Assert.Equal(passt, (bool)Umgebung.Aufrufen(main, "absenderVergleich", modul, nachricht));
        }

        private string Name(string betreff, params Speicherkriterium[] kriterien)
        {
            // The module only serves to carry the criteria; its other constructor arguments are
            // empty or false.
            var modul = new VerarbeitungsModul("M", "", "", "", false, null, new List<Speicherkriterium>(kriterien));
            return (string)Umgebung.Aufrufen(main, "speicherKriterienNameBilden", modul, betreff);
        }

        [Fact]
        public void Dateiname_aus_Kriterien()
        {
            // The start position is 1-based: position 7 of "ORDERS4711" is '4', and 4 characters
            // give "4711".
            Assert.Equal("4711", Name("ORDERS4711", new Speicherkriterium("Betreff", 7, 4)));
            // A length that runs past the end of the subject is cut to the end rather than
            // failing.
            Assert.Equal("4711", Name("ORDERS4711", new Speicherkriterium("Betreff", 7, 10)));
            // The characters '/', ':' and '*' are dropped from the result, so "a/b:*" gives "ab".
            Assert.Equal("ab", Name("a/b:*", new Speicherkriterium("Betreff", 1, 5)));
            // Results of several criteria are joined in order, and the counter is zero-padded to
            // the given width.
            Assert.Equal("X0000", Name("", new Speicherkriterium("Wert", "X"), new Speicherkriterium("Zähler", 4)));
            // On the same main the next counter call gives 0001 after the 0000 above, so the count
            // lives in main and these asserts depend on their order.
            Assert.Equal("0001", Name("", new Speicherkriterium("Zähler", 4)));
            // A criterion of an unknown kind adds nothing.
            Assert.Equal("", Name("S", new Speicherkriterium("Unbekannt", 1)));
        }

        [Fact]
        public void Datumsformate()
        {
            // Each program format, written with J, M, T and S, must give the same text as the .NET
            // format in its pair. In the last two, "SS" means hours and the MM after it means
            // minutes.
            DateTime jetzt = DateTime.Now;
            foreach (var paar in new[] { new[] { "JJMM", "yyMM" }, new[] { "JJJJMM", "yyyyMM" }, new[] { "JJMMTT", "yyMMdd" },
                new[] { "JJJJMMTT", "yyyyMMdd" }, new[] { "JJJJMMTTSSMM", "yyyyMMddHHmm" }, new[] { "JJJJMMTTSSMMSS", "yyyyMMddHHmmss" } })
                Assert.Equal(jetzt.ToString(paar[1]), (string)Umgebung.Aufrufen(main, "baueDatumZusammen", paar[0]));
            // A format outside the known set gives an empty string.
            Assert.Equal("", (string)Umgebung.Aufrufen(main, "baueDatumZusammen", "TTMMJJ"));
        }

        private static Speicherkriterium Dialog(string art, Action<SpeicherKriterienBearbeiten> eingabe)
        {
            var dialog = new SpeicherKriterienBearbeiten(art);
            // When the dialog appears, Bediener runs the input on it and then clicks Save, so the
            // modal ShowDialog returns.
            using (new Bediener((form, text) => { eingabe(dialog); Bediener.Klick(form, "btnSpeichern"); }))
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            return dialog.neuesSpeicherKriterium;
        }

        [Fact]
        public void Kriteriendialog_liefert_das_Kriterium_seiner_Art()
        {
            var betreff = Dialog("Betreff", d => { d.setTbBetreffTextStart("3"); d.setTbBetreffTextLaenge("5"); });
            Assert.Equal(new object[] { "Betreff", 3, 5 }, new object[] { betreff.kriterium, betreff.betreffTextStartPosition, betreff.betreffTextLaenge });
            var datum = Dialog("Datum", d => d.setKriteriumAlles(new Speicherkriterium("Datum", "JJJJMMTT")));
            Assert.Equal("Datum JJJJMMTT", datum.kriterium + " " + datum.datumFormat);
            var zaehler = Dialog("Zähler", d => d.setCbZaehlerLaenge("7"));
            Assert.Equal("Zähler 7", zaehler.kriterium + " " + zaehler.zaehlerLaenge);
            var wert = Dialog("Wert", d => d.setTbWert("ABC"));
            Assert.Equal("Wert ABC", wert.kriterium + " " + wert.wert);
            // A kind the dialog does not know produces no criterion, even after Save.
            Assert.Null(Dialog("Farbe", d => { }));

            // A start that is no number is refused and the dialog stays open.
            using (var falsch = new SpeicherKriterienBearbeiten("Betreff"))
            using (var bediener = new Bediener(Bediener.Bestaetigen))
            {
                // Show rather than ShowDialog leaves the form open after the click, so its
                // DialogResult and result can still be checked.
                falsch.Show();
                falsch.setTbBetreffTextStart("x");
                falsch.setTbBetreffTextLaenge("4");
                Bediener.Klick(falsch, "btnSpeichern");
                // Bediener.Bestaetigen answers the error box, and exactly one message is expected.
                Assert.StartsWith("Ungültige Eingabe", Assert.Single(bediener.Meldungen));
                Assert.Equal(DialogResult.None, falsch.DialogResult);
                Assert.Null(falsch.neuesSpeicherKriterium);
            }
        }

        [Fact]
        public void Ini_Pfade_und_Brimedor_Verweis()
        {
            string brimedor = umgebung.Wurzel + "brimedor/";
            // The script builds the second installation's folders under the given path, and exit
            // code 0 means it succeeded.
            Assert.Equal(0, Umgebung.Ausfuehren(Umgebung.Stubs + "brimedor/anlegen.sh", brimedor));
            var ini = new TelReTransIni();
            ini.IniWriteValue("Pfade", "BRIMEDOR", brimedor);
            // This writes the program's own folder as Tel-Re-Trans= into Daten/BRIMEDOR.ini of
            // that installation, which the last assert checks.
            ini.brimedorIniBearbeiten(brimedor);

            // These values come from the UAFIWIN, Daten and Art entries that Umgebung wrote. The
            // user folder uses a backslash, while the log path sits under the program folder.
            Assert.Equal(umgebung.Daten + "Tel-Re-Trans User\\", ini.benutzerPfade);
            Assert.Equal(umgebung.Uafi + "abholenAusfuehren.cmd", ini.abholenAusfuehrenDatei);
            Assert.Equal(Application.StartupPath + "/System/Log/", ini.logPfad);
            Assert.Equal("TCP", ini.verbindungsart);
            Assert.Equal(brimedor + "ELFE/", ini.getBrimedorElfeVerzeichnis());
            Assert.Contains("Tel-Re-Trans=" + Application.StartupPath + "\\", System.IO.File.ReadAllText(brimedor + "Daten/BRIMEDOR.ini"));
        }
    }
}
