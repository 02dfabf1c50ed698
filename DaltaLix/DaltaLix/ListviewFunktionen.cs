/*
 * Provides ListView helpers: counting selected rows, adding a column sized as a percentage of the
 * control width, and placing a TextBox over a cell of the single selected row for in-place
 * editing. The TextBox placement relies on MarkierteZeilenZaehlen to find that row and gives up
 * unless exactly one row is selected.
 */
namespace DaltaLix
{
    internal class ListviewFunktionen
    {
        public MarkierteZeilenZaehlenTyp MarkierteZeilenZaehlen(System.Windows.Forms.ListView lvw1)
        {
            MarkierteZeilenZaehlenTyp markierteZeilenZaehlenTyp = new MarkierteZeilenZaehlenTyp();
            if (lvw1.Items.Count == 0)
            {
                markierteZeilenZaehlenTyp.MarkierungGefunden = false;
                markierteZeilenZaehlenTyp.EinzelneZeile = 0;
                markierteZeilenZaehlenTyp.Anzahl = 0;
                return markierteZeilenZaehlenTyp;
            }
            short anzahl = 0;
            short einzelneZeile = 0;
            for (short zeile = 0; zeile < lvw1.Items.Count; zeile++)
            {
                if (lvw1.Items[zeile].Selected)
                {
                    einzelneZeile = zeile;
                    anzahl++;
                }
            }
            if (anzahl == 0)
            {
                markierteZeilenZaehlenTyp.MarkierungGefunden = false;
                markierteZeilenZaehlenTyp.EinzelneZeile = 0;
                markierteZeilenZaehlenTyp.Anzahl = 0;
            }
            else
            {
                markierteZeilenZaehlenTyp.MarkierungGefunden = true;
                markierteZeilenZaehlenTyp.Anzahl = anzahl;
                // The row index is kept only when exactly one row is selected. With rows 2 and 5
                // selected, Anzahl is 2 and EinzelneZeile is 0.
                markierteZeilenZaehlenTyp.EinzelneZeile = anzahl != 1 ? (short)0 : einzelneZeile;
            }
            return markierteZeilenZaehlenTyp;
        }

        public void ListViewSpalteHinzufuegen(System.Windows.Forms.ListView lvw1, string Bezeichnung, short BreiteInProzent, System.Windows.Forms.HorizontalAlignment Ausrichtung)
        {
            System.Windows.Forms.ColumnHeader columnHeader = new System.Windows.Forms.ColumnHeader();
            columnHeader.Text = Bezeichnung;
            int rand = 20;
            // 20 pixels are reserved before the percentage is taken, and integer division
            // truncates. Width 420 at 25% gives (400 * 25) / 100 = 100.
            columnHeader.Width = (lvw1.Width - rand) * BreiteInProzent / 100;
            columnHeader.TextAlign = Ausrichtung;
            lvw1.Columns.Add(columnHeader);
        }

        public bool TextEingabeAufListviewEinblenden(System.Windows.Forms.TextBox txt1, System.Windows.Forms.ListView lvw1, short intSubItem, string strTextAnzeige = "", int lngObenKorrektur = 0, int lngLinksKorrektur = 0, string strSprechblase = "", short intMaxLen = 0, short intSchriftgroesse = 0, bool bolItalic = false)
        {
            MarkierteZeilenZaehlenTyp markierteZeilenZaehlenTyp = MarkierteZeilenZaehlen(lvw1);
            // Both no selection and several selected rows return false without moving the TextBox.
            if (markierteZeilenZaehlenTyp.Anzahl != 1)
            {
                return false;
            }
            // Assumes a fixed 16-pixel row height and counts from the first visible row; the +1
            // skips the header, so row 2 of an unscrolled list sits at Top+48.
            short zeilenHoehe = 16;
            txt1.Top = lvw1.Top + zeilenHoehe * (markierteZeilenZaehlenTyp.EinzelneZeile - lvw1.TopItem.Index + 1);
            // The TextBox starts after columns 1 to 3 and takes column 4's width. Column 0's width
            // is not added, and the list needs at least five columns.
            txt1.Left = lvw1.Left + lvw1.Columns[1].Width + lvw1.Columns[2].Width + lvw1.Columns[3].Width;
            txt1.Width = lvw1.Columns[4].Width;
            txt1.Visible = true;
            txt1.Enabled = true;
            if (txt1.Enabled && txt1.Visible)
            {
                txt1.Focus();
            }
            return true;
        }
    }
}
