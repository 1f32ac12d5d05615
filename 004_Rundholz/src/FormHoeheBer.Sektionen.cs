/*
 * Runs the deferred save step of this form's section screen once per start of timerSave, only
 * while the form is active, and then picks the next screen. When SEKTION is 1 it either switches
 * to FormFom for the current pile, or, if FM is positive, rebuilds the pile's ID_TYPE 3
 * diameter-class rows from circles stored in a per-pile XML file. When iSV_zuerst is 2 it writes
 * section lengths into the pile's rows and may route to formStklVerteilung. Otherwise it rebuilds
 * the ID_TYPE 1 section rows from the entered lengths. Heights, DU_STAT and UUID are carried over
 * from the old rows, which are parked as ID_TYPE 99 and deleted afterwards. The datasets are
 * shared through Globals.theApp, so each step depends on the filter and cursor left by the Reset
 * before it.
 */
using System;
using System.Windows.Forms;
using Sense;
using System.IO;

namespace Rundholz
{
    public partial class FormHoeheBer : Sense.FormDb
    {
        /// <summary>
        /// Single pass over this form's fields. It chooses between the SEKTION 1 path, the
        /// iSV_zuerst 2 path and the section-rebuild path, and always ends in a form switch unless
        /// a directory can't be created.
        /// </summary>
        private void timerSave_Tick(object sender, EventArgs e)
        {
            // Turning the timer off first limits each start of the timer to one pass, including
            // the early returns below.
            timerSave.Enabled = false;
            // If another form became active while the timer was pending, nothing is done, so the
            // shared datasets are not moved under that form.
            if (Globals.theApp.activeForm != this) return;
            Globals.WriteLog("timerSave SEKTION = " + Field("SEKTION").lVal);
            if (Field("SEKTION").lVal == 1) 
            {
                if (bFomPressed)
                {
                    Globals.WriteLog("timerSave SEKTION bFomPressed = true");
                    // The linear search leaves dsPolterdaten on the first record whose POLTER
                    // equals this form's POLTER. With no match the loop ends at Eof.
                    Globals.theApp.dsPolterdaten.MoveFirst();
                    while (!Globals.theApp.dsPolterdaten.Eof)
                    {
                        if (Field("POLTER").lVal == Globals.theApp.dsPolterdaten.Load("POLTER").lVal)
                        {
                            break;
                        }
                        Globals.theApp.dsPolterdaten.MoveNext();
                    }
                    try
                    {
                        // Builds fotopath plus LISTE of the header record with spaces removed.
                        // Directory.CreateDirectory does nothing when the directory already
                        // exists.
                        Directory.CreateDirectory(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
                    }
                    catch
                    {
                        // The 'xxx' placeholder in the configured message is replaced by the full
                        // path. Returning here leaves the timer off and the form active.
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!").Replace("xxx", Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue()));
                        return;
                    }
                    // Loads the matched pile record before FormFom is shown.
                    Globals.theApp.dsPolterdaten.Read();
                    Globals.theApp.SwitchToForm("FormFom");
                }
                else
                {
                    Globals.WriteLog("timerSave SEKTION bFomPressed = false");
                    // With FM zero or below, no class rows are rebuilt and control goes straight
                    // to FormSelStammzahl.
                    if (Globals.theApp.ConvertToInt(Field("FM").lVal) > 0)
                    {
                        // Both values are read once. AHL scales every circle area, and UFakt
                        // divides FM into RM when rows are written.
                        long? UFakt = Field("UFakt").lVal;
                        long? AHL = Field("AHL").lVal;

                        if (Globals.bPolterListe)
                        {
                            // Deletes the old ID_TYPE 3 rows of the pile record that dsPolterdaten
                            // is on, then filters to that same now-empty set. In pile-list mode
                            // rows match on POLTER alone.
                            Globals.theApp.dsSektionsdaten.ClearTable("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.dsPolterdaten.Load("POLTER").lVal.ToString());
                            Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.dsPolterdaten.Load("POLTER").lVal.ToString());
                        }
                        else
                        {
                            // Outside pile-list mode the delete and the filter are also narrowed
                            // to the pile record's LOS.
                            Globals.theApp.dsSektionsdaten.ClearTable("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.dsPolterdaten.Load("POLTER").lVal.ToString() + " AND LOS = " + Globals.theApp.dsPolterdaten.Load("LOS").lVal.ToString());
                            Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.dsPolterdaten.Load("POLTER").lVal.ToString() + " AND LOS = " + Globals.theApp.dsPolterdaten.Load("LOS").lVal.ToString());
                        }

                        // MoveLast followed by MoveNext puts the cursor past the last row, so the
                        // SaveDs calls below append new rows.
                        Globals.theApp.dsSektionsdaten.MoveLast();
                        Globals.theApp.dsSektionsdaten.MoveNext();

                        // One slot per diameter class: bdHa sums the scaled circle areas and iHs
                        // counts the circles, and both start at zero.
                        double[] bdHa = new double[Globals.iStklCount];
                        int[] iHs = new int[Globals.iStklCount];
                        for (int i = 0; i < Globals.iStklCount; i++)
                        {
                            bdHa[i] = 0.0;
                            iHs[i] = 0;
                        }

                        // The file is fotopath/SZE_DATA/<pile UUID>.xml. SZE_DATA is created on
                        // demand, and a missing file leaves every class at zero.
                        String strHalXml = Globals.fotopath + Globals.strSlash + "SZE_DATA";
                        if (!Directory.Exists(strHalXml)) Directory.CreateDirectory(strHalXml);
                        strHalXml = strHalXml + Globals.strSlash + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + ".xml";
                        if (System.IO.File.Exists(strHalXml))
                        {
                            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                            // A null XmlResolver stops XmlDocument from resolving external
                            // resources while the file loads.
                            xmlDoc.XmlResolver = null;
                            xmlDoc.Load(strHalXml);
                            System.Xml.XmlNode xmlNode = xmlDoc.SelectSingleNode("Root");

                            // The expected layout is a Root element with Photo children. Each
                            // Photo has an optional Scale/MeterInPx and any number of
                            // Circle/Radius elements.
                            System.Xml.XmlNodeList xmlNodelist = xmlNode.SelectNodes("Photo");
                            long nDicke = 0;
                            double bdQFlaeche = 0.0;
                            if (xmlNodelist != null)
                            {
                                for (int i = 0; i < xmlNodelist.Count; i++)
                                {
                                    System.Xml.XmlNode xnScale = xmlNodelist[i].SelectSingleNode("Scale");
                                    // Photos without a Scale element are skipped, because their
                                    // pixel radii can't be converted.
                                    if (xnScale != null)
                                    {
                                        double bdMeterInPx = Globals.theApp.ConvertToDouble(xnScale.SelectSingleNode("MeterInPx").InnerText);

                                        System.Xml.XmlNodeList xnList2 = xmlNodelist[i].SelectNodes("Circle");
                                        for (int j = 0; j < xnList2.Count; j++)
                                        {
                                            double bdRadius = Globals.theApp.ConvertToDouble(xnList2[j].SelectSingleNode("Radius").InnerText);
                                            // Converts the radius from pixels to meters by
                                            // dividing by MeterInPx, takes the circle area and
                                            // scales it by AHL/100. Example: Radius 50, MeterInPx
                                            // 1000 and AHL 400 give π·0.05²·4 ≈ 0.0314. The value
                                            // is replaced for each circle and added to a class
                                            // only below.
                                            bdQFlaeche = Math.PI * Math.Pow(bdRadius / bdMeterInPx, 2.0) * Globals.theApp.ConvertToDouble(AHL) /100.0;
                                            // The radius is converted to centimeters, rounded half
                                            // up and then doubled, so the diameter is always even.
                                            // Example: Radius 57 and MeterInPx 1000 give 5.7+0.5,
                                            // truncated to 5, which doubles to 10.
                                            nDicke = (int)((bdRadius * 100.0 / bdMeterInPx + 0.5)) * 2;
                                            for (int k = 0; k < Globals.iStklCount; k++)
                                            {
                                                // Multiplying by 100 and dividing by 100f gives the
                                                // same whole number as a float for the range test.
                                                float fDicke = (float)(nDicke * 100L) / 100.0f;
                                                // Only classes whose bSTKL_Gruppe entry is 1 take
                                                // part. The first class whose range holds the
                                                // diameter gets the circle, and the break stops the
                                                // search.
                                                if (Globals.bSTKL_Gruppe[k] == 1)
                                                {
                                                    // The upper bound is Bis+1, exclusive, so a class
                                                    // with Von 10 and Bis 14 takes diameters 10 through
                                                    // 14 and a diameter of 15 goes on to the next class.
                                                    if (fDicke >= Globals.iSTKL_Von[k] && fDicke < Globals.iSTKL_Bis[k] + 1)
                                                    {
                                                        bdHa[k] += bdQFlaeche;
                                                        iHs[k]++;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        
                        // Rows are written only when iSV_stkl is 1. Otherwise the cleared ID_TYPE
                        // 3 set stays empty.
                        if (Globals.theApp.iSV_stkl == 1)
                        {
                            for (int j = 0; j < Globals.iStklCount; j++)
                            {
                                // A class with no circles produces no row.
                                if (iHs[j] > 0)
                                {
                                    Globals.theApp.dsSektionsdaten.ClearFields();
                                    Globals.theApp.dsSektionsdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                                    Globals.theApp.dsSektionsdaten.Field("ID_TYPE").lVal = 3;
                                    Globals.theApp.dsSektionsdaten.Field("POLTER").lVal = Globals.theApp.dsPolterdaten.Load("POLTER").lVal;
                                    Globals.theApp.dsSektionsdaten.Field("DU_STAT").lVal = 0;
                                    Globals.theApp.dsSektionsdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
                                    Globals.theApp.dsSektionsdaten.Field("STKL").strVal = Globals.tcSTKL_Schicht[j];
                                    Globals.theApp.dsSektionsdaten.Field("UFakt").lVal = UFakt;
                                    // FM is stored in hundredths and truncated, so 0.1234 becomes
                                    // 12.
                                    Globals.theApp.dsSektionsdaten.Field("FM").lVal = (long)(bdHa[j] * 100.0);
                                    // RM is FM in hundredths divided by UFakt, times 100, rounded
                                    // half up. Example: bdHa 1.234 and UFakt 70 give 123.4/70·100
                                    // = 176.29, which becomes 176.
                                    Globals.theApp.dsSektionsdaten.Field("RM").lVal = (long)((bdHa[j] * 100.0) / Globals.theApp.ConvertToLong(UFakt) * 100.0 + 0.5);
                                    Globals.theApp.dsSektionsdaten.Field("STUECK").lVal = iHs[j];
                                    if (!Globals.bPolterListe)
                                    {
                                        // LOS is set only outside pile-list mode and only when
                                        // lLos is not -1.
                                        if (Globals.theApp.lLos != -1) Globals.theApp.dsSektionsdaten.Field("LOS").lVal = Globals.theApp.lLos;
                                    }
                                    // Each row is saved with SaveDs right away. MoveNext then
                                    // moves to the next append position.
                                    Globals.theApp.dsSektionsdaten.SaveDs();
                                    Globals.theApp.dsSektionsdaten.MoveNext();
                                }
                            }
                        }
                    }

                    // This switch happens whether or not FM was positive.
                    Globals.theApp.SwitchToForm("FormSelStammzahl");
                }
            }
            else if (Globals.theApp.iSV_zuerst == 2)
            {
                // Section lengths of this form. The B-part lengths are divided by 10 before they
                // are stored.
                int iSektLang = Globals.theApp.ConvertToInt(Field("SEKT_LANG").lVal);
                int iBv = Globals.theApp.ConvertToInt(Field("LANG_Bv").lVal);
                int iBh = Globals.theApp.ConvertToInt(Field("LANG_Bh").lVal);

                // The filter uses ID_FILE only, so the POLTER check inside the loop selects the
                // pile's rows of every ID_TYPE.
                Dataset.Reset("ID_FILE = " + Globals.theApp.id_File.ToString());
                while (!Dataset.Eof)
                {
                    if (Dataset.Load("POLTER").lVal == Globals.theApp.lPolter)
                    {
                        // Y (Avorne) retten und SEKT_LANG aktualisieren
                        if (Dataset.Load("TEIL").GetFormatedValue()[0] != 'B')
                        {
                            // Read loads the current row for editing. SaveDsNoUpdate stages the
                            // change, and the single Update after the loop commits all staged rows
                            // at once.
                            Dataset.Read();
                            Dataset.Field("SEKT_LANG").lVal = iSektLang;
                            Dataset.SaveDsNoUpdate();
                        }
                        // Vorne (Bvorne) updaten
                        if (Dataset.Load("TEIL").GetNoSpacesValue() == Globals.Bvorne)
                        {
                            Dataset.Read();
                            // Integer division, so a LANG_Bv of 235 gives 23. The Bhinten branch
                            // below does the same with LANG_Bh.
                            Dataset.Field("SEKT_LANG").lVal = (long)(iBv / 10);
                            Dataset.SaveDsNoUpdate();
                        }
                        // Hinten (Bhinten) updaten
                        if (Dataset.Load("TEIL").GetNoSpacesValue() == Globals.Bhinten)
                        {
                            Dataset.Read();
                            Dataset.Field("SEKT_LANG").lVal = (long)(iBh / 10);
                            Dataset.SaveDsNoUpdate();
                        }
                    }
                    Dataset.MoveNext();
                }

                Dataset.Update();

                if (Globals.bPolterListe)
                {
                    // Positions the dataset on the pile's ID_TYPE 2 row, whose HS_HAUPT is read
                    // next.
                    Dataset.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter.ToString());
                }
                else
                {
                    Dataset.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter.ToString() + " AND LOS = " + Globals.theApp.lLos.ToString());
                }

                String strHS = Dataset.Load("HS_HAUPT").GetNoSpacesValue();
                int iHs = 0;
                // Finds HS_HAUPT in tcHS after trimming. A later match overrides an earlier one,
                // and with no match iHs stays 0, so the first entry's tcHS_StklVert flag is used.
                for (int i = 0; i < Globals.tcHS.Length; i++) if (Globals.tcHS[i].Trim() == Dataset.Load("HS_HAUPT").GetNoSpacesValue()) iHs = i;
                // The distribution step runs only when iSV_stkl is 1 and the tcHS_StklVert entry
                // for that species reads "Ja".
                if (Globals.theApp.iSV_stkl == 1 && Globals.tcHS_StklVert[iHs] == "Ja")
                {
                    DialogResult x = DialogResult.Cancel;
                    if (Globals.bPolterListe)
                    {
                        Dataset.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter.ToString());
                    }
                    else
                    {
                        Dataset.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter.ToString() + " AND LOS = " + Globals.theApp.lLos.ToString());
                    }
                    // Without ID_TYPE 3 rows, the three-button dialog decides. With existing rows,
                    // the first row decides: an empty STUECK gives No, anything else gives Yes.
                    if (Dataset.Eof) x = Globals.theApp.ShowMessage3Buttons(Globals.theApp.GetKonfigString("Sektionsauswahl", "Stärkeklassenverteilung erfassen?"), Globals.theApp.GetKonfigString("Sektionsauswahl", "Stück"), Globals.theApp.GetKonfigString("Sektionsauswahl", "Prozent"), Globals.theApp.GetKonfigString("Allgemein", "NEIN"), 3);
                    else if (Dataset.Load("STUECK").IsEmpty) x = DialogResult.No;
                    else x = DialogResult.Yes;
                    if (x == DialogResult.Yes)
                    {
                        // Yes opens formStklVerteilung with Hilf 1 and No opens it with Hilf 2.
                        // Both return before the closing message and before the switch to
                        // FormSelHoehe.
                        Globals.theApp.formStklVerteilung.Hilf = 1;
                        Globals.theApp.SwitchToForm(Globals.theApp.formStklVerteilung);
                        return;
                    }
                    else if (x == DialogResult.No)
                    {
                        Globals.theApp.formStklVerteilung.Hilf = 2;
                        Globals.theApp.SwitchToForm(Globals.theApp.formStklVerteilung);
                        return;
                    }
                    else if (x == DialogResult.Cancel)
                    {
                        // Cancel, which is also the starting value of x, deletes the pile's
                        // ID_TYPE 3 rows and continues to FormSelHoehe.
                        if (Globals.bPolterListe)
                        {
                            Dataset.ClearTable("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter.ToString());
                        }
                        else
                        {
                            Dataset.ClearTable("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter.ToString() + " AND LOS = " + Globals.theApp.lLos.ToString());
                        }
                    }
                }
                // The completion message is shown only when bSV_Changed is set.
                if (Globals.bSV_Changed) Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Hochrechnung abgeschlossen!"));
                Globals.theApp.SwitchToForm("FormSelHoehe");
            }
            else
            {
                // With changed dimensions, every ID_TYPE 1 row of the pile is retyped to 99
                // instead of deleted, so its height can be copied back once the new rows exist.
                if (bAbmessungenChanged)
                {
                    if (Globals.bPolterListe)
                    {
                        Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND POLTER = " + Globals.theApp.lPolter.ToString());
                    }
                    else
                    {
                        Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND POLTER = " + Globals.theApp.lPolter.ToString() + " AND LOS = " + Globals.theApp.lLos.ToString());
                    }

                    while (!Globals.theApp.dsSektionsdaten.Eof)
                    {
                        if (Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Load("ID_TYPE").lVal) == 1)
                        {
                            Globals.theApp.dsSektionsdaten.Read();
                            Globals.theApp.dsSektionsdaten.Field("ID_TYPE").lVal = 99;
                            Globals.theApp.dsSektionsdaten.SaveDsNoUpdate();
                        }
                        Globals.theApp.dsSektionsdaten.MoveNext();
                    }
                    // Commits the retyping. The ID_TYPE 1 query below then finds no rows and
                    // generates new ones.
                    Globals.theApp.dsSektionsdaten.Update();
                }

                if (Globals.bPolterListe)
                {
                    Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter.ToString());
                }
                else
                {
                    Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter.ToString() + " AND LOS = " + Globals.theApp.lLos.ToString());
                }

                // Read loads this form's current record. Its length and factor fields are handed
                // to formHoehe as strings without spaces.
                Read();
                Globals.theApp.formHoehe.strSEKT_LANG = Field("SEKT_LANG").GetNoSpacesValue();
                Globals.theApp.formHoehe.strLANG_v = Field("LANG_v").GetNoSpacesValue();
                Globals.theApp.formHoehe.strLANG_h = Field("LANG_h").GetNoSpacesValue();
                Globals.theApp.formHoehe.strLANG_Av = Field("LANG_Av").GetNoSpacesValue();
                Globals.theApp.formHoehe.strLANG_Ah = Field("LANG_Ah").GetNoSpacesValue();
                Globals.theApp.formHoehe.strLANG_A = Field("LANG_A").GetNoSpacesValue();
                Globals.theApp.formHoehe.strLANG_Bv = Field("LANG_Bv").GetNoSpacesValue();
                Globals.theApp.formHoehe.strLANG_Bh = Field("LANG_Bh").GetNoSpacesValue();
                Globals.theApp.formHoehe.strLANG_B = Field("LANG_B").GetNoSpacesValue();
                Globals.theApp.formHoehe.strRFakt = Field("RFakt").GetNoSpacesValue();
                Globals.theApp.formHoehe.strUFakt = Field("UFakt").GetNoSpacesValue();

                if (Globals.bPolterListe)
                {
                    Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter.ToString());
                }
                else
                {
                    Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter.ToString() + " AND LOS = " + Globals.theApp.lLos.ToString());
                }

                // New rows are generated only when the pile has no ID_TYPE 1 rows. Otherwise the
                // existing rows are kept and formHoehe.Hilf becomes 1.
                if (Globals.theApp.dsSektionsdaten.Eof)
                {
                    lSEKT_LANG = Field("SEKT_LANG").lVal;
                    // The number of front sections is LANG_Av divided by SEKT_LANG and by 10,
                    // rounded half up. Example: LANG_Av 1250 and SEKT_LANG 20 give 6.25, so 6
                    // sections. iUnten is computed the same way from LANG_Ah.
                    int iOben = (int)(Globals.theApp.ConvertToDouble(Field("LANG_Av").lVal) / Globals.theApp.ConvertToDouble(Field("SEKT_LANG").lVal) / 10.0 + .5);
                    int iUnten = (int)(Globals.theApp.ConvertToDouble(Field("LANG_Ah").lVal) / Globals.theApp.ConvertToDouble(Field("SEKT_LANG").lVal) / 10.0 + .5);
                    bBv = Globals.theApp.ConvertToLong(Field("LANG_Bv").lVal) > 0;                 // Bvorne
                    bBh = Globals.theApp.ConvertToLong(Field("LANG_Bh").lVal) > 0;                 // Bhinten

                    // Avorne sections are numbered from 1 up to iOben and appended at the cursor.
                    for (int i = 1; i <= iOben; i++)
                    {
                        Globals.theApp.dsSektionsdaten.ClearFields();
                        Globals.theApp.dsSektionsdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                        Globals.theApp.dsSektionsdaten.Field("ID_TYPE").lVal = 1;
                        Globals.theApp.dsSektionsdaten.Field("LOS").lVal = Globals.theApp.lLos;
                        Globals.theApp.dsSektionsdaten.Field("POLTER").lVal = Globals.theApp.lPolter;
                        Globals.theApp.dsSektionsdaten.Field("SEKTION").lVal = i;
                        Globals.theApp.dsSektionsdaten.Field("TEIL").strVal = Globals.Avorne;
                        Globals.theApp.dsSektionsdaten.Field("DU_STAT").lVal = 0;
                        Globals.theApp.dsSektionsdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
                        Globals.theApp.dsSektionsdaten.SaveDsNoUpdate();
                        Globals.theApp.dsSektionsdaten.MoveNext();
                    }
                    // A single Bvorne row with SEKTION 1 is added when LANG_Bv is positive.
                    if (bBv)
                    {
                        Globals.theApp.dsSektionsdaten.ClearFields();
                        Globals.theApp.dsSektionsdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                        Globals.theApp.dsSektionsdaten.Field("ID_TYPE").lVal = 1;
                        if (!Globals.bPolterListe) Globals.theApp.dsSektionsdaten.Field("LOS").lVal = Globals.theApp.lLos;
                        Globals.theApp.dsSektionsdaten.Field("POLTER").lVal = Globals.theApp.lPolter;
                        Globals.theApp.dsSektionsdaten.Field("SEKTION").lVal = 1;
                        Globals.theApp.dsSektionsdaten.Field("TEIL").strVal = Globals.Bvorne;
                        Globals.theApp.dsSektionsdaten.Field("DU_STAT").lVal = 0;
                        Globals.theApp.dsSektionsdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
                        Globals.theApp.dsSektionsdaten.SaveDsNoUpdate();
                        Globals.theApp.dsSektionsdaten.MoveNext();
                    }
                    // The Bhinten and Ahinten rows are added only when there is at least one back
                    // section, so a positive LANG_Bh alone does not create Bhinten.
                    if (iUnten > 0)
                    {
                        if (bBh)
                        {
                            Globals.theApp.dsSektionsdaten.ClearFields();
                            Globals.theApp.dsSektionsdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                            Globals.theApp.dsSektionsdaten.Field("ID_TYPE").lVal = 1;
                            if (!Globals.bPolterListe) Globals.theApp.dsSektionsdaten.Field("LOS").lVal = Globals.theApp.lLos;
                            Globals.theApp.dsSektionsdaten.Field("POLTER").lVal = Globals.theApp.lPolter;
                            Globals.theApp.dsSektionsdaten.Field("SEKTION").lVal = 1;
                            Globals.theApp.dsSektionsdaten.Field("TEIL").strVal = Globals.Bhinten;
                            Globals.theApp.dsSektionsdaten.Field("DU_STAT").lVal = 0;
                            Globals.theApp.dsSektionsdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
                            Globals.theApp.dsSektionsdaten.SaveDsNoUpdate();
                            Globals.theApp.dsSektionsdaten.MoveNext();
                        }
                        // Ahinten sections count down from iUnten to 1. The appended order is
                        // therefore Avorne 1..n, Bvorne, Bhinten, Ahinten n..1.
                        for (int i = iUnten; i >= 1; i--)
                        {
                            Globals.theApp.dsSektionsdaten.ClearFields();
                            Globals.theApp.dsSektionsdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                            Globals.theApp.dsSektionsdaten.Field("ID_TYPE").lVal = 1;
                            if (!Globals.bPolterListe) Globals.theApp.dsSektionsdaten.Field("LOS").lVal = Globals.theApp.lLos;
                            Globals.theApp.dsSektionsdaten.Field("POLTER").lVal = Globals.theApp.lPolter;
                            Globals.theApp.dsSektionsdaten.Field("SEKTION").lVal = i;
                            Globals.theApp.dsSektionsdaten.Field("TEIL").strVal = Globals.Ahinten;
                            Globals.theApp.dsSektionsdaten.Field("DU_STAT").lVal = 0;
                            Globals.theApp.dsSektionsdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
                            Globals.theApp.dsSektionsdaten.SaveDsNoUpdate();
                            Globals.theApp.dsSektionsdaten.MoveNext();
                        }
                    }
                    // Commits the generated rows. formHoehe.Hilf is 0 when rows were just
                    // generated and 1 when existing rows were kept.
                    Globals.theApp.dsSektionsdaten.Update();
                    Globals.theApp.formHoehe.Hilf = 0;
                }
                else Globals.theApp.formHoehe.Hilf = 1;

                if (Globals.bPolterListe)
                {
                    // All row types of the pile are selected, so each ID_TYPE 99 row can be paired
                    // with its new ID_TYPE 1 row.
                    Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND POLTER = " + Globals.theApp.lPolter.ToString());
                }
                else
                {
                    Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND POLTER = " + Globals.theApp.lPolter.ToString() + " AND LOS = " + Globals.theApp.lLos.ToString());
                }

                while (!Globals.theApp.dsSektionsdaten.Eof)
                {
                    if (Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Load("ID_TYPE").lVal) == 99)
                    {
                        // The inner search moves the shared cursor, so the position is saved here
                        // and restored after the search. This lets the outer loop continue after
                        // this row.
                        int index = Globals.theApp.dsSektionsdaten.Index;
                        int iSEKTION = Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Load("SEKTION").lVal);
                        String strTEIL = Globals.theApp.dsSektionsdaten.Load("TEIL").GetNoSpacesValue();
                        int iHOEHE = Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Load("HOEHE").lVal);
                        int iDU_STAT = Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Load("DU_STAT").lVal);
                        String strUUID = Globals.theApp.dsSektionsdaten.Load("UUID").strVal;

                        Globals.theApp.dsSektionsdaten.MoveFirst();
                        while (!Globals.theApp.dsSektionsdaten.Eof)
                        {
                            // A new row matches only on the same SEKTION and TEIL, and only the
                            // first match receives the values.
                            if (Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Load("ID_TYPE").lVal) == 1 &&
                                Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Load("SEKTION").lVal) == iSEKTION &&
                                Globals.theApp.dsSektionsdaten.Load("TEIL").GetNoSpacesValue() == strTEIL)
                            {
                                Globals.theApp.dsSektionsdaten.Read();
                                // HOEHE is copied only when it is positive, while DU_STAT and UUID
                                // are always copied. An old row without a matching new row, for
                                // example when the section count shrank, passes its values to no
                                // row.
                                if (iHOEHE > 0) Globals.theApp.dsSektionsdaten.Field("HOEHE").lVal = iHOEHE;
                                Globals.theApp.dsSektionsdaten.Field("DU_STAT").lVal = iDU_STAT;
                                Globals.theApp.dsSektionsdaten.Field("UUID").strVal = strUUID;
                                Globals.theApp.dsSektionsdaten.SaveDsNoUpdate();
                                break;
                            }
                            Globals.theApp.dsSektionsdaten.MoveNext();
                        }
                        Globals.theApp.dsSektionsdaten.Index = index;
                    }
                    Globals.theApp.dsSektionsdaten.MoveNext();
                }
                // Commits the copied values. The parked ID_TYPE 99 rows are deleted afterwards in
                // the same scope, with the LOS filter outside pile-list mode.
                Globals.theApp.dsSektionsdaten.Update();

                if (Globals.bPolterListe)
                {
                    Globals.theApp.dsSektionsdaten.ClearTable("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 99 AND POLTER = " + Globals.theApp.lPolter.ToString());
                }
                else
                {
                    Globals.theApp.dsSektionsdaten.ClearTable("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 99 AND POLTER = " + Globals.theApp.lPolter.ToString() + " AND LOS = " + Globals.theApp.lLos.ToString());
                }
                // m_bChanged is set on formHoehe only after the switch, and only when
                // m_bHochrechnung is set.
                Globals.theApp.SwitchToForm("FormHoehe");
                if(m_bHochrechnung) Globals.theApp.formHoehe.m_bChanged = true;
            }
        }
    }
}
