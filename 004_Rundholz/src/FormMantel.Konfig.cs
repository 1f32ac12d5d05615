/*
 * Reads the "Oberflaeche/Mantelvermessung" section of the global configuration XML and applies it
 * to this form. Konfig sets the background, the top-bar elements and their positions, and a set of
 * read-only preview grids. It then lays out every input box row by row from the
 * "Eingabezeilen/Zeile" entries, giving each box its font, colour, alignment, enabled state, check
 * mode, layer bit and tab order. Konfig only configures controls that already exist, and it
 * removes its earlier preview grids before building new ones. The click handlers switch to other
 * forms through Globals.theApp; most refuse with PlayHard while bSuche is set or Hilf is 2.
 */
#pragma warning disable 1591

namespace Rundholz
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    using Sense;

    public partial class FormMantel : FormDb
    {
        /// <summary>
        /// Each element read below must exist, because every SelectSingleNode result is used
        /// without a null check. A missing element makes the next member access throw.
        /// </summary>
        public void Konfig()
        {
            XmlNode temp = null;
            temp = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Mantelvermessung");
            // node_rundholz_eingabezeilen holds the Zeile list that drives both the grid pass and
            // the layout pass. Both passes walk the Zeilen in document order.
            node_rundholz_eingabezeilen = temp.SelectSingleNode("Eingabezeilen");

            XmlNode node_back = temp.SelectSingleNode("Hintergrund").SelectSingleNode("Hintergrundfarbe");
            XmlNode node_top = (XmlNode)temp.SelectSingleNode("Top-Leiste");
            XmlNode node_anzeige_top = (XmlNode)node_top.SelectSingleNode("Anzeige_Top-Leiste");
            XmlNode node_anzeige_icon = (XmlNode)node_top.SelectSingleNode("Anzeige_Icon");
            XmlNode node_anzeige_mask = (XmlNode)node_top.SelectSingleNode("Anzeige_Maskenname");
            XmlNode node_anzeige_list = (XmlNode)node_top.SelectSingleNode("Anzeige_Listenname");
            XmlNode node_anzeige_date = (XmlNode)node_top.SelectSingleNode("Anzeige_Datum");
            XmlNode node_anzeige_time = (XmlNode)node_top.SelectSingleNode("Anzeige_Zeit");
            XmlNode node_anzeige_akku = (XmlNode)node_top.SelectSingleNode("Anzeige_Akku");
            XmlNode node_anzeige_tray = (XmlNode)node_top.SelectSingleNode("Anzeige_Minimieren");

            // The value "Standard" keeps the form's existing colour. Any other text is passed to
            // GetColor.
            if (node_back.InnerText != "Standard")
                BackColor = ClassAppBase.GetColor(node_back.InnerText);

            // Only the text "0" hides the top panel; any other text shows it. Later code reads
            // panelTop.Visible to decide where grids and rows start.
            if (node_anzeige_top.InnerText == "0")
                panelTop.Visible = false;
            else
                panelTop.Visible = true;

            // When the icon is hidden, the header label moves to the left edge. Otherwise the
            // header keeps its current position.
            if (node_anzeige_icon.InnerText == "0")
            {
                iconForm.Visible = false;
                lbHeader.Left = 0;
            }
            else
            { }

            if (node_anzeige_mask.InnerText == "0")
            {
                lbHeader.Visible = false;
                bShowHeader = false;
            }
            else
            {
                lbHeader.Visible = true;
                bShowHeader = true;
            }

            // This runs after the Maskenname check, so "1" here shows the header again even when
            // Maskenname is "0". In that case bShowHeader still stays false.
            if (node_anzeige_list.InnerText == "1")
            {
                bShowListenname = true;
                lbHeader.Visible = true;
            }
            else
            {
                bShowListenname = false;
            }

            // Left is reset to iLeft1 and iLeft2 before the shifts below. Each call therefore
            // starts from the same base instead of adding to an earlier call's shift.
            lbDateTime.Left = iLeft1;
            progressBar1.Left = iLeft2;

            // Without braces, the else belongs to the inner if. Outside full screen, btMin and
            // both positions are left untouched. Hiding the button slides the battery bar and the
            // date label right by its width to close the gap.
            if (theApp.bFullScreen)
                if (node_anzeige_tray.InnerText == "0")
                {
                    btMin.Visible = false;
                    progressBar1.Left += btMin.Width;
                    lbDateTime.Left += btMin.Width;
                }
                else
                {
                    btMin.Visible = true;
                }

            // With the battery bar hidden and btMin not visible, the date label is right-aligned
            // with a scaled 10-pixel margin. For example, iWidth 480, label width 100 and fFactorX
            // 2 give Left = 480 - 100 - 20 = 360. Otherwise the label moves right by the bar's
            // width.
            if (node_anzeige_akku.InnerText == "0")
            {
                progressBar1.Visible = false;

                if (!btMin.Visible)
                    lbDateTime.Left = theApp.iWidth - lbDateTime.Width - (int)(10 * theApp.fFactorX);
                else
                    lbDateTime.Left += progressBar1.Width;
            }
            else
            {
                progressBar1.Visible = true;
            }

            // iDateTimeVisible is a small bit code: 2 for the date and 1 for the time. Both give
            // 3, and 0 hides the label.
            iDateTimeVisible = 0;
            if (node_anzeige_date.InnerText == "1")
                iDateTimeVisible += 2;
            if (node_anzeige_time.InnerText == "1")
                iDateTimeVisible += 1;
            if (iDateTimeVisible == 0)
            {
                lbDateTime.Visible = false;
            }
            else
            {
                lbDateTime.Visible = true;
            }

            // The header stretches to the date label if it is visible. Otherwise it stretches to
            // the battery bar's Left, whether or not the bar itself is shown.
            if (lbDateTime.Visible)
                lbHeader.Width = lbDateTime.Left - lbHeader.Left;
            else
                lbHeader.Width = progressBar1.Left - lbHeader.Left;

            // The first pass counts the Zeilen whose Grid text converts to a positive number, so
            // the grid arrays can be sized exactly.
            XmlNodeList xList_grid = temp.SelectNodes("Grid");
            int igrid = 0;
            float f;
            for (int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
            {
                if (theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText) > 0)
                    igrid++;
            }
            // The previous grids are taken out of Controls before the array is replaced. Without
            // this, each call would stack another set of grids on the form.
            if (gridPrev != null)
                for (int i = 0; i < gridPrev.Length; i++)
                    Controls.Remove(gridPrev[i]);
            // gridPrev and gridlines are parallel arrays. They are indexed by the ordinal of the
            // grid Zeile in document order, not by its Grid-ID.
            gridPrev = new MyGrid[igrid];
            gridlines = new string[igrid];
            igrid = 0;
            for (int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
            {
                if (theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText) > 0)
                {
                    // The preview grids are disabled and have no scroll bars.
                    gridPrev[igrid] = new MyGrid(theApp);
                    gridPrev[igrid].HeaderVistaStyle = false;
                    gridPrev[igrid].SelectionVistaStyle = false;
                    gridPrev[igrid].Enabled = false;
                    gridPrev[igrid].ScrollBars = ScrollBars.None;
                    Controls.Add(gridPrev[igrid]);

                    // This finds the Grid element whose Grid-ID text equals the Zeile's Grid text.
                    // If nothing matches, igridnr stays 0 and the first Grid element supplies the
                    // settings.
                    int igridnr = 0;
                    for (int ig = 0; ig < xList_grid.Count; ig++)
                        if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText == xList_grid[ig].SelectSingleNode("Grid-ID").InnerText)
                        {
                            igridnr = ig;
                            break;
                        }
                    XmlNode xGesamthoehe = xList_grid[igridnr].SelectSingleNode("Gesamthoehe");
                    XmlNode xUeberschriften = xList_grid[igridnr].SelectSingleNode("Ueberschriften");
                    XmlNode xUeberschr_Hoehe = xUeberschriften.SelectSingleNode("Hoehe");
                    XmlNode xUeberschr_Schriftgroesse = xUeberschriften.SelectSingleNode("Schriftgroesse");
                    XmlNode xUeberschr_Schriftfarbe = xUeberschriften.SelectSingleNode("Schriftfarbe");
                    XmlNode xUeberschr_Hintergrundfarbe = xUeberschriften.SelectSingleNode("Hintergrundfarbe");
                    XmlNode xZeilen = xList_grid[igridnr].SelectSingleNode("Zeilen");
                    XmlNode xZeilen_Anz = xZeilen.SelectSingleNode("Anzahl");
                    XmlNode xZeilen_Hoehe = xZeilen.SelectSingleNode("Hoehe");
                    XmlNode xZeilen_Schriftgroesse = xZeilen.SelectSingleNode("Schriftgroesse");
                    XmlNode xZeilen_Schriftfarbe = xZeilen.SelectSingleNode("Schriftfarbe");
                    XmlNode xZeilen_Hintergrundfarbe = xZeilen.SelectSingleNode("Hintergrundfarbe");
                    XmlNode xZeilen_Gitter = xZeilen.SelectSingleNode("Gitter-Anzeige");

                    gridPrev[igrid].Left = 0;
                    // Sizes in the configuration are thousandths of iDefaultHeight or
                    // iDefaultWidth, and each step truncates. For example, iDefaultHeight 320 and
                    // Gesamthoehe 250 give 80, and fFactorY 2 then gives 160.
                    gridPrev[igrid].Width = (int)(theApp.iDefaultWidth * theApp.fFactorX);
                    gridPrev[igrid].Height = (int)(theApp.iDefaultHeight * theApp.ConvertToDouble(xGesamthoehe.InnerText) / 1000.0);
                    gridPrev[igrid].Height = (int)(gridPrev[igrid].Height * theApp.fFactorY);
                    // This Top is provisional. The layout pass later moves each grid to its row's
                    // y position.
                    if (panelTop.Visible)
                        gridPrev[igrid].Top = panelTop.Height;
                    else
                        gridPrev[igrid].Top = 0;
                    // The Bounds assignment reapplies Left, Top, Width and Height together as one
                    // rectangle.
                    gridPrev[igrid].Bounds = new Rectangle(gridPrev[igrid].Left, gridPrev[igrid].Top, gridPrev[igrid].Width, gridPrev[igrid].Height);
                    gridPrev[igrid].ColumnHeaderHeight = (int)(theApp.iDefaultHeight * theApp.ConvertToDouble(xUeberschr_Hoehe.InnerText) / 1000.0);
                    gridPrev[igrid].ColumnHeaderHeight = (int)(gridPrev[igrid].ColumnHeaderHeight * theApp.fFactorY);
                    // The font size is the configured integer times fFactorFont. The same rule is
                    // used for every font below.
                    f = theApp.ConvertToInt(xUeberschr_Schriftgroesse.InnerText) * theApp.fFactorFont;

                    gridPrev[igrid].HeaderStyle.Font = new Font(theApp.FontGeneral, f, FontStyle.Bold);
                    gridPrev[igrid].HeaderStyle.ForeColor = ClassAppBase.GetColor(xUeberschr_Schriftfarbe.InnerText);
                    gridPrev[igrid].HeaderStyle.BackColor = ClassAppBase.GetColor(xUeberschr_Hintergrundfarbe.InnerText);
                    // The header grid lines use the header font colour.
                    gridPrev[igrid].HeaderGridLineColor = ClassAppBase.GetColor(xUeberschr_Schriftfarbe.InnerText);
                    gridPrev[igrid].Rows.Clear();
                    gridPrev[igrid].RowHeight = (int)(theApp.iDefaultHeight * theApp.ConvertToDouble(xZeilen_Hoehe.InnerText) / 1000.0);
                    gridPrev[igrid].RowHeight = (int)(gridPrev[igrid].RowHeight * theApp.fFactorY);
                    // Anzahl empty rows are added, each with the scaled RowHeight, so the preview
                    // shows that many blank lines.
                    for (int iz = 0; iz < theApp.ConvertToInt(xZeilen_Anz.InnerText); iz++)
                    {
                        Resco.Controls.SmartGrid.Row row = new Resco.Controls.SmartGrid.Row();
                        row.Height = gridPrev[igrid].RowHeight;
                        gridPrev[igrid].Rows.Add(row);
                    }
                    f = theApp.ConvertToInt(xZeilen_Schriftgroesse.InnerText) * theApp.fFactorFont;
                    gridPrev[igrid].Font = new Font(theApp.FontGeneral, f, FontStyle.Bold);
                    gridPrev[igrid].ForeColor = ClassAppBase.GetColor(xZeilen_Schriftfarbe.InnerText);
                    gridPrev[igrid].AlternatingForeColor = ClassAppBase.GetColor(xZeilen_Schriftfarbe.InnerText);
                    gridPrev[igrid].BackColor = ClassAppBase.GetColor(xZeilen_Hintergrundfarbe.InnerText);
                    gridPrev[igrid].AlternatingBackColor = ClassAppBase.GetColor(xZeilen_Hintergrundfarbe.InnerText);
                    // For "Aus", grid lines take the background colour and are turned off. For
                    // "Spalte", they use the font colour but stay off here, because per-column
                    // lines are set in the layout pass. Any other value turns grid lines on. The
                    // raw text is kept in gridlines for the column step.
                    if (xZeilen_Gitter.InnerText == "Aus")
                    {
                        gridPrev[igrid].GridLineColor = ClassAppBase.GetColor(xZeilen_Hintergrundfarbe.InnerText);
                        gridPrev[igrid].GridLines = false;
                    }
                    else if (xZeilen_Gitter.InnerText == "Spalte")
                    {
                        gridPrev[igrid].GridLineColor = ClassAppBase.GetColor(xZeilen_Schriftfarbe.InnerText);
                        gridPrev[igrid].GridLines = false;
                    }
                    else
                    {
                        gridPrev[igrid].GridLineColor = ClassAppBase.GetColor(xZeilen_Schriftfarbe.InnerText);
                        gridPrev[igrid].GridLines = true;
                    }
                    gridlines[igrid] = xZeilen_Gitter.InnerText;
                    // The columns are cleared here. The layout pass adds one column per Feld of
                    // the grid's Zeile.
                    gridPrev[igrid].Columns.Clear();
                    igrid++;
                }
            }
            // Each listed box starts at Page 0x8000. The layout pass replaces this only for boxes
            // placed in a Zeile with layer 1 to 4, and the RiAb choice at the end tests for this
            // starting value.
            tbHA.Page = 0x8000;
            tbHS.Page = 0x8000;
            tbGKL.Page = 0x8000;
            tbLANG.Page = 0x8000;
            tbDM.Page = 0x8000;
            tbSTKL.Page = 0x8000;
            tbFM.Page = 0x8000;
            tbLOS.Page = 0x8000;
            tbPOLTER.Page = 0x8000;
            tbKal.Page = 0x8000;
            tbNutz.Page = 0x8000;
            tbSTUECK.Page = 0x8000;
            tbENTR.Page = 0x8000;
            tbRiAb.Page = 0x8000;
            tbRiAbArt.Page = 0x8000;
            tbBemerk.Page = 0x8000;
            tbFrei1.Page = 0x8000;
            tbFrei2.Page = 0x8000;
            tbFrei3.Page = 0x8000;

            tbLATITUDE.Page = 0x8000;
            tbLONGITUDE.Page = 0x8000;
            tbWaldort.Page = 0x8000;

            tbRiAbzoKomma.Page = 0x8000;
            // Lines with Grid 0 put the caption above the box at the first preview grid's header
            // height. Without a preview grid, the first Grid element gives that height.
            int hKopf = 0;
            // hKopf is the caption height used for Grid 0 rows. It feeds both the row offsets and
            // the caption-over-box placement.
            if (gridPrev.Length > 0)
                hKopf = gridPrev[0].ColumnHeaderHeight;
            else if (xList_grid.Count > 0)
                hKopf = (int)((int)(theApp.iDefaultHeight * theApp.ConvertToDouble(xList_grid[0].SelectSingleNode("Ueberschriften").SelectSingleNode("Hoehe").InnerText) / 1000.0) * theApp.fFactorY);
            // id numbers the boxes for TabIndex across all Zeilen and Felder in configuration
            // order.
            int id = 0;
            int x1 = 0, y1 = 0, h1 = 0;
            igrid = 0;
            for (int iline = 0; iline < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; iline++)
            {
                XmlNode xline = node_rundholz_eingabezeilen.SelectNodes("Zeile")[iline];
                XmlNode xebene = xline.SelectSingleNode("Anzeigeebene");
                XmlNode xpos = xline.SelectSingleNode("Position");
                XmlNode xheight = xline.SelectSingleNode("Zeilenhoehe");
                XmlNodeList xfields = xline.SelectNodes("Feld");
                int x2 = 0;

                // h1 is this Zeile's own scaled height. It is used for the height of every caption
                // and box in the row.
                h1 = (int)(theApp.iDefaultHeight * theApp.ConvertToDouble(xheight.InnerText) / 1000.0);
                h1 = (int)(h1 * theApp.fFactorY);
                if (panelTop.Visible)
                    y1 = panelTop.Height;
                else
                    y1 = 0;
                int h = h1;
                // For each position iy from 1 to Position-1, all Zeilen are scanned, and h ends as
                // the height of the last Zeile in document order whose Position is at most iy. Its
                // grid height or hKopf is added, and y1 grows by h. Example: Zeile A at Position 1
                // with height 40 and Grid 0, hKopf 20: a Zeile at Position 2 gets y1 = top + 60.
                for (int iy = 1; iy < theApp.ConvertToInt(xpos.InnerText); iy++)
                {
                    int igridy = 0;
                    // igridy counts grid Zeilen during this scan, so gridPrev[igridy] is the grid
                    // built for Zeile i.
                    for (int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
                    {
                        if (theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Position").InnerText) <= iy)
                        {
                            h = (int)(theApp.iDefaultHeight * theApp.ConvertToDouble(node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Zeilenhoehe").InnerText) / 1000.0);
                            h = (int)(h * theApp.fFactorY);
                            int igridtest;
                            // "nein" is mapped to -1 before conversion. So -1 means no grid and
                            // the caption goes beside the box, 0 means the caption goes above the
                            // box, and a positive value means a preview grid.
                            if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText == "nein")
                                igridtest = -1;
                            else
                                igridtest = theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText);
                            if (igridtest > 0)
                                h += gridPrev[igridy].Height;
                            if (igridtest == 0)
                                h += hKopf;
                        }
                        if (theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText) > 0)
                            igridy++;
                    }
                    y1 += h;
                }
                int igridtest2;
                if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[iline].SelectSingleNode("Grid").InnerText == "nein")
                    igridtest2 = -1;
                else
                    igridtest2 = theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[iline].SelectSingleNode("Grid").InnerText);
                // A grid row places its preview grid at the row's y. The row's boxes then start
                // below the grid.
                if (igridtest2 > 0)
                {
                    gridPrev[igrid].Top = y1;
                    y1 += gridPrev[igrid].Height;
                }

                for (int ifeld = 0; ifeld < xfields.Count; ifeld++)
                {
                    TextBoxDb tb = null;
                    MyLabel hlp_lbl = null;
                    string s1 = node_rundholz_eingabezeilen.SelectNodes("Zeile")[iline].SelectNodes("Feld")[ifeld].SelectSingleNode("Feldname").InnerText;
                    // After GetField, tb is used without a null check, while hlp_lbl may be null.
                    // Each Feldname must therefore yield a text box.
                    GetField(ref hlp_lbl, ref tb, s1);
                    if (igridtest2 > 0)
                    {
                        // In a grid row, each Feld becomes a column, with its header from
                        // Ueberschrift/Text. Every column except the last gets a fixed scaled
                        // width, rounded by +0.5, and the last column fills the rest. Example:
                        // iDefaultWidth 240 and Breite 250 give 60, and fFactorX 2 gives 120.
                        Resco.Controls.SmartGrid.Column gridcol = new Resco.Controls.SmartGrid.Column();
                        gridcol.HeaderText = xfields[ifeld].SelectSingleNode("Ueberschrift").SelectSingleNode("Text").InnerText;
                        gridcol.HeaderStyle = "HeaderStyle";
                        if (ifeld < xfields.Count - 1)
                        {
                            gridcol.Width = (int)(theApp.iDefaultWidth * theApp.ConvertToDouble(xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText) / 1000.0 + 0.5);
                            gridcol.Width = gridcol.MinimumWidth = (int)(gridcol.Width * theApp.fFactorX + 0.5);
                        }
                        else
                            gridcol.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
                        // Columns of vDOUBLE fields default to right alignment and all others to
                        // left. A non-empty Ausrichtung of "links", "rechts" or "mittig" overrides
                        // the default, and other text keeps it.
                        if (tb.DbField.Type == Sense.ValidationType.vDOUBLE)
                            gridcol.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
                        else
                            gridcol.Alignment = Resco.Controls.SmartGrid.Alignment.Left;
                        if (xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText != "")
                            if (xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "links")
                                gridcol.Alignment = Resco.Controls.SmartGrid.Alignment.Left;
                            else if (xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "rechts")
                                gridcol.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
                            else if (xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "mittig")
                                gridcol.Alignment = Resco.Controls.SmartGrid.Alignment.Center;
                        // Column lines are off for "Aus" and "Zeile". They are on for "Spalte" and
                        // for any other value.
                        if (gridlines[igrid] == "Aus")
                            gridcol.GridLine = false;
                        else if (gridlines[igrid] == "Spalte")
                            gridcol.GridLine = true;
                        else if (gridlines[igrid] == "Zeile")
                            gridcol.GridLine = false;
                        else
                            gridcol.GridLine = true;
                        gridPrev[igrid].Columns.Add(gridcol);
                        // In a grid row the caption collapses to an empty rectangle, because the
                        // grid header shows the text instead.
                        if (hlp_lbl != null)
                            hlp_lbl.Bounds = new Rectangle(0, 0, 0, 0);
                    }
                    tb.TabIndex = id++;

                    if (hlp_lbl != null)
                    {
                        f = theApp.ConvertToInt(xfields[ifeld].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftgroesse").InnerText) * theApp.fFactorFont;
                        hlp_lbl.Font = new Font(theApp.FontGeneral, f, FontStyle.Bold);
                        hlp_lbl.PressedForeColor = hlp_lbl.DisabledForeColor = hlp_lbl.ForeColor = ClassAppBase.GetColor(xfields[ifeld].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftfarbe").InnerText);
                        hlp_lbl.PressedBackColor = hlp_lbl.FocusedBackColor = hlp_lbl.BackColor = ClassAppBase.GetColor(xfields[ifeld].SelectSingleNode("Ueberschrift").SelectSingleNode("Hintergrundfarbe").InnerText);
                        hlp_lbl.Text = xfields[ifeld].SelectSingleNode("Ueberschrift").SelectSingleNode("Text").InnerText;

                    }

                    // The box's font and text colour always come from Eingabefeld.
                    f = theApp.ConvertToInt(xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftgroesse").InnerText) * theApp.fFactorFont;
                    tb.Font = new Font(theApp.FontGeneral, f, FontStyle.Bold);
                    tb.DisabledForeColor = tb.ForeColor = ClassAppBase.GetColor(xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftfarbe").InnerText);
                    // An empty Hintergrundfarbe, Ausrichtung, Aktiv or Pruefung keeps the box's
                    // current setting. Text other than the listed values also changes nothing.
                    if (xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText != "")
                        tb.BackColor = ClassAppBase.GetColor(xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText);
                    if (xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText != "")
                        if (xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "links")
                            tb.TextAlign = HorizontalAlignment.Left;
                        else if (xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "rechts")
                            tb.TextAlign = HorizontalAlignment.Right;
                        else if (xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "mittig")
                            tb.TextAlign = HorizontalAlignment.Center;
                    if (xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText != "")
                        if (xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText == "True")
                            tb.Enabled = true;
                        else if (xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText == "False")
                            tb.Enabled = false;
                    if (xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText != "")
                        if (xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "nein")
                            tb.FieldTest = TestFlags.NoTest;
                        else if (xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "fix")
                            tb.FieldTest = TestFlags.FixCtrlName;
                        else if (xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "frei")
                            tb.FieldTest = TestFlags.Free;
                        else if (xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "einmal")
                            tb.FieldTest = TestFlags.StartEventTest;

                    // Anzeigeebene 1 to 4 maps to the single bits 0x01, 0x02, 0x04 and 0x08. Any
                    // other value leaves Page unchanged.
                    if (xebene.InnerText == "1")
                        tb.Page = 0x01;
                    if (xebene.InnerText == "2")
                        tb.Page = 0x02;
                    if (xebene.InnerText == "3")
                        tb.Page = 0x04;
                    if (xebene.InnerText == "4")
                        tb.Page = 0x08;

                    // width1 is the caption width and width2 is the box width. Both use the same
                    // thousandths-and-scale rule with +0.5 rounding.
                    int width1 = (int)(theApp.iDefaultWidth * theApp.ConvertToDouble(xfields[ifeld].SelectSingleNode("Ueberschrift").SelectSingleNode("Breite").InnerText) / 1000.0 + 0.5);
                    width1 = (int)(width1 * theApp.fFactorX + 0.5);
                    int width2 = (int)(theApp.iDefaultWidth * theApp.ConvertToDouble(xfields[ifeld].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText) / 1000.0 + 0.5);
                    width2 = (int)(width2 * theApp.fFactorX + 0.5);
                    // For a "nein" row, the caption sits left of the box at the same height, and
                    // x2 advances past it. The box is then placed by the else branch below.
                    if (hlp_lbl != null && igridtest2 == -1)
                    {
                        hlp_lbl.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
                        hlp_lbl.Bounds = new Rectangle(x2, y1, width1, h1);
                        x2 += width1;
                    }
                    // For a Grid 0 row, the caption sits above the box at height hKopf and the box
                    // starts hKopf lower. x2 advances by the box width only, so the next field's x
                    // does not include width1.
                    if (hlp_lbl != null && igridtest2 == 0)
                    {
                        hlp_lbl.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
                        // The caption is one pixel narrower than its column, and the box sits
                        // directly under it at the header height hKopf.
                        hlp_lbl.Bounds = new Rectangle(x2, y1, width1 - 1, hKopf);
                        tb.Bounds = new Rectangle(x2, y1 + hKopf, width2, h1);
                        x2 += width2;
                    }
                    else
                    {
                        // This branch handles both "nein" rows and grid rows. In a grid row, y1
                        // already lies below the grid.
                        tb.Bounds = new Rectangle(x2, y1, width2, h1);
                        x2 += width2;
                    }
                }
                // igrid advances only on grid rows, so it stays in step with the ordinals used
                // when gridPrev was filled.
                if (igridtest2 > 0)
                    igrid++;
            }
            // These two boxes are always enabled but read-only, whatever their Aktiv setting was.
            tbRiAbArt.Enabled = true;
            tbRiAbArt.ReadOnly = true;
            tbWaldort.Enabled = true;
            tbWaldort.ReadOnly = true;
            // The colours and enabled states of these boxes are recorded after configuration has
            // been applied to them.
            foreStkl = tbSTKL.ForeColor;
            foreGkl = tbGKL.ForeColor;
            backStkl = tbSTKL.BackColor;
            backGkl = tbGKL.BackColor;
            bGklEnabled = tbGKL.Enabled;
            backDm = tbDM.BackColor;
            // The RiAb values are taken from tbRiAb if it received a layer, or else from
            // tbRiAbzoKomma. If neither did, the fields keep their previous values.
            if (tbRiAb.Page != 0x8000)
            {
                foreRiAb = tbRiAb.ForeColor;
                backRiAb = tbRiAb.BackColor;
                bRiAbEnabled = tbRiAb.Enabled;
            }
            else if (tbRiAbzoKomma.Page != 0x8000)
            {
                foreRiAb = tbRiAbzoKomma.ForeColor;
                backRiAb = tbRiAbzoKomma.BackColor;
                bRiAbEnabled = tbRiAbzoKomma.Enabled;
            }
        }

        void btWaldort_Click(object sender, EventArgs e)
        {
            // This handler has no bSuche or Hilf check. It sets WOWahl to 2 and switches forms
            // directly.
            Globals.theApp.WOWahl = 2;
            Globals.theApp.SwitchToForm("FormSelWaldort");
        }

        void btWoNeu_Click(object sender, EventArgs e)
        {
            // While bSuche is set, only PlayHard runs. Otherwise id_Waldort is set to -1 before
            // the switch.
            if (bSuche)
            {
                Globals.theApp.PlayHard();
            }
            else
            {
                Globals.theApp.WOWahl = 2;
                Globals.theApp.id_Waldort = -1;
                Globals.theApp.SwitchToForm("FormWaldort");

            }
        }

        void btListenkopf1_Click(object sender, EventArgs e)
        {
            // The handler refuses during a search or when Hilf is 2. Otherwise it switches only if
            // CanExit returns true.
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
            }
            else
            {
                if (CanExit())
                {
                    Globals.theApp.id_Los = 0;
                    Globals.theApp.id_Kopf = 1;
                    Globals.theApp.SwitchToForm("FormKopf");
                }
            }
        }

        void btVorbelegUeber_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
            }
            else
            {
                if (CanExit())
                {
                    Globals.theApp.id_Vorbel = -1;
                    // id_Vorbel is set to -1, and the switch passes 2 as a second argument.
                    Globals.theApp.SwitchToForm("FormSelVorbel", 2);
                }
            }
        }

        void btRundholz_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
            }
            else
            {
                if (CanExit())
                {
                    // The date is checked and idType set before the switch. The timer is started
                    // only afterwards, with a 100 ms interval.
                    Globals.theApp.CheckDatum(0x03, 0);
                    Globals.theApp.formHolz.idType = 1;
                    Globals.theApp.SwitchToForm("FormHolz");
                    Globals.theApp.formHolz.timer2.Interval = 100;
                    Globals.theApp.formHolz.timer2.Enabled = true;
                }
            }
        }

        void btSchichtholz_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
            }
            else
            {
                if (CanExit())
                {
                    // This follows the same path as the Rundholz button but with idType 2, and
                    // without CheckDatum or the timer start.
                    Globals.theApp.formHolz.idType = 2;
                    Globals.theApp.SwitchToForm("FormHolz");
                }
            }
        }

    }
}
#pragma warning restore 1591
