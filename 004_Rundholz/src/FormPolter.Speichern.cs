/*
 * Handles the Enter button of the pile form and runs in one of two modes. In search mode it ends
 * the search, fills the selection list from the preset field and presets that field again.
 * Otherwise it saves the current page and moves to the next one, as long as more "Seite" nodes are
 * configured. On the last page it saves the record and raises the numbering counter. It then
 * records the saved identity, carries a changed POLTER number or changed coordinates into the
 * three detail datasets and renames matching photos. Because those datasets are shared through
 * Globals.theApp and their cursors are moved here, the row the caller had selected is found again
 * by identity before the form named by Hilf is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;

using Sense;

namespace Rundholz
{
  public partial class FormPolter : FormDb
  {
    /// <summary>
    /// Hilf decides which extra work runs and which form follows: 4 goes to FormEinstellungen, 1 to
    /// 3 go back to a detail form, and any other value goes to FormSelPolter.
    /// </summary>
    override public void btEnter_Click(object sender, EventArgs e)
    {
      // In search mode Enter confirms the search instead of saving; the preset field's value is
      // passed with trailing spaces trimmed.
      if (bSucheMode)
      {
        bSucheMode = false;

        btSucheAuswahl.Visible = true;

        FillAuswahl(presetField.DbField.Name, presetField.Text.TrimEnd());
        PresetField();
      }
      else
      {
        // locked focus on button
        bool b = tbLATITUDE.Enabled;
        bool bb = tbLONGITUDE.Enabled;
        // Both coordinate boxes are disabled while focus moves to tbPOLTER and then to the form,
        // so neither can receive it in between; their earlier Enabled states, kept in b and bb,
        // are restored right after.
        tbLATITUDE.Enabled = false;
        tbLONGITUDE.Enabled = false;

        tbPOLTER.Focus();
        this.Focus();

        tbLATITUDE.Enabled = b;
        tbLONGITUDE.Enabled = bb;

        // The page count is the number of "Seite" children of the pile header node. With three of
        // them, an id_Seite of 2 saves and shows page 3, while an id_Seite of 3 takes the
        // finishing branch below.
        int iSeite = Globals.theApp.node_kopfdaten_polter.SelectNodes("Seite").Count;
        if (id_Seite < iSeite)
        {
          // The page only advances when the save succeeds, so a rejected save leaves the user on
          // the same page.
          if (SaveDs()) // Seite speichern
          {
            id_Seite++;
            ShowFocused(); // Zeige nächste Seite
          }
        }
        else
        {
          // Eof on Dataset before saving marks a new record; it is captured first so it reflects
          // the state on entry, and it later decides whether renumbering is considered.
          bool bAdd = Dataset.Eof;

          string strPolter = "";
          string strLat = "";
          string strLong = "";

          // The old POLTER number, without spaces, is kept only for an existing record and is
          // compared after saving; for a new record it stays empty.
          if (!bAdd)
          {
            strPolter = Dataset.Load("POLTER").GetNoSpacesValue();
            strLong = Dataset.Load("LONGITUDE").GetFormatedValue();
            strLat = Dataset.Load("LATITUDE").GetFormatedValue();
          }

          // All remaining steps run only when SaveDs reports success.
          if (SaveDs())
          {
            // The configured numbering counter only ever grows: with a stored value of 17, saving
            // POLTER 20 writes 20, while saving POLTER 12 leaves 17 in place.
            if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("NummerierungPolter")) < Dataset.Load("POLTER").lVal)
              Globals.theApp.WriteKonfig("NummerierungPolter", Dataset.Load("POLTER").lVal);

            // The saved row's identity becomes the application's selected pile and is written as
            // SEL_POL below.
            Globals.theApp.id_Polter = Dataset.Identity;

            // With bPolterListe the selection goes into the header row. Otherwise the lot rows of
            // the current file are scanned, and only the first one whose LOS equals strPolterListe
            // receives it; when none matches, nothing is written.
            if (Globals.bPolterListe)
            {
              Globals.theApp.dsKopfdaten.Read();
              Globals.theApp.dsKopfdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
              // The change time is stamped in UTC in the fixed form yyyyMMdd_HHmmss.
              Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
              Globals.theApp.dsKopfdaten.SaveDs();
            }
            else
            {
              Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
              while (!Globals.theApp.dsLosdaten.Eof)
              {
                if (Globals.strPolterListe == Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue())
                {
                  Globals.theApp.dsLosdaten.Read();
                  Globals.theApp.dsLosdaten.Field("SEL_POL").lVal = Globals.theApp.id_Polter;
                  Globals.theApp.dsLosdaten.SaveDs();
                  break;
                }
                Globals.theApp.dsLosdaten.MoveNext();
              }
            }


            // Hilf 4 is reset and leads straight to FormEinstellungen, skipping renumbering,
            // coordinate copying and the totals sync.
            if (Hilf == 4)
            {
              Hilf = 0;
              Globals.theApp.SwitchToForm("FormEinstellungen");
            }
            else
            {
              // Renumbering runs only for an existing record whose space-free POLTER number
              // differs from the one read before saving.
              if (!bAdd && strPolter != Dataset.Field("POLTER").GetNoSpacesValue())
              {
                // The loops below move the cursors of the shared datasets, so the identity of the
                // row the calling form (Hilf 1, 2 or 3) is positioned on is kept; it stays -1 when
                // that dataset is at Eof.
                long? nIdHD = -1;
                if (Hilf == 1)
                  if (!Globals.theApp.dsHolzdaten.Eof)
                    nIdHD = Globals.theApp.dsHolzdaten.Identity;
                if (Hilf == 2)
                  if (!Globals.theApp.dsManteldaten.Eof)
                    nIdHD = Globals.theApp.dsManteldaten.Identity;
                if (Hilf == 3)
                  if (!Globals.theApp.dsSektionsdaten.Eof)
                    nIdHD = Globals.theApp.dsSektionsdaten.Identity;

                // The scope is the whole file when bPolterListe is set, otherwise only rows of the
                // lot strPolterListe.
                if (Globals.bPolterListe)
                  Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                else
                  Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS =" + Globals.strPolterListe);

                // Every row still carrying the old number gets the new one; the Manteldaten and
                // Sektionsdaten loops that follow apply the same rule.
                while (!Globals.theApp.dsHolzdaten.Eof)
                {
                  if (Globals.theApp.dsHolzdaten.Load("POLTER").GetNoSpacesValue() == strPolter)
                  {
                    Globals.theApp.dsHolzdaten.Read();
                    Globals.theApp.dsHolzdaten.Field("POLTER").lVal = Dataset.Field("POLTER").lVal;
                    Globals.theApp.dsHolzdaten.SaveDs();
                  }
                  Globals.theApp.dsHolzdaten.MoveNext();
                }

                if (Globals.bPolterListe)
                  Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                else
                  Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS =" + Globals.strPolterListe);

                while (!Globals.theApp.dsManteldaten.Eof)
                {
                  if (Globals.theApp.dsManteldaten.Load("POLTER").GetNoSpacesValue() == strPolter)
                  {
                    Globals.theApp.dsManteldaten.Read();
                    Globals.theApp.dsManteldaten.Field("POLTER").lVal = Dataset.Field("POLTER").lVal;
                    Globals.theApp.dsManteldaten.SaveDs();
                  }
                  Globals.theApp.dsManteldaten.MoveNext();
                }

                if (Globals.bPolterListe)
                  Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
                else
                  Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS =" + Globals.strPolterListe);

                while (!Globals.theApp.dsSektionsdaten.Eof)
                {
                  if (Globals.theApp.dsSektionsdaten.Load("POLTER").GetNoSpacesValue() == strPolter)
                  {
                    Globals.theApp.dsSektionsdaten.Read();
                    Globals.theApp.dsSektionsdaten.Field("POLTER").lVal = Dataset.Field("POLTER").lVal;
                    Globals.theApp.dsSektionsdaten.SaveDs();
                  }
                  Globals.theApp.dsSektionsdaten.MoveNext();
                }

                // Photos live in a folder named by the header's LISTE value, below fotopath.
                DirectoryInfo di = new DirectoryInfo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue());

                if (di.Exists)
                {
                  // Only files whose name contains #UUID# of this record and ends in .jpg are
                  // picked, so the rename follows the record even though the number in the name
                  // changes.
                  foreach (FileInfo fi in di.GetFiles("*#" + Dataset.Field("UUID").GetNoSpacesValue() + "#*.jpg"))
                  {
                    // The two characters before ".jpg" are the photo index: for a name ending
                    // "#07.jpg", Length - 6 starts at "07", which gives 7 and is written back as
                    // "07" by {0,2:00}.
                    int idx = Globals.theApp.ConvertToInt(fi.FullName.Substring(fi.FullName.Length - 6, 2));

                    // The new name stays in the same folder: LISTE#POLTER#UUID#NN.jpg for a pile
                    // list, or LISTE#L<lot>#P<POLTER>#UUID#NN.jpg otherwise.
                    if (Globals.bPolterListe)
                      fi.MoveTo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue()
                        + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue()
                        + "#" + Dataset.Field("POLTER").GetNoSpacesValue() + "#"
                        + Dataset.Field("UUID").GetNoSpacesValue() + "#"
                        + string.Format("{0,2:00}", idx) + ".jpg");
                    else
                      fi.MoveTo(Globals.fotopath + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue()
                        + Globals.strSlash + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue()
                        + "#L" + Globals.strPolterListe + "#P" + Dataset.Field("POLTER").GetNoSpacesValue() +
                        "#" + Dataset.Field("UUID").GetNoSpacesValue() +
                        "#" + string.Format("{0,2:00}", idx) + ".jpg");
                  }
                }
                  
                // The dataset is reopened with the filter FormHolz uses and walked to the
                // remembered identity, which is then Read. If that row is no longer found, the
                // cursor ends at Eof.
                if (Hilf == 1)
                {
                  Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File
                    + " AND ID_TYPE = " + Globals.theApp.formHolz.idType);
                  while (!Globals.theApp.dsHolzdaten.Eof)
                  {
                    if (Globals.theApp.dsHolzdaten.Identity == nIdHD)
                    {
                      Globals.theApp.dsHolzdaten.Read();
                      break;
                    }
                    Globals.theApp.dsHolzdaten.MoveNext();
                  }
                }

                // Same restore for FormMantel, filtered to ID_TYPE 1 and the application's current
                // lPolter.
                if (Hilf == 2)
                {
                  Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File
                    + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
                  while (!Globals.theApp.dsManteldaten.Eof)
                  {
                    if (Globals.theApp.dsManteldaten.Identity == nIdHD)
                    {
                      Globals.theApp.dsManteldaten.Read();
                      break;
                    }
                    Globals.theApp.dsManteldaten.MoveNext();
                  }
                }

                // Same restore for FormHoeheBer on Sektionsdaten, filtered to ID_TYPE 2 and
                // lPolter.
                if (Hilf == 3)
                {
                  Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File
                    + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);
                  while (!Globals.theApp.dsSektionsdaten.Eof)
                  {
                    if (Globals.theApp.dsSektionsdaten.Identity == nIdHD)
                    {
                      Globals.theApp.dsSektionsdaten.Read();
                      break;
                    }
                    Globals.theApp.dsSektionsdaten.MoveNext();
                  }
                }
              }

              // When the coordinates changed, they are copied to every detail row of this pile.
              // The filter uses the number just saved, so rows renumbered above are included.
              if (bChangeGps)
              {
                // The caller's row identity is kept for the same reason as in the renumbering
                // step, because the loops below move the same cursors.
                long? nIdHD = -1;
                if (Hilf == 1)
                  if (!Globals.theApp.dsHolzdaten.Eof)
                    nIdHD = Globals.theApp.dsHolzdaten.Identity;
                if (Hilf == 2)
                  if (!Globals.theApp.dsManteldaten.Eof)
                    nIdHD = Globals.theApp.dsManteldaten.Identity;
                if (Hilf == 3)
                  if (!Globals.theApp.dsSektionsdaten.Eof)
                    nIdHD = Globals.theApp.dsSektionsdaten.Identity;

                // With a pile list, only POLTER narrows the rows; otherwise the record's own LOS
                // is added.
                if (Globals.bPolterListe)
                  Globals.theApp.dsHolzdaten.Reset(
                   "ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Dataset.Field("POLTER").lVal
                  );
                else
                  Globals.theApp.dsHolzdaten.Reset(
                   "ID_FILE = " + Globals.theApp.id_File + " AND POLTER = "
                   + Dataset.Field("POLTER").lVal + " AND LOS = " + Dataset.Field("LOS").lVal
                  );

                // No row is skipped here: each row under the filter is read, given both coordinate
                // strings and saved.
                while (!Globals.theApp.dsHolzdaten.Eof)
                {
                  Globals.theApp.dsHolzdaten.Read();
                  Globals.theApp.dsHolzdaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                  Globals.theApp.dsHolzdaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                  Globals.theApp.dsHolzdaten.SaveDs();
                  Globals.theApp.dsHolzdaten.MoveNext();
                }

                if (Globals.bPolterListe)
                  Globals.theApp.dsManteldaten.Reset(
                   "ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Dataset.Field("POLTER").lVal
                  );
                else
                  Globals.theApp.dsManteldaten.Reset(
                   "ID_FILE = " + Globals.theApp.id_File + " AND POLTER = "
                   + Dataset.Field("POLTER").lVal + " AND LOS = " + Dataset.Field("LOS").lVal
                  );

                while (!Globals.theApp.dsManteldaten.Eof)
                {
                  Globals.theApp.dsManteldaten.Read();
                  Globals.theApp.dsManteldaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                  Globals.theApp.dsManteldaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                  Globals.theApp.dsManteldaten.SaveDs();
                  Globals.theApp.dsManteldaten.MoveNext();
                }

                if (Globals.bPolterListe)
                  Globals.theApp.dsSektionsdaten.Reset(
                   "ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Dataset.Field("POLTER").lVal
                  );
                else
                  Globals.theApp.dsSektionsdaten.Reset(
                   "ID_FILE = " + Globals.theApp.id_File + " AND POLTER = "
                   + Dataset.Field("POLTER").lVal + " AND LOS = " + Dataset.Field("LOS").lVal
                  );

                while (!Globals.theApp.dsSektionsdaten.Eof)
                {
                  Globals.theApp.dsSektionsdaten.Read();
                  Globals.theApp.dsSektionsdaten.Field("LATITUDE").strVal = Dataset.Field("LATITUDE").strVal;
                  Globals.theApp.dsSektionsdaten.Field("LONGITUDE").strVal = Dataset.Field("LONGITUDE").strVal;
                  Globals.theApp.dsSektionsdaten.SaveDs();
                  Globals.theApp.dsSektionsdaten.MoveNext();
                }

                // Restores the calling form's cursor by identity, exactly as after renumbering.
                if (Hilf == 1)
                {
                  Globals.theApp.dsHolzdaten.Reset("ID_FILE = " + Globals.theApp.id_File
                    + " AND ID_TYPE = " + Globals.theApp.formHolz.idType);
                  while (!Globals.theApp.dsHolzdaten.Eof)
                  {
                    if (Globals.theApp.dsHolzdaten.Identity == nIdHD)
                    {
                      Globals.theApp.dsHolzdaten.Read();
                      break;
                    }
                    Globals.theApp.dsHolzdaten.MoveNext();
                  }
                }

                if (Hilf == 2)
                {
                  Globals.theApp.dsManteldaten.Reset("ID_FILE = " + Globals.theApp.id_File
                    + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
                  while (!Globals.theApp.dsManteldaten.Eof)
                  {
                    if (Globals.theApp.dsManteldaten.Identity == nIdHD)
                    {
                      Globals.theApp.dsManteldaten.Read();
                      break;
                    }
                    Globals.theApp.dsManteldaten.MoveNext();
                  }
                }

                if (Hilf == 3)
                {
                  Globals.theApp.dsSektionsdaten.Reset("ID_FILE = " + Globals.theApp.id_File
                    + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter);
                  while (!Globals.theApp.dsSektionsdaten.Eof)
                  {
                    if (Globals.theApp.dsSektionsdaten.Identity == nIdHD)
                    {
                      Globals.theApp.dsSektionsdaten.Read();
                      break;
                    }
                    Globals.theApp.dsSektionsdaten.MoveNext();
                  }
                }
              }

              // For Hilf 0 the pile's totals are mirrored into the detail data. If a Holzdaten row
              // of ID_TYPE 2 exists for this pile (and lot), its piece count is updated. Otherwise
              // a positive FM fills a single ID_TYPE 2 section row.
              if(Hilf == 0)
              {
                if (Globals.bPolterListe)
                  Globals.theApp.dsHolzdaten.Reset(
                   "ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = "
                   + Globals.theApp.dsPolterdaten.Load("POLTER").lVal
                  );
                else
                  Globals.theApp.dsHolzdaten.Reset(
                   "ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = "
                   + Globals.theApp.dsPolterdaten.Load("POLTER").lVal + " AND LOS = "
                   + Globals.theApp.dsPolterdaten.Load("LOS").lVal
                  );
                if(!Globals.theApp.dsHolzdaten.Eof)
                {
                  // A STUECK of zero or less leaves the existing row untouched; only the first row
                  // the filter returns is written.
                  if (Globals.theApp.ConvertToInt(Globals.theApp.dsPolterdaten.Load("STUECK").lVal) > 0)
                  {
                    Globals.theApp.dsHolzdaten.Read();
                    Globals.theApp.dsHolzdaten.Field("STUECK").lVal = Globals.theApp.dsPolterdaten.Load("STUECK").lVal;
                    Globals.theApp.dsHolzdaten.SaveDs();
                  }
                }
                else
                {
                  // With no such Holzdaten row and an FM of zero or less, nothing is written.
                  if (Globals.theApp.ConvertToInt(Globals.theApp.dsPolterdaten.Load("FM").lVal) > 0)
                  {
                    if (Globals.bPolterListe)
                      Globals.theApp.dsSektionsdaten.Reset(
                       "ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = "
                       + Globals.theApp.dsPolterdaten.Load("POLTER").lVal
                      );
                    else
                      Globals.theApp.dsSektionsdaten.Reset(
                       "ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 2 AND POLTER = "
                       + Globals.theApp.dsPolterdaten.Load("POLTER").lVal + " AND LOS = "
                       + Globals.theApp.dsPolterdaten.Load("LOS").lVal
                      );
                    // Without a section row, a new one is started with the file, ID_TYPE 2,
                    // SEKTION 1, this POLTER, DU_STAT 0 and a fresh UUID. The pile's GRUPPE is
                    // then set from tcGRUPPE[3] and saved.
                    if (Globals.theApp.dsSektionsdaten.Eof)
                    {
                      Globals.theApp.dsSektionsdaten.ClearFields();
                      Globals.theApp.dsSektionsdaten.Field("ID_FILE").lVal = Globals.theApp.id_File;
                      Globals.theApp.dsSektionsdaten.Field("ID_TYPE").lVal = 2;
                      Globals.theApp.dsSektionsdaten.Field("SEKTION").lVal = 1;
                      Globals.theApp.dsSektionsdaten.Field("POLTER").lVal = Globals.theApp.dsPolterdaten.Load("POLTER").lVal;
                      Globals.theApp.dsSektionsdaten.Field("DU_STAT").lVal = 0;
                      Globals.theApp.dsSektionsdaten.Field("UUID").strVal = Guid.NewGuid().ToString();

                      Globals.theApp.dsPolterdaten.Field("GRUPPE").strVal = Globals.tcGRUPPE[3];
                      Globals.theApp.dsPolterdaten.SaveDs();
                    }
                    else
                      Globals.theApp.dsSektionsdaten.Read();

                    // Whether new or existing, the section row takes the pile's values field by
                    // field, with both percentage fields set to 100.
                    Globals.theApp.dsSektionsdaten.Field("HA").strVal = Globals.theApp.dsPolterdaten.Load("HA").strVal;
                    Globals.theApp.dsSektionsdaten.Field("HA_Proz").lVal = 100;
                    Globals.theApp.dsSektionsdaten.Field("HS").strVal = Globals.theApp.dsPolterdaten.Load("HS").strVal;
                    Globals.theApp.dsSektionsdaten.Field("GKL").strVal = Globals.theApp.dsPolterdaten.Load("GKL").strVal;
                    Globals.theApp.dsSektionsdaten.Field("GKL_Proz").lVal = 100;

                    Globals.theApp.dsSektionsdaten.Field("ENTR").strVal = Globals.theApp.dsPolterdaten.Load("ENTR").strVal;
                    Globals.theApp.dsSektionsdaten.Field("AHL").lVal = Globals.theApp.dsPolterdaten.Load("AHL").lVal;
                    Globals.theApp.dsSektionsdaten.Field("RM").lVal = Globals.theApp.dsPolterdaten.Load("RM").lVal;
                    Globals.theApp.dsSektionsdaten.Field("UFakt").lVal = Globals.theApp.dsPolterdaten.Load("UFakt").lVal;
                    Globals.theApp.dsSektionsdaten.Field("FM").lVal = Globals.theApp.dsPolterdaten.Load("FM").lVal;
                    Globals.theApp.dsSektionsdaten.Field("STUECK").lVal = Globals.theApp.dsPolterdaten.Load("STUECK").lVal;

                    // LOS is set only outside pile-list mode and when lLos is not -1; otherwise
                    // the row keeps its LOS, which is empty for a new row after ClearFields.
                    if (!Globals.bPolterListe)
                      if (Globals.theApp.lLos != -1)
                        Globals.theApp.dsSektionsdaten.Field("LOS").lVal = Globals.theApp.lLos;

                    Globals.theApp.dsSektionsdaten.SaveDs();
                  }
                }

              }

              // Hilf is reset to 0 before leaving, so the next Enter on this form takes the
              // default path; values other than 1, 2 and 3 end at FormSelPolter.
              if (Hilf == 1)
              {
                Hilf = 0;
                Globals.theApp.SwitchToForm("FormHolz");
              }
              else if (Hilf == 2)
              {
                Hilf = 0;
                Globals.theApp.SwitchToForm("FormMantel");
              }
              else if (Hilf == 3)
              {
                Hilf = 0;
                Globals.theApp.SwitchToForm("FormHoeheBer");
              }
              else
                Globals.theApp.SwitchToForm("FormSelPolter");
            }

          }
        }
      }
    }

  }
}
