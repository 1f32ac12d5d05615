/*
 * Shows a list of files from one of two folders and acts on the one the user picks. The caption
 * passed to the constructor selects the mode. When SetApp finds that the caption equals the
 * configured "Auswahl PDF" text, it lists PDF files from the print path, and OK opens the chosen
 * file. Otherwise it lists backup files from the backup path, and OK copies the chosen file over
 * the database. SetApp has to be called after construction and before the form is shown, because
 * it sets the mode and fills the list.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Rundholz
{
    /// <summary>
    /// Choice of a file: with the heading "Auswahl PDF" the PDF files of the print path
    /// (the chosen one is opened), else the backups of the backup path (the chosen one
    /// replaces the database).
    /// </summary>
    public class FormRestore : Form
    {
        private App app;
        /// <summary>
        /// Set only in SetApp. It decides which folder and file pattern are used and what
        /// btOk_Click does with the chosen name.
        /// </summary>
        private bool bPdf;
        private ListBox lbDateien;
        private Button btOk;
        private Button btAbbruch;

        public FormRestore(string caption)
        {
            InitializeComponent();
            this.Text = caption;
        }

        private void InitializeComponent()
        {
            this.lbDateien = new System.Windows.Forms.ListBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbDateien
            // 
            this.lbDateien.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDateien.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lbDateien.Location = new System.Drawing.Point(10, 10);
            this.lbDateien.Name = "lbDateien";
            this.lbDateien.Size = new System.Drawing.Size(480, 300);
            this.lbDateien.DoubleClick += new System.EventHandler(this.btOk_Click);
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btOk.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btOk.Location = new System.Drawing.Point(10, 320);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(150, 50);
            this.btOk.Text = "OK";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btAbbruch
            // 
            this.btAbbruch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.btAbbruch.Location = new System.Drawing.Point(340, 320);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.Size = new System.Drawing.Size(150, 50);
            this.btAbbruch.Text = "Abbruch";
            // 
            // FormRestore
            // 
            this.CancelButton = this.btAbbruch;
            this.ClientSize = new System.Drawing.Size(500, 380);
            this.Controls.Add(this.lbDateien);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btAbbruch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormRestore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the list (newest file first); false, with a message, when there is no file.
        /// </summary>
        public bool SetApp(App app)
        {
            this.app = app;
            // The caption compared here was set by the constructor, so it must match the
            // configured text exactly, or the form falls back to backup mode.
            bPdf = Text == app.GetKonfigString("Einstellungen", "Auswahl PDF");
            btOk.Text = app.GetKonfigString("Allgemein", "OK");
            btAbbruch.Text = app.GetKonfigString("Allgemein", "Abbruch");

            string pfad = bPdf ? Globals.ausdruckpath : Globals.backuppath;
            string muster = bPdf ? "*.pdf" : "????_*" + Globals.dbext;
            if (pfad != null && Directory.Exists(pfad))
                foreach (FileInfo fi in new DirectoryInfo(pfad).GetFiles(muster).OrderByDescending(f => f.LastWriteTime))
                    lbDateien.Items.Add(fi.Name);
            if (lbDateien.Items.Count == 0)
            {
                app.ShowMessageOk(bPdf ? app.GetKonfigString("Einstellungen", "Keine PDF-Dateien vorhanden!")
                                       : app.GetKonfigString("Einstellungen", "Keine Datensicherungen vorhanden!"));
                return false;
            }
            // Preselects the newest file, so that OK works without a click.
            lbDateien.SelectedIndex = 0;
            return true;
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // A double-click on an empty part of the list arrives here with nothing selected.
            if (lbDateien.SelectedItem == null) return;
            string datei = Path.Combine(bPdf ? Globals.ausdruckpath : Globals.backuppath, (string)lbDateien.SelectedItem);
            if (bPdf)
            {
                Process.Start(datei);
            }
            else
            {
                if (app.ShowMessageYesNo(app.GetKonfigString("Einstellungen", "Datensicherung 'xxx' wiederherstellen?").Replace("xxx", Path.GetFileName(datei))) != DialogResult.Yes) return;
                // close the connection, copy the backup over the database, reopen it and bring it to the current structure
                app.CloseConnection();
                // The overwrite flag is true, so an existing database file named dbfile plus dbext
                // is replaced.
                App.FileCopy(datei, app.dbfile + Globals.dbext, true);
                app.OpenConnection();
                app.dsEinstellungen.Reset();
                app.CheckDb();
                app.dsKopfdaten.Reset();
                app.ShowMessageOk(app.GetKonfigString("Einstellungen", "Datenwiederherstellung ist abgeschlossen!"));
            }
            // This closes the dialog with OK. Answering No to the restore question returns earlier
            // and leaves the dialog open.
            DialogResult = DialogResult.OK;
        }
    }
}
