/*
 * Extracts the text between an opening and a closing XML-style tag by plain string search, without
 * parsing the XML. XMLKopfzeile only builds a declaration line with the given encoding name.
 */
using System;

namespace AldeMex
{
    internal class XMLRoutinen
    {
        /// <summary>
        /// The encoding name is put into the declaration unchecked.
        /// </summary>
        public string XMLKopfzeile(string Code = "iso-8859-15")
        {
            return "<?xml version=\"1.0\" encoding=\"" + Code + "\"?>";
        }

        /// <summary>
        /// Returns the content of the first "&lt;tag&gt;" only. Attributes, nesting and
        /// self-closing tags are not handled. An empty text, or a missing opening or closing tag,
        /// gives "".
        /// </summary>
        public string TagInhaltIrgendwoHolen(string strGanzerText, string strTagName, bool bolOhneAbschlussKlammer = false, bool bolGrossKleinIgnorieren = false)
        {
            string returnValue = "";

            string strAbschlussTag = "";

            int intPositionAtVon;
            int intPositionAltBis;
            int intPositionAtBis;

            int intGanzerTextLaenge = strGanzerText.Length;
            if (intGanzerTextLaenge == 0)
            {
                return returnValue;
            }
            // Because the whole text is lower-cased, the returned content is lower case as well
            // when this flag is set.
            if (bolGrossKleinIgnorieren)
            {
                strGanzerText = strGanzerText.ToLower();
                strTagName = strTagName.ToLower();
            }

            intPositionAtVon = strGanzerText.IndexOf("<" + strTagName + ">", 0);
            if (intPositionAtVon == -1)
            {
                return "";
            }
            // Starts right after "<tag>", so the closing name must come later than the opening
            // tag; an opening tag at the very end finds nothing.
            intPositionAltBis = strGanzerText.IndexOf(strTagName + ">", intPositionAtVon + strTagName.Length + 2);
            if (intPositionAltBis != -1)
            {
                if (bolOhneAbschlussKlammer)
                {
                    // strAbschlussTag is always empty here, so with this flag the end is the first
                    // "</" of any tag after the opening one.
                    intPositionAtBis = strGanzerText.IndexOf("</" + strAbschlussTag, intPositionAtVon + 1);
                }
                else
                {
                    intPositionAtBis = strGanzerText.IndexOf("</" + strTagName + ">", intPositionAtVon + 1);
                }

                if (intPositionAtBis != -1)
                {
                    // With strAbschlussTag empty, the cut runs from the opening tag up to just
                    // before "</". For "<a>xy</a>" this gives "<a>xy", and the next line drops
                    // "<a>" to leave "xy".
                    returnValue = strGanzerText.Substring(intPositionAtVon, intPositionAtBis + strAbschlussTag.Length - intPositionAtVon);
                    returnValue = returnValue.Replace("<" + strTagName + ">", "");
                    if (bolOhneAbschlussKlammer)
                    {
                        returnValue = returnValue.Replace("</" + strTagName + "", "");
                    }
                    else
                    {
                        returnValue = returnValue.Replace("</" + strTagName + ">", "");
                    }
                }
            }
            return returnValue;
        }
    }
}
