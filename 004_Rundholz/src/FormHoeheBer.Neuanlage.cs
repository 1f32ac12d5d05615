/*
 * Builds follow-up records from the values typed into this form: preset rows in dsVorbeldaten, new
 * Los and Polter rows when a typed number has no row yet, and one preset flagged as the model. All
 * of it works through the shared Globals.theApp datasets used as cursors: a search loop runs
 * MoveFirst, MoveNext until Eof, a row is Read before its fields are changed, and SaveDs stores
 * it. Eof after a search is the sign that nothing matched and a new record must be built. NewLos
 * finishes by calling NewPolter unless it opens the Los form, and the form switches run later from
 * one-shot timers. GetField maps configuration names to this form's textbox and label pairs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Sense;

namespace Rundholz
{
    public partial class FormHoeheBer : FormDb
    {
        void btWoWahl_Click(object sender, EventArgs e)
        {
            // The mode value 3 is stored on the shared app object before the switch, so it is
            // already set when FormSelWaldort becomes active.
            Globals.theApp.WOWahl = 3;
            Globals.theApp.SwitchToForm("FormSelWaldort");
        }

        /// <summary>
        /// Appends a new ordinary preset built from the current form values and reloads the preset
        /// list. It does the same as btModell_Click except that it leaves the other rows' MODELL
        /// flags untouched.
        /// </summary>
        private void btKopieren_Click(object sender, EventArgs e)
        { 
            // Vorbeldaten Anlegen
            Globals.theApp.dsVorbeldaten.MoveLast();
            // Moving past the last row leaves the cursor in the same Eof state that NewPolter and
            // NewLos use before building a new record. ClearFields then empties the buffer so no
            // values from the previous row remain.
            Globals.theApp.dsVorbeldaten.MoveNext(); 
            Globals.theApp.dsVorbeldaten.ClearFields(); 

            // Must come after ClearFields: CreateVorbel only writes fields that are active and
            // non-empty, and it relies on the others already being blank.
            CreateVorbel();

            // MODELL 0 marks an ordinary preset; btModell_Click writes 1 for the model preset.
            Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
            Globals.theApp.dsVorbeldaten.SaveDs();

            // Reloads the preset list with the same argument 3 that the model handlers use, then
            // repaints the form.
            Globals.theApp.FillVorbel(3);
            Invalidate();
        }          
        
        /// <summary>
        /// Asks whether the defined preset should be applied automatically from HA, HS, Gkl, Stkl
        /// and length. It stores the answer as AUTO_VB in the header row and mirrors it into the
        /// Auto-VB option of the configuration XML.
        /// </summary>
        private void btAuto_Click(object sender, EventArgs e)
        { 
            // Read loads the header row into the buffer first, so the edits below are saved on top
            // of its current values.
            Globals.theApp.dsKopfdaten.Read();
            // The current AUTO_VB value chooses which of the two yes/no helpers shows the same
            // configured text.
            DialogResult R;
            if (Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal == 1)               
                R = Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Soll anhand HA, HS, Gkl, Stkl und Länge die definierte Vorbelegung automatisch übernommen werden?"));
            else
                R = Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Soll anhand HA, HS, Gkl, Stkl und Länge die definierte Vorbelegung automatisch übernommen werden?"));
            // Any answer other than Yes, such as No or a closed dialog, switches the option off.
            if (R == DialogResult.Yes)
                Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 1;
            else
                Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
            // The change stamp uses UTC in the fixed-width pattern yyyyMMdd_HHmmss, so its text
            // sorts in time order.
            Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
            // AUTO_VB is saved before the XML is updated because the next steps read the value
            // back through Load.
            Globals.theApp.dsKopfdaten.SaveDs();

            // Keeps the previous Auto-VB text so that the XML file is written only when the value
            // changes.
            String des = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText;

            // Load reads the saved AUTO_VB back and turns it into the text "1" or "0".
            if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1)
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "1";
            else
                Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "0";
            // For example, an old text "1" and a new answer Yes leave the text at "1", so SaveXml
            // is skipped.
            if (des != Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText)
                Globals.SaveXml();

            // Returns focus to this form after the message box.
            this.Focus();
            this.ShowFocused(true);
        }

        /// <summary>
        /// Fills the current dsVorbeldaten buffer from this form but does not save it; each caller
        /// sets MODELL and calls SaveDs afterwards. Each field is copied only when its textbox on
        /// the preset form has a Page other than 32768u and the source value here is non-empty, for
        /// numbers non-zero.
        /// </summary>
        private void CreateVorbel()
        {
            // Vorbeldaten Anlegen
            Globals.theApp.formVorbel.idType = 2;
            // idType must be set before Konfig, and Konfig must run before the Page tests below,
            // because those tests read the preset form's textboxes as Konfig leaves them.
            Globals.theApp.formVorbel.Konfig();
            // ID_TYPE repeats the type 2 given to the preset form, and ID_FILE ties the preset to
            // the current file.
            Globals.theApp.dsVorbeldaten.Field("ID_TYPE").lVal = 2;
            // Every field below is skipped when the source is empty, so a blank value here leaves
            // the cleared buffer blank rather than writing an empty string.
            Globals.theApp.dsVorbeldaten.Field("ID_FILE").lVal = Globals.theApp.id_File;

            if (Globals.theApp.formVorbel.tbHA.Page != 32768u)
                if (!Field("HA").IsEmpty) Globals.theApp.dsVorbeldaten.Field("HA").strVal = Field("HA").strVal;
            // The test checks HS, but the value copied into the preset's HS field is this form's
            // HS_HAUPT.
            if (Globals.theApp.formVorbel.tbHS.Page != 32768u)
                if (!Field("HS").IsEmpty) Globals.theApp.dsVorbeldaten.Field("HS").strVal = Field("HS_HAUPT").strVal;
            if (Globals.theApp.formVorbel.tbGKL.Page != 32768u)
                if (!Field("GKL").IsEmpty) Globals.theApp.dsVorbeldaten.Field("GKL").strVal = Field("GKL").strVal;
            // Numeric fields use ConvertToInt and are copied only when non-zero, so a LOS of 0 or
            // no value leaves the preset's LOS unset.
            if (Globals.theApp.formVorbel.tbLOS.Page != 32768u)
                if (Globals.theApp.ConvertToInt(Field("LOS").lVal) != 0) Globals.theApp.dsVorbeldaten.Field("LOS").lVal = Field("LOS").lVal;
            if (Globals.theApp.formVorbel.tbENTR.Page != 32768u)
                if (!Field("ENTR").IsEmpty) Globals.theApp.dsVorbeldaten.Field("ENTR").strVal = Field("ENTR").strVal;
            if (Globals.theApp.formVorbel.tbKal.Page != 32768u)
                if (!Field("Kal").IsEmpty) Globals.theApp.dsVorbeldaten.Field("Kal").strVal = Field("Kal").strVal;
            if (Globals.theApp.formVorbel.tbNutz.Page != 32768u)
                if (!Field("Nutz").IsEmpty) Globals.theApp.dsVorbeldaten.Field("Nutz").strVal = Field("Nutz").strVal;
            // AHL and UFakt follow the same rule as LOS: only non-zero numbers are copied.
            if (Globals.theApp.formVorbel.tbAHL.Page != 32768u)
                if (Globals.theApp.ConvertToInt(Field("AHL").lVal) != 0) Globals.theApp.dsVorbeldaten.Field("AHL").lVal = Field("AHL").lVal;
            if (Globals.theApp.formVorbel.tbUFakt.Page != 32768u)
                if (Globals.theApp.ConvertToInt(Field("UFakt").lVal) != 0) Globals.theApp.dsVorbeldaten.Field("UFakt").lVal = Field("UFakt").lVal;

            if (Globals.theApp.formVorbel.tbBemerk.Page != 32768u)
                if (!Field("Bemerk").IsEmpty) Globals.theApp.dsVorbeldaten.Field("Bemerk").strVal = Field("Bemerk").strVal;
            // Waldort is tested with IsEmpty but copied as the number WO_ID.
            if (Globals.theApp.formVorbel.tbWaldort.Page != 32768u)
                if (!Field("WO_ID").IsEmpty) Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal = Field("WO_ID").lVal;

            // Every preset gets a new UUID, so two copies of the same form values are still
            // separate rows.
            Globals.theApp.dsVorbeldaten.Field("UUID").strVal = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Makes a new preset from the current form values and marks it as the model. MODELL is
        /// reset on every existing row first, so after the save exactly one row carries MODELL 1,
        /// and its position is kept in m_iVorbModell.
        /// </summary>
        private void btModell_Click(object sender, EventArgs e)
        { 
            Globals.theApp.dsVorbeldaten.MoveFirst(); 
            while (!Globals.theApp.dsVorbeldaten.Eof)
            {
                // Each row is Read before its flag is changed, so SaveDs stores that row's full
                // current values.
                Globals.theApp.dsVorbeldaten.Read();
                if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1)
                {
                    Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
                    Globals.theApp.dsVorbeldaten.SaveDs();
                }
                Globals.theApp.dsVorbeldaten.MoveNext();
            }
            // Same append sequence as btKopieren_Click: move past the last row, clear the buffer,
            // then fill it.
            Globals.theApp.dsVorbeldaten.MoveLast();
            Globals.theApp.dsVorbeldaten.MoveNext(); 
            Globals.theApp.dsVorbeldaten.ClearFields(); 

            CreateVorbel();

            Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 1;
            Globals.theApp.dsVorbeldaten.SaveDs();

            // The scan stores the model row's 1-based position as Index + 1. For example, a model
            // at Index 2 gives m_iVorbModell 3, and if several rows matched, the last one would
            // win.
            m_bVorbModell = true;
            if (m_bVorbModell)
            {
                Globals.theApp.dsVorbeldaten.MoveFirst();
                while (!Globals.theApp.dsVorbeldaten.Eof)
                {
                    if (Globals.theApp.dsVorbeldaten.Load("MODELL").lVal == 1)
                        m_iVorbModell = Globals.theApp.dsVorbeldaten.Index + 1;
                    Globals.theApp.dsVorbeldaten.MoveNext();
                }
            }
            // Reloads the preset list and repaints before the position is read again.
            Globals.theApp.FillVorbel(3);
            this.Refresh();

            // The scan runs again after FillVorbel(3) and Refresh, so m_iVorbModell follows the
            // order of dsVorbeldaten after the reload.
            m_bVorbModell = true;
            if (m_bVorbModell)
            {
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
        /// Clears the model mark by setting MODELL to 0 on every row. No preset row is deleted, and
        /// m_iVorbModell keeps its last value while m_bVorbModell is set to false.
        /// </summary>
        private void btModellDel_Click(object sender, EventArgs e)
        { 
            Globals.theApp.dsVorbeldaten.MoveFirst(); 
            while (!Globals.theApp.dsVorbeldaten.Eof)
            {
                // Read comes before the change for the same reason as in btModell_Click.
                Globals.theApp.dsVorbeldaten.Read();
                if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1)
                {
                    Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
                    Globals.theApp.dsVorbeldaten.SaveDs();
                }
                Globals.theApp.dsVorbeldaten.MoveNext();
            }
            // The list is reloaded so that the model mark disappears from the display.
            Globals.theApp.FillVorbel(3);
            this.Refresh();

            m_bVorbModell = false;
        }

        /// <summary>
        /// Looks up the polter number in dsPolterdaten and builds a new polter row when none
        /// matches. It returns true only when the user goes on to edit the new polter, which
        /// happens through timerPolter with Hilf set to 2. Every other path arms timerSave and
        /// returns false.
        /// </summary>
        bool NewPolter(long? lPolter)
        {
            // Hilf starts at 0 on each call and is raised to 2 only on the edit path.
            Hilf = 0;
            // A null or zero polter number skips the lookup and creation and goes straight to
            // timerSave.
            if (lPolter.HasValue && lPolter != 0)
            {
                // Outside list mode, the polter dataset is re-filtered to the current file and
                // Los. For example, id_File 7 and lLos 12 give "ID_FILE = 7 AND LOS = 12". With no
                // lLos the previous filter stays in place.
                if (!Globals.bPolterListe)
                {
                    if (Globals.theApp.lLos.HasValue)
                    {
                        Globals.strPolterListe = Globals.theApp.lLos.Value.ToString();
                        Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND LOS = " + Globals.strPolterListe);
                    }
                }
                // A linear search: a match breaks with the cursor on that row, and no match leaves
                // Eof true, which triggers the creation branch below.
                Globals.theApp.dsPolterdaten.MoveFirst();
                long? iPolterId = 0;
                while (!Globals.theApp.dsPolterdaten.Eof)
                {
                    iPolterId = Globals.theApp.dsPolterdaten.Identity;

                    if (lPolter == Globals.theApp.dsPolterdaten.Load("POLTER").lVal)
                        break;

                    Globals.theApp.dsPolterdaten.MoveNext();
                }
                // In STORA mode an existing polter takes the form's GPS values, but only when both
                // GPS boxes have a Page other than 32768u and are enabled.
                if (Globals.theApp.STORA)
                {
                    if (!Globals.theApp.dsPolterdaten.Eof)
                    {
                        if (tbLATITUDE.Page != 32768u && tbLONGITUDE.Page != 32768u && tbLATITUDE.Enabled && tbLONGITUDE.Enabled)
                        {
                            // Read before writing keeps the row's other values when SaveDs stores
                            // the new coordinates.
                            Globals.theApp.dsPolterdaten.Read();
                            Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = Field("LATITUDE").strVal;
                            Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = Field("LONGITUDE").strVal;
                            Globals.theApp.dsPolterdaten.SaveDs();
                        }
                    }
                }
                // No row matched. LAST is first reset to 0 on every row so that the new row is the
                // only one saved with LAST 1.
                if (Globals.theApp.dsPolterdaten.Eof)
                {
                    Globals.theApp.dsPolterdaten.MoveFirst();
                    while (!Globals.theApp.dsPolterdaten.Eof)
                    {
                        Globals.theApp.dsPolterdaten.Read();
                        Globals.theApp.dsPolterdaten.Field("LAST").lVal = 0;
                        Globals.theApp.dsPolterdaten.SaveDs();
                        Globals.theApp.dsPolterdaten.MoveNext();
                    }
                    // After the reset loop the cursor is at Eof again, so the fields below go into
                    // the buffer for the new row.
                    Globals.theApp.dsPolterdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                    // LOS is written only outside list mode, matching the LOS filter used above.
                    if (!Globals.bPolterListe) Globals.theApp.dsPolterdaten.Field("LOS").lVal = Globals.theApp.lLos;
                    Globals.theApp.dsPolterdaten.Field("POLTER").lVal = lPolter;
                    // GRUPPE comes from entry 3 of Globals.tcGRUPPE, and POLTER1 to POLTER8 come
                    // from this form's strPolter1 to strPolter8.
                    Globals.theApp.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[3];
                    Globals.theApp.dsPolterdaten.Field("POLTER1").strVal = strPolter1;
                    Globals.theApp.dsPolterdaten.Field("POLTER2").strVal = strPolter2;
                    Globals.theApp.dsPolterdaten.Field("POLTER3").strVal = strPolter3;
                    Globals.theApp.dsPolterdaten.Field("POLTER4").strVal = strPolter4;
                    Globals.theApp.dsPolterdaten.Field("POLTER5").strVal = strPolter5;
                    Globals.theApp.dsPolterdaten.Field("POLTER6").strVal = strPolter6;
                    Globals.theApp.dsPolterdaten.Field("POLTER7").strVal = strPolter7;
                    Globals.theApp.dsPolterdaten.Field("POLTER8").strVal = strPolter8;
                    // GPS is taken under the same Page and Enabled test as above; otherwise both
                    // coordinates are set to null.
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
                    // Counts and volumes start at 0 and the wood classification starts empty.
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

                    //Datum setzen
                    DateTime dt = DateTime.Now;
                    // DATUM is local time as day.month.year with two, two and four digits; for
                    // example, day 5 and month 3 give 05.03. followed by the four-digit year.
                    Globals.theApp.dsPolterdaten.Field("DATUM").strVal = String.Format("{0,2:00}.{1,2:00}.{2,4:0000}", dt.Day, dt.Month, dt.Year);
                    Globals.theApp.dsPolterdaten.Field("UUID").strVal = Guid.NewGuid().ToString();
                    Globals.theApp.dsPolterdaten.Field("DU_STAT").lVal = 0; // DU-Aufnahme begonnen

                    // Konfig and PresetPolter run on the polter form before SaveDs, so any values
                    // they put into the buffer are part of the saved row.
                    Globals.theApp.formPolter.Konfig();
                    Globals.theApp.formPolter.PresetPolter();

                    Globals.theApp.dsPolterdaten.SaveDs();

                    // When bPolterChange is set, photos in the list's photo folder whose names
                    // contain #strPolterGuid# are renamed to the new row's polter number and UUID.
                    if (bPolterChange)
                    {
                        System.IO.DirectoryInfo dirFoto = new System.IO.DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
                        if (dirFoto.Exists)
                        {
                            foreach (System.IO.FileInfo newfile in dirFoto.GetFiles("*#" + strPolterGuid + "#*.jpg"))
                            {
                                // The two characters before ".jpg" hold the photo number. For
                                // example, a name ending in "#03.jpg" gives "03", which
                                // ConvertToInt turns into 3, and it is written back as 03.
                                int ii = Globals.theApp.ConvertToInt((newfile.FullName.Substring(newfile.FullName.Length - 6, 2)));
                                // In list mode the new name is LISTE#POLTER#UUID#nn.jpg; otherwise
                                // it is LISTE#L<LOS>#P<POLTER>#UUID#nn.jpg. LISTE, LOS and POLTER
                                // are taken without spaces.
                                if (Globals.bPolterListe)
                                    newfile.MoveTo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + Globals.strSlash
                                        + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#" + Globals.theApp.dsPolterdaten.Field("POLTER").GetNoSpacesValue() + "#"
                                        + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#" + String.Format("{0,2:00}", ii) + ".jpg");
                                else
                                    newfile.MoveTo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + Globals.strSlash
                                        + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + "#L" + Globals.theApp.dsPolterdaten.Field("LOS").GetNoSpacesValue() + "#P" + Globals.theApp.dsPolterdaten.Field("POLTER").GetNoSpacesValue()
                                        + "#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#" + String.Format("{0,2:00}", ii) + ".jpg");
                            }
                        }
                    }

                    // After the list is reloaded, MoveLast puts the cursor on the last row, and
                    // the code below treats that row as the new polter.
                    Globals.theApp.FillPolter();
                    Globals.theApp.dsPolterdaten.MoveLast();
                    // iFragePolter 1 opens the editor without asking, 0 asks first, and any other
                    // value never opens it.
                    if (Globals.theApp.iFragePolter == 1 || (Globals.theApp.iFragePolter == 0 && Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Neuer Polter wird angelegt! Polterangaben sofort bearbeiten?")) == DialogResult.Yes))
                    {
                        // GPS is cleared on this row and saved before its Identity is taken as
                        // id_Polter.
                        Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = null;
                        Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = null;
                        Globals.theApp.dsPolterdaten.SaveDs();
                        Globals.theApp.id_Polter = Globals.theApp.dsPolterdaten.Identity;
                        // The selected polter is stored in the header's SEL_POL in list mode, and
                        // otherwise in SEL_POL of the Los row whose LOS equals this form's LOS.
                        if (Globals.bPolterListe)
                        {
                            Globals.theApp.dsKopfdaten.Read();
                            Globals.theApp.dsKopfdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
                            Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
                            Globals.theApp.dsKopfdaten.SaveDs();
                        }
                        else
                        {
                            Globals.theApp.dsLosdaten.MoveFirst();
                            while (!Globals.theApp.dsLosdaten.Eof)
                            {
                                // Only the first matching Los row is read, updated and saved; if
                                // none matches, nothing is stored.
                                if (Globals.theApp.dsLosdaten.Load("LOS").lVal == this.Field("LOS").lVal)
                                {
                                    Globals.theApp.dsLosdaten.Read();
                                    Globals.theApp.dsLosdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
                                    Globals.theApp.dsLosdaten.SaveDs();
                                    break;
                                }
                                Globals.theApp.dsLosdaten.MoveNext();
                            }
                        }
                        // The switch to FormPolter is deferred to timerPolter instead of being
                        // done here.
                        timerPolter.Enabled = true;
                        Hilf = 2;
                        return true;
                    }
                    else
                        ShowFocused(true);
                }
            }
            // Reached on every path that does not open the polter editor.
            timerSave.Enabled = true;
            return false;
        }

        /// <summary>
        /// Ensures a Los row exists for iLos, builds it when missing, and then falls through to
        /// NewPolter. A null or non-positive iLos fails the test and goes directly to NewPolter.
        /// </summary>
        void NewLos(long? iLos)
        {
            if (iLos > 0)
            {
                Globals.theApp.dsLosdaten.MoveFirst();
                long? iLosId = 0;
                // Same search pattern as NewPolter: a match breaks on the row, and Eof means the
                // Los does not exist yet.
                while (!Globals.theApp.dsLosdaten.Eof)
                {
                    iLosId = Globals.theApp.dsLosdaten.Identity;

                    if (iLos == Globals.theApp.dsLosdaten.Load("LOS").lVal)
                        break;

                    Globals.theApp.dsLosdaten.MoveNext();
                }
                if (Globals.theApp.dsLosdaten.Eof)
                {
                    // The buffer is cleared first. The header form is then set to the Los page
                    // layout (id_Kopf 1, id_Los -1, node_kopfdaten_lose, page 1) so that PresetLos
                    // fills in the Los presets.
                    Globals.theApp.dsLosdaten.ClearFields();
                    Globals.theApp.id_Kopf = 1;
                    Globals.theApp.id_Los = -1;
                    Globals.theApp.formKopf.node_kopfdaten_header = Globals.theApp.node_kopfdaten_lose;
                    Globals.theApp.formKopf.id_Seite = 1;
                    Globals.theApp.formKopf.Konfig();
                    Globals.theApp.formKopf.PresetLos();

                    // These fields are written after PresetLos, so they replace any value the
                    // presets gave them.
                    Globals.theApp.dsLosdaten.Field("LOS").lVal = iLos;
                    Globals.theApp.dsLosdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                    Globals.theApp.dsLosdaten.Field("DU_MARK").strVal = "";
                    Globals.theApp.dsLosdaten.Field("DU_ANZAHL").lVal = 0;
                    Globals.theApp.dsLosdaten.Field("DU_STAT").lVal = 0;
                    Globals.theApp.dsLosdaten.Field("UUID").strVal = Guid.NewGuid().ToString();

                    //Datum setzen
                    DateTime dt = DateTime.Now;
                    // Same day.month.year format as the polter DATUM.
                    Globals.theApp.dsLosdaten.Field("DATUM").strVal = String.Format("{0,2:00}.{1,2:00}.{2,4:0000}", dt.Day, dt.Month, dt.Year);


                    Globals.theApp.dsLosdaten.SaveDs();
                    // After FillLose, MoveLast puts the cursor on the last row, which is taken as
                    // the new Los.
                    Globals.theApp.FillLose();
                    Globals.theApp.dsLosdaten.MoveLast();
                    // iFrageLos works like iFragePolter: 1 opens without asking, 0 asks, and any
                    // other value never opens.
                    if (Globals.theApp.iFrageLos == 1 || (Globals.theApp.iFrageLos == 0 && Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Neues Los wird angelegt! Losangaben sofort bearbeiten?")) == DialogResult.Yes))
                    {
                        // The new Los Identity becomes id_Los and is stored as SEL_LOS in the
                        // header, together with a fresh change stamp.
                        Globals.theApp.id_Los = Globals.theApp.dsLosdaten.Identity;
                        Globals.theApp.dsKopfdaten.Read();
                        Globals.theApp.dsKopfdaten.Field("SEL_LOS").lVal = Globals.theApp.id_Los;
                        Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
                        Globals.theApp.dsKopfdaten.SaveDs();
                        Globals.theApp.id_Kopf = 1;
                        // The return skips NewPolter; in this case the Los form opens through
                        // timerLos instead.
                        timerLos.Enabled = true;
                        return;
                    }
                    else
                        ShowFocused(true);
                }
            }
            // Reached when iLos is null or not positive, when the Los already exists, or when the
            // user declined to edit the new Los.
            NewPolter(Globals.theApp.lPolter);
        }

        private void timerLos_Tick(object sender, EventArgs e)
        {
            // The timer is switched off first so that the form switch runs only once per start.
            timerLos.Enabled = false;
            Globals.theApp.SwitchToForm("FormKopf", 3);
        }

        private void timerPolter_Tick(object sender, EventArgs e)
        {
            // Same one-shot pattern as timerLos_Tick, here for FormPolter.
            timerPolter.Enabled = false;
            Globals.theApp.SwitchToForm("FormPolter", 3);
        }

        /// <summary>
        /// Returns through the ref parameters the textbox and label for a configuration name. An
        /// unknown name matches no case and leaves both references as they were passed in.
        /// </summary>
        public void GetField(ref MyLabel label, ref TextBoxDb field, String name)
        {
            switch (name)
            {
                case "Los":
                    // "Los" maps to the Los name fields in STORA mode and to the Los number fields
                    // otherwise.
                    if (Globals.theApp.STORA)
                    {
                        field = this.tbLOSNAME;
                        label = this.lbLOSNAME;
                    }
                    else
                    {
                        field = this.tbLOS;
                        label = this.lbLOS;
                    }    
                    break;
                // Every remaining case maps one name to its fixed textbox and label pair.
                case "Polter":
                    field = this.tbPOLTER;
                    label = this.lbPOLTER;
                    break;
                case "Holzart":
                    field = this.tbHA;
                    label = this.lbHA;
                    break;
                case "Holzart_Proz":
                    field = this.tbHA_Proz;
                    label = this.lbHA_Proz;
                    break;
                case "Holzart2":
                    field = this.tbHA2;
                    label = this.lbHA2;
                    break;
                case "Holzart2_Proz":
                    field = this.tbHA2_Proz;
                    label = this.lbHA2_Proz;
                    break;
                case "Holzart3":
                    field = this.tbHA3;
                    label = this.lbHA3;
                    break;
                case "Holzart3_Proz":
                    field = this.tbHA3_Proz;
                    label = this.lbHA3_Proz;
                    break;
                case "Holzsorte":
                    field = this.tbHS;
                    label = this.lbHS;
                    break;
                case "Güte":
                    field = this.tbGKL;
                    label = this.lbGKL;
                    break;
                case "Güte_Proz":
                    field = this.tbGKL_Proz;
                    label = this.lbGKL_Proz;
                    break;
                case "Güte2":
                    field = this.tbGKL2;
                    label = this.lbGKL2;
                    break;
                case "Güte2_Proz":
                    field = this.tbGKL2_Proz;
                    label = this.lbGKL2_Proz;
                    break;
                case "Güte3":
                    field = this.tbGKL3;
                    label = this.lbGKL3;
                    break;
                case "Güte3_Proz":
                    field = this.tbGKL3_Proz;
                    label = this.lbGKL3_Proz;
                    break;

                case "Entrindung":
                    field = this.tbENTR;
                    label = this.lbENTR;
                    break;
                case "Stück":
                    field = this.tbSTUECK;
                    label = this.lbSTUECK;
                    break;
                case "Kalamität":
                    field = this.tbKal;
                    label = this.lbKal;
                    break;
                case "Nutzungsart":
                    field = this.tbNutz;
                    label = this.lbNutz;
                    break;
                case "Waldort":
                    field = this.tbWaldort;
                    label = this.lbWaldort;
                    break;
                case "GPS-Breite":
                    field = this.tbLATITUDE;
                    label = this.lbLATITUDE;
                    break;
                case "GPS-Länge":
                    field = this.tbLONGITUDE;
                    label = this.lbLONGITUDE;
                    break;
                case "Bemerkung":
                    field = this.tbBemerk;
                    label = this.lbBemerk;
                    break;
                case "Frei1":
                    field = this.tbFrei1;
                    label = this.lbFrei1;
                    break;
                case "Frei2":
                    field = this.tbFrei2;
                    label = this.lbFrei2;
                    break;
                case "Frei3":
                    field = this.tbFrei3;
                    label = this.lbFrei3;
                    break;
                case "AHL":
                    field = this.tbAHL;
                    label = this.lbAHL;
                    break;
                case "Polterlänge_v":
                    field = this.tbLANG_v;
                    label = this.lbLANG_v;
                    break;
                case "Polterlänge_h":
                    field = this.tbLANG_h;
                    label = this.lbLANG_h;
                    break;
                case "Sektionslänge":
                    field = this.tbSEKT_LANG;
                    label = this.lbSEKT_LANG;
                    break;
                case "Volumen_C":
                    field = this.tbVOL_C;
                    label = this.lbVOL_C;
                    break;
                case "Polterlänge_Av":
                    field = this.tbLANG_Av;
                    label = this.lbLANG_Av;
                    break;
                case "Polterlänge_Ah":
                    field = this.tbLANG_Ah;
                    label = this.lbLANG_Ah;
                    break;
                case "Polterlänge_A":
                    field = this.tbLANG_A;
                    label = this.lbLANG_A;
                    break;
                case "Polterlänge_Bv":
                    field = this.tbLANG_Bv;
                    label = this.lbLANG_Bv;
                    break;
                case "Polterlänge_Bh":
                    field = this.tbLANG_Bh;
                    label = this.lbLANG_Bh;
                    break;
                case "Polterlänge_B":
                    field = this.tbLANG_B;
                    label = this.lbLANG_B;
                    break;
                case "Höhe_A":
                    field = this.tbHOHE_A;
                    label = this.lbHOHE_A;
                    break;
                case "Höhe_B":
                    field = this.tbHOHE_B;
                    label = this.lbHOHE_B;
                    break;
                case "Volumen_A":
                    field = this.tbVOL_A;
                    label = this.lbVOL_A;
                    break;
                case "Volumen_B":
                    field = this.tbVOL_B;
                    label = this.lbVOL_B;
                    break;
                case "Gesamtvolumen":
                    field = this.tbVOL;
                    label = this.lbVOL;
                    break;
                case "Reduktionsfaktor":
                    field = this.tbRFakt;
                    label = this.lbRFakt;
                    break;
                case "Raummeter":
                    field = this.tbRM;
                    label = this.lbRM;
                    break;
                case "Umrechnungsfaktor":
                    field = this.tbUFakt;
                    label = this.lbUFakt;
                    break;
                // "Festmeter" is the last name handled; any other name, such as "Frei4", leaves
                // label and field unchanged.
                case "Festmeter":
                    field = this.tbFM;
                    label = this.lbFM;
                    break;
            }
        }
    }
 
}
