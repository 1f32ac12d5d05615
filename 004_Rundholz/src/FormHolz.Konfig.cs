/*
 * Builds the Rundholz or Schichtholz entry mask of FormHolz from the XML configuration, and
 * handles the two buttons that fill in the next Polter or Los number. Konfig reads the section
 * chosen by idType and sets up the top bar. It then makes three passes over the same Zeile nodes:
 * the first counts rows that name a grid, the second builds one read-only preview grid per such
 * row, and the third places and styles every label and text box. The grids are indexed by a
 * running counter in the second and third passes, so both passes must walk the Zeilen in the same
 * document order. The click handlers write the new number into its field and then run Calc and
 * AfterInput.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Resco.Controls.OutlookControls;
using Resco.Controls.SmartGrid;
using SkiaSharp;
using System.Collections.Generic;

namespace Rundholz
{
	/// <summary>
	/// FormHolz ist als Maske fuer eine Rundholz-Liste zustaendig
	/// </summary>
	public partial class FormHolz : Sense.FormDb
	{
        #region *** Konfiguration ***
        /// <summary>
        /// Konfigurationseinstellungen holen
        /// </summary>
        public void Konfig()
        {
           
            // idType 1 reads the Rundholz section and 2 reads the Schichtholz section under
            // Oberflaeche; every later lookup in this method goes through the chosen node.
            XmlNode node_rundholz = null;
            if (idType == 1)
                node_rundholz = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Rundholz");
            else if (idType == 2)
                node_rundholz = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Schichtholz");

            // Stored in node_rundholz_eingabezeilen; the three passes below read their Zeile nodes
            // from there.
            node_rundholz_eingabezeilen = node_rundholz.SelectSingleNode("Eingabezeilen");

            // Any text other than Standard is applied as the form's BackColor further down;
            // Standard keeps the current colour.
            XmlNode node_hintergrund = node_rundholz.SelectSingleNode("Hintergrund").SelectSingleNode("Hintergrundfarbe");

            // For most top-bar flags the text "0" hides the element and anything else shows it;
            // Listenname, Datum and Zeit instead need exactly "1" to count as on.
            XmlNode node_top = node_rundholz.SelectSingleNode("Top-Leiste");
            XmlNode node_toleiste = node_top.SelectSingleNode("Anzeige_Top-Leiste");
            XmlNode node_icon = node_top.SelectSingleNode("Anzeige_Icon");
            XmlNode node_Maskenname = node_top.SelectSingleNode("Anzeige_Maskenname");
            XmlNode node_Listenname = node_top.SelectSingleNode("Anzeige_Listenname");
            XmlNode node_Datum = node_top.SelectSingleNode("Anzeige_Datum");
            XmlNode node_Zeit = node_top.SelectSingleNode("Anzeige_Zeit");
            XmlNode node_Akku = node_top.SelectSingleNode("Anzeige_Akku");
            XmlNode node_Minimieren = node_top.SelectSingleNode("Anzeige_Minimieren");
            //Hintergrundfarbe
            if(node_hintergrund.InnerText != "Standard")
                BackColor = Sense.ClassAppBase.GetColor(node_hintergrund.InnerText);
            //Top-Leiste
            if (node_toleiste.InnerText == "0")
                panelTop.Visible = false;
            else
                panelTop.Visible = true;
            //Icon
            if (node_icon.InnerText == "0")
            {
                // Hiding the icon moves the header label to the left edge; with the icon shown,
                // the header keeps its current position.
                iconForm.Visible = false;
                lbHeader.Left = 0;
            }
            else
            {

            }
            //Maskenname
            if (node_Maskenname.InnerText == "0")
            {
                // The Listenname setting below can make lbHeader visible again even when this
                // hides it.
                lbHeader.Visible = false;
                bShowHeader = false;
            }
            else
            {
                lbHeader.Visible = true;
                bShowHeader = true;
            }
            //Listenname
            if (node_Listenname.InnerText == "1")
            {
                // A list name needs the header label, so this forces lbHeader visible regardless
                // of the Maskenname setting.
                bShowListenname = true;
                lbHeader.Visible = true;
            }
            else
                bShowListenname = false;
            //Default
            lbDateTime.Left = iLeft1;
            // Both elements restart from the stored positions iLeft1 and iLeft2, so the shifts
            // below are applied once per call instead of adding up when Konfig runs again.
            progressBar1.Left = iLeft2;
            
            //Minimiere
            if (Globals.theApp.bFullScreen)
                if (node_Minimieren.InnerText == "0")
                {
                    // The else below belongs to this inner if, so outside full-screen mode btMin
                    // keeps whatever visibility it had. Hiding the button moves the battery bar
                    // and the date label right by its width to fill the gap.
                    btMin.Visible = false;
                    progressBar1.Left = progressBar1.Left + btMin.Width;
                    lbDateTime.Left = lbDateTime.Left + btMin.Width;
                }

                else
                {
                    btMin.Visible = true;
                }
            //Akku
            if (node_Akku.InnerText == "0")
            {
                progressBar1.Visible = false;

                // Without the minimise button the date label is pinned to the right edge, less a
                // scaled margin: iWidth 480, label width 100 and fFactorX 1.5 give 480 - 100 - 15
                // = 365. Otherwise the label moves right by the width of the hidden bar.
                if(btMin.Visible == false)
                    lbDateTime.Left = Globals.theApp.iWidth - lbDateTime.Width - (int)(10 * Globals.theApp.fFactorX);
                else
                lbDateTime.Left = lbDateTime.Left + progressBar1.Width;
            }
            else
            {
                progressBar1.Visible = true;
            }
            //Datum/Zeit
            iDateTimeVisible = 0;
            // iDateTimeVisible works as a bit set: the date adds 2 and the time adds 1. Both give
            // 3, date only gives 2 and time only gives 1, while 0 hides the label.
            if (node_Datum.InnerText == "1")
                iDateTimeVisible += 2;
            if (node_Zeit.InnerText == "1")
                iDateTimeVisible++;
            if (iDateTimeVisible == 0)
            {
                lbDateTime.Visible = false;
            }
            else
            {
                    lbDateTime.Visible = true;
            }
            // The header stretches up to the next element on its right. That is the date label if
            // it is shown, otherwise the battery bar's left edge, even when that bar is hidden.
            if (lbDateTime.Visible)
                lbHeader.Width = lbDateTime.Left - lbHeader.Left;
            else
                lbHeader.Width = progressBar1.Left - lbHeader.Left;

            // Grid nodes hold the style definitions; a Zeile selects one when its Grid text
            // matches a Grid-ID.
            XmlNodeList node_Grids = node_rundholz.SelectNodes("Grid");
            int iGrids = 0;
            
            // The first pass only counts the Zeilen whose Grid value converts to a number above 0,
            // so that the grid arrays can be sized.
            for (int z = 0; z < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; z++)
            {
                if (Globals.theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[z].SelectSingleNode("Grid").InnerText) > 0)
                    iGrids++;
            }
            // Grids from an earlier call are removed from the form before the array is replaced,
            // so a repeated Konfig does not leave old previews on screen.
            if (gridPrev != null)
            {
                for (int i = 0; i < gridPrev.Length; i++)
                    Controls.Remove(gridPrev[i]);
            }
            gridPrev = new Sense.MyGrid[iGrids];

            // gridlines keeps each grid's Gitter-Anzeige text, index for index with gridPrev, for
            // the column settings in the field loop.
            gridlines = new string[iGrids];

            // The second pass builds one grid per counted Zeile; the counter restarts so that the
            // indices follow the same document order as the count.
            iGrids = 0;

            for (int z = 0; z < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; z++)
            {
                if (Globals.theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[z].SelectSingleNode("Grid").InnerText) > 0)
                {
                    gridPrev[iGrids] = new Sense.MyGrid(theApp);
                    
                    gridPrev[iGrids].HeaderVistaStyle = false;
                    gridPrev[iGrids].SelectionVistaStyle = false;
                    
                    // Preview grids are disabled and have no scroll bars: they show a row's fields
                    // as columns and take no input.
                    gridPrev[iGrids].Enabled = false;
                    gridPrev[iGrids].ScrollBars = System.Windows.Forms.ScrollBars.None;
                    Controls.Add(gridPrev[iGrids]);

                    // Finds the Grid node whose Grid-ID text equals the Zeile's Grid text; if none
                    // matches, iNr stays 0 and the first Grid node is used.
                    int iNr = 0;
                    for (int j = 0; j < node_Grids.Count; j++)
                        if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[z].SelectSingleNode("Grid").InnerText == node_Grids[j].SelectSingleNode("Grid-ID").InnerText)
                        {
                            iNr = j;
                            break;
                        }

                    XmlNode node_GesamtHoehe = node_Grids[iNr].SelectSingleNode("Gesamthoehe");

                    XmlNode node_Uebers = node_Grids[iNr].SelectSingleNode("Ueberschriften");
                    XmlNode node_UebersH = node_Uebers.SelectSingleNode("Hoehe");
                    XmlNode node_UebersSchG = node_Uebers.SelectSingleNode("Schriftgroesse");
                    XmlNode node_UebersSchF = node_Uebers.SelectSingleNode("Schriftfarbe");
                    XmlNode node_UebersHFarb = node_Uebers.SelectSingleNode("Hintergrundfarbe");

                    XmlNode node_Zeilen = node_Grids[iNr].SelectSingleNode("Zeilen");
                    XmlNode node_ZeilenAnz = node_Zeilen.SelectSingleNode("Anzahl");
                    XmlNode node_ZeilenHoehe = node_Zeilen.SelectSingleNode("Hoehe");
                    XmlNode node_ZeilenSchG = node_Zeilen.SelectSingleNode("Schriftgroesse");
                    XmlNode node_ZeilenSchF = node_Zeilen.SelectSingleNode("Schriftfarbe");
                    XmlNode node_ZeilenHFarb = node_Zeilen.SelectSingleNode("Hintergrundfarbe");
                    XmlNode node_ZeilenRast = node_Zeilen.SelectSingleNode("Gitter-Anzeige");

                    gridPrev[iGrids].Left = 0;
                    gridPrev[iGrids].Width = (int)(Globals.theApp.iDefaultWidth * theApp.fFactorX);

                    // Heights are given per mille of iDefaultHeight and then scaled by fFactorY,
                    // truncating at each step. For example, iDefaultHeight 320 with Gesamthoehe
                    // 250 gives 80, and fFactorY 1.5 turns that into 120. Header and row heights
                    // use the same scheme.
                    gridPrev[iGrids].Height = (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(node_GesamtHoehe.InnerText) / 1000);
                    gridPrev[iGrids].Height = (int)(gridPrev[iGrids].Height * theApp.fFactorY);
                    
                    // This Top is provisional; the field loop later moves each grid below the rows
                    // that precede it.
                    if (panelTop.Visible)
                        gridPrev[iGrids].Top = panelTop.Height;
                    else
                        gridPrev[iGrids].Top = 0;
                    
                    gridPrev[iGrids].Bounds = new Rectangle(gridPrev[iGrids].Left, gridPrev[iGrids].Top, gridPrev[iGrids].Width, gridPrev[iGrids].Height);

                    gridPrev[iGrids].ColumnHeaderHeight = (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(node_UebersH.InnerText) / 1000);
                    gridPrev[iGrids].ColumnHeaderHeight = (int)(gridPrev[iGrids].ColumnHeaderHeight * theApp.fFactorY);

                    float fSize = Globals.theApp.ConvertToInt(node_UebersSchG.InnerText) * Globals.theApp.fFactorFont;
                    gridPrev[iGrids].HeaderStyle.Font = new Font(Globals.theApp.FontGeneral, fSize, FontStyle.Bold);
                    gridPrev[iGrids].HeaderStyle.ForeColor = Sense.ClassAppBase.GetColor(node_UebersSchF.InnerText);
                    gridPrev[iGrids].HeaderStyle.BackColor = Sense.ClassAppBase.GetColor(node_UebersHFarb.InnerText);

                    // Header grid lines take the header font colour.
                    gridPrev[iGrids].HeaderGridLineColor = Sense.ClassAppBase.GetColor(node_UebersSchF.InnerText);

                    gridPrev[iGrids].Rows.Clear();
                    gridPrev[iGrids].RowHeight = (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(node_ZeilenHoehe.InnerText) / 1000);
                    gridPrev[iGrids].RowHeight = (int)(gridPrev[iGrids].RowHeight * theApp.fFactorY);


                    // Adds Anzahl empty rows, each as tall as RowHeight, so the preview shows that
                    // many lines.
                    for (int k = 0; k < Globals.theApp.ConvertToInt(node_ZeilenAnz.InnerText); k++)
                    {
                        Row row = new Row();
                        row.Height = gridPrev[iGrids].RowHeight;
                        gridPrev[iGrids].Rows.Add(row);
                    }

                    fSize = Globals.theApp.ConvertToInt(node_ZeilenSchG.InnerText) * Globals.theApp.fFactorFont;
                    gridPrev[iGrids].Font = new Font(Globals.theApp.FontGeneral, fSize, FontStyle.Bold);
                    gridPrev[iGrids].ForeColor = Sense.ClassAppBase.GetColor(node_ZeilenSchF.InnerText);
                    gridPrev[iGrids].AlternatingForeColor = Sense.ClassAppBase.GetColor(node_ZeilenSchF.InnerText);
                    gridPrev[iGrids].BackColor = Sense.ClassAppBase.GetColor(node_ZeilenHFarb.InnerText);
                    gridPrev[iGrids].AlternatingBackColor = Sense.ClassAppBase.GetColor(node_ZeilenHFarb.InnerText);

                    // Aus draws lines in the background colour with GridLines off. Spalte uses the
                    // text colour with GridLines off. Any other value, Zeile included, uses the
                    // text colour with GridLines on. Lines per column are set later from
                    // gridlines.
                    if (node_ZeilenRast.InnerText == "Aus")
                    {
                        gridPrev[iGrids].GridLineColor = Sense.ClassAppBase.GetColor(node_ZeilenHFarb.InnerText);
                        gridPrev[iGrids].GridLines = false;
                    }
                    else if (node_ZeilenRast.InnerText == "Spalte")
                    {
                        gridPrev[iGrids].GridLineColor = Sense.ClassAppBase.GetColor(node_ZeilenSchF.InnerText);
                        gridPrev[iGrids].GridLines = false;
                    }
                    else
                    {
                        gridPrev[iGrids].GridLineColor = Sense.ClassAppBase.GetColor(node_ZeilenSchF.InnerText);
                        gridPrev[iGrids].GridLines = true;
                    }

                    gridlines[iGrids] = node_ZeilenRast.InnerText;

                    // Columns are added in the field loop below, one per field of the Zeile.
                    gridPrev[iGrids].Columns.Clear();
                    iGrids++;
                }
            }

            // Rows with Grid 0 put their labels above the boxes at the first preview grid's header
            // height. Without a preview grid, the first Grid node gives that height.
            int iKopfHoehe = 0;
            if (gridPrev.Length > 0)
                iKopfHoehe = gridPrev[0].ColumnHeaderHeight;
            else if (node_Grids.Count > 0)
                iKopfHoehe = (int)((int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(node_Grids[0].SelectSingleNode("Ueberschriften").SelectSingleNode("Hoehe").InnerText) / 1000) * theApp.fFactorY);

            #region Felder
            // 32768 marks a field as not placed. Pages set from Anzeigeebene are only 1, 2, 4 or
            // 8, so a field that no Zeile names keeps 32768, and the RiAb check at the end relies
            // on this.
            tbHNr.Page = 32768;
            tbKLST_A.Page = 32768;
            tbHA.Page = 32768;
            tbHS.Page = 32768;
            tbGKL.Page = 32768;
            tbLANG.Page = 32768;
            tbDM.Page = 32768;
            tbRM.Page = 32768;
            tbUFakt.Page = 32768;
            tbSTKL.Page = 32768;
            tbFM.Page = 32768;
            tbNF.Page = 32768;
            tbLOS.Page = 32768;
            tbPOLTER.Page = 32768;
            tbSTUECK.Page = 32768;
            tbENTR.Page = 32768;
            tbRiAb.Page = 32768;
            tbRiAbArt.Page = 32768;
            tbAHL.Page = 32768;
            tbKal.Page = 32768;
            tbNutz.Page = 32768;
            tbBem_Flag.Page = 32768;
            tbBemerk.Page = 32768;
            tbPreis.Page = 32768;
            tbFrei1.Page = 32768;
            tbFrei2.Page = 32768;
            tbFrei3.Page = 32768;
            tbLATITUDE.Page = 32768;
            tbLONGITUDE.Page = 32768;
            tbWaldort.Page = 32768;
            tbRiAbzoKomma.Page = 32768;

            ShowPage();

            if (Globals.theApp.bBenutzerfuerung)
                tbDM.AfterInputField = tbSTUECK;
            else
                tbDM.AfterInputField = null;

            // iID hands out TabIndex values in document order across all Zeilen and fields.
            int iID = 0;

            int iTopValue = 0;
            int iLineHeight = 0;

            // In the third pass iGrids again follows document order, so gridPrev[iGrids] is the
            // grid built for the current Zeile.
            iGrids = 0;

            for (int z = 0; z < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; z++)
            {
                XmlNode node_eingabezeile = node_rundholz_eingabezeilen.SelectNodes("Zeile")[z];

                XmlNode node_Ebene = node_eingabezeile.SelectSingleNode("Anzeigeebene");
                XmlNode node_Position = node_eingabezeile.SelectSingleNode("Position");
                XmlNode node_Hoehe = node_eingabezeile.SelectSingleNode("Zeilenhoehe");
                XmlNodeList node_Felder = node_eingabezeile.SelectNodes("Feld");

                int iWidthValue = 0;

                // The line height is per mille of iDefaultHeight, scaled the same way as the grid
                // heights.
                iLineHeight = (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(node_Hoehe.InnerText) / 1000);
                iLineHeight = (int)(iLineHeight * Globals.theApp.fFactorY);

                if (panelTop.Visible)
                    iTopValue = panelTop.Height;
                else
                    iTopValue = 0;

                int iHeight = iLineHeight;
                // Adds one height for each position from 1 to Position minus 1. For each earlier
                // position, iHeight ends as the line height of the last Zeile in document order
                // whose Position is at most that number. The grid height is added to it, or
                // iKopfHoehe for Grid 0. With Zeilen listed in ascending Position, a row at
                // Position 3 therefore sits below the panel plus the rows at positions 1 and 2.
                for (int zeilen = 1; zeilen < Globals.theApp.ConvertToInt(node_Position.InnerText); zeilen++)
                {
                    // iGrid counts the grid Zeilen among the matches, so their heights are read
                    // from gridPrev in creation order.
                    int iGrid = 0;
                    for (int x = 0; x < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; x++)
                    {
                        if(Globals.theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[x].SelectSingleNode("Position").InnerText) <= zeilen)
                        {

                            iHeight = (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(node_rundholz_eingabezeilen.SelectNodes("Zeile")[x].SelectSingleNode("Zeilenhoehe").InnerText) / 1000);
                            iHeight = (int)(iHeight * Globals.theApp.fFactorY);

                            int iGridVisible;
                            // "nein" means -1: plain labels, no grid. 0 means labels sit above the
                            // boxes, with the header height iKopfHoehe. Greater than 0 means the
                            // fields become columns of a preview grid.
                            if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[x].SelectSingleNode("Grid").InnerText == "nein")
                                iGridVisible = -1;
                            else
                                iGridVisible = Globals.theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[x].SelectSingleNode("Grid").InnerText);
                            
                            if (iGridVisible > 0)
                                iHeight += gridPrev[iGrid++].Height;

                            if (iGridVisible == 0)
                                iHeight += iKopfHoehe;
                            
                        }
                    }
                    iTopValue += iHeight;
                }
    
                int iGridVisible1;
                if (node_rundholz_eingabezeilen.SelectNodes("Zeile")[z].SelectSingleNode("Grid").InnerText == "nein")
                    iGridVisible1 = -1;
                else
                    iGridVisible1 = Globals.theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[z].SelectSingleNode("Grid").InnerText);

                // A grid row puts its grid at the computed top and moves the text boxes below it.
                if (iGridVisible1 > 0)
                {
                    gridPrev[iGrids].Top = iTopValue;
                    iTopValue += gridPrev[iGrids].Height;
                }
                
                for (int i = 0; i < node_Felder.Count; i++)
                {
                    Sense.TextBoxDb tb = null;
                    Sense.MyLabel lb = null;

                    string sFieldname;
                    sFieldname = node_rundholz_eingabezeilen.SelectNodes("Zeile")[z].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText;

                    // GetField fills lb and tb for the field name. lb can come back null and is
                    // checked below; tb is used without a check.
                    GetField(ref lb, ref tb, sFieldname);

                    int iWidth, iWidthTB;

                    Column column;
                    
                    if (iGridVisible1 > 0)
                    {
                        column = new Column();
                        
                        column.HeaderText = node_Felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Text").InnerText;
                        column.HeaderStyle = "HeaderStyle";
                        
                        // Every column but the last gets the Eingabefeld width, per mille of
                        // iDefaultWidth with rounding, also as its minimum width; the last column
                        // fills what is left of the grid.
                        if (i < node_Felder.Count - 1)
                        {
                            column.Width = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText) / 1000 + 0.5);
                            column.Width = column.MinimumWidth = (int)(column.Width * theApp.fFactorX + 0.5);
                        }
                        else
                            column.AutoSizeColumnMode = AutoSizeColumnMode.Fill;

                        // Integer fields align right by default and all others left. A non-empty
                        // Ausrichtung of links, rechts or mittig overrides this, and any other
                        // text keeps the default.
                        if (tb.DbField.Type == Sense.ValidationType.Integer)
                            column.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
                        else
                            column.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;

                        if (node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText != "")
                            if (node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "links")
                                column.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
                            else if (node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "rechts")
                                column.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
                            else if (node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "mittig")
                                column.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;

                        // Works together with the grid-wide GridLines set earlier: Aus turns
                        // column lines off, Spalte turns them on, Zeile turns them off, and any
                        // other value turns them on.
                        if (gridlines[iGrids] == "Aus")
                            column.GridLine = false;
                        else if (gridlines[iGrids] == "Spalte")
                            column.GridLine = true;
                        else if (gridlines[iGrids] == "Zeile")
                            column.GridLine = false;
                        else
                            column.GridLine = true;

                        gridPrev[iGrids].Columns.Add(column);

                        // In a grid row the column header shows the caption, so the label is
                        // collapsed to an empty rectangle.
                        if (lb != null)
                            lb.Bounds = new Rectangle(0, 0, 0, 0);
                    }
                    
                    tb.TabIndex = iID++;

                    if (lb != null)
                    {
                        // The label gets its font size scaled by fFactorFont, colours for its
                        // normal, pressed, disabled and focused states, and the caption text.
                        float fSize = Globals.theApp.ConvertToInt(node_Felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftgroesse").InnerText) * Globals.theApp.fFactorFont;
                        lb.Font = new Font(Globals.theApp.FontGeneral, fSize, FontStyle.Bold);
                        lb.ForeColor = lb.PressedForeColor = lb.DisabledForeColor = Sense.ClassAppBase.GetColor(node_Felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftfarbe").InnerText);
                        lb.BackColor = lb.PressedBackColor = lb.FocusedBackColor = Sense.ClassAppBase.GetColor(node_Felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Hintergrundfarbe").InnerText);
                        
                        lb.Text = node_Felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Text").InnerText;
                    }
                    
                    float fSize2 = Globals.theApp.ConvertToInt(node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftgroesse").InnerText) * Globals.theApp.fFactorFont;
                    tb.Font = new Font(Globals.theApp.FontGeneral, fSize2, FontStyle.Bold);
                    tb.ForeColor = tb.DisabledForeColor = Sense.ClassAppBase.GetColor(node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftfarbe").InnerText);

                    // An empty Hintergrundfarbe leaves the box's current background.
                    if (node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText != "")
                            tb.BackColor = Sense.ClassAppBase.GetColor(node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText);

                    if (node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText != "")
                        if (node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "links")
                            tb.TextAlign = HorizontalAlignment.Left;
                        else if (node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "rechts")
                            tb.TextAlign = HorizontalAlignment.Right;
                        else if (node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "mittig")
                            tb.TextAlign = HorizontalAlignment.Center;

                    // Only the exact texts True and False change Enabled; any other value keeps
                    // the current state.
                    if (node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText != "")
                        if (node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText == "True")
                            tb.Enabled = true;
                        else if (node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText == "False")
                            tb.Enabled = false;

                    // Pruefung maps nein, fix, frei and einmal to the check modes; any other or
                    // empty text leaves FieldTest unchanged.
                    if (node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText != "")
                        if (node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "nein")
                            tb.FieldTest = Sense.TestFlags.TEST_OFF;
                        else if (node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "fix")
                            tb.FieldTest = Sense.TestFlags.ON_FIX;
                        else if (node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "frei")
                            tb.FieldTest = Sense.TestFlags.ON_FREE;
                        else if (node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "einmal")
                            tb.FieldTest = Sense.TestFlags.ONCE;

                    // Anzeigeebene 1 to 4 maps to the single bits 1, 2, 4 and 8; any other value
                    // leaves the 32768 set above.
                    if (node_Ebene.InnerText == "1")
                        tb.Page = 1;
                    if (node_Ebene.InnerText == "2")
                        tb.Page = 2;
                    if (node_Ebene.InnerText == "3")
                        tb.Page = 4;
                    if (node_Ebene.InnerText == "4")
                        tb.Page = 8;

                    // Widths are per mille of iDefaultWidth, rounded by adding 0.5, then scaled by
                    // fFactorX and rounded again. For example, iDefaultWidth 240 and Breite 250
                    // give 60, and fFactorX 2 turns that into 120.
                    iWidth = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_Felder[i].SelectSingleNode("Ueberschrift").SelectSingleNode("Breite").InnerText) / 1000 + 0.5);
                    iWidth = (int)(iWidth * Globals.theApp.fFactorX + 0.5);

                    iWidthTB = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(node_Felder[i].SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText) / 1000 + 0.5);
                    iWidthTB = (int)(iWidthTB * Globals.theApp.fFactorX + 0.5);

                    // Grid nein puts the label on the same line, centred, and the box to its
                    // right, because the else branch below runs as well; iWidthValue advances by
                    // both widths.
                    if (lb != null && iGridVisible1 == -1)
                    {
                        lb.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
                        lb.Bounds = new Rectangle(iWidthValue, iTopValue, iWidth, iLineHeight);
                        iWidthValue += iWidth;
                    }

                    // Grid 0 puts the label above its box, in a strip iKopfHoehe tall and one
                    // pixel narrower than its width, and only the box width advances the x
                    // position.
                    if (lb != null && iGridVisible1 == 0)
                    {
                        lb.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
                        lb.Bounds = new Rectangle(iWidthValue, iTopValue, iWidth - 1, iKopfHoehe);

                        tb.Bounds = new Rectangle(iWidthValue, iTopValue + iKopfHoehe, iWidthTB, iLineHeight);
                        iWidthValue += iWidthTB;
                    }
                    else
                    {
                        // Grid rows use this branch too, so their boxes line up left to right
                        // below the preview grid.
                        tb.Bounds = new Rectangle(iWidthValue, iTopValue, iWidthTB, iLineHeight);
                        iWidthValue += iWidthTB;
                    }
                }
                // The counter advances only after a grid row, which keeps iGrids aligned with
                // gridPrev.
                if (iGridVisible1 > 0)
                    iGrids++;
            }
            #endregion
            
            // Outside a Polter list, LOS is switched to ON_FREE whatever its Pruefung setting was.
            if (!Globals.bPolterListe)   // Stueckliste ?
                tbLOS.FieldTest = Sense.TestFlags.ON_FREE;
            // sonst voll eingabepflichtig

            tbRiAbArt.Enabled = true;
            // These three fields stay enabled but read-only, so they show values without accepting
            // typed input.
            tbRiAbArt.ReadOnly = true;        
            tbWaldort.Enabled = true;
            tbWaldort.ReadOnly = true;
            tbKLST_A.Enabled = true;
            tbKLST_A.ReadOnly = true;

            // Colours and enabled states are recorded after all XML settings are applied, so they
            // hold the configured look of these fields.
            foreHnr = tbHNr.ForeColor;
            foreDm = tbDM.ForeColor;
            foreFm = tbFM.ForeColor;
            foreStkl = tbSTKL.ForeColor;
            foreGkl = tbGKL.ForeColor;

            backHnr = tbHNr.BackColor;
            backDm = tbDM.BackColor;
            backFm = tbFM.BackColor;
            backStkl = tbSTKL.BackColor;
            backGkl = tbGKL.BackColor;

            bStklEnabled = tbSTKL.Enabled;
            bStueckEnabled = tbSTUECK.Enabled;
            bGklEnabled = tbGKL.Enabled;

            // The RiAb values are taken from whichever of tbRiAb and tbRiAbzoKomma the
            // configuration placed, checking tbRiAb first; if neither was placed, the stored
            // values stay as they were.
            if (tbRiAb.Page != 32768)
            {
                foreRiAb = tbRiAb.ForeColor;
                backRiAb = tbRiAb.BackColor;
                bRiAbEnabled = tbRiAb.Enabled;
            }
            else if (tbRiAbzoKomma.Page != 32768)
            {
                foreRiAb = tbRiAbzoKomma.ForeColor;
                backRiAb = tbRiAbzoKomma.BackColor;
                bRiAbEnabled = tbRiAbzoKomma.Enabled;
            }
        }
        #endregion            

        #region *** Klick-Events ***
        /// <summary>
        /// Setzt eine Polternummer
        /// </summary>
        private void btPolterPlus_Click(object sender, EventArgs e)
		{
			// Writes the next Polter number first, then calls Calc with POLTER and AfterInput on
			// the field, so both work on the new value.
			tbPOLTER.SetValue(Globals.theApp.m_lNextPol());
			Calc("POLTER");
			tbPOLTER.AfterInput();
		}

        /// <summary>
        /// New lot number (highest lot + 1)
        /// </summary>
        private void btLosPlus_Click(object sender, EventArgs e)
		{
			// Writes the next Los number first, then calls Calc with LOS and AfterInput on the
			// field, in the same order as the Polter button.
			tbLOS.SetValue(Globals.theApp.m_lNextLos());
			Calc("LOS");
			tbLOS.AfterInput();
		}
        #endregion
	}
}
