namespace Rundholz
{
    public partial class FormSelHoehe
    {
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbListe = new Sense.MyLabel();
            this.gridFiles = new Sense.MyGrid();
            this.columnPnr = new Resco.Controls.SmartGrid.Column();
            this.columnStk = new Resco.Controls.SmartGrid.Column();
            this.columnRm = new Resco.Controls.SmartGrid.Column();
            this.columnHa = new Resco.Controls.SmartGrid.Column();
            this.columnHs = new Resco.Controls.SmartGrid.Column();
            this.columnGkl = new Resco.Controls.SmartGrid.Column();
            this.btNeu = new Sense.MyButton();
            this.btMessen = new Sense.MyButton();
            this.btLoeschen = new Sense.MyButton();
            this.btHolzdaten = new Sense.MyButton();
            this.btSchichtholz = new Sense.MyButton();
            this.btMantel = new Sense.MyButton();
            this.btAnfang = new Sense.ButtonKeyb();
            this.btEnde = new Sense.ButtonKeyb();
            ((System.ComponentModel.ISupportInitialize)(this.btAnfang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEnde)).BeginInit();
            this.SuspendLayout();
            // 
            // lbListe
            // 
            this.lbListe.Enabled = false;
            this.lbListe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbListe.Location = new System.Drawing.Point(0, 35);
            this.lbListe.Name = "lbListe";
            this.lbListe.Size = new System.Drawing.Size(1024, 25);
            this.lbListe.TabIndex = 33;
            this.lbListe.Text = "Liste";
            // 
            // gridFiles
            // 
            this.gridFiles.ActiveColumnIndex = -1;
            this.gridFiles.ActiveRowIndex = -1;
            this.gridFiles.AllowResize = false;
            this.gridFiles.BackgroundColor = System.Drawing.Color.DarkGray;
            this.gridFiles.Columns.Add(this.columnPnr);
            this.gridFiles.Columns.Add(this.columnStk);
            this.gridFiles.Columns.Add(this.columnRm);
            this.gridFiles.Columns.Add(this.columnHa);
            this.gridFiles.Columns.Add(this.columnHs);
            this.gridFiles.Columns.Add(this.columnGkl);
            this.gridFiles.FullRowSelect = true;
            this.gridFiles.HeaderVistaStyle = false;
            this.gridFiles.KeyNavigation = true;
            this.gridFiles.Location = new System.Drawing.Point(10, 70);
            this.gridFiles.Name = "gridFiles";
            this.gridFiles.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridFiles.SelectionVistaStyle = false;
            this.gridFiles.Size = new System.Drawing.Size(1004, 300);
            this.gridFiles.TabIndex = 36;
            this.gridFiles.TouchScrolling = true;
            // 
            // columnPnr
            // 
            this.columnPnr.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
            this.columnPnr.HeaderText = "Polter";
            this.columnPnr.Name = "columnPnr";
            // 
            // columnStk
            // 
            this.columnStk.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
            this.columnStk.HeaderText = "Stück";
            this.columnStk.Name = "columnStk";
            // 
            // columnRm
            // 
            this.columnRm.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
            this.columnRm.HeaderText = "Rm";
            this.columnRm.Name = "columnRm";
            // 
            // columnHa
            // 
            this.columnHa.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnHa.HeaderText = "HA";
            this.columnHa.Name = "columnHa";
            // 
            // columnHs
            // 
            this.columnHs.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnHs.HeaderText = "HS";
            this.columnHs.Name = "columnHs";
            // 
            // columnGkl
            // 
            this.columnGkl.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnGkl.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
            this.columnGkl.HeaderText = "Gkl";
            this.columnGkl.Name = "columnGkl";
            // 
            // btNeu
            // 
            this.btNeu.Active = true;
            this.btNeu.BorderCornerSize = 10;
            this.btNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btNeu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btNeu.Location = new System.Drawing.Point(30, 375);
            this.btNeu.Name = "btNeu";
            this.btNeu.Size = new System.Drawing.Size(125, 125);
            this.btNeu.StretchImage = true;
            this.btNeu.TabIndex = 34;
            this.btNeu.TabStop = false;
            this.btNeu.Text = "Neu";
            this.btNeu.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btNeu.Click += new System.EventHandler(this.btNeu_Click);
            // 
            // btMessen
            // 
            this.btMessen.Active = true;
            this.btMessen.BorderCornerSize = 10;
            this.btMessen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btMessen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btMessen.Location = new System.Drawing.Point(198, 375);
            this.btMessen.Name = "btMessen";
            this.btMessen.Size = new System.Drawing.Size(125, 125);
            this.btMessen.StretchImage = true;
            this.btMessen.TabIndex = 35;
            this.btMessen.TabStop = false;
            this.btMessen.Text = "Öffnen";
            this.btMessen.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btMessen.Click += new System.EventHandler(this.btEnter_Click);
            // 
            // btLoeschen
            // 
            this.btLoeschen.Active = true;
            this.btLoeschen.BorderCornerSize = 10;
            this.btLoeschen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btLoeschen.Location = new System.Drawing.Point(366, 375);
            this.btLoeschen.Name = "btLoeschen";
            this.btLoeschen.Size = new System.Drawing.Size(125, 125);
            this.btLoeschen.StretchImage = true;
            this.btLoeschen.TabIndex = 36;
            this.btLoeschen.TabStop = false;
            this.btLoeschen.Text = "Löschen";
            this.btLoeschen.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btLoeschen.Click += new System.EventHandler(this.btLoeschen_Click);
            // 
            // btHolzdaten
            // 
            this.btHolzdaten.Active = true;
            this.btHolzdaten.BorderCornerSize = 10;
            this.btHolzdaten.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btHolzdaten.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btHolzdaten.Location = new System.Drawing.Point(534, 375);
            this.btHolzdaten.Name = "btHolzdaten";
            this.btHolzdaten.Size = new System.Drawing.Size(125, 125);
            this.btHolzdaten.StretchImage = true;
            this.btHolzdaten.TabIndex = 37;
            this.btHolzdaten.TabStop = false;
            this.btHolzdaten.Text = "Rundholz";
            this.btHolzdaten.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btHolzdaten.Click += new System.EventHandler(this.btHolzdaten_Click);
            // 
            // btSchichtholz
            // 
            this.btSchichtholz.Active = true;
            this.btSchichtholz.BorderCornerSize = 10;
            this.btSchichtholz.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSchichtholz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btSchichtholz.Location = new System.Drawing.Point(702, 375);
            this.btSchichtholz.Name = "btSchichtholz";
            this.btSchichtholz.Size = new System.Drawing.Size(125, 125);
            this.btSchichtholz.StretchImage = true;
            this.btSchichtholz.TabIndex = 38;
            this.btSchichtholz.TabStop = false;
            this.btSchichtholz.Text = "Schichtholz";
            this.btSchichtholz.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btSchichtholz.Click += new System.EventHandler(this.btSchichtholz_Click);
            // 
            // btMantel
            // 
            this.btMantel.Active = true;
            this.btMantel.BorderCornerSize = 10;
            this.btMantel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btMantel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btMantel.Location = new System.Drawing.Point(870, 375);
            this.btMantel.Name = "btMantel";
            this.btMantel.Size = new System.Drawing.Size(125, 125);
            this.btMantel.StretchImage = true;
            this.btMantel.TabIndex = 39;
            this.btMantel.TabStop = false;
            this.btMantel.Text = "Mantel";
            this.btMantel.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btMantel.Click += new System.EventHandler(this.btMantel_Click);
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
            // FormSelHoehe
            // 
            this.ClientSize = new System.Drawing.Size(1024, 520);
            this.Controls.Add(this.btEnde);
            this.Controls.Add(this.btAnfang);
            this.Controls.Add(this.btMantel);
            this.Controls.Add(this.btSchichtholz);
            this.Controls.Add(this.btHolzdaten);
            this.Controls.Add(this.btLoeschen);
            this.Controls.Add(this.btMessen);
            this.Controls.Add(this.btNeu);
            this.Controls.Add(this.gridFiles);
            this.Controls.Add(this.lbListe);
            this.Name = "FormSelHoehe";
            ((System.ComponentModel.ISupportInitialize)(this.btAnfang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEnde)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
