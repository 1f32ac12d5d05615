/*
 * Checks the record being entered on this form before it is saved, and creates a new Los when
 * needed. Test runs its checks in a fixed order: the table lookup status, then each configured
 * input field by its test flag, then checks on the whole record (HNr, Klammerstamm, DM and LANG
 * ranges, FM, coordinates, Polter, Autovorbelegung). It stops at the first failure and returns the
 * text box that should get focus. Its scans move the cursor of Dataset and set Dataset.Index back
 * afterwards. The Polter check can write GRUPPE to dsPolterdaten before the later checks have run.
 * NewLos looks up or creates a Los in dsLosdaten and can then open it for editing; in every other
 * case it returns the result of NewPolter.
 */
using Sense;
using System;
using Resco.Controls.OutlookControls;
using Resco.Controls.CommonControls;
using System.Windows.Forms;
using Stammzahlerfassung;
using ClassApp = Rundholz.App;

namespace Rundholz
{
    public partial class FormHolz : FormDb
    {
        /// <summary>
        /// Returns null when every check passes. Otherwise it returns the box to focus, or
        /// CentralField when no single box is at fault. Soft checks ask Yes/No: Yes lets the check
        /// pass and continues with the next one, No returns the box.
        /// </summary>
        protected override TextBoxDb Test()
        {
            // Zopfstärke und Länge werden aus Kubaturtabelle geholt
            if (bZopf && !Field("HA").IsEmpty && ((ClassApp)Globals.theApp).ConvertToLong(Field("LANG").lVal) > 0 && ((ClassApp)Globals.theApp).ConvertToLong(Field("DM").lVal) > 0)
            {
                // These checks only run when bZopf is set, HA is filled, and LANG and DM are both
                // above 0. m_iZDM values 1, 2 and 3 each block saving with their own message; any
                // other value passes.
                if (Globals.theApp.m_iZDM == 1)
                {
                    ((ClassApp)Globals.theApp).ShowMessageOk("Kubaturtabelle nicht vorhanden!");
                    return CentralField;
                }
                if (Globals.theApp.m_iZDM == 2)
                {
                    ((ClassApp)Globals.theApp).ShowMessageOk("Länge nicht in Tabelle vorhanden!");
                    return CentralField;
                }
                if (Globals.theApp.m_iZDM == 3)
                {
                    ((ClassApp)Globals.theApp).ShowMessageOk("Durchmesser nicht in Tabelle vorhanden!");
                    return CentralField;
                }
            }
            {
                // alle Felder mit Test <> none testen
                int i = 0;
                // The outer loop walks every "Zeile" node of the input line setup and the inner
                // loop walks every "Feld" node of that line. SelectNodes is called again in each
                // loop condition and for each index access.
                while (i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count)
                {
                    int j = 0;
                    while (j < node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld").Count)
                    {
                        TextBoxDb tb = null;
                        Sense.MyLabel lb = null;
                        // GetField fills lb and tb by reference from the configured field name.
                        // tb.DbField and lb.Text are used below without a null check, so each
                        // configured Feldname must resolve to a field.
                        string strFeldname = node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText;
                        GetField(ref lb, ref tb, strFeldname);
                        // Waldort gets its own handling and skips the generic checks below. With
                        // Must or Must_not_Empty, a WO_ID of 0 always blocks and switches to the
                        // Waldort selection form. With Should it only asks.
                        if (tb.DbField.Name == "Waldort")
                        {
                            if (tb.FieldTest == Sense.TestFlags.Must || tb.FieldTest == Sense.TestFlags.Must_not_Empty)
                            {
                                if (((ClassApp)Globals.theApp).ConvertToInt(Field("WO_ID").lVal) == 0)
                                {
                                    ((ClassApp)Globals.theApp).ShowMessageOk(((ClassApp)Globals.theApp).GetKonfigString("Holzdaten", "Waldort fehlt!"));
                                    // WOWahl is set to 1 before SwitchToForm, so the selection
                                    // form is entered with that value already in place.
                                    Globals.theApp.WOWahl = 1;
                                    Globals.theApp.SwitchToForm("FormSelWaldort");
                                    return CentralField;
                                }
                            }
                            if (tb.FieldTest == Sense.TestFlags.Should)
                            {
                                // The Should question for Waldort is only asked while Dataset is
                                // empty (RecordCount 0). Once a record exists, a missing Waldort
                                // passes silently.
                                if (Dataset.RecordCount == 0)
                                {
                                    if (((ClassApp)Globals.theApp).ConvertToInt(Field("WO_ID").lVal) == 0)
                                    {
                                        if (((ClassApp)Globals.theApp).ShowMessageYesNo(((ClassApp)Globals.theApp).GetKonfigString("Holzdaten", "Waldort fehlt! Ohne Waldorteingabe fortsetzen?")) == DialogResult.No)
                                        {
                                            Globals.theApp.WOWahl = 1;
                                            Globals.theApp.SwitchToForm("FormSelWaldort");
                                            return CentralField;
                                        }
                                    }
                                }
                            }
                        }
                        else if (!(m_bType == 1 && tb.DbField.Name == "GKL") || ((ClassApp)Globals.theApp).TextOffset(Globals.tcHS, Field("HS_HAUPT").strVal) == -1 || Globals.iHS_Gruppe[((ClassApp)Globals.theApp).TextOffset(Globals.tcHS, Field("HS_HAUPT").strVal)] != 6) {
                            // Reached for every field except Waldort. GKL is also skipped when
                            // m_bType is 1 and HS_HAUPT is found in tcHS with iHS_Gruppe 6.
                            // Example: m_bType 1, GKL, HS_HAUPT at offset 3 with iHS_Gruppe[3] ==
                            // 6 makes all three parts of the condition false, so GKL is not
                            // tested. An offset of -1 short-circuits before the array is indexed.
                            if (tb.FieldTest == Sense.TestFlags.Must)
                            {
                                // Each of these boxes is mapped to its list of allowed values. Any
                                // other box with the Must flag keeps tcZuTest null.
                                string[] tcZuTest = null;
                                if (tb == tbHA)
                                    tcZuTest = Globals.tcHA;
                                if (tb == tbHS)
                                    tcZuTest = Globals.tcHS_KB;
                                if (tb == tbGKL)
                                    tcZuTest = Globals.tcGKL_KB;
                                if (tb == tbSTKL)
                                    tcZuTest = Globals.tcSTKL_KB;
                                if (tb == tbENTR)
                                    tcZuTest = Globals.tcENTR;
                                if (tb == tbKal)
                                    tcZuTest = Globals.tcKal;
                                if (tb == tbNutz)
                                    tcZuTest = Globals.tcNutz;
                                if (tb == tbFrei1)
                                    tcZuTest = Globals.tcFrei1;
                                if (tb == tbFrei2)
                                    tcZuTest = Globals.tcFrei2;
                                if (tb == tbFrei3)
                                    tcZuTest = Globals.tcFrei3;

                                // The formatted value is compared against the list. For HS, the
                                // value of HS_HAUPT is compared instead of HS itself.
                                string strInhalt = tb.DbField.GetFormatedValue();
                                if (tb.DbField.Name == "HS")
                                    strInhalt = base.Dataset.Field("HS_HAUPT").GetFormatedValue();
                                bool b_test_ok = false;
                                // b_test_ok exempts the value from the list check when idType is 1
                                // and HS is found in tcHS with iHS_Gruppe 6. The nested ifs keep
                                // an offset of -1 from indexing iHS_Gruppe. This uses HS, while
                                // the GKL skip above uses HS_HAUPT.
                                if (idType == 1)
                                if (((ClassApp)Globals.theApp).TextOffset(Globals.tcHS, Field("HS").strVal) != -1)
                                if (Globals.iHS_Gruppe[((ClassApp)Globals.theApp).TextOffset(Globals.tcHS, Field("HS").strVal)] == 6)
                                    b_test_ok = true;
                                // With no list, or a blank first entry, the Must flag on this box
                                // is turned into Must_not_Empty for good. Later calls then take
                                // the empty check instead, and the Must_not_Empty check below
                                // already applies to this box in the current call.
                                if (tcZuTest == null || tcZuTest.Length == 0 || tcZuTest[0].Trim() == "")
                                {
                                    // nichts testen
                                    tb.FieldTest = Sense.TestFlags.Must_not_Empty;
                                }
                                else
                                {
                                    // Fails when the value is not in the list or the field is
                                    // empty, unless b_test_ok exempts it. The label text replaces
                                    // $feld$ in the configured message, and the box itself gets
                                    // focus.
                                    if ((((ClassApp)Globals.theApp).TextOffset(tcZuTest, strInhalt) == -1 || tb.DbField.IsEmpty) && !(b_test_ok))
                                    {
                                        ((ClassApp)Globals.theApp).ShowMessageOk(((ClassApp)Globals.theApp).GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", lb.Text));
                                        return tb;
                                    }
                                }
                            }

                            // hier fommt der 2. Test Muss nicht leer sein
                            bool b_Test_Schaetz = true;
                            // The flags below each exempt one case from the Must_not_Empty check.
                            // With Schaetz 1, DM and STKL may stay empty.
                            if (Field("Schaetz").lVal == 1)
                                if (tb == tbDM || tb == tbSTKL)
                                    b_Test_Schaetz = false;

                            // AHL may stay empty when HS is "HS" ignoring spaces, or when Einht_RM
                            // is SRM in any letter case.
                            bool b_TestEinht_AHL = true;
                            if (Field("HS").GetNoSpacesValue() == "HS" && tb.DbField.Name == "AHL")
                                b_TestEinht_AHL = false;
                            if (Field("Einht_RM").GetNoSpacesValue().ToUpper() == "SRM" && tb.DbField.Name == "AHL")
                                b_TestEinht_AHL = false;
                            bool bKlammer = true;
                            // STUECK may stay empty when KLST_N is above 1.
                            if (((ClassApp)Globals.theApp).ConvertToInt(Field("KLST_N").lVal) > 1 && tb.DbField.Name == "STUECK")
                                bKlammer = false;

                            bool bnotSto = true;
                            // With STORA set and m_bGruppe 6 or 7, DM may stay empty; the next
                            // flag does the same for LANG.
                            if ((Globals.theApp.STORA && (m_bGruppe == 6 || m_bGruppe == 7) && tb.DbField.Name == "DM"))
                                bnotSto = false;

                            bool bnotStoL = true;
                            if ((Globals.theApp.STORA && (m_bGruppe == 6 || m_bGruppe == 7) && tb.DbField.Name == "LANG"))
                                bnotStoL = false;

                            // A missing required value returns the box itself. If the box is
                            // read-only and cannot be edited, CentralField is returned instead.
                            if (tb.FieldTest == Sense.TestFlags.Must_not_Empty)
                            {
                                if (tb.DbField.IsEmpty)
                                {
                                    if (b_Test_Schaetz && b_TestEinht_AHL && bKlammer && bnotSto && bnotStoL)
                                    {
                                        ((ClassApp)Globals.theApp).ShowMessageOk(((ClassApp)Globals.theApp).GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", lb.Text));
                                        if (tb.ReadOnly)
                                            return CentralField;
                                        else
                                            return tb;
                                    }
                                }
                            }

                            // Should fields are only asked about while Dataset is empty. Only the
                            // AHL exemption applies here; the Schaetz, Klammer and STORA
                            // exemptions do not.
                            if (tb.FieldTest == Sense.TestFlags.Should)
                            {
                                if (Dataset.RecordCount == 0)
                                {
                                    if (tb.DbField.IsEmpty)
                                    {
                                        if (b_TestEinht_AHL)
                                            if (((ClassApp)Globals.theApp).ShowMessageYesNo(((ClassApp)Globals.theApp).GetKonfigString("Holzdaten", "Eingabe '$feld$' fehlt! Ohne Eingabe fortsetzen?").Replace("$feld$", lb.Text)) == DialogResult.No)
                                                return tb;
                                    }
                                }
                            }
                        }
                        j++;
                    }
                    i++;
                }
            }
            // The record-level checks below run only when m_bType is 1.
            if (m_bType == 1)
            {
                // doppelte HNr testen
                if (!Field("HNr").IsEmpty && ((ClassApp)Globals.theApp).ConvertToInt(Field("KLST_N").lVal) < 2) //bei DS-HNRStamm gleicher DS auch für Folgeteil erlaubt
                if (Globals.theApp.iDoppelteHnr == 1)
                {
                    // The duplicate HNr check only runs for a filled HNr, KLST_N below 2 and
                    // iDoppelteHnr 1. With NF above 0, both NF and HNr must match; otherwise HNr
                    // alone decides. Records with KLST_N 2 or more never count as duplicates.
                    bool bNF = ((ClassApp)Globals.theApp).ConvertToInt(Field("NF").lVal) > 0;
                    // The scan moves the cursor of Dataset. The own position is saved so it can be
                    // skipped, and it is restored on both early returns and after the loop.
                    int iTestIndex = Dataset.Index;       // eigenes RS nicht testen
                    Dataset.MoveFirst();
                    while (!Dataset.Eof)
                    {
                        if (Dataset.Index != iTestIndex)
                        {
                            if (bNF)
                            {
                                if (Dataset.Load("NF").GetFormatedValue() == Field("NF").GetFormatedValue() && Dataset.Load("HNr").GetFormatedValue() == Field("HNr").GetFormatedValue() && ((ClassApp)Globals.theApp).ConvertToInt(Dataset.Load("KLST_N").lVal) < 2)
                                {
                                    // gefunden, gleiche Nutzungsfolge, Nr., kein 2.Teil von Klammerstamm
                                    Dataset.Index = iTestIndex;
                                    ((ClassApp)Globals.theApp).ShowMessageOk(((ClassApp)Globals.theApp).GetKonfigString("Holzdaten", "Holznummer existiert bereits, bitte korrigieren!"));
                                    return tbHNr;
                                }
                            }
                            else
                            {
                                if (Dataset.Load("HNr").GetFormatedValue() == Field("HNr").GetFormatedValue() && ((ClassApp)Globals.theApp).ConvertToInt(Dataset.Load("KLST_N").lVal) < 2)
                                {
                                    // gefunden, gleiche Nr. kein 2.Teil von Klammerstamm
                                    Dataset.Index = iTestIndex;
                                    ((ClassApp)Globals.theApp).ShowMessageOk(((ClassApp)Globals.theApp).GetKonfigString("Holzdaten", "Holznummer existiert bereits, bitte korrigieren!"));
                                    return tbHNr;
                                }
                            }
                        }
                        Dataset.MoveNext();
                    }
                    Dataset.Index = iTestIndex;
                }

                // bei Klammerstamm muss Stück=1 sein
                if (((ClassApp)Globals.theApp).ConvertToInt(Field("KLST_N").lVal) == 1)
                {
                    // A first Klammerstamm part (KLST_N 1) must have STUECK exactly 1, so 0 or 2
                    // both fail.
                    if (!(((ClassApp)Globals.theApp).ConvertToInt(Field("STUECK").lVal) == 1))
                    {
                        ((ClassApp)Globals.theApp).ShowMessageOk(((ClassApp)Globals.theApp).GetKonfigString("Holzdaten", "Bei Klammerstamm nur ein Stück erlaubt!"));
                        return tbSTUECK;
                    }
                }

                // The range checks are soft. Each is skipped when its bound is 0 or less, and Yes
                // accepts the value. Example: iDmVon 10 and DM 8 asks the question, while DM 10
                // passes because the test is strictly below.
                if (((ClassApp)Globals.theApp).ConvertToInt(Field("DM").lVal) > 0)
                {
                    if (Globals.theApp.iDmVon > 0)
                        if (Field("DM").lVal < Globals.theApp.iDmVon)
                            if (((ClassApp)Globals.theApp).ShowMessageYesNo(((ClassApp)Globals.theApp).GetKonfigString("Holzdaten", "Durchmesser korrekt?")) == DialogResult.No)
                                return tbDM;
                    if (Globals.theApp.iDmBis > 0)
                        if (Field("DM").lVal > Globals.theApp.iDmBis)
                            if (((ClassApp)Globals.theApp).ShowMessageYesNo(((ClassApp)Globals.theApp).GetKonfigString("Holzdaten", "Durchmesser korrekt?")) == DialogResult.No)
                                return tbDM;
                }

                // bei Klammerstamm die Längen aufsummieren
                int iLan = ((ClassApp)Globals.theApp).ConvertToInt(Field("LANG").lVal);
                // iLan starts with this record's LANG from the form. For KLST_N above 1, the
                // cursor steps back over the other follow-up parts to the first part. The do-loop
                // then adds LANG of that part and of each following part with KLST_N above 1,
                // skipping the own record. Example: parts with KLST_N 1, 2, 3 and LANG 400, 300,
                // 200, editing part 2, gives 300 + 400 + 200 = 900.
                int iOffIndex = Dataset.Index;
                if (((ClassApp)Globals.theApp).ConvertToInt(Field("KLST_N").lVal) > 0)
                {
                    if (((ClassApp)Globals.theApp).ConvertToInt(Field("KLST_N").lVal) > 1)
                    {
                        Dataset.MovePrev();
                        while (((ClassApp)Globals.theApp).ConvertToInt(Dataset.Load("KLST_N").lVal) > 1)
                            Dataset.MovePrev();
                    }

                    do
                    {
                        if (Dataset.Index != iOffIndex)
                            iLan += ((ClassApp)Globals.theApp).ConvertToInt(Dataset.Load("LANG").lVal);
                        Dataset.MoveNext();
                    } while (!Dataset.Eof && ((ClassApp)Globals.theApp).ConvertToInt(Dataset.Load("KLST_N").lVal) > 1);
                }
                // The cursor is restored before the length checks. These work like the DM checks
                // but use the summed iLan, so a Klammerstamm is judged by its total length.
                Dataset.Index = iOffIndex;
                if (iLan > 0)
                {
                    if (Globals.theApp.iLgVon > 0)
                        if (iLan < Globals.theApp.iLgVon)
                            if (((ClassApp)Globals.theApp).ShowMessageYesNo(((ClassApp)Globals.theApp).GetKonfigString("Holzdaten", "Länge korrekt?")) == DialogResult.No)
                                return tbLANG;
                    if (Globals.theApp.iLgBis > 0)
                        if (iLan > Globals.theApp.iLgBis)
                            if (((ClassApp)Globals.theApp).ShowMessageYesNo(((ClassApp)Globals.theApp).GetKonfigString("Holzdaten", "Länge korrekt?")) == DialogResult.No)
                                return tbLANG;
                }

                // bei Klammerstämmen darf 2.Teil schwächer sein als 1.Teil
                if (((ClassApp)Globals.theApp).ConvertToInt(Field("KLST_N").lVal) > 1)
                {
                    // For a follow-up part, DM of the directly preceding record is read, and
                    // MoveNext steps back to where the cursor was. A DM larger than the previous
                    // one asks for confirmation.
                    Dataset.MovePrev();
                    int iDMVor = ((ClassApp)Globals.theApp).ConvertToInt(Dataset.Load("DM").lVal);
                    Dataset.MoveNext();
                    if (Field("DM").lVal > iDMVor)
                        if (((ClassApp)Globals.theApp).ShowMessageYesNo(((ClassApp)Globals.theApp).GetKonfigString("Holzdaten", "Durchmesser korrekt?")) == DialogResult.No)
                            return tbDM;
                }
            }
            // FM above 999999 blocks for every m_bType.
            if (Field("FM").lVal > 999999)
            {
                ((ClassApp)Globals.theApp).ShowMessageOk(((ClassApp)Globals.theApp).GetKonfigString("Holzdaten", "Massen-Angaben zu hoch!"));
                return CentralField;
            }

            // A coordinate is only checked when it is filled. When CheckKoordinate returns false,
            // that box is returned without a message from this method.
            if (!Field("LONGITUDE").IsEmpty)
                if (!Globals.theApp.CheckKoordinate(Field("LONGITUDE").GetFormatedValue()))
                    return tbLONGITUDE;
            if (!Field("LATITUDE").IsEmpty)
                if (!Globals.theApp.CheckKoordinate(Field("LATITUDE").GetFormatedValue()))
                    return tbLATITUDE;

            if (!Field("POLTER").IsEmpty)
            {


                // Without bPolterListe and with a filled LOS, dsPolterdaten is reset with a filter
                // on the current id_File and this LOS, with spaces removed from LOS. With an empty
                // LOS, the dataset is scanned as it is.
                if (!Globals.bPolterListe)        // Polternummer nur für Los gültig
                    if (!Field("LOS").IsEmpty)
                        Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Field("LOS").GetNoSpacesValue());

                // Only rows with the same POLTER matter. For m_bType 1 and 2, an empty GRUPPE is
                // claimed with tcGRUPPE[0] or tcGRUPPE[1] and the scan stops. A row that holds
                // another group blocks, except for m_bType 1 with STORA set.
                Globals.theApp.dsPolterdaten.MoveFirst();
                while (!Globals.theApp.dsPolterdaten.Eof)
                {
                    if (Field("POLTER").GetFormatedValue() == Globals.theApp.dsPolterdaten.Load("POLTER").GetFormatedValue())
                    {
                        if (m_bType == 1)// RD
                        {
                            if (Globals.theApp.dsPolterdaten.Load("GRUPPE").IsEmpty)
                            {
                                // The claim is saved right here during checking. It stays written
                                // even if a later check in this method, such as the
                                // Autovorbelegung question, returns a failure.
                                Globals.theApp.dsPolterdaten.Read();     // erstes RS sperren (ddl-lock, nicht dat-lock)
                                Globals.theApp.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[0];
                                Globals.theApp.dsPolterdaten.SaveDs();
                                break;
                            }
                            if (!Globals.theApp.STORA)
                            {
                                if (Globals.theApp.dsPolterdaten.Load("GRUPPE").GetNoSpacesValue() != Globals.tcGRUPPE[0].Trim())
                                {
                                    ((ClassApp)Globals.theApp).ShowMessageOk(((ClassApp)Globals.theApp).GetKonfigString("Holzdaten", "Polter wird bereits verwendet, bitte ändern!"));
                                    return tbPOLTER;
                                }
                            }

                        }
                        if (m_bType == 2)// Schwachholz
                        {
                            if (Globals.theApp.dsPolterdaten.Load("GRUPPE").IsEmpty)
                            {
                                Globals.theApp.dsPolterdaten.Read();     // erstes RS sperren (ddl-lock, nicht dat-lock)
                                Globals.theApp.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[1];
                                Globals.theApp.dsPolterdaten.SaveDs();
                                break;
                            }
                            if (Globals.theApp.dsPolterdaten.Load("GRUPPE").GetNoSpacesValue() != Globals.tcGRUPPE[1].Trim())
                            {
                                ((ClassApp)Globals.theApp).ShowMessageOk(((ClassApp)Globals.theApp).GetKonfigString("Holzdaten", "Polter wird bereits verwendet, bitte ändern!"));
                                return tbPOLTER;
                            }
                            // Reached for m_bType 2 when the matching row already holds this
                            // group. No other record of Dataset may use the same Polter: with
                            // bPolterListe any equal POLTER conflicts, without it LOS must match
                            // as well. The cursor is saved and restored as in the HNr scan.
                            int iTestIndex = Dataset.Index;       // eigenes dataSet nicht testen
                            Dataset.MoveFirst();
                            while (!Dataset.Eof)
                            {
                                if (Dataset.Index != iTestIndex)
                                {
                                    if (Globals.bPolterListe)
                                    {
                                        // bei Polterliste: gefunden, gleicher Polter
                                        if (Dataset.Load("POLTER").GetFormatedValue() == Field("POLTER").GetFormatedValue())
                                        {
                                            Dataset.Index = iTestIndex;
                                            ((ClassApp)Globals.theApp).ShowMessageOk(((ClassApp)Globals.theApp).GetKonfigString("Holzdaten", "Polter wird bereits verwendet, bitte ändern!"));
                                            return tbPOLTER;
                                        }
                                    }
                                    else
                                    {
                                        // ohne Polterliste: gefunden, gleicher Polter und gleiches Los
                                        if (Dataset.Load("POLTER").GetFormatedValue() == Field("POLTER").GetFormatedValue() && Dataset.Load("LOS").GetFormatedValue() == Field("LOS").GetFormatedValue())
                                        {
                                            Dataset.Index = iTestIndex;
                                            ((ClassApp)Globals.theApp).ShowMessageOk(((ClassApp)Globals.theApp).GetKonfigString("Holzdaten", "Polter wird bereits verwendet, bitte ändern!"));
                                            return tbPOLTER;
                                        }
                                    }
                                }

                                Dataset.MoveNext();
                            }
                            Dataset.Index = iTestIndex;
                        }
                    }
                    Globals.theApp.dsPolterdaten.MoveNext();

                }

                // With bPolterSystem set, PolterEinmalig is asked after the scan, also when the
                // scan stopped early by claiming a row.
                if (Globals.bPolterSystem)
                    if (!Globals.theApp.PolterEinmalig(Field("POLTER").GetFormatedValue()))
                        return tbPOLTER;
            }
            // Autovorbelegung
            if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1)
            {
                // GetAutoVorbel gets idType and six form fields and returns ioffset through an out
                // parameter; the value in lDummy is not used here. An ioffset of 0 asks whether to
                // save anyway. The question is skipped when STORA is set with idType 1, and for
                // follow-up parts (KLST_N 2 or more).
                int ioffset = 0;
                long? lDummy = 0;
                Globals.theApp.GetAutoVorbel(idType, Field("HA"), Field("HS"), Field("GKL"), Field("AHL"), Field("LANG"), Field("STKL"), out ioffset, out lDummy);
                if (ioffset == 0)
                {
                    if (!(Globals.theApp.STORA && idType == 1))
                        if (((ClassApp)Globals.theApp).ConvertToInt(Field("KLST_N").lVal) < 2)  // bei 2.Teilklst. haben wir bel. Wert weitergereicht
                            if (((ClassApp)Globals.theApp).ShowMessageYesNo(((ClassApp)Globals.theApp).GetKonfigString("Holzdaten", "Für aktuelle Suchkriterien ist keine Vorbelegung definiert, trotzdem speichern?")) == DialogResult.No)
                                return CentralField;
                }
                else
                {
                    // A positive ioffset counts from 1. The cursor starts on the first row and
                    // moves ioffset - 1 times, so ioffset 3 lands on the third row of
                    // dsVorbeldaten.
                    Globals.theApp.dsVorbeldaten.MoveFirst();
                    for (int i = 1; i < ioffset; i++)
                        Globals.theApp.dsVorbeldaten.MoveNext();
                    // Texte testen
                    bool b_test_ok = true;
                    // Each filled column of the Vorbelegung row must equal the form field, and an
                    // empty column matches anything. Any mismatch leads to a single question,
                    // which is skipped for follow-up parts.
                    if (!Globals.theApp.dsVorbeldaten.Load("LOS").IsEmpty && Globals.theApp.dsVorbeldaten.Load("LOS").GetFormatedValue() != Field("LOS").GetFormatedValue())
                        b_test_ok = false;
                    if (!Globals.theApp.dsVorbeldaten.Load("POLTER").IsEmpty && Globals.theApp.dsVorbeldaten.Load("POLTER").GetFormatedValue() != Field("POLTER").GetFormatedValue())
                        b_test_ok = false;
                    if (!Globals.theApp.dsVorbeldaten.Load("UFakt").IsEmpty && Globals.theApp.dsVorbeldaten.Load("UFakt").GetFormatedValue() != Field("UFakt").GetFormatedValue())
                        b_test_ok = false;
                    if (!Globals.theApp.dsVorbeldaten.Load("ENTR").IsEmpty && Globals.theApp.dsVorbeldaten.Load("ENTR").GetFormatedValue() != Field("ENTR").GetFormatedValue())
                        b_test_ok = false;
                    if (!Globals.theApp.dsVorbeldaten.Load("Kal").IsEmpty && Globals.theApp.dsVorbeldaten.Load("Kal").GetFormatedValue() != Field("Kal").GetFormatedValue())
                        b_test_ok = false;
                    if (!Globals.theApp.dsVorbeldaten.Load("Nutz").IsEmpty && Globals.theApp.dsVorbeldaten.Load("Nutz").GetFormatedValue() != Field("Nutz").GetFormatedValue())
                        b_test_ok = false;
                    if (!Globals.theApp.dsVorbeldaten.Load("Bemerk").IsEmpty && Globals.theApp.dsVorbeldaten.Load("Bemerk").GetFormatedValue() != Field("Bemerk").GetFormatedValue())
                        b_test_ok = false;
                    if (!Globals.theApp.dsVorbeldaten.Load("Preis").IsEmpty && Globals.theApp.dsVorbeldaten.Load("Preis").GetFormatedValue() != Field("Preis").GetFormatedValue())
                        b_test_ok = false;
                    if (!Globals.theApp.dsVorbeldaten.Load("WO_ID").IsEmpty && Globals.theApp.dsVorbeldaten.Load("WO_ID").GetFormatedValue() != Field("WO_ID").GetFormatedValue())
                        b_test_ok = false;
                    if (!b_test_ok)
                        if (((ClassApp)Globals.theApp).ConvertToInt(Field("KLST_N").lVal) < 2) // bei 2.Teilklst. haben wir bel. Wert weitergereicht
                            if (((ClassApp)Globals.theApp).ShowMessageYesNo(((ClassApp)Globals.theApp).GetKonfigString("Holzdaten", "Aktuelle Angaben weichen von Vorbelegung ab, trotzdem speichern?")) == DialogResult.No)
                                return CentralField;

                }

            }
            // Null tells the caller that all checks passed.
            return null;
        }


        /// <summary>
        /// Returns true only when a new Los was created and opened for editing; otherwise it
        /// returns the result of NewPolter. A null, 0 or negative number skips the Los lookup,
        /// because the lifted comparison null &gt; 0 is false.
        /// </summary>
        private bool NewLos(long? iLos)
        {
            long? lNumber = iLos;

            if (lNumber > 0)
            {
                Globals.theApp.dsLosdaten.MoveFirst();
                long? currentId = 0;
                // The scan stops on the first row whose LOS equals lNumber. If none matches, the
                // cursor ends at Eof, and that is what marks the Los as new below.
                while (!Globals.theApp.dsLosdaten.Eof)
                {
                    currentId = Globals.theApp.dsLosdaten.Identity;
                    if (lNumber == Globals.theApp.dsLosdaten.Load("LOS").lVal)
                    {
                        break;
                    }
                    Globals.theApp.dsLosdaten.MoveNext();
                }
                if (Globals.theApp.dsLosdaten.Eof) // Los existiert noch nicht
                {
                    // Los anlegen
                    Globals.theApp.dsLosdaten.ClearFields();
                    // These app and formKopf settings are made before Konfig and PresetLos are
                    // called. The LOS, ID_FILE and DU fields are written after those calls, so
                    // they take precedence over anything the preset puts in them.
                    Globals.theApp.id_Kopf = 1;									// 'Gültig für'-Params. im ddl setzen
                    Globals.theApp.id_Los = -1;
                    Globals.theApp.formKopf.node_kopfdaten_header = Globals.theApp.node_kopfdaten_lose;
                    Globals.theApp.formKopf.id_Seite = 1;
                    Globals.theApp.formKopf.Konfig();
                    Globals.theApp.formKopf.PresetLos();
                    Globals.theApp.dsLosdaten.Field("LOS").lVal = lNumber;
                    Globals.theApp.dsLosdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                    Globals.theApp.dsLosdaten.Field("DU_MARK").strVal = "";
                    Globals.theApp.dsLosdaten.Field("DU_ANZAHL").lVal = 0;
                    Globals.theApp.dsLosdaten.Field("DU_STAT").lVal = 0;
                    // Each new Los gets a fresh UUID.
                    Globals.theApp.dsLosdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
                    DateTime date = DateTime.Now;
                    // DATUM is local time as day.month.year with leading zeros, e.g. day 5 and
                    // month 3 give "05.03." followed by the four-digit year. GEAENDERT_AM below
                    // uses UTC instead.
                    string anzeigeDatum = string.Format("{0,2:00}.{1,2:00}.{2,4:0000}", date.Day, date.Month, date.Year);
                    Globals.theApp.dsLosdaten.Field("DATUM").strVal = anzeigeDatum;

                    // After SaveDs, FillLose is called and the cursor moves to the last row, which
                    // is taken as the new record; its Identity becomes id_Los below.
                    Globals.theApp.dsLosdaten.SaveDs();
                    Globals.theApp.FillLose();
                    Globals.theApp.dsLosdaten.MoveLast();          // neuer Datensatz ist letzter

                    // iFrageLos 1 opens the new Los without asking, 0 asks first, and any other
                    // value never opens it.
                    if (Globals.theApp.iFrageLos == 1 || (Globals.theApp.iFrageLos == 0 && ((ClassApp)Globals.theApp).ShowMessageYesNo(((ClassApp)Globals.theApp).GetKonfigString("Holzdaten", "Neues Los wird angelegt! Losangaben sofort bearbeiten?")) == DialogResult.Yes))
                    {
                        Globals.theApp.id_Los = Globals.theApp.dsLosdaten.Identity;

                        // The Kopf record gets SEL_LOS and a UTC stamp in yyyyMMdd_HHmmss. Read
                        // comes before the field changes and SaveDs writes them.
                        Globals.theApp.dsKopfdaten.Read();
                        Globals.theApp.dsKopfdaten.Field("SEL_LOS").lVal = Globals.theApp.id_Los;
                        Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
                        Globals.theApp.dsKopfdaten.SaveDs();

                        Globals.theApp.id_Kopf = 1;

                        // timerLos is enabled and true is returned without calling NewPolter; what
                        // follows is left to the timer's handler.
                        timerLos.Enabled = true;

                        return true;
                    }
                    // When opening is declined or not offered, focus goes to CentralField and the
                    // method still goes on to NewPolter.
                    base.CentralField.Focus();
                }
            }
            // Reached for an existing Los, a null or non-positive number, or a new Los that was
            // not opened. The result of NewPolter for lPolter is returned.
            return NewPolter(Globals.theApp.lPolter);
        }
    }
}
