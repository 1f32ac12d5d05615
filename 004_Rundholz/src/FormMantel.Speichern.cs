/*
 * Drives the record editing of FormMantel: stepping through Dataset, saving an entry, searching by
 * example and leaving the form. Navigation and saving move the Dataset cursor and then call
 * ShowPrev, which walks the cursor backwards to fill the preview grids through MakePrevString and
 * then puts it back. Saving can renumber a row in dsPolterdaten and, through NewLos, create a lot
 * record before NewPolter runs. Every exit path goes through CanExit. Much of the state is shared
 * through Globals.theApp, such as lLos, lPolter, id_File, id_Waldort and the Waldort label in
 * tcWALDORT_SELECT.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Sense;
using Resco.Controls.SmartGrid;

namespace Rundholz
{
    /// <summary>
    /// Summary description for FormMantel.
    /// </summary>
    public partial class FormMantel : FormDb
    {
        /// <summary>
        /// Syncs the Waldort display with the WO_ID of the current record. id_Waldort ends as 0
        /// when WO_ID is empty or zero, as the matching row's Identity when one is found, and stays
        /// -1 when WO_ID is set but no row of this file matches.
        /// </summary>
        private void SetWaldort()
        {
            Globals.theApp.id_Waldort = -1;
            // Zero or empty WO_ID resets the label to the bare "WO : " prefix, which the Remove(0,
            // 5) below turns into an empty text box.
            if (Globals.theApp.ConvertToInt(Field("WO_ID").lVal) == 0)
            {
                Globals.tcWALDORT_SELECT[0] = "WO : ";
                Globals.theApp.id_Waldort = 0;
            }
            else
            {
                // Narrows dsWaldortdaten to the current file before the linear search, so only
                // Waldort rows of this file can match.
                Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                Globals.theApp.dsWaldortdaten.MoveFirst();
                if (!Globals.theApp.dsWaldortdaten.Eof)
                {
                    while (!Globals.theApp.dsWaldortdaten.Eof)
                    {
                        if (Globals.theApp.dsWaldortdaten.Identity == Field("WO_ID").lVal)
                        {
                            // WOString is called while dsWaldortdaten stands on the matching row.
                            // If no row matches, tcWALDORT_SELECT[0] keeps whatever text it held
                            // before.
                            Globals.theApp.WOString();
                            Globals.theApp.id_Waldort = Globals.theApp.dsWaldortdaten.Identity;
                            break;
                        }
                        Globals.theApp.dsWaldortdaten.MoveNext();
                    }
                }
            }
            // Every key bound to btWaldort on the keyb_mantel keyboard gets the full label, prefix
            // included, and is redrawn one by one.
            for (int i = 0; i < Globals.theApp.keyboards.keyb_mantel.keys.Length; i++)
            {
                if (Globals.theApp.keyboards.keyb_mantel.keys[i].Control == "btWaldort")
                {
                    Globals.theApp.keyboards.keyb_mantel.keys[i].Text1 = Globals.tcWALDORT_SELECT[0];
                    Globals.theApp.keyboards.keyb_mantel.Refresh(i, this);
                }
            }
            // The first five characters are the "WO : " prefix. Only the part after it goes into
            // the text box.
            tbWaldort.SetValue(Globals.tcWALDORT_SELECT[0].Remove(0, 5));
        }

        /// <summary>
        /// Decides whether the form may be left. It is called by btClose_Click and btEval_Click. It
        /// returns false and keeps the user on the form in two cases: the user declines deleting an
        /// empty polter, or the data has changed and Hochrechnung still has to run.
        /// </summary>
        private bool CanExit()
        {
            // An empty current view means the polter holds no usable entries. The query below
            // checks for ID_TYPE 3 rows of the same polter before the polter is dropped.
            if (Globals.theApp.dsManteldaten.RecordCount == 0)
            {
                // In polter-list mode only file and polter limit the query. Otherwise the current
                // lot is part of the filter too.
                if (Globals.bPolterListe)
                {
                    Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter);
                }
                else
                {
                    Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3 AND LOS = " + Globals.theApp.lLos + " AND POLTER = " + Globals.theApp.lPolter);
                }
                if (!Globals.theApp.dsManteldaten.Eof)
                {
                    // Asks before deleting. On Yes every row of this polter in the file is
                    // deleted, limited to the lot outside polter-list mode, and the code then
                    // falls through to DeletePolter.
                    if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Mantelvermessung verlassen und löschen (da leer)?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
                    {
                        if (Globals.bPolterListe)
                        {
                            Globals.theApp.dsManteldaten.ExecSql("DELETE FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter);
                        }
                        else
                        {
                            Globals.theApp.dsManteldaten.ExecSql("DELETE FROM " + Globals.theApp.dsManteldaten.TableName + " WHERE ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.dsManteldaten.Load("LOS").GetNoSpacesValue());
                        }
                    }
                    else
                    {
                        // Declining re-initialises the dialog and blocks the exit, so neither the
                        // rows nor the polter are removed.
                        InitDialog();
                        return false;
                    }
                }
                // Runs whenever the view was empty: directly when no ID_TYPE 3 rows exist, or
                // after they were deleted.
                Globals.theApp.DeletePolter(Globals.theApp.lPolter);
            }
            else
            {
                // With records present, leaving is refused while m_bChanged is set. Hochrechnung
                // is started right away, and the user has to trigger the exit again afterwards.
                if (m_bChanged)
                {
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Verlassen erst nach Hochrechnung möglich!"));
                    Hochrechnung();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The close button works as a cascade. Help mode 2 returns to FormUebersicht. Search or
        /// favourites mode is cancelled by InitDialog. A sub-keyboard is swapped back to
        /// keyb_mantel. Only in the plain state is the form left for FormSelMantel, and only if
        /// CanExit allows it.
        /// </summary>
        public override void btClose_Click(object sender, EventArgs e)
        {
            if (Hilf == 2)
            {
                Globals.theApp.SwitchToForm("FormUebersicht", 3);
            }
            else if (bSuche)
            {
                InitDialog();
            }
            else if (bFavoriten)
            {
                InitDialog();
            }
            else if (Keyboard == Globals.theApp.keyboards.keyb_mantelvorbel)
            {
                SetKeyboard(Globals.theApp.keyboards.keyb_mantel);
                Keyboard = Globals.theApp.keyboards.keyb_mantel;
            }
            else if (ActKeyboard == Globals.theApp.keyboards.keyb_manteletc)
            {
                SetKeyboard(Globals.theApp.keyboards.keyb_mantel);
            }
            else if (CanExit()) Globals.theApp.SwitchToForm("FormSelMantel");
        }

        /// <summary>
        /// Builds the cell texts of preview grid iGrid from the record the Dataset cursor currently
        /// stands on. Only Zeile nodes with a Grid value above zero count. The iGrid-th of them,
        /// counted from 0, defines the columns through its Feld nodes. Example: if Zeile 0 has Grid
        /// 0 and Zeile 1 and 2 have Grid 1, then iGrid 1 uses Zeile 2. It returns null if there are
        /// fewer such lines.
        /// </summary>
        private string[] MakePrevString(int iGrid)
        {
            int j = 0;
            for (int i = 0; i < node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
            {
                if (Globals.theApp.ConvertToInt(node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText) > 0)
                {
                    if (iGrid == j)
                    {
                        // One string per Feld in node order, so column k of the grid shows the
                        // field named by Feld k. A Feldname not listed below leaves its cell null.
                        string[] ret = new string[node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld").Count];
                        for (int k = 0; k < node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld").Count; k++)
                        {
                            switch (node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectNodes("Feld")[k].SelectSingleNode("Feldname").InnerText)
                            {
                                case "Holzart":
                                    ret[k] = Dataset.Load("HA").GetNoSpacesValue();
                                    break;
                                case "Holzsorte":
                                    ret[k] = Dataset.Load("HS").GetNoSpacesValue();
                                    break;
                                case "Güte":
                                    ret[k] = Dataset.Load("GKL").GetNoSpacesValue();
                                    break;
                                case "Länge":
                                    ret[k] = Dataset.Load("LANG").GetNoSpacesValue();
                                    break;
                                case "Durchmesser":
                                    ret[k] = Dataset.Load("DM").GetNoSpacesValue();
                                    break;
                                case "Stärkeklasse":
                                    ret[k] = Dataset.Load("STKL").GetNoSpacesValue();
                                    break;
                                case "Festmeter":
                                    ret[k] = Dataset.Load("FM").GetNoSpacesValue();
                                    break;
                                case "Los":
                                    ret[k] = Dataset.Load("LOS").GetNoSpacesValue();
                                    break;
                                case "Polter":
                                    ret[k] = Dataset.Load("POLTER").GetNoSpacesValue();
                                    break;
                                case "Stück":
                                    ret[k] = Dataset.Load("STUECK").GetNoSpacesValue();
                                    break;
                                case "AHL":
                                    ret[k] = Dataset.Load("AHL").GetNoSpacesValue();
                                    break;
                                case "Raummeter":
                                    ret[k] = Dataset.Load("RM").GetNoSpacesValue();
                                    break;
                                case "Umrechnungsfaktor":
                                    ret[k] = Dataset.Load("UFakt").GetNoSpacesValue();
                                    break;
                                case "Entrindung":
                                    ret[k] = Dataset.Load("ENTR").GetNoSpacesValue();
                                    break;
                                case "Rindenabzug":
                                    ret[k] = Dataset.Load("RiAb").GetNoSpacesValue();
                                    break;
								// Shows RiAb with the last two digits dropped through long
								// division. A stored 1250 becomes "12". Zero or empty shows an
								// empty cell.
								case "RiAbz-oKomma":
									if (Globals.theApp.ConvertToInt(Dataset.Load("RiAb").lVal) == 0)
										ret[k] = "";
									else
										ret[k] = (Dataset.Load("RiAb").lVal / 100).ToString();
									break;
								case "Entr-Einheit":
                                    ret[k] = Dataset.Load("RiAbArt").GetNoSpacesValue();
                                    break;
                                case "Kalamität":
                                    ret[k] = Dataset.Load("Kal").GetNoSpacesValue();
                                    break;
                                case "Nutzungsart":
                                    ret[k] = Dataset.Load("Nutz").GetNoSpacesValue();
                                    break;
                                case "Bemerkung":
                                    ret[k] = Dataset.Load("Bemerk").GetNoSpacesValue();
                                    break;
                                case "Einzelpreis":
                                    ret[k] = Dataset.Load("Preis").GetNoSpacesValue();
                                    break;
                                case "Frei1":
                                    ret[k] = Dataset.Load("Frei1").GetNoSpacesValue();
                                    break;
                                case "Frei2":
                                    ret[k] = Dataset.Load("Frei2").GetNoSpacesValue();
                                    break;
                                case "Frei3":
                                    ret[k] = Dataset.Load("Frei3").GetNoSpacesValue();
                                    break;
                                case "CalcFlag":
                                    ret[k] = Dataset.Load("Bem_Flag").GetNoSpacesValue();
                                    break;
                                // Resolves the Waldort label for this record the same way
                                // SetWaldort does, but without a file filter and without touching
                                // id_Waldort. The global label is overwritten as a side effect.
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
                                    ret[k] = Globals.tcWALDORT_SELECT[0].Remove(0, 5);
                                    break;
                            }
                        }
                        return ret;
                    }
                    j++;
                }
            }
            return null;
        }

        /// <summary>
        /// Fills each preview grid with the records just before the current one, the nearest record
        /// in the bottom row. Example: with the cursor on record 5 and a 3-row grid, records 4, 3
        /// and 2 go into rows 2, 1 and 0. The cursor then moves forward 3 times back to 5.
        /// </summary>
        private void ShowPrev()
        {
            for (int i = 0; i < gridPrev.Length; i++)
            {
                int j = gridPrev[i].Rows.Count;
                int k = 0;
                for (int l = 1; l <= gridPrev[i].Rows.Count; l++)
                {
                    // Once Bof is reached, the remaining upper rows get empty arrays sized to the
                    // column count, so stale text from an earlier position is cleared.
                    if (!Dataset.Bof)
                    {
                        Dataset.MovePrev();
                        // k counts the actual backward moves so that exactly as many forward moves
                        // restore the position.
                        k++;
                        if (j > l - 1) gridPrev[i].Rows[j - l].StringData = MakePrevString(i);
                    }
                    else if (j > l - 1) gridPrev[i].Rows[j - l].StringData = new string[gridPrev[i].Columns.Count];
                }
                // This restore step is what lets callers keep using Dataset afterwards. Every
                // preview grid walks back from the same record.
                for (int l = 0; l < k; l++) Dataset.MoveNext();
                gridPrev[i].Refresh();
            }
        }

        /// <summary>
        /// Search and favourites modes do not allow stepping, so PlayHard is called instead of
        /// moving.
        /// </summary>
        public override void MoveNext()
        {
            if (bSuche)
            {
                Globals.theApp.PlayHard();
            }
            else if (bFavoriten)
            {
                Globals.theApp.PlayHard();
            }
            else if (!Dataset.Eof)
            {
                Focus();
                // Read runs before the cursor moves and again after it. Past the last record
                // SetDatBuf is called instead of Read, leaving the form on the position after the
                // last entry.
                Read();
                Dataset.MoveNext();
                ShowPrev();
                if (Dataset.Eof) SetDatBuf();
                else Read();
            }
        }
        public override void MovePrev()
        {
            if (bSuche)
            {
                Globals.theApp.PlayHard();
            }
            else if (bFavoriten)
            {
                Globals.theApp.PlayHard();
            }
            else if (!Dataset.Bof)
            {
                // The backward move comes before ShowPrev, so the previews show the records before
                // the new position. Read then loads that record.
                Dataset.MovePrev();
                ShowPrev();
                Read();
            }
        }

        /// <summary>
        /// Enter cancels favourites mode, runs a query-by-example pass in search mode, and
        /// otherwise saves the current entry and advances to the next one.
        /// </summary>
        public override void btEnter_Click(object sender, EventArgs e)
        {
            if (bFavoriten)
            {
                InitDialog();
            }
            else
            {
                // The form takes focus while the latitude and longitude boxes are disabled. Each
                // box gets back exactly the Enabled state it had before.
                bool bLATenable = tbLATITUDE.Enabled;
                bool bLONGenabled = tbLONGITUDE.Enabled;
                tbLATITUDE.Enabled = false;
                tbLONGITUDE.Enabled = false;
                Focus();
                tbLATITUDE.Enabled = bLATenable;
                tbLONGITUDE.Enabled = bLONGenabled;

                if (bSuche)
                {
                    // The search criteria are the trimmed values typed into the form. An empty
                    // criterion matches any record, so only the filled fields restrict the search.
                    string tcLos = Field("LOS").GetNoSpacesValue();
                    string tcPolter = Field("POLTER").GetNoSpacesValue();
                    string tcHa = Field("HA").GetNoSpacesValue();
                    string tcHs = Field("HS").GetNoSpacesValue();
                    string tcGKL = Field("GKL").GetNoSpacesValue();
                    string tcSTKL = Field("STKL").GetNoSpacesValue();
                    string tcLang = Field("LANG").GetNoSpacesValue();
                    string tcDM = Field("DM").GetNoSpacesValue();
                    string tcSTUECK = Field("STUECK").GetNoSpacesValue();
                    string tcENTR = Field("ENTR").GetNoSpacesValue();
                    string tcRIAB = Field("RiAb").GetNoSpacesValue();
                    string tcRIABART = Field("RiAbArt").GetNoSpacesValue();
                    string tcKal = Field("Kal").GetNoSpacesValue();
                    string tcNutz = Field("Nutz").GetNoSpacesValue();
                    string tcBemerk = Field("Bemerk").GetNoSpacesValue();
                    string tcWO = Field("WO_ID").GetNoSpacesValue();
                    bool bFound = false;
                    Dataset.MoveFirst();
                    while (!Dataset.Eof)
                    {
                        // Example: with only LOS "12" filled in, every record whose trimmed LOS is
                        // "12" is shown in turn, from the first record of Dataset onward.
                        if ((tcLos.Equals("") || tcLos == Dataset.Load("LOS").GetNoSpacesValue()) &&
                            (tcPolter.Equals("") || tcPolter == Dataset.Load("POLTER").GetNoSpacesValue()) &&
                            (tcHa.Equals("") || tcHa == Dataset.Load("HA").GetNoSpacesValue()) &&
                            (tcHs.Equals("") || tcHs == Dataset.Load("HS").GetNoSpacesValue()) &&
                            (tcGKL.Equals("") || tcGKL == Dataset.Load("GKL").GetNoSpacesValue()) &&
                            (tcSTKL.Equals("") || tcSTKL == Dataset.Load("STKL").GetNoSpacesValue()) &&
                            (tcLang.Equals("") || tcLang == Dataset.Load("LANG").GetNoSpacesValue()) &&
                            (tcDM.Equals("") || tcDM == Dataset.Load("DM").GetNoSpacesValue()) &&
                            (tcSTUECK.Equals("") || tcSTUECK == Dataset.Load("STUECK").GetNoSpacesValue()) &&
                            (tcENTR.Equals("") || tcENTR == Dataset.Load("ENTR").GetNoSpacesValue()) &&
                            (tcRIAB.Equals("") || tcRIAB == Dataset.Load("RiAb").GetNoSpacesValue()) &&
                            (tcRIABART.Equals("") || tcRIABART == Dataset.Load("RiAbArt").GetNoSpacesValue()) &&
                            (tcKal.Equals("") || tcKal == Dataset.Load("Kal").GetNoSpacesValue()) &&
                            (tcNutz.Equals("") || tcNutz == Dataset.Load("Nutz").GetNoSpacesValue()) &&
                            (tcBemerk.Equals("") || tcBemerk == Dataset.Load("Bemerk").GetNoSpacesValue()) &&
                            (tcWO.Equals("") || tcWO == Dataset.Load("WO_ID").GetNoSpacesValue()))
                        {
                            // Each hit is loaded with its Waldort and previews. Answering No ends
                            // search mode and leaves the hit on screen without running InitDialog.
                            Read();
                            SetWaldort();
                            ShowPrev();
                            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Eingabe gefunden. Suche fortsetzen?")) == DialogResult.No)
                            {
                                bSuche = false;
                                lbSuchen.Visible = false;
                                return;
                            }
                            bFound = true;
                        }
                        Dataset.MoveNext();
                    }
                    // bFound separates "no further hits" after at least one match from "nothing
                    // found at all". Both end with InitDialog.
                    if (bFound) Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Keine (weiteren) Eingaben vorhanden!"));
                    else Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Suche abgeschlossen, keine entsprechende Eingabe gefunden!"));
                    InitDialog();
                }
                else
                {
                    // The old polter and the change flag are captured before SaveDs, so they still
                    // describe the state before saving.
                    long? lOldPolter = Globals.theApp.lPolter;
                    bool bPolChanged = bChanged;
                    // Nothing below runs if SaveDs returns false: the cursor, the globals and the
                    // lot stay as they were.
                    if (SaveDs())
                    {
                        if (bPolChanged)
                        {
                            Globals.theApp.lPolter = Field("POLTER").lVal;
                            m_bChanged = true;
                        }
                        long? lLos = Field("LOS").lVal;
                        long? lPolter = Field("POLTER").lVal;
                        // Only a real change to a non-null polter number touches dsPolterdaten.
                        // Comparing nullable longs treats null as different from any number.
                        if (lOldPolter != lPolter && lPolter != null)
                        {
                            // Outside polter-list mode with a lot entered, the polter rows are
                            // first narrowed to this file and lot. Otherwise the current contents
                            // of dsPolterdaten are searched.
                            if (!Globals.bPolterListe) if (!Field("LOS").IsEmpty) Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Field("LOS").GetNoSpacesValue());
                            Globals.theApp.dsPolterdaten.MoveFirst();
                            while (!Globals.theApp.dsPolterdaten.Eof)
                            {
                                if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal == lPolter)
                                {
                                    break;
                                }
                                Globals.theApp.dsPolterdaten.MoveNext();
                            }
                            // If the new number has no polter row yet, the row of the old number
                            // is renumbered instead of creating a new one. Example: changing from
                            // 4 to 7 with no row 7 turns row 4 into row 7. If row 7 already
                            // exists, nothing is renamed.
                            if (Globals.theApp.dsPolterdaten.Eof)
                            {
                                Globals.theApp.dsPolterdaten.MoveFirst();
                                while (!Globals.theApp.dsPolterdaten.Eof)
                                {
                                    if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal == lOldPolter)
                                    {
                                        Globals.theApp.dsPolterdaten.Read();
                                        Globals.theApp.dsPolterdaten.Field("POLTER").lVal = lPolter;
                                        Globals.theApp.dsPolterdaten.SaveDs();
                                        break;
                                    }
                                    Globals.theApp.dsPolterdaten.MoveNext();
                                }
                            }
                        }
                        #region site_edit
                        // These fields keep the coordinates, lot, Waldort, Kal and Nutz of the
                        // record just saved, read from Dataset before the cursor moves on.
                        m_csPolterLat = Dataset.Field("LATITUDE").GetFormatedValue();
                        m_csPolterLong = Dataset.Field("LONGITUDE").GetFormatedValue();
                        m_lLos = Dataset.Field("LOS").lVal;
                        m_lWO = Dataset.Field("WO_ID").lVal;
                        m_csKal = Dataset.Field("Kal").GetFormatedValue();
                        m_csNutz = Dataset.Field("Nutz").GetFormatedValue();

                        #endregion
                        // Advances like MoveNext: previews, then either the following record or
                        // SetDatBuf past the end.
                        Dataset.MoveNext();
                        ShowPrev();
                        if (!Dataset.Eof) Read();
                        else SetDatBuf();

                        // The lot and polter of the saved entry become the current ones globally
                        // before NewLos checks whether that lot exists.
                        Globals.theApp.lLos = lLos;
                        Globals.theApp.lPolter = lPolter;
                        NewLos(lLos);
                    }
                }
            }
        }

        /// <summary>
        /// Sets both SetKeyboard and Keyboard, which is what btClose_Click checks to switch back to
        /// keyb_mantel.
        /// </summary>
        private void btVorbel_Click(object sender, EventArgs e)
        {
            SetKeyboard(Globals.theApp.keyboards.keyb_mantelvorbel);
            Keyboard = Globals.theApp.keyboards.keyb_mantelvorbel;
        }
        /// <summary>
        /// Only the active keyboard changes here. btClose_Click recognises this state through
        /// ActKeyboard.
        /// </summary>
        private void btEtc_Click(object sender, EventArgs e)
        {
            SetKeyboard(Globals.theApp.keyboards.keyb_manteletc);
        }
        /// <summary>
        /// Opens FormEinstellungen, but only outside search and help mode 2 and only if CanExit
        /// allows leaving. id_Waldort is set to -2 before the switch.
        /// </summary>
        private void btEval_Click(object sender, EventArgs e)
        {
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
            }
            else if (Hilf == 2)
            {
                Globals.theApp.PlayHard();
            }
            else if (CanExit())
            {
                Globals.theApp.CheckDatum(3, 0);
                Globals.theApp.id_Waldort = -2;
                Globals.theApp.SwitchToForm("FormEinstellungen", 3);
            }
        }

        /// <summary>
        /// Coordinates are cleared before the polter number is stepped up, so the entry carries
        /// none over. Calc and AfterInput then run the same follow-up as a typed polter value.
        /// </summary>
        private void btPolterPlus_Click(object sender, EventArgs e)
        {
            Field("LATITUDE").strVal = null;
            Field("LONGITUDE").strVal = null;
            tbPOLTER.SetValue(Globals.theApp.m_lPlusPol(Field("POLTER").lVal));
            Calc("POLTER");
            tbPOLTER.AfterInput();
        }

        /// <summary>
        /// Same as btPolterPlus_Click, with m_lMinusPol giving the new number.
        /// </summary>
        private void btPolterMinus_Click(object sender, EventArgs e)
        {
            Field("LATITUDE").strVal = null;
            Field("LONGITUDE").strVal = null;
            tbPOLTER.SetValue(Globals.theApp.m_lMinusPol(Field("POLTER").lVal));
            Calc("POLTER");
            tbPOLTER.AfterInput();
        }

        /// <summary>
        /// Makes sure the lot exists, then continues with NewPolter. A null or non-positive lot
        /// skips the lookup, because the lifted comparison with null is false. NewPolter is skipped
        /// only when the new lot's header is opened for editing.
        /// </summary>
        private void NewLos(long? iLos)
        {
            if (iLos > 0)
            {
                Globals.theApp.dsLosdaten.MoveFirst();
                long? lAlt = 0;
                while (!Globals.theApp.dsLosdaten.Eof)
                {
                    lAlt = Globals.theApp.dsLosdaten.Identity;
                    if (iLos == Globals.theApp.dsLosdaten.Load("LOS").lVal)
                    {
                        break;
                    }
                    Globals.theApp.dsLosdaten.MoveNext();
                }
                // Reaching Eof means no lot row has this number. A new one is built from PresetLos
                // defaults after formKopf is set up for the lot header page.
                if (Globals.theApp.dsLosdaten.Eof)
                {
                    Globals.theApp.dsLosdaten.ClearFields();
                    Globals.theApp.id_Kopf = 1;
                    Globals.theApp.id_Los = -1;
                    Globals.theApp.formKopf.node_kopfdaten_header = Globals.theApp.node_kopfdaten_lose;
                    Globals.theApp.formKopf.id_Seite = 1;
                    Globals.theApp.formKopf.Konfig();
                    Globals.theApp.formKopf.PresetLos();
                    Globals.theApp.dsLosdaten.Field("LOS").lVal = iLos;
                    Globals.theApp.dsLosdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                    Globals.theApp.dsLosdaten.Field("DU_MARK").strVal = "";
                    Globals.theApp.dsLosdaten.Field("DU_ANZAHL").lVal = 0;
                    Globals.theApp.dsLosdaten.Field("DU_STAT").lVal = 0;
                    Globals.theApp.dsLosdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
                    DateTime tmpDate = System.DateTime.Now;
                    // Day and month are padded to two digits and the year to four, separated by
                    // dots.
                    Globals.theApp.dsLosdaten.Field("DATUM").strVal = string.Format("{0,2:00}.{1,2:00}.{2,4:0000}", tmpDate.Day, tmpDate.Month, tmpDate.Year);
                    Globals.theApp.dsLosdaten.SaveDs();
                    // After FillLose, MoveLast is relied on to position dsLosdaten on the new lot,
                    // whose Identity is used below.
                    Globals.theApp.FillLose();
                    Globals.theApp.dsLosdaten.MoveLast();

                    // iFrageLos 1 always opens the new lot for editing, 0 asks first, and any
                    // other value never opens it.
                    if (Globals.theApp.iFrageLos == 1 || (Globals.theApp.iFrageLos == 0 && Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Neues Los wird angelegt! Losangaben sofort bearbeiten?")) == DialogResult.Yes))
                    {
                        // The new lot is stored as SEL_LOS in the header record, with a UTC change
                        // stamp in yyyyMMdd_HHmmss form. Then timerLos is started and the method
                        // returns before NewPolter.
                        Globals.theApp.id_Los = Globals.theApp.dsLosdaten.Identity;
                        Globals.theApp.dsKopfdaten.Read();
                        Globals.theApp.dsKopfdaten.Field("SEL_LOS").lVal = Globals.theApp.id_Los;
                        Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
                        Globals.theApp.dsKopfdaten.SaveDs();
                        Globals.theApp.id_Kopf = 1;
                        timerLos.Enabled = true;
                        return;
                    }
                    else CentralField.Focus();
                }
            }
            // Reached for existing lots, for non-positive or null lots, and after a new lot was
            // created but not opened for editing.
            NewPolter(Globals.theApp.lPolter);
        }
    }
}
