namespace Konfiguration
{
	partial class DownloadFilter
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
			this.columnLoeschen = new Resco.Controls.SmartGrid.Column();
			this.columnUp = new Resco.Controls.SmartGrid.Column();
			this.columnDown = new Resco.Controls.SmartGrid.Column();
			this.style1 = new Resco.Controls.SmartGrid.Style();
			this.btLoeschen = new System.Windows.Forms.Button();
			this.btAbbruch = new System.Windows.Forms.Button();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.tbName = new MyTextBox();
			this.lbName = new System.Windows.Forms.Label();
			this.grid.SuspendLayout();
			this.SuspendLayout();
			// 
			// btSpeichern
			// 
			this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.btSpeichern.Location = new System.Drawing.Point(578, 538);
			this.btSpeichern.Name = "btSpeichern";
			this.btSpeichern.Size = new System.Drawing.Size(100, 50);
			this.btSpeichern.TabIndex = 2;
			this.btSpeichern.Text = "Speichern";
			this.btSpeichern.UseVisualStyleBackColor = true;
			this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
			// 
			// btLeeren
			// 
			this.btLeeren.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.btLeeren.Location = new System.Drawing.Point(116, 538);
			this.btLeeren.Name = "btLeeren";
			this.btLeeren.Size = new System.Drawing.Size(100, 50);
			this.btLeeren.TabIndex = 20;
			this.btLeeren.Text = "Alle Löschen";
			this.btLeeren.UseVisualStyleBackColor = true;
			this.btLeeren.Click += new System.EventHandler(this.btLeeren_Click);
			// 
			// btNeuesFeld
			// 
			this.btNeuesFeld.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.btNeuesFeld.Location = new System.Drawing.Point(10, 538);
			this.btNeuesFeld.Name = "btNeuesFeld";
			this.btNeuesFeld.Size = new System.Drawing.Size(100, 50);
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
			this.grid.Columns.Add(this.columnLoeschen);
			this.grid.Columns.Add(this.columnUp);
			this.grid.Columns.Add(this.columnDown);
			this.grid.Controls.Add(this.cbFeldname);
			this.grid.Font = new System.Drawing.Font("Tahoma", 9F);
			this.grid.HeaderFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.grid.Location = new System.Drawing.Point(10, 81);
			this.grid.Name = "grid";
			this.grid.RowHeight = 23;
			this.grid.ScrollWidth = 20;
			this.grid.Size = new System.Drawing.Size(670, 436);
			this.grid.Styles.Add(this.style1);
			this.grid.TabIndex = 0;
			this.grid.BeforeCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_BeforeCustomEdit);
			this.grid.AfterCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_AfterCustomEdit);
			this.grid.Click += new System.EventHandler(this.grid_Click);
			// 
			// columnFeld
			// 
			this.columnFeld.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
			this.columnFeld.HeaderText = "Feld";
			this.columnFeld.Name = "columnFeld";
			this.columnFeld.Width = 70;
			// 
			// columnFeldname
			// 
			this.columnFeldname.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
			this.columnFeldname.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
			this.columnFeldname.CellEditCustomControl = this.cbFeldname;
			this.columnFeldname.CustomizeCells = true;
			this.columnFeldname.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
			this.columnFeldname.HeaderText = "Feldname";
			this.columnFeldname.Name = "columnFeldname";
			this.columnFeldname.Width = 120;
			// 
			// cbFeldname
			// 
			this.cbFeldname.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFeldname.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.cbFeldname.FormattingEnabled = true;
			this.cbFeldname.Location = new System.Drawing.Point(834, 391);
			this.cbFeldname.Name = "cbFeldname";
			this.cbFeldname.Size = new System.Drawing.Size(69, 22);
			this.cbFeldname.TabIndex = 36;
			this.cbFeldname.SelectedIndexChanged += new System.EventHandler(this.cbFeldname_SelectedIndexChanged);
			this.cbFeldname.Enter += new System.EventHandler(this.cbFeldname_Enter);
			this.cbFeldname.Leave += new System.EventHandler(this.cbFeldname_Leave);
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
			// btLoeschen
			// 
			this.btLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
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
			this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.btAbbruch.Location = new System.Drawing.Point(472, 538);
			this.btAbbruch.Name = "btAbbruch";
			this.btAbbruch.Size = new System.Drawing.Size(100, 50);
			this.btAbbruch.TabIndex = 35;
			this.btAbbruch.Text = "Abbruch";
			this.btAbbruch.UseVisualStyleBackColor = true;
			this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.radioButton2.Location = new System.Drawing.Point(135, 12);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(157, 19);
			this.radioButton2.TabIndex = 48;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "Download-Auswahl";
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Checked = true;
			this.radioButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.radioButton1.Location = new System.Drawing.Point(10, 12);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(98, 19);
			this.radioButton1.TabIndex = 47;
			this.radioButton1.Text = "Download-Filter";
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// tbName
			// 
			this.tbName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.tbName.Location = new System.Drawing.Point(98, 42);
			this.tbName.Name = "tbName";
			this.tbName.Size = new System.Drawing.Size(170, 22);
			this.tbName.TabIndex = 41;
			this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
			// 
			// lbName
			// 
			this.lbName.AutoSize = true;
			this.lbName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.lbName.Location = new System.Drawing.Point(6, 45);
			this.lbName.Name = "lbName";
			this.lbName.Size = new System.Drawing.Size(86, 14);
			this.lbName.TabIndex = 40;
			this.lbName.Text = "Masken-Name:";
			// 
			// DownloadFilter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btAbbruch;
			this.ClientSize = new System.Drawing.Size(688, 599);
			this.Controls.Add(this.tbName);
			this.Controls.Add(this.lbName);
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.btAbbruch);
			this.Controls.Add(this.btLeeren);
			this.Controls.Add(this.btNeuesFeld);
			this.Controls.Add(this.btSpeichern);
			this.Controls.Add(this.grid);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "DownloadFilter";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Rundholz - Kopfdaten";
			this.grid.ResumeLayout(false);
			this.grid.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button btSpeichern;
		private System.Windows.Forms.Button btLeeren;
		private System.Windows.Forms.Button btNeuesFeld;
		private Resco.Controls.SmartGrid.SmartGrid grid;
		private Resco.Controls.SmartGrid.Column columnFeld;
		private Resco.Controls.SmartGrid.Column columnFeldname;
		private System.Windows.Forms.ComboBox cbFeldname;
		private Resco.Controls.SmartGrid.Column columnLoeschen;
		private System.Windows.Forms.Button btLoeschen;
		private Resco.Controls.SmartGrid.Style style1;
		private System.Windows.Forms.Button btAbbruch;
		private Resco.Controls.SmartGrid.Column columnUp;
		private Resco.Controls.SmartGrid.Column columnDown;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
		private MyTextBox tbName;
		private System.Windows.Forms.Label lbName;
	}
}
