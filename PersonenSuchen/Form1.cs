/*
 * Implements a person search window: the search text becomes a parameterised SELECT on table
 * Namensliste, run on an Access file through OleDb or on a SQL Server database, or it is sent as
 * an INI file to an FTP mailbox whose answer a timer polls. Hits fill lvwListe in the columns ID,
 * Name, Adresse, Telefon, EMail. The constructor loads the saved settings into the hidden settings
 * panel while StartVorgang is true, so the change handlers return early; after start-up they write
 * each edit straight back to Properties.Settings and save it. A selected row enables the mail
 * button (a mailto link) and the notes button (starting PersonenNotizen.exe with the row ID).
 * Window position and size are restored on Load within limits, and saved on closing only if they
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Data.OleDb;            //... für Access-Datenbank
using System.Data.SqlClient;        //... für SQL-Server

namespace PersonenSuchen 
{
    public partial class Form1 : Form
    {
        // -------------- Deklarieren des Programmkopfes --------------
        public static class Global
        {
            // ... Meine Anwendung
            public static string ProgrammKuerzel = "S";
            public static string ProgrammBezeichnung = "Personen suchen";
            /// <summary>
            /// MinBreite and MinHoehe are the smallest width and height Form1_Load restores;
            /// Form1_Resize recomputes the list layout only from MinBreite upward.
            /// </summary>
            public static short MinBreite = 700;
            public static short MinHoehe = 400;
            /// <summary>
            /// Opened by F1 in Form1_KeyUp.
            /// </summary>
            public static string K_Homepage = "https://www.belbedex.example/F1/PersonenSuchen.htm";

            /// <summary>
            /// Appended to the window title in the constructor as day, month, two-digit year, hour
            /// and minute.
            /// </summary>
            public static DateTime VersionsDatum = new DateTime(2024, 5, 31, 15, 26, 26);
        }
        // -------------- Ende des Programmkopfes --------------

        // ... für das Markieren des Textes beim Betreten der Eingabezeile
        private ValroroAlleForms.Eingabezeilen SetzeFokus = new ValroroAlleForms.Eingabezeilen();
        // ... für das Auf-die-Mitte-setzen des Formulars
        private ValroroFenster.Fenster Zentriere = new ValroroFenster.Fenster();
        // ... zum Erstellen der neuen KOntakt.ini
        ValroroDateienFinden.Dateien neueDatei = new ValroroDateienFinden.Dateien();
        // .. Spalten für Listview hinzunehmen
        DaltaLix.ListviewFunktionen SpalteHinzu = new DaltaLix.ListviewFunktionen();
        // ... für den Ordner der Anwendung
        ValroroDateienFinden.Ordner MeinOrdner = new ValroroDateienFinden.Ordner();
        // ... Prüfen, ob eine Internetverbindung möglich ist
        BradaVan.Verbindung ErreichePostfach = new BradaVan.Verbindung();
        // ... Prüfen, ob die Anwendung im Programmierumfeld gestartet wurde
        ValroroAlle.Umgebung IstProgRechner = new ValroroAlle.Umgebung();

        // ... zeigt an, dass der Start im laufen ist; damit die Sucheroutine nicht mehrfach ausgeführt wird
        bool StartVorgang = false;

        // ... Dateiname in der die Kontakte gespeichert sind
        private string KontaktDBName = "";

        /// <summary>
        /// Runs InitializeComponent, then copies the saved settings into the panel controls.
        /// Setting Checked or Text raises the change handlers, which return early because
        /// StartVorgang stays true until the end of this constructor.
        /// </summary>
        public Form1()
        {
            // ... Startvorgang beginnt
            StartVorgang = true;
            InitializeComponent();

            // ... Setze die Standardgöße des Formulars
            this.Size = new System.Drawing.Size(946, 407);
            // ... Formular in die Mitte des Bildschirms setzen
            Zentriere.CenterForm(this, false);

            // Looks for the contact INI first in the working directory, then at a fixed absolute
            // path. If neither exists, an empty Kontakt.ini is created in the working directory.
            string Dateiname = "Kontakt.ini";
            bool Existiert = File.Exists(Dateiname);

            if (!Existiert)
            {
                Dateiname = "c:\\Valroro\\xKontakt.ini";
                Existiert = File.Exists(Dateiname);
            }

            if (!Existiert)
            {
                Dateiname = "Kontakt.ini";
                Existiert = File.Exists(Dateiname);
            }

            // Leere KOntakt.ini einrichten
            if (!Existiert)
            {
                neueDatei.TextDateiAnlegen("Kontakt.ini");
            }

            // Einstellungen aus Setting.settings übernehmen
            bool IstChecked = Properties.Settings.Default.SQLServerVerwenden;
            // A checkbox is set only when the saved value is true, because the designer leaves it
            // unchecked, so false needs no assignment.
            if (IstChecked) chkSQLServer.Checked = true;

            IstChecked = Properties.Settings.Default.AccessVerwenden;
            if (IstChecked) chkAccess.Checked = true;

            txtSQLServer.Text = Properties.Settings.Default.SQLServerAdresse;

            IstChecked = Properties.Settings.Default.IntegrierteSicherheit;
            if (IstChecked) chkIntegrierteSicherheit.Checked = true;

            txtSQLBenutzer.Text = Properties.Settings.Default.SQLBenutzer;

            txtSQLPasswort.Text = Properties.Settings.Default.SQLPasswort;

            txtDatenbank.Text = Properties.Settings.Default.Datenbank;

            IstChecked = Properties.Settings.Default.PostfachVerwenden;
            if (IstChecked) chkPostfachVerwenden.Checked = true;
            txtPostfach.Text = Properties.Settings.Default.Postfach;

            // Colours txtPostfach from a reachability check of the saved mailbox, because
            // txtPostfach_TextChanged does nothing while StartVorgang is true.
            PostfachHintergrundFaerben();

            if (chkSQLServer.Checked)
            {
                // Each enabled source adds its own part to the title, separated by runs of spaces.
                this.Text = this.Text + "               SQLServer: " + txtSQLServer.Text;
            }

            if (chkAccess.Checked)
            {
                this.Text = this.Text + "               Datenbank: " + txtDatenbank.Text;
            }

            if (chkPostfachVerwenden.Checked)
            {
                this.Text = this.Text + "               Postfach: " + txtPostfach.Text;
            }

            this.Text = this.Text + "          Versionsdatum: " + Global.VersionsDatum.ToString("dd.MM.yy HH:mm");

            // Grundeinstellungen, wenn alle Einstellungen in Property.settings gelöscht wurden
            if (!chkAccess.Checked && !chkSQLServer.Checked)
            {
                // Datenbank lokal suchen
                if(txtDatenbank.Text == "")
                {
                    // Used when no source is chosen and no database path is saved. A Kontakt.mdb
                    // in the working directory becomes the Access database, and the choice is
                    // saved so it holds on the next start.
                    string Ordner = Directory.GetCurrentDirectory();
                    string neuDatei = Ordner + "\\Kontakt.mdb";

                    if (File.Exists(neuDatei))
                    {
                        this.txtDatenbank.Text = neuDatei;
                        this.chkAccess.Checked = true;

                        Properties.Settings.Default.Datenbank = neuDatei;
                        Properties.Settings.Default.AccessVerwenden = true;
                        Properties.Settings.Default.Save();
                    }
                }   
            }

            SituationAnpassen();

            // ... Merker zurücksetzen; damit die Ereignisse wieder normal behandelt werden
            StartVorgang = false;
        }

        private void txtSuchText_Enter(object sender, EventArgs e)
        {
            SetzeFokus.TextzeileInvertieren(txtSuchText);
        }

        /// <summary>
        /// Restores the saved position and size. Left and Top are capped at 1500 and 1000; width
        /// and height are raised to at least MinBreite and MinHoehe, so a saved width of 500
        /// becomes 700.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // ... Größe und Position des Frmulars setzen
            int Links = Properties.Settings.Default.links;
            if (Links > 1500) Links = 1500;

            int Oben = Properties.Settings.Default.oben;
            if (Oben > 1000) Oben = 1000;

            int Breite = Properties.Settings.Default.breit;
            if (Breite < Global.MinBreite) Breite = Global.MinBreite;

            int Hoehe = Properties.Settings.Default.hoch;
            if (Hoehe < Global.MinHoehe) Hoehe = Global.MinHoehe;

            this.Left = Links; this.Top = Oben; this.Width = Breite; this.Height = Hoehe;
        }

        /// <summary>
        /// Any edit discards the last result: Clear removes items and columns, and the mail and
        /// notes buttons go off. The start button appears only from three characters on, so 'Me'
        /// hides it and 'Mei' shows it.
        /// </summary>
        private void txtSuchText_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;  // wenn der Startvorgang läuft, vorher nichts suchen!

            lvwListe.Clear();
            cmdNotizen.Enabled = false;
            cmdEmail.Enabled = false;

            if (txtSuchText.TextLength < 3)
            {
                cmdSucheStarten.Enabled = false;
                cmdSucheStarten.Visible = false;
            }
            else
            {
                cmdSucheStarten.Enabled = true;
                cmdSucheStarten.Visible = true;
            }
        }

        // ... Einstellungen anlegen oder ändern
        private void EinstellungenOeffnen()
        {
            // ... die Objekte im Formular deaktivieren
            ObjekteAktivieren(false);

            // The main controls stay disabled while the panel is shown. Escape in Form1_KeyUp
            // hides frmEinstellungen and enables them again.
            ValroroFenster.Fenster ffenster = new ValroroFenster.Fenster();
            ffenster.EinstellungenImFensterEinblenden(this, frmEinstellungen);
        }

        // ... Objekte im Formular aktiv bzw. inaktiv schalten
        private void ObjekteAktivieren(bool aktiv)
        {
            // cmdEmail and cmdNotizen are not touched here; the list selection switches them
            // instead.
            cmdSucheStarten.Enabled = aktiv;
            lblEinstellungen.Enabled = aktiv;
            lvwListe.Enabled = aktiv;
            txtSuchText.Enabled = aktiv;
        }

        /// <summary>
        /// Input is disabled for the duration of the synchronous search, and KeyDown checks Enabled
        /// before PerformClick, so no second search can start. When the mailbox route returns
        /// early, the controls come back at once while tmrPostfachAntwort waits.
        /// </summary>
        private void cmdSucheStarten_Click(object sender, EventArgs e)
        {
            // ... die Objekte im Formular inaktivieren
            ObjekteAktivieren(false);

            // ... Start-Cursor
            this.Cursor = Cursors.WaitCursor;

            // ... die eigentliche Suche durchführen
            SucheAusfuehren();

            // ... Standard-Cursor anzeigen
            this.Cursor = Cursors.Default;

            // ... die Objekte im Formular aktivieren
            ObjekteAktivieren(true);
        }

        /// <summary>
        /// Chooses one route. If the mailbox is enabled and reachable, the search goes there and
        /// the method returns. Otherwise SQL Server is used when chkSQLServer is checked, else
        /// Access when the path ends in mdb. The query and its parameter list are then built from
        /// the search text, the list is prepared, and rows are read into lvwListe.
        /// </summary>
        private void SucheAusfuehren()
        {
            bool PostfachErreicht = false;
            if (chkPostfachVerwenden.Checked)
            {
                // If the mailbox cannot be reached, execution falls through to the database search
                // below.
                PostfachErreicht = ErreichePostfach.PostfachExistiert(txtPostfach.Text, "", false, 0, false, "ftp.belbedex.example");
                if (PostfachErreicht)
                {
                    bool geschickt = SchickeSucheInsPostfach();     // Suchanfrage schicken
                    if (geschickt)
                    {
                        // The answer is polled every 5 seconds, and StatusAusgabe shows the
                        // waiting note for 5 seconds.
                        tmrPostfachAntwort.Interval = 5000;
                        tmrPostfachAntwort.Enabled = true;
                        StatusAusgabe("Warte auf Antwort im Postfach", 5);
                    }
                    // Returns even when sending failed, so no database search runs while the
                    // mailbox is reachable.
                    return;
                }
            }

            string connectionstring = "";
            string SQLStatement = "";
            List<string> Parameterwerte = new List<string>();
            bool SQLServer = false, Datenbank = false;

            if (chkSQLServer.Checked)
            {
                SQLServer = true;
            }
            else
            {
                // Access is chosen only for a path longer than five characters that ends in 'mdb',
                // compared case-sensitively: 'Kontakt.mdb' qualifies, 'Kontakt.MDB' does not.
                if (txtDatenbank.Text.Length > 5)
                {
                    Datenbank = txtDatenbank.Text.EndsWith("mdb");     // Datenbank
                }
            }

            if (Datenbank)
            {
                bool Existiert = false;
                // KontaktDBName keeps this path after the search, and cmdNotizen_Click passes it
                // on to the notes program.
                KontaktDBName = txtDatenbank.Text;
                Existiert = File.Exists(KontaktDBName);
                if (Existiert)
                {
                    Existiert = true;
                }
                else
                {
                    KontaktDBName = txtDatenbank.Text;

                    Existiert = File.Exists(KontaktDBName);
                }

                // A missing file ends the search without a message and before the list is
                // prepared.
                if (!Existiert) return;

                // ... Cursor starten (z.B. bei vielen Einträgen); wwird beim Suchen ausgeschaltet
                this.Cursor = Cursors.WaitCursor;

                if (Datenbank)
                {
                    // Accessdatenbank
                    connectionstring = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + KontaktDBName;
                }
            }

            if (SQLServer)
            {
                // Both variants fix the database name Kontakt. Only the login differs: Windows
                // authentication, or the user and password from the settings panel.
                if (chkIntegrierteSicherheit.Checked)
                {
                    connectionstring = @"Server=" + txtSQLServer.Text + ";Database=Kontakt;Trusted_Connection=True";
                }
                else
                {
                    connectionstring = @"Server=" + txtSQLServer.Text + ";Database=Kontakt;User Id=" + txtSQLBenutzer.Text + ";Password=" + txtSQLPasswort.Text;
                }
            }

            // The comma search starts at index 1, so a comma in first place is not a separator.
            // Kommapos is therefore -1 or at least 1, and exactly one of the two branches below
            // applies.
            int Kommapos = txtSuchText.Text.IndexOf(",", 1);
            if (Kommapos == -1)
            {
                string Suchbegriff = txtSuchText.Text;

                // A text containing 'Betrieb:' switches to an exact match on Betriebsnummer, so
                // 'Betrieb: 4711' becomes '4711'. Replace removes every occurrence of the marker,
                // not only a leading one.
                if (Suchbegriff.IndexOf("Betrieb:", 0) != -1)
                {
                    Suchbegriff = Suchbegriff.Replace("Betrieb:", "");  // ... alles entfernen;
                    Suchbegriff = Suchbegriff.Trim();                           // ... evtl. SPC an den Rändern entfernen 
                    SQLStatement = "SELECT ID, Namen, Adresse, EMail, Telefon FROM Namensliste WHERE Betriebsnummer = @p0 ORDER BY Namen";
                    Parameterwerte.Add(Suchbegriff);
                }
                else
                {
                    // Otherwise the same %text% pattern is matched against four columns, with one
                    // parameter value per placeholder.
                    SQLStatement = "SELECT ID, Namen, Adresse, EMail, Telefon FROM Namensliste WHERE Namen LIKE @p0 OR Adresse LIKE @p1 OR Telefon LIKE @p2 OR EMail LIKE @p3 ORDER BY Namen";
                    Parameterwerte.Add("%" + txtSuchText.Text + "%");
                    Parameterwerte.Add("%" + txtSuchText.Text + "%");
                    Parameterwerte.Add("%" + txtSuchText.Text + "%");
                    Parameterwerte.Add("%" + txtSuchText.Text + "%");
                }
            }

            // 'Meier, Berlin' gives Kommapos 5, name 'Meier' and place 'Berlin'. These are matched
            // as '%Meier%' on Namen and '%Berlin%' on Adresse, and both must match.
            if (Kommapos > 0)
            {
                // ... Text vor dem Komma ist der Name, dahinter der Ort
                string Suchbegriff = txtSuchText.Text.Substring(0, Kommapos);
                Suchbegriff = Suchbegriff.Trim();

                string Ort = txtSuchText.Text.Substring(Kommapos + 1, txtSuchText.TextLength - Kommapos - 1);
                Ort = Ort.Trim();
                SQLStatement = @"SELECT ID, Namen, Adresse, EMail, Telefon FROM Namensliste WHERE Namen LIKE @p0 AND Adresse LIKE @p1 ORDER BY Namen";
                Parameterwerte.Add("%" + Suchbegriff + "%");
                Parameterwerte.Add("%" + Ort + "%");
            }

            // Runs for every route, even when no connection string was built, so the column
            // headers exist before any row is added.
            ListeVorbereiten();

            if (Datenbank)
            {
                try
                {
                    using (OleDbConnection conn = new OleDbConnection(connectionstring))
                    {
                        conn.Open();
                        using (OleDbCommand command = new OleDbCommand(SQLStatement, conn))
                        {
                            // Values are added in placeholder order. OleDb binds parameters by
                            // position, so this order, not the names, decides which value goes
                            // where.
                            for (int i = 0; i < Parameterwerte.Count; i++)
                            {
                                command.Parameters.AddWithValue("@p" + i, Parameterwerte[i]);
                            }

                            using (OleDbDataReader reader = command.ExecuteReader())
                            {
                                // ... Alle Datensätze holen
                                while (reader.Read())
                                {
                                    // ID must come back as a 32-bit integer; otherwise the cast
                                    // throws and the catch below reports a read error.
                                    Int32 intNummer = (Int32)reader.GetValue(0);
                                    ListViewItem neu = new ListViewItem(intNummer.ToString());

                                    string Name = reader.GetString(1);
                                    neu.SubItems.Add(Name);

                                    if (reader.IsDBNull(2))
                                    {
                                        neu.SubItems.Add("");
                                    }
                                    else
                                    {
                                        string Adresse = reader.GetString(2);
                                        neu.SubItems.Add(Adresse);
                                    }

                                    // Telefon (column 4) is added before EMail (column 3) so the
                                    // row order matches the headers in ListeVorbereiten.
                                    // SubItems[4] is then the e-mail address used by the mail
                                    // handlers.
                                    if (reader.IsDBNull(4))
                                    {
                                        neu.SubItems.Add("");
                                    }
                                    else
                                    {
                                        string Telefon = reader.GetString(4);
                                        neu.SubItems.Add(Telefon);
                                    }

                                    if (reader.IsDBNull(3))
                                    {
                                        neu.SubItems.Add("");
                                    }
                                    else
                                    {
                                        string EMail = reader.GetString(3);
                                        neu.SubItems.Add(EMail);
                                    }

                                    lvwListe.Items.Add(neu);
                                }

                                reader.Close();
                            }
                        }

                        conn.Close();           // Verbindung wieder schließen
                    }
                }
                catch
                {
                    // ... wenn die Access-Datenbank nicht geöffnet oder gelesen werden kann
                    this.Cursor = Cursors.Default;
                    // Rows read before the failure stay in the list.
                    MessageBox.Show("Die Access-Datenbank konnte nicht gelesen werden!", "Keine Verbindung", MessageBoxButtons.OK);
                }
            }

            if (SQLServer)
            {
                // Unlike the Access branch, a failure here also opens the settings panel with the
                // server fields.
                using (SqlConnection conn = new SqlConnection(connectionstring))
                {
                    // ... Cursor starten (z.B. bei vielen Einträgen); wird beim Suchen ausgeschaltet
                    this.Cursor = Cursors.WaitCursor;

                    try
                    {
                        conn.Open();
                        Int32 intNummer = 0;
                        using (SqlCommand command = new SqlCommand(SQLStatement, conn))
                        {
                            for (int i = 0; i < Parameterwerte.Count; i++)
                            {
                                command.Parameters.AddWithValue("@p" + i, Parameterwerte[i]);
                            }

                            using (SqlDataReader reader = command.ExecuteReader())
                            {
                                // ... Alle Datensätze holen
                                while (reader.Read())
                                {
                                    intNummer = (Int32)reader.GetValue(0);
                                    ListViewItem neu = new ListViewItem(intNummer.ToString());

                                    // A null name is shown as empty, like the other text columns
                                    // in this branch.
                                    if (reader.IsDBNull(1))
                                    {
                                        neu.SubItems.Add("");
                                    }
                                    else
                                    {
                                        string Name = reader.GetString(1);
                                        neu.SubItems.Add(Name);
                                    }

                                    if (reader.IsDBNull(2))
                                    {
                                        neu.SubItems.Add("");
                                    }
                                    else
                                    {
                                        string Adresse = reader.GetString(2);
                                        neu.SubItems.Add(Adresse);
                                    }

                                    if (reader.IsDBNull(4))
                                    {
                                        neu.SubItems.Add("");
                                    }
                                    else
                                    {
                                        string Telefon = reader.GetString(4);
                                        neu.SubItems.Add(Telefon);
                                    }

                                    if (reader.IsDBNull(3))
                                    {
                                        neu.SubItems.Add("");
                                    }
                                    else
                                    {
                                        string EMail = reader.GetString(3);
                                        neu.SubItems.Add(EMail);
                                    }

                                    lvwListe.Items.Add(neu);
                                }

                                reader.Close();
                            }
                        }

                        conn.Close();           // Verbindung wieder schließen
                    }
                    catch
                    {
                        // ... wenn keine Verbindung hergestellt werden kann
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("Es konnte keine Verbindung zum SQL-Server hergestellt werden!", "Keine Verbindung", MessageBoxButtons.OK);
                        EinstellungenOeffnen();
                    }

                    // ... Cursor starten (z.B. bei vielen Einträgen wieder zurücksetzen
                    this.Cursor = Cursors.Default;
                }
            }

            // Selecting the single hit raises ItemSelectionChanged, which switches the mail and
            // notes buttons on.
            if (lvwListe.Items.Count == 1)
            {
                // ... wenn genau 1 Eintrag gefunden wird, wird dieser aktiviert
                lvwListe.Items[0].Selected = true;
                ObjekteAktivieren(true);
            }

            // ... Cursor starten (z.B. bei vielen Einträgen wieder zurücksetzen
            this.Cursor = Cursors.Default;
        }

        // ... Liste leeren und die fünf Spalten anlegen; für die Datenbanken und das Postfach
        private void ListeVorbereiten()
        {
            // Clear removes items and columns alike, so afterwards the column count is 0 and the
            // five columns are built anew. Their second arguments match the 25/35/20/20 shares
            // that Form1_Resize later applies.
            lvwListe.View = View.Details;
            lvwListe.Clear();
            if (lvwListe.Columns.Count < 3)
            {
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "ID", 0, HorizontalAlignment.Center);
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "Name", 25, HorizontalAlignment.Left);
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "Adresse", 35, HorizontalAlignment.Left);
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "Telefon", 20, HorizontalAlignment.Left);
                SpalteHinzu.ListViewSpalteHinzufuegen(lvwListe, "EMail", 20, HorizontalAlignment.Left);
            }
            // Full-row selection lets a click anywhere in a row select the person.
            lvwListe.FullRowSelect = true;
        }

        private void lvwListe_DoubleClick(object sender, EventArgs e)
        {
        }

        private void lvwListe_MouseHover(object sender, EventArgs e)
        {
        }

        private void lvwListe_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.Show("Mit Doppelklick das E-Mail-Programm öffnen", this.lvwListe);
        }

        private void lblEinstellungen_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A double-click, or a right-click in lblEinstellungen_MouseUp, on the '...' label opens
        /// the settings panel.
        /// </summary>
        private void lblEinstellungen_DoubleClick(object sender, EventArgs e)
        {
            EinstellungenOeffnen();
        }

        private void lblEinstellungen_MouseUp(object sender, MouseEventArgs e)
        {
            // ... bei Rechtsklick kommen Einstellungen
            if (e.Button == MouseButtons.Right)
            {
                EinstellungenOeffnen();
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form whichever control has focus. Escape first
        /// closes the inline input line and returns; only a second Escape hides the settings panel
        /// and re-enables the main controls.
        /// </summary>
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (txtEingabe.Visible)
                {
                    EingabeZeileAusblenden();
                    return;
                }
                frmEinstellungen.Visible = false;
                ObjekteAktivieren(true);
            }
            if (e.KeyCode == Keys.F1)
            {
                // F1 hands the address in Global.K_Homepage to Process.Start.
                System.Diagnostics.Process.Start(Global.K_Homepage);
            }
        }

        private void lblEinstellungen_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void lblEinstellungen_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            EinstellungenOeffnen();
        }

        /// <summary>
        /// A left double-click opens a new mail to the selected row's SubItems[4] with empty
        /// subject and body, giving 'mailto:x?subject=&amp;body='. A right double-click places the
        /// input line over the list.
        /// </summary>
        private void lvwListe_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    // ... Wenn Mausklick auf Namen-Feld, wird das Email-Fenster aktiviert
                    string EMail = lvwListe.SelectedItems[0].SubItems[4].Text;
                    string Betreff = "";
                    string Inhalt = "";
                    Process.Start(string.Format("mailto:{0}?subject={1}&body={2}", EMail, Betreff, Inhalt));
                    break;

                case MouseButtons.Right:
                    EingabeZeileEinblenden();
                    break;

                default:
                    break;
            }
        }

        private void lvwListe_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide(this.lvwListe);
        }

        /// <summary>
        /// Restarting the timer on every keystroke delays the file check until typing has paused
        /// for 2 seconds. tmrDatenbankEingabe_Tick then colours the box, and saves the path only if
        /// the file exists.
        /// </summary>
        private void txtDatenbank_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;  // wenn der Startvorgang läuft, vorher nichts suchen!

            // 2 Sekunden Wartezeit, bevor die Datenbank überprüft wird
            tmrDatenbankEingabe.Enabled = false;
            tmrDatenbankEingabe.Interval = 2000;
            tmrDatenbankEingabe.Enabled = true;
        }

        /// <summary>
        /// Saves the choice at once. Checking SQL Server unchecks Access, whose own handler then
        /// saves AccessVerwenden as false, and the server fields are reloaded from the saved
        /// settings.
        /// </summary>
        private void chkSQLServer_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;  // wenn der Startvorgang läuft, vorher nichts suchen!

            bool IstChecked = chkSQLServer.Checked;
            Properties.Settings.Default.SQLServerVerwenden = IstChecked;
            Properties.Settings.Default.Save();

            if (IstChecked && chkAccess.Checked)
            {
                chkAccess.Checked = false;

                txtSQLServer.Text = Properties.Settings.Default.SQLServerAdresse;

                txtSQLBenutzer.Text = Properties.Settings.Default.SQLBenutzer;

                txtSQLPasswort.Text = Properties.Settings.Default.SQLPasswort;
            }
        }

        /// <summary>
        /// Mirrors chkSQLServer_CheckedChanged: checking Access unchecks SQL Server and reloads the
        /// saved path. Setting txtDatenbank.Text also restarts the 2-second check timer. A missing
        /// file turns the box pink and opens the settings panel.
        /// </summary>
        private void chkAccess_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;  // wenn der Startvorgang läuft, vorher nichts suchen!

            bool IstChecked = chkAccess.Checked;
            Properties.Settings.Default.AccessVerwenden = IstChecked;
            Properties.Settings.Default.Save();

            if (chkAccess.Checked)
            {
                chkSQLServer.Checked = false;

                string DBName = Properties.Settings.Default.Datenbank;
                txtDatenbank.Text = DBName;
                if (File.Exists(DBName))
                {
                    txtDatenbank.BackColor = Color.LightGreen;
                }
                else
                {
                    txtDatenbank.BackColor = Color.LightPink;

                    // ... wenn die angegebene Datenbank (auch nicht gleich dem Default-Wert) nicht existiert, Einstellungen holen 
                    EinstellungenOeffnen();
                }
            }
        }

        /// <summary>
        /// Every keystroke is saved at once, so typing a 10-character address calls Save 10 times.
        /// </summary>
        private void txtSQLServer_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;  // wenn der Startvorgang läuft, vorher nichts suchen!

            Properties.Settings.Default.SQLServerAdresse = txtSQLServer.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Return, Down and F2 start the search through the button, so its three-character rule and
        /// disabled state apply here too. Any other key, F4 included, empties the list items but
        /// keeps the columns; F4 also clears the search text.
        /// </summary>
        private void txtSuchText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down || e.KeyCode == Keys.F2)
            {
                if (cmdSucheStarten.Enabled)
                {
                    cmdSucheStarten.PerformClick();
                }
            }
            else
            {
                if (e.KeyCode == Keys.F4)
                {
                    txtSuchText.Text = "";
                    txtSuchText.Focus();
                }

                lvwListe.Items.Clear();
            }
        }

        private void txtSuchText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;        //  kein Windows-Signalton bei Enter!
            }
        }

        /// <summary>
        /// Like the server address, the user and the password are written to the settings on every
        /// change.
        /// </summary>
        private void txtSQLBenutzer_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;  // wenn der Startvorgang läuft, vorher nichts suchen!

            Properties.Settings.Default.SQLBenutzer = txtSQLBenutzer.Text;
            Properties.Settings.Default.Save();
        }

        private void txtSQLPasswort_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;  // wenn der Startvorgang läuft, vorher nichts suchen!

            Properties.Settings.Default.SQLPasswort = txtSQLPasswort.Text;
            Properties.Settings.Default.Save();
        }

        private void chkIntegrierteSicherheit_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;   // wenn der Startvorgang läuft, vorher nichts suchen!
            bool IstChecked = chkIntegrierteSicherheit.Checked;
            Properties.Settings.Default.IntegrierteSicherheit = IstChecked;
            Properties.Settings.Default.Save();
        }

        private void lvwListe_MouseUp(object sender, MouseEventArgs e)
        {
            // ... hier reagierenn auf Rechtsklick wird zurückgestellt
            if (e.Button != MouseButtons.Right) return;
            if (lvwListe.SelectedItems.Count == 0) return;
        }

        private void AlleOptionenAbwaehlen()
        {
            cmdEmail.Enabled = false;
            cmdNotizen.Enabled = false;
        }

        /// <summary>
        /// Reached only with exactly one selected row. Mail needs a non-empty EMail column, while
        /// notes only need the row ID, so that button is always enabled.
        /// </summary>
        private void OptionenNachAuswahlSchalten()
        {
            cmdEmail.Enabled = false;
            string EMail = lvwListe.SelectedItems[0].SubItems[4].Text;

            if (EMail.Length > 0)
            {
                cmdEmail.Enabled = true;
            }
            cmdNotizen.Enabled = true;
        }

        /// <summary>
        /// With more than one row selected, neither branch runs and both buttons keep their state.
        /// </summary>
        private void lvwListe_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (lvwListe.SelectedItems.Count == 0)
            {
                AlleOptionenAbwaehlen();
            }
            else if (lvwListe.SelectedItems.Count == 1)
            {
                // ... bei einer ausgesuchten Person; Ein-/ausschalten der E-Mail- und Notizen-Buttons
                OptionenNachAuswahlSchalten();
            }
        }

        /// <summary>
        /// Reads SubItems[4] of the first selected row, the e-mail column that both the database
        /// search and PostfachAntwortAuswerten place there.
        /// </summary>
        private void cmdEmail_Click(object sender, EventArgs e)
        {
            if (lvwListe.Items.Count == 0) return;

            // ... E-Mail-Fenster für die ausgewählte Person öffnen
            string EMail = lvwListe.SelectedItems[0].SubItems[4].Text;
            string Betreff = "";
            string Inhalt = "";
            Process.Start(string.Format("mailto:{0}?subject={1}&body={2}", EMail, Betreff, Inhalt));
        }

        /// <summary>
        /// The button is off while the launch runs and on again at the end, also when the program
        /// file is missing.
        /// </summary>
        private void cmdNotizen_Click(object sender, EventArgs e)
        {
            cmdNotizen.Enabled = false;
            if (lvwListe.Items.Count == 0) return;

            // Eindeutige Identität der Person an die neue Anwendung übergeben
            string Argument = lvwListe.SelectedItems[0].SubItems[0].Text;

            // ... Suchen der zusätzlichen Anwendung
            string meinOrdner = MeinOrdner.OrdnerDerAnwendung();
            string progName = "";
            // When this returns true, the notes program is taken from a fixed build path instead
            // of the application folder.
            bool Rechner = IstProgRechner.ProgrammierOberflaeche();
            // .. wenn das Programm im Programmierumfeld gestartet wurde ... 

            if (Rechner)
            {
                // .. wenn die neue Datei selbst übersetzt wurde
                progName = @"C:\vs\PersonenNotizen\bin\Debug\PersonenNotizen.exe";
            }
            else
            {
                progName = meinOrdner + @"\PersonenNotizen.exe";
            }

            // ... Wenn auch die neue Datei am Standort vorhanden ist, dann wird diese aufgerufen
            bool existiert = File.Exists(progName);
            // ID '17' with KontaktDBName set becomes: 17 "C:\Daten\Kontakt.mdb". KontaktDBName is
            // set only by an Access search, so after SQL Server searches alone only the ID is
            // passed.
            if (existiert)
            {
                // ... als Argument wird noch die Datenbank übergeben
                // ... in Anführungszeichen, damit ein Pfad mit Leerzeichen ein Argument bleibt
                if (KontaktDBName != "") Argument = Argument + " \"" + KontaktDBName + "\"";
                // With UseShellExecute false the file is started directly as an executable.
                // Disposing the Process object releases its handle while the started program keeps
                // running.
                using (Process neu = new Process())
                {
                    neu.StartInfo.FileName = progName;
                    neu.StartInfo.Arguments = Argument;
                    neu.StartInfo.UseShellExecute = false;
                    neu.StartInfo.RedirectStandardOutput = false;
                    neu.Start();
                }
            }
            cmdNotizen.Enabled = true;
        }

        private void SituationAnpassen()
        {
            if (txtDatenbank.Text != "")
            {
                string path = txtDatenbank.Text;
                bool existiert = File.Exists(path);
                if (existiert)
                {
                    return;
                }
            }

            if (txtSQLServer.Text != "")
            {
                // ... es wurde ein Text eingegeben (oder steht schon darin)
                string Verzeichnis = txtSQLServer.Text;

                bool existiert = File.Exists(Verzeichnis);
                if (existiert) return;
            }
        }

        /// <summary>
        /// txtPostfach takes at most 9 characters, and the number is saved and checked only when it
        /// is complete or empty: '1007-004' (8 characters) is ignored, while '1007-0045' (9
        /// characters) is saved and recoloured.
        /// </summary>
        private void txtPostfach_TextChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;  // wenn der Startvorgang läuft, vorher nichts suchen!
            if (txtPostfach.Text.Length > 0 && txtPostfach.Text.Length < 9) return;

            Properties.Settings.Default.Postfach = txtPostfach.Text;
            Properties.Settings.Default.Save();
            PostfachHintergrundFaerben();
        }

        private void chkPostfachVerwenden_CheckedChanged(object sender, EventArgs e)
        {
            if (StartVorgang) return;  // wenn der Startvorgang läuft, vorher nichts suchen!

            bool IstChecked = chkPostfachVerwenden.Checked;
            Properties.Settings.Default.PostfachVerwenden = IstChecked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Runs a reachability check on each call, so every complete mailbox number triggers a
        /// network query. Green means reachable, red means not.
        /// </summary>
        private void PostfachHintergrundFaerben()
        {
            bool erreicht = ErreichePostfach.PostfachExistiert(txtPostfach.Text, "", false, 0, false, "ftp.belbedex.example");

            if (erreicht)
            {
                txtPostfach.BackColor = Color.LightGreen;
            }
            else
            {
                txtPostfach.BackColor = Color.IndianRed;
            }
        }

        /// <summary>
        /// Writes the search text as key Text in section Suche, stores it as Suche.ini in the temp
        /// folder, uploads it, and returns whether the upload succeeded. SucheAusfuehren starts
        /// polling only on true.
        /// </summary>
        private bool SchickeSucheInsPostfach()
        {
            // ... die Suchanfrage als INI-Text in eine Datei schreiben und ins Postfach laden
            WelriVel.IniDateiBearbeiten Anfrage = new WelriVel.IniDateiBearbeiten();
            string Inhalt = Anfrage.INISpeichern("", "Suche", "Text", txtSuchText.Text);
            string Dateiname = Path.Combine(Path.GetTempPath(), "Suche.ini");
            neueDatei.TextDateiSchreiben(Dateiname, Inhalt);

            return ErreichePostfach.DateiInsPostfachLaden(txtPostfach.Text, Dateiname, false, 0, false, "ftp.belbedex.example");
        }

        /// <summary>
        /// Stopping the timer first and restarting it only on an empty answer makes polling repeat
        /// every 5 seconds until one non-empty answer is read; then it ends.
        /// </summary>
        private void tmrPostfachAntwort_Tick(object sender, EventArgs e)
        {
            tmrPostfachAntwort.Enabled = false;

            string GanzeAntwort = PostfachAntwortHolen();

            if (GanzeAntwort != "")
            {
                PostfachAntwortAuswerten(GanzeAntwort);
            }
            else
            {
                tmrPostfachAntwort.Enabled = true;
            }
        }

        private string PostfachAntwortHolen()
        {
            return AusDemPostfachHolen();
        }

        /// <summary>
        /// Fetches Antwort.ini from the mailbox and deletes it there; "" while there is none.
        /// The server and login follow the same rule as BradaVan.Verbindung.
        /// </summary>
        private string AusDemPostfachHolen()
        {
            // Three fixed mailbox numbers are served by a second server with its own login, and
            // every other number uses the first server.
            string Server = "ftp.belbedex.example";
            NetworkCredential Anmeldung = new NetworkCredential("<FTP_USER>", "<FTP_PASSWORD>");
            // ... diese drei Kundennummern liegen auf dem zweiten Server
            if (txtPostfach.Text == "1007-0045" || txtPostfach.Text == "0506-0001" || txtPostfach.Text == "1512-2103")
            {
                Server = "ftp2.postfach.example";
                Anmeldung = new NetworkCredential("<FTP_USER_2>", "<FTP_PASSWORD_2>");
            }
            string Ort = "ftp://" + Server + "/Postfach/" + txtPostfach.Text + "/Antwort.ini";
            string Antwort = "";
            try
            {
                // Downloads Antwort.ini, decoded with Windows code page 1252, then deletes it so
                // the next poll does not read the same answer again.
                FtpWebRequest holen = (FtpWebRequest)WebRequest.Create(Ort);
                holen.Credentials = Anmeldung;
                holen.Method = WebRequestMethods.Ftp.DownloadFile;
                using (WebResponse response = holen.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.GetEncoding(1252)))
                {
                    Antwort = reader.ReadToEnd();
                }

                // ... die abgeholte Antwort im Postfach löschen
                FtpWebRequest loeschen = (FtpWebRequest)WebRequest.Create(Ort);
                loeschen.Credentials = Anmeldung;
                loeschen.Method = WebRequestMethods.Ftp.DeleteFile;
                loeschen.GetResponse().Close();
            }
            catch (WebException)
            {
            }
            // Any WebException, such as one raised while Antwort.ini does not exist yet, leaves
            // Antwort as read so far: empty when the download failed, the full content when only
            // the delete failed.
            return Antwort;
        }

        /// <summary>
        /// The answer is INI text: [Antwort] with Anzahl, then one section [1] to [Anzahl] per
        /// person. The list gets the same columns as the database search.
        /// </summary>
        private void PostfachAntwortAuswerten(string GanzeAntwort)
        {
            // Anzahl defaults to '0', so an answer without it yields an empty list. With Anzahl=2,
            // sections [1] and [2] become two rows. A non-numeric Anzahl makes int.Parse throw a
            // FormatException.
            WelriVel.IniDateiBearbeiten Antwort = new WelriVel.IniDateiBearbeiten();
            int Anzahl = int.Parse(Antwort.INIStringHolen(GanzeAntwort, "Antwort", "Anzahl", "0"));

            ListeVorbereiten();
            for (int i = 1; i <= Anzahl; i++)
            {
                string Kapitel = i.ToString();
                // Adding Telefon before EMail keeps SubItems[4] as the e-mail column, as in the
                // database search.
                ListViewItem neu = new ListViewItem(Antwort.INIStringHolen(GanzeAntwort, Kapitel, "ID"));
                neu.SubItems.Add(Antwort.INIStringHolen(GanzeAntwort, Kapitel, "Namen"));
                neu.SubItems.Add(Antwort.INIStringHolen(GanzeAntwort, Kapitel, "Adresse"));
                neu.SubItems.Add(Antwort.INIStringHolen(GanzeAntwort, Kapitel, "Telefon"));
                neu.SubItems.Add(Antwort.INIStringHolen(GanzeAntwort, Kapitel, "EMail"));
                lvwListe.Items.Add(neu);
            }

            // ... wenn genau 1 Eintrag gefunden wird, wird dieser aktiviert
            if (lvwListe.Items.Count == 1) lvwListe.Items[0].Selected = true;
        }

        // ... zeigt den Text für die angegebenen Sekunden in lblMeldungen
        private void StatusAusgabe(string Text, short Sekunden)
        {
            // Each call makes its own one-shot timer: the first tick disposes it. The label is
            // hidden only if it still shows this call's text; 5 seconds gives an interval of 5000
            // ms.
            lblMeldungen.Text = Text;
            lblMeldungen.Visible = true;

            Timer Anzeigedauer = new Timer();
            Anzeigedauer.Interval = Sekunden * 1000;
            Anzeigedauer.Tick += (sender, e) =>
            {
                Anzeigedauer.Dispose();
                // ... eine neuere Meldung bleibt stehen
                if (lblMeldungen.Text == Text) lblMeldungen.Visible = false;
            };
            Anzeigedauer.Start();
        }

        /// <summary>
        /// The timer stops itself, so each check runs once. Only an existing file is saved as the
        /// database path; a missing one only turns the box pink, and the last good path stays
        /// saved.
        /// </summary>
        private void tmrDatenbankEingabe_Tick(object sender, EventArgs e)
        {
            tmrDatenbankEingabe.Enabled = false;
            if (File.Exists(txtDatenbank.Text))
            {
                txtDatenbank.BackColor = Color.LightGreen;
                Properties.Settings.Default.Datenbank = txtDatenbank.Text;
                Properties.Settings.Default.Save();
            }
            else
            {
                txtDatenbank.BackColor = Color.LightPink;
            }
        }

        /// <summary>
        /// Disables the list, the search box and the three buttons while the input line is shown.
        /// EingabeZeileAusblenden, reached by Escape, enables all of them again.
        /// </summary>
        private void EingabeZeileEinblenden()
        {
            lvwListe.Enabled = false;
            txtSuchText.Enabled = false;
            cmdEmail.Enabled = false;
            cmdNotizen.Enabled = false;
            cmdSucheStarten.Enabled = false;

            DaltaLix.ListviewFunktionen listenfunktionen = new DaltaLix.ListviewFunktionen();
            listenfunktionen.TextEingabeAufListviewEinblenden(txtEingabe, lvwListe, 2, "", 0, 0, "", 0, 0, false);
        }

        private void EingabeZeileAusblenden()
        {
            txtEingabe.Visible = false; txtEingabe.Enabled = false;
            cmdSucheStarten.Enabled = true;
            cmdNotizen.Enabled = true;
            cmdEmail.Enabled = true;
            txtSuchText.Enabled = true;
            lvwListe.Enabled = true;
        }

        /// <summary>
        /// Each of the four values is compared with the saved one, and a single Save writes all
        /// four only if at least one differs.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ... die gespeicherte Position und Größe des Formulars wird bei Änderungen angepasst

            bool SindEinstellungenGeaendert = false;
            if (Properties.Settings.Default.links != this.Left) SindEinstellungenGeaendert = true;
            if (Properties.Settings.Default.oben != this.Top) SindEinstellungenGeaendert = true;
            if (Properties.Settings.Default.breit != this.Width) SindEinstellungenGeaendert = true;
            if (Properties.Settings.Default.hoch != this.Height) SindEinstellungenGeaendert = true;

            // ... Werte, die ausgegeben wurden, müssen gleich sein, sonst wird neue Situation abgespeichert
            // ... ein minimiertes Fenster liegt außerhalb des Bildschirms, seine Lage wird nicht gespeichert
            if (SindEinstellungenGeaendert && this.WindowState != FormWindowState.Minimized)
            {
                Properties.Settings.Default.links = this.Left;
                Properties.Settings.Default.oben = this.Top;
                Properties.Settings.Default.breit = this.Width;
                Properties.Settings.Default.hoch = this.Height;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Below MinBreite nothing is adjusted. With lvwListe.Left = 4, Zusatz is 3.5 × 8 = 28, so
        /// a form 946 wide gives a list 918 wide. The columns share 918 − 20 = 898 as 224, 314, 179
        /// and 179 by integer division; the ID column keeps its width, and the guard skips the
        /// columns until the first search has built them.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (this.Width >= Global.MinBreite)
            {
                decimal Prozent = 3.5M;
                Prozent *= (lvwListe.Left * 2);
                int Zusatz = (int)Prozent;
                lvwListe.Width = this.Width - Zusatz;

                if (lvwListe.Columns.Count > 2)
                {
                    int Abstand = 20;       // .. für den Rand rechts abzuziehen
                    lvwListe.Columns[1].Width = (lvwListe.Width - Abstand) * 25 / 100;
                    lvwListe.Columns[2].Width = (lvwListe.Width - Abstand) * 35 / 100;
                    lvwListe.Columns[3].Width = (lvwListe.Width - Abstand) * 20 / 100;
                    lvwListe.Columns[4].Width = (lvwListe.Width - Abstand) * 20 / 100;
                }
            }
        }
    }
}
