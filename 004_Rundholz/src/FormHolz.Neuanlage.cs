/*
 * Handles record-level actions on the wood-entry form: creating Polter and Nummernfolge rows on
 * demand, deleting entries along with their KLST_N groups, jumping to the first entry or to a new
 * one, and saving the current entry as a Vorbelegung template or model. Nearly every action works
 * on datasets shared through Globals.theApp, using the same cursor pattern: MoveFirst and MoveNext
 * until Eof, Read before editing fields, and SaveDs to store them. Switching to another form after
 * a record is created is usually deferred to a timer that turns itself off on its first tick.
 * While search mode is on (and, for navigation, favourites mode), the affected buttons only call
 * PlayHard and return.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.XPath;
using Rundholz.Properties;
using Sense;

namespace Rundholz
{
    /// <summary>
    /// Formular-Basisklasse
    /// </summary>
    public partial class FormHolz : Sense.FormDb
    {
        /// <summary>
        /// Looks up lPolter in dsPolterdaten and appends a new Polter row if none matches. Returns
        /// true only when a new row was created and its editing was chosen; timerPolter then opens
        /// FormPolter. Returns false for null or 0, for an existing Polter, or when editing was
        /// declined.
        /// </summary>
        bool NewPolter(long? lPolter)
        {
            // Null and 0 both mean that no Polter number was entered, so nothing is searched or
            // written.
            if ((lPolter != null) && (lPolter != 0))
            {
                // Without a Polterliste, the dataset is filtered again to the current file and
                // Los, and strPolterListe holds the Los number as text for that filter. If lLos is
                // null, the previous filter stays in place.
                if (!Globals.bPolterListe)
                    if (Globals.theApp.lLos != null)
                    {
                        Globals.strPolterListe = Globals.theApp.lLos.Value.ToString();
                        Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND LOS = " + Globals.strPolterListe);
                    }

                // Linear search that breaks with the cursor on the matching row, so Eof after the
                // loop means "not found". For example, with rows whose POLTER is 3, 5 and 7 and
                // lPolter 5, the loop stops on the second row.
                Globals.theApp.dsPolterdaten.MoveFirst();
                long? id = 0;
                while (!Globals.theApp.dsPolterdaten.Eof)
                {
                    id = Globals.theApp.dsPolterdaten.Identity;
                    if (lPolter == Globals.theApp.dsPolterdaten.Load("POLTER").lVal)
                        break;
                    Globals.theApp.dsPolterdaten.MoveNext();
                }
                // For STORA, an existing Polter is updated with the form's current coordinates.
                // This happens only when both coordinate boxes have a Page other than 32768u and
                // are enabled.
                if (Globals.theApp.STORA)
                    if (!Globals.theApp.dsPolterdaten.Eof)
                        if (tbLATITUDE.Page != 32768u && tbLONGITUDE.Page != 32768u && tbLATITUDE.Enabled && tbLONGITUDE.Enabled)
                        {
                            // Read loads the matched row into its fields before they are
                            // overwritten; SaveDs writes them back.
                            Globals.theApp.dsPolterdaten.Read();
                            Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = Field("LATITUDE").strVal;
                            Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = Field("LONGITUDE").strVal;
                            Globals.theApp.dsPolterdaten.SaveDs();
                        }

                // No row matched, so a new Polter row is built.
                if (Globals.theApp.dsPolterdaten.Eof)
                {
                    // Clears LAST on every existing row so that the new row, which gets LAST = 1
                    // below, is the only one flagged.
                    Globals.theApp.dsPolterdaten.MoveFirst();
                    while (!Globals.theApp.dsPolterdaten.Eof)
                    {
                        Globals.theApp.dsPolterdaten.Read();
                        Globals.theApp.dsPolterdaten.Field("LAST").lVal = 0;
                        Globals.theApp.dsPolterdaten.SaveDs();
                        Globals.theApp.dsPolterdaten.MoveNext();
                    }

                    // The cursor is at Eof here, and the following field writes describe the row
                    // stored by the SaveDs further down.
                    Globals.theApp.dsPolterdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                    // LOS is set only outside Polterliste mode, matching the filter applied at the
                    // top.
                    if (!Globals.bPolterListe)
                        Globals.theApp.dsPolterdaten.Field("LOS").lVal = Globals.theApp.lLos;
                    Globals.theApp.dsPolterdaten.Field("POLTER").lVal = lPolter;
                    // GRUPPE comes from tcGRUPPE by form type: index 0 for m_bType 1, index 1 for
                    // m_bType 2. Any other type leaves GRUPPE unassigned.
                    if (m_bType == 1)
                        Globals.theApp.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[0];
                    if (m_bType == 2)
                        Globals.theApp.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[1];
                    Globals.theApp.dsPolterdaten.Field("POLTER1").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER2").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER3").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER4").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER5").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER6").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER7").strVal = null;
                    Globals.theApp.dsPolterdaten.Field("POLTER8").strVal = null;
                    // Uses the same visibility and enabled test as the STORA branch. Otherwise
                    // both coordinates are nulled so the new row does not keep values from the
                    // fields.
                    if (tbLATITUDE.Page != 32768u && tbLONGITUDE.Page != 32768u && tbLATITUDE.Enabled && tbLONGITUDE.Enabled)
                    {
                        Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = Field("LATITUDE").strVal;
                        Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = Field("LONGITUDE").strVal;
                    }
                    else
                    {
                        Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = null;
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
                    // Stores the local date as zero-padded day and month plus a four-digit year.
                    // For example, day 7 and month 9 produce "07.09." followed by the year.
                    Globals.theApp.dsPolterdaten.Field("DATUM").strVal = String.Format("{0,2:00}.{1,2:00}.{2,4:0000}", dt.Day, dt.Month, dt.Year);
                    Globals.theApp.dsPolterdaten.Field("UUID").strVal = System.Guid.NewGuid().ToString();
                    Globals.theApp.dsPolterdaten.Field("DU_STAT").lVal = 0;
                    // Konfig and PresetPolter of the Polter form run before SaveDs, so their
                    // presets are part of the stored row.
                    Globals.theApp.formPolter.Konfig();
                    Globals.theApp.formPolter.PresetPolter();
                    Globals.theApp.dsPolterdaten.SaveDs();
                    // FillPolter refreshes the Polter list, and MoveLast then places the cursor on
                    // the row just added.
                    Globals.theApp.FillPolter();
                    Globals.theApp.dsPolterdaten.MoveLast();
                    // iFragePolter 1 opens editing without asking, 0 asks first, and any other
                    // value skips editing.
                    if (Globals.theApp.iFragePolter == 1 || (Globals.theApp.iFragePolter == 0 && Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Neuer Polter wird angelegt! Polterangaben sofort bearbeiten?")) == DialogResult.Yes))
                    {
                        Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = null;
                        Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = null;
                        Globals.theApp.dsPolterdaten.SaveDs();

                        // aktuellen Polter holen
                        Globals.theApp.id_Polter = Globals.theApp.dsPolterdaten.Identity;
                        if (Globals.bPolterListe) // Polterliste
                        {
                            // In Polterliste mode the new Polter is recorded as the selection in
                            // the header row, with a UTC timestamp in yyyyMMdd_HHmmss form.
                            Globals.theApp.dsKopfdaten.Read();
                            Globals.theApp.dsKopfdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
                            Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
                            Globals.theApp.dsKopfdaten.SaveDs();
                        }
                        else                // Losliste: dementsprechedes Los suchen und Polter eintragen
                        {
                            // In Los mode the first Los row whose LOS equals the entry's LOS gets
                            // the selection. If no row matches, no selection is stored.
                            Globals.theApp.dsLosdaten.MoveFirst();
                            while (!Globals.theApp.dsLosdaten.Eof)
                            {
                                if (Globals.theApp.dsLosdaten.Load("LOS").lVal == Field("LOS").lVal)
                                {
                                    Globals.theApp.dsLosdaten.Read();
                                    Globals.theApp.dsLosdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
                                    Globals.theApp.dsLosdaten.SaveDs();
                                    break;
                                }
                                Globals.theApp.dsLosdaten.MoveNext();
                            }
                        }
                        // The switch to FormPolter happens in timerPolter_Tick rather than here.
                        timerPolter.Enabled = true;
                        return true;
                    }
                    // Editing was not chosen. For ID_TYPE 2 the Polter box is given the next free
                    // Polter number.
                    if (Field("ID_TYPE").lVal == 2)
                    {
                        tbPOLTER.SetValue(Globals.theApp.m_lNextPol());
                    }
                    CentralField.Focus();
                }
            }
            return false;
        }

        /// <summary>
        /// Looks up lNummernfolge in dsNFdaten. A missing number creates a new row, selects it in
        /// the header and opens FormNf, then returns without calling NewLos. A null or 0 value, or
        /// a number that already exists, falls through to NewLos with the current lLos.
        /// </summary>
        void NewNf(long? lNummernfolge)
        {
            if ((lNummernfolge != null) && (lNummernfolge != 0))
            {
                Globals.theApp.dsNFdaten.MoveFirst();
                long? id = 0;
                // Same search-and-break pattern as in NewPolter: Eof after the loop means that no
                // row has this NF.
                while (!Globals.theApp.dsNFdaten.Eof)
                {
                    id = Globals.theApp.dsNFdaten.Identity;
                    if (lNummernfolge == Globals.theApp.dsNFdaten.Load("NF").lVal)
                        break;
                    Globals.theApp.dsNFdaten.MoveNext();
                }
                if (Globals.theApp.dsNFdaten.Eof)
                {
                    // neue Nummernfolge anlegen
                    Globals.theApp.dsNFdaten.ClearFields();
                    Globals.theApp.dsNFdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                    Globals.theApp.dsNFdaten.Field("NF").lVal = lNummernfolge;
                    Globals.theApp.dsNFdaten.Field("NF1").strVal = null;
                    Globals.theApp.dsNFdaten.Field("NF2").strVal = null;
                    Globals.theApp.dsNFdaten.Field("NF3").strVal = null;
                    Globals.theApp.dsNFdaten.Field("NF4").strVal = null;
                    Globals.theApp.dsNFdaten.Field("UUID").strVal = System.Guid.NewGuid().ToString();
                    Globals.theApp.dsNFdaten.Field("DU_STAT").lVal = 0;
                    // Presets from the Nummernfolge form are applied before SaveDs so they are
                    // stored with the new row.
                    Globals.theApp.formNf.Konfig();
                    Globals.theApp.formNf.PresetNummernfolge();
                    Globals.theApp.dsNFdaten.SaveDs();
                    Globals.theApp.FillNummernfolgen();
                    // MoveLast after FillNummernfolgen positions on the row just added, whose
                    // Identity becomes id_Nummernfolge.
                    Globals.theApp.dsNFdaten.MoveLast();

                    // aktuelle Nummernfolge holen
                    Globals.theApp.id_Nummernfolge = Globals.theApp.dsNFdaten.Identity;
                    // Read loads the header row before SEL_NF and the UTC change stamp are written
                    // and saved.
                    Globals.theApp.dsKopfdaten.Read();
                    Globals.theApp.dsKopfdaten.Field("SEL_NF").lVal = Globals.theApp.id_Nummernfolge;
                    Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
                    Globals.theApp.dsKopfdaten.SaveDs();
                    // Nummernfolge- Maske anzeigen
                    Globals.theApp.SwitchToForm("FormNf", 1);
                    // FormNf is switched to directly above, and once more through timerNf's tick.
                    timerNf.Enabled = true;
                    return;
                }

            }
            NewLos(Globals.theApp.lLos);
        }

        private void btWoWahl_Click(object sender, EventArgs e)
        {
            // Both Waldort selection buttons set WOWahl to the same value, 1, before
            // FormSelWaldort opens.
            Globals.theApp.WOWahl = 1; // kommt aus Masken-Holz
            Globals.theApp.SwitchToForm("FormSelWaldort");
        }

        private void btWaldort_Click(object sender, EventArgs e)
        {
            Globals.theApp.WOWahl = 1;  // kommt aus Masken-Waldort
            Globals.theApp.SwitchToForm("FormSelWaldort");
        }

        /// <summary>
        /// Deletes the current entry after confirmation. Entries that belong to a KLST_N group are
        /// removed as a run of consecutive rows. Afterwards it removes a Polter that is no longer
        /// used and fixes the Holznummer counter when the last row was deleted.
        /// </summary>
        private void btLoeschen_Click(object sender, EventArgs e)
        {
            // In search mode deleting is blocked.
            if (bSuche) // gibt es TAXATOR->Stammdaten->Suche
            {
                Globals.theApp.PlayHard();
                return;
            }

            if (!Dataset.Eof)
            {
                bool bHolzGeloescht = false;                                        // Holzausdruck wurde gelöscht
                bool bMultiGeloescht = false;                                       // Multipoleinträge wurden gelschöt

                if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Aktuellen Satz wirklich löschen?")) == DialogResult.Yes)
                {
                    // For m_bType 1, KLST_N 1 or 2 marks a Klammerstamm part and requires a second
                    // confirmation. On a 2, MovePrev steps back one row first. After each DeleteDs
                    // the row now under the cursor is read, and deleting continues while its
                    // KLST_N is above 1. For example, with rows 1, 2, 0 and the cursor on the 2,
                    // the rows marked 1 and 2 are removed and the 0 stays.
                    if ((m_bType == 1) && ((Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 1) || (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 2)))
                    {
                        if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Dieses Löschen bewirkt das Löschen des gesamten Klammerstammes! Trotzdem fortsetzen?")) == DialogResult.Yes)
                        {
                            if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 2)
                                MovePrev();
                            do
                            {
                                Dataset.DeleteDs();
                                if (!Dataset.Eof)
                                    Globals.theApp.dsHolzdaten.Read();
                            } while (!Dataset.Eof && Globals.theApp.ConvertToInt(Globals.theApp.dsHolzdaten.Field("KLST_N").lVal) > 1);
                            // If the second prompt is declined, bHolzGeloescht stays false and
                            // nothing is deleted.
                            bHolzGeloescht = true;
                        }
                    }
                    else
                    {
                        // KLST_N above 2 starts a run of following rows that are removed while
                        // their KLST_N stays above 2. bMultiGeloescht later stops the Holznummer
                        // counter from being decremented.
                        if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) > 2)
                        {
                            do
                            {
                                Dataset.DeleteDs();
                                if (!Dataset.Eof)
                                    Globals.theApp.dsHolzdaten.Read();
                            } while (!Dataset.Eof && Globals.theApp.ConvertToInt(Globals.theApp.dsHolzdaten.Field("KLST_N").lVal) > 2);
                            bMultiGeloescht = true;
                        }
                        else
                            Dataset.DeleteDs();
                        bHolzGeloescht = true;
                    }

                    // Polter cleanup runs only after a deletion actually happened.
                    if (bHolzGeloescht)
                    {
                        // For m_bType 2 the Polter is always deleted together with the entry.
                        if (m_bType == 2)                                       // Fester Raummeter
                        {
                            Globals.theApp.DeletePolter(Field("POLTER").lVal);
                        }
                        else
                        {
                            // bei leerem Polter-Eintrag wird der jeweilige Polter geloescht
                            int iIndex = Dataset.Index;
                            Dataset.MoveFirst();
                            while (!Dataset.Eof)
                            {
                                // The deleted record is no longer in the dataset, so every
                                // remaining match counts as a user of the stack.
                                if (Globals.theApp.ConvertToLong(Dataset.Load("POLTER").lVal) == Globals.theApp.ConvertToLong(Field("POLTER").lVal))
                                {
                                    break;
                                }
                                Dataset.MoveNext();
                            }
                            if (Dataset.Eof)
                                Globals.theApp.DeletePolter(Field("POLTER").lVal);
                            Dataset.Index = iIndex;
                        }
                    }

                    // The deleted row was the last one, so the cursor is past the end.
                    if (Dataset.Eof)
                    {
                        // When numbers are counted automatically (lHnrOn 0) for idType 1, and the
                        // counter still equals the deleted HNr, the counter is decremented and
                        // saved so the number is reused. For example, a counter of 42 with deleted
                        // HNr 42 becomes 41.
                        if (idType == 1 && (Globals.theApp.lHnrOn == 0 && Globals.theApp.lHolznummer == Field("HNr").lVal) && !bMultiGeloescht)
                        {
                            // Zähler für Holznummer korregieren 
                            Globals.theApp.lHolznummer -= 1;
                            SaveHolznummer();
                        }

                        // An empty dataset resets the dialog. Otherwise the new last row is read,
                        // the cursor moves back past the end, and OnButtonEnde runs.
                        if (Dataset.RecordCount == 0)
                            InitDialog();
                        else
                        {
                            Dataset.MovePrev();
                            Dataset.Read();
                            Dataset.MoveNext();
                            OnButtonEnde();
                        }
                        return;
                    }
                    // Rows remain after the deleted one, so the row now under the cursor is shown.
                    Read();
                }
            }
            else
                Globals.theApp.PlayHard();
            // Reached after a normal deletion, after a declined prompt, or after PlayHard on an
            // empty position.
            CentralField.Focus();
        }

        /// <summary>
        /// Jumps to the first entry. This is blocked in search and favourites modes.
        /// </summary>
        private void btAnfang_Click(object sender, EventArgs e)
        {
            if (bSuche) // gibt es TAXATOR->Stammdaten->Suche
            {
                Globals.theApp.PlayHard();
                return;
            }

            if (bFavoriten) // gibt es TAXATOR->Stammdaten->Favoriten
            {
                Globals.theApp.PlayHard();
                return;
            }

            CleanKlst();
            // Every row of each preview grid gets a fresh string array sized to its column count,
            // which blanks the previous-entry display before the first row is read.
            for (int i = 0; i < gridPrev.Length; i++)
            {
                for (int i2 = 0; i2 < gridPrev[i].Rows.Count; i2++)
                    gridPrev[i].Rows[i2].StringData = new string[gridPrev[i].Columns.Count];
                gridPrev[i].Refresh();
            }

            Dataset.MoveFirst();
            // An empty dataset only gives the PlayHard sound; otherwise the first row is read into
            // the form.
            if (Dataset.Eof)
                Globals.theApp.PlayHard();
            else
                Read();

            SetKeyboard(Keyboard);
        }

        /// <summary>
        /// Leaves the current position and starts a blank entry through CleanKlst and InitDialog.
        /// This is blocked in search and favourites modes.
        /// </summary>
        private void btEnde_Click(object sender, EventArgs e)
        {
            if (bSuche) // gibt es TAXATOR->Stammdaten->Suche
            {
                Globals.theApp.PlayHard();
                return;
            }

            if (bFavoriten) // gibt es TAXATOR->Stammdaten->Favoriten
            {
                Globals.theApp.PlayHard();
                return;
            }

            btEnter.Focus();

            CleanKlst();
            InitDialog();
        }

        private void btTastatur_Click(object sender, EventArgs e)
        {
            Globals.theApp.NotAvailable();
        }

        private void timerHNr_Tick(object sender, EventArgs e)
        {
            // Each timer handler turns its own timer off first, so its action runs once per
            // enabling.
            timerHNr.Enabled = false;
            tbHNr.Focus();
        }

        private void timerLos_Tick(object sender, EventArgs e)
        {
            timerLos.Enabled = false;
            // Opens the header form FormKopf.
            Globals.theApp.SwitchToForm("FormKopf", 1);
        }

        private void timerPolter_Tick(object sender, EventArgs e)
        {
            timerPolter.Enabled = false;
            Globals.theApp.SwitchToForm("FormPolter", 1);
        }

        private void timerNf_Tick(object sender, EventArgs e)
        {
            timerNf.Enabled = false;
            Globals.theApp.SwitchToForm("FormNf", 1);
        }

        /// <summary>
        /// Asks whether a new Polter should be started, but only if bFragePolterNeu is set, the
        /// cursor is not at Bof, and the previous row has a POLTER value.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            if (!Globals.bFragePolterNeu)
                return;

            if (Dataset.Bof)
                return;
            // The cursor moves back one row to check its POLTER and then forward again, which
            // restores the position.
            Dataset.MovePrev();

            bool bEmpty = Dataset.Load("POLTER").IsEmpty;

            Dataset.MoveNext();

            if (bEmpty)
                return;

            // On Yes, the next free Polter number is placed in the box and Calc("POLTER")
            // recomputes the fields that depend on it.
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Neuer Polter?")) == DialogResult.Yes)
            {
                tbPOLTER.SetValue(Globals.theApp.m_lNextPol());
                Calc("POLTER");
                tbPOLTER.Focus();
            }
        }

        /// <summary>
        /// Fills the current dsVorbeldaten fields from the form's entry; saving is left to the
        /// caller. Callers place the cursor past the last row and run ClearFields first, then set
        /// MODELL and call SaveDs. A value is copied only when the matching box on formVorbel has a
        /// Page other than 32768u and the source is not empty (text) or not 0 (numbers). Otherwise
        /// the field keeps whatever ClearFields left.
        /// </summary>
        private void CreateVorbel()
        {
            // idType and Konfig are set on formVorbel before the Page checks below read its boxes.
            Globals.theApp.formVorbel.idType = idType;
            Globals.theApp.formVorbel.Konfig();
            Globals.theApp.dsVorbeldaten.Field("ID_TYPE").lVal = Field("ID_TYPE").lVal;
            Globals.theApp.dsVorbeldaten.Field("ID_FILE").lVal = Globals.theApp.id_File;

            // Positionsdaten
            if (!(Globals.theApp.formVorbel.tbHA.Page == 32768u))
                if (!Field("HA").IsEmpty)
                    Globals.theApp.dsVorbeldaten.Field("HA").strVal = Field("HA").strVal;
            if (!(Globals.theApp.formVorbel.tbHS.Page == 32768u))
                if (!Field("HS").IsEmpty)
                    Globals.theApp.dsVorbeldaten.Field("HS").strVal = Field("HS_HAUPT").strVal;
            if (!(Globals.theApp.formVorbel.tbGKL.Page == 32768u))
                if (!Field("GKL").IsEmpty)
                    Globals.theApp.dsVorbeldaten.Field("GKL").strVal = Field("GKL").strVal;
            if (!(Globals.theApp.formVorbel.tbLOS.Page == 32768u))
                if (Globals.theApp.ConvertToInt(Field("LOS").lVal) != 0)
                    Globals.theApp.dsVorbeldaten.Field("LOS").lVal = Field("LOS").lVal;
            if (!(Globals.theApp.formVorbel.tbENTR.Page == 32768u))
                if (!Field("ENTR").IsEmpty)
                    Globals.theApp.dsVorbeldaten.Field("ENTR").strVal = Field("ENTR").strVal;
            if (!(Globals.theApp.formVorbel.tbKal.Page == 32768u))
                if (!Field("Kal").IsEmpty)
                    Globals.theApp.dsVorbeldaten.Field("Kal").strVal = Field("Kal").strVal;
            if (!(Globals.theApp.formVorbel.tbNutz.Page == 32768u))
                if (!Field("Nutz").IsEmpty)
                    Globals.theApp.dsVorbeldaten.Field("Nutz").strVal = Field("Nutz").strVal;

            // Type-specific fields. For ID_TYPE 1 the single STKL value goes into both STKL_VON
            // and STKL_BIS, together with LANG and POLTER. For ID_TYPE 2, AHL and UFakt are
            // copied. Other types copy none of these.
            switch (Globals.theApp.ConvertToInt(Field("ID_TYPE").lVal))
            {
                case 1:
                    if (!(Globals.theApp.formVorbel.tbSTKL_VON.Page == 32768u))
                        if (!Field("STKL").IsEmpty)
                            Globals.theApp.dsVorbeldaten.Field("STKL_VON").strVal = Field("STKL").strVal;
                    if (!(Globals.theApp.formVorbel.tbSTKL_BIS.Page == 32768u))
                        if (!Field("STKL").IsEmpty)
                            Globals.theApp.dsVorbeldaten.Field("STKL_BIS").strVal = Field("STKL").strVal;
                    if (!(Globals.theApp.formVorbel.tbLANG.Page == 32768u))
                        if (Globals.theApp.ConvertToInt(Field("LANG").lVal) != 0)
                            Globals.theApp.dsVorbeldaten.Field("LANG").lVal = Field("LANG").lVal;
                    if (!(Globals.theApp.formVorbel.tbPOLTER.Page == 32768u))
                        if (Globals.theApp.ConvertToInt(Field("POLTER").lVal) != 0)
                            Globals.theApp.dsVorbeldaten.Field("POLTER").lVal = Field("POLTER").lVal;
                    break;
                case 2:
                    if (!(Globals.theApp.formVorbel.tbAHL.Page == 32768u))
                        if (Globals.theApp.ConvertToInt(Field("AHL").lVal) != 0)
                            Globals.theApp.dsVorbeldaten.Field("AHL").lVal = Field("AHL").lVal;
                    if (!(Globals.theApp.formVorbel.tbUFakt.Page == 32768u))
                        if (Globals.theApp.ConvertToInt(Field("UFakt").lVal) != 0)
                            Globals.theApp.dsVorbeldaten.Field("UFakt").lVal = Field("UFakt").lVal;
                    break;
            }

            if (!(Globals.theApp.formVorbel.tbBemerk.Page == 32768u))
                if (!Field("Bemerk").IsEmpty)
                    Globals.theApp.dsVorbeldaten.Field("Bemerk").strVal = Field("Bemerk").strVal;
            if (!(Globals.theApp.formVorbel.tbWaldort.Page == 32768u))
                if (!Field("WO_ID").IsEmpty)
                    Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal = Field("WO_ID").lVal;
            // Each template row gets a new UUID.
            Globals.theApp.dsVorbeldaten.Field("UUID").strVal = System.Guid.NewGuid().ToString();
        }

        private void btKopieren_Click(object sender, EventArgs e)
        {
            // MoveLast followed by MoveNext puts the cursor past the end, so the SaveDs below
            // stores a new row rather than changing an existing one.
            Globals.theApp.dsVorbeldaten.MoveLast();
            Globals.theApp.dsVorbeldaten.MoveNext();
            Globals.theApp.dsVorbeldaten.ClearFields();
            CreateVorbel();
            // MODELL 0 stores the copy as an ordinary template, not as the model.
            Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
            Globals.theApp.dsVorbeldaten.SaveDs();
            Globals.theApp.FillVorbel(1);
            Invalidate();
        }

        /// <summary>
        /// Toggles automatic Vorbelegung. The answer is stored as AUTO_VB 1 or 0 in the header row
        /// and mirrored into the XML configuration.
        /// </summary>
        private void btAuto_Click(object sender, EventArgs e)
        {
            Globals.theApp.dsKopfdaten.Read();
            DialogResult r;
            // The question text is the same in both branches; only the prompt variant changes with
            // the current AUTO_VB value.
            if (Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal == 1)
                r = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Soll anhand HA, HS, Gkl, Stkl und Länge die definierte Vorbelegung automatisch übernommen werden?"));
            else
                r = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Soll anhand HA, HS, Gkl, Stkl und Länge die definierte Vorbelegung automatisch übernommen werden?"));
            if (r == DialogResult.Yes)
                Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 1;
            else
                Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;

            Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
            Globals.theApp.dsKopfdaten.SaveDs();

            // The previous text of Daten/Holzdaten/Optionen/Auto-VB is kept so that SaveXml runs
            // only when the value actually changes. Each node on that path must exist, because
            // every step dereferences the result of SelectSingleNode.
            string s = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText;
            if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1)
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "1";
            else
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "0";
            if (s != Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText)
                Globals.SaveXml();
            // Focus briefly goes to btEnter before returning to the central field.
            btEnter.Focus();
            CentralField.Focus();
        }

        /// <summary>
        /// Makes the current entry the single Vorbelegung model. MODELL is cleared on every
        /// existing row, then a new row with MODELL 1 is appended, and m_iVorbModell records its
        /// position.
        /// </summary>
        private void btModell_Click(object sender, EventArgs e)
        {
            // das alte Modell löschen
            Globals.theApp.dsVorbeldaten.MoveFirst();
            while (!Globals.theApp.dsVorbeldaten.Eof)
            {
                Globals.theApp.dsVorbeldaten.Read();
                if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1)
                {
                    Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
                    Globals.theApp.dsVorbeldaten.SaveDs();
                }
                Globals.theApp.dsVorbeldaten.MoveNext();
            }

            // das neue Modell suchen
            Globals.theApp.dsVorbeldaten.MoveLast();
            Globals.theApp.dsVorbeldaten.MoveNext();
            Globals.theApp.dsVorbeldaten.ClearFields();
            CreateVorbel();
            Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 1;
            Globals.theApp.dsVorbeldaten.SaveDs();

            m_bVorbModell = true;
            if (m_bVorbModell)
            {
                // m_iVorbModell is the 1-based index of the last row with MODELL 1. For example, a
                // model row at Index 4 gives 5.
                Globals.theApp.dsVorbeldaten.MoveFirst();
                while (!Globals.theApp.dsVorbeldaten.Eof)
                {
                    if (Globals.theApp.dsVorbeldaten.Load("MODELL").lVal == 1)
                        m_iVorbModell = Globals.theApp.dsVorbeldaten.Index + 1;
                    Globals.theApp.dsVorbeldaten.MoveNext();
                }
            }

            // neu anzeigen
            Globals.theApp.FillVorbel(1);
            Refresh();

            m_bVorbModell = true;
            if (m_bVorbModell)
            {
                // The same search runs again after FillVorbel and Refresh.
                Globals.theApp.dsVorbeldaten.MoveFirst();
                while (!Globals.theApp.dsVorbeldaten.Eof)
                {
                    if (Globals.theApp.dsVorbeldaten.Load("MODELL").lVal == 1)
                        m_iVorbModell = Globals.theApp.dsVorbeldaten.Index + 1;
                    Globals.theApp.dsVorbeldaten.MoveNext();
                }
            }
        }

        /// <summary>
        /// Removes the model flag from every template row and turns m_bVorbModell off.
        /// m_iVorbModell keeps its last value.
        /// </summary>
        private void btModellDel_Click(object sender, EventArgs e)
        {
            // das alte Modell löschen
            Globals.theApp.dsVorbeldaten.MoveFirst();
            while (!Globals.theApp.dsVorbeldaten.Eof)
            {
                Globals.theApp.dsVorbeldaten.Read();
                if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1)
                {
                    Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
                    Globals.theApp.dsVorbeldaten.SaveDs();
                }
                Globals.theApp.dsVorbeldaten.MoveNext();
            }

            // neu anzeigen
            Globals.theApp.FillVorbel(1);
            Refresh();
            m_bVorbModell = false;
        }

        /// <summary>
        /// Opens FormWaldort with id_Waldort -1 and WOWahl 1. This is blocked in search mode.
        /// </summary>
        private void btWoNeu_Click(object sender, EventArgs e)
        {
            if (bSuche) // gibt es TAXATOR->Stammdaten->Suche
            {
                Globals.theApp.PlayHard();
                return;
            }

            Globals.theApp.WOWahl = 1;
            Globals.theApp.id_Waldort = -1;
            Globals.theApp.SwitchToForm("FormWaldort");
        }
    }
}
