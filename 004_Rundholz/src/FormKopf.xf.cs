/*
 * The header form's logic covers header records in two modes: id_Los 0 works on list data, and any
 * other value works on lot data. CopyModell copies the rows of four datasets from the file
 * numbered iModell into the current record's file. FillAuswahl builds selection arrays in Globals
 * from the XML configuration, applying per-entry conditions and an optional list of values used
 * before. FieldEntered and PresetField read those arrays to set up the selection keyboard, and
 * Test reads them to validate selection fields. FieldEntered opens the GPS dialog or the map, and
 * ModalAction handles the result through the shared field_before_gps and bGpsEingabe state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using Sense;
using Resco.Controls.CommonControls;


namespace Rundholz
{
    public partial class FormKopf : Sense.FormDb
    {
        /// <summary>
        /// Copies the rows of dsLosdaten, dsPolterdaten, dsWaldortdaten and dsVorbeldaten that
        /// belong to file iModell into the file of this form's current record. Each copy gets the
        /// new ID_FILE and a fresh UUID. All four datasets go through the same count-then-copy
        /// sequence, in that order, while the wait cursor is shown.
        /// </summary>
        private void CopyModell()
        {
            ((ClassAppBase)Globals.theApp).ShowWaitCursor(true, null);

            // The current record's Identity becomes the target file id. Every copy below uses it,
            // and FillAuswahl later uses it to re-filter dsLosdaten.
            Globals.theApp.id_File = Dataset.Identity;

            // Each dataset is restricted to the model's rows with a condition such as "ID_FILE =
            // 7" when iModell is 7, so only those rows are counted and copied.
            Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.iModell);
            Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.iModell);
            Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.iModell);
            Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.iModell);

            int anz = 0;
            int i;
            int y;

            // The rows are counted before any copy is made, so the copy loop has a fixed bound
            // that rows saved during the loop cannot extend.
            Globals.theApp.dsLosdaten.MoveFirst();
            while (!Globals.theApp.dsLosdaten.Eof)
            {
                anz++;
                Globals.theApp.dsLosdaten.MoveNext();
            }

            // Each pass leaves the cursor past the end, so source row i is found again by stepping
            // i times from the first row. With anz = 3, the passes step 0, 1 and 2 times.
            for (i = 0; i < anz; i++)
            {
                Globals.theApp.dsLosdaten.MoveFirst();
                for (y = 0; y < i; y++)
                    Globals.theApp.dsLosdaten.MoveNext();
                // Read takes the source row's values. The cursor then moves past the last row, and
                // SaveDs stores those values there with the target ID_FILE and a new UUID.
                Globals.theApp.dsLosdaten.Read();
                Globals.theApp.dsLosdaten.MoveLast();
                Globals.theApp.dsLosdaten.MoveNext();
                Globals.theApp.dsLosdaten.Field("ID_FILE").lVal =
                    Globals.theApp.id_File;
                // A new GUID per copy gives the copy a UUID different from its source row's.
                Globals.theApp.dsLosdaten.Field("UUID").strVal =
                    System.Guid.NewGuid().ToString();
                Globals.theApp.dsLosdaten.SaveDs();
            }

            // The counter is reset so dsPolterdaten goes through the same count-then-copy steps as
            // dsLosdaten.
            anz = 0;

            Globals.theApp.dsPolterdaten.MoveFirst();
            while (!Globals.theApp.dsPolterdaten.Eof)
            {
                anz++;
                Globals.theApp.dsPolterdaten.MoveNext();
            }

            for (i = 0; i < anz; i++)
            {
                Globals.theApp.dsPolterdaten.MoveFirst();
                for (y = 0; y < i; y++)
                    Globals.theApp.dsPolterdaten.MoveNext();
                Globals.theApp.dsPolterdaten.Read();
                Globals.theApp.dsPolterdaten.MoveLast();
                Globals.theApp.dsPolterdaten.MoveNext();
                Globals.theApp.dsPolterdaten.Field("ID_FILE").lVal =
                    Globals.theApp.id_File;
                Globals.theApp.dsPolterdaten.Field("UUID").strVal =
                    System.Guid.NewGuid().ToString();
                Globals.theApp.dsPolterdaten.SaveDs();
            }

            // The counter is reset for dsWaldortdaten, which follows the same count-then-copy
            // steps.
            anz = 0;

            Globals.theApp.dsWaldortdaten.MoveFirst();
            while (!Globals.theApp.dsWaldortdaten.Eof)
            {
                anz++;
                Globals.theApp.dsWaldortdaten.MoveNext();
            }

            for (i = 0; i < anz; i++)
            {
                Globals.theApp.dsWaldortdaten.MoveFirst();
                for (y = 0; y < i; y++)
                    Globals.theApp.dsWaldortdaten.MoveNext();
                Globals.theApp.dsWaldortdaten.Read();
                Globals.theApp.dsWaldortdaten.MoveLast();
                Globals.theApp.dsWaldortdaten.MoveNext();
                Globals.theApp.dsWaldortdaten.Field("ID_FILE").lVal =
                    Globals.theApp.id_File;
                Globals.theApp.dsWaldortdaten.Field("UUID").strVal =
                    System.Guid.NewGuid().ToString();
                Globals.theApp.dsWaldortdaten.SaveDs();
            }

            // The counter is reset for dsVorbeldaten, the last of the four datasets, which follows
            // the same steps.
            anz = 0;

            Globals.theApp.dsVorbeldaten.MoveFirst();
            while (!Globals.theApp.dsVorbeldaten.Eof)
            {
                anz++;
                Globals.theApp.dsVorbeldaten.MoveNext();
            }

            for (i = 0; i < anz; i++)
            {
                Globals.theApp.dsVorbeldaten.MoveFirst();
                for (y = 0; y < i; y++)
                    Globals.theApp.dsVorbeldaten.MoveNext();
                Globals.theApp.dsVorbeldaten.Read();
                Globals.theApp.dsVorbeldaten.MoveLast();
                Globals.theApp.dsVorbeldaten.MoveNext();
                Globals.theApp.dsVorbeldaten.Field("ID_FILE").lVal =
                    Globals.theApp.id_File;
                Globals.theApp.dsVorbeldaten.Field("UUID").strVal =
                    System.Guid.NewGuid().ToString();
                Globals.theApp.dsVorbeldaten.SaveDs();
            }

            ((ClassAppBase)Globals.theApp).ShowWaitCursor(false, null);
        }

        /// <summary>
        /// Fills Globals.tcAUSWAHL (stored values) and Globals.tcAUSWAHL_Lang (display texts) from
        /// the config node Daten/Kopfdaten/(Listendaten or Losdaten)/&lt;lastfield&gt;/Eintrag.
        /// Entries can be ruled out by a condition and narrowed by filter. When a "&lt; zuletzt
        /// verwendet &gt;" entry is present, the values used before for lastfield are collected and
        /// passed to AuswahlZuletzt.
        /// </summary>
        public void FillAuswahl(string lastfield, string filter = null)
        {
            // Both arrays are cleared first, so they stay null when the configuration has no node
            // for lastfield. PresetField then falls back to the alpha keyboard, and Test skips the
            // selection check.
            Globals.tcAUSWAHL = null;
            Globals.tcAUSWAHL_Lang = null;

            XmlNode node_kopfdaten = Globals.node_konfig.SelectSingleNode(
                "Daten").SelectSingleNode("Kopfdaten");
            if (node_kopfdaten != null)
            {
                XmlNode node_daten;
                // List mode reads the Listendaten branch, and lot mode reads the Losdaten branch.
                if (Globals.theApp.id_Los == 0)
                    node_daten = node_kopfdaten.SelectSingleNode("Listendaten");
                else
                    node_daten = node_kopfdaten.SelectSingleNode("Losdaten");

                if (node_daten != null)
                {
                    XmlNode node_auswahl = node_daten.SelectSingleNode(
                        lastfield);

                    if (node_auswahl != null)
                    {
                        XmlNodeList nodelist_auswahl;
                        string str_check = "";
                        // An optional Bedingungsfeld names a field whose value decides which
                        // entries are allowed. Without it, str_check stays empty and every entry
                        // is allowed.
                        if (node_auswahl.
                            SelectSingleNode("Bedingungsfeld") != null)
                        {
                            string csBedingungsfeld =
                                node_auswahl.
                                SelectSingleNode("Bedingungsfeld").InnerText;

                            // In lot mode, a condition field starting with "LISTE" is read from
                            // the header dataset dsKopfdaten. Every other condition field is read
                            // from this form's own dataset.
                            if ((Globals.theApp.id_Los != 0) &
                                (csBedingungsfeld.StartsWith(
                                    "LISTE")))
                                str_check =
                                    Globals.theApp.dsKopfdaten.Load(
                                        csBedingungsfeld).
                                    GetNoSpacesValue();
                            else
                                str_check =
                                    Dataset.Field(
                                        csBedingungsfeld).GetNoSpacesValue();
                        }

                        bool b_last = false;
                        // When the checked value itself contains '-', ranges in conditions are not
                        // expanded but kept as literal codes, so a value like "2-4" can match an
                        // identical code "2-4".
                        bool b_range = str_check.Contains("-");
                        nodelist_auswahl =
                            node_auswahl.SelectNodes("Eintrag");
                        // Both arrays are sized to all entries. When a filter drops entries, the
                        // slots from the final i_idx onward stay null.
                        Globals.tcAUSWAHL =
                            new string[nodelist_auswahl.Count];
                        Globals.tcAUSWAHL_Lang =
                            new string[nodelist_auswahl.Count];
                        int i_idx = 0;

                        for (int i = 0; i < nodelist_auswahl.Count; i++)
                        {
                            // An entry without a Bedingung node keeps an empty condition and is
                            // always allowed.
                            string str_bed = "";
                            if (nodelist_auswahl[i].
                                SelectSingleNode("Bedingung") != null)
                                str_bed =
                                    nodelist_auswahl[i].
                                    SelectSingleNode("Bedingung").
                                    InnerText;

                            bool b_dispo = true;
                            // An entry is ruled out only when there is a check value and the
                            // entry's condition does not list it.
                            if (str_check != "")
                            {
                                if (str_bed != "")
                                {
                                    List<string> l_codes =
                                        new List<string>();
                                    // A ';' is appended when missing so every code, the last one
                                    // included, ends at a ';'. For example, "1-3;7" becomes
                                    // "1-3;7;".
                                    if (str_bed[
                                        str_bed.Length - 1] != ';')
                                        str_bed += ";";
                                    while ((str_bed.IndexOf(';') > -1) &
                                        (str_bed != ""))
                                    {
                                        int pos =
                                            str_bed.IndexOf(';');
                                        string substr =
                                            str_bed.Substring(0, pos);
                                        str_bed =
                                            str_bed.Substring(pos + 1,
                                                str_bed.Length - pos - 1);

                                        // A code containing '-' is expanded into every integer
                                        // from its start to its end, so "1-3" adds "1", "2" and
                                        // "3". If the start exceeds the end, nothing is added.
                                        int posBis = substr.IndexOf('-');
                                        if ((posBis > -1) & !b_range)
                                        {
                                            int iVon =
                                                ((ClassAppBase)Globals.theApp).
                                                ConvertToInt(
                                                    (object)substr.Substring(0, posBis));
                                            int iBis =
                                                ((ClassAppBase)Globals.theApp).
                                                ConvertToInt(
                                                    (object)substr.Substring(posBis + 1,
                                                        substr.Length - posBis - 1));

                                            for (int r = iVon; r <= iBis;
                                                r++)
                                                l_codes.Add(r.ToString());
                                        }
                                        else
                                            l_codes.Add(substr);
                                    }

                                    // The match is on exact strings, so a check value of "02" does
                                    // not match the "2" produced by the range "1-3".
                                    if (!l_codes.Contains(str_check))
                                        b_dispo = false;
                                }
                            }

                            // With no filter, every entry is kept. Otherwise the filter must
                            // occur, ignoring case, in the entry's Wert or in its Auswahl text.
                            if ((filter == null) ||
                                (nodelist_auswahl[i].
                                    SelectSingleNode("Wert").InnerText.ToLower().
                                    Contains(filter.ToLower())) ||
                                (nodelist_auswahl[i].
                                    SelectSingleNode("Auswahl").InnerText.ToLower().
                                    Contains(filter.ToLower())))
                            {
                                if (b_dispo)
                                {
                                    Globals.tcAUSWAHL[i_idx] =
                                        nodelist_auswahl[i].
                                        SelectSingleNode(
                                            "Wert").InnerText;
                                    Globals.tcAUSWAHL_Lang[i_idx] =
                                        nodelist_auswahl[i].
                                        SelectSingleNode(
                                            "Auswahl").InnerText;
                                    // The "< zuletzt verwendet >" value also replaces the display
                                    // text and turns on the lookup of values used before, further
                                    // below.
                                    if (Globals.tcAUSWAHL[i_idx] ==
                                        "< zuletzt verwendet >")
                                    {
                                        b_last = true;
                                        Globals.tcAUSWAHL_Lang[i_idx] =
                                            "< zuletzt verwendet >";
                                    }
                                }
                                else
                                {
                                    // An entry ruled out by its condition still takes a slot, but
                                    // both arrays carry the "< bedingung >" marker in place of its
                                    // value and text.
                                    Globals.tcAUSWAHL[i_idx] =
                                        "< bedingung >";
                                    Globals.tcAUSWAHL_Lang[i_idx] =
                                        "< bedingung >";
                                }

                                i_idx++;
                            }
                        }

                        Globals.theApp.AuswahlBedingung();

                        // The dataset position is saved here and restored after the backward walk,
                        // so the caller's current record is unchanged.
                        if (b_last)
                        {
                            int idx;
                            if (Globals.theApp.id_Los == 0)
                            {
                                idx =
                                    Globals.theApp.dsKopfdaten.
                                    Index;
                                // Moving past the last row lets the loop below step back with
                                // MovePrev and visit the rows from last to first.
                                Globals.theApp.dsKopfdaten.
                                    MoveLast();
                                Globals.theApp.dsKopfdaten.
                                    MoveNext();
                            }

                            else
                            {
                                idx =
                                    Globals.theApp.dsLosdaten.
                                    Index;
                                // dsLosdaten is reset with null instead of an ID_FILE condition
                                // before the walk. It is re-filtered for the current file at the
                                // end.
                                Globals.theApp.dsLosdaten.Reset(null);
                                Globals.theApp.dsLosdaten.MoveLast();
                                Globals.theApp.dsLosdaten.MoveNext();
                            }

                            // The distinct non-empty values of lastfield are collected, starting
                            // from the last row. Rows valued A, B, A from first to last give the
                            // list A, B.
                            List<string> tcAUSWAHL =
                                new List<string>();
                            if (Globals.theApp.id_Los == 0)
                            {
                                while (!Globals.theApp.dsKopfdaten.
                                    Bof)
                                {
                                    Globals.theApp.dsKopfdaten.
                                        MovePrev();
                                    string str =
                                        Globals.theApp.dsKopfdaten.
                                        Load(lastfield).GetNoSpacesValue();
                                    if (!tcAUSWAHL.Contains(str) &
                                        (str != ""))
                                        tcAUSWAHL.Add(str);
                                }
                            }

                            else
                            {
                                while (!Globals.theApp.dsLosdaten.
                                    Bof)
                                {
                                    Globals.theApp.dsLosdaten.MovePrev();
                                    string str =
                                        Globals.theApp.dsLosdaten.
                                        Load(lastfield).GetNoSpacesValue();
                                    if (!tcAUSWAHL.Contains(str) &
                                        (str != ""))
                                        tcAUSWAHL.Add(str);
                                }
                            }

                            // The collected list, most recent first, goes to AuswahlZuletzt.
                            Globals.theApp.AuswahlZuletzt(
                                tcAUSWAHL);

                            if (Globals.theApp.id_Los == 0)
                                Globals.theApp.dsKopfdaten.Index =
                                    idx;
                            else
                            {
                                // The ID_FILE condition for the current file is reapplied before
                                // the saved index is put back, so the index refers to the same row
                                // set it was taken from.
                                Globals.theApp.dsLosdaten.Reset(
                                    "ID_FILE = " +
                                    Globals.theApp.id_File);
                                Globals.theApp.dsLosdaten.Index = idx;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the user enters a field. It shows the search buttons of the current page,
        /// prepares a selection keyboard for numbered LISTE/LOS fields, and starts GPS input or the
        /// map for LATITUDE and LONGITUDE unless bBayWIS is set.
        /// </summary>
        public override void FieldEntered(string lastfield)
        {
            // The selection search button is hidden on every field entry and shown again only by
            // PresetField when a selection list exists.
            btSucheAuswahl.Visible = false;

            // Each of the five search buttons is visible only while its text box is on the page
            // now shown.
            if (tbSuche1.Page == Page)
                btSuche1.Visible = true;
            else
                btSuche1.Visible = false;

            if (tbSuche2.Page == Page)
                btSuche2.Visible = true;
            else
                btSuche2.Visible = false;

            if (tbSuche3.Page == Page)
                btSuche3.Visible = true;
            else
                btSuche3.Visible = false;

            if (tbSuche4.Page == Page)
                btSuche4.Visible = true;
            else
                btSuche4.Visible = false;

            if (tbSuche5.Page == Page)
                btSuche5.Visible = true;
            else
                btSuche5.Visible = false;

            // Numbered selection fields are recognized by what remains once "LISTE" and "LOS" are
            // removed. For example, "LISTE5" gives 5, while "LATITUDE" is not treated as numbered
            // unless ConvertToInt returns a positive value for it.
            int i = ((ClassAppBase)Globals.theApp).ConvertToInt(
                lastfield.Replace("LISTE", "").Replace("LOS", ""));
            if (i > 0)
            {
                FillAuswahl(lastfield, null);

                // Lot fields share the list text boxes by name, so "LOS3" looks for the control
                // "tbLISTE3".
                string str_field = "tb" + lastfield.Replace("LOS", "LISTE");
                foreach (System.Windows.Forms.Control c in Controls)
                    if (c is TextBoxDb)
                        if (((TextBoxDb)c).Name == str_field)
                        {
                            // presetField must be set before PresetField runs, because PresetField
                            // reads only this member.
                            presetField = (TextBoxDb)c;
                            PresetField();
                            break;
                        }
            }

            if (!Globals.theApp.bBayWIS)
            {
                if ((lastfield == "LATITUDE") |
                    (lastfield == "LONGITUDE"))
                {
                    // bGpsEingabe stops the GPS dialog from opening again. It is set after the
                    // location-access message and by ModalAction when type is 2.
                    if (bGpsEingabe)
                        return;

                    // This message is shown when GPS is not detected although iGPS is 1 or 2.
                    // bGpsEingabe is then set, so the message appears only once.
                    if (!Globals.theApp.bGpsDetected & ((Globals.theApp.iGPS == 1) |
                                                        (Globals.theApp.iGPS == 2)))
                    {
                        ((ClassAppBase)Globals.theApp).ShowMessageOk(
                            ((ClassAppBase)Globals.theApp).GetKonfigString(
                                "Allgemein",
                                "Standort-Zugriff nicht möglich, da dieser in Android-OS deaktiviert ist!"));
                        bGpsEingabe = true;
                    }
                    else
                    {
                        // The operator & binds tighter than |, so this branch runs when GPS is
                        // detected and iGPS is not 3, or whenever bGeoViewer is set.
                        if (Globals.theApp.bGpsDetected &
                            (Globals.theApp.iGPS != 3) |
                            Globals.theApp.bGeoViewer)
                        {
                            bool bDispo = true;

                            // The field active now is saved so focus can be moved back after the
                            // GPS dialog or the map; ModalAction may replace it.
                            field_before_gps = ActField;
                            // Both stored coordinates are cleared if either field is empty. A
                            // partial pair is not passed to the GPS form.
                            if ((Field("LATITUDE").IsEmpty) |
                                (Field("LONGITUDE").IsEmpty))
                            {
                                Globals.theApp.strLat = null;
                                Globals.theApp.strLong = null;
                            }
                            else
                            {
                                Globals.theApp.strLat =
                                    Field("LATITUDE").GetFormatedValue();
                                Globals.theApp.strLong =
                                    Field("LONGITUDE").GetFormatedValue();

                                // All three conditions are joined with & here, so the choice
                                // between map and new reception is offered only when GPS and the
                                // geo viewer are both available. Answering Yes leads to the map.
                                if (Globals.theApp.bGpsDetected &
                                    (Globals.theApp.iGPS != 3) &
                                    Globals.theApp.bGeoViewer)
                                    if (((ClassAppBase)Globals.theApp).
                                        ShowMessageYesNo(
                                            "Position auf Karte anzeigen oder neuer Empfang?",
                                            "Karte",
                                            "Empfang") == System.Windows.Forms.DialogResult.Yes)
                                        bDispo = false;
                            }

                            // A new FormGps is created on both paths, and ModalAction disposes it
                            // and clears the reference.
                            Globals.theApp.formGps = new FormGps();

                            // The GPS dialog opens only when GPS is detected, iGPS is not 3 and
                            // the user did not choose the map. Otherwise FormGps.Karte is called.
                            if (Globals.theApp.bGpsDetected &
                                (Globals.theApp.iGPS != 3) & bDispo)
                            {
                                if (Globals.theApp.formGps.SetApp(
                                    theApp))
                                    Globals.theApp.formGps.ShowDialog();
                            }
                            else
                                FormGps.Karte();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets up the keyboard for presetField. A non-empty Globals.tcAUSWAHL gives the selection
        /// keyboard with paging and the search button; otherwise the alpha keyboard is used and
        /// timerPresetFrage may be started.
        /// </summary>
        private void PresetField()
        {
            if ((Globals.tcAUSWAHL != null) &&
                (Globals.tcAUSWAHL.Length != 0))
            {
                Globals.theApp.keyboards.keyb_auswahl.EditBox =
                    presetField.Name;
                presetField.Keyboard = Globals.theApp.keyboards.keyb_auswahl;
                Globals.theApp.keyboards.keyb_auswahl.text_array =
                    Globals.tcAUSWAHL_Lang;
                Globals.theApp.keyboards.keyb_auswahl.value_text_array =
                    Globals.tcAUSWAHL;
                // The page count is rounded up. With 25 entries and a page_length of 10, (25 - 1)
                // / 10 + 1 = 3 pages. The count includes any null slots left by a filter.
                Globals.theApp.keyboards.keyb_auswahl.tot_pages =
                    ((Globals.tcAUSWAHL.Length - 1) /
                        Globals.theApp.keyboards.keyb_auswahl.page_length) +
                    1;
                Globals.theApp.keyboards.keyb_auswahl.act_page = 1;

                SetKeyboard(presetField.Keyboard);
                Invalidate();

                btSucheAuswahl.BackColor = presetField.BackColor;
                // The button sits inside the field's right edge. For a field with Right 200, Top
                // 50 and Height 30, it lands at x 168, y 53, with size 30 by 25.
                btSucheAuswahl.Bounds =
                    new Rectangle(presetField.Right - presetField.Height - 2,
                        presetField.Top + 3,
                        presetField.Height, presetField.Height - 5);
                btSucheAuswahl.Visible = true;
            }

            else
            {
                presetField.Keyboard = Globals.theApp.keyboards.keyb_alpha;
                SetKeyboard(presetField.Keyboard);

                // timerPresetFrage is started only for a field marked FieldPreset whose value is
                // empty, while the dataset is at Eof or Hilf is above 0.
                if (presetField.FieldPreset & presetField.DbField.IsEmpty &
                    (Dataset.Eof | (Hilf > 0)))
                {
                    timerPresetFrage.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Handles the end of the GPS or map dialog. A type of 1 takes over the received
        /// coordinates, a type of 2 blocks reopening and aims focus at the latitude box, and every
        /// type disposes formGps and starts timerGps.
        /// </summary>
        public override void ModalAction(int type)
        {
            Globals.theApp.formGeoViewer.Enabled = true;

            // Type 1 copies the coordinates stored in strLat and strLong into the two fields.
            if (type == 1)
            {
                tbLATITUDE.SetValue(Globals.theApp.strLat);
                tbLONGITUDE.SetValue(Globals.theApp.strLong);

                // The focus target becomes the field that follows the latitude box, unless that is
                // one of the coordinate boxes. In that case the field after the longitude box is
                // tried; if both fail, field_before_gps is kept.
                if ((tbLATITUDE.GetAfterInputField() != tbLATITUDE) &
                    (tbLATITUDE.GetAfterInputField() != tbLONGITUDE))
                    field_before_gps = tbLATITUDE.GetAfterInputField();
                else if ((tbLONGITUDE.GetAfterInputField() != tbLATITUDE) &
                         (tbLONGITUDE.GetAfterInputField() != tbLONGITUDE))
                    field_before_gps = tbLONGITUDE.GetAfterInputField();
            }

            Globals.theApp.formGps.Dispose();
            Globals.theApp.formGps = null;
            // Type 2 sets bGpsEingabe, so FieldEntered returns early when the latitude box regains
            // focus instead of reopening the dialog.
            if (type == 2)
            {
                bGpsEingabe = true;
                field_before_gps = tbLATITUDE;
            }

            // timerGps is started with a delay of 300 ms after the dialog has been disposed.
            timerGps.Interval = 300;
            timerGps.Enabled = true;
        }

        /// <summary>
        /// After the base calculation, any change to a named field sets DU_STAT to 2 when it was 1
        /// or 3. Other values are left as they are, and a call with a null lastfield changes
        /// nothing.
        /// </summary>
        public override void Calc(string lastfield)
        {
            base.Calc(lastfield);

            if (lastfield != null)
            {
                if ((((ClassAppBase)Globals.theApp).
                    ConvertToInt(Field("DU_STAT").lVal) == 1) |
                    (((ClassAppBase)Globals.theApp).
                        ConvertToInt(Field("DU_STAT").lVal) == 3))
                    Field("DU_STAT").lVal = 2;
            }
        }

        /// <summary>
        /// Validates the record before it is stored. It returns the text box that fails, usually
        /// after showing a message, or null when every check passes. A check runs only when the
        /// cases above it have passed.
        /// </summary>
        protected override TextBoxDb Test()
        {
            // id_Kopf and id_Seite are 1-based, so they are reduced by one to index the Kopf and
            // Seite node lists.
            XmlNode nodekopf =
                node_kopfdaten_header.SelectNodes("Kopf")[
                    Globals.theApp.id_Kopf - 1];
            XmlNode nodeseite =
                nodekopf.SelectNodes("Seite")[
                    id_Seite - 1];
            XmlNodeList nodelistfeld = nodeseite.SelectNodes("Feld");

            // Per-field checks are skipped only in list mode when LISTE holds the configured model
            // name, so model lists can be saved incomplete.
            if ((Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue() !=
                 ((ClassAppBase)Globals.theApp).GetKonfigString(
                     "Listenauswahl", "MODELL")) | (Globals.theApp.id_Los != 0))
            {
                for (int i = 0; i < nodelistfeld.Count; i++)
                {
                    TextBoxDb tb = null;
                    MyLabel la = null;

                    // This reads the same node as nodelistfeld[i]: the Feldname of the i-th
                    // configured field on this page.
                    string feld =
                        node_kopfdaten_header.SelectNodes("Kopf")[
                            Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[
                            id_Seite - 1]
                            .SelectNodes("Feld")[i].SelectSingleNode(
                                "Feldname").InnerText;

                    if (feld != "Suche")
                    {
                        // GetField sets la and tb to the label and text box of the named field.
                        GetField(ref la, ref tb, feld);

                        // A Plausi field must not be empty.
                        if (tb.FieldTest == TestFlags.Plausi)
                            if (tb.DbField.IsEmpty)
                            {
                                ((ClassAppBase)Globals.theApp).ShowMessageOk(
                                    ((ClassAppBase)Globals.theApp).GetKonfigString(
                                        "Allgemein",
                                        "Eingabe '$feld$' fehlt!").
                                        Replace("$feld$", la.Text));
                                return tb;
                            }

                        if (tb.FieldTest == TestFlags.Auswahl)
                        {
                            string[] tc_Auswahl = null;

                            // HNRSET takes its list from Globals.tcHNRSET. Numbered LISTE/LOS
                            // fields rebuild their list through FillAuswahl.
                            if (tb == tbHNRSET)
                                tc_Auswahl = Globals.tcHNRSET;

                            int i_lfd =
                                ((ClassAppBase)Globals.theApp).
                                ConvertToInt(
                                    tb.DbField.Name.Replace("LISTE",
                                        "").Replace("LOS", ""));
                            if (i_lfd > 0)
                            {
                                FillAuswahl(tb.DbField.Name);
                                tc_Auswahl = Globals.tcAUSWAHL;
                            }

                            // A null list skips this check, and an empty list only requires the
                            // field to be filled. Otherwise the field is rejected when it is empty
                            // or when TextOffset returns -1 for its value.
                            if (tc_Auswahl != null)
                                if ((tc_Auswahl == null) |
                                    (tc_Auswahl.Length == 0))
                                {
                                    if (tb.DbField.IsEmpty)
                                    {
                                        ((ClassAppBase)Globals.theApp).
                                        ShowMessageOk(
                                            ((ClassAppBase)Globals.theApp).
                                            GetKonfigString(
                                                "Allgemein",
                                                "Eingabe '$feld$' fehlt!").Replace("$feld$", la.Text));
                                        return tb;
                                    }
                                }
                                else
                                {
                                    if ((((ClassAppBase)Globals.theApp).
                                        TextOffset(
                                            tc_Auswahl,
                                            tb.DbField.GetFormatedValue()) == -1) |
                                        tb.DbField.IsEmpty)
                                    {
                                        ((ClassAppBase)Globals.theApp).
                                        ShowMessageOk(
                                            ((ClassAppBase)Globals.theApp).
                                            GetKonfigString(
                                                "Allgemein",
                                                "Eingabe in '$feld$' unzulässig!").Replace(
                                                    "$feld$",
                                                    la.Text));
                                        return tb;
                                    }
                                }
                        }

                        // A Length field must have exactly MaxLength characters once spaces are
                        // removed by GetNoSpacesValue.
                        if (tb.FieldTest == TestFlags.Length)
                        {
                            if (tb.DbField.GetNoSpacesValue().Length !=
                                tb.MaxLength)
                            {
                                ((ClassAppBase)Globals.theApp).ShowMessageOk(
                                    ((ClassAppBase)Globals.theApp).GetKonfigString(
                                        "Allgemein",
                                        "Eingabe in '$feld$' unzulässig!").
                                        Replace("$feld$", la.Text));
                                return tb;
                            }
                        }
                    }
                }
            }

            // The number checks apply only on the first header (id_Kopf 1): LISTE in list mode,
            // LOS in lot mode.
            if (Globals.theApp.id_Los == 0)
            {
                if (Globals.theApp.id_Kopf == 1)
                {
                    if (Field("LISTE").GetNoSpacesValue() == "")
                    {
                        ((ClassAppBase)Globals.theApp).ShowMessageOk(
                            ((ClassAppBase)Globals.theApp).GetKonfigString(
                                "Allgemein",
                                "Eingabe in '$feld$' unzulässig!").
                                Replace("$feld$", tbLISTE.Label.Text));
                        return tbLISTE;
                    }

                    string csLISTE = Field("LISTE").GetNoSpacesValue();

                    // Each character of LISTE must appear as Text1 or Text2 on some key of the
                    // alpha keyboard.
                    for (int z = 0; z < csLISTE.Length; z++)
                    {
                        bool b_check = false;
                        for (int l = 0; l < Globals.theApp.keyboards.keyb_alpha.keys.Length; l++)
                        {
                            if (Globals.theApp.keyboards.keyb_alpha.keys[l].
                                Text1 ==
                                csLISTE[z].ToString())
                                b_check = true;
                            if (Globals.theApp.keyboards.keyb_alpha.keys[l].
                                Text2 ==
                                csLISTE[z].ToString())
                                b_check = true;
                        }

                        // Even when a key offers them, the characters < > " / \ ? : are rejected.
                        if (!b_check ||
                            (csLISTE[z] == '<') | (csLISTE[z] == '>') |
                            (csLISTE[z] == '\"') | (csLISTE[z] == '/') |
                            (csLISTE[z] == '\\') | (csLISTE[z] == '?') |
                            (csLISTE[z] == ':'))
                        {
                            ((ClassAppBase)Globals.theApp).ShowMessageOk(
                                ((ClassAppBase)Globals.theApp).GetKonfigString(
                                    "Allgemein",
                                    "Eingabe in '$feld$' unzulässig!").Replace
                                    ("$feld$", tbLISTE.Label.Text));
                            return tbLISTE;
                        }
                    }

                    // LISTE may not start or end with a dot.
                    if (csLISTE.Length > 0)
                        if ((csLISTE[0] == '.') |
                            (csLISTE[csLISTE.Length - 1] == '.'))
                        {
                            ((ClassAppBase)Globals.theApp).ShowMessageOk(
                                ((ClassAppBase)Globals.theApp).GetKonfigString(
                                    "Allgemein",
                                    "Eingabe in '$feld$' unzulässig!").Replace
                                    ("$feld$", tbLISTE.Label.Text));
                            return tbLISTE;
                        }

                    // Every other stored row is compared with the edited LISTE value. The index is
                    // restored before the message, so the current record stays selected.
                    int iIdx = Dataset.Index;
                    Dataset.MoveFirst();
                    while (!Dataset.Eof)
                    {
                        if (Dataset.Index != iIdx)
                        {
                            if (Dataset.Load("LISTE").GetFormatedValue() ==
                                Field("LISTE").GetFormatedValue())
                            {
                                Dataset.Index = iIdx;
                                ((ClassAppBase)Globals.theApp).ShowMessageOk(
                                    ((ClassAppBase)Globals.theApp).
                                    GetKonfigString("Kopfdaten",
                                        "Nummer existiert bereits, bitte ändern!"));
                                return tbLISTE;
                            }
                        }

                        Dataset.MoveNext();
                    }

                    Dataset.Index = iIdx;
                }
            }
            else
            {
                if (Globals.theApp.id_Kopf == 1)
                {
                    if (Field("LOS").IsEmpty)
                    {
                        ((ClassAppBase)Globals.theApp).ShowMessageOk(
                            ((ClassAppBase)Globals.theApp).GetKonfigString(
                                "Allgemein",
                                "Eingabe in '$feld$' unzulässig!").
                                Replace("$feld$", tbLOS.Label.Text));
                        return tbLOS;
                    }

                    // In lot mode, LOS must be unique among the loaded rows, compared by numeric
                    // value (lVal).
                    int iIdx = Dataset.Index;
                    Dataset.MoveFirst();
                    while (!Dataset.Eof)
                    {
                        if (Dataset.Index != iIdx)
                            if (Dataset.Load("LOS").lVal == Field("LOS").lVal)
                            {
                                Dataset.Index = iIdx;
                                ((ClassAppBase)Globals.theApp).ShowMessageOk(
                                    ((ClassAppBase)Globals.theApp).
                                    GetKonfigString("Losdaten",
                                        "Nummer existiert bereits, bitte ändern!"));
                                return tbLOS;
                            }

                        Dataset.MoveNext();
                    }

                    Dataset.Index = iIdx;
                }
            }

            // With STORA in list mode, LISTE4 must be three digits, an uppercase letter, two
            // digits and an optional lowercase letter. "123A45" and "123A45b" pass, while "12AA45"
            // fails at its third character.
            if (Globals.theApp.STORA)
                if (Globals.theApp.id_Los == 0)
                {
                    string cs = Field("LISTE4").GetNoSpacesValue();
                    bool b_check = true;

                    if ((cs.Length != 6) & (cs.Length != 7))
                        b_check = false;
                    else
                    {
                        if ((cs[0] < '0') | (cs[0] > '9'))
                            b_check = false;
                        else if ((cs[1] < '0') | (cs[1] > '9'))
                            b_check = false;
                        else if ((cs[2] < '0') | (cs[2] > '9'))
                            b_check = false;
                        else if ((cs[3] < 'A') | (cs[3] > 'Z'))
                            b_check = false;
                        else if ((cs[4] < '0') | (cs[4] > '9'))
                            b_check = false;
                        else if ((cs[5] < '0') | (cs[5] > '9'))
                            b_check = false;
                        else if ((cs.Length == 7) &&
                                 ((cs[6] < 'a') | (cs[6] > 'z')))
                            b_check = false;
                    }

                    if (!b_check)
                    {
                        ((ClassAppBase)Globals.theApp).ShowMessageOk(
                            ((ClassAppBase)Globals.theApp).GetKonfigString(
                                "Allgemein",
                                "Eingabe in '$feld$' unzulässig!").Replace
                                ("$feld$", tbLISTE4.Label.Text));
                        return tbLISTE4;
                    }
                }

            if (!Field("DATUM").IsEmpty)
            {
                string datum = Field("DATUM").GetFormatedValue();
                // CheckDatum may rewrite the date it receives by ref, and an accepted date is
                // written back in that form.
                if (!Globals.theApp.CheckDatum(ref datum))
                {
                    ((ClassAppBase)Globals.theApp).ShowMessageOk(
                        ((ClassAppBase)Globals.theApp).GetKonfigString(
                            "Allgemein", "Falsches Datum! (TT.MM.JJJJ)"));
                    return tbDATUM;
                }
                else
                    tbDATUM.SetValue(datum);
            }

            // An invalid coordinate returns its box without a message shown here.
            if (!Field("LONGITUDE").IsEmpty)
                if (!Globals.theApp.CheckKoordinate(
                    Field("LONGITUDE").GetFormatedValue()))
                    return tbLONGITUDE;

            if (!Field("LATITUDE").IsEmpty)
                if (!Globals.theApp.CheckKoordinate(
                    Field("LATITUDE").GetFormatedValue()))
                    return tbLATITUDE;

            // bChangeGps is reset on each run and set only when the user agrees to pass changed
            // coordinates on.
            bChangeGps = false;

            // Only stored records are compared. The loaded coordinates are kept in csLONGITUDE and
            // csLATITUDE for the check and for reverting.
            if (!Dataset.Eof)
            {
                csLONGITUDE = Dataset.Load("LONGITUDE").GetFormatedValue();
                csLATITUDE = Dataset.Load("LATITUDE").GetFormatedValue();

                // A difference in either coordinate between the stored row and the edited fields
                // triggers the question.
                if ((csLONGITUDE !=
                     Dataset.Field("LONGITUDE").GetFormatedValue()) | (csLATITUDE !=
                                                                       Dataset.
                                                                       Field("LATITUDE").
                                                                       GetFormatedValue()))
                {
                    // In list mode the question covers data of the whole list; in lot mode it
                    // covers the lot's data.
                    if (Globals.theApp.id_Los == 0)
                    {
                        if (((ClassAppBase)Globals.theApp).
                            ShowMessageYesNo(
                                ((ClassAppBase)Globals.theApp).
                                GetKonfigString("Kopfdaten",
                                    "Koordinaten allen Holzdaten, Poltern und Losen der Liste zuordnen?"),
                                ((ClassAppBase)Globals.theApp).GetKonfigString(
                                    "Allgemein", "OK"),
                                ((ClassAppBase)Globals.theApp).GetKonfigString(
                                    "Allgemein", "Abbruch")) ==
                            System.Windows.Forms.DialogResult.Yes)
                            bChangeGps = true;
                        else
                        {
                            // Declining restores the stored coordinates and returns ActField, so
                            // the record is not accepted and focus stays where it was.
                            tbLONGITUDE.SetValue(csLONGITUDE);
                            tbLATITUDE.SetValue(csLATITUDE);
                            return ActField;
                        }
                    }
                    else
                    {
                        if (((ClassAppBase)Globals.theApp).
                            ShowMessageYesNo(
                                ((ClassAppBase)Globals.theApp).
                                GetKonfigString("Losdaten",
                                    "Koordinaten allen Holzdaten des Loses zuordnen?"),
                                ((ClassAppBase)Globals.theApp).GetKonfigString(
                                    "Allgemein", "OK"),
                                ((ClassAppBase)Globals.theApp).GetKonfigString(
                                    "Allgemein", "Abbruch")) ==
                            System.Windows.Forms.DialogResult.Yes)
                            bChangeGps = true;
                        else
                        {
                            tbLONGITUDE.SetValue(csLONGITUDE);
                            tbLATITUDE.SetValue(csLATITUDE);
                            return ActField;
                        }
                    }
                }
            }

            // Null tells the caller that every check passed.
            return null;
        }
    }
}
