namespace TelReTrans
{
    partial class TelReTransFortschritt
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelReTransFortschritt));
            this.pbFortschritt = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // pbFortschritt
            // 
            this.pbFortschritt.Location = new System.Drawing.Point(12, 12);
            this.pbFortschritt.Name = "pbFortschritt";
            this.pbFortschritt.Size = new System.Drawing.Size(341, 37);
            this.pbFortschritt.TabIndex = 0;
            // 
            // TelReTransFortschritt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 60);
            this.Controls.Add(this.pbFortschritt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(379, 94);
            this.MinimumSize = new System.Drawing.Size(379, 94);
            this.Name = "TelReTransFortschritt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tel-Re-Trans Fortschritt";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.X400Fortschritt_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ProgressBar pbFortschritt;

    }
}
