/*
 * Handles the Enter action of the head-data form, which either applies a pending search selection,
 * starts a contact search for the focused search box, moves to the next input page, or saves the
 * record on the last page. After the final save it branches on Globals.theApp.id_Los: with 0 it
 * treats the record as a file header, otherwise as a lot. Either way it can push the new list or
 * lot number and the GPS coordinates into the dependent datasets, rename photo files to match, and
 * then switch forms. Old key values must be read before SaveDs, and dependent records must be
 * changed before photos are renamed.
 */
using System;
using System.Windows.Forms;
using System.IO;
using SkiaSharp;
using Sense;

namespace Rundholz
{
    public partial class FormKopf : FormDb
    {
        /// <summary>
        /// Runs one of three paths: search-mode completion, a contact search for a search box, or
        /// save-and-advance. The search and page-advance paths return to the user on the same form,
        /// while a successful final save ends by calling SwitchToForm.
        /// </summary>
        public override void btEnter_Click(object sender, EventArgs e)
        {
            // In search mode Enter only applies the preset field's value as a selection and leaves
            // search mode. Nothing is saved on this path.
            if (bSucheMode)
            {
                bSucheMode = false;
                btSucheAuswahl.Visible = true;
                // The preset text is trimmed at the end only, so leading spaces still take part in
                // the selection.
                FillAuswahl(presetField.DbField.Name, presetField.Text.TrimEnd());
                PresetField();
            }
            else
            {
                // Contact handling stays off while saving. Only the page-advance branch turns it
                // back on; the last-page branch leaves it false.
                bCanKontakt = false;
                // The last focused box is captured before Focus() moves focus away, because the
                // later search-box checks compare against it.
                TextBoxDb tl = LastFocused;
                // The coordinate boxes are disabled only for the Focus() call, and their previous
                // Enabled states are restored afterwards, so this call never changes whether they
                // are editable.
                bool b1 = tbLATITUDE.Enabled;
                bool b2 = tbLONGITUDE.Enabled;
                tbLATITUDE.Enabled = false;
                tbLONGITUDE.Enabled = false;
                // Focus moves to the form itself, so the text box that had focus loses it before
                // any field is read or saved.
                Focus();
                tbLATITUDE.Enabled = b1;
                tbLONGITUDE.Enabled = b2;
                // Enter in the first search box starts its search unless another field on this
                // head layout is already filled and linked to "Kontakte1".
                if (btSuche1.Visible && tl == tbSuche1)
                {
                    bool bWeiter1 = true;
                    // The scan covers every field on every page of the current head layout;
                    // id_Kopf is used as a 1-based index into the Kopf nodes. A match needs a name
                    // other than "Suche", a non-empty Kontakt node whose first nine characters
                    // equal "Kontakte1", and a non-empty value in that field.
                    for (int f = 0; f < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count; f++)
                        for (int i = 0; i < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld").Count; i++)
                            if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText != "Suche")
                                if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Kontakt") != null)
                                    if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Kontakt").InnerText != "")
                                        if (!Field(node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText).IsEmpty)
                                            if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Kontakt").InnerText.Substring(0, 9) == "Kontakte1")
                                            {
                                                // The break leaves only the field loop, but the flag
                                                // stays false, so the remaining pages cannot set it
                                                // back.
                                                bWeiter1 = false;
                                                break;
                                            }
                    // With no filled linked field, the search runs instead of a save and the
                    // method returns. Otherwise the code falls through to the page and save logic
                    // below.
                    if (bWeiter1)
                    {
                        btSuche1_Click(sender, e);
                        return;
                    }
                }
                // Same check as for the first search box, with the Kontakt prefix "Kontakte2" and
                // the second search button.
                if (btSuche2.Visible && tl == tbSuche2)
                {
                    bool bWeiter2 = true;
                    for (int f = 0; f < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count; f++)
                        for (int i = 0; i < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld").Count; i++)
                            if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText != "Suche")
                                if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Kontakt") != null)
                                    if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Kontakt").InnerText != "")
                                        if (!Field(node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText).IsEmpty)
                                            if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Kontakt").InnerText.Substring(0, 9) == "Kontakte2")
                                            {
                                                bWeiter2 = false;
                                                break;
                                            }
                    if (bWeiter2)
                    {
                        btSuche2_Click(sender, e);
                        return;
                    }
                }
                // Same check for the third search box, matching the Kontakt prefix "Kontakte3".
                if (btSuche3.Visible && tl == tbSuche3)
                {
                    bool bWeiter3 = true;
                    for (int f = 0; f < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count; f++)
                        for (int i = 0; i < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld").Count; i++)
                            if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText != "Suche")
                                if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Kontakt") != null)
                                    if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Kontakt").InnerText != "")
                                        if (!Field(node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText).IsEmpty)
                                            if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Kontakt").InnerText.Substring(0, 9) == "Kontakte3")
                                            {
                                                bWeiter3 = false;
                                                break;
                                            }
                    if (bWeiter3)
                    {
                        btSuche3_Click(sender, e);
                        return;
                    }
                }
                // Same check for the fourth search box, matching the Kontakt prefix "Kontakte4".
                if (btSuche4.Visible && tl == tbSuche4)
                {
                    bool bWeiter4 = true;
                    for (int f = 0; f < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count; f++)
                        for (int i = 0; i < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld").Count; i++)
                            if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText != "Suche")
                                if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Kontakt") != null)
                                    if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Kontakt").InnerText != "")
                                        if (!Field(node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText).IsEmpty)
                                            if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Kontakt").InnerText.Substring(0, 9) == "Kontakte4")
                                            {
                                                bWeiter4 = false;
                                                break;
                                            }
                    if (bWeiter4)
                    {
                        btSuche4_Click(sender, e);
                        return;
                    }
                }
                // Same check for the fifth search box, matching the Kontakt prefix "Kontakte5". If
                // none of the five checks returns, Enter continues as a normal save.
                if (btSuche5.Visible && tl == tbSuche5)
                {
                    bool bWeiter5 = true;
                    for (int f = 0; f < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count; f++)
                        for (int i = 0; i < node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld").Count; i++)
                            if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText != "Suche")
                                if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Kontakt") != null)
                                    if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Kontakt").InnerText != "")
                                        if (!Field(node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Feldname").InnerText).IsEmpty)
                                            if (node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite")[f].SelectNodes("Feld")[i].SelectSingleNode("Kontakt").InnerText.Substring(0, 9) == "Kontakte5")
                                            {
                                                bWeiter5 = false;
                                                break;
                                            }
                    if (bWeiter5)
                    {
                        btSuche5_Click(sender, e);
                        return;
                    }
                }
                // The number of Seite nodes in the current head layout decides whether Enter moves
                // to the next page or performs the final save.
                int iSeiten = node_kopfdaten_header.SelectNodes("Kopf")[Globals.theApp.id_Kopf - 1].SelectNodes("Seite").Count;
                // While id_Seite is below the page count, each Enter saves the current page and
                // moves on. Reaching the count switches to the final save branch below.
                if (id_Seite < iSeiten)
                {
                    // The page number advances only when SaveDs reports success, so a failed save
                    // keeps the user on the same page.
                    if (SaveDs())
                    {
                        id_Seite++;
                        ShowFocused();
                    }
                    // Set back to true whether or not the save succeeded.
                    bCanKontakt = true;
                }
                else
                {
                    // The Eof state is taken before SaveDs. When it is false, a stored record is
                    // being edited and its old key values can be compared after the save.
                    bool eof = Dataset.Eof;
                    string strLos = "";
                    string strListe = "";
                    // The old LISTE (file mode) or LOS (lot mode) is loaded from the stored record
                    // before SaveDs overwrites it. Both strings stay empty when eof is true, and
                    // the later rename and renumber steps are skipped in that case.
                    if (!eof)
                    {
                        if (Globals.theApp.id_Los == 0)
                            strListe = Dataset.Load("LISTE").GetNoSpacesValue();
                        else
                            strLos = Dataset.Load("LOS").GetNoSpacesValue();
                    }
                    // Only a file header gets its change stamp here, written as UTC in the pattern
                    // yyyyMMdd_HHmmss. In lot mode the stamp goes onto the head record further
                    // down instead.
                    if (Globals.theApp.id_Los == 0)
                        Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
                    // If the final save fails, nothing else happens: no cascade, no form switch,
                    // and bCanKontakt stays false.
                    if (SaveDs())
                    {
                        if (Globals.theApp.id_Los == 0)
                        {
                            // Whether the file is new must be captured here, because the next
                            // lines overwrite id_File with the saved identity; -1 marks a file
                            // that has no identity yet.
                            bool bNewFile = Globals.theApp.id_File == -1;
                            if (Globals.theApp.id_File == -1 && Globals.theApp.iModell != -1)
                            {
                                // A model is copied only for a new file and only when a model is
                                // selected (iModell not -1).
                                CopyModell();
                            }
                            // The saved record's identity becomes the current file and is written
                            // to the configuration under SEL_FILE.
                            Globals.theApp.id_File = Dataset.Identity;
                            Globals.theApp.WriteKonfig("SEL_FILE", Globals.theApp.id_File);
                            // Photos are renamed only when an existing file's LISTE changed and a
                            // photo folder named after the old list exists.
                            if (!eof && strListe != Dataset.Field("LISTE").GetNoSpacesValue())
                                if (Directory.Exists(Globals.fotopath + Globals.strSlash + strListe))
                                {
                                    DirectoryInfo directory = new DirectoryInfo(Globals.fotopath + Globals.strSlash + strListe);
                                    // The photo name layout depends on bPolterListe. With it set,
                                    // names are LISTE#POLTER#UUID#NN.jpg; without it, names are
                                    // LISTE#Lxx#Pyy#UUID#NN.jpg, with the lot and polter numbers
                                    // prefixed.
                                    if (Globals.bPolterListe)
                                    {
                                        Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                                        while (!Globals.theApp.dsPolterdaten.Eof)
                                        {
                                            // Files are matched by the polter record's UUID in the
                                            // third '#' segment, so any old list or polter prefix
                                            // in the name is replaced.
                                            FileInfo[] files = directory.GetFiles("*#*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg");
                                            foreach (FileInfo file in files)
                                            {
                                                // The photo number is the two characters before
                                                // ".jpg"; for a name ending "#07.jpg", Length-6
                                                // points at "07", which gives 7, and the format
                                                // {0,2:00} writes it back as "07".
                                                int iNum = Globals.theApp.ConvertToInt(file.FullName.Substring(file.FullName.Length - 6, 2));
                                                // Files are renamed inside the old list folder,
                                                // whose path is still valid at this point. The
                                                // folder itself is renamed only after all its files.
                                                file.MoveTo(Globals.fotopath + Globals.strSlash + strListe + Globals.strSlash + Dataset.Field("LISTE").GetNoSpacesValue()
                                                    + "#" + Globals.theApp.dsPolterdaten.Load("POLTER").GetNoSpacesValue()
                                                    + "#" + Globals.theApp.dsPolterdaten.Load("UUID").GetNoSpacesValue()
                                                    + "#" + string.Format("{0,2:00}", iNum) + ".jpg");
                                            }
                                            Globals.theApp.dsPolterdaten.MoveNext();
                                        }
                                        // The folder takes the new list name only after every
                                        // polter record has been processed, because the file moves
                                        // above still build paths from the old name.
                                        directory.MoveTo(Globals.fotopath + Globals.strSlash + Dataset.Field("LISTE").GetNoSpacesValue());
                                    }
                                    else
                                    {
                                        // In lot layout the loop walks each lot of the file and,
                                        // inside it, each polter record filtered by that lot's
                                        // number.
                                        Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                                        while (!Globals.theApp.dsLosdaten.Eof)
                                        {
                                            Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue());
                                            while (!Globals.theApp.dsPolterdaten.Eof)
                                            {
                                                // The pattern requires the L and P prefixed segments
                                                // before the UUID, so only files in the lot layout
                                                // are matched.
                                                FileInfo[] files = directory.GetFiles("*#L*#P*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg");
                                                foreach (FileInfo file in files)
                                                {
                                                    int iNum = Globals.theApp.ConvertToInt(file.FullName.Substring(file.FullName.Length - 6, 2));
                                                    // The lot and polter numbers are rebuilt from the
                                                    // current records, so only the list part of each
                                                    // name really changes here.
                                                    file.MoveTo(Globals.fotopath + Globals.strSlash + strListe + Globals.strSlash + Dataset.Field("LISTE").GetNoSpacesValue()
                                                    + "#L" + Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue()
                                                    + "#P" + Globals.theApp.dsPolterdaten.Load("POLTER").GetNoSpacesValue()
                                                    + "#" + Globals.theApp.dsPolterdaten.Load("UUID").GetNoSpacesValue()
                                                    + "#" + string.Format("{0,2:00}", iNum) + ".jpg");
                                                }
                                                Globals.theApp.dsPolterdaten.MoveNext();
                                            }
                                            Globals.theApp.dsLosdaten.MoveNext();
                                        }
                                        // The folder is renamed only after the lot loop, for the
                                        // same reason as in the polter layout.
                                        directory.MoveTo(Globals.fotopath + Globals.strSlash + Dataset.Field("LISTE").GetNoSpacesValue());
                                    }
                                }
                            // The head record's coordinates are copied into every lot, polter,
                            // wood, shell and section record of this file. Each record follows the
                            // same order: Read, assign both fields, SaveDs, then MoveNext.
                            if (bChangeGps)
                            {
                                Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                                while (!Globals.theApp.dsLosdaten.Eof)
                                {
                                    // The record is read before its fields are assigned, matching
                                    // the Read-then-assign order used before every SaveDs on these
                                    // datasets in this method.
                                    Globals.theApp.dsLosdaten.Read();
                                    Globals.theApp.dsLosdaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                                    Globals.theApp.dsLosdaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                                    Globals.theApp.dsLosdaten.SaveDs();
                                    Globals.theApp.dsLosdaten.MoveNext();
                                }
                                Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                                while (!Globals.theApp.dsPolterdaten.Eof)
                                {
                                    Globals.theApp.dsPolterdaten.Read();
                                    Globals.theApp.dsPolterdaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                                    Globals.theApp.dsPolterdaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                                    Globals.theApp.dsPolterdaten.SaveDs();
                                    Globals.theApp.dsPolterdaten.MoveNext();
                                }
                                Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                                while (!Globals.theApp.dsHolzdaten.Eof)
                                {
                                    Globals.theApp.dsHolzdaten.Read();
                                    Globals.theApp.dsHolzdaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                                    Globals.theApp.dsHolzdaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                                    Globals.theApp.dsHolzdaten.SaveDs();
                                    Globals.theApp.dsHolzdaten.MoveNext();
                                }
                                Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                                while (!Globals.theApp.dsManteldaten.Eof)
                                {
                                    Globals.theApp.dsManteldaten.Read();
                                    Globals.theApp.dsManteldaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                                    Globals.theApp.dsManteldaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                                    Globals.theApp.dsManteldaten.SaveDs();
                                    Globals.theApp.dsManteldaten.MoveNext();
                                }
                                Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                                while (!Globals.theApp.dsSektionsdaten.Eof)
                                {
                                    Globals.theApp.dsSektionsdaten.Read();
                                    Globals.theApp.dsSektionsdaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                                    Globals.theApp.dsSektionsdaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                                    Globals.theApp.dsSektionsdaten.SaveDs();
                                    Globals.theApp.dsSektionsdaten.MoveNext();
                                }
                            }
                            // For a new file whose list differs from the configured model list,
                            // that list number is stored under "Nummerierung".
                            if (bNewFile)
                                if (Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() != Globals.theApp.GetKonfigString("Listenauswahl", "MODELL"))
                                    Globals.theApp.WriteKonfig("Nummerierung", Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
                            // Guided mode applies only to newly created files; editing an existing
                            // file always returns to the file selection.
                            if (Globals.theApp.bBenutzerfuerung && bNewFile)
                            {
                                // Both selection forms are created on first use and then reused
                                // from Globals.theApp.
                                if (Globals.theApp.formSelVorbel == null)
                                    Globals.theApp.formSelVorbel = new FormSelVorbel(Globals.theApp, 0);
                                if (Globals.theApp.formSelWaldort == null)
                                    Globals.theApp.formSelWaldort = new FormSelWaldort(Globals.theApp, 0);
                                Globals.theApp.bIsBenutzerfuerung = true;
                                Globals.theApp.formSelVorbel.InitDialog();
                                Globals.theApp.formSelVorbel.Hilf = 0;
                                // With no pre-assignment records, the user goes straight to the
                                // entry form with id_Vorbel -1 and id_Waldort -2; otherwise the
                                // selection list is shown.
                                if (Globals.theApp.dsVorbeldaten.RecordCount == 0)
                                {
                                    Globals.theApp.id_Vorbel = -1;
                                    Globals.theApp.id_Waldort = -2;
                                    Globals.theApp.SwitchToForm(nameof(FormVorbel));
                                }
                                else
                                    Globals.theApp.SwitchToForm(nameof(FormSelVorbel));
                            }
                            else
                            {
                                // An existing file, or a new one without guided mode, returns to
                                // the file list.
                                Globals.theApp.SwitchToForm(nameof(FormSelFile));
                            }
                        }
                        else
                        {
                            // Lot mode: the saved lot becomes current, and its identity is stored
                            // in SEL_LOS on the head record along with a new UTC change stamp.
                            Globals.theApp.id_Los = Dataset.Identity;
                            // The head record is read before its fields are assigned, as with
                            // every record written back through SaveDs here.
                            Globals.theApp.dsKopfdaten.Read();
                            Globals.theApp.dsKopfdaten.Field("SEL_LOS").lVal = Globals.theApp.id_Los;
                            Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
                            Globals.theApp.dsKopfdaten.SaveDs();
                            // Dependent records are renumbered only when an existing lot's number
                            // changed. A newly created lot skips this block because eof was true
                            // and strLos stayed empty.
                            if (!eof && strLos != Dataset.Field("LOS").GetNoSpacesValue())
                            {
                                // Polter records carry lot numbers only in the lot layout, so they
                                // are renumbered only when bPolterListe is false.
                                if (!Globals.bPolterListe)
                                {
                                    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                                    while (!Globals.theApp.dsPolterdaten.Eof)
                                    {
                                        // The old number is compared as trimmed text (strLos)
                                        // while the new one is written as a long value (lVal).
                                        if (Globals.theApp.dsPolterdaten.Load("LOS").GetNoSpacesValue() == strLos)
                                        {
                                            Globals.theApp.dsPolterdaten.Read();
                                            Globals.theApp.dsPolterdaten.Field("LOS").lVal = Dataset.Field("LOS").lVal;
                                            Globals.theApp.dsPolterdaten.SaveDs();
                                        }
                                        Globals.theApp.dsPolterdaten.MoveNext();
                                    }
                                }
                                // The loops below move the cursor of whichever dataset the calling
                                // form (Hilf 1, 2 or 3) shows, so its current identity is saved
                                // first. It stays -1 if that dataset is at Eof.
                                long? l1 = -1;
                                if (Hilf == 1)
                                    if (!Globals.theApp.dsHolzdaten.Eof)
                                        l1 = Globals.theApp.dsHolzdaten.Identity;
                                if (Hilf == 2)
                                    if (!Globals.theApp.dsManteldaten.Eof)
                                        l1 = Globals.theApp.dsManteldaten.Identity;
                                if (Hilf == 3)
                                    if (!Globals.theApp.dsSektionsdaten.Eof)
                                        l1 = Globals.theApp.dsSektionsdaten.Identity;
                                // Wood, shell and section records are renumbered whether or not
                                // bPolterListe is set.
                                Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                                while (!Globals.theApp.dsHolzdaten.Eof)
                                {
                                    if (Globals.theApp.dsHolzdaten.Load("LOS").GetNoSpacesValue() == strLos)
                                    {
                                        Globals.theApp.dsHolzdaten.Read();
                                        Globals.theApp.dsHolzdaten.Field("LOS").lVal = Dataset.Field("LOS").lVal;
                                        Globals.theApp.dsHolzdaten.SaveDs();
                                    }
                                    Globals.theApp.dsHolzdaten.MoveNext();
                                }
                                Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                                while (!Globals.theApp.dsManteldaten.Eof)
                                {
                                    if (Globals.theApp.dsManteldaten.Load("LOS").GetNoSpacesValue() == strLos)
                                    {
                                        Globals.theApp.dsManteldaten.Read();
                                        Globals.theApp.dsManteldaten.Field("LOS").lVal = Dataset.Field("LOS").lVal;
                                        Globals.theApp.dsManteldaten.SaveDs();
                                    }
                                    Globals.theApp.dsManteldaten.MoveNext();
                                }
                                Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                                while (!Globals.theApp.dsSektionsdaten.Eof)
                                {
                                    if (Globals.theApp.dsSektionsdaten.Load("LOS").GetNoSpacesValue() == strLos)
                                    {
                                        Globals.theApp.dsSektionsdaten.Read();
                                        Globals.theApp.dsSektionsdaten.Field("LOS").lVal = Dataset.Field("LOS").lVal;
                                        Globals.theApp.dsSektionsdaten.SaveDs();
                                    }
                                    Globals.theApp.dsSektionsdaten.MoveNext();
                                }
                                // The cursor is restored by resetting to the filter the calling
                                // form uses and scanning for the saved identity. If no record
                                // matches, the dataset is left at Eof.
                                if (Hilf == 1)
                                {
                                    Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " + Globals.theApp.formHolz.idType);
                                    while (!Globals.theApp.dsHolzdaten.Eof)
                                    {
                                        if (Globals.theApp.dsHolzdaten.Identity == l1)
                                        {
                                            Globals.theApp.dsHolzdaten.Read();
                                            break;
                                        }
                                        Globals.theApp.dsHolzdaten.MoveNext();
                                    }
                                }
                                if (Hilf == 2)
                                {
                                    // The shell and section filters add ID_TYPE 1 or 2 and the
                                    // current polter (lPolter), while wood uses the wood form's
                                    // idType.
                                    Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
                                    while (!Globals.theApp.dsManteldaten.Eof)
                                    {
                                        if (Globals.theApp.dsManteldaten.Identity == l1)
                                        {
                                            Globals.theApp.dsManteldaten.Read();
                                            break;
                                        }
                                        Globals.theApp.dsManteldaten.MoveNext();
                                    }
                                }
                                if (Hilf == 3)
                                {
                                    Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);
                                    while (!Globals.theApp.dsSektionsdaten.Eof)
                                    {
                                        if (Globals.theApp.dsSektionsdaten.Identity == l1)
                                        {
                                            Globals.theApp.dsSektionsdaten.Read();
                                            break;
                                        }
                                        Globals.theApp.dsSektionsdaten.MoveNext();
                                    }
                                }
                            }
                            // In the lot layout, photos of this lot's polter records are renamed
                            // to carry the lot's current number. This runs after every successful
                            // lot save, not only when the number changed.
                            if (!Globals.bPolterListe)
                            {
                                if (Directory.Exists(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue()))
                                {
                                    DirectoryInfo directory = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());
                                    // The polter records are filtered by the new lot number. The
                                    // renumbering above has already moved them, so photos named
                                    // with the old lot number are still found through their UUID.
                                    Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Dataset.Load("LOS").GetNoSpacesValue());
                                    while (!Globals.theApp.dsPolterdaten.Eof)
                                    {
                                        FileInfo[] files = directory.GetFiles("*#L*#P*#" + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + "#*.jpg");
                                        foreach (FileInfo file in files)
                                        {
                                            // The photo number is taken from the two characters
                                            // before ".jpg" and written back as two digits, the
                                            // same way as in the file-mode rename.
                                            int iNum = Globals.theApp.ConvertToInt(file.FullName.Substring(file.FullName.Length - 6, 2));
                                            // The folder and the list prefix both come from the
                                            // head record's LISTE, so files stay in the same
                                            // folder and only the L segment changes.
                                            file.MoveTo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + Globals.strSlash + Globals.theApp.dsKopfdaten.Field("LISTE").GetNoSpacesValue()
                                                + "#L" + Dataset.Load("LOS").GetNoSpacesValue()
                                                + "#P" + Globals.theApp.dsPolterdaten.Load("POLTER").GetNoSpacesValue()
                                                + "#" + Globals.theApp.dsPolterdaten.Load("UUID").GetNoSpacesValue()
                                                + "#" + string.Format("{0,2:00}", iNum) + ".jpg");
                                        }
                                        Globals.theApp.dsPolterdaten.MoveNext();
                                    }
                                }
                            }
                            // Lot coordinates are copied only to the wood, shell and section
                            // records with this lot number. Polter records are not touched on this
                            // path.
                            if (bChangeGps)
                            {
                                // The calling form's current record is saved before the update
                                // loops move the cursor, just as in the renumbering block.
                                long? l1 = -1;
                                if (Hilf == 1)
                                    if (!Globals.theApp.dsHolzdaten.Eof)
                                        l1 = Globals.theApp.dsHolzdaten.Identity;
                                if (Hilf == 2)
                                    if (!Globals.theApp.dsManteldaten.Eof)
                                        l1 = Globals.theApp.dsManteldaten.Identity;
                                if (Hilf == 3)
                                    if (!Globals.theApp.dsSektionsdaten.Eof)
                                        l1 = Globals.theApp.dsSektionsdaten.Identity;
                                Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Dataset.Field("LOS").lVal);
                                while (!Globals.theApp.dsHolzdaten.Eof)
                                {
                                    Globals.theApp.dsHolzdaten.Read();
                                    Globals.theApp.dsHolzdaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                                    Globals.theApp.dsHolzdaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                                    Globals.theApp.dsHolzdaten.SaveDs();
                                    Globals.theApp.dsHolzdaten.MoveNext();
                                }
                                Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Dataset.Field("LOS").lVal);
                                while (!Globals.theApp.dsManteldaten.Eof)
                                {
                                    Globals.theApp.dsManteldaten.Read();
                                    Globals.theApp.dsManteldaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                                    Globals.theApp.dsManteldaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                                    Globals.theApp.dsManteldaten.SaveDs();
                                    Globals.theApp.dsManteldaten.MoveNext();
                                }
                                Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Dataset.Field("LOS").lVal);
                                while (!Globals.theApp.dsSektionsdaten.Eof)
                                {
                                    Globals.theApp.dsSektionsdaten.Read();
                                    Globals.theApp.dsSektionsdaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                                    Globals.theApp.dsSektionsdaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                                    Globals.theApp.dsSektionsdaten.SaveDs();
                                    Globals.theApp.dsSektionsdaten.MoveNext();
                                }
                                // The calling form's dataset is repositioned with its own filter
                                // so it shows the same record as before the coordinate update.
                                if (Hilf == 1)
                                {
                                    Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " + Globals.theApp.formHolz.idType);
                                    while (!Globals.theApp.dsHolzdaten.Eof)
                                    {
                                        if (Globals.theApp.dsHolzdaten.Identity == l1)
                                        {
                                            Globals.theApp.dsHolzdaten.Read();
                                            break;
                                        }
                                        Globals.theApp.dsHolzdaten.MoveNext();
                                    }
                                }
                                if (Hilf == 2)
                                {
                                    Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
                                    while (!Globals.theApp.dsManteldaten.Eof)
                                    {
                                        if (Globals.theApp.dsManteldaten.Identity == l1)
                                        {
                                            Globals.theApp.dsManteldaten.Read();
                                            break;
                                        }
                                        Globals.theApp.dsManteldaten.MoveNext();
                                    }
                                }
                                if (Hilf == 3)
                                {
                                    Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);
                                    while (!Globals.theApp.dsSektionsdaten.Eof)
                                    {
                                        if (Globals.theApp.dsSektionsdaten.Identity == l1)
                                        {
                                            Globals.theApp.dsSektionsdaten.Read();
                                            break;
                                        }
                                        Globals.theApp.dsSektionsdaten.MoveNext();
                                    }
                                }
                            }
                            // Hilf selects the return form and is cleared, so the next lot save
                            // returns to the lot list unless Hilf is set again.
                            if (Hilf == 1)
                            {
                                Hilf = 0;
                                Globals.theApp.SwitchToForm("FormHolz");
                                return;
                            }
                            else if (Hilf == 2)
                            {
                                Hilf = 0;
                                Globals.theApp.SwitchToForm(nameof(FormMantel));
                                return;
                            }
                            else if (Hilf == 3)
                            {
                                Hilf = 0;
                                Globals.theApp.SwitchToForm(nameof(FormHoeheBer));
                                return;
                            }
                            else
                            {
                                // With no calling form recorded, the user returns to the lot
                                // selection.
                                Globals.theApp.SwitchToForm(nameof(FormSelLos));
                                return;
                            }
                        }
                    }
                }
            }
        }
    }
}
