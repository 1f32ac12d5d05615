using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Text.RegularExpressions;


using Sense;

using Resco.Controls.OutlookControls;
using Resco.Controls.CommonControls;
using Resco.Controls.LayoutPanels;



namespace Rundholz
{
	public partial class FormPolter : FormDb
	{

		public FormPolter(ClassAppBase app, int theme) : base(app, theme)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			ShowCloseButton = Globals.theApp.bShowClose;

			iconForm.BackgroundImage = Globals.theApp.bmpPolter;
			this.MouseClick += new MouseEventHandler(FormFoto_MouseClick);

			if(theApp.orientation == Sense.ClassAppBase.Orientation.portrait)
			{
				lbAktiviereGPS.Bounds = new Rectangle(362, 200, 300, 35);
			}
			else
			{
				lbAktiviereGPS.Bounds = new Rectangle(150, 200, 300, 50);
			}

			Dataset = Globals.theApp.dsPolterdaten;
			Keyboard = Globals.theApp.keyboards.keyb_alpha;
			ClassDbField flGPS_DGL = new ClassDbField("LONGITUDE_DG", Sense.ValidationType.Number, 2, 6, 2);
			ClassDbField flGPS_DGB = new ClassDbField("LATITUDE_DG", Sense.ValidationType.Number, 2, 6, 2);
			ClassDbField flGPS_CHY = new ClassDbField("LONGITUDE_CH", Sense.ValidationType.Number, 7, 0, 2);
			ClassDbField flGPS_CHX = new ClassDbField("LATITUDE_CH", Sense.ValidationType.Number, 7, 0, 2);

			tbPOLTER.SetProperties(Dataset.Field("POLTER"), 0x10000001, null, lbPOLTER, null, 0);
			tbDATUM.SetProperties(Dataset.Field("DATUM"), 0x10000001, null, lbDATUM, null, 2);
			tbGRUPPE.SetProperties(Dataset.Field("GRUPPE"), 0x10000001, Globals.theApp.keyboards.keyb_poltergruppe, lbGRUPPE, null, 2);

			tbPOLTER1.SetProperties(Dataset.Field("POLTER1"), 0x10000001, null, lbPOLTER1, null, 1);
			tbPOLTER2.SetProperties(Dataset.Field("POLTER2"), 0x10000001, null, lbPOLTER2, null, 3);
			tbPOLTER3.SetProperties(Dataset.Field("POLTER3"), 0x10000001, null, lbPOLTER3, null, 1);
			tbPOLTER4.SetProperties(Dataset.Field("POLTER4"), 0x10000001, null, lbPOLTER4, null, 3);
			tbPOLTER5.SetProperties(Dataset.Field("POLTER5"), 0x10000001, null, lbPOLTER5, null, 1);
			tbPOLTER6.SetProperties(Dataset.Field("POLTER6"), 0x10000001, null, lbPOLTER6, null, 3);
			tbPOLTER7.SetProperties(Dataset.Field("POLTER7"), 0x10000001, null, lbPOLTER7, null, 1);
			tbPOLTER8.SetProperties(Dataset.Field("POLTER8"), 0x10000001, null, lbPOLTER8, null, 3);
			tbPOLTER9.SetProperties(Dataset.Field("POLTER9"), 0x10000001, null, lbPOLTER9, null, 3);
			tbPOLTER10.SetProperties(Dataset.Field("POLTER10"), 0x10000001, null, lbPOLTER10, null, 3);
			tbPOLTER11.SetProperties(Dataset.Field("POLTER11"), 0x10000001, null, lbPOLTER11, null, 1);
			tbPOLTER12.SetProperties(Dataset.Field("POLTER12"), 0x10000001, null, lbPOLTER12, null, 3);
			tbPOLTER13.SetProperties(Dataset.Field("POLTER13"), 0x10000001, null, lbPOLTER13, null, 1);
			tbPOLTER14.SetProperties(Dataset.Field("POLTER14"), 0x10000001, null, lbPOLTER14, null, 3);
			tbPOLTER15.SetProperties(Dataset.Field("POLTER15"), 0x10000001, null, lbPOLTER15, null, 1);
			tbPOLTER16.SetProperties(Dataset.Field("POLTER16"), 0x10000001, null, lbPOLTER16, null, 3);
			tbPOLTER17.SetProperties(Dataset.Field("POLTER17"), 0x10000001, null, lbPOLTER17, null, 1);
			tbPOLTER18.SetProperties(Dataset.Field("POLTER18"), 0x10000001, null, lbPOLTER18, null, 3);
			tbPOLTER19.SetProperties(Dataset.Field("POLTER19"), 0x10000001, null, lbPOLTER19, null, 3);
			tbPOLTER20.SetProperties(Dataset.Field("POLTER20"), 0x10000001, null, lbPOLTER20, null, 3);

			tbLONGITUDE.SetProperties(Dataset.Field("LONGITUDE"), 0x00001000, null, lbLONGITUDE, null, 76);
			tbLATITUDE.SetProperties(Dataset.Field("LATITUDE"), 0x00001000, null, lbLATITUDE, tbLONGITUDE, 77);
			tbLONGITUDE_DG.SetProperties(flGPS_DGL, 0x00001000, null, lbLONGITUDE_DG, null, 76);
			tbLATITUDE_DG.SetProperties(flGPS_DGB, 0x00001000, null, lbLATITUDE_DG, tbLONGITUDE_DG, 77);
			tbLONGITUDE_CH.SetProperties(flGPS_CHY, 0x00001000, null, lbLONGITUDE_CH, null, 78);
			tbLATITUDE_CH.SetProperties(flGPS_CHX, 0x00001000, null, lbLATITUDE_CH, tbLONGITUDE_CH, 79);


			ClassDbField flFoto = new ClassDbField("Foto", Sense.ValidationType.Number, 2, 0, 0);
			tbFOTO.SetProperties(flFoto, 0x00008000, null, lbFOTO, null, 0);

			tbSTUECK.SetProperties(Dataset.Field("STUECK"), 0x10000001, null, lbSTUECK, null, 0);

			tbHA.SetProperties(Dataset.Field("HA"), 0x10000001, Globals.theApp.keyboards.keyb_auswahl20, lbHA, null, 0);
			tbHS.SetProperties(Dataset.Field("HS"), 0x10000001, Globals.theApp.keyboards.keyb_auswahl20, lbHS, null, 0);
			tbGKL.SetProperties(Dataset.Field("GKL"), 0x10000001, Globals.theApp.keyboards.keyb_auswahl20, lbGKL, null, 0);
			tbAHL.SetProperties(Dataset.Field("AHL"), 0x10000001, null, lbAHL, null, 0);
			tbENTR.SetProperties(Dataset.Field("ENTR"), 0x10000001, Globals.theApp.keyboards.keyb_auswahl, lbENTR, null, 0);

			tbRM.SetProperties(Dataset.Field("RM"), 0x10000001, null, lbRM, null, 0);
			tbUFakt.SetProperties(Dataset.Field("UFakt"), 0x10000001, null, lbUFakt, null, 0);
			tbFM.SetProperties(Dataset.Field("FM"), 0x10000001, null, lbFM, null, 0);

			tbDDM.SetProperties(Dataset.Field("DDM"), 0x10000001, null, lbDDM, null, 0);
			tbDFM.SetProperties(Dataset.Field("DFM"), 0x10000001, null, lbDFM, null, 0);

			tbLONGITUDE_DG.CanAfterInput = false;
			tbLATITUDE_DG.CanAfterInput = false;
			tbLONGITUDE_CH.CanAfterInput = false;
			tbLATITUDE_CH.CanAfterInput = false;
		}


		int id_Seite = 1;
		bool bSucheMode = false;
		private System.ComponentModel.IContainer components = null;

		public override void InitDialog()
		{
			base.InitDialog();

			SetHeaderText();
				bGpsEingabe = false;
				// Coming back from the geo viewer keeps the current record and field values
				// untouched. Only the header is refreshed.
				if(theApp.oldForm == Globals.theApp.formGeoViewer)
					return;

				DirectoryInfo fileList = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());

				// Coming back from the photo screen only recounts the photos for the current UUID.
				// The record is not reloaded, so unsaved edits survive the round trip.
				if(theApp.oldForm == Globals.theApp.formFoto)
				{
					FileInfo[] fInfos;
					if(Globals.bPolterListe)
						fInfos = fileList.GetFiles("*#*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg");
					else
						fInfos = fileList.GetFiles("*#L*#P*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg");

			

					((TextBoxMasked)tbFOTO).SetValue((long)fInfos.Length);
					ShowFocused();
				}
				else
				{
					// If the photo folder is missing, or the pile is new (id_Polter == -1), the
					// photo count is forced to 0 instead of scanning.
					if(fileList.Exists && Globals.theApp.id_Polter != -1)
					{
						FileInfo[] fInfos;
						if(Globals.bPolterListe)
							fInfos = fileList.GetFiles("*#*#" + Globals.theApp.dsPolterdaten.Load("UUID").GetNoSpacesValue() + "#*.jpg");
						else
							fInfos = fileList.GetFiles("*#L*#P*#" + Globals.theApp.dsPolterdaten.Load("UUID").GetNoSpacesValue() + "#*.jpg");
						
						((TextBoxMasked)tbFOTO).SetValue((long)fInfos.Length);
					}
					else
						((TextBoxMasked)tbFOTO).SetValue((long)0);

					Konfig();

					if(Globals.theApp.bBayWIS)
					{
						tbLATITUDE.ReadOnly = true;
						tbLONGITUDE.ReadOnly = true;
					}
					// Fields are cleared before the dataset is reset, so values from the previous
					// pile can't leak into a new record.
					ClearFields();
					// A pile list filters by file only. Otherwise the record set is narrowed to
					// the current lot, and strPolterListe is spliced into the filter text as it
					// stands.
					if(Globals.bPolterListe)
						base.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File);
					else
						base.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.strPolterListe);
					base.Dataset.MoveFirst();
					if(Globals.theApp.id_Polter == -1)
					{
						if(!base.Dataset.Eof)
						{
							// For a new pile on a non-empty set, MoveLast then MoveNext leaves the
							// cursor past the last row, so Eof is true. ShowFocused and
							// btClose_Click read that Eof state as "unsaved new record".
							base.Dataset.MoveLast();
							base.Dataset.MoveNext();
						}
						SetDatBuf();
					}
					else
					{
						// Loops until the cursor's identity equals id_Polter, with no end-of-data
						// check, so id_Polter must belong to a record in the filtered set reset
						// just above.
						while(base.Dataset.Identity != Globals.theApp.id_Polter)
							base.Dataset.MoveNext();
						Read();
					}
					// When the form is opened from another editing screen (Hilf 1..3), or the
					// configuration fixes the pile number (POLTERNR), the pile number can't be
					// edited.
					if(Hilf == 1 || Hilf == 2 || Hilf == 3)
						this.tbPOLTER.Enabled = false;
					else
						this.tbPOLTER.Enabled = true;
					if(Globals.node_konfig.SelectSingleNode("POLTERNR") != null)
						this.tbPOLTER.Enabled = false;
					id_Seite = 1;
					ShowFocused();
					// The DG values must be computed before the CH values, because CalcCH reads
					// the DG text boxes.
					CalcDG("LONGITUDE");
					CalcDG("LATITUDE");
					CalcCH("LONGITUDE");
					CalcCH("LATITUDE");
					lbAktiviereGPS.Visible = false;
				}
		}

		public void SetHeaderText()
		{
			if(Globals.bPolterListe)
				lbHeader.Text = theApp.GetKonfigString("Polterdaten", "Polterdaten") + " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";
			else
				lbHeader.Text = theApp.GetKonfigString("Polterdaten", "Polterdaten") + " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "/" + Globals.strPolterListe + ")";
		}

		public void ShowFocused()
		{
			TextBoxDb fl = null;
			MyLabel lb = null;
			string s;
				// The field to focus comes from the page configuration. Page id_Seite must have at
				// least three "Feld" entries, since indexes 0..2 can be read.
				s = Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[0].SelectSingleNode("Feldname").InnerText;
				GetField(ref lb, ref fl, s);
				if(!fl.Enabled)
				{
					s = Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[1].SelectSingleNode("Feldname").InnerText;
					GetField(ref lb, ref fl, s);
				}

			// If the chosen field isn't on the first screen page, the third configured field of
			// that page gets focus instead.
			if(fl.Page != 1)
			{
				s = Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[2].SelectSingleNode("Feldname").InnerText;
				GetField(ref lb, ref fl, s);
			}

			if(fl != null)
			{
				fl.Focus();
				Page = fl.Page;
				ShowPage();
			}

			// For an existing record, on the first configured page, POLTER1 gets focus instead.
			if(!base.Dataset.Eof && id_Seite == 1 && tbPOLTER1.Page == 1)
			{
				tbPOLTER1.Focus();
				Page = fl.Page;
				ShowPage();
			}

			if((tbFOTO.Page == Page))
				btFOTO.Visible = true;
			else
				btFOTO.Visible = false;

			if(tbSTUECK.Page == Page)
				btSTUECK.Visible = true;
			else
				btSTUECK.Visible = false;

		}

		/// <summary>
		/// Fills in the defaults for a new pile record. The date is written as dd.MM.yyyy, for
		/// example 05.03.2024, and each new pile gets a fresh UUID that links it to its photo
		/// files.
		/// </summary>
		private void SetDatBuf()
		{
			PresetPolter();

			if(Globals.bPolterSystem)
				Field("POLTER").lVal = Globals.theApp.GetSystemPolterNr();

			Field("ID_FILE").lVal = Globals.theApp.id_File;
            if (Globals.bPolterListe)
                Field("LOS").lVal = null;
            else
                Field("LOS").lVal = theApp.ConvertToInt(Globals.strPolterListe);
			DateTime d = DateTime.Now;
			Dataset.Field("DATUM").strVal = string.Format("{0,2:00}.{1,2:00}.{2,4:0000}", d.Day, d.Month, d.Year);
			Dataset.Field("UUID").strVal = Guid.NewGuid().ToString();
			Dataset.Field("DU_STAT").lVal = 0;
					
			FillEdit();
		}

		public override void btClose_Click(object sender, EventArgs e)
		{
			// Any Hilf value above zero means the form was opened from another screen, and leaving
			// must be confirmed because changes will be lost.
			if(Hilf > 0)
			{
				if(theApp.ShowMessageYesNo(theApp.GetKonfigString("Sektionsauswahl", "Änderungen gehen verloren, trotzdem verlassen?"), theApp.GetKonfigString("Allgemein", "OK"), theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.No)
					return;
			}


			// Hilf is cleared before switching so that the next entry into this form starts in
			// normal mode.
			if(Hilf == 1)
			{
				Hilf = 0;
				Globals.theApp.SwitchToForm("FormHolz");
			}
			else if(Hilf == 2)//FormMantel
			{
				Hilf = 0;
				Globals.theApp.SwitchToForm("FormMantel");
			}
			else if(Hilf == 3) //FormHöheBer
			{
				Hilf = 0;
				Globals.theApp.SwitchToForm("FormHoeheBer");
			}
			else if(Hilf == 4) //FormEinstellung
			{
				Hilf = 0;
				Globals.theApp.SwitchToForm("FormEinstellungen");
			}
			else
			{
				// Eof here means the record was never saved. Photos named with its UUID are then
				// orphans, so after confirmation they are deleted before leaving.
				if(Dataset.Eof)
				{
					DirectoryInfo fileList = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
					if(fileList.Exists)
					{
						// This pattern only needs the UUID between '#' separators. It matches
						// photos from both naming layouts used in InitDialog, with or without the
						// L/P segments.
						if(fileList.GetFiles("*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg").Length != 0)
						{
							if(theApp.ShowMessageYesNo1(theApp.GetKonfigString("Polterdaten", "Polter-Neuanlage wirklich abbrechen und zugehörige Foto(s) löschen?"), theApp.GetKonfigString("Allgemein", "OK"), theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.No)
								return;

							FileInfo[] fInfo = fileList.GetFiles("*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg");
							foreach(FileInfo fThumb in fInfo)
							{
								fThumb.Delete();
							}
						}
					}
				}

				Globals.theApp.SwitchToForm("FormSelPolter");
			}
		}

		private TextBoxDb presetField;
		private Timer timerGps;
		private Sense.TextBoxDb field_before_gps;

		private void tbPolter_TextChanged(object sender, EventArgs e)
		{
            // An empty or non-numeric pile number clears the search key.
            long nr;
            if(long.TryParse(this.tbPOLTER.CurrentText, out nr))
                this.Dataset.Field("SUCHE_POLTER").lVal = nr;
            else
                this.Dataset.Field("SUCHE_POLTER").lVal = null;
		}

		#region GPS-Bereich

		bool bChangeGps;

		string csLATITUDE;
		string csLONGITUDE;

		public TextBoxDb tbLONGITUDE_CH;
		public TextBoxDb tbLATITUDE_CH;
		public Sense.MyLabel lbLONGITUDE_CH;
		public Sense.MyLabel lbLATITUDE_CH;
		public TextBoxDb tbLONGITUDE_DG;
		public TextBoxDb tbLATITUDE_DG;
		public Sense.MyLabel lbLONGITUDE_DG;
		public Sense.MyLabel lbLATITUDE_DG;
		public TextBoxDb tbLONGITUDE;
		public TextBoxDb tbLATITUDE;
		public Sense.MyLabel lbLONGITUDE;
		public Sense.MyLabel lbLATITUDE;
		public Sense.MyLabel lbPOLTER2;
		private TextBoxDb tbPOLTER2;
		public Sense.MyLabel lbDATUM;
		private TextBoxDb tbDATUM;
		public Sense.MyLabel lbPOLTER1;
		private TextBoxDb tbPOLTER1;
		public Sense.MyLabel lbPOLTER;
		private TextBoxDb tbPOLTER;
		public Sense.MyLabel lbPOLTER4;
		private TextBoxDb tbPOLTER4;
		public Sense.MyLabel lbPOLTER3;
		private TextBoxDb tbPOLTER3;
		public Sense.MyLabel lbGRUPPE;
		private TextBoxDb tbGRUPPE;
		public Sense.MyLabel lbAktiviereGPS;
		public Sense.MyLabel lbPOLTER20;
		private TextBoxDb tbPOLTER20;
		public Sense.MyLabel lbPOLTER19;
		private TextBoxDb tbPOLTER19;
		public Sense.MyLabel lbPOLTER18;
		private TextBoxDb tbPOLTER18;
		public Sense.MyLabel lbPOLTER17;
		private TextBoxDb tbPOLTER17;
		public Sense.MyLabel lbPOLTER16;
		private TextBoxDb tbPOLTER16;
		public Sense.MyLabel lbPOLTER15;
		private TextBoxDb tbPOLTER15;
		public Sense.MyLabel lbPOLTER14;
		private TextBoxDb tbPOLTER14;
		public Sense.MyLabel lbPOLTER13;
		private TextBoxDb tbPOLTER13;
		public Sense.MyLabel lbPOLTER12;
		private TextBoxDb tbPOLTER12;
		public Sense.MyLabel lbPOLTER11;
		private TextBoxDb tbPOLTER11;
		public Sense.MyLabel lbPOLTER10;
		private TextBoxDb tbPOLTER10;
		public Sense.MyLabel lbPOLTER9;
		private TextBoxDb tbPOLTER9;
		public Sense.MyLabel lbPOLTER8;
		private TextBoxDb tbPOLTER8;
		public Sense.MyLabel lbPOLTER7;
		private TextBoxDb tbPOLTER7;
		public Sense.MyLabel lbPOLTER6;
		private TextBoxDb tbPOLTER6;
		public Sense.MyLabel lbPOLTER5;
		private TextBoxDb tbPOLTER5;
		public Sense.MyLabel lbFOTO;
		private TextBoxDb tbFOTO;
		private Sense.MyButton btFOTO;
		public Sense.MyLabel lbSTUECK;
		private TextBoxDb tbSTUECK;
		private Sense.MyButton btSTUECK;
		public Sense.MyLabel lbHA;
		private TextBoxDb tbHA;
		public Sense.MyLabel lbHS;
		private TextBoxDb tbHS;
		public Sense.MyLabel lbGKL;
		private TextBoxDb tbGKL;
		public Sense.MyLabel lbAHL;
		private TextBoxDb tbAHL;
		public Sense.MyLabel lbENTR;
		private TextBoxDb tbENTR;
		public Sense.MyLabel lbRM;
		private TextBoxDb tbRM;
		public Sense.MyLabel lbUFakt;
		private TextBoxDb tbUFakt;
		public Sense.MyLabel lbFM;
		private TextBoxDb tbFM;
		public Sense.MyLabel lbDDM;
		private TextBoxDb tbDDM;
		public Sense.MyLabel lbDFM;
		private TextBoxDb tbDFM;
		bool bGpsEingabe = false;
        private Sense.MyButton btSucheAuswahl;
        private Timer timerPresetFrage;
        private Timer timerPreset;

		private void FormPolter_MouseClick(object sender, MouseEventArgs e)
		{
		}


		private void SetDatum()
		{
			DateTime d = DateTime.Now;
			Dataset.Field("DATUM").strVal = string.Format("{0,2:00}.{1,2:00}.{2,4:0000}", d.Day, d.Month, d.Year);
		}

#if FORMPOLTER_ALT // older version (GPS through a batch file, BayWIS); the versions in use are in FormPolter.Berechnung.cs/FormPolter.Konfig.cs
		/// <summary>
		/// Derives the degree/minute display from the decimal value in a text box. bChangeGps
		/// guards against re-entry when setting CurrentText fires change handlers that call back in
		/// here.
		/// </summary>
		private void CalcDG(string feld)
		{
			if(bChangeGps)
				return;
			bChangeGps = true;
			if(Globals.theApp.bBayWIS)
			{
				if(Globals.theApp.dgGeoLogDaten_Liste.Rows.Count > 0)
				{
					if(feld == "LONGITUDE")
					{
						double lon = Convert.StrToDec(tbLONGITUDE.CurrentText);
						double lat = Convert.StrToDec(tbLATITUDE.CurrentText);
						// A negative coordinate is replaced by the marker text "999999,99" instead
						// of a position.
						if(lon < 0)
							this.tbLONGITUDE.CurrentText = "999999,99";
						else
						{
							this.tbLONGITUDE.CurrentText = Globals.theApp.dgGeoLogDaten_Liste[0]["LONGITUDE"].ToString();
							// The log value may use '.' as the decimal separator. It is switched
							// to ',' before parsing, and an empty value becomes 0.
							if(this.tbLONGITUDE.CurrentText != string.Empty)
								this.tbLONGITUDE.CurrentText = this.tbLONGITUDE.CurrentText.Replace(".", ",");
							else
								this.tbLONGITUDE.CurrentText = "0";

							this.tbLONGITUDE.CurrentText = Convert.DecToStr(Convert.StrToDec(this.tbLONGITUDE.CurrentText), 11, 7);
						}
						if(lat < 0)
							this.tbLATITUDE.CurrentText = "999999,99";
						else
						{
							this.tbLATITUDE.CurrentText = Globals.theApp.dgGeoLogDaten_Liste[0]["LATITUDE"].ToString();
							if(this.tbLATITUDE.CurrentText != string.Empty)
								this.tbLATITUDE.CurrentText = this.tbLATITUDE.CurrentText.Replace(".", ",");
							else
								this.tbLATITUDE.CurrentText = "0";

							this.tbLATITUDE.CurrentText = Convert.DecToStr(Convert.StrToDec(this.tbLATITUDE.CurrentText), 11, 7);
						}
					}
				}
			}
			else
			{
				if(feld == "LONGITUDE")
				{
					// Worked example: 8.5125 gives 8 degrees, 30.75 minutes and 45 seconds. dMM
					// packs degrees, whole minutes and seconds: 8 + 30/100 + 45/10000 = 8.3045. The
					// fraction of the minutes is already in the seconds, so it is not added again.
					long iDG = (long)Convert.StrToDec(tbLONGITUDE.CurrentText);
					double iM = (Convert.StrToDec(tbLONGITUDE.CurrentText) - iDG) * 60;
					double iS = (iM - (long)iM) * 60;
					double dMM = (iDG + (long)iM / 100.0 + iS / 10000);
					double dDD = (iDG + iM / 60 + iS / 3600);
					tbLONGITUDE_DG.CurrentText = Convert.DecToStr(dMM, 2, 6);
					// The text gets a '.' before its last two characters and a leading '_'. A
					// duplicate '_' is removed so that only one stays.
					tbLONGITUDE_DG.CurrentText = tbLONGITUDE_DG.CurrentText.Insert(tbLONGITUDE_DG.CurrentText.Length - 2, ".");
					tbLONGITUDE_DG.CurrentText = tbLONGITUDE_DG.CurrentText.Insert(0, "_");
					if(Regex.Matches(tbLONGITUDE_DG.CurrentText, @"_").Count > 1)
						tbLONGITUDE_DG.CurrentText = tbLONGITUDE_DG.CurrentText.Remove(tbLONGITUDE_DG.CurrentText.LastIndexOf("_"), 1);
				}
				if(feld == "LATITUDE")
				{
					long iDG = (long)Convert.StrToDec(tbLATITUDE.CurrentText);
					double iM = (Convert.StrToDec(tbLATITUDE.CurrentText) - iDG) * 60;
					double iS = (iM - (long)iM) * 60;
					double dMM = (iDG + (long)iM / 100.0 + iS / 10000);
					double dDD = (iDG + iM / 60 + iS / 3600);
					tbLATITUDE_DG.CurrentText = Convert.DecToStr(dMM, 2, 6);
					tbLATITUDE_DG.CurrentText = tbLATITUDE_DG.CurrentText.Insert(tbLATITUDE_DG.CurrentText.Length - 2, ".");
					tbLATITUDE_DG.CurrentText = tbLATITUDE_DG.CurrentText.Insert(0, "_");
					if(Regex.Matches(tbLATITUDE_DG.CurrentText, @"_").Count > 1)
						tbLATITUDE_DG.CurrentText = tbLATITUDE_DG.CurrentText.Remove(tbLATITUDE_DG.CurrentText.LastIndexOf("_"), 1);
				}
			}
			bChangeGps = false;
		}



		/// <summary>
		/// Turns the DG text into 7-digit integer grid values offset by 600000 (longitude) and
		/// 200000 (latitude). It only runs when a maps key is configured, and parse errors are
		/// ignored so the CH fields keep their old text.
		/// </summary>
		private void CalcCH(string feld)
		{
			if(theApp.googleMapsKey != "")
			{
				try
				{
					if(feld == "LONGITUDE")
					{
						double dM = Convert.StrToDec(tbLONGITUDE_DG.CurrentText) * 1.667;
						double d_M = (Convert.StrToDec(tbLONGITUDE_DG.CurrentText) - (long)dM)
							/ 60 * 100 * (1 / 0.6);
						double dS = (d_M * 60 - (long)(d_M * 60)) * 60 * 1.85;
						this.tbLONGITUDE_CH.CurrentText = Convert.DecToStr(600000 + ((long)dM * 1000 + d_M * 1000 + dS), 7, 0);
					}
					if(feld == "LATITUDE")
					{
						double dM = Convert.StrToDec(tbLATITUDE_DG.CurrentText) * 1.667;
						double d_M = (Convert.StrToDec(tbLATITUDE_DG.CurrentText) - (long)dM)
							/ 60 * 100 * (1 / 0.6);
						double dS = (d_M * 60 - (long)(d_M * 60)) * 60 * 1.85;
						tbLATITUDE_CH.CurrentText = Convert.DecToStr(200000 + ((long)dM * 1000 + d_M * 1000 + dS), 7, 0);
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Each tick starts the GPS batch script and reads the result file. Line 0 is the longitude
		/// and line 1 the latitude.
		/// </summary>
		private void timerGps_Tick(object sender, EventArgs e)
		{
			Process process = new Process();
			ProcessStartInfo startInfo = new ProcessStartInfo();
			startInfo.WindowStyle = ProcessWindowStyle.Normal;
			startInfo.FileName = "cmd.exe";
			startInfo.Arguments = "/c \"" + Application.StartupPath + "\\GpsStartUpPolter.bat" + "\"";
			process.StartInfo = startInfo;
			process.Start();
			// The result file is read only once the script has ended. The UI thread waits for that
			// at most a few seconds; a script still running leaves the read to a later tick.
			if(!process.WaitForExit(5000))
				return;

			try
			{
				try
				{
					string[] gpsdaten = File.ReadAllLines(Application.StartupPath + "\\GpsStartAppPolter.txt");
					if(gpsdaten != null)
					{
						ClassDbField fl = field_before_gps.LinkedField;
						csLONGITUDE = gpsdaten[0];
						csLATITUDE = gpsdaten[1];
						// The pair "0,00" / "57.0700" is treated as "no fix". In that case all
						// coordinates are reset to 0 instead of being stored.
						if(gpsdaten[0].ToString() != "0,00" && gpsdaten[1].ToString() != "57.0700")
						{
							// Positions are only written when id_Zaehlung is -1. Otherwise the
							// read is ignored, but the timer is still stopped.
							if(Globals.id_Zaehlung == -1)
							{
								fl.CurVal = Convert.StrToDec(csLONGITUDE);
								SetDatum();
								Dataset.Field("TIME").lVal = (long)DateTime.Now.Ticks;
								Dataset.Field("PA_BARCODE").strVal = "AGPS";
                                
                                fl = Dataset.Field("LONGITUDE");
                                if (fl != null)
                                    fl.CurVal = Convert.StrToDec(csLONGITUDE);
                                fl = Dataset.Field("LATITUDE");
                                if (fl != null)
                                    fl.CurVal = Convert.StrToDec(csLATITUDE);
                                // The secondary coordinate fields are optional in the schema, so
                                // each one is null-checked before it is zeroed.
                                fl = Dataset.Field("LONGITUDE2");
                                if (fl != null)
                                    fl.CurVal = 0;
                                fl = Dataset.Field("LATITUDE2");
                                if (fl != null)
                                    fl.CurVal = 0;
                                fl = Dataset.Field("LONGITUDE3");
                                if (fl != null)
                                    fl.CurVal = 0;
                                fl = Dataset.Field("LATITUDE3");
                                if (fl != null)
                                    fl.CurVal = 0;
                                fl = Dataset.Field("LONGITUDE4");
                                if (fl != null)
                                    fl.CurVal = 0;
                                fl = Dataset.Field("LATITUDE4");
                                if (fl != null)
                                    fl.CurVal = 0;

								// The derived displays are recomputed after the raw values change,
								// DG before CH, because CH reads the DG text.
								CalcDG("LATITUDE");
								CalcDG("LONGITUDE");
								CalcCH("LATITUDE");
								CalcCH("LONGITUDE");

                                ShowFocused();
								theApp.sound_ok.Play();
							}
						}
						else
						{
							if(Globals.id_Zaehlung == -1)
							{
								fl.CurVal = 0;
								Dataset.Field("TIME").lVal = (long)DateTime.Now.Ticks;
								Dataset.Field("PA_BARCODE").strVal = "AGPS";
                                
                                fl = Dataset.Field("LONGITUDE");
                                if (fl != null)
                                    fl.CurVal = 0;
                                fl = Dataset.Field("LATITUDE");
                                if (fl != null)
                                    fl.CurVal = 0;
                                fl = Dataset.Field("LONGITUDE2");
                                if (fl != null)
                                    fl.CurVal = 0;
                                fl = Dataset.Field("LATITUDE2");
                                if (fl != null)
                                    fl.CurVal = 0;
                                fl = Dataset.Field("LONGITUDE3");
                                if (fl != null)
                                    fl.CurVal = 0;
                                fl = Dataset.Field("LATITUDE3");
                                if (fl != null)
                                    fl.CurVal = 0;
                                fl = Dataset.Field("LONGITUDE4");
                                if (fl != null)
                                    fl.CurVal = 0;
                                fl = Dataset.Field("LATITUDE4");
                                if (fl != null)
                                    fl.CurVal = 0;

                                CalcDG("LATITUDE");
								CalcDG("LONGITUDE");
								CalcCH("LATITUDE");
								CalcCH("LONGITUDE");

								ShowFocused();
								theApp.sound_ok.Play();
							}
						}
						// The timer stops only after one successful read. If the file read fails,
						// the exception is swallowed and the next tick tries again.
						timerGps.Enabled = false;
					}
				}
				catch
				{
				}
			}
			catch
			{
			}
		}
#endif

		#endregion




#if FORMPOLTER_ALT // older version (GPS through a batch file, BayWIS); the versions in use are in FormPolter.Berechnung.cs/FormPolter.Konfig.cs
        /// <summary>
        /// Clears the search key. If AutoSearchMenue is set, it arms the preset timer, whose
        /// interval comes from the configuration and must parse as an int.
        /// </summary>
        public void PresetPolter()
        {
            bool autoSearchMmenu = Convert.ToBoolean(theApp.GetKonfigString("AutoSearchMenue", "false"));
            this.Dataset.Field("SUCHE_POLTER").lVal = null;
            if (autoSearchMmenu)
            {
                this.timerPresetFrage.Interval = int.Parse(Globals.theApp.strTimerPresetFrage);
                // The empty Tag keeps the tick handler inactive until something else sets a
                // non-empty Tag.
                this.timerPresetFrage.Tag = String.Empty;
                this.timerPresetFrage.Enabled = true;
            }
        }

        private void timerPresetFrage_Tick(object sender, EventArgs e)
        {
            bool autoSearchMmenu = Convert.ToBoolean(theApp.GetKonfigString("AutoSearchMenue", "false"));
            if (autoSearchMmenu && (((Timer)sender).Tag != null) && (((Timer)sender).Tag.ToString() != ""))
            {
                long query_result;
                string isNumeric = this.Dataset.Field("SUCHE_POLTER").CurrentText;
                // The switch to the search screen happens only once SUCHE_POLTER holds a valid
                // long. The timer is stopped first so that it fires only once.
                if (long.TryParse(isNumeric, out query_result))
                {
                    this.timerPresetFrage.Enabled = false;
                    Globals.theApp.formEditPresetPolterSuche.TextSuche = this.Dataset.Field("SUCHE_POLTER").CurrentText;
                    Globals.theApp.SwitchToForm("FormEditPresetPolterSuche");
                }
            }

        }
#endif
    }
}
