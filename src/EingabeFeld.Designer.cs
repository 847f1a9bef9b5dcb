namespace TelReTrans
{
    partial class EingabeFeld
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
            this.lblBezeichnung = new System.Windows.Forms.Label();
            this.lblBezAbkuerzung = new System.Windows.Forms.Label();
            this.tbBezeichnung = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblBezeichnung
            // 
            this.lblBezeichnung.AutoSize = true;
            this.lblBezeichnung.Location = new System.Drawing.Point(3, 7);
            this.lblBezeichnung.Name = "lblBezeichnung";
            this.lblBezeichnung.Size = new System.Drawing.Size(41, 13);
            this.lblBezeichnung.TabIndex = 0;
            this.lblBezeichnung.Text = "%Bez%";
            // 
            // lblBezAbkuerzung
            // 
            this.lblBezAbkuerzung.Location = new System.Drawing.Point(96, 7);
            this.lblBezAbkuerzung.Name = "lblBezAbkuerzung";
            this.lblBezAbkuerzung.Size = new System.Drawing.Size(42, 13);
            this.lblBezAbkuerzung.TabIndex = 1;
            this.lblBezAbkuerzung.Text = "%Abk%";
            this.lblBezAbkuerzung.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbBezeichnung
            // 
            this.tbBezeichnung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBezeichnung.Location = new System.Drawing.Point(144, 4);
            this.tbBezeichnung.Name = "tbBezeichnung";
            this.tbBezeichnung.Size = new System.Drawing.Size(117, 20);
            this.tbBezeichnung.TabIndex = 2;
            // 
            // EingabeFeld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbBezeichnung);
            this.Controls.Add(this.lblBezAbkuerzung);
            this.Controls.Add(this.lblBezeichnung);
            this.Name = "EingabeFeld";
            this.Size = new System.Drawing.Size(265, 28);
            this.Load += new System.EventHandler(this.EingabeFeld_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblBezeichnung;
        private System.Windows.Forms.Label lblBezAbkuerzung;
        private System.Windows.Forms.TextBox tbBezeichnung;
    }
}
