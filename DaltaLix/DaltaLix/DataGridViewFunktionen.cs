/*
 * Configures one existing DataGridView column and sets a single cell's colour or text, each cell
 * addressed by zero-based column and row index.
 */
using System;

namespace DaltaLix
{
    internal class DataGridViewFunktionen
    {
        /// <summary>
        /// The column at Index must already exist; this sets its properties rather than adding one.
        /// One flag makes the column both read-only and light grey. AutoSizeMode None keeps Breite
        /// from being changed by automatic sizing.
        /// </summary>
        public void DataGridViewSpalteHinzufuegen(System.Windows.Forms.DataGridView dgv, int Index, string Bezeichnung, int Breite = 0, System.Windows.Forms.DataGridViewContentAlignment Ausrichtung = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, string HeaderText = "", bool Unveraenderbar = false)
        {
            dgv.Columns[Index].Name = Bezeichnung;
            dgv.Columns[Index].Width = Breite;
            dgv.Columns[Index].DefaultCellStyle.Alignment = Ausrichtung;
            dgv.Columns[Index].HeaderText = HeaderText;

            if (Unveraenderbar)
            {
                dgv.Columns[Index].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
            }

            dgv.Columns[Index].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgv.Columns[Index].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dgv.Columns[Index].ReadOnly = Unveraenderbar;
        }

        public void ZelleHintergrundfarbeFestlegen(System.Windows.Forms.DataGridView dgv, int SpalteIndex0, int ZeileIndex0, System.Drawing.Color Farbe)
        {
            // The indexer takes the column first, then the row.
            dgv[SpalteIndex0, ZeileIndex0].Style.BackColor = Farbe;
        }

        public void ZelleTextFestlegen(System.Windows.Forms.DataGridView dgv, int SpalteIndex0, int ZeileIndex0, string strText)
        {
            dgv[SpalteIndex0, ZeileIndex0].Value = strText;
        }
    }
}
