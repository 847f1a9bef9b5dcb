/*
 * Shows EDIFACT text as a list with one entry per array element, and copies the selected entry
 * into the text box docked below it; callers fill the list through setEdifactText.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelReTrans
{
    public class EdifactAnsicht : Form
    {
        private RichTextBox rtbEdifactZeile;
        private ListBox lbEdifactInhalt;
        private System.ComponentModel.IContainer components = null;
        public EdifactAnsicht()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Entries are appended in array order after any already in the list, so calling this twice
        /// shows both arrays.
        /// </summary>
        public void setEdifactText(string[] edifactText)
        {
            for (int i = 0; i < edifactText.Length; i++)
            {
                lbEdifactInhalt.Items.Add(edifactText[i]);
            }
        }

        private void lbEdifactInhalt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text box always mirrors the latest selection.
            rtbEdifactZeile.Text = lbEdifactInhalt.SelectedItem.ToString();
        }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EdifactAnsicht));
            this.rtbEdifactZeile = new System.Windows.Forms.RichTextBox();
            this.lbEdifactInhalt = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // rtbEdifactZeile
            // 
            this.rtbEdifactZeile.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rtbEdifactZeile.Location = new System.Drawing.Point(0, 362);
            this.rtbEdifactZeile.Name = "rtbEdifactZeile";
            this.rtbEdifactZeile.Size = new System.Drawing.Size(664, 89);
            this.rtbEdifactZeile.TabIndex = 0;
            this.rtbEdifactZeile.Text = "";
            // 
            // lbEdifactInhalt
            // 
            this.lbEdifactInhalt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbEdifactInhalt.FormattingEnabled = true;
            this.lbEdifactInhalt.HorizontalScrollbar = true;
            this.lbEdifactInhalt.Location = new System.Drawing.Point(0, 0);
            this.lbEdifactInhalt.Name = "lbEdifactInhalt";
            this.lbEdifactInhalt.Size = new System.Drawing.Size(664, 355);
            this.lbEdifactInhalt.TabIndex = 1;
            this.lbEdifactInhalt.SelectedIndexChanged += new System.EventHandler(this.lbEdifactInhalt_SelectedIndexChanged);
            // 
            // EdifactAnsicht
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 451);
            this.Controls.Add(this.lbEdifactInhalt);
            this.Controls.Add(this.rtbEdifactZeile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(680, 485);
            this.Name = "EdifactAnsicht";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inhalt der EDIFACT Datei";
            this.ResumeLayout(false);

        }
    }
}
