/*
 * Checks the mailbox functions of BradaVan.Verbindung and of Form1 against a running FTP server:
 * whether a mailbox exists, uploading a file, the colour of the mailbox field, and a search whose
 * answer arrives through the mailbox. The expected results depend on the folders and files on the
 * servers, so they hold only for that data.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using PersonenSuchen.Properties;
using Xunit;

namespace PersonenSuchen.Tests
{
    /// <summary>
    /// Postfach über den FTP-Stand-in aus stubs/ (stubs/start muss laufen).
    /// </summary>
    public class PostfachTests : Formular
    {
        private readonly BradaVan.Verbindung Verbindung = new BradaVan.Verbindung();

        [Fact]
        public void PostfachExistiertNurMitDateienImOrdner()
        {
            // A number whose folder holds files must count as existing, and an unknown number must
            // not.
            Assert.True(Verbindung.PostfachExistiert("1234-5678", "", false, 0, false, "ftp.belbedex.example"));
            Assert.False(Verbindung.PostfachExistiert("9999-0000", "", false, 0, false, "ftp.belbedex.example"));
        }

        [Fact]
        public void DateiInsPostfachLadenAuchAufDemZweitenServer()
        {
            string Datei = Path.Combine(Arbeitsordner, "Probe.txt");
            File.WriteAllText(Datei, "Hallo Postfach");

            Assert.True(Verbindung.DateiInsPostfachLaden("1007-0045", Datei));
            WebClient Holen = new WebClient { Credentials = new NetworkCredential("<FTP_USER_2>", "<FTP_PASSWORD_2>") };
            // The file is read back straight from the second server with its own credentials,
            // which shows the upload reached that server.
            Assert.Equal("Hallo Postfach", Holen.DownloadString("ftp://ftp2.postfach.example/Postfach/1007-0045/Probe.txt"));

            Assert.False(Verbindung.DateiInsPostfachLaden("9999-0000", Datei));
        }

        [Fact]
        public void BeimStartZeigtDasPostfachfeldObDasPostfachErreichbarIst()
        {
            Settings.Default.Postfach = "1234-5678";
            Settings.Default.Save();
            Starten();
            TextBox Postfach = Element<TextBox>("txtPostfach");
            Assert.Equal(Color.LightGreen, Postfach.BackColor);

            Postfach.Text = "9999-0000";
            // Typing an unknown number must turn the field red at once, without a wait.
            Assert.Equal(Color.IndianRed, Postfach.BackColor);
        }

        // 1007-0045 liegt auf dem zweiten Server: die Antwort wird dort abgeholt, wo die Anfrage hinging
        [Theory]
        [InlineData("1234-5678")]
        [InlineData("1007-0045")]
        public void SucheUeberDasPostfachFuelltDieListe(string Nummer)
        {
            Settings.Default.PostfachVerwenden = true;
            Settings.Default.Postfach = Nummer;
            Settings.Default.Save();
            Starten();
            TextBox Suchtext = Element<TextBox>("txtSuchText");
            ListView Liste = Element<ListView>("lvwListe");

            Suchtext.Text = "LIND";
            // Return starts the search, and the label must report the wait immediately.
            Ausloesen(Suchtext, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.True(Element<Label>("lblMeldungen").Visible);
            Assert.Equal("Warte auf Antwort im Postfach", Element<Label>("lblMeldungen").Text);
            // The loop polls up to 80 times every 100 ms, about 8 seconds, and stops as soon as
            // items arrive.
            for (int i = 0; i < 80 && Liste.Items.Count == 0; i++) Warten(100);

            // The items are expected in the order of the IDs 5, 2 and 1.
            Assert.Equal(new[] { "5", "2", "1" }, Liste.Items.Cast<ListViewItem>().Select(z => z.Text));
            Assert.Equal("0421 123456", Liste.Items[2].SubItems[3].Text);
            Assert.Equal("anna.maier@example.org", Liste.Items[2].SubItems[4].Text);
        }
    }
}
