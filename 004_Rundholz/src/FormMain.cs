/*
 * Builds the application's main menu screen. After designer setup, the constructor loads images,
 * configured captions and button backgrounds from the global application object and places the
 * buttons for the current screen orientation. Each button click sets shared ids on Globals.theApp
 * where needed and then hands control to another form by name through SwitchToForm. Releasing a
 * touch in hidden zones just below the top panel opens configuration or database selection, and
 * closing asks for confirmation before ending the program.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.Eventing;
using System.Drawing;
using System.Windows.Forms;
using Resco.Controls.OutlookControls;
using Sense;


namespace Rundholz
{
    public class FormMain : FormKeyb
    {
        #region "Konstruktoren"

        /// <summary>
        /// InitializeComponent runs first so the buttons exist before their images, texts and
        /// bounds are assigned; everything set here replaces the designer values.
        /// </summary>
        public FormMain(ClassAppBase app, int theme)
            : base(app, theme)
		{
			InitializeComponent();
		    ShowCloseButton = Globals.theApp.bShowClose;
		    iconForm.BackgroundImage = Properties.Resources.Icon;
		    btNeu.ImageDefault = Globals.theApp.bmpNew;
		    btInfo.ImageDefault = Globals.theApp.bmpInfo;
		    btAuswahl.ImageDefault = Globals.theApp.bmpListendaten;
		    btEinstellungen.ImageDefault = Globals.theApp.bmpConfig;

		    lbHeader.Text = theApp.GetKonfigString("Hauptmenue", "Mobile Rundholz-NG");

		    btAuswahl.Text = theApp.GetKonfigString("Hauptmenue", "Listen-Auswahl");
		    btInfo.Text = theApp.GetKonfigString("Hauptmenue", "System-Info");
		    btEinstellungen.Text = theApp.GetKonfigString("Hauptmenue", "Funktionen/ Einstellungen");

		    btAuswahl.ImageBackground = Globals.theApp.GetButtonBackground("Listenauswahl");
		    btInfo.ImageBackground = Globals.theApp.GetButtonBackground("Info");
		    btEinstellungen.ImageBackground = Globals.theApp.GetButtonBackground("Einstellungen");

		    // The new-list button is created and wired by the designer but hidden here, and no
		    // bounds are set for it below.
		    btNeu.Visible = false;

            // Fixed pixel rectangles replace the designer locations: landscape puts Auswahl top
            // centre with Info and Einstellungen on a lower row, while portrait uses taller
            // 210x250 buttons.
            if (theApp.orientation == ClassAppBase.Orientation.LANDSCAPE)
            {
                btAuswahl.Bounds = new Rectangle(407, 70, 210, 210);
                btInfo.Bounds = new Rectangle(166, 310, 210, 210);
                btEinstellungen.Bounds = new Rectangle(658, 310, 210, 210);
            }
            else
            {
                btAuswahl.Bounds = new Rectangle(195, 110, 210, 250);
                btInfo.Bounds = new Rectangle(60, 530, 210, 250);
                btEinstellungen.Bounds = new Rectangle(330, 530, 210, 250);
            }
        }

        #endregion "Konstruktoren"

        #region "Events"

        /// -------------------------------------------------------------------------------
        /// <summary>
        ///              Initialisiert das Dialogfenster
        /// </summary>
        /// -------------------------------------------------------------------------------
        public override void InitDialog()
        {
            // Base setup runs first, then an empty keyboard is set and focus moves to the
            // list-selection button.
            base.InitDialog();
            SetKeyboard(Globals.theApp.keyboards.keyb_empty);
            this.btAuswahl.Focus();
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        ///              Programm beenden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// -------------------------------------------------------------------------------
        public override void btClose_Click(object sender, EventArgs e)
        {
            // The program ends only on a Yes answer; any other result leaves the menu open.
            if (theApp.ShowMessageYesNo(theApp.GetKonfigString("Hauptmenue", "Programm beenden?")) == DialogResult.Yes)
                Globals.theApp.ProgrammBeenden();
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        ///              Neue Datenerfassung anlegen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// -------------------------------------------------------------------------------
        void btNeu_Click(object sender, EventArgs e)
        {
            // SwitchToForm takes only a form name, so the shared ids are set on the global
            // application object before the switch: file -1, Los and Polter 0, Kopf 1.
            Globals.theApp.id_File = -1;
            Globals.theApp.id_Los = 0;
            Globals.theApp.id_Polter = 0;

	        Globals.theApp.id_Kopf = 1;
            Globals.theApp.SwitchToForm("FormKopf");
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        /// Neue Liste aus Auswahl öffnen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// -------------------------------------------------------------------------------
        void btAuswahl_Click(object sender, EventArgs e)
        {
	        Globals.theApp.SwitchToForm("FormSelFile");
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        ///              Systeminformationen anzeigen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// -------------------------------------------------------------------------------
        public void btInfo_Click(object sender, EventArgs e)
        {
            Globals.theApp.SwitchToForm("FormSysinfo");
        }

        /// -------------------------------------------------------------------------------
        /// <summary>
        ///              Programmeinstellungen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// -------------------------------------------------------------------------------
        public void btEinstellungen_Click(object sender, EventArgs e)
        {
            Globals.theApp.SwitchToForm("FormFmenu");
        }

        /// <summary>
        /// Detects touches in two hidden corner zones. The zones lie in a band starting below
        /// panelTop whose height is 10% (landscape) or 7% (portrait) of the form height, and within
        /// that band in side strips 7% or 10% of the width wide. Example, landscape, Height 600,
        /// Width 1041, panelTop.Bottom 50: top = 110 and side is about 72.9, so a release at (30,
        /// 80) opens configuration selection and one at (1000, 80) opens database selection.
        /// </summary>
        private void FormMain_MouseUp(object sender, MouseEventArgs e)
        {
            double x = e.X;
            double y = e.Y;
            double top;
            double side;

            if (theApp.orientation == ClassAppBase.Orientation.LANDSCAPE)
            {
                top = Height * 0.1 + this.panelTop.Bottom;
                side = Width * 0.07;
            }
            else
            {
                top = Height*0.07 + this.panelTop.Bottom;
                side = Width * 0.1;
            }

            // Both comparisons are strict, so a touch exactly on panelTop.Bottom or on top is
            // ignored. The two side checks are independent, but both could only match if side
            // exceeded half the width, which these percentages never reach.
            if (y > panelTop.Bottom && y < top)
            {
                //Touch am linken Rand
                if (x < side)
                {
                    Globals.theApp.KonfigurationsAuswahl(false);
                }

                //Touch am rechten Rand
                if (x > Width - side)
                {
                    Globals.theApp.DatenbankAuswahl(false);
                }
            }
        }

        #endregion "Events"

        #region Vom Windows Form Designer generierter Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// components is null unless something assigns it, so the check avoids a null
			// dereference; base disposal runs in every case.
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            var imageMargin1 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            var imageMargin2 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            var imageMargin3 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            var imageMargin4 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 0, 0);
            this.btNeu = new Sense.MyButton();
            this.btAuswahl = new Sense.MyButton();
            this.btInfo = new Sense.MyButton();
            this.btEinstellungen = new Sense.MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.btNeu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btAuswahl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEinstellungen)).BeginInit();
            this.SuspendLayout();
            // 
            // btNeu
            // 
            this.btNeu.BackgroundOpacity = 0.5;
            this.btNeu.BorderColor = System.Drawing.Color.Transparent;
            this.btNeu.BorderCornerSize = 10;
            this.btNeu.BorderStyle = Resco.Controls.RescoBorderStyle.Single;
            this.btNeu.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btNeu.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btNeu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btNeu.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btNeu.ImageMargin = imageMargin1;
            this.btNeu.Location = new System.Drawing.Point(87, 95);
            this.btNeu.Name = "btNeu";
            this.btNeu.PressedBackColor = System.Drawing.Color.DimGray;
            this.btNeu.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btNeu.Size = new System.Drawing.Size(118, 141);
            this.btNeu.StretchImage = true;
            this.btNeu.Style = Resco.Controls.OutlookControls.ButtonStyle.Classic;
            this.btNeu.TabIndex = 4;
            this.btNeu.Text = "Neue Liste anlegen";
            this.btNeu.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btNeu.Click += new System.EventHandler(this.btNeu_Click);
            // 
            // btAuswahl
            // 
            this.btAuswahl.BackgroundOpacity = 0.5;
            this.btAuswahl.BorderColor = System.Drawing.Color.Transparent;
            this.btAuswahl.BorderCornerSize = 10;
            this.btAuswahl.BorderStyle = Resco.Controls.RescoBorderStyle.Single;
            this.btAuswahl.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btAuswahl.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btAuswahl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btAuswahl.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btAuswahl.ImageMargin = imageMargin2;
            this.btAuswahl.Location = new System.Drawing.Point(266, 95);
            this.btAuswahl.Name = "btAuswahl";
            this.btAuswahl.PressedBackColor = System.Drawing.Color.DimGray;
            this.btAuswahl.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btAuswahl.Size = new System.Drawing.Size(118, 141);
            this.btAuswahl.StretchImage = true;
            this.btAuswahl.Style = Resco.Controls.OutlookControls.ButtonStyle.Classic;
            this.btAuswahl.TabIndex = 5;
            this.btAuswahl.Text = "HAB-Auswahl";
            this.btAuswahl.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btAuswahl.Click += new System.EventHandler(this.btAuswahl_Click);
            // 
            // btInfo
            // 
            this.btInfo.BackgroundOpacity = 0.5;
            this.btInfo.BorderColor = System.Drawing.Color.Transparent;
            this.btInfo.BorderCornerSize = 10;
            this.btInfo.BorderStyle = Resco.Controls.RescoBorderStyle.Single;
            this.btInfo.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btInfo.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btInfo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btInfo.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btInfo.ImageMargin = imageMargin3;
            this.btInfo.Location = new System.Drawing.Point(87, 356);
            this.btInfo.Name = "btInfo";
            this.btInfo.PressedBackColor = System.Drawing.Color.DimGray;
            this.btInfo.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btInfo.Size = new System.Drawing.Size(118, 141);
            this.btInfo.StretchImage = true;
            this.btInfo.Style = Resco.Controls.OutlookControls.ButtonStyle.Classic;
            this.btInfo.TabIndex = 4;
            this.btInfo.Text = "System-Info";
            this.btInfo.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btInfo.Click += new System.EventHandler(this.btInfo_Click);
            // 
            // btEinstellungen
            // 
            this.btEinstellungen.BackgroundOpacity = 0.5;
            this.btEinstellungen.BorderColor = System.Drawing.Color.Transparent;
            this.btEinstellungen.BorderCornerSize = 10;
            this.btEinstellungen.BorderStyle = Resco.Controls.RescoBorderStyle.Single;
            this.btEinstellungen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btEinstellungen.FocusedBorderColor = System.Drawing.Color.Transparent;
            this.btEinstellungen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btEinstellungen.ImageAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.btEinstellungen.ImageMargin = imageMargin4;
            this.btEinstellungen.Location = new System.Drawing.Point(266, 366);
            this.btEinstellungen.Name = "btEinstellungen";
            this.btEinstellungen.PressedBackColor = System.Drawing.Color.DimGray;
            this.btEinstellungen.PressedBorderColor = System.Drawing.Color.Transparent;
            this.btEinstellungen.Size = new System.Drawing.Size(175, 141);
            this.btEinstellungen.StretchImage = true;
            this.btEinstellungen.Style = Resco.Controls.OutlookControls.ButtonStyle.Classic;
            this.btEinstellungen.TabIndex = 5;
            this.btEinstellungen.Text = "Funktionen/ Einstellungen";
            this.btEinstellungen.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomCenter;
            this.btEinstellungen.Click += new System.EventHandler(this.btEinstellungen_Click);
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1041, 600);
            this.Controls.Add(this.btNeu);
            this.Controls.Add(this.btAuswahl);
            this.Controls.Add(this.btInfo);
            this.Controls.Add(this.btEinstellungen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormMain";
            this.ShowCloseButton = true;
            this.Text = "Form1";
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.btNeu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btAuswahl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEinstellungen)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion Vom Windows Form Designer generierter Code

        #region "Member Variabeles"

        /// <summary>
        /// The buttons are created and configured in InitializeComponent; the constructor later
        /// overrides their images, captions and bounds.
        /// </summary>
        MyButton btNeu;
        MyButton btInfo;
        MyButton btAuswahl;
        MyButton btEinstellungen;
        System.ComponentModel.IContainer components = null;

        #endregion

    }
}
