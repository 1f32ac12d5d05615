/*
 * Reacts when the user enters a field of the timber form, choosing its action by the entered
 * field's name: it flips RiAbArt between "c" and "%", opens pickers, switches between Schaetz
 * volume entry and DM entry, starts GPS reception or the map, and reloads Polter data. The GPS
 * branch saves ActField in field_before_gps and creates a new Globals.theApp.formGps. ModalAction
 * then copies the received coordinates into the form, disposes that form and starts timerGps.
 * bGpsEingabe makes later entries into the coordinate fields return early.
 */
using Sense;
using System.Windows.Forms;

namespace Rundholz
{
	public partial class FormHolz : FormDb
	{
		public override void FieldEntered(string lastfield)
		{
			if (lastfield == "RiAbArt")
			{
				// A value of "c" becomes "%" and any other value becomes "c". Calc then recomputes
				// from the new value.
				if (Field("RiAbArt").GetFormatedValue() == "c")
				{
					tbRiAbArt.SetValue("%");
				}
				else
				{
					tbRiAbArt.SetValue("c");
				}
				Calc("RiAbArt");
				CentralField.Focus();
			}
			if (lastfield == "Waldort")
			{
				CentralField.Focus();
				// The picker opens by itself only when KLST_N converts to 1 or less.
				if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) <= 1)
				{
					btWoWahl_Click(null, null);
				}
			}
			long? num;
			long? num2;
			if (lastfield == "HNr")
			{
				num = Globals.theApp.lHnrOn;
				long num3 = 1L;
				if (num.GetValueOrDefault() == num3 && num.HasValue)
				{
					CentralField.Focus();
					return;
				}
			}
			if (lastfield == "KLST_A")
			{
				CentralField.Focus();
				btKlst_Click(null, null);
			}
			else if (lastfield == "FM")
			{
				if (idType == 1)
				{
					if (bSuche)
					{
						CentralField.Focus();
						return;
					}
					// Nothing switches in search mode or when KLST_N is positive.
					if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) > 0)
					{
						CentralField.Focus();
						return;
					}
					num = Field("Schaetz").lVal;
					long num3 = 0L;
					// Only when Schaetz is 0: it becomes 1, DM is zeroed and recalculated, and
					// STKL is cleared.
					if (num.GetValueOrDefault() == num3 && num.HasValue)
					{
						Field("Schaetz").lVal = 1L;
						tbDM.SetValue(0L);
						Calc("DM");
						tbSTKL.SetValue((string) null);
						SetCentralFieldRund();
					}
				}
			}
			else if (lastfield == "DM" && idType == 1)
			{
				num2 = Field("Schaetz").lVal;
				long num3 = 1L;
				// This is the reverse of the FM case: Schaetz goes from 1 back to 0 and FM is
				// zeroed.
				if (num2.GetValueOrDefault() == num3 && num2.HasValue)
				{
					Field("Schaetz").lVal = 0L;
					tbFM.SetValue(0L);
					SetCentralFieldRund();
				}
			}
			if (!Globals.theApp.bBayWIS)
			{
				if (lastfield == "LATITUDE" || lastfield == "LONGITUDE")
				{
					if (bGpsEingabe)
					{
						return;
					}
					if (!Globals.theApp.bGpsDetected && (Globals.theApp.iGPS == 1 || Globals.theApp.iGPS == 2))
					{
						Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Standort-Zugriff nicht möglich, da dieser in Android-OS deaktiviert ist!"));
						bGpsEingabe = true;
						return;
					}
					// An iGPS of 3 rules out live reception, so only bGeoViewer can open the map
					// then.
					if ((Globals.theApp.bGpsDetected && Globals.theApp.iGPS != 3) || Globals.theApp.bGeoViewer)
					{
						bool flag = true;
						field_before_gps = ActField;
						if (Field("LATITUDE").IsEmpty || Field("LONGITUDE").IsEmpty)
						{
							Globals.theApp.strLat = null;
							Globals.theApp.strLong = null;
						}
						else
						{
							Globals.theApp.strLat = Field("LATITUDE").GetFormatedValue();
							Globals.theApp.strLong = Field("LONGITUDE").GetFormatedValue();
							// Answering Yes ("Karte") clears flag, so the saved coordinates go to
							// the map instead of a new reception.
							if (Globals.theApp.bGpsDetected && Globals.theApp.iGPS != 3 && Globals.theApp.bGeoViewer && Globals.theApp.ShowMessageYesNo("Position auf Karte anzeigen oder neuer Empfang?", "Karte", "Empfang") == DialogResult.Yes)
							{
								flag = false;
							}
						}
						Globals.theApp.formGps = new FormGps();
						if ((Globals.theApp.bGpsDetected && Globals.theApp.iGPS != 3) && flag)
						{
							if (Globals.theApp.formGps.SetApp(base.theApp))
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
			}
			if (!(lastfield == "POLTER") || Globals.bPolterListe)
			{
				return;
			}
			if (!Field("LOS").IsEmpty)
			{
				// With id_File 7 and LOS 12 the filter reads "ID_FILE = 7 AND LOS = 12". An empty
				// LOS skips the reset, but FillPolter still runs.
				Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + (num2 = Globals.theApp.id_File) + " AND LOS = " + Field("LOS").GetNoSpacesValue());
			}
			Globals.theApp.FillPolter();
		}

		public override void ModalAction(int type)
		{
			Globals.theApp.formGeoViewer.Enabled = true;
			if (type == 1)
			{
				tbLATITUDE.SetValue(Globals.theApp.strLat);
				tbLONGITUDE.SetValue(Globals.theApp.strLong);
				// field_before_gps moves to the field after LATITUDE, or else to the field after
				// LONGITUDE, unless that field is itself a coordinate field.
				if (tbLATITUDE.GetAfterInputField() != tbLATITUDE && tbLATITUDE.GetAfterInputField() != tbLONGITUDE)
				{
					field_before_gps = tbLATITUDE.GetAfterInputField();
				}
				else if (tbLONGITUDE.GetAfterInputField() != tbLATITUDE && tbLONGITUDE.GetAfterInputField() != tbLONGITUDE)
				{
					field_before_gps = tbLONGITUDE.GetAfterInputField();
				}
			}
			// The dialog is disposed for every type, so the next GPS entry has to build a new
			// FormGps.
			Globals.theApp.formGps.Dispose();
			Globals.theApp.formGps = null;
			if (type == 2)
			{
				// This blocks the next coordinate entry from reopening GPS.
				bGpsEingabe = true;
				field_before_gps = tbLATITUDE;
			}
			timerGps.Interval = 300;
			timerGps.Enabled = true;
		}
	}
}
