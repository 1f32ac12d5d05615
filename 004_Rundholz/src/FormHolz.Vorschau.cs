/*
 * Fills the preview grids with records that come before the current position of Dataset, and
 * provides handlers and helpers that switch keyboards and show the lot name and forest location.
 * ShowPrev steps the shared Dataset cursor backwards and calls MakePrevString for each row;
 * MakePrevString reads whichever record is current and formats it using the XML row layout in
 * node_rundholz_eingabezeilen. SetLosName and SetWaldort scan the global datasets dsVorbeldaten
 * and dsWaldortdaten from the start. They move those cursors and use the global
 * Globals.tcWALDORT_SELECT[0] as a scratch buffer for the forest location text.
 */
using System;
using Resco.Controls.SmartGrid;
using Rundholz;
using Sense;
using System.Xml;

namespace Rundholz
{
	public partial class FormHolz : FormDb
	{
		#region Methods

		/// <summary>
		/// Builds one preview row from the record Dataset is currently on, using the layout of the
		/// iGrid-th "Zeile" node whose Grid value is above zero. Returns one string per "Feld" of
		/// that row, or null when fewer qualifying rows exist than iGrid + 1.
		/// </summary>
		private string[] MakePrevString(int iGrid)
		{
			int i = 0;
			for (int k = 0; k < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; k++)
			{
				XmlNode nodeRundholzEingabezeilenZeile = node_rundholz_eingabezeilen.SelectNodes("Zeile")[k];
				// Only rows with a positive Grid value are counted by i, so iGrid indexes those
				// rows alone. With Grid values 0, 3, 1, iGrid 0 selects the second row and iGrid 1
				// the third.
				if (Globals.theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[k].SelectSingleNode("Grid").InnerText) > 0)
				{
					if (iGrid == i)
					{
						// Each slot matches the position of a "Feld" node. A Feldname that no case
						// handles leaves its slot null.
						string[] tr = new string[nodeRundholzEingabezeilenZeile.SelectNodes("Feld").Count];
						for (int l = 0; l < nodeRundholzEingabezeilenZeile.SelectNodes("Feld").Count; l++)
						{
							switch (nodeRundholzEingabezeilenZeile.SelectNodes("Feld")[l].SelectSingleNode("Feldname").InnerText)
							{

								#region HNr

								case "Holznummer":
									tr[l] = Dataset.Load("HNr").GetNoSpacesValue();
									break;

								#endregion HNr

								#region KST	

								case "Klammerstamm":
									tr[l] = Dataset.Load("KLST_A").GetNoSpacesValue();
									break;

								#endregion KST

								#region HA

								case "Holzart":
									tr[l] = Dataset.Load("HA").GetNoSpacesValue();
									break;

								#endregion HA

								#region HS

								case "Holzsorte":
									tr[l] = Dataset.Load("HS").GetNoSpacesValue();
									break;

								#endregion HS

								#region Gkl

								case "Güte":
									tr[l] = Dataset.Load("GKL").GetNoSpacesValue();
									break;

								#endregion Gkl

								#region Länge

								case "Länge":
									tr[l] = Dataset.Load("LANG").GetNoSpacesValue();
									break;

								#endregion Länge

								#region DM

								case "Durchmesser":
									tr[l] = Dataset.Load("DM").GetNoSpacesValue();
									break;

								#endregion DM

								#region Sklasse

								case "Stärkeklasse":
									tr[l] = Dataset.Load("STKL").GetNoSpacesValue();
									break;

								#endregion Sklasse

								#region Festmeter

								case "Festmeter":
									tr[l] = Dataset.Load("FM").GetNoSpacesValue();
									break;

								#endregion Festmeter

								#region NF

								case "NF":
									tr[l] = Dataset.Load("NF").GetNoSpacesValue();
									break;

								#endregion NF

								#region Los

								case "Los":
                                        // The lot number is shown as its name from dsVorbeldaten
                                        // when one matches. There is no break, so the last match
                                        // wins and the whole table is scanned; the cursor of
                                        // dsVorbeldaten is left at its end. Without a match, or
                                        // without CALLANIX, the raw number is shown.
                                        if (Globals.theApp.CALLANIX)
                                    {

                                        Globals.theApp.dsVorbeldaten.MoveFirst();
                                        bool losNameGefunden = false;
                                        while (!Globals.theApp.dsVorbeldaten.Eof)
                                        {
                                            if (Globals.theApp.dsVorbeldaten.Load("LOS").lVal == Dataset.Load("LOS").lVal)
                                            {
                                                tr[l] = Globals.theApp.dsVorbeldaten.Load("LOSNAME").GetNoSpacesValue();

                                                losNameGefunden = true;
                                            }
                                            Globals.theApp.dsVorbeldaten.MoveNext();
                                        }
                                        if (!losNameGefunden)
                                            tr[l] = Dataset.Load("LOS").GetNoSpacesValue();
                                    }

                                    else
                                        tr[l] = Dataset.Load("LOS").GetNoSpacesValue();
										break;

								#endregion Los

								#region Polter

								case "Polter":
									tr[l] = Dataset.Load("POLTER").GetNoSpacesValue();
									break;

								#endregion Polter

								#region Stück

								case "Stück":
									tr[l] = Dataset.Load("STUECK").GetNoSpacesValue();
									break;

								#endregion Stück

								#region AHL

								case "AHL":
									tr[l] = Dataset.Load("AHL").GetNoSpacesValue();
									break;

								#endregion AHL

								#region RM

								case "Raummeter":
									tr[l] = Dataset.Load("RM").GetNoSpacesValue();
									break;

								#endregion RM

								#region UmrFaktor

								case "Umrechnungsfaktor":
									tr[l] = Dataset.Load("UFakt").GetNoSpacesValue();
									break;

								#endregion UmrFaktor

								#region Entrindung

								case "Entrindung":
									tr[l] = Dataset.Load("ENTR").GetNoSpacesValue();
									break;

								#endregion Entrindung

								#region RiAbzug

								case "Rindenabzug":
									tr[l] = Dataset.Load("RiAb").GetNoSpacesValue();
									break;

								#endregion RiAbzug

								#region RiAbz_K

								// Rindenabzug without decimal places: a zero value shows as empty,
								// otherwise lVal divided by 100 is shown.
								case "RiAbz-oKomma":
									if (Globals.theApp.ConvertToInt(Dataset.Load("RiAb").lVal) == 0)
										tr[l] = "";
									else
										tr[l] = (Dataset.Load("RiAb").lVal / 100).ToString();
									break;

								#endregion RiAbz_K

								#region Entr_Einheit

								case "Entr-Einheit":
									tr[l] = Dataset.Load("RiAbArt").GetNoSpacesValue();
									break;

								#endregion Entr_Einheit

								#region Kalamitaet

								case "Kalamität":
									tr[l] = Dataset.Load("Kal").GetNoSpacesValue();
									break;

								#endregion Kalamitaet

								#region Nutzungsart

								case "Nutzungsart":
									tr[l] = Dataset.Load("Nutz").GetNoSpacesValue();
									break;

								#endregion Nutzungsart

								#region Bemerkung

								case "Bemerkung":
									tr[l] = Dataset.Load("Bemerk").GetNoSpacesValue();
									break;

								#endregion Bemerkung

								#region Preis

								case "Einzelpreis":
									tr[l] = Dataset.Load("Preis").GetNoSpacesValue();
									break;

								#endregion Preis

								#region Frei1

								case "Frei1":
									tr[l] = Dataset.Load("Frei1").GetNoSpacesValue();
									break;

								#endregion Frei1

								#region Frei2

								case "Frei2":
									tr[l] = Dataset.Load("Frei2").GetNoSpacesValue();
									break;

								#endregion Frei2

								#region Frei3

								case "Frei3":
									tr[l] = Dataset.Load("Frei3").GetNoSpacesValue();
									break;

								#endregion Frei3

								#region BemFlag

								case "CalcFlag":
									tr[l] = Dataset.Load("Bem_Flag").GetNoSpacesValue();
									break;

								#endregion BemFlag

								#region WaldOrt

								// A zero WO_ID resets the global text to the bare "WO : " prefix.
								// Otherwise the first dsWaldortdaten record whose Identity equals
								// WO_ID triggers WOString. If no record matches, whatever the
								// global already held is shown.
								case "Waldort":
									if (Globals.theApp.ConvertToInt(Dataset.Load("WO_ID").lVal) == 0)
									{
										Globals.tcWALDORT_SELECT[0] = "WO : ";
									}
									else
									{
										Globals.theApp.dsWaldortdaten.MoveFirst();
										while (!Globals.theApp.dsWaldortdaten.Eof)
										{
											if (Globals.theApp.dsWaldortdaten.Identity == Dataset.Load("WO_ID").lVal)
											{
												Globals.theApp.WOString();
												break;
											}
											Globals.theApp.dsWaldortdaten.MoveNext();
										}
									}
									// Strips the first five characters, the length of the "WO : "
									// prefix, so a zero WO_ID yields an empty cell.
									tr[l] = Globals.tcWALDORT_SELECT[0].Remove(0, 5);
									break;
									#endregion WaldOrt
							}
						}
						// The matching row has been handled, so later "Zeile" nodes are not
						// examined.
						return tr;
					}
					i++;
				}
			}
			return null;
		}

		/// <summary>
		/// Each preview grid shows earlier records, with the nearest at its last row and older ones
		/// above. Dataset is stepped back per grid and restored afterwards, so the current record
		/// is unchanged on return.
		/// </summary>
		private void ShowPrev()
		{
			for (int i = 0; i < gridPrev.Length; i++)
			{

				int c = gridPrev[i].Rows.Count;
				int p = 0;
				// Row c - j is filled, so with three rows the first step back goes to row 2, the
				// next to row 1 and the third to row 0.
				for (int j = 1; j <= gridPrev[i].Rows.Count; j++)
				{
					if (!Dataset.Bof)
					{
						// The move happens before MakePrevString, so the row shows the record just
						// moved to, not the current one.
						Dataset.MovePrev();
						p++;
						if (c > j - 1)
							gridPrev[i].Rows[c - j].StringData = MakePrevString(i);
					}
					else
					{
						// Once the start of Dataset is reached, the remaining upper rows get empty
						// arrays sized to the column count, clearing anything left from earlier
						// calls.
						if (c > j - 1)
							gridPrev[i].Rows[c - j].StringData = new string[gridPrev[i].Columns.Count];
					}
				}
				// Undoes exactly the p backward moves made for this grid, so the next grid starts
				// from the same record.
				for (int k = 0; k < p; k++)
					Dataset.MoveNext();
				gridPrev[i].Refresh();
			}
		}

		#endregion Methods

		#region Event handler

		/// <summary>
		/// idType 1 selects the round-wood keyboard and 2 the stacked-wood one. Any other value
		/// leaves the keyboard as it is.
		/// </summary>
		private void btEtc_Click(object sender, EventArgs e)
		{
			if (idType == 1)
				SetKeyboard(Globals.theApp.keyboards.keyb_rundetc);
			if (idType == 2)
				SetKeyboard(Globals.theApp.keyboards.keyb_schichtetc);
		}

		private void btVorbel_Click(object sender, EventArgs e)
		{
			// Focus goes to CentralField before the keyboard changes. The chosen keyboard is also
			// kept in Keyboard as well as passed to SetKeyboard.
			CentralField.Focus();
			if (idType == 1)
			{
				SetKeyboard(Globals.theApp.keyboards.keyb_rundvorbel);
				Keyboard = Globals.theApp.keyboards.keyb_rundvorbel;
				
			}
			if (idType == 2)
			{
				SetKeyboard(Globals.theApp.keyboards.keyb_schichtvorbel);
				
				Keyboard = Globals.theApp.keyboards.keyb_schichtvorbel;
				
			}
		}

		/// <summary>
		/// Same lookup as the "Los" preview cell, but keyed on the form field LOS rather than the
		/// Dataset record. The result goes into tbLOSNAME, using strVal for a found name. There is
		/// no break, so the last match wins and the dsVorbeldaten cursor ends at its end.
		/// </summary>
		private void SetLosName()
		{
			Globals.theApp.dsVorbeldaten.MoveFirst();
			bool losNameGefunden = false;
			while (!Globals.theApp.dsVorbeldaten.Eof)
			{
				if (Globals.theApp.dsVorbeldaten.Load("LOS").lVal == Field("LOS").lVal)
				{
					tbLOSNAME.SetValue(Globals.theApp.dsVorbeldaten.Load("LOSNAME").strVal);
					losNameGefunden = true;
				}
				Globals.theApp.dsVorbeldaten.MoveNext();
			}
			if (!losNameGefunden)
				tbLOSNAME.SetValue(Field("LOS").GetNoSpacesValue());
		}

		/// <summary>
		/// Resolves the form field WO_ID into the global forest location text and id_Waldort. It
		/// then copies that text to the btWaldort key and to tbWaldort.
		/// </summary>
		private void SetWaldort()
		{
			// id_Waldort stays -1 when WO_ID is non-zero but no dsWaldortdaten record has that
			// Identity. It becomes 0 for a zero WO_ID and the record Identity on a match.
			Globals.theApp.id_Waldort = -1;
			if (Globals.theApp.ConvertToInt(Field("WO_ID").lVal) == 0)
			{
				Globals.tcWALDORT_SELECT[0] = "WO : ";
				Globals.theApp.id_Waldort = 0;
			}
			else
			{
				Globals.theApp.dsWaldortdaten.MoveFirst();
				while (!Globals.theApp.dsWaldortdaten.Eof)
				{
					if (Globals.theApp.dsWaldortdaten.Identity == Field("WO_ID").lVal)
					{
						Globals.theApp.WOString();
						Globals.theApp.id_Waldort = Globals.theApp.dsWaldortdaten.Identity;
						break;
					}
					Globals.theApp.dsWaldortdaten.MoveNext();
				}
			}
			// Every key bound to "btWaldort" on the keyboard for the current idType gets the full
			// text including its prefix and is redrawn.
			if (idType == 1)
			{
				for (int k = 0; k < Globals.theApp.keyboards.keyb_rund.keys.Length; k++)
					if (Globals.theApp.keyboards.keyb_rund.keys[k].Control == "btWaldort")
					{
						Globals.theApp.keyboards.keyb_rund.keys[k].Text1 = Globals.tcWALDORT_SELECT[0];
						Globals.theApp.keyboards.keyb_rund.Refresh(k, this);
						
					}
			}
			if (idType == 2)
			{
				for (int k = 0; k < Globals.theApp.keyboards.keyb_schicht.keys.Length; k++)
					if (Globals.theApp.keyboards.keyb_schicht.keys[k].Control == "btWaldort")
					{
						Globals.theApp.keyboards.keyb_schicht.keys[k].Text1 = Globals.tcWALDORT_SELECT[0];
						Globals.theApp.keyboards.keyb_schicht.Refresh(k, this);
						
					}
			}
			// The text box gets the text without the five-character "WO : " prefix that the key
			// label keeps.
			tbWaldort.SetValue(Globals.tcWALDORT_SELECT[0].Remove(0, 5));
		}
		#endregion Event handler
	}
}
