namespace Rundholz
{
    partial class FormDbAuswahl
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
            this.btNo = new Sense.MyButton();
            this.btYes = new Sense.MyButton();
            this.myGrid1 = new Sense.MyGrid();
            this.column1 = new Resco.Controls.SmartGrid.Column();
            this.column2 = new Resco.Controls.SmartGrid.Column();
            this.myLabel1 = new Sense.MyLabel();
            ((System.ComponentModel.ISupportInitialize)(this.btNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btYes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLabel1)).BeginInit();
            this.SuspendLayout();
            // 
            // btNo
            // 
            this.btNo.Active = true;
            this.btNo.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ImageButton;
            this.btNo.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btNo.Location = new System.Drawing.Point(147, 215);
            this.btNo.Name = "btNo";
            this.btNo.Size = new System.Drawing.Size(97, 39);
            this.btNo.Style = 3;
            this.btNo.TabIndex = 1;
            this.btNo.TabStop = false;
            this.btNo.Text = "Abbruch";
            this.btNo.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btNo.Click += new System.EventHandler(this.btNo_Click);
            // 
            // btYes
            // 
            this.btYes.Active = true;
            this.btYes.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.ImageButton;
            this.btYes.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btYes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btYes.Location = new System.Drawing.Point(23, 215);
            this.btYes.Name = "btYes";
            this.btYes.Size = new System.Drawing.Size(98, 39);
            this.btYes.Style = 3;
            this.btYes.TabIndex = 0;
            this.btYes.TabStop = false;
            this.btYes.Text = "OK";
            this.btYes.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btYes.Click += new System.EventHandler(this.btYes_Click);
            // 
            // myGrid1
            // 
            this.myGrid1.ActiveColumnIndex = -1;
            this.myGrid1.ActiveRowIndex = -1;
            this.myGrid1.AllowResize = false;
            this.myGrid1.BackgroundColor = System.Drawing.Color.DarkGray;
            this.myGrid1.ColumnHeadersVisible = false;
            this.myGrid1.Columns.Add(this.column1);
            this.myGrid1.Columns.Add(this.column2);
            this.myGrid1.FullRowSelect = true;
            this.myGrid1.HeaderVistaStyle = false;
            this.myGrid1.KeyNavigation = true;
            this.myGrid1.Location = new System.Drawing.Point(12, 49);
            this.myGrid1.Name = "myGrid1";
            this.myGrid1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.myGrid1.ScrollHeight = 36;
            this.myGrid1.SelectionVistaStyle = false;
            this.myGrid1.Size = new System.Drawing.Size(232, 147);
            this.myGrid1.TabIndex = 40;
            this.myGrid1.Text = "myGrid1";
            this.myGrid1.TouchScrolling = true;
            this.myGrid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyGrid1_KeyDown);
            this.myGrid1.DoubleClick += new System.EventHandler(this.MyGrid1_DoubleClick);
            // 
            // column1
            // 
            this.column1.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.column1.MinimumWidth = 200;
            this.column1.Name = "column1";
            this.column1.Width = 200;
            // 
            // column2
            // 
            this.column2.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.column2.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
            this.column2.Name = "column2";
            this.column2.Width = 30;
            // 
            // myLabel1
            // 
            this.myLabel1.Enabled = true;
            this.myLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.myLabel1.Location = new System.Drawing.Point(13, 13);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new System.Drawing.Size(231, 21);
            this.myLabel1.Style = 1;
            this.myLabel1.TabIndex = 41;
            this.myLabel1.Text = "Datenbank-Auswahl";
            this.myLabel1.Click += new System.EventHandler(this.MyLabel1_Click);
            // 
            // FormDbAuswahl
            // 
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.ControlBox = false;
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.myGrid1);
            this.Controls.Add(this.btNo);
            this.Controls.Add(this.btYes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormDbAuswahl";
            this.Text = "FormRestore";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormDbAuswahl_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.btNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btYes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myLabel1)).EndInit();
            this.ResumeLayout(false);
        }

        private Sense.MyButton btYes;
        private Sense.MyButton btNo;
        private Sense.MyGrid myGrid1;
        private Resco.Controls.SmartGrid.Column column1;
        private Resco.Controls.SmartGrid.Column column2;
        private Sense.MyLabel myLabel1;
    }
}
