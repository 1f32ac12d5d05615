/*
 * Builds and drives the header input fields of a partial form from XML configuration. Konfig first
 * assigns page 0x8000 to every listed text box, then walks each "Seite" and its "Feld" entries to
 * set limits, colours, checks, a one-bit page value and a row-by-row position for each field.
 * FieldEntered runs when focus lands on a field. For LATITUDE/LONGITUDE it starts position entry
 * through a stored previous position, the FormGps dialog or the map. For POLTER1..20 and
 * HA/HS/GKL/ENTR it has FillAuswahl build the shared choice arrays Globals.tcAUSWAHL and
 * tcAUSWAHL_Lang, which are handed to the selection keyboards. ModalAction takes the GPS result
 * and timerGps returns focus afterwards, while timerPresetFrage and timerPreset offer the most
 * recent non-empty stored value and then call AfterInput. Each backward scan of dsPolterdaten
 * saves Index, drops the filter, then restores the ID_FILE filter and Index.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Resco.Controls;
using Sense;

namespace Rundholz
{
	public partial class FormPolter: FormDb
	{
        public void Konfig()
        {

            // Every listed box starts with the same bit that page 16 uses; only boxes named by a
            // Feld entry get a new value below, so the others keep this one.
            tbPOLTER.Page = 0x8000;
            tbDATUM.Page = 0x8000;
            tbGRUPPE.Page = 0x8000;
            tbPOLTER1.Page = 0x8000;
            tbPOLTER2.Page = 0x8000;
            tbPOLTER3.Page = 0x8000;
            tbPOLTER4.Page = 0x8000;
            tbPOLTER5.Page = 0x8000;
            tbPOLTER6.Page = 0x8000;
            tbPOLTER7.Page = 0x8000;
            tbPOLTER8.Page = 0x8000;
            tbPOLTER9.Page = 0x8000;
            tbPOLTER10.Page = 0x8000;
            tbPOLTER11.Page = 0x8000;
            tbPOLTER12.Page = 0x8000;
            tbPOLTER13.Page = 0x8000;
            tbPOLTER14.Page = 0x8000;
            tbPOLTER15.Page = 0x8000;
            tbPOLTER16.Page = 0x8000;
            tbPOLTER17.Page = 0x8000;
            tbPOLTER18.Page = 0x8000;
            tbPOLTER19.Page = 0x8000;
            tbPOLTER20.Page = 0x8000;
            tbLONGITUDE.Page = 0x8000;
            tbLATITUDE.Page = 0x8000;
            tbLONGITUDE_DG.Page = 0x8000;
            tbLATITUDE_DG.Page = 0x8000;
            tbLONGITUDE_CH.Page = 0x8000;
            tbLATITUDE_CH.Page = 0x8000;
            tbFOTO.Page = 0x8000;
            tbHA.Page = 0x8000;
            tbHS.Page = 0x8000;
            tbGKL.Page = 0x8000;
            tbAHL.Page = 0x8000;
            tbENTR.Page = 0x8000;
            tbRM.Page = 0x8000;
            tbUFakt.Page = 0x8000;
            tbFM.Page = 0x8000;
            tbDDM.Page = 0x8000;
            tbDFM.Page = 0x8000;
            tbSTUECK.Page = 0x8000;

            // The tab counter runs across all pages, so TabIndex follows configuration order: the
            // first found field of page 1 gets 0 and the first field of page 2 continues from
            // where page 1 ended.
            int tb_nr = 0;
            for (int seiten_nr = 0; seiten_nr < Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite").Count; seiten_nr++)
            {
                // Every page starts its layout at the bottom of panelTop and at left 0, so pages
                // share the same area and differ only by their Page bit.
                int iHoehe = panelTop.Height;
                int iLeft = 0;
                XmlNode seite = Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[seiten_nr];
                XmlNodeList feldliste = seite.SelectNodes("Feld");
                for (int i = 0; i < feldliste.Count; i++)
                {
                    TextBoxDb tb = null;
                    MyLabel lb = null;
                    // When GetField finds no text box for this name, the whole entry is skipped,
                    // including its widths, CR and Abstand, so it takes no space in the row.
                    string FieldName = Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite")[seiten_nr].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText;
                    GetField(ref lb, ref tb, FieldName);
                    if (tb != null)
                    {
                        tb.TabIndex = tb_nr++;
                        // Only a positive Stellen value sets MaxLength; zero or below leaves the
                        // box's previous limit.
                        if (Globals.theApp.ConvertToInt(feldliste[i].SelectSingleNode("Stellen").InnerText) > 0) tb.MaxLength = Globals.theApp.ConvertToInt(feldliste[i].SelectSingleNode("Stellen").InnerText);
                        if (lb != null) lb.Text = Globals.theApp.GetKonfigString(null, feldliste[i].SelectSingleNode("UeberText").InnerText);
                        // Enabled and disabled text share one colour, so a field that is greyed
                        // out below still shows its configured font colour.
                        tb.ForeColor = tb.DisabledForeColor = ClassAppBase.GetColor(feldliste[i].SelectSingleNode("Schriftfarbe").InnerText);
                        // An empty Hintergrundfarbe keeps the box's current background and enabled
                        // state.
                        if (feldliste[i].SelectSingleNode("Hintergrundfarbe").InnerText != "")
                        {
                            tb.BackColor = ClassAppBase.GetColor(feldliste[i].SelectSingleNode("Hintergrundfarbe").InnerText);
                            // Wenn grauer Hintergrund, dann ist Eingabe nicht möglich 
                            if (tb.BackColor == Color.LightGray || tb.BackColor == Color.Gray || tb.BackColor == Color.DimGray) tb.Enabled = false;
                        }
                        // Empty or unrecognised Pruefung text leaves FieldTest as it was; the
                        // else-if chain is the body of this if.
                        if (feldliste[i].SelectSingleNode("Pruefung").InnerText != "")
                            if (feldliste[i].SelectSingleNode("Pruefung").InnerText == "nein") tb.FieldTest = Sense.TestFlags.NoCheck;
                            else if (feldliste[i].SelectSingleNode("Pruefung").InnerText == "fix") tb.FieldTest = Sense.TestFlags.MustFill;
                            else if (feldliste[i].SelectSingleNode("Pruefung").InnerText == "frei") tb.FieldTest = Sense.TestFlags.MayFill;
                            else if (feldliste[i].SelectSingleNode("Pruefung").InnerText == "Frage") tb.FieldTest = Sense.TestFlags.Ask;
                        // Only the exact text "True" turns the preset on; any other text,
                        // including "true", turns it off.
                        if (feldliste[i].SelectSingleNode("Preset").InnerText == "True") tb.FieldPreset = true;
                        else tb.FieldPreset = false;
                        // Page n maps to bit n-1: page 1 gives 0x0001, page 5 gives 0x0010 and
                        // page 16 gives 0x8000. A seventeenth or later page matches no case and
                        // the box keeps its earlier Page.
                        switch (seiten_nr + 1)
                        {
                            case 1: tb.Page = 0x0001; break;
                            case 2: tb.Page = 0x0002; break;
                            case 3: tb.Page = 0x0004; break;
                            case 4: tb.Page = 0x0008; break;
                            case 5: tb.Page = 0x0010; break;
                            case 6: tb.Page = 0x0020; break;
                            case 7: tb.Page = 0x0040; break;
                            case 8: tb.Page = 0x0080; break;
                            case 9: tb.Page = 0x0100; break;
                            case 10: tb.Page = 0x0200; break;
                            case 11: tb.Page = 0x0400; break;
                            case 12: tb.Page = 0x0800; break;
                            case 13: tb.Page = 0x1000; break;
                            case 14: tb.Page = 0x2000; break;
                            case 15: tb.Page = 0x4000; break;
                            case 16: tb.Page = 0x8000; break;
                        }
                        // Once id_Polter is not -1, tbGRUPPE moves to 0x8000 whatever page
                        // configured it, but its layout slot below is still consumed.
                        if (tb == tbGRUPPE)
                        {
                            if (Globals.theApp.id_Polter != -1) tb.Page = 0x8000;
                        }

                        // Widths are given in thousandths of iDefaultWidth, rounded, then scaled
                        // and truncated: with iDefaultWidth 480, UeberBreite 250 and fFactorX 1.5
                        // the label gets 120 and then 180 pixels.
                        int iBreit = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(feldliste[i].SelectSingleNode("UeberBreite").InnerText) / 1000.0 + 0.5);
                        iBreit = (int)(iBreit * Globals.theApp.fFactorX);
                        int nBreit = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(feldliste[i].SelectSingleNode("FeldBreite").InnerText) / 1000.0 + 0.5);
                        nBreit = (int)(nBreit * Globals.theApp.fFactorX);
            
                        // Without a label only the box takes horizontal space; the label width is
                        // not added.
                        if (lb != null)
                        {
                            lb.Bounds = new Rectangle(iLeft, iHoehe, iBreit, Globals.theApp.iKopfFeldHoehe);
                            iLeft += iBreit;
                        }
                        tb.Bounds = new Rectangle(iLeft, iHoehe, nBreit, Globals.theApp.iKopfFeldHoehe);
                        iLeft += nBreit;
                        // CR "True" ends the row after this field: the next field starts one
                        // iKopfFeldHoehe lower at left 0.
                        if (feldliste[i].SelectSingleNode("CR").InnerText == "True")
                        {
                            iHoehe += Globals.theApp.iKopfFeldHoehe;
                            iLeft = 0;
                        }
                        // The Abstand gap is added after any row break, so on a CR field it
                        // indents the start of the next row. It is scaled before rounding: 480 *
                        // 20 / 1000 * 1.5 = 14.4, plus 0.5, gives 14.
                        iLeft += (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(feldliste[i].SelectSingleNode("Abstand").InnerText) / 1000.0 * Globals.theApp.fFactorX + 0.5);

                        // The button sits inside the right end of its box, as wide as the box is
                        // high, 2 pixels from the right edge, 3 lower and 5 shorter. A box at
                        // Right 300, Top 100, Height 30 gives a button at (268, 103) sized 30 by
                        // 25.
                        if (FieldName == "Foto")
                        {
                            btFOTO.BackColor = tbFOTO.BackColor;
                            btFOTO.Bounds = new Rectangle(tb.Right - tb.Height - 2, tb.Top + 3, tb.Height, tb.Height - 5);
                        }
                        if (FieldName == "Stück")
                        {
                            btSTUECK.BackColor = tbSTUECK.BackColor;
                            btSTUECK.Bounds = new Rectangle(tb.Right - tb.Height - 2, tb.Top + 3, tb.Height, tb.Height - 5);
                        }
                       
                    }
                }
            }
            // The photo box is disabled whatever its configuration says; btFOTO and the hit test
            // in FormFoto_MouseClick are how it is used.
            tbFOTO.Enabled = false;
        }

        /// <summary>
        /// lastfield is the field name without the "tb" prefix. The search button is hidden first
        /// and shown again only when PresetField finds a non-empty choice list.
        /// </summary>
        public override void FieldEntered(string lastfield)
		{
            btSucheAuswahl.Visible = false;
 
           // With bBayWIS the coordinate fields open GisEinzeln on FormSelPolter, which is created
           // once and reused. Execution then continues to the POLTER check below instead of
           // returning.
           if (Globals.theApp.bBayWIS)
            {
                if (lastfield == "LATITUDE" || lastfield == "LONGITUDE")
                {
                    if (Globals.theApp.formSelPolter == null) Globals.theApp.formSelPolter = new FormSelPolter(Globals.theApp, 0);
                    Globals.theApp.formSelPolter.GisEinzeln(false);
                }
            }
            else if (lastfield == "LATITUDE" || lastfield == "LONGITUDE")
            {

                // While bGpsEingabe is set, entering a coordinate field starts nothing. With iGPS
                // 3 and no bGeoViewer it is set on the first entry, so that mode makes one attempt
                // only.
                if (bGpsEingabe) return; else
                {
                    if (!Globals.theApp.bGeoViewer && Globals.theApp.iGPS == 3) bGpsEingabe = true;

                    string LATITUDE_LAST = Globals.theApp.ReadKonfig("LATITUDE_LAST");
                    string LONGITUDE_LAST = Globals.theApp.ReadKonfig("LONGITUDE_LAST");
                    // The stored previous position is offered only when both stored values are
                    // non-empty and both coordinate fields are still empty. iFragePosition 1
                    // presets without asking, 0 asks, and any other value skips the preset.
                    if (LATITUDE_LAST != "" && LONGITUDE_LAST != "" && Field("LATITUDE").IsEmpty && Field("LONGITUDE").IsEmpty)
                    {

                        bool bFrage = false;
                        if (Globals.theApp.iFragePosition == 1) bFrage = true;
                        if (Globals.theApp.iFragePosition == 0) if (Globals.theApp.ShowMessageYesNo2(Globals.theApp.GetKonfigString("Polterdaten", "Zuletzt verwendete Position vorbelegen?")) == DialogResult.Yes) bFrage = true;
                        if (bFrage)
                        {

                            // Both coordinates are set before CalcDG and CalcCH run, so each
                            // calculation sees the pair complete.
                            tbLATITUDE.SetValue(LATITUDE_LAST);
                            tbLONGITUDE.SetValue(LONGITUDE_LAST);
                            CalcDG("LONGITUDE"); CalcDG("LATITUDE");
                            CalcCH("LONGITUDE"); CalcCH("LATITUDE");

                            // strLat and strLong carry the position to FormGps through globals.
                            Globals.theApp.strLat = Field("LATITUDE").GetFormatedValue();
                            Globals.theApp.strLong = Field("LONGITUDE").GetFormatedValue();
                            if (Globals.theApp.bGeoViewer)
                            {
                                // field_before_gps is saved so that timerGps can return focus
                                // after ModalAction.
                                field_before_gps = this.ActField;
                                Globals.theApp.formGps = new FormGps();
                                FormGps.Karte();
                                return;
                            }
                            else
                            {
                                ShowFocused();
                                return;
                            }
                        }
                    }
                    // In GPS modes 1 and 2 with no GPS detected, the message is shown once;
                    // setting bGpsEingabe stops it from repeating on the next entry.
                    if (!Globals.theApp.bGpsDetected && (Globals.theApp.iGPS == 1 || Globals.theApp.iGPS == 2))
                    {
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Standort-Zugriff nicht möglich, da dieser in Android-OS deaktiviert ist!"));
                        bGpsEingabe = true;
                        return;
                    }
                    // The dialog or map is used when GPS is detected in a mode other than 3, or
                    // whenever bGeoViewer is set. bEmpfang stays true unless the user picks the
                    // map.
                    if ((Globals.theApp.bGpsDetected && Globals.theApp.iGPS != 3) || Globals.theApp.bGeoViewer)
                    {
                        bool bEmpfang = true;

                        field_before_gps = this.ActField;
                        // With either coordinate empty, both globals are cleared so FormGps gets
                        // no prior position; with both filled the current values are passed on.
                        if (Field("LATITUDE").IsEmpty || Field("LONGITUDE").IsEmpty)
                        {
                            Globals.theApp.strLat = null;
                            Globals.theApp.strLong = null;
                        }
                        else
                        {
                            Globals.theApp.strLat = Field("LATITUDE").GetFormatedValue();
                            Globals.theApp.strLong = Field("LONGITUDE").GetFormatedValue();
                            // The choice between map and new reception is offered only when both
                            // GPS reception and the viewer are available; "Yes" means the map.
                            if (Globals.theApp.bGpsDetected && Globals.theApp.iGPS != 3 && Globals.theApp.bGeoViewer) if (Globals.theApp.ShowMessageYesNo("Position auf Karte anzeigen oder neuer Empfang?", "Karte", "Empfang") == DialogResult.Yes) bEmpfang = false;
                        }
                        Globals.theApp.formGps = new FormGps();
                        // The dialog opens only if SetApp returns true. Without a reception
                        // request, or when GPS is not usable, the map is shown instead.
                        if (Globals.theApp.bGpsDetected && Globals.theApp.iGPS != 3 && bEmpfang) { if (Globals.theApp.formGps.SetApp(this.theApp)) Globals.theApp.formGps.ShowDialog(); }
                        else FormGps.Karte();
                    }

                    // Outside the bBayWIS branch, coordinate fields never reach the choice-list
                    // code below.
                    return;
                }
            }
 
            // "POLTER7" becomes "7" and so 7. Any positive result is treated as a numbered POLTER
            // field.
            int feldNr = Globals.theApp.ConvertToInt(lastfield.Replace("POLTER", "")); 
            if (feldNr > 0) //Polter 1 bis 20
            {
                // FillAuswahl fills the shared arrays first; PresetField then reads them for the
                // box found below.
                FillAuswahl(lastfield);

                string tb_name = "tb" + lastfield;
                // Only the form's direct Controls are searched, and the first box named "tb" +
                // lastfield becomes presetField. With no match, presetField is left unchanged and
                // PresetField is not called.
                foreach (Control control in Controls)
                {
                    if (control is TextBoxDb)
                    {
                        TextBoxDb tb = (TextBoxDb)control;
                        if (tb.Name == tb_name)
                        {
                            presetField = tb;
                            PresetField();
                            break;
                        }
                    }
                }
            }
            else if (lastfield == "HA" || lastfield == "HS" || lastfield == "GKL" || lastfield == "ENTR")
			{
                FillAuswahl(lastfield);
			}
		}

        /// <summary>
        /// Works on the box in presetField and on the arrays that FillAuswahl left in Globals.
        /// </summary>
        private void PresetField()
        {
            // A non-empty list switches the field to the selection keyboard; a null or empty list
            // falls back to the alpha keyboard.
            if (Globals.tcAUSWAHL != null && Globals.tcAUSWAHL.Length > 0)
            {
                Globals.theApp.keyboards.keyb_auswahl.EditBox = presetField.Name;
                presetField.Keyboard = Globals.theApp.keyboards.keyb_auswahl;
                Globals.theApp.keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
                Globals.theApp.keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
                // tot_pages is the ceiling of length over page length: 25 entries with page_length
                // 10 gives 24 / 10 + 1 = 3. The guard above rules out zero.
                Globals.theApp.keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Globals.theApp.keyboards.keyb_auswahl.page_length + 1;
                Globals.theApp.keyboards.keyb_auswahl.act_page = 1;

                SetKeyboard(presetField.Keyboard);

                Invalidate();

                btSucheAuswahl.BackColor = presetField.BackColor;
                // The search button uses the same in-box placement as the Foto and Stück buttons
                // in Konfig.
                btSucheAuswahl.Bounds = new Rectangle(presetField.Right - presetField.Height - 2, presetField.Top + 3, presetField.Height, presetField.Height - 5);

                btSucheAuswahl.Visible = true;
            }
            else
            {
                presetField.Keyboard = Globals.theApp.keyboards.keyb_alpha;
                SetKeyboard(presetField.Keyboard);
                // The question is asked only for a preset field that is still empty while the
                // dataset is at Eof or Hilf is above 0. The timer puts it off to a later tick
                // instead of asking during field entry.
                if (presetField.FieldPreset && presetField.DbField.IsEmpty && (Dataset.Eof || Hilf > 0))
                {
                    timerPresetFrage.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Called when the GPS or map dialog ends: type 1 takes its position, type 2 blocks a new
        /// GPS entry, and both refocus through timerGps.
        /// </summary>
        public override void ModalAction(int type)
        {
            // formGeoViewer and formGps are both dereferenced without a null check, so this must
            // run only after one of the GPS paths above has created formGps.
            Globals.theApp.formGeoViewer.Enabled = true;
            if (type == 1)
            {
                tbLATITUDE.SetValue(Globals.theApp.strLat);
                tbLONGITUDE.SetValue(Globals.theApp.strLong);
                CalcDG("LONGITUDE"); CalcDG("LATITUDE");
                CalcCH("LONGITUDE"); CalcCH("LATITUDE");

                // Focus should go on to the field that follows the coordinates. LATITUDE's
                // follower is used unless it is a coordinate field, then LONGITUDE's; if both
                // point back into the pair, field_before_gps stays as saved.
                if (tbLATITUDE.GetAfterInputField() != tbLATITUDE && tbLATITUDE.GetAfterInputField() != tbLONGITUDE) field_before_gps = tbLATITUDE.GetAfterInputField();
                else if (tbLONGITUDE.GetAfterInputField() != tbLATITUDE && tbLONGITUDE.GetAfterInputField() != tbLONGITUDE) field_before_gps = tbLONGITUDE.GetAfterInputField();
            }

            // The dialog is disposed and the global cleared for every type, so the next coordinate
            // entry creates a new FormGps.
            Globals.theApp.formGps.Dispose(); Globals.theApp.formGps = null;
            if (type == 2)
            {
                // Type 2 sets bGpsEingabe so that refocusing tbLATITUDE does not start the GPS
                // dialog again.
                bGpsEingabe = true;
                field_before_gps = tbLATITUDE;
            }
            // Focus is moved 300 ms later by timerGps instead of here.
            timerGps.Interval = 300;
            timerGps.Enabled = true;
        }

        /// <summary>
        /// One-shot: the timer turns itself off before moving focus.
        /// </summary>
        private void timerGps_Tick(object sender, System.EventArgs e)
        {
            timerGps.Enabled = false;
            this.field_before_gps.Focus();
        }

        /// <summary>
        /// filter, when given, keeps only configured entries whose Wert or Auswahl contains it,
        /// ignoring case. It applies only to the configuration branch.
        /// </summary>
        private void FillAuswahl(string lastfield, string filter = null)
        {
            // Both arrays are cleared first, so a field without any configuration leaves them null
            // and PresetField uses the alpha keyboard.
            Globals.tcAUSWAHL = null;
            Globals.tcAUSWAHL_Lang = null;

            if (lastfield == "HA" || lastfield == "HS" || lastfield == "GKL" || lastfield == "ENTR")
            { 
                if (lastfield == "HA")
                {
                    presetField = tbHA;
                    Globals.tcAUSWAHL = new string[Globals.tcHA.Length];
                    Globals.tcAUSWAHL_Lang = new string[Globals.tcHA.Length];
                    for (int n = 0; n < Globals.tcHA.Length; n++)
                    {
                        Globals.tcAUSWAHL[n] = Globals.tcHA[n];
                        Globals.tcAUSWAHL_Lang[n] = Globals.tcHA[n];
                    }
                }
                if (lastfield == "HS")
                {
                    // Entries of type 2 are packed to the front and every other slot is set to "
                    // ", keeping the last slot out of reach. tcHS {A,B,C} with types {1,2,2} gives
                    // {B,C,"   "}; tcHS_KB is indexed with n, so it must be at least as long as
                    // tcHS.
                    int nTem = 0;
                    for (int n = 0; n < Globals.tcHS.Length; n++)
                    {
                        Globals.tcHS_KB[n] = "   ";
                        if (Globals.iHS_Type[n] == 2)
                        {
                            if (nTem < Globals.tcHS_KB.Length - 1) { Globals.tcHS_KB[nTem] = Globals.tcHS[n]; nTem++; }
                        }
                    }

                    presetField = tbHS;
                    Globals.tcAUSWAHL = new string[Globals.tcHS_KB.Length];
                    Globals.tcAUSWAHL_Lang = new string[Globals.tcHS_KB.Length];
                    for (int n = 0; n < Globals.tcHS_KB.Length; n++)
                    {
                        Globals.tcAUSWAHL[n] = Globals.tcHS_KB[n];
                        Globals.tcAUSWAHL_Lang[n] = Globals.tcHS_KB[n];
                    }
                }
                if (lastfield == "GKL")
                {
                    int nTem = 0;
                    // The last type-2 entry whose trimmed text equals the HS field decides the
                    // group. With no match nTem stays 0, so entry 0's group is used.
                    for(int n = 0; n < Globals.tcHS.Length; n++) if (Globals.tcHS[n].Trim() == Field("HS").GetNoSpacesValue() && Globals.iHS_Type[n] == 2) nTem = n;

                    byte gruppe = Globals.iHS_Gruppe[nTem];
                    nTem = 0;
                    // Group 2 takes classes flagged in iGKL_S and group 8 those flagged in
                    // iGKL_LAS. Any other group leaves only "   " slots, and unlike HS, all slots
                    // can be filled here.
                    for (int n = 0; n < Globals.tcGKL.Length; n++)
                    {
                        Globals.tcGKL_KB[n] = "   ";
                        if(gruppe == 2) if (Globals.iGKL_S[n] == 1) Globals.tcGKL_KB[nTem++] = Globals.tcGKL[n];
                        if(gruppe == 8) if(Globals.iGKL_LAS[n] == 1)  Globals.tcGKL_KB[nTem++] = Globals.tcGKL[n];
                    }

                    presetField = tbGKL;
                    Globals.tcAUSWAHL = new string[Globals.tcGKL_KB.Length];
                    Globals.tcAUSWAHL_Lang = new string[Globals.tcGKL_KB.Length];
                    for (int n = 0; n < Globals.tcGKL_KB.Length; n++)
                    {
                        Globals.tcAUSWAHL[n] = Globals.tcGKL_KB[n];
                        Globals.tcAUSWAHL_Lang[n] = Globals.tcGKL_KB[n];
                    }
                }
                if (lastfield == "ENTR")
                {
                    presetField = tbENTR;
                    Globals.tcAUSWAHL = new string[Globals.tcENTR.Length];
                    Globals.tcAUSWAHL_Lang = new string[Globals.tcENTR.Length];
                    for (int n = 0; n < Globals.tcENTR.Length; n++)
                    {
                        Globals.tcAUSWAHL[n] = Globals.tcENTR[n];
                        Globals.tcAUSWAHL_Lang[n] = Globals.tcENTR[n];
                    }
                }

                // Both selection keyboards get the same arrays, each with a page count from its
                // own page_length.
                Globals.theApp.keyboards.keyb_auswahl.EditBox = presetField.Name;
                Globals.theApp.keyboards.keyb_auswahl.text_array = Globals.tcAUSWAHL_Lang;
                Globals.theApp.keyboards.keyb_auswahl.value_text_array = Globals.tcAUSWAHL;
                Globals.theApp.keyboards.keyb_auswahl.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Globals.theApp.keyboards.keyb_auswahl.page_length + 1;
                Globals.theApp.keyboards.keyb_auswahl.act_page = 1;

                Globals.theApp.keyboards.keyb_auswahl20.EditBox = presetField.Name;
                Globals.theApp.keyboards.keyb_auswahl20.text_array = Globals.tcAUSWAHL_Lang;
                Globals.theApp.keyboards.keyb_auswahl20.value_text_array = Globals.tcAUSWAHL;
                Globals.theApp.keyboards.keyb_auswahl20.tot_pages = (Globals.tcAUSWAHL.Length - 1) / Globals.theApp.keyboards.keyb_auswahl20.page_length + 1;
                Globals.theApp.keyboards.keyb_auswahl20.act_page = 1;

                SetKeyboard(presetField.Keyboard);
                Invalidate();
            }
            else
            {
                // The entries are read from Daten/Kopfdaten/Polter/<lastfield>. If the Kopfdaten,
                // Polter or field node is missing, the arrays stay null.
                XmlNode xKonfig_Daten = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Kopfdaten");
                if (xKonfig_Daten != null)
                {
                    XmlNode xPolter = xKonfig_Daten.SelectSingleNode("Polter");
                    if (xPolter != null)
                    {
                        XmlNode xPolterFeld = xPolter.SelectSingleNode(lastfield);

                        if (xPolterFeld != null)
                        {
                            // The condition value comes from dsKopfdaten for LISTE fields and from
                            // dsLosdaten for LOS fields. In list mode a LOS field gives an empty
                            // value, which turns filtering off, and any other name is read from
                            // the current Dataset record.
                            string bedingung = "";
                            if (xPolterFeld.SelectSingleNode("Bedingungsfeld") != null)
                            {
                                string bedingungsfeld = xPolterFeld.SelectSingleNode("Bedingungsfeld").InnerText;
                                if (bedingungsfeld.StartsWith("LISTE")) bedingung = Globals.theApp.dsKopfdaten.Load(bedingungsfeld).GetNoSpacesValue();
                                else if (!Globals.bPolterListe && bedingungsfeld.StartsWith("LOS")) bedingung = Globals.theApp.dsLosdaten.Load(bedingungsfeld).GetNoSpacesValue();
                                else if (Globals.bPolterListe && bedingungsfeld.StartsWith("LOS")) bedingung = "";
                                else bedingung = Dataset.Field(bedingungsfeld).GetNoSpacesValue();
                                
                            }

                            bool bletzte = false;

                            XmlNodeList eintrag = xPolterFeld.SelectNodes("Eintrag");
                            // The arrays are sized for every entry. Entries dropped by filter
                            // leave trailing null slots, so Length counts configured entries, not
                            // matches.
                            Globals.tcAUSWAHL = new string[eintrag.Count];
                            Globals.tcAUSWAHL_Lang = new string[eintrag.Count];

                            int nAktAuswahl = 0;

                            for (int n = 0; n < eintrag.Count; n++)
                            {
                                string bedingungsfeld = "";
                                if(eintrag[n].SelectSingleNode("Bedingung") != null) bedingungsfeld = eintrag[n].SelectSingleNode("Bedingung").InnerText;

                                bool bOk = true;
                                // When the condition value itself contains '-', ranges are not
                                // expanded and "a-b" parts are compared as literal text.
                                bool bStrich = bedingung.Contains("-");  //wird bei HS und GKL verwendet!
                                // An entry without Bedingung, or an empty condition value, always
                                // passes.
                                if (bedingung != "" && bedingungsfeld != "")
                                {
                                    System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                                    // The entry's list is split at ';' after one is appended.
                                    // "3-5;8" gives 3, 4, 5 and 8, so a value of 4 passes and 6
                                    // fails.
                                    if (bedingungsfeld[bedingungsfeld.Length - 1] != ';') bedingungsfeld += ";";
                                    while (bedingungsfeld.IndexOf(';') > -1 && bedingungsfeld != "")
                                    {
                                        int pos = bedingungsfeld.IndexOf(';');
                                        string temp = bedingungsfeld.Substring(0, pos);
                                        bedingungsfeld = bedingungsfeld.Substring(pos + 1, bedingungsfeld.Length - pos - 1);

                                        int pos2 = temp.IndexOf('-');
                                        if (pos2 > -1 && !bStrich) //nur bei HS und GKL
                                        {
                                            int s1 = Globals.theApp.ConvertToInt(temp.Substring(0, pos2));
                                            int s2 = Globals.theApp.ConvertToInt(temp.Substring(pos2 + 1, temp.Length - pos2 - 1));
                                            for (int n1 = s1; n1 <= s2; n1++) values.Add(n1.ToString());
                                        }
                                        else values.Add(temp);
                                    }
                                    if (!values.Contains(bedingung)) bOk = false;
                                }

                                // An entry that fails the condition still takes a slot, showing "<
                                // bedingung >" instead of being left out; only entries that miss
                                // the filter are dropped.
                                if (filter == null || eintrag[n].SelectSingleNode("Wert").InnerText.ToLower().Contains(filter.ToLower()) || eintrag[n].SelectSingleNode("Auswahl").InnerText.ToLower().Contains(filter.ToLower()))
                                {
                                    if (bOk)
                                    {
                                        Globals.tcAUSWAHL[nAktAuswahl] = eintrag[n].SelectSingleNode("Wert").InnerText;
                                        Globals.tcAUSWAHL_Lang[nAktAuswahl] = eintrag[n].SelectSingleNode("Auswahl").InnerText;
                                        // The "< zuletzt verwendet >" entry keeps its text as its
                                        // label and triggers the extra pass below.
                                        if (Globals.tcAUSWAHL[nAktAuswahl] == "< zuletzt verwendet >") { bletzte = true; Globals.tcAUSWAHL_Lang[nAktAuswahl] = "< zuletzt verwendet >"; }
                                    }
                                    else
                                    {
                                        Globals.tcAUSWAHL[nAktAuswahl] = "< bedingung >";
                                        Globals.tcAUSWAHL_Lang[nAktAuswahl] = "< bedingung >";
                                    }
                                    nAktAuswahl++;
                                }
                            }
                            Globals.theApp.AuswahlBedingung();

                            if (bletzte) //spezielle Auswahl für zuletzt verwendet lls. bedingung
                            {
                                // The filter is dropped and records are read from the end back to
                                // Bof, with MovePrev before each read. Distinct non-empty values
                                // are collected newest first.
                                int index = Globals.theApp.dsPolterdaten.Index;
                                Globals.theApp.dsPolterdaten.Reset(null);
                                Globals.theApp.dsPolterdaten.MoveLast();
                                Globals.theApp.dsPolterdaten.MoveNext();
                                System.Collections.Generic.List<string> lList = new System.Collections.Generic.List<string>();
                                string wert;
                                while (!Globals.theApp.dsPolterdaten.Bof)
                                {
                                    Globals.theApp.dsPolterdaten.MovePrev();
                                    wert = Globals.theApp.dsPolterdaten.Load(lastfield).GetNoSpacesValue();
                                    if (!lList.Contains(wert) && wert != "") lList.Add(wert);
                                }
                                Globals.theApp.AuswahlZuletzt(lList);

                                // The same filter as before is put back: ID_FILE alone in list
                                // mode, otherwise also LOS = strPolterListe. Index then returns
                                // the cursor to where it was.
                                if (Globals.bPolterListe) Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                                else Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.strPolterListe);
                                Globals.theApp.dsPolterdaten.Index = index;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only POLTER1 to POLTER8 are preset; the form's Controls are searched once for each
        /// number.
        /// </summary>
        public void PresetPolter()
        {
            for (int n = 1; n <= 8; n++)
            {
                string tb_name = "tbPOLTER" + n.ToString();
                foreach (Control control in Controls)
                {
                    
                    if (control is TextBoxDb)
                    {
                        TextBoxDb tb = (TextBoxDb)control;
                        if (tb.Name == tb_name)
                        {
                            TextBoxDb tb2 = (TextBoxDb)tb;
                            // Only preset fields that are still empty get the first entry of their
                            // freshly built list.
                            if (tb2.FieldPreset && tb2.DbField.IsEmpty)
                            {
                                FillAuswahl(tb2.DbField.Name);
                                if (Globals.tcAUSWAHL != null && Globals.tcAUSWAHL.Length > 0)
                                {
                                    tb2.SetValue(Globals.tcAUSWAHL[0]);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void btFOTO_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Photos go under fotopath in a folder named after the LISTE value;
                // CreateDirectory also succeeds when the folder already exists.
                Directory.CreateDirectory(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());

            }
            catch
            {
                // On failure the full path replaces 'xxx' in the message, and focus goes to
                // tbPOLTER without opening the photo form.
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Listenauswahl", "Fehler: Verzeichnis 'xxx' konnte nicht erstellt werden!").Replace("xxx", Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue()));
                tbPOLTER.Focus(); return;
            }

            Focus();
            // The photo form opens only once POLTER has a value; otherwise focus is sent there.
            if (!Field("POLTER").IsEmpty) Globals.theApp.SwitchToForm("FormFoto"); else tbPOLTER.Focus();
        }

        /// <summary>
        /// Since tbFOTO is disabled, a click within its bounds is handled here as a click on
        /// btFOTO.
        /// </summary>
        private void FormFoto_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.X >= tbFOTO.Left && e.X <= tbFOTO.Right && e.Y >= tbFOTO.Top && e.Y <= tbFOTO.Bottom) btFOTO_Click(null, null);
        }

        private void btSTUECK_Click(object sender, EventArgs e)
        {
            // The click is passed to formSelPolter, so that form must already exist.
            Globals.theApp.formSelPolter.btStammzahlerfassung_Click(sender, e);
        }

        /// <summary>
        /// After the base switch, the form's own keyboard is explicitly set to alpha as well.
        /// </summary>
        public override void SetAlphaKeyboard()
        {
            base.SetAlphaKeyboard();
            SetKeyboard(Globals.theApp.keyboards.keyb_alpha);
        }

        /// <summary>
        /// One-shot. Clearing FieldPreset means the question is asked once for this field, whatever
        /// the answer. A trailing colon is removed from the label, so "Name:" becomes "Name".
        /// </summary>
        private void timerPresetFrage_Tick(object sender, EventArgs e)
        {
            timerPresetFrage.Enabled = false;
            presetField.FieldPreset = false;
            string tem = presetField.Label.Text;
            if (tem.Length > 0) if (tem[tem.Length - 1] == ':') tem = tem.Remove(tem.Length - 1, 1);
            // $feld$ is replaced before GetKonfigString runs, so the lookup uses the text with the
            // label already inserted.
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Allgemein", "Zuletzt verwendete(n) $feld$ vorbelegen?".Replace("$feld$", tem))) == DialogResult.Yes)
            {
                int index = Globals.theApp.dsPolterdaten.Index;

                Globals.theApp.dsPolterdaten.Reset(null);
                Globals.theApp.dsPolterdaten.MoveLast();
                Globals.theApp.dsPolterdaten.MoveNext();
                string wert;
                // Reading backwards from the end, the first non-empty value found is set, which
                // makes it the newest one.
                while (!Globals.theApp.dsPolterdaten.Bof)
                {
                    Globals.theApp.dsPolterdaten.MovePrev();
                    wert = Globals.theApp.dsPolterdaten.Load(presetField.DbField.Name).GetNoSpacesValue();
                    if (wert != "")
                    {
                        presetField.SetValue(wert);
                        break;
                    }
                }
                // The filter and Index are restored as in FillAuswahl, so the cursor returns to
                // the record that was current.
                if (Globals.bPolterListe) Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File); 
                else Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.strPolterListe);
                Globals.theApp.dsPolterdaten.Index = index;
                // AfterInput is put off to timerPreset's tick instead of being called here.
                timerPreset.Enabled = true;
            }
        }

        /// <summary>
        /// One-shot: it turns itself off, then finishes input on the field that was just preset.
        /// </summary>
        private void timerPreset_Tick(object sender, EventArgs e)
        {
            timerPreset.Enabled = false;
            presetField.AfterInput();
        }


    }
}
