namespace TelReTrans
{
    partial class BenutzerBearbeiten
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

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BenutzerBearbeiten));
            this.pBenutzer = new System.Windows.Forms.Panel();
            this.tbBenutzerName = new System.Windows.Forms.TextBox();
            this.lblBenutzerName = new System.Windows.Forms.Label();
            this.pAdresse = new System.Windows.Forms.Panel();
            this.lblGroßKleinSchreibung = new System.Windows.Forms.Label();
            this.pPassword = new System.Windows.Forms.Panel();
            this.tbX400Password = new System.Windows.Forms.TextBox();
            this.lblX400Password = new System.Windows.Forms.Label();
            this.btn_NeuRegistrieren = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.pBenutzer.SuspendLayout();
            this.pAdresse.SuspendLayout();
            this.pPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // pBenutzer
            // 
            this.pBenutzer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBenutzer.Controls.Add(this.tbBenutzerName);
            this.pBenutzer.Controls.Add(this.lblBenutzerName);
            this.pBenutzer.Location = new System.Drawing.Point(23, 13);
            this.pBenutzer.Name = "pBenutzer";
            this.pBenutzer.Size = new System.Drawing.Size(202, 41);
            this.pBenutzer.TabIndex = 0;
            // 
            // tbBenutzerName
            // 
            this.tbBenutzerName.Location = new System.Drawing.Point(88, 10);
            this.tbBenutzerName.Name = "tbBenutzerName";
            this.tbBenutzerName.Size = new System.Drawing.Size(100, 20);
            this.tbBenutzerName.TabIndex = 1;
            // 
            // lblBenutzerName
            // 
            this.lblBenutzerName.AutoSize = true;
            this.lblBenutzerName.Location = new System.Drawing.Point(4, 13);
            this.lblBenutzerName.Name = "lblBenutzerName";
            this.lblBenutzerName.Size = new System.Drawing.Size(78, 13);
            this.lblBenutzerName.TabIndex = 0;
            this.lblBenutzerName.Text = "Benutzername:";
            // 
            // pAdresse
            // 
            this.pAdresse.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pAdresse.Controls.Add(this.lblGroßKleinSchreibung);
            this.pAdresse.Location = new System.Drawing.Point(23, 60);
            this.pAdresse.Name = "pAdresse";
            this.pAdresse.Size = new System.Drawing.Size(584, 259);
            this.pAdresse.TabIndex = 3;
            // 
            // lblGroßKleinSchreibung
            // 
            this.lblGroßKleinSchreibung.AutoSize = true;
            this.lblGroßKleinSchreibung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroßKleinSchreibung.Location = new System.Drawing.Point(6, 4);
            this.lblGroßKleinSchreibung.Name = "lblGroßKleinSchreibung";
            this.lblGroßKleinSchreibung.Size = new System.Drawing.Size(226, 13);
            this.lblGroßKleinSchreibung.TabIndex = 0;
            this.lblGroßKleinSchreibung.Text = "(Groß- und Kleinschreibung beachten!)";
            // 
            // pPassword
            // 
            this.pPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pPassword.Controls.Add(this.tbX400Password);
            this.pPassword.Controls.Add(this.lblX400Password);
            this.pPassword.Location = new System.Drawing.Point(231, 13);
            this.pPassword.Name = "pPassword";
            this.pPassword.Size = new System.Drawing.Size(202, 41);
            this.pPassword.TabIndex = 2;
            // 
            // tbX400Password
            // 
            this.tbX400Password.Location = new System.Drawing.Point(88, 11);
            this.tbX400Password.Name = "tbX400Password";
            this.tbX400Password.Size = new System.Drawing.Size(100, 20);
            this.tbX400Password.TabIndex = 2;
            this.tbX400Password.UseSystemPasswordChar = true;
            // 
            // lblX400Password
            // 
            this.lblX400Password.AutoSize = true;
            this.lblX400Password.Location = new System.Drawing.Point(4, 13);
            this.lblX400Password.Name = "lblX400Password";
            this.lblX400Password.Size = new System.Drawing.Size(84, 13);
            this.lblX400Password.TabIndex = 0;
            this.lblX400Password.Text = "X.400 Passwort:";
            // 
            // btn_NeuRegistrieren
            // 
            this.btn_NeuRegistrieren.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_NeuRegistrieren.Enabled = false;
            this.btn_NeuRegistrieren.Image = global::TelReTrans.Properties.Resources._112_RefreshArrow_Blue_16x16_72;
            this.btn_NeuRegistrieren.Location = new System.Drawing.Point(585, 24);
            this.btn_NeuRegistrieren.Name = "btn_NeuRegistrieren";
            this.btn_NeuRegistrieren.Size = new System.Drawing.Size(22, 22);
            this.btn_NeuRegistrieren.TabIndex = 101;
            this.btn_NeuRegistrieren.UseVisualStyleBackColor = true;
            this.btn_NeuRegistrieren.Click += new System.EventHandler(this.btn_NeuRegistrieren_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Image = global::TelReTrans.Properties.Resources.Abbrechen;
            this.btnAbbrechen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAbbrechen.Location = new System.Drawing.Point(512, 24);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(67, 23);
            this.btnAbbrechen.TabIndex = 100;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Image = global::TelReTrans.Properties.Resources.Bestaetigen;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(439, 24);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(67, 23);
            this.btnOk.TabIndex = 99;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // BenutzerBearbeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(609, 325);
            this.Controls.Add(this.btn_NeuRegistrieren);
            this.Controls.Add(this.pPassword);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pAdresse);
            this.Controls.Add(this.pBenutzer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(625, 359);
            this.MinimumSize = new System.Drawing.Size(625, 359);
            this.Name = "BenutzerBearbeiten";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "X.400 Adresse";
            this.Load += new System.EventHandler(this.BenutzerBearbeiten_Load);
            this.pBenutzer.ResumeLayout(false);
            this.pBenutzer.PerformLayout();
            this.pAdresse.ResumeLayout(false);
            this.pAdresse.PerformLayout();
            this.pPassword.ResumeLayout(false);
            this.pPassword.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pBenutzer;
        private System.Windows.Forms.TextBox tbBenutzerName;
        private System.Windows.Forms.Label lblBenutzerName;
        private System.Windows.Forms.Panel pAdresse;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Panel pPassword;
        private System.Windows.Forms.TextBox tbX400Password;
        private System.Windows.Forms.Label lblX400Password;
        private System.Windows.Forms.Label lblGroßKleinSchreibung;
        private System.Windows.Forms.Button btn_NeuRegistrieren;
    }
}
