/*
 * Copies the wood-measurement settings from the XML tree in Globals.node_konfig into static lookup
 * arrays on Globals and into option fields on the application object. InitKonfig reads fixed
 * element paths under Daten/Holzdaten, Daten/Einstellungen and Oberflaeche. It fills parallel
 * arrays that share one index per configured entry, and it turns text options such as Ja/Nein into
 * small integer codes. Some arrays are rebuilt to the configured count, while others keep their
 * existing length and get blank padding, so readers must use each array's own Length. Required
 * elements are dereferenced directly, so a missing one throws rather than returning false. Missing
 * photo settings are added to the document as elements.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml;


namespace Rundholz
{
    public partial class App : Sense.ClassDbAppBase
    {
        /// <summary>
        /// Reads every section in a fixed order and writes the results straight into shared state,
        /// not into a return value. The boolean is true whenever the method reaches its end. A
        /// required element that is absent raises an exception partway through, which leaves the
        /// earlier sections already updated and the later ones untouched.
        /// </summary>
        public bool InitKonfig()
        {
            // The check is on the final node list only. Daten, Holzdaten and Holzarten must all
            // exist, because each SelectSingleNode result is used without a test.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart") != null)
            {
                // The four wood-type arrays are recreated with exactly one slot per Holzart
                // element, so index h refers to the same entry in tcHA, tcHA_Rinde, tcHA_Gruppe
                // and tcHA_Tabnum.
                Globals.tcHA = new string[(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart").Count)];
                Globals.tcHA_Rinde = new string[(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart").Count)];
                Globals.tcHA_Gruppe = new char[(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart").Count)];
                Globals.tcHA_Tabnum = new byte[(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart").Count)];
                // The loop bound is the new array length, which equals the Holzart count, so every
                // slot is filled from its matching XML entry in document order.
                for (int h = 0; h < Globals.tcHA.Length; h++)
                {
                    if (h < Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart").Count)
                    {
                        Globals.tcHA[h] = (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart")[h].SelectSingleNode("Name").InnerText);
                        Globals.tcHA_Rinde[h] = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart")[h].SelectSingleNode("Rinde").InnerText;
                        // Only the first character of the Gruppe text is kept, so "Laub" and "L"
                        // both give 'L'. An empty Gruppe element has no index 0 and throws.
                        Globals.tcHA_Gruppe[h] = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart")[h].SelectSingleNode("Gruppe").InnerText[0];
                        // The table number is stored as a byte, so only values from 0 to 255 keep
                        // their meaning after the cast.
                        Globals.tcHA_Tabnum[h] = (byte)Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzarten").SelectNodes("Holzart")[h].SelectSingleNode("Tabelle").InnerText);
                        // The first twelve wood types are also copied into tcHA_Haupt. This method
                        // does not create tcHA_Haupt, so it must already exist with enough slots
                        // for them.
                        if (h < 12) Globals.tcHA_Haupt[h] = Globals.tcHA[h];
                    }
                    else
                    {
                        Globals.tcHA[h] = "";
                        Globals.tcHA_Rinde[h] = "";
                        Globals.tcHA_Gruppe[h] = ' ';
                        Globals.tcHA_Tabnum[h] = 0;
                        if (h < 12) Globals.tcHA_Haupt[h] = "";
                    }
                }
            }

            // Unlike the wood types, the sort arrays are not reallocated here. Their current
            // length decides how many slots are written, and configured sorts beyond that length
            // are ignored.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte") != null)
            {
                // Example: three Holzsorte entries with tcHS.Length of 10 fill slots 0 to 2 from
                // XML and clear slots 3 to 9 in the else branch.
                for (int h = 0; h < Globals.tcHS.Length; h++)
                {
                    if (h < Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte").Count)
                    {
                        Globals.tcHS[h] = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte")[h].SelectSingleNode("Name").InnerText;
                        // iHS_Type holds the basic kind: 1 for the round variants and 2 for the
                        // stacked (Schicht) variants. iHS_Gruppe holds the finer code: Rund 1,
                        // Schicht 2, Rund-H 4, Rund-HL 5, Rund-oG 6, Rund-IL 7, Schicht-FL 8.
                        // There is no default case, so an unknown Gruppe text leaves these three
                        // fields with whatever they held before.
                        switch (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte")[h].SelectSingleNode("Gruppe").InnerText)
                        {
                            case "Rund":
                                Globals.iHS_Type[h] = 1;
                                Globals.iHS_Gruppe[h] = 1;
                                Globals.tcHS_Einheit[h] = "";
                                break;
                            case "Rund-IL":
                                Globals.iHS_Type[h] = 1;
                                Globals.iHS_Gruppe[h] = 7;
                                Globals.tcHS_Einheit[h] = "";
                                break;
                            case "Schicht":
                                Globals.iHS_Type[h] = 2;
                                Globals.iHS_Gruppe[h] = 2;
                                // Only the stacked groups read an Einheit element, so it must
                                // exist for Schicht and Schicht-FL entries. Round groups store an
                                // empty unit.
                                Globals.tcHS_Einheit[h] = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte")[h].SelectSingleNode("Einheit").InnerText;
                                break;
                            case "Schicht-FL":
                                Globals.iHS_Type[h] = 2;
                                Globals.iHS_Gruppe[h] = 8;
                                Globals.tcHS_Einheit[h] = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte")[h].SelectSingleNode("Einheit").InnerText;
                                break;
                            case "Rund-H":
                                Globals.iHS_Type[h] = 1;
                                Globals.iHS_Gruppe[h] = 4;
                                Globals.tcHS_Einheit[h] = "";
                                break;
                            case "Rund-HL":
                                Globals.iHS_Type[h] = 1;
                                Globals.iHS_Gruppe[h] = 5;
                                Globals.tcHS_Einheit[h] = "";
                                break;
                            case "Rund-oG":
                                Globals.iHS_Type[h] = 1;
                                Globals.iHS_Gruppe[h] = 6;
                                Globals.tcHS_Einheit[h] = "";
                                break;
                        }
                        // StklVert defaults to "Ja" and is overwritten only when the element is
                        // present. This keeps older configuration files that lack the element
                        // working.
                        Globals.tcHS_StklVert[h] = "Ja";
                        if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte")[h].SelectSingleNode("StklVert") != null) Globals.tcHS_StklVert[h] = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte")[h].SelectSingleNode("StklVert").InnerText;
                    }
                    else
                    {
                        // Slots past the configured count are reset to empty text and zero codes.
                        // Type 0 then marks an unused sort slot for later readers.
                        Globals.tcHS[h] = "";
                        Globals.iHS_Type[h] = 0;
                        Globals.iHS_Gruppe[h] = 0;
                        Globals.tcHS_Einheit[h] = "";
                        Globals.tcHS_StklVert[h] = "";
                    }
                }
            }

            // The quality-class arrays are sized before the null check below, so the Gueteklassen
            // element must exist even though the list itself is tested afterwards.
            Globals.tcGKL = new string[Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Gueteklassen").SelectNodes("Gueteklasse").Count];
            Globals.tcGKL_KB = new string[Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Gueteklassen").SelectNodes("Gueteklasse").Count];

            Globals.iGKL_R = new int[Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Gueteklassen").SelectNodes("Gueteklasse").Count];
            Globals.iGKL_IL = new int[Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Gueteklassen").SelectNodes("Gueteklasse").Count];
            Globals.iGKL_S = new int[Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Gueteklassen").SelectNodes("Gueteklasse").Count];
            Globals.iGKL_LAS = new int[Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Gueteklassen").SelectNodes("Gueteklasse").Count];
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Gueteklassen").SelectNodes("Gueteklasse") != null)
            {

                for (int h = 0; h < Globals.tcGKL.Length; h++)
                {
                    if (h < Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Gueteklassen").SelectNodes("Gueteklasse").Count)
                    {
                        Globals.tcGKL[h] = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Gueteklassen").SelectNodes("Gueteklasse")[h].SelectSingleNode("Name").InnerText;
                        // Each usage flag becomes 1 only when the text is exactly "Ja", with
                        // matching case. Any other text gives 0. All four elements, Rund, RundIl,
                        // Schicht and SchichtFL, must be present in every Gueteklasse.
                        if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Gueteklassen").SelectNodes("Gueteklasse")[h].SelectSingleNode("Rund").InnerText == "Ja") Globals.iGKL_R[h] = 1; else Globals.iGKL_R[h] = 0;
                        if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Gueteklassen").SelectNodes("Gueteklasse")[h].SelectSingleNode("RundIl").InnerText == "Ja") Globals.iGKL_IL[h] = 1; else Globals.iGKL_IL[h] = 0;
                        if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Gueteklassen").SelectNodes("Gueteklasse")[h].SelectSingleNode("Schicht").InnerText == "Ja") Globals.iGKL_S[h] = 1; else Globals.iGKL_S[h] = 0;
                        if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Gueteklassen").SelectNodes("Gueteklasse")[h].SelectSingleNode("SchichtFL").InnerText == "Ja") Globals.iGKL_LAS[h] = 1; else Globals.iGKL_LAS[h] = 0;
                    }
                    else
                    {
                        Globals.tcGKL[h] = "";
                        Globals.iGKL_R[h] = 0;
                        Globals.iGKL_IL[h] = 0;
                        Globals.iGKL_S[h] = 0;
                        Globals.iGKL_LAS[h] = 0;

                    }
                }
            }

            // The diameter-class arrays are rebuilt on each call. Their length is the configured
            // count, or 30 when no Staerkeklasse entries exist.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse") != null)
            {
                Globals.tcSTKL = new string[Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse").Count];
                // With no configured classes, the 30 slots are all filled by the else branch with
                // empty names and zero ranges. Code that indexes tcSTKL therefore always finds at
                // least 30 slots in that case.
                if (Globals.tcSTKL.Length == 0) Globals.tcSTKL = new string[30];

                // All six diameter-class arrays share the tcSTKL length, so one index addresses
                // one class across them. tcSTKL_KB and tcSTKL_H are created here but not filled by
                // this method.
                Globals.bSTKL_Gruppe = new int[Globals.tcSTKL.Length];
                Globals.iSTKL_Von = new int[Globals.tcSTKL.Length];
                Globals.iSTKL_Bis = new int[Globals.tcSTKL.Length];
                Globals.iSTKL_Faktor = new int[Globals.tcSTKL.Length];
                Globals.tcSTKL_KB = new string[Globals.tcSTKL.Length];
                Globals.tcSTKL_H = new string[Globals.tcSTKL.Length];

                for (int h = 0; h < Globals.tcSTKL.Length; h++)
                {
                    if (h < Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse").Count)
                    {
                        Globals.tcSTKL[h] = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse")[h].SelectSingleNode("Name").InnerText;
                        // Gruppe "Rund" gives 1 and "Schicht" gives 2. Any other text leaves the
                        // freshly created array's default of 0.
                        if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse")[h].SelectSingleNode("Gruppe").InnerText == "Rund") Globals.bSTKL_Gruppe[h] = 1;
                        if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse")[h].SelectSingleNode("Gruppe").InnerText == "Schicht") Globals.bSTKL_Gruppe[h] = 2;
                        // DmVon and DmBis are converted as plain integers, with no separator
                        // stripping, unlike the length and height limits further down.
                        Globals.iSTKL_Von[h] = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse")[h].SelectSingleNode("DmVon").InnerText);
                        Globals.iSTKL_Bis[h] = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Staerkeklassen").SelectNodes("Staerkeklasse")[h].SelectSingleNode("DmBis").InnerText);
                        Globals.iSTKL_Faktor[h] = 0;
                    }
                    else
                    {
                        Globals.tcSTKL[h] = "";
                        Globals.bSTKL_Gruppe[h] = 0;
                        Globals.iSTKL_Von[h] = 0;
                        Globals.iSTKL_Bis[h] = 0;
                        Globals.iSTKL_Faktor[h] = 0;

                    }
                }
            }


            // As with the sorts, tcENTR keeps its existing length. Configured debarking entries
            // fill it from the start, and any remaining slots are padded.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Entrindungen").SelectNodes("Entrindung") != null)
            {
                for (int h = 0; h < Globals.tcENTR.Length; h++)
                {
                    if (h < Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Entrindungen").SelectNodes("Entrindung").Count)
                    {
                        Globals.tcENTR[h] = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Entrindungen").SelectNodes("Entrindung")[h].SelectSingleNode("Wert").InnerText;
                        Globals.tcENTR_Lang[h] = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Entrindungen").SelectNodes("Entrindung")[h].SelectSingleNode("Auswahl").InnerText;
                        // Berechnung "Ja" sets iENTR to 1 and anything else to 0. Wert holds the
                        // short code and Auswahl the text stored alongside it at the same index.
                        if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Entrindungen").SelectNodes("Entrindung")[h].SelectSingleNode("Berechnung").InnerText == "Ja") Globals.iENTR[h] = 1; else Globals.iENTR[h] = 0;
                        // A debarking entry is active unless an Aktiv element is present with
                        // exactly the text "False". Missing elements and any other text leave it
                        // active.
                        Globals.bENTRaktiv[h] = true;
                        if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Entrindungen").SelectNodes("Entrindung")[h].SelectSingleNode("Aktiv") != null)
                            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Entrindungen").SelectNodes("Entrindung")[h].SelectSingleNode("Aktiv").InnerText == "False") Globals.bENTRaktiv[h] = false;
                    }
                    else
                    {
                        // Padding slots have empty texts but are still marked active, so a reader
                        // that filters only on bENTRaktiv will still see them.
                        Globals.tcENTR_Lang[h] = "";
                        Globals.tcENTR[h] = "";
                        Globals.iENTR[h] = 0;
                        Globals.bENTRaktiv[h] = true;

                    }
                }
            }

            // Calamity codes follow the Wert/Auswahl pattern. The arrays are recreated to the
            // exact Eintrag count under Kalamitaeten/Kal, with short values in tcKal and texts in
            // tcKal_Lang at the same index.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Kalamitaeten").SelectSingleNode("Kal").SelectNodes("Eintrag") != null)
            {
                XmlNodeList x = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Kalamitaeten").SelectSingleNode("Kal").SelectNodes("Eintrag");
                Globals.tcKal = new string[x.Count];
                Globals.tcKal_Lang = new string[x.Count];

                for (int h = 0; h < Globals.tcKal.Length; h++)
                {

                    // Every Eintrag must contain both Wert and Auswahl. An entry without one of
                    // them throws before the remaining entries are read.
                    Globals.tcKal[h] = x[h].SelectSingleNode("Wert").InnerText;
                    Globals.tcKal_Lang[h] = x[h].SelectSingleNode("Auswahl").InnerText;
                }
            }

            // Usage types use the same Wert/Auswahl layout under Nutzungsarten/Nutz and are sized
            // exactly to their entry count.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Nutzungsarten").SelectSingleNode("Nutz").SelectNodes("Eintrag") != null)
            {
                XmlNodeList x = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Nutzungsarten").SelectSingleNode("Nutz").SelectNodes("Eintrag");
                Globals.tcNutz = new string[x.Count];
                Globals.tcNutz_Lang = new string[x.Count];

                for (int h = 0; h < Globals.tcNutz.Length; h++)
                {
                    Globals.tcNutz[h] = x[h].SelectSingleNode("Wert").InnerText;
                    Globals.tcNutz_Lang[h] = x[h].SelectSingleNode("Auswahl").InnerText;
                }
            }

            // The three free fields each have their own pair of arrays, sized to the entries under
            // FreieFelder/Frei1, Frei2 or Frei3. The Kalamitaeten, Nutzungsarten and FreieFelder
            // containers must all exist.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("FreieFelder").SelectSingleNode("Frei1").SelectNodes("Eintrag") != null)
            {
                XmlNodeList x = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("FreieFelder").SelectSingleNode("Frei1").SelectNodes("Eintrag");
                Globals.tcFrei1 = new string[x.Count];
                Globals.tcFrei1_Lang = new string[x.Count];

                for (int h = 0; h < Globals.tcFrei1.Length; h++)
                {
                    Globals.tcFrei1[h] = x[h].SelectSingleNode("Wert").InnerText;
                    Globals.tcFrei1_Lang[h] = x[h].SelectSingleNode("Auswahl").InnerText;
                }
            }

            // Same handling as Frei1, for the second free field.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("FreieFelder").SelectSingleNode("Frei2").SelectNodes("Eintrag") != null)
            {
                XmlNodeList x = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("FreieFelder").SelectSingleNode("Frei2").SelectNodes("Eintrag");
                Globals.tcFrei2 = new string[x.Count];
                Globals.tcFrei2_Lang = new string[x.Count];

                for (int h = 0; h < Globals.tcFrei2.Length; h++)
                {
                    Globals.tcFrei2[h] = x[h].SelectSingleNode("Wert").InnerText;
                    Globals.tcFrei2_Lang[h] = x[h].SelectSingleNode("Auswahl").InnerText;
                }
            }

            // Same handling as Frei1, for the third free field.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("FreieFelder").SelectSingleNode("Frei3").SelectNodes("Eintrag") != null)
            {
                XmlNodeList x = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("FreieFelder").SelectSingleNode("Frei3").SelectNodes("Eintrag");
                Globals.tcFrei3 = new string[x.Count];
                Globals.tcFrei3_Lang = new string[x.Count];

                for (int h = 0; h < Globals.tcFrei3.Length; h++)
                {
                    Globals.tcFrei3[h] = x[h].SelectSingleNode("Wert").InnerText;
                    Globals.tcFrei3_Lang[h] = x[h].SelectSingleNode("Auswahl").InnerText;
                }

            }

            // The Ja/Nein options share one three-way code: "Ja" gives 1, "Nein" gives 2, and any
            // other text gives 0. When the element is missing, the field keeps its previous value.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FrageBearbLos") != null)
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FrageBearbLos").InnerText == "Ja") Globals.theApp.iFrageLos = 1;
                else if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FrageBearbLos").InnerText == "Nein") Globals.theApp.iFrageLos = 2;
                else Globals.theApp.iFrageLos = 0;

            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FrageBearbPolter") != null)
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FrageBearbPolter").InnerText == "Ja") Globals.theApp.iFragePolter = 1;
                else if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FrageBearbPolter").InnerText == "Nein") Globals.theApp.iFragePolter = 2;
                else Globals.theApp.iFragePolter = 0;

            // Prüfung_HNr and Zehner are taken as integers through ConvertToInt. If an element is
            // missing, its field is left as it was.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Prüfung_HNr") != null) Globals.theApp.iDoppelteHnr = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Prüfung_HNr").InnerText);
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Zehner") != null) Globals.theApp.i10er = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Zehner").InnerText);

            // Coordinate format: "WGS" gives 1, "GK7" gives 2, and other text gives 0.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Koordinaten") != null)
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Koordinaten").InnerText == "WGS") Globals.theApp.iKoordinaten = 1;
                else if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Koordinaten").InnerText == "GK7") Globals.theApp.iKoordinaten = 2;
                else Globals.theApp.iKoordinaten = 0;

            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("KoordinatenLos") != null)
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("KoordinatenLos").InnerText == "Ja") Globals.theApp.iKoordinatenLos = 1;
                else if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("KoordinatenLos").InnerText == "Nein") Globals.theApp.iKoordinatenLos = 2;
                else Globals.theApp.iKoordinatenLos = 0;

            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("KoordinatenPolter") != null)
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("KoordinatenPolter").InnerText == "Ja") Globals.theApp.iKoordinatenPolter = 1;
                else if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("KoordinatenPolter").InnerText == "Nein") Globals.theApp.iKoordinatenPolter = 2;
                else Globals.theApp.iKoordinatenPolter = 0;

            // The diameter limits are plain integers, taken from the text as it stands.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("DmVon") != null) Globals.theApp.iDmVon = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("DmVon").InnerText);
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("DmBis") != null) Globals.theApp.iDmBis = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("DmBis").InnerText);

            // Commas and dots are removed before conversion, so the result depends on how many
            // decimals are written. "2,5" becomes 25, while "2,50" becomes 250. Both limits of a
            // pair must use the same number of decimals to compare correctly.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("LgVon") != null) Globals.theApp.iLgVon = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("LgVon").InnerText.Replace(",", "").Replace(".", ""));
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("LgBis") != null) Globals.theApp.iLgBis = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("LgBis").InnerText.Replace(",", "").Replace(".", ""));

            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("HoeheVon") != null) Globals.theApp.iHoeheVon = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("HoeheVon").InnerText.Replace(",", "").Replace(".", ""));
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("HoeheBis") != null) Globals.theApp.iHoeheBis = Globals.theApp.ConvertToInt(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("HoeheBis").InnerText.Replace(",", "").Replace(".", ""));

            // These two options can only move a field to 2 or 1. Any other text, or a missing
            // element, leaves the earlier value in place.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("SV_zuerst") != null) if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("SV_zuerst").InnerText == "Höhen") Globals.theApp.iSV_zuerst = 2;
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("SV_Stkl") != null) if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("SV_Stkl").InnerText == "1") Globals.theApp.iSV_stkl = 1;

            // The factor is multiplied by 100 and cast to int, which cuts off rather than rounds.
            // A text parsed as 0.855 gives 85, not 86.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Reduktionsfaktor") != null) Globals.theApp.iReduktionsfaktor = (int)(Globals.theApp.ConvertToDouble(Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Reduktionsfaktor").InnerText) * 100);

            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FrageLetztePosition") != null)
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FrageLetztePosition").InnerText == "Ja") Globals.theApp.iFragePosition = 1;
                else if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FrageLetztePosition").InnerText == "Nein") Globals.theApp.iFragePosition = 2;
                else Globals.theApp.iFragePosition = 0;

            // Sample-size check: "Fix" gives 1, "Frage" gives 2, and "Nein" gives 3. Other text
            // changes nothing, which can leave the value at 0 for the fallback below.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Prüfung_Stichprobenumfang") != null)
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Prüfung_Stichprobenumfang").InnerText == "Fix") Globals.theApp.iStichprobenumfang = 1;
                else if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Prüfung_Stichprobenumfang").InnerText == "Frage") Globals.theApp.iStichprobenumfang = 2;
                else if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Prüfung_Stichprobenumfang").InnerText == "Nein") Globals.theApp.iStichprobenumfang = 3;

            // The fallback must run after the parse above. A value still at 0 means unset, and it
            // becomes 2 (ask) when bBenutzerfuerung is true, otherwise 3.
            if (Globals.theApp.iStichprobenumfang == 0) if (bBenutzerfuerung) Globals.theApp.iStichprobenumfang = 2; else Globals.theApp.iStichprobenumfang = 3;

            // The keyboard setting is copied as raw text, without any check.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Tastatur") != null) Globals.theApp.strTastatur = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Tastatur").InnerText;
            // STORA is reset first so that only a current "1" enables it. A second call with a
            // changed configuration therefore does not keep an earlier true.
            Globals.theApp.STORA = false;
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Stora") != null) if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Stora").InnerText == "1") Globals.theApp.STORA = true;

            // Scanning options switch on with exactly "1". Nothing here sets them back to 0.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Polter_Scannen") != null) if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Polter_Scannen").InnerText == "1") Globals.theApp.iPolter_Scannen = 1;
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Listen_Scannen") != null) if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Listen_Scannen").InnerText == "1") Globals.theApp.iListen_Scannen = 1;

            // STORA selects the Czech versions of the four A/B front/back labels. Otherwise the
            // German texts are used, and the choice is made once here for all later readers of
            // these Globals.
            if (Globals.theApp.STORA)
            {
                Globals.Avorne = "A vpředu";
                Globals.Bvorne = "B vpředu";
                Globals.Ahinten = "A vzadu";
                Globals.Bhinten = "B vzadu";
            }
            else
            {
                Globals.Avorne = "A vorne";
                Globals.Bvorne = "B vorne";
                Globals.Ahinten = "A hinten";
                Globals.Bhinten = "B hinten";
            }



            // This option lives under Oberflaeche at the top of node_konfig, not under Daten. "1"
            // shows the close button, any other text hides it, and a missing element changes
            // nothing.
            if (Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Topleiste").SelectSingleNode("Anzeige_Schliessen") != null) if (Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Allgemein").SelectSingleNode("Topleiste").SelectSingleNode("Anzeige_Schliessen").InnerText == "1") Globals.theApp.bShowClose = true; else Globals.theApp.bShowClose = false;

            // Sounds and Datensicherung are read without a presence check, so both elements are
            // required. Only the exact texts "Ein" and "Ja" turn them on.
            this.Sounds = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Sounds").InnerText == "Ein";
            // GPS mode: "Ständig" gives 1, "Bedarf" gives 2, and "Aus" gives 3. Other text leaves
            // iGPS unchanged, but the GPS element itself must exist.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("GPS").InnerText == "Ständig") Globals.theApp.iGPS = 1;
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("GPS").InnerText == "Bedarf") Globals.theApp.iGPS = 2;
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("GPS").InnerText == "Aus") Globals.theApp.iGPS = 3;
            // KubaturListenauswahl and Ausdruck_anzeigen are optional. If they are present, they
            // become true only for "Ja".
            bAutoBackup = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Datensicherung").InnerText == "Ja";
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("KubaturListenauswahl") != null)
                bKubaturListenauswahl = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("KubaturListenauswahl").InnerText == "Ja";
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Ausdruck_anzeigen") != null)
                bAusdruckAnzeigen = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Ausdruck_anzeigen").InnerText == "Ja";

            // A resolution other than "maximal" is expected in the form width x height, and the x
            // may be upper or lower case.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Foto-Aufloesung") != null)
            {
                strFotoAufloesung = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Foto-Aufloesung").InnerText;
                if (strFotoAufloesung != "maximal")
                {
                    // Example: "1280x720" finds x at index 4, so the width is taken from "1280"
                    // and the height from the 3 characters after it, "720". Text without an x
                    // falls back to "maximal" and leaves the stored width and height unchanged.
                    int i = strFotoAufloesung.ToLower().IndexOf('x');
                    if (i > -1)
                    {

                        iFotoWidth = base.ConvertToInt(strFotoAufloesung.Substring(0, i));
                        iFotoHeight = base.ConvertToInt(strFotoAufloesung.Substring(i + 1, strFotoAufloesung.Length - i - 1));
                    }
                    else strFotoAufloesung = "maximal";
                }
            }
            else
            {
                // When the element is missing, it is created in Globals.doc and given the current
                // strFotoAufloesung. The settings node must belong to Globals.doc for AppendChild
                // to accept the element.
                XmlElement newElmt = Globals.doc.CreateElement("Foto-Aufloesung");
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").AppendChild(newElmt);

                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Foto-Aufloesung").InnerText = strFotoAufloesung;

            }

            // The frame rate is kept as text, without parsing.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Foto-Framerate") != null)
            {
                strFotoFramerate = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Foto-Framerate").InnerText;

            }
            else
            {
                // A missing Foto-Framerate element is added in the same way, carrying the current
                // strFotoFramerate value.
                XmlElement newElmt = Globals.doc.CreateElement("Foto-Framerate");
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").AppendChild(newElmt);

                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Foto-Framerate").InnerText = strFotoFramerate;

            }

            // "Los" only clears bPolterListe, and "System" only sets bPolterSystem. Neither option
            // resets the other flag, so their earlier values carry through.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Polterzuordnung") != null)
            {
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Polterzuordnung").InnerText == "Los") Globals.bPolterListe = false;
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Einstellungen").SelectSingleNode("Polterzuordnung").InnerText == "System") Globals.bPolterSystem = true;

            }

            // FragePolterNeu can only switch bFragePolterNeu on, with exactly "1". Other text
            // leaves it as it was.
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FragePolterNeu") != null)
            {
                if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("FragePolterNeu").InnerText=="1") Globals.bFragePolterNeu = true;

            }

            // Reaching this line means every required element was found. Missing ones would have
            // thrown earlier, so false is never returned.
            return true;



        }
    }
}
