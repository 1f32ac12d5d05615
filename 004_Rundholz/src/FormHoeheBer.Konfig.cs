/*
 * Lays out and styles the height-calculation data-entry form from the XML configuration, and
 * handles its buttons. KonfigEbene reads the configured input rows for the current record type. It
 * positions, styles and tab-orders the label/textbox pairs of the rows on the shown page
 * (id_Seite) and assigns every configured textbox a page bit. Konfig configures the top bar (icon,
 * header, date/time, battery bar, minimise button) and the background. The click handlers switch
 * to selection forms, toggle the automatic default setting in both the head dataset and the config
 * XML, and edit or reset the favourites keyboard, saving the XML after changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Resco.Controls.OutlookControls;
using Sense;
using Resco.Controls.CommonControls;

namespace Rundholz
{
    public partial class FormHoeheBer : FormDb
    {
        #region konfig_ebene

        /// <summary>
        /// Must run after the form's controls exist and id_Seite is set, because it writes page,
        /// bounds, tab order and styles straight onto the controls. It can be rerun for another
        /// page: each run resets every Page and rebuilds the layout from the XML.
        /// </summary>
        private void KonfigEbene()
        {
            XmlNode node_form = null;
            int itab, y, id_top, breite;

            // A SEKTION value of 1 uses the Stammzahlerfassung layout; any other value uses the
            // SV_Hochrechnung sub-layout of Sektionsvermessung. Konfig makes the same choice one
            // level higher for the top bar.
            if (Field("SEKTION").lVal == 1)
                node_form = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Stammzahlerfassung");
            else
                node_form = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung").SelectSingleNode("SV_Hochrechnung");
            // Kept in a field, not a local, so the rows are also reachable outside this method.
            node_rundholz_eingabezeilen = node_form.SelectSingleNode("Eingabezeilen");

            // Each listed textbox is reset to 32768, the value that the page step below and the
            // tbHA/tbGKL checks after the loop treat as "not configured". A textbox that no row
            // names keeps this value.
            tbLOS.Page = 32768;
            tbPOLTER.Page = 32768;
            tbHA.Page = 32768;
            tbHA_Proz.Page = 32768;
            tbHA2.Page = 32768;
            tbHA2_Proz.Page = 32768;
            tbHA3.Page = 32768;
            tbHA3_Proz.Page = 32768;
            tbHS.Page = 32768;
            tbGKL.Page = 32768;
            tbGKL_Proz.Page = 32768;
            tbGKL2.Page = 32768;
            tbGKL2_Proz.Page = 32768;
            tbGKL3.Page = 32768;
            tbGKL3_Proz.Page = 32768;
            tbENTR.Page = 32768;

            tbSTUECK.Page = 32768;

            tbKal.Page = 32768;
            tbNutz.Page = 32768;
            tbWaldort.Page = 32768;
            tbLATITUDE.Page = 32768;
            tbLONGITUDE.Page = 32768;
            tbBemerk.Page = 32768;
            tbFrei1.Page = 32768;
            tbFrei2.Page = 32768;
            tbFrei3.Page = 32768;

            tbAHL.Page = 32768;
            tbLANG_v.Page = 32768;
            tbLANG_h.Page = 32768;
            tbSEKT_LANG.Page = 32768;
            tbVOL_C.Page = 32768;
            tbLANG_Av.Page = 32768;
            tbLANG_Ah.Page = 32768;
            tbLANG_A.Page = 32768;
            tbLANG_Bv.Page = 32768;
            tbLANG_Bh.Page = 32768;
            tbLANG_B.Page = 32768;
            tbHOHE_A.Page = 32768;
            tbHOHE_B.Page = 32768;
            tbVOL_A.Page = 32768;
            tbVOL_B.Page = 32768;
            tbVOL.Page = 32768;
            tbRFakt.Page = 32768;
            tbRM.Page = 32768;
            tbUFakt.Page = 32768;
            tbFM.Page = 32768;


            // itab counts across all rows and pages, so tab order follows document order of the
            // fields, not their screen position.
            itab = 0;
            y = 0;
            breite = 0;
            // Zeilen
            for (int izeile = 0; izeile < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; izeile++)
            {
                XmlNode node_zeile = node_rundholz_eingabezeilen.SelectNodes("Zeile").Item(izeile);

                XmlNode node_anzeigeebene = node_zeile.SelectSingleNode("Anzeigeebene");
                XmlNode node_position = node_zeile.SelectSingleNode("Position");
                XmlNode node_zeilenhoehe = node_zeile.SelectSingleNode("Zeilenhoehe");

                XmlNodeList nl_eingabefelder = node_zeile.SelectNodes("Feld");

                int x = 0;
                // Row height is iDefaultHeight times Zeilenhoehe in thousandths, then scaled by
                // fFactorY. Example: 320 × 125 / 1000 = 40, times a factor of 1.5 gives 60. The
                // value lives in breite and serves as the height of every control in the row.
                breite = (int)((float)Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(node_zeilenhoehe.InnerText) / 1000.0);
                breite = (int)((float)breite * Globals.theApp.fFactorY);

                // The row's top starts under the top bar and grows by the heights of rows with
                // lower Position values. A row's Position, not its order in the file, decides its
                // vertical place.
                y = panelTop.Bottom;
                id_top = breite;

                // For each position k below this row's Position, the inner scan takes the height
                // of the last row, in document order, whose Position is at most k, and adds it to
                // y. Rows of every Anzeigeebene count. Example: rows at positions 1 and 2 with
                // heights 40 and 60, listed in that order, put a position-3 row at panelTop.Bottom
                // + 100. If no row matches, id_top keeps its previous value; at first that is this
                // row's own height.
                for (int izeile_vorher = 1; izeile_vorher < Globals.theApp.ConvertToInt(node_position.InnerText); izeile_vorher++)
                {
                    for (int i_vorher = 0; i_vorher < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i_vorher++)
                    {
                        if (Globals.theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile").Item(i_vorher).SelectSingleNode("Position").InnerText) <= izeile_vorher)
                        {
                            id_top = (int)((float)Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(node_rundholz_eingabezeilen.SelectNodes("Zeile").Item(i_vorher).SelectSingleNode("Zeilenhoehe").InnerText) / 1000);
                            id_top = (int)((float)id_top * Globals.theApp.fFactorY);
                        }
                    }
                    y += id_top;
                }
                for (int ifeld = 0; ifeld < nl_eingabefelder.Count; ifeld++)
                {
                    // tbPOLTER is only the starting value of the ref argument. GetField replaces
                    // it, and sets la, according to the field name; la stays null for a field
                    // without a heading.
                    TextBoxDb tb = (TextBoxDb)tbPOLTER;
                    MyLabel la = null;

                    string feldname = node_rundholz_eingabezeilen.SelectNodes("Zeile").Item(izeile).SelectNodes("Feld").Item(ifeld).SelectSingleNode("Feldname").InnerText;
                    GetField(ref la, ref tb, feldname);
                    // TabIndex is set for every field, even on rows of other pages, so indices
                    // stay stable whichever page is shown.
                    tb.TabIndex = itab++;

                    // Only rows whose Anzeigeebene equals the current page get fonts, colours,
                    // flags and bounds. Rows of other pages only take part in the page assignment
                    // below.
                    if (id_Seite == Globals.theApp.ConvertToInt(node_anzeigeebene.InnerText))
                    {
                        float ufsize;
                        int laenge;
                        if (la != null)
                        {
                            // The font size is parsed as an integer and then scaled by
                            // fFactorFont, so a fractional size in the XML is not kept as a
                            // fraction.
                            ufsize = Globals.theApp.ConvertToInt(nl_eingabefelder.Item(ifeld).SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftgroesse").InnerText) * Globals.theApp.fFactorFont;
                            la.Font = new Font(Globals.theApp.FontGeneral, ufsize, FontStyle.Bold);
                            la.PressedForeColor = la.DisabledForeColor = la.ForeColor = ClassAppBase.GetColor(nl_eingabefelder.Item(ifeld).SelectSingleNode("Ueberschrift").SelectSingleNode("Schriftfarbe").InnerText);
                            la.PressedBackColor = la.FocusedBackColor = la.BackColor = ClassAppBase.GetColor(nl_eingabefelder.Item(ifeld).SelectSingleNode("Ueberschrift").SelectSingleNode("Hintergrundfarbe").InnerText);
                            la.Text = nl_eingabefelder.Item(ifeld).SelectSingleNode("Ueberschrift").SelectSingleNode("Text").InnerText;
                        }

                        ufsize = Globals.theApp.ConvertToInt(nl_eingabefelder.Item(ifeld).SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftgroesse").InnerText) * Globals.theApp.fFactorFont;
                        tb.Font = new Font(Globals.theApp.FontGeneral, ufsize, FontStyle.Bold);
                        tb.DisabledForeColor = tb.ForeColor = ClassAppBase.GetColor(nl_eingabefelder.Item(ifeld).SelectSingleNode("Eingabefeld").SelectSingleNode("Schriftfarbe").InnerText);

                        // For each optional setting below, an empty element leaves the textbox as
                        // it was. An unrecognised value does the same, because each chain only
                        // handles its listed words.
                        if (nl_eingabefelder.Item(ifeld).SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText != "")
                        {
                            tb.BackColor = ClassAppBase.GetColor(nl_eingabefelder.Item(ifeld).SelectSingleNode("Eingabefeld").SelectSingleNode("Hintergrundfarbe").InnerText);
                        }
                        if (nl_eingabefelder.Item(ifeld).SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText != "")
                        {
                            if (nl_eingabefelder.Item(ifeld).SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "links")
                            {
                                tb.TextAlign = HorizontalAlignment.Left;
                            }
                            else if (nl_eingabefelder.Item(ifeld).SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "rechts")
                            {
                                tb.TextAlign = HorizontalAlignment.Right;
                            }
                            else if (nl_eingabefelder.Item(ifeld).SelectSingleNode("Eingabefeld").SelectSingleNode("Ausrichtung").InnerText == "mittig")
                            {
                                tb.TextAlign = HorizontalAlignment.Center;
                            }
                        }
                        if (nl_eingabefelder.Item(ifeld).SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText != "")
                        {
                            if (nl_eingabefelder.Item(ifeld).SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText == "True")
                            {
                                tb.Enabled = true;
                            }
                            else if (nl_eingabefelder.Item(ifeld).SelectSingleNode("Eingabefeld").SelectSingleNode("Aktiv").InnerText == "False")
                            {
                                tb.Enabled = false;
                            }
                        }
                        // Pruefung maps nein, fix, frei and einmal to the TestFlags None,
                        // Referenz, Naechstes and Einmalig.
                        if (nl_eingabefelder.Item(ifeld).SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText != "")
                        {
                            if (nl_eingabefelder.Item(ifeld).SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "nein")
                            {
                                tb.FieldTest = TestFlags.None;
                            }
                            else if (nl_eingabefelder.Item(ifeld).SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "fix")
                            {
                                tb.FieldTest = TestFlags.Referenz;
                            }
                            else if (nl_eingabefelder.Item(ifeld).SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "frei")
                            {
                                tb.FieldTest = TestFlags.Naechstes;
                            }
                            else if (nl_eingabefelder.Item(ifeld).SelectSingleNode("Eingabefeld").SelectSingleNode("Pruefung").InnerText == "einmal")
                            {
                                tb.FieldTest = TestFlags.Einmalig;
                            }
                        }
                        // Widths are in thousandths of iDefaultWidth, rounded by adding 0.5 before
                        // truncation, then scaled by fFactorX and truncated. Example: 480 × 250 /
                        // 1000 = 120.0, +0.5 gives 120; at fFactorX 1.5 the width is 180.
                        laenge = (int)((float)Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(nl_eingabefelder.Item(ifeld).SelectSingleNode("Ueberschrift").SelectSingleNode("Breite").InnerText) / 1000 + 0.5);
                        laenge = (int)((float)laenge * Globals.theApp.fFactorX);
                        int laengetb = (int)((float)Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(nl_eingabefelder.Item(ifeld).SelectSingleNode("Eingabefeld").SelectSingleNode("Breite").InnerText) / 1000 + 0.5);
                        laengetb = (int)((float)laengetb * Globals.theApp.fFactorX);
                        

                        // Controls are placed left to right from x = 0: the heading (if any), then
                        // its textbox. x carries over to the next field in the same row.
                        if (la != null)
                        {
                            la.Bounds = new Rectangle(x, y, laenge, breite);
                            x += laenge;
                        }
                        tb.Bounds = new Rectangle(x, y, laengetb, breite);
                        x += laengetb;
                    }
                    // A textbox takes the page of the first row that names it. A later row wins
                    // only when it belongs to the current page. Anzeigeebene 1 to 4 becomes bit
                    // 0x1, 0x2, 0x4 or 0x8; any other text leaves Page unchanged.
                    if (tb.Page == 32768 || id_Seite == Globals.theApp.ConvertToInt(node_anzeigeebene.InnerText))
                    {
                        if (node_anzeigeebene.InnerText == "1")
                        {
                            tb.Page = 0x1;
                        }
                        if (node_anzeigeebene.InnerText == "2")
                        {
                            tb.Page = 0x2;
                        }
                        if (node_anzeigeebene.InnerText == "3")
                        {
                            tb.Page = 0x4;
                        }
                        if (node_anzeigeebene.InnerText == "4")
                        {
                            tb.Page = 0x8;
                        }
                    }
                }
            }
            // tbWaldort stays enabled but read-only, whatever the XML's Aktiv says. It can hold
            // focus without being edited; its value comes from the Waldort forms opened by
            // btWaldort and btWoNeu.
            tbWaldort.Enabled = true;
            tbWaldort.ReadOnly = true;

            // If a main field is configured but its percentage field is not, its AfterInputField
            // handler is removed. Without this, input would continue into a field that has no
            // page.
            if (tbHA.Page != 32768 && tbHA_Proz.Page == 32768) tbHA.AfterInputField = null;
            if (tbGKL.Page != 32768 && tbGKL_Proz.Page == 32768) tbGKL.AfterInputField = null;

            // With iSV_zuerst 2, the length entry mode for each end follows the section counts and
            // B heights on formHoehe. If sections exist and no B height was given, only the plain
            // length box is open and the A/B boxes are greyed.
            if (Globals.theApp.iSV_zuerst == 2)
            {
                if (Globals.theApp.formHoehe.sektionen_v > 0 && Globals.theApp.formHoehe.lHoeheBvorne == 0)
                {
                    tbLANG_v.Enabled = true;
                    tbLANG_Av.Enabled = false;
                    tbLANG_Bv.Enabled = false;
                    tbLANG_v.BackColor = Color.White;
                    tbLANG_Av.BackColor = Color.LightGray;
                    tbLANG_Bv.BackColor = Color.LightGray;
                }
                if (Globals.theApp.formHoehe.sektionen_h > 0 && Globals.theApp.formHoehe.lHoeheBhinten == 0)
                {
                    tbLANG_h.Enabled = true;
                    tbLANG_Ah.Enabled = false;
                    tbLANG_Bh.Enabled = false;
                    tbLANG_h.BackColor = Color.White;
                    tbLANG_Ah.BackColor = Color.LightGray;
                    tbLANG_Bh.BackColor = Color.LightGray;
                }
                // With no back sections and no back B height, all three back length boxes are
                // closed. The front side has no such branch, so its boxes keep their configured
                // state.
                if(Globals.theApp.formHoehe.sektionen_h == 0 && Globals.theApp.formHoehe.lHoeheBhinten == 0)
                {
                    tbLANG_h.Enabled = false;
                    tbLANG_Ah.Enabled = false;
                    tbLANG_Bh.Enabled = false;
                    tbLANG_h.BackColor = Color.LightGray;
                    tbLANG_Ah.BackColor = Color.LightGray;
                    tbLANG_Bh.BackColor = Color.LightGray;
                }
            }
        }

        #endregion konfig_ebene

        #region konfig_anzeige
        /// <summary>
        /// Public so the top bar can be reconfigured from outside. It expects the iLeft1/iLeft2
        /// base positions to be set, because it restarts every layout from them.
        /// </summary>
        public void Konfig()
        {
            XmlNode node_form;
            XmlNode node_top_leiste;

            XmlNode node_bgrndfarbe;
            XmlNode node_anzeige_top_leiste;
            XmlNode node_anzeige_icon;
            XmlNode node_anzeige_maskenname;
            XmlNode node_anzeige_listenname;
            XmlNode node_anzeige_datum;
            XmlNode node_anzeige_zeit;
            XmlNode node_anzeige_akku;
            XmlNode node_anzeige_minimieren;

            // Unlike KonfigEbene, a SEKTION other than 1 reads the Sektionsvermessung node itself,
            // where the Hintergrund and Top-Leiste settings are found.
            if (Field("SEKTION").lVal == 1)
                node_form = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Stammzahlerfassung");
            else
                node_form = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Sektionsvermessung");

            node_bgrndfarbe = node_form.SelectSingleNode("Hintergrund").SelectSingleNode("Hintergrundfarbe");

            node_top_leiste = node_form.SelectSingleNode("Top-Leiste");

            node_anzeige_top_leiste = node_top_leiste.SelectSingleNode("Anzeige_Top-Leiste");
            node_anzeige_icon = node_top_leiste.SelectSingleNode("Anzeige_Icon");
            node_anzeige_maskenname = node_top_leiste.SelectSingleNode("Anzeige_Maskenname");
            node_anzeige_listenname = node_top_leiste.SelectSingleNode("Anzeige_Listenname");
            node_anzeige_datum = node_top_leiste.SelectSingleNode("Anzeige_Datum");
            node_anzeige_zeit = node_top_leiste.SelectSingleNode("Anzeige_Zeit");
            node_anzeige_akku = node_top_leiste.SelectSingleNode("Anzeige_Akku");
            node_anzeige_minimieren = node_top_leiste.SelectSingleNode("Anzeige_Minimieren");


            
            // "Standard" keeps the form's existing background colour; any other text is passed to
            // GetColor.
            if (node_bgrndfarbe.InnerText != "Standard")
                BackColor = ClassAppBase.GetColor(node_bgrndfarbe.InnerText);


            if (node_anzeige_top_leiste.InnerText == "0") 
                panelTop.Visible = false;
            else  
                panelTop.Visible = true;

            // A hidden icon moves the header to the left edge. A shown icon does not move it back,
            // so the header keeps its current Left.
            if (node_anzeige_icon.InnerText == "0")
            {
                iconForm.Visible = false;
                lbHeader.Left = 0;
            }

            if (node_anzeige_maskenname.InnerText == "0")
            {
                lbHeader.Visible = false;
                bShowHeader = false;
            }
            else
            {
                lbHeader.Visible = true;
                bShowHeader = true;
            }

            // A list name of "1" forces the header visible even when the mask name is hidden,
            // since the header label must be visible to show the list name.
            if(node_anzeige_listenname.InnerText == "1")
            {
                bShowListenname = true;
                lbHeader.Visible = true;
            }
            else
            {
                bShowListenname = false;
            }
                                   

            // Both positions are reset to their stored bases first. The shifts below are relative,
            // so without this reset repeated calls would push the controls further right each
            // time.
            lbDateTime.Left = iLeft1;
            progressBar1.Left = iLeft2;

            // The else belongs to the inner if. Outside full screen, btMin's visibility is not
            // touched. A hidden minimise button gives its width to the battery bar and the
            // date/time label.
            if (Globals.theApp.bFullScreen)
                if (node_anzeige_minimieren.InnerText == "0")
                {
                    btMin.Visible = false;
                    progressBar1.Left = progressBar1.Left + btMin.Width;
                    lbDateTime.Left = lbDateTime.Left + btMin.Width;
                }
                else
                {
                    btMin.Visible = true;
                }

            // Without the battery bar, the date/time label either snaps to the right edge with a
            // scaled 10-pixel margin (when btMin is hidden) or moves right by the bar's width.
            if (node_anzeige_akku.InnerText == "0")
            {
                progressBar1.Visible = false;
                if (!btMin.Visible) lbDateTime.Left = Globals.theApp.iWidth - lbDateTime.Width - (int)(10 * Globals.theApp.fFactorX);
                else lbDateTime.Left = lbDateTime.Left + progressBar1.Width;
            }
            else
            {
                progressBar1.Visible = true;
            }

            // Bit 2 stands for date and bit 1 for time, so 3 shows both, 2 date only, 1 time only
            // and 0 neither.
            iDateTimeVisible = 0;
            if (node_anzeige_datum.InnerText == "1") iDateTimeVisible += 2;
            if (node_anzeige_zeit.InnerText == "1") iDateTimeVisible += 1;

            if (iDateTimeVisible == 0)
            {
                lbDateTime.Visible = false;
            }
            else
            {
                lbDateTime.Visible = true;
            }

            // The header stretches to the nearest visible control on its right: the date/time
            // label, or else the battery bar's position even if the bar is hidden.
            if (lbDateTime.Visible)
                lbHeader.Width = lbDateTime.Left - lbHeader.Left;
            else
                lbHeader.Width = progressBar1.Left - lbHeader.Left;
        }
        #endregion konfig_anzeige

        #region event_methoden
        /// <summary>
        /// Unlike btEtc, this also stores the keyboard in the Keyboard property as well as showing
        /// it.
        /// </summary>
        private void btVorbel_Click(object sender, EventArgs e)
        {
            SetKeyboard(Globals.theApp.keyboards.keyb_hoehebervorbel);
            Keyboard = Globals.theApp.keyboards.keyb_hoehebervorbel;
        }

        private void btEtc_Click(object sender, EventArgs e)
        {
            SetKeyboard(Globals.theApp.keyboards.keyb_hoeheberetc);
        }

        /// <summary>
        /// WOWahl 3 is set before the switch so the Waldort selection form can tell which caller
        /// opened it.
        /// </summary>
        private void btWaldort_Click(object sender, EventArgs e)
        {            
            Globals.theApp.WOWahl = 3;
            Globals.theApp.SwitchToForm("FormSelWaldort");
        }

        /// <summary>
        /// id_Waldort -1 opens the Waldort form without a selected record.
        /// </summary>
        private void btWoNeu_Click(object sender, EventArgs e)
        {
            Globals.theApp.WOWahl = 3;
            Globals.theApp.id_Waldort = -1;
            Globals.theApp.SwitchToForm("FormWaldort");
        }

        /// <summary>
        /// Rebuilds the diameter-class lists for the current main assortment and refreshes the
        /// keyboards that show them. Call it again whenever HS_HAUPT changes.
        /// </summary>
        private void ChangeHSGruppe()
        {
            int iHS = 0;
            byte hsgruppe;
            int isortiment;

            //Hauptsortiment suchen und Gruppe festlegen
            for (int i = 0; i < Globals.tcHS.Length; i++)
            {
                // The last tcHS entry matching HS_HAUPT with type 2 wins; with no match, iHS stays
                // 0 and entry 0's group is used.
                if (Globals.tcHS[i].Trim() == Field("HS_HAUPT").GetNoSpacesValue()
                    && Globals.iHS_Type[i] == 2) iHS = i;
            }
            hsgruppe = Globals.iHS_Gruppe[iHS];
            m_bGruppe = hsgruppe;

            //GK-Leisten auf Defaultwerte
            isortiment = 0;
            // Each pass blanks slot i before any write in that pass. isortiment never exceeds i,
            // so selected classes are packed at the front in their original order, later slots
            // stay blank, and a slot filled earlier is never blanked again.
            for (int i = 0; i < Globals.tcGKL.Length; i++)
            {
                // tcGKL_Haupt may be shorter than tcGKL. All of its slots are blanked here, and
                // writes are limited to its length.
                if (i < Globals.tcGKL_Haupt.Length)
                    Globals.tcGKL_Haupt[i] = "   ";
                Globals.tcGKL_KB[i] = "   ";
                //GK-Leisten auf zugehörige HS-Gruppe
                if (Globals.theApp.STORA)
                {
                    // With STORA every class is copied; otherwise only group 2 with iGKL_S set or
                    // group 8 with iGKL_LAS set. Other groups end up with all slots blank.
                    if (isortiment < Globals.tcGKL_Haupt.Length)
                        Globals.tcGKL_Haupt[isortiment] = Globals.tcGKL[i];
                    Globals.tcGKL_KB[isortiment++] = Globals.tcGKL[i];
                }
                else
                {
                    if (hsgruppe == 2 && Globals.iGKL_S[i] == 1)
                    {
                        if (isortiment < Globals.tcGKL_Haupt.Length)
                            Globals.tcGKL_Haupt[isortiment] = Globals.tcGKL[i];
                        Globals.tcGKL_KB[isortiment++] = Globals.tcGKL[i];
                    }
                    if (hsgruppe == 8 && Globals.iGKL_LAS[i] == 1)
                    {
                        if (isortiment < Globals.tcGKL_Haupt.Length)
                            Globals.tcGKL_Haupt[isortiment] = Globals.tcGKL[i];
                        Globals.tcGKL_KB[isortiment++] = Globals.tcGKL[i];
                    }
                }
            }

            // The favourites keyboard and the main diameter-class keys are refilled from the lists
            // just rebuilt.
            Globals.theApp.FillFav(4, Globals.theApp.keyboards.keyb_hoeheberfav, this);
            Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Globals.theApp.keyboards.keyb_hoeheber, this);
        }

        /// <summary>
        /// id_Vorbel -1 clears any previous selection before the selection form opens with mode 3.
        /// </summary>
        private void btVorbelegUeber_Click(object sender, EventArgs e)
        {
            Globals.theApp.id_Vorbel = -1;
            Globals.theApp.SwitchToForm("FormSelVorbel", 3);
        }

        /// <summary>
        /// Toggles automatic defaults: 0 becomes 1, any other value becomes 0. The dataset is
        /// reread first so the toggle works on the stored value.
        /// </summary>
        private void btAutoEinAus_Click(object sender, EventArgs e)
        {
            Globals.theApp.dsKopfdaten.Read();
            if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 0)
                Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 1;
            else
                Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
            // The change time is stored in UTC as yyyyMMdd_HHmmss, for example 20240105_134500.
            Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
            Globals.theApp.dsKopfdaten.SaveDs();

            // The config XML is set from the value just saved, so the dataset and Auto-VB match.
            // Both keyboards of the active layout are then refilled.
            if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1)
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "1";
            else
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "0";
            Globals.SaveXml();

            // Focus returns to the form, because clicking the button took it from the input
            // fields.
            Focus();
            ShowFocused(true);

            if (Field("SEKTION").lVal == 1)
            {
                Globals.theApp.FillAutoVb(Globals.theApp.keyboards.keyb_stammzahl, this);
                Globals.theApp.FillAutoVb(Globals.theApp.keyboards.keyb_stammzahletc, this);
            }
            else
            {
                Globals.theApp.FillAutoVb(Globals.theApp.keyboards.keyb_hoeheber, this);
                Globals.theApp.FillAutoVb(Globals.theApp.keyboards.keyb_hoeheberetc, this);
            }
        }
        /// <summary>
        /// Enters favourite-edit mode: the hidden favourite boxes are moved off screen and cleared,
        /// a prompt is shown, and tbFav becomes the central field. Automatic moving to the next
        /// empty field or page is turned off so that mode does not jump away.
        /// </summary>
        private void btFavoriten_Click(object sender, EventArgs e)
        {
            bFavoriten = true;
            tbHA_Fav.Left = -1000;
            tbHS_Fav.Left = -1000;
            tbGKL_Fav.Left = -1000;
            tbFav.Left = -1000;
            lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
            lbFavoriten.Visible = true;
            lbFavoriten.BringToFront();
            tbHA_Fav.SetValue(null);
            tbHS_Fav.SetValue(null);
            tbGKL_Fav.SetValue(null);
            tbFav.Keyboard = Globals.theApp.keyboards.keyb_hoeheberfav;
            this.SetNextEmptyField = false;
            CentralField = tbFav;
            CentralField.Focus();
            ShowPage();
            AutoNextPlane = false;
        }

        /// <summary>
        /// One-shot timer: it disables itself first so the refocus happens only once per start.
        /// </summary>
        private void timerGps_Tick(object sender, EventArgs e)
        {
            timerGps.Enabled = false;
            field_before_gps.Focus();
        }

        private void btLosUeber_Click(object sender, EventArgs e)
        {
            Globals.theApp.id_Los = -1;
            Globals.theApp.SwitchToForm("FormSelLos");
        }

        /// <summary>
        /// The current LOS value, without spaces, is handed to the polter selection so it can list
        /// polters for that lot.
        /// </summary>
        private void btPolterUeber_Click(object sender, EventArgs e)
        {
            Globals.theApp.id_Polter = -1;
            Globals.strPolterListe = Field("LOS").GetNoSpacesValue();
            Globals.theApp.SwitchToForm("FormSelPolter");
        }

        /// <summary>
        /// After confirmation, removes only the Hoehe_HA favourites and refills the favourites
        /// keyboard. The XML is saved whenever a Favoriten node exists, even if Hoehe_HA was
        /// absent.
        /// </summary>
        private void btFavHaDel_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"),Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten") != null)
                {
                    if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HA") != null)
                    {
                        Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HA"));
                        Globals.theApp.FillFav(4, Globals.theApp.keyboards.keyb_hoeheberfav, this);
                    }
                    Globals.SaveXml();
                }
            }
        }

        /// <summary>
        /// Same as btFavHaDel_Click but for the Hoehe_HS favourites.
        /// </summary>
        private void btFavHsDel_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten") != null)
                {
                    if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HS") != null)
                    {
                        Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HS"));
                        Globals.theApp.FillFav(4, Globals.theApp.keyboards.keyb_hoeheberfav, this);
                    }
                    Globals.SaveXml();
                }
            }
        }

        /// <summary>
        /// Same as btFavHaDel_Click but for the Hoehe_Gkl favourites.
        /// </summary>
        private void btFavGklDel_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten") != null)
                {
                    if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_Gkl") != null)
                    {
                        Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_Gkl"));
                        Globals.theApp.FillFav(4, Globals.theApp.keyboards.keyb_hoeheberfav, this);
                    }
                    Globals.SaveXml();
                }
            }
        }
        /// <summary>
        /// Backspace or Delete in tbFav, once confirmed, removes all three favourite groups. The
        /// keyboard is refilled after each removal, and the XML is saved once at the end.
        /// </summary>
        private void tbFav_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
                {
                    if (Globals.node_konfig.SelectSingleNode("Favoriten") != null)
                    {
                        if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HA") != null)
                        {
                            Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HA"));
                            Globals.theApp.FillFav(4, Globals.theApp.keyboards.keyb_hoeheberfav, this);
                        }
                        if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HS") != null)
                        {
                            Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HS"));
                            Globals.theApp.FillFav(4, Globals.theApp.keyboards.keyb_hoeheberfav, this);
                        }
                        if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_Gkl") != null)
                        {
                            Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_Gkl"));
                            Globals.theApp.FillFav(4, Globals.theApp.keyboards.keyb_hoeheberfav, this);
                        }
                        Globals.SaveXml();
                    }
                }
        }
        #endregion event_methoden
    }
}
