/*
 * Shows the data lines of a semicolon-separated text file in a 15-column grid, optionally narrowed
 * by a text filter, so the user can pick one contact. It then hands the chosen line back in strRow
 * and switches to "FormKopf". The file path, filter, column mapping, labels and visible column
 * count are public fields that this code only reads. IsEmpty must run before LoadKontakte: it adds
 * one empty row per matching line, and LoadKontakte fills those existing rows by index. The
 * Anfang/Ende buttons and the Left/Right keys move the selection by one visible page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Sense;
using System.Xml;
using System.IO;
using System.Text;
using Resco.Controls.SmartGrid;
using Resco.Controls.OutlookControls;
using GeoViewer;
using System.Collections.Generic;

namespace Rundholz
{
    public class FormKontakte : FormKeyb
    {
        /// <summary>
        /// Grid whose rows are created in IsEmpty and filled in LoadKontakte; its column count is
        /// fixed at 15 by the constructor.
        /// </summary>
        private MyGrid gridPrev;
        /// <summary>
        /// Path of the text file; its first line is always skipped as a header, and every later
        /// line is one contact.
        /// </summary>
        public string strFilename = null;
        /// <summary>
        /// Set by btEnter_Click to the chosen line's 15 values in file field order; InitDialog
        /// resets it to null, so null means nothing was chosen.
        /// </summary>
        public string[] strRow;
        public string[] strLabels;
        /// <summary>
        /// Maps grid column i to file field iIndexes[i]; values must stay within 0..14 because the
        /// row arrays are 15 long.
        /// </summary>
        public int[] iIndexes = new int[15];
        /// <summary>
        /// Columns with an index at or above this count get width -1 in InitDialog.
        /// </summary>
        public int iColumns;
        private int iLines;
        /// <summary>
        /// Matched case-insensitively as a substring of the whole raw line, so a match can span
        /// separators; null shows every line.
        /// </summary>
        public string filter;
        private ButtonKeyb btEnde;
        private ButtonKeyb btAnfang;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormKontakte(ClassAppBase app, int theme)
            : base(app, theme)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            iconForm.BackgroundImage = global::Rundholz.Properties.Resources.Address;
            // Exactly 15 columns are created once here; InitDialog and LoadKontakte address
            // columns 0..14 directly.
            for (int i = 0; i < 15; i++)
            {
                Column col = new Resco.Controls.SmartGrid.Column();
                gridPrev.Columns.Add(col);
            }
        }

        public override void InitDialog()
        {
            base.InitDialog();
            lbHeader.Text = Globals.theApp.GetKonfigString("Kopfdaten", "Kontakt-Auswahl");
            // Grid height is a base of 560 (landscape) or 984 (portrait) minus Globals.iFixHeight,
            // scaled by fFactorY, less the top panel and a 20-unit margin.
            if (Globals.theApp.orientation == ClassAppBase.Orientation.Landscape)
                gridPrev.Bounds = new Rectangle((int)(10.0f * Globals.theApp.fFactorX),
                panelTop.Bottom + (int)(10.0f * Globals.theApp.fFactorX),
                panelTop.Width - (int)(20.0f * Globals.theApp.fFactorX),
                (int)((560 - Globals.iFixHeight) * Globals.theApp.fFactorY) - panelTop.Height - (int)(20.0f * Globals.theApp.fFactorY));
            else
                gridPrev.Bounds = new Rectangle((int)(10.0f * Globals.theApp.fFactorX),
                    panelTop.Bottom + (int)(10.0f * Globals.theApp.fFactorX),
                    panelTop.Width - (int)(20.0f * Globals.theApp.fFactorX),
                    (int)((984 - Globals.iFixHeight) * Globals.theApp.fFactorY) - panelTop.Height - (int)(20.0f * Globals.theApp.fFactorY));
            string strGridLines = null;
            string strVista = null;
            System.Xml.XmlNodeList activeAppNode = null;
            // Of the values filled here, only strGridLines is used below.
            Globals.theApp.KonfigGrid(0, gridPrev, ref activeAppNode, ref strGridLines, ref strVista);
            int iMinColumns;
            // Each shown column gets the grid width divided by this count. For example, iColumns 8
            // in landscape gives width/5, so five columns fit and the rest scroll; iColumns 2
            // gives width/2.
            if (Globals.theApp.orientation == ClassAppBase.Orientation.Landscape)
                iMinColumns = 5;
            else
                iMinColumns = 3;
            if (iMinColumns > iColumns)
                iMinColumns = iColumns;
            int iWidth;
            for (int i = 0; i < 15; i++)
            {
                if (i < iColumns)
                {
                    gridPrev.Columns[i].MinimumWidth = iWidth = gridPrev.Width / iMinColumns;
                    gridPrev.Columns[i].Width = iWidth;
                }
                else
                {
                    // Width -1 is used for the columns beyond iColumns.
                    gridPrev.Columns[i].MinimumWidth = iWidth = -1;
                    gridPrev.Columns[i].Width = iWidth;
                }
                gridPrev.Columns[i].Alignment = Resco.Controls.SmartGrid.Alignment.Center;
                // Header text comes from the label of the mapped file field, with trailing colons
                // removed.
                if (strLabels[iIndexes[i]] != null)
                    gridPrev.Columns[i].HeaderText = strLabels[iIndexes[i]].TrimEnd(new char[] { ':' });
                else
                    gridPrev.Columns[i].HeaderText = "";
                // "Aus" and "Zeile" turn the column grid lines off; "Spalte" and any other value
                // turn them on.
                if (strGridLines == "Aus")
                    gridPrev.Columns[i].GridLine = false;
                else if (strGridLines == "Spalte")
                    gridPrev.Columns[i].GridLine = true;
                else if (strGridLines == "Zeile")
                    gridPrev.Columns[i].GridLine = false;
                else
                    gridPrev.Columns[i].GridLine = true;
            }
            gridPrev.Visible = true;
            strRow = null;
            SetKeyboard(Globals.theApp.keyboards.keyb_empty_auswahl);
            gridPrev.Refresh();
            gridPrev.Focus();
        }

        public void FillGrid()
        {
            LoadKontakte();
        }


        public override void btEnter_Click(object sender, System.EventArgs e)
        /*****************************************************************/
        {
            // ActiveRowIndex -1 means no row is selected, and Enter then does nothing.
            if (gridPrev.ActiveRowIndex != -1)
            {
                // Reverses the column mapping: grid value k goes to field iIndexes[k]. For
                // example, iIndexes[0] = 3 puts the first grid value into strRow[3]. If iIndexes
                // holds duplicates, the later write wins and some fields stay null.
                strRow = new string[15];
                strRow[iIndexes[0]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[0];
                strRow[iIndexes[1]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[1];
                strRow[iIndexes[2]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[2];
                strRow[iIndexes[3]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[3];
                strRow[iIndexes[4]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[4];
                strRow[iIndexes[5]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[5];
                strRow[iIndexes[6]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[6];
                strRow[iIndexes[7]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[7];
                strRow[iIndexes[8]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[8];
                strRow[iIndexes[9]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[9];
                strRow[iIndexes[10]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[10];
                strRow[iIndexes[11]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[11];
                strRow[iIndexes[12]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[12];
                strRow[iIndexes[13]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[13];
                strRow[iIndexes[14]] = gridPrev.Rows[gridPrev.ActiveRowIndex].StringData[14];

                Globals.theApp.SwitchToForm("FormKopf");
            }
        }


        public override void btClose_Click(object sender, System.EventArgs e)
        /******************************************************************/
        {
            // Leaves strRow as it is, which is null unless Enter was pressed since InitDialog.
            Globals.theApp.SwitchToForm("FormKopf");
        }

        /// <summary>
        /// Rebuilds the grid and returns true when no line passed the filter.
        /// </summary>
        public bool IsEmpty()
        {
            gridPrev.Visible = false;
            gridPrev.Rows.Clear();
            gridPrev.ColumnHeadersVisible = true;

            iLines = 0;
            using (TextReader tr = new StreamReader(strFilename, System.Text.Encoding.Default))
            {
                // If the file is empty, no rows are added and the method returns true.
                if (tr.ReadLine() != null)
                {
                    string strLine;

                    while ((strLine = tr.ReadLine()) != null)
                    {
                        // Uses the same test as LoadKontakte, so the number of rows created
                        // matches the rows it fills.
                        if (filter == null || strLine.ToUpper().IndexOf(filter.ToUpper()) != -1)
                        {
                            iLines++;
                            Row row = new Row();
                            row.Height = gridPrev.RowHeight;
                            gridPrev.Rows.Add(row);
                        }
                    }
                }
                tr.Close();
            }
            // FillGrid calls LoadKontakte alone and relies on the rows created here.
            LoadKontakte();
            if (iLines == 0)
                return true;
            else
                return false;
        }

        private void LoadKontakte()
        {
            using (TextReader tr = new StreamReader(strFilename, System.Text.Encoding.Default))
            {
                if (tr.ReadLine() != null)
                {
                    string strLine;

                    int iRow = 0;
                    while ((strLine = tr.ReadLine()) != null)
                    {
                        if (filter == null || strLine.ToUpper().IndexOf(filter.ToUpper()) != -1)
                        {
                            // This local array hides the strRow field; the field is not changed
                            // here.
                            string[] strRow = new string[15];
                            for (int i = 0; i < 15; i++)
                            {
                                // Each of the 15 fields takes the text up to the next ';', and
                                // missing fields become "". "A;B;C" gives A, B, C and then twelve
                                // empty strings; text after a 15th separator is dropped.
                                int iClassEnd = strLine.IndexOf(';');
                                if (iClassEnd != -1)
                                {
                                    strRow[i] = strLine.Substring(0, iClassEnd);
                                    strLine = strLine.Remove(0, iClassEnd + 1);
                                }
                                else
                                {
                                    strRow[i] = strLine;
                                    strLine = "";
                                }
                            }
                            // Stored in grid column order, so column i shows file field
                            // iIndexes[i].
                            gridPrev.Rows[iRow].StringData = new string[15];
                            for (int i = 0; i < 15; i++)
                                gridPrev.Rows[iRow].StringData[i] = strRow[iIndexes[i]];
                            iRow++;
                        }
                    }
                }
                tr.Close();
            }
            // Selects the first row so that Enter and the paging buttons have a starting point.
            if (gridPrev.Rows.Count > 0)
                gridPrev.ActiveRowIndex = 0;
        }

        private void btAnfang_Click(object sender, EventArgs e)
        {
            // Page size is the number of whole rows that fit, e.g. 229 / 30 gives 7. Moving up
            // stops at row 0.
            int iPageRows = gridPrev.Height / gridPrev.RowHeight;
            if (gridPrev.ActiveRowIndex - iPageRows >= 0)
                gridPrev.ActiveRowIndex = gridPrev.ActiveRowIndex - iPageRows;
            else
                gridPrev.ActiveRowIndex = 0;
        }

        private void btEnde_Click(object sender, EventArgs e)
        {
            int iPageRows = gridPrev.Height / gridPrev.RowHeight;
            // Moving down is clamped to the last row, which becomes -1 when the grid is empty.
            if (gridPrev.ActiveRowIndex + iPageRows < gridPrev.Rows.Count)
                gridPrev.ActiveRowIndex = gridPrev.ActiveRowIndex + iPageRows;
            else
                gridPrev.ActiveRowIndex = gridPrev.Rows.Count - 1;
        }

        private void gridPrev_KeyDown(object sender, KeyEventArgs e)
        {
            // Setting Handled keeps the grid from acting on the key itself, so Left and Right page
            // just like the buttons.
            if (e.KeyCode == Keys.Left)
            {
                e.Handled = true;
                btAnfang_Click(null, null);
            }
            if (e.KeyCode == Keys.Right)
            {
                e.Handled = true;
                btEnde_Click(null, null);
            }
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridPrev = new Sense.MyGrid();
            this.btEnde = new Sense.ButtonKeyb();
            this.btAnfang = new Sense.ButtonKeyb();
            ((System.ComponentModel.ISupportInitialize)(this.btEnde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btAnfang)).BeginInit();
            this.SuspendLayout();
            // 
            // gridPrev
            // 
            this.gridPrev.ActiveColumnIndex = -1;
            this.gridPrev.ActiveRowIndex = -1;
            this.gridPrev.AllowResize = false;
            this.gridPrev.BackgroundColor = System.Drawing.Color.DarkGray;
            this.gridPrev.FullRowSelect = true;
            this.gridPrev.HeaderVistaStyle = false;
            this.gridPrev.KeyNavigation = true;
            this.gridPrev.Location = new System.Drawing.Point(12, 107);
            this.gridPrev.Name = "gridPrev";
            this.gridPrev.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridPrev.ScrollWidth = 34;
            this.gridPrev.SelectionVistaStyle = false;
            this.gridPrev.Size = new System.Drawing.Size(430, 229);
            this.gridPrev.TabIndex = 102;
            this.gridPrev.TouchScrolling = true;
            this.gridPrev.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridPrev_KeyDown);
            // 
            // btEnde
            // 
            this.btEnde.Active = true;
            this.btEnde.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btEnde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btEnde.Location = new System.Drawing.Point(374, 356);
            this.btEnde.Name = "btEnde";
            this.btEnde.Size = new System.Drawing.Size(68, 35);
            this.btEnde.Style = Sense.ButtonKeyb.ButtonStyle.Grün;
            this.btEnde.TabIndex = 104;
            this.btEnde.TabStop = false;
            this.btEnde.Text = "Ende";
            this.btEnde.Click += new System.EventHandler(this.btEnde_Click);
            // 
            // btAnfang
            // 
            this.btAnfang.Active = true;
            this.btAnfang.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAnfang.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btAnfang.Location = new System.Drawing.Point(288, 356);
            this.btAnfang.Name = "btAnfang";
            this.btAnfang.Size = new System.Drawing.Size(68, 35);
            this.btAnfang.Style = Sense.ButtonKeyb.ButtonStyle.Grün;
            this.btAnfang.TabIndex = 103;
            this.btAnfang.TabStop = false;
            this.btAnfang.Text = "Anfang";
            this.btAnfang.Click += new System.EventHandler(this.btAnfang_Click);
            // 
            // FormKontakte
            // 
            this.ClientSize = new System.Drawing.Size(464, 403);
            this.Controls.Add(this.btEnde);
            this.Controls.Add(this.btAnfang);
            this.Controls.Add(this.gridPrev);
            this.Name = "FormKontakte";
            ((System.ComponentModel.ISupportInitialize)(this.btEnde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btAnfang)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
