namespace Rundholz
{
    public partial class FormHoehe
    {
        private Sense.MyLabel lbPOLTER;
        private Sense.MyLabel lbSEKT_LANG;
        private Sense.MyLabel lbTEIL;
        private Sense.MyLabel lbSEKTION;
        private Sense.MyLabel lbHOEHE;
        private Sense.TextBoxDb tbPOLTER;
        private Sense.TextBoxDb tbSEKT_LANG;
        private Sense.TextBoxDb tbTEIL;
        private Sense.TextBoxDb tbSEKTION;
        private Sense.TextBoxDb tbHOEHE;
        private Sense.MyLabel lbLaengen;
        private Sense.MyGrid gridSektionen;
        private Resco.Controls.SmartGrid.Column columnTeil;
        private Resco.Controls.SmartGrid.Column columnSektion;
        private Resco.Controls.SmartGrid.Column columnHoehe;
        private Sense.ButtonKeyb btHochrechnung;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbPOLTER = new Sense.MyLabel();
            this.tbPOLTER = new Sense.TextBoxDb();
            this.lbSEKT_LANG = new Sense.MyLabel();
            this.tbSEKT_LANG = new Sense.TextBoxDb();
            this.lbTEIL = new Sense.MyLabel();
            this.tbTEIL = new Sense.TextBoxDb();
            this.lbSEKTION = new Sense.MyLabel();
            this.tbSEKTION = new Sense.TextBoxDb();
            this.lbHOEHE = new Sense.MyLabel();
            this.tbHOEHE = new Sense.TextBoxDb();
            this.lbLaengen = new Sense.MyLabel();
            this.gridSektionen = new Sense.MyGrid();
            this.columnTeil = new Resco.Controls.SmartGrid.Column();
            this.columnSektion = new Resco.Controls.SmartGrid.Column();
            this.columnHoehe = new Resco.Controls.SmartGrid.Column();
            this.btHochrechnung = new Sense.ButtonKeyb();
            ((System.ComponentModel.ISupportInitialize)(this.btHochrechnung)).BeginInit();
            this.SuspendLayout();
            // 
            // lbPOLTER
            // 
            this.lbPOLTER.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.OutlookLabel;
            this.lbPOLTER.Enabled = false;
            this.lbPOLTER.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbPOLTER.Location = new System.Drawing.Point(10, 51);
            this.lbPOLTER.Name = "lbPOLTER";
            this.lbPOLTER.Size = new System.Drawing.Size(160, 22);
            this.lbPOLTER.TabIndex = 10;
            this.lbPOLTER.Text = "Polter:";
            this.lbPOLTER.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbPOLTER.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbPOLTER
            // 
            this.tbPOLTER.AutoNext = true;
            this.tbPOLTER.BackColor = System.Drawing.SystemColors.Window;
            this.tbPOLTER.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbPOLTER.Location = new System.Drawing.Point(175, 45);
            this.tbPOLTER.Name = "tbPOLTER";
            this.tbPOLTER.Size = new System.Drawing.Size(150, 35);
            this.tbPOLTER.TabIndex = 11;
            this.tbPOLTER.TabStop = false;
            this.tbPOLTER.ValidateFor = Sense.ValidationType.None;
            // 
            // lbSEKT_LANG
            // 
            this.lbSEKT_LANG.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.OutlookLabel;
            this.lbSEKT_LANG.Enabled = false;
            this.lbSEKT_LANG.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbSEKT_LANG.Location = new System.Drawing.Point(10, 93);
            this.lbSEKT_LANG.Name = "lbSEKT_LANG";
            this.lbSEKT_LANG.Size = new System.Drawing.Size(160, 22);
            this.lbSEKT_LANG.TabIndex = 12;
            this.lbSEKT_LANG.Text = "Sektionslänge:";
            this.lbSEKT_LANG.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbSEKT_LANG.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbSEKT_LANG
            // 
            this.tbSEKT_LANG.AutoNext = true;
            this.tbSEKT_LANG.BackColor = System.Drawing.SystemColors.Window;
            this.tbSEKT_LANG.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbSEKT_LANG.Location = new System.Drawing.Point(175, 87);
            this.tbSEKT_LANG.Name = "tbSEKT_LANG";
            this.tbSEKT_LANG.Size = new System.Drawing.Size(150, 35);
            this.tbSEKT_LANG.TabIndex = 13;
            this.tbSEKT_LANG.TabStop = false;
            this.tbSEKT_LANG.ValidateFor = Sense.ValidationType.None;
            // 
            // lbTEIL
            // 
            this.lbTEIL.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.OutlookLabel;
            this.lbTEIL.Enabled = false;
            this.lbTEIL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbTEIL.Location = new System.Drawing.Point(10, 135);
            this.lbTEIL.Name = "lbTEIL";
            this.lbTEIL.Size = new System.Drawing.Size(160, 22);
            this.lbTEIL.TabIndex = 14;
            this.lbTEIL.Text = "Teil:";
            this.lbTEIL.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbTEIL.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbTEIL
            // 
            this.tbTEIL.AutoNext = true;
            this.tbTEIL.BackColor = System.Drawing.SystemColors.Window;
            this.tbTEIL.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbTEIL.Location = new System.Drawing.Point(175, 129);
            this.tbTEIL.Name = "tbTEIL";
            this.tbTEIL.Size = new System.Drawing.Size(200, 35);
            this.tbTEIL.TabIndex = 15;
            this.tbTEIL.TabStop = false;
            this.tbTEIL.ValidateFor = Sense.ValidationType.None;
            // 
            // lbSEKTION
            // 
            this.lbSEKTION.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.OutlookLabel;
            this.lbSEKTION.Enabled = false;
            this.lbSEKTION.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbSEKTION.Location = new System.Drawing.Point(10, 177);
            this.lbSEKTION.Name = "lbSEKTION";
            this.lbSEKTION.Size = new System.Drawing.Size(160, 22);
            this.lbSEKTION.TabIndex = 16;
            this.lbSEKTION.Text = "Sektion:";
            this.lbSEKTION.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbSEKTION.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbSEKTION
            // 
            this.tbSEKTION.AutoNext = true;
            this.tbSEKTION.BackColor = System.Drawing.SystemColors.Window;
            this.tbSEKTION.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbSEKTION.Location = new System.Drawing.Point(175, 171);
            this.tbSEKTION.Name = "tbSEKTION";
            this.tbSEKTION.Size = new System.Drawing.Size(150, 35);
            this.tbSEKTION.TabIndex = 17;
            this.tbSEKTION.TabStop = false;
            this.tbSEKTION.ValidateFor = Sense.ValidationType.None;
            // 
            // lbHOEHE
            // 
            this.lbHOEHE.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.OutlookLabel;
            this.lbHOEHE.Enabled = false;
            this.lbHOEHE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbHOEHE.Location = new System.Drawing.Point(10, 219);
            this.lbHOEHE.Name = "lbHOEHE";
            this.lbHOEHE.Size = new System.Drawing.Size(160, 22);
            this.lbHOEHE.TabIndex = 18;
            this.lbHOEHE.Text = "Höhe:";
            this.lbHOEHE.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbHOEHE.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbHOEHE
            // 
            this.tbHOEHE.AutoNext = true;
            this.tbHOEHE.BackColor = System.Drawing.SystemColors.Window;
            this.tbHOEHE.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbHOEHE.Location = new System.Drawing.Point(175, 213);
            this.tbHOEHE.Name = "tbHOEHE";
            this.tbHOEHE.Size = new System.Drawing.Size(150, 35);
            this.tbHOEHE.TabIndex = 19;
            this.tbHOEHE.TabStop = false;
            this.tbHOEHE.ValidateFor = Sense.ValidationType.None;
            // 
            // lbLaengen
            // 
            this.lbLaengen.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.OutlookLabel;
            this.lbLaengen.Enabled = false;
            this.lbLaengen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLaengen.Location = new System.Drawing.Point(10, 261);
            this.lbLaengen.Name = "lbLaengen";
            this.lbLaengen.Size = new System.Drawing.Size(440, 22);
            this.lbLaengen.TabIndex = 20;
            this.lbLaengen.Text = "";
            this.lbLaengen.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbLaengen.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // gridSektionen
            // 
            this.gridSektionen.ActiveColumnIndex = -1;
            this.gridSektionen.ActiveRowIndex = -1;
            this.gridSektionen.AllowResize = false;
            this.gridSektionen.BackgroundColor = System.Drawing.Color.DarkGray;
            this.gridSektionen.Columns.Add(this.columnTeil);
            this.gridSektionen.Columns.Add(this.columnSektion);
            this.gridSektionen.Columns.Add(this.columnHoehe);
            this.gridSektionen.FullRowSelect = true;
            this.gridSektionen.HeaderVistaStyle = false;
            this.gridSektionen.KeyNavigation = true;
            this.gridSektionen.Location = new System.Drawing.Point(470, 45);
            this.gridSektionen.Name = "gridSektionen";
            this.gridSektionen.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridSektionen.SelectionVistaStyle = false;
            this.gridSektionen.Size = new System.Drawing.Size(300, 240);
            this.gridSektionen.TabIndex = 21;
            this.gridSektionen.TouchScrolling = true;
            // 
            // columnTeil
            // 
            this.columnTeil.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnTeil.HeaderText = "Teil";
            this.columnTeil.Name = "columnTeil";
            this.columnTeil.Width = 120;
            // 
            // columnSektion
            // 
            this.columnSektion.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
            this.columnSektion.HeaderText = "Sektion";
            this.columnSektion.Name = "columnSektion";
            this.columnSektion.Width = 80;
            // 
            // columnHoehe
            // 
            this.columnHoehe.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
            this.columnHoehe.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
            this.columnHoehe.HeaderText = "Höhe";
            this.columnHoehe.Name = "columnHoehe";
            this.columnHoehe.Width = 80;
            // 
            // btHochrechnung
            // 
            this.btHochrechnung.Active = true;
            this.btHochrechnung.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btHochrechnung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btHochrechnung.Location = new System.Drawing.Point(470, 295);
            this.btHochrechnung.Name = "btHochrechnung";
            this.btHochrechnung.Size = new System.Drawing.Size(120, 35);
            this.btHochrechnung.Style = Sense.ButtonKeyb.ButtonStyle.Smooth;
            this.btHochrechnung.TabIndex = 22;
            this.btHochrechnung.TabStop = false;
            this.btHochrechnung.Text = "Hochrechnung";
            this.btHochrechnung.Click += new System.EventHandler(this.btHochrechnung_Click);
            // 
            // FormHoehe
            // 
            this.ClientSize = new System.Drawing.Size(780, 471);
            this.Controls.Add(this.btHochrechnung);
            this.Controls.Add(this.gridSektionen);
            this.Controls.Add(this.lbLaengen);
            this.Controls.Add(this.tbHOEHE);
            this.Controls.Add(this.lbHOEHE);
            this.Controls.Add(this.tbSEKTION);
            this.Controls.Add(this.lbSEKTION);
            this.Controls.Add(this.tbTEIL);
            this.Controls.Add(this.lbTEIL);
            this.Controls.Add(this.tbSEKT_LANG);
            this.Controls.Add(this.lbSEKT_LANG);
            this.Controls.Add(this.tbPOLTER);
            this.Controls.Add(this.lbPOLTER);
            this.Name = "FormHoehe";
            ((System.ComponentModel.ISupportInitialize)(this.btHochrechnung)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
