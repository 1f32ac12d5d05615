namespace Konfiguration
{
    partial class UmrFaktoren
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbWert = new MyTextBox();
            this.cbRinde = new System.Windows.Forms.ComboBox();
            this.tbAHLvon = new MyTextBox();
            this.tbAHLbis = new MyTextBox();
            this.grid = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnHa = new Resco.Controls.SmartGrid.Column();
            this.columnWert = new Resco.Controls.SmartGrid.Column();
            this.columnAHLvon = new Resco.Controls.SmartGrid.Column();
            this.columnAHLbis = new Resco.Controls.SmartGrid.Column();
            this.columnEntr = new Resco.Controls.SmartGrid.Column();
            this.columnLoeschen = new Resco.Controls.SmartGrid.Column();
            this.columnUp = new Resco.Controls.SmartGrid.Column();
            this.columnDown = new Resco.Controls.SmartGrid.Column();
            this.style1 = new Resco.Controls.SmartGrid.Style();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.btLeeren = new System.Windows.Forms.Button();
            this.btNeueSubSorte = new System.Windows.Forms.Button();
            this.btSpeichern = new System.Windows.Forms.Button();
            this.grid.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbWert
            // 
            this.tbWert.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbWert.Location = new System.Drawing.Point(403, 398);
            this.tbWert.MaxLength = 4;
            this.tbWert.Name = "tbWert";
            this.tbWert.Size = new System.Drawing.Size(100, 22);
            this.tbWert.TabIndex = 46;
            this.tbWert.TextChanged += new System.EventHandler(this.tbWert_TextChanged);
            this.tbWert.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbWert_KeyDown);
            // 
            // cbRinde
            // 
            this.cbRinde.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRinde.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbRinde.FormattingEnabled = true;
            this.cbRinde.Location = new System.Drawing.Point(739, 398);
            this.cbRinde.Name = "cbRinde";
            this.cbRinde.Size = new System.Drawing.Size(69, 22);
            this.cbRinde.TabIndex = 44;
            this.cbRinde.SelectedIndexChanged += new System.EventHandler(this.cbGruppe_SelectedIndexChanged);
            this.cbRinde.Enter += new System.EventHandler(this.cbRinde_Enter);
            this.cbRinde.Leave += new System.EventHandler(this.cbRinde_Leave);
            // 
            // tbAHLvon
            // 
            this.tbAHLvon.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbAHLvon.Location = new System.Drawing.Point(403, 398);
            this.tbAHLvon.MaxLength = 5;
            this.tbAHLvon.Name = "tbAHLvon";
            this.tbAHLvon.Size = new System.Drawing.Size(100, 22);
            this.tbAHLvon.TabIndex = 46;
            this.tbAHLvon.TextChanged += new System.EventHandler(this.tbWert_TextChanged);
            this.tbAHLvon.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbWert_KeyDown);
            // 
            // tbAHLbis
            // 
            this.tbAHLbis.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbAHLbis.Location = new System.Drawing.Point(403, 398);
            this.tbAHLbis.MaxLength = 5;
            this.tbAHLbis.Name = "tbAHLbis";
            this.tbAHLbis.Size = new System.Drawing.Size(100, 22);
            this.tbAHLbis.TabIndex = 46;
            this.tbAHLbis.TextChanged += new System.EventHandler(this.tbWert_TextChanged);
            this.tbAHLbis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbWert_KeyDown);
            // 
            // grid
            // 
            this.grid.ActiveColumnIndex = -1;
            this.grid.ActiveRowIndex = -1;
            this.grid.ColumnHeaderHeight = 23;
            this.grid.Columns.Add(this.columnHa);
            this.grid.Columns.Add(this.columnWert);
            this.grid.Columns.Add(this.columnEntr);
            this.grid.Columns.Add(this.columnAHLvon);
            this.grid.Columns.Add(this.columnAHLbis);
            this.grid.Columns.Add(this.columnLoeschen);
            this.grid.Columns.Add(this.columnUp);
            this.grid.Columns.Add(this.columnDown);
            this.grid.Controls.Add(this.tbWert);
            this.grid.Controls.Add(this.cbRinde);
            this.grid.Controls.Add(this.tbAHLvon);
            this.grid.Controls.Add(this.tbAHLbis);
            this.grid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.grid.HeaderFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.grid.Location = new System.Drawing.Point(12, 12);
            this.grid.Name = "grid";
            this.grid.RowHeight = 23;
            this.grid.ScrollWidth = 20;
            this.grid.Size = new System.Drawing.Size(565, 377);
            this.grid.Styles.Add(this.style1);
            this.grid.TabIndex = 16;
            this.grid.BeforeCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_BeforeCustomEdit);
            this.grid.AfterCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_AfterCustomEdit);
            this.grid.Click += new System.EventHandler(this.grid_Click);
            // 
            // columnHa
            // 
            this.columnHa.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnHa.HeaderText = "Nummer";
            this.columnHa.Name = "columnHa";
            this.columnHa.Width = 60;
            // 
            // columnWert
            // 
            this.columnWert.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnWert.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnWert.CellEditCustomControl = this.tbWert;
            this.columnWert.CustomizeCells = true;
            this.columnWert.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnWert.HeaderText = "UmrFakt";
            this.columnWert.Name = "columnWert";
            this.columnWert.Width = 100;
            // 
            // columnAHLvon
            // 
            this.columnAHLvon.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnAHLvon.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnAHLvon.CellEditCustomControl = this.tbAHLvon;
            this.columnAHLvon.CustomizeCells = true;
            this.columnAHLvon.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnAHLvon.HeaderText = "AHL von";
            this.columnAHLvon.Name = "columnAHLvon";
            this.columnAHLvon.Width = 80;
            // 
            // columnAHLbis
            // 
            this.columnAHLbis.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnAHLbis.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnAHLbis.CellEditCustomControl = this.tbAHLbis;
            this.columnAHLbis.CustomizeCells = true;
            this.columnAHLbis.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnAHLbis.HeaderText = "AHL bis";
            this.columnAHLbis.Name = "columnAHLbis";
            this.columnAHLbis.Width = 80;
            // 
            // columnEntr
            // 
            this.columnEntr.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnEntr.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnEntr.CellEditCustomControl = this.cbRinde;
            this.columnEntr.CustomizeCells = true;
            this.columnEntr.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnEntr.HeaderText = "Entrindung";
            this.columnEntr.Name = "columnEntr";
            this.columnEntr.Width = 100;
            // 
            // columnLoeschen
            // 
            this.columnLoeschen.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnLoeschen.AlternatingStyle = "style1";
            this.columnLoeschen.CustomizeCells = true;
            this.columnLoeschen.ImageMember = "0";
            this.columnLoeschen.Name = "columnLoeschen";
            this.columnLoeschen.SelectionStyle = "style1";
            this.columnLoeschen.Style = "style1";
            this.columnLoeschen.Width = 30;
            // 
            // columnUp
            // 
            this.columnUp.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnUp.AlternatingStyle = "style1";
            this.columnUp.CustomizeCells = true;
            this.columnUp.ImageMember = "0";
            this.columnUp.Name = "columnUp";
            this.columnUp.SelectionStyle = "style1";
            this.columnUp.Style = "style1";
            this.columnUp.Width = 30;
            // 
            // columnDown
            // 
            this.columnDown.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnDown.AlternatingStyle = "style1";
            this.columnDown.CustomizeCells = true;
            this.columnDown.ImageMember = "0";
            this.columnDown.Name = "columnDown";
            this.columnDown.SelectionStyle = "style1";
            this.columnDown.Style = "style1";
            this.columnDown.Width = 30;
            // 
            // style1
            // 
            this.style1.BackColor = System.Drawing.Color.DimGray;
            this.style1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.style1.ForeColor = System.Drawing.Color.White;
            this.style1.ImagePosition = Resco.Controls.SmartGrid.ImagePosition.MiddleCenter;
            this.style1.Name = "style1";
            // 
            // btAbbruch
            // 
            this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btAbbruch.Location = new System.Drawing.Point(370, 395);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.Size = new System.Drawing.Size(100, 50);
            this.btAbbruch.TabIndex = 39;
            this.btAbbruch.Text = "Abbruch";
            this.btAbbruch.UseVisualStyleBackColor = true;
            this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
            // 
            // btLeeren
            // 
            this.btLeeren.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btLeeren.Location = new System.Drawing.Point(118, 395);
            this.btLeeren.Name = "btLeeren";
            this.btLeeren.Size = new System.Drawing.Size(100, 50);
            this.btLeeren.TabIndex = 38;
            this.btLeeren.Text = "Alle Löschen";
            this.btLeeren.UseVisualStyleBackColor = true;
            this.btLeeren.Click += new System.EventHandler(this.btLeeren_Click);
            // 
            // btNeueSubSorte
            // 
            this.btNeueSubSorte.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btNeueSubSorte.Location = new System.Drawing.Point(12, 395);
            this.btNeueSubSorte.Name = "btNeueSubSorte";
            this.btNeueSubSorte.Size = new System.Drawing.Size(100, 50);
            this.btNeueSubSorte.TabIndex = 37;
            this.btNeueSubSorte.Text = "Neuer UmrFakt";
            this.btNeueSubSorte.UseVisualStyleBackColor = true;
            this.btNeueSubSorte.Click += new System.EventHandler(this.btNeueSubSorte_Click);
            // 
            // btSpeichern
            // 
            this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSpeichern.Location = new System.Drawing.Point(476, 395);
            this.btSpeichern.Name = "btSpeichern";
            this.btSpeichern.Size = new System.Drawing.Size(100, 50);
            this.btSpeichern.TabIndex = 36;
            this.btSpeichern.Text = "Speichern";
            this.btSpeichern.UseVisualStyleBackColor = true;
            this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
            // 
            // UmrFaktoren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 451);
            this.Controls.Add(this.btAbbruch);
            this.Controls.Add(this.btLeeren);
            this.Controls.Add(this.btNeueSubSorte);
            this.Controls.Add(this.btSpeichern);
            this.Controls.Add(this.grid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "UmrFaktoren";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Umrechnungsfaktoren";
            this.grid.ResumeLayout(false);
            this.grid.PerformLayout();
            this.ResumeLayout(false);
        }

        private MyTextBox tbWert;
        private System.Windows.Forms.ComboBox cbRinde;
        private MyTextBox tbAHLvon;
        private MyTextBox tbAHLbis;
        private Resco.Controls.SmartGrid.SmartGrid grid;
        private Resco.Controls.SmartGrid.Column columnHa;
        private Resco.Controls.SmartGrid.Column columnWert;
        private Resco.Controls.SmartGrid.Column columnEntr;
        private Resco.Controls.SmartGrid.Column columnAHLvon;
        private Resco.Controls.SmartGrid.Column columnAHLbis;
        private Resco.Controls.SmartGrid.Column columnLoeschen;
        private Resco.Controls.SmartGrid.Column columnUp;
        private Resco.Controls.SmartGrid.Column columnDown;
        private Resco.Controls.SmartGrid.Style style1;
        private System.Windows.Forms.Button btAbbruch;
        private System.Windows.Forms.Button btLeeren;
        private System.Windows.Forms.Button btNeueSubSorte;
        private System.Windows.Forms.Button btSpeichern;
    }
}
