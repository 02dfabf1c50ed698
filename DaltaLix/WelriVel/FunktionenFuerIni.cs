/*
 * Reads and writes key=value entries in INI-style files on disk, grouped under "[section]" header
 * lines. Reading scans the file line by line for the exact header, then for a line starting with
 * "key=". It falls back to the given default when the file, section or key is missing. Writing
 * reads the whole file and cuts it into the text before the section, the section itself and the
 * rest. It rewrites or extends only the section and writes all three parts back, while a new
 * section goes to the end of the file. Writing and reading for saves go through the Dateien class.
 */
using System;
using System.IO;
using ValroroDateienFinden;
using ValroroAlle;

namespace WelriVel
{
    public class FunktionenFuerIni
    {
        public int INIZahlHolen(string Dateiname, string Kapitel, string Zeile, int Vorlage = 0)
        {
            var strZahl = INIStringHolen(Dateiname, Kapitel, Zeile, Vorlage.ToString());
            // The default was passed on as text, so a missing entry parses back to it; a value
            // that is not a whole number makes int.Parse throw.
            int intZahl = int.Parse(strZahl);
            return intZahl;
        }

        public string INIStringHolen(string Dateiname, string Kapitel, string Zeile, string Vorlage = "")
        {
            var returnValue = "";

            bool bolDateiExistiert = File.Exists(Dateiname);
            if (bolDateiExistiert == false)
            {
                returnValue = Vorlage;
                return returnValue;
            }

            bool bolImKapitel = false;
            // Lines are decoded as UTF-7. Header and key matching is exact and case-sensitive,
            // with no trimming of spaces.
            foreach (var aktuelleZeile in System.IO.File.ReadLines(Dateiname, System.Text.Encoding.UTF7))
            {
                // This check runs before the header test, so the section's own header does not end
                // the search. The next line starting with "[" returns the default, so a second
                // section with the same name is never reached.
                if (bolImKapitel == true)
                {
                    if (aktuelleZeile.Length > 1)
                    {
                        if (aktuelleZeile.Substring(0, 1) == "[")
                        {
                            returnValue = Vorlage;
                            return returnValue;
                        }
                    }
                }
                if (aktuelleZeile == "[" + Kapitel + "]")
                {
                    bolImKapitel = true;
                }
                if (bolImKapitel == true)
                {
                    if (aktuelleZeile.Length > 1)
                    {
                        // A line must be longer than "key=", so "Port=" with an empty value is
                        // skipped and the default is returned.
                        if (aktuelleZeile.Length > (Zeile.Length + 1))
                        {
                            if (aktuelleZeile.Substring(0, 1) != ("["))
                            {
                                if (aktuelleZeile.Substring(0, Zeile.Length + 1) == (Zeile + "="))
                                {
                                    string[] arrWort = aktuelleZeile.Split(new char[] { '=' }, 2);
                                    // Everything after the first "=" is returned; "Url=a=b" yields
                                    // "a=b".
                                    returnValue = arrWort[1];
                                    return returnValue;
                                }
                            }
                        }
                    }
                }
            }
            returnValue = Vorlage;
            return returnValue;
        }

        public void INISpeichern(string Dateiname, string Kapitel, string Zeile, string Wert, bool bolKeinProtokollEintrag = false, int intLeerzeichenVorher = 0, bool bolInsFehlerprotokoll = false)
        {
            string strAnfang = "";
            string strEnde = "";
            string strMitte = "";

            bool bolDateiExistiert = File.Exists(Dateiname);
            // A missing file is first created with one comment line holding the creation time, so
            // the read below has text to work on.
            if (bolDateiExistiert == false)
            {
                DateTime JetztIni = DateTime.Now;
                string strAnfangswert = ";Diese Datei wurde am " + JetztIni.ToString("D") + " um " + JetztIni.ToString("HH:mm:ss") + " Uhr automatisch erstellt." + System.Environment.NewLine;
                var IniDatei = new Dateien();
                IniDatei.TextDateiSchreiben(Dateiname, strAnfangswert);
            }
            var TextInDatei = new Dateien();
            string strDateiInhalt = (TextInDatei.TextDateiEinlesen(Dateiname, false));

            string strSuchString1 = "[" + Kapitel + "]";
            string strNeueZeile = (Zeile + "=" + Wert);

            // Contains finds the header text anywhere in the file, not only on a line of its own.
            bool bolKapitelImDateiinhalt = strDateiInhalt.Contains(strSuchString1);

            if (bolKapitelImDateiinhalt == false)
            {
                // Kapitel in die Datei schreiben, und zwar am Schluss
                var IniDatei = new Dateien();
                // The new section goes to the end of the file with the key as its only line.
                IniDatei.TextZeileHinzuSchreiben(Dateiname, strSuchString1 + System.Environment.NewLine);
                IniDatei.TextZeileHinzuSchreiben(Dateiname, strNeueZeile + System.Environment.NewLine);
            }
            else
            {
                int intPosition = strDateiInhalt.IndexOf(strSuchString1, 0);
                strAnfang = strDateiInhalt.Substring(0, intPosition);
                // Starting 3 characters into the header skips its own "["; for "[A]" at position
                // 10 the search starts at 13. The section ends at the next "[" anywhere in the
                // text, and when none is found it runs to the end with strEnde left empty.
                int intPositionEnde = strDateiInhalt.IndexOf("[", intPosition + 3);
                if (intPositionEnde > 0)
                {
                    strEnde = strDateiInhalt.Substring(intPositionEnde);
                    // The section text keeps its last line break; the rewrite appends a new line
                    // break per line.
                    strMitte = strDateiInhalt.Substring(intPosition, intPositionEnde - intPosition);
                }
                else
                {
                    strMitte = strDateiInhalt.Substring(intPosition, strDateiInhalt.Length - intPosition);
                }

                // Prüfen, ob die Zeile in der Datei schon enthalten ist, wenn NICHT, wird sie angefügt
                // The key is searched at the start of a line, so "Port=" is not found in
                // "SmtpPort="; the header line is never a match.
                int intPosZeileImGanzen = strMitte.IndexOf("\n" + Zeile + "=", 0);
                if (intPosZeileImGanzen > 0)
                {
                    bool bolZeileGeaendert = false;
                    int intPosLfAlleZeilen = 0;
                    int intZeilenIndex = 0;
                    string strEineZeile = "";
                    // Lines are stored in slots 1 to 99 and slot 0 stays empty, matching the
                    // rewrite loop that runs from 1 to intZeilenIndex.
                    string[] strAlleZeilen = new string[100];
                    do
                    {
                        intZeilenIndex = intZeilenIndex + 1;
                        intPosLfAlleZeilen = strMitte.IndexOf(System.Environment.NewLine);
                        if (intPosLfAlleZeilen >= 0)
                        {
                            strEineZeile = strMitte.Substring(0, intPosLfAlleZeilen + System.Environment.NewLine.Length);
                            // Only this first line is taken off; the same text in a later line
                            // stays.
                            strMitte = strMitte.Substring(strEineZeile.Length);

                            // bereinigen in der Zeilen-Location
                            strEineZeile = strEineZeile.Replace(System.Environment.NewLine, "");
                            strAlleZeilen[intZeilenIndex] = strEineZeile;
                            // A line already equal to "key=value" ends the method without writing,
                            // so the file is left untouched.
                            if (strEineZeile == strNeueZeile)
                            {
                                // kein Rueckschreiben noetig, Wert bereits drin
                                return;
                            }
                            int intPositionGleich = strEineZeile.IndexOf("=");
                            if (intPositionGleich > 0)
                            {
                                string strSchluessel = strEineZeile.Substring(0, intPositionGleich + 1);
                                // The compared key includes "=", so "Port" matches "Port=1" but
                                // not "Portal=1". Each matching line reached in the section is
                                // replaced.
                                if (strSchluessel == Zeile + "=")
                                {
                                    strAlleZeilen[intZeilenIndex] = Zeile + "=" + Wert;
                                    bolZeileGeaendert = true;
                                }
                            }
                        }
                        else
                        {
                            // This handles the piece after the last line break, such as a final
                            // line without a trailing break, and also strips stray "\r" from it.
                            strEineZeile = strMitte;
                            strMitte = "";

                            // bereinigen in der Zeilen-Location
                            strEineZeile = strEineZeile.Replace(System.Environment.NewLine, "");
                            strEineZeile = strEineZeile.Replace("\r", "");
                            strAlleZeilen[intZeilenIndex] = strEineZeile;
                            if (strEineZeile == strNeueZeile)
                            {
                                // kein Rueckschreiben noetig, Wert bereits drin
                                return;
                            }
                            int intPositionGleich = strEineZeile.IndexOf("=");
                            if (intPositionGleich > 0)
                            {
                                string strSchluessel = strEineZeile.Substring(0, intPositionGleich + 1);
                                if (strSchluessel == Zeile + "=")
                                {
                                    strAlleZeilen[intZeilenIndex] = Zeile + "=" + Wert;
                                    bolZeileGeaendert = true;
                                }
                            }
                            // Pruefen ob die letzte zeile das gesuchte Attribut enthaelt
                            if (intPositionGleich >= 0)
                            {
                                string strSchluessel = (strEineZeile.Substring(0, intPositionGleich));
                                if (strSchluessel == Zeile + "=")
                                {
                                    strAlleZeilen[intZeilenIndex] = Zeile + "=" + Wert;
                                    bolZeileGeaendert = true;
                                }
                            }
                        }
                    } while (strMitte != "");

                    if (bolZeileGeaendert == true)
                    {
                        // Datei schreiben
                        string strNeueMitte = "";
                        // Each stored line gets a fresh line break. For "[A]\r\nPort=1\r\n" with
                        // Wert "2", the slots hold "[A]" and "Port=2", and the result is
                        // "[A]\r\nPort=2\r\n".
                        for (int intI = 1; intI <= intZeilenIndex; intI++)
                        {
                            strNeueMitte = strNeueMitte + strAlleZeilen[intI] + System.Environment.NewLine;
                        }
                        string strNeueDatei = strAnfang + strNeueMitte + strEnde;

                        var DateiZuSchreiben = new Dateien();
                        // The file is rewritten from all three parts, so the text before and after
                        // the section stays as it was.
                        DateiZuSchreiben.TextDateiSchreiben(Dateiname, strNeueDatei);
                    }
                }
                else
                {
                    // Wert noch nicht in der der Datei enthalten, wird am Ende des Kapitels hinzugefuegt
                    string strEineZeile = (Zeile + "=" + Wert) + System.Environment.NewLine;
                    // The new line goes after the section's last line, ahead of the next header.
                    strMitte = strMitte + strEineZeile;
                    var IniDatei = new Dateien();
                    string strNeueDatei = strAnfang + strMitte + strEnde;
                    IniDatei.TextDateiSchreiben(Dateiname, strNeueDatei);
                }
            }
        }
    }
}
