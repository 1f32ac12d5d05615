/*
 * Handles the Mantel measurement's button, key and timer events: presets, the auto-preset switch,
 * moving to other screens, search and favourites modes, and the manual backup. Presets are built
 * in the shared dsVorbeldaten buffer by CreateVorbel from the current entry's fields, then saved
 * and redisplayed through FillVorbel. The auto-preset flag is kept in two places, the dsKopfdaten
 * field AUTO_VB and the Auto-VB node of the XML configuration, and each handler that changes it
 * writes both. Screen switches go through KannWechseln, which blocks them in search mode or when
 * Hilf is 2. The search and favourites modes exclude each other through the bSuche and bFavoriten
 * flags.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Sense;

namespace Rundholz
{
    /// <summary>
    /// Key and timer events of the Mantel measurement that FormMantel.Designer.cs wires up
    /// (after the events of the same name in FormHolz and FormHoeheBer).
    /// </summary>
    public partial class FormMantel : FormDb
    {
        #region Presets
        /// <summary>
        /// Fills the preset buffer (ID_TYPE 1) from the current entry; only fields that the preset
        /// mask shows and that are not empty or 0.
        /// </summary>
        private void CreateVorbel()
        {
            // Setting idType and running Konfig comes before the Page checks below, which read the
            // text boxes of the configured preset mask.
            Globals.theApp.formVorbel.idType = 1;
            Globals.theApp.formVorbel.Konfig();
            // ID_TYPE and ID_FILE are always set, so the buffer row belongs to the current file
            // even when no other field is copied.
            Globals.theApp.dsVorbeldaten.Field("ID_TYPE").lVal = 1;
            Globals.theApp.dsVorbeldaten.Field("ID_FILE").lVal = Globals.theApp.id_File;

            // A field is skipped when its mask text box has Page 32768u; text fields are copied
            // only when not IsEmpty.
            if (Globals.theApp.formVorbel.tbHA.Page != 32768u)
                if (!Field("HA").IsEmpty) Globals.theApp.dsVorbeldaten.Field("HA").strVal = Field("HA").strVal;
            if (Globals.theApp.formVorbel.tbHS.Page != 32768u)
                if (!Field("HS").IsEmpty) Globals.theApp.dsVorbeldaten.Field("HS").strVal = Field("HS_HAUPT").strVal;
            if (Globals.theApp.formVorbel.tbGKL.Page != 32768u)
                if (!Field("GKL").IsEmpty) Globals.theApp.dsVorbeldaten.Field("GKL").strVal = Field("GKL").strVal;
            // Numeric fields (LOS, LANG, POLTER) count as empty when ConvertToInt gives 0, so a
            // Los of 0 is never carried into a preset.
            if (Globals.theApp.formVorbel.tbLOS.Page != 32768u)
                if (Globals.theApp.ConvertToInt(Field("LOS").lVal) != 0) Globals.theApp.dsVorbeldaten.Field("LOS").lVal = Field("LOS").lVal;
            if (Globals.theApp.formVorbel.tbENTR.Page != 32768u)
                if (!Field("ENTR").IsEmpty) Globals.theApp.dsVorbeldaten.Field("ENTR").strVal = Field("ENTR").strVal;
            if (Globals.theApp.formVorbel.tbKal.Page != 32768u)
                if (!Field("Kal").IsEmpty) Globals.theApp.dsVorbeldaten.Field("Kal").strVal = Field("Kal").strVal;
            if (Globals.theApp.formVorbel.tbNutz.Page != 32768u)
                if (!Field("Nutz").IsEmpty) Globals.theApp.dsVorbeldaten.Field("Nutz").strVal = Field("Nutz").strVal;
            // Stkl from/to both from the one diameter class, so the preset covers just that class
            if (Globals.theApp.formVorbel.tbSTKL_VON.Page != 32768u)
                if (!Field("STKL").IsEmpty) Globals.theApp.dsVorbeldaten.Field("STKL_VON").strVal = Field("STKL").strVal;
            if (Globals.theApp.formVorbel.tbSTKL_BIS.Page != 32768u)
                if (!Field("STKL").IsEmpty) Globals.theApp.dsVorbeldaten.Field("STKL_BIS").strVal = Field("STKL").strVal;
            if (Globals.theApp.formVorbel.tbLANG.Page != 32768u)
                if (Globals.theApp.ConvertToInt(Field("LANG").lVal) != 0) Globals.theApp.dsVorbeldaten.Field("LANG").lVal = Field("LANG").lVal;
            if (Globals.theApp.formVorbel.tbPOLTER.Page != 32768u)
                if (Globals.theApp.ConvertToInt(Field("POLTER").lVal) != 0) Globals.theApp.dsVorbeldaten.Field("POLTER").lVal = Field("POLTER").lVal;
            if (Globals.theApp.formVorbel.tbBemerk.Page != 32768u)
                if (!Field("Bemerk").IsEmpty) Globals.theApp.dsVorbeldaten.Field("Bemerk").strVal = Field("Bemerk").strVal;
            if (Globals.theApp.formVorbel.tbWaldort.Page != 32768u)
                if (!Field("WO_ID").IsEmpty) Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal = Field("WO_ID").lVal;
            // A fresh GUID on every call gives each saved preset its own UUID, even when two
            // presets have identical field values.
            Globals.theApp.dsVorbeldaten.Field("UUID").strVal = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Adds another preset from the current entry (not a model).
        /// </summary>
        private void btKopieren_Click(object sender, EventArgs e)
        {
            // Moving behind the last preset before ClearFields and CreateVorbel means SaveDs
            // stores the result as the added preset.
            Globals.theApp.dsVorbeldaten.MoveLast();
            Globals.theApp.dsVorbeldaten.MoveNext();
            Globals.theApp.dsVorbeldaten.ClearFields();
            CreateVorbel();
            // A copied preset is always saved as a plain preset; only btModell_Click sets MODELL
            // to 1.
            Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
            Globals.theApp.dsVorbeldaten.SaveDs();
            Globals.theApp.FillVorbel(2);
            Invalidate();
        }

        private void btAuto_Click(object sender, EventArgs e)
        {
            // Read loads the header row so the current AUTO_VB value decides which Yes/No dialog
            // variant is shown.
            Globals.theApp.dsKopfdaten.Read();
            DialogResult r;
            if (Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal == 1)
                r = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Soll anhand HA, HS, Gkl, Stkl und Länge die definierte Vorbelegung automatisch übernommen werden?"));
            else
                r = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Soll anhand HA, HS, Gkl, Stkl und Länge die definierte Vorbelegung automatisch übernommen werden?"));
            // Any answer other than Yes stores 0, so closing the dialog in another way turns auto
            // presets off.
            Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = (r == DialogResult.Yes) ? 1 : 0;
            Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
            Globals.theApp.dsKopfdaten.SaveDs();
            // write the configuration only when Auto-VB changed
            XmlNode node_auto = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB");
            string s = node_auto.InnerText;
            // The node text is taken from the stored AUTO_VB value via Load, so the configuration
            // always matches what SaveDs wrote.
            node_auto.InnerText = Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1 ? "1" : "0";
            // Comparing with the old text skips SaveXml when the answer left the setting as it
            // was.
            if (s != node_auto.InnerText)
                Globals.SaveXml();
            btEnter.Focus();
            CentralField.Focus();
        }

        private void btAutoEinAus_Click(object sender, EventArgs e)
        {
            Globals.theApp.dsKopfdaten.Read();
            // Any nonzero AUTO_VB becomes 0 and only 0 becomes 1, so a stray value such as 2
            // toggles to off.
            if (Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal) == 0) Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 1;
            else Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
            Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
            Globals.theApp.dsKopfdaten.SaveDs();

            XmlNode node_auto = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB");
            node_auto.InnerText = Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1 ? "1" : "0";
            // Unlike btAuto_Click, the configuration is saved unconditionally, since a toggle
            // always changes the value.
            Globals.SaveXml();

            btEnter.Focus();
            CentralField.Focus();
            // Both Mantel keyboards are refilled so their auto-preset keys show the new state.
            Globals.theApp.FillAutoVb(Globals.theApp.keyboards.keyb_mantel, this);
            Globals.theApp.FillAutoVb(Globals.theApp.keyboards.keyb_manteletc, this);
        }

        /// <summary>
        /// Makes the current entry the only model (all others lose MODELL).
        /// </summary>
        private void btModell_Click(object sender, EventArgs e)
        {
            // First pass: every row marked MODELL loses the mark, so at most the new entry is a
            // model afterwards.
            Globals.theApp.dsVorbeldaten.MoveFirst();
            while (!Globals.theApp.dsVorbeldaten.Eof)
            {
                // Read loads the row into the fields before MODELL is tested and, if set, cleared
                // and saved.
                Globals.theApp.dsVorbeldaten.Read();
                if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1)
                {
                    Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
                    Globals.theApp.dsVorbeldaten.SaveDs();
                }
                Globals.theApp.dsVorbeldaten.MoveNext();
            }
            // The new model is appended the same way as in btKopieren_Click, but with MODELL 1.
            Globals.theApp.dsVorbeldaten.MoveLast();
            Globals.theApp.dsVorbeldaten.MoveNext();
            Globals.theApp.dsVorbeldaten.ClearFields();
            CreateVorbel();
            Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 1;
            Globals.theApp.dsVorbeldaten.SaveDs();

            Globals.theApp.FillVorbel(2);
            Refresh();

            m_bVorbModell = true;
            // Second pass finds the model's 1-based position, e.g. a model at Index 3 gives
            // m_iVorbModell 4; with several marked rows the last one would win.
            Globals.theApp.dsVorbeldaten.MoveFirst();
            while (!Globals.theApp.dsVorbeldaten.Eof)
            {
                if (Globals.theApp.dsVorbeldaten.Load("MODELL").lVal == 1)
                    m_iVorbModell = Globals.theApp.dsVorbeldaten.Index + 1;
                Globals.theApp.dsVorbeldaten.MoveNext();
            }
        }

        /// <summary>
        /// Removes only the model mark; the presets stay.
        /// </summary>
        private void btModellDel_Click(object sender, EventArgs e)
        {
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
            Globals.theApp.FillVorbel(2);
            Refresh();
            m_bVorbModell = false;
        }
        #endregion

        #region Switching to other screens
        /// <summary>
        /// Shared lock: while searching or when called from the overview (Hilf 2) only a warning
        /// tone, otherwise the Mantel measurement must be allowed to exit.
        /// </summary>
        private bool KannWechseln()
        {
            // Search mode and Hilf 2 give only the PlayHard tone; otherwise CanExit decides, and a
            // false result stops the caller's switch.
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return false;
            }
            return CanExit();
        }

        private void btHoehenNeu_Click(object sender, EventArgs e)
        {
            if (!KannWechseln()) return;
            // With bAutoBackup set, a backup with the suffix "_Auto_MV" is made before leaving the
            // measurement.
            if (Globals.theApp.bAutoBackup) Globals.theApp.Sichern(true, "_Auto_MV");
            Globals.theApp.SwitchToForm("FormSelHoehe");
            // The height selection's new-entry handler is called directly with null sender and
            // args, right after the switch.
            Globals.theApp.formSelHoehe.btNeu_Click(null, null);
        }

        private void btHoehenUeber_Click(object sender, EventArgs e)
        {
            if (!KannWechseln()) return;
            // These values are set before the switch so FormSelHoehe opens with them already in
            // place.
            Globals.theApp.id_Waldort = -2;
            Globals.theApp.lPolter = 0;
            Globals.theApp.SwitchToForm("FormSelHoehe");
        }

        private void Listenkopf(int iKopf)
        {
            if (!KannWechseln()) return;
            // id_Los is reset to 0 and id_Kopf takes the list header number, 2 to 6 from the
            // buttons below.
            Globals.theApp.id_Los = 0;
            Globals.theApp.id_Kopf = iKopf;
            Globals.theApp.SwitchToForm("FormKopf");
        }

        private void btListenkopf2_Click(object sender, EventArgs e) { Listenkopf(2); }

        private void btListenkopf3_Click(object sender, EventArgs e) { Listenkopf(3); }

        private void btListenkopf4_Click(object sender, EventArgs e) { Listenkopf(4); }

        private void btListenkopf5_Click(object sender, EventArgs e) { Listenkopf(5); }

        private void btListenkopf6_Click(object sender, EventArgs e) { Listenkopf(6); }

        private void btLosUeber_Click(object sender, EventArgs e)
        {
            // The Los and Polter overviews switch without the KannWechseln check, so they also
            // open in search mode or with Hilf 2.
            Globals.theApp.id_Los = -1;
            Globals.theApp.SwitchToForm("FormSelLos");
        }

        /// <summary>
        /// Polter overview, filtered to the current Los.
        /// </summary>
        private void btPolterUeber_Click(object sender, EventArgs e)
        {
            Globals.theApp.id_Polter = -1;
            // The current Los without spaces becomes the Polter list filter, e.g. a Los shown as "
            // 12" gives "12".
            Globals.strPolterListe = Field("LOS").GetNoSpacesValue();
            Globals.theApp.SwitchToForm("FormSelPolter");
        }

        /// <summary>
        /// Overview of the logs: filter mask (Hilf 20), then FormUebersicht with Hilf 3.
        /// </summary>
        public void btUebersicht_Click(object sender, EventArgs e)
        {
            // Same block as KannWechseln but without CanExit, so the filter mask opens even when
            // the measurement could not exit.
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }
            Globals.theApp.id_Waldort = -2;
            // id_Waldort -2 is set as in btHoehenUeber_Click before FormEinstellungen opens with
            // Hilf 20.
            Globals.theApp.SwitchToForm("FormEinstellungen", 20);
        }

        /// <summary>
        /// Rebooking exists only for Rundholz and Schichtholz (the key stays empty in the
        /// Mantel measurement), so here only a warning tone.
        /// </summary>
        public void btUmbuchung_Click(object sender, EventArgs e)
        {
            Globals.theApp.PlayHard();
        }

        private void timerLos_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes each tick handler run only once per start.
            timerLos.Enabled = false;
            Globals.theApp.SwitchToForm("FormKopf", 2);
        }

        private void timerPolter_Tick(object sender, EventArgs e)
        {
            timerPolter.Enabled = false;
            Globals.theApp.SwitchToForm("FormPolter", 2);
        }

        /// <summary>
        /// Fires once: goes back to the previous field after the GPS entry.
        /// </summary>
        private void timerGps_Tick(object sender, EventArgs e)
        {
            timerGps.Enabled = false;
            // field_before_gps must hold the field that was active before the GPS entry, or this
            // Focus call has no target.
            field_before_gps.Focus();
        }
        #endregion

        #region Search, favourites, backup
        /// <summary>
        /// Search mode: clears the input fields; Enter then filters (FormMantel.Speichern.cs btEnter_Click).
        /// </summary>
        private void btSuchen_Click(object sender, EventArgs e)
        {
            // Search is refused while editing favourites or when Hilf is 2, so bSuche and
            // bFavoriten are never set together here.
            if (bFavoriten || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }
            bSuche = true;
            lbSuchen.Visible = true;
            lbSuchen.BringToFront();
            for (int ii = 0; ii < gridPrev.Length; ii++)
            {
                for (int i = 0; i < gridPrev[ii].Rows.Count; i++)
                    gridPrev[ii].Rows[i].StringData = new String[gridPrev[ii].Columns.Count];
                gridPrev[ii].Refresh();
            }
            ClearFields();
            // These two boxes are reset explicitly in addition to ClearFields, leaving no value
            // that would narrow the search.
            tbRiAbzoKomma.SetValue((long?)null);
            tbWaldort.SetValue((String)null);
            btEnter.Focus();
            CentralField.Focus();
        }

        /// <summary>
        /// Edit favourites: the first key picks the key to change, the second the new value
        /// (FormMantel.Berechnung.cs Calc).
        /// </summary>
        private void btFavoriten_Click(object sender, EventArgs e)
        {
            // Favourites mode is refused during a search.
            if (bSuche)
            {
                Globals.theApp.PlayHard();
                return;
            }
            bFavoriten = true;
            // Left -1000 puts the favourite text boxes outside the visible area while they stay
            // usable for input.
            tbHA_Fav.Left = -1000;
            tbHS_Fav.Left = -1000;
            tbGKL_Fav.Left = -1000;
            tbFav.Left = -1000;
            lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");
            lbFavoriten.Visible = true;
            lbFavoriten.BringToFront();
            for (int ii = 0; ii < gridPrev.Length; ii++)
                gridPrev[ii].Visible = false;
            tbHA_Fav.SetValue((String)null);
            tbHS_Fav.SetValue((String)null);
            tbGKL_Fav.SetValue((String)null);
            tbFav.Keyboard = Globals.theApp.keyboards.keyb_mantelfav;
            SetNextEmptyField = false;
            // tbFav with the favourites keyboard becomes CentralField, so key input now goes to
            // favourites handling.
            CentralField = tbFav;
            CentralField.Focus();
            ShowPage();
            // AutoNextPlane is switched off after ShowPage so focus stays on tbFav instead of
            // moving on.
            AutoNextPlane = false;
        }

        /// <summary>
        /// Removes the favourites node (Mantel_HA/_HS/_Gkl) after asking.
        /// </summary>
        private bool FavoritenLoeschen(bool bFragen, params string[] strKnoten)
        {
            // Returns false when the user declines or no Favoriten node exists; otherwise true,
            // even when none of the named nodes was present.
            if (bFragen && Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) != DialogResult.Yes)
                return false;
            XmlNode node_fav = Globals.node_konfig.SelectSingleNode("Favoriten");
            if (node_fav == null) return false;
            foreach (string strName in strKnoten)
            {
                if (node_fav.SelectSingleNode(strName) != null)
                {
                    node_fav.RemoveChild(node_fav.SelectSingleNode(strName));
                    // FillFav runs once per removed node, e.g. all three present means three
                    // refills, while SaveXml below runs once.
                    Globals.theApp.FillFav(3, Globals.theApp.keyboards.keyb_mantelfav, this);
                }
            }
            // The configuration is saved whenever the question was confirmed and the Favoriten
            // node exists, even when nothing was removed.
            Globals.SaveXml();
            return true;
        }

        private void btFavHaDel_Click(object sender, EventArgs e) { FavoritenLoeschen(true, "Mantel_HA"); }

        private void btFavHsDel_Click(object sender, EventArgs e) { FavoritenLoeschen(true, "Mantel_HS"); }

        private void btFavGklDel_Click(object sender, EventArgs e) { FavoritenLoeschen(true, "Mantel_Gkl"); }

        /// <summary>
        /// Backspace/Delete in the favourites field resets all three favourite groups after asking.
        /// </summary>
        private void tbFav_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only Back and Delete act here; other keys pass through unchanged.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                FavoritenLoeschen(true, "Mantel_HA", "Mantel_HS", "Mantel_Gkl");
        }

        private void btDatensicherung_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo2(Globals.theApp.GetKonfigString("Einstellungen", "Manuelle Datensicherung durchführen?"),
                Globals.theApp.GetKonfigString("Allgemein", "OK"),
                Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                // keep the positions, as the backup reloads the tables
                int i = Globals.theApp.dsKopfdaten.Index;
                // Index values of all five shared tables and of this form's Dataset are captured
                // together before Sichern runs.
                int i1 = Globals.theApp.dsPolterdaten.Index;
                int i2 = Globals.theApp.dsLosdaten.Index;
                int i3 = Globals.theApp.dsWaldortdaten.Index;
                int i4 = Globals.theApp.dsVorbeldaten.Index;
                int i5 = Dataset.Index;

                // The manual backup passes false and an empty suffix, unlike the automatic
                // "_Auto_MV" backup before the height switch.
                Globals.theApp.Sichern(false, "");

                // With id_File 5 the filters become "ID_FILE = 5" and, for presets, "ID_FILE = 5
                // AND ID_TYPE = 1".
                string strFilter = "ID_FILE = " + Globals.theApp.id_File.ToString();
                Globals.theApp.dsPolterdaten.Reset(strFilter);
                Globals.theApp.dsLosdaten.Reset(strFilter);
                Globals.theApp.dsWaldortdaten.Reset(strFilter);
                Globals.theApp.dsVorbeldaten.Reset(strFilter + " AND ID_TYPE = 1");
                // With bPolterListe the logs are filtered by Polter only, e.g. "... AND POLTER =
                // 3"; otherwise also by Los, e.g. "... AND POLTER = 3 AND LOS = 7".
                if (Globals.bPolterListe)
                    Dataset.Reset(strFilter + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
                else
                    Dataset.Reset(strFilter + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);

                // dsKopfdaten is not reset above, but its Index is restored like the others.
                Globals.theApp.dsKopfdaten.Index = i;
                Globals.theApp.dsPolterdaten.Index = i1;
                Globals.theApp.dsLosdaten.Index = i2;
                Globals.theApp.dsWaldortdaten.Index = i3;
                Globals.theApp.dsVorbeldaten.Index = i4;
                Dataset.Index = i5;
            }
        }
        #endregion

        /// <summary>
        /// Raises the Los number by one (like btPolterPlus for the Polter).
        /// </summary>
        private void btLosPlus_Click(object sender, EventArgs e)
        {
            // m_lPlusPol derives the next Los from the current one; Calc("LOS") then updates the
            // dependent fields before AfterInput completes the input as for a typed value.
            tbLOS.SetValue(Globals.theApp.m_lPlusPol(Field("LOS").lVal));
            Calc("LOS");
            tbLOS.AfterInput();
        }
    }
}
