/*
 * Checks the entries of FormMantel before its record is kept and returns null only when every
 * check passes; otherwise it returns the text box tied to the failing check, or CentralField. The
 * checks run in a fixed order: the m_iZDM table state, the per-field rules read from
 * node_rundholz_eingabezeilen, the range limits for DM and LANG, the FM ceiling, the coordinates,
 * and whether the POLTER number is already in use. Test also writes data. A confirmed change of
 * POLTER or LOS, and any change of LOS, WO_ID, Kal, Nutz or the coordinates, is copied onto every
 * dsManteldaten row of the current POLTER, and Globals.theApp.lPolter and lLos are updated. Each
 * temporary Dataset.Reset is followed by a Reset back to the ID_TYPE 1 filter of the current
 * POLTER (plus LOS unless bPolterListe) and a restored Dataset.Index.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Sense;
using Resco.Controls.CommonControls;

namespace Rundholz
{
	/// <summary>
	/// Summary description for FormMantel.
	/// </summary>
	public partial class FormMantel :  Sense.FormDb
	{
		/// <summary>
		/// The first check that fails ends the method, so later checks and the data updates further
		/// down run only after all earlier checks have passed.
		/// </summary>
		protected override Sense.TextBoxDb Test()
		{
			// The m_iZDM check runs only when bZopf is set, HA is filled, and LANG and DM both
			// convert to values above zero. Values 1, 2 and 3 each show their own message and stop
			// on CentralField; any other value passes.
			if (bZopf && !Field("HA").IsEmpty && Globals.theApp.ConvertToLong(Field("LANG").lVal) > 0 && Globals.theApp.ConvertToLong(Field("DM").lVal) > 0)
			{
				if (Globals.theApp.m_iZDM == 1)
				{
					Globals.theApp.ShowMessageOk("Kubaturtabelle nicht vorhanden!");
					return CentralField;
				}
				if (Globals.theApp.m_iZDM == 2)
				{
					Globals.theApp.ShowMessageOk("Länge nicht in Tabelle vorhanden!");
					return CentralField;
				}
				if (Globals.theApp.m_iZDM == 3)
				{
					Globals.theApp.ShowMessageOk("Durchmesser nicht in Tabelle vorhanden!");
					return CentralField;
				}
			}
			// Each "Zeile" node holds "Feld" children whose "Feldname" text names one input.
			// SelectNodes is evaluated again on every pass and for every bound check.
			for (int iI = 0; iI < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; iI++)
			{
				for (int iJ = 0; iJ < node_rundholz_eingabezeilen.SelectNodes("Zeile")[iI].SelectNodes("Feld").Count; iJ++)
				{
					Sense.TextBoxDb tTeBo = null;
					MyLabel mlLabel = null;
					string csFeldName = node_rundholz_eingabezeilen.SelectNodes("Zeile")[iI].SelectNodes("Feld")[iJ].SelectSingleNode("Feldname").InnerText;
					// GetField fills the label and the text box by ref; both are used below
					// without a null check.
					GetField(ref mlLabel, ref tTeBo, csFeldName);
					// Waldort is tested through WO_ID, not through its own text. NOT_EMPTY and
					// ONLY_LISTS demand a nonzero WO_ID. SET only asks, and only while Dataset has
					// no records yet.
					if (tTeBo.DbField.Name == "Waldort")
					{
						if (tTeBo.FieldTest == TestFlags.NOT_EMPTY || tTeBo.FieldTest == TestFlags.ONLY_LISTS)
						{
							if (Globals.theApp.ConvertToInt(Field("WO_ID").lVal) == 0)
							{
								Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Waldort fehlt!"));
								// WOWahl is set before the switch to FormSelWaldort, and
								// CentralField is returned so that saving stops while the
								// selection form is open.
								Globals.theApp.WOWahl = 2;
								Globals.theApp.SwitchToForm("FormSelWaldort");
								return CentralField;
							}
						}
						if (tTeBo.FieldTest == TestFlags.SET)
						{
							if (Dataset.RecordCount == 0)
							{
								if (Globals.theApp.ConvertToInt(Field("WO_ID").lVal) == 0)
								{
									if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Waldort fehlt! Ohne Waldorteingabe fortsetzen?")) == DialogResult.No)
									{
										Globals.theApp.WOWahl = 2;
										Globals.theApp.SwitchToForm("FormSelWaldort");
										return CentralField;
									}
								}
							}
						}
					}
					else if (tTeBo.DbField.Name != "GKL" || Globals.iHS_Gruppe[Globals.theApp.TextOffset(Globals.tcHS, Field("HS_HAUPT").strVal)] != 6)
					{
						// This branch covers every field except Waldort. GKL is skipped when
						// iHS_Gruppe, at the offset of HS_HAUPT in tcHS, equals 6.
						if (tTeBo.FieldTest == TestFlags.ONLY_LISTS)
						{
							string[] tcListe = null;
							// Only these ten text boxes have a list. For any other box with
							// ONLY_LISTS, tcListe stays null and the field is downgraded below.
							if (tTeBo == tbHA) tcListe = Globals.tcHA;
							if (tTeBo == tbHS) tcListe = Globals.tcHS_KB;
							if (tTeBo == tbGKL) tcListe = Globals.tcGKL_KB;
							if (tTeBo == tbSTKL) tcListe = Globals.tcSTKL_KB;
							if (tTeBo == tbENTR) tcListe = Globals.tcENTR;
							if (tTeBo == tbKal) tcListe = Globals.tcKal;
							if (tTeBo == tbNutz) tcListe = Globals.tcNutz;
							if (tTeBo == tbFrei1) tcListe = Globals.tcFrei1;
							if (tTeBo == tbFrei2) tcListe = Globals.tcFrei2;
							if (tTeBo == tbFrei3) tcListe = Globals.tcFrei3;
							string csWert = tTeBo.DbField.GetFormatedValue();
							// HS is compared through HS_HAUPT, not through the HS field's own
							// value.
							if (tTeBo.DbField.Name == "HS") csWert = Dataset.Field("HS_HAUPT").GetFormatedValue();
							// With no usable list (null, empty, or a blank first entry), the
							// field's FieldTest is changed to NOT_EMPTY on the text box itself.
							// The NOT_EMPTY check just below then applies in this same pass and in
							// later calls.
							if (tcListe == null || tcListe.Length == 0 || tcListe[0].Trim() == "")
							{
								tTeBo.FieldTest = TestFlags.NOT_EMPTY;
							}
							else if (Globals.theApp.TextOffset(tcListe, csWert) == -1 || tTeBo.DbField.IsEmpty)
							{
								// A value not found by TextOffset (-1), or an empty field, is
								// rejected. The label text replaces $feld$ in the configured
								// message.
								Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", mlLabel.Text));
								return tTeBo;
							}
						}
						if (tTeBo.FieldTest == TestFlags.NOT_EMPTY)
						{
							if (tTeBo.DbField.IsEmpty)
							{
								Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", mlLabel.Text));
								return tTeBo;
							}
						}
						// SET fields only ask, and only while Dataset.RecordCount is 0; answering
						// Yes keeps the empty value and goes on.
						if (tTeBo.FieldTest == TestFlags.SET)
						{
							if (Dataset.RecordCount == 0)
							{
								if (tTeBo.DbField.IsEmpty)
								{
									if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Eingabe '$feld$' fehlt! Ohne Eingabe fortsetzen?").Replace("$feld$", mlLabel.Text)) == DialogResult.No)
									{
										return tTeBo;
									}
								}
							}
						}
					}
				}
			}
			// Each limit is active only when it is above 0, and a value outside it only asks.
			// Example: iDmVon 10 and DM 8 asks "Durchmesser korrekt?"; No returns tbDM, Yes
			// carries on to iDmBis.
			if (Globals.theApp.iDmVon > 0)
			{
				if (Field("DM").lVal < Globals.theApp.iDmVon)
					if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Durchmesser korrekt?")) == DialogResult.No)
						return tbDM;
			}
			if (Globals.theApp.iDmBis > 0)
			{
				if (Field("DM").lVal > Globals.theApp.iDmBis)
					if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Durchmesser korrekt?")) == DialogResult.No)
						return tbDM;
			}
			if (Globals.theApp.iLgVon > 0)
			{
				if (Field("LANG").lVal < Globals.theApp.iLgVon)
					if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Länge korrekt?")) == DialogResult.No)
						return tbLANG;
			}
			if (Globals.theApp.iLgBis > 0)
			{
				if (Field("LANG").lVal > Globals.theApp.iLgBis)
					if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Länge korrekt?")) == DialogResult.No)
						return tbLANG;
			}
			// An FM above 999999 is refused outright, with no option to go on.
			if (Field("FM").lVal > 999999)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Massen-Angaben zu hoch!"));
				return CentralField;
			}
			// Coordinates are checked only when filled. A failing CheckKoordinate returns the
			// matching text box.
			if (!Field("LONGITUDE").IsEmpty)
				if (!Globals.theApp.CheckKoordinate(Field("LONGITUDE").GetFormatedValue())) return tbLONGITUDE;
			if (!Field("LATITUDE").IsEmpty)
				if (!Globals.theApp.CheckKoordinate(Field("LATITUDE").GetFormatedValue())) return tbLATITUDE;
			// The entered POLTER is compared by formatted value against every dsPolterdaten row. A
			// matching row with an empty GRUPPE is claimed by writing tcGRUPPE[2], and the scan
			// ends there.
			if (!Field("POLTER").IsEmpty)
			{
				Globals.theApp.dsPolterdaten.MoveFirst();
				while (!Globals.theApp.dsPolterdaten.Eof)
				{
					if (Field("POLTER").GetFormatedValue() == Globals.theApp.dsPolterdaten.Load("POLTER").GetFormatedValue())
					{
						//Polter gleich angelegt, leiste neuen Satz
						if (Globals.theApp.dsPolterdaten.Load("GRUPPE").IsEmpty)
						{
							Globals.theApp.dsPolterdaten.Read();
							Globals.theApp.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[2];
							Globals.theApp.dsPolterdaten.SaveDs();
							break;
						}
						// A matching row whose GRUPPE (spaces removed) differs from tcGRUPPE[2],
						// once trimmed, belongs to another group, so the number is refused.
						if (Globals.theApp.dsPolterdaten.Load("GRUPPE").GetNoSpacesValue() != Globals.tcGRUPPE[2].Trim())
						{
							Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Polter wird bereits verwendet, bitte ändern!"));
							return tbPOLTER;
						}
						// The index is saved so that the form's position can be restored after
						// Dataset is temporarily filtered to ID_TYPE 3 rows of other POLTER
						// numbers.
						int iOldIndex = Dataset.Index;
						if (Globals.bPolterListe)
							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3 AND POLTER <> " + Globals.theApp.lPolter);
						else
							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3 AND POLTER <> " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
						while (!Dataset.Eof)
						{
							// An ID_TYPE 3 row that carries the entered number means the number is
							// taken. The ID_TYPE 1 filter and the old index are restored before
							// returning.
							if (Dataset.Load("POLTER").GetFormatedValue() == Field("POLTER").GetFormatedValue())
							{
								if (Globals.bPolterListe)
									Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
								else
									Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
								Dataset.Index = iOldIndex;
								Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Polter wird bereits verwendet, bitte ändern!"));
								return tbPOLTER;
							}
							Dataset.MoveNext();
						}
						// No conflict found, so the usual ID_TYPE 1 filter and the saved position
						// are restored.
						if (Globals.bPolterListe)
							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
						else
							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
						Dataset.Index = iOldIndex;
					}
					// The scan goes on past a matching row that is already in the group. After it,
					// PolterEinmalig can still refuse the number when bPolterSystem is set.
					Globals.theApp.dsPolterdaten.MoveNext();
				}
				//Prüfen ob der Polter von einem anderen Gerät angelegt wurde
				if (Globals.bPolterSystem)
					if (Globals.theApp.PolterEinmalig(Field("POLTER").GetFormatedValue()) == false) return tbPOLTER;
			}
			//An- Ummelden des gesamten Polters
			if (Dataset.RecordCount > 0)
			{
				// Reached only when the current selection already holds records. With
				// bPolterListe, POLTER alone identifies the group; otherwise LOS and POLTER do.
				if (Globals.bPolterListe)
				{
					if (Field("POLTER").lVal != Globals.theApp.lPolter)
					{
						if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Polter-Nummer wirklich ändern?")) == DialogResult.Yes)
						{
							Globals.theApp.dsPolterdaten.MoveFirst();
							while (!Globals.theApp.dsPolterdaten.Eof)
							{
								if (Field("POLTER").lVal == Globals.theApp.dsPolterdaten.Load("POLTER").lVal)
								{
									break;
								}
								Globals.theApp.dsPolterdaten.MoveNext();
							}
							// Only the first dsPolterdaten row that carries the old lPolter is
							// renamed to the new number.
							Globals.theApp.dsPolterdaten.MoveFirst();
							while (!Globals.theApp.dsPolterdaten.Eof)
							{
								if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal == Globals.theApp.lPolter)
								{
									Globals.theApp.dsPolterdaten.Read();
									Globals.theApp.dsPolterdaten.Field("POLTER").lVal = Field("POLTER").lVal;
									Globals.theApp.dsPolterdaten.SaveDs();
									break;
								}
								Globals.theApp.dsPolterdaten.MoveNext();
							}
							// Eof is captured before SaveDs. It decides whether the record read
							// after the index is restored gets deleted again.
							bool bEof = Dataset.Eof;
							Dataset.SaveDs();
							int iIndex = Dataset.Index;
							// The filter still uses the old lPolter and has no ID_TYPE term, so
							// rows of every type are picked. lPolter must be updated only after
							// this Reset.
							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter);

							Globals.theApp.lPolter = Field("POLTER").lVal;

							while (!Globals.theApp.dsManteldaten.Eof)
							{
								Globals.theApp.dsManteldaten.Read();
								Globals.theApp.dsManteldaten.Field("POLTER").lVal = Globals.theApp.lPolter;
								// Each row is saved without an update, and the single Update after
								// the loop writes them together.
								Globals.theApp.dsManteldaten.SaveDsNoUpdate();
								Globals.theApp.dsManteldaten.MoveNext();
							}
							Globals.theApp.dsManteldaten.Update();

							// Dataset is filtered again on the new number with ID_TYPE 1, and the
							// earlier index is restored.
							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
							Dataset.Index = iIndex;
							Globals.theApp.dsManteldaten.Read();
							if (bEof)
							{
								Globals.theApp.dsManteldaten.DeleteDs();
								Globals.theApp.dsManteldaten.MoveNext();
							}
						}
						else
						{
							// Declining restores the field to the current lPolter and stops with
							// CentralField, so nothing is renamed.
							tbPOLTER.SetValue(Globals.theApp.lPolter);
							return CentralField;
						}
					}
				}
				else
				{
					if (Field("POLTER").lVal != Globals.theApp.lPolter || Field("LOS").lVal != Globals.theApp.lLos)
					{
						if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Los/Polter-Nummer wirklich ändern?")) == DialogResult.Yes)
						{
							// Unlike list mode, dsPolterdaten is reset to the whole id_File before
							// it is scanned for the LOS/POLTER pair.
							Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
							Globals.theApp.dsPolterdaten.MoveFirst();
							while (!Globals.theApp.dsPolterdaten.Eof)
							{
								if (Field("POLTER").lVal == Globals.theApp.dsPolterdaten.Load("POLTER").lVal && Field("LOS").lVal == Globals.theApp.dsPolterdaten.Load("LOS").lVal)
								{
									break;
								}
								Globals.theApp.dsPolterdaten.MoveNext();
							}
							Globals.theApp.dsPolterdaten.MoveFirst();
							while (!Globals.theApp.dsPolterdaten.Eof)
							{
								// The first row that matches both the old lPolter and the old lLos
								// takes the new LOS and POLTER.
								if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal == Globals.theApp.lPolter && Globals.theApp.dsPolterdaten.Load("LOS").lVal == Globals.theApp.lLos)
								{
									Globals.theApp.dsPolterdaten.Read();
									Globals.theApp.dsPolterdaten.Field("LOS").lVal = Field("LOS").lVal;
									Globals.theApp.dsPolterdaten.Field("POLTER").lVal = Field("POLTER").lVal;
									Globals.theApp.dsPolterdaten.SaveDs();
									break;
								}
								Globals.theApp.dsPolterdaten.MoveNext();
							}
							bool bEof = Dataset.Eof;
							Dataset.SaveDs();
							int iIndex = Dataset.Index;
							// The filter uses the old pair, so lPolter and lLos are overwritten
							// only afterwards.
							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);

							Globals.theApp.lPolter = Field("POLTER").lVal;
							Globals.theApp.lLos = Field("LOS").lVal;

							while (!Globals.theApp.dsManteldaten.Eof)
							{
								Globals.theApp.dsManteldaten.Read();
								Globals.theApp.dsManteldaten.Field("LOS").lVal = Globals.theApp.lLos;
								Globals.theApp.dsManteldaten.Field("POLTER").lVal = Globals.theApp.lPolter;
								Globals.theApp.dsManteldaten.SaveDsNoUpdate();
								Globals.theApp.dsManteldaten.MoveNext();
							}
							Globals.theApp.dsManteldaten.Update();

							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
							Dataset.Index = iIndex;
							Globals.theApp.dsManteldaten.Read();
							if (bEof)
							{
								Globals.theApp.dsManteldaten.DeleteDs();
								Globals.theApp.dsManteldaten.MoveNext();
							}
						}
						else
						{
							// Both fields are restored to the current pair when the change is
							// declined.
							tbLOS.SetValue(Globals.theApp.lLos);
							tbPOLTER.SetValue(Globals.theApp.lPolter);
							return CentralField;
						}
					}
				}

				//Gewisse Daten für den ganzen Polter ändern?
				for (int i = 0; i < 5; i++)
				{
					// Five passes, one for each remembered value (m_lLos, m_lWO, m_csKal, m_csNutz
					// and the coordinate pair). Example: m_csKal "A" with field Kal "B" marks pass
					// 2. m_csKal becomes "B", every row of the current POLTER gets Kal "B", and
					// the message follows. Because m_csKal is updated, the next call finds no
					// difference.
					bool bChange = false;
					if (i == 0 && Field("LOS").lVal != m_lLos) bChange = true;
					if (i == 1 && Field("WO_ID").lVal != m_lWO) bChange = true;
					if (i == 2 && Field("Kal").GetFormatedValue() != m_csKal) bChange = true;
					if (i == 3 && Field("Nutz").GetFormatedValue() != m_csNutz) bChange = true;
					// Longitude and latitude are handled as one item, and both are rewritten if
					// either differs.
					if (i == 4 && (Field("LONGITUDE").GetFormatedValue() != m_csPolterLong || Field("LATITUDE").GetFormatedValue() != m_csPolterLat)) bChange = true;
					if (bChange)
					{
						bool bEof = Dataset.Eof;
						int iIndex = Dataset.Index;
						// The record being edited is saved before the filter changes, so the
						// rewrite loop below sees it.
						Dataset.SaveDs();
						if (Globals.bPolterListe)
							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter);
						else
							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);

						// The remembered value is updated first, because the loop writes the m_
						// fields onto each row.
						if (i == 0) m_lLos = Field("LOS").lVal;
						if (i == 1) m_lWO = Field("WO_ID").lVal;
						if (i == 2) m_csKal = Field("Kal").GetFormatedValue();
						if (i == 3) m_csNutz = Field("Nutz").GetFormatedValue();
						if (i == 4)
						{
							m_csPolterLong = Field("LONGITUDE").GetFormatedValue();
							m_csPolterLat = Field("LATITUDE").GetFormatedValue();
						}
						while (!Globals.theApp.dsManteldaten.Eof)
						{
							Globals.theApp.dsManteldaten.Read();
							if (i == 0) Globals.theApp.dsManteldaten.Field("LOS").lVal = m_lLos;
							if (i == 1) Globals.theApp.dsManteldaten.Field("WO_ID").lVal = m_lWO;
							if (i == 2) Globals.theApp.dsManteldaten.Field("Kal").strVal = m_csKal;
							if (i == 3) Globals.theApp.dsManteldaten.Field("Nutz").strVal = m_csNutz;
							if (i == 4)
							{
								Globals.theApp.dsManteldaten.Field("LONGITUDE").strVal = m_csPolterLong;
								Globals.theApp.dsManteldaten.Field("LATITUDE").strVal = m_csPolterLat;
							}
							Globals.theApp.dsManteldaten.SaveDsNoUpdate();
							Globals.theApp.dsManteldaten.MoveNext();
						}
						Globals.theApp.dsManteldaten.Update();

						if (Globals.bPolterListe)
							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
						else
							Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
						Dataset.Index = iIndex;
						Globals.theApp.dsManteldaten.Read();
						if (bEof)
						{
							Globals.theApp.dsManteldaten.DeleteDs();
							Globals.theApp.dsManteldaten.MoveNext();
						}
						// The messages appear only while dsManteldaten still has records after the
						// deletion above.
						if (Globals.theApp.dsManteldaten.RecordCount > 0)
						{
							if (i == 0) Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Los wurde im gesamten Polter geändert!"));
							if (i == 1) Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Waldort wurde im gesamten Polter geändert!"));
							if (i == 2) Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Kalamität wurde im gesamten Polter geändert!"));
							if (i == 3) Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Nutzungsart wurde im gesamten Polter geändert!"));
							if (i == 4)
							{
								//Koordinaten ändern
								if (Globals.bPolterListe)
									Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter);
								else
									Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Field("LOS").GetNoSpacesValue() + " AND POLTER = " + Globals.theApp.lPolter);
								// The dsPolterdaten row of this POLTER (and LOS from the field
								// when not in list mode) is written only when its stored
								// coordinates differ from the form's.
								if (Globals.theApp.dsPolterdaten.Load("LATITUDE").GetFormatedValue() != Field("LATITUDE").GetFormatedValue() ||
									Globals.theApp.dsPolterdaten.Load("LONGITUDE").GetFormatedValue() != Field("LONGITUDE").GetFormatedValue())
								{
									Globals.theApp.dsPolterdaten.Read();
									Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = Field("LATITUDE").strVal;
									Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = Field("LONGITUDE").strVal;
									Globals.theApp.dsPolterdaten.SaveDs();
								}
								Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Koordinaten wurden im gesamten Polter geändert!"));
							}
						}
					}
				}
			}
			else
			{
				// With no records yet, the entered POLTER (and LOS) becomes the current one
				// without asking, and Dataset is filtered on it.
				if (Globals.bPolterListe)
				{
					Globals.theApp.lPolter = Field("POLTER").lVal;
					Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter);
				}
				else
				{
					Globals.theApp.lPolter = Field("POLTER").lVal;
					Globals.theApp.lLos = Field("LOS").lVal;
					Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
				}
			}
			//Vorbelegungen evtl anpassen bzw vor dem Speichern fragen
			if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1)
			{
				// This block runs only when AUTO_VB in dsKopfdaten is 1. GetAutoVorbel returns in
				// iIndex the matching dsVorbeldaten row, with 0 meaning no match.
				int iIndex = 0;
				long? lDmNeu = 0;
				Globals.theApp.GetAutoVorbel(1, Field("HA"), Field("HS"), Field("GKL"), Field("LANG"), Field("LANG"), Field("STKL"), out iIndex, out lDmNeu);
				if (iIndex == 0)
				{
					if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Für aktuelle Suchkriterien ist keine Vorbelegung definiert, trotzdem speichern?")) == DialogResult.No)
						return CentralField;
				}
				else
				{
					//Werte mit der Vorbelegung vergleichen
					Globals.theApp.dsVorbeldaten.MoveFirst();
					// iIndex counts from 1. For example, iIndex 3 gives two MoveNext calls after
					// MoveFirst, which lands on the third row.
					for (int bick = 1; bick < iIndex; bick++) Globals.theApp.dsVorbeldaten.MoveNext();
					// Only preset values that are filled take part. Any of the eight differing
					// from the form sets the flag, which leads to a single confirmation.
					bool bVorbelUeberschrieben = false;
					if (!Globals.theApp.dsVorbeldaten.Load("LOS").IsEmpty && Globals.theApp.dsVorbeldaten.Load("LOS").GetFormatedValue() != Field("LOS").GetFormatedValue()) bVorbelUeberschrieben = true;
					if (!Globals.theApp.dsVorbeldaten.Load("POLTER").IsEmpty && Globals.theApp.dsVorbeldaten.Load("POLTER").GetFormatedValue() != Field("POLTER").GetFormatedValue()) bVorbelUeberschrieben = true;
					if (!Globals.theApp.dsVorbeldaten.Load("ENTR").IsEmpty && Globals.theApp.dsVorbeldaten.Load("ENTR").GetFormatedValue() != Field("ENTR").GetFormatedValue()) bVorbelUeberschrieben = true;
					if (!Globals.theApp.dsVorbeldaten.Load("Kal").IsEmpty && Globals.theApp.dsVorbeldaten.Load("Kal").GetFormatedValue() != Field("Kal").GetFormatedValue()) bVorbelUeberschrieben = true;
					if (!Globals.theApp.dsVorbeldaten.Load("Nutz").IsEmpty && Globals.theApp.dsVorbeldaten.Load("Nutz").GetFormatedValue() != Field("Nutz").GetFormatedValue()) bVorbelUeberschrieben = true;
					if (!Globals.theApp.dsVorbeldaten.Load("Bemerk").IsEmpty && Globals.theApp.dsVorbeldaten.Load("Bemerk").GetFormatedValue() != Field("Bemerk").GetFormatedValue()) bVorbelUeberschrieben = true;
					if (!Globals.theApp.dsVorbeldaten.Load("Preis").IsEmpty && Globals.theApp.dsVorbeldaten.Load("Preis").GetFormatedValue() != Field("Preis").GetFormatedValue()) bVorbelUeberschrieben = true;
					if (!Globals.theApp.dsVorbeldaten.Load("WO_ID").IsEmpty && Globals.theApp.dsVorbeldaten.Load("WO_ID").GetFormatedValue() != Field("WO_ID").GetFormatedValue()) bVorbelUeberschrieben = true;
					if (bVorbelUeberschrieben)
						if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Aktuelle Angaben weichen von Vorbelegung ab, trotzdem speichern?")) == DialogResult.No)
							return CentralField;
				}
			}
			// Every check passed and every confirmed update has been written.
			return null;
		}
	}
}
