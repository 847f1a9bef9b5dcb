/*
 * Shows a fixed-size about window with the logo, the program name and the version of the running
 * assembly; the OK button is both accept and cancel button.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace TelReTrans
{
    /// <summary>
    /// Info-Fenster "über Tel-Re-Trans": Programmname, Version der Assembly und Logo
    /// </summary>
    public class AboutTelReTrans : Form
    {
        private PictureBox pbLogo;
        private Label lblProgrammName;
        private Label lblVersion;
        private Button btnOk;

        public AboutTelReTrans()
        {
            InitializeComponent();
            // Set after InitializeComponent, because the label exists only from then on.
            lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void InitializeComponent()
        {
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.lblProgrammName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pbLogo
            // 
            this.pbLogo.Image = global::TelReTrans.Properties.Resources.Logo;
            this.pbLogo.Location = new System.Drawing.Point(12, 12);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(300, 114);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // lblProgrammName
            // 
            this.lblProgrammName.AutoSize = true;
            this.lblProgrammName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblProgrammName.Location = new System.Drawing.Point(12, 135);
            this.lblProgrammName.Name = "lblProgrammName";
            this.lblProgrammName.Text = "Tel-Re-Trans";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(12, 162);
            this.lblVersion.Name = "lblVersion";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(222, 157);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 26);
            this.btnOk.Text = "OK";
            // 
            // AboutTelReTrans
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(324, 195);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lblProgrammName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AboutTelReTrans";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "über Tel-Re-Trans";
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
