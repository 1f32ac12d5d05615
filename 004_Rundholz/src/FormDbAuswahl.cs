/*
 * Shows a modal list dialog and writes the user's choice into a settings file. The mode in iType
 * picks what is listed: database files (1), XML configuration files (2), four fixed presets (3) or
 * map-package subfolders (4). The constructor sizes the controls, picks a start folder and calls
 * Init, which refills the grid; Init runs again each time the user opens a folder row.
 * btYes_Click, which Enter and double-click also call, either moves to another folder or saves the
 * choice. It saves by copying the INI file line by line into a ".tmp" file and moving that file
 * over the original.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Sense;
using Resco.Controls;
using Resco.Controls.OutlookControls;
using Resco.Controls.SmartGrid;
using System.IO;
using Resco.Controls.CommonControls;

namespace Rundholz
{
    public partial class FormDbAuswahl : Form
    {
        private Sense.ClassAppBase theapp;
        /// <summary>
        /// Mode, 1 to 4, fixed in the constructor and tested again in Init, btYes_Click and
        /// MyLabel1_Click.
        /// </summary>
        private int iType;
        /// <summary>
        /// Result for the caller: the preset number "1" to "4" in mode 3, the full path of the
        /// chosen file in modes 1 and 2, otherwise null.
        /// </summary>
        public string strRet = null;
        /// <summary>
        /// Folder being listed in modes 1, 2 and 4; it changes as the user moves through folders.
        /// </summary>
        private string strPath;
        /// <summary>
        /// Full path of the start folder; the "[ .. ]" row is left out there, so the list never
        /// offers a way above it.
        /// </summary>
        private string strPathOrig;
        public FormDbAuswahl(ClassAppBase app, string strpath, int type)
        {
            InitializeComponent();

            theApp = app;
            iType = type;
            strPath = strpath;

            myGrid1.Font = new Font(theApp.FontGeneral, 13, FontStyle.Bold);
            myLabel1.Font = new Font(theApp.FontGeneral, 13, FontStyle.Bold);
            btYes.Font = new Font(theApp.FontGeneral, 12, FontStyle.Bold);
            btNo.Font = new Font(theApp.FontGeneral, 12, FontStyle.Bold);

            this.BackColor = theApp.BackColorForm;

            myLabel1.DisabledForeColor = Color.Black;
            btYes.ForeColor = Color.White;
            btNo.ForeColor = Color.White;

            btYes.BorderStyle = RescoBorderStyle.Flat;
            btYes.ButtonStyle = ImageButton.ButtonType.PictureBox;
            btYes.BackColor = System.Drawing.Color.FromArgb((41), (49), (51));

            btNo.BorderStyle = RescoBorderStyle.Flat;
            btNo.ButtonStyle = ImageButton.ButtonType.PictureBox;
            btNo.BackColor = System.Drawing.Color.FromArgb((41), (49), (51));

            myGrid1.ScrollWidth = 30;
            myGrid1.vScrollBar1.UpButtonHeight = 30;
            myGrid1.vScrollBar1.DownButtonHeight = 30;
            myGrid1.RowHeight = 40;

            int r;
            // In mode 1 the name column is 420 wide, so the fill column showing each file's date
            // gets the rest of the 680-wide grid; other modes give the name the full width.
            if (iType == 1)
            {
                column1.MinimumWidth = column1.Width = r = 420;
            }
            else
            {
                column1.MinimumWidth = column1.Width = r = 680;
            }

            // Alle Zeilen löschen
            myGrid1.Rows.Clear();

            // These sizes and bounds replace the designer layout with a fixed 700 x 700 dialog.
            ClientSize = new Size(700, 700);
            StartPosition = FormStartPosition.CenterParent;

            ShowIcon = false;
            ShowInTaskbar = false;

            myLabel1.Bounds = new Rectangle(10, 10, 680, 20);
            myGrid1.Bounds = new Rectangle(10, 35, 680, 580);
            btYes.Bounds = new Rectangle(100, 630, 200, 50);
            btNo.Bounds = new Rectangle(400, 630, 200, 50);

            // Mode 3 lists presets only, so it needs no folder and strPath is not read.
            if (iType != 3)
            {
                DirectoryInfo dirinfo = new DirectoryInfo(strPath);
                strPathOrig = dirinfo.FullName;
            }

            // Opens the folder of the current database file instead, but only if that file exists
            // and its folder path contains the start folder.
            if (iType == 1)
            {
                if (System.IO.File.Exists(Globals.theApp.dbfile + Globals.dbext))
                    if (Directory.Exists(Path.GetDirectoryName(Globals.theApp.dbfile)))
                        if (Path.GetDirectoryName(Globals.theApp.dbfile).Contains(strPathOrig))
                            strPath = Path.GetDirectoryName(Globals.theApp.dbfile);
            }
            // Same start-folder rule as mode 1, applied to the current configuration file.
            if (iType == 2)
            {
                if (File.Exists(Globals.konfigoberflaeche))
                    if (Directory.Exists(Path.GetDirectoryName(Globals.konfigoberflaeche)))
                        if (Path.GetDirectoryName(Globals.konfigoberflaeche).Contains(strPathOrig))
                            strPath = Path.GetDirectoryName(Globals.konfigoberflaeche);
            }

            Init();

            // Enter triggers btYes and Escape triggers btNo.
            this.AcceptButton = btYes;
            this.CancelButton = btNo;
        }

        public ClassAppBase theApp
        {
            get { return theapp; }
            set { theapp = value; }
        }

        /// <summary>
        /// Refills the grid for the current mode and strPath and selects a row, falling back to row
        /// 0 when nothing matches.
        /// </summary>
        private void Init()
        {
            if (iType == 3)
            {
                myLabel1.Text = "Bitte Voreinstellung wählen:";
                myGrid1.Rows.Clear();
                // Row order matters: btYes_Click turns row index 0 to 3 into the result "1" to
                // "4".
                Row row1 = new Row(new string[] { "Deutschland Hochformat", "" });
                row1.Height = myGrid1.RowHeight;
                myGrid1.Rows.Insert(0, row1);
                row1 = new Row(new string[] { "Deutschland Querformat", "" });
                row1.Height = myGrid1.RowHeight;
                myGrid1.Rows.Insert(1, row1);
                row1 = new Row(new string[] { "Österreich", "" });
                row1.Height = myGrid1.RowHeight;
                myGrid1.Rows.Insert(2, row1);
                row1 = new Row(new string[] { "Schweiz", "" });
                row1.Height = myGrid1.RowHeight;
                myGrid1.Rows.Insert(3, row1);
                myGrid1.ActiveRowIndex = 0;
            }
            else
            {
                DirectoryInfo dirinfo = new DirectoryInfo(strPath);
                // Each subfolder becomes a row whose hidden second cell is the path
                // <folder>\lvg\tk_25\tk_25.tpk; that file's existence is not checked.
                if (iType == 4)
                {
                    this.Text = "GeoViewer";
                    myLabel1.Text = "Tpk-Auswahl";
                    myGrid1.Rows.Clear();
                    foreach (DirectoryInfo _dir in dirinfo.GetDirectories())
                    {
                        Row row1 = new Row(new string[] { _dir.Name, Path.Combine(_dir.FullName, "lvg", "tk_25", "tk_25.tpk") });
                        row1.Height = myGrid1.RowHeight;
                        myGrid1.Rows.Add(row1);
                        // Selects the row whose package path equals the one in use now.
                        if (row1.StringData[1] == Globals.strTpk)
                            myGrid1.ActiveRowIndex = myGrid1.Rows.Count - 1;
                    }
                    if (myGrid1.ActiveRowIndex == -1)
                        myGrid1.ActiveRowIndex = 0;
                }
                else
                {
                    string strNormal;
                    // strNormal is the file mask passed to GetFiles, e.g. "*" plus the database
                    // extension, or "*.xml".
                    if (iType == 1) { this.Text = myLabel1.Text = "Datenbank-Auswahl"; strNormal = "*" + Globals.dbext; }
                    else { this.Text = myLabel1.Text = "Konfigurations-Auswahl"; strNormal = "*.xml"; }

                    myGrid1.Rows.Clear();
                    // Offers a parent row only below the start folder.
                    if (dirinfo.FullName != strPathOrig)
                    {
                        Row row1 = new Row(new string[] { "[ .. ]", null });
                        row1.Height = myGrid1.RowHeight;
                        int iPos = 0;
                        // Insertion sort: iPos ends one past the last row whose name sorts before
                        // the new one, so with rows "[a]" and "b" a new "[c]" goes in at 1. Each
                        // new row keeps the list ordered by string comparison of the first cell.
                        for (int i = 0; i < myGrid1.Rows.Count; i++) if (row1.StringData[0].CompareTo(myGrid1.Rows[i].StringData[0]) > 0) iPos = i + 1;
                        myGrid1.Rows.Insert(iPos, row1);
                    }
                    foreach (DirectoryInfo _dir in dirinfo.GetDirectories())
                    {
                        // Folder names are wrapped in brackets; btYes_Click uses the leading "["
                        // to tell folders from files.
                        Row row1 = new Row(new string[] { "[" + _dir.Name + "]", null });
                        row1.Height = myGrid1.RowHeight;
                        int iPos = 0;
                        for (int i = 0; i < myGrid1.Rows.Count; i++) if (row1.StringData[0].CompareTo(myGrid1.Rows[i].StringData[0]) > 0) iPos = i + 1;
                        myGrid1.Rows.Insert(iPos, row1);
                    }
                    foreach (FileInfo _file in dirinfo.GetFiles(strNormal))
                    {
                        // File rows carry the last write time as their second cell.
                        Row row1 = new Row(new string[] { _file.Name, _file.LastWriteTime.ToString() });
                        row1.Height = myGrid1.RowHeight;
                        int iPos = 0;
                        for (int i = 0; i < myGrid1.Rows.Count; i++) if (row1.StringData[0].CompareTo(myGrid1.Rows[i].StringData[0]) > 0) iPos = i + 1;
                        myGrid1.Rows.Insert(iPos, row1);
                    }
                    for (int i = 0; i < myGrid1.Rows.Count; i++)
                    {
                        if (iType == 1)
                        {
                            // Mode 1 compares the full path of the current database file with the
                            // folder plus row name.
                            if (Path.GetFullPath(Globals.theApp.dbfile + Globals.dbext) == strPath + Globals.strSlash + myGrid1.Rows[i].StringData[0])
                                myGrid1.ActiveRowIndex = i;
                        }
                        else  // iType == 2
                        {

                            // Mode 2 compares the stored configuration path as it is, without
                            // expanding it to a full path.
                            if (Globals.konfigoberflaeche == strPath + Globals.strSlash + myGrid1.Rows[i].StringData[0])
                                myGrid1.ActiveRowIndex = i;
                        }
                    }
                    if (myGrid1.ActiveRowIndex == -1)
                        myGrid1.ActiveRowIndex = 0;
                    // Scrolls the selected row into view.
                    myGrid1.EnsureVisible(myGrid1.ActiveRowIndex, 0);
                }
            }
        }

        /// <summary>
        /// Closes with No and leaves strRet unchanged.
        /// </summary>
        private void btNo_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// Saves the selection for the current mode, or opens a folder row and stays open.
        /// </summary>
        private void btYes_Click(object sender, EventArgs e)
        {
            if (iType == 4 && myGrid1.ActiveRowIndex >= 0)
            {
                // Copies the viewer INI to a temp file. Every "tpk=" or ";tpk=" line is left out,
                // and one new "tpk=" line with the chosen path is written right after each
                // "[Maps]" line.
                string strTemp = Globals.geoviewerini + ".tmp";
                StreamReader reader = new StreamReader(Globals.geoviewerini);
                StreamWriter writer = new StreamWriter(strTemp, false, Encoding.UTF8);

                string strLine = reader.ReadLine();
                while (strLine != null)
                {
                    if (strLine.StartsWith("[Maps]"))
                    {
                        writer.WriteLine(strLine);
                        writer.WriteLine("tpk=" + myGrid1.Rows[myGrid1.ActiveRowIndex].StringData[1]);
                    }
                    else if (!strLine.StartsWith("tpk=") && !strLine.StartsWith(";tpk="))
                        writer.WriteLine(strLine);
                    strLine = reader.ReadLine();
                }
                writer.Close();
                reader.Close();
                // The old file is deleted before the temp file is moved into its place.
                File.Delete(Globals.geoviewerini);
                ClassAppBase.FileMove(strTemp, Globals.geoviewerini);
                File.Delete(strTemp);
                DialogResult = DialogResult.Yes;
                Close();
            }
            else
            {
                if(iType == 3)
                {
                    // Row 3 gives "4", row 2 "3", row 1 "2", and any other index, including -1,
                    // gives "1".
                    if (myGrid1.ActiveRowIndex == 3)
                        strRet = "4";
                    else if (myGrid1.ActiveRowIndex == 2)
                        strRet = "3";
                    else if (myGrid1.ActiveRowIndex == 1)
                        strRet = "2";
                    else
                        strRet = "1";
                }
                // Type 4 gets here only with no map package listed: OK closes and leaves the
                // viewer settings as they are.
                else if (iType != 4)
                {
                    // With an empty list, OK does nothing and the dialog stays open.
                    if (myGrid1.ActiveRowIndex < 0)
                        return;
                    strRet = myGrid1.Rows[myGrid1.ActiveRowIndex].StringData[0];
                    DirectoryInfo dirinfo = new DirectoryInfo(strPath);
                    // Parent row: list the parent folder and keep the dialog open.
                    if (strRet == "[ .. ]")
                    {
                        strPath = dirinfo.Parent.FullName;
                        Init();
                        return;
                    }
                    // Folder row: strip the brackets, list that subfolder and keep the dialog
                    // open.
                    if (strRet.StartsWith("["))
                    {
                        DirectoryInfo dirinfonew = new DirectoryInfo(Path.Combine(dirinfo.FullName, strRet.Replace("[", "").Replace("]", "")));
                        strPath = dirinfonew.FullName;
                        Init();
                        return;
                    }

                    // finish becomes true when the INI already holds an entry for the chosen file;
                    // that entry is switched on and all other entries of its kind are dropped.
                    bool finish = false;
                    string strTemp = Globals.inidatei + ".tmp";
                    StreamReader reader = new StreamReader(Globals.inidatei);
                    StreamWriter writer = new StreamWriter(strTemp, false, Encoding.UTF8);

                    string strLine = reader.ReadLine();
                    while (strLine != null)
                    {
                        // Pads each line with 63 spaces, so the Substring calls below never run
                        // past the end of a short line; TrimEnd removes the padding again on
                        // write.
                        strLine += "                                                               ";
                        if (iType == 1)
                        {
                            // Comments out the active entry first, so the match check below looks
                            // at every entry in its commented form.
                            if (strLine.Substring(0, 10) == "Datenbank=")
                                strLine = ";" + strLine;
                            if (strLine.Substring(0, 11) == ";Datenbank=")
                            {
                                // Path.Combine returns the stored path unchanged if it is
                                // absolute; otherwise it is resolved against the INI folder. A
                                // match is uncommented again, and strRet becomes the full path.
                                string _test = Path.Combine(Globals.inipath, strLine.Substring(11, strLine.TrimEnd().Length - 11));
                                if (_test == Path.Combine(dirinfo.FullName, strRet))
                                {
                                    strLine = strLine.Remove(0, 1);
                                    finish = true;
                                    strRet = Path.Combine(dirinfo.FullName, strRet);
                                }
                            }
                        }
                        else // iType == 2
                        {
                            if (strLine.Substring(0, 14) == "Konfiguration=")
                                strLine = ";" + strLine;
                            if (strLine.Substring(0, 15) == ";Konfiguration=")
                            {
                                string _test = Path.Combine(Globals.inipath, strLine.Substring(15, strLine.TrimEnd().Length - 15));
                                if (_test == Path.Combine(dirinfo.FullName, strRet))
                                {
                                    strLine = strLine.Remove(0, 1);
                                    finish = true;
                                    strRet = Path.Combine(dirinfo.FullName, strRet);
                                }
                            }
                        }
                        // Every line still beginning ";Datenbank=" or ";Konfiguration=" is left
                        // out of the new file, in either mode.
                        if (strLine.Substring(0, 11) != ";Datenbank=" && strLine.Substring(0, 15) != ";Konfiguration=")
                            writer.Write(strLine.TrimEnd() + "\r\n");
                        strLine = reader.ReadLine();
                    }
                    writer.Close();
                    reader.Close();
                    File.Delete(Globals.inidatei);
                    ClassAppBase.FileMove(strTemp, Globals.inidatei);
                    File.Delete(strTemp);

                    // No entry matched, so a second pass copies every line and adds a new entry
                    // after each "Datenbank-Auswahl=" or "Konfiguration-Auswahl=" line, commented
                    // or not.
                    if (!finish)
                    {
                        reader = new StreamReader(Globals.inidatei);
                        writer = new StreamWriter(strTemp, false, Encoding.UTF8);

                        strLine = reader.ReadLine();
                        while (strLine != null)
                        {
                            strLine += "                                                               ";
                            writer.Write(strLine.TrimEnd() + "\r\n");
                            if (iType == 1)
                            {
                                if (strLine.StartsWith("Datenbank-Auswahl=") || strLine.StartsWith(";Datenbank-Auswahl="))
                                {
                                    // Stores the path relative to the INI folder by cutting that
                                    // folder and one separator off the front. With folder C:\app
                                    // and file C:\app\db\a.sdf this writes "db\a.sdf", so the file
                                    // must lie under the INI folder.
                                    string _test = Path.Combine(dirinfo.FullName, strRet).Remove(0, Globals.inipath.Length + 1);
                                    writer.Write("Datenbank=" + _test + "\r\n");
                                    strRet = Path.Combine(dirinfo.FullName, strRet);
                                }
                            }
                            else
                            {
                                if (strLine.StartsWith("Konfiguration-Auswahl=") || strLine.StartsWith(";Konfiguration-Auswahl="))
                                {
                                    string _test = Path.Combine(dirinfo.FullName, strRet).Remove(0, Globals.inipath.Length + 1);
                                    writer.Write("Konfiguration=" + _test + "\r\n");
                                    strRet = Path.Combine(dirinfo.FullName, strRet);
                                }
                            }
                            strLine = reader.ReadLine();
                        }

                        writer.Close();
                        reader.Close();
                        File.Delete(Globals.inidatei);
                        ClassAppBase.FileMove(strTemp, Globals.inidatei);
                        File.Delete(strTemp);
                    }
                }
                // Mode 3, mode 4 with an empty list, and every saving path of modes 1 and 2 close
                // here with Yes.
                DialogResult = DialogResult.Yes;
                Close();
            }
        }

        /// <summary>
        /// On every repaint, raises the dialog in full-screen mode and gives keyboard focus back to
        /// the grid.
        /// </summary>
        private void FormDbAuswahl_Paint(object sender, PaintEventArgs e)
        {
            if (theApp.bFullScreen)
            {
                this.BringToFront();
            }
            myGrid1.Focus();
        }

        private void MyGrid1_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter: it works like OK, including opening folders.
            if (e.KeyValue == 13)
            {
                btYes_Click(null, null);
            }
        }

        /// <summary>
        /// A double-click works like OK, including opening folders.
        /// </summary>
        private void MyGrid1_DoubleClick(object sender, EventArgs e)
        {
            btYes_Click(null, null);
        }

        /// <summary>
        /// In modes 1 and 2, calls the application's selection method for that mode with true; the
        /// dialog stays open.
        /// </summary>
        private void MyLabel1_Click(object sender, EventArgs e)
        {
            if (iType == 1)
                Globals.theApp.DatenbankAuswahl(true);
            if (iType == 2)
                Globals.theApp.KonfigurationsAuswahl(true);
        }
    }
}
