/*
 * Checks an e-mail address only by its length and the positions of "@" and ".", not by full
 * address syntax; an address needs at least 9 characters.
 */
using System;

namespace BradaVan
{
    internal class Adressen
    {
        public bool MailAdresseOK(string EMailAdresse)
        {
            if (EMailAdresse == null)
            {
                return false;
            }
            if (EMailAdresse.Length <= 8)
            {
                return false;
            }

            // The search starts at index 1 and the +1 makes the position one-based. A value below
            // 3 means "@" is missing or has fewer than two characters before it.
            int intPosAt = EMailAdresse.IndexOf("@", 1) + 1;
            if (intPosAt < 3)
            {
                return false;
            }
            if (EMailAdresse.Length > intPosAt)
            {
                int intPosPunkt = EMailAdresse.IndexOf(".", intPosAt + 1);
                if (intPosPunkt < intPosAt)
                {
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
