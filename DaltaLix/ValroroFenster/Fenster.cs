using System;
using System.Windows.Forms;

namespace ValroroFenster
{
    internal class Fenster
    {
        /// <summary>
        /// Puts the form in the middle of the screen it stands on; the second parameter is not
        /// read here.
        /// </summary>
        public void CenterForm(Form frm1, bool bolNurWennAusserhalb = false)
        {
            System.Drawing.Rectangle Bildschirm = Screen.FromControl(frm1).WorkingArea;
            frm1.Left = Bildschirm.Left + (Bildschirm.Width - frm1.Width) / 2;
            frm1.Top = Bildschirm.Top + (Bildschirm.Height - frm1.Height) / 2;
        }

        /// <summary>
        /// Shows the panel in front of all other controls; a panel reaching past the right or lower
        /// edge is moved back inside the form.
        /// </summary>
        public void EinstellungenImFensterEinblenden(Form frm1, Panel pnl1)
        {
            if (pnl1.Right > frm1.ClientSize.Width) pnl1.Left = Math.Max(0, frm1.ClientSize.Width - pnl1.Width);
            if (pnl1.Bottom > frm1.ClientSize.Height) pnl1.Top = Math.Max(0, frm1.ClientSize.Height - pnl1.Height);

            pnl1.Visible = true;
            pnl1.BringToFront();
        }
    }
}
