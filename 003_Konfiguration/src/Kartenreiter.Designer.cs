
namespace Konfiguration
{
    partial class Kartenreiter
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btSpeichern = new System.Windows.Forms.Button();
            this.btLeeren = new System.Windows.Forms.Button();
            this.btNeueTaste = new System.Windows.Forms.Button();
            this.grid = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnTaste = new Resco.Controls.SmartGrid.Column();
            this.columnPosition = new Resco.Controls.SmartGrid.Column();
            this.tbPosition = new System.Windows.Forms.NumericUpDown();
            this.columnBreite = new Resco.Controls.SmartGrid.Column();
            this.tbBreite = new System.Windows.Forms.NumericUpDown();
            this.columnFunktion = new Resco.Controls.SmartGrid.Column();
            this.cbFunktion = new System.Windows.Forms.ComboBox();
            this.columnText = new Resco.Controls.SmartGrid.Column();
            this.tbText = new MyTextBox();
            this.columnLoeschen = new Resco.Controls.SmartGrid.Column();
            this.columnUp = new Resco.Controls.SmartGrid.Column();
            this.columnDown = new Resco.Controls.SmartGrid.Column();
            this.style1 = new Resco.Controls.SmartGrid.Style();
            this.btLoeschen = new System.Windows.Forms.Button();
            this.cbTab = new System.Windows.Forms.ComboBox();
            this.lbTab = new System.Windows.Forms.Label();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.lbTabText = new System.Windows.Forms.Label();
            this.tbTabText = new MyTextBox();
            this.btTabLoeschen = new System.Windows.Forms.Button();
            this.btNeuerTab = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.tbTabBreite = new System.Windows.Forms.NumericUpDown();
            this.lbTabBreite = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBreite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTabBreite)).BeginInit();
            this.SuspendLayout();
            // 
            // btSpeichern
            // 
            this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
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
            this.btLeeren.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btLeeren.Location = new System.Drawing.Point(116, 538);
            this.btLeeren.Name = "btLeeren";
            this.btLeeren.Size = new System.Drawing.Size(100, 50);
            this.btLeeren.TabIndex = 20;
            this.btLeeren.Text = "Alle Löschen";
            this.btLeeren.UseVisualStyleBackColor = true;
            this.btLeeren.Click += new System.EventHandler(this.btLeeren_Click);
            // 
            // btNeueTaste
            // 
            this.btNeueTaste.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btNeueTaste.Location = new System.Drawing.Point(11, 538);
            this.btNeueTaste.Name = "btNeueTaste";
            this.btNeueTaste.Size = new System.Drawing.Size(100, 50);
            this.btNeueTaste.TabIndex = 19;
            this.btNeueTaste.Text = "Neue Taste";
            this.btNeueTaste.UseVisualStyleBackColor = true;
            this.btNeueTaste.Click += new System.EventHandler(this.btNeueTaste_Click);
            // 
            // grid
            // 
            this.grid.ActiveColumnIndex = -1;
            this.grid.ActiveRowIndex = -1;
            this.grid.ColumnHeaderHeight = 23;
            this.grid.Columns.Add(this.columnTaste);
            this.grid.Columns.Add(this.columnPosition);
            this.grid.Columns.Add(this.columnBreite);
            this.grid.Columns.Add(this.columnFunktion);
            this.grid.Columns.Add(this.columnText);
            this.grid.Columns.Add(this.columnLoeschen);
            this.grid.Columns.Add(this.columnUp);
            this.grid.Columns.Add(this.columnDown);
            this.grid.Controls.Add(this.tbPosition);
            this.grid.Controls.Add(this.tbBreite);
            this.grid.Controls.Add(this.cbFunktion);
            this.grid.Controls.Add(this.tbText);
            this.grid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.grid.HeaderFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.grid.Location = new System.Drawing.Point(10, 81);
            this.grid.Name = "grid";
            this.grid.RowHeight = 23;
            this.grid.ScrollWidth = 20;
            this.grid.Size = new System.Drawing.Size(666, 419);
            this.grid.Styles.Add(this.style1);
            this.grid.TabIndex = 0;
            this.grid.BeforeCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_BeforeCustomEdit);
            this.grid.AfterCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_AfterCustomEdit);
            this.grid.Click += new System.EventHandler(this.grid_Click);
            // 
            // columnTaste
            // 
            this.columnTaste.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnTaste.HeaderText = "Taste";
            this.columnTaste.Name = "columnTaste";
            this.columnTaste.Width = 70;
            // 
            // columnPosition
            // 
            this.columnPosition.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnPosition.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnPosition.CellEditCustomControl = this.tbPosition;
            this.columnPosition.CustomizeCells = true;
            this.columnPosition.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnPosition.HeaderText = "Position";
            this.columnPosition.Name = "columnPosition";
            this.columnPosition.Width = 90;
            // 
            // tbPosition
            // 
            this.tbPosition.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbPosition.Location = new System.Drawing.Point(908, 392);
            this.tbPosition.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.tbPosition.Name = "tbPosition";
            this.tbPosition.Size = new System.Drawing.Size(51, 22);
            this.tbPosition.TabIndex = 39;
            this.tbPosition.InterceptArrowKeys = false;
            this.tbPosition.ValueChanged += new System.EventHandler(this.tbPosition_ValueChanged);
            this.tbPosition.Enter += new System.EventHandler(this.tbPosition_Enter);
            this.tbPosition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPosition_KeyDown);
            this.tbPosition.Leave += new System.EventHandler(this.tbPosition_Leave);
            // 
            // columnBreite
            // 
            this.columnBreite.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnBreite.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnBreite.CellEditCustomControl = this.tbBreite;
            this.columnBreite.CustomizeCells = true;
            this.columnBreite.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnBreite.HeaderText = "Breite";
            this.columnBreite.Name = "columnBreite";
            this.columnBreite.Width = 90;
            // 
            // tbBreite
            // 
            this.tbBreite.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbBreite.Location = new System.Drawing.Point(830, 391);
            this.tbBreite.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.tbBreite.Name = "tbBreite";
            this.tbBreite.Size = new System.Drawing.Size(51, 22);
            this.tbBreite.TabIndex = 36;
            this.tbBreite.InterceptArrowKeys = false;
            this.tbBreite.ValueChanged += new System.EventHandler(this.tbBreite_ValueChanged);
            this.tbBreite.Enter += new System.EventHandler(this.tbBreite_Enter);
            this.tbBreite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbBreite_KeyDown);
            this.tbBreite.Leave += new System.EventHandler(this.tbBreite_Leave);
            // 
            // columnFunktion
            // 
            this.columnFunktion.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnFunktion.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnFunktion.CellEditCustomControl = this.cbFunktion;
            this.columnFunktion.CustomizeCells = true;
            this.columnFunktion.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnFunktion.HeaderText = "Funktion";
            this.columnFunktion.Name = "columnFunktion";
            this.columnFunktion.Width = 130;
            // 
            // cbFunktion
            // 
            this.cbFunktion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFunktion.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbFunktion.FormattingEnabled = true;
            this.cbFunktion.Location = new System.Drawing.Point(834, 391);
            this.cbFunktion.Name = "cbFunktion";
            this.cbFunktion.Size = new System.Drawing.Size(69, 22);
            this.cbFunktion.TabIndex = 36;
            this.cbFunktion.SelectedIndexChanged += new System.EventHandler(this.cbFunktion_SelectedIndexChanged);
            this.cbFunktion.Enter += new System.EventHandler(this.cbFunktion_Enter);
            this.cbFunktion.Leave += new System.EventHandler(this.cbFunktion_Leave);
            // 
            // columnText
            // 
            this.columnText.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
            this.columnText.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnText.CellEditCustomControl = this.tbText;
            this.columnText.CustomizeCells = true;
            this.columnText.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnText.HeaderText = "Text";
            this.columnText.Name = "columnText";
            this.columnText.Width = 110;
            // 
            // tbText
            // 
            this.tbText.Location = new System.Drawing.Point(821, 391);
            this.tbText.Name = "tbText";
            this.tbText.Size = new System.Drawing.Size(51, 20);
            this.tbText.TabIndex = 36;
            this.tbText.TextChanged += new System.EventHandler(this.tbText_TextChanged);
            this.tbText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbText_KeyDown);
            this.tbText.Leave += new System.EventHandler(this.tbText_Leave);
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
            this.btLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btLoeschen.Location = new System.Drawing.Point(1071, 431);
            this.btLoeschen.Name = "btLoeschen";
            this.btLoeschen.Size = new System.Drawing.Size(37, 28);
            this.btLoeschen.TabIndex = 29;
            this.btLoeschen.Text = "X";
            this.btLoeschen.UseVisualStyleBackColor = true;
            // 
            // cbTab
            // 
            this.cbTab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbTab.FormattingEnabled = true;
            this.cbTab.Location = new System.Drawing.Point(50, 40);
            this.cbTab.Name = "cbTab";
            this.cbTab.Size = new System.Drawing.Size(109, 22);
            this.cbTab.TabIndex = 30;
            this.cbTab.SelectedIndexChanged += new System.EventHandler(this.cbTab_SelectedIndexChanged);
            // 
            // lbTab
            // 
            this.lbTab.AutoSize = true;
            this.lbTab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbTab.Location = new System.Drawing.Point(12, 44);
            this.lbTab.Name = "lbTab";
            this.lbTab.Size = new System.Drawing.Size(32, 14);
            this.lbTab.TabIndex = 29;
            this.lbTab.Text = "Tab:";
            // 
            // btAbbruch
            // 
            this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btAbbruch.Location = new System.Drawing.Point(472, 538);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.Size = new System.Drawing.Size(100, 50);
            this.btAbbruch.TabIndex = 35;
            this.btAbbruch.Text = "Abbruch";
            this.btAbbruch.UseVisualStyleBackColor = true;
            this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
            // 
            // lbTabText
            // 
            this.lbTabText.AutoSize = true;
            this.lbTabText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbTabText.Location = new System.Drawing.Point(303, 43);
            this.lbTabText.Name = "lbTabText";
            this.lbTabText.Size = new System.Drawing.Size(37, 14);
            this.lbTabText.TabIndex = 38;
            this.lbTabText.Text = "Text:";
            // 
            // tbTabText
            // 
            this.tbTabText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbTabText.Location = new System.Drawing.Point(346, 41);
            this.tbTabText.Name = "tbTabText";
            this.tbTabText.Size = new System.Drawing.Size(118, 22);
            this.tbTabText.TabIndex = 39;
            this.tbTabText.TextChanged += new System.EventHandler(this.tbTabText_TextChanged);
            // 
            // btTabLoeschen
            // 
            this.btTabLoeschen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btTabLoeschen.Location = new System.Drawing.Point(472, 26);
            this.btTabLoeschen.Name = "btTabLoeschen";
            this.btTabLoeschen.Size = new System.Drawing.Size(100, 50);
            this.btTabLoeschen.TabIndex = 43;
            this.btTabLoeschen.Text = "Tab löschen";
            this.btTabLoeschen.UseVisualStyleBackColor = true;
            this.btTabLoeschen.Click += new System.EventHandler(this.btTabLoeschen_Click);
            // 
            // btNeuerTab
            // 
            this.btNeuerTab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btNeuerTab.Location = new System.Drawing.Point(578, 26);
            this.btNeuerTab.Name = "btNeuerTab";
            this.btNeuerTab.Size = new System.Drawing.Size(100, 50);
            this.btNeuerTab.TabIndex = 42;
            this.btNeuerTab.Text = "Neuer Tab";
            this.btNeuerTab.UseVisualStyleBackColor = true;
            this.btNeuerTab.Click += new System.EventHandler(this.btNeuerTab_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(277, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 14);
            this.label5.TabIndex = 46;
            this.label5.Text = "‰";
            // 
            // tbTabBreite
            // 
            this.tbTabBreite.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbTabBreite.Location = new System.Drawing.Point(217, 40);
            this.tbTabBreite.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.tbTabBreite.Name = "tbTabBreite";
            this.tbTabBreite.Size = new System.Drawing.Size(54, 22);
            this.tbTabBreite.TabIndex = 45;
            this.tbTabBreite.ValueChanged += new System.EventHandler(this.tbTabBreite_ValueChanged);
            // 
            // lbTabBreite
            // 
            this.lbTabBreite.AutoSize = true;
            this.lbTabBreite.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbTabBreite.Location = new System.Drawing.Point(168, 43);
            this.lbTabBreite.Name = "lbTabBreite";
            this.lbTabBreite.Size = new System.Drawing.Size(43, 14);
            this.lbTabBreite.TabIndex = 44;
            this.lbTabBreite.Text = "Breite:";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButton2.Location = new System.Drawing.Point(85, 12);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(57, 19);
            this.radioButton2.TabIndex = 48;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Menü";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButton1.Location = new System.Drawing.Point(10, 12);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(48, 19);
            this.radioButton1.TabIndex = 47;
            this.radioButton1.Text = "Grid";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButton3.Location = new System.Drawing.Point(224, 12);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(130, 19);
            this.radioButton3.TabIndex = 49;
            this.radioButton3.Text = "Menü WO-Auswahl";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // Kartenreiter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAbbruch;
            this.ClientSize = new System.Drawing.Size(688, 599);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbTabBreite);
            this.Controls.Add(this.lbTabBreite);
            this.Controls.Add(this.btTabLoeschen);
            this.Controls.Add(this.btNeuerTab);
            this.Controls.Add(this.tbTabText);
            this.Controls.Add(this.lbTabText);
            this.Controls.Add(this.btAbbruch);
            this.Controls.Add(this.cbTab);
            this.Controls.Add(this.lbTab);
            this.Controls.Add(this.btLeeren);
            this.Controls.Add(this.btNeueTaste);
            this.Controls.Add(this.btSpeichern);
            this.Controls.Add(this.grid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Kartenreiter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Rundholz - Kartenreiter";
            this.grid.ResumeLayout(false);
            this.grid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBreite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTabBreite)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btSpeichern;
        private System.Windows.Forms.Button btLeeren;
        private System.Windows.Forms.Button btNeueTaste;
        private Resco.Controls.SmartGrid.SmartGrid grid;
        private Resco.Controls.SmartGrid.Column columnTaste;
        private Resco.Controls.SmartGrid.Column columnFunktion;
        private Resco.Controls.SmartGrid.Column columnText;
        private Resco.Controls.SmartGrid.Column columnBreite;
        private System.Windows.Forms.ComboBox cbFunktion;
        private MyTextBox tbText;
        private System.Windows.Forms.NumericUpDown tbBreite;
        private Resco.Controls.SmartGrid.Column columnPosition;
        private System.Windows.Forms.NumericUpDown tbPosition;
        private Resco.Controls.SmartGrid.Column columnLoeschen;
        private System.Windows.Forms.Button btLoeschen;
        private System.Windows.Forms.ComboBox cbTab;
        private System.Windows.Forms.Label lbTab;
        private Resco.Controls.SmartGrid.Style style1;
        private System.Windows.Forms.Button btAbbruch;
        private Resco.Controls.SmartGrid.Column columnUp;
        private Resco.Controls.SmartGrid.Column columnDown;
        private System.Windows.Forms.Label lbTabText;
        private MyTextBox tbTabText;
        private System.Windows.Forms.Button btTabLoeschen;
        private System.Windows.Forms.Button btNeuerTab;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown tbTabBreite;
        private System.Windows.Forms.Label lbTabBreite;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton3;
    }
}
