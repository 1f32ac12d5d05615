/*
 * Recalculates the log-entry form after one field changes, with a separate branch for editing the
 * favourites keyboards. In the favourites branch, a change to HA, HS or GKL is a two-step edit:
 * the first call swaps in a value keyboard, and the second stores the chosen value in the matching
 * Globals table and rebuilds the keyboards. Otherwise the changed field sets off dependent
 * updates: pile and coordinates from the lot, bark deduction from the configured bark tables, size
 * class, volume, subspecies from the XML configuration, and automatic presets. Dependent values
 * are often passed on by writing a text box and calling Calc again with that field's name, so one
 * change can cascade through nested calls. The presets, lot data and header record are shared
 * datasets on Globals.theApp, so the nested calls see each other's changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Sense;

namespace Rundholz
{
    public partial class FormMantel : FormDb
	{
		/// <summary>
		/// lastfield names the field that just changed; null skips every per-field block and the
		/// volume update, leaving only the GKL enable state to be refreshed. Nested Calc calls run
		/// the whole method again for the field they name, including base.Calc and the
		/// automatic-preset check at the end.
		/// </summary>
		public override void Calc(string lastfield)
		{
			base.Calc(lastfield);
			// In search mode only the base calculation runs.
			if(bSuche) return;

			if(bFavoriten)
			{
				if(lastfield == "HA")
				{
					// First step of a favourite edit: the favourites keyboard is showing, so the
					// user has just picked the key to change. Swapping to the HA value keyboard
					// makes the next HA change land in the inner branch below.
					if (this.tbFav.Keyboard == Globals.theApp.keyboards.keyb_mantelfav)
					{
						this.lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten","Nun neuen Wert auswählen!");
						this.tbFav.Keyboard = Globals.theApp.keyboards.keyb_mantelfavha;
						this.SetKeyboard(Globals.theApp.keyboards.keyb_mantelfavha);
					}
					else if(this.tbFav.Keyboard == Globals.theApp.keyboards.keyb_mantelfavha)
					{
						// IndexText is the key picked in the first step; a negative value means
						// none was picked, so nothing is stored and the value keyboard stays
						// active. The three favourite fields are cleared in either case.
						if(Globals.theApp.keyboards.keyb_mantelfav.IndexText >= 0)
						{
							// The new value overwrites the main HA table at the picked key. It is
							// saved and both the main and favourites keyboards are refilled before
							// the favourites keyboard becomes active again for the next edit.
							Globals.tcHA_Haupt[Globals.theApp.keyboards.keyb_mantelfav.IndexText] = tbHA.Text;
							Globals.theApp.SaveHaFav(3);
							Globals.theApp.FillHauptKb("tbHA", Globals.tcHA_Haupt, Globals.theApp.keyboards.keyb_mantel, this);
							Globals.theApp.FillFav(3, Globals.theApp.keyboards.keyb_mantelfav, this);
							this.lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten","Bitte zu ändernde Taste wählen!");
							this.tbFav.Keyboard = Globals.theApp.keyboards.keyb_mantelfav;
							this.SetKeyboard(Globals.theApp.keyboards.keyb_mantelfav);
						}
						this.tbHA_Fav.SetValue(null);
						this.tbHS_Fav.SetValue(null);
						this.tbGKL_Fav.SetValue(null);
					}
				}
				// Same two-step edit as HA, but for the HS table and its own value keyboard.
				if(lastfield == "HS")
				{
					if (this.tbFav.Keyboard == Globals.theApp.keyboards.keyb_mantelfav)
					{
						this.lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten","Nun neuen Wert auswählen!");
						this.tbFav.Keyboard = Globals.theApp.keyboards.keyb_mantelfavhs;
						this.SetKeyboard(Globals.theApp.keyboards.keyb_mantelfavhs);
					}
					else if(this.tbFav.Keyboard == Globals.theApp.keyboards.keyb_mantelfavhs)
					{
						if (Globals.theApp.keyboards.keyb_mantelfav.IndexText >= 0)
						{
							Globals.tcHS_Haupt[Globals.theApp.keyboards.keyb_mantelfav.IndexText] = tbHS.Text;
							Globals.theApp.SaveHsFav(3);
							Globals.theApp.FillHauptKb("tbHS", Globals.tcHS_Haupt, Globals.theApp.keyboards.keyb_mantel, this);
							Globals.theApp.FillFav(3, Globals.theApp.keyboards.keyb_mantelfav, this);
							this.lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten","Bitte zu ändernde Taste wählen!");
							this.tbFav.Keyboard = Globals.theApp.keyboards.keyb_mantelfav;
							this.SetKeyboard(Globals.theApp.keyboards.keyb_mantelfav);
						}
						this.tbHA_Fav.SetValue(null);
						this.tbHS_Fav.SetValue(null);
						this.tbGKL_Fav.SetValue(null);
					}
				}
				// Same two-step edit for GKL, except that the main GKL keyboard refilled here is
				// keyb_rund rather than keyb_mantel.
				if(lastfield == "GKL")
				{
					if (this.tbFav.Keyboard == Globals.theApp.keyboards.keyb_mantelfav)
					{
						this.lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten","Nun neuen Wert auswählen!");
						this.tbFav.Keyboard = Globals.theApp.keyboards.keyb_mantelfavgkl;
						this.SetKeyboard(Globals.theApp.keyboards.keyb_mantelfavgkl);
					}
					else if(this.tbFav.Keyboard == Globals.theApp.keyboards.keyb_mantelfavgkl)
					{
						int iGkl_offset;
						// An "x" in the GKL favourite field blanks every GKL table entry and
						// stores the new value at slot 0, whatever key was picked. Otherwise the
						// picked key decides the slot, and a negative pick stores nothing.
						if (this.tbGKL_Fav.Text == "x")
						{
							for (int i = 0; i < Globals.tcGKL_Haupt.Length; i++) Globals.tcGKL_Haupt[i] = "";
							iGkl_offset = 0;
						}
						else iGkl_offset = Globals.theApp.keyboards.keyb_mantelfav.IndexText;
						if (iGkl_offset >= 0)
						{
							Globals.tcGKL_Haupt[iGkl_offset] = tbGKL.Text;
							Globals.theApp.SaveGklFav(3);
							Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Globals.theApp.keyboards.keyb_rund, this);
							Globals.theApp.FillFav(3, Globals.theApp.keyboards.keyb_mantelfav, this);
							this.lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten","Bitte zu ändernde Taste wählen!");
							this.tbFav.Keyboard = Globals.theApp.keyboards.keyb_mantelfav;
							this.SetKeyboard(Globals.theApp.keyboards.keyb_mantelfav);
						}
						this.tbHA_Fav.SetValue(null);
						this.tbHS_Fav.SetValue(null);
						this.tbGKL_Fav.SetValue(null);
					}
				}
			}
			else
			{
				// Diameter and length are read once here. Nested Calc calls made further down (for
				// example Calc("DM") from the caliper input) read their own copies, so these
				// locals keep the values from entry.
				int iDm = Globals.theApp.ConvertToInt(this.Field("DM").lVal);
				int iLang = Globals.theApp.ConvertToInt(this.Field("LANG").lVal);

				if(lastfield != null)
				{
					// Any field change moves DU_STAT from 1 or 3 to 2; other values are left
					// alone.
					if (Globals.theApp.ConvertToInt(this.Field("DU_STAT").lVal) == 1 || Globals.theApp.ConvertToInt(this.Field("DU_STAT").lVal) == 3) this.Field("DU_STAT").lVal = 2;

					if(lastfield == "LOS")
					{
						if(!Globals.bPolterListe)
						{
							// A disabled pile box with a lot entered means the pile is derived
							// from the lot instead of being taken from the pile list.
							if(this.tbPOLTER.Enabled == false && !Field("LOS").IsEmpty)
							{
								// The dataset is refiltered to this lot to find its last record,
								// so the current position is saved first and restored after the
								// filter has been set back.
								int idx = this.Dataset.Index;
								// Suche letzten Polter mit diesem Los
								this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND LOS = " + this.Field("LOS").GetNoSpacesValue());
								this.Dataset.MoveLast();
								// No record for the lot gives pile -1. If the lot is the current
								// one, the current pile is kept; otherwise the last record's pile
								// minus one is used. For example, a last pile of 5 on another lot
								// gives 4.
								if (this.Dataset.Eof) tbPOLTER.SetValue(-1);
								else
								{
									if (this.Field("LOS").lVal == Globals.theApp.lLos) tbPOLTER.SetValue(Globals.theApp.lPolter);
									else tbPOLTER.SetValue(this.Dataset.Load("POLTER").lVal - 1);
								}
								// This puts back the filter for the current pile and lot, which is
								// the view the form works on, before the saved index is restored.
								this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
								this.Dataset.Index = idx;
							}
							else
							{
								if(!Field("LOS").IsEmpty)
								{
									// With the pile box enabled, the lot becomes the application's
									// current lot, the pile data is refiltered to it and the next
									// pile number is offered.
									Globals.theApp.lLos = Field("LOS").lVal;
									Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.theApp.lLos);
								}
								tbPOLTER.SetValue(Globals.theApp.m_lNextPol());
							}
						}
						Globals.theApp.dsLosdaten.MoveFirst();
						// Every lot record is scanned without stopping, so if several records
						// carry this lot, the last one with both coordinates set wins. If none has
						// both set, the current coordinates stay as they are.
						while (!Globals.theApp.dsLosdaten.Eof)
						{
							if(Globals.theApp.dsLosdaten.Load("LOS").lVal == this.Field("LOS").lVal)
							{
								if(!Globals.theApp.dsLosdaten.Load("LATITUDE").IsEmpty &&
									!Globals.theApp.dsLosdaten.Load("LONGITUDE").IsEmpty)
								{
									tbLATITUDE.SetValue(Globals.theApp.dsLosdaten.Load("LATITUDE").strVal);
									tbLONGITUDE.SetValue(Globals.theApp.dsLosdaten.Load("LONGITUDE").strVal);
								}
							}
							Globals.theApp.dsLosdaten.MoveNext();
						}
					}
					if(lastfield == "POLTER")
					{
						// Coordinates are cleared first, so a pile without stored coordinates
						// shows none. The scan below then takes the last matching pile record that
						// has both latitude and longitude.
						this.tbLATITUDE.SetValue("");
						this.tbLONGITUDE.SetValue("");
						this.tbPOLTER.SetValue(this.Field("POLTER").lVal);
						Globals.theApp.dsPolterdaten.MoveFirst();
						while (!Globals.theApp.dsPolterdaten.Eof)
						{
							if(Globals.theApp.dsPolterdaten.Load("POLTER").lVal == this.Field("POLTER").lVal)
							{
								if(!Globals.theApp.dsPolterdaten.Load("LATITUDE").IsEmpty &&
									!Globals.theApp.dsPolterdaten.Load("LONGITUDE").IsEmpty)
								{
									tbLATITUDE.SetValue(Globals.theApp.dsPolterdaten.Load("LATITUDE").strVal);
									tbLONGITUDE.SetValue(Globals.theApp.dsPolterdaten.Load("LONGITUDE").strVal);
								}
							}
							Globals.theApp.dsPolterdaten.MoveNext();
						}
					}
					if(lastfield == "HA")
					{
						// If the tree type has a default bark code, it is written to ENTR and ENTR
						// is recalculated in a nested call, so the bark-deduction logic sees the
						// new code. The HA offset is updated further down, and the deduction block
						// then runs again for HA.
						int iOffset = Globals.theApp.TextOffset(Globals.tcHA, this.Field("HA").strVal);
						if (iOffset != -1)
						{
							if (Globals.tcHA_Rinde[iOffset] != "")
							{
								tbENTR.SetValue(Globals.tcHA_Rinde[iOffset]);
								this.Calc("ENTR");
							}
						}
					}
					if(lastfield == "VORBEL_N" || lastfield == "VORBEL_N_1")
					{
						// Preset number 0 means no preset is selected: the user is asked whether
						// to create one from the current input, and nothing else is calculated on
						// this call.
						if(Globals.theApp.ConvertToInt(tbVORBEL_N.DbField.lVal) == 0)
						{
							this.LastFocused = this.CentralField;
							if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten","Vorbelegung aus aktueller Eingabe anlegen?")) == DialogResult.Yes) this.btKopieren_Click(null, null);
							return;
						}
						Globals.theApp.dsVorbeldaten.MoveFirst();
						// Presets are addressed by a 1-based position: MoveFirst and then N-1
						// MoveNext calls. For example, N=3 moves forward twice.
						for (long i = 1; i < tbVORBEL_N.DbField.lVal; i++) Globals.theApp.dsVorbeldaten.MoveNext();
						Globals.theApp.dsVorbeldaten.Read();
						// Only a manual choice (VORBEL_N, not VORBEL_N_1 from the automatic path)
						// whose preset already matches the form is treated as a request to toggle
						// the model flag. An empty preset field counts as matching any form value.
						if (lastfield == "VORBEL_N" &&
							(Globals.theApp.dsVorbeldaten.Field("HA").IsEmpty || Globals.theApp.dsVorbeldaten.Field("HA").GetFormatedValue() == this.Field("HA").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("HS").IsEmpty || Globals.theApp.dsVorbeldaten.Field("HS").GetFormatedValue() == this.Field("HS").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("GKL").IsEmpty || Globals.theApp.dsVorbeldaten.Field("GKL").GetFormatedValue() == this.Field("GKL").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("LANG").IsEmpty || Globals.theApp.dsVorbeldaten.Field("LANG").GetFormatedValue() == this.Field("LANG").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("LOS").IsEmpty || Globals.theApp.dsVorbeldaten.Field("LOS").GetFormatedValue() == this.Field("LOS").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("ENTR").IsEmpty || Globals.theApp.dsVorbeldaten.Field("ENTR").GetFormatedValue() == this.Field("ENTR").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("Kal").IsEmpty || Globals.theApp.dsVorbeldaten.Field("Kal").GetFormatedValue() == this.Field("Kal").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("Nutz").IsEmpty || Globals.theApp.dsVorbeldaten.Field("Nutz").GetFormatedValue() == this.Field("Nutz").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("POLTER").IsEmpty || Globals.theApp.dsVorbeldaten.Field("POLTER").GetFormatedValue() == this.Field("POLTER").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("Bemerk").IsEmpty || Globals.theApp.dsVorbeldaten.Field("Bemerk").GetFormatedValue() == this.Field("Bemerk").GetFormatedValue()) &&
							(Globals.theApp.dsVorbeldaten.Field("WO_ID").IsEmpty || Globals.theApp.dsVorbeldaten.Field("WO_ID").GetFormatedValue() == this.Field("WO_ID").GetFormatedValue()))
						{
							if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal != 1)
							{
								if(Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten","Vorbelegung als Modell aktivieren?")) == DialogResult.Yes)
								{
									// At most one preset is left marked as the model. Every marked
									// record is cleared and saved first, then the position is
									// restored and the chosen record is marked. m_iVorbModell
									// holds its 1-based number, so index 2 gives 3.
									int index = Globals.theApp.dsVorbeldaten.Index;
									Globals.theApp.dsVorbeldaten.MoveFirst();
									while (!Globals.theApp.dsVorbeldaten.Eof)
									{
										Globals.theApp.dsVorbeldaten.Read();
										if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1)
										{
											Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
											Globals.theApp.dsVorbeldaten.SaveDs();
										}
										Globals.theApp.dsVorbeldaten.MoveNext();
									}
									Globals.theApp.dsVorbeldaten.Index= index;
									Globals.theApp.dsVorbeldaten.Read();
									Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 1;
									Globals.theApp.dsVorbeldaten.SaveDs();
									m_bVorbModell = true;
									m_iVorbModell = index + 1;
									Globals.theApp.FillVorbel(2);
									this.Invalidate();
								}
							}
							else
							{
								if(Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten","Modell-Vorbelegung deaktivieren?")) == DialogResult.Yes)
								{
									Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
									Globals.theApp.dsVorbeldaten.SaveDs();
									Globals.theApp.FillVorbel(2);
									this.Invalidate();
									m_bVorbModell = false;
								}
							}
							// After a model toggle the preset values are not applied, because they
							// already match the form.
							return;
						}
						// AUTO_VB is stored as 0 while the preset fields are applied. Each nested
						// Calc below would otherwise reach the automatic-preset block at the end
						// and could apply another preset partway through. The saved value is
						// written back afterwards.
						int iAutovorbel = Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal);
						Globals.theApp.dsKopfdaten.Read();
						Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
						Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
						Globals.theApp.dsKopfdaten.SaveDs();
						// Empty text fields come back padded to their format width (three blanks
						// for HA, HS, GKL and ENTR; two for Kal and Nutz; forty for Bemerk).
						// Numeric fields are skipped when they are 0, so only filled preset values
						// overwrite the form.
						if (Globals.theApp.dsVorbeldaten.Field("HA").GetFormatedValue() != "   ")
						{
							tbHA.SetValue(Globals.theApp.dsVorbeldaten.Field("HA").GetFormatedValue());
							this.Calc("HA");
						}
						if (Globals.theApp.dsVorbeldaten.Field("HS").GetFormatedValue() != "   ")
						{
							tbHS.SetValue(Globals.theApp.dsVorbeldaten.Field("HS").GetFormatedValue());
							this.Calc("HS");
						}
						if (Globals.theApp.dsVorbeldaten.Field("GKL").GetFormatedValue() != "   ")
						{
							tbGKL.SetValue(Globals.theApp.dsVorbeldaten.Field("GKL").GetFormatedValue());
							this.Calc("GKL");
						}
						if (Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("LANG").lVal) != 0)
						{
							tbLANG.SetValue(Globals.theApp.dsVorbeldaten.Field("LANG").lVal);
							this.Calc("LANG");
						}
						if (Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("LOS").lVal) != 0)
						{
							tbLOS.SetValue(Globals.theApp.dsVorbeldaten.Field("LOS").lVal);
							this.Calc("LOS");
						}
						if (Globals.theApp.dsVorbeldaten.Field("ENTR").GetFormatedValue() != "   ")
						{
							tbENTR.SetValue(Globals.theApp.dsVorbeldaten.Field("ENTR").GetFormatedValue());
							this.Calc("ENTR");
						}
						if (Globals.theApp.dsVorbeldaten.Field("Kal").GetFormatedValue() != "  ")
						{
							tbKal.SetValue(Globals.theApp.dsVorbeldaten.Field("Kal").GetFormatedValue());
							this.Calc("Kal");
						}
						if (Globals.theApp.dsVorbeldaten.Field("Nutz").GetFormatedValue() != "  ")
						{
							tbNutz.SetValue(Globals.theApp.dsVorbeldaten.Field("Nutz").GetFormatedValue());
							this.Calc("Nutz");
						}
						if (Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("POLTER").lVal) != 0)
						{
							tbPOLTER.SetValue(Globals.theApp.dsVorbeldaten.Field("POLTER").lVal);
							this.Calc("POLTER");
						}
						if (Globals.theApp.dsVorbeldaten.Field("Bemerk").GetFormatedValue() != "                                        ")
						{
							tbBemerk.SetValue(Globals.theApp.dsVorbeldaten.Field("Bemerk").GetFormatedValue());
							this.Calc("Bemerk");
						}
						if (Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal) != 0)
						{
							// A preset with a different forest location also updates LAST_WO in
							// the header record and refreshes the location display.
							if (this.Field("WO_ID").lVal != Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal)
							{
								this.Field("WO_ID").lVal = Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal;
								Globals.theApp.dsKopfdaten.Read();
								Globals.theApp.dsKopfdaten.Field("LAST_WO").lVal = this.Field("WO_ID").lVal;
								Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
								Globals.theApp.dsKopfdaten.SaveDs();
								this.SetWaldort();
							}
						}
						// Setting the selector to -1 leaves no preset selected after it has been
						// applied, so the same preset is not taken as chosen again.
						this.tbVORBEL_N.DbField.lVal = -1;
						Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = iAutovorbel;
						Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
						Globals.theApp.dsKopfdaten.SaveDs();
						return;
					}

					if(lastfield == "HS")
					{
						// HS_HAUPT starts as the entered species. If that code is not in the main
						// species table, the configured subspecies are searched for a matching
						// conifer or deciduous code, and HS_HAUPT becomes the parent species name.
						this.Field("HS_HAUPT").strVal = this.Field("HS").GetFormatedValue();
						if (Globals.theApp.TextOffset(Globals.tcHS, this.Field("HS").strVal) == -1)
						{
							if(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte") != null)
							{
								XmlNodeList node_sorten = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte");
								for (int i = 0; i < node_sorten.Count; i++)
								{
									if (node_sorten[i].SelectSingleNode("SubSorten") != null && node_sorten[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null)
									{
										XmlNodeList node_subsorten = node_sorten[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
										for (int j = 0; j < node_subsorten.Count; j++)
										{
											if (this.Field("HS").GetNoSpacesValue() == node_subsorten[j].SelectSingleNode("Nadel").InnerText || this.Field("HS").GetNoSpacesValue() == node_subsorten[j].SelectSingleNode("Laub").InnerText)
											{
												this.Field("HS_HAUPT").strVal = node_sorten[i].SelectSingleNode("Name").InnerText;
												// The break only leaves the subspecies loop, so a
												// later parent species with a matching code
												// overrides an earlier one.
												break;
											}
										}
									}
								}
							}
						}
						this.ChangeHSGruppe();
						// Group 6 species carry no quality grade, so GKL is blanked.
						if (m_bGruppe == 6) tbGKL.SetValue("   ");
					}

					if(lastfield == "HA")
					{
						m_HA_Offset = Globals.theApp.TextOffset(Globals.tcHA, this.Field("HA").strVal);
						// Unknown codes fall back to offset 0, so the per-offset tables below are
						// always indexed within range.
						if (m_HA_Offset == -1) m_HA_Offset = 0;
					}

					if(lastfield == "ENTR")
					{
						m_ENTR_Offset = Globals.theApp.TextOffset(Globals.tcENTR, this.Field("ENTR").strVal);
						if (m_ENTR_Offset == -1) m_ENTR_Offset = 0;
						// The bark-deduction inputs are editable only when the bark code allows
						// manual entry; otherwise they are greyed out.
						if (Globals.bENTRaktiv[m_ENTR_Offset])
						{
							this.tbRiAb.Enabled = true;
							this.tbRiAb.BackColor = Color.White;
							this.tbRiAbzoKomma.Enabled = true;
							this.tbRiAbzoKomma.BackColor = Color.White;
						}
						else
						{
							this.tbRiAb.Enabled = false;
							this.tbRiAb.BackColor = Color.LightGray;
							this.tbRiAbzoKomma.Enabled = false;
							this.tbRiAbzoKomma.BackColor = Color.LightGray;
						}
					}

					if(lastfield == "RiAbzoKomma")
					{
						// RiAbzoKomma holds whole units and RiAb hundredths: entering 2 gives RiAb
						// 200. RiAb is then recalculated so that both deduction fields follow.
						tbRiAb.SetValue(Globals.theApp.ConvertToInt(tbRiAbzoKomma.DbField.lVal) * 100);
						this.Calc("RiAb");
					}

					if(lastfield == "RiAbArt")
					{
						// Switching between cm and % shows the stored deduction for the new mode.
						// Both ABZUG_CM and ABZUG_PER are kept up to date, so nothing is
						// recalculated here.
						if (this.Field("RiAbArt").GetFormatedValue() == "c") tbRiAb.SetValue(this.Field("ABZUG_CM").lVal);
						if (this.Field("RiAbArt").GetFormatedValue() == "%") tbRiAb.SetValue(this.Field("ABZUG_PER").lVal);
						tbRiAbzoKomma.SetValue(this.Field("RiAb").lVal/100);
					}

					if(lastfield == "RiAb")
					{
						if (this.Field("RiAbArt").GetFormatedValue() == "c")
						{
							int iRiAb = Globals.theApp.ConvertToInt(tbRiAb.DbField.lVal);
							this.Field("ABZUG_CM").lVal = iRiAb;
							// The percentage is the area lost when the diameter shrinks, scaled by
							// 10000. For example, DM 30 with RiAb 200: (9,000,000 − 2800²) × 10000
							// / 9,000,000 = 1288.9, stored as 1289. A diameter of 0 leaves
							// ABZUG_PER unchanged, which avoids dividing by zero.
							if (iDm > 0) this.Field("ABZUG_PER").lVal = (int)((iDm * iDm * 10000 - (iDm * 100 - iRiAb) * (iDm * 100 - iRiAb)) * 10000f / (iDm * iDm * 10000) + 0.5);
						}
						if (this.Field("RiAbArt").GetFormatedValue() == "%")
						{
							int iRiAb = Globals.theApp.ConvertToInt(tbRiAb.DbField.lVal);
							this.Field("ABZUG_PER").lVal = iRiAb;
							// This is the inverse of the cm formula: DM 30 with 1289 gives
							// sqrt(9,000,000 − 1,160,100) = 2799.98, rounded to 2800, so ABZUG_CM
							// is 3000 − 2800 = 200.
							this.Field("ABZUG_CM").lVal = iDm * 100 - (int)(Math.Sqrt(iDm * iDm * 10000 - iDm * iDm * iRiAb) + 0.5);
						}
					}

					if (	lastfield == "DM" || lastfield == "HA" || lastfield == "ENTR")
					{
						// A table lookup happens only when the bark code is marked 1 and the tree
						// type names a bark table. tcHA_Tabnum is 1-based, so table 1 is the first
						// Tabelle node. In every other case the deduction is reset to 0.
						if(Globals.iENTR[m_ENTR_Offset] == 1 && Globals.tcHA_Tabnum[m_HA_Offset] > 0)
						{
							tbRiAb.SetValue(0);
							tbRiAbzoKomma.SetValue(this.Field("RiAb").lVal / 100);
							// A diameter no table row matches keeps no deduction of an earlier diameter.
							this.Field("ABZUG_CM").lVal = 0;
							this.Field("ABZUG_PER").lVal = 0;
							if(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Rindentabellen").SelectNodes("Tabelle") != null)
							{
								XmlNode node_tba_variante = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Rindentabellen").SelectNodes("Tabelle")[Globals.tcHA_Tabnum[m_HA_Offset] - 1].SelectSingleNode("Variante");
								XmlNodeList node_tba_abzug = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Rindentabellen").SelectNodes("Tabelle")[Globals.tcHA_Tabnum[m_HA_Offset] - 1].SelectNodes("Rindenabzug");

								string szVar = node_tba_variante.InnerText;
								// The table's variant sets the deduction mode only when the tree
								// type or bark code changes, not when only the diameter changes.
								// Both "c" and "S" give cm; both "%" and "P" give percent.
								if(lastfield == "HA" || lastfield == "ENTR")
								{
									if (szVar == "c" || szVar == "S") tbRiAbArt.SetValue("c");
									if (szVar == "%" || szVar == "P") tbRiAbArt.SetValue("%");
								}
								for (int z = 0; z < node_tba_abzug.Count; z++)
								{
									int iDmOld = iDm;
									// For the interpolating variants P and S, a diameter above the
									// last row's DmBis is clamped to that DmBis. The last row then
									// still matches any larger diameter at or above its DmVon, and
									// the interpolation there yields that row's own value.
									if (z == node_tba_abzug.Count - 1) if((szVar == "P" || szVar == "S") && iDm > Globals.theApp.ConvertToInt(node_tba_abzug[z].SelectSingleNode("DmBis").InnerText))
											iDmOld = Globals.theApp.ConvertToInt(node_tba_abzug[z].SelectSingleNode("DmBis").InnerText);
									// The first row whose DmVon to DmBis range holds the diameter
									// is used; if none matches, both deductions stay at the 0 set
									// above.
									if(iDm >= Globals.theApp.ConvertToInt(node_tba_abzug[z].SelectSingleNode("DmVon").InnerText) &&
										iDmOld <= Globals.theApp.ConvertToInt(node_tba_abzug[z].SelectSingleNode("DmBis").InnerText))
									{
										this.Field("ABZUG_TYPE").strVal = szVar;
										// Separators are removed, so a table value of "2,50"
										// becomes 250, the same hundredths scale as RiAb. The same
										// number is first taken as both the cm and the percent
										// deduction, and the variant then derives the other one.
										int iRiAb = Globals.theApp.ConvertToInt(node_tba_abzug[z].SelectSingleNode("Abzug").InnerText.Replace(",","").Replace(".",""));
										this.Field("ABZUG_CM").lVal = iRiAb;
										int iRiAbPer = Globals.theApp.ConvertToInt(node_tba_abzug[z].SelectSingleNode("Abzug").InnerText.Replace(",","").Replace(".",""));
										this.Field("ABZUG_PER").lVal = iRiAbPer;
										if (szVar == "%")
										{
											iRiAb = iDm * 100 - (int)(Math.Sqrt(Globals.theApp.ConvertToDouble(iDm * iDm * 10000 - iDm * iDm * iRiAbPer)) + 0.5);
											this.Field("ABZUG_CM").lVal = iRiAb;
										}
										if(szVar == "c") 
										{
											if(iDm > 0)
											{
												iRiAbPer = (int)((iDm * iDm * 10000 - (iDm * 100 - iRiAb) * (iDm * 100 - iRiAb)) * 10000f / (iDm * iDm * 10000) + 0.5);
												this.Field("ABZUG_PER").lVal = iRiAbPer;
											}
										}
										if(szVar == "P")
										{
											int iRiAbVon = 0;
											int iDmVon = 0;
											if(z > 0)
											{
												iRiAbVon = Globals.theApp.ConvertToInt(node_tba_abzug[z-1].SelectSingleNode("Abzug").InnerText.Replace(",","").Replace(".",""));
												iDmVon = Globals.theApp.ConvertToInt(node_tba_abzug[z-1].SelectSingleNode("DmBis").InnerText);
											}
											// For P the percentage is interpolated from the
											// previous row's DmBis and Abzug. For example,
											// previous 20 and 1000, this row 40 and 800, diameter
											// 30: |0.5 × 200 − 1000| = 900. In the first row both
											// previous values are 0.
											iRiAbPer = (int)(Math.Abs(((float)iDmOld - iDmVon) / (Globals.theApp.ConvertToInt(node_tba_abzug[z].SelectSingleNode("DmBis").InnerText)- iDmVon) * Math.Abs(iRiAbPer - iRiAbVon) - iRiAbVon) + 0.5);

											iRiAb = iDm * 100 - (int)(Math.Sqrt(Globals.theApp.ConvertToDouble(iDm * iDm * 10000 - iDm * iDm * iRiAbPer)) + 0.5);
											this.Field("ABZUG_CM").lVal = iRiAb;
										}
										if(szVar == "S")
										{
											int iRiAbVon = 0;
											int iDmVon = 0;
											if(z > 0)
											{
												iRiAbVon = Globals.theApp.ConvertToInt(node_tba_abzug[z-1].SelectSingleNode("Abzug").InnerText.Replace(",","").Replace(".",""));
												iDmVon = Globals.theApp.ConvertToInt(node_tba_abzug[z-1].SelectSingleNode("DmBis").InnerText);
											}
											// For S the cm deduction is interpolated linearly
											// between rows. For example, previous DmBis 20 with
											// 150, this row DmBis 40 with 250, diameter 30: 0.5 ×
											// 100 + 150 = 200.
											iRiAb = (int)(((float)iDmOld - iDmVon) / (Globals.theApp.ConvertToInt(node_tba_abzug[z].SelectSingleNode("DmBis").InnerText) - iDmVon) * (iRiAb - iRiAbVon) + iRiAbVon + 0.5);
											if(iDm > 0)
											{
												iRiAbPer = (int)((iDm * iDm * 10000 - (iDm * 100 - iRiAb) * (iDm * 100 - iRiAb)) * 10000f / (iDm * iDm * 10000) + 0.5);
												this.Field("ABZUG_PER").lVal = iRiAbPer;
											}
										}
										// The shown deduction follows the form's current mode. The
										// fields are then written once more with the final values,
										// because SetValue on tbRiAb may already have triggered a
										// recalculation.
										if (this.Field("RiAbArt").GetFormatedValue() == "c") tbRiAb.SetValue(iRiAb);
										if (this.Field("RiAbArt").GetFormatedValue() == "%") tbRiAb.SetValue(iRiAbPer);
										tbRiAbzoKomma.SetValue(this.Field("RiAb").lVal/100);
										this.Field("ABZUG_CM").lVal = iRiAb;
										this.Field("ABZUG_PER").lVal = iRiAbPer;
										break;
									}
								}
							}
						}
						else
						{
							tbRiAb.SetValue(0);
							tbRiAbzoKomma.SetValue(this.Field("RiAb").lVal / 100);
							this.Field("ABZUG_CM").lVal = 0;
							this.Field("ABZUG_PER").lVal = 0;
						}
					}

					// Group 4 species get no automatic size class.
					if(m_bGruppe != 4)
					{
						if(lastfield == "DM" || lastfield == "HA" || lastfield == "HS" || lastfield == "ENTR" || lastfield == "RiAb")
						{
							for(int i = 0; i < Globals.tcSTKL.Length; i++)
							{
								// The size class uses the diameter after bark deduction in whole
								// units. For example, DM 30 with ABZUG_CM 200 gives 28.0, which
								// matches a class from 25 to 29 because the upper bound is Bis+1
								// exclusive. Only classes flagged 1 for this group are considered,
								// and the first match wins.
								float fDm = (iDm * 100 - Globals.theApp.ConvertToLong(this.Field("ABZUG_CM").lVal)) / 100f;
								if(Globals.bSTKL_Gruppe[i] == 1)
								{
									if(fDm >= Globals.iSTKL_Von[i] && fDm < Globals.iSTKL_Bis[i] + 1)
									{
										tbSTKL.SetValue(Globals.tcSTKL[i]);
										Calc("STKL");
										break;
									}
								}
							}
						}
					}
				}
				// The diameter in hundredths after deduction: for example, 30 × 100 − 200 = 2800.
				long iDm_NeuC = iDm * 100 - Globals.theApp.ConvertToLong(this.Field("ABZUG_CM").lVal);
				if(lastfield != null)
				{
					if(!bZopf)
						tbFM.SetValue((long)((float)iDm_NeuC * (float)iDm_NeuC * 3.1416 * iLang / 40000000.0 + 0.5) * this.Field("STUECK").lVal);
					else
						tbFM.SetValue(Globals.theApp.CalcZDM(this.Field("HA").GetNoSpacesValue(), iLang, iDm)  * this.Field("STUECK").lVal);
				}

				if(lastfield == "HA" || lastfield == "HS" || lastfield == "DM" || lastfield == "LANG")
				{
					// Rounds the deducted diameter to whole units (for example, 2800 gives 28) for
					// the subspecies ranges.
					int iKluppe = (int)(iDm_NeuC / 100f + 0.5);
					if(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte") != null)
					{
						XmlNodeList node_sorten = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte");
						for (int z = 0; z < node_sorten.Count; z++)
						{
							// Only the configured parent species whose name equals HS_HAUPT and
							// whose group contains "Rund" is used. The conifer or deciduous ranges
							// are chosen by the group letter of the tree type.
							if (node_sorten[z].SelectSingleNode("Name").InnerText == this.Field("HS_HAUPT").GetNoSpacesValue() && node_sorten[z].SelectSingleNode("Gruppe").InnerText.Contains("Rund"))
							{
								if(Globals.tcHA_Gruppe[m_HA_Offset] == 'N')
								{
									if (node_sorten[z].SelectSingleNode("SubSorten") != null && node_sorten[z].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null)
									{
										XmlNodeList node_subsorten = node_sorten[z].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
										for (int i = 0; i < node_subsorten.Count; i++)
										{
											int iHsVon = 1;
											int iHsBis = 199;
											// Empty diameter bounds default to 1..199. Length
											// bounds have their separators stripped before
											// comparison, and the first subspecies whose ranges
											// contain both values sets HS.
											if(node_subsorten[i].SelectSingleNode("NadelDmVon").InnerText != "") iHsVon = Globals.theApp.ConvertToInt(node_subsorten[i].SelectSingleNode("NadelDmVon").InnerText);
											if(node_subsorten[i].SelectSingleNode("NadelDmBis").InnerText != "") iHsBis = Globals.theApp.ConvertToInt(node_subsorten[i].SelectSingleNode("NadelDmBis").InnerText);
											if(	iKluppe >= iHsVon &&
												iKluppe <= iHsBis &&
												iLang >= Globals.theApp.ConvertToInt(node_subsorten[i].SelectSingleNode("NadelLgVon").InnerText.Replace(",","").Replace(".","")) &&
												iLang <= Globals.theApp.ConvertToInt(node_subsorten[i].SelectSingleNode("NadelLgBis").InnerText.Replace(",","").Replace(".",""))) 
											{
												tbHS.SetValue(node_subsorten[i].SelectSingleNode("Nadel").InnerText);
												if (Globals.iHS_Gruppe[Globals.theApp.TextOffset(Globals.tcHS, this.Field("HS_HAUPT").strVal)] == 6) tbGKL.SetValue("");
												break;
											}
										}
									}
								}
								if(Globals.tcHA_Gruppe[m_HA_Offset] == 'L')
								{
									if (node_sorten[z].SelectSingleNode("SubSorten") != null && node_sorten[z].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null)
									{
										XmlNodeList node_subsorten = node_sorten[z].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
										for (int i = 0; i < node_subsorten.Count; i++)
										{
											int iHsVon = 1;
											int iHsBis = 199;
											if(node_subsorten[i].SelectSingleNode("LaubDmVon").InnerText != "") iHsVon = Globals.theApp.ConvertToInt(node_subsorten[i].SelectSingleNode("LaubDmVon").InnerText);
											if(node_subsorten[i].SelectSingleNode("LaubDmBis").InnerText != "") iHsBis = Globals.theApp.ConvertToInt(node_subsorten[i].SelectSingleNode("LaubDmBis").InnerText);
											if(	iKluppe >= iHsVon &&
												iKluppe <= iHsBis &&
												iLang >= Globals.theApp.ConvertToInt(node_subsorten[i].SelectSingleNode("LaubLgVon").InnerText.Replace(",","").Replace(".","")) &&
												iLang <= Globals.theApp.ConvertToInt(node_subsorten[i].SelectSingleNode("LaubLgBis").InnerText.Replace(",","").Replace(".",""))) 
											{
												tbHS.SetValue(node_subsorten[i].SelectSingleNode("Laub").InnerText);
												if (Globals.iHS_Gruppe[Globals.theApp.TextOffset(Globals.tcHS, this.Field("HS_HAUPT").strVal)] == 6) tbGKL.SetValue("");
												break;
											}
										}
									}
								}
							}
						}
					}
				}

				// Group 6 species keep GKL empty and locked. Otherwise the normal colour and the
				// configured enable state are restored.
				if (Globals.theApp.TextOffset(Globals.tcHS, this.Field("HS_HAUPT").strVal) != -1 && Globals.iHS_Gruppe[Globals.theApp.TextOffset(Globals.tcHS, this.Field("HS_HAUPT").strVal)] == 6)
				{
					tbGKL.SetValue("");
					tbGKL.BackColor = backStkl;
					tbGKL.Enabled = false;
				}
				else
				{
					tbGKL.BackColor = backGkl;
					tbGKL.Enabled = bGklEnabled;
				}

				// Automatische Vorbelegung
				if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1 || Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 2)
				{
					// AUTO_VB 1 applies a full matching preset; AUTO_VB 2 takes only its lot. The
					// check runs only after the fields the preset is keyed on have changed.
					if (lastfield == "HA" || lastfield == "HS" || lastfield == "GKL" || lastfield == "STKL" || lastfield == "LANG")
					{
						int iVorbel_N = 0;
						long? iLosSave = 0;
						Globals.theApp.GetAutoVorbel(1, this.Field("HA"), this.Field("HS"), this.Field("GKL"), this.Field("LANG"), this.Field("LANG"), this.Field("STKL"), out iVorbel_N, out iLosSave);

						// With STORA set and no matching preset, the lot is reset to 0.
						if (Globals.theApp.STORA && iVorbel_N == 0)
						{
							tbLOS.SetValue(0);
							Calc("LOS");
						}
						if (iVorbel_N > 0)
						{
							if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 2)
							{
								tbLOS.SetValue(iLosSave);
								Calc("LOS");
							}
							if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1)
							{
								// The full preset is applied through the VORBEL_N_1 path, which
								// skips the model-toggle check. AUTO_VB is held at 0 meanwhile so
								// that the nested Calc calls do not start another automatic
								// lookup, and it is then written back.
								int iOldAutoVB = Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal);
								Globals.theApp.dsKopfdaten.Read();
								Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
								Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
								Globals.theApp.dsKopfdaten.SaveDs();
								tbVORBEL_N.DbField.lVal = iVorbel_N;
								Calc("VORBEL_N_1");
								Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = iOldAutoVB;
								Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
								Globals.theApp.dsKopfdaten.SaveDs();
								return;
							}
						}
					}
				}

				// Prüfung auf Holz 24 Konformität
				if (lastfield == "Kluppe")
				{
					// The caliper input is read in two formats: a field list separated by ';' or
					// 'ö', or a compact H/Q prefix form. The box is disabled while it is
					// processed.
					this.tbKluppe.Enabled = false;
					string szTxt = tbKluppe.DbField.strVal.TrimEnd();
					int iZaehl = 0;
					bool bSlash = true;
					char cSlash = 'ö';
					if(szTxt.IndexOf(';') > 0)
					{
						bSlash = false;
						cSlash = ';';
					}
					// Z/Y and z/y are swapped only in the 'ö' format, before the split.
					if(bSlash) for(int i = 0; i < szTxt.Length; i++)
						{
							if(szTxt[i] == 'Z') szTxt = Globals.ReplaceAt(szTxt, i, 'Y');
							else if(szTxt[i] == 'Y') szTxt = Globals.ReplaceAt(szTxt, i, 'Z');
							else if(szTxt[i] == 'z') szTxt = Globals.ReplaceAt(szTxt, i, 'y');
							else if(szTxt[i] == 'y') szTxt = Globals.ReplaceAt(szTxt, i, 'z');
						}

					bool bOk = true;
					// The input goes to the compact branch below if it has no separator, starts
					// with 'H', or has 'Q' at position 0 or 4.
					if(szTxt.IndexOf(cSlash) == -1) bOk = false;
					if(szTxt.IndexOf('H') == 0) bOk = false;
					if(szTxt.IndexOf('Q') == 0 || szTxt.IndexOf('Q') == 4) bOk = false;

					if(bOk)
					{
						try
						{
							while(szTxt != "")
							{
								// Each pass takes the text up to the next separator and then
								// removes it together with the separator. The last piece has none,
								// so the whole rest is taken.
								int iIndex = szTxt.IndexOf(cSlash);
								if(iIndex < 0) iIndex = szTxt.Length;
								string szWert = szTxt.Substring(0, iIndex);
								switch (iZaehl)
								{
									case 0:
										// The first field must be "2"; any other value ends
										// processing without reading further fields.
										if(szWert != "2") return;
										break;
									case 6:
										break;
									case 7:
										// Field 7 is the tree type; the replacements map
										// two-letter forms followed by a space onto the configured
										// codes before HA is recalculated.
										szWert = szWert.Replace("La ", "Lä");
										szWert = szWert.Replace("LA ", "Lä");
										szWert = szWert.Replace("Fo ", "Fö");
										szWert = szWert.Replace("FO ", "Fö");
										tbHA.SetValue(szWert);
										Calc("HA");
										break;
									case 8:
										tbGKL.SetValue(szWert);
										Calc("GKL");
										break;
									case 9:
										// Dots are removed from the length field before
										// conversion, so a value with a decimal point is read as
										// one integer.
										tbLANG.SetValue(Globals.theApp.ConvertToLong(szWert.Replace(".","")));
										Calc("LANG");
										break;
									case 10:
										tbDM.SetValue(Globals.theApp.ConvertToLong(szWert));
										Calc("DM");
										break;
									case 11:
										szWert = szWert.Replace("ß1m", "-1m");
										szWert = szWert.Replace("'1m", "-1m");
										szWert = szWert.Replace("2 Stuck", "2 Stück");
										tbBemerk.SetValue(szWert);
										this.Calc("Bemerk");
										break;
								}
								iZaehl++;
								if(iIndex < szTxt.Length) szTxt = szTxt.Remove(0, iIndex + 1);
								else szTxt = "";
							}
						}
						catch(Exception ex)
						{
							Globals.theApp.ShowMessageOk(ex.Message);
						}
					}
					else
					{
						try
						{
							// Enter is allowed unless a transmitted index turns out to be out of
							// range below.
							this.tbKluppe.bCanPressEnter = true;
							if(szTxt.IndexOf("H") > -1)
							{
								// The digit at position 2 is a 1-based index into the non-blank HA
								// entries: 2 selects tcHA[1]. 0 leaves HA unchanged, and a value
								// above the count shows an error and blocks Enter. The
								// four-character block is then dropped.
								int iHoHaOffset = Globals.theApp.ConvertToInt(szTxt.Substring(2, 1));
								if(iHoHaOffset > 0)
								{
									int iAnzHa = 0;
									for (int i = 0; i < Globals.tcHA.Length; i++) if (Globals.tcHA[i].Trim() != "") iAnzHa++;
									if(iHoHaOffset > iAnzHa)
									{
										tbKluppe.bCanPressEnter = false;
										Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten","Übertragene 'HA' unzulässig!"));
									}
									else
									{
										tbHA.SetValue(Globals.tcHA[iHoHaOffset - 1]);
										Calc("HA");
									}
								}
								szTxt = szTxt.Remove(0, 4);
							}
							if(szTxt.IndexOf("Q") > -1)
							{
								// Same scheme for the quality grade, counted over the non-blank
								// tcGKL_KB entries.
								int iQuHoOffset = Globals.theApp.ConvertToInt(szTxt.Substring(2, 1));
								if(iQuHoOffset > 0)
								{
									int iAnzQu = 0;
									for (int i = 0; i < Globals.tcGKL_KB.Length; i++) if (Globals.tcGKL_KB[i].Trim() != "") iAnzQu++;
									if(iQuHoOffset > iAnzQu)
									{
										tbKluppe.bCanPressEnter = false;
										Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten","Übertragene 'Gkl' unzulässig!"));
									}
									else
									{
										tbGKL.SetValue(Globals.tcGKL_KB[iQuHoOffset - 1]);
										Calc("GKL");
									}
								}
								szTxt = szTxt.Remove(0, 4);
							}
							// Six characters left means four for the length, with dots removed,
							// and two for the diameter: "040025" gives length 400 and diameter 25.
							// Anything else is taken as the diameter alone.
							if(szTxt.Length == 6)
							{
								tbLANG.SetValue(Globals.theApp.ConvertToLong(szTxt.Substring(0, 4).Replace(".","")));
								Calc("LANG");
								szTxt = szTxt.Remove(0, 4);
							}
							tbDM.SetValue(Globals.theApp.ConvertToLong(szTxt));
							Calc("DM");
						}
						catch(Exception ex)
						{
							Globals.theApp.ShowMessageOk(ex.Message);
						}
					}
				}
			}
		}
	}
}
