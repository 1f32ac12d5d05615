namespace Konfiguration
{
	partial class Hintergrund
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

		#region Vom Windows Form-Designer generierter Code

		private void InitializeComponent()
		{
			this.cbHintergrundfarbe = new System.Windows.Forms.ComboBox();
			this.lbHintergrundfarbe = new System.Windows.Forms.Label();
			this.btSpeichern = new System.Windows.Forms.Button();
			this.btAbbruch = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cbSelectionBack = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbSelectionFront = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cbKartenreiter = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.tbLangtext = new MyTextBox();
			this.grid = new Resco.Controls.SmartGrid.SmartGrid();
			this.columnStandard = new Resco.Controls.SmartGrid.Column();
			this.columnNeu = new Resco.Controls.SmartGrid.Column();
			this.cbHintergrundfarbe2 = new System.Windows.Forms.ComboBox();
			this.style1 = new Resco.Controls.SmartGrid.Style();
			this.SuspendLayout();
			// 
			// cbHintergrundfarbe
			// 
			this.cbHintergrundfarbe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cbHintergrundfarbe.FormattingEnabled = true;
			this.cbHintergrundfarbe.Location = new System.Drawing.Point(133, 24);
			this.cbHintergrundfarbe.Name = "cbHintergrundfarbe";
			this.cbHintergrundfarbe.Size = new System.Drawing.Size(121, 22);
			this.cbHintergrundfarbe.TabIndex = 16;
			this.cbHintergrundfarbe.SelectedIndexChanged += new System.EventHandler(this.cbHintergrundfarbe_SelectedIndexChanged);
			// 
			// lbHintergrundfarbe
			// 
			this.lbHintergrundfarbe.AutoSize = true;
			this.lbHintergrundfarbe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbHintergrundfarbe.Location = new System.Drawing.Point(23, 27);
			this.lbHintergrundfarbe.Name = "lbHintergrundfarbe";
			this.lbHintergrundfarbe.Size = new System.Drawing.Size(104, 14);
			this.lbHintergrundfarbe.TabIndex = 15;
			this.lbHintergrundfarbe.Text = "Hintergrundfarbe:";
			// 
			// btSpeichern
			// 
			this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btSpeichern.Location = new System.Drawing.Point(574, 483);
			this.btSpeichern.Name = "btSpeichern";
			this.btSpeichern.Size = new System.Drawing.Size(115, 44);
			this.btSpeichern.TabIndex = 17;
			this.btSpeichern.Text = "Speichern";
			this.btSpeichern.UseVisualStyleBackColor = true;
			this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
			// 
			// btAbbruch
			// 
			this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btAbbruch.Location = new System.Drawing.Point(441, 483);
			this.btAbbruch.Name = "btAbbruch";
			this.btAbbruch.Size = new System.Drawing.Size(115, 44);
			this.btAbbruch.TabIndex = 18;
			this.btAbbruch.Text = "Abbruch";
			this.btAbbruch.UseVisualStyleBackColor = true;
			this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cbSelectionBack);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.cbSelectionFront);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox1.Location = new System.Drawing.Point(18, 71);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(248, 105);
			this.groupBox1.TabIndex = 19;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Feldmarkierung";
			// 
			// cbSelectionBack
			// 
			this.cbSelectionBack.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cbSelectionBack.FormattingEnabled = true;
			this.cbSelectionBack.Location = new System.Drawing.Point(115, 49);
			this.cbSelectionBack.Name = "cbSelectionBack";
			this.cbSelectionBack.Size = new System.Drawing.Size(121, 22);
			this.cbSelectionBack.TabIndex = 20;
			this.cbSelectionBack.SelectedIndexChanged += new System.EventHandler(this.cbHintergrundfarbe_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label2.Location = new System.Drawing.Point(5, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(104, 14);
			this.label2.TabIndex = 19;
			this.label2.Text = "Hintergrundfarbe:";
			// 
			// cbSelectionFront
			// 
			this.cbSelectionFront.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cbSelectionFront.FormattingEnabled = true;
			this.cbSelectionFront.Location = new System.Drawing.Point(115, 21);
			this.cbSelectionFront.Name = "cbSelectionFront";
			this.cbSelectionFront.Size = new System.Drawing.Size(121, 22);
			this.cbSelectionFront.TabIndex = 18;
			this.cbSelectionFront.SelectedIndexChanged += new System.EventHandler(this.cbHintergrundfarbe_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new System.Drawing.Point(5, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(74, 14);
			this.label1.TabIndex = 17;
			this.label1.Text = "Schriftfarbe:";
			// 
			// cbKartenreiter
			// 
			this.cbKartenreiter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cbKartenreiter.FormattingEnabled = true;
			this.cbKartenreiter.Location = new System.Drawing.Point(133, 192);
			this.cbKartenreiter.Name = "cbReiterfarbe";
			this.cbKartenreiter.Size = new System.Drawing.Size(121, 22);
			this.cbKartenreiter.TabIndex = 21;
			this.cbKartenreiter.SelectedIndexChanged += new System.EventHandler(this.cbHintergrundfarbe_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label3.Location = new System.Drawing.Point(23, 195);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(76, 14);
			this.label3.TabIndex = 20;
			this.label3.Text = "Kartenreiter:";
			// 
			// tbLangtext
			// 
			this.tbLangtext.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.tbLangtext.Location = new System.Drawing.Point(403, 398);
			this.tbLangtext.Name = "tbLangtext";
			this.tbLangtext.Size = new System.Drawing.Size(100, 22);
			this.tbLangtext.TabIndex = 46;
			this.tbLangtext.TextChanged += new System.EventHandler(this.tbKurztext_TextChanged);
			this.tbLangtext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbKurztext_KeyDown);
			// 
			// grid
			// 
			this.grid.ActiveColumnIndex = -1;
			this.grid.ActiveRowIndex = -1;
			this.grid.ColumnHeaderHeight = 23;
			this.grid.Columns.Add(this.columnStandard);
			this.grid.Columns.Add(this.columnNeu);
			this.grid.Controls.Add(this.tbLangtext);
			this.grid.Controls.Add(this.cbHintergrundfarbe2);
			this.grid.Font = new System.Drawing.Font("Tahoma", 9F);
			this.grid.HeaderFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.grid.Location = new System.Drawing.Point(300, 12);
			this.grid.Name = "grid";
			this.grid.RowHeight = 23;
			this.grid.ScrollWidth = 20;
			this.grid.Size = new System.Drawing.Size(400, 450);
			this.grid.Styles.Add(this.style1);
			this.grid.TabIndex = 15;
			this.grid.BeforeCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_BeforeCustomEdit);
			this.grid.AfterCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_AfterCustomEdit);
			// 
			// columnStandard
			// 
			this.columnStandard.Alignment = ((Resco.Controls.SmartGrid.Alignment)(2));
			this.columnStandard.CustomizeCells = true;
			this.columnStandard.HeaderText = "Button";
			this.columnStandard.Name = "columnStandard";
			this.columnStandard.Width = 180;
			// 
			// columnNeu
			// 
			this.columnNeu.Alignment = ((Resco.Controls.SmartGrid.Alignment)(2));
			this.columnNeu.CellEdit = ((Resco.Controls.SmartGrid.CellEditType)(3));
			this.columnNeu.CellEditCustomControl = this.cbHintergrundfarbe2;
			this.columnNeu.CustomizeCells = true;
			this.columnNeu.EditMode = ((Resco.Controls.SmartGrid.EditMode)(2));
			this.columnNeu.HeaderText = "Farbe";
			this.columnNeu.Name = "columnNeu";
			this.columnNeu.Width = 180;
			// 
			// cbHintergrundfarbe2
			// 
			this.cbHintergrundfarbe2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cbHintergrundfarbe2.FormattingEnabled = true;
			this.cbHintergrundfarbe2.Location = new System.Drawing.Point(830, 441);
			this.cbHintergrundfarbe2.Name = "cbHintergrundfarbe2";
			this.cbHintergrundfarbe2.Size = new System.Drawing.Size(75, 22);
			this.cbHintergrundfarbe2.TabIndex = 38;
			this.cbHintergrundfarbe2.SelectedIndexChanged += new System.EventHandler(this.cbHintergrundfarbe_SelectedIndexChanged);
			this.cbHintergrundfarbe2.Enter += new System.EventHandler(this.cbHintergrundfarbe2_Enter);
			this.cbHintergrundfarbe2.Leave += new System.EventHandler(this.cbHintergrundfarbe2_Leave);
			// 
			// style1
			// 
			this.style1.BackColor = System.Drawing.Color.DimGray;
			this.style1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.style1.ForeColor = System.Drawing.Color.White;
			this.style1.ImagePosition = ((Resco.Controls.SmartGrid.ImagePosition)(4));
			this.style1.Name = "style1";
			// 
			// Hintergrund
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.CancelButton = this.btAbbruch;
			this.ClientSize = new System.Drawing.Size(720, 539);
			this.Controls.Add(this.cbKartenreiter);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btAbbruch);
			this.Controls.Add(this.btSpeichern);
			this.Controls.Add(this.cbHintergrundfarbe);
			this.Controls.Add(this.lbHintergrundfarbe);
			this.Controls.Add(this.grid);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "Hintergrund";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Allgemein - Farben";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ComboBox cbHintergrundfarbe;
		private System.Windows.Forms.Label lbHintergrundfarbe;
		private System.Windows.Forms.Button btSpeichern;
		private System.Windows.Forms.Button btAbbruch;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cbSelectionBack;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbSelectionFront;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbKartenreiter;
		private System.Windows.Forms.Label label3;
		private MyTextBox tbLangtext;
		private Resco.Controls.SmartGrid.SmartGrid grid;
		private Resco.Controls.SmartGrid.Column columnNeu;
		private Resco.Controls.SmartGrid.Column columnStandard;
		private Resco.Controls.SmartGrid.Style style1;
		private System.Windows.Forms.ComboBox cbHintergrundfarbe2;
	}
}
