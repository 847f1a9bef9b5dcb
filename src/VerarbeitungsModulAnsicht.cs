/*
 * Shows a user's processing modules in a four-column list view and lets the user create or edit
 * them through a modal VerarbeitungsModulBearbeiten dialog. resetForm loads the modules for the
 * current user through VerarbeitungsModul.verarbeitungsModulDeserialisieren, sorts them by name
 * and rebuilds the rows. It runs at construction and again whenever a dialog returns OK. The
 * buttons, the context menu and a double-click all lead to modulAnlegen or modulBearbeiten.
 * Editing finds the module in modulListe by the selected row's first column, so modulListe and the
 * list view must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TelReTrans
{
    public class VerarbeitungsModulAnsicht : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, and is passed on to
        /// deserialization and to each dialog.
        /// </summary>
        private Benutzer momentanerBenutzer;
        /// <summary>
        /// Sorted list whose order matches the rows in lvModule; modulBearbeiten searches it by
        /// name.
        /// </summary>
        private List<VerarbeitungsModul> modulListe;

        private System.Windows.Forms.ListView lvModule;

        private System.ComponentModel.IContainer components = null;

        public VerarbeitungsModulAnsicht()
        {
            InitializeComponent();

            this.resetForm();
        }

        public VerarbeitungsModulAnsicht(Benutzer momentanerBenutzer)
        {
            InitializeComponent();

            this.momentanerBenutzer = momentanerBenutzer;

            this.resetForm();
        }

        private void resetForm()
        {
            this.modulListe = VerarbeitungsModul.verarbeitungsModulDeserialisieren(momentanerBenutzer);
            // The null fallback means listeSortieren always receives a list, so a missing result
            // simply leaves the view empty.
            this.modulListe = listeSortieren(this.modulListe ?? new List<VerarbeitungsModul>());

            this.lvModule.Items.Clear();
            if (modulListe != null)
            {
                foreach (VerarbeitungsModul modul in this.modulListe)
                {
                    // The order must match the column headers added in InitializeComponent: name,
                    // sender address, description, target directory. The first entry becomes
                    // ListViewItem.Text, which modulBearbeiten reads back.
                    string[] modulZeile = { modul.modulName, modul.absenderAdresse, modul.modulBeschreibung, modul.zielVerzeichnis };
                    ListViewItem lvItem = new ListViewItem(modulZeile);
                    this.lvModule.Items.Add(lvItem);
                }
            }
        }

        /// <summary>
        /// Selection sort by modulName using string.CompareTo. It empties the list passed in,
        /// moving each pass's minimum into a new list. For names "C", "A", "B" the passes take A,
        /// then B, then C. A candidate is replaced only by a strictly smaller name, so equal names
        /// keep their input order.
        /// </summary>
        private List<VerarbeitungsModul> listeSortieren(List<VerarbeitungsModul> modulListe)
        {
            List<VerarbeitungsModul> sortierteListe = new List<VerarbeitungsModul>();

            if (modulListe.Count > 0)
            {
                for (int i = 0; i <= modulListe.Count; i++)
                {
                    VerarbeitungsModul modulMin = modulListe[0];

                    foreach (VerarbeitungsModul modul in modulListe)
                    {
                        int compareVal = modulMin.modulName.CompareTo(modul.modulName);

                        if (compareVal > 0)
                        {
                            modulMin = modul;
                        }
                    }

                    // Setting i to 0 before the loop's increment keeps the test at 1 <= Count, so
                    // passes continue until the input list is empty.
                    i = 0;
                    modulListe.Remove(modulMin);
                    sortierteListe.Add(modulMin);

                }
            }

            return sortierteListe;

        }

        #region Listview Events
        private void lvModule_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.modulBearbeiten();
        }
        #endregion

        #region Module anlegen und bearbeiten

        private void modulAnlegen()
        {
            VerarbeitungsModulBearbeiten modulAnlegen = new VerarbeitungsModulBearbeiten(this.momentanerBenutzer);
            if (DialogResult.OK == modulAnlegen.ShowDialog())
            {
                resetForm();
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // whether or not OK was chosen.
            modulAnlegen.Dispose();
        }

        private void modulBearbeiten()
        {
            if (this.lvModule.SelectedItems.Count > 0)
            {
                // The selected item's Text is its first column, the module name.
                VerarbeitungsModul momentanesModul = VerarbeitungsModul.getModulByName(modulListe, this.lvModule.SelectedItems[0].Text);
                // The dialog is filled field by field from the found module, and only an OK result
                // triggers a reload.
                VerarbeitungsModulBearbeiten modulBearbeiten = new VerarbeitungsModulBearbeiten(this.momentanerBenutzer, momentanesModul.listKriterium);
                modulBearbeiten.setTbModulName(momentanesModul.modulName);
                modulBearbeiten.setTbAbsenderadresse(momentanesModul.absenderAdresse);
                modulBearbeiten.setTbModulBeschreibung(momentanesModul.modulBeschreibung);
                modulBearbeiten.setTbZielverzeichnis(momentanesModul.zielVerzeichnis);
                modulBearbeiten.setCbBetreffAuswerten(momentanesModul.betreffAuswerten);
                modulBearbeiten.setTbBetreff(momentanesModul.betreffText);
                if (DialogResult.OK == modulBearbeiten.ShowDialog())
                {
                    resetForm();
                }
                modulBearbeiten.Dispose();
            }
            else
            {
                MessageBox.Show("Kein Modul zum bearbeiten ausgewählt!", "Kein Modul gewählt", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Button Events
        private void btnNeuesModulAnlegen_Click(object sender, EventArgs e)
        {
            this.modulAnlegen();
        }

        private void neuesModulAnlegenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.modulAnlegen();
        }

        private void modulBearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.modulBearbeiten();
        }

        private void btnModulBearbeiten_Click(object sender, EventArgs e)
        {
            this.modulBearbeiten();
        }

        private void btnSchliessen_Click(object sender, EventArgs e)
        {
            // btnSchliessen is also the form's CancelButton, so pressing Esc goes through this
            // handler too.
            this.Dispose();
        }
        #endregion

        private void VerarbeitungsModulAnsicht_SizeChanged(object sender, EventArgs e)
        {
            // After each resize, column widths follow their content and replace the widths set in
            // InitializeComponent.
            this.lvModule.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }
        /// <summary>
        /// components holds the context menu strip, so the menu is released together with the form.
        /// </summary>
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VerarbeitungsModulAnsicht));
            lvModule = new System.Windows.Forms.ListView();
            chModulname = new System.Windows.Forms.ColumnHeader();
            chAbsenderadresse = new System.Windows.Forms.ColumnHeader();
            chBeschreibung = new System.Windows.Forms.ColumnHeader();
            chZielverzeichnis = new System.Windows.Forms.ColumnHeader();
            cmsModule = new System.Windows.Forms.ContextMenuStrip(components);
            neuesModulAnlegenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            modulBearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            btnNeuesModulAnlegen = new System.Windows.Forms.Button();
            btnModulBearbeiten = new System.Windows.Forms.Button();
            btnSchliessen = new System.Windows.Forms.Button();
            cmsModule.SuspendLayout();
            SuspendLayout();
            // lvModule
            lvModule.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            lvModule.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { chModulname, chAbsenderadresse, chBeschreibung, chZielverzeichnis });
            lvModule.ContextMenuStrip = cmsModule;
            lvModule.FullRowSelect = true;
            lvModule.Location = new System.Drawing.Point(12, 44);
            lvModule.Name = "lvModule";
            lvModule.Size = new System.Drawing.Size(720, 380);
            lvModule.TabIndex = 0;
            lvModule.UseCompatibleStateImageBehavior = false;
            lvModule.View = System.Windows.Forms.View.Details;
            lvModule.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvModule_MouseDoubleClick);
            // chModulname
            chModulname.Text = "Modulname";
            chModulname.Width = 135;
            // chAbsenderadresse
            chAbsenderadresse.Text = "Absenderadresse";
            chAbsenderadresse.Width = 169;
            // chBeschreibung
            chBeschreibung.Text = "Beschreibung";
            chBeschreibung.Width = 149;
            // chZielverzeichnis
            chZielverzeichnis.Text = "Zielverzeichnis";
            chZielverzeichnis.Width = 233;
            // cmsModule
            cmsModule.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { neuesModulAnlegenToolStripMenuItem, modulBearbeitenToolStripMenuItem });
            cmsModule.Name = "cmsModule";
            cmsModule.Size = new System.Drawing.Size(169, 48);
            // neuesModulAnlegenToolStripMenuItem
            neuesModulAnlegenToolStripMenuItem.Image = global::TelReTrans.Properties.Resources.Hinzufuegen;
            neuesModulAnlegenToolStripMenuItem.Name = "neuesModulAnlegenToolStripMenuItem";
            neuesModulAnlegenToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            neuesModulAnlegenToolStripMenuItem.Text = "Modul anlegen";
            neuesModulAnlegenToolStripMenuItem.Click += new System.EventHandler(this.neuesModulAnlegenToolStripMenuItem_Click);
            // modulBearbeitenToolStripMenuItem
            modulBearbeitenToolStripMenuItem.Image = global::TelReTrans.Properties.Resources.Edit;
            modulBearbeitenToolStripMenuItem.Name = "modulBearbeitenToolStripMenuItem";
            modulBearbeitenToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            modulBearbeitenToolStripMenuItem.Text = "Modul bearbeiten";
            modulBearbeitenToolStripMenuItem.Click += new System.EventHandler(this.modulBearbeitenToolStripMenuItem_Click);
            // btnNeuesModulAnlegen
            btnNeuesModulAnlegen.Image = global::TelReTrans.Properties.Resources.Hinzufuegen;
            btnNeuesModulAnlegen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnNeuesModulAnlegen.Location = new System.Drawing.Point(12, 12);
            btnNeuesModulAnlegen.Name = "btnNeuesModulAnlegen";
            btnNeuesModulAnlegen.Size = new System.Drawing.Size(135, 26);
            btnNeuesModulAnlegen.TabIndex = 1;
            btnNeuesModulAnlegen.Text = "Neues Modul anlegen";
            btnNeuesModulAnlegen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnNeuesModulAnlegen.UseVisualStyleBackColor = true;
            btnNeuesModulAnlegen.Click += new System.EventHandler(this.btnNeuesModulAnlegen_Click);
            // btnModulBearbeiten
            btnModulBearbeiten.Image = global::TelReTrans.Properties.Resources.Edit;
            btnModulBearbeiten.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnModulBearbeiten.Location = new System.Drawing.Point(153, 13);
            btnModulBearbeiten.Name = "btnModulBearbeiten";
            btnModulBearbeiten.Size = new System.Drawing.Size(135, 25);
            btnModulBearbeiten.TabIndex = 3;
            btnModulBearbeiten.Text = "Modul bearbeiten";
            btnModulBearbeiten.UseVisualStyleBackColor = true;
            btnModulBearbeiten.Click += new System.EventHandler(this.btnModulBearbeiten_Click);
            // btnSchliessen
            btnSchliessen.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnSchliessen.DialogResult = DialogResult.OK;
            btnSchliessen.Image = global::TelReTrans.Properties.Resources.Abbrechen;
            btnSchliessen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSchliessen.Location = new System.Drawing.Point(608, 12);
            btnSchliessen.Name = "btnSchliessen";
            btnSchliessen.Size = new System.Drawing.Size(124, 26);
            btnSchliessen.TabIndex = 4;
            btnSchliessen.Text = "Fenster schließen";
            btnSchliessen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSchliessen.UseVisualStyleBackColor = true;
            btnSchliessen.Click += new System.EventHandler(this.btnSchliessen_Click);
            // VerarbeitungsModulAnsicht
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnSchliessen;
            ClientSize = new System.Drawing.Size(744, 432);
            Controls.Add(btnNeuesModulAnlegen);
            Controls.Add(lvModule);
            Controls.Add(btnSchliessen);
            Controls.Add(btnModulBearbeiten);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MinimumSize = new System.Drawing.Size(760, 470);
            Name = "VerarbeitungsModulAnsicht";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Tel-Re-Trans Verarbeitungsmodule";
            SizeChanged += new System.EventHandler(this.VerarbeitungsModulAnsicht_SizeChanged);
            cmsModule.ResumeLayout(false);
            ResumeLayout(false);
        }
        private System.Windows.Forms.ColumnHeader chModulname;
        private System.Windows.Forms.ColumnHeader chAbsenderadresse;
        private System.Windows.Forms.ColumnHeader chBeschreibung;
        private System.Windows.Forms.ColumnHeader chZielverzeichnis;
        private System.Windows.Forms.Button btnNeuesModulAnlegen;
        private System.Windows.Forms.ContextMenuStrip cmsModule;
        private System.Windows.Forms.ToolStripMenuItem neuesModulAnlegenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modulBearbeitenToolStripMenuItem;
        private System.Windows.Forms.Button btnModulBearbeiten;
        private System.Windows.Forms.Button btnSchliessen;
    }
}
