/*
 * Tests the helper classes on their own, without Form1: the XML header and tag lookup, the mail
 * address check, list view sorting, the column and selection helpers, the grid cell helpers and
 * list entries with a timestamp. Liste builds a details-view ListView whose items hold the length
 * of the name in column 0 and the name in column 1, so sorting and layout can be checked against
 * known data.
 */
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DaltaLix;
using Xunit;

namespace PersonenSuchen.Tests
{
    public class HelferTests
    {
        [Fact]
        public void XMLRoutinen()
        {
            AldeMex.XMLRoutinen XML = new AldeMex.XMLRoutinen();

            Assert.Equal("<?xml version=\"1.0\" encoding=\"iso-8859-15\"?>", XML.XMLKopfzeile());
            // The tag is found at any depth, and a missing tag or empty text yields an empty
            // string rather than an error.
            Assert.Equal("5", XML.TagInhaltIrgendwoHolen("<a><b>5</b></a>", "b"));
            Assert.Equal("", XML.TagInhaltIrgendwoHolen("<a><b>5</b></a>", "c"));
            Assert.Equal("", XML.TagInhaltIrgendwoHolen("", "b"));
        }

        [Fact]
        public void MailAdresseOK()
        {
            BradaVan.Adressen Adressen = new BradaVan.Adressen();

            Assert.True(Adressen.MailAdresseOK("anna.maier@example.org"));
            // A very short address, one with nothing before the @, one without a dot after it, and
            // null must all be rejected.
            Assert.False(Adressen.MailAdresseOK("a@b.de"));
            Assert.False(Adressen.MailAdresseOK("@annamaier.example.org"));
            Assert.False(Adressen.MailAdresseOK("anna.maier@exampleorg"));
            Assert.False(Adressen.MailAdresseOK(null));
        }

        private static ListView Liste(params string[] Namen)
        {
            ListView Liste = new ListView { View = View.Details, Width = 520 };
            foreach (string Name in Namen) Liste.Items.Add(new ListViewItem(new[] { Name.Length.ToString(), Name }));
            return Liste;
        }

        [Fact]
        public void ListViewColumnSorterSortiertAufUndAb()
        {
            ListView Namen = Liste("berta", "Anton", "cäsar");
            ListViewColumnSorter Sortierer = new ListViewColumnSorter();
            // The control is created before the sorter is assigned, so the sorting below acts on a
            // list that has its window handle.
            Namen.CreateControl();
            Namen.ListViewItemSorter = Sortierer;

            // The first call on column 1 sorts ascending; a second call on the same column
            // switches to descending and puts the last name first.
            Sortierer.sortColumn(Namen, 1);
            Assert.Equal(new[] { "Anton", "berta", "cäsar" }, new[] { Namen.Items[0].SubItems[1].Text, Namen.Items[1].SubItems[1].Text, Namen.Items[2].SubItems[1].Text });
            Assert.True(Sortierer.Compare(Namen.Items[0], Namen.Items[1]) < 0);

            Sortierer.sortColumn(Namen, 1);
            Assert.Equal(SortOrder.Descending, Sortierer.Order);
            Assert.Equal("cäsar", Namen.Items[0].SubItems[1].Text);
        }

        [Fact]
        public void ListviewFunktionen()
        {
            ListviewFunktionen Funktionen = new ListviewFunktionen();
            ListView Namen = Liste("Anton", "Berta", "Cäsar");
            Form Fenster = new Form { Width = 700 };
            TextBox Eingabe = new TextBox();
            Fenster.Controls.Add(Namen);
            Fenster.Controls.Add(Eingabe);
            Fenster.Show();

            Funktionen.ListViewSpalteHinzufuegen(Namen, "ID", 0, HorizontalAlignment.Center);
            Funktionen.ListViewSpalteHinzufuegen(Namen, "Name", 25, HorizontalAlignment.Left);
            Funktionen.ListViewSpalteHinzufuegen(Namen, "Adresse", 35, HorizontalAlignment.Left);
            Funktionen.ListViewSpalteHinzufuegen(Namen, "Telefon", 20, HorizontalAlignment.Left);
            Funktionen.ListViewSpalteHinzufuegen(Namen, "EMail", 20, HorizontalAlignment.Left);
            // The widths 125, 175, 100 and 100 match percentages of 500 pixels, 20 fewer than the
            // list's 520.
            Assert.Equal(125, Namen.Columns[1].Width);

            Assert.False(Funktionen.MarkierteZeilenZaehlen(Namen).MarkierungGefunden);
            // With no row selected, no marking is reported and the input box is not placed.
            Assert.False(Funktionen.TextEingabeAufListviewEinblenden(Eingabe, Namen, 2));

            Namen.Items[2].Selected = true;
            MarkierteZeilenZaehlenTyp Markiert = Funktionen.MarkierteZeilenZaehlen(Namen);
            Assert.Equal(1, Markiert.Anzahl);
            Assert.Equal(2, Markiert.EinzelneZeile);
            Assert.True(Funktionen.TextEingabeAufListviewEinblenden(Eingabe, Namen, 2));
            // For row 2 the box is expected 48 pixels below the list top, that is 16 × 3;
            // horizontally it sits at 125 + 175 + 100, with a width of 100.
            Assert.Equal(Namen.Top + 16 * 3, Eingabe.Top);
            Assert.Equal(Namen.Left + 125 + 175 + 100, Eingabe.Left);
            Assert.Equal(100, Eingabe.Width);

            Namen.Items[0].Selected = true;
            Markiert = Funktionen.MarkierteZeilenZaehlen(Namen);
            Assert.Equal(2, Markiert.Anzahl);
            // Once two rows are selected, EinzelneZeile falls back to 0 and the box is no longer
            // placed.
            Assert.Equal(0, Markiert.EinzelneZeile);
            Assert.False(Funktionen.TextEingabeAufListviewEinblenden(Eingabe, Namen, 2));
            Fenster.Close();
        }

        [Fact]
        public void DataGridViewFunktionen()
        {
            DataGridViewFunktionen Funktionen = new DataGridViewFunktionen();
            DataGridView Tabelle = new DataGridView { ColumnCount = 2, RowCount = 2 };

            Funktionen.DataGridViewSpalteHinzufuegen(Tabelle, 1, "Namen", 80, DataGridViewContentAlignment.MiddleLeft, "Name", true);
            Funktionen.ZelleHintergrundfarbeFestlegen(Tabelle, 1, 0, Color.Yellow);
            Funktionen.ZelleTextFestlegen(Tabelle, 1, 0, "Anton");

            DataGridViewColumn Spalte = Tabelle.Columns[1];
            // The read-only column is expected to get a light grey background in addition to the
            // name, width and header given.
            Assert.Equal(new object[] { "Namen", 80, "Name", true, Color.LightGray }, new object[] { Spalte.Name, Spalte.Width, Spalte.HeaderText, Spalte.ReadOnly, Spalte.DefaultCellStyle.BackColor });
            Assert.Equal(Color.Yellow, Tabelle[1, 0].Style.BackColor);
            Assert.Equal("Anton", Tabelle[1, 0].Value);
        }

        [Fact]
        public void ListeEintragenMitUhrzeit()
        {
            ListBox Liste = new ListBox();
            Liste.Items.Add("alt");

            new ListenFunktionen().ListeEintragen(Liste, "neu", 0);

            // The entry gets a time of the form hh:mm:ss and two spaces in front of it, and it
            // goes after the existing item.
            Assert.Matches(new Regex(@"^\d\d:\d\d:\d\d  neu$"), (string)Liste.Items[1]);
            // The new entry becomes the selected one.
            Assert.Equal(1, Liste.SelectedIndex);
        }
    }
}
