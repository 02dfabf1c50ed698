/*
 * Runs the person search form end to end against a SQL Server at the loopback address, using
 * inherited helpers that find controls by name, call protected event methods and read messages.
 * The constructor writes and saves the connection settings before Starten, so each test gets a
 * freshly started form in SQL Server mode. Suchen types a search text and presses Return, and the
 * tests then check list rows, selection, button states, column widths and the inline edit box.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PersonenSuchen.Properties;
using Xunit;

namespace PersonenSuchen.Tests
{
    /// <summary>
    /// Suche über den Stand-in-SQL-Server aus stubs/ (stubs/start muss laufen).
    /// </summary>
    public class SQLServerTests : Formular
    {
        public SQLServerTests()
        {
            // xUnit creates a new instance for each test, so these settings are written and saved
            // before every test, ahead of Starten.
            Settings.Default.SQLServerVerwenden = true;
            Settings.Default.SQLServerAdresse = "127.0.0.1";
            Settings.Default.SQLBenutzer = "personen";
            Settings.Default.SQLPasswort = "Kontakt-2024";
            Settings.Default.Save();
            Starten();
        }

        private ListView Suchen(string Text)
        {
            TextBox Suchtext = Element<TextBox>("txtSuchText");
            Suchtext.Text = Text;
            // Return sent through OnKeyDown starts the search, and the list is read right after
            // the call with no waiting.
            Ausloesen(Suchtext, "OnKeyDown", new KeyEventArgs(Keys.Return));
            return Element<ListView>("lvwListe");
        }

        private static string[] Zeilen(ListView Liste)
        {
            // Each row becomes its subitem texts joined by "|", starting with the item text, e.g.
            // "1|Maier, Anna|Lindenweg 3, ...".
            return Liste.Items.Cast<ListViewItem>()
                .Select(z => string.Join("|", z.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        [Fact]
        public void FreieSucheUeberNamenUndAdresse()
        {
            Assert.Equal(new[]
            {
                "5|Lindemann, Erik|Am Hafen 2, 18055 Rostock|0381 77889|erik@lindemann.example",
                "2|Lindner, Bernd|Hafenstraße 12, 20457 Hamburg|040 987654|b.lindner@example.org",
                "1|Maier, Anna|Lindenweg 3, 28195 Bremen|0421 123456|anna.maier@example.org",
            }, Zeilen(Suchen("Lind")));
        }

        [Fact]
        public void SucheNachBetriebsnummer()
        {
            // The "Betrieb:" prefix searches by number, and the IDs must come back in the order 2,
            // 1.
            Assert.Equal(new[] { "2", "1" }, Suchen("Betrieb: 4711").Items.Cast<ListViewItem>().Select(z => z.Text));
        }

        [Fact]
        public void SucheNachNameUndOrt()
        {
            // Rows 5 and 2 have "Lind" in the name and "Hafen" in the address, while row 1 has no
            // "Hafen" and is left out.
            Assert.Equal(new[] { "5", "2" }, Suchen("Lind, Hafen").Items.Cast<ListViewItem>().Select(z => z.Text));
        }

        [Fact]
        public void EinzigerTrefferWirdMarkiertUndNotizenStartetMitSeinerID()
        {
            string Protokoll = Path.Combine(Arbeitsordner, "PersonenNotizen.txt");

            ListView Liste = Suchen("Maier");

            Assert.True(Liste.Items[0].Selected);
            Assert.True(Element<Button>("cmdEmail").Enabled);
            Element<Button>("cmdNotizen").PerformClick();
            // Polls up to 100 times at 100 ms, about ten seconds, until the log file exists.
            for (int i = 0; i < 100 && !File.Exists(Protokoll); i++) Warten(100);
            Assert.Equal("1", File.ReadAllText(Protokoll).Trim());

            // A second search with a different result: Notizen stays enabled while Email is
            // switched off.
            Suchen("Schulz");
            Assert.True(Element<Button>("cmdNotizen").Enabled);
            Assert.False(Element<Button>("cmdEmail").Enabled);
        }

        [Fact]
        public void NachDerSucheSetztGroesseAenderungDieSpaltenbreiten()
        {
            ListView Liste = Suchen("Lind");
            Fenster.Width = 946;

            // Only columns 1 to 4 are checked after the resize; column 0 is left out.
            Assert.Equal(new[] { 224, 314, 179, 179 }, Enumerable.Range(1, 4).Select(i => Liste.Columns[i].Width));
        }

        [Fact]
        public void RechterDoppelklickZeigtDieEingabezeileUeberSpalte4()
        {
            ListView Liste = Suchen("Lind");
            TextBox Eingabe = Element<TextBox>("txtEingabe");
            Liste.Items[1].Selected = true;

            Ausloesen(Liste, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Right, 2, 0, 0, 0));

            Assert.True(Eingabe.Visible);
            // The left edge adds the widths of columns 1 to 3 but not column 0.
            Assert.Equal(Liste.Left + Liste.Columns[1].Width + Liste.Columns[2].Width + Liste.Columns[3].Width, Eingabe.Left);
            Assert.Equal(Liste.Columns[4].Width, Eingabe.Width);
            Ausloesen(Fenster, "OnKeyUp", new KeyEventArgs(Keys.Escape));
            Assert.False(Eingabe.Visible);
        }

        [Fact]
        public void FalschesPasswortMeldetKeineVerbindungUndOeffnetDieEinstellungen()
        {
            // Only the password box is changed, and the search must then report the failed
            // connection.
            Element<TextBox>("txtSQLPasswort").Text = "falsch";
            MeldungenSchliessen();

            Suchen("Lind");

            Assert.Equal("Keine Verbindung", Meldung);
            Assert.True(Element<Panel>("frmEinstellungen").Visible);
        }
    }
}
