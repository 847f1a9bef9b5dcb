/*
 * Fetches EDIFACT messages from an X.400 mailbox through an external command-line client and sorts
 * them into per-user folders on disk. Each folder is a directory under Ini.benutzerPfade plus the
 * user name, and a message is a .hdr file together with the body files named by its BODYPART
 * lines. After every change, TreeViewFuellen, ListViewFuellen and tsmiFuellen rebuild the folder
 * tree, the message list and the move submenu from disk, in that order. The shown folder is
 * tracked by its index in selectedNode, and tree labels carry a " (count)" suffix that most
 * handlers cut off to get the folder name back. Fetching writes two command files, runs them
 * through cmd.exe and then moves the new files into Posteingang. Processing matches each inbox
 * message against the user's processing modules by sender, and optionally by subject, and routes
 * it by the number of modules that match.
 */
namespace TelReTrans
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using TelReTrans.Properties;
    using System.Net;

    public class TelReTransMain : Form
    {
        /// <summary>
        /// Switches between interactive and autopilot behaviour. In autopilot the fetch and
        /// processing runs show no success dialogs, and a fetch that found files waits two seconds
        /// instead.
        /// </summary>
        private Enum_StartModus enum_StartModus;
        private IContainer components = null;
        /// <summary>
        /// The user that every folder path is built from. It stays null until ladeBenutzer or
        /// remoteSteuerung sets it, and the handlers read it without checking.
        /// </summary>
        private Benutzer AngemeldeterBenutzer;
        private ColumnHeader chAbsender;
        private ColumnHeader chBetreff;
        private ColumnHeader chDateiName;
        private ColumnHeader chGesendet;
        private ColumnHeader chGroesse;
        private ContextMenuStrip cmsEdifactDaten;
        private ContextMenuStrip cmsNachrichtenOrdner;
        /// <summary>
        /// Settings used for every path and for the connection type. einstellungenOeffnen replaces
        /// it after the settings dialog returns OK, so later calls pick up the changed values.
        /// </summary>
        private TelReTransIni Ini;
        private BrimedorIni BrimedorIni;
        /// <summary>
        /// Index of the Posteingang node among the root's children. TreeViewFuellen sets it while
        /// it rebuilds the tree, so it must run before setProgrammstartKnoten reads it.
        /// </summary>
        private int indexPosteingangKnoten;
        private ListView lvNachrichten;
        private Panel pNachrichten;
        private Panel pOrdner;
        /// <summary>
        /// Index, under the root node, of the folder whose messages are listed. Move, delete, show
        /// and folder edit take the folder name from the label at this index.
        /// </summary>
        private int selectedNode;
        private StatusStrip ssX400;
        private ToolStrip tsX400;
        private ToolStripButton tsbtnDatenAbrufen;
        private ToolStripButton tsbtnDatenVerarbeiten;
        private ToolStripButton tsbtnEinstellungen;
        private ToolStripButton tsbtnVerarbeitungsModuleBearbeiten;
        private ToolStripMenuItem tsmiNachrichtAnzeigen;
        private ToolStripMenuItem tsmiNachrichtLoeschen;
        private ToolStripMenuItem tsmiNachrichtVerschieben;
        private ToolStripMenuItem tsmiOrdnerAnlegen;
        private ToolStripMenuItem tsmiOrdnerBearbeiten;
        private ToolStripMenuItem tsmiOrdnerLoeschen;
        private ToolStripStatusLabel tsslBenutzerName;
        private ToolStripStatusLabel tsslOrdnerName;
        private TreeView tvOrdner;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem verarbeitungsmoduleBearbeitenToolStripMenuItem;
        private MenuStrip msX400;
        private ToolStripMenuItem tsmiDatei;
        private ToolStripMenuItem tsmiBearbeiten;
        private ToolStripMenuItem EinstellungenToolStripMenuItem;
        private ToolStripMenuItem tsmiInfo;
        private ToolStripMenuItem schließenToolStripMenuItem;
        private ToolStripMenuItem tsmiDatenAbrufen;
        private ToolStripMenuItem tsmiAutor;
        private ToolStripMenuItem nachrichtenVerarbeitenToolStripMenuItem;
        private ToolStripButton tsbtnSchließen;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsbtnBenutzerWahl;
        private ToolStripMenuItem benutzerwahlToolStripMenuItem;
        private ToolStripMenuItem tsmiLog;
        private ToolStripMenuItem tsmiAufUpdatePruefen;
        /// <summary>
        /// Running number for the "Zähler" storage criterion. Each use of that criterion reads it
        /// and then increments it, and ladeBenutzer resets it to 0, so numbering restarts whenever
        /// a user is loaded.
        /// </summary>
        private int zaehler;

        /// <summary>
        /// Creates the controls and reads both settings objects. The start mode begins as a normal
        /// start and only remoteSteuerung changes it.
        /// </summary>
        public TelReTransMain()
        {
            this.InitializeComponent();
            this.Ini = new TelReTransIni();
            this.BrimedorIni = new BrimedorIni();
            this.enum_StartModus = Enum_StartModus.NormalerProgrammStart;
        }

        /// <summary>
        /// args[1] selects the mode (-a, -v or -av), and the optional args[2] is a user name with a
        /// leading dash, as in -hans. Every path ends the process.
        /// </summary>
        public void remoteSteuerung(string[] args)
        {
            // args[0] is never read here. Lower-casing lets "-A" and "-a" select the same mode.
            string Parameter = args[1].ToLower();
            string Benutzername = "";

            // With exactly two arguments, Benutzername stays empty. No "-" + name can equal an
            // empty string, so only a standard user can then be chosen.
            if (args.Length == 3)
                Benutzername = args[2].ToLower();
            else if(args.Length > 3)
            {
                // More than three arguments end the process here, before any user is loaded.
                MessageBox.Show("Es wurden zuviele Argummente übergeben! Der Autopilot wird abgebrochen!", "Zuviele Argumente", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Environment.Exit(0);
            }

            // The mode is set before the buttons are clicked, so their handlers already skip the
            // interactive dialogs.
            enum_StartModus = Enum_StartModus.AutopilotStart;

            // Users are read from their stored form on every remote start.
            List<Benutzer> alleBenutzer = Benutzer.benutzerDeserialisieren();

            // A standard user is taken without leaving the loop, so a later name match replaces it
            // and stops the search. For users [standard, hans] with "-hans", the loop ends on
            // hans. Without a name, the last standard user in the list wins.
            foreach (Benutzer benutzer in alleBenutzer)
            {
                if (benutzer.standardUser)
                    AngemeldeterBenutzer = benutzer;
                else if (("-" + benutzer.Name.ToLower()).Equals(Benutzername.ToLower()))
                {
                    AngemeldeterBenutzer = benutzer;
                    break;
                }
            }

            if (AngemeldeterBenutzer != null)
            {
                // PerformClick runs the same click handlers as the toolbar. A parameter other than
                // -a, -v or -av does nothing before the process exits.
                if (Parameter.Equals("-a"))
                    this.tsbtnDatenAbrufen.PerformClick();
                else if(Parameter.Equals("-v"))
                    this.tsbtnDatenVerarbeiten.PerformClick();
                else if(Parameter.Equals("-av"))
                {
                    // With -av the fetch runs first, so processing sees the messages that were
                    // just fetched into Posteingang.
                    this.tsbtnDatenAbrufen.PerformClick();
                    this.tsbtnDatenVerarbeiten.PerformClick();
                }
            }
            else
                MessageBox.Show("Es ist kein Standardnutzer festgelegt worden!" + Environment.NewLine + "Bitte starten Sie Tel-Re-Trans normal und legen Sie einen Standardnutzer fest! Oder übergeben Sie den Namen eines vorhandenen Benutzers um mit diesem zu arbeiten!", "Kein Standardnutzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            
            // The process ends with exit code 0 on every path, including the error paths.
            Environment.Exit(0);
        }

        /// <summary>
        /// Runs when the form loads. User selection comes first, because the update check and every
        /// later action need a user.
        /// </summary>
        private void X400_Load(object sender, EventArgs e)
        {
            // Cancelling the user dialog ends the process inside ladeBenutzer.
            this.ladeBenutzer();
            // The comparison is case-sensitive, so only the exact text "True" enables the check.
            // Passing true suppresses the "already newest version" message.
            if (this.Ini.AutoUpdates.Equals("True"))
                this.CheckForSoftwareUpdate(true);
        }

        /// <summary>
        /// Shows the user selection dialog modally. On OK it rebuilds every view for the chosen
        /// user; on any other result it ends the process.
        /// </summary>
        private void ladeBenutzer()
        {
            BenutzerWahl benutzerWahl = new BenutzerWahl();
            if (DialogResult.OK == benutzerWahl.ShowDialog())
            {
                this.AngemeldeterBenutzer = benutzerWahl.getBenutzer();
                this.tsslBenutzerName.Text = "Angemeldeter Benutzer: " + this.AngemeldeterBenutzer.Name;
                // The tree is rebuilt first, because setProgrammstartKnoten needs the Posteingang
                // index it sets and tsmiFuellen copies the tree labels.
                this.TreeViewFuellen();
                this.setProgrammstartKnoten();
                this.tsmiFuellen();
                this.ListViewFuellen("Posteingang");
                // Restarts the Zähler numbering for the newly loaded user.
                this.zaehler = 0;
            }
            else
                System.Environment.Exit(0);
        }

        /// <summary>
        /// Makes Posteingang the shown folder in both selectedNode and the tree. If no Posteingang
        /// directory exists, the index keeps its earlier value, which is 0 at first.
        /// </summary>
        private void setProgrammstartKnoten()
        {
            this.selectedNode = this.indexPosteingangKnoten;

            TreeNode posteingang = this.tvOrdner.Nodes[0].Nodes[indexPosteingangKnoten];

            this.tvOrdner.SelectedNode = posteingang;
            // Focuses the tree so the selection highlight shows.
            this.tvOrdner.Select();
        }

        /// <summary>
        /// Click handler of every entry in the "Nachricht verschieben" submenu. It moves the one
        /// selected message, meaning its body files first and then its header, from the shown
        /// folder into the folder named by the clicked entry.
        /// </summary>
        private void verschiebenClick(object sender, EventArgs e)
        {
            //wenn nacrhicht ausgewählt ist
            if (lvNachrichten.SelectedItems.Count == 1)
            {
                TreeNode quelle = tvOrdner.Nodes[0].Nodes[selectedNode];
                // The source is the folder selected in the tree.
                // "Archiv (3)" has '(' at 7, so Substring(0, 6) gives "Archiv".
                String quellName = quelle.Text.Substring(0, quelle.Text.IndexOf('(') - 1);

                // The sender is the clicked ToolStripItem, whose ToString returns its label text,
                // so the target name is cut from the " (count)" label in the same way as the
                // source name.
                String zielName = sender.ToString().Substring(0, sender.ToString().IndexOf('(') - 1);

                // Column 4 holds the .hdr file name, as ListViewFuellen fills it.
                String hdrName = lvNachrichten.SelectedItems[0].SubItems[4].Text;
                String quellHdrPfad = Ini.benutzerPfade + AngemeldeterBenutzer.Name + Ini.getBackslash() + quellName + Ini.getBackslash() + hdrName;
                String zielPfad = Ini.benutzerPfade + AngemeldeterBenutzer.Name + "\\" + zielName + Ini.getBackslash();

                // The body names are read while the header is still in the source folder, because
                // the header's path is gone once it has moved.
                List<String> edifacts = edifactAusHdr(quellHdrPfad);

                foreach (String ediName in edifacts)
                {
                    String ediPfad = Ini.benutzerPfade + AngemeldeterBenutzer.Name + Ini.getBackslash() + quellName + Ini.getBackslash() + ediName;
                    // File.Move throws if the target folder already has a file of that name.
                    // Bodies moved before that point stay moved and the header stays in the source
                    // folder.
                    File.Move(ediPfad, zielPfad + ediName);
                }

                // The header moves last, so it is only in the target once all its bodies have
                // arrived.
                File.Move(quellHdrPfad, zielPfad + hdrName);

                // The list reloads the source folder, which stays the shown folder. Counts in the
                // tree and in the submenu labels are refreshed.
                this.TreeViewFuellen();
                this.ListViewFuellen(quellName);
                this.tsmiFuellen();

                MessageBox.Show("Die gewünschte Nachricht wurde erfolgreich in den Ordner \"" + zielName + "\" verschoben!", "Erfolg", MessageBoxButtons.OK,MessageBoxIcon.Information);               
            }// if befehl ob etwas gewählt ist
            else
            {
                if (lvNachrichten.SelectedItems.Count < 1)
                    MessageBox.Show("Keine Nachricht zum verschieben ausgewählt!", "Keine Nachricht ausgewählt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("Zuviele Nachrichten zum verschieben ausgewählt!", "Zuviele Nachrichten ausgewählt", MessageBoxButtons.OK, MessageBoxIcon.Error);           
            }// else befehl ob nur eine oder mehrere Nachrichten ausgewählt wurden
        }

        /// <summary>
        /// Rebuilds the root's children from the user's directories. Each child is labelled "Name
        /// (n)", where n is the number of .hdr files in that directory.
        /// </summary>
        private void TreeViewFuellen()
        {
            // The folder shown keeps its node: selectedNode follows its name into the new order.
            TreeNodeCollection knoten = this.tvOrdner.Nodes[0].Nodes;
            // The name of the shown folder is captured before Clear and cut at " (". On the first
            // call the root has no children, so the name is null and nothing is re-selected.
            string gewaehlterOrdner = this.selectedNode < knoten.Count ? knoten[this.selectedNode].Text.Substring(0, knoten[this.selectedNode].Text.IndexOf(" (")) : null;
            this.tvOrdner.Nodes[0].Nodes.Clear();
            // The root node is labelled with the user name. tvOrdner_NodeMouseClick uses this text
            // to tell the root apart from folders.
            this.tvOrdner.Nodes[0].Text = this.AngemeldeterBenutzer.Name;

            // Node indices follow the order in which this array lists the directories. The second
            // loop walks the same array, so index j names the same folder in both loops.
            string[] ordnerArray = Directory.GetDirectories(Ini.benutzerPfade + AngemeldeterBenutzer.Name);
            string[] hdrArray;

            for (int i = 0; i < ordnerArray.Length; i++)
            {
                string ordnerName = ordnerArray[i].Substring(ordnerArray[i].LastIndexOf(Ini.getBackslash()) + 1, ordnerArray[i].Length - ordnerArray[i].LastIndexOf(Ini.getBackslash()) - 1);
                this.tvOrdner.Nodes[0].Nodes.Add(ordnerName);

                if (ordnerName.Equals("Posteingang"))
                    this.indexPosteingangKnoten = i;

                // If the captured folder no longer exists, nothing matches and selectedNode keeps
                // its old index.
                if (ordnerName.Equals(gewaehlterOrdner))
                {
                    this.selectedNode = i;
                    // knoten is the same child collection that was cleared, so knoten[i] is the
                    // node added just above.
                    this.tvOrdner.SelectedNode = knoten[i];
                }
            }

            this.tvOrdner.ExpandAll();

            // The second pass appends the message count. Readers that cut at '(' instead of " ("
            // rely on folder names that contain no '(' of their own.
            for (int j = 0; j < ordnerArray.Length; j++)
            {
                hdrArray = Directory.GetFiles(ordnerArray[j] + Ini.getBackslash(), "*.hdr");
                this.tvOrdner.Nodes[0].Nodes[j].Text = this.tvOrdner.Nodes[0].Nodes[j].Text + " (" + hdrArray.Length.ToString() + ")";
                this.tvOrdner.ExpandAll();
            }
        }

        /// <summary>
        /// Fills the message list for one folder of the current user, with one row per .hdr file.
        /// </summary>
        private void ListViewFuellen(string ordner)
        {
            this.lvNachrichten.Items.Clear();

            string ordnerPfad = Path.Combine(Ini.benutzerPfade, AngemeldeterBenutzer.Name, ordner);
            string[] hdrArray = Directory.GetFiles(ordnerPfad, "*.hdr");

            // An empty folder leaves the list empty and skips the column resize. The status label
            // is still updated.
            if (hdrArray.Length > 0)
            {
                for (int i = 0; i < hdrArray.Length; i++)
                {
                    string betreff = "";
                    string absender = "";
                    string[] hdrFile = this.readHdr(hdrArray[i]);

                    // Lines end in '\r' because readHdr splits on '\n' only. The value is taken
                    // between the first two quotes, so the trailing '\r' does no harm: SUBJECT =
                    // "ORDERS 4711" gives ORDERS 4711. A matching line without quotes throws
                    // IndexOutOfRangeException.
                    for (int j = 0; j < hdrFile.Length; j++)
                    {
                        if (hdrFile[j].StartsWith("SUBJECT"))
                        {
                            string[] teilStr = hdrFile[j].Split('"');
                            betreff = teilStr[1];
                            // Reading stops once both values are known, in either order.
                            if (absender != "")
                                break;
                        }

                        // Unlike betreffAusHdr and absenderAusHdr, both tests here match without
                        // the " = " part.
                        if (hdrFile[j].StartsWith("P2_ORIGINATOR"))
                        {
                            string[] teilStr = hdrFile[j].Split('"');
                            absender = teilStr[1];
                        }
                    }

                    // "Gesendet" is the header file's last write time, not a value from the
                    // header. The size is the .hdr file's length in bytes, not including the
                    // bodies.
                    FileInfo dateiInfo = new FileInfo(hdrArray[i]);
                    string gesendet = dateiInfo.LastWriteTime.ToString();
                    string dateiName = dateiInfo.Name;
                    string groesse = dateiInfo.Length.ToString();

                    // The column order matches the column headers. Index 4, the file name, is the
                    // value the move, delete and show handlers read.
                    this.lvNachrichten.Items.Add(new ListViewItem(new string[] { betreff, gesendet, absender, groesse, dateiName }));
                }

                this.lvNachrichten.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            }

            this.tsslOrdnerName.Text = "Momentaner Ordner: " + ordner;
        }

        /// <summary>
        /// Rebuilds the move submenu with one entry per tree folder, each with the same "Name (n)"
        /// label. Because the labels are copied, this must run after TreeViewFuellen. The shown
        /// folder appears in the submenu as well.
        /// </summary>
        private void tsmiFuellen()
        {
            // Clearing first keeps the submenu from collecting a duplicate entry for each folder
            // on every refresh.
            this.tsmiNachrichtVerschieben.DropDownItems.Clear();

            foreach (TreeNode knoten in this.tvOrdner.Nodes[0].Nodes)
            {
                this.tsmiNachrichtVerschieben.DropDownItems.Add(knoten.Text);
                int anzahl = this.tsmiNachrichtVerschieben.DropDownItems.Count;
                ToolStripItem eintrag = this.tsmiNachrichtVerschieben.DropDownItems[anzahl - 1];
                // Each new entry gets the move handler, which reads the target folder back from
                // this label.
                eintrag.Click += new EventHandler(this.verschiebenClick);
            }
        }
        
        /// <summary>
        /// Runs one fetch. It writes the command files, runs the external client hidden and waits
        /// for it, moves the fetched files into Posteingang and then logs the fetch. The two
        /// command files are deleted at the end.
        /// </summary>
        private void edifactAbrufen()
        {
            int iAnzahlDaten = 0;

            // The command files are written even when the client executable is missing. In that
            // case the method skips straight to deleting them.
            if (this.abrufDatenErzeugen())
            {
                // cmd.exe starts in the directory from the UAFIWIN setting, so the relative file
                // names inside the command line resolve there. WaitForExit blocks the UI thread
                // until the client finishes.
                Process process = new Process();
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                process.StartInfo.WorkingDirectory = Ini.IniReadValue("Pfade", "UAFIWIN");
                process.StartInfo.FileName = "cmd.exe";
                process.StartInfo.Arguments = "/c \"" + Ini.abholenAusfuehrenDatei + "\"";
                try
                {
                    process.Start();
                    process.WaitForExit();
                    process.Close();
                }
                catch (Exception e)
                {
                    // A failed start returns before the cleanup below, so both command files
                    // remain on disk.
                    MessageBox.Show("Der Abholvorgang wurde abgebrochen!" + Environment.NewLine + e.Message, "Vorgang abgebrochen!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // true means at least one .hdr file was found in the client directory, even if
                // some messages could not be moved.
                if (this.abgeholteDatenVerschieben(ref iAnzahlDaten))
                {

                    //Userabfrage unnötig wenn schon unterdessen die Nachrichten korrekt verschoben wurden, sonst Messagebox wird erst nachdem die Verschiebung beendet ist aufgerufen
                    if (enum_StartModus == Enum_StartModus.NormalerProgrammStart)
                        MessageBox.Show("Nachrichten wurden aus der MailBox X.400 abgerufen!" + Environment.NewLine + "Sie wurden in den Posteingang verschoben!", "Erfolgreich abgerufen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else if (enum_StartModus == Enum_StartModus.AutopilotStart)
                        System.Threading.Thread.Sleep(2000);
                }//if abholDaten verschieben true
                else
                {
                    // With no fetched files, only an interactive start asks Verbindung to check
                    // the fetch.
                    if(enum_StartModus == Enum_StartModus.NormalerProgrammStart)
                        Verbindung.abholVorgangPruefen(Ini);
                }//else abholDatenverschieben false                

                // Datenabgeholt.rsp is the response file named on the command line written in
                // abrufDatenErzeugen; both logs are written only when the client ran. The stamp
                // joins year, month, day, hour, minute and millisecond without padding or
                // separators, and seconds are not part of it.
                File.Copy(Ini.uafiPfad + @"Datenabgeholt.rsp", Ini.logPfad + "UafiAbruf_" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Millisecond.ToString() + ".log");
                // Logs the number of body files moved, not the number of messages.
                this.schreibeAbrufLogDatei(iAnzahlDaten, Enum_LogModus.Abrufen);
            }

            File.Delete(Ini.abholenBefehlDatei);
            File.Delete(Ini.abholenAusfuehrenDatei);
        }//edifactAbrufen

        /// <summary>
        /// Moves every .hdr file in the client directory, together with its bodies, into the user's
        /// Posteingang. It adds the number of copied bodies to iAnzahlDaten and returns whether any
        /// header existed.
        /// </summary>
        private bool abgeholteDatenVerschieben(ref int iAnzahlDaten)
        {
            string uafiPfad = Ini.IniReadValue("Pfade", "UAFIWIN");
            string[] hdrArray = Directory.GetFiles(uafiPfad, "*.hdr");
            bool bDatum = false;

            if (hdrArray.Length > 0)
            {
                bDatum = true;
                TelReTransFortschritt Fortschritt = new TelReTransFortschritt(hdrArray.Length, "EDIFACT Daten werden aus Ihrer MailBox X.400 abgerufen!");
                Fortschritt.Show();

                for (int i = 0; i < hdrArray.Length; i++)
                {
                    bool bDateiVorhanden = true;
                    // The directory of the header, including its trailing separator, which is also
                    // where its bodies lie.
                    string dateipfad = hdrArray[i].Substring(0, hdrArray[i].LastIndexOf(Ini.getBackslash())) + Ini.getBackslash();
                    // Takes exactly 12 characters after the separator, such as "ABCDEFGH.hdr". A
                    // shorter name makes Substring throw, and a longer one is cut short.
                    string hdrName = hdrArray[i].Substring(hdrArray[i].LastIndexOf(Ini.getBackslash()) + 1, 12);
                    string[] hdrFile = this.readHdr(hdrArray[i]);

                    for (int j = 0; j < hdrFile.Length; j++)
                    {
                        if (hdrFile[j].StartsWith("BODYPART = "))
                        {
                            string[] teilStr = hdrFile[j].Split('"');
                            string edifactName = teilStr[1];

                            // A body name with path characters, ".", or ".." stops this message.
                            // Bodies copied before it remain in Posteingang, and the header stays
                            // in the client directory.
                            if (!istEinfacherDateiName(edifactName))
                            {
                                bDateiVorhanden = false;
                                break;
                            }

                            string dateiQuellpfad = dateipfad + edifactName;


                            // File.Copy does not overwrite here, so a name already in Posteingang
                            // throws. No catch is present in this method or in edifactAbrufen, so
                            // the exception ends the whole fetch.
                            File.Copy(dateiQuellpfad, this.Ini.benutzerPfade + this.AngemeldeterBenutzer.Name + @"\Posteingang\" + edifactName);

                            // Copy, check and delete take the place of a move, so the source is
                            // removed only once the copy is known to exist.
                            if (File.Exists(this.Ini.benutzerPfade + this.AngemeldeterBenutzer.Name + @"\Posteingang\" + edifactName))
                                File.Delete(dateiQuellpfad);
                            else
                            {
                                bDateiVorhanden = false;
                                break;
                            }

                            iAnzahlDaten++;
                        }

                    }//hdrFeile abarbeitung

                    // The header is moved only if every body it names was handled. Otherwise it
                    // stays in the client directory.
                    if (bDateiVorhanden)
                    {
                        File.Copy(hdrArray[i], this.Ini.benutzerPfade + this.AngemeldeterBenutzer.Name + @"\Posteingang\" + hdrName);

                        if(File.Exists(this.Ini.benutzerPfade + this.AngemeldeterBenutzer.Name + @"\Posteingang\" + hdrName))
                            File.Delete(hdrArray[i]);
                    }

                    Fortschritt.fortschrittErhoehen();

                }//for

                // The progress window is filled to its maximum before it closes.
                Fortschritt.fortschrittMax();
                Fortschritt.Close();
                Fortschritt.Dispose();
            }//if anzahl dateien > 0

            // The views are rebuilt and reset to Posteingang even when nothing was fetched.
            this.TreeViewFuellen();
            this.setProgrammstartKnoten();
            this.ListViewFuellen("Posteingang");
            this.tsmiFuellen();

            return bDatum;
        }

        /// <summary>
        /// Returns the body file names from the BODYPART lines of a header. Unsafe names are
        /// skipped without notice, unlike in abgeholteDatenVerschieben. A header without BODYPART
        /// lines gives an empty list.
        /// </summary>
        private List<string> edifactAusHdr(string pfadHdrDatei)
        {
            List<String> edifacts = new List<string>();           

            string[] hdrFile = this.readHdr(pfadHdrDatei);

            for (int j = 0; j < hdrFile.Length; j++)
            {
                if (hdrFile[j].StartsWith("BODYPART = "))
                {
                    string[] teilStr = hdrFile[j].Split('"');
                    string edifactName = teilStr[1];

                    if (istEinfacherDateiName(edifactName))
                        edifacts.Add(edifactName);
                }
            }

            return edifacts;
        }

        /// <summary>
        /// Accepts only a bare file name. GetInvalidFileNameChars includes both slash characters on
        /// Windows, so a name such as "..\\x" is rejected as well.
        /// </summary>
        private static bool istEinfacherDateiName(string name)
        {
            return !String.IsNullOrEmpty(name)
                && name != "."
                && name != ".."
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// Returns the quoted value of the last line that starts with "SUBJECT = ", or an empty
        /// string if there is none.
        /// </summary>
        private string betreffAusHdr(string pfadHdrDatei)
        {
            String ediBetreff = "";
            string[] hdrFile = this.readHdr(pfadHdrDatei);

            for (int j = 0; j < hdrFile.Length; j++)
            {
                if (hdrFile[j].StartsWith("SUBJECT = "))
                {
                    string[] teilStr = hdrFile[j].Split('"');
                    ediBetreff = teilStr[1];
                }
            }

            return ediBetreff;
        }

        /// <summary>
        /// Returns the quoted value of the last line that starts with "P2_ORIGINATOR = ", or an
        /// empty string if there is none.
        /// </summary>
        private string absenderAusHdr(string pfadHdrDatei)
        {
            String absender = "";
            String[] hdrFile = this.readHdr(pfadHdrDatei);           

            for (int j = 0; j < hdrFile.Length; j++)
            {
                if (hdrFile[j].StartsWith("P2_ORIGINATOR = "))
                {
                    string[] teilStr = hdrFile[j].Split('"');
                    absender = teilStr[1];
                }
            }

            return absender;
        }

        /// <summary>
        /// Deletes one message from the shown folder: each body its header names, then the header
        /// itself. The folder name comes from the selectedNode label.
        /// </summary>
        private void nachrichtenLoeschen(string hdrName)
        {
            TreeNode auswahl = tvOrdner.Nodes[0].Nodes[selectedNode];
            string node = auswahl.Text.Substring(0, auswahl.Text.IndexOf('(') - 1);
            String enthalteneEdifacts = Ini.benutzerPfade + AngemeldeterBenutzer.Name + "\\" + node + "\\";
            List<String> edifacts = edifactAusHdr(enthalteneEdifacts + hdrName);
            
            foreach(String edi in edifacts)
                File.Delete(enthalteneEdifacts + edi);

            File.Delete(enthalteneEdifacts + hdrName);

            this.TreeViewFuellen(); //Nachrichten Anzahl im Knoten wird aktualisiert
            // The list reloads the folder the message was deleted from.
            this.ListViewFuellen(node);
        }

        /// <summary>
        /// Reads the whole header with Encoding.Default, the system's ANSI code page on .NET
        /// Framework, and splits it on '\n' only. A missing file throws to the caller.
        /// </summary>
        private string[] readHdr(string pfadDatei)
        {
            string[] hdrFile = null;
            using (StreamReader reader = new StreamReader(pfadDatei, Encoding.Default))
            {
                hdrFile = reader.ReadToEnd().Split('\n');
            }

            return hdrFile;
        }

        /// <summary>
        /// Picks the client executable by connection type and writes the two command files. Any
        /// unknown connection type falls back to the TCP executable. The return value is false when
        /// the executable is missing.
        /// </summary>
        private bool abrufDatenErzeugen()
        {
            string befehl;
            bool abruf = true;
            if (Ini.verbindungsart.Equals("TCP"))
                befehl = "uafitc32.exe";
            else if(Ini.verbindungsart.Equals("ISDN"))
                befehl = "uafiis32.exe";
            else if(Ini.verbindungsart.Equals("Modem"))
                befehl = "uafiap32.exe";
            else
                befehl = "uafitc32.exe";

            if (!File.Exists(Ini.uafiPfad + befehl))
            {
                MessageBox.Show("UAFI Software wurde nicht gefunden!" + Environment.NewLine + "Prüfen Sie, ob der richtige UAFI-Pfad in den Tel-Re-Trans Einstellungen hinterlegt ist!", "UAFI Software nicht gefunden",MessageBoxButtons.OK,MessageBoxIcon.Error);
                abruf = false;
            }

            StreamWriter erstelleAbholBefehlFetch = File.CreateText(Ini.abholenBefehlDatei);
            // The fetch command is written as fixed text.
            erstelleAbholBefehlFetch.Write("FETCH : all delete");
            erstelleAbholBefehlFetch.Close();

            StreamWriter erstelleAbholbefehlDatei = File.CreateText(Ini.abholenAusfuehrenDatei);
            // The command line holds the executable, the fixed command file name, the response
            // file name and the user name. Its relative names resolve in the working directory
            // that edifactAbrufen sets.
            erstelleAbholbefehlDatei.Write(befehl + " abholenBefehl.cmd Datenabgeholt.rsp " + this.AngemeldeterBenutzer.Name);
            erstelleAbholbefehlDatei.Close();
            return abruf;
        }

        /// <summary>
        /// The toolbar button and the menu item below both call the same fetch.
        /// </summary>
        private void tsbtnDatenAbrufen_Click(object sender, EventArgs e)
        {
            this.edifactAbrufen();
        }

        private void tsmiDatenAbrufen_Click(object sender, EventArgs e)
        {
            this.edifactAbrufen();
        }

        /// <summary>
        /// Closes the main window through the normal form close.
        /// </summary>
        private void schließenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //hier befehle für Knoten in TreeView
        private void tsmiUeberX400_Click(object sender, EventArgs e)
        {
            AboutTelReTrans neu = new AboutTelReTrans();
            neu.ShowDialog();
        }

        /// <summary>
        /// NodeMouseClick fires for every mouse button, so a right-click also selects the folder
        /// before the context menu opens. Folder actions from that menu therefore act on the
        /// clicked node.
        /// </summary>
        private void tvOrdner_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The root is recognised by its text, which TreeViewFuellen sets to the user name.
            if (e.Node.Text != AngemeldeterBenutzer.Name)
            {
                // Only direct children of the root exist, so Index is the same index
                // TreeViewFuellen uses.
                this.selectedNode = e.Node.Index;
                ListViewFuellen(e.Node.Text.Substring(0, e.Node.Text.IndexOf(" (")));
                this.tsslOrdnerName.Text = "Momentaner Ordner: " + e.Node.Text.Substring(0, e.Node.Text.IndexOf(" ("));
            }
        }

        /// <summary>
        /// Asks for a new folder name and creates the directory if the name is not taken.
        /// </summary>
        private void tsmiOrdnerAnlegen_Click(object sender, EventArgs e)
        {
            TelReTransOrdnerBearbeiten ordneranlegen = new TelReTransOrdnerBearbeiten();

            if (ordneranlegen.ShowDialog() == DialogResult.OK)
            {
                // The duplicate test ignores case, so "archiv" and "Archiv", which name the same
                // Windows directory, count as one.
                bool ordnerVorhanden = pruefeTvOrdnerVorhanden(ordneranlegen);
                if (!ordnerVorhanden)
                {
                    Directory.CreateDirectory(Ini.benutzerPfade + AngemeldeterBenutzer.Name + Ini.getBackslash() + ordneranlegen.getTbOrdnerName());
                    this.TreeViewFuellen();
                    this.tsmiFuellen();
                }
                else
                {
                    MessageBox.Show("Dieser Ordner ist bereits vorhanden! Bitte wählen Sie einen anderen Namen!", "Ordner vorhanden!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // On a duplicate, the dialog opens again through a recursive click. This
                    // repeats until the user enters a free name or cancels.
                    this.tsmiOrdnerAnlegen.PerformClick();
                }
            }//if resultToOk               
        }//tsmiOrdnerAnlegen_Click

        /// <summary>
        /// Renames the shown folder on disk. Posteingang, Modulkonflikt and any folder named after
        /// a processing module cannot be renamed.
        /// </summary>
        private void tsmiOrdnerBearbeiten_Click(object sender, EventArgs e)
        {
            string aktuellerOrdner = tvOrdner.Nodes[0].Nodes[selectedNode].Text.Substring(0, tvOrdner.Nodes[0].Nodes[selectedNode].Text.IndexOf('(') - 1);
            bool bPruefeObModulOrdner = this.pruefeObModulOrdner(aktuellerOrdner);

            if (aktuellerOrdner != "Posteingang" && aktuellerOrdner != "Modulkonflikt" && !bPruefeObModulOrdner)
            {
                TelReTransOrdnerBearbeiten ordnerBearbeiten = new TelReTransOrdnerBearbeiten();
                ordnerBearbeiten.setTbOrdnerName(aktuellerOrdner);

                if (ordnerBearbeiten.ShowDialog() == DialogResult.OK)
                {
                    bool ordnerVorhanden = pruefeTvOrdnerVorhanden(ordnerBearbeiten);

                    if (!ordnerVorhanden)
                    {
                        String alterOrdnerName = aktuellerOrdner;
                        String neuerOrdnerName = ordnerBearbeiten.getTbOrdnerName();

                        // Directory.Move renames the directory along with all its messages. The
                        // view then returns to Posteingang.
                        Directory.Move(Ini.benutzerPfade + AngemeldeterBenutzer.Name + Ini.getBackslash() + alterOrdnerName, Ini.benutzerPfade + AngemeldeterBenutzer.Name + Ini.getBackslash() + neuerOrdnerName);
                        this.TreeViewFuellen();
                        this.setProgrammstartKnoten();
                        this.ListViewFuellen("Posteingang");
                        this.tsmiFuellen();
                    }
                    else
                    {
                        MessageBox.Show("Dieser Ordner ist bereits vorhanden! Bitte wählen Sie einen anderen Namen!", "Ordner vorhanden!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // A taken name reopens the rename through a recursive click.
                        this.tsmiOrdnerBearbeiten.PerformClick();
                    }
                }
            }//if posteingang Modulkonflikt oder brimedorOrdner = false
            else if (bPruefeObModulOrdner)
                MessageBox.Show("Der Ordner \"" + aktuellerOrdner + "\" kann nicht bearbeitet werden, da er zu einem Verarbeitungsmodul gehört!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else
                MessageBox.Show("Der Ordner \"" + aktuellerOrdner + "\" kann nicht bearbeitet werden, da er für die korrekte Funktionsweise des Programms nötig ist", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }//tsmiOrdnerBearbeiten_Click

        /// <summary>
        /// Deletes the shown folder and all its messages after a confirmation. It guards the same
        /// folders as the rename.
        /// </summary>
        private void tsmiOrdnerLoeschen_Click(object sender, EventArgs e)
        {
            TreeNode auswahl = tvOrdner.Nodes[0].Nodes[selectedNode];
            string aktuellerOrdner = auswahl.Text.Substring(0, auswahl.Text.IndexOf('(') - 1);            
            bool bPruefeObModulOrdner = this.pruefeObModulOrdner(aktuellerOrdner);

            if (aktuellerOrdner != "Posteingang" && aktuellerOrdner != "Modulkonflikt" && !bPruefeObModulOrdner)
            {
                DialogResult result = MessageBox.Show("Möchten Sie den Ordner \"" + aktuellerOrdner + "\" wirklich löschen?", "Bestätigen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    // The node is removed first, which shifts the indices of later nodes.
                    // TreeViewFuellen may then find a neighbour or nothing at selectedNode, and
                    // setProgrammstartKnoten resets the view to the inbox in any case.
                    auswahl.Remove();
                    // The recursive delete also removes every .hdr and body file in the folder.
                    Directory.Delete(Ini.benutzerPfade + AngemeldeterBenutzer.Name + Ini.getBackslash() + aktuellerOrdner, true);
                    this.TreeViewFuellen();
                    this.setProgrammstartKnoten();
                    this.ListViewFuellen("Posteingang");
                    this.tsmiFuellen();
                }
            }// if posteingang etc
            else if (bPruefeObModulOrdner)
                MessageBox.Show("Der Ordner \"" + aktuellerOrdner + "\" kann nicht gelöscht werden, da er zu einem Verarbeitungsmodul gehört!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else
                MessageBox.Show("Der Ordner \"" + aktuellerOrdner + "\" kann nicht gelöscht werden, da er für die korrekte Funktionsweise des Programms nötig ist", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }//tsmiOrdnerloeschen

        /// <summary>
        /// Reports whether a module's name equals the folder name, ignoring case. The modules are
        /// read from storage on every call, and a null list counts as no modules.
        /// </summary>
        private bool pruefeObModulOrdner(String ordnerName)
        {
            bool gefunden = false;
            List<VerarbeitungsModul> alleModule = VerarbeitungsModul.verarbeitungsModulDeserialisieren(this.AngemeldeterBenutzer);

            if (alleModule != null)
            {
                foreach (VerarbeitungsModul vm in alleModule)
                {
                    if (vm.modulName.ToLower().Equals(ordnerName.ToLower()))
                        gefunden = true;
                }
            }

            return gefunden;
        }

        /// <summary>
        /// Checks the entered name against every tree label with its " (count)" suffix removed,
        /// ignoring case.
        /// </summary>
        private bool pruefeTvOrdnerVorhanden(TelReTransOrdnerBearbeiten OrdnerBearbeiten)
        {
            String ordnerName = OrdnerBearbeiten.getTbOrdnerName();
            bool bOrdnerVorhanden = false;

            for (int i = 0; i < tvOrdner.Nodes[0].Nodes.Count; i++)
            {
                String tvOrdnerName = tvOrdner.Nodes[0].Nodes[i].Text.Substring(0, tvOrdner.Nodes[0].Nodes[i].Text.IndexOf('(') - 1);

                if (tvOrdnerName.ToLower().Equals(ordnerName.ToLower()))
                    bOrdnerVorhanden = true;
            }

            return bOrdnerVorhanden;
        }

        //hier stehen Befehle für Datei listen Nachrichten

        private void tsmiNachrichtLoeschen_Click(object sender, EventArgs e)
        {
            if (lvNachrichten.SelectedItems.Count > 0)
            {
                String hdrName = lvNachrichten.SelectedItems[0].SubItems[4].Text;

                DialogResult result = MessageBox.Show("Möchten Sie die Datei " + hdrName + " wirklich löschen?", "Bestätigen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                    this.nachrichtenLoeschen(hdrName);
            }//if befehl ob etwas gewählt ist
            else
                MessageBox.Show("Keine Nachricht zum Löschen ausgewählt!", "Keine Nachricht gewählt", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }//tsmiNachrichtloeschen

        /// <summary>
        /// Opens one viewer window for each body file of the first selected message.
        /// </summary>
        private void tsmiNachrichtAnzeigen_Click(object sender, EventArgs e)
        {
            if (lvNachrichten.SelectedItems.Count > 0)
            {
                String hdrName = lvNachrichten.SelectedItems[0].SubItems[4].Text;
                TreeNode auswahl = tvOrdner.Nodes[0].Nodes[selectedNode];
                String node = auswahl.Text.Substring(0, auswahl.Text.IndexOf('(') - 1);
                String enthalteneEdifacts = Ini.benutzerPfade + AngemeldeterBenutzer.Name + "\\" + node + "\\";
                List<String> edifacts = edifactAusHdr(enthalteneEdifacts + hdrName);

                foreach (String edifactName in edifacts)
                {
                    StreamReader edifactText = new StreamReader(enthalteneEdifacts + edifactName, Encoding.Default);
                    // Only the first line of the file is read. EDIFACT segments end with an
                    // apostrophe, so splitting "UNB+x'UNH+y'" gives "UNB+x", "UNH+y" and a final
                    // empty element.
                    String ganzerTextVomEdifact = edifactText.ReadLine();
                    edifactText.Close();
                    String[] alleSegmente;

                    // An empty file makes ReadLine return null. The viewer then gets a single
                    // empty segment.
                    if (!String.IsNullOrEmpty(ganzerTextVomEdifact))
                        alleSegmente = ganzerTextVomEdifact.Split('\'');
                    else
                        alleSegmente = new String[1] { "" };

                    EdifactAnsicht ansicht = new EdifactAnsicht();
                    ansicht.setEdifactText(alleSegmente);
                    ansicht.Show();
                }
            }//if befehl ob etwas gewählt ist
            else
                MessageBox.Show("Keine Nachricht zum Anzeigen ausgewählt!", "Keine Nachricht gewählt", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }//tsmiNachrichtdoppelklicken

        private void verarbeitungsmoduleBearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VerarbeitungsModulAnsicht modulAnsicht = new VerarbeitungsModulAnsicht(this.AngemeldeterBenutzer);

            if (DialogResult.OK == modulAnsicht.ShowDialog() || !modulAnsicht.Visible) // X --> ansicht.Visible auf false gesetzt worden
                this.TreeViewFuellen();
        }

        /// <summary>
        /// Sorts every message in Posteingang by how many of the user's modules match it. With
        /// exactly one match the message is processed for that module. With more than one match it
        /// goes to Modulkonflikt. With no match it stays in the inbox.
        /// </summary>
        private void tsbtnDatenVerarbeiten_Click(object sender, EventArgs e)
        {
            TelReTransFortschritt Fortschritt = null;
            try
            {
                // Both paths end with a separator, because file names are appended to them
                // directly.
                string momentanerBenutzerPfad = Ini.benutzerPfade + this.AngemeldeterBenutzer.Name + @"\";
                string posteingangPfad = momentanerBenutzerPfad + @"Posteingang\";
                string modulTrefferName = "";
                int modulTrefferZaehler = 0;

                // With no stored modules, an error dialog appears in autopilot as well.
                List<VerarbeitungsModul> alleModule = VerarbeitungsModul.verarbeitungsModulDeserialisieren(this.AngemeldeterBenutzer);

                if (alleModule != null)
                {
                    string[] posteingangHdrArray = Directory.GetFiles(posteingangPfad, "*.hdr");

                    if (posteingangHdrArray.Length > 0)
                    {
                        Fortschritt = new TelReTransFortschritt(posteingangHdrArray.Length, "EDIFACT Daten werden verarbeitet!");
                        Fortschritt.Show();

                        // Rows of module name and body file count, starting empty and growing by
                        // one row for each new module. The processing log is written from this
                        // table.
                        object[,] obar_AnbieterAnzahlDateien = new object[0, 2];
                        int modulKonflikte = 0;

                        for (int i = 0; i < posteingangHdrArray.Length; i++)
                        {
                            List<String> edifactDateien = this.edifactAusHdr(posteingangHdrArray[i]);
                            String ediBetreff = this.betreffAusHdr(posteingangHdrArray[i]);
                            String absender = this.absenderAusHdr(posteingangHdrArray[i]);
                            // The match count is reset before the modules are checked for this
                            // message.
                            modulTrefferZaehler = 0;

                            List<VerarbeitungsModul> modulTrefferListe = new List<VerarbeitungsModul>();

                            foreach (VerarbeitungsModul modul in alleModule)
                            {
                                // Each module is checked on its own. A module with
                                // betreffAuswerten also needs a subject match, and every module
                                // needs a sender match.
                                if (!modul.betreffAuswerten)
                                    this.pruefeModulTrefferOhneBetreff(edifactDateien, absender, modul, ref modulTrefferName, ref modulTrefferZaehler, ref modulTrefferListe);
                                else if (modul.betreffAuswerten)
                                    this.pruefeModulTrefferMitBetreff(edifactDateien, ediBetreff, absender, modul, ref modulTrefferName, ref modulTrefferZaehler, ref modulTrefferListe);
                            }//foreach module

                            if (modulTrefferZaehler == 1)
                            {
                                string hdrDateiPfad = posteingangHdrArray[i];
                                string hdrDateiName = posteingangHdrArray[i].Substring(posteingangHdrArray[i].LastIndexOf(Ini.getBackslash()) + 1, posteingangHdrArray[i].Length - posteingangHdrArray[i].LastIndexOf(Ini.getBackslash()) - 1);
                                // The only matching module is the first entry of the match list.
                                this.dateiVerarbeitung(momentanerBenutzerPfad, posteingangPfad, edifactDateien, ediBetreff, absender, modulTrefferListe[0], hdrDateiPfad, hdrDateiName);
                                modulTrefferZaehler = 0;

                                bool bModulnameVorhanden = false;

                                // Counts body files, not messages. For example, two messages for
                                // module A with 2 and 3 bodies give the row "A: 5".
                                for (int counter = 0; counter < obar_AnbieterAnzahlDateien.GetLength(0); counter++)
                                {
                                    if (obar_AnbieterAnzahlDateien[counter, 0].Equals(modulTrefferListe[0].modulName))
                                    {
                                        int iAnzahl = (int)obar_AnbieterAnzahlDateien[counter, 1];
                                        iAnzahl = iAnzahl + edifactDateien.Count;
                                        obar_AnbieterAnzahlDateien[counter, 1] = iAnzahl;

                                        bModulnameVorhanden = true;
                                        break;
                                    }
                                }

                                if (!bModulnameVorhanden)
                                {                                    
                                    // A module seen for the first time gets a new last row.
                                    obar_AnbieterAnzahlDateien = this.arrayErweitern(obar_AnbieterAnzahlDateien);
                                    obar_AnbieterAnzahlDateien[obar_AnbieterAnzahlDateien.GetLength(0) - 1, 0] = modulTrefferListe[0].modulName;
                                    obar_AnbieterAnzahlDateien[obar_AnbieterAnzahlDateien.GetLength(0) - 1, 1] = edifactDateien.Count;
                                }
                            }//if Treffer geizählt durch alle module gleich 1
                            else if (modulTrefferZaehler > 1)
                            {
                                // Bodies and header move to Modulkonflikt, which must exist under
                                // the user path. Otherwise File.Move throws and the outer catch
                                // ends the run.
                                this.dateiModulKonflikt(edifactDateien, posteingangPfad, momentanerBenutzerPfad);
                                string hdrName = posteingangHdrArray[i].Substring(posteingangHdrArray[i].LastIndexOf(Ini.getBackslash()) + 1, posteingangHdrArray[i].Length - posteingangHdrArray[i].LastIndexOf(Ini.getBackslash()) - 1);
                                File.Move(posteingangHdrArray[i], momentanerBenutzerPfad + "Modulkonflikt\\" + hdrName);

                                modulKonflikte++;
                                modulTrefferZaehler = 0;
                            }//else if Treffer gezählt durch alle module > 1
                            // The progress bar advances once for each message, whatever its
                            // outcome.
                            Fortschritt.fortschrittErhoehen();
                        }//for

                        // The views are rebuilt once after the loop, not after each message.
                        this.TreeViewFuellen();
                        this.setProgrammstartKnoten();
                        this.ListViewFuellen("Posteingang");
                        this.tsmiFuellen();

                        Fortschritt.Close();
                        Fortschritt.Dispose();

                        // The log is written in both start modes.
                        schreibeVerarbeitenLogDatei(obar_AnbieterAnzahlDateien, modulKonflikte, Enum_LogModus.Verarbeiten);

                        if(enum_StartModus == Enum_StartModus.NormalerProgrammStart)
                            MessageBox.Show("Nachrichten wurden verarbeitet!" + Environment.NewLine + "Nachrichten auf die kein Modul zutrifft, bleiben im Posteingang liegen!" + Environment.NewLine + "Nachrichten auf die mehrere Module zutreffen, wurden in den Ordner \"Modulkonflikt\" verschoben", "Vorgang abgeschlossen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }//if anzahl dateien im posteingang != 0
                    else
                    {
                        if (enum_StartModus == Enum_StartModus.NormalerProgrammStart)
                            MessageBox.Show("Es sind keine Nachrichten zur Verarbeitung im Posteingang vorhanden!", "Keine Nachrichten im Posteingang!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }//if module nicht null
                else
                    MessageBox.Show("Es wurde bisher kein Modul angelegt. Bitte erstellen Sie zuerst unter \"Extras -> Verarbeitungsmodule bearbeiten\" ein neues Verarbeitungsmodul!", "Kein Modul vorhanden!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // The progress window does not stay open after a failed run.
                if (Fortschritt != null)
                    Fortschritt.Dispose();
                // Any exception ends the whole run. Messages processed before it stay processed,
                // and the rest remain in Posteingang.
                MessageBox.Show("OnClick Message: " + ex.Message + Environment.NewLine + "StackTrace: " + ex.StackTrace + Environment.NewLine + "Source: " + ex.Source);
            }

            
        }//tsbtbnDatenverarbeiten_click

        /// <summary>
        /// Returns a copy one row longer, with the new last row left null for the caller to fill.
        /// For example, 2 rows become 3.
        /// </summary>
        private object[,] arrayErweitern(object[,] obar_kleinesArray)
        {
            object[,] obar_grosserArray = new object[obar_kleinesArray.GetLength(0) + 1, 2];
            int iZaehler = 0;

            while (iZaehler < obar_kleinesArray.GetLength(0))
            {
                obar_grosserArray[iZaehler, 0] = obar_kleinesArray[iZaehler, 0];
                obar_grosserArray[iZaehler, 1] = obar_kleinesArray[iZaehler, 1];
                iZaehler++;
            }

            return obar_grosserArray;
        }

        /// <summary>
        /// Counts a match when the sender matches and the subject test passes. The test is
        /// case-sensitive Contains. An empty module text matches only an empty subject: module ""
        /// with subject "ORDERS" fails, and module "" with subject "" passes. Module "ORD" matches
        /// "ORDERS".
        /// </summary>
        private void pruefeModulTrefferMitBetreff(List<String> edifactDateien, String betreff, String absender, VerarbeitungsModul modul, ref String modulName, ref int modulTrefferZaehler, ref List<VerarbeitungsModul> modulTrefferListe)
        {
            bool bAbsenderOk = absenderVergleich(modul.absenderAdresse, absender);

            if (bAbsenderOk)
            {
                 if(betreff.Contains(modul.betreffText) && (betreff.Equals(String.Empty) || !modul.betreffText.Equals(String.Empty)))
                 {
                    modulTrefferZaehler = modulTrefferZaehler + 1;
                    modulName = modul.modulName;
                    modulTrefferListe.Add(modul);                        
                 }//if betreff nicht empty und enthält betreffText
            }//if absender 
        }//private void pruefeModuleTreffer Methode

        /// <summary>
        /// Counts a match on the sender alone, ignoring the subject.
        /// </summary>
        private void pruefeModulTrefferOhneBetreff(List<String> edifactDateien, String absender, VerarbeitungsModul modul, ref String modulName, ref int modulTrefferZaehler, ref List<VerarbeitungsModul> modulTrefferListe)
        {
            bool bAbsenderOk = absenderVergleich(modul.absenderAdresse, absender);

            if (bAbsenderOk)
            {
                modulTrefferZaehler = modulTrefferZaehler + 1;
                modulName = modul.modulName;
                modulTrefferListe.Add(modul);
            }//if absender                    
        }//private void pruefeModuleTreffer Methode

        /// <summary>
        /// Moves each body file of a message into Modulkonflikt. The caller then moves the header.
        /// </summary>
        private void dateiModulKonflikt(List<String> edifactDateien, String posteingangPfad, String momentanerBenutzerPfad)
        {
            foreach (String edifactFreiformName in edifactDateien)
            {
                File.Move(posteingangPfad + edifactFreiformName, momentanerBenutzerPfad + "Modulkonflikt\\" + edifactFreiformName);
            }
        }//dateiModulKonflikt Methode

        /// <summary>
        /// Processes one message for its single matching module. Each body is copied into the
        /// module's folder under the user path and into the module's target directory. It is then
        /// deleted from the inbox once both copies exist. The header moves only if no copy into the
        /// target failed.
        /// </summary>
        private void dateiVerarbeitung(String momentanerBenutzerPfad, String posteingangPfad, List<String> edifactDateien, String ediBetreff, String absender, VerarbeitungsModul modul, String hdrDateiPfad, String hdrDateiName)
        {
            String aktuelleDatei = "";
            bool VerarbeitungAbgebrochen = false;
            try
            {
                foreach (String edifactFreiformName in edifactDateien)
                {
                    aktuelleDatei = edifactFreiformName;
                    // The name is built again for each body file, so a "Zähler" criterion advances
                    // once per file. An empty result falls back to the original body name.
                    String edifactZielDateiName = speicherKriterienNameBilden(modul, ediBetreff);

                    if (edifactZielDateiName.Equals(""))
                        edifactZielDateiName = edifactFreiformName;

                    // No overwrite here, so a name already in the module folder throws. That
                    // exception reaches the outer catch, not the IOException catch below.
                    File.Copy(posteingangPfad + edifactFreiformName, momentanerBenutzerPfad + modul.modulName + "\\" + edifactFreiformName, false);

                    try
                    {
                        // zielVerzeichnis is joined directly to the name, so it must end with a
                        // separator.
                        File.Copy(posteingangPfad + edifactFreiformName, modul.zielVerzeichnis + edifactZielDateiName);
                    }
                    catch(IOException exc)
                    {
                        MessageBox.Show("Es ist ein Fehler bei der Verarbeitung der Datei: " + aktuelleDatei + "/" + edifactZielDateiName + " aufgetreten!" + Environment.NewLine + "Möglicherweise ist der Name, der durch das Verarbeitungsmodul erzeugt wird, nicht einzigartig." + Environment.NewLine + "Die Datei bleibt daher im Posteingang liegen!" + Environment.NewLine + Environment.NewLine + exc.Message, "Verarbeitungsfehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // On a failed copy into the target, the copy in the module folder is
                        // removed. The body and its header then stay in the inbox.
                        File.Delete(momentanerBenutzerPfad + modul.modulName + "\\" + edifactFreiformName);
                        VerarbeitungAbgebrochen = true;
                        break;
                    }

                    if (File.Exists(modul.zielVerzeichnis + edifactZielDateiName) && File.Exists(momentanerBenutzerPfad + modul.modulName + "\\" + edifactFreiformName))
                        File.Delete(posteingangPfad + edifactFreiformName);                    
                }//foreach

                // The header is copied, checked and then deleted, just like the bodies.
                if (!VerarbeitungAbgebrochen)
                {
                    File.Copy(hdrDateiPfad, momentanerBenutzerPfad + modul.modulName + "\\" + hdrDateiName);

                    if (File.Exists(momentanerBenutzerPfad + modul.modulName + "\\" + hdrDateiName))
                        File.Delete(hdrDateiPfad);
                }                
            }
            catch(Exception e)
            {
                // The message is shown and processing continues with the next message in the
                // caller's loop.
                MessageBox.Show("Datenverarbeitung Message: " + e.Message + Environment.NewLine + "StackTrace: " + e.StackTrace + Environment.NewLine + "Source: " + e.Source + Environment.NewLine + Environment.NewLine +
                    "CopyVon: " + posteingangPfad + aktuelleDatei + Environment.NewLine + Environment.NewLine +
                    "CopyNach: " + momentanerBenutzerPfad + modul.modulName + "\\" + aktuelleDatei + Environment.NewLine + Environment.NewLine +
                    "MoveVon: " + posteingangPfad + aktuelleDatei + Environment.NewLine + Environment.NewLine +
                    "MoveNach: " + modul.zielVerzeichnis + aktuelleDatei);
            }
        }//dateiVerarbeitung Methode

        /// <summary>
        /// Builds a date or time stamp for a storage criterion. Month, day, hour, minute and second
        /// are padded to two digits, so hour 9 and minute 5 give "0905". In the format names, the
        /// first "SS" stands for the hour and the "MM" after it for the minute. An unknown format
        /// gives an empty string.
        /// </summary>
        private String baueDatumZusammen(String datumsFormat)
        {
            String datum = "";
            String jahr = System.DateTime.Now.Year.ToString();
            // The last two digits of the four-digit year.
            String jahrKurz = jahr.Substring(2, 2);
            String monat = System.DateTime.Now.Month.ToString();
            String tag = System.DateTime.Now.Day.ToString();
            String stunde = System.DateTime.Now.Hour.ToString();
            String minute = System.DateTime.Now.Minute.ToString();
            String sekunde = System.DateTime.Now.Second.ToString();

            if (monat.Length < 2)
                monat = "0" + monat;

            if (tag.Length < 2)
                tag = "0" + tag;

            if (stunde.Length < 2)
                stunde = "0" + stunde;

            if (minute.Length < 2)
                minute = "0" + minute;

            if (sekunde.Length < 2)
                sekunde = "0" + sekunde;

            if (datumsFormat.Equals("JJMM"))
                datum = jahrKurz + monat;
            else if (datumsFormat.Equals("JJJJMM"))
                datum = jahr + monat;
            else if (datumsFormat.Equals("JJMMTT"))
                datum = jahrKurz + monat + tag;
            else if (datumsFormat.Equals("JJJJMMTT"))
                datum = jahr + monat + tag;
            else if (datumsFormat.Equals("JJJJMMTTSSMM"))
                datum = jahr + monat + tag + stunde + minute;
            else if (datumsFormat.Equals("JJJJMMTTSSMMSS"))
                datum = jahr + monat + tag + stunde + minute + sekunde;

            return datum;
        }//baueDatumZusammen Methode

        /// <summary>
        /// Joins the module's storage criteria, in list order, into a target file name. Unknown
        /// criteria add nothing, and an empty criteria list gives an empty string.
        /// </summary>
        private String speicherKriterienNameBilden(VerarbeitungsModul modul, String ediBetreff)
        {
            String edifactZielDateiName = "";
            String speicherText = "";
            List<Speicherkriterium> alleKriterien = modul.listKriterium;

            foreach (Speicherkriterium speicher in alleKriterien)
            {
                if (speicher.kriterium.Equals("Betreff"))
                {
                    // The start position counts from 1. For the subject "ORDERS 4711" with start 8
                    // and length 4, 7 + 4 = 11 is not over 11, so the result is "4711". With
                    // length 6, 13 is over 11, so the rest of the subject is taken, which is also
                    // "4711". A start beyond the end throws.
                    if ((speicher.betreffTextLaenge + (speicher.betreffTextStartPosition - 1)) > ediBetreff.Trim().Length)
                        speicherText = ediBetreff.Substring((speicher.betreffTextStartPosition - 1), ediBetreff.Length - (speicher.betreffTextStartPosition - 1));
                    else
                        speicherText = ediBetreff.Substring((speicher.betreffTextStartPosition - 1), speicher.betreffTextLaenge);

                    // Characters that are not allowed in file names are stripped from the subject
                    // part.
                    speicherText = sonderZeichenEntfernen(speicherText);
                    edifactZielDateiName = edifactZielDateiName + speicherText;
                }//if Kriterium = Betreff
                else if (speicher.kriterium.Equals("Datum"))
                {
                    String datumsFormat = speicher.datumFormat;
                    String datum = this.baueDatumZusammen(datumsFormat);
                    edifactZielDateiName = edifactZielDateiName + datum;
                }//if Kriterium = Datum
                else if (speicher.kriterium.Equals("Zähler"))
                {
                    // Padded with leading zeros to zaehlerLaenge: 7 with length 4 gives "0007". A
                    // longer number is not cut.
                    String zaehlerString = zaehler.ToString();

                    while (speicher.zaehlerLaenge > zaehlerString.Length)
                    {
                        zaehlerString = "0" + zaehlerString;
                    }
                    edifactZielDateiName = edifactZielDateiName + zaehlerString;
                    zaehler++;
                }//if Kriterium = Zähler
                else if (speicher.kriterium.Equals("Wert"))
                {
                    // A fixed text is added as it stands.
                    edifactZielDateiName = edifactZielDateiName + speicher.wert;
                }//if Kriterium = Wert
            }//foreach speicherkriterium

            return edifactZielDateiName;
        }//speicherNameBilden Methode

        /// <summary>
        /// Removes each of the nine characters listed in the array. Other characters are kept.
        /// </summary>
        private String sonderZeichenEntfernen(String betreffSpeicherKriterium)
        {
            String[] sonderZeichen = new string[] {"\\","/",":","*","?","\"","<",">","|"};

            foreach (String zeichen in sonderZeichen)
                betreffSpeicherKriterium = betreffSpeicherKriterium.Replace(zeichen, "");

            return betreffSpeicherKriterium;
        }//sonderZeichenEntfernen methode

        /// <summary>
        /// Compares the ';'-separated sender lists of a module and a message, ignoring case. Every
        /// pair of equal entries adds one hit. A message entry that contains "freeform" and differs
        /// from some module entry adds a single extra hit. The method returns true only when the
        /// hits equal the number of message entries.
        /// </summary>
        private bool absenderVergleich(String modulAbsender, String ediAbsender)
        {
            bool freeForm = false;

            modulAbsender = modulAbsender.ToLower();
            ediAbsender = ediAbsender.ToLower();

            int treffer = 0;
            String[] absenderSplit = modulAbsender.Split(';');
            String[] ediabsenderSplit = ediAbsender.Split(';');

            //alle absender die im Modul stehen werden alle übergebenen anbietern abgeglichen
            for (int i = 0; i < absenderSplit.Length; i++)
            {
                for (int j = 0; j < ediabsenderSplit.Length; j++)
                {
                    if (absenderSplit[i].Equals(ediabsenderSplit[j])) //absendervergleich
                        treffer = treffer + 1;
                    else if (ediabsenderSplit[j].ToLower().Contains("freeform")) 
                        freeForm = true;
                }
            }

            // Example: module "a" with message "a;freeform" gives one pair hit plus the freeform
            // hit. That makes 2, which equals 2 entries, so the result is true. Module "a;b" with
            // message "a;c" gives 1 of 2, so the result is false.
            if (freeForm)
                treffer++;

            if (treffer == ediabsenderSplit.Length) //treffer muss so gross sein wie anzahl anbieter, sonst nicht alle ok
                return true;
            else
                return false;
        }//absenderVergleich methode

        /// <summary>
        /// Appends a fetch record to TelReTrans.log in the log directory. It writes nothing unless
        /// the mode is Abrufen.
        /// </summary>
        private void schreibeAbrufLogDatei(int iAnzahlDaten, Enum_LogModus logModus)
        {
            if (logModus == Enum_LogModus.Abrufen)
            {
                string logDateiPfad = Ini.logPfad + "TelReTrans.log";
                bool bDateiVorhanden = File.Exists(logDateiPfad);
                StreamWriter logDatei = new StreamWriter(logDateiPfad, true);

                // When the log already exists, a separator line and two blank lines come before
                // the new record.
                if (bDateiVorhanden)
                {
                    logDatei.WriteLine("-------------------------------------------------------------------------------------------------------------------------------------------");
                    logDatei.WriteLine();
                    logDatei.WriteLine();
                }

                logDatei.WriteLine("Abruf Log vom " + DateTime.Now.ToShortDateString() + " um " + DateTime.Now.ToShortTimeString() + " Uhr:");
                logDatei.WriteLine("Es wurden insgesamt " + iAnzahlDaten + " EDIFACT Daten aus Ihrer X.400 Box abgerufen!");
                logDatei.WriteLine("Die Rohdaten finden Sie in Ihrem Datenverzeichnis (" + Ini.benutzerPfade + AngemeldeterBenutzer.Name + "\\Posteingang\\)");

                logDatei.Close();
            }
        }


        /// <summary>
        /// Appends a processing record, with one "module: file count" line per table row and the
        /// number of conflicts. It writes nothing unless the mode is Verarbeiten.
        /// </summary>
        private void schreibeVerarbeitenLogDatei(object[,] obar_AnbieterAnzahlDateien, int modulKonflikte, Enum_LogModus logModus)
        {
            if (logModus == Enum_LogModus.Verarbeiten)
            {
                String logPfadDatei = Ini.logPfad + "TelReTrans.log";
                bool bLogDateiVorhanden = File.Exists(logPfadDatei);
                StreamWriter logDatei = new StreamWriter(logPfadDatei, true);

                if (bLogDateiVorhanden)
                {
                    logDatei.WriteLine();
                }

                logDatei.WriteLine("Verarbeitungs Log vom " + DateTime.Now.ToShortDateString() + " um " + DateTime.Now.ToShortTimeString() + " Uhr:");
                logDatei.WriteLine("Nachfolgende Anbieter wurden verarbeitet:");

                for (int j = 0; j < obar_AnbieterAnzahlDateien.GetLength(0); j++)
                {
                    logDatei.WriteLine(obar_AnbieterAnzahlDateien[j, 0] + ": " + obar_AnbieterAnzahlDateien[j, 1]);
                }

                logDatei.WriteLine();
                logDatei.WriteLine("Es traten bei der Verarbeitung " + modulKonflikte + " Modulkonflikte auf!");
                logDatei.WriteLine("Betroffene Dateien wurden in den Modulkonfliktordner verschoben. (" + Ini.benutzerPfade + AngemeldeterBenutzer.Name + "\\Modulkonflikt\\" + ")");
                logDatei.Close();
            }//if == logvorgang
        }//schreibeLogDatei methode

        /// <summary>
        /// The menu item runs the toolbar button's handler, so both follow the same path.
        /// </summary>
        private void nachrichtenVerarbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tsbtnDatenVerarbeiten.PerformClick();
        }

        /// <summary>
        /// On OK, the tree and the move submenu are rebuilt, so new module folders appear. The
        /// message list is not reloaded.
        /// </summary>
        private void tsbtnVerarbeitungsModuleBearbeiten_Click(object sender, EventArgs e)
        {
            VerarbeitungsModulAnsicht modulAnsicht = new VerarbeitungsModulAnsicht(this.AngemeldeterBenutzer);

            if (DialogResult.OK == modulAnsicht.ShowDialog())
            {
                this.TreeViewFuellen();
                this.tsmiFuellen();
            }
        }

        /// <summary>
        /// Disposes the form directly instead of closing it.
        /// </summary>
        private void tsbtnSchließen_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        private void EinstellungenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            einstellungenOeffnen();
        }

        private void tsbtnEinstellungen_Click(object sender, EventArgs e)
        {
            einstellungenOeffnen();
        }
               

        /// <summary>
        /// Reloads the settings only when the dialog returns OK.
        /// </summary>
        private void einstellungenOeffnen()
        {
            TelReTransEinstellungen einstellungen = new TelReTransEinstellungen(this.AngemeldeterBenutzer);
            if (DialogResult.OK == einstellungen.ShowDialog())
                this.Ini = new TelReTransIni();
        }

        /// <summary>
        /// The main window is hidden while the user dialog is open. Cancelling that dialog ends the
        /// process inside ladeBenutzer.
        /// </summary>
        private void benutzerWechseln()
        {
            this.Visible = false;
            this.ladeBenutzer();
            this.Visible = true;
        }
        private void tsbtnBenutzerWahl_Click(object sender, EventArgs e)
        {
            benutzerWechseln();
        }

        private void benutzerwahlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            benutzerWechseln();
        }

        /// <summary>
        /// A double-click anywhere in the list shows the selected message. With no row selected,
        /// the error dialog appears.
        /// </summary>
        private void lvNachrichten_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.tsmiNachrichtAnzeigen.PerformClick();
        }

        /// <summary>
        /// Fits the columns to their content again after each size change.
        /// </summary>
        private void TelReTransMain_SizeChanged(object sender, EventArgs e)
        {
            this.lvNachrichten.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        /// <summary>
        /// Opens the log directory in Explorer, or shows an error when no log path is set.
        /// </summary>
        private void tsmiLog_Click(object sender, EventArgs e)
        {
            if (!this.Ini.logPfad.Equals(""))
                Process.Start("explorer.exe", this.Ini.logPfad);
            else
                MessageBox.Show("Es ist kein Log Verzeichnis vorhanden!", "Kein Log Pfad vorhanden", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

		/// <summary>
		/// Check for a new software version
		/// </summary>
		public void CheckForSoftwareUpdate(bool bo_AutoSuche)
		{
			// The request runs synchronously on the calling thread. With bo_AutoSuche, the
			// "already newest" message is suppressed.
			if (IsNewSoftwareUploaded())
			{
				if (MessageBox.Show("Es ist eine neuere Version von Tel-Re-Trans verfügbar. Möchten Sie diese nun herunterladen?", "Tel-Re-Trans",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// On Yes, Explorer is handed the download address of the setup file.
					Process.Start("explorer.exe", "https://www.vendor.example/downloads/TelReTrans/TRT-Setup.exe");
				}
			}
			else if (!bo_AutoSuche)
			{
				MessageBox.Show("Sie nutzen bereits die neuste Version von Tel-Re-Trans", "Tel-Re-Trans", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Reports whether the Last-Modified date of the setup file on the server is later than a
		/// fixed date. Any failure, including a missing network, counts as "no new version".
		/// </summary>
		private bool IsNewSoftwareUploaded()
		{
			Uri uri = new Uri("http://www.vendor.example/downloads/TelReTrans/TRT-Setup.exe");
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(uri);

			// A GET request is sent; only the response headers are used.
			httpWebRequest.Method = "GET";

			try
			{
				// The response is closed, or after two checks the connections to the server run out.
				using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
				{
				//= 20.03.26 (version 1.1.6.0)
				if (httpWebResponse.LastModified.Date > new DateTime(2026, 03, 20))
					return true;			

				return false;
				}
			}
			catch (Exception)
			{
				// Errors are not shown, so an automatic check at start-up fails silently.
				return false;
			}
		}

		private void tsmiAufUpdatePruefen_Click(object sender, EventArgs e)
		{
			CheckForSoftwareUpdate(false);
		}

        /// <summary>
        /// The components container holds the two context menus, which are disposed with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menus, toolbar, status bar, folder tree and message list, and wires their
        /// events. The root node's placeholder text is replaced by TreeViewFuellen. The move
        /// submenu gets no items here; tsmiFuellen fills it at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelReTransMain));
            TreeNode node1 = new TreeNode("%Benuz%");
            this.msX400 = new System.Windows.Forms.MenuStrip();
            this.tsmiDatei = new System.Windows.Forms.ToolStripMenuItem();
            this.benutzerwahlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schließenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBearbeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDatenAbrufen = new System.Windows.Forms.ToolStripMenuItem();
            this.nachrichtenVerarbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.verarbeitungsmoduleBearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EinstellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAutor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAufUpdatePruefen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsX400 = new System.Windows.Forms.ToolStrip();
            this.tsbtnSchließen = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBenutzerWahl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnDatenAbrufen = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDatenVerarbeiten = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnVerarbeitungsModuleBearbeiten = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEinstellungen = new System.Windows.Forms.ToolStripButton();
            this.ssX400 = new System.Windows.Forms.StatusStrip();
            this.tsslBenutzerName = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslOrdnerName = new System.Windows.Forms.ToolStripStatusLabel();
            this.tvOrdner = new System.Windows.Forms.TreeView();
            this.cmsNachrichtenOrdner = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOrdnerAnlegen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOrdnerBearbeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOrdnerLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.pOrdner = new System.Windows.Forms.Panel();
            this.pNachrichten = new System.Windows.Forms.Panel();
            this.lvNachrichten = new System.Windows.Forms.ListView();
            this.chBetreff = new System.Windows.Forms.ColumnHeader();
            this.chGesendet = new System.Windows.Forms.ColumnHeader();
            this.chAbsender = new System.Windows.Forms.ColumnHeader();
            this.chGroesse = new System.Windows.Forms.ColumnHeader();
            this.chDateiName = new System.Windows.Forms.ColumnHeader();
            this.cmsEdifactDaten = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiNachrichtAnzeigen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNachrichtLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiNachrichtVerschieben = new System.Windows.Forms.ToolStripMenuItem();
            this.msX400.SuspendLayout();
            this.tsX400.SuspendLayout();
            this.ssX400.SuspendLayout();
            this.cmsNachrichtenOrdner.SuspendLayout();
            this.pOrdner.SuspendLayout();
            this.pNachrichten.SuspendLayout();
            this.cmsEdifactDaten.SuspendLayout();
            this.SuspendLayout();
            // 
            // msX400
            // 
            this.msX400.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDatei,
            this.tsmiBearbeiten,
            this.tsmiLog,
            this.tsmiInfo});
            this.msX400.Location = new System.Drawing.Point(0, 0);
            this.msX400.Name = "msX400";
            this.msX400.Size = new System.Drawing.Size(784, 24);
            this.msX400.TabIndex = 0;
            this.msX400.Text = "menuStrip1";
            // 
            // tsmiDatei
            // 
            this.tsmiDatei.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.benutzerwahlToolStripMenuItem,
            this.schließenToolStripMenuItem});
            this.tsmiDatei.Name = "tsmiDatei";
            this.tsmiDatei.Size = new System.Drawing.Size(46, 20);
            this.tsmiDatei.Text = "&Datei";
            // 
            // benutzerwahlToolStripMenuItem
            // 
            this.benutzerwahlToolStripMenuItem.Image = global::TelReTrans.Properties.Resources.Overlay_share;
            this.benutzerwahlToolStripMenuItem.Name = "benutzerwahlToolStripMenuItem";
            this.benutzerwahlToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.benutzerwahlToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.benutzerwahlToolStripMenuItem.Text = "&Benutzerwahl...";
            this.benutzerwahlToolStripMenuItem.Click += new System.EventHandler(this.benutzerwahlToolStripMenuItem_Click);
            // 
            // schließenToolStripMenuItem
            // 
            this.schließenToolStripMenuItem.Image = global::TelReTrans.Properties.Resources.Abbrechen;
            this.schließenToolStripMenuItem.Name = "schließenToolStripMenuItem";
            this.schließenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.schließenToolStripMenuItem.Size = new System.Drawing.Size(197, 22);
            this.schließenToolStripMenuItem.Text = "&Schließen";
            this.schließenToolStripMenuItem.Click += new System.EventHandler(this.schließenToolStripMenuItem_Click);
            // 
            // tsmiBearbeiten
            // 
            this.tsmiBearbeiten.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDatenAbrufen,
            this.nachrichtenVerarbeitenToolStripMenuItem,
            this.toolStripSeparator4,
            this.verarbeitungsmoduleBearbeitenToolStripMenuItem,
            this.EinstellungenToolStripMenuItem});
            this.tsmiBearbeiten.Name = "tsmiBearbeiten";
            this.tsmiBearbeiten.Size = new System.Drawing.Size(75, 20);
            this.tsmiBearbeiten.Text = "&Bearbeiten";
            // 
            // tsmiDatenAbrufen
            // 
            this.tsmiDatenAbrufen.Image = global::TelReTrans.Properties.Resources.AbrufenPfeil;
            this.tsmiDatenAbrufen.Name = "tsmiDatenAbrufen";
            this.tsmiDatenAbrufen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.tsmiDatenAbrufen.Size = new System.Drawing.Size(293, 22);
            this.tsmiDatenAbrufen.Text = "Daten &abrufen";
            this.tsmiDatenAbrufen.Click += new System.EventHandler(this.tsmiDatenAbrufen_Click);
            // 
            // nachrichtenVerarbeitenToolStripMenuItem
            // 
            this.nachrichtenVerarbeitenToolStripMenuItem.Image = global::TelReTrans.Properties.Resources.Verarbeiten;
            this.nachrichtenVerarbeitenToolStripMenuItem.Name = "nachrichtenVerarbeitenToolStripMenuItem";
            this.nachrichtenVerarbeitenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.nachrichtenVerarbeitenToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.nachrichtenVerarbeitenToolStripMenuItem.Text = "Nachrichten &verarbeiten";
            this.nachrichtenVerarbeitenToolStripMenuItem.Click += new System.EventHandler(this.nachrichtenVerarbeitenToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(290, 6);
            // 
            // verarbeitungsmoduleBearbeitenToolStripMenuItem
            // 
            this.verarbeitungsmoduleBearbeitenToolStripMenuItem.Image = global::TelReTrans.Properties.Resources.Edit;
            this.verarbeitungsmoduleBearbeitenToolStripMenuItem.Name = "verarbeitungsmoduleBearbeitenToolStripMenuItem";
            this.verarbeitungsmoduleBearbeitenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.verarbeitungsmoduleBearbeitenToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.verarbeitungsmoduleBearbeitenToolStripMenuItem.Text = "Verarbeitungs&module bearbeiten";
            this.verarbeitungsmoduleBearbeitenToolStripMenuItem.Click += new System.EventHandler(this.tsbtnVerarbeitungsModuleBearbeiten_Click);
            // 
            // EinstellungenToolStripMenuItem
            // 
            this.EinstellungenToolStripMenuItem.Image = global::TelReTrans.Properties.Resources.Gear;
            this.EinstellungenToolStripMenuItem.Name = "EinstellungenToolStripMenuItem";
            this.EinstellungenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.EinstellungenToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.EinstellungenToolStripMenuItem.Text = "Tel-Re-Trans &Einstellungen";
            this.EinstellungenToolStripMenuItem.Click += new System.EventHandler(this.EinstellungenToolStripMenuItem_Click);
            // 
            // tsmiLog
            // 
            this.tsmiLog.Name = "tsmiLog";
            this.tsmiLog.Size = new System.Drawing.Size(39, 20);
            this.tsmiLog.Text = "&Log";
            this.tsmiLog.Click += new System.EventHandler(this.tsmiLog_Click);
            // 
            // tsmiInfo
            // 
            this.tsmiInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAutor,
            this.tsmiAufUpdatePruefen});
            this.tsmiInfo.Name = "tsmiInfo";
            this.tsmiInfo.Size = new System.Drawing.Size(40, 20);
            this.tsmiInfo.Text = "&Info";
            // 
            // tsmiAutor
            // 
            this.tsmiAutor.Image = global::TelReTrans.Properties.Resources.Info;
            this.tsmiAutor.Name = "tsmiAutor";
            this.tsmiAutor.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.tsmiAutor.Size = new System.Drawing.Size(244, 22);
            this.tsmiAutor.Text = "&über Tel-Re-Trans";
            this.tsmiAutor.Click += new System.EventHandler(this.tsmiUeberX400_Click);
            // 
            // tsmiAufUpdatePruefen
            // 
            this.tsmiAufUpdatePruefen.Name = "tsmiAufUpdatePruefen";
            this.tsmiAufUpdatePruefen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.tsmiAufUpdatePruefen.Size = new System.Drawing.Size(244, 22);
            this.tsmiAufUpdatePruefen.Text = "Auf neue Version &prüfen";
            this.tsmiAufUpdatePruefen.Click += new System.EventHandler(this.tsmiAufUpdatePruefen_Click);
            // 
            // tsX400
            // 
            this.tsX400.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSchließen,
            this.tsbtnBenutzerWahl,
            this.toolStripSeparator3,
            this.tsbtnDatenAbrufen,
            this.tsbtnDatenVerarbeiten,
            this.toolStripSeparator2,
            this.tsbtnVerarbeitungsModuleBearbeiten,
            this.tsbtnEinstellungen});
            this.tsX400.Location = new System.Drawing.Point(0, 24);
            this.tsX400.Name = "tsX400";
            this.tsX400.Size = new System.Drawing.Size(784, 25);
            this.tsX400.TabIndex = 1;
            this.tsX400.Text = "toolStrip1";
            // 
            // tsbtnSchließen
            // 
            this.tsbtnSchließen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnSchließen.Image = global::TelReTrans.Properties.Resources.Abbrechen;
            this.tsbtnSchließen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSchließen.Name = "tsbtnSchließen";
            this.tsbtnSchließen.Size = new System.Drawing.Size(23, 22);
            this.tsbtnSchließen.ToolTipText = "Tel-Re-Trans beenden";
            this.tsbtnSchließen.Click += new System.EventHandler(this.tsbtnSchließen_Click);
            // 
            // tsbtnBenutzerWahl
            // 
            this.tsbtnBenutzerWahl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnBenutzerWahl.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnBenutzerWahl.Image")));
            this.tsbtnBenutzerWahl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBenutzerWahl.Name = "tsbtnBenutzerWahl";
            this.tsbtnBenutzerWahl.Size = new System.Drawing.Size(23, 22);
            this.tsbtnBenutzerWahl.Text = "toolStripButton1";
            this.tsbtnBenutzerWahl.ToolTipText = "zurück zur Benutzerwahl";
            this.tsbtnBenutzerWahl.Click += new System.EventHandler(this.tsbtnBenutzerWahl_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnDatenAbrufen
            // 
            this.tsbtnDatenAbrufen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnDatenAbrufen.Image = global::TelReTrans.Properties.Resources.AbrufenPfeil;
            this.tsbtnDatenAbrufen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDatenAbrufen.Name = "tsbtnDatenAbrufen";
            this.tsbtnDatenAbrufen.Size = new System.Drawing.Size(23, 22);
            this.tsbtnDatenAbrufen.ToolTipText = "EDIFACT Daten aus der X400 Box abrufen";
            this.tsbtnDatenAbrufen.Click += new System.EventHandler(this.tsbtnDatenAbrufen_Click);
            // 
            // tsbtnDatenVerarbeiten
            // 
            this.tsbtnDatenVerarbeiten.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnDatenVerarbeiten.Image = global::TelReTrans.Properties.Resources.Verarbeiten;
            this.tsbtnDatenVerarbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDatenVerarbeiten.Name = "tsbtnDatenVerarbeiten";
            this.tsbtnDatenVerarbeiten.Size = new System.Drawing.Size(23, 22);
            this.tsbtnDatenVerarbeiten.ToolTipText = "Verarbeitet alle Nachrichten im Posteingang";
            this.tsbtnDatenVerarbeiten.Click += new System.EventHandler(this.tsbtnDatenVerarbeiten_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnVerarbeitungsModuleBearbeiten
            // 
            this.tsbtnVerarbeitungsModuleBearbeiten.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnVerarbeitungsModuleBearbeiten.Image = global::TelReTrans.Properties.Resources.Edit;
            this.tsbtnVerarbeitungsModuleBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnVerarbeitungsModuleBearbeiten.Name = "tsbtnVerarbeitungsModuleBearbeiten";
            this.tsbtnVerarbeitungsModuleBearbeiten.Size = new System.Drawing.Size(23, 22);
            this.tsbtnVerarbeitungsModuleBearbeiten.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tsbtnVerarbeitungsModuleBearbeiten.ToolTipText = "Verarbeitungsmodule bearbeiten";
            this.tsbtnVerarbeitungsModuleBearbeiten.Click += new System.EventHandler(this.tsbtnVerarbeitungsModuleBearbeiten_Click);
            // 
            // tsbtnEinstellungen
            // 
            this.tsbtnEinstellungen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnEinstellungen.Image = global::TelReTrans.Properties.Resources.Gear;
            this.tsbtnEinstellungen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEinstellungen.Name = "tsbtnEinstellungen";
            this.tsbtnEinstellungen.Size = new System.Drawing.Size(23, 22);
            this.tsbtnEinstellungen.Text = "toolStripButton1";
            this.tsbtnEinstellungen.ToolTipText = "Tel-Re-Trans Einstellungen öffnen";
            this.tsbtnEinstellungen.Click += new System.EventHandler(this.tsbtnEinstellungen_Click);
            // 
            // ssX400
            // 
            this.ssX400.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslBenutzerName,
            this.tsslOrdnerName});
            this.ssX400.Location = new System.Drawing.Point(0, 540);
            this.ssX400.Name = "ssX400";
            this.ssX400.Size = new System.Drawing.Size(784, 22);
            this.ssX400.SizingGrip = false;
            this.ssX400.TabIndex = 2;
            this.ssX400.Text = "statusStrip1";
            // 
            // tsslBenutzerName
            // 
            this.tsslBenutzerName.Name = "tsslBenutzerName";
            this.tsslBenutzerName.Size = new System.Drawing.Size(134, 17);
            this.tsslBenutzerName.Text = "Angemeldeter Benutzer:";
            // 
            // tsslOrdnerName
            // 
            this.tsslOrdnerName.Name = "tsslOrdnerName";
            this.tsslOrdnerName.Size = new System.Drawing.Size(0, 17);
            // 
            // tvOrdner
            // 
            this.tvOrdner.AllowDrop = true;
            this.tvOrdner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvOrdner.BackColor = System.Drawing.SystemColors.Window;
            this.tvOrdner.ContextMenuStrip = this.cmsNachrichtenOrdner;
            this.tvOrdner.Location = new System.Drawing.Point(0, 0);
            this.tvOrdner.Name = "tvOrdner";
            node1.Name = "knBenutzerName";
            node1.Text = "%Benuz%";
            this.tvOrdner.Nodes.AddRange(new TreeNode[] {
            node1});
            this.tvOrdner.Size = new System.Drawing.Size(167, 491);
            this.tvOrdner.TabIndex = 3;
            this.tvOrdner.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvOrdner_NodeMouseClick);
            // 
            // cmsNachrichtenOrdner
            // 
            this.cmsNachrichtenOrdner.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOrdnerAnlegen,
            this.tsmiOrdnerBearbeiten,
            this.tsmiOrdnerLoeschen});
            this.cmsNachrichtenOrdner.Name = "cmsNachrichtenOrdner";
            this.cmsNachrichtenOrdner.Size = new System.Drawing.Size(171, 70);
            // 
            // tsmiOrdnerAnlegen
            // 
            this.tsmiOrdnerAnlegen.Image = global::TelReTrans.Properties.Resources.Hinzufuegen;
            this.tsmiOrdnerAnlegen.Name = "tsmiOrdnerAnlegen";
            this.tsmiOrdnerAnlegen.Size = new System.Drawing.Size(170, 22);
            this.tsmiOrdnerAnlegen.Text = "Ordner anlegen";
            this.tsmiOrdnerAnlegen.Click += new System.EventHandler(this.tsmiOrdnerAnlegen_Click);
            // 
            // tsmiOrdnerBearbeiten
            // 
            this.tsmiOrdnerBearbeiten.Image = global::TelReTrans.Properties.Resources.Edit;
            this.tsmiOrdnerBearbeiten.Name = "tsmiOrdnerBearbeiten";
            this.tsmiOrdnerBearbeiten.Size = new System.Drawing.Size(170, 22);
            this.tsmiOrdnerBearbeiten.Text = "Ordner bearbeiten";
            this.tsmiOrdnerBearbeiten.Click += new System.EventHandler(this.tsmiOrdnerBearbeiten_Click);
            // 
            // tsmiOrdnerLoeschen
            // 
            this.tsmiOrdnerLoeschen.Image = global::TelReTrans.Properties.Resources.Entfernen;
            this.tsmiOrdnerLoeschen.Name = "tsmiOrdnerLoeschen";
            this.tsmiOrdnerLoeschen.Size = new System.Drawing.Size(170, 22);
            this.tsmiOrdnerLoeschen.Text = "Ordner löschen";
            this.tsmiOrdnerLoeschen.Click += new System.EventHandler(this.tsmiOrdnerLoeschen_Click);
            // 
            // pOrdner
            // 
            this.pOrdner.Controls.Add(this.tvOrdner);
            this.pOrdner.Dock = System.Windows.Forms.DockStyle.Left;
            this.pOrdner.Location = new System.Drawing.Point(0, 49);
            this.pOrdner.Name = "pOrdner";
            this.pOrdner.Size = new System.Drawing.Size(167, 491);
            this.pOrdner.TabIndex = 4;
            // 
            // pNachrichten
            // 
            this.pNachrichten.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pNachrichten.Controls.Add(this.lvNachrichten);
            this.pNachrichten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pNachrichten.Location = new System.Drawing.Point(167, 49);
            this.pNachrichten.Name = "pNachrichten";
            this.pNachrichten.Size = new System.Drawing.Size(617, 491);
            this.pNachrichten.TabIndex = 5;
            // 
            // lvNachrichten
            // 
            this.lvNachrichten.BackColor = System.Drawing.SystemColors.Window;
            this.lvNachrichten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chBetreff,
            this.chGesendet,
            this.chAbsender,
            this.chGroesse,
            this.chDateiName});
            this.lvNachrichten.ContextMenuStrip = this.cmsEdifactDaten;
            this.lvNachrichten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvNachrichten.FullRowSelect = true;
            this.lvNachrichten.Location = new System.Drawing.Point(0, 0);
            this.lvNachrichten.MinimumSize = new System.Drawing.Size(608, 491);
            this.lvNachrichten.Name = "lvNachrichten";
            this.lvNachrichten.Size = new System.Drawing.Size(617, 491);
            this.lvNachrichten.TabIndex = 0;
            this.lvNachrichten.UseCompatibleStateImageBehavior = false;
            this.lvNachrichten.View = System.Windows.Forms.View.Details;
            this.lvNachrichten.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvNachrichten_MouseDoubleClick);
            // 
            // chBetreff
            // 
            this.chBetreff.Text = "Betreff";
            // 
            // chGesendet
            // 
            this.chGesendet.Text = "Gesendet";
            // 
            // chAbsender
            // 
            this.chAbsender.Text = "Absender";
            // 
            // chGroesse
            // 
            this.chGroesse.Text = "Größe (in byte)";
            // 
            // chDateiName
            // 
            this.chDateiName.Text = "Datei";
            // 
            // cmsEdifactDaten
            // 
            this.cmsEdifactDaten.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNachrichtAnzeigen,
            this.tsmiNachrichtLoeschen,
            this.toolStripSeparator1,
            this.tsmiNachrichtVerschieben});
            this.cmsEdifactDaten.Name = "cmsEdifactDaten";
            this.cmsEdifactDaten.Size = new System.Drawing.Size(193, 76);
            // 
            // tsmiNachrichtAnzeigen
            // 
            this.tsmiNachrichtAnzeigen.Image = global::TelReTrans.Properties.Resources.AutoList;
            this.tsmiNachrichtAnzeigen.Name = "tsmiNachrichtAnzeigen";
            this.tsmiNachrichtAnzeigen.Size = new System.Drawing.Size(192, 22);
            this.tsmiNachrichtAnzeigen.Text = "Nachricht anzeigen";
            this.tsmiNachrichtAnzeigen.Click += new System.EventHandler(this.tsmiNachrichtAnzeigen_Click);
            // 
            // tsmiNachrichtLoeschen
            // 
            this.tsmiNachrichtLoeschen.Image = global::TelReTrans.Properties.Resources.Entfernen;
            this.tsmiNachrichtLoeschen.Name = "tsmiNachrichtLoeschen";
            this.tsmiNachrichtLoeschen.Size = new System.Drawing.Size(192, 22);
            this.tsmiNachrichtLoeschen.Text = "Nachricht löschen";
            this.tsmiNachrichtLoeschen.Click += new System.EventHandler(this.tsmiNachrichtLoeschen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(189, 6);
            // 
            // tsmiNachrichtVerschieben
            // 
            this.tsmiNachrichtVerschieben.Image = global::TelReTrans.Properties.Resources.NachUnten;
            this.tsmiNachrichtVerschieben.Name = "tsmiNachrichtVerschieben";
            this.tsmiNachrichtVerschieben.Size = new System.Drawing.Size(192, 22);
            this.tsmiNachrichtVerschieben.Text = "Nachricht verschieben";
            // 
            // TelReTransMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.pNachrichten);
            this.Controls.Add(this.pOrdner);
            this.Controls.Add(this.ssX400);
            this.Controls.Add(this.tsX400);
            this.Controls.Add(this.msX400);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.msX400;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "TelReTransMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tel-Re-Trans";
            this.Load += new System.EventHandler(this.X400_Load);
            this.SizeChanged += new System.EventHandler(this.TelReTransMain_SizeChanged);
            this.msX400.ResumeLayout(false);
            this.msX400.PerformLayout();
            this.tsX400.ResumeLayout(false);
            this.tsX400.PerformLayout();
            this.ssX400.ResumeLayout(false);
            this.ssX400.PerformLayout();
            this.cmsNachrichtenOrdner.ResumeLayout(false);
            this.pOrdner.ResumeLayout(false);
            this.pNachrichten.ResumeLayout(false);
            this.cmsEdifactDaten.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

       
    }
}
