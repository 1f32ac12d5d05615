/*
 * Recalculates the wood-entry form after a field changes. Calc gets the name of the field just
 * edited, or null, and runs the base class first. In favourites mode it edits favourite keys;
 * otherwise it updates dependent fields, bark deduction, STKL, volume (FM), subsort, wood number
 * and preset data. Many branches set a text box and call Calc again with that field's name, so one
 * edit can cascade through nested runs of the same method. State is shared through Globals, the
 * Globals.theApp datasets and the form's offset fields. FindUmrFaktor and SetUmrFaktor look up
 * UFakt in the XML configuration.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Sense;
using Microsoft.VisualBasic;


namespace Rundholz
{
	/// <summary>
	/// Summary description for FormHolz.
	/// </summary>
	public partial class FormHolz : FormDb
	{		
			
		/// <summary>
		/// lastfield names the changed field. With null, only the steps not tied to a field run,
		/// such as the volume, the HNr colour and the GKL state. The method returns early in search
		/// mode, after toggling a preset model, after applying a preset and after an automatic
		/// preset, so later steps are skipped in those cases.
		/// </summary>
		public override void Calc(string lastfield)
		{
			// The base calculation runs first, even in search mode.
			base.Calc(lastfield);

			// In search mode nothing beyond the base calculation happens.
			if (bSuche) return;
	
			// Favourites mode works in two steps. While the favourites keyboard is active,
			// choosing HA, HS or GKL switches tbFav to the matching value keyboard. While that
			// value keyboard is active, the value now in tbHA, tbHS or tbGKL is written into the
			// slot picked in the first step.
			if (bFavoriten)
			{
				if (lastfield == "HA")
				{
					// idType 1 uses the keyb_rund keyboards and idType 2 the keyb_schicht ones;
					// the two blocks otherwise match.
					if(idType == 1)
					{
						if(tbFav.Keyboard == Globals.theApp.keyboards.keyb_rundfav)
						{
							lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Nun neuen Wert auswählen!");
							tbFav.Keyboard = Globals.theApp.keyboards.keyb_rundfavha;
							SetKeyboard(Globals.theApp.keyboards.keyb_rundfavha);
						}
						else if(tbFav.Keyboard == Globals.theApp.keyboards.keyb_rundfavha)
						{						
							// IndexText of the favourites keyboard is the slot chosen in the first
							// step. A negative value skips the write and leaves the value keyboard
							// active.
							int i = Globals.theApp.keyboards.keyb_rundfav.IndexText;
							if(i >= 0)
							{
								// The value is stored and persisted with SaveHaFav. Both the main
								// keyboard and the favourites keyboard are then rebuilt from the
								// updated tcHA_Haupt, so the new key text shows at once.
								Globals.tcHA_Haupt[i] = tbHA.Text;
								Globals.theApp.SaveHaFav(1);
								Globals.theApp.FillHauptKb("tbHA", Globals.tcHA_Haupt, Globals.theApp.keyboards.keyb_rund, this);
								Globals.theApp.FillFav(1, Globals.theApp.keyboards.keyb_rundfav, this);
								lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
								tbFav.Keyboard = Globals.theApp.keyboards.keyb_rundfav;
								SetKeyboard(Globals.theApp.keyboards.keyb_rundfav);
							}
							// The three favourite boxes are cleared whether or not a slot was
							// written.
							tbHA_Fav.SetValue((string)null);
							tbHS_Fav.SetValue((string)null);
							tbGKL_Fav.SetValue((string)null);					
						}
					}
					if(idType == 2)
					{
						if(tbFav.Keyboard == Globals.theApp.keyboards.keyb_schichtfav)
						{
							lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Nun neuen Wert auswählen!");
							tbFav.Keyboard = Globals.theApp.keyboards.keyb_schichtfavha;
							SetKeyboard(Globals.theApp.keyboards.keyb_schichtfavha);
						}
						else if(tbFav.Keyboard == Globals.theApp.keyboards.keyb_schichtfavha)
						{						
							// This is the same step as for idType 1, with the slot read into a
							// long from keyb_schichtfav.
							long iii = Globals.theApp.keyboards.keyb_schichtfav.IndexText;
							if(iii >= 0)
							{
								Globals.tcHA_Haupt[iii] = tbHA.Text;
								Globals.theApp.SaveHaFav(2);
								Globals.theApp.FillHauptKb("tbHA", Globals.tcHA_Haupt, Globals.theApp.keyboards.keyb_schicht, this);
								Globals.theApp.FillFav(2, Globals.theApp.keyboards.keyb_schichtfav, this);
								lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
								tbFav.Keyboard = Globals.theApp.keyboards.keyb_schichtfav;
								SetKeyboard(Globals.theApp.keyboards.keyb_schichtfav);
							}
							tbHA_Fav.SetValue((string)null);
							tbHS_Fav.SetValue((string)null);
							tbGKL_Fav.SetValue((string)null);					
						}
					}
				}
				if (lastfield == "HS")
				{
					if(idType == 1)
					{
						if(tbFav.Keyboard == Globals.theApp.keyboards.keyb_rundfav)
						{
							lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Nun neuen Wert auswählen!");
							tbFav.Keyboard = Globals.theApp.keyboards.keyb_rundfavhs;
							SetKeyboard(Globals.theApp.keyboards.keyb_rundfavhs);
						}
						else if(tbFav.Keyboard == Globals.theApp.keyboards.keyb_rundfavhs)
						{						
							// The HS edit mirrors the HA one: tbHS.Text goes into
							// Globals.tcHS_Haupt, which SaveHsFav persists.
							int i = Globals.theApp.keyboards.keyb_rundfav.IndexText;
							if(i >= 0)
							{
								Globals.tcHS_Haupt[i] = tbHS.Text;
								Globals.theApp.SaveHsFav(1);
								Globals.theApp.FillHauptKb("tbHS", Globals.tcHS_Haupt, Globals.theApp.keyboards.keyb_rund, this);
								Globals.theApp.FillFav(1, Globals.theApp.keyboards.keyb_rundfav, this);
								lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
								tbFav.Keyboard = Globals.theApp.keyboards.keyb_rundfav;
								SetKeyboard(Globals.theApp.keyboards.keyb_rundfav);
							}
							tbHA_Fav.SetValue((string)null);
							tbHS_Fav.SetValue((string)null);
							tbGKL_Fav.SetValue((string)null);					
						}
					}
					if(idType == 2)
					{
						if(tbFav.Keyboard == Globals.theApp.keyboards.keyb_schichtfav)
						{
							lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Nun neuen Wert auswählen!");
							tbFav.Keyboard = Globals.theApp.keyboards.keyb_schichtfavhs;
							SetKeyboard(Globals.theApp.keyboards.keyb_schichtfavhs);
						}
						else if(tbFav.Keyboard == Globals.theApp.keyboards.keyb_schichtfavhs)
						{						
							long ii = Globals.theApp.keyboards.keyb_schichtfav.IndexText;
							if(ii >= 0)
							{
								Globals.tcHS_Haupt[ii] = tbHS.Text;
								Globals.theApp.SaveHsFav(2);
								Globals.theApp.FillHauptKb("tbHS", Globals.tcHS_Haupt, Globals.theApp.keyboards.keyb_schicht, this);
								Globals.theApp.FillFav(2, Globals.theApp.keyboards.keyb_schichtfav, this);
								lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
								tbFav.Keyboard = Globals.theApp.keyboards.keyb_schichtfav;
								SetKeyboard(Globals.theApp.keyboards.keyb_schichtfav);
							}
							tbHA_Fav.SetValue((string)null);
							tbHS_Fav.SetValue((string)null);
							tbGKL_Fav.SetValue((string)null);					
						}
					}
				}
				if (lastfield == "GKL")
				{
					if(idType == 1)
					{
						if(tbFav.Keyboard == Globals.theApp.keyboards.keyb_rundfav)
						{
							lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Nun neuen Wert auswählen!");
							tbFav.Keyboard = Globals.theApp.keyboards.keyb_rundfavgkl;
							SetKeyboard(Globals.theApp.keyboards.keyb_rundfavgkl);
						}
						else if(tbFav.Keyboard == Globals.theApp.keyboards.keyb_rundfavgkl)
						{						
							int i;
							// Entering "x" in tbGKL_Fav empties every entry of tcGKL_Haupt and
							// then writes the current GKL into slot 0. The list then holds just
							// that one value at the front.
							if(tbGKL_Fav.Text == "x")
							{
								for(int j = 0; j < Globals.tcGKL_Haupt.Length; j++)
									Globals.tcGKL_Haupt[j] = "";
								i = 0;
							}
							else
								i = Globals.theApp.keyboards.keyb_rundfav.IndexText;
							if(i >= 0)
							{
								Globals.tcGKL_Haupt[i] = tbGKL.Text;
								Globals.theApp.SaveGklFav(1);
								Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Globals.theApp.keyboards.keyb_rund, this);
								Globals.theApp.FillFav(1, Globals.theApp.keyboards.keyb_rundfav, this);
								lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
								tbFav.Keyboard = Globals.theApp.keyboards.keyb_rundfav;
								SetKeyboard(Globals.theApp.keyboards.keyb_rundfav);
							}
							tbHA_Fav.SetValue((string)null);
							tbHS_Fav.SetValue((string)null);
							tbGKL_Fav.SetValue((string)null);					
						}
					}
					if(idType == 2)
					{
						if(tbFav.Keyboard == Globals.theApp.keyboards.keyb_schichtfav)
						{
							lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Nun neuen Wert auswählen!");
							tbFav.Keyboard = Globals.theApp.keyboards.keyb_schichtfavgkl;
							SetKeyboard(Globals.theApp.keyboards.keyb_schichtfavgkl);
						}
						else if(tbFav.Keyboard == Globals.theApp.keyboards.keyb_schichtfavgkl)
						{						
							long iii;
							// The same "x" reset applies for idType 2.
							if(tbGKL_Fav.Text == "x")
							{
								for(int j = 0; j < Globals.tcGKL_Haupt.Length; j++)
									Globals.tcGKL_Haupt[j] = "";
								iii = 0;
							}
							else
								iii = Globals.theApp.keyboards.keyb_schichtfav.IndexText;
							if(iii >= 0)
							{
								Globals.tcGKL_Haupt[iii] = tbGKL.Text;
								Globals.theApp.SaveGklFav(2);
								Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Globals.theApp.keyboards.keyb_schicht, this);
								Globals.theApp.FillFav(2, Globals.theApp.keyboards.keyb_schichtfav, this);
								lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
								tbFav.Keyboard = Globals.theApp.keyboards.keyb_schichtfav;
								SetKeyboard(Globals.theApp.keyboards.keyb_schichtfav);
							}
							tbHA_Fav.SetValue((string)null);
							tbHS_Fav.SetValue((string)null);
							tbGKL_Fav.SetValue((string)null);					
						}
					}
				}
			}
			else
			{
				// Field-specific steps need a field name; the m_bType blocks further down also run
				// for null. Any real edit moves DU_STAT from 1 or 3 to 2, and other DU_STAT values
				// are kept.
				if (lastfield != null)
				{	if ((Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 1) || (Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 3))
					{	Field("DU_STAT").lVal = 2;
					}
					// When KLST_N is above 1, the fields listed here are held equal to the
					// previous record. The cursor steps back one, the previous value is compared
					// and written back if it differs, and MoveNext returns to the current
					// position. Numeric fields compare lVal, text fields GetFormatedValue.
					if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) > 1)
					{	if (lastfield == "HNr")
						{	Dataset.MovePrev();
							if (Field("HNr").lVal != Dataset.Load("HNr").lVal)
								tbHNr.SetValue(Dataset.Load("HNr").lVal);
							Dataset.MoveNext();
						}
						if (lastfield == "LOS")
						{	Dataset.MovePrev();
							if (Field("LOS").lVal != Dataset.Load("LOS").lVal)
								tbLOS.SetValue(Dataset.Load("LOS").lVal);
							Dataset.MoveNext();
						}
						if (lastfield == "POLTER")
						{	Dataset.MovePrev();
							if (Field("POLTER").lVal != Dataset.Load("POLTER").lVal)
								tbPOLTER.SetValue(Dataset.Load("POLTER").lVal);
							Dataset.MoveNext();
						}
						if (lastfield == "HA")
						{	Dataset.MovePrev();
							if (Field("HA").GetFormatedValue() != Dataset.Load("HA").GetFormatedValue())
								tbHA.SetValue(Dataset.Load("HA").strVal);
							Dataset.MoveNext();
						}
						if (lastfield == "HS")
						{	Dataset.MovePrev();
							if (Field("HS").GetFormatedValue() != Dataset.Load("HS").GetFormatedValue())
								tbHS.SetValue(Dataset.Load("HS_HAUPT").strVal);
							Dataset.MoveNext();
						}
						if (lastfield == "ENTR")
						{	Dataset.MovePrev();
							if (Field("ENTR").GetFormatedValue() != Dataset.Load("ENTR").GetFormatedValue())
								tbENTR.SetValue(Dataset.Load("ENTR").strVal);
							Dataset.MoveNext();

						}
						if (lastfield == "Nutz")
						{	Dataset.MovePrev();
							if (Field("Nutz").GetFormatedValue() != Dataset.Load("Nutz").GetFormatedValue())
								tbNutz.SetValue(Dataset.Load("Nutz").strVal);
							Dataset.MoveNext();

						}
						if (lastfield == "Kal")
						{	Dataset.MovePrev();
							if (Field("Kal").GetFormatedValue() != Dataset.Load("Kal").GetFormatedValue())
								tbKal.SetValue(Dataset.Load("Kal").strVal);
							Dataset.MoveNext();						
						}
						// WO_ID has no text box, so the previous value goes straight into the
						// field.
						if (lastfield == "WO_ID")
						{	Dataset.MovePrev();
							if (Field("WO_ID").lVal != Dataset.Load("WO_ID").lVal)
								Field("WO_ID").lVal = Dataset.Load("WO_ID").lVal;
							Dataset.MoveNext();
						}
					}
						
					if (lastfield == "LOS")
					{	
						// Unless bPolterListe is set, dsPolterdaten is refiltered to the current
						// ID_FILE and LOS, but only when LOS is not empty. For idType 2, tbPOLTER
						// then gets m_lNextPol().
						if (!Globals.bPolterListe)
						{if (!Field("LOS").IsEmpty)
								Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Field("LOS").GetNoSpacesValue());
							if (idType == 2)
								tbPOLTER.SetValue(Globals.theApp.m_lNextPol());
						}
						// When HNRSET reads "Los" and lHnrOn is 0, numbering continues from the
						// HNR_LAST stored for this LOS in dsLosdaten. If no row matches,
						// lHolznummer stays 0 and HNr becomes 1.
						if (Globals.theApp.dsKopfdaten.Load("HNRSET").GetNoSpacesValue() == "Los")
						{if (Globals.theApp.lHnrOn == 0)
							{	Globals.theApp.lHolznummer = 0;
								Globals.theApp.dsLosdaten.MoveFirst();
								while (!Globals.theApp.dsLosdaten.Eof)
								{	if (Globals.theApp.dsLosdaten.Load("LOS").lVal == Field("LOS").lVal)
									{	Globals.theApp.lHolznummer = Globals.theApp.ConvertToInt(Globals.theApp.dsLosdaten.Load("HNR_LAST").lVal);
										break;
									}
									Globals.theApp.dsLosdaten.MoveNext();
								}
								// Numbers wrap: HNR_LAST 41 gives HNr 42, while 9999999 or more
								// gives 1.
								if (Globals.theApp.lHolznummer < 9999999)
									tbHNr.SetValue(Globals.theApp.lHolznummer + 1);
								else
									tbHNr.SetValue(1);
							}
						}
						{	Globals.theApp.dsLosdaten.MoveFirst();
							// This scan runs on every LOS change, whatever HNRSET holds. It does
							// not stop at a match, so the last dsLosdaten row with this LOS and
							// both coordinates set supplies them. If no row has both, the current
							// coordinates stay; SetLosName follows.
							while (!Globals.theApp.dsLosdaten.Eof)
							{	if (Globals.theApp.dsLosdaten.Load("LOS").lVal == Field("LOS").lVal)
								{	if ((!Globals.theApp.dsLosdaten.Load("LATITUDE").IsEmpty) && (!Globals.theApp.dsLosdaten.Load("LONGITUDE").IsEmpty))
									{	tbLATITUDE.SetValue(Globals.theApp.dsLosdaten.Load("LATITUDE").strVal);
										tbLONGITUDE.SetValue(Globals.theApp.dsLosdaten.Load("LONGITUDE").strVal);
									}
								}
								Globals.theApp.dsLosdaten.MoveNext();
							}
							SetLosName();
						}
					}

					// Coordinates are cleared first, so a Polter without coordinates leaves them
					// empty instead of keeping the LOS ones.
					if(lastfield == "POLTER")
					{
						tbLATITUDE.SetValue("");
						tbLONGITUDE.SetValue("");
						tbPOLTER.SetValue(Field("POLTER").lVal);
						Globals.theApp.dsPolterdaten.MoveFirst();
						// Every row with this POLTER is visited without breaking, so later matches
						// override STUECK and the coordinates. STUECK is copied only for idType 2
						// and only when not empty.
						while (!Globals.theApp.dsPolterdaten.Eof)
						{
							if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal == Field("POLTER").lVal)
							{
								{
									if (idType == 2)
										if (!Globals.theApp.dsPolterdaten.Load("STUECK").IsEmpty)
										{
											tbSTUECK.SetValue(Globals.theApp.dsPolterdaten.Load("STUECK").lVal);
										}
									if ((!Globals.theApp.dsPolterdaten.Load("LATITUDE").IsEmpty) && (!Globals.theApp.dsPolterdaten.Load("LONGITUDE").IsEmpty))
									{
										tbLATITUDE.SetValue(Globals.theApp.dsPolterdaten.Load("LATITUDE").strVal);
										tbLONGITUDE.SetValue(Globals.theApp.dsPolterdaten.Load("LONGITUDE").strVal);
									}
								}
							}
							Globals.theApp.dsPolterdaten.MoveNext();
						}
					}

					// When HA has a configured bark entry in tcHA_Rinde, ENTR is set and
					// Calc("ENTR") runs nested. That happens before this run reaches the
					// m_HA_Offset update further down.
					if (lastfield == "HA")
					{	int k = Globals.theApp.TextOffset(Globals.tcHA, Field("HA").strVal);
						if (k != -1)
							if (Globals.tcHA_Rinde[k] != "")
							{	tbENTR.SetValue(Globals.tcHA_Rinde[k]);
								Calc("ENTR");
							}
					}

					// VORBEL_N comes from the user and VORBEL_N_1 from the automatic preset
					// further down. Only VORBEL_N can toggle the model flag.
					if ((lastfield == "VORBEL_N") || (lastfield == "VORBEL_N_1"))
					{	if (Globals.theApp.ConvertToInt(tbVORBEL_N.DbField.lVal) == 0)
						{	LastFocused = CentralField;

							if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Vorbelegung aus aktueller Eingabe anlegen?")) == DialogResult.Yes)
								this.btKopieren_Click(null, null);
							return;
						}
						// Presets are numbered from 1: number 3 does MoveFirst plus two MoveNext
						// before Read loads that record.
						Globals.theApp.dsVorbeldaten.MoveFirst();
						for(int i = 1; i < tbVORBEL_N.DbField.lVal; i++)
							Globals.theApp.dsVorbeldaten.MoveNext();
						Globals.theApp.dsVorbeldaten.Read();
						// If every non-empty preset field already equals the form's value, the
						// preset counts as applied. Choosing it again then toggles its MODELL flag
						// instead of reapplying it.
						if ((lastfield == "VORBEL_N") &&
							(Globals.theApp.dsVorbeldaten.Field("HA").IsEmpty || Globals.theApp.dsVorbeldaten.Field("HA").GetFormatedValue() == Field("HA").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("HS").IsEmpty || Globals.theApp.dsVorbeldaten.Field("HS").GetFormatedValue() == Field("HS").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("GKL").IsEmpty || Globals.theApp.dsVorbeldaten.Field("GKL").GetFormatedValue() == Field("GKL").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("LANG").IsEmpty || Globals.theApp.dsVorbeldaten.Field("LANG").GetFormatedValue() == Field("LANG").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("AHL").IsEmpty || Globals.theApp.dsVorbeldaten.Field("AHL").GetFormatedValue() == Field("AHL").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("LOS").IsEmpty || Globals.theApp.dsVorbeldaten.Field("LOS").GetFormatedValue() == Field("LOS").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("ENTR").IsEmpty || Globals.theApp.dsVorbeldaten.Field("ENTR").GetFormatedValue() == Field("ENTR").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("Kal").IsEmpty || Globals.theApp.dsVorbeldaten.Field("Kal").GetFormatedValue() == Field("Kal").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("Nutz").IsEmpty || Globals.theApp.dsVorbeldaten.Field("Nutz").GetFormatedValue() == Field("Nutz").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("POLTER").IsEmpty || Globals.theApp.dsVorbeldaten.Field("POLTER").GetFormatedValue() == Field("POLTER").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("Preis").IsEmpty || Globals.theApp.dsVorbeldaten.Field("Preis").GetFormatedValue() == Field("Preis").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("Bemerk").IsEmpty || Globals.theApp.dsVorbeldaten.Field("Bemerk").GetFormatedValue() == Field("Bemerk").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("WO_ID").IsEmpty || Globals.theApp.dsVorbeldaten.Field("WO_ID").GetFormatedValue() == Field("WO_ID").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("UFakt").IsEmpty || Globals.theApp.dsVorbeldaten.Field("UFakt").GetFormatedValue() == Field("UFakt").GetFormatedValue()))
						{	if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal != 1)
							{	if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Vorbelegung als Modell aktivieren?")) == DialogResult.Yes)
								{	//save old ds flag, reset all, modify target flag
									// Only one preset may carry MODELL 1. The position is saved,
									// every flagged row is cleared and saved, then the position is
									// restored and re-read before the flag is set on it.
									// m_iVorbModell holds the 1-based number, so Index 2 gives 3.
									int index = Globals.theApp.dsVorbeldaten.Index;
									Globals.theApp.dsVorbeldaten.MoveFirst();
									while (!Globals.theApp.dsVorbeldaten.Eof)
									{	Globals.theApp.dsVorbeldaten.Read();
										if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1)
										{	Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
											Globals.theApp.dsVorbeldaten.SaveDs();
										}
										Globals.theApp.dsVorbeldaten.MoveNext();
									}
									Globals.theApp.dsVorbeldaten.Index = index;
									Globals.theApp.dsVorbeldaten.Read();
									Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 1;
									Globals.theApp.dsVorbeldaten.SaveDs();
									m_bVorbModell = true;
									m_iVorbModell = index + 1;
									Globals.theApp.FillVorbel(1);
									Invalidate();
								}
							}
							else
							{	if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Modell-Vorbelegung deaktivieren?")) == DialogResult.Yes)
								{	Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
									Globals.theApp.dsVorbeldaten.SaveDs();
									Globals.theApp.FillVorbel(1);
									Invalidate();
									m_bVorbModell = false;
								}
							}
							// Returns after the toggle question whether or not the user confirmed.
							return;
						}
						// AUTO_VB is saved, set to 0 in dsKopfdaten and stored while the preset is
						// applied. Otherwise each nested Calc below would reach the automatic
						// preset block, which checks AUTO_VB, and could start another preset. The
						// saved value is put back at the end.
						int autoVorb = Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal);
						Globals.theApp.dsKopfdaten.Read();
						Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
						Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
						Globals.theApp.dsKopfdaten.SaveDs();
						// A text field counts as set when its formatted value differs from the
						// all-space string it is compared with; numeric fields count as set when
						// nonzero. Each set value goes to its box and runs Calc for that field, so
						// dependent values follow.
						if(Globals.theApp.dsVorbeldaten.Field("HA").GetFormatedValue() != "   ")
						{	tbHA.SetValue(Globals.theApp.dsVorbeldaten.Field("HA").GetFormatedValue());
							Calc("HA");
						}
						if(Globals.theApp.dsVorbeldaten.Field("HS").GetFormatedValue() != "   ")
						{	tbHS.SetValue(Globals.theApp.dsVorbeldaten.Field("HS").GetFormatedValue());
							Calc("HS");
						}
						if(Globals.theApp.dsVorbeldaten.Field("GKL").GetFormatedValue() != "   ")
						{	tbGKL.SetValue(Globals.theApp.dsVorbeldaten.Field("GKL").GetFormatedValue());
							Calc("GKL");
						}
						// LANG is copied only when the preset gives a single length, with LANG_BIS
						// empty or equal. A range leaves the form's length unchanged, but
						// Calc("LANG") still runs.
						if(Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("LANG").lVal) != 0)
						{	if ((Globals.theApp.dsVorbeldaten.Field("LANG_BIS").IsEmpty) || Globals.theApp.dsVorbeldaten.Field("LANG").lVal == Globals.theApp.dsVorbeldaten.Field("LANG_BIS").lVal)
								tbLANG.SetValue(Globals.theApp.dsVorbeldaten.Field("LANG").lVal);
							Calc("LANG");
						}
						if(Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("AHL").lVal) != 0)
						{	if ((Globals.theApp.dsVorbeldaten.Field("AHL_BIS").IsEmpty) || Globals.theApp.dsVorbeldaten.Field("AHL").lVal == Globals.theApp.dsVorbeldaten.Field("AHL_BIS").lVal)
								tbAHL.SetValue(Globals.theApp.dsVorbeldaten.Field("AHL").lVal);
							Calc("AHL");
						}
						if(Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("LOS").lVal) != 0)
						{	tbLOS.SetValue(Globals.theApp.dsVorbeldaten.Field("LOS").lVal);
							Calc("LOS");
						}
						if(Globals.theApp.dsVorbeldaten.Field("ENTR").GetFormatedValue() != "   ")
						{	tbENTR.SetValue(Globals.theApp.dsVorbeldaten.Field("ENTR").GetFormatedValue());
							Calc("ENTR");
						}
						if(Globals.theApp.dsVorbeldaten.Field("Kal").GetFormatedValue() != "  ")
						{	tbKal.SetValue(Globals.theApp.dsVorbeldaten.Field("Kal").GetFormatedValue());
							Calc("Kal");
						}
						if(Globals.theApp.dsVorbeldaten.Field("Nutz").GetFormatedValue() != "  ")
						{	tbNutz.SetValue(Globals.theApp.dsVorbeldaten.Field("Nutz").GetFormatedValue());
							Calc("Nutz");
						}
						if(Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("POLTER").lVal) != 0)
						{	tbPOLTER.SetValue(Globals.theApp.dsVorbeldaten.Field("POLTER").lVal);
							Calc("POLTER");
						}
						if(Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("Preis").lVal) != 0)
						{	tbPreis.SetValue(Globals.theApp.dsVorbeldaten.Field("Preis").lVal);
							Calc("Preis");
						}
						if(Globals.theApp.dsVorbeldaten.Field("Bemerk").GetFormatedValue() != "                                        ")
						{	tbBemerk.SetValue(Globals.theApp.dsVorbeldaten.Field("Bemerk").GetFormatedValue());
							Calc("Bemerk");
						}
						// A different WO_ID is written into the field, remembered as LAST_WO in
						// dsKopfdaten with a UTC change stamp, and shown through SetWaldort. An
						// equal WO_ID skips all of this.
						if(Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal) != 0)
						{	if (Field("WO_ID").lVal != Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal)
							{	Field("WO_ID").lVal = Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal;
								Globals.theApp.dsKopfdaten.Read();
								Globals.theApp.dsKopfdaten.Field("LAST_WO").lVal = Field("WO_ID").lVal;
								Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
								Globals.theApp.dsKopfdaten.SaveDs();
								SetWaldort();
							}
						}
						if(Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("UFakt").lVal) != 0)
						{	tbUFakt.SetValue(Globals.theApp.dsVorbeldaten.Field("UFakt").lVal);
							Calc("UFakt");
						}
						// VORBEL_N is set to -1 after applying and AUTO_VB is restored. The return
						// keeps the rest of this run from acting on the preset field name.
						tbVORBEL_N.DbField.lVal = -1;
						Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = autoVorb;
						Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
						Globals.theApp.dsKopfdaten.SaveDs();
						return;
					}
					// HS_HAUPT starts as HS. If HS is not a main sort in tcHS, the configured
					// SubSorten are searched for a Nadel or Laub code equal to HS, and HS_HAUPT
					// takes the parent Holzsorte's Name.
					if (lastfield == "HS")
					{	if (Field("HS").GetNoSpacesValue() != "")
						{	Field("HS_HAUPT").strVal = Field("HS").GetFormatedValue();
							if (Globals.theApp.TextOffset(Globals.tcHS, Field("HS").strVal) == -1)
							{	//Suche aktuelle HS in den Subsorten, wenn HS als Hauptsorte nicht gef
								if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte") != null)
								{	XmlNodeList nodelist = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte");
									int i, ii;
									for (i = 0; i < nodelist.Count; i++)
									{	if (nodelist[i].SelectSingleNode("SubSorten") != null)
										{	if (nodelist[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null)
											{	XmlNodeList sublist = nodelist[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
												for (ii = 0; ii < sublist.Count; ii++)
												{	if ((Field("HS").GetNoSpacesValue() == sublist[ii].SelectSingleNode("Nadel").InnerText) || (Field("HS").GetNoSpacesValue() == sublist[ii].SelectSingleNode("Laub").InnerText))
													{	Field("HS_HAUPT").strVal = nodelist[i].SelectSingleNode("Name").InnerText;
														// The break leaves only the inner loop, so a later
														// Holzsorte with a matching subsort overrides an
														// earlier one.
														break;
													}
												}
											}
										}
									}
								}
							}
							// After ChangeDSType(true), group 4 with iHGueteB 1 forces GKL to "B
							// " and group 6 blanks GKL.
							ChangeDSType(true);
							if (m_bGruppe == 4 && Globals.theApp.iHGueteB == 1)
								tbGKL.SetValue("B  ");
							if (m_bGruppe == 6)
								tbGKL.SetValue("   ");
						}
	
					}
					// An unknown HA gives offset 0 rather than -1, so arrays indexed by
					// m_HA_Offset, such as tcHA_Tabnum and tcHA_Gruppe, stay in range.
					if (lastfield == "HA")
					{	m_HA_Offset = Globals.theApp.TextOffset(Globals.tcHA, Field("HA").strVal);
						if (m_HA_Offset == -1)
							m_HA_Offset = 0;
					}
					// The STKL offsets keep -1 for an unknown STKL.
					if (lastfield == "STKL")
					{	m_STKL_P_Offset = Globals.theApp.TextOffset(Globals.tcSTKL_KB, Field("STKL").strVal);
						m_STKL_H_Offset = Globals.theApp.TextOffset(Globals.tcSTKL_H, Field("STKL").strVal);
					}
					// ENTR uses the same fallback to 0. bENTRaktiv at that offset decides whether
					// tbRiAb and tbRiAbzoKomma are editable (white) or locked (light gray).
					if (lastfield == "ENTR")
					{	m_ENTR_Offset = Globals.theApp.TextOffset(Globals.tcENTR, Field("ENTR").strVal);// Rinde
						if (m_ENTR_Offset == -1)
							m_ENTR_Offset = 0;
						if (Globals.bENTRaktiv[m_ENTR_Offset])
						{	tbRiAb.Enabled = true;
							tbRiAb.BackColor = Color.White;
							tbRiAbzoKomma.Enabled = true;
							tbRiAbzoKomma.BackColor = Color.White;
						}
						else
						{	tbRiAb.Enabled = false;
							tbRiAb.BackColor = Color.LightGray;
							tbRiAbzoKomma.Enabled = false;
							tbRiAbzoKomma.BackColor = Color.LightGray;
						}
					}
					if(lastfield == "Bemerk")
					{
						// Bem_Flag is "b" when the remark has more than one character or the field
						// is not empty, and a space when the field is empty.
						if (tbBemerk.Text.Length > 1)
							tbBem_Flag.SetValue("b");
						else if (Field("Bemerk").IsEmpty)
							tbBem_Flag.SetValue(" ");
						else
							tbBem_Flag.SetValue("b");
					}
				}

				// dm and lang are read once here. Values changed by nested Calc calls further down
				// do not reach this run's later steps.
				if (m_bType == 1)
				{	int dm = Globals.theApp.ConvertToInt(Field("DM").lVal);
					int lang = Globals.theApp.ConvertToInt(Field("LANG").lVal);
					if (lastfield != null)
					{
						// RiAbzoKomma is RiAb in whole units: entering 2 sets RiAb to 200 and
						// recalculates through Calc("RiAb").
						if (lastfield == "RiAbzoKomma")
						{	tbRiAb.SetValue(Globals.theApp.ConvertToInt(tbRiAbzoKomma.DbField.lVal) * 100);
							Calc("RiAb");
						}
						// Switching RiAbArt shows the stored deduction in the new unit: ABZUG_CM
						// for "c", ABZUG_PER for "%". RiAbzoKomma gets RiAb / 100 with integer
						// division, so 250 shows as 2.
						if (lastfield == "RiAbArt")
						{	if(Field("RiAbArt").GetFormatedValue() == "c")
								tbRiAb.SetValue(Field("ABZUG_CM").lVal);
		
							if(Field("RiAbArt").GetFormatedValue() == "%")
								tbRiAb.SetValue(Field("ABZUG_PER").lVal);
		
							tbRiAbzoKomma.SetValue(Field("RiAb").lVal / 100);
						}
						// A manual RiAb keeps ABZUG_CM and ABZUG_PER in step, treating the
						// deduction as a ring. The percentage is the removed share of the
						// cross-section, scaled by 10000. Example: dm 40 and 200 in "c" give
						// (16,000,000 - 3800²) × 10000 / 16,000,000 = 975. With dm 0, ABZUG_PER
						// keeps its value.
						if (lastfield == "RiAb")
						{	if(Field("RiAbArt").GetFormatedValue() == "c")
							{	int minimum = Globals.theApp.ConvertToInt(tbRiAb.DbField.lVal);
								Field("ABZUG_CM").lVal = minimum;
								if (dm > 0)
									Field("ABZUG_PER").lVal = (int)((dm*dm*10000 - (dm*100-minimum)*(dm*100-minimum))*10000.0f/(dm*dm*10000)+0.5);
							}
							// "%" reverses the same formula: dm 40 with 975 gives sqrt(16,000,000
							// - 1600 × 975) = 3800, so ABZUG_CM = 4000 - 3800 = 200.
							if(Field("RiAbArt").GetFormatedValue() == "%")
							{	int minimum = Globals.theApp.ConvertToInt(tbRiAb.DbField.lVal);
								Field("ABZUG_PER").lVal = minimum;
								Field("ABZUG_CM").lVal = dm*100 - (long)(System.Math.Sqrt((double)(dm*dm*10000 - dm*dm*minimum))+0.5);
		
							}
						}
						// The bark deduction is taken from a Rindentabellen table when ENTR's
						// iENTR entry is 1 and HA has a table number. The number is 1-based, so 2
						// reads the second Tabelle. Values are zeroed first, so a diameter outside
						// every row leaves the deduction at 0.
						if ((lastfield == "DM") || (lastfield == "HA") || (lastfield == "ENTR"))
						{	if ((Globals.iENTR[m_ENTR_Offset] == 1) && (Globals.tcHA_Tabnum[m_HA_Offset] > 0))
							{   // auto Rindenabzug
								tbRiAb.SetValue(0);
								tbRiAbzoKomma.SetValue(Field("RiAb").lVal / 100);
								Field("ABZUG_CM").lVal = 0;
								Field("ABZUG_PER").lVal = 0;
								if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Rindentabellen").SelectNodes("Tabelle") != null)
								{	XmlNode varnode = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Rindentabellen").SelectNodes("Tabelle")[Globals.tcHA_Tabnum[m_HA_Offset] - 1].SelectSingleNode("Variante");
									XmlNodeList nodelist = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Rindentabellen").SelectNodes("Tabelle")[Globals.tcHA_Tabnum[m_HA_Offset] - 1].SelectNodes("Rindenabzug");
									string RiAbArt = varnode.InnerText;
		
									// Only an HA or ENTR change sets the RiAbArt unit from the
									// table's Variante: "c" and "S" give centimetres, "%" and "P"
									// give percent. A DM change keeps the user's unit.
									if (lastfield == "HA" || lastfield == "ENTR")
									{	if(RiAbArt == "c" || RiAbArt == "S")
											tbRiAbArt.SetValue("c");

										if(RiAbArt == "%" || RiAbArt == "P")
											tbRiAbArt.SetValue("%");
									}

									// The first row whose DmVon to DmBis range holds dm wins. For
									// "P" and "S", the last row also takes larger diameters
									// because DmTester is capped at its DmBis.
									for (int i = 0; i < nodelist.Count; i++)
									{	int DmTester = dm;
										if(i == nodelist.Count - 1)
											if(RiAbArt == "P" || RiAbArt == "S")
												if(dm > Globals.theApp.ConvertToInt(nodelist[i].SelectSingleNode("DmBis").InnerText))
													DmTester = Globals.theApp.ConvertToInt(nodelist[i].SelectSingleNode("DmBis").InnerText);
										if(dm >= Globals.theApp.ConvertToInt(nodelist[i].SelectSingleNode("DmVon").InnerText) && DmTester <= Globals.theApp.ConvertToInt(nodelist[i].SelectSingleNode("DmBis").InnerText))
										{	Field("ABZUG_TYPE").strVal = RiAbArt;

											//RiAbZu cm      = SIZE_CM
											//RiAbZu Prozent = SIZE_PER       <--- Prozent = %
											int x = Globals.theApp.ConvertToInt(nodelist[i].SelectSingleNode("Abzug").InnerText.Replace(",","").Replace(".",""));
											Field("ABZUG_CM").lVal = x;

											int y = Globals.theApp.ConvertToInt(nodelist[i].SelectSingleNode("Abzug").InnerText.Replace(",","").Replace(".",""));
											Field("ABZUG_PER").lVal = y;

											// "%" gives the percentage, and the cm value is
											// derived as for a manual RiAb.
											if(RiAbArt == "%")
											{	x = dm*100 - (int)(System.Math.Sqrt(Globals.theApp.ConvertToDouble(dm*dm*10000 - dm*dm*y)) + 0.5);
												Field("ABZUG_CM").lVal = x;
											}
											// "c" gives centimetres, and the percentage is derived
											// as for a manual RiAb; with dm 0 it keeps the table
											// value.
											if(RiAbArt == "c")
											{	if(dm > 0)
												{	y = (int)((dm*dm*10000 - (dm*100-x)*(dm*100-x))*10000.0f/(dm*dm*10000)+0.5);
													Field("ABZUG_PER").lVal = y;
												}
											}
											// "P" computes the percentage from this row's Abzug,
											// the previous row's Abzug (g) and DmBis (h), scaled
											// by DmTester's position between h and this row's
											// DmBis. For the first row g and h are 0. The cm value
											// then follows as for "%".
											if(RiAbArt == "P")
											{	int g=0, h=0;
												if(i > 0)
												{	g = Globals.theApp.ConvertToInt(nodelist[i-1].SelectSingleNode("Abzug").InnerText.Replace(",","").Replace(".",""));
													h = Globals.theApp.ConvertToInt(nodelist[i-1].SelectSingleNode("DmBis").InnerText);
												}
												y = (int)(System.Math.Abs((DmTester - h) / (Globals.theApp.ConvertToInt(nodelist[i].SelectSingleNode("DmBis").InnerText) - (float)h) * System.Math.Abs(y - g) - g) + 0.5);

												x = dm*100 - (int)(System.Math.Sqrt(Globals.theApp.ConvertToDouble(dm*dm*10000 - dm*dm*y)) + 0.5);
												Field("ABZUG_CM").lVal = x;
											}
											// "S" interpolates centimetres linearly between the
											// previous row and this one. Previous DmBis 20 with
											// Abzug 100, this DmBis 30 with Abzug 200, and dm 25
											// give (5/10) × 100 + 100 + 0.5, which truncates to
											// 150. The percentage follows as for "c".
											if(RiAbArt == "S")
											{	int g=0, h=0;
												if(i > 0)
												{	g = Globals.theApp.ConvertToInt(nodelist[i-1].SelectSingleNode("Abzug").InnerText.Replace(",","").Replace(".",""));
													h = Globals.theApp.ConvertToInt(nodelist[i-1].SelectSingleNode("DmBis").InnerText);
												}
												x = (int)((DmTester - h) / (Globals.theApp.ConvertToInt(nodelist[i].SelectSingleNode("DmBis").InnerText) - (float)h) * (x - g) + g + 0.5);
												if(dm > 0)
												{	y = (int)((dm*dm*10000 - (dm*100-x)*(dm*100-x))*10000.0f/(dm*dm*10000)+0.5);
													Field("ABZUG_PER").lVal = y;
												}
											}
											// tbRiAb shows the value in RiAbArt's current unit.
											// Both stored values are written last so they match
											// the x and y just computed.
											if (Field("RiAbArt").GetFormatedValue() == "c")
												tbRiAb.SetValue(x);

											if (Field("RiAbArt").GetFormatedValue() == "%")
												tbRiAb.SetValue(y);

											tbRiAbzoKomma.SetValue(Field("RiAb").lVal / 100);
											Field("ABZUG_CM").lVal = x;
											Field("ABZUG_PER").lVal = y;
											break;
										}
									}
								}
							}
							else
							{	tbRiAb.SetValue(0);
								tbRiAbzoKomma.SetValue(Field("RiAb").lVal / 100);
								Field("ABZUG_CM").lVal = 0;
								Field("ABZUG_PER").lVal = 0;
							}
						}

						// Automatic STKL is skipped under STORA for groups 6 and 7, for group 4,
						// and when Schaetz is nonzero. STKL is cleared and then set from the first
						// tcSTKL entry flagged in bSTKL_Gruppe whose range holds the diameter
						// under bark. Calc("STKL") updates the STKL offsets.
						if( !Globals.theApp.STORA || ( m_bGruppe != 6 && m_bGruppe != 7) )
						{if( m_bGruppe != 4 )
							{if( lastfield == "DM" || lastfield == "HA" || lastfield == "HS" || lastfield == "ENTR" || lastfield == "RiAb")
								{if( Globals.theApp.ConvertToInt(Field("Schaetz").lVal) == 0)
									{	tbSTKL.SetValue((string)null);
										for( int i = 0; i < Globals.tcSTKL.Length; i++)
										{	//nadelnutzz
											// dd is the diameter minus ABZUG_CM in whole units: dm
											// 40 with 250 gives 37.5. The upper bound is Bis + 1,
											// exclusive, so Von 35 and Bis 39 accept 35.0 up to
											// below 40.
											float dd = (dm*100 - Globals.theApp.ConvertToLong(Field("ABZUG_CM").lVal)) / 100f;
											if( Globals.bSTKL_Gruppe[i] == 1)
											{   if( dd >= Globals.iSTKL_Von[i] && dd < Globals.iSTKL_Bis[i]+1)
												{   tbSTKL.SetValue(Globals.tcSTKL[i]);
													Calc("STKL");
													break;
												}
											}
										}
									}
								}
							}
						}
					}

					// d1 is the diameter under bark in hundredths: dm 40 and ABZUG_CM 200 give
					// 3800. STUECK 0 or empty counts as one piece.
					long d1 = dm * 100 - Globals.theApp.ConvertToLong(Field("ABZUG_CM").lVal);
					long stueck = Globals.theApp.ConvertToLong(Field("STUECK").lVal);
					if(stueck == 0)
						stueck = 1;

					// FM is recalculated for every change except HNr, and only when Schaetz is 0;
					// otherwise the entered FM stays.
					if (lastfield != "HNr")
					{	if (Globals.theApp.ConvertToInt(Field("Schaetz").lVal) == 0)
						{	if(Globals.theApp.STORA)
							{	if(Field("HS").GetNoSpacesValue() == "104")
								{	double f = 0;
									if(Globals.tcHA_Gruppe[m_HA_Offset] == 'N')
									{	if(Field("STKL").GetNoSpacesValue() == "1")
											f = 0.0185;
										if(Field("STKL").GetNoSpacesValue() == "2")
											f = 0.0335;
										if(Field("STKL").GetNoSpacesValue() == "3")
											f = 0.05;
										if(Field("STKL").GetNoSpacesValue() == "4")
											f = 0.0735;
									}
									else
									{	if(Field("STKL").GetNoSpacesValue() == "1")
											f = 0.02;
										if(Field("STKL").GetNoSpacesValue() == "2")
											f = 0.035;
										if(Field("STKL").GetNoSpacesValue() == "3")
											f = 0.061;
									}
									tbFM.SetValue(((long)(f * stueck * 100.0 + 0.5)));
								}
								else if(Field("HS").GetNoSpacesValue() == "101" || Field("HS").GetNoSpacesValue() == "SUR")
								{	double f = 0;
									if(Globals.tcHA_Gruppe[m_HA_Offset] == 'N')
									{	if(Field("STKL").GetNoSpacesValue() == "0")
											f = 0.05;
										if(Field("STKL").GetNoSpacesValue() == "1")
											f = 0.1;
										if(Field("STKL").GetNoSpacesValue() == "2")
											f = 0.2;
										if(Field("STKL").GetNoSpacesValue() == "3")
											f = 0.3;
										if(Field("STKL").GetNoSpacesValue() == "4")
											f = 0.4;
										if(Field("STKL").GetNoSpacesValue() == "5")
											f = 0.5;
										if(Field("STKL").GetNoSpacesValue() == "00")
											f = 0.03;
										if(Field("STKL").GetNoSpacesValue() == "6")
											f = 0.6;
										if(Field("STKL").GetNoSpacesValue() == "7")
											f = 0.7;
										if(Field("STKL").GetNoSpacesValue() == "8")
											f = 0.8;
									}
									else
									{	if(Field("STKL").GetNoSpacesValue() == "0")
											f = 0.05;
										if(Field("STKL").GetNoSpacesValue() == "1")
											f = 0.1;
										if(Field("STKL").GetNoSpacesValue() == "2")
											f = 0.2;
										if(Field("STKL").GetNoSpacesValue() == "3")
											f = 0.3;
										if(Field("STKL").GetNoSpacesValue() == "4")
											f = 0.4;
										if(Field("STKL").GetNoSpacesValue() == "5")
											f = 0.5;
										if(Field("STKL").GetNoSpacesValue() == "00")
											f = 0.01;
										if(Field("STKL").GetNoSpacesValue() == "6")
											f = 0.6;
										if(Field("STKL").GetNoSpacesValue() == "7")
											f = 0.7;
										if(Field("STKL").GetNoSpacesValue() == "8")
											f = 0.8;
									}
									tbFM.SetValue(((long)(f * stueck * 100.0 + 0.5)));
								}
								else if(Field("HS").GetNoSpacesValue() == "105" || Field("HS").GetNoSpacesValue() == "ČEP")
								{	tbFM.SetValue(((long)((9.468e-5*Math.Pow(lang / 10.0, 1.069395)*Math.Pow(dm, 1.952107) +  0.0000589*Math.Pow(lang / 10.0, 3))*100+ 0.5)) * stueck);
								}
								else
								{	if(Globals.tcHA_Tabnum[m_HA_Offset] > 0)
									{	double a = 0;
										double b = 0;
										double c = 0;

										switch(Globals.tcHA_Tabnum[m_HA_Offset])
										{	case 1:
												a = 0.57723;
												b = 0.0068968;
												c = 1.3123;
												break;
											case 2:
							
												if(Field("Kal").GetNoSpacesValue() == "N" || lang > 60)
												{   a = 0.25017;
													b = 0.0019147;
													c = 1.7866;
												}
												else
												{   a = 1.7015;
													b = 0.008762;
													c = 1.4568;
												}
												break;
											case 3:
												a = -0.040877;
												b = 0.16634;
												c = 0.56076;
												break;
											case 4:
												a = 1.2474;
												b = 0.042623;
												c = 1.0623;
												break;
										}

										double wr = a + b*Math.Pow(dm,c);
									
										tbFM.SetValue(((long)(Math.Pow(dm-wr, 2)*Math.PI*lang*10/40000+0.5))*stueck);
									}
								}
							}
							else
							{	if (!bZopf)
									tbFM.SetValue(((long)(((float)d1 * d1 * 3.1416 * lang / 40000000) + 0.5)) * stueck);
								else
									tbFM.SetValue(Globals.theApp.CalcZDM(Field("HA").GetNoSpacesValue(), lang, dm) * stueck);
							}
						}
					}

					// After HA, HS, DM or LANG changes, d1 is rounded to whole units (3850 becomes
					// 39). The search targets the configured Holzsorte named HS_HAUPT whose Gruppe
					// contains "Rund". Its SubSorten are checked in order, using the Nadel ranges
					// for HA group 'N' and the Laub ranges for 'L'.
					if (lastfield == "HA" || lastfield == "HS" || lastfield == "DM" || lastfield == "LANG")
					{   d1 = (long)(d1 / 100.0f + 0.5);
						if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte") != null)
						{   XmlNodeList nodelist = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte");
							for (int i = 0; i < nodelist.Count; i++)
							{	if (nodelist[i].SelectSingleNode("Name").InnerText == Field("HS_HAUPT").GetNoSpacesValue() && nodelist[i].SelectSingleNode("Gruppe").InnerText.Contains("Rund"))
								{   if (Globals.tcHA_Gruppe[m_HA_Offset] == 'N')
									{   if (nodelist[i].SelectSingleNode("SubSorten") != null)
										{   if (nodelist[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null)
											{   XmlNodeList sublist = nodelist[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
												for (int ii = 0; ii < sublist.Count; ii++)
												{   int miDm = 1, maDm = 199;
													if (sublist[ii].SelectSingleNode("NadelDmVon").InnerText != "")
														miDm = Globals.theApp.ConvertToInt(sublist[ii].SelectSingleNode("NadelDmVon").InnerText);
													if (sublist[ii].SelectSingleNode("NadelDmBis").InnerText != "")
														maDm = Globals.theApp.ConvertToInt(sublist[ii].SelectSingleNode("NadelDmBis").InnerText);
													if (d1 >= miDm && d1 <= maDm &&
														lang >= Globals.theApp.ConvertToInt(sublist[ii].SelectSingleNode("NadelLgVon").InnerText.Replace(",","").Replace(".","")) && lang <= Globals.theApp.ConvertToInt(sublist[ii].SelectSingleNode("NadelLgBis").InnerText.Replace(",","").Replace(".","")))
													{   tbHS.SetValue(sublist[ii].SelectSingleNode("Nadel").InnerText);
														if (!(Globals.theApp.TextOffset(Globals.tcHS, Field("HS").strVal) == -1))
															if (Globals.iHS_Gruppe[Globals.theApp.TextOffset(Globals.tcHS, Field("HS").strVal)] == 6)
																tbGKL.SetValue("");
														break;
													}
												}
											}
										}
									}
									if (Globals.tcHA_Gruppe[m_HA_Offset] == 'L')
									{   if (nodelist[i].SelectSingleNode("SubSorten") != null)
										{   if (nodelist[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null)
											{   XmlNodeList sublist = nodelist[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
												for (int ii = 0; ii < sublist.Count; ii++)
												{   int miDm = 1, maDm = 199;
													if (sublist[ii].SelectSingleNode("LaubDmVon").InnerText != "")
														miDm = Globals.theApp.ConvertToInt(sublist[ii].SelectSingleNode("LaubDmVon").InnerText);
													if (sublist[ii].SelectSingleNode("LaubDmBis").InnerText != "")
														maDm = Globals.theApp.ConvertToInt(sublist[ii].SelectSingleNode("LaubDmBis").InnerText);
													if (d1 >= miDm && d1 <= maDm &&
														lang >= Globals.theApp.ConvertToInt(sublist[ii].SelectSingleNode("LaubLgVon").InnerText.Replace(",","").Replace(".","")) && lang <= Globals.theApp.ConvertToInt(sublist[ii].SelectSingleNode("LaubLgBis").InnerText.Replace(",","").Replace(".","")))
													{   tbHS.SetValue(sublist[ii].SelectSingleNode("Laub").InnerText);
														if (!(Globals.theApp.TextOffset(Globals.tcHS, Field("HS").strVal) == -1))
															if (Globals.iHS_Gruppe[Globals.theApp.TextOffset(Globals.tcHS, Field("HS").strVal)] == 6)
																tbGKL.SetValue("");
														break;
													}
												}
											}
										}
									}
								}
							}
						}
					}

					// STUECK above 1 sets HNr to 0. Back at one piece with lHnrOn 0, HNr comes
					// from the current record if it has one, otherwise it is the next number with
					// the same wrap at 9999999.
					if (lastfield == "STUECK")
					{	// Holznr Stkanzahl beachten
						if (Globals.theApp.ConvertToInt(Field("STUECK").lVal) > 1)
						{	tbHNr.SetValue(0);
						}
						else
						{	if (Globals.theApp.lHnrOn == 0)
							{	if ((!Dataset.Eof) && Globals.theApp.ConvertToLong(Dataset.Load("HNr").lVal) > 0)
									tbHNr.SetValue(Globals.theApp.ConvertToLong(Dataset.Load("HNr").lVal));
								else if (Globals.theApp.lHolznummer < 9999999)
									tbHNr.SetValue(Globals.theApp.lHolznummer + 1);
								else
									tbHNr.SetValue(1);
							}
						}
					}
					// A zero HNr uses the backFm colour, any other the backHnr colour.
					if (Globals.theApp.ConvertToLong(Field("HNr").lVal) == 0)
						tbHNr.BackColor = backFm;
					else
						tbHNr.BackColor = backHnr;
					// When HS_HAUPT is a known sort in HS group 6, GKL is blanked and locked.
					// Otherwise its colour returns and bGklEnabled decides whether it may be
					// edited.
					if (Globals.theApp.TextOffset(Globals.tcHS, Field("HS_HAUPT").strVal) != -1 && Globals.iHS_Gruppe[Globals.theApp.TextOffset(Globals.tcHS, Field("HS_HAUPT").strVal)] == 6)
					{	tbGKL.SetValue("");
						tbGKL.BackColor = backStkl;
						tbGKL.Enabled = false;					
					}
					else
					{	tbGKL.BackColor = backGkl;
						tbGKL.Enabled = bGklEnabled;
					}
				}

				if (m_bType == 2)
				{	if (lastfield == "HS")
					{	Field("Einht_RM").strVal = Globals.tcHS_Einheit[m_HS_Offset];
						SetHsEinheit(Globals.tcHS_Einheit[m_HS_Offset]);
					}
					// These fields can change the factor. FindUmrFaktor updates tbUFakt, then
					// Calc("UFakt") recomputes FM from RM.
					if ((lastfield == "HA") || (lastfield == "HS") || (lastfield == "ENTR") || (lastfield == "AHL"))
					{	FindUmrFaktor();
						Calc("UFakt");
					}
					// UFakt is in hundredths: RM 1000 with UFakt 70 gives FM 700.
					if (lastfield == "RM" || lastfield == "UFakt")
						tbFM.SetValue((long)((float)Globals.theApp.ConvertToLong(Field("RM").lVal) * Globals.theApp.ConvertToLong(Field("UFakt").lVal) / 100.0f + 0.5));
					// On an AHL change, the first dsPolterdaten row with this POLTER names an XML
					// file by its UUID in SZE_DATA under fotopath; the folder is created if
					// missing. Each Photo with a Scale adds π × (Radius / MeterInPx)² × AHL / 100
					// for every Circle, converting pixels to metres.
					if (lastfield == "AHL")
					{	Globals.theApp.dsPolterdaten.MoveFirst();
						while (!Globals.theApp.dsPolterdaten.Eof)
						{	if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal == Field("POLTER").lVal)
							{	string fotopath = Globals.fotopath + Globals.strSlash + "SZE_DATA";
								if(!Directory.Exists(fotopath))
									Directory.CreateDirectory(fotopath);
								fotopath = fotopath + Globals.strSlash + Globals.theApp.dsPolterdaten.Load("UUID").GetNoSpacesValue() + ".xml";

								if (File.Exists(fotopath))
								{	XmlDocument doc = new XmlDocument();
									doc.Load(fotopath);
									XmlNode node = doc.SelectSingleNode("Root");
									XmlNodeList nodelist = node.SelectNodes("Photo");
									double AHL = 0.0;
									if (nodelist != null)
									{	for (int i = 0; i < nodelist.Count; i++)
										{	XmlNode scalenode = nodelist[i].SelectSingleNode("Scale");
											if (scalenode != null)
											{	double Meter = Globals.theApp.ConvertToDouble(scalenode.SelectSingleNode("MeterInPx").InnerText);
												XmlNodeList circlelist = nodelist[i].SelectNodes("Circle");
												for (int ii = 0; ii < circlelist.Count; ii++)
												{	double Radius = Globals.theApp.ConvertToDouble(circlelist[ii].SelectSingleNode("Radius").InnerText);
													AHL = AHL + (Math.PI * Math.Pow((Radius / Meter), 2) * Field("AHL").lVal.Value / 100.0);
												}
											}
										}
									}
									// A nonzero sum replaces FM (× 100, truncated), and RM is
									// derived back as FM / UFakt × 100, rounded. With no file, no
									// scale or no circles, FM and RM are kept.
									if (AHL != 0)
									{	tbFM.SetValue((long)(AHL * 100.0));
										tbRM.SetValue((long)((float)Globals.theApp.ConvertToLong(Field("FM").lVal) / Globals.theApp.ConvertToLong(Field("UFakt").lVal) * 100.0f + 0.5));
									}
								}
								break;
							}
							Globals.theApp.dsPolterdaten.MoveNext();
						}
					}

					// This runs on every type 2 Calc, not only after a field change. For the
					// Holzsorte named HS_HAUPT in a "Schicht" group, HS becomes the first
					// SubSorte's Nadel or Laub code, chosen by the HA group.
					if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte") != null)
					{   XmlNodeList nodelist = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte");
						for (int i = 0; i < nodelist.Count; i++)
						{	if (nodelist[i].SelectSingleNode("Name").InnerText == Field("HS_HAUPT").GetNoSpacesValue() && nodelist[i].SelectSingleNode("Gruppe").InnerText.Contains("Schicht"))
							{	if (Globals.tcHA_Gruppe[m_HA_Offset] == 'N')
								{   if (nodelist[i].SelectSingleNode("SubSorten") != null)
									{   if (nodelist[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null)
										{   XmlNodeList sublist = nodelist[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
											if (sublist.Count > 0)
												tbHS.SetValue(sublist[0].SelectSingleNode("Nadel").InnerText);
										}
									}
								}
								if (Globals.tcHA_Gruppe[m_HA_Offset] == 'L')
								{   if (nodelist[i].SelectSingleNode("SubSorten") != null)
									{   if (nodelist[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null)
										{   XmlNodeList sublist = nodelist[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
											if (sublist.Count > 0)
												tbHS.SetValue(sublist[0].SelectSingleNode("Laub").InnerText);
										}
									}
								}
							}
						}
					}
				}

				// The automatic preset is active when AUTO_VB is 1 or 2 and follows HA, HS, GKL,
				// STKL, AHL or LANG changes. GetAutoVorbel returns the matching preset number (0
				// for none) and a value used for LOS.
				if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1 || Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 2)
				{	if ((lastfield == "HA") || (lastfield == "HS") || (lastfield == "GKL") || (lastfield == "STKL") || (lastfield == "AHL") || (lastfield == "LANG"))
					{	int out_id_vorbeldaten = 0;
						long? wo_id_vorb = 0;
						Globals.theApp.GetAutoVorbel(idType, Field("HA"), Field("HS"), Field("GKL"), Field("AHL"), Field("LANG"), Field("STKL"), out out_id_vorbeldaten, out wo_id_vorb);
						// Under STORA, a missing match clears LOS.
						if( Globals.theApp.STORA && out_id_vorbeldaten==0)
						{
							// Los erst relevant, wenn Holzart zugeordnet ist
							tbLOS.SetValue(0);
							Calc("LOS");
						}
						// AUTO_VB 2 only puts the returned value into LOS; AUTO_VB 1 applies the
						// whole preset.
						if (out_id_vorbeldaten > 0)
						{	if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 2)
							{	tbLOS.SetValue(wo_id_vorb);
								Calc("LOS");
							}
							// AUTO_VB is set to 0 and saved around the nested Calc("VORBEL_N_1"),
							// which skips the model check and applies the preset directly. The
							// nested run saves and restores the 0 it sees, so this code restores
							// the real setting afterwards.
							if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1)
							{	int autoVorb = Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal);
								Globals.theApp.dsKopfdaten.Read();
								Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
								Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
								Globals.theApp.dsKopfdaten.SaveDs();
								tbVORBEL_N.DbField.lVal = out_id_vorbeldaten;
								Calc("VORBEL_N_1");
								Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = autoVorb;
								Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
								Globals.theApp.dsKopfdaten.SaveDs();
								return;
							}
						}
					}
				}

				// A transferred string holds up to four values in the order HA code, GKL code,
				// length and DM, for example "3;2;4.5;38". The box is disabled while the string is
				// processed.
				if (lastfield == "Kluppe")
				{	tbKluppe.Enabled = false;
					string str = tbKluppe.DbField.strVal.TrimEnd();
					int j = 0;
					bool b = true;
					char ch = 'ö';
					// ';' counts as the separator only when it is not the first character.
					// Otherwise 'ö' is the separator and Y/Z and y/z are swapped throughout first;
					// without an 'ö', the whole string is then one HA token.
					if (str.IndexOf(';') > 0)
					{	b = false;
						ch = ';';
					}
					if (b)
					{	for(int i = 0; i < str.Length; i++)
						{	if(str[i] == 'Z')
								str = Globals.ReplaceAt(str, i, 'Y');
							else if(str[i] == 'Y')
								str = Globals.ReplaceAt(str, i, 'Z');
							else if(str[i] == 'z')
								str = Globals.ReplaceAt(str, i, 'y');
							else if(str[i] == 'y')
								str = Globals.ReplaceAt(str, i, 'z');
						}
					}
					// bCanPressEnter turns false when a code is rejected. Any exception is shown
					// as a message and stops the rest of the string.
					try
					{	tbKluppe.bCanPressEnter = true;
						while (str != "")
						{	int tmp = str.IndexOf(ch);
							if (tmp < 0)
								tmp = str.Length;
							// The position j picks the target; values after the fourth are
							// skipped.
							string s1 = str.Substring(0, tmp);
							switch (j)
							{	case 2:
									if (!s1.Contains("."))
										s1 = s1 + "0";
	
									// A length without '.' gets a 0 appended before the dot is
									// removed, so "4" and "4.0" both give 40 and "4.5" gives 45.
									tbLANG.SetValue(Globals.theApp.ConvertToLong(s1.Replace(".", "")));
									Calc("LANG");
									break;
								case 0:
									// HA and GKL codes are 1-based positions checked against the
									// count of non-blank entries. With 5 non-blank HA entries,
									// code 6 is rejected with a message and code 3 picks tcHA[2].
									// Code 0 is ignored.
									int hacode = Globals.theApp.ConvertToInt(s1);
									if(hacode > 0)
									{	int z = 0;
										for(int i = 0; i < Globals.tcHA.Length; i++)
											if (Globals.tcHA[i].Trim() != "")
												z++;
										if(hacode > z)
										{	tbKluppe.bCanPressEnter = false;
											Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Übertragene 'HA' unzulässig!"));
										}
										else
										{	tbHA.SetValue(Globals.tcHA[hacode - 1]);
											Calc("HA");
										}
									}
									break;
								case 1:
									int gklcode = Globals.theApp.ConvertToInt(s1);
									if(gklcode > 0)
									{	int z = 0;
										for(int i = 0; i < Globals.tcGKL_KB.Length; i++)
											if (Globals.tcGKL_KB[i].Trim() != "")
												z++;
										if(gklcode > z)
										{	tbKluppe.bCanPressEnter = false;
											Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Übertragene 'Gkl' unzulässig!"));
										}
										else
										{	tbGKL.SetValue(Globals.tcGKL_KB[gklcode - 1]);
											Calc("GKL");
										}
									}
									break;
								case 3:
									tbDM.SetValue(Globals.theApp.ConvertToLong(s1));
									Calc("DM");
									break;
							}
							j++;
							// The token and its separator are cut off; the last token empties the
							// string and ends the loop.
							if (tmp < str.Length)
								str = str.Remove(0, tmp + 1);
							else
								str = "";
						}
					}
					catch (System.Exception exc)
					{	Globals.theApp.ShowMessageOk(exc.Message);
					}
				}

				// Inside the dataset, NF is taken from the current record and a sound plays. Past
				// the end, HNr is set to 1 and LOS, HA, HS, GKL and POLTER are cleared, each
				// through Calc.
				if (lastfield == "NF")
				{	if (!Dataset.Eof)
					{	tbNF.SetValue(Dataset.Load("NF").lVal);
						Globals.theApp.PlayHard();
					}
					else
					{	tbHNr.SetValue(1);
						Calc("HNr");
						tbLOS.SetValue((long?)null);
						Calc("LOS");
						tbHA.SetValue((string)null);
						Calc("HA");
						tbHS.SetValue((string)null);
						Calc("HS");
						tbGKL.SetValue((string)null);
						Calc("GKL");
						tbPOLTER.SetValue((long?)null);
						Calc("POLTER");
						// The dataset is then walked backwards to the newest record with the same
						// NF. Its values are copied with HNr one higher, and only the first record
						// found is used.
						while (!Dataset.Bof)
						{	Dataset.MovePrev();
							if (Dataset.Load("NF").lVal == Field("NF").lVal)
							{	tbHNr.SetValue(Dataset.Load("HNr").lVal + 1);
								Calc("HNr");
								tbLOS.SetValue(Dataset.Load("LOS").lVal);
								Calc("LOS");
								tbHA.SetValue(Dataset.Load("HA").strVal);
								Calc("HA");
								tbHS.SetValue(Dataset.Load("HS").strVal);
								Calc("HS");
								tbGKL.SetValue(Dataset.Load("GKL").strVal);
								Calc("GKL");
								tbPOLTER.SetValue(Dataset.Load("POLTER").lVal);
								Calc("POLTER");
								break;
							}
						}
						// MoveLast and MoveNext put the cursor past the last record again, where
						// this branch started.
						Dataset.MoveLast();
						Dataset.MoveNext();
						// HNr ends as 1 when no earlier record has this NF or that record's HNr
						// was 0; timerHNr is started then.
						if (Globals.theApp.ConvertToLong(Field("HNr").lVal) == 1)
						{
							timerHNr.Enabled = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Finds the conversion factor UFakt for Schichtholz: first in the Holzsorte (group
		/// "Schicht") by HS, else in the Holzart by HA; an empty Entr matches any ENTR, AHL
		/// from/to inclusive. Without a match UFakt stays unchanged (as in FormPolter).
		/// </summary>
		private void FindUmrFaktor()
		{
			XmlNode node_holz = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten");
			// With |=, every Holzsorte of this name in a Schicht group is tried, and each fitting
			// factor overwrites tbUFakt, so the last one wins. Holzarten are consulted only when
			// no Holzsorte gave a factor.
			bool faktorgefunden = false;
			//read the Holzsorte conversion factors
			foreach (XmlNode hs in node_holz.SelectSingleNode("Holzsorten").SelectNodes("Holzsorte"))
				if (hs.SelectSingleNode("Name").InnerText == Field("HS").GetNoSpacesValue() && hs.SelectSingleNode("Gruppe").InnerText.Contains("Schicht"))
					faktorgefunden |= SetUmrFaktor(hs);
			//read the Holzart conversion factors if no matching Holzsorte factor was found
			if (!faktorgefunden && node_holz.SelectSingleNode("Holzarten") != null)
				foreach (XmlNode ha in node_holz.SelectSingleNode("Holzarten").SelectNodes("Holzart"))
					if (ha.SelectSingleNode("Name").InnerText == Field("HA").GetNoSpacesValue())
						SetUmrFaktor(ha);
		}

		/// <summary>
		/// Puts the first matching factor from the node's UmrFaktoren/UmrFakt into tbUFakt.
		/// </summary>
		private bool SetUmrFaktor(XmlNode node)
		{
			// Returns false when the node has no UmrFaktoren.
			if (node.SelectSingleNode("UmrFaktoren") == null) return false;
			long lAHL = Globals.theApp.ConvertToLong(Field("AHL").lVal);
			// Entries are tried in document order, and an empty Entr matches any ENTR. AHLvon and
			// AHLbis lose ',' and '.', so "1,20" compares as 120.
			foreach (XmlNode uf in node.SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt"))
				if ((uf.SelectSingleNode("Entr").InnerText == "" || Field("ENTR").GetNoSpacesValue() == uf.SelectSingleNode("Entr").InnerText) &&
					lAHL >= Globals.theApp.ConvertToInt(uf.SelectSingleNode("AHLvon").InnerText.Replace(",", "").Replace(".", "")) &&
					lAHL <= Globals.theApp.ConvertToInt(uf.SelectSingleNode("AHLbis").InnerText.Replace(",", "").Replace(".", "")))
				{
					// Wert loses ',' and '.' the same way, so "0,70" gives 70, the hundredths
					// scale used for FM = RM × UFakt / 100.
					tbUFakt.SetValue(Globals.theApp.ConvertToLong(uf.SelectSingleNode("Wert").InnerText.Replace(",", "").Replace(".", "")));
					return true;
				}
			return false;
		}
	}
}
