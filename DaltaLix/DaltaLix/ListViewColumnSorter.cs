using System;
using System.Collections;
using System.Windows.Forms;

namespace DaltaLix
{
    /// <summary>
    /// Compares ListView rows by the text of one subitem, case-insensitively, in the chosen
    /// direction.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// Gibt die Spaltennummer an, nach der die ListView sortiert wird. Dazu
        /// wird dieser Wert anfänglich auf die Spalte 0 (die erste Spalte) gesetzt.
        /// </summary>
        private int ColumnToSort;

        /// <summary>
        /// Gibt die Reihenfolge an, in der alle Spalten angezeigt werden (abnehmend,
        /// zunehmend oder keine)
        /// </summary>
        private SortOrder OrderOfSort;

        /// <summary>
        /// Objekt für Unterstützungsroutinen der Vergleichsfunktion
        /// </summary>
        private CaseInsensitiveComparer ObjectCompare;

        /// <summary>
        /// Initialisiert die Spalten-Sortiereinheit
        /// </summary>
        public ListViewColumnSorter()
        {
            // Gibt die Standardspalte zum Sortieren an
            ColumnToSort = 0;

            // Gibt die Standardreihenfolge der Sortierung an: keine
            OrderOfSort = SortOrder.None;

            // Standardobjekt für Vergleichen anlegen
            ObjectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// Clicking the sorted column again flips its direction; a new column always starts
        /// ascending. Requires listView.ListViewItemSorter to be a ListViewColumnSorter, otherwise
        /// the cast throws.
        /// </summary>
        public void sortColumn(ListView listView, int column)
        {
            // The state is read from the sorter attached to the list, not from this instance, so
            // one sorter can drive the list it is assigned to.
            ListViewColumnSorter listViewColumnSorter = (ListViewColumnSorter)listView.ListViewItemSorter;
            //Determine if clicked column is already the column that is being sorted.
            if (column == listViewColumnSorter.SortColumn)
            {
                //Reverse the current sort direction for this column.
                if (listViewColumnSorter.Order == SortOrder.Ascending)
                {
                    // Any order other than Ascending, including None, flips to Ascending in the
                    // else branch.
                    listViewColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    listViewColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                //Set the column number that is to be sorted; default to ascending.
                listViewColumnSorter.SortColumn = column;
                listViewColumnSorter.Order = SortOrder.Ascending;
            }

            //Perform the sort with these new sort options.
            listView.Sort();


        }

        
        /// <summary>
        /// Every row needs a subitem at ColumnToSort, otherwise SubItems throws.
        /// </summary>
        public int Compare(Object x, Object y)
        {
            int compareResult;
            
            // ListViewItemobjekte casten
            ListViewItem listviewX = (ListViewItem)x;
            // The casts throw if the list holds anything other than ListViewItem objects.
            ListViewItem listviewY = (ListViewItem)y;

            // Eigentlichen Vergleich durchführen
            compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);

            // Ergebnis des Vergleiches berechnen
            if (OrderOfSort == SortOrder.Ascending)
            {
                // Da wir aufsteigend sortieren, geben wir das Ergebnis des
                // Vergleiches zurück
                return compareResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                // Wir sortieren absteigend, also geben wir das negative
                // Ergebnis des Vergleiches zurück
                return (-compareResult);
            }
            else
            {
                // Mit dem Standardwert zurückkehren
                return 0;
            }
        }




        /// <summary>
        /// Ruft die Nummer der Spalte ab, nach der sortiert werden soll.
        /// </summary>
        public int SortColumn
        {
            set
            {
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }

        /// <summary>
        /// Ruft die Reihenfolge der Sortierung ab.
        /// </summary>
        public SortOrder Order
        {
            set
            {
                OrderOfSort = value;
            }
            get { return OrderOfSort;}
        }

    }

}
