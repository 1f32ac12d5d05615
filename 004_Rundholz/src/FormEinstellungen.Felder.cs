/*
 * Builds the settings form's input boxes and binds each one to a ClassDbField, so the form can
 * edit serial data, license keys, default search ranges, rebooking ranges, forest location,
 * invoice lines, surcharges, printout options, list filters and service login. Six label/box pairs
 * for the Kal, Nutz and Frei1 rebooking ranges are created and registered here. Every other box is
 * used as already set up once InitializeComponent has run. Many range fields copy their type and
 * digit layout from a Holzdaten or Kopfdaten column, so a Von/Bis pair accepts the same format as
 * the column it filters. In each SetProperties call, the second argument is one power of two
 * shared by a whole section, and the last argument numbers the boxes within it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Resco.Controls.OutlookControls;
using Sense;

namespace Rundholz
{
	public partial class FormEinstellungen : FormDb
	{
        /// <summary>
        /// Created together with the form instance, before the constructor body runs.
        /// </summary>
        private Camera_NET.CameraChoice _CameraChoice = new Camera_NET.CameraChoice();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Passes app and theme to the base form. The new controls below are built with theApp,
		/// while the settings read from Globals.theApp; both are used as they stand.
		/// </summary>
		public FormEinstellungen(ClassAppBase app, int theme)
			: base(app, theme)
		{


			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // These six pairs are not laid out by InitializeComponent, so they are created here.
            // They must exist before the SetProperties calls further down reach tbUmbuchKalVon and
            // the others, or those calls would dereference null.
            lbUmbuchKalVon = new MyLabel(theApp);
            tbUmbuchKalVon = new TextBoxDb(theApp, this);
            lbUmbuchKalBis = new MyLabel(theApp);
            tbUmbuchKalBis = new TextBoxDb(theApp, this);
            lbUmbuchNutzVon = new MyLabel(theApp);
            tbUmbuchNutzVon = new TextBoxDb(theApp, this);
            lbUmbuchNutzBis = new MyLabel(theApp);
            tbUmbuchNutzBis = new TextBoxDb(theApp, this);
            lbUmbuchFrei1Von = new MyLabel(theApp);
            tbUmbuchFrei1Von = new TextBoxDb(theApp, this);
            lbUmbuchFrei1Bis = new MyLabel(theApp);
            tbUmbuchFrei1Bis = new TextBoxDb(theApp, this);

            // Only these six new labels get left-centred text here; the other labels' alignment is
            // not set in this constructor.
            lbUmbuchKalVon.TextAlignment = Alignment.MiddleLeft;
            lbUmbuchKalBis.TextAlignment = Alignment.MiddleLeft;
            lbUmbuchNutzVon.TextAlignment = Alignment.MiddleLeft;
            lbUmbuchNutzBis.TextAlignment = Alignment.MiddleLeft;
            lbUmbuchFrei1Von.TextAlignment = Alignment.MiddleLeft;
            lbUmbuchFrei1Bis.TextAlignment = Alignment.MiddleLeft;

            // The pattern is the same for every pair: the label gets Style 1 and the box gets
            // Style 0, and each Name matches its field name. A seventh pair added here should
            // follow the same pattern.
            lbUmbuchKalVon.Name = "lbUmbuchKalVon";
            lbUmbuchKalVon.Style = 1;
            tbUmbuchKalVon.Name = "tbUmbuchKalVon";
            tbUmbuchKalVon.Style = 0;
            lbUmbuchKalBis.Name = "lbUmbuchKalBis";
            lbUmbuchKalBis.Style = 1;
            tbUmbuchKalBis.Name = "tbUmbuchKalBis";
            tbUmbuchKalBis.Style = 0;
            lbUmbuchNutzVon.Name = "lbUmbuchNutzVon";
            lbUmbuchNutzVon.Style = 1;
            tbUmbuchNutzVon.Name = "tbUmbuchNutzVon";
            tbUmbuchNutzVon.Style = 0;
            lbUmbuchNutzBis.Name = "lbUmbuchNutzBis";
            lbUmbuchNutzBis.Style = 1;
            tbUmbuchNutzBis.Name = "tbUmbuchNutzBis";
            tbUmbuchNutzBis.Style = 0;
            lbUmbuchFrei1Von.Name = "lbUmbuchFrei1Von";
            lbUmbuchFrei1Von.Style = 1;
            tbUmbuchFrei1Von.Name = "tbUmbuchFrei1Von";
            tbUmbuchFrei1Von.Style = 0;
            lbUmbuchFrei1Bis.Name = "lbUmbuchFrei1Bis";
            lbUmbuchFrei1Bis.Style = 1;
            tbUmbuchFrei1Bis.Name = "tbUmbuchFrei1Bis";
            tbUmbuchFrei1Bis.Style = 0;


            // Registers each label directly before its box, in Kal, Nutz, Frei1 order with Von
            // before Bis. Without AddView the code-created controls would be built and configured
            // but not added to the form through this call.
            AddView(lbUmbuchKalVon);
            AddView(tbUmbuchKalVon);
            AddView(lbUmbuchKalBis);
            AddView(tbUmbuchKalBis);
            AddView(lbUmbuchNutzVon);
            AddView(tbUmbuchNutzVon);
            AddView(lbUmbuchNutzBis);
            AddView(tbUmbuchNutzBis);
            AddView(lbUmbuchFrei1Von);
            AddView(tbUmbuchFrei1Von);
            AddView(lbUmbuchFrei1Bis);
            AddView(tbUmbuchFrei1Bis);

            // Form-wide behaviour is set after the views are added. The form edits
            // Globals.theApp.dsEinstellungen, has no central field, and opens with the alphabetic
            // keyboard.
            ShowCloseButton = Globals.theApp.bShowClose;
            AutoNextPlane = false;
            Dataset = Globals.theApp.dsEinstellungen;
            CentralField = null;
            Keyboard = Globals.theApp.keyboards.keyb_alpha;

            //Hardware und Seriennummer
            ClassDbField dsHardware = new ClassDbField("Hardware", ValidationType.VALIDATION_TYPE_STRING, 36, 0);
            // The hardware box accepts a string of up to 36 characters. It gets the empty
            // keyboard, unlike the license key boxes, which get keyb_alpha.
            tbHardware.SetProperties(dsHardware, 16, Globals.theApp.keyboards.keyb_empty, lbHardware, (TextBoxDb)null);

            // Shows ClassDbAppBase.SerialNumber right after binding. SetValue comes after
            // SetProperties, so the field definition is already attached when the value arrives.
            tbHardware.SetValue(ClassDbAppBase.SerialNumber);
            ClassDbField dsSerial = new ClassDbField("Serial", ValidationType.VALIDATION_TYPE_STRING, 36, 0);
            tbSerial.SetProperties(dsSerial, 16, Globals.theApp.keyboards.keyb_empty, lbSerial, (TextBoxDb)null);
            // A box is either filled with MySerialNumber or, when that is null, given Page 0x8000
            // and no value. The two branches never both apply.
            if (ClassDbAppBase.MySerialNumber != null)
                tbSerial.SetValue(ClassDbAppBase.MySerialNumber);
            else
                tbSerial.Page = 0x8000; //als Computer-Variable

            //Lizenzschlüssel
            ClassDbField dsPRODUCTKEY = new ClassDbField("LIC3", ValidationType.VALIDATION_TYPE_STRING, 19, 0);
            // The three key fields are 19-character strings in section 16. LIC3 passes no index,
            // while GEOVIEWER and STAMMZAHL both pass 1.
            tbPRODUCTKEY.SetProperties(dsPRODUCTKEY, 16, Globals.theApp.keyboards.keyb_alpha, lbPRODUCTKEY, (TextBoxDb)null);
            ClassDbField dsPRODUCTKEYGEO = new ClassDbField("GEOVIEWER", ValidationType.VALIDATION_TYPE_STRING, 19, 0);
            tbPRODUCTKEYGEO.SetProperties(dsPRODUCTKEYGEO, 16, Globals.theApp.keyboards.keyb_alpha, lbPRODUCTKEYGEO, (TextBoxDb)null, 1);
            ClassDbField dsPRODUCTKEYFOM = new ClassDbField("STAMMZAHL", ValidationType.VALIDATION_TYPE_STRING, 19, 0);
            tbPRODUCTKEYFOM.SetProperties(dsPRODUCTKEYFOM, 16, Globals.theApp.keyboards.keyb_alpha, lbPRODUCTKEYFOM, (TextBoxDb)null, 1);

            //Standard-Suchkriterien
            tbLOS.SetProperties(Globals.theApp.dsHolzdaten.Field("LOS"), 1, Globals.theApp.keyboards.keyb_kritlos, lbLOS, (TextBoxDb)null);
            // Each range end copies Type, Before and After from the POLTER column. For example, if
            // POLTER allows 4 digits before the point and 0 after, POLTER_VON and POLTER_BIS allow
            // the same, so a stored range matches the column format.
            ClassDbField dsPOLTER_VON = new ClassDbField("POLTER_VON", Globals.theApp.dsHolzdaten.Field("POLTER").Type, Globals.theApp.dsHolzdaten.Field("POLTER").Before, Globals.theApp.dsHolzdaten.Field("POLTER").After, 0);
            ClassDbField dsPOLTER_BIS = new ClassDbField("POLTER_BIS", Globals.theApp.dsHolzdaten.Field("POLTER").Type, Globals.theApp.dsHolzdaten.Field("POLTER").Before, Globals.theApp.dsHolzdaten.Field("POLTER").After, 0);
            // Section 1 numbers its boxes in this order: POLTER 1–2, HNR 3–4, LAENGE 5–6, then HA,
            // HS, GKL and STKL as 7 to 10. Each POLTER end has its own keyboard, while HNR and
            // LAENGE use keyb_alpha.
            tbPOLTER_VON.SetProperties(dsPOLTER_VON, 1, Globals.theApp.keyboards.keyb_kritpoltervon, lbPOLTER_VON, (TextBoxDb)null, 1);
            tbPOLTER_BIS.SetProperties(dsPOLTER_BIS, 1, Globals.theApp.keyboards.keyb_kritpolterbis, lbPOLTER_BIS, (TextBoxDb)null, 2);

            // Uses the same copying pattern as POLTER, taken from the HNr column.
            ClassDbField dsHNR_VON = new ClassDbField("HNR_VON", Globals.theApp.dsHolzdaten.Field("HNr").Type, Globals.theApp.dsHolzdaten.Field("HNr").Before, Globals.theApp.dsHolzdaten.Field("HNr").After, 0);
            ClassDbField dsHNR_BIS = new ClassDbField("HNR_BIS", Globals.theApp.dsHolzdaten.Field("HNr").Type, Globals.theApp.dsHolzdaten.Field("HNr").Before, Globals.theApp.dsHolzdaten.Field("HNr").After, 0);
            tbHNR_VON.SetProperties(dsHNR_VON, 1, Globals.theApp.keyboards.keyb_alpha, lbHNR_VON, (TextBoxDb)null, 3);
            tbHNR_BIS.SetProperties(dsHNR_BIS, 1, Globals.theApp.keyboards.keyb_alpha, lbHNR_BIS, (TextBoxDb)null, 4);

            // The length range copies its layout from the Holzdaten column LANG, even though the
            // new fields are named LAENGE_VON and LAENGE_BIS.
            ClassDbField dsLAENGE_VON = new ClassDbField("LAENGE_VON", Globals.theApp.dsHolzdaten.Field("LANG").Type, Globals.theApp.dsHolzdaten.Field("LANG").Before, Globals.theApp.dsHolzdaten.Field("LANG").After, 0);
            ClassDbField dsLAENGE_BIS = new ClassDbField("LAENGE_BIS", Globals.theApp.dsHolzdaten.Field("LANG").Type, Globals.theApp.dsHolzdaten.Field("LANG").Before, Globals.theApp.dsHolzdaten.Field("LANG").After, 0);
            tbLAENGE_VON.SetProperties(dsLAENGE_VON, 1, Globals.theApp.keyboards.keyb_alpha, lbLAENGE_VON, (TextBoxDb)null, 5);
            tbLAENGE_BIS.SetProperties(dsLAENGE_BIS, 1, Globals.theApp.keyboards.keyb_alpha, lbLAENGE_BIS, (TextBoxDb)null, 6);

            // These four bind directly to the Holzdaten field objects, like LOS, and each gets its
            // own selection keyboard.
            tbHA.SetProperties(Globals.theApp.dsHolzdaten.Field("HA"), 1, Globals.theApp.keyboards.keyb_kritha, lbHA, (TextBoxDb)null, 7);
            tbHS.SetProperties(Globals.theApp.dsHolzdaten.Field("HS"), 1, Globals.theApp.keyboards.keyb_kriths, lbHS, (TextBoxDb)null, 8);
            tbGKL.SetProperties(Globals.theApp.dsHolzdaten.Field("GKL"), 1, Globals.theApp.keyboards.keyb_kritgkl, lbGKL, (TextBoxDb)null, 9);
            tbSTKL.SetProperties(Globals.theApp.dsHolzdaten.Field("STKL"), 1, Globals.theApp.keyboards.keyb_kritstkl, lbSTKL, (TextBoxDb)null, 10);

            //Standard-Suchkriterien bei der Umbuchung
            ClassDbField dsUmHNrVon = new ClassDbField("UmbuchHnrVon", Globals.theApp.dsHolzdaten.Field("HNr").Type, Globals.theApp.dsHolzdaten.Field("HNr").Before, Globals.theApp.dsHolzdaten.Field("HNr").After, 0);
            tbUmbuchHnrVon.SetProperties(dsUmHNrVon, 8, Globals.theApp.keyboards.keyb_alpha, lbUmbuchHnrVon, (TextBoxDb)null, 1);
            ClassDbField dsUmHNrBis = new ClassDbField("UmbuchHnrBis", Globals.theApp.dsHolzdaten.Field("HNr").Type, Globals.theApp.dsHolzdaten.Field("HNr").Before, Globals.theApp.dsHolzdaten.Field("HNr").After, 0);
            tbUmbuchHnrBis.SetProperties(dsUmHNrBis, 8, Globals.theApp.keyboards.keyb_alpha, lbUmbuchHnrBis, (TextBoxDb)null, 2);

            // LOS and POLTER rebooking ends copy Type, Before and After, and each end has its own
            // keyboard.
            ClassDbField dsUmLosVon = new ClassDbField("UmbuchLosVon", Globals.theApp.dsHolzdaten.Field("LOS").Type, Globals.theApp.dsHolzdaten.Field("LOS").Before, Globals.theApp.dsHolzdaten.Field("LOS").After, 0);
            tbUmbuchLosVon.SetProperties(dsUmLosVon, 8, Globals.theApp.keyboards.keyb_umbuchlosvon, lbUmbuchLosVon, (TextBoxDb)null, 3);
            ClassDbField dsUmPolterVon = new ClassDbField("UmbuchPolterVon", Globals.theApp.dsHolzdaten.Field("POLTER").Type, Globals.theApp.dsHolzdaten.Field("POLTER").Before, Globals.theApp.dsHolzdaten.Field("POLTER").After, 0);
            tbUmbuchPolterVon.SetProperties(dsUmPolterVon, 8, Globals.theApp.keyboards.keyb_umbuchpoltervon, lbUmbuchPolterVon, (TextBoxDb)null, 4);
            // Kal, Nutz and Frei1 are copied with the four-argument constructor, using Type and
            // Length instead of Before and After, so these ends follow the column's total length.
            ClassDbField dsUmKalVon = new ClassDbField("UmbuchKalVon", Globals.theApp.dsHolzdaten.Field("Kal").Type, Globals.theApp.dsHolzdaten.Field("Kal").Length, 0);
            tbUmbuchKalVon.SetProperties(dsUmKalVon, 8, Globals.theApp.keyboards.keyb_umbuchkalvon, lbUmbuchKalVon, (TextBoxDb)null, 5);
            ClassDbField dsUmNutzVon = new ClassDbField("UmbuchNutzVon", Globals.theApp.dsHolzdaten.Field("Nutz").Type, Globals.theApp.dsHolzdaten.Field("Nutz").Length, 0);
            tbUmbuchNutzVon.SetProperties(dsUmNutzVon, 8, Globals.theApp.keyboards.keyb_umbuchnutzvon, lbUmbuchNutzVon, (TextBoxDb)null, 6);
            ClassDbField dsUmFrei1Von = new ClassDbField("UmbuchFrei1Von", Globals.theApp.dsHolzdaten.Field("Frei1").Type, Globals.theApp.dsHolzdaten.Field("Frei1").Length, 0);
            // Frei1 uses the generic alphabetic keyboard on both ends, while Kal and Nutz have
            // dedicated Von and Bis keyboards.
            tbUmbuchFrei1Von.SetProperties(dsUmFrei1Von, 8, Globals.theApp.keyboards.keyb_alpha, lbUmbuchFrei1Von, (TextBoxDb)null, 7);

            // The Bis ends mirror the Von ends field for field, with indices offset by 7. For
            // example, LOS Von is 3 and LOS Bis is 10.
            ClassDbField dsUmLosBis = new ClassDbField("UmbuchLosBis", Globals.theApp.dsHolzdaten.Field("LOS").Type, Globals.theApp.dsHolzdaten.Field("LOS").Before, Globals.theApp.dsHolzdaten.Field("LOS").After, 0);
            tbUmbuchLosBis.SetProperties(dsUmLosBis, 8, Globals.theApp.keyboards.keyb_umbuchlosbis, lbUmbuchLosBis, (TextBoxDb)null, 10);
            ClassDbField dsUmPolterBis = new ClassDbField("UmbuchPolterBis", Globals.theApp.dsHolzdaten.Field("POLTER").Type, Globals.theApp.dsHolzdaten.Field("POLTER").Before, Globals.theApp.dsHolzdaten.Field("POLTER").After, 0);
            tbUmbuchPolterBis.SetProperties(dsUmPolterBis, 8, Globals.theApp.keyboards.keyb_umbuchpolterbis, lbUmbuchPolterBis, (TextBoxDb)null, 11);
            ClassDbField dsUmKalBis = new ClassDbField("UmbuchKalBis", Globals.theApp.dsHolzdaten.Field("Kal").Type, Globals.theApp.dsHolzdaten.Field("Kal").Length, 0);
            tbUmbuchKalBis.SetProperties(dsUmKalBis, 8, Globals.theApp.keyboards.keyb_umbuchkalbis, lbUmbuchKalBis, (TextBoxDb)null, 12);
            ClassDbField dsUmNutzBis = new ClassDbField("UmbuchNutzBis", Globals.theApp.dsHolzdaten.Field("Nutz").Type, Globals.theApp.dsHolzdaten.Field("Nutz").Length, 0);
            tbUmbuchNutzBis.SetProperties(dsUmNutzBis, 8, Globals.theApp.keyboards.keyb_umbuchnutzbis, lbUmbuchNutzBis, (TextBoxDb)null, 13);
            ClassDbField dsUmFrei1Bis = new ClassDbField("UmbuchFrei1Bis", Globals.theApp.dsHolzdaten.Field("Frei1").Type, Globals.theApp.dsHolzdaten.Field("Frei1").Length, 0);
            tbUmbuchFrei1Bis.SetProperties(dsUmFrei1Bis, 8, Globals.theApp.keyboards.keyb_alpha, lbUmbuchFrei1Bis, (TextBoxDb)null, 14);

            //Waldort
            ClassDbField dsWaldort = new ClassDbField("Waldort", ValidationType.VALIDATION_TYPE_STRING, 100, 0);
            // Waldort is a 100-character string in section 8 with no keyboard and no index.
            tbWaldort.SetProperties(dsWaldort, 8, (ClassKeyboard)null, lbWaldort, (TextBoxDb)null);
            // Kept in a member instead of being bound to a box here. It is an integer with 3
            // places before the point and none after, following the five-argument layout used
            // above.
            fieldWoId = new ClassDbField("WO_ID", ValidationType.VALIDATION_TYPE_INTEGER, 3, 0, 0);


            // All five lines bind to the same Kopfdaten RECHNUNG field and have no label. They are
            // told apart only by indices 1 to 5 in section 32.
            tbZeile1.SetProperties(Globals.theApp.dsKopfdaten.Field("RECHNUNG"), 32, Globals.theApp.keyboards.keyb_alpha, (MyLabel)null, (TextBoxDb)null, 1);
            tbZeile2.SetProperties(Globals.theApp.dsKopfdaten.Field("RECHNUNG"), 32, Globals.theApp.keyboards.keyb_alpha, (MyLabel)null, (TextBoxDb)null, 2);
            tbZeile3.SetProperties(Globals.theApp.dsKopfdaten.Field("RECHNUNG"), 32, Globals.theApp.keyboards.keyb_alpha, (MyLabel)null, (TextBoxDb)null, 3);
            tbZeile4.SetProperties(Globals.theApp.dsKopfdaten.Field("RECHNUNG"), 32, Globals.theApp.keyboards.keyb_alpha, (MyLabel)null, (TextBoxDb)null, 4);
            tbZeile5.SetProperties(Globals.theApp.dsKopfdaten.Field("RECHNUNG"), 32, Globals.theApp.keyboards.keyb_alpha, (MyLabel)null, (TextBoxDb)null, 5);


            // The surcharge section uses page value 64. ZuAbNummer is a 2-digit integer without a
            // keyboard, and ZuAbName is an 80-character string.
            ClassDbField dsZuAbNummer = new ClassDbField("ZuAbNummer", ValidationType.VALIDATION_TYPE_INTEGER, 2, 0, 0);
            tbZuAbNummer.SetProperties(dsZuAbNummer, 64, (ClassKeyboard)null, lbZuAbNummer, (TextBoxDb)null, 1);
            ClassDbField dsZuAbName = new ClassDbField("ZuAbName", ValidationType.VALIDATION_TYPE_STRING, 80, 0);
            tbZuAbName.SetProperties(dsZuAbName, 64, Globals.theApp.keyboards.keyb_alpha, lbZuAbName, (TextBoxDb)null, 2);
            // Sign and calculation are single-character strings with neither keyboard nor label,
            // so these two boxes are not tied to a caption here.
            ClassDbField dsZuAbVorz = new ClassDbField("ZuAbVorzeichen", ValidationType.VALIDATION_TYPE_STRING, 1, 0);
            tbZuAbVorzeichen.SetProperties(dsZuAbVorz, 64, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 3);
            // Following the five-argument layout, the value allows 6 places before the point and 2
            // after.
            ClassDbField dsZuAbWert = new ClassDbField("ZuAbWert", ValidationType.VALIDATION_TYPE_INTEGER, 6, 2, 0);
            tbZuAbWert.SetProperties(dsZuAbWert, 64, Globals.theApp.keyboards.keyb_alpha, lbZuAbWert, (TextBoxDb)null, 4);
            ClassDbField dsZuAbBerechnung = new ClassDbField("ZuAbBerechnung", ValidationType.VALIDATION_TYPE_STRING, 1, 0);
            tbZuAbBerechnung.SetProperties(dsZuAbBerechnung, 64, (ClassKeyboard)null, (MyLabel)null, (TextBoxDb)null, 5);


            // The printout section uses page value 128, with indices 0 to 6, and every box uses
            // the selection keyboard. String lengths are 10, 50, 16, 6, 4, 1 and 5 in the order
            // below.
            ClassDbField dsAusdruckDrucker = new ClassDbField("AusdruckDrucker", ValidationType.VALIDATION_TYPE_STRING, 10, 0);
            tbAusdruckDrucker.SetProperties(dsAusdruckDrucker, 128, Globals.theApp.keyboards.keyb_auswahl, lbAusdruckDrucker, (TextBoxDb)null, 0);
            ClassDbField dsAusdruckPfad = new ClassDbField("AusdruckPfad", ValidationType.VALIDATION_TYPE_STRING, 50, 0);
            tbAusdruckPfad.SetProperties(dsAusdruckPfad, 128, Globals.theApp.keyboards.keyb_auswahl, lbAusdruckPfad, (TextBoxDb)null, 1);
            ClassDbField dsAusdruckPort = new ClassDbField("AusdruckPort", ValidationType.VALIDATION_TYPE_STRING, 16, 0);
            tbAusdruckPort.SetProperties(dsAusdruckPort, 128, Globals.theApp.keyboards.keyb_auswahl, lbAusdruckPort, (TextBoxDb)null, 2);
            ClassDbField dsAusdruckBaud = new ClassDbField("AusdruckBaud", ValidationType.VALIDATION_TYPE_STRING, 6, 0);
            tbAusdruckBaud.SetProperties(dsAusdruckBaud, 128, Globals.theApp.keyboards.keyb_auswahl, lbAusdruckBaud, (TextBoxDb)null, 3);
            ClassDbField dsAusdruckAnzeige = new ClassDbField("AusdruckAnzeige", ValidationType.VALIDATION_TYPE_STRING, 4, 0);
            tbAusdruckAnzeige.SetProperties(dsAusdruckAnzeige, 128, Globals.theApp.keyboards.keyb_auswahl, lbAusdruckAnzeige, (TextBoxDb)null, 4);
            ClassDbField dsAusdruckVariante = new ClassDbField("AusdruckVariante", ValidationType.VALIDATION_TYPE_STRING, 1, 0);
            tbAusdruckVariante.SetProperties(dsAusdruckVariante, 128, Globals.theApp.keyboards.keyb_auswahl, lbAusdruckVariante, (TextBoxDb)null, 5);
            ClassDbField dsAusdruckPolterdaten = new ClassDbField("AusdruckPolterdaten", ValidationType.VALIDATION_TYPE_STRING, 5, 0);
            tbAusdruckPolterdaten.SetProperties(dsAusdruckPolterdaten, 128, Globals.theApp.keyboards.keyb_auswahl, lbAusdruckPolterdaten, (TextBoxDb)null, 6);



            // The list filter section uses page value 256. LISTE2 copies its own Kopfdaten column,
            // and both date ends copy Type and Length from DATUM, so the range matches the stored
            // date format.
            ClassDbField dsLISTE2 = new ClassDbField("LISTE2", Globals.theApp.dsKopfdaten.Field("LISTE2").Type, Globals.theApp.dsKopfdaten.Field("LISTE2").Length, 0);
            ClassDbField dsDATUM_VON = new ClassDbField("DATUM_VON", Globals.theApp.dsKopfdaten.Field("DATUM").Type, Globals.theApp.dsKopfdaten.Field("DATUM").Length, 0);
            ClassDbField dsDATUM_BIS = new ClassDbField("DATUM_BIS", Globals.theApp.dsKopfdaten.Field("DATUM").Type, Globals.theApp.dsKopfdaten.Field("DATUM").Length, 0);
            tbLISTE2.SetProperties(dsLISTE2, 256, Globals.theApp.keyboards.keyb_alpha, lbLISTE2, (TextBoxDb)null, 1);
            tbDATUM_VON.SetProperties(dsDATUM_VON, 256, Globals.theApp.keyboards.keyb_alpha, lbDATUM_VON, (TextBoxDb)null, 2);
            tbDATUM_BIS.SetProperties(dsDATUM_BIS, 256, Globals.theApp.keyboards.keyb_alpha, lbDATUM_BIS, (TextBoxDb)null, 3);


            // The login section uses page value 1024, with indices 0 to 2. Username, password and
            // service are each 100-character strings entered with the alphabetic keyboard.
            ClassDbField dsUsername = new ClassDbField("Username", ValidationType.VALIDATION_TYPE_STRING, 100, 0);
            tbUsername.SetProperties(dsUsername, 1024, Globals.theApp.keyboards.keyb_alpha, lbUsername, (TextBoxDb)null, 0);
            ClassDbField dsPassword = new ClassDbField("Password", ValidationType.VALIDATION_TYPE_STRING, 100, 0);
            tbPassword.SetProperties(dsPassword, 1024, Globals.theApp.keyboards.keyb_alpha, lbPassword, (TextBoxDb)null, 1);
            ClassDbField dsService = new ClassDbField("Service", ValidationType.VALIDATION_TYPE_STRING, 100, 0);
            tbService.SetProperties(dsService, 1024, Globals.theApp.keyboards.keyb_alpha, lbService, (TextBoxDb)null, 2);


		}
	}
}
