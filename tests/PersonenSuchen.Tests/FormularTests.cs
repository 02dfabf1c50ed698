/*
 * Drives Form1 through its controls and checks what it leaves behind: files in the work folder,
 * the title, the bounds, the control states and the settings. Values that the form should read at
 * start are saved before Starten. Input is then made through properties, PerformClick or the
 * protected On methods, and the visible result is asserted.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PersonenSuchen.Properties;
using Xunit;

namespace PersonenSuchen.Tests
{
    public class FormularTests : Formular
    {
        [Fact]
        public void StartLegtKontaktIniAnUndHoltDieGespeichertenMasse()
        {
            Settings.Default.links = 30; Settings.Default.oben = 40;
            Settings.Default.breit = 500; Settings.Default.hoch = 450;
            // Save comes before Starten because the form is expected to read these values while it
            // starts.
            Settings.Default.Save();

            Starten();

            // The work folder starts empty, so this file can only have come from the form.
            Assert.True(File.Exists(Path.Combine(Arbeitsordner, "Kontakt.ini")));
            Assert.EndsWith("Versionsdatum: 31.05.24 15:26", Fenster.Text);
            // Left, top and height come through as saved, but the expected width is 700, although
            // 500 was saved.
            Assert.Equal(new Rectangle(30, 40, 700, 450), Fenster.Bounds);
        }

        [Fact]
        public void StartNimmtDieEinstellungenUndNenntDieQuelleImTitel()
        {
            Settings.Default.SQLServerVerwenden = true;
            Settings.Default.SQLServerAdresse = "127.0.0.1";
            Settings.Default.SQLBenutzer = "personen";
            Settings.Default.Save();

            Starten();

            Assert.True(Element<CheckBox>("chkSQLServer").Checked);
            Assert.Equal("personen", Element<TextBox>("txtSQLBenutzer").Text);
            // The title is expected to name the chosen source together with the server address.
            Assert.Contains("SQLServer: 127.0.0.1", Fenster.Text);
        }

        [Fact]
        public void StartOhneQuelleNimmtKontaktMdbDesArbeitsordners()
        {
            string Datenbank = Arbeitsordner + "\\Kontakt.mdb";
            // An empty file is enough: with no source set in the settings, the form is expected to
            // choose this file, switch Access on and store the path.
            File.WriteAllText(Path.Combine(Arbeitsordner, "Kontakt.mdb"), "");

            Starten();

            Assert.True(Element<CheckBox>("chkAccess").Checked);
            Assert.True(Settings.Default.AccessVerwenden);
            Assert.Equal(Datenbank, Settings.Default.Datenbank);
        }

        [Fact]
        public void AccessSucheOhneOleDbMeldetKeineVerbindungUndGibtDasFormularFrei()
        {
            Settings.Default.AccessVerwenden = true;
            Settings.Default.Datenbank = Arbeitsordner + "\\Kontakt.mdb";
            Settings.Default.Save();
            File.WriteAllText(Path.Combine(Arbeitsordner, "Kontakt.mdb"), "");
            Starten();
            // The timer starts before the click because the modal dialog would otherwise block
            // PerformClick until someone closes it.
            MeldungenSchliessen();

            Element<TextBox>("txtSuchText").Text = "Lind";
            Element<Button>("cmdSucheStarten").PerformClick();

            // The empty file leads to a dialog with this title, and afterwards the form must
            // accept input again and show the normal cursor.
            Assert.Equal("Keine Verbindung", Meldung);
            Assert.True(Element<TextBox>("txtSuchText").Enabled);
            Assert.Equal(Cursors.Default, Fenster.Cursor);
        }

        [Fact]
        public void SuchfeldZeigtDenKnopfAbDreiZeichenUndF4LeertEs()
        {
            Starten();
            TextBox Suchtext = Element<TextBox>("txtSuchText");
            Button Suche = Element<Button>("cmdSucheStarten");

            // Two letters keep the search button hidden, and the third letter shows it.
            Suchtext.Text = "Ma";
            Assert.False(Suche.Visible);
            Suchtext.Text = "Mai";
            Assert.True(Suche.Visible && Suche.Enabled);

            Ausloesen(Suchtext, "OnEnter", System.EventArgs.Empty);
            // Entering the field selects all of it, which is three characters for the three
            // letters typed.
            Assert.Equal(3, Suchtext.SelectionLength);

            // F4 is expected to clear the field, and the empty text then hides the button again.
            Ausloesen(Suchtext, "OnKeyDown", new KeyEventArgs(Keys.F4));
            Assert.Equal("", Suchtext.Text);
            Assert.False(Suche.Visible);
        }

        [Fact]
        public void EinstellungenOeffnenUndMitEscapeSchliessen()
        {
            Starten();
            Panel Einstellungen = Element<Panel>("frmEinstellungen");

            Ausloesen(Element<Label>("lblEinstellungen"), "OnDoubleClick", System.EventArgs.Empty);
            Assert.True(Einstellungen.Visible);
            // While the settings panel is open, the search field is disabled.
            Assert.False(Element<TextBox>("txtSuchText").Enabled);

            // Escape is raised on the form itself, not on the panel, and must hide the panel and
            // enable the search field.
            Ausloesen(Fenster, "OnKeyUp", new KeyEventArgs(Keys.Escape));
            Assert.False(Einstellungen.Visible);
            Assert.True(Element<TextBox>("txtSuchText").Enabled);

            // A right mouse button release on the label is a second way to open the panel.
            Ausloesen(Element<Label>("lblEinstellungen"), "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            Assert.True(Einstellungen.Visible);
        }

        [Fact]
        public void AccessUndSQLServerSchliessenSichAus()
        {
            Starten();
            CheckBox Access = Element<CheckBox>("chkAccess");
            CheckBox SQLServer = Element<CheckBox>("chkSQLServer");

            SQLServer.Checked = true;
            Assert.True(Settings.Default.SQLServerVerwenden);

            // Checking Access must uncheck SQL Server and write both flags to the settings at
            // once.
            Access.Checked = true;
            Assert.False(SQLServer.Checked);
            Assert.True(Settings.Default.AccessVerwenden);
            Assert.False(Settings.Default.SQLServerVerwenden);
        }

        [Fact]
        public void DatenbankpfadWirdNachZweiSekundenGeprueft()
        {
            Starten();
            TextBox Datenbank = Element<TextBox>("txtDatenbank");
            string Vorhanden = Path.Combine(Arbeitsordner, "Kontakt.ini");

            Datenbank.Text = Vorhanden;
            // The path is expected to be checked only about two seconds after typing, so the test
            // waits 2500 ms while Warten keeps pumping messages.
            Warten(2500);
            Assert.Equal(Color.LightGreen, Datenbank.BackColor);
            Assert.Equal(Vorhanden, Settings.Default.Datenbank);

            Datenbank.Text = Path.Combine(Arbeitsordner, "fehlt.mdb");
            Warten(2500);
            Assert.Equal(Color.LightPink, Datenbank.BackColor);
            // A missing file turns the field pink, and the stored path keeps the last valid value.
            Assert.Equal(Vorhanden, Settings.Default.Datenbank);
        }

        [Fact]
        public void SchliessenSpeichertLageUndGroesse()
        {
            Starten();
            Fenster.Bounds = new Rectangle(50, 60, 800, 500);
            // The list follows the form width minus 28, so a width of 800 gives 772.
            Assert.Equal(800 - 28, Element<ListView>("lvwListe").Width);

            // Closing the form must store its position and size in the settings.
            Fenster.Close();

            Assert.Equal(50, Settings.Default.links);
            Assert.Equal(60, Settings.Default.oben);
            Assert.Equal(800, Settings.Default.breit);
            Assert.Equal(500, Settings.Default.hoch);
        }
    }
}
