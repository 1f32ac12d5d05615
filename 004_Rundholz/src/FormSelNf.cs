/*
 * Lists the number sequence records (dsNFdaten) of the current file in a grid and lets the user
 * create, open or delete one, or move on to FormHolz. The constructor lays out the controls for
 * the screen orientation, hides the four action buttons, and then KonfigTabs shows only the
 * buttons the configuration lists. InitDialog rebuilds the grid columns from configuration and
 * fills one row per record whose ID_FILE matches id_File, reselecting the record stored in the
 * header's SEL_NF field. Open and delete both go through SetFile, which turns the active grid row
 * into the current record and saves that choice. State is shared through Globals.theApp, and Hilf
 * holds which form btClose_Click returns to.
 */
namespace Rundholz
{
    using Resco.Controls.OutlookControls;
    using Resco.Controls.SmartGrid;
    using Sense;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    public class FormSelNf : FormKeyb
    {
        /// <summary>
        /// Field definitions that KonfigGrid fills through its ref argument; each node must have
        /// Ueberschrift, Breite, Ausrichtung and Name children, which InitDialog reads for headers,
        /// widths, alignment and the dataset field to show.
        /// </summary>
        private XmlNodeList node_auswahl_liste_felder;
        public string xmlNummernfolgen;
        private XmlNodeList node_kartenreiter_liste_tab;
        private MyButton btNeu;
        private MyButton btLoeschen;
        private MyLabel lbListe;
        /// <summary>
        /// Designer-made columns; InitDialog clears Columns and builds new ones from configuration,
        /// so these set only the initial layout.
        /// </summary>
        public Column columnNf;
        public Column columnLager;
        private Column columnDatum;
        private ButtonKeyb btEnde;
        private ButtonKeyb btAnfang;
        private MyButton btOpen;
        public MyGrid gridFiles;
        private MyButton btRundholz;
        private List<MyButton> list_buttons = new List<MyButton>();
        private IContainer components = null;

        public FormSelNf(Sense.ClassAppBase app, int theme) : base(app, theme)
        {
            this.InitializeComponent();

            this.ShowCloseButton = Globals.theApp.bShowClose;

            this.iconForm.BackgroundImage = Globals.theApp.bmpRundholz;
            this.btNeu.ImageDefault = Globals.theApp.bmpNew;
            this.btOpen.ImageDefault = Globals.theApp.bmpOpen;
            this.btLoeschen.ImageDefault = Globals.theApp.bmpDelete;
            this.btRundholz.ImageDefault = Globals.theApp.bmpRundholz;

            this.lbHeader.Text = "NF-Übersicht";

            this.btOpen.ImageBackground = new Color?(Globals.theApp.GetButtonBackground("Listendaten"));
            this.btLoeschen.ImageBackground = new Color?(Globals.theApp.GetButtonBackground("Löschen"));
            this.btNeu.ImageBackground = new Color?(Globals.theApp.GetButtonBackground("Neu"));
            this.btRundholz.ImageBackground = new Color?(Globals.theApp.GetButtonBackground("Rundholz"));

            // Only Top and Height of these button bounds survive: KonfigTabs later replaces X and
            // Width for every button it finds in the configuration.
            if (this.theApp.orientation == ClassAppBase.Orientation.landscape)
            {
                this.lbListe.Bounds = new Rectangle(0, 0x23, 0x400, 0x19);
                this.gridFiles.Bounds = new Rectangle(10, 70, 0x3ec, 0x168 - Globals.iFixHeight);
                this.btNeu.Bounds = new Rectangle(30, 0x1b3 - Globals.iFixHeight, 0x7d, 0x7d);
                this.btOpen.Bounds = new Rectangle(0xc6, 0x1b3 - Globals.iFixHeight, 0x7d, 0x7d);
                this.btLoeschen.Bounds = new Rectangle(0x16e, 0x1b3 - Globals.iFixHeight, 0x7d, 0x7d);
                this.btRundholz.Bounds = new Rectangle(0x216, 0x1b3 - Globals.iFixHeight, 0x7d, 0x7d);
            }
            else
            {
                this.lbListe.Bounds = new Rectangle(0, 50, 600, 0x1e);
                this.gridFiles.Bounds = new Rectangle(5, 90, 590, 0x2a5);
                this.btNeu.Bounds = new Rectangle(360, 0x339 - Globals.iFixHeight, 120, 150);
                this.btOpen.Bounds = new Rectangle(0, 0x339 - Globals.iFixHeight, 120, 150);
                this.btLoeschen.Bounds = new Rectangle(120, 0x339 - Globals.iFixHeight, 120, 150);
                this.btRundholz.Bounds = new Rectangle(0, 0x339 - Globals.iFixHeight, 120, 150);
            }

            // All four buttons start hidden, and this must come before KonfigTabs, which makes
            // visible only the ones named in the configuration; an unlisted button stays hidden.
            this.btNeu.Visible = false;
            this.btOpen.Visible = false;
            this.btLoeschen.Visible = false;
            this.btRundholz.Visible = false;

            this.gridFiles.BringToFront();

            KonfigTabs();
        }

        /// <summary>
        /// Hilf is set in InitDialog: 1 when the form was entered from FormHolz, so closing returns
        /// there, otherwise to FormSelFile.
        /// </summary>
        public override void btClose_Click(object sender, EventArgs e)
        {
            if (base.Hilf == 1)
            {
                Globals.theApp.SwitchToForm("FormHolz");
            }
            else
            {
                Globals.theApp.SwitchToForm("FormSelFile");
            }
        }

        public void btNeu_Click(object sender, EventArgs e)
        {
            // -1L is also the value InitDialog treats as "no stored selection", in which case it
            // selects the first row.
            Globals.theApp.id_Nummernfolge = -1L;
            Globals.theApp.SwitchToForm("FormNf");
        }

        public void btOpen_Click(object sender, EventArgs e)
        {
            this.btEnter_Click(sender, e);
        }
        /// <summary>
        /// Maps a configured Funktion text to its button; any other text gives null, and KonfigTabs
        /// then skips that entry.
        /// </summary>
        private MyButton GetButton(string strTaste)
        {
            switch (strTaste)
            {
                case "NF-Neu":
                    return this.btNeu;

                case "NF-Editieren":
                    return this.btOpen;

                case "NF-Löschen":
                    return this.btLoeschen;
                case "Rundholz":
                    return this.btRundholz;
            }
            return null;
        }
        /// <summary>
        /// The Oberflaeche and Auswahl nodes must exist; only NF-Uebersicht may be missing, which
        /// leaves every button hidden, and if it is present it must contain Menue.
        /// </summary>
        private void KonfigTabs()
        {
            XmlNode node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Auswahl").SelectSingleNode("NF-Uebersicht");

            if (node != null)
            {
                XmlNode node2 = node.SelectSingleNode("Menue");

                this.node_kartenreiter_liste_tab = node2.SelectNodes("Tab");

                for (int i = 0; i < this.node_kartenreiter_liste_tab.Count; i++)
                {
                    MyButton theButton = null;
                    XmlNodeList list = this.node_kartenreiter_liste_tab[i].SelectNodes("Taste");

                    for (int k = 0; k < list.Count; k++)
                    {
                        theButton = this.GetButton(list[k].SelectSingleNode("Funktion").InnerText);

                        if (theButton != null)
                        {
                            // Position and Breite are per-mille of iDefaultWidth and the cast
                            // truncates; with iDefaultWidth 1024 and Position 250, X is 256, and
                            // Breite 120 gives width 122 (from 122.88).
                            theButton.Bounds = new Rectangle((int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(list[k].SelectSingleNode("Position").InnerText) / 1000.0), theButton.Top, (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(list[k].SelectSingleNode("Breite").InnerText) / 1000.0), theButton.Height);
                            theButton.Text = list[k].SelectSingleNode("Text").InnerText;
                            theButton.Visible = true;
                        }
                    }
                }
            }
        }

        public override void InitDialog()
        {
            string back = null;
            string keyNavigation = null;

            base.InitDialog();

            this.SetKeyboard(Globals.theApp.keyboards.keyb_empty_auswahl);

            // KonfigGrid returns the field list, the grid line mode in back and the header text in
            // keyNavigation through its ref arguments.
            Globals.theApp.KonfigGrid(9, this.gridFiles, ref this.node_auswahl_liste_felder, ref back, ref keyNavigation);

            this.lbHeader.Text = keyNavigation;
            this.lbListe.Text = Globals.theApp.formKopf.lbLISTE.Text + " " + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue();

            // The stored selection is read before rows are built so the loop below can make the
            // matching record the active row.
            Globals.theApp.id_Nummernfolge = Globals.theApp.dsKopfdaten.Load("SEL_NF").lVal;

            Globals.theApp.dsNFdaten.Reset("ID_FILE = " + Globals.theApp.id_File);

            this.gridFiles.Rows.Clear();
            this.gridFiles.Columns.Clear();

            for (int i = 0; i < this.node_auswahl_liste_felder.Count; i++)
            {
                Column item = new Column();

                item.HeaderText = Globals.theApp.GetKonfigString(null, this.node_auswahl_liste_felder[i].SelectSingleNode("Ueberschrift").InnerText);
                item.HeaderStyle = "HeaderStyle";
                // Breite is per-mille of the grid width, rounded to nearest by the +0.5; a
                // 590-pixel grid with Breite 250 gives 147.5 + 0.5, so 148.
                item.Width = item.MinimumWidth = (int)((this.gridFiles.Width * Globals.theApp.ConvertToDouble(this.node_auswahl_liste_felder[i].SelectSingleNode("Breite").InnerText)) / 1000.0 + 0.5);
                item.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;

                // Alignment defaults to centered; only "links" and "rechts" change it, and any
                // other text keeps the centered default.
                if (this.node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText != "")
                {
                    if (this.node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "links")
                    {
                        item.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
                    }
                    else if (this.node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "rechts")
                    {
                        item.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
                    }
                    else if (this.node_auswahl_liste_felder[i].SelectSingleNode("Ausrichtung").InnerText == "mittig")
                    {
                        item.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
                    }
                }

                // The last column fills the remaining width so the row spans the grid even when
                // the per-mille widths add up to less than 1000.
                if (i == (this.node_auswahl_liste_felder.Count - 1))
                {
                    item.AutoSizeColumnMode = AutoSizeColumnMode.Fill;
                }

                // "Aus" and "Zeile" turn column grid lines off; "Spalte" and any other value,
                // including null, keep them on.
                if (back == "Aus")
                {
                    item.GridLine = false;
                }
                else if (back == "Spalte")
                {
                    item.GridLine = true;
                }
                else if (back == "Zeile")
                {
                    item.GridLine = false;
                }
                else
                {
                    item.GridLine = true;
                }

                item.CustomizeCells = true;

                this.gridFiles.Columns.Add(item);
            }

            Globals.theApp.dsNFdaten.MoveFirst();

            // Rows are added in the same order the dataset is walked, so grid row index i matches
            // dataset Index i; SetFile depends on this.
            while (!Globals.theApp.dsNFdaten.Eof)
            {
                string[] data = new string[this.node_auswahl_liste_felder.Count];

                for (int j = 0; j < this.node_auswahl_liste_felder.Count; j++)
                {
                    data[j] = Globals.theApp.dsNFdaten.Load(this.node_auswahl_liste_felder[j].SelectSingleNode("Name").InnerText).GetNoSpacesValue();
                }

                Row row = new Row(data);

                row.Height = this.gridFiles.RowHeight;
                this.gridFiles.Rows.Add(row);

                if (Globals.theApp.id_Nummernfolge == Globals.theApp.dsNFdaten.Identity)
                {
                    this.gridFiles.ActiveRowIndex = this.gridFiles.Rows.Count - 1;
                }

                Globals.theApp.dsNFdaten.MoveNext();
            }

            this.gridFiles.Refresh();

            // With no stored selection the first row is chosen; if a stored id matches no record,
            // this branch does not run and the loop above selected nothing.
            if (Globals.theApp.id_Nummernfolge == -1L)
            {
                if (this.gridFiles.Rows.Count > 0)
                {
                    this.gridFiles.ActiveRowIndex = 0;
                }
            }

            this.gridFiles.Focus();

            // Returning from FormNf leaves Hilf unchanged, so after editing a sequence the close
            // button still goes back to the original caller.
            if (Globals.theApp.oldForm != Globals.theApp.formNf)
            {
                if (Globals.theApp.oldForm == Globals.theApp.formHolz)
                {
                    base.Hilf = 1;
                }
                else
                {
                    base.Hilf = 0;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void btDel_Click(object sender, EventArgs e)
        {
            this.btLoeschen_Click(sender, e);
        }

        public override void btEnter_Click(object sender, EventArgs e)
        {
            if (this.SetFile())
            {
                Globals.theApp.SwitchToForm("FormNf");
            }
        }

        private void btAnfang_Click(object sender, EventArgs e)
        {
            // The page size is the number of whole rows that fit; a 400-pixel grid with 40-pixel
            // rows gives 10, and from row 7 this clamps to row 0 instead of going negative.
            // RowHeight must be nonzero for this integer division.
            int num = this.gridFiles.Height / this.gridFiles.RowHeight;

            if ((this.gridFiles.ActiveRowIndex - num) >= 0)
            {
                this.gridFiles.ActiveRowIndex = this.gridFiles.ActiveRowIndex - num;
            }
            else
            {
                this.gridFiles.ActiveRowIndex = 0;
            }
        }

        private void btEnde_Click(object sender, EventArgs e)
        {
            // With 30 rows, a page of 10 and active row 25, 35 is not below 30, so the last row,
            // 29, is selected.
            int num = this.gridFiles.Height / this.gridFiles.RowHeight;

            if ((this.gridFiles.ActiveRowIndex + num) < this.gridFiles.Rows.Count)
            {
                this.gridFiles.ActiveRowIndex = this.gridFiles.ActiveRowIndex + num;
            }
            else
            {
                this.gridFiles.ActiveRowIndex = this.gridFiles.Rows.Count - 1;
            }
        }

        private void btLoeschen_Click(object sender, EventArgs e)
        {
            if (this.SetFile())
            {
                if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("NF-Auswahl", "Soll die angewählte Nummernfolge wirklich gelöscht werden?")) == DialogResult.Yes)
                {
                    // The NF value is read from the current record before DeleteDs removes it; the
                    // matching Holzdaten rows of this file are cleared first, then the sequence
                    // record itself.
                    Globals.theApp.dsHolzdaten.ClearTable("ID_FILE = " + Globals.theApp.id_File + " AND NF = " + Globals.theApp.dsNFdaten.Load("NF").lVal);
                    Globals.theApp.dsNFdaten.DeleteDs();
                    // The grid row is removed to keep grid indexes aligned with the dataset after
                    // the record's deletion.
                    this.gridFiles.Rows.RemoveAt(this.gridFiles.ActiveRowIndex);
                    this.gridFiles.Refresh();

                    // If the removal left no active row, the last remaining row is chosen; an
                    // empty grid keeps -1.
                    if (this.gridFiles.ActiveRowIndex == -1)
                    {
                        if (this.gridFiles.Rows.Count > 0)
                        {
                            this.gridFiles.ActiveRowIndex = this.gridFiles.Rows.Count - 1;
                        }
                    }
                }

                this.gridFiles.Focus();
            }
        }

        private void btRundholz_Click(object sender, EventArgs e)
        {
            // The flags and idType are set on FormHolz before switching, and timer2 is armed only
            // after SwitchToForm, so its handler runs after the switch.
            Globals.theApp.CheckDatum(3, 0);

            Globals.theApp.id_Waldort = -2L;
            Globals.theApp.bFind = false;
            Globals.theApp.bUmbuch = false;

            Globals.theApp.formHolz.idType = 1;

            Globals.theApp.SwitchToForm("FormHolz");

            Globals.theApp.formHolz.timer2.Interval = 100;
            Globals.theApp.formHolz.timer2.Enabled = true;
        }

        /// <summary>
        /// Returns false when the dataset is empty or no row is active, and callers then do
        /// nothing. Otherwise it positions dsNFdaten on the active row, which relies on the row
        /// order built in InitDialog.
        /// </summary>
        private bool SetFile()
        {
            if (Globals.theApp.dsNFdaten.RecordCount > 0)
            {
                if (this.gridFiles.ActiveRowIndex > -1)
                {
                    Globals.theApp.dsNFdaten.Index = this.gridFiles.ActiveRowIndex;

                    Globals.theApp.id_Nummernfolge = Globals.theApp.dsNFdaten.Identity;

                    // The header record is re-read before SEL_NF and the UTC change stamp
                    // (yyyyMMdd_HHmmss) are written and saved, so the next InitDialog reselects
                    // this sequence.
                    Globals.theApp.dsKopfdaten.Read();
                    Globals.theApp.dsKopfdaten.Field("SEL_NF").lVal = Globals.theApp.id_Nummernfolge;
                    Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
                    Globals.theApp.dsKopfdaten.SaveDs();

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Designer setup of the controls and click handlers; sizes, positions and visibility set
        /// here are overwritten by the constructor and KonfigTabs.
        /// </summary>
        private void InitializeComponent()
        {
            ImageMargin imageMargin = new ImageMargin(0, 0, 0, 0);

            this.btRundholz = new Sense.MyButton();
            this.btNeu = new Sense.MyButton();
            this.btLoeschen = new Sense.MyButton();
            this.lbListe = new Sense.MyLabel();
            this.gridFiles = new Sense.MyGrid();
            this.columnNf = new Column();
            this.columnDatum = new Column();
            this.columnLager = new Column();
            this.btEnde = new Sense.ButtonKeyb();
            this.btAnfang = new Sense.ButtonKeyb();
            this.btOpen = new MyButton();

            this.SuspendLayout();
            // 
            // btNeu
            // 
            btNeu.Active = true;
            this.btNeu.BackgroundOpacity = 0.5;
            this.btNeu.BorderColor = System.Drawing.Color.Transparent;
            this.btNeu.BorderCornerSize = 10;
            this.btNeu.BorderStyle = Resco.Controls.RescoBorderStyle.None;
            this.btNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btNeu.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btNeu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btNeu.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btNeu.ImageMargin = imageMargin;
            this.btNeu.Location = new System.Drawing.Point(401, 260);
            this.btNeu.Name = "btNeu";
            this.btNeu.PressedBackColor = System.Drawing.Color.DimGray;
            this.btNeu.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btNeu.Size = new System.Drawing.Size(71, 72);
            this.btNeu.StretchImage = true;
            this.btNeu.Style = Sense.Style.Normal;
            this.btNeu.TabIndex = 35;
            this.btNeu.TabStop = false;
            this.btNeu.Text = "Neu";
            this.btNeu.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btNeu.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btNeu.Click += new EventHandler(this.btNeu_Click);
            // 
            // btLoeschen
            // 
            imageMargin = new ImageMargin(0, 0, 0, 0);

            this.btLoeschen.Active = true;
            this.btLoeschen.BackgroundOpacity = 0.5;
            this.btLoeschen.BorderColor = System.Drawing.Color.Transparent;
            this.btLoeschen.BorderCornerSize = 10;
            this.btLoeschen.BorderStyle = Resco.Controls.RescoBorderStyle.None;
            this.btLoeschen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btLoeschen.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btLoeschen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btLoeschen.ImageMargin = imageMargin;
            this.btLoeschen.Location = new System.Drawing.Point(3, 260);
            this.btLoeschen.Name = "btLoeschen";
            this.btLoeschen.PressedBackColor = System.Drawing.Color.DimGray;
            this.btLoeschen.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btLoeschen.Size = new System.Drawing.Size(71, 72);
            this.btLoeschen.StretchImage = true;
            this.btLoeschen.Style = Sense.Style.Normal;
            this.btLoeschen.TabIndex = 34;
            this.btLoeschen.TabStop = false;
            this.btLoeschen.Text = "Löschen";
            this.btLoeschen.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btLoeschen.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btLoeschen.Click += new EventHandler(this.btLoeschen_Click);
            // 
            // lbListe
            // 
            this.lbListe.Enabled = false;
            this.lbListe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbListe.Location = new System.Drawing.Point(12, 12);
            this.lbListe.Name = "lbListe";
            this.lbListe.Size = new System.Drawing.Size(52, 13);
            this.lbListe.Style = Sense.Style.Small;
            this.lbListe.TabIndex = 33;
            this.lbListe.Text = "myLabel1";
            // 
            // gridFiles
            // 
            this.gridFiles.ActiveColumnIndex = -1;
            this.gridFiles.ActiveRowIndex = -1;
            this.gridFiles.AllowResize = false;
            this.gridFiles.BackgroundColor = System.Drawing.Color.DarkGray;
            this.gridFiles.Columns.Add(this.columnNf);
            this.gridFiles.Columns.Add(this.columnDatum);
            this.gridFiles.Columns.Add(this.columnLager);
            this.gridFiles.FullRowSelect = true;
            this.gridFiles.HeaderVistaStyle = false;
            this.gridFiles.KeyNavigation = true;
            this.gridFiles.Location = new System.Drawing.Point(12, 57);
            this.gridFiles.Name = "gridFiles";
            this.gridFiles.ScrollBars = ScrollBars.Vertical;
            this.gridFiles.SelectionVistaStyle = false;
            this.gridFiles.Size = new System.Drawing.Size(445, 144);
            this.gridFiles.TabIndex = 36;
            this.gridFiles.TouchScrolling = true;
            // 
            // columnNf
            // 
            this.columnNf.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
            this.columnNf.HeaderText = "NF";
            this.columnNf.Name = "columnNf";
            // 
            // columnDatum
            // 
            this.columnDatum.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnDatum.HeaderText = "Datum";
            this.columnDatum.Name = "columnDatum";
            // 
            // columnLager
            // 
            this.columnLager.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnLager.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
            this.columnLager.HeaderText = "Lagerort";
            this.columnLager.Name = "columnLager";
            this.columnLager.Width = 293;
            // 
            // btEnde
            // 
            this.btEnde.Active = true;
            this.btEnde.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btEnde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btEnde.Location = new System.Drawing.Point(316, 297);
            this.btEnde.Name = "btEnde";
            this.btEnde.Size = new System.Drawing.Size(68, 35);
            this.btEnde.Style = Sense.Style.ButtonGreen;
            this.btEnde.TabIndex = 85;
            this.btEnde.TabStop = false;
            this.btEnde.Text = "Ende";
            this.btEnde.Click += new EventHandler(this.btEnde_Click);
            // 
            // btAnfang
            // 
            this.btAnfang.Active = true;
            this.btAnfang.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAnfang.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btAnfang.Location = new System.Drawing.Point(230, 297);
            this.btAnfang.Name = "btAnfang";
            this.btAnfang.Size = new System.Drawing.Size(68, 35);
            this.btAnfang.Style = Sense.Style.ButtonGreen;
            this.btAnfang.TabIndex = 84;
            this.btAnfang.TabStop = false;
            this.btAnfang.Text = "Anfang";
            this.btAnfang.Click += new EventHandler(this.btAnfang_Click);
            // 
            // btOpen
            // 
            imageMargin = new ImageMargin(0, 0, 0, 0);

            this.btOpen.Active = true;
            this.btOpen.BackgroundOpacity = 0.5;
            this.btOpen.BorderColor = System.Drawing.Color.Transparent;
            this.btOpen.BorderCornerSize = 10;
            this.btOpen.BorderStyle = Resco.Controls.RescoBorderStyle.None;
            this.btOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOpen.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btOpen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btOpen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btOpen.ImageMargin = imageMargin;
            this.btOpen.Location = new System.Drawing.Point(69, 260);
            this.btOpen.Name = "btOpen";
            this.btOpen.PressedBackColor = System.Drawing.Color.DimGray;
            this.btOpen.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btOpen.Size = new System.Drawing.Size(71, 72);
            this.btOpen.StretchImage = true;
            this.btOpen.Style = Sense.Style.Normal;
            this.btOpen.TabIndex = 87;
            this.btOpen.TabStop = false;
            this.btOpen.Text = "Öffnen";
            this.btOpen.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btOpen.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btOpen.Click += new EventHandler(this.btOpen_Click);
            // 
            // btRundholz
            // 
            this.btRundholz.Active = true;
            this.btRundholz.BackgroundOpacity = 0.5;
            this.btRundholz.BorderColor = System.Drawing.Color.Transparent;
            this.btRundholz.BorderCornerSize = 10;
            this.btRundholz.BorderStyle = Resco.Controls.RescoBorderStyle.None;
            this.btRundholz.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btRundholz.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btRundholz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btRundholz.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btRundholz.Location = new System.Drawing.Point(712, 469);
            this.btRundholz.Name = "btRundholz";
            this.btRundholz.PressedBackColor = System.Drawing.Color.DimGray;
            this.btRundholz.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btRundholz.Size = new System.Drawing.Size(79, 72);
            this.btRundholz.StretchImage = true;
            this.btRundholz.Style = Sense.Style.Normal;
            this.btRundholz.TabIndex = 92;
            this.btRundholz.TabStop = false;
            this.btRundholz.Text = "Foto";
            this.btRundholz.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btRundholz.VistaButtonInflate = new System.Drawing.Size(0, 0);

            this.btRundholz.Click += new System.EventHandler(this.btRundholz_Click);
            // 
            // FormSelNf
            // 
            this.ClientSize = new System.Drawing.Size(502, 335);

            this.Controls.Add(this.btRundholz);
            this.Controls.Add(this.btOpen);
            this.Controls.Add(this.btEnde);
            this.Controls.Add(this.btAnfang);
            this.Controls.Add(this.gridFiles);
            this.Controls.Add(this.btNeu);
            this.Controls.Add(this.btLoeschen);
            this.Controls.Add(this.lbListe);

            this.Name = "FormSelNf";
            this.ShowCloseButton = true;
            this.ResumeLayout(false);
        }
    }
}
