/*
 * Asks for one folder name: the caller prefills the text box with setTbOrdnerName, shows the
 * dialog, and on OK reads the text back with getTbOrdnerName.
 */
using System;
using System.Windows.Forms;

namespace TelReTrans
{
    /// <summary>
    /// Dialog für den Namen eines Nachrichtenordners, beim Anlegen und beim Umbenennen.
    /// OK und Abbrechen schließen ihn über ihr DialogResult.
    /// </summary>
    public class TelReTransOrdnerBearbeiten : Form
    {
        private Label lblOrdnerName;
        private TextBox tbOrdnerName;
        private Button btnOk;
        private Button btnAbbrechen;

        public TelReTransOrdnerBearbeiten()
        {
            InitializeComponent();
        }

        public void setTbOrdnerName(String ordnerName)
        {
            tbOrdnerName.Text = ordnerName;
        }

        /// <summary>
        /// Returns the text as typed, untrimmed and possibly empty, since the dialog checks nothing
        /// itself.
        /// </summary>
        public String getTbOrdnerName()
        {
            return tbOrdnerName.Text;
        }

        private void InitializeComponent()
        {
            this.lblOrdnerName = new System.Windows.Forms.Label();
            this.tbOrdnerName = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblOrdnerName
            // 
            this.lblOrdnerName.AutoSize = true;
            this.lblOrdnerName.Location = new System.Drawing.Point(12, 15);
            this.lblOrdnerName.Name = "lblOrdnerName";
            this.lblOrdnerName.Text = "Ordnername:";
            // 
            // tbOrdnerName
            // 
            this.tbOrdnerName.Location = new System.Drawing.Point(90, 12);
            this.tbOrdnerName.Name = "tbOrdnerName";
            this.tbOrdnerName.Size = new System.Drawing.Size(190, 20);
            this.tbOrdnerName.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Image = global::TelReTrans.Properties.Resources.Bestaetigen;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(90, 45);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(92, 30);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Image = global::TelReTrans.Properties.Resources.Abbrechen;
            this.btnAbbrechen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAbbrechen.Location = new System.Drawing.Point(188, 45);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(92, 30);
            this.btnAbbrechen.TabIndex = 2;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TelReTransOrdnerBearbeiten
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnAbbrechen;
            this.ClientSize = new System.Drawing.Size(294, 87);
            this.Controls.Add(this.lblOrdnerName);
            this.Controls.Add(this.tbOrdnerName);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnAbbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TelReTransOrdnerBearbeiten";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tel-Re-Trans Ordner";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
