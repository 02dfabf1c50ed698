/*
 * Appends a time-stamped line to a ListBox as a running log and selects it so the list scrolls to
 * it.
 */
using System;

namespace DaltaLix
{
    internal class ListenFunktionen
    {
        public void ListeEintragen(System.Windows.Forms.ListBox Liste, string Zeile, int WartezeitMillisekunden = 150, string Kennung = "")
        {
            System.DateTime now = System.DateTime.Now;
            Liste.Items.Add(now.ToString("HH:mm:ss") + "  " + Zeile);
            Liste.SelectedIndex = Liste.Items.Count - 1;
            Liste.Update();
            // DoEvents lets the form repaint during long work on the UI thread; the Sleep then
            // blocks that thread for the given milliseconds.
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(WartezeitMillisekunden);
        }
    }
}
