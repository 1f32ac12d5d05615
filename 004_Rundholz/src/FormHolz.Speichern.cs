/*
 * Handles the save, search, backup and navigation buttons of the wood entry form. btEnter_Click
 * either scans the Dataset for records that match the filled-in fields, or saves the current
 * record. After a save it keeps other data in step: it copies coordinates to all records of a
 * pile, fills the records that follow a KLST_N 1 record, renumbers a pile entry in dsPolterdaten,
 * moves to the next record and stores the last log number through SaveHolznummer. The shared
 * datasets on Globals.theApp are refiltered or repositioned along the way and given back their
 * wider filters afterwards. The other buttons mostly run CleanKlst before leaving the form, and
 * DatenSichern reloads every dataset after a backup and puts each one back at its saved position.
 */
using System;
using System.Data;
using System.Xml;
using System.Threading;
using System.Windows.Forms;

namespace Rundholz
{
	public partial class FormHolz:Sense.FormDb
	{
		/// <summary>
		/// In favourites mode this only reinitialises the dialog. Otherwise bSuche decides between
		/// the search scan and the save path.
		/// </summary>
		public override void btEnter_Click(object sender, EventArgs e)
		{
			if (bFavoriten)
			{
				InitDialog();
			}
			else
			{
				// The Enabled flags are saved first so that both coordinate boxes get exactly
				// their previous state back once focus has moved to btEnter.
				bool bEnabledLatitude = tbLATITUDE.Enabled;
				bool bEnabledLongitude = tbLONGITUDE.Enabled;

				tbLATITUDE.Enabled = false;
				tbLONGITUDE.Enabled = false;

				btEnter.Focus();

				tbLATITUDE.Enabled = bEnabledLatitude;
				tbLONGITUDE.Enabled = bEnabledLongitude;

				if (bSuche)
				{
					// The search criteria are the current field values with spaces removed. An
					// empty criterion is not compared, so with only LOS "3" entered, every record
					// whose LOS is "3" matches.
					string strSuchenLos = Field("LOS").GetNoSpacesValue();
					string strSuchenPolter = Field("POLTER").GetNoSpacesValue();
					string strSuchenHnr = Field("HNr").GetNoSpacesValue();
					string strSuchenBeiHa = Field("HA").GetNoSpacesValue();
					string strSuchenBeiOhneHa = Field("HS").GetNoSpacesValue();
					string strSuchenGeprueft = Field("GKL").GetNoSpacesValue();
					string strSuchenStueckklasse = Field("STKL").GetNoSpacesValue();
					string strSuchenLaenge = Field("LANG").GetNoSpacesValue();
					string strSuchenDurchmesser = Field("DM").GetNoSpacesValue();
					string strSuchenStueckzahl = Field("STUECK").GetNoSpacesValue();
					string strSuchenEntrindet = Field("ENTR").GetNoSpacesValue();
					string strSuchenRindenabzug = Field("RiAb").GetNoSpacesValue();
					string strSuchenTeilmengenproz = Field("RiAbArt").GetNoSpacesValue();
					string strSuchenSorte = Field("Kal").GetNoSpacesValue();
					string strSuchenNutzholzart = Field("Nutz").GetNoSpacesValue();
					string strSuchenBemerkung = Field("Bemerk").GetNoSpacesValue();
					string strSuchenPreis = Field("Preis").GetNoSpacesValue();
					string strSuchenFrei1 = Field("Frei1").GetNoSpacesValue();
					string strSuchenFrei2 = Field("Frei2").GetNoSpacesValue();
					string strSuchenFrei3 = Field("Frei3").GetNoSpacesValue();
					string strSuchenWaldort = Field("WO_ID").GetNoSpacesValue();

					bool bSuchenWeitere = false;

					// The scan starts at the first record. Each match is read into the form and
					// shown, and the user then chooses whether to stop or go on.
					Dataset.MoveFirst();
					while (!Dataset.Eof)
					{
						if (
							(strSuchenLos.Equals("")||strSuchenLos==Dataset.Load("LOS").GetNoSpacesValue()) &&
							(strSuchenPolter.Equals("")||strSuchenPolter==Dataset.Load("POLTER").GetNoSpacesValue()) &&
							(strSuchenHnr.Equals("")||strSuchenHnr==Dataset.Load("HNr").GetNoSpacesValue()) &&
							(strSuchenBeiHa.Equals("")||strSuchenBeiHa==Dataset.Load("HA").GetNoSpacesValue()) &&
							(strSuchenBeiOhneHa.Equals("")||strSuchenBeiOhneHa==Dataset.Load("HS").GetNoSpacesValue()) &&
							(strSuchenGeprueft.Equals("")||strSuchenGeprueft==Dataset.Load("GKL").GetNoSpacesValue()) &&
							(strSuchenStueckklasse.Equals("")||strSuchenStueckklasse==Dataset.Load("STKL").GetNoSpacesValue()) &&
							(strSuchenLaenge.Equals("")||strSuchenLaenge==Dataset.Load("LANG").GetNoSpacesValue()) &&
							(strSuchenDurchmesser.Equals("")||strSuchenDurchmesser==Dataset.Load("DM").GetNoSpacesValue()) &&
							(strSuchenStueckzahl.Equals("")||strSuchenStueckzahl==Dataset.Load("STUECK").GetNoSpacesValue()) &&
							(strSuchenEntrindet.Equals("")||strSuchenEntrindet==Dataset.Load("ENTR").GetNoSpacesValue()) &&
							(strSuchenRindenabzug.Equals("")||strSuchenRindenabzug==Dataset.Load("RiAb").GetNoSpacesValue()) &&
							(strSuchenTeilmengenproz.Equals("")||strSuchenTeilmengenproz==Dataset.Load("RiAbArt").GetNoSpacesValue()) &&
							(strSuchenSorte.Equals("")||strSuchenSorte==Dataset.Load("Kal").GetNoSpacesValue()) &&
							(strSuchenNutzholzart.Equals("")||strSuchenNutzholzart==Dataset.Load("Nutz").GetNoSpacesValue()) &&
							(strSuchenBemerkung.Equals("")||strSuchenBemerkung==Dataset.Load("Bemerk").GetNoSpacesValue()) &&
							(strSuchenPreis.Equals("")||strSuchenPreis==Dataset.Load("Preis").GetNoSpacesValue()) &&
							(strSuchenFrei1.Equals("")||strSuchenFrei1==Dataset.Load("Frei1").GetNoSpacesValue()) &&
							(strSuchenFrei2.Equals("")||strSuchenFrei2==Dataset.Load("Frei2").GetNoSpacesValue()) &&
							(strSuchenFrei3.Equals("")||strSuchenFrei3==Dataset.Load("Frei3").GetNoSpacesValue()) &&
							(strSuchenWaldort.Equals("")||strSuchenWaldort==Dataset.Load("WO_ID").GetNoSpacesValue())
							)
						{
							Read();
							SetWaldort();
							SetLosName();
							ShowPrev();

							// Answering No ends search mode and returns at once, so the matched
							// record stays in the form and InitDialog is not called.
							if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten","Eingabe gefunden. Suche fortsetzen?")) == DialogResult.No)
							{
								bSuche = false;
								lbSuchen.Visible = false;
								return;
							}
							else
							{
								// This flag only records that at least one match was found, and it
								// selects which closing message is shown.
								bSuchenWeitere = true;
							}
						}

						Dataset.MoveNext();
					}                    

					if (bSuchenWeitere)
					{
						Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten","Keine (weiteren) Eingaben vorhanden!"));
					}
					else
					{
						Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten","Suche abgeschlossen, keine entsprechende Eingabe gefunden!"));
					}

					InitDialog();
				}
				else
				{
					// FileEmpty and the old pile and log numbers are read from the stored record
					// before saving, so the later comparisons see the values as they were before
					// this edit.
					bool FileEmpty = Dataset.Eof;					
					
					long? lPolter = null;
					if (!FileEmpty) lPolter = Dataset.Load("POLTER").lVal;

					long? lHolznummer = null;
					if (!FileEmpty) lHolznummer = Dataset.Load("HNr").lVal;

					bool bSave;

					// When bKlst is set and KLST_N is not 2, 3 or 4, the dataset record is saved
					// directly and counted as a success. Otherwise the result of the form's SaveDs
					// decides whether anything after the save runs.
					if (bKlst && Field("KLST_N").lVal!=2 && Field("KLST_N").lVal!=3 && Field("KLST_N").lVal!=4)
					{
						Dataset.SaveDs();
						bSave = true;
					}
					else
					{
						bSave = SaveDs();
					}

					if (bSave)
					{
						// save last hnr
						if (bKlstManu && Globals.theApp.lHnrOn == 1)
						{
							Globals.theApp.lHolznummer = Field("HNr").lVal;
							SaveHolznummer();
						}

						// Coordinate handling is skipped when tbPOLTER or tbLONGITUDE has Page
						// 32768U, or when POLTER is empty.
						if (tbPOLTER.Page != 32768U && tbLONGITUDE.Page != 32768U)
						{
							if (Field("POLTER").IsEmpty==false)
							{
								bool bModified = true;

								// The record before this one is checked. If it has the same pile
								// and the same formatted coordinates, nothing changed and the pile
								// is left alone. On the first record the pile always counts as
								// modified.
								if (!Dataset.Bof)
								{
									Dataset.MovePrev();
									if (Dataset.Load("POLTER").lVal==Field("POLTER").lVal &&
										Dataset.Load("LATITUDE").GetFormatedValue()==Field("LATITUDE").GetFormatedValue() &&
										Dataset.Load("LONGITUDE").GetFormatedValue()==Field("LONGITUDE").GetFormatedValue()) bModified=false;
									Dataset.MoveNext();
								}

								if (bModified)
								{
									// The pile lookup in dsPolterdaten is filtered by file and
									// pile, and also by LOS unless bPolterListe is set.
									Globals.theApp.lPolter = Field("POLTER").lVal;
									Globals.theApp.lLos = Field("LOS").lVal;

									if (Globals.bPolterListe)
									{
										Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND " +
											"POLTER = " + Globals.theApp.lPolter.ToString());
									}
									else
									{
										Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND " +
											"LOS = " + Globals.theApp.lLos.ToString() + " AND " +
											"POLTER = " + Globals.theApp.lPolter.ToString());
									}

									if (!Globals.theApp.dsPolterdaten.Eof)
									{
										// Only when a pile entry exists and its coordinates differ
										// are the new coordinates written, first to the pile entry
										// and then to every dataset record of that pile.
										if (Globals.theApp.dsPolterdaten.Load("LATITUDE").GetFormatedValue() != Field("LATITUDE").GetFormatedValue() ||
											Globals.theApp.dsPolterdaten.Load("LONGITUDE").GetFormatedValue() != Field("LONGITUDE").GetFormatedValue())
										{
											// set coords for all logs

											string sLATITUDE = Field("LATITUDE").GetFormatedValue();
											string sLONGITUDE = Field("LONGITUDE").GetFormatedValue();

											// Polterdatenfile
											Globals.theApp.dsPolterdaten.Read();
											Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal=sLATITUDE;
											Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal=sLONGITUDE;
											Globals.theApp.dsPolterdaten.SaveDs();

											// all records with same file and pile
											int iIndexSave = Dataset.Index;

											if (Globals.bPolterListe)
											{
												Dataset.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND " +
													"POLTER = " + Globals.theApp.lPolter.ToString());
											}
											else
											{
												Dataset.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND " +
													"LOS = " + Globals.theApp.lLos.ToString() + " AND " +
													"POLTER = " + Globals.theApp.lPolter.ToString());
											}

											while (!Dataset.Eof)
											{
												Dataset.Read();

												Dataset.Field("LATITUDE").strVal=sLATITUDE;
												Dataset.Field("LONGITUDE").strVal=sLONGITUDE;

												// Each record is saved with SaveDsNoUpdate, and a
												// single Update call follows the loop.
												Dataset.SaveDsNoUpdate();

												Dataset.MoveNext();
											}

											Dataset.Update();

											Dataset.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() +
												" AND ID_TYPE = " + idType.ToString());
											Dataset.Index = iIndexSave;

                                            if (idType == 1) Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Koordinaten wurden im gesamten Polter geändert!"));
                                        }
									}

									// This widens the dsPolterdaten filter back to the file, plus
									// LOS unless bPolterListe is set, whether or not a pile entry
									// was found.
									if (Globals.bPolterListe)
									{
										Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
									}
									else
									{
										Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND " +
											"LOS = " + Globals.theApp.lLos.ToString());
									}
								}
							}
						}

						// next, if klst2
						if (Field("KLST_N").lVal==1)
						{
							// With KLST_N 1, up to two following records get HNr, LOS, POLTER, HA,
							// HS, WO_ID, ENTR, Nutz and Kal recomputed by Calc and are saved. The
							// MovePrev calls then take the cursor back to the saved record: two
							// steps when the next record existed, one when it did not.
							Dataset.MoveNext();

							if (!Dataset.Eof)
							{
								Dataset.Read();
								Calc("HNr");
								Calc("LOS");
								Calc("POLTER");
								Calc("HA");
								Calc("HS");
								Calc("WO_ID");
								Calc("ENTR");
								Calc("Nutz");
								Calc("Kal");
								Dataset.SaveDs();
							
								Dataset.MoveNext();

								if (!Dataset.Eof)
								{
									Dataset.Read();
									Calc("HNr");
									Calc("LOS");
									Calc("POLTER");
									Calc("HA");
									Calc("HS");
									Calc("WO_ID");
									Calc("ENTR");
									Calc("Nutz");
									Calc("Kal");
									Dataset.SaveDs();
								}

								Dataset.MovePrev();
								Dataset.Read();
							}

							Dataset.MovePrev();
						}

						// These values are taken after the save. At the end they are written back
						// to the global lLos and lPolter and passed to NewNf.
						long? lSaveNf = Field("NF").lVal;
						long? lSaveLos = Field("LOS").lVal;
						long? lSavePolter = Field("POLTER").lVal;

						if (FileEmpty==false)
						{
							// For idType 1, bSavePolter turns false when any other record still
							// uses the old pile number, and then the pile entry is not renumbered.
							bool bSavePolter=true;

							if (idType == 1)
							{
								int index_backup = Dataset.Index;

								Dataset.MoveFirst();
								while (!Dataset.Eof)
								{
									if (Dataset.Index != index_backup)
									{
										if (Dataset.Load("POLTER").lVal==lPolter)
										{
											bSavePolter=false;
											break;
										}
									}

									Dataset.MoveNext();
								}

								Dataset.Index = index_backup;
							}

							// When the pile number changed to a non-null value and no
							// dsPolterdaten entry has the new number, the old entry takes the new
							// number. Example: 5 changed to 7, no other record on 5 and no entry
							// 7, so entry 5 becomes 7 and its coordinates are put into the form.
							if (lPolter!=lSavePolter && lSavePolter!=null && bSavePolter)
							{
								if (Globals.bPolterListe==false)
								{
									// When bPolterListe is off and LOS is filled, the pile entries
									// are limited to that LOS before the search.
									if (!Field("LOS").IsEmpty)
										Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND LOS = " + Field("LOS").lVal.ToString());
								}

								Globals.theApp.dsPolterdaten.MoveFirst();
								while (!Globals.theApp.dsPolterdaten.Eof)
								{
									if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal==lSavePolter) 
									{
										break;
									};

									Globals.theApp.dsPolterdaten.MoveNext();
								}

								if (Globals.theApp.dsPolterdaten.Eof)
								{
									Globals.theApp.dsPolterdaten.MoveFirst();
									while (!Globals.theApp.dsPolterdaten.Eof)
									{
										if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal==lPolter)
										{
											Globals.theApp.dsPolterdaten.Read();
											Globals.theApp.dsPolterdaten.Field("POLTER").lVal=lSavePolter;
											Globals.theApp.dsPolterdaten.SaveDs();

											tbLATITUDE.SetValue(Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal);
											tbLONGITUDE.SetValue(Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal);

											Dataset.SaveDs();
											break;
										}

										Globals.theApp.dsPolterdaten.MoveNext();
									}
								}
							}
						}

						// If another record follows, it is read into the form, and its HNr becomes
						// the stored last number when it is higher.
						Dataset.MoveNext();

						ShowPrev();

						if (!Dataset.Eof)
						{
							if (Globals.theApp.ConvertToInt(Field("HNr").lVal) > 0)
							{
								long lHnrAktuell = Globals.theApp.ConvertToInt(Field("HNr").lVal);
								if (lHnrAktuell > Globals.theApp.lHolznummer)
								{
									Globals.theApp.lHolznummer = Globals.theApp.ConvertToLong(Field("HNr").lVal);
									SaveHolznummer();
								}
							}

							Read();
						}
						else
						{
							// next piece of wood
							if (Globals.theApp.i10er==1 && Globals.theApp.ConvertToLong(Field("HNr").lVal)%10==9 &&
								Globals.theApp.ConvertToInt(Field("KLST_N").lVal)!=1 && bKlst==false)
							{
								// When i10er is 1, HNr ends in 9, KLST_N is not 1 and bKlst is
								// off, the next number is shown. For example, HNr 19 shows 20,
								// with three sounds and the label visible for about 1.2 seconds.
								lbZehner.Text=Globals.theApp.GetKonfigString("Holzdaten","Nächste Holznummer:") + " " + (Globals.theApp.ConvertToLong(Field("HNr").lVal)+1).ToString();
								lbZehner.Visible=true;
								lbZehner.BringToFront();
								// DoEvents lets the label paint before the thread sleeps.
								Application.DoEvents();
								Globals.theApp.PlaySoft();
								Thread.Sleep(100);
								Globals.theApp.PlaySoft();
								Thread.Sleep(100);
								Globals.theApp.PlaySoft();
								Thread.Sleep(1000);
								lbZehner.Visible=false;
							}

							// Hnr manu
							if (idType == 1)
							{
								// For idType 1 with lHnrOn 0, a positive HNr becomes the stored
								// last number. Otherwise, if the stored last number equals the HNr
								// the record had before saving, it goes down by one, for example
								// 42 becomes 41.
								if (Globals.theApp.lHnrOn == 0)
								{
									if (Globals.theApp.ConvertToInt(Field("HNr").lVal) > 0)
									{
										Globals.theApp.lHolznummer = Globals.theApp.ConvertToLong(Field("HNr").lVal);
										SaveHolznummer();
									}
									else if (Globals.theApp.lHolznummer != null && Globals.theApp.lHolznummer == lHolznummer)
									{
										Globals.theApp.lHolznummer--;
										SaveHolznummer();
									}
								}
								else
								{
                                    if (Globals.theApp.lHolznummer != null && Globals.theApp.lHolznummer == lHolznummer)
                                    {
                                        Globals.theApp.lHolznummer--;
                                        SaveHolznummer();
                                    }
								}
							}

							SetDatBuf();
						}

						// Every save is counted. For idType 1, every 50th save resets the counter
						// and runs AutoBackup(1) when automatic backup is on.
						iCounter++;
						if (idType==1)
						{
							if (iCounter % 50 == 0)
							{
								iCounter=0;
								if (Globals.theApp.bAutoBackup)
								{
									Globals.WriteLog(idType.ToString() + " Backup - Start");
									AutoBackup(1);
									Globals.WriteLog(idType.ToString() + " Backup - Ende");
								}
							}
						}

						Globals.theApp.lLos = lSaveLos;
						Globals.theApp.lPolter = lSavePolter;
						NewNf(lSaveNf);
					}
				}
			}
		}

		/// <summary>
		/// Where the last log number goes depends on HNRSET in dsKopfdaten. "Durch" writes the
		/// config key HNR_LAST. "Los" writes HNR_LAST of the lot entry whose LOS equals the form's
		/// LOS, and nothing when none matches. Any other value writes dsKopfdaten HNR_LAST plus a
		/// UTC timestamp in GEAENDERT_AM.
		/// </summary>
		private void SaveHolznummer()
		{
			if (Globals.theApp.dsKopfdaten.Load("HNRSET").GetNoSpacesValue()=="Durch")
			{
				Globals.theApp.WriteKonfig("HNR_LAST", Globals.theApp.lHolznummer);
			}
			else
			{
				if (Globals.theApp.dsKopfdaten.Load("HNRSET").GetNoSpacesValue()=="Los")
				{
					// The linear scan leaves dsLosdaten on the matching entry, or at Eof when none
					// matched.
					Globals.theApp.dsLosdaten.MoveFirst();
					while (!Globals.theApp.dsLosdaten.Eof)
					{
						if (Globals.theApp.dsLosdaten.Load("LOS").lVal==Field("LOS").lVal)
						{
							Globals.theApp.dsLosdaten.Read();
							Globals.theApp.dsLosdaten.Field("HNR_LAST").lVal = Globals.theApp.lHolznummer;
							Globals.theApp.dsLosdaten.SaveDs();
							break;
						}
						Globals.theApp.dsLosdaten.MoveNext();
					}
				}
				else
				{
					Globals.theApp.dsKopfdaten.Read();
					Globals.theApp.dsKopfdaten.Field("HNR_LAST").lVal = Globals.theApp.lHolznummer;
					Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
					Globals.theApp.dsKopfdaten.SaveDs();
				}
			}
		}

		/// <summary>
		/// The current record is deleted when it exists, the form's KLST_N is above 1 and the
		/// stored DM is 0. If the record before it has KLST_N 1, that record is first reset to
		/// KLST_N 0 and KLST_A " ". The method returns true only when it deletes.
		/// </summary>
		private bool CleanKlst()
		{
			if (!Dataset.Eof && Globals.theApp.ConvertToInt(Field("KLST_N").lVal)>1 && Globals.theApp.ConvertToInt(Dataset.Load("DM").lVal)==0)
			{
				Dataset.MovePrev();

				// The two checks on the previous record cover every value, so once the outer
				// condition holds, a record is always deleted.
				if (Dataset.Load("KLST_N").lVal!=1)
				{
					Dataset.MoveNext();
					Dataset.DeleteDs();
					return true;
				}
				if (Dataset.Load("KLST_N").lVal==1)
				{
					Dataset.Read();
					Dataset.Field("KLST_N").lVal=0;
					Dataset.Field("KLST_A").strVal=" ";
					Dataset.SaveDs();
					Dataset.MoveNext();
					Dataset.DeleteDs();
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The cases are tried in order and each returns early. Hilf 2 goes to the overview, and
		/// search or favourites mode reinitialises the dialog. A keyboard layout other than the
		/// base one switches back to the base layout; only the two vorbel cases also reassign
		/// Keyboard.
		/// </summary>
		public override void btClose_Click(object sender, EventArgs e)
		{
			if (Hilf==2)
			{
				Globals.theApp.SwitchToForm("FormUebersicht",idType);
			}
			else
			{
				if (bSuche)
				{
					InitDialog();
					return;
				}
				if (bFavoriten)
				{
					InitDialog();
					return;
				}
				if (idType==1 && Keyboard==Globals.theApp.keyboards.keyb_rundvorbel)
				{
					SetKeyboard(Globals.theApp.keyboards.keyb_rund);
					Keyboard=Globals.theApp.keyboards.keyb_rund;
					return;
				}
				if (idType==2 && Keyboard==Globals.theApp.keyboards.keyb_schichtvorbel)
				{
					SetKeyboard(Globals.theApp.keyboards.keyb_schicht);
					Keyboard=Globals.theApp.keyboards.keyb_schicht;
					return;
				}

				if (idType==1 && ActKeyboard==Globals.theApp.keyboards.keyb_rundetc)
				{
					SetKeyboard(Globals.theApp.keyboards.keyb_rund);
					return;
				}
				if (idType==2 && ActKeyboard==Globals.theApp.keyboards.keyb_schichtetc)
				{
					SetKeyboard(Globals.theApp.keyboards.keyb_schicht);
					return;
				}
				
				// Only when no earlier case applied does the form clean up, run an optional
				// automatic backup and go back to file selection.
				CleanKlst();

				if (Globals.theApp.bAutoBackup)
				{
					if (idType==1) Globals.theApp.Sichern(true,"_Auto_RH");
					if (idType==2) Globals.theApp.Sichern(true,"_Auto_SH");
				}
				Globals.theApp.SwitchToForm("FormSelFile");
			}
		}
	
		/// <summary>
		/// In search mode or with Hilf 2 the click only plays a sound. Otherwise it cleans up,
		/// calls CheckDatum(3,0), sets id_Waldort to -2 and opens FormEinstellungen with 2.
		/// </summary>
		void btEval_Click(object sender, EventArgs e)
		{
			if (bSuche || Hilf==2)
			{
				Globals.theApp.PlayHard();
			}
			else
			{
				if (Hilf==2)
				{
					Globals.theApp.PlayHard();
				}
				else
				{
					CleanKlst();
					Globals.theApp.CheckDatum(3,0);
					Globals.theApp.id_Waldort=-2;
					Globals.theApp.SwitchToForm("FormEinstellungen",2);
				}
			}
		}

		/// <summary>
		/// This clears both LOS and POLTER in the form and remembers the record position in
		/// iSummeIndex before FormEvalDisp opens.
		/// </summary>
		void btListenSumme_Click(object sender, EventArgs e)
		{
			if (bSuche || Hilf==2)
			{
				Globals.theApp.PlayHard();
			}
			else
			{
				if (Hilf==2)
				{
					Globals.theApp.PlayHard();
				}
				else
				{
					CleanKlst();
					Field("LOS").lVal=null;
					Field("POLTER").lVal=null;
					iSummeIndex = Dataset.Index;
					Globals.theApp.SwitchToForm("FormEvalDisp");
				}
			}
		}

		/// <summary>
		/// This works only when LOS is filled, and it clears POLTER so that the summary covers the
		/// whole lot.
		/// </summary>
		void btLosSumme_Click(object sender, EventArgs e)
		{
			if (bSuche || Hilf==2)
			{
				Globals.theApp.PlayHard();
			}
			else
			{
				if (Hilf==2)
				{
					Globals.theApp.PlayHard();
				}
				else
				{
					CleanKlst();
					if (!Field("LOS").IsEmpty)
					{
						Field("POLTER").lVal=null;
						iSummeIndex = Dataset.Index;
						Globals.theApp.SwitchToForm("FormEvalDisp");
					}
				}
			}
		}

		/// <summary>
		/// This works only when POLTER is filled, and it clears LOS so that the summary covers the
		/// pile alone.
		/// </summary>
		void btPolterSumme_Click(object sender, EventArgs e)
		{
			if (bSuche || Hilf==2)
			{
				Globals.theApp.PlayHard();
			}
			else
			{
				if (Hilf==2)
				{
					Globals.theApp.PlayHard();
				}
				else
				{
					CleanKlst();
					if (!Field("POLTER").IsEmpty)
					{
						Field("LOS").lVal=null;
						iSummeIndex = Dataset.Index;
						Globals.theApp.SwitchToForm("FormEvalDisp");
					}
				}
			}
		}

		/// <summary>
		/// Automatic backup during entry (1 = every 50 records, 2 = before the Klammerstamm);
		/// only if automatic backup is switched on.
		/// </summary>
		private void AutoBackup(int iArt)
		{
			// iArt is used only in the log text, and the file suffix follows idType.
			if (!Globals.theApp.bAutoBackup) return;
			Globals.WriteLog(idType.ToString() + " AutoBackup " + iArt.ToString());
			DatenSichern(true, idType == 1 ? "_Auto_RH" : "_Auto_SH");
		}

		/// <summary>
		/// A manual backup runs only after the user confirms, and it passes no type suffix.
		/// </summary>
		private void btDatensicherung_Click(object sender, EventArgs e)
		{
			if (Globals.theApp.ShowMessageYesNo2(Globals.theApp.GetKonfigString("Einstellungen", "Manuelle Datensicherung durchführen?"),
				Globals.theApp.GetKonfigString("Allgemein", "OK"),
				Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
				DatenSichern(false, "");
		}

		/// <summary>
		/// Backs up the database; since App.Sichern reopens the connection, the form's datasets are
		/// then reloaded with their filters and their record positions restored.
		/// </summary>
		private void DatenSichern(bool bAuto, string strType)
		{
			// Each dataset's position is saved before Sichern and restored after the filters are
			// reapplied. dsKopfdaten gets its index back but no Reset.
			int i = Globals.theApp.dsKopfdaten.Index;
			int i1 = Globals.theApp.dsPolterdaten.Index;
			int i2 = Globals.theApp.dsLosdaten.Index;
			int i3 = Globals.theApp.dsWaldortdaten.Index;
			int i4 = Globals.theApp.dsVorbeldaten.Index;
			int i5 = Globals.theApp.dsNFdaten.Index;
			int i6 = Dataset.Index;

			Globals.theApp.Sichern(bAuto, strType);

			Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
			Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
			Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
			Globals.theApp.dsNFdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
			// The Vorbel filter also takes entries with ID_FILE -1 along with those of the current
			// file.
			Globals.theApp.dsVorbeldaten.Reset("(ID_FILE = -1 OR ID_FILE = " + Globals.theApp.id_File.ToString() + ") AND ID_TYPE = " + idType.ToString());
			Dataset.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = " + idType.ToString());

			Globals.theApp.dsKopfdaten.Index = i;
			Globals.theApp.dsPolterdaten.Index = i1;
			Globals.theApp.dsLosdaten.Index = i2;
			Globals.theApp.dsWaldortdaten.Index = i3;
			Globals.theApp.dsVorbeldaten.Index = i4;
			Globals.theApp.dsNFdaten.Index = i5;
			Dataset.Index = i6;
		}

		//switch the signal after every 10th log number on or off (as in the function menu)
		private void bt10er_Click(object sender, EventArgs e)
		{
			// The current Zehner option decides which of the two dialog variants is shown. Yes
			// stores "1" and No stores "0".
			XmlNode node_optionen = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen");
			string str10er = node_optionen.SelectSingleNode("Zehner").InnerText;
			DialogResult res;
			if (str10er == "1")
				res = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Einstellungen", "Signal bei 10ter Holznummer:"), Globals.theApp.GetKonfigString("Einstellungen", "Ein"), Globals.theApp.GetKonfigString("Einstellungen", "Aus"));
			else
				res = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Einstellungen", "Signal bei 10ter Holznummer:"), Globals.theApp.GetKonfigString("Einstellungen", "Ein"), Globals.theApp.GetKonfigString("Einstellungen", "Aus"));
			node_optionen.SelectSingleNode("Zehner").InnerText = res == DialogResult.Yes ? "1" : "0";
			// The configuration XML is written only when the value changed. i10er follows it
			// either way, and the label is hidden once the signal is off.
			if (str10er != node_optionen.SelectSingleNode("Zehner").InnerText)
				Globals.SaveXml();
			Globals.theApp.i10er = Globals.theApp.ConvertToInt(node_optionen.SelectSingleNode("Zehner").InnerText);
			if (Globals.theApp.i10er != 1) lbZehner.Visible = false;
		}
	}
}
