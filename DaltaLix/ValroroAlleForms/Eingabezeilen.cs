using System;

namespace ValroroAlleForms
{
    internal class Eingabezeilen
    {
        /// <summary>
        /// Marks the whole text of the field, so that typing replaces it.
        /// </summary>
        public void TextzeileInvertieren(System.Windows.Forms.TextBox txt1)
        {
            txt1.SelectAll();
        }
    }
}
