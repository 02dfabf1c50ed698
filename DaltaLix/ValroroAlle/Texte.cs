using System;

namespace ValroroAlle
{
    internal class Texte
    {
        /// <summary>
        /// Returns the text right ("rechts") or left of the first Trenner; without Trenner the
        /// result is "". The last parameter is not read here.
        /// </summary>
        public string Nummerisolieren(string strText, string strSeite, string strTrenner, bool bolNurZiffern = false)
        {
            int intPosition = strText.IndexOf(strTrenner);
            if (intPosition == -1)
            {
                return "";
            }
            if (strSeite == "rechts")
            {
                return strText.Substring(intPosition + strTrenner.Length);
            }
            return strText.Substring(0, intPosition);
        }
    }
}
