/*
 * Checks two INI helpers: FunktionenFuerIni works on a file given by its path, and
 * IniDateiBearbeiten works on INI text in a string and returns the changed text. Each test writes
 * its own temp file, named with a fresh GUID. The cases cover defaults for a missing file, section
 * or key, keys whose names end in another key's name, empty values, values that contain '=', and a
 * last line without a line break.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using WelriVel;
using Xunit;

namespace PersonenSuchen.Tests
{
    public class IniTests
    {
        private readonly string Datei = Path.Combine(Path.GetTempPath(), "IniTest" + Guid.NewGuid().ToString("N") + ".ini");
        private readonly FunktionenFuerIni Ini = new FunktionenFuerIni();
        private readonly IniDateiBearbeiten IniText = new IniDateiBearbeiten();

        [Fact]
        public void INIStringHolenAusDerDatei()
        {
            // Lines are separated by \n only, and section B holds both a text value and a number.
            File.WriteAllText(Datei, "[A]\nK=1\n[B]\nL=2\nZahl=42\n");

            Assert.Equal("1", Ini.INIStringHolen(Datei, "A", "K"));
            Assert.Equal("v", Ini.INIStringHolen(Datei, "A", "L", "v"));          // ... endet am nächsten Kapitel
            Assert.Equal("v", Ini.INIStringHolen(Datei, "C", "K", "v"));
            // A file that does not exist gives the default value instead of an error.
            Assert.Equal("v", Ini.INIStringHolen(Datei + ".fehlt", "A", "K", "v"));
            Assert.Equal(42, Ini.INIZahlHolen(Datei, "B", "Zahl"));
            // A missing key gives the default 7.
            Assert.Equal(7, Ini.INIZahlHolen(Datei, "B", "fehlt", 7));
        }

        [Fact]
        public void INISpeichernLegtDieDateiMitKommentarzeileAn()
        {
            DateTime Vorher = DateTime.Now;
            Ini.INISpeichern(Datei, "A", "K", "1");
            DateTime Nachher = DateTime.Now;

            string[] Zeilen = File.ReadAllLines(Datei);
            // The first line of a new file is a comment that carries the time of creation.
            Match Zeit = Regex.Match(Zeilen[0], @"^;Diese Datei wurde am .* um \d\d:(\d\d):\d\d Uhr automatisch erstellt\.$");
            Assert.True(Zeit.Success);
            // Only the minutes are compared, against the minutes both before and after the call,
            // so a change of minute during the call still passes.
            Assert.Contains(Zeit.Groups[1].Value, new[] { Vorher.ToString("mm"), Nachher.ToString("mm") });
            Assert.Equal("1", Ini.INIStringHolen(Datei, "A", "K"));
        }

        [Fact]
        public void INISpeichernAendertUndErgaenztSchluesselInDerDatei()
        {
            // ... eine Leerzeile und "XK=1", das auf "K=1" endet, bleiben beim Umschreiben erhalten
            File.WriteAllText(Datei, "[A]\nK=1\n\nSmtpPort=587\nXK=1\n[B]\nX=9\n");

            // Writing K must leave XK alone, and writing Port must leave SmtpPort alone; the blank
            // line must not end section A.
            Ini.INISpeichern(Datei, "A", "K", "2");
            Ini.INISpeichern(Datei, "A", "L", "Köln");
            Ini.INISpeichern(Datei, "A", "Port", "25");
            Ini.INISpeichern(Datei, "C", "Y", "3");

            Assert.Equal("2", Ini.INIStringHolen(Datei, "A", "K"));
            Assert.Equal("Köln", Ini.INIStringHolen(Datei, "A", "L"));
            Assert.Equal("25", Ini.INIStringHolen(Datei, "A", "Port"));
            Assert.Equal("587", Ini.INIStringHolen(Datei, "A", "SmtpPort"));
            Assert.Equal("1", Ini.INIStringHolen(Datei, "A", "XK"));
            Assert.Equal("9", Ini.INIStringHolen(Datei, "B", "X"));
            Assert.Equal("3", Ini.INIStringHolen(Datei, "C", "Y"));
            // Adding keys to A must not create a second [A] header.
            Assert.Equal(1, File.ReadAllLines(Datei).Count(z => z == "[A]"));
        }

        [Fact]
        public void SMTPvollstaendigInIni()
        {
            File.WriteAllText(Datei, "[SMTP]\nServerName=smtp.example.org\nUserName=anna.maier\nPassword=geheim\n");
            // The second file differs only in the password value, and that alone turns the result
            // false, so more than the mere presence of the three keys is checked.
            Assert.True(new MehrereWerteAusINI().SMTPvollstaendigInIni(Datei));

            File.WriteAllText(Datei, "[SMTP]\nServerName=smtp.example.org\nUserName=anna.maier\nPassword=kurz\n");
            Assert.False(new MehrereWerteAusINI().SMTPvollstaendigInIni(Datei));
        }

        [Fact]
        public void INIStringHolenAusDemText()
        {
            string Text = "[A]\nK=1\nLeer=\nUrl=a?b=c\n[B]\nL=2\n";

            Assert.Equal("1", IniText.INIStringHolen(Text, "A", "K"));
            // A key with an empty value gives "", not the default.
            Assert.Equal("", IniText.INIStringHolen(Text, "A", "Leer", "v"));
            // Only the first '=' splits key from value, so the rest of the value is kept whole.
            Assert.Equal("a?b=c", IniText.INIStringHolen(Text, "A", "Url"));
            Assert.Equal("v", IniText.INIStringHolen(Text, "A", "L", "v"));
            Assert.Equal("v", IniText.INIStringHolen(Text, "C", "K", "v"));
        }

        [Fact]
        public void INISpeichernImText()
        {
            // Writing into empty text must create the section and the key.
            string Text = IniText.INISpeichern("", "Suche", "Text", "Maier");
            Assert.Equal("Maier", IniText.INIStringHolen(Text, "Suche", "Text"));
            // A section name of a single space leaves the text empty.
            Assert.Equal("", IniText.INISpeichern("", " ", "K", "1"));

            Text = "[A]\nK=1\nSmtpPort=587\nL=2\n[B]\nX=9\n";
            Text = IniText.INISpeichern(Text, "A", "L", "3");
            Text = IniText.INISpeichern(Text, "A", "Port", "25");
            Text = IniText.INISpeichern(Text, "A", "M", "4");

            Assert.Equal("3", IniText.INIStringHolen(Text, "A", "L"));
            // Changing L must replace its line, not add a second one.
            Assert.Single(Text.Split('\n'), z => z.StartsWith("L="));
            Assert.Equal("25", IniText.INIStringHolen(Text, "A", "Port"));
            Assert.Equal("587", IniText.INIStringHolen(Text, "A", "SmtpPort"));
            Assert.Equal("4", IniText.INIStringHolen(Text, "A", "M"));
            Assert.Equal("9", IniText.INIStringHolen(Text, "B", "X"));

            // ... "SmtpPort=25" bleibt, wenn "Port=25" geändert wird
            Text = IniText.INISpeichern("[A]\nSmtpPort=25\nPort=25\n", "A", "Port", "26");
            // SmtpPort keeps 25 although it ends in "Port" and holds the same value as Port.
            Assert.Equal("25", IniText.INIStringHolen(Text, "A", "SmtpPort"));
            Assert.Equal("26", IniText.INIStringHolen(Text, "A", "Port"));

            // ... der Schlüssel in der letzten Zeile ohne Zeilenumbruch wird gefunden
            Text = IniText.INISpeichern("[A]\nK=1", "A", "K", "2");
            // The key is found even in the last line, which has no line break.
            Assert.Equal("2", IniText.INIStringHolen(Text, "A", "K"));
        }
    }
}
