namespace Konfiguration
{
    partial class Texte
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
            this.tbLangtext = new MyTextBox();
            this.grid = new Resco.Controls.SmartGrid.SmartGrid();
            this.columnStandard = new Resco.Controls.SmartGrid.Column();
            this.columnNeu = new Resco.Controls.SmartGrid.Column();
            this.style1 = new Resco.Controls.SmartGrid.Style();
            this.btAbbruch = new System.Windows.Forms.Button();
            this.grid.SuspendLayout();
            this.SuspendLayout();
            // 
            // btSpeichern
            // 
            this.btSpeichern.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSpeichern.Location = new System.Drawing.Point(1038, 600);
            this.btSpeichern.Name = "btSpeichern";
            this.btSpeichern.Size = new System.Drawing.Size(100, 50);
            this.btSpeichern.TabIndex = 2;
            this.btSpeichern.Text = "Speichern";
            this.btSpeichern.UseVisualStyleBackColor = true;
            this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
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
            this.grid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.grid.HeaderFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.grid.Location = new System.Drawing.Point(12, 12);
            this.grid.Name = "grid";
            this.grid.RowHeight = 23;
            this.grid.ScrollWidth = 20;
            this.grid.Size = new System.Drawing.Size(1126, 566);
            this.grid.Styles.Add(this.style1);
            this.grid.TabIndex = 15;
            this.grid.BeforeCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_BeforeCustomEdit);
            this.grid.AfterCustomEdit += new Resco.Controls.SmartGrid.CustomEditHandler(this.grid_AfterCustomEdit);
            // 
            // columnStandard
            // 
            this.columnStandard.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnStandard.CustomizeCells = true;
            this.columnStandard.HeaderText = "Standard";
            this.columnStandard.Name = "columnStandard";
            this.columnStandard.Width = 550;
            // 
            // columnNeu
            // 
            this.columnNeu.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.columnNeu.CellEdit = Resco.Controls.SmartGrid.CellEditType.Custom;
            this.columnNeu.CellEditCustomControl = this.tbLangtext;
            this.columnNeu.CustomizeCells = true;
            this.columnNeu.EditMode = Resco.Controls.SmartGrid.EditMode.Auto;
            this.columnNeu.HeaderText = "Neu";
            this.columnNeu.Name = "columnNeu";
            this.columnNeu.Width = 550;
            // 
            // style1
            // 
            this.style1.BackColor = System.Drawing.Color.DimGray;
            this.style1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.style1.ForeColor = System.Drawing.Color.White;
            this.style1.ImagePosition = Resco.Controls.SmartGrid.ImagePosition.Right;
            this.style1.Name = "style1";
            // 
            // btAbbruch
            // 
            this.btAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAbbruch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btAbbruch.Location = new System.Drawing.Point(913, 600);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.Size = new System.Drawing.Size(100, 50);
            this.btAbbruch.TabIndex = 30;
            this.btAbbruch.Text = "Abbruch";
            this.btAbbruch.UseVisualStyleBackColor = true;
            this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
            // 
            // Texte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAbbruch;
            this.ClientSize = new System.Drawing.Size(1150, 662);
            this.Controls.Add(this.btAbbruch);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.btSpeichern);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Texte";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Texte";
            this.grid.ResumeLayout(false);
            this.grid.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btSpeichern;
        private MyTextBox tbLangtext;
        private Resco.Controls.SmartGrid.SmartGrid grid;
        private Resco.Controls.SmartGrid.Column columnNeu;
        private Resco.Controls.SmartGrid.Column columnStandard;
        private System.Windows.Forms.Button btAbbruch;
    }
}
