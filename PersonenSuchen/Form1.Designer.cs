namespace PersonenSuchen
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label1 = new System.Windows.Forms.Label();
            this.txtSuchText = new System.Windows.Forms.TextBox();
            this.cmdSucheStarten = new System.Windows.Forms.Button();
            this.lvwListe = new System.Windows.Forms.ListView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblEinstellungen = new System.Windows.Forms.Label();
            this.frmEinstellungen = new System.Windows.Forms.Panel();
            this.txtPostfach = new System.Windows.Forms.TextBox();
            this.chkPostfachVerwenden = new System.Windows.Forms.CheckBox();
            this.chkIntegrierteSicherheit = new System.Windows.Forms.CheckBox();
            this.txtSQLPasswort = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSQLBenutzer = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.txtSQLServer = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkAccess = new System.Windows.Forms.CheckBox();
            this.chkSQLServer = new System.Windows.Forms.CheckBox();
            this.txtDatenbank = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmdEmail = new System.Windows.Forms.Button();
            this.cmdNotizen = new System.Windows.Forms.Button();
            this.tmrPostfachAntwort = new System.Windows.Forms.Timer(this.components);
            this.lblMeldungen = new System.Windows.Forms.Label();
            this.tmrDatenbankEingabe = new System.Windows.Forms.Timer(this.components);
            this.txtEingabe = new System.Windows.Forms.TextBox();
            this.frmEinstellungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Suche &nach:";
            // 
            // txtSuchText
            // 
            this.txtSuchText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSuchText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSuchText.Location = new System.Drawing.Point(110, 12);
            this.txtSuchText.Name = "txtSuchText";
            this.txtSuchText.Size = new System.Drawing.Size(664, 27);
            this.txtSuchText.TabIndex = 1;
            this.txtSuchText.TextChanged += new System.EventHandler(this.txtSuchText_TextChanged);
            this.txtSuchText.Enter += new System.EventHandler(this.txtSuchText_Enter);
            this.txtSuchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSuchText_KeyDown);
            this.txtSuchText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSuchText_KeyPress);
            // 
            // cmdSucheStarten
            // 
            this.cmdSucheStarten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSucheStarten.Enabled = false;
            this.cmdSucheStarten.Image = global::PersonenSuchen.Properties.Resources._636I243;
            this.cmdSucheStarten.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSucheStarten.Location = new System.Drawing.Point(785, 27);
            this.cmdSucheStarten.Name = "cmdSucheStarten";
            this.cmdSucheStarten.Size = new System.Drawing.Size(138, 62);
            this.cmdSucheStarten.TabIndex = 2;
            this.cmdSucheStarten.Text = "&Suche starten";
            this.cmdSucheStarten.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSucheStarten.UseVisualStyleBackColor = true;
            this.cmdSucheStarten.Visible = false;
            this.cmdSucheStarten.Click += new System.EventHandler(this.cmdSucheStarten_Click);
            // 
            // lvwListe
            // 
            this.lvwListe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvwListe.HideSelection = false;
            this.lvwListe.Location = new System.Drawing.Point(4, 105);
            this.lvwListe.Name = "lvwListe";
            this.lvwListe.Size = new System.Drawing.Size(919, 260);
            this.lvwListe.TabIndex = 3;
            this.lvwListe.UseCompatibleStateImageBehavior = false;
            this.lvwListe.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvwListe_ItemSelectionChanged);
            this.lvwListe.DoubleClick += new System.EventHandler(this.lvwListe_DoubleClick);
            this.lvwListe.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwListe_MouseDoubleClick);
            this.lvwListe.MouseEnter += new System.EventHandler(this.lvwListe_MouseEnter);
            this.lvwListe.MouseLeave += new System.EventHandler(this.lvwListe_MouseLeave);
            this.lvwListe.MouseHover += new System.EventHandler(this.lvwListe_MouseHover);
            this.lvwListe.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvwListe_MouseUp);
            // 
            // lblEinstellungen
            // 
            this.lblEinstellungen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEinstellungen.AutoSize = true;
            this.lblEinstellungen.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEinstellungen.ForeColor = System.Drawing.Color.White;
            this.lblEinstellungen.Location = new System.Drawing.Point(887, -11);
            this.lblEinstellungen.Name = "lblEinstellungen";
            this.lblEinstellungen.Size = new System.Drawing.Size(36, 25);
            this.lblEinstellungen.TabIndex = 5;
            this.lblEinstellungen.Text = "...";
            this.lblEinstellungen.Click += new System.EventHandler(this.lblEinstellungen_Click);
            this.lblEinstellungen.DoubleClick += new System.EventHandler(this.lblEinstellungen_DoubleClick);
            this.lblEinstellungen.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblEinstellungen_MouseClick);
            this.lblEinstellungen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblEinstellungen_MouseDoubleClick);
            this.lblEinstellungen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblEinstellungen_MouseUp);
            // 
            // frmEinstellungen
            // 
            this.frmEinstellungen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.frmEinstellungen.Controls.Add(this.txtPostfach);
            this.frmEinstellungen.Controls.Add(this.chkPostfachVerwenden);
            this.frmEinstellungen.Controls.Add(this.chkIntegrierteSicherheit);
            this.frmEinstellungen.Controls.Add(this.txtSQLPasswort);
            this.frmEinstellungen.Controls.Add(this.label6);
            this.frmEinstellungen.Controls.Add(this.txtSQLBenutzer);
            this.frmEinstellungen.Controls.Add(this.label5);
            this.frmEinstellungen.Controls.Add(this.label4);
            this.frmEinstellungen.Controls.Add(this.lblVersion);
            this.frmEinstellungen.Controls.Add(this.txtSQLServer);
            this.frmEinstellungen.Controls.Add(this.label3);
            this.frmEinstellungen.Controls.Add(this.chkAccess);
            this.frmEinstellungen.Controls.Add(this.chkSQLServer);
            this.frmEinstellungen.Controls.Add(this.txtDatenbank);
            this.frmEinstellungen.Controls.Add(this.label2);
            this.frmEinstellungen.Location = new System.Drawing.Point(465, 105);
            this.frmEinstellungen.Name = "frmEinstellungen";
            this.frmEinstellungen.Size = new System.Drawing.Size(453, 251);
            this.frmEinstellungen.TabIndex = 6;
            this.frmEinstellungen.Visible = false;
            // 
            // txtPostfach
            // 
            this.txtPostfach.Location = new System.Drawing.Point(200, 12);
            this.txtPostfach.MaxLength = 9;
            this.txtPostfach.Name = "txtPostfach";
            this.txtPostfach.Size = new System.Drawing.Size(102, 23);
            this.txtPostfach.TabIndex = 12;
            this.txtPostfach.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPostfach.TextChanged += new System.EventHandler(this.txtPostfach_TextChanged);
            // 
            // chkPostfachVerwenden
            // 
            this.chkPostfachVerwenden.AutoSize = true;
            this.chkPostfachVerwenden.Location = new System.Drawing.Point(17, 12);
            this.chkPostfachVerwenden.Name = "chkPostfachVerwenden";
            this.chkPostfachVerwenden.Size = new System.Drawing.Size(161, 20);
            this.chkPostfachVerwenden.TabIndex = 11;
            this.chkPostfachVerwenden.Text = "Postfach verwenden";
            this.chkPostfachVerwenden.UseVisualStyleBackColor = true;
            this.chkPostfachVerwenden.CheckedChanged += new System.EventHandler(this.chkPostfachVerwenden_CheckedChanged);
            // 
            // chkIntegrierteSicherheit
            // 
            this.chkIntegrierteSicherheit.AutoSize = true;
            this.chkIntegrierteSicherheit.Location = new System.Drawing.Point(17, 148);
            this.chkIntegrierteSicherheit.Name = "chkIntegrierteSicherheit";
            this.chkIntegrierteSicherheit.Size = new System.Drawing.Size(336, 20);
            this.chkIntegrierteSicherheit.TabIndex = 6;
            this.chkIntegrierteSicherheit.Text = "Integrierte Sicherheit von Windows verwenden";
            this.chkIntegrierteSicherheit.UseVisualStyleBackColor = true;
            this.chkIntegrierteSicherheit.CheckedChanged += new System.EventHandler(this.chkIntegrierteSicherheit_CheckedChanged);
            // 
            // txtSQLPasswort
            // 
            this.txtSQLPasswort.Location = new System.Drawing.Point(330, 174);
            this.txtSQLPasswort.Name = "txtSQLPasswort";
            this.txtSQLPasswort.Size = new System.Drawing.Size(106, 23);
            this.txtSQLPasswort.TabIndex = 10;
            this.txtSQLPasswort.TextChanged += new System.EventHandler(this.txtSQLPasswort_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(250, 177);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 16);
            this.label6.TabIndex = 9;
            this.label6.Text = "Passwort:";
            // 
            // txtSQLBenutzer
            // 
            this.txtSQLBenutzer.Location = new System.Drawing.Point(135, 174);
            this.txtSQLBenutzer.Name = "txtSQLBenutzer";
            this.txtSQLBenutzer.Size = new System.Drawing.Size(109, 23);
            this.txtSQLBenutzer.TabIndex = 8;
            this.txtSQLBenutzer.TextChanged += new System.EventHandler(this.txtSQLBenutzer_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(14, 177);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(106, 16);
            this.label5.TabIndex = 7;
            this.label5.Text = "Benutzername:";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(-3, 207);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(456, 22);
            this.label4.TabIndex = 8;
            this.label4.Text = "Programmiert von belbedex.example";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblVersion.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.Black;
            this.lblVersion.Location = new System.Drawing.Point(0, 229);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(453, 20);
            this.lblVersion.TabIndex = 7;
            this.lblVersion.Text = "lblVersion";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSQLServer
            // 
            this.txtSQLServer.Location = new System.Drawing.Point(135, 119);
            this.txtSQLServer.Name = "txtSQLServer";
            this.txtSQLServer.Size = new System.Drawing.Size(301, 23);
            this.txtSQLServer.TabIndex = 5;
            this.txtSQLServer.TextChanged += new System.EventHandler(this.txtSQLServer_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(14, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Server-Adresse:";
            // 
            // chkAccess
            // 
            this.chkAccess.AutoSize = true;
            this.chkAccess.Location = new System.Drawing.Point(17, 38);
            this.chkAccess.Name = "chkAccess";
            this.chkAccess.Size = new System.Drawing.Size(227, 20);
            this.chkAccess.TabIndex = 0;
            this.chkAccess.Text = "Access-Datenbank verwenden";
            this.chkAccess.UseVisualStyleBackColor = true;
            this.chkAccess.CheckedChanged += new System.EventHandler(this.chkAccess_CheckedChanged);
            // 
            // chkSQLServer
            // 
            this.chkSQLServer.AutoSize = true;
            this.chkSQLServer.Location = new System.Drawing.Point(17, 93);
            this.chkSQLServer.Name = "chkSQLServer";
            this.chkSQLServer.Size = new System.Drawing.Size(178, 20);
            this.chkSQLServer.TabIndex = 3;
            this.chkSQLServer.Text = "SQL-Server verwenden";
            this.chkSQLServer.UseVisualStyleBackColor = true;
            this.chkSQLServer.CheckedChanged += new System.EventHandler(this.chkSQLServer_CheckedChanged);
            // 
            // txtDatenbank
            // 
            this.txtDatenbank.Location = new System.Drawing.Point(103, 64);
            this.txtDatenbank.Name = "txtDatenbank";
            this.txtDatenbank.Size = new System.Drawing.Size(333, 23);
            this.txtDatenbank.TabIndex = 2;
            this.txtDatenbank.TextChanged += new System.EventHandler(this.txtDatenbank_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(14, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Datenbank:";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // cmdEmail
            // 
            this.cmdEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEmail.Enabled = false;
            this.cmdEmail.Image = ((System.Drawing.Image)(resources.GetObject("cmdEmail.Image")));
            this.cmdEmail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdEmail.Location = new System.Drawing.Point(631, 45);
            this.cmdEmail.Name = "cmdEmail";
            this.cmdEmail.Size = new System.Drawing.Size(143, 52);
            this.cmdEmail.TabIndex = 7;
            this.cmdEmail.Text = "sende E-&Mail";
            this.cmdEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdEmail.UseVisualStyleBackColor = true;
            this.cmdEmail.Click += new System.EventHandler(this.cmdEmail_Click);
            // 
            // cmdNotizen
            // 
            this.cmdNotizen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdNotizen.Enabled = false;
            this.cmdNotizen.Image = ((System.Drawing.Image)(resources.GetObject("cmdNotizen.Image")));
            this.cmdNotizen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdNotizen.Location = new System.Drawing.Point(482, 45);
            this.cmdNotizen.Name = "cmdNotizen";
            this.cmdNotizen.Size = new System.Drawing.Size(143, 52);
            this.cmdNotizen.TabIndex = 8;
            this.cmdNotizen.Text = "schrei&be Notiz";
            this.cmdNotizen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdNotizen.UseVisualStyleBackColor = true;
            this.cmdNotizen.Click += new System.EventHandler(this.cmdNotizen_Click);
            // 
            // tmrPostfachAntwort
            // 
            this.tmrPostfachAntwort.Tick += new System.EventHandler(this.tmrPostfachAntwort_Tick);
            // 
            // lblMeldungen
            // 
            this.lblMeldungen.AutoSize = true;
            this.lblMeldungen.BackColor = System.Drawing.Color.White;
            this.lblMeldungen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMeldungen.Location = new System.Drawing.Point(4, 79);
            this.lblMeldungen.Name = "lblMeldungen";
            this.lblMeldungen.Size = new System.Drawing.Size(93, 18);
            this.lblMeldungen.TabIndex = 9;
            this.lblMeldungen.Text = "lblMeldungen";
            this.lblMeldungen.Visible = false;
            // 
            // tmrDatenbankEingabe
            // 
            this.tmrDatenbankEingabe.Interval = 2000;
            this.tmrDatenbankEingabe.Tick += new System.EventHandler(this.tmrDatenbankEingabe_Tick);
            // 
            // txtEingabe
            // 
            this.txtEingabe.BackColor = System.Drawing.Color.Yellow;
            this.txtEingabe.Location = new System.Drawing.Point(4, 53);
            this.txtEingabe.MaxLength = 99;
            this.txtEingabe.Name = "txtEingabe";
            this.txtEingabe.Size = new System.Drawing.Size(93, 23);
            this.txtEingabe.TabIndex = 13;
            this.txtEingabe.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEingabe.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(930, 368);
            this.Controls.Add(this.txtEingabe);
            this.Controls.Add(this.lblMeldungen);
            this.Controls.Add(this.frmEinstellungen);
            this.Controls.Add(this.cmdNotizen);
            this.Controls.Add(this.cmdEmail);
            this.Controls.Add(this.lblEinstellungen);
            this.Controls.Add(this.lvwListe);
            this.Controls.Add(this.cmdSucheStarten);
            this.Controls.Add(this.txtSuchText);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "Personen suchen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.frmEinstellungen.ResumeLayout(false);
            this.frmEinstellungen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSuchText;
        private System.Windows.Forms.Button cmdSucheStarten;
        private System.Windows.Forms.ListView lvwListe;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblEinstellungen;
        private System.Windows.Forms.Panel frmEinstellungen;
        private System.Windows.Forms.TextBox txtDatenbank;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkSQLServer;
        private System.Windows.Forms.TextBox txtSQLServer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkAccess;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSQLPasswort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSQLBenutzer;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkIntegrierteSicherheit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Button cmdEmail;
        private System.Windows.Forms.Button cmdNotizen;
        private System.Windows.Forms.TextBox txtPostfach;
        private System.Windows.Forms.CheckBox chkPostfachVerwenden;
        private System.Windows.Forms.Timer tmrPostfachAntwort;
        private System.Windows.Forms.Label lblMeldungen;
        private System.Windows.Forms.Timer tmrDatenbankEingabe;
        private System.Windows.Forms.TextBox txtEingabe;
    }
}
