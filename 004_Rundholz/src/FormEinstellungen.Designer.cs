using Sense;

namespace Rundholz
{
	public partial class FormEinstellungen : FormDb
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Required method for Designer support.
		/// Konfig() sets the fields' position and size according to Hilf and the orientation.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbPRODUCTKEY = new Sense.MyLabel();
			this.tbPRODUCTKEY = new Sense.TextBoxDb();
			this.lbPRODUCTKEYGEO = new Sense.MyLabel();
			this.tbPRODUCTKEYGEO = new Sense.TextBoxDb();
			this.lbPRODUCTKEYFOM = new Sense.MyLabel();
			this.tbPRODUCTKEYFOM = new Sense.TextBoxDb();
			this.lbHardware = new Sense.MyLabel();
			this.lbSerial = new Sense.MyLabel();
			this.lbStatus = new Sense.MyLabel();
			this.lbSTKL = new Sense.MyLabel();
			this.lbGKL = new Sense.MyLabel();
			this.lbHS = new Sense.MyLabel();
			this.lbHA = new Sense.MyLabel();
			this.lbLOS = new Sense.MyLabel();
			this.lbPOLTER_VON = new Sense.MyLabel();
			this.lbPOLTER_BIS = new Sense.MyLabel();
			this.tbSTKL = new Sense.TextBoxDb();
			this.tbGKL = new Sense.TextBoxDb();
			this.tbHS = new Sense.TextBoxDb();
			this.tbHA = new Sense.TextBoxDb();
			this.tbLOS = new Sense.TextBoxDb();
			this.tbPOLTER_VON = new Sense.TextBoxDb();
			this.tbPOLTER_BIS = new Sense.TextBoxDb();
			this.lbHNR_BIS = new Sense.MyLabel();
			this.tbHNR_BIS = new Sense.TextBoxDb();
			this.lbHNR_VON = new Sense.MyLabel();
			this.tbHNR_VON = new Sense.TextBoxDb();
			this.lbLAENGE_BIS = new Sense.MyLabel();
			this.tbLAENGE_BIS = new Sense.TextBoxDb();
			this.lbLAENGE_VON = new Sense.MyLabel();
			this.tbLAENGE_VON = new Sense.TextBoxDb();
			this.lbLISTE2 = new Sense.MyLabel();
			this.tbLISTE2 = new Sense.TextBoxDb();
			this.lbDATUM_BIS = new Sense.MyLabel();
			this.tbDATUM_BIS = new Sense.TextBoxDb();
			this.lbDATUM_VON = new Sense.MyLabel();
			this.tbDATUM_VON = new Sense.TextBoxDb();
			this.lbUmbuchBereich = new Sense.MyLabel();
			this.lbAendernAuf = new Sense.MyLabel();
			this.lbUmbuchHnrBis = new Sense.MyLabel();
			this.tbUmbuchHnrBis = new Sense.TextBoxDb();
			this.lbUmbuchHnrVon = new Sense.MyLabel();
			this.tbUmbuchHnrVon = new Sense.TextBoxDb();
			this.lbUmbuchLosVon = new Sense.MyLabel();
			this.tbUmbuchLosVon = new Sense.TextBoxDb();
			this.lbUmbuchPolterVon = new Sense.MyLabel();
			this.tbUmbuchPolterVon = new Sense.TextBoxDb();
			this.lbUmbuchLosBis = new Sense.MyLabel();
			this.tbUmbuchLosBis = new Sense.TextBoxDb();
			this.lbUmbuchPolterBis = new Sense.MyLabel();
			this.tbUmbuchPolterBis = new Sense.TextBoxDb();
			this.lbWaldort = new Sense.MyLabel();
			this.tbWaldort = new Sense.TextBoxDb();
			this.tbHardware = new Sense.TextBoxDb();
			this.tbSerial = new Sense.TextBoxDb();
			this.tbZeile1 = new Sense.TextBoxDb();
			this.tbZeile2 = new Sense.TextBoxDb();
			this.tbZeile3 = new Sense.TextBoxDb();
			this.tbZeile4 = new Sense.TextBoxDb();
			this.tbZeile5 = new Sense.TextBoxDb();
			this.lbZuAbNummer = new Sense.MyLabel();
			this.tbZuAbNummer = new Sense.TextBoxDb();
			this.lbZuAbName = new Sense.MyLabel();
			this.tbZuAbName = new Sense.TextBoxDb();
			this.lbZuAbWert = new Sense.MyLabel();
			this.tbZuAbVorzeichen = new Sense.TextBoxDb();
			this.tbZuAbWert = new Sense.TextBoxDb();
			this.lbZuAbAktiv = new Sense.MyLabel();
			this.chbZuAbAktiv = new Resco.Controls.CommonControls.TouchCheckBox();
			this.tbZuAbBerechnung = new Sense.TextBoxDb();
			this.btLosPlus = new Sense.ButtonKeyb();
			this.btPolterPlus = new Sense.ButtonKeyb();
			this.btPolterMinus = new Sense.ButtonKeyb();
			this.tbAusdruckDrucker = new Sense.TextBoxDb();
			this.lbAusdruckDrucker = new Sense.MyLabel();
			this.tbAusdruckPfad = new Sense.TextBoxDb();
			this.lbAusdruckPfad = new Sense.MyLabel();
			this.tbAusdruckPort = new Sense.TextBoxDb();
			this.lbAusdruckPort = new Sense.MyLabel();
			this.tbAusdruckBaud = new Sense.TextBoxDb();
			this.lbAusdruckBaud = new Sense.MyLabel();
			this.tbAusdruckAnzeige = new Sense.TextBoxDb();
			this.lbAusdruckAnzeige = new Sense.MyLabel();
			this.tbAusdruckVariante = new Sense.TextBoxDb();
			this.lbAusdruckVariante = new Sense.MyLabel();
			this.tbAusdruckPolterdaten = new Sense.TextBoxDb();
			this.lbAusdruckPolterdaten = new Sense.MyLabel();
			this.tbService = new Sense.TextBoxDb();
			this.lbService = new Sense.MyLabel();
			this.tbUsername = new Sense.TextBoxDb();
			this.lbUsername = new Sense.MyLabel();
			this.tbPassword = new Sense.TextBoxDb();
			this.lbPassword = new Sense.MyLabel();
			this.btQR = new Sense.MyButton();
			this.btLogin = new Sense.MyButton();
			this.btDeaktivieren = new Sense.MyButton();
			this.SuspendLayout();
			// 
			// lbPRODUCTKEY
			// 
			this.lbPRODUCTKEY.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbPRODUCTKEY.Location = new System.Drawing.Point(0, 70);
			this.lbPRODUCTKEY.Name = "lbPRODUCTKEY";
			this.lbPRODUCTKEY.Size = new System.Drawing.Size(200, 40);
			this.lbPRODUCTKEY.Style = 1;
			this.lbPRODUCTKEY.TabIndex = 1;
			this.lbPRODUCTKEY.Text = "Lizenz:";
			this.lbPRODUCTKEY.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbPRODUCTKEY
			// 
			this.tbPRODUCTKEY.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbPRODUCTKEY.Location = new System.Drawing.Point(200, 70);
			this.tbPRODUCTKEY.Name = "tbPRODUCTKEY";
			this.tbPRODUCTKEY.Size = new System.Drawing.Size(400, 40);
			this.tbPRODUCTKEY.Style = 0;
			this.tbPRODUCTKEY.TabIndex = 2;
			// 
			// lbPRODUCTKEYGEO
			// 
			this.lbPRODUCTKEYGEO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbPRODUCTKEYGEO.Location = new System.Drawing.Point(0, 80);
			this.lbPRODUCTKEYGEO.Name = "lbPRODUCTKEYGEO";
			this.lbPRODUCTKEYGEO.Size = new System.Drawing.Size(200, 40);
			this.lbPRODUCTKEYGEO.Style = 1;
			this.lbPRODUCTKEYGEO.TabIndex = 3;
			this.lbPRODUCTKEYGEO.Text = "GeoViewer:";
			this.lbPRODUCTKEYGEO.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbPRODUCTKEYGEO
			// 
			this.tbPRODUCTKEYGEO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbPRODUCTKEYGEO.Location = new System.Drawing.Point(200, 80);
			this.tbPRODUCTKEYGEO.Name = "tbPRODUCTKEYGEO";
			this.tbPRODUCTKEYGEO.Size = new System.Drawing.Size(400, 40);
			this.tbPRODUCTKEYGEO.Style = 0;
			this.tbPRODUCTKEYGEO.TabIndex = 4;
			// 
			// lbPRODUCTKEYFOM
			// 
			this.lbPRODUCTKEYFOM.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbPRODUCTKEYFOM.Location = new System.Drawing.Point(0, 90);
			this.lbPRODUCTKEYFOM.Name = "lbPRODUCTKEYFOM";
			this.lbPRODUCTKEYFOM.Size = new System.Drawing.Size(200, 40);
			this.lbPRODUCTKEYFOM.Style = 1;
			this.lbPRODUCTKEYFOM.TabIndex = 5;
			this.lbPRODUCTKEYFOM.Text = "Stammzahlerfassung:";
			this.lbPRODUCTKEYFOM.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbPRODUCTKEYFOM
			// 
			this.tbPRODUCTKEYFOM.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbPRODUCTKEYFOM.Location = new System.Drawing.Point(200, 90);
			this.tbPRODUCTKEYFOM.Name = "tbPRODUCTKEYFOM";
			this.tbPRODUCTKEYFOM.Size = new System.Drawing.Size(400, 40);
			this.tbPRODUCTKEYFOM.Style = 0;
			this.tbPRODUCTKEYFOM.TabIndex = 6;
			// 
			// lbHardware
			// 
			this.lbHardware.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbHardware.Location = new System.Drawing.Point(0, 100);
			this.lbHardware.Name = "lbHardware";
			this.lbHardware.Size = new System.Drawing.Size(200, 40);
			this.lbHardware.Style = 1;
			this.lbHardware.TabIndex = 7;
			this.lbHardware.Text = "Hardware-ID:";
			this.lbHardware.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// lbSerial
			// 
			this.lbSerial.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbSerial.Location = new System.Drawing.Point(0, 100);
			this.lbSerial.Name = "lbSerial";
			this.lbSerial.Size = new System.Drawing.Size(200, 40);
			this.lbSerial.Style = 1;
			this.lbSerial.TabIndex = 8;
			this.lbSerial.Text = "Geräte S/N:";
			this.lbSerial.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// lbStatus
			// 
			this.lbStatus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbStatus.Location = new System.Drawing.Point(0, 100);
			this.lbStatus.Name = "lbStatus";
			this.lbStatus.Size = new System.Drawing.Size(200, 40);
			this.lbStatus.Style = 1;
			this.lbStatus.TabIndex = 9;
			this.lbStatus.Text = "Status:";
			this.lbStatus.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// lbSTKL
			// 
			this.lbSTKL.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbSTKL.Location = new System.Drawing.Point(0, 100);
			this.lbSTKL.Name = "lbSTKL";
			this.lbSTKL.Size = new System.Drawing.Size(200, 40);
			this.lbSTKL.Style = 1;
			this.lbSTKL.TabIndex = 10;
			this.lbSTKL.Text = "Stkl:";
			this.lbSTKL.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// lbGKL
			// 
			this.lbGKL.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbGKL.Location = new System.Drawing.Point(0, 100);
			this.lbGKL.Name = "lbGKL";
			this.lbGKL.Size = new System.Drawing.Size(200, 40);
			this.lbGKL.Style = 1;
			this.lbGKL.TabIndex = 11;
			this.lbGKL.Text = "Gkl:";
			this.lbGKL.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// lbHS
			// 
			this.lbHS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbHS.Location = new System.Drawing.Point(0, 100);
			this.lbHS.Name = "lbHS";
			this.lbHS.Size = new System.Drawing.Size(200, 40);
			this.lbHS.Style = 1;
			this.lbHS.TabIndex = 12;
			this.lbHS.Text = "HS:";
			this.lbHS.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// lbHA
			// 
			this.lbHA.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbHA.Location = new System.Drawing.Point(0, 100);
			this.lbHA.Name = "lbHA";
			this.lbHA.Size = new System.Drawing.Size(200, 40);
			this.lbHA.Style = 1;
			this.lbHA.TabIndex = 13;
			this.lbHA.Text = "HA:";
			this.lbHA.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// lbLOS
			// 
			this.lbLOS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbLOS.Location = new System.Drawing.Point(0, 100);
			this.lbLOS.Name = "lbLOS";
			this.lbLOS.Size = new System.Drawing.Size(200, 40);
			this.lbLOS.Style = 1;
			this.lbLOS.TabIndex = 14;
			this.lbLOS.Text = "Los:";
			this.lbLOS.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// lbPOLTER_VON
			// 
			this.lbPOLTER_VON.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbPOLTER_VON.Location = new System.Drawing.Point(0, 100);
			this.lbPOLTER_VON.Name = "lbPOLTER_VON";
			this.lbPOLTER_VON.Size = new System.Drawing.Size(200, 40);
			this.lbPOLTER_VON.Style = 1;
			this.lbPOLTER_VON.TabIndex = 15;
			this.lbPOLTER_VON.Text = "PNr:";
			this.lbPOLTER_VON.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// lbPOLTER_BIS
			// 
			this.lbPOLTER_BIS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbPOLTER_BIS.Location = new System.Drawing.Point(0, 100);
			this.lbPOLTER_BIS.Name = "lbPOLTER_BIS";
			this.lbPOLTER_BIS.Size = new System.Drawing.Size(200, 40);
			this.lbPOLTER_BIS.Style = 1;
			this.lbPOLTER_BIS.TabIndex = 16;
			this.lbPOLTER_BIS.Text = "-";
			this.lbPOLTER_BIS.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbSTKL
			// 
			this.tbSTKL.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbSTKL.Location = new System.Drawing.Point(200, 100);
			this.tbSTKL.Name = "tbSTKL";
			this.tbSTKL.Size = new System.Drawing.Size(400, 40);
			this.tbSTKL.Style = 0;
			this.tbSTKL.TabIndex = 17;
			// 
			// tbGKL
			// 
			this.tbGKL.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbGKL.Location = new System.Drawing.Point(200, 110);
			this.tbGKL.Name = "tbGKL";
			this.tbGKL.Size = new System.Drawing.Size(400, 40);
			this.tbGKL.Style = 0;
			this.tbGKL.TabIndex = 18;
			// 
			// tbHS
			// 
			this.tbHS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbHS.Location = new System.Drawing.Point(200, 120);
			this.tbHS.Name = "tbHS";
			this.tbHS.Size = new System.Drawing.Size(400, 40);
			this.tbHS.Style = 0;
			this.tbHS.TabIndex = 19;
			// 
			// tbHA
			// 
			this.tbHA.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbHA.Location = new System.Drawing.Point(200, 130);
			this.tbHA.Name = "tbHA";
			this.tbHA.Size = new System.Drawing.Size(400, 40);
			this.tbHA.Style = 0;
			this.tbHA.TabIndex = 20;
			// 
			// tbLOS
			// 
			this.tbLOS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbLOS.Location = new System.Drawing.Point(200, 140);
			this.tbLOS.Name = "tbLOS";
			this.tbLOS.Size = new System.Drawing.Size(400, 40);
			this.tbLOS.Style = 0;
			this.tbLOS.TabIndex = 21;
			// 
			// tbPOLTER_VON
			// 
			this.tbPOLTER_VON.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbPOLTER_VON.Location = new System.Drawing.Point(200, 150);
			this.tbPOLTER_VON.Name = "tbPOLTER_VON";
			this.tbPOLTER_VON.Size = new System.Drawing.Size(400, 40);
			this.tbPOLTER_VON.Style = 0;
			this.tbPOLTER_VON.TabIndex = 22;
			// 
			// tbPOLTER_BIS
			// 
			this.tbPOLTER_BIS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbPOLTER_BIS.Location = new System.Drawing.Point(200, 160);
			this.tbPOLTER_BIS.Name = "tbPOLTER_BIS";
			this.tbPOLTER_BIS.Size = new System.Drawing.Size(400, 40);
			this.tbPOLTER_BIS.Style = 0;
			this.tbPOLTER_BIS.TabIndex = 23;
			// 
			// lbHNR_BIS
			// 
			this.lbHNR_BIS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbHNR_BIS.Location = new System.Drawing.Point(0, 170);
			this.lbHNR_BIS.Name = "lbHNR_BIS";
			this.lbHNR_BIS.Size = new System.Drawing.Size(200, 40);
			this.lbHNR_BIS.Style = 1;
			this.lbHNR_BIS.TabIndex = 24;
			this.lbHNR_BIS.Text = "-";
			this.lbHNR_BIS.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbHNR_BIS
			// 
			this.tbHNR_BIS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbHNR_BIS.Location = new System.Drawing.Point(200, 170);
			this.tbHNR_BIS.Name = "tbHNR_BIS";
			this.tbHNR_BIS.Size = new System.Drawing.Size(400, 40);
			this.tbHNR_BIS.Style = 0;
			this.tbHNR_BIS.TabIndex = 25;
			// 
			// lbHNR_VON
			// 
			this.lbHNR_VON.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbHNR_VON.Location = new System.Drawing.Point(0, 180);
			this.lbHNR_VON.Name = "lbHNR_VON";
			this.lbHNR_VON.Size = new System.Drawing.Size(200, 40);
			this.lbHNR_VON.Style = 1;
			this.lbHNR_VON.TabIndex = 26;
			this.lbHNR_VON.Text = "HNr:";
			this.lbHNR_VON.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbHNR_VON
			// 
			this.tbHNR_VON.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbHNR_VON.Location = new System.Drawing.Point(200, 180);
			this.tbHNR_VON.Name = "tbHNR_VON";
			this.tbHNR_VON.Size = new System.Drawing.Size(400, 40);
			this.tbHNR_VON.Style = 0;
			this.tbHNR_VON.TabIndex = 27;
			// 
			// lbLAENGE_BIS
			// 
			this.lbLAENGE_BIS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbLAENGE_BIS.Location = new System.Drawing.Point(0, 190);
			this.lbLAENGE_BIS.Name = "lbLAENGE_BIS";
			this.lbLAENGE_BIS.Size = new System.Drawing.Size(200, 40);
			this.lbLAENGE_BIS.Style = 1;
			this.lbLAENGE_BIS.TabIndex = 28;
			this.lbLAENGE_BIS.Text = "-";
			this.lbLAENGE_BIS.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbLAENGE_BIS
			// 
			this.tbLAENGE_BIS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbLAENGE_BIS.Location = new System.Drawing.Point(200, 190);
			this.tbLAENGE_BIS.Name = "tbLAENGE_BIS";
			this.tbLAENGE_BIS.Size = new System.Drawing.Size(400, 40);
			this.tbLAENGE_BIS.Style = 0;
			this.tbLAENGE_BIS.TabIndex = 29;
			// 
			// lbLAENGE_VON
			// 
			this.lbLAENGE_VON.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbLAENGE_VON.Location = new System.Drawing.Point(0, 200);
			this.lbLAENGE_VON.Name = "lbLAENGE_VON";
			this.lbLAENGE_VON.Size = new System.Drawing.Size(200, 40);
			this.lbLAENGE_VON.Style = 1;
			this.lbLAENGE_VON.TabIndex = 30;
			this.lbLAENGE_VON.Text = "Länge:";
			this.lbLAENGE_VON.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbLAENGE_VON
			// 
			this.tbLAENGE_VON.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbLAENGE_VON.Location = new System.Drawing.Point(200, 200);
			this.tbLAENGE_VON.Name = "tbLAENGE_VON";
			this.tbLAENGE_VON.Size = new System.Drawing.Size(400, 40);
			this.tbLAENGE_VON.Style = 0;
			this.tbLAENGE_VON.TabIndex = 31;
			// 
			// lbLISTE2
			// 
			this.lbLISTE2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbLISTE2.Location = new System.Drawing.Point(0, 210);
			this.lbLISTE2.Name = "lbLISTE2";
			this.lbLISTE2.Size = new System.Drawing.Size(200, 40);
			this.lbLISTE2.Style = 1;
			this.lbLISTE2.TabIndex = 32;
			this.lbLISTE2.Text = "Liste2:";
			this.lbLISTE2.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbLISTE2
			// 
			this.tbLISTE2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbLISTE2.Location = new System.Drawing.Point(200, 210);
			this.tbLISTE2.Name = "tbLISTE2";
			this.tbLISTE2.Size = new System.Drawing.Size(400, 40);
			this.tbLISTE2.Style = 0;
			this.tbLISTE2.TabIndex = 33;
			// 
			// lbDATUM_BIS
			// 
			this.lbDATUM_BIS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbDATUM_BIS.Location = new System.Drawing.Point(0, 220);
			this.lbDATUM_BIS.Name = "lbDATUM_BIS";
			this.lbDATUM_BIS.Size = new System.Drawing.Size(200, 40);
			this.lbDATUM_BIS.Style = 1;
			this.lbDATUM_BIS.TabIndex = 34;
			this.lbDATUM_BIS.Text = "-";
			this.lbDATUM_BIS.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbDATUM_BIS
			// 
			this.tbDATUM_BIS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbDATUM_BIS.Location = new System.Drawing.Point(200, 220);
			this.tbDATUM_BIS.Name = "tbDATUM_BIS";
			this.tbDATUM_BIS.Size = new System.Drawing.Size(400, 40);
			this.tbDATUM_BIS.Style = 0;
			this.tbDATUM_BIS.TabIndex = 35;
			// 
			// lbDATUM_VON
			// 
			this.lbDATUM_VON.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbDATUM_VON.Location = new System.Drawing.Point(0, 230);
			this.lbDATUM_VON.Name = "lbDATUM_VON";
			this.lbDATUM_VON.Size = new System.Drawing.Size(200, 40);
			this.lbDATUM_VON.Style = 1;
			this.lbDATUM_VON.TabIndex = 36;
			this.lbDATUM_VON.Text = "Datum:";
			this.lbDATUM_VON.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbDATUM_VON
			// 
			this.tbDATUM_VON.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbDATUM_VON.Location = new System.Drawing.Point(200, 230);
			this.tbDATUM_VON.Name = "tbDATUM_VON";
			this.tbDATUM_VON.Size = new System.Drawing.Size(400, 40);
			this.tbDATUM_VON.Style = 0;
			this.tbDATUM_VON.TabIndex = 37;
			// 
			// lbUmbuchBereich
			// 
			this.lbUmbuchBereich.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbUmbuchBereich.Location = new System.Drawing.Point(0, 240);
			this.lbUmbuchBereich.Name = "lbUmbuchBereich";
			this.lbUmbuchBereich.Size = new System.Drawing.Size(200, 40);
			this.lbUmbuchBereich.Style = 1;
			this.lbUmbuchBereich.TabIndex = 38;
			this.lbUmbuchBereich.Text = "*** Umbuch-Bereich ***";
			this.lbUmbuchBereich.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// lbAendernAuf
			// 
			this.lbAendernAuf.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbAendernAuf.Location = new System.Drawing.Point(0, 240);
			this.lbAendernAuf.Name = "lbAendernAuf";
			this.lbAendernAuf.Size = new System.Drawing.Size(200, 40);
			this.lbAendernAuf.Style = 1;
			this.lbAendernAuf.TabIndex = 39;
			this.lbAendernAuf.Text = "*** Ändern auf ***";
			this.lbAendernAuf.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// lbUmbuchHnrBis
			// 
			this.lbUmbuchHnrBis.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbUmbuchHnrBis.Location = new System.Drawing.Point(0, 240);
			this.lbUmbuchHnrBis.Name = "lbUmbuchHnrBis";
			this.lbUmbuchHnrBis.Size = new System.Drawing.Size(200, 40);
			this.lbUmbuchHnrBis.Style = 1;
			this.lbUmbuchHnrBis.TabIndex = 40;
			this.lbUmbuchHnrBis.Text = "HNr:";
			this.lbUmbuchHnrBis.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbUmbuchHnrBis
			// 
			this.tbUmbuchHnrBis.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbUmbuchHnrBis.Location = new System.Drawing.Point(200, 240);
			this.tbUmbuchHnrBis.Name = "tbUmbuchHnrBis";
			this.tbUmbuchHnrBis.Size = new System.Drawing.Size(400, 40);
			this.tbUmbuchHnrBis.Style = 0;
			this.tbUmbuchHnrBis.TabIndex = 41;
			// 
			// lbUmbuchHnrVon
			// 
			this.lbUmbuchHnrVon.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbUmbuchHnrVon.Location = new System.Drawing.Point(0, 250);
			this.lbUmbuchHnrVon.Name = "lbUmbuchHnrVon";
			this.lbUmbuchHnrVon.Size = new System.Drawing.Size(200, 40);
			this.lbUmbuchHnrVon.Style = 1;
			this.lbUmbuchHnrVon.TabIndex = 42;
			this.lbUmbuchHnrVon.Text = "HNr:";
			this.lbUmbuchHnrVon.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbUmbuchHnrVon
			// 
			this.tbUmbuchHnrVon.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbUmbuchHnrVon.Location = new System.Drawing.Point(200, 250);
			this.tbUmbuchHnrVon.Name = "tbUmbuchHnrVon";
			this.tbUmbuchHnrVon.Size = new System.Drawing.Size(400, 40);
			this.tbUmbuchHnrVon.Style = 0;
			this.tbUmbuchHnrVon.TabIndex = 43;
			// 
			// lbUmbuchLosVon
			// 
			this.lbUmbuchLosVon.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbUmbuchLosVon.Location = new System.Drawing.Point(0, 260);
			this.lbUmbuchLosVon.Name = "lbUmbuchLosVon";
			this.lbUmbuchLosVon.Size = new System.Drawing.Size(200, 40);
			this.lbUmbuchLosVon.Style = 1;
			this.lbUmbuchLosVon.TabIndex = 44;
			this.lbUmbuchLosVon.Text = "Los:";
			this.lbUmbuchLosVon.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbUmbuchLosVon
			// 
			this.tbUmbuchLosVon.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbUmbuchLosVon.Location = new System.Drawing.Point(200, 260);
			this.tbUmbuchLosVon.Name = "tbUmbuchLosVon";
			this.tbUmbuchLosVon.Size = new System.Drawing.Size(400, 40);
			this.tbUmbuchLosVon.Style = 0;
			this.tbUmbuchLosVon.TabIndex = 45;
			// 
			// lbUmbuchPolterVon
			// 
			this.lbUmbuchPolterVon.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbUmbuchPolterVon.Location = new System.Drawing.Point(0, 270);
			this.lbUmbuchPolterVon.Name = "lbUmbuchPolterVon";
			this.lbUmbuchPolterVon.Size = new System.Drawing.Size(200, 40);
			this.lbUmbuchPolterVon.Style = 1;
			this.lbUmbuchPolterVon.TabIndex = 46;
			this.lbUmbuchPolterVon.Text = "PNr:";
			this.lbUmbuchPolterVon.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbUmbuchPolterVon
			// 
			this.tbUmbuchPolterVon.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbUmbuchPolterVon.Location = new System.Drawing.Point(200, 270);
			this.tbUmbuchPolterVon.Name = "tbUmbuchPolterVon";
			this.tbUmbuchPolterVon.Size = new System.Drawing.Size(400, 40);
			this.tbUmbuchPolterVon.Style = 0;
			this.tbUmbuchPolterVon.TabIndex = 47;
			// 
			// lbUmbuchLosBis
			// 
			this.lbUmbuchLosBis.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbUmbuchLosBis.Location = new System.Drawing.Point(0, 280);
			this.lbUmbuchLosBis.Name = "lbUmbuchLosBis";
			this.lbUmbuchLosBis.Size = new System.Drawing.Size(200, 40);
			this.lbUmbuchLosBis.Style = 1;
			this.lbUmbuchLosBis.TabIndex = 48;
			this.lbUmbuchLosBis.Text = "Los:";
			this.lbUmbuchLosBis.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbUmbuchLosBis
			// 
			this.tbUmbuchLosBis.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbUmbuchLosBis.Location = new System.Drawing.Point(200, 280);
			this.tbUmbuchLosBis.Name = "tbUmbuchLosBis";
			this.tbUmbuchLosBis.Size = new System.Drawing.Size(400, 40);
			this.tbUmbuchLosBis.Style = 0;
			this.tbUmbuchLosBis.TabIndex = 49;
			// 
			// lbUmbuchPolterBis
			// 
			this.lbUmbuchPolterBis.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbUmbuchPolterBis.Location = new System.Drawing.Point(0, 290);
			this.lbUmbuchPolterBis.Name = "lbUmbuchPolterBis";
			this.lbUmbuchPolterBis.Size = new System.Drawing.Size(200, 40);
			this.lbUmbuchPolterBis.Style = 1;
			this.lbUmbuchPolterBis.TabIndex = 50;
			this.lbUmbuchPolterBis.Text = "PNr:";
			this.lbUmbuchPolterBis.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbUmbuchPolterBis
			// 
			this.tbUmbuchPolterBis.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbUmbuchPolterBis.Location = new System.Drawing.Point(200, 290);
			this.tbUmbuchPolterBis.Name = "tbUmbuchPolterBis";
			this.tbUmbuchPolterBis.Size = new System.Drawing.Size(400, 40);
			this.tbUmbuchPolterBis.Style = 0;
			this.tbUmbuchPolterBis.TabIndex = 51;
			// 
			// lbWaldort
			// 
			this.lbWaldort.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbWaldort.Location = new System.Drawing.Point(0, 300);
			this.lbWaldort.Name = "lbWaldort";
			this.lbWaldort.Size = new System.Drawing.Size(200, 40);
			this.lbWaldort.Style = 1;
			this.lbWaldort.TabIndex = 52;
			this.lbWaldort.Text = "WO:";
			this.lbWaldort.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbWaldort
			// 
			this.tbWaldort.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbWaldort.Location = new System.Drawing.Point(200, 300);
			this.tbWaldort.Name = "tbWaldort";
			this.tbWaldort.Size = new System.Drawing.Size(400, 40);
			this.tbWaldort.Style = 0;
			this.tbWaldort.TabIndex = 53;
			// 
			// tbHardware
			// 
			this.tbHardware.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbHardware.Location = new System.Drawing.Point(200, 310);
			this.tbHardware.Name = "tbHardware";
			this.tbHardware.Size = new System.Drawing.Size(400, 40);
			this.tbHardware.Style = 0;
			this.tbHardware.TabIndex = 54;
			// 
			// tbSerial
			// 
			this.tbSerial.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbSerial.Location = new System.Drawing.Point(200, 320);
			this.tbSerial.Name = "tbSerial";
			this.tbSerial.Size = new System.Drawing.Size(400, 40);
			this.tbSerial.Style = 0;
			this.tbSerial.TabIndex = 55;
			// 
			// tbZeile1
			// 
			this.tbZeile1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbZeile1.Location = new System.Drawing.Point(200, 330);
			this.tbZeile1.Name = "tbZeile1";
			this.tbZeile1.Size = new System.Drawing.Size(400, 40);
			this.tbZeile1.Style = 0;
			this.tbZeile1.TabIndex = 56;
			// 
			// tbZeile2
			// 
			this.tbZeile2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbZeile2.Location = new System.Drawing.Point(200, 340);
			this.tbZeile2.Name = "tbZeile2";
			this.tbZeile2.Size = new System.Drawing.Size(400, 40);
			this.tbZeile2.Style = 0;
			this.tbZeile2.TabIndex = 57;
			// 
			// tbZeile3
			// 
			this.tbZeile3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbZeile3.Location = new System.Drawing.Point(200, 350);
			this.tbZeile3.Name = "tbZeile3";
			this.tbZeile3.Size = new System.Drawing.Size(400, 40);
			this.tbZeile3.Style = 0;
			this.tbZeile3.TabIndex = 58;
			// 
			// tbZeile4
			// 
			this.tbZeile4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbZeile4.Location = new System.Drawing.Point(200, 360);
			this.tbZeile4.Name = "tbZeile4";
			this.tbZeile4.Size = new System.Drawing.Size(400, 40);
			this.tbZeile4.Style = 0;
			this.tbZeile4.TabIndex = 59;
			// 
			// tbZeile5
			// 
			this.tbZeile5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbZeile5.Location = new System.Drawing.Point(200, 370);
			this.tbZeile5.Name = "tbZeile5";
			this.tbZeile5.Size = new System.Drawing.Size(400, 40);
			this.tbZeile5.Style = 0;
			this.tbZeile5.TabIndex = 60;
			// 
			// lbZuAbNummer
			// 
			this.lbZuAbNummer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbZuAbNummer.Location = new System.Drawing.Point(0, 380);
			this.lbZuAbNummer.Name = "lbZuAbNummer";
			this.lbZuAbNummer.Size = new System.Drawing.Size(200, 40);
			this.lbZuAbNummer.Style = 1;
			this.lbZuAbNummer.TabIndex = 61;
			this.lbZuAbNummer.Text = "Nr.:";
			this.lbZuAbNummer.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbZuAbNummer
			// 
			this.tbZuAbNummer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbZuAbNummer.Location = new System.Drawing.Point(200, 380);
			this.tbZuAbNummer.Name = "tbZuAbNummer";
			this.tbZuAbNummer.Size = new System.Drawing.Size(400, 40);
			this.tbZuAbNummer.Style = 0;
			this.tbZuAbNummer.TabIndex = 62;
			// 
			// lbZuAbName
			// 
			this.lbZuAbName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbZuAbName.Location = new System.Drawing.Point(0, 390);
			this.lbZuAbName.Name = "lbZuAbName";
			this.lbZuAbName.Size = new System.Drawing.Size(200, 40);
			this.lbZuAbName.Style = 1;
			this.lbZuAbName.TabIndex = 63;
			this.lbZuAbName.Text = "Name:";
			this.lbZuAbName.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbZuAbName
			// 
			this.tbZuAbName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbZuAbName.Location = new System.Drawing.Point(200, 390);
			this.tbZuAbName.Name = "tbZuAbName";
			this.tbZuAbName.Size = new System.Drawing.Size(400, 40);
			this.tbZuAbName.Style = 0;
			this.tbZuAbName.TabIndex = 64;
			// 
			// lbZuAbWert
			// 
			this.lbZuAbWert.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbZuAbWert.Location = new System.Drawing.Point(0, 400);
			this.lbZuAbWert.Name = "lbZuAbWert";
			this.lbZuAbWert.Size = new System.Drawing.Size(200, 40);
			this.lbZuAbWert.Style = 1;
			this.lbZuAbWert.TabIndex = 65;
			this.lbZuAbWert.Text = "Wert:";
			this.lbZuAbWert.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbZuAbVorzeichen
			// 
			this.tbZuAbVorzeichen.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbZuAbVorzeichen.Location = new System.Drawing.Point(200, 400);
			this.tbZuAbVorzeichen.Name = "tbZuAbVorzeichen";
			this.tbZuAbVorzeichen.Size = new System.Drawing.Size(400, 40);
			this.tbZuAbVorzeichen.Style = 0;
			this.tbZuAbVorzeichen.TabIndex = 66;
			// 
			// tbZuAbWert
			// 
			this.tbZuAbWert.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbZuAbWert.Location = new System.Drawing.Point(200, 410);
			this.tbZuAbWert.Name = "tbZuAbWert";
			this.tbZuAbWert.Size = new System.Drawing.Size(400, 40);
			this.tbZuAbWert.Style = 0;
			this.tbZuAbWert.TabIndex = 67;
			// 
			// lbZuAbAktiv
			// 
			this.lbZuAbAktiv.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbZuAbAktiv.Location = new System.Drawing.Point(0, 420);
			this.lbZuAbAktiv.Name = "lbZuAbAktiv";
			this.lbZuAbAktiv.Size = new System.Drawing.Size(200, 40);
			this.lbZuAbAktiv.Style = 1;
			this.lbZuAbAktiv.TabIndex = 68;
			this.lbZuAbAktiv.Text = "Aktiv:";
			this.lbZuAbAktiv.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// chbZuAbAktiv
			// 
			this.chbZuAbAktiv.Location = new System.Drawing.Point(200, 420);
			this.chbZuAbAktiv.Name = "chbZuAbAktiv";
			this.chbZuAbAktiv.Size = new System.Drawing.Size(45, 40);
			this.chbZuAbAktiv.TabIndex = 69;
			this.chbZuAbAktiv.Visible = false;
			// 
			// tbZuAbBerechnung
			// 
			this.tbZuAbBerechnung.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbZuAbBerechnung.Location = new System.Drawing.Point(200, 430);
			this.tbZuAbBerechnung.Name = "tbZuAbBerechnung";
			this.tbZuAbBerechnung.Size = new System.Drawing.Size(400, 40);
			this.tbZuAbBerechnung.Style = 0;
			this.tbZuAbBerechnung.TabIndex = 70;
			// 
			// btLosPlus
			// 
			this.btLosPlus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.btLosPlus.Location = new System.Drawing.Point(540, 440);
			this.btLosPlus.Name = "btLosPlus";
			this.btLosPlus.Size = new System.Drawing.Size(50, 40);
			this.btLosPlus.TabIndex = 71;
			this.btLosPlus.Text = "+";
			this.btLosPlus.Visible = false;
			// 
			// btPolterPlus
			// 
			this.btPolterPlus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.btPolterPlus.Location = new System.Drawing.Point(540, 450);
			this.btPolterPlus.Name = "btPolterPlus";
			this.btPolterPlus.Size = new System.Drawing.Size(50, 40);
			this.btPolterPlus.TabIndex = 72;
			this.btPolterPlus.Text = "+";
			this.btPolterPlus.Visible = false;
			// 
			// btPolterMinus
			// 
			this.btPolterMinus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.btPolterMinus.Location = new System.Drawing.Point(540, 460);
			this.btPolterMinus.Name = "btPolterMinus";
			this.btPolterMinus.Size = new System.Drawing.Size(50, 40);
			this.btPolterMinus.TabIndex = 73;
			this.btPolterMinus.Text = "-";
			this.btPolterMinus.Visible = false;
			// 
			// tbAusdruckDrucker
			// 
			this.tbAusdruckDrucker.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbAusdruckDrucker.Location = new System.Drawing.Point(200, 470);
			this.tbAusdruckDrucker.Name = "tbAusdruckDrucker";
			this.tbAusdruckDrucker.Size = new System.Drawing.Size(400, 40);
			this.tbAusdruckDrucker.Style = 0;
			this.tbAusdruckDrucker.TabIndex = 74;
			// 
			// lbAusdruckDrucker
			// 
			this.lbAusdruckDrucker.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbAusdruckDrucker.Location = new System.Drawing.Point(0, 480);
			this.lbAusdruckDrucker.Name = "lbAusdruckDrucker";
			this.lbAusdruckDrucker.Size = new System.Drawing.Size(200, 40);
			this.lbAusdruckDrucker.Style = 1;
			this.lbAusdruckDrucker.TabIndex = 75;
			this.lbAusdruckDrucker.Text = "Drucker:";
			this.lbAusdruckDrucker.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbAusdruckPfad
			// 
			this.tbAusdruckPfad.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbAusdruckPfad.Location = new System.Drawing.Point(200, 480);
			this.tbAusdruckPfad.Name = "tbAusdruckPfad";
			this.tbAusdruckPfad.Size = new System.Drawing.Size(400, 40);
			this.tbAusdruckPfad.Style = 0;
			this.tbAusdruckPfad.TabIndex = 76;
			// 
			// lbAusdruckPfad
			// 
			this.lbAusdruckPfad.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbAusdruckPfad.Location = new System.Drawing.Point(0, 490);
			this.lbAusdruckPfad.Name = "lbAusdruckPfad";
			this.lbAusdruckPfad.Size = new System.Drawing.Size(200, 40);
			this.lbAusdruckPfad.Style = 1;
			this.lbAusdruckPfad.TabIndex = 77;
			this.lbAusdruckPfad.Text = "Pfad:";
			this.lbAusdruckPfad.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbAusdruckPort
			// 
			this.tbAusdruckPort.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbAusdruckPort.Location = new System.Drawing.Point(200, 490);
			this.tbAusdruckPort.Name = "tbAusdruckPort";
			this.tbAusdruckPort.Size = new System.Drawing.Size(400, 40);
			this.tbAusdruckPort.Style = 0;
			this.tbAusdruckPort.TabIndex = 78;
			// 
			// lbAusdruckPort
			// 
			this.lbAusdruckPort.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbAusdruckPort.Location = new System.Drawing.Point(0, 500);
			this.lbAusdruckPort.Name = "lbAusdruckPort";
			this.lbAusdruckPort.Size = new System.Drawing.Size(200, 40);
			this.lbAusdruckPort.Style = 1;
			this.lbAusdruckPort.TabIndex = 79;
			this.lbAusdruckPort.Text = "Port:";
			this.lbAusdruckPort.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbAusdruckBaud
			// 
			this.tbAusdruckBaud.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbAusdruckBaud.Location = new System.Drawing.Point(200, 500);
			this.tbAusdruckBaud.Name = "tbAusdruckBaud";
			this.tbAusdruckBaud.Size = new System.Drawing.Size(400, 40);
			this.tbAusdruckBaud.Style = 0;
			this.tbAusdruckBaud.TabIndex = 80;
			// 
			// lbAusdruckBaud
			// 
			this.lbAusdruckBaud.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbAusdruckBaud.Location = new System.Drawing.Point(0, 510);
			this.lbAusdruckBaud.Name = "lbAusdruckBaud";
			this.lbAusdruckBaud.Size = new System.Drawing.Size(200, 40);
			this.lbAusdruckBaud.Style = 1;
			this.lbAusdruckBaud.TabIndex = 81;
			this.lbAusdruckBaud.Text = "Baud:";
			this.lbAusdruckBaud.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbAusdruckAnzeige
			// 
			this.tbAusdruckAnzeige.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbAusdruckAnzeige.Location = new System.Drawing.Point(200, 510);
			this.tbAusdruckAnzeige.Name = "tbAusdruckAnzeige";
			this.tbAusdruckAnzeige.Size = new System.Drawing.Size(400, 40);
			this.tbAusdruckAnzeige.Style = 0;
			this.tbAusdruckAnzeige.TabIndex = 82;
			// 
			// lbAusdruckAnzeige
			// 
			this.lbAusdruckAnzeige.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbAusdruckAnzeige.Location = new System.Drawing.Point(0, 520);
			this.lbAusdruckAnzeige.Name = "lbAusdruckAnzeige";
			this.lbAusdruckAnzeige.Size = new System.Drawing.Size(200, 40);
			this.lbAusdruckAnzeige.Style = 1;
			this.lbAusdruckAnzeige.TabIndex = 83;
			this.lbAusdruckAnzeige.Text = "Anzeige:";
			this.lbAusdruckAnzeige.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbAusdruckVariante
			// 
			this.tbAusdruckVariante.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbAusdruckVariante.Location = new System.Drawing.Point(200, 520);
			this.tbAusdruckVariante.Name = "tbAusdruckVariante";
			this.tbAusdruckVariante.Size = new System.Drawing.Size(400, 40);
			this.tbAusdruckVariante.Style = 0;
			this.tbAusdruckVariante.TabIndex = 84;
			// 
			// lbAusdruckVariante
			// 
			this.lbAusdruckVariante.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbAusdruckVariante.Location = new System.Drawing.Point(0, 530);
			this.lbAusdruckVariante.Name = "lbAusdruckVariante";
			this.lbAusdruckVariante.Size = new System.Drawing.Size(200, 40);
			this.lbAusdruckVariante.Style = 1;
			this.lbAusdruckVariante.TabIndex = 85;
			this.lbAusdruckVariante.Text = "Variante:";
			this.lbAusdruckVariante.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbAusdruckPolterdaten
			// 
			this.tbAusdruckPolterdaten.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbAusdruckPolterdaten.Location = new System.Drawing.Point(200, 530);
			this.tbAusdruckPolterdaten.Name = "tbAusdruckPolterdaten";
			this.tbAusdruckPolterdaten.Size = new System.Drawing.Size(400, 40);
			this.tbAusdruckPolterdaten.Style = 0;
			this.tbAusdruckPolterdaten.TabIndex = 86;
			// 
			// lbAusdruckPolterdaten
			// 
			this.lbAusdruckPolterdaten.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbAusdruckPolterdaten.Location = new System.Drawing.Point(0, 540);
			this.lbAusdruckPolterdaten.Name = "lbAusdruckPolterdaten";
			this.lbAusdruckPolterdaten.Size = new System.Drawing.Size(200, 40);
			this.lbAusdruckPolterdaten.Style = 1;
			this.lbAusdruckPolterdaten.TabIndex = 87;
			this.lbAusdruckPolterdaten.Text = "Polterdaten drucken:";
			this.lbAusdruckPolterdaten.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbService
			// 
			this.tbService.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbService.Location = new System.Drawing.Point(200, 540);
			this.tbService.Name = "tbService";
			this.tbService.Size = new System.Drawing.Size(400, 40);
			this.tbService.Style = 0;
			this.tbService.TabIndex = 88;
			// 
			// lbService
			// 
			this.lbService.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbService.Location = new System.Drawing.Point(0, 550);
			this.lbService.Name = "lbService";
			this.lbService.Size = new System.Drawing.Size(200, 40);
			this.lbService.Style = 1;
			this.lbService.TabIndex = 89;
			this.lbService.Text = "Server:";
			this.lbService.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbUsername
			// 
			this.tbUsername.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbUsername.Location = new System.Drawing.Point(200, 550);
			this.tbUsername.Name = "tbUsername";
			this.tbUsername.Size = new System.Drawing.Size(400, 40);
			this.tbUsername.Style = 0;
			this.tbUsername.TabIndex = 90;
			// 
			// lbUsername
			// 
			this.lbUsername.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbUsername.Location = new System.Drawing.Point(0, 560);
			this.lbUsername.Name = "lbUsername";
			this.lbUsername.Size = new System.Drawing.Size(200, 40);
			this.lbUsername.Style = 1;
			this.lbUsername.TabIndex = 91;
			this.lbUsername.Text = "Benutzer:";
			this.lbUsername.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbPassword
			// 
			this.tbPassword.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tbPassword.Location = new System.Drawing.Point(200, 560);
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.PasswordChar = '*';
			this.tbPassword.Size = new System.Drawing.Size(400, 40);
			this.tbPassword.Style = 0;
			this.tbPassword.TabIndex = 92;
			// 
			// lbPassword
			// 
			this.lbPassword.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lbPassword.Location = new System.Drawing.Point(0, 570);
			this.lbPassword.Name = "lbPassword";
			this.lbPassword.Size = new System.Drawing.Size(200, 40);
			this.lbPassword.Style = 1;
			this.lbPassword.TabIndex = 93;
			this.lbPassword.Text = "Passwort:";
			this.lbPassword.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// btQR
			// 
			this.btQR.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
			this.btQR.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.btQR.Location = new System.Drawing.Point(395, 570);
			this.btQR.Name = "btQR";
			this.btQR.PressedBackColor = System.Drawing.Color.DimGray;
			this.btQR.Size = new System.Drawing.Size(200, 40);
			this.btQR.Style = 2;
			this.btQR.TabIndex = 94;
			this.btQR.Text = "QR-Code";
			this.btQR.Visible = false;
			this.btQR.Click += new System.EventHandler(this.btQR_Click);
			// 
			// btLogin
			// 
			this.btLogin.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
			this.btLogin.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.btLogin.Location = new System.Drawing.Point(395, 580);
			this.btLogin.Name = "btLogin";
			this.btLogin.PressedBackColor = System.Drawing.Color.DimGray;
			this.btLogin.Size = new System.Drawing.Size(200, 40);
			this.btLogin.Style = 2;
			this.btLogin.TabIndex = 95;
			this.btLogin.Text = "Login";
			this.btLogin.Visible = false;
			this.btLogin.Click += new System.EventHandler(this.btLogin_Click);
			// 
			// btDeaktivieren
			// 
			this.btDeaktivieren.BorderStyle = Resco.Controls.RescoBorderStyle.Rounded;
			this.btDeaktivieren.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.btDeaktivieren.Location = new System.Drawing.Point(395, 590);
			this.btDeaktivieren.Name = "btDeaktivieren";
			this.btDeaktivieren.PressedBackColor = System.Drawing.Color.DimGray;
			this.btDeaktivieren.Size = new System.Drawing.Size(200, 40);
			this.btDeaktivieren.Style = 2;
			this.btDeaktivieren.TabIndex = 96;
			this.btDeaktivieren.Text = "Lizenz entfernen";
			this.btDeaktivieren.Visible = false;
			this.btDeaktivieren.Click += new System.EventHandler(this.btDeaktivieren_Click);
			// 
			// FormEinstellungen
			// 
			this.ClientSize = new System.Drawing.Size(600, 1024);
			this.Controls.Add(this.btDeaktivieren);
			this.Controls.Add(this.btLogin);
			this.Controls.Add(this.btQR);
			this.Controls.Add(this.lbPassword);
			this.Controls.Add(this.tbPassword);
			this.Controls.Add(this.lbUsername);
			this.Controls.Add(this.tbUsername);
			this.Controls.Add(this.lbService);
			this.Controls.Add(this.tbService);
			this.Controls.Add(this.lbAusdruckPolterdaten);
			this.Controls.Add(this.tbAusdruckPolterdaten);
			this.Controls.Add(this.lbAusdruckVariante);
			this.Controls.Add(this.tbAusdruckVariante);
			this.Controls.Add(this.lbAusdruckAnzeige);
			this.Controls.Add(this.tbAusdruckAnzeige);
			this.Controls.Add(this.lbAusdruckBaud);
			this.Controls.Add(this.tbAusdruckBaud);
			this.Controls.Add(this.lbAusdruckPort);
			this.Controls.Add(this.tbAusdruckPort);
			this.Controls.Add(this.lbAusdruckPfad);
			this.Controls.Add(this.tbAusdruckPfad);
			this.Controls.Add(this.lbAusdruckDrucker);
			this.Controls.Add(this.tbAusdruckDrucker);
			this.Controls.Add(this.btPolterMinus);
			this.Controls.Add(this.btPolterPlus);
			this.Controls.Add(this.btLosPlus);
			this.Controls.Add(this.tbZuAbBerechnung);
			this.Controls.Add(this.chbZuAbAktiv);
			this.Controls.Add(this.lbZuAbAktiv);
			this.Controls.Add(this.tbZuAbWert);
			this.Controls.Add(this.tbZuAbVorzeichen);
			this.Controls.Add(this.lbZuAbWert);
			this.Controls.Add(this.tbZuAbName);
			this.Controls.Add(this.lbZuAbName);
			this.Controls.Add(this.tbZuAbNummer);
			this.Controls.Add(this.lbZuAbNummer);
			this.Controls.Add(this.tbZeile5);
			this.Controls.Add(this.tbZeile4);
			this.Controls.Add(this.tbZeile3);
			this.Controls.Add(this.tbZeile2);
			this.Controls.Add(this.tbZeile1);
			this.Controls.Add(this.tbSerial);
			this.Controls.Add(this.tbHardware);
			this.Controls.Add(this.tbWaldort);
			this.Controls.Add(this.lbWaldort);
			this.Controls.Add(this.tbUmbuchPolterBis);
			this.Controls.Add(this.lbUmbuchPolterBis);
			this.Controls.Add(this.tbUmbuchLosBis);
			this.Controls.Add(this.lbUmbuchLosBis);
			this.Controls.Add(this.tbUmbuchPolterVon);
			this.Controls.Add(this.lbUmbuchPolterVon);
			this.Controls.Add(this.tbUmbuchLosVon);
			this.Controls.Add(this.lbUmbuchLosVon);
			this.Controls.Add(this.tbUmbuchHnrVon);
			this.Controls.Add(this.lbUmbuchHnrVon);
			this.Controls.Add(this.tbUmbuchHnrBis);
			this.Controls.Add(this.lbUmbuchHnrBis);
			this.Controls.Add(this.lbAendernAuf);
			this.Controls.Add(this.lbUmbuchBereich);
			this.Controls.Add(this.tbDATUM_VON);
			this.Controls.Add(this.lbDATUM_VON);
			this.Controls.Add(this.tbDATUM_BIS);
			this.Controls.Add(this.lbDATUM_BIS);
			this.Controls.Add(this.tbLISTE2);
			this.Controls.Add(this.lbLISTE2);
			this.Controls.Add(this.tbLAENGE_VON);
			this.Controls.Add(this.lbLAENGE_VON);
			this.Controls.Add(this.tbLAENGE_BIS);
			this.Controls.Add(this.lbLAENGE_BIS);
			this.Controls.Add(this.tbHNR_VON);
			this.Controls.Add(this.lbHNR_VON);
			this.Controls.Add(this.tbHNR_BIS);
			this.Controls.Add(this.lbHNR_BIS);
			this.Controls.Add(this.tbPOLTER_BIS);
			this.Controls.Add(this.tbPOLTER_VON);
			this.Controls.Add(this.tbLOS);
			this.Controls.Add(this.tbHA);
			this.Controls.Add(this.tbHS);
			this.Controls.Add(this.tbGKL);
			this.Controls.Add(this.tbSTKL);
			this.Controls.Add(this.lbPOLTER_BIS);
			this.Controls.Add(this.lbPOLTER_VON);
			this.Controls.Add(this.lbLOS);
			this.Controls.Add(this.lbHA);
			this.Controls.Add(this.lbHS);
			this.Controls.Add(this.lbGKL);
			this.Controls.Add(this.lbSTKL);
			this.Controls.Add(this.lbStatus);
			this.Controls.Add(this.lbSerial);
			this.Controls.Add(this.lbHardware);
			this.Controls.Add(this.tbPRODUCTKEYFOM);
			this.Controls.Add(this.lbPRODUCTKEYFOM);
			this.Controls.Add(this.tbPRODUCTKEYGEO);
			this.Controls.Add(this.lbPRODUCTKEYGEO);
			this.Controls.Add(this.tbPRODUCTKEY);
			this.Controls.Add(this.lbPRODUCTKEY);
			this.Name = "FormEinstellungen";
			this.Text = "Einstellungen";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
