namespace Rundholz
{
    public partial class FormSelPolter
    {
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbListe = new Sense.MyLabel();
            this.gridFiles = new Sense.MyGrid();
            this.btNeu = new Sense.MyButton();
            this.btOpen = new Sense.MyButton();
            this.btLoeschen = new Sense.MyButton();
            this.btFoto = new Sense.MyButton();
            this.btStammzahl = new Sense.MyButton();
            this.btSumme = new Sense.MyButton();
            this.btKarte = new Sense.MyButton();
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
            // btOpen
            // 
            this.btOpen.Active = true;
            this.btOpen.BorderCornerSize = 10;
            this.btOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOpen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btOpen.Location = new System.Drawing.Point(198, 375);
            this.btOpen.Name = "btOpen";
            this.btOpen.Size = new System.Drawing.Size(125, 125);
            this.btOpen.StretchImage = true;
            this.btOpen.TabIndex = 35;
            this.btOpen.TabStop = false;
            this.btOpen.Text = "Öffnen";
            this.btOpen.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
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
            // btFoto
            // 
            this.btFoto.Active = true;
            this.btFoto.BorderCornerSize = 10;
            this.btFoto.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btFoto.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btFoto.Location = new System.Drawing.Point(534, 375);
            this.btFoto.Name = "btFoto";
            this.btFoto.Size = new System.Drawing.Size(125, 125);
            this.btFoto.StretchImage = true;
            this.btFoto.TabIndex = 37;
            this.btFoto.TabStop = false;
            this.btFoto.Text = "Foto";
            this.btFoto.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btFoto.Click += new System.EventHandler(this.btFoto_Click);
            // 
            // btStammzahl
            // 
            this.btStammzahl.Active = true;
            this.btStammzahl.BorderCornerSize = 10;
            this.btStammzahl.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btStammzahl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btStammzahl.Location = new System.Drawing.Point(702, 375);
            this.btStammzahl.Name = "btStammzahl";
            this.btStammzahl.Size = new System.Drawing.Size(125, 125);
            this.btStammzahl.StretchImage = true;
            this.btStammzahl.TabIndex = 38;
            this.btStammzahl.TabStop = false;
            this.btStammzahl.Text = "Stammzahl";
            this.btStammzahl.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btStammzahl.Click += new System.EventHandler(this.btStammzahlerfassung_Click);
            // 
            // btSumme
            // 
            this.btSumme.Active = true;
            this.btSumme.BorderCornerSize = 10;
            this.btSumme.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSumme.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btSumme.Location = new System.Drawing.Point(870, 375);
            this.btSumme.Name = "btSumme";
            this.btSumme.Size = new System.Drawing.Size(125, 125);
            this.btSumme.StretchImage = true;
            this.btSumme.TabIndex = 39;
            this.btSumme.TabStop = false;
            this.btSumme.Text = "Summe";
            this.btSumme.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btSumme.Click += new System.EventHandler(this.btSumme_Click);
            // 
            // btKarte
            // 
            this.btKarte.Active = true;
            this.btKarte.BorderCornerSize = 10;
            this.btKarte.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btKarte.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btKarte.Location = new System.Drawing.Point(1038, 375);
            this.btKarte.Name = "btKarte";
            this.btKarte.Size = new System.Drawing.Size(125, 125);
            this.btKarte.StretchImage = true;
            this.btKarte.TabIndex = 40;
            this.btKarte.TabStop = false;
            this.btKarte.Text = "Karte";
            this.btKarte.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btKarte.Click += new System.EventHandler(this.btKarte_Click);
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
            // FormSelPolter
            // 
            this.ClientSize = new System.Drawing.Size(1024, 520);
            this.Controls.Add(this.btEnde);
            this.Controls.Add(this.btAnfang);
            this.Controls.Add(this.btKarte);
            this.Controls.Add(this.btSumme);
            this.Controls.Add(this.btStammzahl);
            this.Controls.Add(this.btFoto);
            this.Controls.Add(this.btLoeschen);
            this.Controls.Add(this.btOpen);
            this.Controls.Add(this.btNeu);
            this.Controls.Add(this.gridFiles);
            this.Controls.Add(this.lbListe);
            this.Name = "FormSelPolter";
            ((System.ComponentModel.ISupportInitialize)(this.btAnfang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEnde)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
