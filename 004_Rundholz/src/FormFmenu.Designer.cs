namespace Rundholz
{
    partial class FormFmenu
    {
        private Sense.MyButton btTab3;
        private Sense.MyButton btTab2;
        private Sense.MyButton btTab1;
        private Sense.MyButton btAktivieren;
        private Sense.MyButton btPiepser;
        private Sense.MyButton btBackup;
        private Sense.MyButton btRestore;
        private Sense.MyButton btReset;
        private Sense.MyButton btDeleteDb;
        private Sense.MyButton btGPS;
        private Sense.MyButton btAutoBackup;
        private Sense.MyButton bt10er;
        private Sense.MyButton btGeoViewer;
        private Sense.MyButton btKluppeEinAus;
        private Sense.MyButton btAusdruck;
        private Sense.MyButton btKonfig;
        private Sense.MyButton btKontakte;
        private Sense.MyButton btKamera;
        private Sense.MyButton btSummeListe;
        private Sense.MyButton btLoeschenFilter;
        private Sense.MyButton btStklVerteilung;
        private Sense.MyButton btLogin;
        private Sense.MyButton btSync;
        private Sense.MyButton btDuePdf;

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
            this.btTab3 = new Sense.MyButton();
            this.btTab2 = new Sense.MyButton();
            this.btTab1 = new Sense.MyButton();
            this.btAktivieren = new Sense.MyButton();
            this.btPiepser = new Sense.MyButton();
            this.btBackup = new Sense.MyButton();
            this.btRestore = new Sense.MyButton();
            this.btReset = new Sense.MyButton();
            this.btDeleteDb = new Sense.MyButton();
            this.btGPS = new Sense.MyButton();
            this.btAutoBackup = new Sense.MyButton();
            this.bt10er = new Sense.MyButton();
            this.btGeoViewer = new Sense.MyButton();
            this.btKluppeEinAus = new Sense.MyButton();
            this.btAusdruck = new Sense.MyButton();
            this.btKonfig = new Sense.MyButton();
            this.btKontakte = new Sense.MyButton();
            this.btKamera = new Sense.MyButton();
            this.btSummeListe = new Sense.MyButton();
            this.btLoeschenFilter = new Sense.MyButton();
            this.btStklVerteilung = new Sense.MyButton();
            this.btLogin = new Sense.MyButton();
            this.btSync = new Sense.MyButton();
            this.btDuePdf = new Sense.MyButton();
            this.SuspendLayout();
            // 
            // btTab3
            // 
            this.btTab3.Active = true;
            this.btTab3.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btTab3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btTab3.Location = new System.Drawing.Point(245, 12);
            this.btTab3.Name = "btTab3";
            this.btTab3.Size = new System.Drawing.Size(105, 21);
            this.btTab3.Style = 3;
            this.btTab3.TabIndex = 33;
            this.btTab3.TabStop = false;
            this.btTab3.Text = "Einstellungen";
            this.btTab3.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btTab3.Click += new System.EventHandler(this.btTab3_Click);
            // 
            // btTab2
            // 
            this.btTab2.Active = true;
            this.btTab2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btTab2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btTab2.Location = new System.Drawing.Point(131, 9);
            this.btTab2.Name = "btTab2";
            this.btTab2.Size = new System.Drawing.Size(89, 21);
            this.btTab2.Style = 3;
            this.btTab2.TabIndex = 32;
            this.btTab2.TabStop = false;
            this.btTab2.Text = "Konfiguration";
            this.btTab2.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btTab2.Click += new System.EventHandler(this.btTab2_Click);
            // 
            // btTab1
            // 
            this.btTab1.Active = true;
            this.btTab1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btTab1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btTab1.Location = new System.Drawing.Point(36, 9);
            this.btTab1.Name = "btTab1";
            this.btTab1.Size = new System.Drawing.Size(89, 21);
            this.btTab1.Style = 3;
            this.btTab1.TabIndex = 31;
            this.btTab1.TabStop = false;
            this.btTab1.Text = "Funktionen";
            this.btTab1.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btTab1.Click += new System.EventHandler(this.btTab1_Click);
            // 
            // btAktivieren
            // 
            this.btAktivieren.Active = true;
            this.btAktivieren.BackgroundOpacity = 0.5D;
            this.btAktivieren.BorderColor = System.Drawing.Color.Transparent;
            this.btAktivieren.BorderCornerSize = 10;
            this.btAktivieren.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.btAktivieren.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAktivieren.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btAktivieren.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btAktivieren.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btAktivieren.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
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
            this.btAktivieren.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btAktivieren.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btAktivieren.Click += new System.EventHandler(this.btAktivieren_Click);
            // 
            // btPiepser
            // 
            this.btPiepser.Active = true;
            this.btPiepser.BackgroundOpacity = 0.5D;
            this.btPiepser.BorderColor = System.Drawing.Color.Transparent;
            this.btPiepser.BorderCornerSize = 10;
            this.btPiepser.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.btPiepser.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btPiepser.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btPiepser.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btPiepser.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btPiepser.ImageDefault = Rundholz.Properties.Resources.Sound;
            this.btPiepser.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btPiepser.Location = new System.Drawing.Point(12, 207);
            this.btPiepser.Name = "btPiepser";
            this.btPiepser.PressedBackColor = System.Drawing.Color.DimGray;
            this.btPiepser.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btPiepser.Size = new System.Drawing.Size(101, 97);
            this.btPiepser.StretchImage = true;
            this.btPiepser.Style = 2;
            this.btPiepser.TabIndex = 37;
            this.btPiepser.TabStop = false;
            this.btPiepser.Text = "Sounds";
            this.btPiepser.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btPiepser.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btPiepser.Click += new System.EventHandler(this.btPiepser_Click);
            // 
            // btBackup
            // 
            this.btBackup.Active = true;
            this.btBackup.BackgroundOpacity = 0.5D;
            this.btBackup.BorderColor = System.Drawing.Color.Transparent;
            this.btBackup.BorderCornerSize = 10;
            this.btBackup.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.btBackup.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btBackup.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btBackup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btBackup.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btBackup.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btBackup.Location = new System.Drawing.Point(245, 77);
            this.btBackup.Name = "btBackup";
            this.btBackup.PressedBackColor = System.Drawing.Color.DimGray;
            this.btBackup.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btBackup.Size = new System.Drawing.Size(101, 97);
            this.btBackup.StretchImage = true;
            this.btBackup.Style = 2;
            this.btBackup.TabIndex = 38;
            this.btBackup.TabStop = false;
            this.btBackup.Text = "Backup";
            this.btBackup.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btBackup.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btBackup.Click += new System.EventHandler(this.btBackup_Click);
            // 
            // btRestore
            // 
            this.btRestore.Active = true;
            this.btRestore.BackgroundOpacity = 0.5D;
            this.btRestore.BorderColor = System.Drawing.Color.Transparent;
            this.btRestore.BorderCornerSize = 10;
            this.btRestore.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.btRestore.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btRestore.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btRestore.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btRestore.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btRestore.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btRestore.Location = new System.Drawing.Point(356, 77);
            this.btRestore.Name = "btRestore";
            this.btRestore.PressedBackColor = System.Drawing.Color.DimGray;
            this.btRestore.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btRestore.Size = new System.Drawing.Size(101, 97);
            this.btRestore.StretchImage = true;
            this.btRestore.Style = 2;
            this.btRestore.TabIndex = 39;
            this.btRestore.TabStop = false;
            this.btRestore.Text = "Restore";
            this.btRestore.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btRestore.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btRestore.Click += new System.EventHandler(this.btRestore_Click);
            // 
            // btReset
            // 
            this.btReset.Active = true;
            this.btReset.BackgroundOpacity = 0.5D;
            this.btReset.BorderColor = System.Drawing.Color.Transparent;
            this.btReset.BorderCornerSize = 10;
            this.btReset.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.btReset.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btReset.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btReset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btReset.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btReset.ImageDefault = Rundholz.Properties.Resources.Reboot;
            this.btReset.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btReset.Location = new System.Drawing.Point(131, 198);
            this.btReset.Name = "btReset";
            this.btReset.PressedBackColor = System.Drawing.Color.DimGray;
            this.btReset.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btReset.Size = new System.Drawing.Size(101, 97);
            this.btReset.StretchImage = true;
            this.btReset.Style = 2;
            this.btReset.TabIndex = 40;
            this.btReset.TabStop = false;
            this.btReset.Text = "Reset";
            this.btReset.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btReset.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // btDeleteDb
            // 
            this.btDeleteDb.Active = true;
            this.btDeleteDb.BackgroundOpacity = 0.5D;
            this.btDeleteDb.BorderColor = System.Drawing.Color.Transparent;
            this.btDeleteDb.BorderCornerSize = 10;
            this.btDeleteDb.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.btDeleteDb.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btDeleteDb.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btDeleteDb.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btDeleteDb.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btDeleteDb.ImageDefault = Rundholz.Properties.Resources.Delete_Db;
            this.btDeleteDb.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btDeleteDb.Location = new System.Drawing.Point(249, 207);
            this.btDeleteDb.Name = "btDeleteDb";
            this.btDeleteDb.PressedBackColor = System.Drawing.Color.DimGray;
            this.btDeleteDb.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btDeleteDb.Size = new System.Drawing.Size(101, 97);
            this.btDeleteDb.StretchImage = true;
            this.btDeleteDb.Style = 2;
            this.btDeleteDb.TabIndex = 41;
            this.btDeleteDb.TabStop = false;
            this.btDeleteDb.Text = "DeleteDb";
            this.btDeleteDb.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btDeleteDb.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btDeleteDb.Click += new System.EventHandler(this.btDeleteDb_Click);
            // 
            // btGPS
            // 
            this.btGPS.Active = true;
            this.btGPS.BackgroundOpacity = 0.5D;
            this.btGPS.BorderColor = System.Drawing.Color.Transparent;
            this.btGPS.BorderCornerSize = 10;
            this.btGPS.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.btGPS.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btGPS.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btGPS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btGPS.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btGPS.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btGPS.Location = new System.Drawing.Point(24, 90);
            this.btGPS.Name = "btGPS";
            this.btGPS.PressedBackColor = System.Drawing.Color.DimGray;
            this.btGPS.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btGPS.Size = new System.Drawing.Size(101, 97);
            this.btGPS.StretchImage = true;
            this.btGPS.Style = 2;
            this.btGPS.TabIndex = 42;
            this.btGPS.TabStop = false;
            this.btGPS.Text = "GPS";
            this.btGPS.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btGPS.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btGPS.Click += new System.EventHandler(this.btGPS_Click);
            // 
            // btAutoBackup
            // 
            this.btAutoBackup.Active = true;
            this.btAutoBackup.BackgroundOpacity = 0.5D;
            this.btAutoBackup.BorderColor = System.Drawing.Color.Transparent;
            this.btAutoBackup.BorderCornerSize = 10;
            this.btAutoBackup.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.btAutoBackup.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAutoBackup.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btAutoBackup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btAutoBackup.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btAutoBackup.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btAutoBackup.Location = new System.Drawing.Point(356, 198);
            this.btAutoBackup.Name = "btAutoBackup";
            this.btAutoBackup.PressedBackColor = System.Drawing.Color.DimGray;
            this.btAutoBackup.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btAutoBackup.Size = new System.Drawing.Size(101, 97);
            this.btAutoBackup.StretchImage = true;
            this.btAutoBackup.Style = 2;
            this.btAutoBackup.TabIndex = 43;
            this.btAutoBackup.TabStop = false;
            this.btAutoBackup.Text = "Datensich. autom.";
            this.btAutoBackup.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btAutoBackup.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btAutoBackup.Click += new System.EventHandler(this.btAutoBackup_Click);
            // 
            // bt10er
            // 
            this.bt10er.Active = true;
            this.bt10er.BackgroundOpacity = 0.5D;
            this.bt10er.BorderColor = System.Drawing.Color.Transparent;
            this.bt10er.BorderCornerSize = 10;
            this.bt10er.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.bt10er.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt10er.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.bt10er.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.bt10er.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.bt10er.ImageDefault = Rundholz.Properties.Resources.Signum;
            this.bt10er.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.bt10er.Location = new System.Drawing.Point(24, 328);
            this.bt10er.Name = "bt10er";
            this.bt10er.PressedBackColor = System.Drawing.Color.DimGray;
            this.bt10er.PressedBorderColor = System.Drawing.Color.Transparent;
            this.bt10er.Size = new System.Drawing.Size(101, 97);
            this.bt10er.StretchImage = true;
            this.bt10er.Style = 2;
            this.bt10er.TabIndex = 44;
            this.bt10er.TabStop = false;
            this.bt10er.Text = "10-er Signal";
            this.bt10er.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.bt10er.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.bt10er.Click += new System.EventHandler(this.bt10er_Click);
            //
            // btGeoViewer
            // 
            this.btGeoViewer.Active = true;
            this.btGeoViewer.BackgroundOpacity = 0.5D;
            this.btGeoViewer.BorderColor = System.Drawing.Color.Transparent;
            this.btGeoViewer.BorderCornerSize = 10;
            this.btGeoViewer.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.btGeoViewer.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btGeoViewer.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btGeoViewer.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btGeoViewer.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btGeoViewer.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btGeoViewer.Location = new System.Drawing.Point(24, 328);
            this.btGeoViewer.Name = "btGeoViewer";
            this.btGeoViewer.PressedBackColor = System.Drawing.Color.DimGray;
            this.btGeoViewer.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btGeoViewer.Size = new System.Drawing.Size(101, 97);
            this.btGeoViewer.StretchImage = true;
            this.btGeoViewer.Style = 2;
            this.btGeoViewer.TabIndex = 44;
            this.btGeoViewer.TabStop = false;
            this.btGeoViewer.Text = "btGeoViewer";
            this.btGeoViewer.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btGeoViewer.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btGeoViewer.Click += new System.EventHandler(this.btGeoViewer_Click);
            //
            // btKluppeEinAus
            // 
            this.btKluppeEinAus.Active = true;
            this.btKluppeEinAus.BackgroundOpacity = 0.5D;
            this.btKluppeEinAus.BorderColor = System.Drawing.Color.Transparent;
            this.btKluppeEinAus.BorderCornerSize = 10;
            this.btKluppeEinAus.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.btKluppeEinAus.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btKluppeEinAus.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btKluppeEinAus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btKluppeEinAus.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btKluppeEinAus.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btKluppeEinAus.Location = new System.Drawing.Point(24, 328);
            this.btKluppeEinAus.Name = "btKluppeEinAus";
            this.btKluppeEinAus.PressedBackColor = System.Drawing.Color.DimGray;
            this.btKluppeEinAus.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btKluppeEinAus.Size = new System.Drawing.Size(101, 97);
            this.btKluppeEinAus.StretchImage = true;
            this.btKluppeEinAus.Style = 2;
            this.btKluppeEinAus.TabIndex = 44;
            this.btKluppeEinAus.TabStop = false;
            this.btKluppeEinAus.Text = "btKluppeEinAus";
            this.btKluppeEinAus.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btKluppeEinAus.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btKluppeEinAus.Click += new System.EventHandler(this.btKluppeEinAus_Click);
            //
            // btAusdruck
            // 
            this.btAusdruck.Active = true;
            this.btAusdruck.BackgroundOpacity = 0.5D;
            this.btAusdruck.BorderColor = System.Drawing.Color.Transparent;
            this.btAusdruck.BorderCornerSize = 10;
            this.btAusdruck.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.btAusdruck.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAusdruck.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btAusdruck.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btAusdruck.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btAusdruck.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btAusdruck.Location = new System.Drawing.Point(24, 328);
            this.btAusdruck.Name = "btAusdruck";
            this.btAusdruck.PressedBackColor = System.Drawing.Color.DimGray;
            this.btAusdruck.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btAusdruck.Size = new System.Drawing.Size(101, 97);
            this.btAusdruck.StretchImage = true;
            this.btAusdruck.Style = 2;
            this.btAusdruck.TabIndex = 44;
            this.btAusdruck.TabStop = false;
            this.btAusdruck.Text = "btAusdruck";
            this.btAusdruck.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btAusdruck.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btAusdruck.Click += new System.EventHandler(this.btAusdruck_Click);
            //
            // btKonfig
            // 
            this.btKonfig.Active = true;
            this.btKonfig.BackgroundOpacity = 0.5D;
            this.btKonfig.BorderColor = System.Drawing.Color.Transparent;
            this.btKonfig.BorderCornerSize = 10;
            this.btKonfig.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.btKonfig.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btKonfig.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btKonfig.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btKonfig.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btKonfig.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btKonfig.Location = new System.Drawing.Point(24, 328);
            this.btKonfig.Name = "btKonfig";
            this.btKonfig.PressedBackColor = System.Drawing.Color.DimGray;
            this.btKonfig.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btKonfig.Size = new System.Drawing.Size(101, 97);
            this.btKonfig.StretchImage = true;
            this.btKonfig.Style = 2;
            this.btKonfig.TabIndex = 44;
            this.btKonfig.TabStop = false;
            this.btKonfig.Text = "btKonfig";
            this.btKonfig.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btKonfig.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btKonfig.Click += new System.EventHandler(this.btKonfig_Click);
            //
            // btKontakte
            // 
            this.btKontakte.Active = true;
            this.btKontakte.BackgroundOpacity = 0.5D;
            this.btKontakte.BorderColor = System.Drawing.Color.Transparent;
            this.btKontakte.BorderCornerSize = 10;
            this.btKontakte.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.btKontakte.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btKontakte.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btKontakte.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btKontakte.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btKontakte.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btKontakte.Location = new System.Drawing.Point(24, 328);
            this.btKontakte.Name = "btKontakte";
            this.btKontakte.PressedBackColor = System.Drawing.Color.DimGray;
            this.btKontakte.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btKontakte.Size = new System.Drawing.Size(101, 97);
            this.btKontakte.StretchImage = true;
            this.btKontakte.Style = 2;
            this.btKontakte.TabIndex = 44;
            this.btKontakte.TabStop = false;
            this.btKontakte.Text = "btKontakte";
            this.btKontakte.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btKontakte.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btKontakte.Click += new System.EventHandler(this.btKontakte_Click);
            //
            // btKamera
            // 
            this.btKamera.Active = true;
            this.btKamera.BackgroundOpacity = 0.5D;
            this.btKamera.BorderColor = System.Drawing.Color.Transparent;
            this.btKamera.BorderCornerSize = 10;
            this.btKamera.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.btKamera.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btKamera.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btKamera.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btKamera.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btKamera.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btKamera.Location = new System.Drawing.Point(24, 328);
            this.btKamera.Name = "btKamera";
            this.btKamera.PressedBackColor = System.Drawing.Color.DimGray;
            this.btKamera.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btKamera.Size = new System.Drawing.Size(101, 97);
            this.btKamera.StretchImage = true;
            this.btKamera.Style = 2;
            this.btKamera.TabIndex = 44;
            this.btKamera.TabStop = false;
            this.btKamera.Text = "btKamera";
            this.btKamera.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btKamera.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btKamera.Click += new System.EventHandler(this.btKamera_Click);
            //
            // btSummeListe
            // 
            this.btSummeListe.Active = true;
            this.btSummeListe.BackgroundOpacity = 0.5D;
            this.btSummeListe.BorderColor = System.Drawing.Color.Transparent;
            this.btSummeListe.BorderCornerSize = 10;
            this.btSummeListe.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.btSummeListe.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSummeListe.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btSummeListe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btSummeListe.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btSummeListe.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btSummeListe.Location = new System.Drawing.Point(24, 328);
            this.btSummeListe.Name = "btSummeListe";
            this.btSummeListe.PressedBackColor = System.Drawing.Color.DimGray;
            this.btSummeListe.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btSummeListe.Size = new System.Drawing.Size(101, 97);
            this.btSummeListe.StretchImage = true;
            this.btSummeListe.Style = 2;
            this.btSummeListe.TabIndex = 44;
            this.btSummeListe.TabStop = false;
            this.btSummeListe.Text = "btSummeListe";
            this.btSummeListe.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btSummeListe.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btSummeListe.Click += new System.EventHandler(this.btSummeListe_Click);
            //
            // btLoeschenFilter
            // 
            this.btLoeschenFilter.Active = true;
            this.btLoeschenFilter.BackgroundOpacity = 0.5D;
            this.btLoeschenFilter.BorderColor = System.Drawing.Color.Transparent;
            this.btLoeschenFilter.BorderCornerSize = 10;
            this.btLoeschenFilter.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.btLoeschenFilter.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btLoeschenFilter.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btLoeschenFilter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btLoeschenFilter.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btLoeschenFilter.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btLoeschenFilter.Location = new System.Drawing.Point(135, 280);
            this.btLoeschenFilter.Name = "btLoeschenFilter";
            this.btLoeschenFilter.PressedBackColor = System.Drawing.Color.DimGray;
            this.btLoeschenFilter.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btLoeschenFilter.Size = new System.Drawing.Size(71, 72);
            this.btLoeschenFilter.StretchImage = true;
            this.btLoeschenFilter.Style = 2;
            this.btLoeschenFilter.TabIndex = 10;
            this.btLoeschenFilter.TabStop = false;
            this.btLoeschenFilter.Text = "Löschen";
            this.btLoeschenFilter.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btLoeschenFilter.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btLoeschenFilter.Click += new System.EventHandler(this.btLoeschenFilter_Click);
            // 
            // btStklVerteilung
            //
            this.btStklVerteilung.Active = true;
            this.btStklVerteilung.BackgroundOpacity = 0.5D;
            this.btStklVerteilung.BorderColor = System.Drawing.Color.Transparent;
            this.btStklVerteilung.BorderCornerSize = 10;
            this.btStklVerteilung.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.btStklVerteilung.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btStklVerteilung.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btStklVerteilung.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btStklVerteilung.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btStklVerteilung.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btStklVerteilung.Location = new System.Drawing.Point(135, 280);
            this.btStklVerteilung.Name = "btStklVerteilung";
            this.btStklVerteilung.PressedBackColor = System.Drawing.Color.DimGray;
            this.btStklVerteilung.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btStklVerteilung.Size = new System.Drawing.Size(71, 72);
            this.btStklVerteilung.StretchImage = true;
            this.btStklVerteilung.Style = 2;
            this.btStklVerteilung.TabIndex = 10;
            this.btStklVerteilung.TabStop = false;
            this.btStklVerteilung.Text = "Löschen";
            this.btStklVerteilung.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btStklVerteilung.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btStklVerteilung.Click += new System.EventHandler(this.btStklVerteilung_Click);
            // 
            // btLogin
            //
            this.btLogin.Active = true;
            this.btLogin.BackgroundOpacity = 0.5D;
            this.btLogin.BorderColor = System.Drawing.Color.Transparent;
            this.btLogin.BorderCornerSize = 10;
            this.btLogin.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.btLogin.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btLogin.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btLogin.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btLogin.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btLogin.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btLogin.Location = new System.Drawing.Point(135, 280);
            this.btLogin.Name = "btLogin";
            this.btLogin.PressedBackColor = System.Drawing.Color.DimGray;
            this.btLogin.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btLogin.Size = new System.Drawing.Size(71, 72);
            this.btLogin.StretchImage = true;
            this.btLogin.Style = 2;
            this.btLogin.TabIndex = 10;
            this.btLogin.TabStop = false;
            this.btLogin.Text = "Löschen";
            this.btLogin.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btLogin.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btLogin.Click += new System.EventHandler(this.btLogin_Click);
            // 
            // btSync
            //
            this.btSync.Active = true;
            this.btSync.BackgroundOpacity = 0.5D;
            this.btSync.BorderColor = System.Drawing.Color.Transparent;
            this.btSync.BorderCornerSize = 10;
            this.btSync.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.btSync.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btSync.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btSync.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btSync.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btSync.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btSync.Location = new System.Drawing.Point(135, 280);
            this.btSync.Name = "btSync";
            this.btSync.PressedBackColor = System.Drawing.Color.DimGray;
            this.btSync.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btSync.Size = new System.Drawing.Size(71, 72);
            this.btSync.StretchImage = true;
            this.btSync.Style = 2;
            this.btSync.TabIndex = 10;
            this.btSync.TabStop = false;
            this.btSync.Text = "Löschen";
            this.btSync.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btSync.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btSync.Click += new System.EventHandler(this.btSync_Click);
            //
            // btDuePdf
            //
            this.btDuePdf.Active = true;
            this.btDuePdf.BackgroundOpacity = 0.5D;
            this.btDuePdf.BorderColor = System.Drawing.Color.Transparent;
            this.btDuePdf.BorderCornerSize = 10;
            this.btDuePdf.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
            this.btDuePdf.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btDuePdf.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btDuePdf.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btDuePdf.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btDuePdf.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btDuePdf.Location = new System.Drawing.Point(135, 280);
            this.btDuePdf.Name = "btDuePdf";
            this.btDuePdf.PressedBackColor = System.Drawing.Color.DimGray;
            this.btDuePdf.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btDuePdf.Size = new System.Drawing.Size(71, 72);
            this.btDuePdf.StretchImage = true;
            this.btDuePdf.Style = 2;
            this.btDuePdf.TabIndex = 10;
            this.btDuePdf.TabStop = false;
            this.btDuePdf.Text = "Löschen";
            this.btDuePdf.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btDuePdf.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btDuePdf.Click += new System.EventHandler(this.btDuePdf_Click);
            // 
            // FormFmenu
            // 
            this.ClientSize = new System.Drawing.Size(465, 464);
            this.Controls.Add(this.btDuePdf);
            this.Controls.Add(this.btSync);
            this.Controls.Add(this.btLogin);
            this.Controls.Add(this.btStklVerteilung);
            this.Controls.Add(this.btLoeschenFilter);
            this.Controls.Add(this.btSummeListe);
            this.Controls.Add(this.btKamera);
            this.Controls.Add(this.btKontakte);
            this.Controls.Add(this.btKonfig);
            this.Controls.Add(this.btAusdruck);
            this.Controls.Add(this.btKluppeEinAus);
            this.Controls.Add(this.btGeoViewer);
            this.Controls.Add(this.bt10er);
            this.Controls.Add(this.btAutoBackup);
            this.Controls.Add(this.btGPS);
            this.Controls.Add(this.btDeleteDb);
            this.Controls.Add(this.btReset);
            this.Controls.Add(this.btRestore);
            this.Controls.Add(this.btBackup);
            this.Controls.Add(this.btPiepser);
            this.Controls.Add(this.btAktivieren);
            this.Controls.Add(this.btTab3);
            this.Controls.Add(this.btTab2);
            this.Controls.Add(this.btTab1);
            this.Name = "FormFmenu";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
