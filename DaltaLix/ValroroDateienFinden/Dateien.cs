using System;
using System.IO;
using System.Text;

namespace ValroroDateienFinden
{
    internal class Dateien
    {
        // ... alle Textdateien werden in Windows-ANSI (Codepage 1252) geschrieben und gelesen
        private static readonly Encoding Zeichensatz = Encoding.GetEncoding(1252);

        /// <summary>
        /// Creates an empty file; an existing file is emptied.
        /// </summary>
        public void TextDateiAnlegen(string Dateiname)
        {
            File.WriteAllText(Dateiname, "", Zeichensatz);
        }

        /// <summary>
        /// Replaces the whole content of the file with strText.
        /// </summary>
        public void TextDateiSchreiben(string Dateiname, string strText)
        {
            File.WriteAllText(Dateiname, strText, Zeichensatz);
        }

        /// <summary>
        /// Returns the whole text of the file; the second parameter is not read here.
        /// </summary>
        public string TextDateiEinlesen(string Dateiname, bool bolMeldungAusgeben = false)
        {
            return File.ReadAllText(Dateiname, Zeichensatz);
        }

        /// <summary>
        /// Appends strText at the end of the file, which is created when missing.
        /// </summary>
        public void TextZeileHinzuSchreiben(string Dateiname, string strText)
        {
            File.AppendAllText(Dateiname, strText, Zeichensatz);
        }
    }
}
