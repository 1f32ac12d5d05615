namespace Konfiguration
{
    partial class AusdruckFelder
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
            this.btSpeichern = new System.Windows.Forms.Button();
            this.btLeeren = new System.Windows.Forms.Button();
            this.btNeuesFeld = new System.Windows.Forms.Button();
            this.grid = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnFeld = new Resco.Controls.SmartGrid.Column();
            this.columnFeldname = new Resco.Controls.SmartGrid.Column();
            this.cbFeldname = new System.Windows.Forms.ComboBox();
            this.columnText = new Resco.Controls.SmartGrid.Column();
            this.tbText = new MyTextBox();
            this.columnBreite = new Resco.Controls.SmartGrid.Column();
            this.tbBreite = new System.Windows.Forms.NumericUpDown();
            this.columnAusrichtung = new Resco.Controls.SmartGrid.Column();
            this.cbAusrichtung = new System.Windows.Forms.ComboBox();
            this.columnLoeschen = new Resco.Controls.SmartGrid.Column();
            this.columnUp = new Resco.Controls.SmartGrid.Column();
            this.columnDown = new Resco.Controls.SmartGrid.Column();
            this.style1 = new Resco.Controls.SmartGrid.Style();
            this.btLoeschen = new System.Windows.Forms.Button();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.cbEingabezeile = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btEingabezeileLoeschen = new System.Windows.Forms.Button();
            this.btNeueEingabezeile = new System.Windows.Forms.Button();
            this.grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBreite)).BeginInit();
            this.SuspendLayout();
            // 
            // btSpeichern
            // 
            this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSpeichern.Location = new System.Drawing.Point(432, 488);
            this.btSpeichern.Name = "btSpeichern";
            this.btSpeichern.Size = new System.Drawing.Size(115, 44);
            this.btSpeichern.TabIndex = 2;
            this.btSpeichern.Text = "Speichern";
            this.btSpeichern.UseVisualStyleBackColor = true;
            this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
            // 
            // btLeeren
            // 
            this.btLeeren.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btLeeren.Location = new System.Drawing.Point(133, 488);
            this.btLeeren.Name = "btLeeren";
            this.btLeeren.Size = new System.Drawing.Size(115, 44);
            this.btLeeren.TabIndex = 20;
            this.btLeeren.Text = "Alle Löschen";
            this.btLeeren.UseVisualStyleBackColor = true;
            this.btLeeren.Click += new System.EventHandler(this.btLeeren_Click);
            // 
            // btNeuesFeld
            // 
            this.btNeuesFeld.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btNeuesFeld.Location = new System.Drawing.Point(12, 488);
            this.btNeuesFeld.Name = "btNeuesFeld";
            this.btNeuesFeld.Size = new System.Drawing.Size(115, 44);
            this.btNeuesFeld.TabIndex = 19;
            this.btNeuesFeld.Text = "Neues Feld";
            this.btNeuesFeld.UseVisualStyleBackColor = true;
            this.btNeuesFeld.Click += new System.EventHandler(this.btNeuesFeld_Click);
            // 
            // grid
            // 
            this.grid.ActiveColumnIndex = -1;
            this.grid.ActiveRowIndex = -1;
            this.grid.ColumnHeaderHeight = 23;
            this.grid.Columns.Add(this.columnFeld);
            this.grid.Columns.Add(this.columnFeldname);
            this.grid.Columns.Add(this.columnText);
            this.grid.Columns.Add(this.columnBreite);
            this.grid.Columns.Add(this.columnAusrichtung);
            this.grid.Columns.Add(this.columnLoeschen);
            this.grid.Columns.Add(this.columnUp);
            this.grid.Columns.Add(this.columnDown);
            this.grid.Controls.Add(this.tbBreite);
            this.grid.Controls.Add(this.cbFeldname);
            this.grid.Controls.Add(this.tbText);
            this.grid.Controls.Add(this.cbAusrichtung);
            this.grid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.grid.HeaderFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.grid.Location = new System.Drawing.Point(12, 102);
            this.grid.Name = "grid";
            this.grid.RowHeight = 23;
            this.grid.ScrollWidth = 20;
            this.grid.Size = new System.Drawing.Size(535, 360);
            this.grid.Styles.Add(this.style1);
            this.grid.TabIndex = 0;
            this.grid.BeforeCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_BeforeCustomEdit);
            this.grid.AfterCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_AfterCustomEdit);
            this.grid.Click += new System.EventHandler(this.grid_Click);
            // 
            // columnFeld
            // 
            this.columnFeld.Alignment = Resco.Controls.SmartGrid.Alignment.BottomLeft;
            this.columnFeld.HeaderText = "Feld";
            this.columnFeld.Name = "columnFeld";
            this.columnFeld.Width = 70;
            // 
            // columnFeldname
            // 
            this.columnFeldname.Alignment = Resco.Controls.SmartGrid.Alignment.BottomLeft;
            this.columnFeldname.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnFeldname.CellEditCustomControl = this.cbFeldname;
            this.columnFeldname.CustomizeCells = true;
            this.columnFeldname.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnFeldname.HeaderText = "Feldname";
            this.columnFeldname.Name = "columnFeldname";
            this.columnFeldname.Width = 90;
            // 
            // cbFeldname
            // 
            this.cbFeldname.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFeldname.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbFeldname.FormattingEnabled = true;
            this.cbFeldname.Location = new System.Drawing.Point(834, 391);
            this.cbFeldname.Name = "cbFeldname";
            this.cbFeldname.Size = new System.Drawing.Size(69, 22);
            this.cbFeldname.TabIndex = 36;
            this.cbFeldname.SelectedIndexChanged += new System.EventHandler(this.cbFeldname_SelectedIndexChanged);
            this.cbFeldname.Enter += new System.EventHandler(this.cbFeldname_Enter);
            this.cbFeldname.Leave += new System.EventHandler(this.cbFeldname_Leave);
            // 
            // columnText
            // 
            this.columnText.Alignment = Resco.Controls.SmartGrid.Alignment.BottomLeft;
            this.columnText.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnText.CellEditCustomControl = this.tbText;
            this.columnText.CustomizeCells = true;
            this.columnText.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnText.HeaderText = "Text";
            this.columnText.Name = "columnText";
            this.columnText.Width = 100;
            // 
            // tbText
            // 
            this.tbText.Location = new System.Drawing.Point(821, 391);
            this.tbText.Name = "tbText";
            this.tbText.Size = new System.Drawing.Size(51, 20);
            this.tbText.TabIndex = 36;
            this.tbText.TextChanged += new System.EventHandler(this.tbText_TextChanged);
            this.tbText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbBreite_KeyDown);
            // 
            // columnBreite
            // 
            this.columnBreite.Alignment = Resco.Controls.SmartGrid.Alignment.BottomLeft;
            this.columnBreite.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnBreite.CellEditCustomControl = this.tbBreite;
            this.columnBreite.CustomizeCells = true;
            this.columnBreite.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnBreite.HeaderText = "Breite";
            this.columnBreite.Name = "columnBreite";
            this.columnBreite.Width = 60;
            // 
            // tbBreite
            // 
            this.tbBreite.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbBreite.Location = new System.Drawing.Point(830, 391);
            this.tbBreite.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.tbBreite.Name = "tbBreite";
            this.tbBreite.Size = new System.Drawing.Size(51, 22);
            this.tbBreite.TabIndex = 36;
            this.tbBreite.InterceptArrowKeys = false;
            this.tbBreite.ValueChanged += new System.EventHandler(this.tbBreite_ValueChanged);
            this.tbBreite.Enter += new System.EventHandler(this.tbBreite_Enter);
            this.tbBreite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbBreite_KeyDown);
            this.tbBreite.Leave += new System.EventHandler(this.tbBreite_Leave);
            // 
            // columnAusrichtung
            // 
            this.columnAusrichtung.Alignment = Resco.Controls.SmartGrid.Alignment.BottomLeft;
            this.columnAusrichtung.CellEdit = Resco.Controls.SmartGrid.CellEditType.CustomControl;
            this.columnAusrichtung.CellEditCustomControl = this.cbAusrichtung;
            this.columnAusrichtung.CustomizeCells = true;
            this.columnAusrichtung.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnAusrichtung.HeaderText = "Ausrichtung";
            this.columnAusrichtung.Name = "columnAusrichtung";
            this.columnAusrichtung.Width = 80;
            // 
            // cbAusrichtung
            // 
            this.cbAusrichtung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAusrichtung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbAusrichtung.FormattingEnabled = true;
            this.cbAusrichtung.Location = new System.Drawing.Point(100, 390);
            this.cbAusrichtung.Name = "cbAusrichtung";
            this.cbAusrichtung.Size = new System.Drawing.Size(121, 22);
            this.cbAusrichtung.TabIndex = 36;
            this.cbAusrichtung.SelectedIndexChanged += new System.EventHandler(this.cbFeldname_SelectedIndexChanged);
            this.cbAusrichtung.Enter += new System.EventHandler(this.cbAusrichtung_Enter);
            this.cbAusrichtung.Leave += new System.EventHandler(this.cbAusrichtung_Leave);
            // 
            // columnLoeschen
            // 
            this.columnLoeschen.Alignment = Resco.Controls.SmartGrid.Alignment.BottomLeft;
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
            this.columnUp.Alignment = Resco.Controls.SmartGrid.Alignment.BottomLeft;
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
            this.columnDown.Alignment = Resco.Controls.SmartGrid.Alignment.BottomLeft;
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
            // btLoeschen
            // 
            this.btLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btLoeschen.Location = new System.Drawing.Point(1071, 431);
            this.btLoeschen.Name = "btLoeschen";
            this.btLoeschen.Size = new System.Drawing.Size(37, 28);
            this.btLoeschen.TabIndex = 29;
            this.btLoeschen.Text = "X";
            this.btLoeschen.UseVisualStyleBackColor = true;
            // 
            // btAbbruch
            // 
            this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btAbbruch.Location = new System.Drawing.Point(311, 488);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.Size = new System.Drawing.Size(115, 44);
            this.btAbbruch.TabIndex = 35;
            this.btAbbruch.Text = "Abbruch";
            this.btAbbruch.UseVisualStyleBackColor = true;
            this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
            // 
            // cbEingabezeile
            // 
            this.cbEingabezeile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEingabezeile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbEingabezeile.FormattingEnabled = true;
            this.cbEingabezeile.Location = new System.Drawing.Point(54, 15);
            this.cbEingabezeile.Name = "cbEingabezeile";
            this.cbEingabezeile.Size = new System.Drawing.Size(69, 22);
            this.cbEingabezeile.TabIndex = 37;
            this.cbEingabezeile.SelectedIndexChanged += new System.EventHandler(this.cbEingabezeile_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 14);
            this.label1.TabIndex = 36;
            this.label1.Text = "Zeile:";
            // 
            // btEingabezeileLoeschen
            // 
            this.btEingabezeileLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btEingabezeileLoeschen.Location = new System.Drawing.Point(134, 6);
            this.btEingabezeileLoeschen.Name = "btEingabezeileLoeschen";
            this.btEingabezeileLoeschen.Size = new System.Drawing.Size(96, 38);
            this.btEingabezeileLoeschen.TabIndex = 39;
            this.btEingabezeileLoeschen.Text = "Zeile löschen";
            this.btEingabezeileLoeschen.UseVisualStyleBackColor = true;
            this.btEingabezeileLoeschen.Click += new System.EventHandler(this.btEingabezeileLoeschen_Click);
            // 
            // btNeueEingabezeile
            // 
            this.btNeueEingabezeile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btNeueEingabezeile.Location = new System.Drawing.Point(236, 6);
            this.btNeueEingabezeile.Name = "btNeueEingabezeile";
            this.btNeueEingabezeile.Size = new System.Drawing.Size(94, 38);
            this.btNeueEingabezeile.TabIndex = 38;
            this.btNeueEingabezeile.Text = "Neue Zeile";
            this.btNeueEingabezeile.UseVisualStyleBackColor = true;
            this.btNeueEingabezeile.Click += new System.EventHandler(this.btNeueEingabezeile_Click);
            // 
            // AusdruckFelder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAbbruch;
            this.ClientSize = new System.Drawing.Size(559, 544);
            this.Controls.Add(this.btEingabezeileLoeschen);
            this.Controls.Add(this.btNeueEingabezeile);
            this.Controls.Add(this.cbEingabezeile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btAbbruch);
            this.Controls.Add(this.btLeeren);
            this.Controls.Add(this.btNeuesFeld);
            this.Controls.Add(this.btSpeichern);
            this.Controls.Add(this.grid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "AusdruckFelder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Rundholz - Eingabefelder";
            this.grid.ResumeLayout(false);
            this.grid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBreite)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btSpeichern;
        private System.Windows.Forms.Button btLeeren;
        private System.Windows.Forms.Button btNeuesFeld;
        private Resco.Controls.SmartGrid.SmartGrid grid;
        private Resco.Controls.SmartGrid.Column columnFeld;
        private Resco.Controls.SmartGrid.Column columnFeldname;
        private Resco.Controls.SmartGrid.Column columnText;
        private Resco.Controls.SmartGrid.Column columnBreite;
        private System.Windows.Forms.ComboBox cbFeldname;
        private MyTextBox tbText;
        private System.Windows.Forms.NumericUpDown tbBreite;
        private Resco.Controls.SmartGrid.Column columnLoeschen;
        private System.Windows.Forms.Button btLoeschen;
        private Resco.Controls.SmartGrid.Style style1;
        private System.Windows.Forms.Button btAbbruch;
        private Resco.Controls.SmartGrid.Column columnUp;
        private Resco.Controls.SmartGrid.Column columnDown;
        private Resco.Controls.SmartGrid.Column columnAusrichtung;
        private System.Windows.Forms.ComboBox cbAusrichtung;
        private System.Windows.Forms.ComboBox cbEingabezeile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btEingabezeileLoeschen;
        private System.Windows.Forms.Button btNeueEingabezeile;
    }
}
