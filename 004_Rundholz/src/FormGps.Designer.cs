namespace Rundholz
{
    partial class FormGps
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
            this.lbText = new System.Windows.Forms.Label();
            this.btNo = new Sense.MyButton();
            this.btYes = new Sense.MyButton();
            this.btDummy = new Sense.MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.btNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btYes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDummy)).BeginInit();
            this.SuspendLayout();
            // 
            // lbText
            // 
            this.lbText.Location = new System.Drawing.Point(55, 18);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(179, 97);
            this.lbText.TabIndex = 4;
            this.lbText.Text = "myLabel1";
            this.lbText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btNo
            // 
            this.btNo.Active = true;
            this.btNo.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Vista;
            this.btNo.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btNo.Location = new System.Drawing.Point(159, 178);
            this.btNo.Name = "btNo";
            this.btNo.Size = new System.Drawing.Size(97, 39);
            this.btNo.Style = 3;
            this.btNo.TabIndex = 1;
            this.btNo.TabStop = false;
            this.btNo.Text = "myButton2";
            this.btNo.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // btYes
            // 
            this.btYes.Active = true;
            this.btYes.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Vista;
            this.btYes.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btYes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btYes.Location = new System.Drawing.Point(35, 178);
            this.btYes.Name = "btYes";
            this.btYes.Size = new System.Drawing.Size(98, 39);
            this.btYes.Style = 3;
            this.btYes.TabIndex = 0;
            this.btYes.TabStop = false;
            this.btYes.Text = "myButton1";
            this.btYes.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // btDummy
            // 
            this.btDummy.Active = true;
            this.btDummy.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Vista;
            this.btDummy.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btDummy.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btDummy.Location = new System.Drawing.Point(159, 223);
            this.btDummy.Name = "btDummy";
            this.btDummy.Size = new System.Drawing.Size(97, 39);
            this.btDummy.Style = 3;
            this.btDummy.TabIndex = 3;
            this.btDummy.TabStop = false;
            this.btDummy.Text = "btDummy";
            this.btDummy.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // FormGps
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.ControlBox = false;
            this.Controls.Add(this.btDummy);
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.btNo);
            this.Controls.Add(this.btYes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormGps";
            this.Text = "FormQuestion";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormGps_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.btNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btYes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDummy)).EndInit();
            this.ResumeLayout(false);
        }

        public Sense.MyButton btYes;
        private Sense.MyButton btNo;
        public System.Windows.Forms.Label lbText;
        private Sense.MyButton btDummy;
    }
}
