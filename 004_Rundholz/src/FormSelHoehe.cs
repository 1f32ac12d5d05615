/*
 * Lists the section-measurement records of the current file in a configurable grid and lets the
 * user open, create or delete one, or switch to the round-timber, stacked-timber and surface
 * forms. The constructor sizes the controls for landscape or portrait. InitDialog runs on each
 * visit and rebuilds the grid columns from configuration, then the rows from dsSektionsdaten in
 * dataset order. Because of that order, a grid row index equals the dataset index, and SetFile
 * relies on this to find the chosen record. SetFile copies the record's LOS, POLTER and identity
 * into the shared app state and stores the identity in the header record's SEL_HV. The next
 * InitDialog reselects the row from that value.
 */
namespace Rundholz
{
    using System;
    using Sense;
    using Resco.Controls.OutlookControls;
    using System.Xml;
    using Resco.Controls.CommonControls;
    using System.Drawing;
    using System.Windows.Forms;
    
    public partial class FormSelHoehe : FormKeyb
    {
        /// <summary>
        /// Filled by KonfigGrid. Each node supplies Ueberschrift, Breite, Ausrichtung and Name for
        /// one column, and the node order is the column order.
        /// </summary>
        private System.Xml.XmlNodeList node_auswahl_liste_felder;

        private Sense.MyLabel lbListe;
        private Sense.MyButton btLoeschen;
        private Sense.MyButton btNeu;
        private Sense.MyGrid gridFiles;
        private Sense.MyButton btMessen;
        private Resco.Controls.SmartGrid.Column columnPnr;
        private Resco.Controls.SmartGrid.Column columnStk;
        private Resco.Controls.SmartGrid.Column columnRm;
        private Resco.Controls.SmartGrid.Column columnHa;
        private Resco.Controls.SmartGrid.Column columnHs;
        private Resco.Controls.SmartGrid.Column columnGkl;
        private Sense.ButtonKeyb btEnde;
        private Sense.ButtonKeyb btAnfang;
        private Sense.MyButton btSchichtholz;
        private Sense.MyButton btMantel;
        private Sense.MyButton btHolzdaten;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets only the fixed layout and the images. The texts of the three navigation buttons are
        /// copied from formSelFile later, in InitDialog.
        /// </summary>
        public FormSelHoehe(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();

            ShowCloseButton = Globals.theApp.bShowClose;
            iconForm.BackgroundImage = Globals.theApp.bmpSektionsvermessung; 
            btSchichtholz.ImageDefault = Globals.theApp.bmpSchichtholz;
            btMantel.ImageDefault = Globals.theApp.bmpMantelvermessung;
            btHolzdaten.ImageDefault = Globals.theApp.bmpRundholz;

            btNeu.ImageDefault = Globals.theApp.bmpNew;
            btMessen.ImageDefault = Globals.theApp.bmpOpen;
            btLoeschen.ImageDefault = Globals.theApp.bmpDelete;

            lbHeader.Text = "Sektions-Übersicht";

            btMessen.ImageBackground = Globals.theApp.GetButtonBackground("Listendaten");
            btLoeschen.ImageBackground = Globals.theApp.GetButtonBackground("Löschen");
            btNeu.ImageBackground = Globals.theApp.GetButtonBackground("Neu");

            btHolzdaten.ImageBackground = Globals.theApp.GetButtonBackground("Rundholz");
            btSchichtholz.ImageBackground = Globals.theApp.GetButtonBackground("Schichtholz");
            btMantel.ImageBackground = Globals.theApp.GetButtonBackground("Mantelvermessung");

            if (theApp.orientation == ClassAppBase.Orientation.landscape)
            {
                // LANDSCAPE

                lbListe.Bounds = new Rectangle(0, 35, 1024, 25);
                // The grid height and the button row both shift by Globals.iFixHeight, so the gap
                // between them stays fixed. For example, the grid ends at 70 + 360 - iFixHeight =
                // 430 - iFixHeight, and the buttons start 5 px lower at 435 - iFixHeight.
                this.gridFiles.Bounds = new Rectangle(10, 70, 1004, 360 - Globals.iFixHeight);

                // Six 125 px buttons sit 168 px apart (30, 198, ..., 870). InitDialog takes this
                // spacing from btHolzdaten.Left - btLoeschen.Left = 534 - 366 = 168.
                btNeu.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
                btMessen.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
                btLoeschen.Bounds = new Rectangle(366, 435 - Globals.iFixHeight, 125, 125);

                btHolzdaten.Bounds = new Rectangle(534, 435 - Globals.iFixHeight, 125, 125);
                btSchichtholz.Bounds = new Rectangle(702, 435 - Globals.iFixHeight, 125, 125);
                btMantel.Bounds = new Rectangle(870, 435 - Globals.iFixHeight, 125, 125);

            }
            else
            {
                // PORTRAIT

                lbListe.Bounds = new Rectangle(0, 50, 600, 30);

                this.gridFiles.Bounds = new Rectangle(5, 90, 590, 677);

                // In portrait the spacing is 99 px (302 - 203). InitDialog uses it the same way
                // when it closes gaps left by hidden buttons.
                btNeu.Bounds = new Rectangle(5, 825 - Globals.iFixHeight, 94, 150);
                btMessen.Bounds = new Rectangle(104, 825 - Globals.iFixHeight, 94, 150);
                btLoeschen.Bounds = new Rectangle(203, 825 - Globals.iFixHeight, 94, 150);

                btHolzdaten.Bounds = new Rectangle(302, 825 - Globals.iFixHeight, 94, 150);
                btSchichtholz.Bounds = new Rectangle(401, 825 - Globals.iFixHeight, 94, 150);
                btMantel.Bounds = new Rectangle(500, 825 - Globals.iFixHeight, 94, 150);
            }

            this.btNeu.Text = Globals.theApp.GetKonfigString("Sektionsauswahl", "Neu");
            this.btMessen.Text = Globals.theApp.GetKonfigString("Sektionsauswahl", "Öffnen");
            this.btLoeschen.Text = Globals.theApp.GetKonfigString("Sektionsauswahl", "Löschen");
        }

        /// <summary>
        /// Rebuilds the whole grid each time. If the SV_zuerst option is missing or holds any text
        /// other than "Höhen", iSV_zuerst keeps whatever value it already had.
        /// </summary>
        public override void InitDialog()
        {
            base.InitDialog();

            // A stem count (FormHoeheBer with SEKTION 1) sets iSV_zuerst to 1; the section
            // measurement follows the option SV_zuerst again.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("SV_zuerst") != null)
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("SV_zuerst").InnerText == "Höhen")
                    Globals.theApp.iSV_zuerst = 2;

            SetKeyboard(Globals.theApp.keyboards.keyb_empty_auswahl);

            btHolzdaten.Text = Globals.theApp.formSelFile.btHolzdaten.Text;
            btSchichtholz.Text = Globals.theApp.formSelFile.btSchichtholz.Text;
            btMantel.Text = Globals.theApp.formSelFile.btMantel.Text;

            string sGridLine = null;
            string sUeberschrift = null;
            // KonfigGrid returns the column nodes, the grid-line mode and the heading through its
            // ref parameters. All three must be set before the loops below use them.
            Globals.theApp.KonfigGrid(6, this.gridFiles, ref this.node_auswahl_liste_felder, ref sGridLine, ref sUeberschrift);
            lbHeader.Text = sUeberschrift;
            lbListe.Text = Globals.theApp.formKopf.lbLISTE.Text + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();
            // SEL_HV is the selection that SetFile saved last time. The row loop compares it with
            // each record's identity to restore the highlighted row.
            Globals.theApp.id_Hoehen = Globals.theApp.dsKopfdaten.Load("SEL_HV").lVal;

            // Keeps only records of the current file with ID_TYPE 2 and an empty SEKTION. This
            // filter, together with the unchanged dataset order, keeps grid index and dataset
            // index aligned.
            Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND SEKTION IS NULL");
            this.gridFiles.Rows.Clear();
            this.gridFiles.Columns.Clear();
            for (int iFor1 = 0; iFor1 < node_auswahl_liste_felder.Count; iFor1++)
            {
                Resco.Controls.SmartGrid.Column column = new Resco.Controls.SmartGrid.Column();
                column.HeaderText = Globals.theApp.GetKonfigString(null, node_auswahl_liste_felder[iFor1].SelectSingleNode("Ueberschrift").InnerText);
                column.HeaderStyle = "HeaderStyle";
                // Breite is a share of the grid width per thousand, rounded by adding 0.5 before
                // truncation. For example, a 1004 px grid with Breite 250 gives 1004 * 250 / 1000
                // + 0.5 = 251.5, which becomes 251 px. Setting MinimumWidth to the same value
                // stops the column from shrinking below it.
                column.Width = column.MinimumWidth = (int)((double)gridFiles.Width * Globals.theApp.ConvertToDouble(node_auswahl_liste_felder[iFor1].SelectSingleNode("Breite").InnerText) / 1000.0 + 0.5);
                column.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
                // The default alignment is centered. An unknown Ausrichtung text leaves it
                // centered.
                if ((node_auswahl_liste_felder[iFor1].SelectSingleNode("Ausrichtung").InnerText != ""))
                {
                    if ((node_auswahl_liste_felder[iFor1].SelectSingleNode("Ausrichtung").InnerText == "links"))
                    {
                        column.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
                    }
                    else
                    {
                        if ((node_auswahl_liste_felder[iFor1].SelectSingleNode("Ausrichtung").InnerText == "rechts"))
                        {
                            column.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
                        }
                        else
                        {
                            if ((node_auswahl_liste_felder[iFor1].SelectSingleNode("Ausrichtung").InnerText == "mittig"))
                            {
                                column.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
                            }
                        }
                    }
                }
                // Only the last column fills the remaining width.
                if (iFor1 == node_auswahl_liste_felder.Count - 1)
                {
                    column.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
                }
                // "Aus" and "Zeile" turn column lines off. "Spalte", any other text and null turn
                // them on.
                if (sGridLine == "Aus")
                {
                    column.GridLine = false;
                }
                else
                {
                    if (sGridLine == "Spalte")
                    {
                        column.GridLine = true;
                    }
                    else
                    {
                        if (sGridLine == "Zeile")
                        {
                            column.GridLine = false;
                        }
                        else
                        {
                            column.GridLine = true;
                        }
                    }
                }
                gridFiles.Columns.Add(column);
            }
            Globals.theApp.dsSektionsdaten.MoveFirst();
            while (!Globals.theApp.dsSektionsdaten.Eof)
            {
                string[] zeile2 = new string[node_auswahl_liste_felder.Count];
                for (int iFor = 0; iFor < node_auswahl_liste_felder.Count; iFor++)
                {
                    // The Name node of each column names the dataset field whose value fills that
                    // cell.
                    zeile2[iFor] = Globals.theApp.dsSektionsdaten.Load(node_auswahl_liste_felder[iFor].SelectSingleNode("Name").InnerText).GetNoSpacesValue();
                }
                Resco.Controls.SmartGrid.Row row = new Resco.Controls.SmartGrid.Row(zeile2);
                row.Height = gridFiles.RowHeight;
                gridFiles.Rows.Add(row);
                // Marks the row whose record was saved as SEL_HV. If no record matches, the index
                // stays -1 and the check after the loop falls back to the first row.
                if (Globals.theApp.id_Hoehen == Globals.theApp.dsSektionsdaten.Identity)
                {
                    gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
                }
                Globals.theApp.dsSektionsdaten.MoveNext();
            }

            gridFiles.Refresh();

            // With no rows at all the index stays -1, so SetFile returns false and Enter and
            // delete show the "must be marked" message.
            if (gridFiles.ActiveRowIndex == -1)
            {
                if (gridFiles.Rows.Count > 0)
                {
                    gridFiles.ActiveRowIndex = 0;
                }
            }

            gridFiles.Focus();

            // Each navigation button is hidden first and shown again only if some tab in
            // formSelFile has a Taste whose Funktion names it. Without this reset, a button would
            // stay visible after the configuration no longer offers it.
            btHolzdaten.Visible = false;
            btSchichtholz.Visible = false;
            btMantel.Visible = false;
            for (int liz = 0; liz < Globals.theApp.formSelFile.node_kartenreiter_liste_tab.Count; liz++)
            {
                XmlNode node_kartenreiter = Globals.theApp.formSelFile.node_kartenreiter_liste_tab[liz];
                XmlNodeList node_liste_taste = Globals.theApp.formSelFile.node_kartenreiter_liste_tab[liz].SelectNodes("Taste");
                for (int ifor = 0; ifor < node_liste_taste.Count; ifor++)
                {
                    if (node_liste_taste[ifor].SelectSingleNode("Funktion").InnerText == "Rundholz")
                    {
                        btHolzdaten.Visible = true;
                    }
                    if (node_liste_taste[ifor].SelectSingleNode("Funktion").InnerText == "Schichtholz")
                    {
                        btSchichtholz.Visible = true;
                    }
                    if (node_liste_taste[ifor].SelectSingleNode("Funktion").InnerText == "Mantel-Über")
                    {
                        btMantel.Visible = true;
                    }
                }
            }

            // Both first go back to their own slots, since this runs on every visit.
            int step = btHolzdaten.Left - btLoeschen.Left;
            btSchichtholz.Left = btHolzdaten.Left + step;
            btMantel.Left = btSchichtholz.Left + step;
            // Moves the visible buttons left over hidden ones. In landscape, with btHolzdaten
            // hidden, btSchichtholz moves to 534 and btMantel to 702. If btSchichtholz is hidden
            // as well, btMantel moves on to 534. If only btSchichtholz is hidden, btMantel takes
            // 702.
            if (!btHolzdaten.Visible)
            {
                btMantel.Left = btSchichtholz.Left;
                btSchichtholz.Left = btHolzdaten.Left;
            }
            if (!btSchichtholz.Visible)
            {
                btMantel.Left = btSchichtholz.Left;
            }
        }

        /// <summary>
        /// Needs at least one record and a marked row. It positions the dataset at the grid's row
        /// index, reads that record, and copies LOS, POLTER and identity into the app. It then
        /// writes the identity into the header's SEL_HV with a UTC timestamp in yyyyMMdd_HHmmss
        /// form and saves the header, so the choice survives to the next visit.
        /// </summary>
        private bool SetFile()
        {
            if (Globals.theApp.dsSektionsdaten.RecordCount > 0 && gridFiles.ActiveRowIndex > -1)
            {
                Globals.theApp.dsSektionsdaten.Index = gridFiles.ActiveRowIndex;
                Globals.theApp.dsSektionsdaten.Read();
                Globals.theApp.lLos = Globals.theApp.dsSektionsdaten.Field("LOS").lVal;
                Globals.theApp.lPolter = Globals.theApp.dsSektionsdaten.Field("POLTER").lVal;
                Globals.theApp.id_Hoehen = Globals.theApp.dsSektionsdaten.Identity;
                Globals.theApp.dsKopfdaten.Read();
                Globals.theApp.dsKopfdaten.Field("SEL_HV").lVal = Globals.theApp.id_Hoehen;
                Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
                Globals.theApp.dsKopfdaten.SaveDs();

                return true;
            }
            return false;
        }

        // Eingabe Enter
        public override void btEnter_Click(System.Object sender, System.EventArgs e)
        {
            if (SetFile())
            {
                // Outside the polter list, lLos is read again from the current section record
                // before the measurement form opens.
                if (!Globals.bPolterListe)
                {
                    Globals.theApp.lLos = Globals.theApp.dsSektionsdaten.Load("LOS").lVal;
                }
                // dsPolterdaten is reset to the whole file before the switch, so the opened form
                // starts from that selection.
                Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);

                // iSV_zuerst 1 opens FormHoeheBer. Every other value opens FormHoehe. The same
                // rule applies in btNeu_Click.
                if (Globals.theApp.iSV_zuerst == 1)
                {
                    Globals.theApp.SwitchToForm("FormHoeheBer");
                }
                else
                {
                    Globals.theApp.SwitchToForm("FormHoehe");
                }
            }
            else
            {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Eine Sektionsvermessung muss vorher markiert werden!"));
                gridFiles.Focus();
            }
        }
        public override void btClose_Click(System.Object sender, System.EventArgs e)
        {
            // With automatic backup enabled, a backup tagged "_Auto_SV" is written before
            // returning to the file selection.
            if (Globals.theApp.bAutoBackup) Globals.theApp.Sichern(true, "_Auto_SV");
            Globals.theApp.SwitchToForm("FormSelFile");
        }

        private void btLoeschen_Click(System.Object sender, System.EventArgs e)// Löschen
        {
            if (SetFile())
            {
                if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Sektionsauswahl", "Sektionsvermessung wirklich löschen?")) == DialogResult.Yes)
                {
                    int i;
                    // In the polter list, every row of this table for the file and polter is
                    // deleted, whatever its LOS. Otherwise, the rows must also match the LOS. The
                    // matching app delete method runs only after dsPolterdaten has been reset to
                    // the file.
                    if (Globals.bPolterListe)
                    {
                        Globals.theApp.dsSektionsdaten.ExecSql("DELETE FROM " + Globals.theApp.dsSektionsdaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File +
                                  " AND POLTER = " + Globals.theApp.lPolter);
                        Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                        Globals.theApp.DeletePolter(Globals.theApp.lPolter);
                    }
                    else
                    {
                        Globals.theApp.dsSektionsdaten.ExecSql("DELETE FROM " + Globals.theApp.dsSektionsdaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File +
                                  " AND LOS = " + Globals.theApp.lLos + " AND POLTER = " + Globals.theApp.lPolter);
                        Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                        Globals.theApp.DeletePolterLos(Globals.theApp.lPolter, Globals.theApp.lLos);
                    }
                    // Keeps the cursor in place after the rebuild. If the old index is now past
                    // the end, it steps back one row. For example, deleting row 4 of 5 leaves 4
                    // rows, so the cursor goes to row 3. Deleting the only row gives -1.
                    i = gridFiles.ActiveRowIndex;
                    InitDialog();
                    if (!(gridFiles.Rows.Count > i)) { i--; }
                    gridFiles.ActiveRowIndex = i;
                }
            }
            else
            {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Eine Sektionsvermessung muss vorher markiert werden!"));
                gridFiles.Focus();
            }
        }
        /// <summary>
        /// Starts a new section measurement. Outside the polter list, lLos becomes the LOS of the
        /// last ID_TYPE 2 record of the file, including records with a SEKTION, or -1 if none.
        /// lPolter is then taken from m_lNextPol, which is called only after dsPolterdaten has been
        /// reset.
        /// </summary>
        public void btNeu_Click(System.Object sender, System.EventArgs e)// Neu
        {
            if (!Globals.bPolterListe)
            {
                Globals.theApp.lLos = -1;
                Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2");
                Globals.theApp.dsSektionsdaten.MoveLast();
                // If MoveLast leaves Eof set, lLos stays -1 and dsPolterdaten covers the whole
                // file.
                if (!Globals.theApp.dsSektionsdaten.Eof)
                {
                    Globals.theApp.lLos = Globals.theApp.dsSektionsdaten.Load("LOS").lVal;
                    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.theApp.ConvertToInt(Globals.theApp.lLos));
                }
                else
                {
                    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                }
            }
            else
            {
                Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
            }
            Globals.theApp.lPolter = Globals.theApp.m_lNextPol();

            if (Globals.theApp.iSV_zuerst == 1)
            {
                Globals.theApp.SwitchToForm("FormHoeheBer");
            }
            else
            {
                Globals.theApp.SwitchToForm("FormHoehe");
            }
        }

        private void btAnfang_Click(System.Object sender, System.EventArgs e)
        {
            // Moves back by the number of rows that fit in the grid, using integer division, and
            // stops at row 0. For example, with a 677 px grid and a row height of 40, the page is
            // 16 rows, so index 10 goes to 0 and index 30 goes to 14.
            int i = (gridFiles.Height / gridFiles.RowHeight);
            if (!(gridFiles.ActiveRowIndex - i < 0))
            {
                gridFiles.ActiveRowIndex = gridFiles.ActiveRowIndex - i;
            }
            else
            {
                gridFiles.ActiveRowIndex = 0;
            }
        }
        private void btEnde_Click(System.Object sender, System.EventArgs e)
        {
            // Moves forward by one page and stops at the last row. With an empty grid, this sets
            // the index to -1.
            int i = (gridFiles.Height / gridFiles.RowHeight); ;
            if (gridFiles.ActiveRowIndex + i < gridFiles.Rows.Count)
            {
                gridFiles.ActiveRowIndex = gridFiles.ActiveRowIndex + i;
            }
            else
            {
                gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
            }
        }

        private void btHolzdaten_Click(object sender, EventArgs e)
        {
            // Opens FormHolz with idType 1. btSchichtholz_Click uses idType 2 and skips the
            // CheckDatum call and the timer. In both cases id_Waldort is set to -2 and the find
            // and rebooking flags are cleared first.
            Globals.theApp.CheckDatum(3, 0);
            Globals.theApp.id_Waldort = -2;
            Globals.theApp.bFind = false;
            Globals.theApp.bUmbuch = false;
            Globals.theApp.formHolz.idType = 1;
            Globals.theApp.SwitchToForm("FormHolz");
            // The timer is started only after the switch, with a 100 ms interval.
            Globals.theApp.formHolz.timer2.Interval = 100;
            Globals.theApp.formHolz.timer2.Enabled = true;
        }

        private void btSchichtholz_Click(object sender, EventArgs e)
        {
            Globals.theApp.id_Waldort = new System.Nullable<long>(-2);
            Globals.theApp.bFind = false;
            Globals.theApp.bUmbuch = false;
            Globals.theApp.formHolz.idType = 2;
            Globals.theApp.SwitchToForm("FormHolz");
        }

        private void btMantel_Click(object sender, EventArgs e)
        {
            Globals.theApp.id_Waldort = new System.Nullable<long>(-2);
            // lPolter is reset to 0 before FormSelMantel opens.
            Globals.theApp.lPolter = new System.Nullable<long>(0);
            Globals.theApp.SwitchToForm("FormSelMantel");
        }

        /// <summary>
        /// The inherited delete key runs the same confirmation and delete as the Löschen button.
        /// </summary>
        protected override void btDel_Click(object sender, EventArgs e)
        {
            btLoeschen_Click(sender, e);
        }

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
    }


}
