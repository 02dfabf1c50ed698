/*
 * Talks to an FTP server that holds one mailbox folder per customer number under "Postfach/", and
 * tests internet reach by ping. Both FTP methods pick the server and login the same way: three
 * fixed numbers switch to a second server with its own credentials. Each then sends a LIST for the
 * folder and treats the mailbox as existing only when the listing yields at least one line. Any
 * exception counts as not existing. DateiInsPostfachLaden uploads the file only after that check
 * succeeds.
 */
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using ValroroDateienFinden;

namespace BradaVan
{
    internal class Verbindung
    {
        /// <summary>
        /// Lists the customer mailbox folder on the FTP server to see whether it exists, then
        /// uploads strDateiname into it under its own file name; true once the upload worked.
        /// </summary>
        public bool DateiInsPostfachLaden(string strNummer, string strDateiname = "", bool bolAnlegenWennNichtExistiert = false, int hConnection = 0, bool bolKeineMeldungAusgeben = false, string strFTPServer = "ftp.postfach.example")
        {
            // For the three switched numbers, the block below overwrites these credentials and
            // also the host, so a caller-supplied server is replaced for them.
            string strUsername = "<FTP_USER>";
            string strPasswort = "<FTP_PASSWORD>";
            bool bolPostfachBestehtSchon = false;
            bool bolNeuerServer = false;

            if (strNummer == "1007-0045")
            {
                bolNeuerServer = true;
            }
            if (strNummer == "0506-0001")
            {
                bolNeuerServer = true;
            }
            if (strNummer == "1512-2103")
            {
                bolNeuerServer = true;
            }
            if (bolNeuerServer == true)
            {
                strFTPServer = "ftp2.postfach.example";
                strUsername = "<FTP_USER_2>";
                strPasswort = "<FTP_PASSWORD_2>";
            }

            // The wait cursor is always reset below, because every exception from the listing is
            // caught before the reset.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            string FTPPostfachOrt = "ftp://";
            FTPPostfachOrt = FTPPostfachOrt + strFTPServer + "/";
            FTPPostfachOrt = FTPPostfachOrt + "Postfach/";
            FTPPostfachOrt = FTPPostfachOrt + strNummer + "/";

            var request = (FtpWebRequest)WebRequest.Create(FTPPostfachOrt);
            request.Credentials = new NetworkCredential(strUsername, strPasswort);
            // An empty folder returns no listing line, so it counts as missing, just like a folder
            // that does not exist.
            request.Method = "LIST";
            // This is 30 000 ms, ten times the timeout used in PostfachExistiert.
            request.Timeout = 30000;

            try
            {
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    string strFirstDateiname = reader.ReadLine();
                    if (strFirstDateiname != null)
                    {
                        // Es gibt das Postfach schon
                        bolPostfachBestehtSchon = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            if (bolPostfachBestehtSchon == false)
            {
                return false;
            }

            // ... die Datei unter ihrem eigenen Namen ins Postfach laden
            try
            {
                // Only the file name part of strDateiname names the target, so "C:\out\a.xml" is
                // stored as "a.xml" in the mailbox folder.
                var upload = (FtpWebRequest)WebRequest.Create(FTPPostfachOrt + Path.GetFileName(strDateiname));
                upload.Credentials = new NetworkCredential(strUsername, strPasswort);
                upload.Method = WebRequestMethods.Ftp.UploadFile;
                upload.Timeout = 30000;
                // The whole file is read into memory first. An empty or missing path throws here
                // and ends in the catch, returning false.
                byte[] Inhalt = File.ReadAllBytes(strDateiname);
                using (Stream ziel = upload.GetRequestStream())
                {
                    ziel.Write(Inhalt, 0, Inhalt.Length);
                }
                // The server's final reply arrives only with GetResponse, so a rejected upload
                // throws here rather than at Write.
                upload.GetResponse().Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends one ICMP echo to a public host with a 500 ms timeout. Any status other than
        /// Success, including a network that blocks ping, gives false, and so does any exception.
        /// </summary>
        public bool InternetVerbindungOK()
        {
            try
            {
                var myPing = new Ping();
                string host = "google.com";
                int timeout = 500;
                PingReply reply = myPing.Send(host, timeout);
                return reply.Status == IPStatus.Success;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool PostfachExistiert(string strNummer, string strDateiname = "", bool bolAnlegenWennNichtExistiert = false, int hConnection = 0, bool bolKeineMeldungAusgeben = false, string strFTPServer = "ftp.postfach.example")
        {
            string strUsername = "<FTP_USER>";
            string strPasswort = "<FTP_PASSWORD>";
            bool bolPostfachBestehtSchon = false;
            bool bolNeuerServer = false;

            if (strNummer == "1007-0045")
            {
                bolNeuerServer = true;
            }
            if (strNummer == "0506-0001")
            {
                bolNeuerServer = true;
            }
            if (strNummer == "1512-2103")
            {
                bolNeuerServer = true;
            }
            // Unlike the upload method, passing the second server's host also switches to that
            // server's credentials.
            if (strFTPServer == "ftp2.postfach.example")
            {
                bolNeuerServer = true;
            }
            if (bolNeuerServer == true)
            {
                strFTPServer = "ftp2.postfach.example";
                strUsername = "<FTP_USER_2>";
                strPasswort = "<FTP_PASSWORD_2>";
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            string FTPPostfachOrt = "ftp://";
            FTPPostfachOrt = FTPPostfachOrt + strFTPServer + "/";
            FTPPostfachOrt = FTPPostfachOrt + "Postfach/";
            FTPPostfachOrt = FTPPostfachOrt + strNummer + "/";

            var request = (FtpWebRequest)WebRequest.Create(FTPPostfachOrt);
            request.Credentials = new NetworkCredential(strUsername, strPasswort);
            request.Method = "LIST";
            // With only a 3-second timeout, a slow server reads as a missing mailbox.
            request.Timeout = 3000;

            try
            {
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    string strFirstDateiname = reader.ReadLine();
                    if (strFirstDateiname != null)
                    {
                        // Es gibt das Postfach schon
                        bolPostfachBestehtSchon = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            return bolPostfachBestehtSchon;
        }
    }
}
