namespace Rundholz
{
    public partial class FormSelFile
    {
        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            Resco.Controls.OutlookControls.ImageMargin imageMargin1 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin2 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin3 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin4 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin5 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin6 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin7 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin8 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin9 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin10 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin11 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin12 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin13 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin14 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin15 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin16 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin17 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin18 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin19 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin20 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin21 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin22 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin23 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin24 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin25 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            Resco.Controls.OutlookControls.ImageMargin imageMargin26 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.gridFiles = new Sense.MyGrid();
            this.columnListe = new Resco.Controls.SmartGrid.Column();
            this.columnDue = new Resco.Controls.SmartGrid.Column();
            this.columnDatum = new Resco.Controls.SmartGrid.Column();
            this.columnZusatz = new Resco.Controls.SmartGrid.Column();
            this.btTab1 = new Sense.MyButton();
            this.btTab2 = new Sense.MyButton();
            this.btTab3 = new Sense.MyButton();
            this.btTab4 = new Sense.MyButton();
            this.btTab5 = new Sense.MyButton();
            this.btTab6 = new Sense.MyButton();
            this.btDueMark = new Sense.MyButton();
            this.btEmpfangen = new Sense.MyButton();
            this.btSenden = new Sense.MyButton();
            this.btPreis = new Sense.MyButton();
            this.btGps = new Sense.MyButton();
            this.btAusdruck = new Sense.MyButton();
            this.btAusdruckAuswahl = new Sense.MyButton();
            this.btVorbel = new Sense.MyButton();
            this.btWaldorte = new Sense.MyButton();
            this.btPolter = new Sense.MyButton();
            this.btNummernfolgen = new Sense.MyButton();
            this.btLose = new Sense.MyButton();
            this.btHoehen = new Sense.MyButton();
            this.btStammzahl = new Sense.MyButton();
            this.btMantel = new Sense.MyButton();
            this.btHolzdaten = new Sense.MyButton();
            this.btKopf6 = new Sense.MyButton();
            this.btKopf5 = new Sense.MyButton();
            this.btKopf4 = new Sense.MyButton();
            this.btKopf3 = new Sense.MyButton();
            this.btKopf2 = new Sense.MyButton();
            this.btNeu = new Sense.MyButton();
            this.btModell = new Sense.MyButton();
            this.btLoeschen = new Sense.MyButton();
            this.btLoeschenFilter = new Sense.MyButton();
            this.btSumme = new Sense.MyButton();
            this.btListendaten = new Sense.MyButton();
            this.btSchichtholz = new Sense.MyButton();
            this.btEnde = new Sense.ButtonKeyb();
            this.btAnfang = new Sense.ButtonKeyb();
            this.timer1 = new System.Windows.Forms.Timer();
            this.btTab7 = new Sense.MyButton();
            this.btTab8 = new Sense.MyButton();
            this.btTab9 = new Sense.MyButton();
            this.btGisAlle = new Sense.MyButton();
            this.btGisEinzel = new Sense.MyButton();
            this.btGisAbfuhrkarte = new Sense.MyButton();
            this.btBackup = new Sense.MyButton();
            this.btRestore = new Sense.MyButton();
            this.btKonfig = new Sense.MyButton();
            this.btKontakte = new Sense.MyButton();
            this.btEmail = new Sense.MyButton();
            this.btEmailZip = new Sense.MyButton();
            this.btSync = new Sense.MyButton();
            this.SuspendLayout();

            //
            // gridFiles
            //
            this.gridFiles.ActiveColumnIndex = -1;
            this.gridFiles.ActiveRowIndex = -1;
            this.gridFiles.AllowResize = false;
            this.gridFiles.BackgroundColor = System.Drawing.Color.DarkGray;
            this.gridFiles.Columns.Add(this.columnListe);
            this.gridFiles.Columns.Add(this.columnDue);
            this.gridFiles.Columns.Add(this.columnDatum);
            this.gridFiles.Columns.Add(this.columnZusatz);
            this.gridFiles.FullRowSelect = true;
            this.gridFiles.HeaderVistaStyle = false;
            this.gridFiles.KeyNavigation = true;
            this.gridFiles.Location = new System.Drawing.Point(16, 12);
            this.gridFiles.Name = "gridFiles";
            this.gridFiles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridFiles.SelectionVistaStyle = false;
            this.gridFiles.Size = new System.Drawing.Size(776, 182);
            this.gridFiles.TabIndex = 0;
            this.gridFiles.TouchScrolling = true;
            this.gridFiles.CustomizeCell += new Resco.Controls.SmartGrid.CustomizeCellHandler(this.gridFiles_CustomizeCell);
            this.gridFiles.CellClick += new Resco.Controls.SmartGrid.CellClickHandler(this.gridFiles_CellClick);
            this.gridFiles.Paint += new System.Windows.Forms.PaintEventHandler(this.gridFiles_Paint);

            //
            // columnListe
            //
            this.columnListe.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            this.columnListe.HeaderText = "Liste";
            this.columnListe.Name = "columnListe";
            this.columnListe.Width = 37;

            //
            // columnDue
            //
            this.columnDue.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            this.columnDue.HeaderText = "DÜ";
            this.columnDue.Name = "columnDue";

            //
            // columnDatum
            //
            this.columnDatum.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            this.columnDatum.HeaderText = "Datum";
            this.columnDatum.Name = "columnDatum";

            //
            // columnZusatz
            //
            this.columnZusatz.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            this.columnZusatz.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.DisplayedCellsAndHeaderCell;
            this.columnZusatz.HeaderText = "Zusatztext";
            this.columnZusatz.Name = "columnZusatz";
            this.columnZusatz.Width = 587;

            //
            // btTab1
            //
            btTab1.Active = true;
            btTab1.DialogResult = System.Windows.Forms.DialogResult.OK;
            btTab1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            btTab1.Location = new System.Drawing.Point(25, 214);
            btTab1.Name = "btTab1";
            btTab1.Size = new System.Drawing.Size(59, 21);
            btTab1.Style = 3;
            btTab1.TabIndex = 21;
            btTab1.TabStop = false;
            btTab1.Text = "Tab1";
            btTab1.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btTab1.Click += new System.EventHandler(this.btTab1_Click);

            //
            // btTab2
            //
            btTab2.Active = true;
            btTab2.DialogResult = System.Windows.Forms.DialogResult.OK;
            btTab2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            btTab2.Location = new System.Drawing.Point(111, 214);
            btTab2.Name = "btTab2";
            btTab2.Size = new System.Drawing.Size(52, 21);
            btTab2.Style = 3;
            btTab2.TabIndex = 22;
            btTab2.TabStop = false;
            btTab2.Text = "Tab2";
            btTab2.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btTab2.Click += new System.EventHandler(this.btTab2_Click);

            //
            // btTab3
            //
            btTab3.Active = true;
            btTab3.DialogResult = System.Windows.Forms.DialogResult.OK;
            btTab3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btTab3.ForeColor = System.Drawing.SystemColors.ControlText;
            btTab3.Location = new System.Drawing.Point(187, 214);
            btTab3.Name = "btTab3";
            btTab3.Size = new System.Drawing.Size(78, 21);
            btTab3.Style = 3;
            btTab3.TabIndex = 23;
            btTab3.TabStop = false;
            btTab3.Text = "Tab3";
            btTab3.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btTab3.Click += new System.EventHandler(this.btTab3_Click);

            //
            // btTab4
            //
            btTab4.Active = true;
            btTab4.DialogResult = System.Windows.Forms.DialogResult.OK;
            btTab4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            btTab4.Location = new System.Drawing.Point(284, 214);
            btTab4.Name = "btTab4";
            btTab4.Size = new System.Drawing.Size(70, 21);
            btTab4.Style = 3;
            btTab4.TabIndex = 24;
            btTab4.TabStop = false;
            btTab4.Text = "Tab4";
            btTab4.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btTab4.Click += new System.EventHandler(this.btTab4_Click);

            //
            // btTab5
            //
            btTab5.Active = true;
            btTab5.DialogResult = System.Windows.Forms.DialogResult.OK;
            btTab5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            btTab5.Location = new System.Drawing.Point(363, 214);
            btTab5.Name = "btTab5";
            btTab5.Size = new System.Drawing.Size(71, 21);
            btTab5.Style = 3;
            btTab5.TabIndex = 25;
            btTab5.TabStop = false;
            btTab5.Text = "Tab5";
            btTab5.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btTab5.Click += new System.EventHandler(this.btTab5_Click);

            //
            // btTab6
            //
            btTab6.Active = true;
            btTab6.DialogResult = System.Windows.Forms.DialogResult.OK;
            btTab6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            btTab6.Location = new System.Drawing.Point(463, 214);
            btTab6.Name = "btTab6";
            btTab6.Size = new System.Drawing.Size(52, 21);
            btTab6.Style = 3;
            btTab6.TabIndex = 26;
            btTab6.TabStop = false;
            btTab6.Text = "Tab6";
            btTab6.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btTab6.Click += new System.EventHandler(this.btTab6_Click);

            //
            // btDueMark
            //
            btDueMark.Active = true;
            btDueMark.BackgroundOpacity = 0.5D;
            btDueMark.BorderColor = System.Drawing.Color.Transparent;
            btDueMark.BorderCornerSize = 10;
            btDueMark.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btDueMark.DialogResult = System.Windows.Forms.DialogResult.OK;
            btDueMark.FocusedBorderColor = System.Drawing.Color.Transparent;
            btDueMark.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btDueMark.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btDueMark.ImageMargin = imageMargin1;
            btDueMark.Location = new System.Drawing.Point(463, 469);
            btDueMark.Name = "btDueMark";
            btDueMark.PressedBackColor = System.Drawing.Color.DimGray;
            btDueMark.PressedBorderColor = System.Drawing.Color.Transparent;
            btDueMark.Size = new System.Drawing.Size(71, 72);
            btDueMark.StretchImage = true;
            btDueMark.Style = 2;
            btDueMark.TabIndex = 36;
            btDueMark.TabStop = false;
            btDueMark.Text = "DÜ markieren";
            btDueMark.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btDueMark.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btDueMark.Click += new System.EventHandler(this.btDueMark_Click);

            //
            // btEmpfangen
            //
            btEmpfangen.Active = true;
            btEmpfangen.BackgroundOpacity = 0.5D;
            btEmpfangen.BorderColor = System.Drawing.Color.Transparent;
            btEmpfangen.BorderCornerSize = 10;
            btEmpfangen.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btEmpfangen.DialogResult = System.Windows.Forms.DialogResult.OK;
            btEmpfangen.FocusedBorderColor = System.Drawing.Color.Transparent;
            btEmpfangen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btEmpfangen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btEmpfangen.ImageMargin = imageMargin2;
            btEmpfangen.Location = new System.Drawing.Point(375, 469);
            btEmpfangen.Name = "btEmpfangen";
            btEmpfangen.PressedBackColor = System.Drawing.Color.DimGray;
            btEmpfangen.PressedBorderColor = System.Drawing.Color.Transparent;
            btEmpfangen.Size = new System.Drawing.Size(71, 72);
            btEmpfangen.StretchImage = true;
            btEmpfangen.Style = 2;
            btEmpfangen.TabIndex = 35;
            btEmpfangen.TabStop = false;
            btEmpfangen.Text = "Listen empfangen";
            btEmpfangen.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btEmpfangen.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btEmpfangen.Click += new System.EventHandler(this.btEmpfangen_Click);

            //
            // btSenden
            //
            btSenden.Active = true;
            btSenden.BackgroundOpacity = 0.5D;
            btSenden.BorderColor = System.Drawing.Color.Transparent;
            btSenden.BorderCornerSize = 10;
            btSenden.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btSenden.DialogResult = System.Windows.Forms.DialogResult.OK;
            btSenden.FocusedBorderColor = System.Drawing.Color.Transparent;
            btSenden.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btSenden.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btSenden.ImageMargin = imageMargin3;
            btSenden.Location = new System.Drawing.Point(284, 469);
            btSenden.Name = "btSenden";
            btSenden.PressedBackColor = System.Drawing.Color.DimGray;
            btSenden.PressedBorderColor = System.Drawing.Color.Transparent;
            btSenden.Size = new System.Drawing.Size(71, 72);
            btSenden.StretchImage = true;
            btSenden.Style = 2;
            btSenden.TabIndex = 34;
            btSenden.TabStop = false;
            btSenden.Text = "Listen senden";
            btSenden.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btSenden.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btSenden.Click += new System.EventHandler(this.btSenden_Click);

            //
            // btPreis
            //
            btPreis.Active = true;
            btPreis.BackgroundOpacity = 0.5D;
            btPreis.BorderColor = System.Drawing.Color.Transparent;
            btPreis.BorderCornerSize = 10;
            btPreis.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btPreis.DialogResult = System.Windows.Forms.DialogResult.OK;
            btPreis.FocusedBorderColor = System.Drawing.Color.Transparent;
            btPreis.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btPreis.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btPreis.ImageMargin = imageMargin4;
            btPreis.Location = new System.Drawing.Point(205, 469);
            btPreis.Name = "btPreis";
            btPreis.PressedBackColor = System.Drawing.Color.DimGray;
            btPreis.PressedBorderColor = System.Drawing.Color.Transparent;
            btPreis.Size = new System.Drawing.Size(71, 72);
            btPreis.StretchImage = true;
            btPreis.Style = 2;
            btPreis.TabIndex = 33;
            btPreis.TabStop = false;
            btPreis.Text = "Höchst-\r\npreis";
            btPreis.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btPreis.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btPreis.Click += new System.EventHandler(this.btPreis_Click);

            //
            // btGps
            //
            btGps.Active = true;
            btGps.BackgroundOpacity = 0.5D;
            btGps.BorderColor = System.Drawing.Color.Transparent;
            btGps.BorderCornerSize = 10;
            btGps.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btGps.DialogResult = System.Windows.Forms.DialogResult.OK;
            btGps.FocusedBorderColor = System.Drawing.Color.Transparent;
            btGps.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btGps.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btGps.ImageMargin = imageMargin5;
            btGps.Location = new System.Drawing.Point(111, 469);
            btGps.Name = "btGps";
            btGps.PressedBackColor = System.Drawing.Color.DimGray;
            btGps.PressedBorderColor = System.Drawing.Color.Transparent;
            btGps.Size = new System.Drawing.Size(71, 72);
            btGps.StretchImage = true;
            btGps.Style = 2;
            btGps.TabIndex = 32;
            btGps.TabStop = false;
            btGps.Text = "GPS";
            btGps.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btGps.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btGps.Click += new System.EventHandler(this.btGps_Click);

            //
            // btAusdruck
            //
            btAusdruck.Active = true;
            btAusdruck.BackgroundOpacity = 0.5D;
            btAusdruck.BorderColor = System.Drawing.Color.Transparent;
            btAusdruck.BorderCornerSize = 10;
            btAusdruck.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btAusdruck.DialogResult = System.Windows.Forms.DialogResult.OK;
            btAusdruck.FocusedBorderColor = System.Drawing.Color.Transparent;
            btAusdruck.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btAusdruck.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btAusdruck.ImageMargin = imageMargin6;
            btAusdruck.Location = new System.Drawing.Point(25, 469);
            btAusdruck.Name = "btAusdruck";
            btAusdruck.PressedBackColor = System.Drawing.Color.DimGray;
            btAusdruck.PressedBorderColor = System.Drawing.Color.Transparent;
            btAusdruck.Size = new System.Drawing.Size(71, 72);
            btAusdruck.StretchImage = true;
            btAusdruck.Style = 2;
            btAusdruck.TabIndex = 31;
            btAusdruck.TabStop = false;
            btAusdruck.Text = "Vorschau\r\nAusdruck";
            btAusdruck.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btAusdruck.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btAusdruck.Click += new System.EventHandler(this.btAusdruck_Click);

            //
            // btAusdruckAuswahl
            //
            btAusdruckAuswahl.Active = true;
            btAusdruckAuswahl.BackgroundOpacity = 0.5D;
            btAusdruckAuswahl.BorderColor = System.Drawing.Color.Transparent;
            btAusdruckAuswahl.BorderCornerSize = 10;
            btAusdruckAuswahl.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btAusdruckAuswahl.DialogResult = System.Windows.Forms.DialogResult.OK;
            btAusdruckAuswahl.FocusedBorderColor = System.Drawing.Color.Transparent;
            btAusdruckAuswahl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btAusdruckAuswahl.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btAusdruckAuswahl.ImageMargin = imageMargin6;
            btAusdruckAuswahl.Location = new System.Drawing.Point(25, 469);
            btAusdruckAuswahl.Name = "btAusdruckAuswahl";
            btAusdruckAuswahl.PressedBackColor = System.Drawing.Color.DimGray;
            btAusdruckAuswahl.PressedBorderColor = System.Drawing.Color.Transparent;
            btAusdruckAuswahl.Size = new System.Drawing.Size(71, 72);
            btAusdruckAuswahl.StretchImage = true;
            btAusdruckAuswahl.Style = 2;
            btAusdruckAuswahl.TabIndex = 31;
            btAusdruckAuswahl.TabStop = false;
            btAusdruckAuswahl.Text = "Ausdruck-Serie";
            btAusdruckAuswahl.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btAusdruckAuswahl.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btAusdruckAuswahl.Click += new System.EventHandler(this.btAusdruckAuswahl_Click);

            //
            // btVorbel
            //
            btVorbel.Active = true;
            btVorbel.BackgroundOpacity = 0.5D;
            btVorbel.BorderColor = System.Drawing.Color.Transparent;
            btVorbel.BorderCornerSize = 10;
            btVorbel.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btVorbel.DialogResult = System.Windows.Forms.DialogResult.OK;
            btVorbel.FocusedBorderColor = System.Drawing.Color.Transparent;
            btVorbel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btVorbel.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btVorbel.ImageMargin = imageMargin7;
            btVorbel.Location = new System.Drawing.Point(698, 379);
            btVorbel.Name = "btVorbel";
            btVorbel.PressedBackColor = System.Drawing.Color.DimGray;
            btVorbel.PressedBorderColor = System.Drawing.Color.Transparent;
            btVorbel.Size = new System.Drawing.Size(71, 72);
            btVorbel.StretchImage = true;
            btVorbel.Style = 2;
            btVorbel.TabIndex = 30;
            btVorbel.TabStop = false;
            btVorbel.Text = "Vorbe-\r\nlegungen";
            btVorbel.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btVorbel.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btVorbel.Click += new System.EventHandler(this.btVorbel_Click);

            //
            // btWaldorte
            //
            btWaldorte.Active = true;
            btWaldorte.BackgroundOpacity = 0.5D;
            btWaldorte.BorderColor = System.Drawing.Color.Transparent;
            btWaldorte.BorderCornerSize = 10;
            btWaldorte.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btWaldorte.DialogResult = System.Windows.Forms.DialogResult.OK;
            btWaldorte.FocusedBorderColor = System.Drawing.Color.Transparent;
            btWaldorte.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btWaldorte.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btWaldorte.ImageMargin = imageMargin8;
            btWaldorte.Location = new System.Drawing.Point(621, 379);
            btWaldorte.Name = "btWaldorte";
            btWaldorte.PressedBackColor = System.Drawing.Color.DimGray;
            btWaldorte.PressedBorderColor = System.Drawing.Color.Transparent;
            btWaldorte.Size = new System.Drawing.Size(71, 72);
            btWaldorte.StretchImage = true;
            btWaldorte.Style = 2;
            btWaldorte.TabIndex = 29;
            btWaldorte.TabStop = false;
            btWaldorte.Text = "Waldorte";
            btWaldorte.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btWaldorte.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btWaldorte.Click += new System.EventHandler(this.btWaldorte_Click);

            //
            // btPolter
            //
            btPolter.Active = true;
            btPolter.BackgroundOpacity = 0.5D;
            btPolter.BorderColor = System.Drawing.Color.Transparent;
            btPolter.BorderCornerSize = 10;
            btPolter.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btPolter.DialogResult = System.Windows.Forms.DialogResult.OK;
            btPolter.FocusedBorderColor = System.Drawing.Color.Transparent;
            btPolter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btPolter.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btPolter.ImageMargin = imageMargin9;
            btPolter.Location = new System.Drawing.Point(556, 379);
            btPolter.Name = "btPolter";
            btPolter.PressedBackColor = System.Drawing.Color.DimGray;
            btPolter.PressedBorderColor = System.Drawing.Color.Transparent;
            btPolter.Size = new System.Drawing.Size(71, 72);
            btPolter.StretchImage = true;
            btPolter.Style = 2;
            btPolter.TabIndex = 28;
            btPolter.TabStop = false;
            btPolter.Text = "Polter";
            btPolter.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btPolter.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btPolter.Click += new System.EventHandler(this.btPolter_Click);

            //
            // btNummernfolgen
            //
            btNummernfolgen.Active = true;
            btNummernfolgen.BackgroundOpacity = 0.5D;
            btNummernfolgen.BorderColor = System.Drawing.Color.Transparent;
            btNummernfolgen.BorderCornerSize = 10;
            btNummernfolgen.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btNummernfolgen.DialogResult = System.Windows.Forms.DialogResult.OK;
            btNummernfolgen.FocusedBorderColor = System.Drawing.Color.Transparent;
            btNummernfolgen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btNummernfolgen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btNummernfolgen.ImageMargin = imageMargin9;
            btNummernfolgen.Location = new System.Drawing.Point(556, 379);
            btNummernfolgen.Name = "btNummernfolgen";
            btNummernfolgen.PressedBackColor = System.Drawing.Color.DimGray;
            btNummernfolgen.PressedBorderColor = System.Drawing.Color.Transparent;
            btNummernfolgen.Size = new System.Drawing.Size(71, 72);
            btNummernfolgen.StretchImage = true;
            btNummernfolgen.Style = 2;
            btNummernfolgen.TabIndex = 28;
            btNummernfolgen.TabStop = false;
            btNummernfolgen.Text = "btNummernfolgen";
            btNummernfolgen.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btNummernfolgen.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btNummernfolgen.Click += new System.EventHandler(this.btNummernfolgen_Click);

            //
            // btLose
            //
            btLose.Active = true;
            btLose.BackgroundOpacity = 0.5D;
            btLose.BorderColor = System.Drawing.Color.Transparent;
            btLose.BorderCornerSize = 10;
            btLose.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btLose.DialogResult = System.Windows.Forms.DialogResult.OK;
            btLose.FocusedBorderColor = System.Drawing.Color.Transparent;
            btLose.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btLose.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btLose.ImageMargin = imageMargin10;
            btLose.Location = new System.Drawing.Point(479, 379);
            btLose.Name = "btLose";
            btLose.PressedBackColor = System.Drawing.Color.DimGray;
            btLose.PressedBorderColor = System.Drawing.Color.Transparent;
            btLose.Size = new System.Drawing.Size(71, 72);
            btLose.StretchImage = true;
            btLose.Style = 2;
            btLose.TabIndex = 27;
            btLose.TabStop = false;
            btLose.Text = "Lose";
            btLose.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btLose.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btLose.Click += new System.EventHandler(this.btLose_Click);

            //
            // btHoehen
            //
            btHoehen.Active = true;
            btHoehen.BackgroundOpacity = 0.5D;
            btHoehen.BorderColor = System.Drawing.Color.Transparent;
            btHoehen.BorderCornerSize = 10;
            btHoehen.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btHoehen.DialogResult = System.Windows.Forms.DialogResult.OK;
            btHoehen.FocusedBorderColor = System.Drawing.Color.Transparent;
            btHoehen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btHoehen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btHoehen.ImageMargin = imageMargin11;
            btHoehen.Location = new System.Drawing.Point(723, 280);
            btHoehen.Name = "btHoehen";
            btHoehen.PressedBackColor = System.Drawing.Color.DimGray;
            btHoehen.PressedBorderColor = System.Drawing.Color.Transparent;
            btHoehen.Size = new System.Drawing.Size(85, 72);
            btHoehen.StretchImage = true;
            btHoehen.Style = 2;
            btHoehen.TabIndex = 20;
            btHoehen.TabStop = false;
            btHoehen.Text = "Sektions-\r\nvermessung";
            btHoehen.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btHoehen.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btHoehen.Click += new System.EventHandler(this.btHoehen_Click);

            //
            // btStammzahl
            //
            btStammzahl.Active = true;
            btStammzahl.BackgroundOpacity = 0.5D;
            btStammzahl.BorderColor = System.Drawing.Color.Transparent;
            btStammzahl.BorderCornerSize = 10;
            btStammzahl.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btStammzahl.DialogResult = System.Windows.Forms.DialogResult.OK;
            btStammzahl.FocusedBorderColor = System.Drawing.Color.Transparent;
            btStammzahl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btStammzahl.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btStammzahl.ImageMargin = imageMargin11;
            btStammzahl.Location = new System.Drawing.Point(723, 280);
            btStammzahl.Name = "btStammzahl";
            btStammzahl.PressedBackColor = System.Drawing.Color.DimGray;
            btStammzahl.PressedBorderColor = System.Drawing.Color.Transparent;
            btStammzahl.Size = new System.Drawing.Size(85, 72);
            btStammzahl.StretchImage = true;
            btStammzahl.Style = 2;
            btStammzahl.TabIndex = 20;
            btStammzahl.TabStop = false;
            btStammzahl.Text = "Stammzahl-\r\nerfassung";
            btStammzahl.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btStammzahl.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btStammzahl.Click += new System.EventHandler(this.btStammzahl_Click);

            //
            // btMantel
            //
            btMantel.Active = true;
            btMantel.BackgroundOpacity = 0.5D;
            btMantel.BorderColor = System.Drawing.Color.Transparent;
            btMantel.BorderCornerSize = 10;
            btMantel.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btMantel.DialogResult = System.Windows.Forms.DialogResult.OK;
            btMantel.FocusedBorderColor = System.Drawing.Color.Transparent;
            btMantel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btMantel.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btMantel.ImageMargin = imageMargin12;
            btMantel.Location = new System.Drawing.Point(637, 280);
            btMantel.Name = "btMantel";
            btMantel.PressedBackColor = System.Drawing.Color.DimGray;
            btMantel.PressedBorderColor = System.Drawing.Color.Transparent;
            btMantel.Size = new System.Drawing.Size(80, 72);
            btMantel.StretchImage = true;
            btMantel.Style = 2;
            btMantel.TabIndex = 19;
            btMantel.TabStop = false;
            btMantel.Text = "Mantel-\r\nvermessung";
            btMantel.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btMantel.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btMantel.Click += new System.EventHandler(this.btMantel_Click);

            //
            // btHolzdaten
            //
            btHolzdaten.Active = true;
            btHolzdaten.BackgroundOpacity = 0.5D;
            btHolzdaten.BorderColor = System.Drawing.Color.Transparent;
            btHolzdaten.BorderCornerSize = 10;
            btHolzdaten.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btHolzdaten.DialogResult = System.Windows.Forms.DialogResult.OK;
            btHolzdaten.FocusedBorderColor = System.Drawing.Color.Transparent;
            btHolzdaten.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btHolzdaten.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btHolzdaten.ImageMargin = imageMargin13;
            btHolzdaten.Location = new System.Drawing.Point(444, 280);
            btHolzdaten.Name = "btHolzdaten";
            btHolzdaten.PressedBackColor = System.Drawing.Color.DimGray;
            btHolzdaten.PressedBorderColor = System.Drawing.Color.Transparent;
            btHolzdaten.Size = new System.Drawing.Size(71, 72);
            btHolzdaten.StretchImage = true;
            btHolzdaten.Style = 2;
            btHolzdaten.TabIndex = 18;
            btHolzdaten.TabStop = false;
            btHolzdaten.Text = "Rundholz";
            btHolzdaten.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btHolzdaten.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btHolzdaten.Click += new System.EventHandler(this.btHolzdaten_Click);

            //
            // btKopf6
            //
            btKopf6.Active = true;
            btKopf6.BackgroundOpacity = 0.5D;
            btKopf6.BorderColor = System.Drawing.Color.Transparent;
            btKopf6.BorderCornerSize = 10;
            btKopf6.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btKopf6.DialogResult = System.Windows.Forms.DialogResult.OK;
            btKopf6.FocusedBorderColor = System.Drawing.Color.Transparent;
            btKopf6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btKopf6.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btKopf6.ImageMargin = imageMargin14;
            btKopf6.Location = new System.Drawing.Point(402, 379);
            btKopf6.Name = "btKopf6";
            btKopf6.PressedBackColor = System.Drawing.Color.DimGray;
            btKopf6.PressedBorderColor = System.Drawing.Color.Transparent;
            btKopf6.Size = new System.Drawing.Size(71, 72);
            btKopf6.StretchImage = true;
            btKopf6.Style = 2;
            btKopf6.TabIndex = 17;
            btKopf6.TabStop = false;
            btKopf6.Text = "Vertrag";
            btKopf6.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btKopf6.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btKopf6.Click += new System.EventHandler(this.btKopf6_Click);

            //
            // btKopf5
            //
            btKopf5.Active = true;
            btKopf5.BackgroundOpacity = 0.5D;
            btKopf5.BorderColor = System.Drawing.Color.Transparent;
            btKopf5.BorderCornerSize = 10;
            btKopf5.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btKopf5.DialogResult = System.Windows.Forms.DialogResult.OK;
            btKopf5.FocusedBorderColor = System.Drawing.Color.Transparent;
            btKopf5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btKopf5.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btKopf5.ImageMargin = imageMargin15;
            btKopf5.Location = new System.Drawing.Point(315, 379);
            btKopf5.Name = "btKopf5";
            btKopf5.PressedBackColor = System.Drawing.Color.DimGray;
            btKopf5.PressedBorderColor = System.Drawing.Color.Transparent;
            btKopf5.Size = new System.Drawing.Size(71, 72);
            btKopf5.StretchImage = true;
            btKopf5.Style = 2;
            btKopf5.TabIndex = 16;
            btKopf5.TabStop = false;
            btKopf5.Text = "Auswahl";
            btKopf5.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btKopf5.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btKopf5.Click += new System.EventHandler(this.btKopf5_Click);

            //
            // btKopf4
            //
            btKopf4.Active = true;
            btKopf4.BackgroundOpacity = 0.5D;
            btKopf4.BorderColor = System.Drawing.Color.Transparent;
            btKopf4.BorderCornerSize = 10;
            btKopf4.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btKopf4.DialogResult = System.Windows.Forms.DialogResult.OK;
            btKopf4.FocusedBorderColor = System.Drawing.Color.Transparent;
            btKopf4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btKopf4.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btKopf4.ImageDefault = global::Rundholz.Properties.Resources.Add;
            btKopf4.ImageMargin = imageMargin16;
            btKopf4.Location = new System.Drawing.Point(216, 379);
            btKopf4.Name = "btKopf4";
            btKopf4.PressedBackColor = System.Drawing.Color.DimGray;
            btKopf4.PressedBorderColor = System.Drawing.Color.Transparent;
            btKopf4.Size = new System.Drawing.Size(71, 72);
            btKopf4.StretchImage = true;
            btKopf4.Style = 2;
            btKopf4.TabIndex = 15;
            btKopf4.TabStop = false;
            btKopf4.Text = "Zusatz";
            btKopf4.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btKopf4.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btKopf4.Click += new System.EventHandler(this.btKopf4_Click);

            //
            // btKopf3
            //
            btKopf3.Active = true;
            btKopf3.BackgroundOpacity = 0.5D;
            btKopf3.BorderColor = System.Drawing.Color.Transparent;
            btKopf3.BorderCornerSize = 10;
            btKopf3.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btKopf3.DialogResult = System.Windows.Forms.DialogResult.OK;
            btKopf3.FocusedBorderColor = System.Drawing.Color.Transparent;
            btKopf3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btKopf3.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btKopf3.ImageMargin = imageMargin17;
            btKopf3.Location = new System.Drawing.Point(120, 379);
            btKopf3.Name = "btKopf3";
            btKopf3.PressedBackColor = System.Drawing.Color.DimGray;
            btKopf3.PressedBorderColor = System.Drawing.Color.Transparent;
            btKopf3.Size = new System.Drawing.Size(71, 72);
            btKopf3.StretchImage = true;
            btKopf3.Style = 2;
            btKopf3.TabIndex = 14;
            btKopf3.TabStop = false;
            btKopf3.Text = "Verkäufer";
            btKopf3.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btKopf3.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btKopf3.Click += new System.EventHandler(this.btKopf3_Click);

            //
            // btKopf2
            //
            btKopf2.Active = true;
            btKopf2.BackgroundOpacity = 0.5D;
            btKopf2.BorderColor = System.Drawing.Color.Transparent;
            btKopf2.BorderCornerSize = 10;
            btKopf2.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btKopf2.DialogResult = System.Windows.Forms.DialogResult.OK;
            btKopf2.FocusedBorderColor = System.Drawing.Color.Transparent;
            btKopf2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btKopf2.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btKopf2.ImageMargin = imageMargin18;
            btKopf2.Location = new System.Drawing.Point(25, 379);
            btKopf2.Name = "btKopf2";
            btKopf2.PressedBackColor = System.Drawing.Color.DimGray;
            btKopf2.PressedBorderColor = System.Drawing.Color.Transparent;
            btKopf2.Size = new System.Drawing.Size(71, 72);
            btKopf2.StretchImage = true;
            btKopf2.Style = 2;
            btKopf2.TabIndex = 13;
            btKopf2.TabStop = false;
            btKopf2.Text = "Käufer";
            btKopf2.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btKopf2.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btKopf2.Click += new System.EventHandler(this.btKopf2_Click);

            //
            // btNeu
            //
            btNeu.Active = true;
            btNeu.BackgroundOpacity = 0.5D;
            btNeu.BorderColor = System.Drawing.Color.Transparent;
            btNeu.BorderCornerSize = 10;
            btNeu.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
            btNeu.FocusedBorderColor = System.Drawing.Color.Transparent;
            btNeu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btNeu.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btNeu.ImageMargin = imageMargin19;
            btNeu.Location = new System.Drawing.Point(363, 280);
            btNeu.Name = "btNeu";
            btNeu.PressedBackColor = System.Drawing.Color.DimGray;
            btNeu.PressedBorderColor = System.Drawing.Color.Transparent;
            btNeu.Size = new System.Drawing.Size(71, 72);
            btNeu.StretchImage = true;
            btNeu.Style = 2;
            btNeu.TabIndex = 12;
            btNeu.TabStop = false;
            btNeu.Text = "Neu";
            btNeu.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btNeu.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btNeu.Click += new System.EventHandler(this.btNeu_Click);

            //
            // btModell
            //
            btModell.Active = true;
            btModell.BackgroundOpacity = 0.5D;
            btModell.BorderColor = System.Drawing.Color.Transparent;
            btModell.BorderCornerSize = 10;
            btModell.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btModell.DialogResult = System.Windows.Forms.DialogResult.OK;
            btModell.FocusedBorderColor = System.Drawing.Color.Transparent;
            btModell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btModell.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btModell.ImageDefault = global::Rundholz.Properties.Resources.Modell;
            btModell.ImageMargin = imageMargin20;
            btModell.Location = new System.Drawing.Point(250, 280);
            btModell.Name = "btModell";
            btModell.PressedBackColor = System.Drawing.Color.DimGray;
            btModell.PressedBorderColor = System.Drawing.Color.Transparent;
            btModell.Size = new System.Drawing.Size(71, 72);
            btModell.StretchImage = true;
            btModell.Style = 2;
            btModell.TabIndex = 11;
            btModell.TabStop = false;
            btModell.Text = "Modell";
            btModell.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btModell.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btModell.Click += new System.EventHandler(this.btModell_Click);

            //
            // btLoeschen
            //
            btLoeschen.Active = true;
            btLoeschen.BackgroundOpacity = 0.5D;
            btLoeschen.BorderColor = System.Drawing.Color.Transparent;
            btLoeschen.BorderCornerSize = 10;
            btLoeschen.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btLoeschen.DialogResult = System.Windows.Forms.DialogResult.OK;
            btLoeschen.FocusedBorderColor = System.Drawing.Color.Transparent;
            btLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btLoeschen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btLoeschen.ImageMargin = imageMargin21;
            btLoeschen.Location = new System.Drawing.Point(135, 280);
            btLoeschen.Name = "btLoeschen";
            btLoeschen.PressedBackColor = System.Drawing.Color.DimGray;
            btLoeschen.PressedBorderColor = System.Drawing.Color.Transparent;
            btLoeschen.Size = new System.Drawing.Size(71, 72);
            btLoeschen.StretchImage = true;
            btLoeschen.Style = 2;
            btLoeschen.TabIndex = 10;
            btLoeschen.TabStop = false;
            btLoeschen.Text = "Löschen";
            btLoeschen.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btLoeschen.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btLoeschen.Click += new System.EventHandler(this.btLoeschen_Click);

            //
            // btLoeschenFilter
            //
            btLoeschenFilter.Active = true;
            btLoeschenFilter.BackgroundOpacity = 0.5D;
            btLoeschenFilter.BorderColor = System.Drawing.Color.Transparent;
            btLoeschenFilter.BorderCornerSize = 10;
            btLoeschenFilter.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btLoeschenFilter.DialogResult = System.Windows.Forms.DialogResult.OK;
            btLoeschenFilter.FocusedBorderColor = System.Drawing.Color.Transparent;
            btLoeschenFilter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btLoeschenFilter.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btLoeschenFilter.ImageMargin = imageMargin21;
            btLoeschenFilter.Location = new System.Drawing.Point(135, 280);
            btLoeschenFilter.Name = "btLoeschenFilter";
            btLoeschenFilter.PressedBackColor = System.Drawing.Color.DimGray;
            btLoeschenFilter.PressedBorderColor = System.Drawing.Color.Transparent;
            btLoeschenFilter.Size = new System.Drawing.Size(71, 72);
            btLoeschenFilter.StretchImage = true;
            btLoeschenFilter.Style = 2;
            btLoeschenFilter.TabIndex = 10;
            btLoeschenFilter.TabStop = false;
            btLoeschenFilter.Text = "Löschen";
            btLoeschenFilter.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btLoeschenFilter.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btLoeschenFilter.Click += new System.EventHandler(this.btLoeschenFilter_Click);

            //
            // btSumme
            //
            btSumme.Active = true;
            btSumme.BackgroundOpacity = 0.5D;
            btSumme.BorderColor = System.Drawing.Color.Transparent;
            btSumme.BorderCornerSize = 10;
            btSumme.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btSumme.DialogResult = System.Windows.Forms.DialogResult.OK;
            btSumme.FocusedBorderColor = System.Drawing.Color.Transparent;
            btSumme.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btSumme.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btSumme.ImageMargin = imageMargin22;
            btSumme.Location = new System.Drawing.Point(25, 280);
            btSumme.Name = "btSumme";
            btSumme.PressedBackColor = System.Drawing.Color.DimGray;
            btSumme.PressedBorderColor = System.Drawing.Color.Transparent;
            btSumme.Size = new System.Drawing.Size(71, 72);
            btSumme.StretchImage = true;
            btSumme.Style = 2;
            btSumme.TabIndex = 9;
            btSumme.TabStop = false;
            btSumme.Text = "Summe";
            btSumme.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btSumme.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btSumme.Click += new System.EventHandler(this.btSumme_Click);

            //
            // btListendaten
            //
            btListendaten.Active = true;
            btListendaten.BackgroundOpacity = 0.5D;
            btListendaten.BorderColor = System.Drawing.Color.Transparent;
            btListendaten.BorderCornerSize = 10;
            btListendaten.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btListendaten.DialogResult = System.Windows.Forms.DialogResult.OK;
            btListendaten.FocusedBorderColor = System.Drawing.Color.Transparent;
            btListendaten.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btListendaten.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btListendaten.ImageMargin = imageMargin23;
            btListendaten.Location = new System.Drawing.Point(540, 469);
            btListendaten.Name = "btListendaten";
            btListendaten.PressedBackColor = System.Drawing.Color.DimGray;
            btListendaten.PressedBorderColor = System.Drawing.Color.Transparent;
            btListendaten.Size = new System.Drawing.Size(71, 72);
            btListendaten.StretchImage = true;
            btListendaten.Style = 2;
            btListendaten.TabIndex = 37;
            btListendaten.TabStop = false;
            btListendaten.Text = "Listendaten";
            btListendaten.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btListendaten.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btListendaten.Click += new System.EventHandler(this.btListendaten_Click);

            //
            // btSchichtholz
            //
            btSchichtholz.Active = true;
            btSchichtholz.BackgroundOpacity = 0.5D;
            btSchichtholz.BorderColor = System.Drawing.Color.Transparent;
            btSchichtholz.BorderCornerSize = 10;
            btSchichtholz.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btSchichtholz.DialogResult = System.Windows.Forms.DialogResult.OK;
            btSchichtholz.FocusedBorderColor = System.Drawing.Color.Transparent;
            btSchichtholz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btSchichtholz.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btSchichtholz.ImageMargin = imageMargin24;
            btSchichtholz.Location = new System.Drawing.Point(535, 280);
            btSchichtholz.Name = "btSchichtholz";
            btSchichtholz.PressedBackColor = System.Drawing.Color.DimGray;
            btSchichtholz.PressedBorderColor = System.Drawing.Color.Transparent;
            btSchichtholz.Size = new System.Drawing.Size(71, 72);
            btSchichtholz.StretchImage = true;
            btSchichtholz.Style = 2;
            btSchichtholz.TabIndex = 38;
            btSchichtholz.TabStop = false;
            btSchichtholz.Text = "Schichtholz";
            btSchichtholz.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btSchichtholz.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btSchichtholz.Click += new System.EventHandler(this.btSchichtholz_Click);

            //
            // btEnde
            //
            btEnde.Active = true;
            btEnde.DialogResult = System.Windows.Forms.DialogResult.OK;
            btEnde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btEnde.Location = new System.Drawing.Point(723, 559);
            btEnde.Name = "btEnde";
            btEnde.Size = new System.Drawing.Size(68, 35);
            btEnde.Style = 1;
            btEnde.TabIndex = 83;
            btEnde.TabStop = false;
            btEnde.Text = "Ende";
            btEnde.Click += new System.EventHandler(this.btEnde_Click);

            //
            // btAnfang
            //
            btAnfang.Active = true;
            btAnfang.DialogResult = System.Windows.Forms.DialogResult.OK;
            btAnfang.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btAnfang.Location = new System.Drawing.Point(637, 559);
            btAnfang.Name = "btAnfang";
            btAnfang.Size = new System.Drawing.Size(68, 35);
            btAnfang.Style = 1;
            btAnfang.TabIndex = 82;
            btAnfang.TabStop = false;
            btAnfang.Text = "Anfang";
            btAnfang.Click += new System.EventHandler(this.btAnfang_Click);

            //
            // timer1
            //
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            //
            // btTab7
            //
            btTab7.Active = true;
            btTab7.DialogResult = System.Windows.Forms.DialogResult.OK;
            btTab7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btTab7.Location = new System.Drawing.Point(554, 214);
            btTab7.Name = "btTab7";
            btTab7.Size = new System.Drawing.Size(52, 21);
            btTab7.Style = 3;
            btTab7.TabIndex = 84;
            btTab7.TabStop = false;
            btTab7.Text = "Tab7";
            btTab7.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btTab7.Click += new System.EventHandler(this.btTab7_Click);

            //
            // btTab8
            //
            btTab8.Active = true;
            btTab8.DialogResult = System.Windows.Forms.DialogResult.OK;
            btTab8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btTab8.Location = new System.Drawing.Point(637, 214);
            btTab8.Name = "btTab8";
            btTab8.Size = new System.Drawing.Size(52, 21);
            btTab8.Style = 3;
            btTab8.TabIndex = 85;
            btTab8.TabStop = false;
            btTab8.Text = "Tab8";
            btTab8.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btTab8.Click += new System.EventHandler(this.btTab8_Click);

            //
            // btTab9
            //
            btTab9.Active = true;
            btTab9.DialogResult = System.Windows.Forms.DialogResult.OK;
            btTab9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btTab9.Location = new System.Drawing.Point(717, 214);
            btTab9.Name = "btTab9";
            btTab9.Size = new System.Drawing.Size(52, 21);
            btTab9.Style = 3;
            btTab9.TabIndex = 86;
            btTab9.TabStop = false;
            btTab9.Text = "Tab9";
            btTab9.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btTab9.Click += new System.EventHandler(this.btTab9_Click);

            //
            // btGisAlle
            //
            btGisAlle.Active = true;
            btGisAlle.BackgroundOpacity = 0.5D;
            btGisAlle.BorderColor = System.Drawing.Color.Transparent;
            btGisAlle.BorderCornerSize = 10;
            btGisAlle.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btGisAlle.DialogResult = System.Windows.Forms.DialogResult.OK;
            btGisAlle.FocusedBorderColor = System.Drawing.Color.Transparent;
            btGisAlle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btGisAlle.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btGisAlle.ImageMargin = imageMargin25;
            btGisAlle.Location = new System.Drawing.Point(712, 469);
            btGisAlle.Name = "btGisAlle";
            btGisAlle.PressedBackColor = System.Drawing.Color.DimGray;
            btGisAlle.PressedBorderColor = System.Drawing.Color.Transparent;
            btGisAlle.Size = new System.Drawing.Size(79, 72);
            btGisAlle.StretchImage = true;
            btGisAlle.Style = 2;
            btGisAlle.TabIndex = 92;
            btGisAlle.TabStop = false;
            btGisAlle.Text = "GIS-Alle";
            btGisAlle.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btGisAlle.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btGisAlle.Click += new System.EventHandler(this.btGisAlle_Click);

            //
            // btGisEinzel
            //
            btGisEinzel.Active = true;
            btGisEinzel.BackgroundOpacity = 0.5D;
            btGisEinzel.BorderColor = System.Drawing.Color.Transparent;
            btGisEinzel.BorderCornerSize = 10;
            btGisEinzel.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btGisEinzel.DialogResult = System.Windows.Forms.DialogResult.OK;
            btGisEinzel.FocusedBorderColor = System.Drawing.Color.Transparent;
            btGisEinzel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btGisEinzel.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btGisEinzel.ImageMargin = imageMargin26;
            btGisEinzel.Location = new System.Drawing.Point(626, 469);
            btGisEinzel.Name = "btGisEinzel";
            btGisEinzel.PressedBackColor = System.Drawing.Color.DimGray;
            btGisEinzel.PressedBorderColor = System.Drawing.Color.Transparent;
            btGisEinzel.Size = new System.Drawing.Size(80, 72);
            btGisEinzel.StretchImage = true;
            btGisEinzel.Style = 2;
            btGisEinzel.TabIndex = 91;
            btGisEinzel.TabStop = false;
            btGisEinzel.Text = "GIS-Einzel";
            btGisEinzel.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btGisEinzel.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btGisEinzel.Click += new System.EventHandler(this.btGisEinzel_Click);

            //
            // btGisAbfuhrkarte
            //
            btGisAbfuhrkarte.Active = true;
            btGisAbfuhrkarte.BackgroundOpacity = 0.5D;
            btGisAbfuhrkarte.BorderColor = System.Drawing.Color.Transparent;
            btGisAbfuhrkarte.BorderCornerSize = 10;
            btGisAbfuhrkarte.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btGisAbfuhrkarte.DialogResult = System.Windows.Forms.DialogResult.OK;
            btGisAbfuhrkarte.FocusedBorderColor = System.Drawing.Color.Transparent;
            btGisAbfuhrkarte.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btGisAbfuhrkarte.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btGisAbfuhrkarte.ImageMargin = imageMargin25;
            btGisAbfuhrkarte.Location = new System.Drawing.Point(316, 219);
            btGisAbfuhrkarte.Name = "btGisAbfuhrkarte";
            btGisAbfuhrkarte.PressedBackColor = System.Drawing.Color.DimGray;
            btGisAbfuhrkarte.PressedBorderColor = System.Drawing.Color.Transparent;
            btGisAbfuhrkarte.Size = new System.Drawing.Size(79, 72);
            btGisAbfuhrkarte.StretchImage = true;
            btGisAbfuhrkarte.Style = 2;
            btGisAbfuhrkarte.TabIndex = 90;
            btGisAbfuhrkarte.TabStop = false;
            btGisAbfuhrkarte.Text = "GIS-Abfuhrkarte";
            btGisAbfuhrkarte.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btGisAbfuhrkarte.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btGisAbfuhrkarte.Click += new System.EventHandler(this.btGisAbfuhrkarte_Click);

            //
            // btBackup
            //
            btBackup.Active = true;
            btBackup.BackgroundOpacity = 0.5D;
            btBackup.BorderColor = System.Drawing.Color.Transparent;
            btBackup.BorderCornerSize = 10;
            btBackup.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btBackup.DialogResult = System.Windows.Forms.DialogResult.OK;
            btBackup.FocusedBorderColor = System.Drawing.Color.Transparent;
            btBackup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btBackup.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btBackup.Location = new System.Drawing.Point(245, 77);
            btBackup.Name = "btBackup";
            btBackup.PressedBackColor = System.Drawing.Color.DimGray;
            btBackup.PressedBorderColor = System.Drawing.Color.Transparent;
            btBackup.Size = new System.Drawing.Size(101, 97);
            btBackup.StretchImage = true;
            btBackup.Style = 2;
            btBackup.TabIndex = 38;
            btBackup.TabStop = false;
            btBackup.Text = "Backup";
            btBackup.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btBackup.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btBackup.Click += new System.EventHandler(this.btBackup_Click);

            //
            // btRestore
            //
            btRestore.Active = true;
            btRestore.BackgroundOpacity = 0.5D;
            btRestore.BorderColor = System.Drawing.Color.Transparent;
            btRestore.BorderCornerSize = 10;
            btRestore.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btRestore.DialogResult = System.Windows.Forms.DialogResult.OK;
            btRestore.FocusedBorderColor = System.Drawing.Color.Transparent;
            btRestore.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btRestore.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btRestore.Location = new System.Drawing.Point(356, 77);
            btRestore.Name = "btRestore";
            btRestore.PressedBackColor = System.Drawing.Color.DimGray;
            btRestore.PressedBorderColor = System.Drawing.Color.Transparent;
            btRestore.Size = new System.Drawing.Size(101, 97);
            btRestore.StretchImage = true;
            btRestore.Style = 2;
            btRestore.TabIndex = 39;
            btRestore.TabStop = false;
            btRestore.Text = "Restore";
            btRestore.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btRestore.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btRestore.Click += new System.EventHandler(this.btRestore_Click);

            //
            // btKonfig
            //
            btKonfig.Active = true;
            btKonfig.BackgroundOpacity = 0.5D;
            btKonfig.BorderColor = System.Drawing.Color.Transparent;
            btKonfig.BorderCornerSize = 10;
            btKonfig.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btKonfig.DialogResult = System.Windows.Forms.DialogResult.OK;
            btKonfig.FocusedBorderColor = System.Drawing.Color.Transparent;
            btKonfig.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btKonfig.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btKonfig.Location = new System.Drawing.Point(24, 328);
            btKonfig.Name = "btKonfig";
            btKonfig.PressedBackColor = System.Drawing.Color.DimGray;
            btKonfig.PressedBorderColor = System.Drawing.Color.Transparent;
            btKonfig.Size = new System.Drawing.Size(101, 97);
            btKonfig.StretchImage = true;
            btKonfig.Style = 2;
            btKonfig.TabIndex = 44;
            btKonfig.TabStop = false;
            btKonfig.Text = "btKonfig";
            btKonfig.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btKonfig.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btKonfig.Click += new System.EventHandler(this.btKonfig_Click);

            //
            // btKontakte
            //
            btKontakte.Active = true;
            btKontakte.BackgroundOpacity = 0.5D;
            btKontakte.BorderColor = System.Drawing.Color.Transparent;
            btKontakte.BorderCornerSize = 10;
            btKontakte.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btKontakte.DialogResult = System.Windows.Forms.DialogResult.OK;
            btKontakte.FocusedBorderColor = System.Drawing.Color.Transparent;
            btKontakte.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btKontakte.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btKontakte.Location = new System.Drawing.Point(24, 328);
            btKontakte.Name = "btKontakte";
            btKontakte.PressedBackColor = System.Drawing.Color.DimGray;
            btKontakte.PressedBorderColor = System.Drawing.Color.Transparent;
            btKontakte.Size = new System.Drawing.Size(101, 97);
            btKontakte.StretchImage = true;
            btKontakte.Style = 2;
            btKontakte.TabIndex = 44;
            btKontakte.TabStop = false;
            btKontakte.Text = "btKontakte";
            btKontakte.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btKontakte.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btKontakte.Click += new System.EventHandler(this.btKontakte_Click);

            //
            // btEmail
            //
            btEmail.Active = true;
            btEmail.BackgroundOpacity = 0.5D;
            btEmail.BorderColor = System.Drawing.Color.Transparent;
            btEmail.BorderCornerSize = 10;
            btEmail.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btEmail.DialogResult = System.Windows.Forms.DialogResult.OK;
            btEmail.FocusedBorderColor = System.Drawing.Color.Transparent;
            btEmail.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btEmail.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btEmail.Location = new System.Drawing.Point(24, 328);
            btEmail.Name = "btEmail";
            btEmail.PressedBackColor = System.Drawing.Color.DimGray;
            btEmail.PressedBorderColor = System.Drawing.Color.Transparent;
            btEmail.Size = new System.Drawing.Size(101, 97);
            btEmail.StretchImage = true;
            btEmail.Style = 2;
            btEmail.TabIndex = 44;
            btEmail.TabStop = false;
            btEmail.Text = "btEmail";
            btEmail.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btEmail.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btEmail.Click += new System.EventHandler(this.btEmail_Click);

            //
            // btEmailZip
            //
            btEmailZip.Active = true;
            btEmailZip.BackgroundOpacity = 0.5D;
            btEmailZip.BorderColor = System.Drawing.Color.Transparent;
            btEmailZip.BorderCornerSize = 10;
            btEmailZip.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btEmailZip.DialogResult = System.Windows.Forms.DialogResult.OK;
            btEmailZip.FocusedBorderColor = System.Drawing.Color.Transparent;
            btEmailZip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btEmailZip.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btEmailZip.Location = new System.Drawing.Point(24, 328);
            btEmailZip.Name = "btEmailZip";
            btEmailZip.PressedBackColor = System.Drawing.Color.DimGray;
            btEmailZip.PressedBorderColor = System.Drawing.Color.Transparent;
            btEmailZip.Size = new System.Drawing.Size(101, 97);
            btEmailZip.StretchImage = true;
            btEmailZip.Style = 2;
            btEmailZip.TabIndex = 44;
            btEmailZip.TabStop = false;
            btEmailZip.Text = "btEmailZip";
            btEmailZip.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btEmailZip.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btEmailZip.Click += new System.EventHandler(this.btEmailZip_Click);

            //
            // btSync
            //
            btSync.Active = true;
            btSync.BackgroundOpacity = 0.5D;
            btSync.BorderColor = System.Drawing.Color.Transparent;
            btSync.BorderCornerSize = 10;
            btSync.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
            btSync.DialogResult = System.Windows.Forms.DialogResult.OK;
            btSync.FocusedBorderColor = System.Drawing.Color.Transparent;
            btSync.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btSync.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            btSync.Location = new System.Drawing.Point(24, 328);
            btSync.Name = "btSync";
            btSync.PressedBackColor = System.Drawing.Color.DimGray;
            btSync.PressedBorderColor = System.Drawing.Color.Transparent;
            btSync.Size = new System.Drawing.Size(101, 97);
            btSync.StretchImage = true;
            btSync.Style = 2;
            btSync.TabIndex = 44;
            btSync.TabStop = false;
            btSync.Text = "btSync";
            btSync.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            btSync.VistaButtonInflate = new System.Drawing.Size(0, 0);
            btSync.Click += new System.EventHandler(this.btSync_Click);

            //
            //FormSelFile
            //
            this.ClientSize = new System.Drawing.Size(820, 606);
            this.Controls.Add(this.btSync);
            this.Controls.Add(this.btEmailZip);
            this.Controls.Add(this.btEmail);
            this.Controls.Add(this.btKontakte);
            this.Controls.Add(this.btKonfig);
            this.Controls.Add(this.btRestore);
            this.Controls.Add(this.btBackup);
            this.Controls.Add(this.btGisAbfuhrkarte);
            this.Controls.Add(this.btGisAlle);
            this.Controls.Add(this.btGisEinzel);
            this.Controls.Add(this.btTab9);
            this.Controls.Add(this.btTab8);
            this.Controls.Add(this.btTab7);
            this.Controls.Add(this.btEnde);
            this.Controls.Add(this.btAnfang);
            this.Controls.Add(this.btSchichtholz);
            this.Controls.Add(this.btListendaten);
            this.Controls.Add(this.btDueMark);
            this.Controls.Add(this.btEmpfangen);
            this.Controls.Add(this.btSenden);
            this.Controls.Add(this.btPreis);
            this.Controls.Add(this.btGps);
            this.Controls.Add(this.btAusdruckAuswahl);
            this.Controls.Add(this.btAusdruck);
            this.Controls.Add(this.btVorbel);
            this.Controls.Add(this.btWaldorte);
            this.Controls.Add(this.btNummernfolgen);
            this.Controls.Add(this.btPolter);
            this.Controls.Add(this.btLose);
            this.Controls.Add(this.btTab6);
            this.Controls.Add(this.btTab5);
            this.Controls.Add(this.btTab4);
            this.Controls.Add(this.btTab3);
            this.Controls.Add(this.btTab2);
            this.Controls.Add(this.btTab1);
            this.Controls.Add(this.btHoehen);
            this.Controls.Add(this.btStammzahl);
            this.Controls.Add(this.btMantel);
            this.Controls.Add(this.btHolzdaten);
            this.Controls.Add(this.btKopf6);
            this.Controls.Add(this.btKopf5);
            this.Controls.Add(this.btKopf4);
            this.Controls.Add(this.btKopf3);
            this.Controls.Add(this.btKopf2);
            this.Controls.Add(this.btNeu);
            this.Controls.Add(this.btModell);
            this.Controls.Add(this.btLoeschen);
            this.Controls.Add(this.btLoeschenFilter);
            this.Controls.Add(this.btSumme);
            this.Controls.Add(this.gridFiles);
            this.Name = "FormSelFile";
            this.ShowCloseButton = true;
            this.ResumeLayout(false);

        }
    }
}
