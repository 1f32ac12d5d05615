/*
 * Handles the Enter and FOM buttons of a paged entry form for a wood pile (Polter) record. On
 * pages before the last, Enter only moves to the next page; otherwise the handler checks every
 * configured input field, then fixed rules for lengths, species and grade shares, factors, GPS
 * values and pile-number uniqueness. Any failed check shows a message, switches to the field's
 * page, focuses it and returns without saving. Once all checks pass it renumbers related pile, lot
 * and section records and optionally compares against a preset. It then saves through base.SaveDs
 * and writes the saved identity and a UTC timestamp into the header record. Several steps widen
 * the Dataset filter and must restore it with PolterFilter("=") and the saved Index, because
 * app.lPolter, app.lLos and the Dataset view are shared with the rest of the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Sense;
using System.Xml;
using System.IO;

namespace Rundholz
{
    public partial class FormHoeheBer : FormDb
    {


        /// <summary>
        /// Wired to both Enter and btFOM; the sender decides between paging and saving. Only the
        /// final block, reached after every check, commits anything, except that the pile-number
        /// check may write a GRUPPE value into dsPolterdaten before later checks run.
        /// </summary>
        public override void btEnter_Click(object sender, EventArgs e)
        {
            // In favourites mode Enter just reinitialises the dialog, and nothing is validated or
            // saved.
            if (bFavoriten)
            {
                InitDialog();
                return;
            }

            // bFomPressed stays set after the call; FOM skips paging so the record can be saved
            // from any page.
            if (sender == btFOM)
            {
                bFomPressed = true;
                Globals.WriteLog("btEnter FOM");
            }
            else
            {
                bFomPressed = false;
                Globals.WriteLog("btEnter ENTER");
            }
            // Enter advances while id_Seite is below iSeiten(). Example: with iSeiten() = 3 and
            // id_Seite = 1 the call moves to the next page; at id_Seite = 3 it falls through to
            // validation.
            if (id_Seite < iSeiten() && !bFomPressed)
            {
                MoveNext();
                return;
            }

            var app = Globals.theApp;

            // Wert reads a field's long value as int through ConvertToInt, and the checks below
            // treat a result of 0 as not entered.
            int Wert(string strFeld) => app.ConvertToInt(Field(strFeld).lVal);
            // Pflicht and Unzulaessig fetch configurable texts and put the given label in place of
            // $feld$. For example, with the default text, label "Polter" yields "Eingabe 'Polter'
            // fehlt!".
            string Pflicht(string strText) => app.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", strText);
            string Unzulaessig(string strText) => app.GetKonfigString("Allgemein", "Eingabe in '$feld$' unzulässig!").Replace("$feld$", strText);
            // Melden shows the message and then switches to the page that holds the named field,
            // so the caller only has to focus the box.
            void Melden(string strMeldung, string strSeite)
            {
                app.ShowMessageOk(strMeldung);
                FindSeite(strSeite);
            }
            // Builds the Dataset row filter for this file's type-2 rows, comparing POLTER with
            // app.lPolter by the given operator. Example: id_File 5, lPolter 12, "=" gives
            // "ID_FILE = 5 AND ID_TYPE = 2 AND POLTER = 12", plus " AND LOS = 3" when there is no
            // pile list and lLos is 3. "=" restores the normal view, and "<>" lists the other
            // piles.
            string PolterFilter(string strOperator)
            {
                string strFilter = "ID_FILE = " + app.id_File + " AND ID_TYPE = 2 AND POLTER " + strOperator + " " + app.lPolter;
                if (!Globals.bPolterListe)
                    strFilter += " AND LOS = " + app.lLos;
                return strFilter;
            }

            // bCalcMessage is cleared before focus moves to the form and tested afterwards. If a
            // handler run by that focus change sets it, the save stops. The two GPS boxes are
            // disabled only during the move and get back their earlier Enabled state.
            bCalcMessage = false;
            bool bLatEnabled = tbLATITUDE.Enabled;
            bool bLonEnabled = tbLONGITUDE.Enabled;
            tbLATITUDE.Enabled = false;
            tbLONGITUDE.Enabled = false;
            base.Focus();
            tbLATITUDE.Enabled = bLatEnabled;
            tbLONGITUDE.Enabled = bLonEnabled;
            if (bCalcMessage)
                return;

            // bNeu is taken before any save; Eof marks a record not yet stored. It is used later
            // to request a Hochrechnung and to delete a section row.
            bool bNeu = Dataset.Eof;

            // This flag decides whether Warning-level fields prompt at all. For section 1 it is
            // false, so warnings are skipped. With iSV_zuerst 1 it is true only while the dataset
            // has no rows, and otherwise it keeps its previous value.
            if (Field("SEKTION").lVal == 1)
                Globals.bSvHochrechnungFirstTime = false;
            else if (app.iSV_zuerst == 1)
                Globals.bSvHochrechnungFirstTime = Dataset.RecordCount == 0;

            // Walks every Feld of every Zeile in the configured layout; GetField returns the label
            // and text box for the name, and the box's FieldTest picks the check.
            XmlNodeList zeilen = node_rundholz_eingabezeilen.SelectNodes("Zeile");
            for (int iZeile = 0; iZeile < zeilen.Count; iZeile++)
            {
                XmlNodeList felder = zeilen[iZeile].SelectNodes("Feld");
                for (int iFeld = 0; iFeld < felder.Count; iFeld++)
                {
                    TextBoxDb tb = null;
                    MyLabel lb = null;
                    string strFeldname = felder[iFeld].SelectSingleNode("Feldname").InnerText;
                    GetField(ref lb, ref tb, strFeldname);

                    // The Waldort box is judged by WO_ID rather than its own text. A missing
                    // location under Required or Table opens the location selection with WOWahl 3.
                    // Under Warning, a No answer does the same. The field then skips the generic
                    // checks through continue.
                    if (tb.DbField.Name == "Waldort")
                    {
                        if ((tb.FieldTest == TestFlags.Required || tb.FieldTest == TestFlags.Table) && Wert("WO_ID") == 0)
                        {
                            app.ShowMessageOk(app.GetKonfigString("Holzdaten", "Waldort fehlt!"));
                            app.WOWahl = 3;
                            app.SwitchToForm("FormSelWaldort");
                            return;
                        }
                        if (tb.FieldTest == TestFlags.Warning && Globals.bSvHochrechnungFirstTime && Wert("WO_ID") == 0
                            && app.ShowMessageYesNo(app.GetKonfigString("Holzdaten", "Waldort fehlt! Ohne Waldorteingabe fortsetzen?")) == DialogResult.No)
                        {
                            app.WOWahl = 3;
                            app.SwitchToForm("FormSelWaldort");
                            return;
                        }
                        continue;
                    }

                    // Table-flagged boxes must hold a value from their code list; HS is judged by
                    // the stored HS_HAUPT value instead of the box's own value.
                    if (tb.FieldTest == TestFlags.Table)
                    {
                        string[] tabelle = null;
                        if (tb == tbHA || tb == tbHA2 || tb == tbHA3) tabelle = Globals.tcHA;
                        if (tb == tbHS) tabelle = Globals.tcHS_KB;
                        if (tb == tbGKL || tb == tbGKL2 || tb == tbGKL3) tabelle = Globals.tcGKL_KB;
                        if (tb == tbENTR) tabelle = Globals.tcENTR;
                        if (tb == tbKal) tabelle = Globals.tcKal;
                        if (tb == tbNutz) tabelle = Globals.tcNutz;
                        if (tb == tbFrei1) tabelle = Globals.tcFrei1;
                        if (tb == tbFrei2) tabelle = Globals.tcFrei2;
                        if (tb == tbFrei3) tabelle = Globals.tcFrei3;

                        string strWert = tb.DbField.GetFormatedValue();
                        if (tb.DbField.Name == "HS")
                            strWert = Dataset.Field("HS_HAUPT").GetFormatedValue();

                        // Without a list, or with a blank first entry, the box is switched to
                        // Required. This change stays on tb.FieldTest for later calls, and the
                        // Required check below already applies in this pass.
                        if (tabelle == null || tabelle.Length == 0 || tabelle[0].Trim() == "")
                        {
                            tb.FieldTest = TestFlags.Required;
                        }
                        else if (app.TextOffset(tabelle, strWert) == -1 || tb.DbField.IsEmpty)
                        {
                            Melden(Unzulaessig(lb.Text), strFeldname);
                            tb.Focus();
                            return;
                        }
                    }

                    // AHL is exempt when HS holds "HS". With iSV_zuerst 2, no back sections and no
                    // back height B, the three back lengths are exempt as well.
                    bool bOhneHinten = app.iSV_zuerst == 2 && app.formHoehe.sektionen_h == 0 && app.formHoehe.lHoeheBhinten == 0L;
                    bool bPruefen = !(Field("HS").GetNoSpacesValue() == "HS" && tb.DbField.Name == "AHL")
                        && !(bOhneHinten && (tb.DbField.Name == "LANG_h" || tb.DbField.Name == "LANG_Ah" || tb.DbField.Name == "LANG_Bh"));

                    // Required and empty stops the save outright.
                    if (tb.FieldTest == TestFlags.Required && tb.DbField.IsEmpty && bPruefen)
                    {
                        Melden(Pflicht(lb.Text), strFeldname);
                        tb.Focus();
                        return;
                    }
                    // Warning and empty only asks, and only when bSvHochrechnungFirstTime is set;
                    // Yes continues with the next field and No jumps back to it.
                    if (tb.FieldTest == TestFlags.Warning && Globals.bSvHochrechnungFirstTime && tb.DbField.IsEmpty && bPruefen
                        && app.ShowMessageYesNo(app.GetKonfigString("Holzdaten", "Eingabe '$feld$' fehlt! Ohne Eingabe fortsetzen?").Replace("$feld$", lb.Text)) == DialogResult.No)
                    {
                        FindSeite(strFeldname);
                        tb.Focus();
                        return;
                    }
                }
            }

            // A pile number is demanded here whatever the layout configures.
            if (Wert("POLTER") == 0)
            {
                Melden(Pflicht(tbPOLTER.Label.Text), "Polter");
                tbPOLTER.Focus();
                return;
            }

            // Section 1 skips all dimension, share and factor checks below.
            if (Field("SEKTION").lVal != 1)
            {
                if (Wert("AHL") == 0)
                {
                    Melden(Pflicht(tbAHL.Label.Text), "AHL");
                    tbAHL.Focus();
                    return;
                }
                if (Wert("LANG_v") == 0)
                {
                    Melden(Pflicht(tbLANG_v.Label.Text), "Polterlänge_v");
                    tbLANG_v.Focus();
                    return;
                }
                if (Wert("SEKT_LANG") == 0)
                {
                    Melden(Pflicht(tbSEKT_LANG.Label.Text), "Sektionslänge");
                    tbSEKT_LANG.Focus();
                    return;
                }
                // Front A and B lengths may not both be 0. LANG_Av may not exceed LANG_v and, if
                // set, must be at least 10 × SEKT_LANG. Example: SEKT_LANG 3, LANG_v 250: Av 20
                // fails the minimum of 30, Av 260 exceeds LANG_v, Av 30 passes.
                if ((Wert("LANG_Av") == 0 && Wert("LANG_Bv") == 0)
                    || Wert("LANG_Av") > Wert("LANG_v")
                    || (Wert("LANG_Av") > 0 && Wert("LANG_Av") < 10 * Wert("SEKT_LANG")))
                {
                    Melden(Unzulaessig(tbLANG_Av.Label.Text), "Polterlänge_Av");
                    tbLANG_Av.Focus();
                    return;
                }
                // Back lengths follow the same bounds, but a back length of 0 is allowed. Once
                // LANG_h is set, LANG_Ah and LANG_Bh may not both be 0.
                if (Wert("LANG_Ah") > Wert("LANG_h")
                    || (Wert("LANG_Ah") > 0 && Wert("LANG_Ah") < 10 * Wert("SEKT_LANG"))
                    || (Wert("LANG_h") > 0 && Wert("LANG_Ah") == 0 && Wert("LANG_Bh") == 0))
                {
                    Melden(Unzulaessig(tbLANG_Ah.Label.Text), "Polterlänge_Ah");
                    tbLANG_Ah.Focus();
                    return;
                }
                // Divisibility uses SEKT_LANG itself, which was checked non-zero above, so the
                // modulo cannot divide by zero. Example: SEKT_LANG 3, Av 31 passes the minimum but
                // fails here, while Av 33 passes.
                if (Wert("LANG_Av") % Wert("SEKT_LANG") != 0)
                {
                    Melden(Unzulaessig(tbLANG_Av.Label.Text), "Polterlänge_Av");
                    tbLANG_Av.Focus();
                    return;
                }
                if (Wert("LANG_Ah") % Wert("SEKT_LANG") != 0)
                {
                    Melden(Unzulaessig(tbLANG_Ah.Label.Text), "Polterlänge_Ah");
                    tbLANG_Ah.Focus();
                    return;
                }

                // When no shares and no second or third species were entered, the main share
                // defaults to 100 so that the sum check passes. The same applies to the grade
                // class on the next line.
                if (Wert("HA_Proz") == 0 && Wert("HA2_Proz") == 0 && Wert("HA3_Proz") == 0 && Field("HA2").IsEmpty && Field("HA3").IsEmpty)
                    Field("HA_Proz").lVal = 100L;
                if (Wert("GKL_Proz") == 0 && Wert("GKL2_Proz") == 0 && Wert("GKL3_Proz") == 0 && Field("GKL2").IsEmpty && Field("GKL3").IsEmpty)
                    Field("GKL_Proz").lVal = 100L;

                // A second species, or only its share, requires a species code that is in
                // Globals.tcHA and not empty. The third species follows below.
                if ((!Field("HA2").IsEmpty || !Field("HA2_Proz").IsEmpty)
                    && (app.TextOffset(Globals.tcHA, Field("HA2").GetFormatedValue()) == -1 || Field("HA2").IsEmpty))
                {
                    Melden(Unzulaessig(lbHA2.Text), "HA2");
                    tbHA2.Focus();
                    return;
                }
                if ((!Field("HA3").IsEmpty || !Field("HA3_Proz").IsEmpty)
                    && (app.TextOffset(Globals.tcHA, Field("HA3").GetFormatedValue()) == -1 || Field("HA3").IsEmpty))
                {
                    Melden(Unzulaessig(lbHA3.Text), "HA3");
                    tbHA3.Focus();
                    return;
                }
                // The extra species must differ from the main species and from each other,
                // compared by formatted value.
                if (!Field("HA2").IsEmpty && Field("HA2").GetFormatedValue() == Field("HA").GetFormatedValue())
                {
                    Melden(Unzulaessig(lbHA2.Text), "HA2");
                    tbHA2.Focus();
                    return;
                }
                if (!Field("HA3").IsEmpty && (Field("HA3").GetFormatedValue() == Field("HA").GetFormatedValue() || Field("HA3").GetFormatedValue() == Field("HA2").GetFormatedValue()))
                {
                    Melden(Unzulaessig(lbHA3.Text), "HA3");
                    tbHA3.Focus();
                    return;
                }
                // Every entered species needs its own share.
                if (!Field("HA").IsEmpty && Field("HA_Proz").IsEmpty)
                {
                    Melden(Pflicht(lbHA_Proz.Text), "HA_Proz");
                    tbHA_Proz.Focus();
                    return;
                }
                if (!Field("HA2").IsEmpty && Field("HA2_Proz").IsEmpty)
                {
                    Melden(Pflicht(lbHA2_Proz.Text), "HA2_Proz");
                    tbHA2_Proz.Focus();
                    return;
                }
                if (!Field("HA3").IsEmpty && Field("HA3_Proz").IsEmpty)
                {
                    Melden(Pflicht(lbHA3_Proz.Text), "HA3_Proz");
                    tbHA3_Proz.Focus();
                    return;
                }
                // The shares must add up to exactly 100. Example: 60 + 40 + 0 passes, while 60 +
                // 30 + 0 shows the sum message.
                if (Wert("HA_Proz") + Wert("HA2_Proz") + Wert("HA3_Proz") != 100)
                {
                    app.ShowMessageOk(app.GetKonfigString("Holzdaten", "Summe der Anteile <> 100%!"));
                    tbHA_Proz.Focus();
                    return;
                }

                // The grade classes repeat the species rules against Globals.tcGKL_KB: list
                // membership, no duplicates, a share per entry and a sum of 100.
                if ((!Field("GKL2").IsEmpty || !Field("GKL2_Proz").IsEmpty)
                    && (app.TextOffset(Globals.tcGKL_KB, Field("GKL2").GetFormatedValue()) == -1 || Field("GKL2").IsEmpty))
                {
                    Melden(Unzulaessig(lbGKL2.Text), "GKL2");
                    tbGKL2.Focus();
                    return;
                }
                if ((!Field("GKL3").IsEmpty || !Field("GKL3_Proz").IsEmpty)
                    && (app.TextOffset(Globals.tcGKL_KB, Field("GKL3").GetFormatedValue()) == -1 || Field("GKL3").IsEmpty))
                {
                    Melden(Unzulaessig(lbGKL3.Text), "GKL3");
                    tbGKL3.Focus();
                    return;
                }
                if (!Field("GKL2").IsEmpty && Field("GKL2").GetFormatedValue() == Field("GKL").GetFormatedValue())
                {
                    Melden(Unzulaessig(lbGKL2.Text), "GKL2");
                    tbGKL2.Focus();
                    return;
                }
                if (!Field("GKL3").IsEmpty && (Field("GKL3").GetFormatedValue() == Field("GKL").GetFormatedValue() || Field("GKL3").GetFormatedValue() == Field("GKL2").GetFormatedValue()))
                {
                    Melden(Unzulaessig(lbGKL3.Text), "GKL3");
                    tbGKL3.Focus();
                    return;
                }
                if (!Field("GKL").IsEmpty && Field("GKL_Proz").IsEmpty)
                {
                    Melden(Pflicht(lbGKL_Proz.Text), "GKL_Proz");
                    tbGKL_Proz.Focus();
                    return;
                }
                if (!Field("GKL2").IsEmpty && Field("GKL2_Proz").IsEmpty)
                {
                    Melden(Pflicht(lbGKL2_Proz.Text), "GKL2_Proz");
                    tbGKL2_Proz.Focus();
                    return;
                }
                if (!Field("GKL3").IsEmpty && Field("GKL3_Proz").IsEmpty)
                {
                    Melden(Pflicht(lbGKL3_Proz.Text), "GKL3_Proz");
                    tbGKL3_Proz.Focus();
                    return;
                }
                if (Wert("GKL_Proz") + Wert("GKL2_Proz") + Wert("GKL3_Proz") != 100)
                {
                    app.ShowMessageOk(app.GetKonfigString("Holzdaten", "Summe der Anteile <> 100%!"));
                    tbGKL_Proz.Focus();
                    return;
                }

                // UFakt may be 0 but not above 100. RFakt must lie between 1 and 100.
                if (Wert("UFakt") > 100)
                {
                    Melden(Unzulaessig(tbUFakt.Label.Text), "Umrechnungsfaktor");
                    tbUFakt.Focus();
                    return;
                }
                if (Wert("RFakt") == 0 || Wert("RFakt") > 100)
                {
                    app.ShowMessageOk(Unzulaessig(tbRFakt.Label.Text));
                    tbRFakt.Focus();
                    return;
                }
                // Values below 70 only ask for confirmation. Example: 65 prompts, while 70 saves
                // without asking.
                if (Wert("RFakt") < 70
                    && app.ShowMessageYesNo1(app.GetKonfigString("Allgemein", "Eingabe '$feld$' korrekt?").Replace("$feld$", tbRFakt.Label.Text)) == DialogResult.No)
                {
                    FindSeite("Reduktionsfaktor");
                    tbRFakt.Focus();
                    return;
                }
            }

            // With iSV_zuerst 2, heights come from formHoehe: a B height greater than 0 makes the
            // matching B length mandatory.
            if (app.iSV_zuerst == 2)
            {
                if (app.formHoehe.lHoeheBvorne > 0L && Wert("LANG_Bv") == 0)
                {
                    app.ShowMessageOk(app.GetKonfigString("Sektionsauswahl", "Höhe B-vorne existiert, daher muss Länge B-vorne erfasst werden!"), app.GetKonfigString("Allgemein", "Abbruch"));
                    FindSeite("Polterlänge_Bv");
                    tbLANG_Bv.Focus();
                    return;
                }
                if (app.formHoehe.lHoeheBhinten > 0L && Wert("LANG_Bh") == 0)
                {
                    app.ShowMessageOk(app.GetKonfigString("Sektionsauswahl", "Höhe B-hinten existiert, daher muss Länge B-hinten erfasst werden!"), app.GetKonfigString("Allgemein", "Abbruch"));
                    FindSeite("Polterlänge_Bh");
                    tbLANG_Bh.Focus();
                    return;
                }
                // B lengths reaching 10 × SEKT_LANG only ask. On No, the front length is focused
                // first if both are too long. Example: SEKT_LANG 3 gives a limit of 30, so Bv 30
                // triggers the question.
                int iSektLang = Wert("SEKT_LANG") * 10;
                if ((Wert("LANG_Bv") >= iSektLang || Wert("LANG_Bh") >= iSektLang)
                    && app.ShowMessageYesNo(app.GetKonfigString("Sektionsauswahl", "Polterlänge B-vorne/B-hinten ist größer/gleich wie Sektionslänge! Trotzdem Fortsetzen?")) == DialogResult.No)
                {
                    if (Wert("LANG_Bv") >= iSektLang)
                    {
                        FindSeite("Polterlänge_Bv");
                        tbLANG_Bv.Focus();
                        return;
                    }
                    if (Wert("LANG_Bh") >= iSektLang)
                    {
                        FindSeite("Polterlänge_Bh");
                        tbLANG_Bh.Focus();
                        return;
                    }
                }
            }

            // Coordinates are checked only when entered, and CheckKoordinate alone decides whether
            // they are valid.
            if (!Field("LONGITUDE").IsEmpty && !app.CheckKoordinate(Field("LONGITUDE").GetFormatedValue()))
            {
                FindSeite("GPS-Länge");
                tbLONGITUDE.Focus();
                return;
            }
            if (!Field("LATITUDE").IsEmpty && !app.CheckKoordinate(Field("LATITUDE").GetFormatedValue()))
            {
                FindSeite("GPS-Breite");
                tbLATITUDE.Focus();
                return;
            }

            // Pile-number uniqueness check. Without a pile list, dsPolterdaten is narrowed to the
            // entered lot first.
            if (!Field("POLTER").IsEmpty)
            {
                if (!Globals.bPolterListe && !Field("LOS").IsEmpty)
                    app.dsPolterdaten.Reset("ID_FILE = " + app.id_File + " AND LOS = " + Field("LOS").lVal);

                app.dsPolterdaten.MoveFirst();
                while (!app.dsPolterdaten.Eof)
                {
                    // For each pile row with the entered number, an empty GRUPPE is claimed by
                    // writing tcGRUPPE[3] and saving, which ends the scan. Any other group means
                    // the number is taken.
                    if (Field("POLTER").GetFormatedValue() == app.dsPolterdaten.Load("POLTER").GetFormatedValue())
                    {
                        if (app.dsPolterdaten.Load("GRUPPE").IsEmpty)
                        {
                            app.dsPolterdaten.Read();
                            app.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[3];
                            app.dsPolterdaten.SaveDs();
                            break;
                        }
                        if (app.dsPolterdaten.Load("GRUPPE").GetNoSpacesValue() != Globals.tcGRUPPE[3].Trim())
                        {
                            Melden(app.GetKonfigString("Holzdaten", "Polter wird bereits verwendet, bitte ändern!"), "Polter");
                            tbPOLTER.Focus();
                            return;
                        }

                        // Same group: the Dataset is switched to the other piles (POLTER <>
                        // app.lPolter) to find a duplicate number. On both exits the filter and
                        // the saved Index are restored before anything else reads Dataset.
                        int iIndexPruef = Dataset.Index;
                        Dataset.Reset(PolterFilter("<>"));
                        while (!Dataset.Eof)
                        {
                            if (Dataset.Load("POLTER").GetFormatedValue() == Field("POLTER").GetFormatedValue())
                            {
                                Dataset.Reset(PolterFilter("="));
                                Dataset.Index = iIndexPruef;
                                Melden(app.GetKonfigString("Holzdaten", "Polter wird bereits verwendet, bitte ändern!"), "Polter");
                                tbPOLTER.Focus();
                                return;
                            }
                            Dataset.MoveNext();
                        }
                        Dataset.Reset(PolterFilter("="));
                        Dataset.Index = iIndexPruef;
                    }
                    app.dsPolterdaten.MoveNext();
                }

                // When the pile system is on, PolterEinmalig must also accept the number.
                if (Globals.bPolterSystem && !app.PolterEinmalig(Field("POLTER").GetFormatedValue()))
                {
                    FindSeite("Polter");
                    tbPOLTER.Focus();
                    return;
                }
            }

            // These carried-over pile attributes stay null unless the lot or pile change branch
            // below moves a pile record.
            bPolterChange = false;
            strPolter1 = null;
            strPolter2 = null;
            strPolter3 = null;
            strPolter4 = null;
            strPolter5 = null;
            strPolter6 = null;
            strPolter7 = null;
            strPolter8 = null;
            strLatitude = null;
            strLongitude = null;
            strPolterGuid = null;

            // Pile-list mode: an existing record whose pile number differs from app.lPolter is a
            // renumber and needs confirmation. On refusal the old number is put back in the box.
            if (Globals.bPolterListe)
            {
                app.lLos = Field("LOS").lVal;
                if (!Dataset.Eof && Field("POLTER").lVal != app.lPolter)
                {
                    if (app.ShowMessageYesNo1(app.GetKonfigString("Holzdaten", "Polter-Nummer wirklich ändern?")) != DialogResult.Yes)
                    {
                        tbPOLTER.SetValue(app.lPolter);
                        ShowFocused(true);
                        return;
                    }

                    // The first pile row already carrying the new number is deleted. The row with
                    // the old number is then renamed, so only one row holds the new number.
                    app.dsPolterdaten.MoveFirst();
                    while (!app.dsPolterdaten.Eof)
                    {
                        if (Field("POLTER").lVal == app.dsPolterdaten.Load("POLTER").lVal)
                        {
                            app.dsPolterdaten.DeleteDs();
                            break;
                        }
                        app.dsPolterdaten.MoveNext();
                    }

                    app.dsPolterdaten.MoveFirst();
                    while (!app.dsPolterdaten.Eof)
                    {
                        if (app.dsPolterdaten.Load("POLTER").lVal == app.lPolter)
                        {
                            app.dsPolterdaten.Read();
                            app.dsPolterdaten.Field("POLTER").lVal = Field("POLTER").lVal;
                            app.dsPolterdaten.SaveDs();

                            // Photos named with "#UUID#" are renamed to LISTE#POLTER#UUID#NN.jpg.
                            // NN is read from the two characters before ".jpg". Example:
                            // "...#07.jpg" gives Substring(Length - 6, 2) = "07", which is 7, and
                            // the format pads it back to "07".
                            string strListe = app.dsKopfdaten.Load("LISTE").GetNoSpacesValue();
                            DirectoryInfo fotoDir = new DirectoryInfo(Globals.fotopath + Globals.strSlash + strListe);
                            if (fotoDir.Exists)
                            {
                                foreach (FileInfo foto in fotoDir.GetFiles("*#" + app.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg"))
                                {
                                    int iFotoNr = app.ConvertToInt(foto.FullName.Substring(foto.FullName.Length - 6, 2));
                                    foto.MoveTo(Globals.fotopath + Globals.strSlash + strListe + Globals.strSlash + strListe
                                        + "#" + app.dsPolterdaten.Field("POLTER").GetNoSpacesValue()
                                        + "#" + app.dsPolterdaten.Field("UUID").GetNoSpacesValue()
                                        + "#" + string.Format("{0,2:00}", iFotoNr) + ".jpg");
                                }
                            }
                            break;
                        }
                        app.dsPolterdaten.MoveNext();
                    }

                    // The filter uses app.lPolter before it is overwritten on the next line, so it
                    // still selects the old pile number. Each section row gets the new number
                    // through SaveDsNoUpdate, and one Update commits them all.
                    Dataset.SaveDs();
                    int iIndexListe = Dataset.Index;
                    Dataset.Reset("ID_FILE = " + app.id_File + " AND POLTER = " + app.lPolter);
                    app.lPolter = Field("POLTER").lVal;
                    app.lLos = Field("LOS").lVal;
                    while (!app.dsSektionsdaten.Eof)
                    {
                        app.dsSektionsdaten.Read();
                        app.dsSektionsdaten.Field("POLTER").lVal = app.lPolter;
                        app.dsSektionsdaten.SaveDsNoUpdate();
                        app.dsSektionsdaten.MoveNext();
                    }
                    app.dsSektionsdaten.Update();
                    // PolterFilter now uses the new number, and the saved Index returns the view
                    // to the edited record.
                    Dataset.Reset(PolterFilter("="));
                    Dataset.Index = iIndexListe;
                    app.dsSektionsdaten.Read();
                    // For a record that was new on entry, the section row read here is deleted.
                    if (bNeu)
                    {
                        app.dsSektionsdaten.DeleteDs();
                        app.dsSektionsdaten.MoveNext();
                    }
                }
            }
            else if (!Dataset.Eof && !Field("POLTER").IsEmpty && !Field("LOS").IsEmpty
                && (Field("POLTER").lVal != Dataset.Load("POLTER").lVal || Field("LOS").lVal != Dataset.Load("LOS").lVal))
            {
                app.dsPolterdaten.Reset("ID_FILE = " + app.id_File);
                while (!app.dsPolterdaten.Eof)
                {
                    // The pile row of the stored lot and pile has its attributes kept in the
                    // strPolter fields, then is deleted. bPolterChange signals that these values
                    // were taken over.
                    if (app.dsPolterdaten.Load("LOS").lVal == Dataset.Load("LOS").lVal
                        && app.dsPolterdaten.Load("POLTER").lVal == Dataset.Load("POLTER").lVal)
                    {
                        strPolter1 = app.dsPolterdaten.Load("POLTER1").strVal;
                        strPolter2 = app.dsPolterdaten.Load("POLTER2").strVal;
                        strPolter3 = app.dsPolterdaten.Load("POLTER3").strVal;
                        strPolter4 = app.dsPolterdaten.Load("POLTER4").strVal;
                        strPolter5 = app.dsPolterdaten.Load("POLTER5").strVal;
                        strPolter6 = app.dsPolterdaten.Load("POLTER6").strVal;
                        strPolter7 = app.dsPolterdaten.Load("POLTER7").strVal;
                        strPolter8 = app.dsPolterdaten.Load("POLTER8").strVal;
                        strLatitude = app.dsPolterdaten.Load("LATITUDE").strVal;
                        strLongitude = app.dsPolterdaten.Load("LONGITUDE").strVal;
                        strPolterGuid = app.dsPolterdaten.Load("UUID").strVal;
                        bPolterChange = true;
                        app.dsPolterdaten.DeleteDs();
                        break;
                    }
                    app.dsPolterdaten.MoveNext();
                }
                app.dsPolterdaten.Reset("ID_FILE = " + app.id_File + " AND LOS = " + Field("LOS").lVal);

                // The old pile and lot are read from the stored row before SaveDs writes the
                // edited values.
                long? lPolterAlt = Dataset.Load("POLTER").lVal;
                long? lLosAlt = Dataset.Load("LOS").lVal;
                int iIndexLos = Dataset.Index;
                Dataset.SaveDs();
                app.lPolter = Field("POLTER").lVal;
                app.lLos = Field("LOS").lVal;
                // The whole file is opened so that sections of the old lot and pile can be moved
                // to the new numbers. After Update the normal filter and Index are restored.
                Dataset.Reset("ID_FILE = " + app.id_File);
                while (!app.dsSektionsdaten.Eof)
                {
                    if (app.dsSektionsdaten.Load("LOS").lVal == lLosAlt && app.dsSektionsdaten.Load("POLTER").lVal == lPolterAlt)
                    {
                        app.dsSektionsdaten.Read();
                        app.dsSektionsdaten.Field("LOS").lVal = app.lLos;
                        app.dsSektionsdaten.Field("POLTER").lVal = app.lPolter;
                        app.dsSektionsdaten.SaveDsNoUpdate();
                    }
                    app.dsSektionsdaten.MoveNext();
                }
                app.dsSektionsdaten.Update();
                Dataset.Reset(PolterFilter("="));
                Dataset.Index = iIndexLos;
                app.dsSektionsdaten.Read();
            }

            // With iSV_zuerst 2 and no pile list, section rows whose LOS is -1 receive the current
            // pile and lot, using the same save, widen, Update and restore order.
            if (!Globals.bPolterListe && app.iSV_zuerst == 2)
            {
                Dataset.SaveDs();
                int iIndexSv = Dataset.Index;
                Dataset.Reset("ID_FILE = " + app.id_File);
                app.lPolter = Field("POLTER").lVal;
                app.lLos = Field("LOS").lVal;
                while (!app.dsSektionsdaten.Eof)
                {
                    if (app.dsSektionsdaten.Load("LOS").lVal == -1L)
                    {
                        app.dsSektionsdaten.Read();
                        app.dsSektionsdaten.Field("POLTER").lVal = app.lPolter;
                        app.dsSektionsdaten.Field("LOS").lVal = app.lLos;
                        app.dsSektionsdaten.SaveDsNoUpdate();
                    }
                    app.dsSektionsdaten.MoveNext();
                }
                app.dsSektionsdaten.Update();
                Dataset.Reset(PolterFilter("="));
                Dataset.Index = iIndexSv;
                app.dsSektionsdaten.Read();
            }

            // When the header enables AUTO_VB, GetAutoVorbel looks for a preset matching the
            // classification fields. iVorbel 0 means no preset was found, and the user is asked
            // whether to save anyway.
            if (app.dsKopfdaten.Load("AUTO_VB").lVal == 1L)
            {
                int iVorbel = 0;
                long? lVorbel = 0L;
                app.GetAutoVorbel(2, Field("HA"), Field("HS"), Field("GKL"), Field("AHL"), Field("AHL"), Field("STKL"), out iVorbel, out lVorbel);
                if (iVorbel == 0)
                {
                    if (app.ShowMessageYesNo(app.GetKonfigString("Holzdaten", "Für aktuelle Suchkriterien ist keine Vorbelegung definiert, trotzdem speichern?")) == DialogResult.No)
                    {
                        ShowFocused(true);
                        return;
                    }
                }
                else
                {
                    // iVorbel is a 1-based row position. Example: 3 gives MoveFirst plus two
                    // MoveNext calls.
                    app.dsVorbeldaten.MoveFirst();
                    for (int i = 1; i < iVorbel; i++)
                        app.dsVorbeldaten.MoveNext();

                    bool bAbweichung = false;
                    // Only non-empty preset fields are compared; any formatted difference triggers
                    // one question.
                    foreach (string strVorbelFeld in new[] { "LOS", "POLTER", "UFakt", "ENTR", "Kal", "Nutz", "Bemerk", "Preis", "WO_ID" })
                    {
                        if (!app.dsVorbeldaten.Load(strVorbelFeld).IsEmpty
                            && app.dsVorbeldaten.Load(strVorbelFeld).GetFormatedValue() != Field(strVorbelFeld).GetFormatedValue())
                            bAbweichung = true;
                    }
                    if (bAbweichung
                        && app.ShowMessageYesNo(app.GetKonfigString("Holzdaten", "Aktuelle Angaben weichen von Vorbelegung ab, trotzdem speichern?")) == DialogResult.No)
                    {
                        ShowFocused(true);
                        return;
                    }
                }
            }

            // The pile and lot from before the save are kept to detect renumbering after
            // base.SaveDs.
            long? lPolterVorher = app.lPolter;
            long? lLosVorher = app.lLos;
            m_bHochrechnung = false;
            bAbmessungenChanged = false;
            // With iSV_zuerst 1, a new record always sets m_bHochrechnung. An existing record sets
            // it only when a length or SEKT_LANG changed and the user confirms.
            if (app.iSV_zuerst == 1)
            {
                if (bNeu)
                {
                    m_bHochrechnung = true;
                }
                else
                {
                    bool bAbmessungen = Field("LANG_Av").lVal != Dataset.Load("LANG_Av").lVal
                        || Field("LANG_Ah").lVal != Dataset.Load("LANG_Ah").lVal
                        || Field("LANG_Bv").lVal != Dataset.Load("LANG_Bv").lVal
                        || Field("LANG_Bh").lVal != Dataset.Load("LANG_Bh").lVal
                        || Field("SEKT_LANG").lVal != Dataset.Load("SEKT_LANG").lVal;
                    if (bAbmessungen)
                    {
                        if (app.ShowMessageYesNo1(app.GetKonfigString("Sektionsauswahl", "Polterabmessungen wirklich übernehmen und Sektionen entsprechend ändern?"),
                                app.GetKonfigString("Allgemein", "OK"), app.GetKonfigString("Allgemein", "Abbruch")) != DialogResult.Yes)
                        {
                            ShowFocused(true);
                            return;
                        }
                        bAbmessungenChanged = true;
                        m_bHochrechnung = true;
                        // After confirmed dimension changes, the heights, volumes and the FM and
                        // RM values are zeroed before saving.
                        long? lNull = 0L;
                        tbHOHE_A.SetValue(lNull);
                        tbHOHE_B.SetValue(lNull);
                        tbVOL.SetValue(lNull);
                        tbVOL_A.SetValue(lNull);
                        tbVOL_B.SetValue(lNull);
                        tbFM.SetValue(lNull);
                        tbRM.SetValue(lNull);
                    }
                }
            }

            // bChanged is captured before base.SaveDs. A false result from the save ends the
            // handler with no follow-up updates.
            bool bWarGeaendert = bChanged;
            if (!base.SaveDs())
                return;

            if (bWarGeaendert)
            {
                app.lPolter = Field("POLTER").lVal;
                m_bChanged = true;
            }
            long? lLosNeu = Field("LOS").lVal;
            long? lPolterNeu = Field("POLTER").lVal;

            // Pile-list mode: if the pile number changed and no pile row has the new number yet,
            // the row with the old number is renamed.
            if (Globals.bPolterListe)
            {
                if (lPolterVorher != lPolterNeu && lPolterNeu.HasValue)
                {
                    app.dsPolterdaten.MoveFirst();
                    while (!app.dsPolterdaten.Eof)
                    {
                        if (app.dsPolterdaten.Load("POLTER").lVal == lPolterNeu)
                            break;
                        app.dsPolterdaten.MoveNext();
                    }
                    if (app.dsPolterdaten.Eof)
                    {
                        app.dsPolterdaten.MoveFirst();
                        while (!app.dsPolterdaten.Eof)
                        {
                            if (app.dsPolterdaten.Load("POLTER").lVal == lPolterVorher)
                            {
                                app.dsPolterdaten.Read();
                                app.dsPolterdaten.Field("POLTER").lVal = lPolterNeu;
                                app.dsPolterdaten.SaveDs();
                                break;
                            }
                            app.dsPolterdaten.MoveNext();
                        }
                    }
                }
            }
            else if (lLosVorher != lLosNeu && lLosNeu.HasValue)
            {
                app.dsLosdaten.MoveFirst();
                while (!app.dsLosdaten.Eof)
                {
                    if (app.dsLosdaten.Load("LOS").lVal == lLosNeu)
                        break;
                    app.dsLosdaten.MoveNext();
                }
                if (app.dsLosdaten.Eof)
                {
                    app.dsPolterdaten.MoveFirst();
                    while (!app.dsPolterdaten.Eof)
                    {
                        if (app.dsPolterdaten.Load("POLTER").lVal == lPolterVorher && app.dsPolterdaten.Load("LOS").lVal == lLosVorher)
                        {
                            app.dsPolterdaten.Read();
                            app.dsPolterdaten.Field("POLTER").lVal = lPolterNeu;
                            app.dsPolterdaten.SaveDs();
                            break;
                        }
                        app.dsPolterdaten.MoveNext();
                    }
                }
            }

            // The saved record's identity becomes app.id_Hoehen and the header's SEL_HV.
            // GEAENDERT_AM gets a UTC stamp in the form yyyyMMdd_HHmmss.
            app.id_Hoehen = Dataset.Identity;
            app.dsKopfdaten.Read();
            app.dsKopfdaten.Field("SEL_HV").lVal = app.id_Hoehen;
            app.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
            app.dsKopfdaten.SaveDs();
            // The app state takes the saved lot and pile before NewLos runs with the new lot.
            app.lLos = lLosNeu;
            app.lPolter = lPolterNeu;
            NewLos(lLosNeu);
        }
    }

}
