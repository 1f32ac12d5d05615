namespace Rundholz
{
    public partial class FormMantelBer
    {
        private Sense.MyLabel lbPOLTER;
        private Sense.MyLabel lbLOS;
        private Sense.MyLabel lbSTUECK;
        private Sense.MyLabel lbFM;
        private Sense.MyLabel lbSTUECK_GES;
        private Sense.MyLabel lbFM_GES;
        private Sense.TextBoxDb tbPOLTER;
        private Sense.TextBoxDb tbLOS;
        private Sense.TextBoxDb tbSTUECK;
        private Sense.TextBoxDb tbFM;
        private Sense.TextBoxDb tbSTUECK_GES;
        private Sense.TextBoxDb tbFM_GES;
        private Sense.MyGrid gridKlassen;
        private Resco.Controls.SmartGrid.Column columnHA;
        private Resco.Controls.SmartGrid.Column columnHS;
        private Resco.Controls.SmartGrid.Column columnGKL;
        private Resco.Controls.SmartGrid.Column columnSTKL;
        private Resco.Controls.SmartGrid.Column columnStueck;
        private Resco.Controls.SmartGrid.Column columnFm;
        private Resco.Controls.SmartGrid.Column columnStueckGes;
        private Resco.Controls.SmartGrid.Column columnFmGes;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbPOLTER = new Sense.MyLabel();
            this.tbPOLTER = new Sense.TextBoxDb();
            this.lbLOS = new Sense.MyLabel();
            this.tbLOS = new Sense.TextBoxDb();
            this.lbSTUECK = new Sense.MyLabel();
            this.tbSTUECK = new Sense.TextBoxDb();
            this.lbFM = new Sense.MyLabel();
            this.tbFM = new Sense.TextBoxDb();
            this.lbSTUECK_GES = new Sense.MyLabel();
            this.tbSTUECK_GES = new Sense.TextBoxDb();
            this.lbFM_GES = new Sense.MyLabel();
            this.tbFM_GES = new Sense.TextBoxDb();
            this.gridKlassen = new Sense.MyGrid();
            this.columnHA = new Resco.Controls.SmartGrid.Column();
            this.columnHS = new Resco.Controls.SmartGrid.Column();
            this.columnGKL = new Resco.Controls.SmartGrid.Column();
            this.columnSTKL = new Resco.Controls.SmartGrid.Column();
            this.columnStueck = new Resco.Controls.SmartGrid.Column();
            this.columnFm = new Resco.Controls.SmartGrid.Column();
            this.columnStueckGes = new Resco.Controls.SmartGrid.Column();
            this.columnFmGes = new Resco.Controls.SmartGrid.Column();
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
            // lbLOS
            // 
            this.lbLOS.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.OutlookLabel;
            this.lbLOS.Enabled = false;
            this.lbLOS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbLOS.Location = new System.Drawing.Point(10, 93);
            this.lbLOS.Name = "lbLOS";
            this.lbLOS.Size = new System.Drawing.Size(160, 22);
            this.lbLOS.TabIndex = 12;
            this.lbLOS.Text = "Los:";
            this.lbLOS.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbLOS.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbLOS
            // 
            this.tbLOS.AutoNext = true;
            this.tbLOS.BackColor = System.Drawing.SystemColors.Window;
            this.tbLOS.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbLOS.Location = new System.Drawing.Point(175, 87);
            this.tbLOS.Name = "tbLOS";
            this.tbLOS.Size = new System.Drawing.Size(150, 35);
            this.tbLOS.TabIndex = 13;
            this.tbLOS.TabStop = false;
            this.tbLOS.ValidateFor = Sense.ValidationType.None;
            // 
            // lbSTUECK
            // 
            this.lbSTUECK.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.OutlookLabel;
            this.lbSTUECK.Enabled = false;
            this.lbSTUECK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbSTUECK.Location = new System.Drawing.Point(10, 135);
            this.lbSTUECK.Name = "lbSTUECK";
            this.lbSTUECK.Size = new System.Drawing.Size(160, 22);
            this.lbSTUECK.TabIndex = 14;
            this.lbSTUECK.Text = "Stück:";
            this.lbSTUECK.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbSTUECK.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbSTUECK
            // 
            this.tbSTUECK.AutoNext = true;
            this.tbSTUECK.BackColor = System.Drawing.SystemColors.Window;
            this.tbSTUECK.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbSTUECK.Location = new System.Drawing.Point(175, 129);
            this.tbSTUECK.Name = "tbSTUECK";
            this.tbSTUECK.Size = new System.Drawing.Size(150, 35);
            this.tbSTUECK.TabIndex = 15;
            this.tbSTUECK.TabStop = false;
            this.tbSTUECK.ValidateFor = Sense.ValidationType.None;
            // 
            // lbFM
            // 
            this.lbFM.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.OutlookLabel;
            this.lbFM.Enabled = false;
            this.lbFM.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbFM.Location = new System.Drawing.Point(10, 177);
            this.lbFM.Name = "lbFM";
            this.lbFM.Size = new System.Drawing.Size(160, 22);
            this.lbFM.TabIndex = 16;
            this.lbFM.Text = "Festmeter:";
            this.lbFM.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbFM.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbFM
            // 
            this.tbFM.AutoNext = true;
            this.tbFM.BackColor = System.Drawing.SystemColors.Window;
            this.tbFM.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbFM.Location = new System.Drawing.Point(175, 171);
            this.tbFM.Name = "tbFM";
            this.tbFM.Size = new System.Drawing.Size(150, 35);
            this.tbFM.TabIndex = 17;
            this.tbFM.TabStop = false;
            this.tbFM.ValidateFor = Sense.ValidationType.None;
            // 
            // lbSTUECK_GES
            // 
            this.lbSTUECK_GES.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.OutlookLabel;
            this.lbSTUECK_GES.Enabled = false;
            this.lbSTUECK_GES.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbSTUECK_GES.Location = new System.Drawing.Point(10, 219);
            this.lbSTUECK_GES.Name = "lbSTUECK_GES";
            this.lbSTUECK_GES.Size = new System.Drawing.Size(160, 22);
            this.lbSTUECK_GES.TabIndex = 18;
            this.lbSTUECK_GES.Text = "Gesamtstück:";
            this.lbSTUECK_GES.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbSTUECK_GES.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbSTUECK_GES
            // 
            this.tbSTUECK_GES.AutoNext = true;
            this.tbSTUECK_GES.BackColor = System.Drawing.SystemColors.Window;
            this.tbSTUECK_GES.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbSTUECK_GES.Location = new System.Drawing.Point(175, 213);
            this.tbSTUECK_GES.Name = "tbSTUECK_GES";
            this.tbSTUECK_GES.Size = new System.Drawing.Size(150, 35);
            this.tbSTUECK_GES.TabIndex = 19;
            this.tbSTUECK_GES.TabStop = false;
            this.tbSTUECK_GES.ValidateFor = Sense.ValidationType.None;
            // 
            // lbFM_GES
            // 
            this.lbFM_GES.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.OutlookLabel;
            this.lbFM_GES.Enabled = false;
            this.lbFM_GES.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbFM_GES.Location = new System.Drawing.Point(10, 261);
            this.lbFM_GES.Name = "lbFM_GES";
            this.lbFM_GES.Size = new System.Drawing.Size(160, 22);
            this.lbFM_GES.TabIndex = 20;
            this.lbFM_GES.Text = "Gesamt-FM:";
            this.lbFM_GES.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.lbFM_GES.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // tbFM_GES
            // 
            this.tbFM_GES.AutoNext = true;
            this.tbFM_GES.BackColor = System.Drawing.SystemColors.Window;
            this.tbFM_GES.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.tbFM_GES.Location = new System.Drawing.Point(175, 255);
            this.tbFM_GES.Name = "tbFM_GES";
            this.tbFM_GES.Size = new System.Drawing.Size(150, 35);
            this.tbFM_GES.TabIndex = 21;
            this.tbFM_GES.TabStop = false;
            this.tbFM_GES.ValidateFor = Sense.ValidationType.None;
            // 
            // gridKlassen
            // 
            this.gridKlassen.ActiveColumnIndex = -1;
            this.gridKlassen.ActiveRowIndex = -1;
            this.gridKlassen.AllowResize = false;
            this.gridKlassen.BackgroundColor = System.Drawing.Color.DarkGray;
            this.gridKlassen.Columns.Add(this.columnHA);
            this.gridKlassen.Columns.Add(this.columnHS);
            this.gridKlassen.Columns.Add(this.columnGKL);
            this.gridKlassen.Columns.Add(this.columnSTKL);
            this.gridKlassen.Columns.Add(this.columnStueck);
            this.gridKlassen.Columns.Add(this.columnFm);
            this.gridKlassen.Columns.Add(this.columnStueckGes);
            this.gridKlassen.Columns.Add(this.columnFmGes);
            this.gridKlassen.FullRowSelect = true;
            this.gridKlassen.HeaderVistaStyle = false;
            this.gridKlassen.KeyNavigation = true;
            this.gridKlassen.Location = new System.Drawing.Point(340, 45);
            this.gridKlassen.Name = "gridKlassen";
            this.gridKlassen.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridKlassen.SelectionVistaStyle = false;
            this.gridKlassen.Size = new System.Drawing.Size(430, 280);
            this.gridKlassen.TabIndex = 22;
            this.gridKlassen.TouchScrolling = true;
            // 
            // columnHA
            // 
            this.columnHA.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnHA.HeaderText = "HA";
            this.columnHA.Name = "columnHA";
            this.columnHA.Width = 60;
            // 
            // columnHS
            // 
            this.columnHS.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnHS.HeaderText = "HS";
            this.columnHS.Name = "columnHS";
            this.columnHS.Width = 70;
            // 
            // columnGKL
            // 
            this.columnGKL.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnGKL.HeaderText = "Gkl";
            this.columnGKL.Name = "columnGKL";
            this.columnGKL.Width = 50;
            // 
            // columnSTKL
            // 
            this.columnSTKL.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnSTKL.HeaderText = "Stkl";
            this.columnSTKL.Name = "columnSTKL";
            this.columnSTKL.Width = 50;
            // 
            // columnStueck
            // 
            this.columnStueck.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
            this.columnStueck.HeaderText = "Stück";
            this.columnStueck.Name = "columnStueck";
            this.columnStueck.Width = 60;
            // 
            // columnFm
            // 
            this.columnFm.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
            this.columnFm.HeaderText = "Fm";
            this.columnFm.Name = "columnFm";
            this.columnFm.Width = 70;
            // 
            // columnStueckGes
            // 
            this.columnStueckGes.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
            this.columnStueckGes.HeaderText = "Ges.-Stück";
            this.columnStueckGes.Name = "columnStueckGes";
            this.columnStueckGes.Width = 80;
            // 
            // columnFmGes
            // 
            this.columnFmGes.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
            this.columnFmGes.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
            this.columnFmGes.HeaderText = "Ges.-Fm";
            this.columnFmGes.Name = "columnFmGes";
            this.columnFmGes.Width = 80;
            // 
            // FormMantelBer
            // 
            this.ClientSize = new System.Drawing.Size(780, 471);
            this.Controls.Add(this.gridKlassen);
            this.Controls.Add(this.tbFM_GES);
            this.Controls.Add(this.lbFM_GES);
            this.Controls.Add(this.tbSTUECK_GES);
            this.Controls.Add(this.lbSTUECK_GES);
            this.Controls.Add(this.tbFM);
            this.Controls.Add(this.lbFM);
            this.Controls.Add(this.tbSTUECK);
            this.Controls.Add(this.lbSTUECK);
            this.Controls.Add(this.tbLOS);
            this.Controls.Add(this.lbLOS);
            this.Controls.Add(this.tbPOLTER);
            this.Controls.Add(this.lbPOLTER);
            this.Name = "FormMantelBer";
            this.ResumeLayout(false);
        }
    }
}
