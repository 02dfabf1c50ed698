/*
 * Holds the result of MarkierteZeilenZaehlen: whether any row is selected, the count, and the
 * single selected row.
 */
namespace DaltaLix
{
    public class MarkierteZeilenZaehlenTyp
    {
        public bool MarkierungGefunden;

        public short Anzahl;

        public short EinzelneZeile;
    }
}
