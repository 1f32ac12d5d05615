/*
 * Closes the settings dialog by returning to a form chosen from the mode value Hilf, and moves
 * wood records in bulk ("Umbuchung") from one lot, pile or text value to another. Umbuchung calls
 * Sichern, reloads the wood and pile datasets of the current file, picks the wood records that
 * match the "Von" fields and writes the non-empty "Bis" fields into them. NewPolter looks for the
 * target pile in the pile dataset and, if it is not found, fills in a new pile record and may open
 * the pile form. All state is shared through Globals.theApp: id_File, id_Polter, the datasets and
 * the form references.
 */
using Sense;
using System;
using System.Windows.Forms;

namespace Rundholz
{
	public partial class FormEinstellungen : FormDb
	{
		/// <summary>
		/// Maps Hilf to the form to return to; cases 1 and 14 also set id_Waldort to -2 first. A
		/// Hilf value without a case switches to no form.
		/// </summary>
		public override void btClose_Click(object sender, EventArgs e)
		{
			switch(Hilf)
			{
			case 1:
				Globals.theApp.id_Waldort = -2L;
				Globals.theApp.SwitchToForm("FormSelFile");
				break;
			case 14:
				Globals.theApp.id_Waldort = -2L;
				Globals.theApp.SwitchToForm("FormSelMantel");
				break;
			case 2:
				Globals.theApp.SwitchToForm("FormHolz");
				break;
			case 3:
				Globals.theApp.SwitchToForm("FormMantel");
				break;
			case 4:
				Globals.theApp.SwitchToForm("FormHolz");
				break;
			case 5:
			case 13:
				// Returns to whatever form was stored in oldForm.
				Globals.theApp.SwitchToForm(Globals.theApp.oldForm);
				break;
			case 6:
				Globals.theApp.SwitchToForm("FormHolz");
				break;
			case 7:
			case 8:
			case 9:
			case 10:
			case 11:
			case 12:
				Globals.theApp.SwitchToForm("FormAusdrMenu");
				break;
			case 15:
				Globals.theApp.SwitchToForm("FormFmenu");
				break;
			case 16:
				Globals.theApp.SwitchToForm("FormAusdrMenu");
				break;
			case 17:
			case 21:
				Globals.theApp.SwitchToForm("FormSelFile");
				break;
			case 18:
				Globals.theApp.SwitchToForm("FormFmenu");
				break;
			case 19:
			case 20:
				// Coming from the overview form, its own Hilf decides the target: below 3 goes to
				// formHolz, otherwise formMantel. The target's Hilf is set to 0 before switching.
				if(Globals.theApp.oldForm == Globals.theApp.formUebersicht)
				{
					if(Globals.theApp.formUebersicht.Hilf < 3)
					{
						Globals.theApp.formHolz.Hilf = 0;
						Globals.theApp.SwitchToForm(Globals.theApp.formHolz);
					}
					else
					{
						Globals.theApp.formMantel.Hilf = 0;
						Globals.theApp.SwitchToForm(Globals.theApp.formMantel);
					}
				}
				else
				{
					Globals.theApp.oldForm.Hilf = 0;
					Globals.theApp.SwitchToForm(Globals.theApp.oldForm);
				}
				break;
			// Switches only when oldForm is formFmenu; otherwise the dialog stays open.
			case 30:
				if(Globals.theApp.oldForm == Globals.theApp.formFmenu)
				{
					Globals.theApp.SwitchToForm(Globals.theApp.formFmenu);
				}
				break;
			}
		}

		/// <summary>
		/// Returns false only when it has switched to the pile form for editing. It returns true
		/// when no target pile is entered, when the pile already exists, or when no edit follows
		/// the new record.
		/// </summary>
		private bool NewPolter()
		{
			long? polter = tbUmbuchPolterBis.DbField.lVal;
			// A null or zero target pile makes this false, so the whole check is skipped.
			if(polter != 0L & polter != null)
			{
				// Outside pile-list mode the dataset is narrowed to the target lot, and that lot
				// is kept in strPolterListe.
				if(!Globals.bPolterListe)
				{
					Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + tbUmbuchLosBis.DbField.lVal);
					Globals.strPolterListe = tbUmbuchLosBis.DbField.GetNoSpacesValue();
				}
				Globals.theApp.dsPolterdaten.MoveFirst();
				long? identity = 0L;
				// Linear scan that stops on the matching pile and leaves the cursor there, so
				// reaching Eof means the pile was not found.
				while(!Globals.theApp.dsPolterdaten.Eof)
				{
					identity = Globals.theApp.dsPolterdaten.Identity;
					if(polter == Globals.theApp.dsPolterdaten.Load("POLTER").lVal)
						break;
					Globals.theApp.dsPolterdaten.MoveNext();
				}
				if(Globals.theApp.dsPolterdaten.Eof)
				{
					// Sets LAST to 0 on every existing pile, so the new record is the only one
					// that carries LAST = 1.
					Globals.theApp.dsPolterdaten.MoveFirst();
					while(!Globals.theApp.dsPolterdaten.Eof)
					{
						Globals.theApp.dsPolterdaten.Read();
						Globals.theApp.dsPolterdaten.Field("LAST").lVal = 0L;
						Globals.theApp.dsPolterdaten.SaveDs();
						Globals.theApp.dsPolterdaten.MoveNext();
					}
					Globals.theApp.dsPolterdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
					if(!Globals.bPolterListe)
					{
						// In pile-list mode LOS is not set here.
						Globals.theApp.dsPolterdaten.Field("LOS").lVal = tbUmbuchLosBis.DbField.lVal;
					}
					Globals.theApp.dsPolterdaten.Field("POLTER").lVal = polter;
					Globals.theApp.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[0];
					Globals.theApp.dsPolterdaten.Field("POLTER1").strVal = null;
					Globals.theApp.dsPolterdaten.Field("POLTER2").strVal = null;
					Globals.theApp.dsPolterdaten.Field("POLTER3").strVal = null;
					Globals.theApp.dsPolterdaten.Field("POLTER4").strVal = null;
					Globals.theApp.dsPolterdaten.Field("POLTER5").strVal = null;
					Globals.theApp.dsPolterdaten.Field("POLTER6").strVal = null;
					Globals.theApp.dsPolterdaten.Field("POLTER7").strVal = null;
					Globals.theApp.dsPolterdaten.Field("POLTER8").strVal = null;
					Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = null;
					Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = null;
					Globals.theApp.dsPolterdaten.Field("LAST").lVal = 1L;
					DateTime hd = DateTime.Now;
					// Zero-padded day.month.year: two digits each for day and month and four for
					// the year.
					Globals.theApp.dsPolterdaten.Field("DATUM").strVal = string.Format("{0,2:00}.{1,2:00}.{2,4:0000}", hd.Day, hd.Month, hd.Year);
					Globals.theApp.dsPolterdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
					Globals.theApp.dsPolterdaten.Field("DU_STAT").lVal = 0L;
					Globals.theApp.formPolter.Konfig();
					Globals.theApp.formPolter.PresetPolter();
					Globals.theApp.dsPolterdaten.SaveDs();
					Globals.theApp.FillPolter();
					// The Identity read below is taken from the last record after FillPolter.
					Globals.theApp.dsPolterdaten.MoveLast();
					// iFragePolter 1 opens the pile form without asking, and 0 asks first. Any
					// other value never opens it.
					if(Globals.theApp.iFragePolter == 1 || (Globals.theApp.iFragePolter == 0 && Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Neuer Polter wird angelegt! Polterangaben sofort bearbeiten?")) == System.Windows.Forms.DialogResult.Yes))
					{
						Globals.theApp.id_Polter = Globals.theApp.dsPolterdaten.Identity;
						Globals.theApp.dsKopfdaten.Read();
						Globals.theApp.dsKopfdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
						// UTC change stamp in yyyyMMdd_HHmmss form.
						Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
						Globals.theApp.dsKopfdaten.SaveDs();
						Globals.theApp.SwitchToForm("FormPolter", 4);
						return false;
					}
				}
			}
			return true;
		}

		private void Umbuchung()
		{
			// Reset reloads the pile dataset, so the cursor position is saved here and restored
			// after the reload. The pile that was current, for example the one NewPolter
			// positioned on, then stays current for the coordinate copy below.
			int index = Globals.theApp.dsPolterdaten.Index;
			// Called with the "_Auto_Umbuch" suffix before any record is changed.
			Globals.theApp.Sichern(true, "_Auto_Umbuch");
			// Only wood records of the current file and of formHolz's idType are scanned.
			Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " + Globals.theApp.formHolz.idType);
			if(Globals.bPolterListe)
			{
				Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			}
			else
			{
				Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + tbUmbuchLosBis.DbField.lVal);
			}
			Globals.theApp.dsPolterdaten.Index = index;
			int anz = 0;
			// Mode 4 filters on number range, lot, pile and text fields. Mode 6 below filters only
			// on lot and text fields and never changes the pile.
			if(Hilf == 4)
			{
				long hnrV = Globals.theApp.ConvertToLong(tbUmbuchHnrVon.DbField.lVal);
				long hnrB = Globals.theApp.ConvertToLong(tbUmbuchHnrBis.DbField.lVal);
				long losV = Globals.theApp.ConvertToLong(tbUmbuchLosVon.DbField.lVal);
				long losB = Globals.theApp.ConvertToLong(tbUmbuchLosBis.DbField.lVal);
				long polV = Globals.theApp.ConvertToLong(tbUmbuchPolterVon.DbField.lVal);
				long polB = Globals.theApp.ConvertToLong(tbUmbuchPolterBis.DbField.lVal);
				long woId = Globals.theApp.ConvertToLong(fieldWoId.lVal);
				string kalV = tbUmbuchKalVon.DbField.GetNoSpacesValue();
				string kalB = tbUmbuchKalBis.DbField.GetNoSpacesValue();
				string nutzV = tbUmbuchNutzVon.DbField.GetNoSpacesValue();
				string nutzB = tbUmbuchNutzBis.DbField.GetNoSpacesValue();
				string frei1V = tbUmbuchFrei1Von.DbField.GetNoSpacesValue();
				string frei1B = tbUmbuchFrei1Bis.DbField.GetNoSpacesValue();
				// Nothing is changed unless at least one target value is given; "Von" criteria
				// alone do nothing.
				if(losB > 0 || polB > 0 || woId > 0 || kalB != "" || nutzB != "" || frei1B != "")
				{
					Globals.theApp.dsHolzdaten.MoveFirst();
					while(!Globals.theApp.dsHolzdaten.Eof)
					{
						bool passt = true;
						// Inclusive HNr range where 0 means an open bound. With hnrV = 10 and hnrB
						// = 0, every record with HNr >= 10 passes.
						if(hnrV != 0 && !(hnrV <= Globals.theApp.dsHolzdaten.Load("HNr").lVal))
							passt = false;
						if(passt && hnrB != 0 && !(hnrB >= Globals.theApp.dsHolzdaten.Load("HNr").lVal))
							passt = false;
						// Nonzero lot and pile criteria need an exact match.
						if(passt && losV != 0 && losV != Globals.theApp.dsHolzdaten.Load("LOS").lVal)
							passt = false;
						if(passt && polV != 0 && polV != Globals.theApp.dsHolzdaten.Load("POLTER").lVal)
							passt = false;
						// An empty text criterion matches any value; a non-empty one is compared
						// with spaces removed.
						if(passt && (kalV == "" || kalV == Globals.theApp.dsHolzdaten.Load("Kal").GetNoSpacesValue()) && (nutzV == "" || nutzV == Globals.theApp.dsHolzdaten.Load("Nutz").GetNoSpacesValue()) && (frei1V == "" || frei1V == Globals.theApp.dsHolzdaten.Load("Frei1").GetNoSpacesValue()))
						{
							Globals.theApp.dsHolzdaten.Read();
							if(losB > 0)
								Globals.theApp.dsHolzdaten.Field("LOS").lVal = losB;
							if(polB > 0)
							{
								// The moved record takes its coordinates from the current pile
								// record, and that pile's GRUPPE is set to tcGRUPPE[0].
								Globals.theApp.dsHolzdaten.Field("POLTER").lVal = polB;
								Globals.theApp.dsHolzdaten.Field("LATITUDE").strVal = Globals.theApp.dsPolterdaten.Load("LATITUDE").strVal;
								Globals.theApp.dsHolzdaten.Field("LONGITUDE").strVal = Globals.theApp.dsPolterdaten.Load("LONGITUDE").strVal;
								Globals.theApp.dsPolterdaten.Read();
								Globals.theApp.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[0];
								Globals.theApp.dsPolterdaten.SaveDs();
							}
							if(woId > 0)
								Globals.theApp.dsHolzdaten.Field("WO_ID").lVal = woId;
							if(kalB != "")
								Globals.theApp.dsHolzdaten.Field("Kal").strVal = kalB;
							if(nutzB != "")
								Globals.theApp.dsHolzdaten.Field("Nutz").strVal = nutzB;
							if(frei1B != "")
								Globals.theApp.dsHolzdaten.Field("Frei1").strVal = frei1B;
							Globals.theApp.dsHolzdaten.SaveDs();
							// Counts every record written, even if its values did not change.
							anz++;
						}
						Globals.theApp.dsHolzdaten.MoveNext();
					}
				}
			}
			if(Hilf == 6)
			{
				long losV = Globals.theApp.ConvertToLong(tbUmbuchLosVon.DbField.lVal);
				long losB = Globals.theApp.ConvertToLong(tbUmbuchLosBis.DbField.lVal);
				long woId = Globals.theApp.ConvertToLong(fieldWoId.lVal);
				string kalV = tbUmbuchKalVon.DbField.GetNoSpacesValue();
				string kalB = tbUmbuchKalBis.DbField.GetNoSpacesValue();
				string nutzV = tbUmbuchNutzVon.DbField.GetNoSpacesValue();
				string nutzB = tbUmbuchNutzBis.DbField.GetNoSpacesValue();
				string frei1V = tbUmbuchFrei1Von.DbField.GetNoSpacesValue();
				string frei1B = tbUmbuchFrei1Bis.DbField.GetNoSpacesValue();
				if(losB > 0 || woId > 0 || kalB != "" || nutzB != "" || frei1B != "")
				{
					Globals.theApp.dsHolzdaten.MoveFirst();
					while(!Globals.theApp.dsHolzdaten.Eof)
					{
						bool passt = true;
						// Same matching as mode 4, without the HNr and pile criteria.
						if(losV != 0 && losV != Globals.theApp.dsHolzdaten.Load("LOS").lVal)
							passt = false;
						if(passt && (kalV == "" || kalV == Globals.theApp.dsHolzdaten.Load("Kal").GetNoSpacesValue()) && (nutzV == "" || nutzV == Globals.theApp.dsHolzdaten.Load("Nutz").GetNoSpacesValue()) && (frei1V == "" || frei1V == Globals.theApp.dsHolzdaten.Load("Frei1").GetNoSpacesValue()))
						{
							Globals.theApp.dsHolzdaten.Read();
							if(losB > 0)
								Globals.theApp.dsHolzdaten.Field("LOS").lVal = losB;
							if(woId > 0)
								Globals.theApp.dsHolzdaten.Field("WO_ID").lVal = woId;
							if(kalB != "")
								Globals.theApp.dsHolzdaten.Field("Kal").strVal = kalB;
							if(nutzB != "")
								Globals.theApp.dsHolzdaten.Field("Nutz").strVal = nutzB;
							if(frei1B != "")
								Globals.theApp.dsHolzdaten.Field("Frei1").strVal = frei1B;
							Globals.theApp.dsHolzdaten.SaveDs();
							anz++;
						}
						Globals.theApp.dsHolzdaten.MoveNext();
					}
				}
			}
			// With no match, the user is told and focus returns to the first criterion field of
			// the mode.
			if(anz == 0)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Umbuchung", "Keine entsprechenden Holzdaten gefunden!"));
				if(Hilf == 4)
					tbUmbuchHnrVon.Focus();
				if(Hilf == 6)
					if(tbUmbuchLosVon.Page != 32768U)
						tbUmbuchLosVon.Focus();
			}
			else
			{
				Globals.theApp.ShowMessageOk(anz + " " + Globals.theApp.GetKonfigString("Umbuchung", "Holzdaten umgebucht!"));
				// After a successful move the dialog is initialised again.
				InitDialog();
			}
		}

	}
}
