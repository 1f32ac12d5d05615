/*
 * Shows the stem-count records of the current file in a grid and lets the user open, create or
 * delete one, or jump to the other wood forms. InitDialog builds the grid columns from an XML
 * field list and then fills one row per record of dsSektionsdaten, in the dataset's order. SetFile
 * depends on that order: it maps the active grid row back to a record by position. It then copies
 * LOS, POLTER and the record identity into the shared Globals.theApp state that the next form
 * reads. Enter, delete and new all go through that shared state before calling SwitchToForm.
 */
using Rundholz.Properties;
using Sense;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;


using SK = SkiaSharp;

using Resco.Controls.OutlookControls;
using Resco.Controls.SmartGrid;
using Alignment = Resco.Controls.SmartGrid.Alignment;

namespace Rundholz
{
    public partial class FormSelStammzahl : FormKeyb
    {
        /// <summary>
        /// Field definitions filled by KonfigGrid in InitDialog; each node supplies Ueberschrift,
        /// Breite, Ausrichtung and Name, and its position fixes both the column order and the order
        /// of cell values in every row.
        /// </summary>
        XmlNodeList node_auswahl_liste_felder = null;
        private MyLabel lbListe;
        private MyButton btLoeschen;
        private MyButton btNeu;
        private MyGrid gridFiles;
        private MyButton btMessen;
        private Column columnPnr;
        private Column columnStk;
        private Column columnRm;
        private Column columnHa;
        private Column columnHs;
        private Column columnGkl;
        private ButtonKeyb btEnde;
        private ButtonKeyb btAnfang;
        private MyButton btSchichtholz;
        private MyButton btMantel;
        private MyButton btHolzdaten;
        private IContainer components = null;

        /// <summary>
        /// Only images, fixed bounds and some texts are set here; the texts of the three wood
        /// buttons come from formSelFile and are copied in InitDialog instead.
        /// </summary>
        public FormSelStammzahl(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();

            ShowCloseButton = Globals.theApp.bShowClose;

            iconForm.BackgroundImage = Globals.theApp.bmpStammzahl;

            btSchichtholz.ImageDefault = Globals.theApp.bmpSchichtholz;
            btMantel.ImageDefault = Globals.theApp.bmpMantelvermessung;
            btHolzdaten.ImageDefault = Globals.theApp.bmpRundholz;

            btNeu.ImageDefault = Globals.theApp.bmpNew;
            btMessen.ImageDefault = Globals.theApp.bmpOpen;
            btLoeschen.ImageDefault = Globals.theApp.bmpDelete;

            lbHeader.Text = "SZE-Übersicht";

            btMessen.ImageBackground = Globals.theApp.GetButtonBackground("Listendaten");
            btLoeschen.ImageBackground = Globals.theApp.GetButtonBackground("Löschen");
            btNeu.ImageBackground = Globals.theApp.GetButtonBackground("Neu");
            btHolzdaten.ImageBackground = Globals.theApp.GetButtonBackground("Rundholz");
            btSchichtholz.ImageBackground = Globals.theApp.GetButtonBackground("Schichtholz");
            btMantel.ImageBackground = Globals.theApp.GetButtonBackground("Mantelvermessung");

            // Landscape puts six 125 px buttons 168 px apart starting at x=30 (30, 198, … 870);
            // portrait puts 94 px buttons 99 px apart. Both raise the button row by
            // Globals.iFixHeight.
            if (theApp.orientation == ClassAppBase.Orientation.landscape)
            {
                lbListe.Bounds = new Rectangle(0, 35, 1024, 25);
                gridFiles.Bounds = new Rectangle(10, 70, 1004, 360 - Globals.iFixHeight);

                btNeu.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
                btMessen.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);
                btLoeschen.Bounds = new Rectangle(366, 435 - Globals.iFixHeight, 125, 125);
                btHolzdaten.Bounds = new Rectangle(534, 435 - Globals.iFixHeight, 125, 125);
                btSchichtholz.Bounds = new Rectangle(702, 435 - Globals.iFixHeight, 125, 125);
                btMantel.Bounds = new Rectangle(870, 435 - Globals.iFixHeight, 125, 125);
            }
            else
            {
                lbListe.Bounds = new Rectangle(0, 50, 600, 30);
                gridFiles.Bounds = new Rectangle(5, 90, 590, 677);
                
                btNeu.Bounds = new Rectangle(5, 825 - Globals.iFixHeight, 94, 150);
                btMessen.Bounds = new Rectangle(104, 825 - Globals.iFixHeight, 94, 150);
                btLoeschen.Bounds = new Rectangle(203, 825 - Globals.iFixHeight, 94, 150);
                btHolzdaten.Bounds = new Rectangle(302, 825 - Globals.iFixHeight, 94, 150);
                btSchichtholz.Bounds = new Rectangle(401, 825 - Globals.iFixHeight, 94, 150);
                btMantel.Bounds = new Rectangle(500, 825 - Globals.iFixHeight, 94, 150);
            }

            btNeu.Text = theApp.GetKonfigString("Sektionsauswahl", "Neu");
            btMessen.Text = theApp.GetKonfigString("Sektionsauswahl", "Öffnen");
            btLoeschen.Text = theApp.GetKonfigString("Sektionsauswahl", "Löschen");
        }

        /// <summary>
        /// Rebuilds columns, rows and button layout on every call, which is why the delete handler
        /// can call it again to refresh the list.
        /// </summary>
        public override void InitDialog()
        {
            base.InitDialog();

            SetKeyboard(Globals.theApp.keyboards.keyb_empty_auswahl);

            btHolzdaten.Text = Globals.theApp.formSelFile.btHolzdaten.Text;
            btSchichtholz.Text = Globals.theApp.formSelFile.btSchichtholz.Text;
            btMantel.Text = Globals.theApp.formSelFile.btMantel.Text;

            string ssize = null;
            string header = null;
            // Fills node_auswahl_liste_felder, the grid-line mode ssize and the header text
            // through its ref parameters; the loops below need the node list to be non-null.
            Globals.theApp.KonfigGrid(10, gridFiles, ref node_auswahl_liste_felder, ref ssize, ref header);
            lbHeader.Text = header;

            lbListe.Text = Globals.theApp.formKopf.lbLISTE.Text + " "
                + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();

            // Reads the last selection saved by SetFile (SEL_HV) so that the matching row can be
            // reactivated below.
            Globals.theApp.id_Hoehen = Globals.theApp.dsKopfdaten.Load("SEL_HV").lVal;
            // Reloads the dataset with this filter; the grid rows are added in this order, and
            // SetFile relies on it.
            Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND SEKTION = 1");

            gridFiles.Rows.Clear();
            gridFiles.Columns.Clear();

            for (int i = 0; i < node_auswahl_liste_felder.Count; i++)
            {
                Column c = new Column();
                c.HeaderText = theApp.GetKonfigString(null, node_auswahl_liste_felder[i].SelectSingleNode("Ueberschrift").InnerText);
                c.HeaderStyle = "HeaderStyle";
                // Breite is read as thousandths of the grid width and rounded: a 1004 px grid with
                // Breite 150 gives 150.6 + 0.5 = 151.1, so 151 px, which is also the minimum
                // width.
                c.Width = c.MinimumWidth = (int)(gridFiles.Width * theApp.ConvertToDouble(node_auswahl_liste_felder[i].SelectSingleNode("Breite").InnerText) / 1000.0 + 0.5);
                c.Alignment = Alignment.Center;
                // An empty or unknown Ausrichtung keeps the centre alignment set above.
                if (node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText != "")
                    if (node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "links")
                        c.Alignment = Alignment.Left;
                    else if (node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "rechts")
                        c.Alignment = Alignment.Right;
                    else if (node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "mittig")
                        c.Alignment = Alignment.Center;
                // The last column absorbs the remaining width.
                if (i == node_auswahl_liste_felder.Count - 1)
                    c.AutoSizeColumnMode = AutoSizeColumnMode.Fill;
                // "Aus" and "Zeile" switch the column lines off; "Spalte" and any other value,
                // including null, switch them on.
                if (ssize == "Aus")
                    c.GridLine = false;
                else if (ssize == "Spalte")
                    c.GridLine = true;
                else if (ssize == "Zeile")
                    c.GridLine = false;
                else
                    c.GridLine = true;
                gridFiles.Columns.Add(c);
            }

            Globals.theApp.dsSektionsdaten.MoveFirst();
            while (!Globals.theApp.dsSektionsdaten.Eof)
            {
                // One cell per configured field, read from the current record by the node's Name,
                // so the cells line up with the columns built above.
                string[] sa = new string[node_auswahl_liste_felder.Count];
                for (int j = 0; j < node_auswahl_liste_felder.Count; j++)
                {
                    sa[j] = Globals.theApp.dsSektionsdaten.Load(node_auswahl_liste_felder[j].SelectSingleNode("Name").InnerText).GetNoSpacesValue();
                }

                Row r = new Row(sa);
                r.Height = gridFiles.RowHeight;

                gridFiles.Rows.Add(r);
                // The row whose record identity equals the saved selection becomes active.
                if (Globals.theApp.id_Hoehen == Globals.theApp.dsSektionsdaten.Identity)
                    gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
                Globals.theApp.dsSektionsdaten.MoveNext();
            }
            gridFiles.Refresh();

            // If no row matched, the first row is chosen; an empty grid gets no active row here,
            // and SetFile then refuses.
            if (gridFiles.ActiveRowIndex == -1)
                if (gridFiles.Rows.Count > 0)
                    gridFiles.ActiveRowIndex = 0;

            gridFiles.Focus();

            // The buttons are hidden first and shown only when a tab in formSelFile has a key
            // whose Funktion matches.
            btHolzdaten.Visible = false;
            btSchichtholz.Visible = false;
            btMantel.Visible = false;

            for (int i = 0; i < Globals.theApp.formSelFile.node_kartenreiter_liste_tab.Count; i++)
            {
                XmlNode node_kartenreiter_tab = Globals.theApp.formSelFile.node_kartenreiter_liste_tab[i];

                XmlNodeList node_kartenreiter_tasten = Globals.theApp.formSelFile.node_kartenreiter_liste_tab[i].SelectNodes("Taste");
                for (int j = 0; j < node_kartenreiter_tasten.Count; j++)
                {
                    if (node_kartenreiter_tasten[j].SelectSingleNode("Funktion").InnerText == "Rundholz")
                        btHolzdaten.Visible = true;
                    if (node_kartenreiter_tasten[j].SelectSingleNode("Funktion").InnerText == "Schichtholz")
                        btSchichtholz.Visible = true;
                    if (node_kartenreiter_tasten[j].SelectSingleNode("Funktion").InnerText == "Mantel-Über")
                        btMantel.Visible = true;
                }
            }

            // Rearranges the visible buttons with the spacing between Löschen and Holzdaten (168
            // in landscape). With all three shown they sit at 534, 702 and 870. If Holzdaten is
            // hidden, Schichtholz moves to 534 and Mantel to 702. If Schichtholz is then hidden
            // too, Mantel moves to 534. If only Schichtholz is hidden, Mantel takes 702.
            int step = btHolzdaten.Left - btLoeschen.Left;
            btSchichtholz.Left = btHolzdaten.Left + step;
            btMantel.Left = btSchichtholz.Left + step;
            if (btHolzdaten.Visible == false)
            {
                btMantel.Left = btSchichtholz.Left;
                btSchichtholz.Left = btHolzdaten.Left;
            }
            if (btSchichtholz.Visible == false)
                btMantel.Left = btSchichtholz.Left;
        }

        /// <summary>
        /// Returns false when there are no records or no active row. Otherwise it reads the record
        /// at the active row's position and copies its lot, polter and identity into the app. It
        /// also stores the identity as SEL_HV in the head record with a UTC change stamp, so that
        /// InitDialog can restore the selection.
        /// </summary>
        bool SetFile()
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
            else
                return false;
        }

        public override void btEnter_Click(object sender, EventArgs e)
        {
            if (SetFile())
            {
                // Outside the Polter-list mode the lot is read again from the current record; the
                // polter data is then widened to the whole file before FormHoeheBer opens.
                if (!Globals.bPolterListe)
                    Globals.theApp.lLos = Globals.theApp.dsSektionsdaten.Load("LOS").lVal;
                Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
                Globals.theApp.SwitchToForm("FormHoeheBer");
            }
            else
            {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Eine Stammzahlerfassung muss vorher markiert werden!"));
                gridFiles.Focus();
            }
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            // When automatic backup is enabled, a backup is saved before returning to the file
            // selection.
            if (Globals.theApp.bAutoBackup)
                Globals.theApp.Sichern(true, "_Auto_SV");
            Globals.theApp.SwitchToForm("FormSelFile");
        }

        private void btLoeschen_Click(object sender, EventArgs e)
        {
            if (SetFile())
            {
                // Nothing is deleted unless the user answers Yes.
                if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Sektionsauswahl", "Stammzahlerfassung wirklich löschen?")) == DialogResult.Yes)
                {
                    // In Polter-list mode every record of this polter in the file is deleted,
                    // whatever its lot; otherwise only the records of the selected lot and polter
                    // are deleted. The matching polter data is then removed by DeletePolter or
                    // DeletePolterLos.
                    if (Globals.bPolterListe)
                    {
                        Globals.theApp.dsSektionsdaten.ExecSql("DELETE FROM " + Globals.theApp.dsSektionsdaten.TableName
                            + " WHERE ID_FILE = " + Globals.theApp.id_File
                            + " AND POLTER = " + Globals.theApp.lPolter);
                        Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
                        Globals.theApp.DeletePolter(Globals.theApp.lPolter);
                    }
                    else
                    {
                        Globals.theApp.dsSektionsdaten.ExecSql("DELETE FROM " + Globals.theApp.dsSektionsdaten.TableName
                            + " WHERE ID_FILE = " + Globals.theApp.id_File
                            + " AND LOS = " + Globals.theApp.lLos
                            + " AND POLTER = " + Globals.theApp.lPolter);
                        Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
                        Globals.theApp.DeletePolterLos(Globals.theApp.lPolter, Globals.theApp.lLos);
                    }
                    // Keeps the cursor near the deleted row. With 5 rows and pos 4 deleted, 4 rows
                    // remain, 4 <= 4 gives pos 3. Deleting the only row gives pos -1.
                    int pos = gridFiles.ActiveRowIndex;
                    InitDialog();
                    if (gridFiles.Rows.Count <= pos)
                        pos--;
                    gridFiles.ActiveRowIndex = pos;
                }
            }
            else
            {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Eine Stammzahlerfassung muss vorher markiert werden!"));
                gridFiles.Focus();
            }
        }
        
        /// <summary>
        /// Picks the lot and the next polter number for a new entry; no grid row needs to be
        /// selected.
        /// </summary>
        public void btNeu_Click(object sender, EventArgs e)
        {
            if (!Globals.bPolterListe)
            {
                // -1 marks "no lot yet" and stays if the file has no records of this type.
                Globals.theApp.lLos = (long)-1;
                Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 2");
                // The last record's LOS is used as the lot for the new entry, and the polter data
                // is narrowed to that lot; an empty set leaves the polter data covering the whole
                // file.
                Globals.theApp.dsSektionsdaten.MoveLast();
                if (!Globals.theApp.dsSektionsdaten.Eof)
                {
                    Globals.theApp.lLos = Globals.theApp.dsSektionsdaten.Load("LOS").lVal;
                    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.theApp.ConvertToInt(Globals.theApp.lLos));
                }
                else
                    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
            }
            else
                Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);

            // The new polter number comes from m_lNextPol, called after dsPolterdaten was reset
            // above.
            Globals.theApp.lPolter = Globals.theApp.m_lNextPol();

            // A stem count has no heights: it always starts in FormHoeheBer, which takes the
            // stem-count mode from being opened from here (with SV_zuerst "Höhen" too).
            Globals.theApp.SwitchToForm("FormHoeheBer");
        }

        /// <summary>
        /// Page up by the number of whole rows that fit: a 677 px grid with 40 px rows moves 16
        /// rows, stopping at row 0.
        /// </summary>
        private void btAnfang_Click(object sender, EventArgs e)
        {
            int visiblerows = gridFiles.Height / gridFiles.RowHeight;

            if (gridFiles.ActiveRowIndex - visiblerows >= 0)
                gridFiles.ActiveRowIndex = gridFiles.ActiveRowIndex - visiblerows;
            else
                gridFiles.ActiveRowIndex = 0;
        }

        /// <summary>
        /// Page down by the same count, stopping at the last row; on an empty grid this sets -1.
        /// </summary>
        private void btEnde_Click(object sender, EventArgs e)
        {
            int visiblerows = gridFiles.Height / gridFiles.RowHeight;

            if (gridFiles.ActiveRowIndex + visiblerows < gridFiles.Rows.Count)
                gridFiles.ActiveRowIndex = gridFiles.ActiveRowIndex + visiblerows;
            else
                gridFiles.ActiveRowIndex = gridFiles.Rows.Count - 1;
        }

        /// <summary>
        /// Resets the search and rebooking flags and the Waldort id before opening FormHolz. timer2
        /// on that form is started 100 ms after the switch.
        /// </summary>
        private void btHolzdaten_Click(object sender, EventArgs e)
        {
            Globals.theApp.CheckDatum(3, 0);
            Globals.theApp.id_Waldort = -2;
            Globals.theApp.bFind = false;
            Globals.theApp.bUmbuch = false;
            Globals.theApp.formHolz.idType = 1; // Rundholz
            Globals.theApp.SwitchToForm("FormHolz");
            Globals.theApp.formHolz.timer2.Interval = 100;
            Globals.theApp.formHolz.timer2.Enabled = true;
        }

        /// <summary>
        /// Same reset as the round-wood button, but without the date check or the timer.
        /// </summary>
        private void btSchichtholz_Click(object sender, EventArgs e)
        {
            Globals.theApp.id_Waldort = -2;
            Globals.theApp.bFind = false;
            Globals.theApp.bUmbuch = false;
            Globals.theApp.formHolz.idType = 2; // Schichtholz
            Globals.theApp.SwitchToForm("FormHolz");
        }

        /// <summary>
        /// Clears the polter so that FormSelMantel does not start with the stem-count selection.
        /// </summary>
        private void btMantel_Click(object sender, EventArgs e)
        {
            Globals.theApp.id_Waldort = -2;
            Globals.theApp.lPolter = 0;
            Globals.theApp.SwitchToForm("FormSelMantel");
        }

        /// <summary>
        /// The delete key uses the same confirmation and delete path as the Löschen button.
        /// </summary>
        protected override void btDel_Click(object sender, EventArgs e)
        {
            btLoeschen_Click(sender, e);
        }

        /// <summary>
        /// Frees the designer components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
