using Sense;
using Resco.Controls.CommonControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Rundholz
{
	public partial class FormMantel : Sense.FormDb
	{
		private void btKluppeEinAus_Click(object sender, System.EventArgs e)
		{
			// The KLUPPE setting toggles between 0 and 1; any other stored value also counts as on
			// and is written back as 0.
			if (((Sense.ClassAppBase)Globals.theApp).ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 0) Globals.theApp.WriteKonfig("KLUPPE", 1L);
			else Globals.theApp.WriteKonfig("KLUPPE", 0L);
			// Focus moves away and back so the central field is entered again after the setting
			// changes.
			btEnter.Focus();
			this.CentralField.Focus();
			Globals.theApp.FillKluppeEinAus(Globals.theApp.keyboards.keyb_mantel, this);
			Globals.theApp.FillKluppeEinAus(Globals.theApp.keyboards.keyb_manteletc, this);

			if (((Sense.ClassAppBase)Globals.theApp).ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 0) ((Sense.ClassAppBase)Globals.theApp).ShowMessageOk(((Sense.ClassAppBase)Globals.theApp).GetKonfigString("Einstellungen", "Kluppen-Modus ausgeschaltet!"));
			else ((Sense.ClassAppBase)Globals.theApp).ShowMessageOk(((Sense.ClassAppBase)Globals.theApp).GetKonfigString("Einstellungen", "Kluppen-Modus aktiviert!"));
			// SetKluppe reads the setting again, so it has to run after the write above.
			SetKluppe();
		}
		private void SetKluppe()
		{
			if (((Sense.ClassAppBase)Globals.theApp).ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 0)
			{
				tbDM.KluppeAktiv = false;
			}
			else
			{
				tbDM.KluppeAktiv = true;
				tbDM.KluppeField = tbKluppe;
				// The caliper field is placed on the same page as the diameter field and emptied,
				// so no value from an earlier measurement is carried over.
				tbKluppe.Page = tbDM.Page;
				tbKluppe.SetValue("");
			}
			if (((Sense.ClassAppBase)Globals.theApp).ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 1) tbDM.BackColor = Color.Red;
			else tbDM.BackColor = backDm;
			CentralField.Focus();
		}
		private void OnButtonEnde()
		{
			// Each preview row gets a fresh, empty string array sized to its grid's column count,
			// which blanks the previews before ShowPrev refills them.
			for (int i = 0; i < this.gridPrev.Length; i++)
			{
				for (int j = 0; j < this.gridPrev[i].Rows.Count; j++)
				{
					this.gridPrev[i].Rows[j].StringData = new string[this.gridPrev[i].Columns.Count];
				}
			}
			if (!this.Dataset.Eof)
			{
				// Moving past the last record leaves the dataset at end-of-file, so the screen is
				// ready for a new record after the previous rows are shown.
				Dataset.MoveLast(); Dataset.Read(); Dataset.MoveNext();
			}
			ShowPrev();

			SetDatBuf();
			m_bGruppe = 0;
			ChangeHSGruppe();
			FillEdit();
			SetWaldort();
			Focus();
			CentralField.Focus();
		}

		public override void Read()
		{
			base.Read();
			ChangeHSGruppe();
			CentralField.Focus();
			long? tmp1 = Field("WO_ID").lVal;
			long? tmp2 = Globals.theApp.id_Waldort;
			// Nullable comparison done by hand: two nulls count as equal, while null against 0
			// counts as a change and triggers SetWaldort.
			if (!(tmp1.GetValueOrDefault() == tmp2.GetValueOrDefault() & tmp1.HasValue == tmp2.HasValue)) //Wert hat geändert auf Waldort
			{
				SetWaldort();
			}
			// RiAb is stored as an integer scaled by 100, so a stored 250 shows as 2 here; lVal is
			// long?, so the division is integer and drops the remainder.
			tbRiAbzoKomma.SetValue(Field("RiAb").lVal / 100);
			Calc(null);
			Calc("ENTR");
			((TouchTextBox)CentralField).SelectAll();
		}
		public override void FieldEntered(string lastfield)
		{
			//Felder, die die Maske ändern oder zu welchen die Maske wechselt sollten nicht mit Blur in Main untergebracht werden
			//F1 passiert zwar nichts, aber die Methode für Enter ist da und wird auch automatisch aufgerufen. Blur kommt aber vor und dataset.save geht los
			//Felder sind RI_AB_ART, HSGruppe, OELK, aufArt, F1, KW,bAu,STAMM_NR,Weiter,live_senden,Kluppe, Logo evtl vergessen
			if (lastfield == "RiAbArt")
			{
				// The deduction unit switches between "c" and "%"; any other value becomes "c".
				if (Field("RiAbArt").GetFormatedValue() == "c") tbRiAbArt.SetValue("%");
				else tbRiAbArt.SetValue("c");
				Calc("RiAbArt");
				CentralField.Focus();
			}

			if (lastfield == "Waldort")
			{
				CentralField.Focus();
				btWoWahl_Click(null, null);
			}
			if (Globals.theApp.bBayWIS == false)
			{//für Bay muss manueller Aufruf der Karte nur über Feld LATITUTDE oder LONGITUTDE bzw. Button btGeoViewer erfolgen
				if (lastfield == "LATITUDE" || lastfield == "LONGITUDE")
				{//geklickt -> onenter
				 //bGpsEingabe for Blur
				 //vorher kommt blur und Einlesen -> dann geht das Formgps auf
					if (bGpsEingabe == true) return;//gelangt man je nach Android-Version(Bsp.: Cat B25) in eine Endlosschleife, da während der onenter-Methode nochmals lost_focus aufgerufen wird
					if (Globals.theApp.bGpsDetected == false && (Globals.theApp.iGPS == 1 || Globals.theApp.iGPS == 2))
					{
						((Sense.ClassAppBase)Globals.theApp).ShowMessageOk(((Sense.ClassAppBase)Globals.theApp).GetKonfigString("Allgemein", "Standort-Zugriff nicht möglich, da dieser in Android-OS deaktiviert ist!"));
						bGpsEingabe = true;
						return;
					}
					if ((Globals.theApp.bGpsDetected == true && Globals.theApp.iGPS != 3) || Globals.theApp.bGeoViewer)
					{
						bool bEmpfang = true;
						field_before_gps = this.ActField;
						if (Field("LATITUDE").IsEmpty || Field("LONGITUDE").IsEmpty)
						{
							Globals.theApp.strLat = null;
							Globals.theApp.strLong = null;
						}
						else
						{
							//gültige Pos vorhanden, App weiß noch nichts von der Lose speichern -> Nachfrage Karte oder neuer Empfang
							Globals.theApp.strLat = Field("LATITUDE").GetFormatedValue();
							Globals.theApp.strLong = Field("LONGITUDE").GetFormatedValue();
							// The choice between map and new reception is offered only when
							// reception is possible and the map viewer is available; otherwise a
							// new reception is started.
							if (Globals.theApp.bGpsDetected && Globals.theApp.iGPS != 3 && Globals.theApp.bGeoViewer)
								if (((Sense.ClassAppBase)Globals.theApp).ShowMessageYesNo("Position auf Karte anzeigen oder neuer Empfang?", "Karte", "Empfang") == DialogResult.Yes) bEmpfang = false;
						}
						//neues Formular starten ohne tracken
						Globals.theApp.formGps = new FormGps();
						// With no reception, or when the map was chosen, only the map is shown.
						if (Globals.theApp.bGpsDetected && Globals.theApp.iGPS != 3 && bEmpfang == true)
						{ //und App will ein Empfang -> aber nicht bei GPS AUS
							if (Globals.theApp.formGps.SetApp(this.theApp))
								Globals.theApp.formGps.ShowDialog();
							//Bildschirm sperrt kurz, bis gps gefunden wird und bzw. oder wie Gerät eingestellt ist
						}
						else FormGps.Karte();
					}
				}
			}
			if (lastfield == "POLTER")
			{
				if (Globals.bPolterListe == false)
				{
					if (!Field("LOS").IsEmpty)
					{
						// The pile data are limited to the current file and, when a lot is
						// entered, to that lot; the lot is inserted without spaces.
						Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Field("LOS").GetNoSpacesValue());
					}
					Globals.theApp.FillPolter();
				}
			}
		}

		//Ergebnis vom F_GpsEingabe und Formgps
		public override void ModalAction(int type)
		{
			Globals.theApp.formGeoViewer.Enabled = true;
			if (type == 1)
			{
				//OK
				tbLATITUDE.SetValue(Globals.theApp.strLat);
				tbLONGITUDE.SetValue(Globals.theApp.strLong);
				// After confirmation, the next field is taken from whichever coordinate field does
				// not lead back to a coordinate field.
				if (tbLATITUDE.GetAfterInputField() != tbLATITUDE && tbLATITUDE.GetAfterInputField() != tbLONGITUDE) field_before_gps = tbLATITUDE.GetAfterInputField();
				else if (tbLONGITUDE.GetAfterInputField() != tbLATITUDE && tbLONGITUDE.GetAfterInputField() != tbLONGITUDE) field_before_gps = tbLONGITUDE.GetAfterInputField();
			}
			// The GPS form is disposed for every result type, so each request creates a new one.
			Globals.theApp.formGps.Dispose();
			Globals.theApp.formGps = null;
			if (type == 2)
			{
				//F_GpsEingabe kam verneinend zurück Formgps aufrufen
				bGpsEingabe = true;
				field_before_gps = tbLATITUDE;
			}
			//besser als sofort mit Focuss［CentralField.Focus();］zurückzukehren
			timerGps.Interval = 300;
			timerGps.Enabled = true;
		}
	}
}
