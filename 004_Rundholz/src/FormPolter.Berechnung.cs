/*
 * Recalculates dependent entries when one field of a record changes, and validates the current
 * input page before the record is accepted. Calc is the entry point: it branches on the name of
 * the changed field. It keeps the coordinate text, degree (DG) and grid (CH) fields in step
 * through CalcDG and CalcCH. It gets a conversion factor from the configuration through
 * FindUmrFaktor and derives piece count and volumes from circles stored in a per-record photo XML
 * file. Test walks the Feld entries of page id_Seite, which MoveNext and MovePrev shift, and uses
 * GetField to resolve each name to its text box and label. It also saves and restores the Dataset
 * position while checking that the number is unique.
 */
namespace Rundholz
{
	using Sense;
	using System;
	using System.IO;
	using System.Windows.Forms;
	using System.Xml;
    using System.Linq;

    public partial class FormPolter : FormDb
	{
        /// <summary>
        /// Runs the base recalculation first, then reacts only to the field named by lastfield. A
        /// name that matches no branch gets just the base work and the DU_STAT step. The coordinate
        /// branches chain into each other: a text edit refreshes DG and CH, a DG edit refreshes
        /// text and CH, and a CH edit refreshes text and DG.
        /// </summary>
        public override void Calc(String lastfield)
		{
			base.Calc(lastfield);
			// Any named edit moves DU_STAT from 1 or 3 to 2; every other status value, and a null
			// lastfield, leaves it untouched.
			if (lastfield != null)
			{
                if((int)Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 1 ||
                    (int)Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 3)
                    Field("DU_STAT").lVal = ((System.Int64)2);
			}
			if (lastfield == "LONGITUDE_DG")
			{
                // DG values hold degrees times 1,000,000, so 47,500,000 gives d = 47.5, dgr 47,
                // min 30 and sec 0, written as "47 30 00.00".
                Double d = (Double)tbLONGITUDE_DG.DbField.lVal.GetValueOrDefault() / 1000000.0;
                Double dgr = (Double)Math.Floor(d);
                Double min = (d - Math.Floor(d)) * 60;
                Double min2 = min;
                // Seconds come from the fraction of the unfloored minutes, so min is floored only
                // after sec has been taken from it.
                Double sec = (min2 - Math.Floor(min2)) * 60;
                min = Math.Floor(min);

                // An empty DG value clears the text field rather than writing the zero that
                // GetValueOrDefault would produce.
                tbLONGITUDE.SetValue(tbLONGITUDE_DG.DbField.lVal.HasValue ? String.Format(System.Globalization.CultureInfo.InvariantCulture,"{0,2:00} {1,2:00} {2,5:00.00}", dgr, min, sec) : null);
                // Recomputes both grid fields from the new text, because CalcCH always reads
                // latitude and longitude together.
                CalcCH("LONGITUDE");
			}
			if (lastfield == "LATITUDE_DG")
			{
                Double d = (Double)tbLATITUDE_DG.DbField.lVal.GetValueOrDefault() / 1000000.0;
                Double dgr = (Double)Math.Floor(d);
                Double min = (d - Math.Floor(d)) * 60;
                Double min2 = min;
                Double sec = (min2 - Math.Floor(min2)) * 60;
                min = Math.Floor(min);

                tbLATITUDE.SetValue(tbLATITUDE_DG.DbField.lVal.HasValue ? String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,2:00} {1,2:00} {2,5:00.00}", dgr, min, sec) : null);
                CalcCH("LATITUDE");
			}
            // Reverse path from grid values to text and DG fields; both branches compute both
            // axes, whichever CH field was edited.
            if (lastfield == "LONGITUDE_CH" || lastfield == "LATITUDE_CH")
            {
                // Removes the fixed offsets and scales by 1,000,000, so a LATITUDE_CH of 1,200,000
                // gives E = 0 and a LONGITUDE_CH of 2,600,000 gives N = 0.
                Double E = (Double)(Globals.theApp.ConvertToDouble(tbLATITUDE_CH.DbField.lVal) - 1000000 - 200000) / 1000000.0;
                Double N = (Double)(Globals.theApp.ConvertToDouble(tbLONGITUDE_CH.DbField.lVal) - 2000000 - 600000) / 1000000.0;
                Double l = (Double)(2.6779094 + 4.728982 * N + 0.791484 * N * E + 0.1306 * N * E * E - 0.0436 * N * N * N);
                Double b = (Double)(16.9023892 + 3.238272 * E - 0.270978 * N * N - 0.002528 * E * E - 0.0447 * N * N * E - 0.014 * E *E*E);
                // Multiplying by 100/36 turns the polynomial results into decimal degrees, which
                // are then split into degrees, minutes and seconds as in the DG branches.
                l = l * 100.0 / 36.0;
                b = b * 100.0 / 36.0;
                Double dgr = (Double)Math.Floor(l);
                Double min = (l - Math.Floor(l)) * 60;
                Double min2 = min;
                Double sec = (min2 - Math.Floor(min2)) * 60;
                min = Math.Floor(min);

                tbLONGITUDE.SetValue(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,2:00} {1,2:00} {2,5:00.00}", dgr, min, sec));
                // CalcCH is not called in this branch, so the grid values just entered are kept as
                // typed.
                CalcDG("LONGITUDE");

                dgr = (Double)Math.Floor(b);
                min = (b - Math.Floor(b)) * 60;
                min2 = min;
                sec = (min2 - Math.Floor(min2)) * 60;
                min = Math.Floor(min);

                tbLATITUDE.SetValue(String.Format(System.Globalization.CultureInfo.InvariantCulture,"{0,2:00} {1,2:00} {2,5:00.00}", dgr, min, sec));
                CalcDG("LATITUDE");

            }
            // A typed coordinate text is parsed back into DG and also feeds the grid calculation.
            if (lastfield == "LONGITUDE")
			{
				CalcDG(lastfield);
				CalcCH(lastfield);
			}
			if (lastfield == "LATITUDE")
			{
				CalcDG(lastfield);
				CalcCH(lastfield);
			}
            if (lastfield == "HA" || lastfield == "HS" || lastfield == "ENTR" || lastfield == "AHL")
            {
                // The factor is looked up first, so the RM value below already uses the factor for
                // the new HA, HS, ENTR or AHL.
                FindUmrFaktor();
                // The measurement file is SZE_DATA/<UUID>.xml under the photo path. If it does not
                // exist, only the factor changes and the volume fields keep their values.
                String lcpath = Globals.fotopath + Globals.strSlash + "SZE_DATA";
                if (!Directory.Exists(lcpath)) Directory.CreateDirectory(lcpath);
                lcpath = lcpath + Globals.strSlash + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + ".xml";
                if (File.Exists(lcpath))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(lcpath);
                    XmlNode root = doc.SelectSingleNode("Root");
                    XmlNodeList photos = root.SelectNodes("Photo");
                    double fm = 0;
                    long ddm = 0;
                    int stkNr = 0;
                    if (photos != null)
                    {
                        for (int i = 0; i < photos.Count; i++)
                        {
                            XmlNode scale = photos[i].SelectSingleNode("Scale");
                            double meterInPx = 0;
                            // A photo without Scale leaves meterInPx at 0. Its circles are still
                            // counted as pieces but add nothing to volume or diameter.
                            if (scale != null) meterInPx = Globals.theApp.ConvertToDouble(scale.SelectSingleNode("MeterInPx").InnerText);
                            XmlNodeList circles = photos[i].SelectNodes("Circle");
                            for (int j = 0; j < circles.Count; j++)
                            {
                                if (meterInPx != 0)
                                {
                                    Double radius = Globals.theApp.ConvertToDouble(circles[j].SelectSingleNode("Radius").InnerText);
                                    // Adds circle area in square metres times AHL/100. A radius of
                                    // 50 px at 500 px per metre gives 0.1 m, an area of about
                                    // 0.0314, and with AHL 400 a volume of about 0.1257.
                                    fm += (double)((Math.PI * Math.Pow(radius / meterInPx, 2.0)) * Globals.theApp.ConvertToDouble(Field("AHL").lVal) / 100.0);
                                    // Diameter in centimetres, rounded half up; the same circle
                                    // adds 2 × 0.1 × 100 / 2 = 10 to ddm.
                                    ddm += (int)((int)(radius * 100.0 / meterInPx + 0.5));
                                }
                                stkNr += 1;
                            }
                        }
                    }
                    // STUECK counts every circle in every photo, with or without scale.
                    this.tbSTUECK.SetValue(stkNr);
                    // FM is stored in hundredths and truncated, so 0.1257 becomes 12. A zero total
                    // leaves FM as it was.
                    if (fm != 0) this.tbFM.SetValue((long)(fm * 100.0));
                    // RM is FM divided by UFakt, times 100, rounded half up. FM 1200 with UFakt 70
                    // gives 1714.29 + 0.5, truncated to 1714. A zero factor leaves RM unchanged.
                    if (Globals.theApp.ConvertToLong(Field("UFakt").lVal) != 0) this.tbRM.SetValue((long)(((float)Globals.theApp.ConvertToLong(Field("FM").lVal) / (float)Globals.theApp.ConvertToLong(Field("UFakt").lVal))*100f + 0.5));
                    if (Globals.theApp.ConvertToLong(Field("STUECK").lVal) != 0)
                    {
                        // DFM is the average FM per piece, rounded. DDM divides the summed
                        // diameters by all pieces, including circles from photos without scale.
                        this.tbDFM.SetValue((long)(((float)Globals.theApp.ConvertToLong(Field("FM").lVal)/(float)Globals.theApp.ConvertToLong(Field("STUECK").lVal) + 0.5)));
                        this.tbDDM.SetValue((long)((double)ddm / Globals.theApp.ConvertToLong(Field("STUECK").lVal) + 0.5));
                    }
                }
            }
            // A hand-entered factor only refreshes RM from the stored FM; the photo file is not
            // read again.
            if (lastfield == "UFakt")
            {
                if (Globals.theApp.ConvertToLong(Field("UFakt").lVal) != 0) this.tbRM.SetValue((long)(((float)Globals.theApp.ConvertToLong(Field("FM").lVal) / (float)Globals.theApp.ConvertToLong(Field("UFakt").lVal)) * 100f + 0.5));
            }
        }
        /// <summary>
        /// Sets UFakt from the configuration. It looks first at Holzsorte entries matching HS whose
        /// Gruppe contains "Schicht", then at Holzart entries matching HA. If nothing matches,
        /// UFakt keeps its previous value.
        /// </summary>
        private void FindUmrFaktor()
        {
            bool faktorgefunden = false;
            //Holzsortenuzifakotren auslesen
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte") != null)
            {
                XmlNodeList hsnodes = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte");
                for (int i = 0; i < hsnodes.Count; i++)
                {
                    if (hsnodes[i].SelectSingleNode("Name").InnerText == Field("HS").GetNoSpacesValue() &&
                        hsnodes[i].SelectSingleNode("Gruppe").InnerText.Contains("Schicht"))
                    {
                        if (hsnodes[i].SelectSingleNode("UmrFaktoren") != null && hsnodes[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt") != null)
                        {
                            XmlNodeList uzifactnodes = hsnodes[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt");
                            for (int j = 0; j < uzifactnodes.Count; j++)
                            {
                                // An empty Entr matches any ENTR. AHL must lie within
                                // AHLvon..AHLbis inclusive. Only separators are stripped from the
                                // bounds, so "4,50" compares as 450 but "4,5" as 45.
                                if ((uzifactnodes[j].SelectSingleNode("Entr").InnerText == "" || Field("ENTR").GetNoSpacesValue() == uzifactnodes[j].SelectSingleNode("Entr").InnerText) &&
                                    Globals.theApp.ConvertToLong(Field("AHL").lVal) >= Globals.theApp.ConvertToInt(uzifactnodes[j].SelectSingleNode("AHLvon").InnerText.Replace(",", "").Replace(".", "")) &&
                                    Globals.theApp.ConvertToLong(Field("AHL").lVal) <= Globals.theApp.ConvertToInt(uzifactnodes[j].SelectSingleNode("AHLbis").InnerText.Replace(",", "").Replace(".", "")))
                                {
                                    // The factor also loses its separators, so "0,70" is stored as
                                    // 70.
                                    tbUFakt.SetValue(Globals.theApp.ConvertToLong(uzifactnodes[j].SelectSingleNode("Wert").InnerText.Replace(",", "").Replace(".", "")));
                                    faktorgefunden = true;
                                    // The break leaves only the inner loop, so a later Holzsorte
                                    // with the same name and a matching rule can still overwrite
                                    // UFakt.
                                    break;
                                }
                            }
                        }
                    }
                }   
            }
            //Holzartumrechnungsfakoten auslesen falls keine passenden Holzsortenuzifakotren gefunden wurden
            if (!faktorgefunden)
            {
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart") != null)
                {
                    XmlNodeList hanodes = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart");
                    for (int i = 0; i < hanodes.Count; i++)
                    {
                        if (hanodes[i].SelectSingleNode("Name").InnerText == Field("HA").GetNoSpacesValue())
                        {
                            if (hanodes[i].SelectSingleNode("UmrFaktoren") != null && hanodes[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt") != null)
                            {
                                XmlNodeList uzifactnodes = hanodes[i].SelectSingleNode("UmrFaktoren").SelectNodes("UmrFakt");
                                for (int j = 0; j < uzifactnodes.Count; j++)
                                {
                                    if ((uzifactnodes[j].SelectSingleNode("Entr").InnerText == "" || Field("ENTR").GetNoSpacesValue() == uzifactnodes[j].SelectSingleNode("Entr").InnerText) &&
                                        Globals.theApp.ConvertToLong(Field("AHL").lVal) >= Globals.theApp.ConvertToInt(uzifactnodes[j].SelectSingleNode("AHLvon").InnerText.Replace(",", "").Replace(".", "")) &&
                                        Globals.theApp.ConvertToLong(Field("AHL").lVal) <= Globals.theApp.ConvertToInt(uzifactnodes[j].SelectSingleNode("AHLbis").InnerText.Replace(",", "").Replace(".", "")))
                                    {
                                        tbUFakt.SetValue(Globals.theApp.ConvertToLong(uzifactnodes[j].SelectSingleNode("Wert").InnerText.Replace(",", "").Replace(".", "")));
                                        break;
                                    }
                                }
                            }
                        }
                    }   
                }
            }

        }
        /// <summary>
        /// Parses the "DD MM SS.SS" text layout that Calc writes, by fixed offsets: degrees at 0–1,
        /// minutes at 3–4 and seconds at 6–10. "47 30 00.00" gives 47 + 30/60 + 0 = 47.5, stored as
        /// 47,500,000.
        /// </summary>
        private void CalcDG(String field)
		{
			if (field == "LONGITUDE")
			{
                String lcField = Field("LONGITUDE").GetFormatedValue();
                Int32 dgr = Globals.theApp.ConvertToInt(lcField.Substring(0, 2));
                Int32 min = Globals.theApp.ConvertToInt(lcField.Substring(3, 2));
                Double sec = Globals.theApp.ConvertToDouble(lcField.Substring(6, 5));
                // An empty text field clears the DG field instead of storing a value parsed from
                // it.
                if (!tbLONGITUDE.DbField.IsEmpty) tbLONGITUDE_DG.SetValue((long)((dgr + min / 60.0 + sec / 3600) * 1000000));
                else tbLONGITUDE_DG.SetValue(null);
			}
			if (field == "LATITUDE")
			{
                String lcField = Field("LATITUDE").GetFormatedValue();
                Int32 dgr = Globals.theApp.ConvertToInt(lcField.Substring(0, 2));
                Int32 min = Globals.theApp.ConvertToInt(lcField.Substring(3, 2));
                Double sec = Globals.theApp.ConvertToDouble(lcField.Substring(6, 5));
                if (!tbLATITUDE.DbField.IsEmpty) tbLATITUDE_DG.SetValue((long)((dgr + min / 60.0 + sec / 3600) * 1000000));
                else tbLATITUDE_DG.SetValue(null);
			}
		}
		/// <summary>
		/// Recomputes both grid fields from both text fields, whichever field was passed. Each grid
		/// field is cleared when its source text is empty.
		/// </summary>
		private void CalcCH(String field)
		{
			if (field == "LONGITUDE" || field == "LATITUDE")
			{
                String lcField = Field("LATITUDE").GetFormatedValue();
                Int32 dgr = Globals.theApp.ConvertToInt(lcField.Substring(0, 2));
                Int32 min = Globals.theApp.ConvertToInt(lcField.Substring(3, 2));
                Double sec = Globals.theApp.ConvertToDouble(lcField.Substring(6, 5));
                // Converts the latitude to seconds of arc, subtracts a fixed offset and divides by
                // 10000 to get the small polynomial input.
                Double dLAT = (dgr * 3600 + min * 60 + sec - 169028.66) / 10000;

                lcField = Field("LONGITUDE").GetFormatedValue();
                dgr = Globals.theApp.ConvertToInt(lcField.Substring(0, 2));
                min = Globals.theApp.ConvertToInt(lcField.Substring(3, 2));
                sec = Globals.theApp.ConvertToDouble(lcField.Substring(6, 5));
                Double dLONG = (dgr * 3600 + min * 60 + sec - 26782.5) / 10000;

                // The first polynomial yields the value stored in LONGITUDE_CH and the second the
                // value stored in LATITUDE_CH, each from both shifted inputs.
                Double lcBogenLONG = 2600072.37 + 211455.93 * dLONG - 10938.51 * dLONG * dLAT - 0.36 * dLONG * dLAT * dLAT - 44.54 * dLONG * dLONG * dLONG;
                Double lcBogenLATD = 1200147.07 + 308807.95 * dLAT + 3745.25 * dLONG * dLONG + 76.63 * dLAT * dLAT - 194.56 * dLONG * dLONG * dLAT + 119.79 * dLAT * dLAT * dLAT;

                Double lcLatDLat = lcBogenLONG - 2000000;
                Double lcLatDLong = lcBogenLATD - 1000000;

                // Subtracting and re-adding the offsets leaves the value unchanged apart from the
                // conversion to an integer.
                if (!tbLATITUDE.DbField.IsEmpty) tbLATITUDE_CH.SetValue((long)(Globals.theApp.ConvertToInt(lcLatDLong) + 1000000));
                else tbLATITUDE_CH.SetValue(null);
                if (!tbLONGITUDE.DbField.IsEmpty) tbLONGITUDE_CH.SetValue((long)(Globals.theApp.ConvertToInt(lcLatDLat) + 2000000));
                else tbLONGITUDE_CH.SetValue(null);

            }
        }
        /// <summary>
        /// Checks the fields of the current page in configuration order. Then it checks date,
        /// number uniqueness and coordinates. It returns the first control that failed, after
        /// showing a message, or null when everything passed.
        /// </summary>
        protected override TextBoxDb Test()
		{
			// id_Seite is 1-based, while the node list is 0-based.
			XmlNode node_kdp = Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[id_Seite - 1];
			XmlNodeList seite = node_kdp.SelectNodes("Feld");
			for (int j = 0; j < seite.Count; j++)
			{
				TextBoxDb tbField = null;
				MyLabel lbField = null;
				String name = Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText;
				// GetField must know every Feldname listed for the page, because tbField and
				// lbField are used afterwards without a null check.
				GetField(ref lbField, ref tbField, name);
                // For Foto, a table check is turned into a non-empty check. This changes FieldTest
                // on the control itself, so it stays changed for later calls.
                if (name == "Foto") if (tbField.FieldTest == TestFlags.muss_aus_tabelle) tbField.FieldTest = TestFlags.muss_nicht_leer;
                if (tbField.FieldTest == TestFlags.muss_nicht_leer)
				{
					if (tbField.DbField.IsEmpty)
					{
						Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe fehlt!"));
                        if(name == "Foto") Globals.theApp.SwitchToForm("FormFoto");
                        return tbField;
					}
				}
				if (tbField.FieldTest == TestFlags.muss_aus_tabelle)
				{
					String[] lastfieldtables = null;
					// FillAuswahl leaves the allowed values in Globals.tcAUSWAHL. A null list
					// skips the check, an empty list only requires a value, and otherwise the
					// value must be found in the list.
					FillAuswahl(tbField.DbField.Name, null);
					lastfieldtables = Globals.tcAUSWAHL;
					if (lastfieldtables != null)
					{
						if (Globals.tcAUSWAHL == null || Globals.tcAUSWAHL.Length == 0)
						{
							if (tbField.DbField.IsEmpty)
							{
								Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe fehlt!"));
								return tbField;
							}
						}
						else
						{
							// A result of -1 from TextOffset means the value is not in the list;
							// an empty value is rejected too.
							if (Globals.theApp.TextOffset(lastfieldtables, tbField.DbField.GetFormatedValue()) == -1 || tbField.DbField.IsEmpty)
							{
								Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", lbField.Text));
								return tbField;
							}
						}
					}
				}
				if (tbField.FieldTest == TestFlags.soll_nicht_leer)
				{
					if (tbField.DbField.IsEmpty)
					{
						// Fields that should be filled only ask: Yes goes on to the next field, No
						// returns this one for correction.
						if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Eingabe '$feld$' fehlt! Ohne Eingabe fortsetzen?").Replace("$feld$", lbField.Text)) == DialogResult.No)
						{
                            if (name == "Foto") Globals.theApp.SwitchToForm("FormFoto");
                            return tbField;
						}
					}
				}
			}
            if (!Field("DATUM").IsEmpty)
            {
                String lcDate = Field("DATUM").GetFormatedValue();
                // CheckDatum takes the date by ref; the value it hands back is written to the
                // field once it passes.
                if (!Globals.theApp.CheckDatum(ref lcDate))
                {
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Falsches Datum! (TT.MM.JJJJ)"));
                    return tbDATUM;
                }
                this.tbDATUM.SetValue(lcDate);
            }
			if (Field("POLTER").IsEmpty)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", tbPOLTER.Label.Text));
				return tbPOLTER;
			}
            //Test ob Polterummer bereits existert in Dateil
			Int32 index = base.Dataset.Index;
			// Scans every record except the current one for the same number, then restores the
			// saved Index on both the failing and the passing path.
			Dataset.MoveFirst();
			while (!Dataset.Eof)
			{
				if (Dataset.Index != index)
				{
					if (Dataset.Load("POLTER").GetFormatedValue() == Field("POLTER").GetFormatedValue())
					{
						base.Dataset.Index = index;
						Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Polterdaten", "Nummer existiert bereits, bitte ändern!"));
						return tbPOLTER;
					}
				}
				Dataset.MoveNext();
			}
			Dataset.Index = index;
            // With Globals.bPolterSystem set, the number must also pass PolterEinmalig.
            if (Globals.bPolterSystem) if (!Globals.theApp.PolterEinmalig(Field("POLTER").GetFormatedValue())) return tbPOLTER;

            // Only non-empty coordinates are checked: first the text fields, then DG, then CH,
            // each with its own checker.
            if (!Field("LONGITUDE").IsEmpty) if (!Globals.theApp.CheckKoordinate(Field("LONGITUDE").GetFormatedValue())) return tbLONGITUDE;
			if (!Field("LATITUDE").IsEmpty) if (!Globals.theApp.CheckKoordinate(Field("LATITUDE").GetFormatedValue())) return tbLATITUDE;
			if (!this.tbLONGITUDE_DG.DbField.IsEmpty) if (!Globals.theApp.CheckKoordinate_DG(this.tbLONGITUDE_DG.DbField.GetFormatedValue())) return tbLONGITUDE_DG;
			if (!this.tbLATITUDE_DG.DbField.IsEmpty) if (!Globals.theApp.CheckKoordinate_DG(this.tbLATITUDE_DG.DbField.GetFormatedValue())) return tbLATITUDE_DG;
			if (!this.tbLONGITUDE_CH.DbField.IsEmpty) if (!Globals.theApp.CheckKoordinate_CH(this.tbLONGITUDE_CH.DbField.GetFormatedValue())) return tbLONGITUDE_CH;
			if (!this.tbLATITUDE_CH.DbField.IsEmpty) if (!Globals.theApp.CheckKoordinate_CH(this.tbLATITUDE_CH.DbField.GetFormatedValue())) return tbLATITUDE_CH;
            //GPS Best practice Algorithmus insert 
            bChangeGps = false;
            // After the position is restored, the value from Dataset.Load is compared with the one
            // from Field. A difference sets bChangeGps.
            if (!Dataset.Eof)
            {
                csLONGITUDE = Dataset.Load("LONGITUDE").GetFormatedValue();
                csLATITUDE = Dataset.Load("LATITUDE").GetFormatedValue();
                if (csLONGITUDE != Dataset.Field("LONGITUDE").GetFormatedValue() ||
                    csLATITUDE != Dataset.Field("LATITUDE").GetFormatedValue())
                {
                    bChangeGps = true;
                }
            }

            // The coordinates are saved as LONGITUDE_LAST and LATITUDE_LAST when the position is
            // at Eof or the coordinates changed.
            if (Dataset.Eof || bChangeGps)
            {
                Globals.theApp.WriteKonfig("LONGITUDE_LAST", Dataset.Field("LONGITUDE").GetFormatedValue());
                Globals.theApp.WriteKonfig("LATITUDE_LAST", Dataset.Field("LATITUDE").GetFormatedValue());
            }
            return null;
		}
		/// <summary>
		/// Advances to the next input page. On the last page it calls PlayHard and stays there; the
		/// focus is refreshed in both cases.
		/// </summary>
		public override void MoveNext()
		{
			int n = Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite").Count;
			if (id_Seite < n)
			{
				id_Seite++;
				ShowFocused();
			}
			else
			{
				Globals.theApp.PlayHard();
				ShowFocused();
			}
		}
		/// <summary>
		/// Goes back one page, with the same PlayHard behaviour on page 1.
		/// </summary>
		public override void MovePrev()
		{
			if (id_Seite > 1)
			{
				id_Seite--;
				ShowFocused();
			}
			else
			{
				Globals.theApp.PlayHard();
				ShowFocused();
			}
		}
		/// <summary>
		/// Maps a configured Feldname to its text box and label. An unknown name leaves both
		/// references as they were passed in.
		/// </summary>
		private void GetField(ref MyLabel label, ref TextBoxDb field, String name)
		{
			switch (name)
			{
				case "POLTER":
				{
					field = this.tbPOLTER;
					label = this.lbPOLTER;
					break;
				}
				case "DATUM":
				{
					field = this.tbDATUM;
					label = this.lbDATUM;
					break;
				}
				case "GRUPPE":
				{
					field = this.tbGRUPPE;
					label = this.lbGRUPPE;
					break;
				}
				case "POLTER1":
				{
					field = this.tbPOLTER1;
					label = this.lbPOLTER1;
					break;
				}
				case "POLTER2":
				{
					field = this.tbPOLTER2;
					label = this.lbPOLTER2;
					break;
				}
				case "POLTER3":
				{
					field = this.tbPOLTER3;
					label = this.lbPOLTER3;
					break;
				}
				case "POLTER4":
				{
					field = this.tbPOLTER4;
					label = this.lbPOLTER4;
					break;
				}
				case "POLTER5":
				{
					field = this.tbPOLTER5;
					label = this.lbPOLTER5;
					break;
				}
				case "POLTER6":
				{
					field = this.tbPOLTER6;
					label = this.lbPOLTER6;
					break;
				}
				case "POLTER7":
				{
					field = this.tbPOLTER7;
					label = this.lbPOLTER7;
					break;
				}
				case "POLTER8":
				{
					field = this.tbPOLTER8;
					label = this.lbPOLTER8;
					break;
				}
				case "POLTER9":
				{
					field = this.tbPOLTER9;
					label = this.lbPOLTER9;
					break;
				}
				case "POLTER10":
				{
					field = this.tbPOLTER10;
					label = this.lbPOLTER10;
					break;
				}
				case "POLTER11":
				{
					field = this.tbPOLTER11;
					label = this.lbPOLTER11;
					break;
				}
				case "POLTER12":
				{
					field = this.tbPOLTER12;
					label = this.lbPOLTER12;
					break;
				}
				case "POLTER13":
				{
					field = this.tbPOLTER13;
					label = this.lbPOLTER13;
					break;
				}
				case "POLTER14":
				{
					field = this.tbPOLTER14;
					label = this.lbPOLTER14;
					break;
				}
				case "POLTER15":
				{
					field = this.tbPOLTER15;
					label = this.lbPOLTER15;
					break;
				}
				case "POLTER16":
				{
					field = this.tbPOLTER16;
					label = this.lbPOLTER16;
					break;
				}
				case "POLTER17":
				{
					field = this.tbPOLTER17;
					label = this.lbPOLTER17;
					break;
				}
				case "POLTER18":
				{
					field = this.tbPOLTER18;
					label = this.lbPOLTER18;
					break;
				}
				case "POLTER19":
				{
					field = this.tbPOLTER19;
					label = this.lbPOLTER19;
					break;
				}
				case "POLTER20":
				{
					field = this.tbPOLTER20;
					label = this.lbPOLTER20;
					break;
				}
                // The internal and the display name of a coordinate field resolve to the same
                // controls.
                case "LONGITUDE":
                case "GPS-Länge":
                    {
                        field = this.tbLONGITUDE;
                        label = this.lbLONGITUDE;
                        break;
                    }
                case "LATITUDE":
                case "GPS-Breite":
                    {
                        field = this.tbLATITUDE;
                        label = this.lbLATITUDE;
                        break;
                    }
				case "GPS-Länge(DG)":
				{
					field = this.tbLONGITUDE_DG;
					label = this.lbLONGITUDE_DG;
					break;
				}
				case "GPS-Breite(DG)":
				{
					field = this.tbLATITUDE_DG;
					label = this.lbLATITUDE_DG;
					break;
				}
				case "GPS-Länge(CH)":
				{
					field = this.tbLONGITUDE_CH;
					label = this.lbLONGITUDE_CH;
					break;
				}
				case "GPS-Breite(CH)":
				{
					field = this.tbLATITUDE_CH;
					label = this.lbLATITUDE_CH;
					break;
				}
				case "Foto":
				{
					field = this.tbFOTO;
					label = this.lbFOTO;
					break;
				}
				case "Holzart":
				{
					field = this.tbHA;
					label = this.lbHA;
					break;
				}
				case "Holzsorte":
				{
					field = this.tbHS;
					label = this.lbHS;
					break;
				}
				case "Güte":
				{
					field = this.tbGKL;
					label = this.lbGKL;
					break;
				}
				case "AHL":
				{
					field = this.tbAHL;
					label = this.lbAHL;
					break;
				}
				case "Entrindung":
				{
					field = this.tbENTR;
					label = this.lbENTR;
					break;
				}
				// Raummeter, Festmeter, dDM, dFM and Stück are disabled each time they are
				// resolved, since Calc fills them.
				case "Raummeter":
				{
					field = this.tbRM;
					label = this.lbRM;
					field.Enabled = false;
					break;
				}
				case "Umrechnungsfaktor":
				{
					field = this.tbUFakt;
					label = this.lbUFakt;
					break;
				}
				case "Festmeter":
				{
					field = this.tbFM;
					label = this.lbFM;
					field.Enabled = false;
					break;
				}
				case "dDM":
				{
					field = this.tbDDM;
					label = this.lbDDM;
					field.Enabled = false;
					break;
				}
				case "dFM":
				{
					field = this.tbDFM;
					label = this.lbDFM;
					field.Enabled = false;
					break;
				}
				case "Stück":
				{
					field = this.tbSTUECK;
					label = this.lbSTUECK;
					field.Enabled = false;
					break;
				}
			}
		}
	}
}
