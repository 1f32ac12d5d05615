/*
 * Loads favourite lists for four screens (iType 1 to 4) from the "Favoriten" part of the XML
 * configuration into shared Globals arrays and writes them onto the matching favourite keys of an
 * on-screen keyboard. Paired on/off buttons are switched by flipping the sign of each key's Top
 * while keeping its magnitude. The part also checks typed date and coordinate strings, and
 * replaces built-in texts with texts from the configuration. All state goes through Globals (the
 * XML document, the configuration node and the arrays) and through the keyboard key objects, which
 * are redrawn with Refresh after each change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using Sense;

namespace Rundholz
{
    public partial class App : ClassDbAppBase
    {
        /// <summary>
        /// Runs three passes in the same order: Holzart into tcHA_Haupt, Holzsorte into tcHS_Haupt,
        /// then Gueteklasse into tcGKL_Haupt. Each pass picks the child of "Favoriten" named by
        /// iType's prefix (Rund_, Schicht_, Mantel_, Hoehe_) and the list's suffix (HA, HS, Gkl).
        /// The keyboard and form used at the end are chosen from iType through Globals.theApp, not
        /// from the parameters. With an iType outside 1 to 4, every array is filled from the
        /// defaults and no keyboard is touched.
        /// </summary>
        public void FillFav(int iType, ClassKeyboard keyboard, FormDb form)
        {
            // Holds the favourite node of the current pass; it is reset to null before each later
            // pass, so after a pass it tells whether that list was configured.
            XmlNode node = null;

            // Later lookups call SelectSingleNode("Favoriten") and then SelectSingleNode on the
            // result, so the element must exist first. Creating it here changes only the in-memory
            // document; it is saved only if a padding step below calls SaveXml.
            if (Globals.node_konfig.SelectSingleNode("Favoriten") == null)
            {
                XmlElement favoriten = Globals.doc.CreateElement("Favoriten");
                Globals.node_konfig.AppendChild(favoriten);
            }

            // A favourite node missing from the configuration is not created; only an existing
            // node is used or padded.
            if (iType == 1)
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HA") != null)
                {
                    node = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HA");
                    // The node is padded with empty "Holzart" elements until it holds at least as
                    // many entries as tcHA_Haupt. This lets the copy loop below index every slot.
                    // For example, 3 stored entries and an array of 8 give 5 empty elements
                    // appended. Extra stored entries beyond the array length are kept but ignored.
                    if (node.SelectNodes("Holzart").Count < Globals.tcHA_Haupt.Length)
                    {
                        while (node.SelectNodes("Holzart").Count < Globals.tcHA_Haupt.Length)
                        {
                            XmlElement favoriten = Globals.doc.CreateElement("Holzart");
                            node.AppendChild(favoriten);
                        }
                        // The file is written only when elements were added, so a node that is
                        // already large enough causes no save.
                        Globals.SaveXml();
                    }
                }

            if (iType == 2)
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HA") != null)
                {
                    node = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HA");
                    if (node.SelectNodes("Holzart").Count < Globals.tcHA_Haupt.Length)
                    {
                        while (node.SelectNodes("Holzart").Count < Globals.tcHA_Haupt.Length)
                        {
                            XmlElement favoriten = Globals.doc.CreateElement("Holzart");
                            node.AppendChild(favoriten);
                        }
                        Globals.SaveXml();
                    }
                }

            if (iType == 3)
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HA") != null)
                {
                    node = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HA");
                    if (node.SelectNodes("Holzart").Count < Globals.tcHA_Haupt.Length)
                    {
                        while (node.SelectNodes("Holzart").Count < Globals.tcHA_Haupt.Length)
                        {
                            XmlElement favoriten = Globals.doc.CreateElement("Holzart");
                            node.AppendChild(favoriten);
                        }
                        Globals.SaveXml();
                    }
                }
            if (iType == 4)
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HA") != null)
                {
                    node = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HA");
                    if (node.SelectNodes("Holzart").Count < Globals.tcHA_Haupt.Length)
                    {
                        while (node.SelectNodes("Holzart").Count < Globals.tcHA_Haupt.Length)
                        {
                            XmlElement favoriten = Globals.doc.CreateElement("Holzart");
                            node.AppendChild(favoriten);
                        }
                        Globals.SaveXml();
                    }
                }

            // node is non-null only when the favourite node for this iType exists; otherwise the
            // defaults from tcHA are copied; slots beyond the configured species stay empty.
            if (node != null)
            {
                // Padding above guarantees an entry for every index; padded entries give empty
                // strings.
                for (int i = 0; i < Globals.tcHA_Haupt.Length; i++)
                    Globals.tcHA_Haupt[i] = node.SelectNodes("Holzart")[i].InnerText;
            }
            else
            {
                for (int i = 0; i < Globals.tcHA_Haupt.Length; i++)
                    Globals.tcHA_Haupt[i] = i < Globals.tcHA.Length ? Globals.tcHA[i] : "";
            }

            // Reset so the Holzsorte pass can tell whether its own node exists.
            node = null;

            if (iType == 1)
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HS") != null)
                {
                    node = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HS");
                    if (node.SelectNodes("Holzsorte").Count < Globals.tcHS_Haupt.Length)
                    {
                        while (node.SelectNodes("Holzsorte").Count < Globals.tcHS_Haupt.Length)
                        {
                            XmlElement favoriten = Globals.doc.CreateElement("Holzsorte");
                            node.AppendChild(favoriten);
                        }
                        Globals.SaveXml();
                    }
                }

            if (iType == 2)
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HS") != null)
                {
                    node = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HS");
                    if (node.SelectNodes("Holzsorte").Count < Globals.tcHS_Haupt.Length)
                    {
                        while (node.SelectNodes("Holzsorte").Count < Globals.tcHS_Haupt.Length)
                        {
                            XmlElement favoriten = Globals.doc.CreateElement("Holzsorte");
                            node.AppendChild(favoriten);
                        }
                        Globals.SaveXml();
                    }
                }

            if (iType == 3)
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HS") != null)
                {
                    node = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_HS");
                    if (node.SelectNodes("Holzsorte").Count < Globals.tcHS_Haupt.Length)
                    {
                        while (node.SelectNodes("Holzsorte").Count < Globals.tcHS_Haupt.Length)
                        {
                            XmlElement favoriten = Globals.doc.CreateElement("Holzsorte");
                            node.AppendChild(favoriten);
                        }
                        Globals.SaveXml();
                    }
                }
            if (iType == 4)
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HS") != null)
                {
                    node = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_HS");
                    if (node.SelectNodes("Holzsorte").Count < Globals.tcHS_Haupt.Length)
                    {
                        while (node.SelectNodes("Holzsorte").Count < Globals.tcHS_Haupt.Length)
                        {
                            XmlElement favoriten = Globals.doc.CreateElement("Holzsorte");
                            node.AppendChild(favoriten);
                        }
                        Globals.SaveXml();
                    }
                }

            if (node != null)
            {
                for (int i = 0; i < Globals.tcHS_Haupt.Length; i++)
                    Globals.tcHS_Haupt[i] = node.SelectNodes("Holzsorte")[i].InnerText;
            }
            else
            {
                // Default species sorts come from tcHS_KB, indexed by the same positions as
                // tcHS_Haupt.
                for (int i = 0; i < Globals.tcHS_Haupt.Length; i++)
                    Globals.tcHS_Haupt[i] = Globals.tcHS_KB[i];
            }

            // Reset before the Gueteklasse pass; after this pass node reflects only the Gkl node,
            // and that is what the keyboard step below tests.
            node = null;

            if (iType == 1)
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_Gkl") != null)
                {
                    node = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_Gkl");
                    if (node.SelectNodes("Gueteklasse").Count < Globals.tcGKL_Haupt.Length)
                    {
                        while (node.SelectNodes("Gueteklasse").Count < Globals.tcGKL_Haupt.Length)
                        {
                            XmlElement favoriten = Globals.doc.CreateElement("Gueteklasse");
                            node.AppendChild(favoriten);
                        }
                        Globals.SaveXml();
                    }
                }

            if (iType == 2)
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_Gkl") != null)
                {
                    node = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_Gkl");
                    if (node.SelectNodes("Gueteklasse").Count < Globals.tcGKL_Haupt.Length)
                    {
                        while (node.SelectNodes("Gueteklasse").Count < Globals.tcGKL_Haupt.Length)
                        {
                            XmlElement favoriten = Globals.doc.CreateElement("Gueteklasse");
                            node.AppendChild(favoriten);
                        }
                        Globals.SaveXml();
                    }
                }

            if (iType == 3)
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_Gkl") != null)
                {
                    node = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Mantel_Gkl");
                    if (node.SelectNodes("Gueteklasse").Count < Globals.tcGKL_Haupt.Length)
                    {
                        while (node.SelectNodes("Gueteklasse").Count < Globals.tcGKL_Haupt.Length)
                        {
                            XmlElement favoriten = Globals.doc.CreateElement("Gueteklasse");
                            node.AppendChild(favoriten);
                        }
                        Globals.SaveXml();
                    }
                }
            if (iType == 4)
                if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_Gkl") != null)
                {
                    node = Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Hoehe_Gkl");
                    if (node.SelectNodes("Gueteklasse").Count < Globals.tcGKL_Haupt.Length)
                    {
                        while (node.SelectNodes("Gueteklasse").Count < Globals.tcGKL_Haupt.Length)
                        {
                            XmlElement favoriten = Globals.doc.CreateElement("Gueteklasse");
                            node.AppendChild(favoriten);
                        }
                        Globals.SaveXml();
                    }
                }

            if (node != null)
            {
                for (int i = 0; i < Globals.tcGKL_Haupt.Length; i++)
                    Globals.tcGKL_Haupt[i] = node.SelectNodes("Gueteklasse")[i].InnerText;
            }
            else
            {
                // Only indices that exist in tcGKL_KB are overwritten; any further slots of
                // tcGKL_Haupt keep whatever they held before.
                for (int i = 0; i < Globals.tcGKL_Haupt.Length; i++)
                {
                    if (i < Globals.tcGKL_KB.Length)
                        Globals.tcGKL_Haupt[i] = Globals.tcGKL_KB[i];
                }
            }

            // Each branch fills the three favourite key groups of that screen's keyboard.
            // Keyboards 1 and 2 share formHolz, while 3 and 4 use their own forms.
            if (iType == 1)
            {
                FillHauptKb("tbHA_Fav", Globals.tcHA_Haupt, Globals.theApp.keyboards.keyb_rundfav, Globals.theApp.formHolz);
                FillHauptKb("tbHS_Fav", Globals.tcHS_Haupt, Globals.theApp.keyboards.keyb_rundfav, Globals.theApp.formHolz);

                // When the quality-class favourites are configured, the keys show tcGKL_Haupt;
                // otherwise they show tcGKL_x rather than the defaults just copied into
                // tcGKL_Haupt.
                if (node != null)
                    FillHauptKb("tbGKL_Fav", Globals.tcGKL_Haupt, Globals.theApp.keyboards.keyb_rundfav, Globals.theApp.formHolz);
                else
                    FillHauptKb("tbGKL_Fav", Globals.tcGKL_x, Globals.theApp.keyboards.keyb_rundfav, Globals.theApp.formHolz);
            }

            if (iType == 2)
            {
                FillHauptKb("tbHA_Fav", Globals.tcHA_Haupt, Globals.theApp.keyboards.keyb_schichtfav, Globals.theApp.formHolz);
                FillHauptKb("tbHS_Fav", Globals.tcHS_Haupt, Globals.theApp.keyboards.keyb_schichtfav, Globals.theApp.formHolz);

                if (node != null)
                    FillHauptKb("tbGKL_Fav", Globals.tcGKL_Haupt, Globals.theApp.keyboards.keyb_schichtfav, Globals.theApp.formHolz);
                else
                    FillHauptKb("tbGKL_Fav", Globals.tcGKL_x, Globals.theApp.keyboards.keyb_schichtfav, Globals.theApp.formHolz);
            }

            if (iType == 3)
            {
                FillHauptKb("tbHA_Fav", Globals.tcHA_Haupt, Globals.theApp.keyboards.keyb_mantelfav, Globals.theApp.formMantel);
                FillHauptKb("tbHS_Fav", Globals.tcHS_Haupt, Globals.theApp.keyboards.keyb_mantelfav, Globals.theApp.formMantel);

                if (node != null)
                    FillHauptKb("tbGKL_Fav", Globals.tcGKL_Haupt, Globals.theApp.keyboards.keyb_mantelfav, Globals.theApp.formMantel);
                else
                    FillHauptKb("tbGKL_Fav", Globals.tcGKL_x, Globals.theApp.keyboards.keyb_mantelfav, Globals.theApp.formMantel);
            }

            if (iType == 4)
            {
                FillHauptKb("tbHA_Fav", Globals.tcHA_Haupt, Globals.theApp.keyboards.keyb_hoeheberfav, Globals.theApp.formHoeheBer);
                FillHauptKb("tbHS_Fav", Globals.tcHS_Haupt, Globals.theApp.keyboards.keyb_hoeheberfav, Globals.theApp.formHoeheBer);

                if (node != null)
                    FillHauptKb("tbGKL_Fav", Globals.tcGKL_Haupt, Globals.theApp.keyboards.keyb_hoeheberfav, Globals.theApp.formHoeheBer);
                else
                    FillHauptKb("tbGKL_Fav", Globals.tcGKL_x, Globals.theApp.keyboards.keyb_hoeheberfav, Globals.theApp.formHoeheBer);
            }

        }

        /// <summary>
        /// Writes array entries, in order, into the Text1 of every key whose Control equals the
        /// given name, skipping entries whose text is "0". For example, {"0","A","0","B"} spread
        /// over three matching keys gives "A", "B" and then null. Empty strings from padded
        /// favourites are not "0", so they are placed as blank labels. A null array clears every
        /// matching key.
        /// </summary>
        public void FillHauptKb(string control, Array array, ClassKeyboard keyboard, FormDb form)
        {
            int pos = 0;

            // Keys are visited in array order, so the key order in the keyboard decides which
            // entry lands on which key.
            for (int i = 0; i < keyboard.keys.Length; i++)
            {
                if (keyboard.keys[i].Control == control)
                {
					// pos is shared across all matching keys, so each non-"0" entry is used once.
					while (array != null && array.Length > pos && array.GetValue(pos).ToString() == "0")
						pos++;
					// Once the array runs out, remaining matching keys get a null Text1, which
					// clears labels left from a previous fill.
					if (array != null && array.Length > pos && array.GetValue(pos).ToString() != "0")
						keyboard.keys[i].Text1 = array.GetValue(pos++).ToString();
					else
						keyboard.keys[i].Text1 = null;
					// Each changed key is redrawn at once. The cast requires the passed form to be
					// a FormKeyb.
					keyboard.Refresh(i, (FormKeyb)form);
                }
            }
        }

        /// <summary>
        /// Switches between the "btVorbelegRund" and "btVorbelegSchicht" buttons, but only when
        /// both sit at the same spot. With iType 2 the Rund button gets a positive Top and the
        /// Schicht button a negative one; any other iType reverses this.
        /// </summary>
        public void FillVorbelRundSchicht(ClassKeyboard keyboard, FormDb form, int iType)
		{
			int RundPosLeft = 0;
			int RundPosTop = 0;
			int SchichtPosLeft = 0;
			int SchichtPosTop = 0;
			// Positions are compared with Top taken as an absolute value, because the sign is the
			// on/off state and not part of the place. If a name occurs more than once, the last
			// key wins.
			for (int i = 0; i < keyboard.keys.Length; i++)
			{
				if (keyboard.keys[i].Control == "btVorbelegRund")
				{
					RundPosLeft = keyboard.keys[i].Left;
					RundPosTop = Math.Abs(keyboard.keys[i].Top);
				}
				if (keyboard.keys[i].Control == "btVorbelegSchicht")
				{
					SchichtPosLeft = keyboard.keys[i].Left;
					SchichtPosTop = Math.Abs(keyboard.keys[i].Top);
				}
			}

			// When both buttons are missing, both positions stay 0 and compare equal, but the loop
			// below then finds nothing to change.
			if (RundPosLeft == SchichtPosLeft && RundPosTop == SchichtPosTop)
			{
				for (int i = 0; i < keyboard.keys.Length; i++)
				{
					if (keyboard.keys[i].Control == "btVorbelegSchicht")
					{
						// Math.Abs before negating keeps the magnitude, so repeated calls never
						// drift the position and only the sign changes.
						if (iType == 2)
							keyboard.keys[i].Top = -1 * Math.Abs(keyboard.keys[i].Top);
						else
							keyboard.keys[i].Top = Math.Abs(keyboard.keys[i].Top);

						keyboard.Refresh(i, (FormKeyb)form);
					}
					if (keyboard.keys[i].Control == "btVorbelegRund")
					{
						if (iType == 2)
							keyboard.keys[i].Top = Math.Abs(keyboard.keys[i].Top);
						else
							keyboard.keys[i].Top = -1 * Math.Abs(keyboard.keys[i].Top);

						keyboard.Refresh(i, (FormKeyb)form);
					}

				}
			}
		}

        /// <summary>
        /// Sets the btAutoEin/btAutoAus pair from the "AUTO_VB" value in dsKopfdaten. A value of 0
        /// gives btAutoEin a negative Top and btAutoAus a positive one; any other value gives the
        /// opposite.
        /// </summary>
        public void FillAutoVb(ClassKeyboard keyboard, FormDb form)
        {
            for (int i = 0; i < keyboard.keys.Length; i++)
            {
                if (keyboard.keys[i].Control == "btAutoEin")
                {
                    // The value is loaded again for each matching key instead of once before the
                    // loop.
                    if (ConvertToInt(dsKopfdaten.Load("AUTO_VB").lVal) == 0)
                        keyboard.keys[i].Top = -1 * Math.Abs(keyboard.keys[i].Top);
                    else
                        keyboard.keys[i].Top = Math.Abs(keyboard.keys[i].Top);

                    keyboard.Refresh(i, (FormKeyb)form);
                }
                if (keyboard.keys[i].Control == "btAutoAus")
                {
                    if (ConvertToInt(dsKopfdaten.Load("AUTO_VB").lVal) == 0)
                        keyboard.keys[i].Top = Math.Abs(keyboard.keys[i].Top);
                    else
                        keyboard.keys[i].Top = -1 * Math.Abs(keyboard.keys[i].Top);

                    keyboard.Refresh(i, (FormKeyb)form);
                }
            }
        }

        /// <summary>
        /// Same sign pattern as the other pairs, driven by "HNR_ON". Here a value of 0 makes
        /// btHnrAus negative and btHnrEin positive, which is the reverse of the Ein/Aus assignment
        /// in FillAutoVb.
        /// </summary>
        public void FillHnrEinAus(ClassKeyboard keyboard, FormDb form)
        {
            for (int i = 0; i < keyboard.keys.Length; i++)
            {
                if (keyboard.keys[i].Control == "btHnrAus")
                {
                    if (ConvertToInt(dsKopfdaten.Load("HNR_ON").lVal) == 0)
                        keyboard.keys[i].Top = -1 * Math.Abs(keyboard.keys[i].Top);
                    else
                        keyboard.keys[i].Top = Math.Abs(keyboard.keys[i].Top);

                    keyboard.Refresh(i, (FormKeyb)form);
                }
                if (keyboard.keys[i].Control == "btHnrEin")
                {
                    if (ConvertToInt(dsKopfdaten.Load("HNR_ON").lVal) == 0)
                        keyboard.keys[i].Top = Math.Abs(keyboard.keys[i].Top);
                    else
                        keyboard.keys[i].Top = -1 * Math.Abs(keyboard.keys[i].Top);

                    keyboard.Refresh(i, (FormKeyb)form);
                }
            }
        }

        /// <summary>
        /// Works like FillAutoVb, but reads "KLUPPE" through ReadKonfig instead of from
        /// dsKopfdaten. A value of 0 makes btKluppeEin negative and btKluppeAus positive.
        /// </summary>
        public void FillKluppeEinAus(ClassKeyboard keyboard, FormDb form)
        {
            for (int i = 0; i < keyboard.keys.Length; i++)
            {
                if (keyboard.keys[i].Control == "btKluppeEin")
                {
                    if (ConvertToInt(ReadKonfig("KLUPPE")) == 0)
                        keyboard.keys[i].Top = -1 * Math.Abs(keyboard.keys[i].Top);
                    else
                        keyboard.keys[i].Top = Math.Abs(keyboard.keys[i].Top);

                    keyboard.Refresh(i, (FormKeyb)form);
                }
                if (keyboard.keys[i].Control == "btKluppeAus")
                {
                    if (ConvertToInt(ReadKonfig("KLUPPE")) == 0)
                        keyboard.keys[i].Top = Math.Abs(keyboard.keys[i].Top);
                    else
                        keyboard.keys[i].Top = -1 * Math.Abs(keyboard.keys[i].Top);

                    keyboard.Refresh(i, (FormKeyb)form);
                }
            }
        }

        /// <summary>
        /// Checks a day.month[.year] entry and, on success, rewrites the ref string as dd.MM.yyyy.
        /// For example, "5.3" becomes "05.03.&lt;current year&gt;" and "5.3.24" becomes
        /// "05.03.2024". The string is consumed from the front as it is parsed, so on a false
        /// result the caller's string may already be shortened.
        /// </summary>
        public bool CheckDatum(ref string strDatum)
        {
            try
            {
                // Input without any dot, such as "5", is rejected and returned unchanged.
                if (strDatum.IndexOf('.') > -1)
                {
                    int tag = ConvertToInt(strDatum.Substring(0, strDatum.IndexOf('.')));
                    if (tag > 0 && tag <= 31)
                    {
                        strDatum = strDatum.Remove(0, strDatum.IndexOf('.') + 1);
                        // After the day is removed, a remainder with no dot has only a month, so
                        // the current year is added to let the same month parsing below run.
                        if (strDatum.IndexOf('.') == -1)
                        {
                            strDatum = strDatum + '.' + DateTime.Now.Year.ToString();
                        }

                        if (strDatum.IndexOf('.') > -1)
                        {
                            int monat = ConvertToInt(strDatum.Substring(0, strDatum.IndexOf('.')));
                            if (monat > 0 && monat <= 12)
                            {
                                strDatum = strDatum.Remove(0, strDatum.IndexOf('.') + 1);

                                // A trailing dot with nothing after it, as in "5.3.", also falls
                                // back to the current year.
                                if (strDatum == "")
                                    strDatum = DateTime.Now.Year.ToString();

                                int jahr = ConvertToInt(strDatum);
                                // Values below 100 count as two-digit years, so "24" becomes 2024.
                                // A bare "0" or an unreadable year also ends up at 2000 or above
                                // and is then checked against the limit below.
                                if (jahr < 100)
                                    jahr = jahr + 2000;
                                // Years before 2012 fail. For example, "11" becomes 2011 and is
                                // rejected.
                                if (jahr >= 2012)
                                {
                                    // The field widths and zero formats pad day and month to two
                                    // digits and the year to four.
                                    strDatum = string.Format("{0,2:00}.{1,2:00}.{2,4:0000}", tag, monat, jahr);
                                    // Day and month were checked only against 31 and 12. Parsing
                                    // in German culture rejects impossible dates such as 31.02,
                                    // and the exception sends control to the catch, which returns
                                    // false.
                                    DateTime.Parse(strDatum, new System.Globalization.CultureInfo("de-DE", false));
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception, including one thrown for a null string, turns into false instead
                // of being passed to the caller.
                return false;
            }

            return false;
        }


        /// <summary>
        /// Wraps CheckKoordinateNoMessage and shows a format message that matches the current
        /// coordinate mode. Every mode other than 1 gets the seven-digit message.
        /// </summary>
        public bool CheckKoordinate(string strKoordinate)
        {
            if (!CheckKoordinateNoMessage(strKoordinate))
            {
                if (Globals.theApp.iKoordinaten == 1)
                    ShowMessageOk(GetKonfigString("Allgemein", "Falsches Format, es muss 'xx xx xx.xx' sein!"));
                else
                    ShowMessageOk(GetKonfigString("Allgemein", "Falsches Format, es muss 'xxxxxxx' sein!"));
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Shows the 'xx.xxxxxx' message when CheckKoordinateNoMessage_DG fails; it has the same
        /// index limits as that method.
        /// </summary>
        public bool CheckKoordinate_DG(string strKoordinate)
        {
            if (!CheckKoordinateNoMessage_DG(strKoordinate))
            {
                ShowMessageOk(GetKonfigString("Allgemein", "Falsches Format, es muss 'xx.xxxxxx' sein!"));
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Shows the seven-digit message when CheckKoordinateNoMessage_CH fails.
        /// </summary>
        public bool CheckKoordinate_CH(string strKoordinate)
        {
            if (!CheckKoordinateNoMessage_CH(strKoordinate))
            {
                ShowMessageOk(GetKonfigString("Allgemein", "Falsches Format, es muss 'xxxxxxx' sein!"));
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Mode 1 expects "dd dd dd.dd", for example "12 34 56.78". Mode 2 expects exactly seven
        /// digits after trimming. For any other iKoordinaten value, no check is made and the result
        /// is true.
        /// </summary>
        public bool CheckKoordinateNoMessage(string strKoordinate)
        {
            if (Globals.theApp.iKoordinaten == 1)
            {
                // Only the first eleven characters are checked, so trailing characters pass; a
                // shorter string returns false.
                if (!(strKoordinate.Length >= 11 &&
                        strKoordinate[0] >= '0' && strKoordinate[0] <= '9' &&
                        strKoordinate[1] >= '0' && strKoordinate[1] <= '9' &&
                        strKoordinate[2] == ' ' &&
                        strKoordinate[3] >= '0' && strKoordinate[3] <= '9' &&
                        strKoordinate[4] >= '0' && strKoordinate[4] <= '9' &&
                        strKoordinate[5] == ' ' &&
                        strKoordinate[6] >= '0' && strKoordinate[6] <= '9' &&
                        strKoordinate[7] >= '0' && strKoordinate[7] <= '9' &&
                        strKoordinate[8] == '.' &&
                        strKoordinate[9] >= '0' && strKoordinate[9] <= '9' &&
                        strKoordinate[10] >= '0' && strKoordinate[10] <= '9'))
                {
                    return false;
                }
            }

            // The Trim applies only to the local copy; the caller's string is not changed.
            if (Globals.theApp.iKoordinaten == 2)
            {
                strKoordinate = strKoordinate.Trim();
                if (!(strKoordinate.Length == 7 &&
                    strKoordinate[0] >= '0' && strKoordinate[0] <= '9' &&
                        strKoordinate[1] >= '0' && strKoordinate[1] <= '9' &&
                        strKoordinate[2] >= '0' && strKoordinate[2] <= '9' &&
                        strKoordinate[3] >= '0' && strKoordinate[3] <= '9' &&
                        strKoordinate[4] >= '0' && strKoordinate[4] <= '9' &&
                        strKoordinate[5] >= '0' && strKoordinate[5] <= '9' &&
                        strKoordinate[6] >= '0' && strKoordinate[6] <= '9'))
                {
                    return false;
                }
            }
            // Reached when the active mode's pattern matched or when no mode pattern applies.
            return true;
        }

        /// <summary>
        /// Expects two digits, a dot and six digits, such as "47.123456". Characters after the
        /// ninth are not checked. The indices are read without a length check, so a string shorter
        /// than nine characters throws IndexOutOfRangeException instead of returning false.
        /// </summary>
        public bool CheckKoordinateNoMessage_DG(string strKoordinate)
        {
            if (!(strKoordinate[0] >= '0' && strKoordinate[0] <= '9' &&
                    strKoordinate[1] >= '0' && strKoordinate[1] <= '9' &&
                    strKoordinate[2] == '.' &&
                    strKoordinate[3] >= '0' && strKoordinate[3] <= '9' &&
                    strKoordinate[4] >= '0' && strKoordinate[4] <= '9' &&
                    strKoordinate[5] >= '0' && strKoordinate[5] <= '9' &&
                    strKoordinate[6] >= '0' && strKoordinate[6] <= '9' &&
                    strKoordinate[7] >= '0' && strKoordinate[7] <= '9' &&
                    strKoordinate[8] >= '0' && strKoordinate[8] <= '9'))
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Expects seven leading digits. Longer strings pass when their first seven characters are
        /// digits, and a string shorter than seven characters throws IndexOutOfRangeException.
        /// </summary>
        public bool CheckKoordinateNoMessage_CH(string strKoordinate)
        {
            if (!(strKoordinate[0] >= '0' && strKoordinate[0] <= '9' &&
                    strKoordinate[1] >= '0' && strKoordinate[1] <= '9' &&
                    strKoordinate[2] >= '0' && strKoordinate[2] <= '9' &&
                    strKoordinate[3] >= '0' && strKoordinate[3] <= '9' &&
                    strKoordinate[4] >= '0' && strKoordinate[4] <= '9' &&
                    strKoordinate[5] >= '0' && strKoordinate[5] <= '9' &&
                    strKoordinate[6] >= '0' && strKoordinate[6] <= '9'))
            {
                return false;
            }
            else
                return true;
        }


        /// <summary>
        /// Returns strText unless the configuration's "Texte" section holds a replacement. The text
        /// is first swapped by a per-form entry, then Variablen substitutions are applied to the
        /// result. With no configuration node or no "Texte" node, the input comes back unchanged.
        /// </summary>
        public override string GetKonfigString(string strForm, string strText)
        {
            string strAntwort = strText;
            if (Globals.node_konfig != null)
            {
                XmlNode node = Globals.node_konfig.SelectSingleNode("Texte");
                if (node != null)
                {

                    // A null strForm skips the per-form lookup, but the Variablen step still runs.
                    if (strForm != null)
                    {
                        if (node.SelectSingleNode(strForm) != null)
                        {
                            XmlNodeList nodelist = node.SelectSingleNode(strForm).SelectNodes("Text");
                            // The loop does not stop at the first match, so when several "Text"
                            // entries have the same "Standard", the last one's "Neu" wins. A
                            // matching entry with no "Neu" child leads to a
                            // NullReferenceException.
                            for (int i = 0; i < nodelist.Count; i++)
                            {
                                if (nodelist[i].SelectSingleNode("Standard") != null)
                                    if (nodelist[i].SelectSingleNode("Standard").InnerText == strText)
                                        strAntwort = nodelist[i].SelectSingleNode("Neu").InnerText;
                            }
                        }
                    }

                    // Variablen replace substrings, not whole texts, and apply to per-form results
                    // too. For example, an entry with Standard "A" and Neu "C" turns "A B" into "C
                    // B".
                    if (node.SelectSingleNode("Variablen") != null)
                    {
                        XmlNodeList nodelist = node.SelectSingleNode("Variablen").SelectNodes("Text");
                        for (int i = 0; i < nodelist.Count; i++)
                        {
                            // Entries are applied in document order and each replaces all
                            // occurrences. A later entry can therefore act on text that an earlier
                            // replacement put in.
                            if (nodelist[i].SelectSingleNode("Standard") != null)
                                if (strAntwort.Contains(nodelist[i].SelectSingleNode("Standard").InnerText))
                                    strAntwort = strAntwort.Replace(nodelist[i].SelectSingleNode("Standard").InnerText, nodelist[i].SelectSingleNode("Neu").InnerText);
                        }
                    }
                }
            }

            // Falls back to the unchanged input text whenever no configuration entry applied.
            return strAntwort;
        }
    }
}
