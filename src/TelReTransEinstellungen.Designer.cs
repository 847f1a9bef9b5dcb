namespace TelReTrans
{
    partial class TelReTransEinstellungen
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Veraltete Teile des verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelReTransEinstellungen));
            this.lblUafiPfad = new System.Windows.Forms.Label();
            this.lblDatenPfad = new System.Windows.Forms.Label();
            this.tbUafiPfad = new System.Windows.Forms.TextBox();
            this.tbDatenPfad = new System.Windows.Forms.TextBox();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.lblTitel = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tbBrimedorPfad = new System.Windows.Forms.TextBox();
            this.lblBrimedorPfad = new System.Windows.Forms.Label();
            this.btnBrimedorPfadSuchen = new System.Windows.Forms.Button();
            this.btnDatenExplorer = new System.Windows.Forms.Button();
            this.btnUAFIExplorer = new System.Windows.Forms.Button();
            this.btnBRIMEDORExplorer = new System.Windows.Forms.Button();
            this.tbcEinstellungen = new System.Windows.Forms.TabControl();
            this.tpPfade = new System.Windows.Forms.TabPage();
            this.tpVerbindung = new System.Windows.Forms.TabPage();
            this.gbVerbindungsArt = new System.Windows.Forms.GroupBox();
            this.rbModem = new System.Windows.Forms.RadioButton();
            this.rbTcpIp = new System.Windows.Forms.RadioButton();
            this.rbIsdn = new System.Windows.Forms.RadioButton();
            this.btnVerbindungTest = new System.Windows.Forms.Button();
            this.tpAllgemein = new System.Windows.Forms.TabPage();
            this.chb_NachUpdateSuchen = new System.Windows.Forms.CheckBox();
            this.tbcEinstellungen.SuspendLayout();
            this.tpPfade.SuspendLayout();
            this.tpVerbindung.SuspendLayout();
            this.gbVerbindungsArt.SuspendLayout();
            this.tpAllgemein.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUafiPfad
            // 
            this.lblUafiPfad.AutoSize = true;
            this.lblUafiPfad.Location = new System.Drawing.Point(7, 22);
            this.lblUafiPfad.Name = "lblUafiPfad";
            this.lblUafiPfad.Size = new System.Drawing.Size(59, 13);
            this.lblUafiPfad.TabIndex = 0;
            this.lblUafiPfad.Text = "UAFI Pfad:";
            // 
            // lblDatenPfad
            // 
            this.lblDatenPfad.AutoSize = true;
            this.lblDatenPfad.Location = new System.Drawing.Point(7, 69);
            this.lblDatenPfad.Name = "lblDatenPfad";
            this.lblDatenPfad.Size = new System.Drawing.Size(60, 13);
            this.lblDatenPfad.TabIndex = 1;
            this.lblDatenPfad.Text = "Datenpfad:";
            // 
            // tbUafiPfad
            // 
            this.tbUafiPfad.BackColor = System.Drawing.SystemColors.Window;
            this.tbUafiPfad.Location = new System.Drawing.Point(73, 19);
            this.tbUafiPfad.Name = "tbUafiPfad";
            this.tbUafiPfad.ReadOnly = true;
            this.tbUafiPfad.Size = new System.Drawing.Size(368, 20);
            this.tbUafiPfad.TabIndex = 2;
            // 
            // tbDatenPfad
            // 
            this.tbDatenPfad.BackColor = System.Drawing.SystemColors.Window;
            this.tbDatenPfad.Location = new System.Drawing.Point(73, 66);
            this.tbDatenPfad.Name = "tbDatenPfad";
            this.tbDatenPfad.ReadOnly = true;
            this.tbDatenPfad.Size = new System.Drawing.Size(368, 20);
            this.tbDatenPfad.TabIndex = 3;
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSpeichern.Image = global::TelReTrans.Properties.Resources.Bestaetigen;
            this.btnSpeichern.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSpeichern.Location = new System.Drawing.Point(18, 235);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(92, 38);
            this.btnSpeichern.TabIndex = 5;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Image = global::TelReTrans.Properties.Resources.Abbrechen;
            this.btnAbbrechen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAbbrechen.Location = new System.Drawing.Point(116, 235);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(91, 38);
            this.btnAbbrechen.TabIndex = 6;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // lblTitel
            // 
            this.lblTitel.AutoSize = true;
            this.lblTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitel.Location = new System.Drawing.Point(13, 13);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(155, 25);
            this.lblTitel.TabIndex = 7;
            this.lblTitel.Text = "Einstellungen";
            // 
            // tbBrimedorPfad
            // 
            this.tbBrimedorPfad.BackColor = System.Drawing.SystemColors.Window;
            this.tbBrimedorPfad.Location = new System.Drawing.Point(73, 113);
            this.tbBrimedorPfad.Name = "tbBrimedorPfad";
            this.tbBrimedorPfad.ReadOnly = true;
            this.tbBrimedorPfad.Size = new System.Drawing.Size(368, 20);
            this.tbBrimedorPfad.TabIndex = 8;
            // 
            // lblBrimedorPfad
            // 
            this.lblBrimedorPfad.AutoSize = true;
            this.lblBrimedorPfad.Location = new System.Drawing.Point(6, 116);
            this.lblBrimedorPfad.Name = "lblBrimedorPfad";
            this.lblBrimedorPfad.Size = new System.Drawing.Size(65, 13);
            this.lblBrimedorPfad.TabIndex = 9;
            this.lblBrimedorPfad.Text = "BRIMEDOR Pfad:";
            // 
            // btnBrimedorPfadSuchen
            // 
            this.btnBrimedorPfadSuchen.Image = global::TelReTrans.Properties.Resources.AutoList;
            this.btnBrimedorPfadSuchen.Location = new System.Drawing.Point(447, 102);
            this.btnBrimedorPfadSuchen.Name = "btnBrimedorPfadSuchen";
            this.btnBrimedorPfadSuchen.Size = new System.Drawing.Size(40, 41);
            this.btnBrimedorPfadSuchen.TabIndex = 10;
            this.btnBrimedorPfadSuchen.UseVisualStyleBackColor = true;
            this.btnBrimedorPfadSuchen.Click += new System.EventHandler(this.btnBrimedorPfadSuchen_Click);
            // 
            // btnDatenExplorer
            // 
            this.btnDatenExplorer.Font = new System.Drawing.Font("Comic Sans MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDatenExplorer.Location = new System.Drawing.Point(499, 55);
            this.btnDatenExplorer.Name = "btnDatenExplorer";
            this.btnDatenExplorer.Size = new System.Drawing.Size(40, 41);
            this.btnDatenExplorer.TabIndex = 11;
            this.btnDatenExplorer.Text = "E";
            this.btnDatenExplorer.UseVisualStyleBackColor = true;
            this.btnDatenExplorer.Click += new System.EventHandler(this.btnDatenExplorer_Click);
            // 
            // btnUAFIExplorer
            // 
            this.btnUAFIExplorer.Font = new System.Drawing.Font("Comic Sans MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUAFIExplorer.Location = new System.Drawing.Point(500, 8);
            this.btnUAFIExplorer.Name = "btnUAFIExplorer";
            this.btnUAFIExplorer.Size = new System.Drawing.Size(39, 41);
            this.btnUAFIExplorer.TabIndex = 12;
            this.btnUAFIExplorer.Text = "E";
            this.btnUAFIExplorer.UseVisualStyleBackColor = true;
            this.btnUAFIExplorer.Click += new System.EventHandler(this.btnUAFIExplorer_Click);
            // 
            // btnBRIMEDORExplorer
            // 
            this.btnBRIMEDORExplorer.Font = new System.Drawing.Font("Comic Sans MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBRIMEDORExplorer.Location = new System.Drawing.Point(499, 102);
            this.btnBRIMEDORExplorer.Name = "btnBRIMEDORExplorer";
            this.btnBRIMEDORExplorer.Size = new System.Drawing.Size(40, 41);
            this.btnBRIMEDORExplorer.TabIndex = 13;
            this.btnBRIMEDORExplorer.Text = "E";
            this.btnBRIMEDORExplorer.UseVisualStyleBackColor = true;
            this.btnBRIMEDORExplorer.Click += new System.EventHandler(this.btnBRIMEDORExplorer_Click);
            // 
            // tbcEinstellungen
            // 
            this.tbcEinstellungen.Controls.Add(this.tpPfade);
            this.tbcEinstellungen.Controls.Add(this.tpVerbindung);
            this.tbcEinstellungen.Controls.Add(this.tpAllgemein);
            this.tbcEinstellungen.Location = new System.Drawing.Point(12, 41);
            this.tbcEinstellungen.Name = "tbcEinstellungen";
            this.tbcEinstellungen.SelectedIndex = 0;
            this.tbcEinstellungen.Size = new System.Drawing.Size(576, 188);
            this.tbcEinstellungen.TabIndex = 14;
            // 
            // tpPfade
            // 
            this.tpPfade.BackColor = System.Drawing.SystemColors.Control;
            this.tpPfade.Controls.Add(this.lblBrimedorPfad);
            this.tpPfade.Controls.Add(this.btnBRIMEDORExplorer);
            this.tpPfade.Controls.Add(this.lblUafiPfad);
            this.tpPfade.Controls.Add(this.btnUAFIExplorer);
            this.tpPfade.Controls.Add(this.lblDatenPfad);
            this.tpPfade.Controls.Add(this.btnDatenExplorer);
            this.tpPfade.Controls.Add(this.tbUafiPfad);
            this.tpPfade.Controls.Add(this.btnBrimedorPfadSuchen);
            this.tpPfade.Controls.Add(this.tbDatenPfad);
            this.tpPfade.Controls.Add(this.tbBrimedorPfad);
            this.tpPfade.Location = new System.Drawing.Point(4, 22);
            this.tpPfade.Name = "tpPfade";
            this.tpPfade.Padding = new System.Windows.Forms.Padding(3);
            this.tpPfade.Size = new System.Drawing.Size(568, 162);
            this.tpPfade.TabIndex = 0;
            this.tpPfade.Text = "Pfade";
            // 
            // tpVerbindung
            // 
            this.tpVerbindung.BackColor = System.Drawing.SystemColors.Control;
            this.tpVerbindung.Controls.Add(this.gbVerbindungsArt);
            this.tpVerbindung.Controls.Add(this.btnVerbindungTest);
            this.tpVerbindung.Location = new System.Drawing.Point(4, 22);
            this.tpVerbindung.Name = "tpVerbindung";
            this.tpVerbindung.Padding = new System.Windows.Forms.Padding(3);
            this.tpVerbindung.Size = new System.Drawing.Size(568, 162);
            this.tpVerbindung.TabIndex = 5;
            this.tpVerbindung.Text = "Verbindung";
            // 
            // gbVerbindungsArt
            // 
            this.gbVerbindungsArt.Controls.Add(this.rbModem);
            this.gbVerbindungsArt.Controls.Add(this.rbTcpIp);
            this.gbVerbindungsArt.Controls.Add(this.rbIsdn);
            this.gbVerbindungsArt.Location = new System.Drawing.Point(3, 6);
            this.gbVerbindungsArt.Name = "gbVerbindungsArt";
            this.gbVerbindungsArt.Size = new System.Drawing.Size(100, 150);
            this.gbVerbindungsArt.TabIndex = 5;
            this.gbVerbindungsArt.TabStop = false;
            this.gbVerbindungsArt.Text = "Verbindungsart";
            // 
            // rbModem
            // 
            this.rbModem.AutoSize = true;
            this.rbModem.Enabled = false;
            this.rbModem.Location = new System.Drawing.Point(6, 72);
            this.rbModem.Name = "rbModem";
            this.rbModem.Size = new System.Drawing.Size(60, 17);
            this.rbModem.TabIndex = 3;
            this.rbModem.Text = "Modem";
            this.rbModem.UseVisualStyleBackColor = true;
            this.rbModem.CheckedChanged += new System.EventHandler(this.rbModem_CheckedChanged);
            // 
            // rbTcpIp
            // 
            this.rbTcpIp.AutoSize = true;
            this.rbTcpIp.Checked = true;
            this.rbTcpIp.Location = new System.Drawing.Point(6, 26);
            this.rbTcpIp.Name = "rbTcpIp";
            this.rbTcpIp.Size = new System.Drawing.Size(67, 17);
            this.rbTcpIp.TabIndex = 1;
            this.rbTcpIp.TabStop = true;
            this.rbTcpIp.Text = "TCP / IP";
            this.rbTcpIp.UseVisualStyleBackColor = true;
            this.rbTcpIp.CheckedChanged += new System.EventHandler(this.rbTcpIp_CheckedChanged);
            // 
            // rbIsdn
            // 
            this.rbIsdn.AutoSize = true;
            this.rbIsdn.Location = new System.Drawing.Point(6, 49);
            this.rbIsdn.Name = "rbIsdn";
            this.rbIsdn.Size = new System.Drawing.Size(51, 17);
            this.rbIsdn.TabIndex = 2;
            this.rbIsdn.Text = "ISDN";
            this.rbIsdn.UseVisualStyleBackColor = true;
            this.rbIsdn.CheckedChanged += new System.EventHandler(this.rbIsdn_CheckedChanged);
            // 
            // btnVerbindungTest
            // 
            this.btnVerbindungTest.Location = new System.Drawing.Point(438, 121);
            this.btnVerbindungTest.Name = "btnVerbindungTest";
            this.btnVerbindungTest.Size = new System.Drawing.Size(124, 35);
            this.btnVerbindungTest.TabIndex = 0;
            this.btnVerbindungTest.Text = "Testen der Verbindung";
            this.btnVerbindungTest.UseVisualStyleBackColor = true;
            this.btnVerbindungTest.Click += new System.EventHandler(this.btnVerbindungTest_Click);
            // 
            // tpAllgemein
            // 
            this.tpAllgemein.BackColor = System.Drawing.SystemColors.Control;
            this.tpAllgemein.Controls.Add(this.chb_NachUpdateSuchen);
            this.tpAllgemein.Location = new System.Drawing.Point(4, 22);
            this.tpAllgemein.Name = "tpAllgemein";
            this.tpAllgemein.Size = new System.Drawing.Size(568, 162);
            this.tpAllgemein.TabIndex = 6;
            this.tpAllgemein.Text = "Diverses";
            // 
            // chb_NachUpdateSuchen
            // 
            this.chb_NachUpdateSuchen.AutoSize = true;
            this.chb_NachUpdateSuchen.Location = new System.Drawing.Point(14, 12);
            this.chb_NachUpdateSuchen.Name = "chb_NachUpdateSuchen";
            this.chb_NachUpdateSuchen.Size = new System.Drawing.Size(316, 17);
            this.chb_NachUpdateSuchen.TabIndex = 0;
            this.chb_NachUpdateSuchen.Text = "Beim Start von TEL-RE-Trans, online auf neue Version prüfen";
            this.chb_NachUpdateSuchen.UseVisualStyleBackColor = true;
            // 
            // TelReTransEinstellungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 279);
            this.Controls.Add(this.tbcEinstellungen);
            this.Controls.Add(this.lblTitel);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnSpeichern);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(608, 318);
            this.MinimumSize = new System.Drawing.Size(608, 318);
            this.Name = "TelReTransEinstellungen";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tel-Re-Trans Einstellungen";
            this.Load += new System.EventHandler(this.X400Einstellungen_Load);
            this.tbcEinstellungen.ResumeLayout(false);
            this.tpPfade.ResumeLayout(false);
            this.tpPfade.PerformLayout();
            this.tpVerbindung.ResumeLayout(false);
            this.gbVerbindungsArt.ResumeLayout(false);
            this.gbVerbindungsArt.PerformLayout();
            this.tpAllgemein.ResumeLayout(false);
            this.tpAllgemein.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblUafiPfad;
        private System.Windows.Forms.Label lblDatenPfad;
        private System.Windows.Forms.TextBox tbUafiPfad;
        private System.Windows.Forms.TextBox tbDatenPfad;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Label lblTitel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.TextBox tbBrimedorPfad;
        private System.Windows.Forms.Label lblBrimedorPfad;
        private System.Windows.Forms.Button btnBrimedorPfadSuchen;
        private System.Windows.Forms.Button btnDatenExplorer;
        private System.Windows.Forms.Button btnUAFIExplorer;
        private System.Windows.Forms.Button btnBRIMEDORExplorer;
        private System.Windows.Forms.TabControl tbcEinstellungen;
        private System.Windows.Forms.TabPage tpPfade;
        private System.Windows.Forms.TabPage tpVerbindung;
        private System.Windows.Forms.GroupBox gbVerbindungsArt;
        private System.Windows.Forms.RadioButton rbModem;
        private System.Windows.Forms.RadioButton rbTcpIp;
        private System.Windows.Forms.RadioButton rbIsdn;
        private System.Windows.Forms.Button btnVerbindungTest;
        private System.Windows.Forms.TabPage tpAllgemein;
        private System.Windows.Forms.CheckBox chb_NachUpdateSuchen;

    }
}
