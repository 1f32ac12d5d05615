/*
 * Drives the entry dialog for one type-2 timber record (ID_TYPE = 2), in stem-count mode when
 * SEKTION is 1 and in height-based mode otherwise. InitDialog rebuilds lookup arrays, filters the
 * per-file datasets, then either positions the form's dataset on the record for the current Polter
 * (and Los) or prepares a new record with defaults, and finally picks keyboards and the start page
 * for the mode. SetWaldort and SetLosName turn the stored WO_ID and LOS into display text by
 * scanning datasets that InitDialog has filtered. FieldEntered opens FormGps or the map when
 * LATITUDE/LONGITUDE is entered, and ModalAction takes the result back and restarts timerGps.
 * State is shared through Globals and Globals.theApp, notably id_Waldort, lPolter, lLos and
 * iSV_zuerst.
 */
using Sense;
using System;
using System.Windows.Forms;

namespace Rundholz
{
	public partial class FormHoeheBer : FormDb
	{
		public override void InitDialog()
		{
			base.InitDialog();
			// Clearing bGpsEingabe re-arms the one-time GPS prompt in FieldEntered for this
			// session of the dialog.
			bGpsEingabe = false;
			// Returning from the geo viewer keeps the current record and fields untouched; nothing
			// below runs.
			if ((object)((ClassAppBase)Globals.theApp).oldForm == (object)Globals.theApp.formGeoViewer)
			{
				return;
			}
			base.CentralField = null;
			base.SetNextEmptyField = true;
			// FormHoehe is created on first use, and its m_bRestore flag is cleared every time
			// this dialog opens past the geo-viewer check.
			if (Globals.theApp.formHoehe == null)
			{
				Globals.theApp.formHoehe = new FormHoehe(Globals.theApp, 0);
			}
			Globals.theApp.formHoehe.m_bRestore = false;
			// Coming from the header form, a true result from NewPolter for the current Polter
			// ends initialization here.
			if ((object)((ClassAppBase)Globals.theApp).oldForm == (object)Globals.theApp.formKopf && NewPolter(Globals.theApp.lPolter))
			{
				return;
			}
			// Hilf == 2 is a one-shot request: it is reset to 0 and only timerSave is started,
			// with fields and datasets left as they are.
			if (base.Hilf == 2)
			{
				base.Hilf = 0;
				timerSave.Enabled = true;
			}
			else
			{
				// After a Waldort selection, id_Waldort >= 0 is written into WO_ID and -1 keeps
				// WO_ID; both only refresh the display and return. Any value below -1, such as the
				// -2 set by btClose_Click, or null falls through to a full reload.
				if ((object)((ClassAppBase)Globals.theApp).oldForm == (object)Globals.theApp.formSelWaldort || (object)((ClassAppBase)Globals.theApp).oldForm == (object)Globals.theApp.formWaldort)
				{
					long? id_Waldort = Globals.theApp.id_Waldort;
					long num = -1L;
					if (id_Waldort.GetValueOrDefault() >= num && id_Waldort.HasValue)
					{
						id_Waldort = Globals.theApp.id_Waldort;
						num = 0L;
						if (id_Waldort.GetValueOrDefault() >= num && id_Waldort.HasValue)
						{
							base.Field("WO_ID").lVal = Globals.theApp.id_Waldort;
						}
						SetWaldort();
						ShowFocused(true);
						return;
					}
				}
				Konfig();
				// Each free-text field gets the generic alpha keyboard when its configured value
				// list is null or empty, otherwise its own list keyboard.
				if (Globals.tcFrei1 == null || Globals.tcFrei1.Length == 0)
				{
					tbFrei1.Keyboard = Globals.theApp.keyboards.keyb_alpha;
				}
				else
				{
					tbFrei1.Keyboard = Globals.theApp.keyboards.keyb_rundfrei1;
				}
				if (Globals.tcFrei2 == null || Globals.tcFrei2.Length == 0)
				{
					tbFrei2.Keyboard = Globals.theApp.keyboards.keyb_alpha;
				}
				else
				{
					tbFrei2.Keyboard = Globals.theApp.keyboards.keyb_rundfrei2;
				}
				if (Globals.tcFrei3 == null || Globals.tcFrei3.Length == 0)
				{
					tbFrei3.Keyboard = Globals.theApp.keyboards.keyb_alpha;
				}
				else
				{
					tbFrei3.Keyboard = Globals.theApp.keyboards.keyb_rundfrei3;
				}
				// Every slot of tcHS_KB, and all but the last of tcHS_Haupt, is blanked to three
				// spaces, then tcHS entries with iHS_Type 2 are packed to the front in order,
				// stopping one short of each array's end. Example: tcHS {A,B,C} with types {2,1,2}
				// gives A, C, then blanks. tcHS_KB must be at least as long as tcHS.
				int num2 = 0;
				int num3 = 0;
				for (int i = 0; i < Globals.tcHS.Length; i++)
				{
					if (i < Globals.tcHS_Haupt.Length - 1)
					{
						Globals.tcHS_Haupt[i] = "   ";
					}
					Globals.tcHS_KB[i] = "   ";
					if (Globals.iHS_Type[i] == 2)
					{
						if (num2 < Globals.tcHS_Haupt.Length - 1)
						{
							Globals.tcHS_Haupt[num2] = Globals.tcHS[i];
							num2++;
						}
						if (num3 < Globals.tcHS_KB.Length - 1)
						{
							Globals.tcHS_KB[num3] = Globals.tcHS[i];
							num3++;
						}
					}
				}
				// tcSTKL_KB is blanked and then filled with the tcSTKL entries whose group is 2,
				// packed to the front; num4 has no bound, so tcSTKL_KB must be at least as long as
				// tcSTKL.
				int num4 = 0;
				for (int j = 0; j < Globals.tcSTKL.Length; j++)
				{
					Globals.tcSTKL_KB[j] = "";
				}
				for (int k = 0; k < Globals.tcSTKL.Length; k++)
				{
					if (Globals.bSTKL_Gruppe[k] == 2)
					{
						Globals.tcSTKL_KB[num4++] = Globals.tcSTKL[k];
					}
				}
				// These filters on the current file are what FillLose, FillPolter and the later
				// scans in SetWaldort and the Polter coordinate copy read from.
				PolterdatenDataset dsPolterdaten = Globals.theApp.dsPolterdaten;
				string query = "ID_FILE = ";
				long? id_File = Globals.theApp.id_File;
				dsPolterdaten.Reset(query + id_File.ToString());
				LosdatenDataset dsLosdaten = Globals.theApp.dsLosdaten;
				string query2 = "ID_FILE = ";
				id_File = Globals.theApp.id_File;
				dsLosdaten.Reset(query2 + id_File.ToString());
				WaldortdatenDataset dsWaldortdaten = Globals.theApp.dsWaldortdaten;
				string query3 = "ID_FILE = ";
				id_File = Globals.theApp.id_File;
				dsWaldortdaten.Reset(query3 + id_File.ToString());
				// With STORA the Vorbel dataset is filtered to ID_FILE -1 instead of the current
				// file; otherwise only type-2 rows of the file are kept.
				if (Globals.theApp.STORA)
				{
					Globals.theApp.dsVorbeldaten.Reset("ID_FILE = -1");
				}
				else
				{
					VorbeldatenDataset dsVorbeldaten = Globals.theApp.dsVorbeldaten;
					string query5 = "ID_FILE = ";
					id_File = Globals.theApp.id_File;
					dsVorbeldaten.Reset(query5 + id_File.ToString() + " AND ID_TYPE = 2");
				}
				Globals.theApp.FillVorbel(3);
				Globals.theApp.FillLose();
				Globals.theApp.FillPolter();
				// The whole Vorbel dataset is scanned and the last row with MODELL 1 wins;
				// m_iVorbModell is its 1-based position. Example: MODELL 1 at indexes 1 and 3
				// gives m_iVorbModell = 4.
				m_bVorbModell = false;
				Globals.theApp.dsVorbeldaten.MoveFirst();
				while (!Globals.theApp.dsVorbeldaten.Eof)
				{
					if (((ClassAppBase)Globals.theApp).ConvertToInt(Globals.theApp.dsVorbeldaten.Load("MODELL").lVal) == 1)
					{
						m_iVorbModell = Globals.theApp.dsVorbeldaten.Index + 1;
						m_bVorbModell = true;
					}
					Globals.theApp.dsVorbeldaten.MoveNext();
				}
				bool flag = false;
				// The record is looked up per Polter and Los unless Polter-list mode is on or no
				// Los is selected (lLos == -1), in which case only the Polter is used.
				if (!Globals.bPolterListe && Globals.theApp.lLos != -1L)
				{
					Sense.ClassDbDataset datasetLos = base.Dataset;
					id_File = Globals.theApp.id_File;
					string text = "ID_FILE = " + id_File.ToString() + " AND ID_TYPE = 2 AND POLTER = ";
					id_File = Globals.theApp.lPolter;
					string text2 = text + id_File.ToString() + " AND LOS = ";
					id_File = Globals.theApp.lLos;
					datasetLos.Reset(text2 + id_File.ToString());
				}
				else
				{
					Sense.ClassDbDataset datasetPolter = base.Dataset;
					string arg = "ID_FILE = ";
					id_File = Globals.theApp.id_File;
					string arg2 = id_File.ToString();
					id_File = Globals.theApp.lPolter;
					datasetPolter.Reset(arg + arg2 + " AND ID_TYPE = 2 AND POLTER = " + id_File.ToString());
				}
				// No record exists yet: fields are cleared, the file's type-2 records are searched
				// for the identity stored in Kopfdaten SEL_HV and the first match is read, then
				// the filter is set back to the current Polter (and Los) before the new record's
				// keys and defaults are written.
				if (base.Dataset.Eof)
				{
					ClearFields();
					Sense.ClassDbDataset datasetFile = base.Dataset;
					string query7 = "ID_FILE = ";
					id_File = Globals.theApp.id_File;
					datasetFile.Reset(query7 + id_File.ToString() + " AND ID_TYPE = 2");
					while (!base.Dataset.Eof)
					{
						id_File = base.Dataset.Identity;
						long? selHv = Globals.theApp.dsKopfdaten.Load("SEL_HV").lVal;
						if (id_File.GetValueOrDefault() == selHv.GetValueOrDefault() && id_File.HasValue == selHv.HasValue)
						{
							base.Dataset.Read();
							flag = true;
							break;
						}
						base.Dataset.MoveNext();
					}
					if (!Globals.bPolterListe)
					{
						Sense.ClassDbDataset datasetLos = base.Dataset;
						id_File = Globals.theApp.id_File;
						string text3 = "ID_FILE = " + id_File.ToString() + " AND ID_TYPE = 2 AND POLTER = ";
						id_File = Globals.theApp.lPolter;
						string text4 = text3 + id_File.ToString() + " AND LOS = ";
						id_File = Globals.theApp.lLos;
						datasetLos.Reset(text4 + id_File.ToString());
					}
					else
					{
						Sense.ClassDbDataset datasetPolter = base.Dataset;
						string arg3 = "ID_FILE = ";
						id_File = Globals.theApp.id_File;
						string arg4 = id_File.ToString();
						id_File = Globals.theApp.lPolter;
						datasetPolter.Reset(arg3 + arg4 + " AND ID_TYPE = 2 AND POLTER = " + id_File.ToString());
					}
					// Keys and defaults of the new record: all amounts and lengths start at 0,
					// RFakt takes the configured reduction factor, WO_ID carries over LAST_WO from
					// the header, and each record gets a fresh UUID.
					base.Field("ID_FILE").lVal = Globals.theApp.id_File;
					base.Field("ID_TYPE").lVal = 2L;
					// SEKTION 1 marks stem-count entry (reached from the stem-count selection).
					// An empty SEKTION marks the height-based entry, which FormSelHoehe lists
					// (SEKTION IS NULL). This value later decides the header text, the keyboards
					// and the exit target.
					if ((object)((ClassAppBase)Globals.theApp).oldForm == (object)Globals.theApp.formSelStammzahl)
					{
						base.Field("SEKTION").lVal = 1L;
					}
					else
					{
						base.Field("SEKTION").lVal = null;
					}
					// LOS is only written outside Polter-list mode and when a Los is selected;
					// otherwise it keeps the value left by ClearFields and the SEL_HV read.
					if (!Globals.bPolterListe)
					{
						if (Globals.theApp.lLos != -1)
						{
							base.Field("LOS").lVal = Globals.theApp.lLos;
						}
					}
					base.Field("POLTER").lVal = Globals.theApp.lPolter;
					if (Globals.tcENTR.Length != 0)
					{
						base.Field("ENTR").strVal = Globals.tcENTR[0];
					}
					base.Field("Bemerk").strVal = null;
					base.Field("AHL").lVal = 0L;
					base.Field("LANG_v").lVal = 0L;
					base.Field("LANG_h").lVal = 0L;
					base.Field("SEKT_LANG").lVal = 0L;
					base.Field("VOL_A").lVal = 0L;
					base.Field("VOL_B").lVal = 0L;
					base.Field("VOL_C").lVal = 0L;
					base.Field("VOL").lVal = 0L;
					base.Field("LANG_Av").lVal = 0L;
					base.Field("LANG_Ah").lVal = 0L;
					base.Field("LANG_A").lVal = 0L;
					base.Field("LANG_Bv").lVal = 0L;
					base.Field("LANG_Bh").lVal = 0L;
					base.Field("LANG_B").lVal = 0L;
					base.Field("STUECK").lVal = 0L;
					base.Field("HOHE_A").lVal = 0L;
					base.Field("HOHE_B").lVal = 0L;
					base.Field("RM").lVal = 0L;
					base.Field("FM").lVal = 0L;
					base.Field("RFakt").lVal = (long)Globals.theApp.iReduktionsfaktor;
					base.Field("WO_ID").lVal = Globals.theApp.dsKopfdaten.Load("LAST_WO").lVal;
					base.Field("DU_STAT").lVal = 0L;
					base.Field("UUID").strVal = Guid.NewGuid().ToString();
					SetWaldort();
					SetLosName();
					// When a Vorbel row is marked as model, its 1-based position is preselected
					// and the derived values are recalculated through Calc.
					if (m_bVorbModell)
					{
						tbVORBEL_N.DbField.lVal = m_iVorbModell;
						Calc("VORBEL_N_1");
					}
					// The scan has no MoveFirst, so it starts wherever the Polter dataset's cursor
					// stands; the coordinates of the last row matching lPolter win.
					if (Globals.bPolterListe)
					{
						while (!Globals.theApp.dsPolterdaten.Eof)
						{
							id_File = Globals.theApp.dsPolterdaten.Load("POLTER").lVal;
							long? value = Globals.theApp.lPolter;
							if (id_File.GetValueOrDefault() == value.GetValueOrDefault() && id_File.HasValue == value.HasValue)
							{
								base.Field("LATITUDE").strVal = Globals.theApp.dsPolterdaten.Load("LATITUDE").strVal;
								base.Field("LONGITUDE").strVal = Globals.theApp.dsPolterdaten.Load("LONGITUDE").strVal;
							}
							Globals.theApp.dsPolterdaten.MoveNext();
						}
					}
				}
				else
				{
					Globals.theApp.dsSektionsdaten.Read();
				}
				// The header depends on SEKTION, so it is set only after SEKTION is final for both
				// the new and the existing record.
				SetHeaderText();
				// Stem-count mode forces iSV_zuerst to 1; height mode sets it to 2 only when the
				// config option SV_zuerst reads "Höhen", otherwise it keeps its earlier value.
				if (base.Field("SEKTION").lVal == 1)
				{
					Globals.theApp.iSV_zuerst = 1;
					base.Keyboard = Globals.theApp.keyboards.keyb_stammzahl;
					tbLOS.Keyboard = Globals.theApp.keyboards.keyb_stammzahllos;
					tbPOLTER.Keyboard = Globals.theApp.keyboards.keyb_stammzahlpolter;
					tbHA.Keyboard = Globals.theApp.keyboards.keyb_stammzahlha;
					tbHS.Keyboard = Globals.theApp.keyboards.keyb_stammzahlhs;
					tbGKL.Keyboard = Globals.theApp.keyboards.keyb_stammzahlgkl;
					tbENTR.Keyboard = Globals.theApp.keyboards.keyb_stammzahlentr;
					tbKal.Keyboard = Globals.theApp.keyboards.keyb_stammzahlschaden;
					tbNutz.Keyboard = Globals.theApp.keyboards.keyb_stammzahlnutz;
				}
				else
				{
					if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen")
						.SelectSingleNode("SV_zuerst") != null)
					{
						if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen")
							.SelectSingleNode("SV_zuerst").InnerText == "Höhen")
						{
							Globals.theApp.iSV_zuerst = 2;
						}
					}
					base.Keyboard = Globals.theApp.keyboards.keyb_hoeheber;
					tbLOS.Keyboard = Globals.theApp.keyboards.keyb_hoeheberlos;
					tbPOLTER.Keyboard = Globals.theApp.keyboards.keyb_hoeheberpolter;
					tbHA.Keyboard = Globals.theApp.keyboards.keyb_hoeheberha;
					tbHS.Keyboard = Globals.theApp.keyboards.keyb_hoeheberhs;
					tbGKL.Keyboard = Globals.theApp.keyboards.keyb_hoehebergkl;
					tbENTR.Keyboard = Globals.theApp.keyboards.keyb_hoeheberentr;
					tbKal.Keyboard = Globals.theApp.keyboards.keyb_hoeheberschaden;
					tbNutz.Keyboard = Globals.theApp.keyboards.keyb_hoehebernutz;
				}
				// SetWaldort and SetLosName run again after FillEdit so the display texts match
				// the values now in the fields.
				FillEdit();
				SetWaldort();
				SetLosName();
				base.Focus();
				// Returning from FormHoehe with iSV_zuerst 1 reopens on the last page; every other
				// entry starts on page 1.
				if (Globals.theApp.iSV_zuerst == 1 && (object)((ClassAppBase)Globals.theApp).oldForm == (object)Globals.theApp.formHoehe)
				{
					id_Seite = iSeiten();
				}
				else
				{
					id_Seite = 1;
				}
				ShowFocused(true);
				ShowPage();
				ChangeHSGruppe();
				// Favorites, main-value keys and auto keys are filled for both the height and the
				// stem-count keyboard sets on every full reload, whatever the current mode.
				Globals.theApp.FillFav(4, Globals.theApp.keyboards.keyb_hoeheberfav, this);
				Globals.theApp.FillHauptKb("tbHA", Globals.tcHA_Haupt, Globals.theApp.keyboards.keyb_hoeheber, this);
				Globals.theApp.FillHauptKb("tbHS", Globals.tcHS_Haupt, Globals.theApp.keyboards.keyb_hoeheber, this);
				Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Globals.theApp.keyboards.keyb_hoeheber, this);
				Globals.theApp.FillHauptKb("tbSTKL", Globals.tcSTKL_KB, Globals.theApp.keyboards.keyb_hoeheber, this);
				Globals.theApp.FillAutoVb(Globals.theApp.keyboards.keyb_hoeheber, this);
				Globals.theApp.FillAutoVb(Globals.theApp.keyboards.keyb_hoeheberetc, this);
				Globals.theApp.FillFav(4, Globals.theApp.keyboards.keyb_stammzahlfav, this);
				Globals.theApp.FillHauptKb("tbHA", Globals.tcHA_Haupt, Globals.theApp.keyboards.keyb_stammzahl, this);
				Globals.theApp.FillHauptKb("tbHS", Globals.tcHS_Haupt, Globals.theApp.keyboards.keyb_stammzahl, this);
				Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Globals.theApp.keyboards.keyb_stammzahl, this);
				Globals.theApp.FillHauptKb("tbSTKL", Globals.tcSTKL_KB, Globals.theApp.keyboards.keyb_stammzahl, this);
				Globals.theApp.FillAutoVb(Globals.theApp.keyboards.keyb_stammzahl, this);
				Globals.theApp.FillAutoVb(Globals.theApp.keyboards.keyb_stammzahletc, this);
				bFavoriten = false;
				lbFavoriten.Visible = false;
				base.AutoNextPlane = true;
				// The change flags are reset last, so the discard prompt in btClose_Click only
				// reacts to edits made after initialization.
				if (Globals.theApp.iSV_zuerst == 1)
				{
					Globals.bSV_Changed = false;
				}
				bChanged = false;
				// A POLTERNR node in the configuration locks the Polter field against editing.
				if (Globals.node_konfig.SelectSingleNode("POLTERNR") != null)
				{
					tbPOLTER.Enabled = false;
				}
			}
		}

		/// <summary>
		/// The header text comes from the configuration by mode, or is blank when bShowHeader is
		/// off; the list name in parentheses is appended independently, so with the header hidden
		/// the text starts with " (".
		/// </summary>
		public void SetHeaderText()
		{
			if (bShowHeader)
			{
				if (base.Field("SEKTION").lVal == 1)
				{
					lbHeader.Text = ((ClassAppBase)Globals.theApp).GetKonfigString("Holzdaten", "Stammzahlerfassung");
				}
				else
				{
					lbHeader.Text = ((ClassAppBase)Globals.theApp).GetKonfigString("Holzdaten", "SV-Hochrechnung");
				}
			}
			else
			{
				lbHeader.Text = "";
			}
			if (bShowListenname)
			{
				lbHeader.Text = lbHeader.Text + " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";
			}
		}

		/// <summary>
		/// Entering Waldort opens the Waldort selection. Entering LATITUDE or LONGITUDE starts GPS
		/// or map input unless bBayWIS is set or bGpsEingabe already stops it.
		/// </summary>
		public override void FieldEntered(string lastfield)
		{
			if (lastfield == "Waldort")
			{
				ShowFocused(true);
				btWoWahl_Click(null, null);
			}
			if (!Globals.theApp.bBayWIS && (lastfield == "LATITUDE" || lastfield == "LONGITUDE") && !bGpsEingabe)
			{
				// Without a detected GPS and iGPS 1 or 2, the message is shown and bGpsEingabe is
				// set, so it appears only once until InitDialog clears the flag.
				if (!Globals.theApp.bGpsDetected && (Globals.theApp.iGPS == 1 || Globals.theApp.iGPS == 2))
				{
					((ClassAppBase)Globals.theApp).ShowMessageOk(((ClassAppBase)Globals.theApp).GetKonfigString("Allgemein", "Standort-Zugriff nicht möglich, da dieser in Android-OS deaktiviert ist!"));
					bGpsEingabe = true;
				}
				else if ((Globals.theApp.bGpsDetected && Globals.theApp.iGPS != 3) || Globals.theApp.bGeoViewer)
				{
					// flag true means live reception through FormGps; field_before_gps remembers
					// the current field, and existing coordinates are passed through
					// strLat/strLong, or both are nulled when either is empty.
					bool flag = true;
					field_before_gps = ActField;
					if (base.Field("LATITUDE").IsEmpty || base.Field("LONGITUDE").IsEmpty)
					{
						Globals.theApp.strLat = null;
						Globals.theApp.strLong = null;
					}
					else
					{
						Globals.theApp.strLat = base.Field("LATITUDE").GetFormatedValue();
						Globals.theApp.strLong = base.Field("LONGITUDE").GetFormatedValue();
						// The choice is only offered when GPS and the geo viewer are both
						// available and coordinates exist; answering Yes ("Karte") shows the
						// stored position on the map instead of receiving a new one.
						if (Globals.theApp.bGpsDetected && Globals.theApp.iGPS != 3 && Globals.theApp.bGeoViewer && ((ClassAppBase)Globals.theApp).ShowMessageYesNo("Position auf Karte anzeigen oder neuer Empfang?", "Karte", "Empfang") == DialogResult.Yes)
						{
							flag = false;
						}
					}
					Globals.theApp.formGps = new FormGps();
					// FormGps is shown modally only when GPS is usable, live reception is wanted
					// and SetApp succeeds; in every other case the map is opened.
					if (Globals.theApp.bGpsDetected && Globals.theApp.iGPS != 3 && flag)
					{
						if (Globals.theApp.formGps.SetApp(theApp))
						{
							Globals.theApp.formGps.ShowDialog();
						}
					}
					else
					{
						FormGps.Karte();
					}
				}
			}
			if (!(lastfield == "POLTER"))
			{
				return;
			}
			// Outside Polter-list mode, leaving POLTER narrows the Polter list to the entered Los
			// when LOS is filled, else the earlier filter stays, and the list is refilled.
			if (!Globals.bPolterListe)
			{
				if (!base.Field("LOS").IsEmpty)
				{
					PolterdatenDataset dsPolterdaten = Globals.theApp.dsPolterdaten;
					string query = "ID_FILE = ";
					long? id_File = Globals.theApp.id_File;
					dsPolterdaten.Reset(query + id_File.ToString() + " AND LOS = " + base.Field("LOS").GetNoSpacesValue());
				}
				Globals.theApp.FillPolter();
			}
		}

		/// <summary>
		/// Runs when the GPS dialog closes; the geo viewer is re-enabled first. type 1 takes the
		/// received coordinates from strLat/strLong, type 2 blocks further GPS prompts and sends
		/// focus back to tbLATITUDE.
		/// </summary>
		public override void ModalAction(int type)
		{
			Globals.theApp.formGeoViewer.Enabled = true;
			if (type == 1)
			{
				((TextBoxMasked)tbLATITUDE).SetValue(Globals.theApp.strLat);
				((TextBoxMasked)tbLONGITUDE).SetValue(Globals.theApp.strLong);
				// The field after the coordinate pair becomes the next focus target, unless the
				// field after LATITUDE or LONGITUDE points back into the pair, which would reopen
				// GPS input.
				if (tbLATITUDE.GetAfterInputField() != tbLATITUDE && tbLATITUDE.GetAfterInputField() != tbLONGITUDE)
				{
					field_before_gps = tbLATITUDE.GetAfterInputField();
				}
				else if (tbLONGITUDE.GetAfterInputField() != tbLATITUDE && tbLONGITUDE.GetAfterInputField() != tbLONGITUDE)
				{
					field_before_gps = tbLONGITUDE.GetAfterInputField();
				}
			}
			// The GPS form is disposed for every type; the coordinates were already read from
			// theApp, not from the form.
			Globals.theApp.formGps.Dispose();
			Globals.theApp.formGps = null;
			if (type == 2)
			{
				bGpsEingabe = true;
				field_before_gps = tbLATITUDE;
			}
			// timerGps fires after 300 ms to carry on the focus move outside this callback.
			timerGps.Interval = 300;
			timerGps.Enabled = true;
		}

		/// <summary>
		/// The back button unwinds step by step: favorites reload the dialog, a Vorbel or etc
		/// sub-keyboard returns to the mode's main keyboard, later pages go back one page, and only
		/// then is the form left.
		/// </summary>
		public override void btClose_Click(object sender, EventArgs e)
		{
			if (bFavoriten)
			{
				InitDialog();
				return;
			}
			long? id_File = base.Field("SEKTION").lVal;
			long num = 1L;
			if (id_File.GetValueOrDefault() == num && id_File.HasValue)
			{
				if ((object)base.Keyboard == Globals.theApp.keyboards.keyb_stammzahlvorbel)
				{
					SetKeyboard(Globals.theApp.keyboards.keyb_stammzahl);
					base.Keyboard = Globals.theApp.keyboards.keyb_stammzahl;
					return;
				}
				if ((object)base.ActKeyboard == Globals.theApp.keyboards.keyb_stammzahletc)
				{
					SetKeyboard(Globals.theApp.keyboards.keyb_stammzahl);
					return;
				}
			}
			else
			{
				if ((object)base.Keyboard == Globals.theApp.keyboards.keyb_hoehebervorbel)
				{
					SetKeyboard(Globals.theApp.keyboards.keyb_hoeheber);
					base.Keyboard = Globals.theApp.keyboards.keyb_hoeheber;
					return;
				}
				if ((object)base.ActKeyboard == Globals.theApp.keyboards.keyb_hoeheberetc)
				{
					SetKeyboard(Globals.theApp.keyboards.keyb_hoeheber);
					return;
				}
			}
			if (id_Seite > 1)
			{
				MovePrev();
				return;
			}
			// Unsaved changes ask for confirmation; No keeps the form open.
			if (bChanged && ((ClassAppBase)Globals.theApp).ShowMessageYesNo(((ClassAppBase)Globals.theApp).GetKonfigString("Sektionsauswahl", "Änderungen gehen verloren, trotzdem verlassen?"), ((ClassAppBase)Globals.theApp).GetKonfigString("Allgemein", "OK"), ((ClassAppBase)Globals.theApp).GetKonfigString("Allgemein", "Abbruch")) == DialogResult.No)
			{
				return;
			}
			// When heights come first (iSV_zuerst 2), the user returns to FormHoehe instead of the
			// selection list.
			if (Globals.theApp.iSV_zuerst == 2)
			{
				btEnter.Focus();
				Globals.theApp.SwitchToForm("FormHoehe");
				return;
			}
			// -2 makes the Waldort shortcut in InitDialog fail its >= -1 check, so the next
			// opening does a full reload.
			Globals.theApp.id_Waldort = -2L;
			id_File = base.Field("SEKTION").lVal;
			num = 1L;
			if (id_File.GetValueOrDefault() == num && id_File.HasValue)
			{
				Globals.theApp.SwitchToForm("FormSelStammzahl");
			}
			else
			{
				Globals.theApp.SwitchToForm("FormSelHoehe");
			}
		}

		/// <summary>
		/// Every Vorbel row is compared with LOS and the last match supplies the Los name; without
		/// a match the raw LOS value is shown. The rows seen are those filtered in InitDialog.
		/// </summary>
		private void SetLosName()
		{
			Globals.theApp.dsVorbeldaten.MoveFirst();
			bool flag = false;
			while (!Globals.theApp.dsVorbeldaten.Eof)
			{
				long? id_File = Globals.theApp.dsVorbeldaten.Load("LOS").lVal;
				long? num = base.Field("LOS").lVal;
				if (id_File.GetValueOrDefault() == num.GetValueOrDefault() && id_File.HasValue == num.HasValue)
				{
					((TextBoxMasked)tbLOSNAME).SetValue(Globals.theApp.dsVorbeldaten.Load("LOSNAME").strVal);
					flag = true;
				}
				Globals.theApp.dsVorbeldaten.MoveNext();
			}
			if (!flag)
			{
				((TextBoxMasked)tbLOSNAME).SetValue(base.Field("LOS").GetNoSpacesValue());
			}
		}

		/// <summary>
		/// id_Waldort starts at -1 and keeps it when WO_ID names no row of the current file; a
		/// WO_ID of 0 means no Waldort and shows the bare "WO : " label with id 0.
		/// </summary>
		private void SetWaldort()
		{
			Globals.theApp.id_Waldort = -1L;
			if (((ClassAppBase)Globals.theApp).ConvertToInt(base.Field("WO_ID").lVal) == 0)
			{
				Globals.tcWALDORT_SELECT[0] = "WO : ";
				Globals.theApp.id_Waldort = 0L;
			}
			else
			{
				WaldortdatenDataset dsWaldortdaten = Globals.theApp.dsWaldortdaten;
				string query = "ID_FILE = ";
				long? id_File = Globals.theApp.id_File;
				dsWaldortdaten.Reset(query + id_File.ToString());
				Globals.theApp.dsWaldortdaten.MoveFirst();
				if (!Globals.theApp.dsWaldortdaten.Eof)
				{
					while (!Globals.theApp.dsWaldortdaten.Eof)
					{
						id_File = Globals.theApp.dsWaldortdaten.Identity;
						long? num = base.Field("WO_ID").lVal;
						if (id_File.GetValueOrDefault() == num.GetValueOrDefault() && id_File.HasValue == num.HasValue)
						{
							// WOString is called while the Waldort dataset stands on the matching
							// row, and that row's identity becomes id_Waldort.
							Globals.theApp.WOString();
							Globals.theApp.id_Waldort = Globals.theApp.dsWaldortdaten.Identity;
							break;
						}
						Globals.theApp.dsWaldortdaten.MoveNext();
					}
				}
			}
			// The current label is copied onto every btWaldort key of both the height and the
			// stem-count keyboards so either mode shows it.
			for (int i = 0; i < Globals.theApp.keyboards.keyb_hoeheber.keys.Length; i++)
			{
				if (Globals.theApp.keyboards.keyb_hoeheber.keys[i].Control == "btWaldort")
				{
					Globals.theApp.keyboards.keyb_hoeheber.keys[i].Text1 = Globals.tcWALDORT_SELECT[0];
					Globals.theApp.keyboards.keyb_hoeheber.Refresh(i, this);
				}
			}
			// tbWaldort later shows the label without its first five characters, the "WO : "
			// prefix, so tcWALDORT_SELECT[0] must be at least five characters long.
			for (int j = 0; j < Globals.theApp.keyboards.keyb_stammzahl.keys.Length; j++)
			{
				if (Globals.theApp.keyboards.keyb_stammzahl.keys[j].Control == "btWaldort")
				{
					Globals.theApp.keyboards.keyb_stammzahl.keys[j].Text1 = Globals.tcWALDORT_SELECT[0];
					Globals.theApp.keyboards.keyb_stammzahl.Refresh(j, this);
				}
			}
			((TextBoxMasked)tbWaldort).SetValue(Globals.tcWALDORT_SELECT[0].Remove(0, 5));
		}
	}
}
