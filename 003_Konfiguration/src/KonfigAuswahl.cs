/*
 * Lets the user browse a directory tree for an XML configuration file, records the choice in the
 * ini file and opens the main form for it. The constructor fixes the starting directory as the
 * root, and Init fills the grid from Globals.strKonfigAuswahl. Picking a directory row changes
 * that global and calls Init again. Picking a file rewrites the ini file's Konfiguration entries,
 * sets Globals.konfigoberflaeche and hands over to MainForm. OK, Enter and double click all go
 * through btSpeichern_Click, and closing this window ends the application.
 */
using Resco.Controls.SmartGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Konfiguration
{
    public class KonfigAuswahl : Form
    {
        /// <summary>
        /// Full path of the directory browsing started in; Init offers no "[ .. ]" entry there, so
        /// the grid never leads above it.
        /// </summary>
        private string strPathOrig;
        private Button btSpeichern;
        public SmartGrid grid;
        private Column columnStandard;
        private Button btAbbruch;
        private Style style1;
        private System.ComponentModel.IContainer components = null;

        public KonfigAuswahl()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;

            // im ini-File verzeichnis holen, überprüfen und gegebenenfalls korrigieren
            DirectoryInfo di = new DirectoryInfo(Globals.strKonfigAuswahl);
            strPathOrig = di.FullName;
            // Browsing starts in the current configuration file's folder only if that file exists
            // and its folder path contains the root path as a substring; otherwise it starts at
            // the root.
            if (File.Exists(Globals.konfigoberflaeche))
                if (Directory.Exists(Path.GetDirectoryName(Globals.konfigoberflaeche)))
                    if (Path.GetDirectoryName(Globals.konfigoberflaeche).Contains(strPathOrig))
                        Globals.strKonfigAuswahl = Path.GetDirectoryName(Globals.konfigoberflaeche);

            Init();
            AcceptButton = btSpeichern;
            CancelButton = btAbbruch;
        }

        /// <summary>
        /// Rebuilds the grid from the current Globals.strKonfigAuswahl and selects the row of the
        /// current configuration file; it runs again after every directory change.
        /// </summary>
        private void Init()
        {
            // Konfiguration-Auswahl-Verzeichnis holen
            // prüfen, ob das Verzeichnis existiert, wenn nicht beenden
            DirectoryInfo di = new DirectoryInfo(Globals.strKonfigAuswahl);
            grid.Rows.Clear();
            if (di.Exists)
            {
                // Eintrag für das übergeordnete Verzeichnis
                if (di.FullName != strPathOrig)
                {
                    // im Grid einfügen
                    string[] data = new string[] { "[ .. ]", null };
                    Row row = new Row(data);
                    row.Height = grid.RowHeight;
                    // The grid was just cleared, so this entry always lands at position 0.
                    int pos = 0;
                    for (int i = 0; i < grid.Rows.Count; i++)
                        if (data[0].CompareTo(grid.Rows[i].StringData[0]) > 0) pos = i + 1;
                    grid.Rows.Insert(pos, row);
                }

                // die  anderen Verzeichnisse durchsehen und sortiert einfügen
                foreach (DirectoryInfo d in di.GetDirectories())
                {
                    // im Grid einfügen
                    string[] data = new string[] { "[" + d.Name + "]" };
                    Row row = new Row(data);
                    row.Height = grid.RowHeight;
                    // Insertion sort into one shared list using culture-aware CompareTo: pos ends
                    // one past the last smaller row, e.g. inserting "[b]" among "[a]", "[c]" gives
                    // pos 1.
                    int pos = 0;
                    for (int i = 0; i < grid.Rows.Count; i++)
                        if (data[0].CompareTo(grid.Rows[i][0].ToString()) > 0) pos = i + 1;
                    grid.Rows.Insert(pos, row);
                }

                // Dateien jetzt sortiert einfügen
                foreach (FileInfo fi in di.GetFiles("*.xml"))
                {
                    // im Grid einfügen
                    string[] data = new string[] { fi.Name };
                    Row row = new Row(data);
                    row.Height = grid.RowHeight;
                    int pos = 0;
                    for (int i = 0; i < grid.Rows.Count; i++)
                        if (data[0].CompareTo(grid.Rows[i][0].ToString()) > 0) pos = i + 1;
                    grid.Rows.Insert(pos, row);
                }
            }

            // die ausgewählte Datei aktivieren
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                // Rows match by exact string equality of the full path; if none matches, the check
                // below falls back to the first row when the grid reports no active row.
                if (Globals.konfigoberflaeche == Path.Combine(Globals.strKonfigAuswahl, grid.Rows[i].StringData[0]))
                    grid.ActiveRowIndex = i;
            }

            // The grid is empty when the directory does not exist, or at the root when it has
            // neither subdirectories nor .xml files; the application is then ended.
            if (grid.Rows.Count == 0)
            {
                MessageBox.Show("Konfiguration-Auswahl-Verzeichnis nicht gefunden oder leer, Anwendung kann nicht starten!", "Mobile Rundholz-NG - Konfiguration");
                Application.Exit();
            }
            else
            {
                grid.Refresh();
                if (grid.ActiveRowIndex == -1) grid.ActiveRowIndex = 0;
                grid.EnsureVisible(grid.ActiveRowIndex, 0);
                grid.Focus();
            }
        }

        /// <summary>
        /// Acts on the active row: "[ .. ]" moves up one level, a bracketed name moves into that
        /// subdirectory, and anything else is taken as the chosen configuration file.
        /// </summary>
        private void btSpeichern_Click(object sender, EventArgs e)
        {
            string strFile;
            if (grid.ActiveRowIndex >= 0) strFile = grid.Rows[grid.ActiveRowIndex][0].ToString();
            else return;
            DirectoryInfo di = new DirectoryInfo(Globals.strKonfigAuswahl);
            if (strFile == "[ .. ]")
            {
                Globals.strKonfigAuswahl = di.Parent.FullName;
                Init();
            }
            else
            {
                if (strFile.StartsWith("["))
                {
                    // All brackets are stripped from the row text to get the subdirectory name.
                    DirectoryInfo diNew = new DirectoryInfo(Path.Combine(di.FullName, strFile.Replace("[", "").Replace("]", "")));
                    Globals.strKonfigAuswahl = diNew.FullName;
                    Init();
                }
                else
                {
                    // Records whether an existing ini line already pointed at the chosen file.
                    bool bKonfigAuswahl = false;
                    string outFile = Globals.inidatei + ".tmp";
                    StreamReader sr = new StreamReader(Globals.inidatei);
                    // The ini file is written into a .tmp copy, which then replaces the original.
                    StreamWriter sw = new StreamWriter(outFile, false, Encoding.UTF8);
                    string strZeile = sr.ReadLine();
                    while (strZeile != null)
                    {
                        // Padding with spaces keeps the fixed-length Substring calls below from
                        // throwing on short or empty lines; TrimEnd removes it again when the line
                        // is written.
                        strZeile += "                                                               ";
                        // Each active Konfiguration line is first commented out, so the check
                        // below treats active and commented entries alike.
                        if (strZeile.Substring(0, 14) == "Konfiguration=")
                            strZeile = ";" + strZeile;
                        if (strZeile.Substring(0, 15) == ";Konfiguration=")
                        {
                            // The stored path is resolved relative to Globals.inipath and compared
                            // as an exact string with the chosen file's path; a matching line is
                            // uncommented again.
                            string s = Path.GetFullPath(Path.Combine(Globals.inipath, strZeile.Substring(15, strZeile.TrimEnd().Length - 15)));
                            if (s == Path.Combine(Globals.strKonfigAuswahl, strFile))
                            {
                                strZeile = strZeile.Remove(0, 1);
                                bKonfigAuswahl = true;
                                strFile = Path.Combine(di.FullName, strFile);
                            }
                        }
                        // Commented Konfiguration lines that did not match are dropped, so only
                        // matching entries remain. Example: "Konfiguration=a.xml" and
                        // ";Konfiguration=b.xml" with b chosen leave only "Konfiguration=b.xml".
                        if (strZeile.Substring(0, 15) != ";Konfiguration=")
                            sw.WriteLine(strZeile.TrimEnd());
                        strZeile = sr.ReadLine();
                    }
                    sw.Close();
                    sr.Close();
                    File.Delete(Globals.inidatei);
                    File.Move(outFile, Globals.inidatei);
                    File.Delete(outFile);

                    // No ini line named the file, so a second pass adds a new Konfiguration line
                    // right after each Konfiguration-Auswahl line.
                    if (!bKonfigAuswahl)
                    {
                        sr = new StreamReader(Globals.inidatei);
                        sw = new StreamWriter(outFile, false, Encoding.UTF8);
                        strZeile = sr.ReadLine();
                        while (strZeile != null)
                        {
                            strZeile += "                                                               ";
                            sw.WriteLine(strZeile.TrimEnd());
                            if (strZeile.Substring(0, 22) == "Konfiguration-Auswahl=")
                            {
                                // Stores the path relative to the ini directory by cutting off
                                // inipath and its separator, e.g. inipath C:\App and file
                                // C:\App\Konfig\a.xml give Konfig\a.xml.
                                string s = Path.Combine(di.FullName, strFile).Remove(0, Globals.inipath.Length + 1);
                                sw.Write("Konfiguration=" + s + "\r\n");
                                strFile = Path.Combine(di.FullName, strFile);
                            }
                            strZeile = sr.ReadLine();
                        }
                        sw.Close();
                        sr.Close();
                        File.Delete(Globals.inidatei);
                        File.Move(outFile, Globals.inidatei);
                        File.Delete(outFile);
                    }

                    // If neither pass found a line to act on, strFile is still the bare file name
                    // and is checked relative to the working directory.
                    Globals.konfigoberflaeche = strFile;
                    if (!File.Exists(Globals.konfigoberflaeche))
                    {
                        MessageBox.Show("Keine Konfigurationsdatei eingestellt, Anwendung kann nicht starten!", "Mobile Rundholz-NG - Konfiguration");
                        Application.Exit();
                    }
                    else
                    {
                        // With Konfigurations-Backup set to "1", a copy named "a - Backup.xml" for
                        // "a.xml" is made once; an existing backup is kept.
                        if (Program.ini.GetValue("Allgemein", "Konfigurations-Backup") != null)
                            if (Program.ini.GetValue("Allgemein", "Konfigurations-Backup") == "1")
                                if (!File.Exists(Globals.konfigoberflaeche.Substring(0, Globals.konfigoberflaeche.Length - 4) + " - Backup.xml"))
                                    File.Copy(Globals.konfigoberflaeche, Globals.konfigoberflaeche.Substring(0, Globals.konfigoberflaeche.Length - 4) + " - Backup.xml", true);
                        Program.mainform = new MainForm();
                        Program.mainform.Text = "Mobile Rundholz-NG Konfiguration: " + Path.GetFileName(Globals.konfigoberflaeche);
                        Program.mainform.Show();
                        // The form is hidden rather than closed because OnClosed would end the
                        // whole application.
                        Hide();
                    }
                }
            }
        }

        /// <summary>
        /// Closing this window ends the application.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            Application.Exit();
        }

        private void btAbbruch_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            // 13 is the Enter key, which opens the active row just like OK and double click.
            if (e.KeyValue == 13)
            {
                btSpeichern_Click(null, null);
            }
        }

        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            btSpeichern_Click(null, null);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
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

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.btSpeichern = new System.Windows.Forms.Button();
            this.grid = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnStandard = new Resco.Controls.SmartGrid.Column();
            this.style1 = new Resco.Controls.SmartGrid.Style();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.grid.SuspendLayout();
            this.SuspendLayout();
            // 
            // btSpeichern
            // 
            this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSpeichern.Location = new System.Drawing.Point(488, 600);
            this.btSpeichern.Name = "btSpeichern";
            this.btSpeichern.Size = new System.Drawing.Size(100, 50);
            this.btSpeichern.TabIndex = 2;
            this.btSpeichern.Text = "OK";
            this.btSpeichern.UseVisualStyleBackColor = true;
            this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
            // 
            // grid
            // 
            this.grid.KeyNavigation = true;
            this.grid.FullRowSelect = true;
            this.grid.ActiveColumnIndex = -1;
            this.grid.ActiveRowIndex = -1;
            this.grid.ColumnHeaderHeight = 23;
            this.grid.Columns.Add(this.columnStandard);
            this.grid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.grid.HeaderFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.grid.Location = new System.Drawing.Point(12, 12);
            this.grid.Name = "grid";
            this.grid.RowHeight = 23;
            this.grid.ScrollWidth = 20;
            this.grid.Size = new System.Drawing.Size(576, 566);
            this.grid.Styles.Add(this.style1);
            this.grid.TabIndex = 15;
            this.grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Grid_KeyDown);
            this.grid.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
            // 
            // columnStandard
            // 
            this.columnStandard.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnStandard.CustomizeCells = false;
            this.columnStandard.HeaderText = "Konfiguration";
            this.columnStandard.Name = "columnStandard";
            this.columnStandard.Width = 550;
            // 
            // style1
            // 
            this.style1.BackColor = System.Drawing.Color.DimGray;
            this.style1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.style1.ForeColor = System.Drawing.Color.White;
            this.style1.ImagePosition = Resco.Controls.SmartGrid.ImagePosition.MiddleRight;
            this.style1.Name = "style1";
            // 
            // btAbbruch
            // 
            this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btAbbruch.Location = new System.Drawing.Point(363, 600);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.Size = new System.Drawing.Size(100, 50);
            this.btAbbruch.TabIndex = 30;
            this.btAbbruch.Text = "Abbruch";
            this.btAbbruch.UseVisualStyleBackColor = true;
            this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
            // 
            // KonfigAuswahl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAbbruch;
            this.ClientSize = new System.Drawing.Size(600, 662);
            this.Controls.Add(this.btAbbruch);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.btSpeichern);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "KonfigAuswahl";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Konfigurations-Auswahl";
            this.grid.ResumeLayout(false);
            this.grid.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
