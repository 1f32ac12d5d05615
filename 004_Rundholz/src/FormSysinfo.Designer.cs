using Sense;
using Resco.Controls.OutlookControls;

namespace Rundholz
{
    partial class FormSysinfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbSoftware = new Sense.MyLabel();
            this.lbHardware = new Sense.MyLabel();
            this.lbSerial = new Sense.MyLabel();
            this.lbLizenz = new Sense.MyLabel();
            this.btAktivieren = new Sense.MyButton();
            this.lbAkku = new Sense.MyLabel();
            this.SuspendLayout();
            // 
            // lbSoftware
            // 
            this.lbSoftware.Enabled = false;
            this.lbSoftware.Location = new System.Drawing.Point(29, 39);
            this.lbSoftware.Name = "lbSoftware";
            this.lbSoftware.Size = new System.Drawing.Size(429, 21);
            this.lbSoftware.Style = 1;
            this.lbSoftware.TabIndex = 0;
            this.lbSoftware.Text = "myLabel1";
            this.lbSoftware.TextAlignment = ((Resco.Controls.OutlookControls.Alignment)(3));
            // 
            // lbHardware
            // 
            this.lbHardware.Enabled = false;
            this.lbHardware.Location = new System.Drawing.Point(29, 76);
            this.lbHardware.Name = "lbHardware";
            this.lbHardware.Size = new System.Drawing.Size(429, 21);
            this.lbHardware.Style = 1;
            this.lbHardware.TabIndex = 1;
            this.lbHardware.Text = "myLabel1";
            this.lbHardware.TextAlignment = ((Resco.Controls.OutlookControls.Alignment)(3));
            // 
            // lbSerial
            // 
            this.lbSerial.Enabled = false;
            this.lbSerial.Location = new System.Drawing.Point(29, 76);
            this.lbSerial.Name = "lbSerial";
            this.lbSerial.Size = new System.Drawing.Size(429, 21);
            this.lbSerial.Style = 1;
            this.lbSerial.TabIndex = 2;
            this.lbSerial.Text = "lbSerial";
            this.lbSerial.TextAlignment = ((Resco.Controls.OutlookControls.Alignment)(3));
            // 
            // lbLizenz
            // 
            this.lbLizenz.Enabled = false;
            this.lbLizenz.Location = new System.Drawing.Point(29, 76);
            this.lbLizenz.Name = "lbLizenz";
            this.lbLizenz.Size = new System.Drawing.Size(429, 21);
            this.lbLizenz.Style = 1;
            this.lbLizenz.TabIndex = 2;
            this.lbLizenz.Text = "lbLizenz";
            this.lbLizenz.TextAlignment = ((Resco.Controls.OutlookControls.Alignment)(3));
            // 
            // btAktivieren
            // 
            this.btAktivieren.Active = true;
            this.btAktivieren.BackgroundOpacity = 0.5;
            this.btAktivieren.BorderColor = System.Drawing.Color.Transparent;
            this.btAktivieren.BorderCornerSize = 10;
            this.btAktivieren.BorderStyle = Resco.Controls.RescoBorderStyle.None;
            this.btAktivieren.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAktivieren.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btAktivieren.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btAktivieren.ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
            this.btAktivieren.Location = new System.Drawing.Point(131, 77);
            this.btAktivieren.Name = "btAktivieren";
            this.btAktivieren.PressedBackColor = System.Drawing.Color.DimGray;
            this.btAktivieren.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btAktivieren.Size = new System.Drawing.Size(101, 97);
            this.btAktivieren.StretchImage = true;
            this.btAktivieren.Style = 2;
            this.btAktivieren.TabIndex = 35;
            this.btAktivieren.TabStop = false;
            this.btAktivieren.Text = "Aktivieren";
            this.btAktivieren.TextAlignment = Resco.Controls.OutlookControls.Alignment.ButtonCenter;
            this.btAktivieren.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btAktivieren.Click += new System.EventHandler(this.btAktivieren_Click);
            // 
            // lbAkku
            // 
            this.lbAkku.Enabled = false;
            this.lbAkku.Location = new System.Drawing.Point(29, 76);
            this.lbAkku.Name = "lbAkku";
            this.lbAkku.Size = new System.Drawing.Size(429, 21);
            this.lbAkku.Style = 1;
            this.lbAkku.TabIndex = 2;
            this.lbAkku.Text = "lbAkku";
            this.lbAkku.TextAlignment = ((Resco.Controls.OutlookControls.Alignment)(3));
            // 
            // FormSysinfo
            // 
            this.ClientSize = new System.Drawing.Size(554, 476);
            this.Controls.Add(this.lbAkku);
            this.Controls.Add(this.btAktivieren);
            this.Controls.Add(this.lbLizenz);
            this.Controls.Add(this.lbSerial);
            this.Controls.Add(this.lbHardware);
            this.Controls.Add(this.lbSoftware);
            this.Name = "FormSysinfo";
            this.ResumeLayout(false);

        }

        #endregion

        private Sense.MyLabel lbSoftware;
        private Sense.MyLabel lbHardware;
        private Sense.MyLabel lbSerial;
        private Sense.MyLabel lbLizenz;
        private MyButton btAktivieren;
        private MyLabel lbAkku;
    }
}
