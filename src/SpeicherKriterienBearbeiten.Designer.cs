namespace TelReTrans
{
    partial class SpeicherKriterienBearbeiten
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpeicherKriterienBearbeiten));
            this.cbKriterium = new System.Windows.Forms.ComboBox();
            this.lblTitel = new System.Windows.Forms.Label();
            this.lblTyp = new System.Windows.Forms.Label();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnAbbruch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbKriterium
            // 
            this.cbKriterium.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKriterium.Enabled = false;
            this.cbKriterium.FormattingEnabled = true;
            this.cbKriterium.Items.AddRange(new object[] {
            "Betreff",
            "Datum",
            "Zähler",
            "Wert"});
            this.cbKriterium.Location = new System.Drawing.Point(12, 74);
            this.cbKriterium.Name = "cbKriterium";
            this.cbKriterium.Size = new System.Drawing.Size(121, 21);
            this.cbKriterium.TabIndex = 0;
            // 
            // lblTitel
            // 
            this.lblTitel.AutoSize = true;
            this.lblTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitel.Location = new System.Drawing.Point(13, 13);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(323, 24);
            this.lblTitel.TabIndex = 1;
            this.lblTitel.Text = "Neues Speicherkriterium anlegen";
            // 
            // lblTyp
            // 
            this.lblTyp.AutoSize = true;
            this.lblTyp.Location = new System.Drawing.Point(12, 55);
            this.lblTyp.Name = "lblTyp";
            this.lblTyp.Size = new System.Drawing.Size(28, 13);
            this.lblTyp.TabIndex = 2;
            this.lblTyp.Text = "Typ:";
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSpeichern.Image = global::TelReTrans.Properties.Resources.Bestaetigen;
            this.btnSpeichern.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSpeichern.Location = new System.Drawing.Point(12, 103);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(113, 34);
            this.btnSpeichern.TabIndex = 7;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // btnAbbruch
            // 
            this.btnAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbruch.Image = global::TelReTrans.Properties.Resources.Abbrechen;
            this.btnAbbruch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAbbruch.Location = new System.Drawing.Point(131, 103);
            this.btnAbbruch.Name = "btnAbbruch";
            this.btnAbbruch.Size = new System.Drawing.Size(113, 34);
            this.btnAbbruch.TabIndex = 8;
            this.btnAbbruch.Text = "Abbruch";
            this.btnAbbruch.UseVisualStyleBackColor = true;
            // 
            // SpeicherKriterienBearbeiten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 149);
            this.Controls.Add(this.btnAbbruch);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.lblTyp);
            this.Controls.Add(this.lblTitel);
            this.Controls.Add(this.cbKriterium);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(367, 183);
            this.MinimumSize = new System.Drawing.Size(367, 183);
            this.Name = "SpeicherKriterienBearbeiten";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tel-Re-Trans Speicherkriterium bearbeiten";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cbKriterium;
        private System.Windows.Forms.Label lblTitel;
        private System.Windows.Forms.Label lblTyp;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Button btnAbbruch;
    }
}
