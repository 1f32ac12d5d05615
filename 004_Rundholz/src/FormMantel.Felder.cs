using System;
using System.Data;
using System.Windows.Forms;
using Sense;

namespace Rundholz
{
	/// <summary>
	/// Summary description for FormMantel.
	/// </summary>
	partial class FormMantel {

		private Boolean NewPolter(Int64? lPolter) {
			if (lPolter != null && lPolter > 0) {
				if (!Globals.bPolterListe) {
					if (Globals.theApp.lLos != null) {
						Globals.strPolterListe = Globals.theApp.lLos.Value.ToString();
						Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.strPolterListe);
					}
				}

				Globals.theApp.dsPolterdaten.MoveFirst();
				Int64? rid = 0;
				while (!Globals.theApp.dsPolterdaten.Eof) {
					rid = Globals.theApp.dsPolterdaten.Identity;
					if (lPolter == Globals.theApp.dsPolterdaten.Load("POLTER").lVal)
						break;
					Globals.theApp.dsPolterdaten.MoveNext();
				}
				if (Globals.theApp.dsPolterdaten.Eof) {
					Globals.theApp.dsPolterdaten.MoveFirst();
					while (!Globals.theApp.dsPolterdaten.Eof) {
						Globals.theApp.dsPolterdaten.Read();
						Globals.theApp.dsPolterdaten.Field("LAST").lVal = 0;
						Globals.theApp.dsPolterdaten.SaveDs();
						Globals.theApp.dsPolterdaten.MoveNext();
					}

					Globals.theApp.dsPolterdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
					if (!Globals.bPolterListe)
						Globals.theApp.dsPolterdaten.Field("LOS").lVal = Globals.theApp.lLos;
					Globals.theApp.dsPolterdaten.Field("POLTER").lVal = lPolter;
					Globals.theApp.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[2];
					Globals.theApp.dsPolterdaten.Field("POLTER1").strVal = null;
					Globals.theApp.dsPolterdaten.Field("POLTER2").strVal = null;
					Globals.theApp.dsPolterdaten.Field("POLTER3").strVal = null;
					Globals.theApp.dsPolterdaten.Field("POLTER4").strVal = null;
					Globals.theApp.dsPolterdaten.Field("POLTER5").strVal = null;
					Globals.theApp.dsPolterdaten.Field("POLTER6").strVal = null;
					Globals.theApp.dsPolterdaten.Field("POLTER7").strVal = null;
					Globals.theApp.dsPolterdaten.Field("POLTER8").strVal = null;
					if (tbLATITUDE.Page != 32768 && tbLONGITUDE.Page != 32768
												&& tbLATITUDE.Enabled && tbLONGITUDE.Enabled) {
						Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal  = Field("LATITUDE").strVal;
						Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = Field("LONGITUDE").strVal;
					} else {
						Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal  = null;
						Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = null;
					}
					Globals.theApp.dsPolterdaten.Field("STUECK").lVal = 0;
					Globals.theApp.dsPolterdaten.Field("HA").strVal = null;
					Globals.theApp.dsPolterdaten.Field("HS").strVal = null;
					Globals.theApp.dsPolterdaten.Field("GKL").strVal = null;
					Globals.theApp.dsPolterdaten.Field("AHL").lVal = 0;
					Globals.theApp.dsPolterdaten.Field("ENTR").strVal = null;
					Globals.theApp.dsPolterdaten.Field("RM").lVal = 0;
					Globals.theApp.dsPolterdaten.Field("UFakt").lVal = 0;
					Globals.theApp.dsPolterdaten.Field("FM").lVal = 0;
					Globals.theApp.dsPolterdaten.Field("DDM").lVal = 0;
					Globals.theApp.dsPolterdaten.Field("DFM").lVal = 0;
					Globals.theApp.dsPolterdaten.Field("LAST").lVal = 1;
					DateTime dt = DateTime.Now;
					Globals.theApp.dsPolterdaten.Field("DATUM").strVal = String.Format("{0,2:00}.{1,2:00}.{2,4:0000}", dt.Day, dt.Month, dt.Year);
					Globals.theApp.dsPolterdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
					Globals.theApp.dsPolterdaten.Field("DU_STAT").lVal = 0;

                    Globals.theApp.formPolter.Konfig();
                    Globals.theApp.formPolter.PresetPolter();

					Globals.theApp.dsPolterdaten.SaveDs();
					Globals.theApp.FillPolter();

					Globals.theApp.dsPolterdaten.MoveLast();
					if (Globals.theApp.iFragePolter == 1 || (Globals.theApp.iFragePolter == 0 && Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Neuer Polter wird angelegt! Polterangaben sofort bearbeiten?")) == DialogResult.Yes)) {
						Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal  = null;
						Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = null;
						Globals.theApp.dsPolterdaten.SaveDs();
						Globals.theApp.id_Polter = Globals.theApp.dsPolterdaten.Identity;
						if (Globals.bPolterListe) {
							Globals.theApp.dsKopfdaten.Read();
							Globals.theApp.dsKopfdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
							Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
							Globals.theApp.dsKopfdaten.SaveDs();
						} else {
							Globals.theApp.dsLosdaten.MoveFirst();
							while (!Globals.theApp.dsLosdaten.Eof) {
								if (Globals.theApp.dsLosdaten.Load("LOS").lVal == Field("LOS").lVal) {
									Globals.theApp.dsLosdaten.Read();
									Globals.theApp.dsLosdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
									Globals.theApp.dsLosdaten.SaveDs();
                                    break;
                                }
                                Globals.theApp.dsLosdaten.MoveNext();
                            }
						}
						timerPolter.Enabled = true;
						return true;
                    } else
						CentralField.Focus();
				}
			}
			return false;
		}

		private void btWoWahl_Click(object sender, EventArgs e) {
			Globals.theApp.WOWahl = 2;
			Globals.theApp.SwitchToForm("FormSelWaldort");
		}

		private void btLoeschen_Click(object sender, EventArgs e) {
            if (bSuche) {
                Globals.theApp.PlayHard();
            } else {
				if(!Dataset.Eof) {
					if(Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Aktuellen Satz wirklich löschen?")) == DialogResult.Yes) {
						m_bChanged = true;
						Dataset.DeleteDs();
						if (Dataset.Eof) {
							OnButtonEnde();
							return;
						}
						Read();
					}
				} else {
					Globals.theApp.PlayHard();
				}
				CentralField.Focus();
			}
		}

		public void btHochrechnung_Click(object sender, EventArgs e) {
            if (bSuche || Hilf == 2) {
                Globals.theApp.PlayHard();
            } else if (Dataset.RecordCount == 0) {
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten" , "Keine Manteleingaben vorhanden!"));
				CentralField.Focus();
			} else {
				Hochrechnung();
			}
		}

		private void Hochrechnung() {
			Globals.theApp.dsManteldaten.MoveFirst();
			Globals.theApp.lLos = Globals.theApp.ConvertToLong(Globals.theApp.dsManteldaten.Load("LOS").lVal);

			if (m_bChanged) {
				if (Globals.bPolterListe) {
					Globals.theApp.dsManteldaten.ExecSql("DELETE FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);
				} else {
					Globals.theApp.dsManteldaten.ExecSql("DELETE FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
				}
			}

			if (m_bChanged) {
				Globals.theApp.dsManteldaten.ExecSql("SELECT * FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3");
				Globals.theApp.dsManteldaten.MoveFirst();
				while (!Globals.theApp.dsManteldaten.Eof) {
					if (Globals.bPolterListe) {
						if (Globals.theApp.lPolter == Globals.theApp.dsManteldaten.Load("POLTER").lVal) {
							Globals.theApp.dsManteldaten.Read();
							Globals.theApp.dsManteldaten.Field("FM").lVal = 0;
							Globals.theApp.dsManteldaten.SaveDs();
							break;
						}
					} else {
						if (Globals.theApp.lPolter == Globals.theApp.dsManteldaten.Load("POLTER").lVal && Globals.theApp.lLos == Globals.theApp.dsManteldaten.Load("LOS").lVal) {
							Globals.theApp.dsManteldaten.Read();
							Globals.theApp.dsManteldaten.Field("FM").lVal = 0;
							Globals.theApp.dsManteldaten.SaveDs();
							break;
						}
					}
					Globals.theApp.dsManteldaten.MoveNext();
				}
				if (Globals.theApp.dsManteldaten.Eof) {
					Globals.theApp.dsManteldaten.ClearFields();
					Globals.theApp.dsManteldaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
					Globals.theApp.dsManteldaten.Field("ID_TYPE").lVal = 3;
					Globals.theApp.dsManteldaten.Field("LOS").lVal = Globals.theApp.lLos;
					Globals.theApp.dsManteldaten.Field("POLTER").lVal = Globals.theApp.lPolter;
					if (!Globals.theApp.dsPolterdaten.Eof)
						Globals.theApp.dsManteldaten.Field("STUECK_GES").lVal = Globals.theApp.dsPolterdaten.Load("STUECK").lVal;
					Globals.theApp.dsManteldaten.Field("FM").lVal = 0;
					Globals.theApp.dsManteldaten.Field("DU_STAT").lVal = 0;
					Globals.theApp.dsManteldaten.Field("UUID").strVal = Guid.NewGuid().ToString();
					Globals.theApp.dsManteldaten.SaveDs();
				}
			}
			Globals.theApp.SwitchToForm("FormMantelBer");
		}

		private void btAnfang_Click(object sender, EventArgs e) {
            if (bSuche) {
                Globals.theApp.PlayHard();
            } else if (bFavoriten) {
                Globals.theApp.PlayHard();
            } else {
				for (int i = 0; i < gridPrev.Length; i++) {
					for (int j = 0; j < gridPrev[i].Rows.Count; j++)
						gridPrev[i].Rows[j].StringData = new string[gridPrev[i].Columns.Count];
					gridPrev[i].Refresh();
				}

				Dataset.MoveFirst();
				if(Dataset.Eof)
					Globals.theApp.PlayHard();
				else
					Read();
				m_bGruppe = 0;

				ChangeHSGruppe();
				FillEdit();
				Focus();
				CentralField.Focus();
			}
		}

		private void btEnde_Click(object sender, EventArgs e) {
            if (bSuche) {
                Globals.theApp.PlayHard();
            } else if (bFavoriten) {
                Globals.theApp.PlayHard();
            } else {
				Focus();
		        OnButtonEnde();
			}
		}

		private void btTastatur_Click(object sender, System.EventArgs e) {
			Globals.theApp.NotAvailable();
		}

		public void GetField(ref MyLabel label, ref TextBoxDb field, string name) {
			switch(name) {
				case "Holzart":
					field= tbHA;
					label= lbHA;
					break;
				case "Holzsorte":
					field= tbHS;
					label= lbHS;
					break;
				case "Güte":
					field= tbGKL;
					label= lbGKL;
					break;
				case "Länge":
					field= tbLANG;
					label= lbLANG;
					break;
				case "Durchmesser":
					field= tbDM;
					label= lbDM;
					break;
				case "Stärkeklasse":
					field= tbSTKL;
					label= lbSTKL;
					break;
				case "Festmeter":
					field= tbFM;
					label= lbFM;
					break;
				case "Los":
					field= tbLOS;
					label= lbLOS;
					break;
				case "Polter":
					field= tbPOLTER;
					label= lbPOLTER;
					break;
				case "Kalamität":
					field= tbKal;
					label= lbKal;
					break;
				case "Nutzungsart":
					field= tbNutz;
					label= lbNutz;
					break;
				case "Stück":
					field= tbSTUECK;
					label= lbSTUECK;
					break;
				case "Entrindung":
					field= tbENTR;
					label= lbENTR;
					break;
				case "Rindenabzug":
					field= tbRiAb;
					label= lbRiAb;
					break;
				case "RiAbz-oKomma":
					field= tbRiAbzoKomma;
					label= lbRiAbzoKomma;
					break;
				case "Entr-Einheit":
					field= tbRiAbArt;
					label= lbRiAbArt;
					break;
				case "Bemerkung":
					field= tbBemerk;
					label= lbBemerk;
					break;
				case "Frei1":
					field= tbFrei1;
					label= lbFrei1;
					break;
				case "Frei2":
					field= tbFrei2;
					label= lbFrei2;
					break;
				case "Frei3":
					field= tbFrei3;
					label= lbFrei3;
					break;
				case "GPS-Breite":
					field= tbLATITUDE;
					label= lbLATITUDE;
					break;
				case "GPS-Länge":
					field= tbLONGITUDE;
					label= lbLONGITUDE;
					break;
				case "Waldort":
					field= tbWaldort;
					label= lbWaldort;
					break;
			}
		}

		public override void ShowPageEx(Sense.ClassKeyboard keyb) {
			base.ShowPageEx(keyb);
            if (bFavoriten) return;
            for (int k=0; k<keyb.keys.Length; k++) {
				if(keyb.keys[k].Jump == "Feldname") {
					if(ActField.Label != null) {
						keyb.keys[k].Text1 = ActField.Label.Text;
                        keyb.keys[k].Text2 = ActField.Label.Text;
						if(keyb.keys[k].Text1.Length > 0)
							if(keyb.keys[k].Text1[keyb.keys[k].Text1.Length-1] == ':')
								keyb.keys[k].Text1 = keyb.keys[k].Text1.Remove(keyb.keys[k].Text1.Length-1, 1);
						if(keyb.keys[k].Text2.Length > 0)
							if(keyb.keys[k].Text2[keyb.keys[k].Text2.Length-1] == ':')
								keyb.keys[k].Text2 = keyb.keys[k].Text2.Remove(keyb.keys[k].Text2.Length-1, 1);
					}
					if(ActField.DbField.Name == "LOS")
						keyb.keys[k].Control = "btLosUeber";
					if(ActField.DbField.Name == "POLTER")
						keyb.keys[k].Control = "btPolterUeber";
					keyb.Refresh(k, this);
				}
			}

			if(node_rundholz_eingabezeilen != null) {
				for(int i = 1; i <= 4; i++) {		//anderen Eingabebereich hidden
					String anz = "1";
					if(i == 2) anz = "2";
					if(i == 3) anz = "3";
					if(i == 4) anz = "4";

					String curr = null;
					if(Page == 1)
						curr = "1";
					if(Page == 2)
						curr = "2";
					if(Page == 4)
						curr = "3";
					if(Page == 8)
						curr = "4";

					if(curr != anz) {
						for(int k = 1; k <= 6; k++) {
							bool bFound = false;
							for(int j = 0; j < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; j++)
								if(node_rundholz_eingabezeilen.SelectNodes("Zeile")[j].SelectSingleNode("Anzeigeebene").InnerText == curr)
									if(node_rundholz_eingabezeilen.SelectNodes("Zeile")[j].SelectSingleNode("Position").InnerText == k.ToString())
										bFound = true;
							if(!bFound)  {			//nicht angezeigt -> verstecken!
								for(int j = 0; j < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; j++) {
									if(node_rundholz_eingabezeilen.SelectNodes("Zeile")[j].SelectSingleNode("Anzeigeebene").InnerText == anz)
										if(node_rundholz_eingabezeilen.SelectNodes("Zeile")[j].SelectSingleNode("Position").InnerText == k.ToString()) {
											System.Xml.XmlNodeList node = node_rundholz_eingabezeilen.SelectNodes("Zeile")[j].SelectNodes("Feld");
											for(int l = 0; l < node.Count; l++) {
												TextBoxDb db = null;
												MyLabel label = null;
												string field = node[l].SelectSingleNode("Feldname").InnerText;
												GetField(ref label, ref db, field);
												bool bVisible = false;
												if(keyb != null)
													if(db.Bottom <= keyb.Top * Globals.theApp.fFactorY)
														bVisible = true;
												db.Visible= bVisible;
												if(label != null)
													label.Visible= bVisible;
											}
										}
								}
							}
						}
					}
				}
			}
		}

    }
}
