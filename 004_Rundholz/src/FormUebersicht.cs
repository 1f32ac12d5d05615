/*
 * Lists the records of either the round-wood or the Mantel dataset as single-line text rows in a
 * one-column grid, using the same Zeile/Feld layout as the entry form. InitDialog chooses the
 * dataset and layout from Hilf, builds a header that fixes the column width, applies the filter
 * values held by formEinstellungen, and fills the grid. Alongside the grid it fills identities so
 * that each row index maps to a database identity. Enter uses that mapping to put the dataset
 * cursor on the chosen record and open the matching entry form with Hilf set to 2. Close copies
 * the filters back into the settings form's fields, and the Anfang and Ende buttons page the
 * active row up or down.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;


using Resco.Controls.SmartGrid;

using Sense;

namespace Rundholz
{
    /// <summary>
    /// Summary description for FormUebersicht.
    /// </summary>
    public class FormUebersicht : Sense.FormKeyb
    {
        // Hier wird die Id gespeichert...
        private List<long> identities;
        /// <summary>
        /// The grid has a single column and each row is one preformatted string; row i belongs to
        /// the record whose identity is identities[i].
        /// </summary>
        private MyGrid myGrid1;
        private Resco.Controls.SmartGrid.Column column1;
        /// <summary>
        /// InitDialog sets this to the Holz or Mantel dataset and btEnter_Click reuses it to find
        /// the chosen record, so InitDialog must run before Enter is handled.
        /// </summary>
        private ClassDbDataset dataset = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// btEnde moves the active row one visible page down and btAnfang one page up; see the
        /// Korrekturen region.
        /// </summary>
        private ButtonKeyb btEnde;
        private ButtonKeyb btAnfang;

        /// <summary>
        /// After the designer layout, the grid bounds are set by orientation: in Querformat 1004 by
        /// 505 minus Globals.iFixHeight at (10,45), otherwise 590 by 905 minus that height at
        /// (5,55).
        /// </summary>
        public FormUebersicht(Sense.ClassAppBase app, int theme)
            : base(app, theme)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            ShowCloseButton = Globals.theApp.bShowClose;

            iconForm.BackgroundImage = Globals.theApp.bmpAuswahl;

            // Gridposition und -größe justieren
            if (this.theApp.orientation == ClassAppBase.Orientation.Querformat)
                myGrid1.Bounds = new Rectangle(10, 45, 1000 + 4, 500 + 5 - Globals.iFixHeight);
            else
                myGrid1.Bounds = new Rectangle(5, 55, 585 + 5, 900 + 5 - Globals.iFixHeight);


        }


        /// <summary>
        /// Rebuilds the whole list on each call: it picks the dataset and line configuration,
        /// builds the header, then scans the dataset, filters each record and adds one text row per
        /// accepted record.
        /// </summary>
        public override void InitDialog()
        {
            base.InitDialog();

            // Tastaturbelegung
            base.SetKeyboard(Globals.theApp.keyboards.keyb_empty_auswahl);

            // Überschrift mit Losnummer
            lbHeader.Text = theApp.GetKonfigString("Holzdaten", "Übersicht") + " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";

            XmlNode node = null;
            // Hilf below 3 selects the round-wood dataset and formHolz's field layout; 3 and above
            // selects the Mantel dataset and formMantel's layout. The same test is repeated
            // wherever GetField is called.
            if (Hilf < 3)
            {
                dataset = Globals.theApp.dsHolzdaten;
                node = Globals.theApp.formHolz.node_rundholz_eingabezeilen;
            }
            else
            {
                dataset = Globals.theApp.dsManteldaten;
                node = Globals.theApp.formMantel.node_rundholz_eingabezeilen;
            }

            // Grid konfigurieren
            myGrid1.Rows.Clear();

            string ColName = null, tabName = null;
            XmlNodeList regExList = null;

            Globals.theApp.KonfigGrid(0, myGrid1, ref regExList, ref ColName, ref tabName);


            // Tippgröße auf Datenfeldgröße anpassen
            myGrid1.HeaderStyle.Font = new Font(theApp.FontFixed, myGrid1.HeaderStyle.Font.Size, myGrid1.HeaderStyle.Font.Style);


            // Header and grid both use theApp.FontFixed at the header's size and style, so the
            // header string measured later is drawn in the same font as the rows.
            myGrid1.HeaderStyle.TextAlignment = Alignment.MiddleLeft;
            myGrid1.Font = new Font(theApp.FontFixed, myGrid1.HeaderStyle.Font.Size, myGrid1.HeaderStyle.Font.Style);


            // größte Waldortnummer ermitteln
            int wo_length = 0;
            // Finds the widest Waldort display text: for each Waldort record WOString is called
            // and Globals.tcWALDORT_SELECT[0] is measured after dropping its first five
            // characters. Example: remainders of 8 and 12 characters give wo_length 12; an empty
            // Waldort dataset leaves 0.
            MyDbDataset dsWaldort = Globals.theApp.dsWaldortdaten;
            dsWaldort.MoveFirst();
            while (!dsWaldort.Eof)
            {
                Globals.theApp.WOString();      // WO-Namen errechnen
                if (Globals.tcWALDORT_SELECT[0].Remove(0, 5).Length > wo_length)
                    wo_length = Globals.tcWALDORT_SELECT[0].Remove(0, 5).Length;
                dsWaldort.MoveNext();
            }

            // die einzelnen Formatstrings zusammenbauen wie bei der Zeilenanzeige von Holzerfassung,
            // um darüber die optimale Spaltenbreite zu ermitteln
            // Die Felder sind mit Labeltexten aus der Feldkonfiguration identisch und stehen auch in der gleichen Reihenfolge zur Verfügung.
            // Die Feldlängen kommen auch aus der Konfiguration bzw. Datenbankstruktur.
            string text = "";
            // Walks every Feld of every Zeile in document order; GetField returns the label and
            // text box by ref, and tb must come back non-null because its DbField is read without
            // a check.
            for (int n = 0; n < node.SelectNodes("Zeile").Count; n++)
            {
                XmlNode nodeZeile = node.SelectNodes("Zeile")[n];
                XmlNodeList feld = nodeZeile.SelectNodes("Feld");
                for (int j = 0; j < feld.Count; j++)
                {
                    TextBoxDb tb = null;
                    MyLabel tl = null;
                    string Name = feld[j].SelectSingleNode("Feldname").InnerText;
                    if (Hilf < 3) 
                        Globals.theApp.formHolz.GetField(ref tl, ref tb, Name);
                    else    // Mantelstück
                        Globals.theApp.formMantel.GetField(ref tl, ref tb, Name);


                    // The trailing colon is removed from the label control's own Text, so the
                    // label on formHolz or formMantel loses it as well and later calls find
                    // nothing to strip; the row texts below read the already stripped text.
                    if (tl != null && tl.Text.Length > 0)
                        if (tl.Text[tl.Text.Length - 1] == ':')
                            tl.Text = tl.Text.Remove(tl.Text.Length - 1, 1);
                    
                    // Waldort hat die in dsWaldort ermittelte größe
                    string letter;
                    // Header segment widths: Waldort gets the larger of wo_length and the label
                    // length, left-aligned; RiAbzoKomma gets at least 2, right-aligned; any other
                    // field gets the larger of its field length and label length, right-aligned
                    // for Integer fields, otherwise left-aligned. Example: label "Lang", field
                    // length 6, Integer type gives "  Lang".
                    if (tb.DbField.Name == "Waldort")
                    {
                        int length = (wo_length > tl.Text.Length ? wo_length : tl.Text.Length);
                        letter = string.Format("{0,-" + length.ToString()  + "}", tl.Text);
                    }
                    else if (tb.DbField.Name == "RiAbzoKomma") // Spezielle Betrachtung für die Ri-Ab-Differenzbildung...
                    {
                        int length = (2 > tl.Text.Length ? 2 : tl.Text.Length);
                        letter = string.Format("{0," + length.ToString()  + "}", tl.Text);
                    }
                    else
                    {
                        int length = (tb.DbField.Length > tl.Text.Length ? tb.DbField.Length : tl.Text.Length);
                        if (tb.DbField.Type == Sense.ValidationType.Integer) // numerische Felder rechtsbündig, dann ist's sicher Ri oder Ab...
                            letter = string.Format("{0," + length.ToString()  + "}", tl.Text);
                        else
                            letter = string.Format("{0,-" + length.ToString()  + "}", tl.Text);
                    }
                    // Each segment is followed by one space; the row texts use the same separator
                    // so their segments sit under the header segments.
                    text = text + letter + " ";
                }
            }
            // Spaltenbreite (zeilenunabhängig) passend einstellen
            myGrid1.Columns[0].HeaderText = text;
            // The measured string has an extra "." so the column is a character wider than the
            // header; Width and MinimumWidth both take that value, replacing the designer's 2000,
            // and horizontal scrolling is enabled for wide layouts.
            SizeF textSize = this.CreateGraphics().MeasureString(text + ".", myGrid1.Font);
            myGrid1.Columns[0].Width = myGrid1.Columns[0].MinimumWidth = (int)textSize.Width;
            myGrid1.ScrollBars = ScrollBars.Both;



            identities = new List<long>();

            // Identity of the record under the cursor before the scan, kept so its row can be made
            // active again; stays null when the cursor is already at Eof.
            long? lastIden = null;
            if (dataset.Eof == false)
                lastIden = dataset.Identity;

            dataset.MoveFirst();
            while (!dataset.Eof)
            {
                // Filter prüfen (sofern einer aktiv ist)...
                bool accept = true;
                // Numeric filters count as inactive when 0 or null. Polter, HNr and length filters
                // are inclusive bounds: PolterVon 5 and PolterBis 10 accept POLTER 5 and 10 but
                // reject 4 and 11. HNr bounds apply only when Hilf is 1, length bounds when Hilf
                // is 1 or 3.
                if (Globals.theApp.formEinstellungen.filterLos != 0 && Globals.theApp.formEinstellungen.filterLos != null)
                {
                    if (Globals.theApp.formEinstellungen.filterLos != dataset.Load("LOS").lVal)
                        accept = false;
                }

                if (Globals.theApp.formEinstellungen.filterPolterVon != 0 && Globals.theApp.formEinstellungen.filterPolterVon != null)
                {
                    if (Globals.theApp.formEinstellungen.filterPolterVon > dataset.Load("POLTER").lVal)
                        accept = false;
                }
                if (Globals.theApp.formEinstellungen.filterPolterBis != 0 && Globals.theApp.formEinstellungen.filterPolterBis != null)
                {
                    if (Globals.theApp.formEinstellungen.filterPolterBis < dataset.Load("POLTER").lVal)
                        accept = false;
                }
                if (Hilf == 1) // Rundholzstäbe
                {
                    if (Globals.theApp.formEinstellungen.filterHnrVon != 0 && Globals.theApp.formEinstellungen.filterHnrVon != null)
                    {
                        if (Globals.theApp.formEinstellungen.filterHnrVon > dataset.Load("HNr").lVal)
                            accept = false;
                    }
                    if (Globals.theApp.formEinstellungen.filterHnrBis != 0 && Globals.theApp.formEinstellungen.filterHnrBis != null)
                    {
                        if (Globals.theApp.formEinstellungen.filterHnrBis < dataset.Load("HNr").lVal)
                            accept = false;
                    }
                }
                if ((Hilf == 1) || (Hilf == 3)) // Rundholzstäbe UND Mantelstücke
                {
                    if (Globals.theApp.formEinstellungen.filterLaeVon != 0 && Globals.theApp.formEinstellungen.filterLaeVon != null)
                    {
                        if (Globals.theApp.formEinstellungen.filterLaeVon > dataset.Load("LANG").lVal)
                            accept = false;
                    }
                    if (Globals.theApp.formEinstellungen.filterLaeBis != 0 && Globals.theApp.formEinstellungen.filterLaeBis != null)
                    {
                        if (Globals.theApp.formEinstellungen.filterLaeBis < dataset.Load("LANG").lVal)
                            accept = false;
                    }
                }
                // Unlike the other numeric filters, the Waldort filter is inactive at -1 or null,
                // not at 0.
                if (Globals.theApp.formEinstellungen.filterWoId != -1 && Globals.theApp.formEinstellungen.filterWoId != null)
                {
                    if (Globals.theApp.formEinstellungen.filterWoId != dataset.Load("WO_ID").lVal)
                        accept = false;
                }

                // Text filters are inactive when blank; otherwise they must equal the formatted
                // field value exactly, with neither side trimmed before comparing. Trim is called
                // directly, so these filter strings must not be null.
                if (Globals.theApp.formEinstellungen.filterHa.Trim() != "")
                    if (Globals.theApp.formEinstellungen.filterHa != dataset.Load("HA").GetFormatedValue())
                            accept = false;

                if (Globals.theApp.formEinstellungen.filterHs.Trim() != "")
                    if (Globals.theApp.formEinstellungen.filterHs != dataset.Load("HS").GetFormatedValue())
                            accept = false;

                if (Globals.theApp.formEinstellungen.filterGu.Trim() != "")
                    if (Globals.theApp.formEinstellungen.filterGu != dataset.Load("GKL").GetFormatedValue())
                            accept = false;

                if (Globals.theApp.formEinstellungen.filterStkl.Trim() != "")
                    if ( Globals.theApp.formEinstellungen.filterStkl != dataset.Load("STKL").GetFormatedValue())
                            accept = false;





                // Formatstring wie in Holzerfassung welchsel der Zeilen zusammenbauen
                if (accept)
                {
                    // Row text comes from the same Zeile/Feld walk as the header, so segments
                    // appear in the same order; length is the larger of the field length and the
                    // label text as stripped above.
                    string letter = "";

                    for (int n = 0; n < node.SelectNodes("Zeile").Count; n++)
                    {
                        XmlNode nodeZeile = node.SelectNodes("Zeile")[n];
                        XmlNodeList feld = nodeZeile.SelectNodes("Feld");
                        for (int j = 0; j < feld.Count; j++)
                        {
                            TextBoxDb tb = null;
                            MyLabel tl = null;
                            string Name = feld[j].SelectSingleNode("Feldname").InnerText;
                            if (Hilf < 3) 
                                Globals.theApp.formHolz.GetField(ref tl, ref tb, Name);
                            else    // Mantelstück
                                Globals.theApp.formMantel.GetField(ref tl, ref tb, Name);


                                int length = (tb.DbField.Length > tl.Text.Length ? tb.DbField.Length : tl.Text.Length);

                                // Shows the Waldort record whose identity equals WO_ID, padded to
                                // wo_length; if none matches, nothing at all is appended for this
                                // field, not even padding. The scan leaves dsWaldort on the match.
                                if (tb.DbField.Name == "Waldort")
                                {
                                    // Waldortnummer wg. Darst. suchen
                                    dsWaldort.MoveFirst();
                                    while (!dsWaldort.Eof)
                                    {
                                        if (dsWaldort.Identity == dataset.Load("WO_ID").lVal)
                                        {
                                            Globals.theApp.WOString();      // WO-Namen errechnen
                                            letter = letter + string.Format("{0,-" + wo_length.ToString() + "}", Globals.tcWALDORT_SELECT[0].Remove(0, 5)) + " ";
                                            break;
                                        }
                                        dsWaldort.MoveNext();
                                    }
                                    continue;
                                }
                                else if (tb.DbField.Name == "RiAbzoKomma")  // Spezielle Betrachtung für die Ri-Ab-Differenzbildung...
                                {
                                    // Only the first two characters of the formatted RiAb value
                                    // are shown, which matches the minimum width of 2 used for
                                    // this column in the header. A formatted value shorter than
                                    // two characters is shown whole.
                                    string riAb = dataset.Load("RiAb").GetFormatedValue();
                                    letter = letter + string.Format("{0,-" + length.ToString() + "}", riAb.Substring(0, Math.Min(2, riAb.Length))) + " ";
                                    continue;
                                }

                                // Other fields show their formatted value left-aligned in the
                                // computed width; string.Format pads but never truncates, so a
                                // longer value shifts the rest of this row.
                                letter = letter + string.Format("{0,-" + length.ToString() + "}", dataset.Load(tb.DbField.Name).GetFormatedValue()) + " ";
                            }

                        }


                    // Each row gets the grid's RowHeight explicitly before it is added.
                    Row row = new Row(new string[] { letter });

                    // Vorher skaliertes Grid auch wieder richtig bemessen...
                    row.Height = myGrid1.RowHeight;
                    myGrid1.Rows.Add(row);

                    // An identity is added only for accepted rows, right after the row, keeping
                    // list index and grid row index equal.
                    identities.Add(theApp.ConvertToLong( dataset.Identity));
                    // den letzten Eintrag wieder aktiv setzen
                    if (lastIden == dataset.Identity)
                        myGrid1.ActiveRowIndex = myGrid1.Rows.Count - 1;

                }

                // After the loop the dataset cursor stands at Eof, not on the record that was
                // current before.
                dataset.MoveNext();
            }
            myGrid1.Refresh();
            myGrid1.Focus();
        }
        
        /// <summary>
        /// Writes every stored filter value into the matching field of formEinstellungen so that
        /// form shows the filters in effect, then switches to it.
        /// </summary>
        public override void btClose_Click(object sender, EventArgs e)
        {
            // Dies ist par evtl. zur passenden Einstellungsübergabe etwas speziell...

            // Switch to Einstellungen-Form
            Globals.theApp.id_Waldort = -2;   // Der Sonderfall, sonst geht's falsch
            Globals.theApp.formEinstellungen.tbLOS.DbField.lVal = Globals.theApp.formEinstellungen.filterLos;
            Globals.theApp.formEinstellungen.tbPOLTER_VON.DbField.lVal = Globals.theApp.formEinstellungen.filterPolterVon;
            Globals.theApp.formEinstellungen.tbPOLTER_BIS.DbField.lVal = Globals.theApp.formEinstellungen.filterPolterBis;
            Globals.theApp.formEinstellungen.tbHNR_VON.DbField.lVal = Globals.theApp.formEinstellungen.filterHnrVon;
            Globals.theApp.formEinstellungen.tbHNR_BIS.DbField.lVal = Globals.theApp.formEinstellungen.filterHnrBis;
            Globals.theApp.formEinstellungen.tbLAENGE_VON.DbField.lVal = Globals.theApp.formEinstellungen.filterLaeVon;
            Globals.theApp.formEinstellungen.tbLAENGE_BIS.DbField.lVal = Globals.theApp.formEinstellungen.filterLaeBis;
            Globals.theApp.formEinstellungen.fieldWoId.lVal = Globals.theApp.formEinstellungen.filterWoId;
            Globals.theApp.formEinstellungen.tbWaldort.DbField.strVal = Globals.theApp.formEinstellungen.filterWo;
            Globals.theApp.formEinstellungen.tbHA.DbField.strVal = Globals.theApp.formEinstellungen.filterHa;
            Globals.theApp.formEinstellungen.tbHS.DbField.strVal = Globals.theApp.formEinstellungen.filterHs;
            Globals.theApp.formEinstellungen.tbGKL.DbField.strVal = Globals.theApp.formEinstellungen.filterGu;
            Globals.theApp.formEinstellungen.tbSTKL.DbField.strVal = Globals.theApp.formEinstellungen.filterStkl;

            theApp.SwitchToForm(Globals.theApp.formEinstellungen);
        }

        /// <summary>
        /// Does nothing when no row is active. Otherwise it takes the identity for the active row,
        /// moves the dataset cursor to that record, sets Hilf to 2 on formHolz or formMantel and
        /// switches there; if no record matches, the cursor ends at Eof and no switch happens.
        /// </summary>
        public override void btEnter_Click(object sender, EventArgs e)
        {
            // Wechsel zur Holzerfassung, Eintrag anzeigen...
            if (myGrid1.ActiveRowIndex > -1)
            {
                long iden = identities[myGrid1.ActiveRowIndex];
                // den Eintrag finden und anzeigen...
                dataset.MoveFirst();
                while (!dataset.Eof)
                {
                    if (dataset.Identity == iden)
                    {
                        if (Hilf < 3)
                        {
                            Globals.theApp.formHolz.Hilf = 2;                // edit
                            theApp.SwitchToForm(Globals.theApp.formHolz);
                        }
                        else
                        {
                            Globals.theApp.formMantel.Hilf = 2;                // edit
                            theApp.SwitchToForm(Globals.theApp.formMantel);
                        }
                        return;
                    }
                    dataset.MoveNext();
                }
            }

        }

        #region Korrekturen

        /// <summary>
        /// Page size is the number of whole rows that fit, Height / RowHeight. Example: height 500
        /// and row height 36 give 13, so row 20 moves to 7 and row 5 clamps to 0.
        /// </summary>
        private void btAnfang_Click(object sender, EventArgs e)
        {
            int anzeigezeilen = myGrid1.Height / myGrid1.RowHeight;
            if (myGrid1.ActiveRowIndex-anzeigezeilen >= 0)
                myGrid1.ActiveRowIndex = myGrid1.ActiveRowIndex - anzeigezeilen;
            else
                myGrid1.ActiveRowIndex = 0;
        }

        /// <summary>
        /// Moves one page down and clamps at the last row: with 13 rows per page and 30 rows, row
        /// 20 goes to 29 because 33 is not below 30. An empty grid gets -1.
        /// </summary>
        private void btEnde_Click(object sender, EventArgs e)
        {
            int anzeigezeilen = myGrid1.Height / myGrid1.RowHeight;
            if (myGrid1.ActiveRowIndex + anzeigezeilen < myGrid1.Rows.Count)
                myGrid1.ActiveRowIndex = myGrid1.ActiveRowIndex + anzeigezeilen;
            else
                myGrid1.ActiveRowIndex = myGrid1.Rows.Count - 1;
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the single column starts at 2000 pixels with vertical scrolling only;
        /// InitDialog later replaces the width and scrollbars, and the constructor replaces the
        /// grid bounds.
        /// </summary>
        private void InitializeComponent()
        {
            this.myGrid1 = new Sense.MyGrid();
            this.column1 = new Resco.Controls.SmartGrid.Column();
            this.btEnde = new Sense.ButtonKeyb();
            this.btAnfang = new Sense.ButtonKeyb();
            ((System.ComponentModel.ISupportInitialize)(this.btEnde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btAnfang)).BeginInit();
            this.SuspendLayout();
            // 
            // myGrid1
            // 
            this.myGrid1.ActiveColumnIndex = -1;
            this.myGrid1.ActiveRowIndex = -1;
            this.myGrid1.AllowResize = false;
            this.myGrid1.BackgroundColor = System.Drawing.Color.DarkGray;
            this.myGrid1.Columns.Add(this.column1);
            this.myGrid1.FullRowSelect = true;
            this.myGrid1.HeaderVistaStyle = false;
            this.myGrid1.KeyNavigation = true;
            this.myGrid1.Location = new System.Drawing.Point(12, 48);
            this.myGrid1.Name = "myGrid1";
            this.myGrid1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.myGrid1.ScrollHeight = 36;
            this.myGrid1.SelectionVistaStyle = false;
            this.myGrid1.Size = new System.Drawing.Size(640, 257);
            this.myGrid1.TabIndex = 39;
            this.myGrid1.Text = "myGrid1";
            this.myGrid1.TouchScrolling = true;
            // 
            // column1
            // 
            this.column1.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.column1.MinimumWidth = 2000;
            this.column1.Name = "column1";
            this.column1.Width = 2000;
            // 
            // btEnde
            // 
            this.btEnde.Active = true;
            this.btEnde.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btEnde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btEnde.Location = new System.Drawing.Point(544, 333);
            this.btEnde.Name = "btEnde";
            this.btEnde.Size = new System.Drawing.Size(68, 35);
            this.btEnde.Style = Sense.ButtonKeyb.ButtonStyle.BtnSmall;
            this.btEnde.TabIndex = 85;
            this.btEnde.TabStop = false;
            this.btEnde.Text = "Ende";
            this.btEnde.Click += new System.EventHandler(this.btEnde_Click);
            // 
            // btAnfang
            // 
            this.btAnfang.Active = true;
            this.btAnfang.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAnfang.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btAnfang.Location = new System.Drawing.Point(458, 333);
            this.btAnfang.Name = "btAnfang";
            this.btAnfang.Size = new System.Drawing.Size(68, 35);
            this.btAnfang.Style = Sense.ButtonKeyb.ButtonStyle.BtnSmall;
            this.btAnfang.TabIndex = 84;
            this.btAnfang.TabStop = false;
            this.btAnfang.Text = "Anfang";
            this.btAnfang.Click += new System.EventHandler(this.btAnfang_Click);
            // 
            // FormUebersicht
            // 
            this.ClientSize = new System.Drawing.Size(683, 380);
            this.Controls.Add(this.btEnde);
            this.Controls.Add(this.btAnfang);
            this.Controls.Add(this.myGrid1);
            this.Name = "FormUebersicht";
            ((System.ComponentModel.ISupportInitialize)(this.btEnde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btAnfang)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
