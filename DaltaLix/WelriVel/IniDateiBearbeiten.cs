/*
 * Reads and changes INI-style "[section]" and "key=value" entries held in a string rather than a
 * file, and checks that the SMTP section has usable settings. IniDateiBearbeiten works on text the
 * caller loads and saves: INIStringHolen scans it line by line, and INISpeichern returns the
 * changed text, or the input unchanged when nothing needs writing. MehrereWerteAusINI reads
 * through the file-based FunktionenFuerIni instead.
 */
using System;
using System.IO;
using ValroroDateienFinden;
using ValroroAlle;

namespace WelriVel
{
    public class MehrereWerteAusINI
    {
        /// <summary>
        /// Server name, user name and password must each be at least 6 characters. A missing key
        /// reads as "" and fails, and checking stops at the first short value.
        /// </summary>
        public bool SMTPvollstaendigInIni(string Dateiname)
        {
            var IniFunktionen = new FunktionenFuerIni();
            string strServername = IniFunktionen.INIStringHolen(Dateiname, "SMTP", "ServerName");
            if (strServername.Length < 6)
            {
                return false;
            }
            string strUserName = IniFunktionen.INIStringHolen(Dateiname, "SMTP", "UserName");
            if (strUserName.Length < 6)
            {
                return false;
            }
            string strPassword = IniFunktionen.INIStringHolen(Dateiname, "SMTP", "Password");
            if (strPassword.Length < 6)
            {
                return false;
            }

            return true;
        }
    }

    public class IniDateiBearbeiten
    {
        public string INIStringHolen(string DateiInhalt, string Kapitel, string Schluessel, string Vorlage = "")
        {
            string returnValue;
            bool bolImKapitel = false;
            StringReader sr;

            sr = new StringReader(DateiInhalt);
            // returnValue holds the current line until a match is found. ReadLine gives null at
            // the end of the text, which ends the loop and returns the default.
            do
            {
                returnValue = sr.ReadLine();

                if (returnValue != null)
                {
                    if (bolImKapitel == true)
                    {
                        if (returnValue.Length > 1)
                        {
                            if (returnValue.Substring(0, 1) == "[")
                            {
                                returnValue = Vorlage;
                                return returnValue;
                            }
                        }
                    }
                    if (returnValue == "[" + Kapitel + "]")
                    {
                        bolImKapitel = true;
                    }
                    if (bolImKapitel == true)
                    {
                        if (returnValue.Length > 0 && returnValue.Substring(0, 1) != ("["))
                        {
                            // Unlike the file-based reader, a line only has to be longer than the
                            // key, so "Port=" matches and returns an empty string instead of the
                            // default.
                            if (returnValue.Length > Schluessel.Length)
                            {
                                if (returnValue.Substring(0, Schluessel.Length + 1) == (Schluessel + "="))
                                {
                                    string[] arrWort = returnValue.Split(new char[] { '=' }, 2);
                                    returnValue = arrWort[1];
                                    return returnValue;
                                }
                            }
                        }
                    }
                }
            } while (returnValue != null);
            returnValue = Vorlage;
            return returnValue;
        }

        public string INISpeichern(string DateiInhalt, string Kapitel, string Schluessel, string Wert, bool bolKeinProtokollEintrag = false, int intLeerzeichenVorher = 0, bool bolInsFehlerprotokoll = false)
        {
            // Surrounding spaces are removed from section and key; if either is empty after that,
            // the text is returned unchanged.
            Kapitel = Kapitel.Trim();
            Schluessel = Schluessel.Trim();

            if (Kapitel == "" || Schluessel == "")
            {
                return DateiInhalt;
            }



            string strAnfang = "";
            string strEnde = "";
            string strMitte = "";

            string strSuchString1 = "[" + Kapitel + "]";
            string strNeueZeile = Schluessel + "=" + Wert;

            bool bolKapitelImDateiinhalt = DateiInhalt.Contains(strSuchString1);
            if (bolKapitelImDateiinhalt == false)
            {
                // A missing section is appended after an extra line break, with the key as its
                // only line.
                DateiInhalt = DateiInhalt + System.Environment.NewLine;
                DateiInhalt = DateiInhalt + strSuchString1 + System.Environment.NewLine;
                DateiInhalt = DateiInhalt + strNeueZeile + System.Environment.NewLine;
                return DateiInhalt;
            }
            else
            {
                // Kapitel ist in der Datei enthalten

                // Nur in den Kapitel das Schlüssel-Paar suchen
                int intPosition = DateiInhalt.IndexOf(strSuchString1, 0);
                strAnfang = DateiInhalt.Substring(0, intPosition);
                // Starting 3 characters into the header skips its own "[". The section ends at the
                // next "[" in the text, or at the end when there is none.
                int intPositionEnde = DateiInhalt.IndexOf("[", intPosition + 3);
                if (intPositionEnde > 0)
                {
                    strEnde = DateiInhalt.Substring(intPositionEnde);
                    strMitte = DateiInhalt.Substring(intPosition, intPositionEnde - intPosition);
                }
                else
                {
                    strMitte = DateiInhalt.Substring(intPosition, DateiInhalt.Length - intPosition);
                }

                // Prüfen, ob die Zeile in der Datei schon enthalten ist, wenn NICHT, wird sie angefügt
                string[] arrWort = strMitte.Split('\n');
                string strZeile = Schluessel + "=";
                string strZeileKomplett = "";
                // The last piece after the split is checked too, so a key on the section's final
                // line without a trailing break is found.
                int intMitteLaenge = arrWort.Length;
                for (int intI = 0; intI < intMitteLaenge; intI++)
                {
                    // Only a line that starts with the key matches, so "Port=" is not found in
                    // "SmtpPort=".
                    if (arrWort[intI].StartsWith(strZeile))
                    {
                        strZeileKomplett = arrWort[intI];
                        var Textfunktionen = new Texte();
                        string strAlterWert = Textfunktionen.Nummerisolieren(strZeileKomplett, "rechts", "=", false);
                        // Splitting on '\n' leaves the '\r' of each CRLF line on its piece, so it
                        // is removed before comparing.
                        strAlterWert = strAlterWert.Replace("\r", "");
                        // The input is returned as it was only when Nummerisolieren's result for
                        // this line, without '\r', equals Wert exactly.
                        if (strAlterWert == Wert)
                        {
                            // kein Rueckschreiben noetig, Wert bereits drin
                            return DateiInhalt;
                        }

                        string strNeuerInhalt = Schluessel + "=" + Wert + System.Environment.NewLine;
                        strZeileKomplett = strZeileKomplett.Replace("\r", "");
                        // Only a line that starts with the old text is replaced, so "SmtpPort=25"
                        // stays when "Port=25" changes.
                        strMitte = strMitte.Replace("\n" + strZeileKomplett, "\n" + strNeuerInhalt);
                        // The old line's "\r\n" stays after the inserted text, which ends in its
                        // own line break. "\nPort=1\r\nX" becomes "\nPort=2\r\n\r\nX", and this
                        // merges it to "\nPort=2\r\nX". Other blank lines in the section are
                        // merged as well.
                        strMitte = strMitte.Replace("\r\n\r\n", "\r\n");
                        return strAnfang + strMitte + strEnde;
                    }
                }
                // Noch nicht in der der Datei enthalten, wird am Ende des Kapitels hinzugefuegt
                strMitte = strMitte + System.Environment.NewLine + strNeueZeile + System.Environment.NewLine;
                // If the section already ended in a line break, the append above creates doubled
                // breaks. These two Replace calls merge them, along with any other blank lines in
                // the section.
                strMitte = strMitte.Replace("\r\r", "\r");
                strMitte = strMitte.Replace("\r\n\r\n", "\r\n");
                return strAnfang + strMitte + strEnde;
            }
        }
    }
}
