/*
 * Recalculates the form's dependent fields after the field named by lastfield has been entered,
 * and also serves a separate favourites mode that reassigns keyboard keys. In entry mode it
 * derives part lengths, volumes and factors, pulls lot, pile and coordinate data from the shared
 * datasets on Globals.theApp, and applies stored presets. When it assigns a field it often calls
 * Calc again for that field, so one input can ripple through several branches in one pass.
 * Validation failures set iCalcType and enable timerCalc, then return early, which skips every
 * later step for that input. The header dataset's AUTO_VB value decides whether presets are
 * applied automatically.
 */
using System;
using System.IO;
using System.Xml;
using Sense;

namespace Rundholz {
  public partial class FormHoeheBer : FormDb {

    public override void Calc(string lastfield) {

      // Captured before base.Calc runs so the preset branch can put it back into LastFocused
      // before it opens its yes/no dialog.
      TextBoxDb  tbFocused = LastFocused;

      // The base recalculation runs first, so everything below sees field values after the base
      // class has processed lastfield.
      base.Calc(lastfield);

      int iDummy;

      // Favourites mode is a two-step exchange per column: the first call, made on the favourites
      // keyboard, only picks the key to change and swaps in the value keyboard; the second call
      // writes the chosen value into that key's slot.
      if (bFavoriten) {
        if (lastfield == "HA") {
          if (tbFav.Keyboard == Globals.theApp.keyboards.keyb_hoeheberfav) {
            // Step one: a key was picked on the favourites keyboard, so the prompt changes and the
            // HA value keyboard is shown for the replacement value.
            lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten","Nun neuen Wert auswählen!");
            tbFav.Keyboard = Globals.theApp.keyboards.keyb_hoeheberfavha;
            SetKeyboard(Globals.theApp.keyboards.keyb_hoeheberfavha); 
          }
          else if (tbFav.Keyboard == Globals.theApp.keyboards.keyb_hoeheberfavha) {
            // IndexText of the favourites keyboard still holds the key picked in step one, so it
            // addresses the slot in tcHA_Haupt that is overwritten.
            int iIndex = Globals.theApp.keyboards.keyb_hoeheberfav.IndexText;
            // With no picked key (index below zero) nothing is stored and the value keyboard stays
            // active, but the three favourite inputs are still cleared below.
            if (iIndex >= 0) {
              Globals.tcHA_Haupt[iIndex] = tbHA.Text;
              // Persist the changed list, then rebuild both the main entry keyboard and the
              // favourites keyboard from it, so both show the new value before switching back to
              // key selection.
              Globals.theApp.SaveHaFav(4);
              Globals.theApp.FillHauptKb("tbHA",Globals.tcHA_Haupt,Globals.theApp.keyboards.keyb_hoeheber,this);
              Globals.theApp.FillFav(4,Globals.theApp.keyboards.keyb_hoeheberfav,this);
              lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten","Bitte zu ändernde Taste wählen!");
              tbFav.Keyboard = Globals.theApp.keyboards.keyb_hoeheberfav;
              SetKeyboard(Globals.theApp.keyboards.keyb_hoeheberfav);
            }
            // The favourite inputs are cleared after either outcome so the next key choice starts
            // empty.
            tbHA_Fav.SetValue(null);
            tbHS_Fav.SetValue(null);
            tbGKL_Fav.SetValue(null);
          }
        }
        // Same two-step exchange as HA, but for the HS list and its own value keyboard.
        if (lastfield == "HS") {
          if (tbFav.Keyboard == Globals.theApp.keyboards.keyb_hoeheberfav) {
            lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten","Nun neuen Wert auswählen!");
            tbFav.Keyboard = Globals.theApp.keyboards.keyb_hoeheberfavhs;
            SetKeyboard(Globals.theApp.keyboards.keyb_hoeheberfavhs); 
          }
          else if (tbFav.Keyboard == Globals.theApp.keyboards.keyb_hoeheberfavhs) {
            int iIndex = Globals.theApp.keyboards.keyb_hoeheberfav.IndexText;
            if (iIndex >= 0) {
              Globals.tcHS_Haupt[iIndex] = tbHS.Text;
              Globals.theApp.SaveHsFav(4);
              Globals.theApp.FillHauptKb("tbHS",Globals.tcHS_Haupt,Globals.theApp.keyboards.keyb_hoeheber,this);
              Globals.theApp.FillFav(4,Globals.theApp.keyboards.keyb_hoeheberfav,this);
              lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten","Bitte zu ändernde Taste wählen!");
              tbFav.Keyboard = Globals.theApp.keyboards.keyb_hoeheberfav;
              SetKeyboard(Globals.theApp.keyboards.keyb_hoeheberfav);
            }
            tbHA_Fav.SetValue(null);
            tbHS_Fav.SetValue(null);
            tbGKL_Fav.SetValue(null);
          }
        }
        // Same two-step exchange for GKL, with one extra case below for the entry "x".
        if (lastfield == "GKL") {
          if (tbFav.Keyboard == Globals.theApp.keyboards.keyb_hoeheberfav) {
            lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten","Nun neuen Wert auswählen!");
            tbFav.Keyboard = Globals.theApp.keyboards.keyb_hoeheberfavgkl;
            SetKeyboard(Globals.theApp.keyboards.keyb_hoeheberfavgkl); 
          }
          else if (tbFav.Keyboard == Globals.theApp.keyboards.keyb_hoeheberfavgkl) {
            int iIndex;
            // Choosing "x" empties every GKL favourite slot and then stores the new value in slot
            // 0, so the list restarts with one entry no matter which key was picked.
            if (tbGKL_Fav.Text == "x") {
              for (int i=0 ; i<Globals.tcGKL_Haupt.Length ; i++) Globals.tcGKL_Haupt[i] = "";
              iIndex = 0;
            }
            else
              iIndex = Globals.theApp.keyboards.keyb_hoeheberfav.IndexText;
            if (iIndex >= 0) {
              Globals.tcGKL_Haupt[iIndex] = tbGKL.Text;
              Globals.theApp.SaveGklFav(4);
              Globals.theApp.FillHauptKb("tbGKL",Globals.tcGKL_Haupt,Globals.theApp.keyboards.keyb_rund,this);
              Globals.theApp.FillFav(4,Globals.theApp.keyboards.keyb_hoeheberfav,this);
              lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten","Bitte zu ändernde Taste wählen!");
              tbFav.Keyboard = Globals.theApp.keyboards.keyb_hoeheberfav;
              SetKeyboard(Globals.theApp.keyboards.keyb_hoeheberfav);
            }
            tbHA_Fav.SetValue(null);
            tbHS_Fav.SetValue(null);
            tbGKL_Fav.SetValue(null);
          }
        }
        // Focus always returns to the favourites input, so the next keyboard press is routed there
        // again.
        tbFav.Focus();
      }
      else {
        // A null lastfield skips all field-specific logic but still reaches the section block and
        // the unit label update at the end.
        if (lastfield != null) {
          if (lastfield == "LOS") {
            // The pile number is only proposed when no pile list is active and a lot number is
            // present.
            if (!Globals.bPolterListe) {
              if (!Field("LOS").IsEmpty) {
                // Narrows the pile dataset to rows of the current file and lot before the next
                // pile number is requested, so m_lNextPol works on that filtered set.
                Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + Field("LOS").GetNoSpacesValue());
                tbPOLTER.SetValue((long?) Globals.theApp.m_lNextPol());
              }
            }
          }
          // Every pile row is scanned without stopping at a match, so when several rows share the
          // number, the last one with a non-empty STUECK sets the piece count.
          if (lastfield == "POLTER") {
            Globals.theApp.dsPolterdaten.MoveFirst();
            while (!Globals.theApp.dsPolterdaten.Eof) {
              if (Globals.theApp.dsPolterdaten.Load("POLTER").lVal == Field("POLTER").lVal) {
                if (!Globals.theApp.dsPolterdaten.Load("STUECK").IsEmpty) {
                  tbSTUECK.SetValue(Globals.theApp.dsPolterdaten.Load("STUECK").lVal);
                }
              }
              Globals.theApp.dsPolterdaten.MoveNext();
            }
          }


          // A DU_STAT of 1 or 3 is switched to 2 on every edit; other values are left alone.
          if (Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 1 || Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 3) Field("DU_STAT").lVal = 2;


          // Any non-null field edit marks the entry as changed.
          Globals.bSV_Changed = true;

          // Mode 2 treats SEKT_LANG and the section counts on formHoehe as given and checks the
          // entered lengths against them; the else branch below derives SEKT_LANG from the lengths
          // instead.
          if (Globals.theApp.iSV_zuerst == 2) {
            if (lastfield == "SEKT_LANG") {
              Globals.theApp.formHoehe.sekt_lang = Globals.theApp.ConvertToInt(Field("SEKT_LANG").lVal);
              // The old lengths are read before the A parts are overwritten, so the code can tell
              // a first entry (all four zero) from a change to existing data.
              long lOld_Av = Globals.theApp.ConvertToLong(Field("LANG_Av").lVal);
              long lOld_v  = Globals.theApp.ConvertToLong(Field("LANG_v").lVal);
              long lOld_Ah = Globals.theApp.ConvertToLong(Field("LANG_Ah").lVal);
              long lOld_h  = Globals.theApp.ConvertToLong(Field("LANG_h").lVal);
              // The front A length is section length × section count × 10; for example sekt_lang
              // 20 and sektionen_v 3 give 600. The back A length below uses sektionen_h the same
              // way.
              tbLANG_Av.SetValue(Globals.theApp.formHoehe.sekt_lang * Globals.theApp.formHoehe.sektionen_v * 10);
              // The totals are rebuilt from the A and B values held in dsSektionsdaten, not from
              // this form's fields.
              tbLANG_v.SetValue(Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Field("LANG_Av").lVal) + Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Field("LANG_Bv").lVal));
              tbLANG_Ah.SetValue(Globals.theApp.formHoehe.sekt_lang * Globals.theApp.formHoehe.sektionen_h * 10);
              tbLANG_h.SetValue(Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Field("LANG_Ah").lVal) + Globals.theApp.ConvertToInt(Globals.theApp.dsSektionsdaten.Field("LANG_Bh").lVal));
              // If any earlier length was non-zero and this form is active, iCalcType 1 is raised
              // through timerCalc and the method returns, skipping the volume update. A first
              // entry with all zeros passes through silently.
              if (!(lOld_Av == 0 && lOld_v == 0 && lOld_Ah == 0 && lOld_h == 0)) {
                if (Globals.theApp.activeForm == this) {
                  bCalcMessage     = true;
                  iCalcType        = 1;
                  timerCalc.Enabled = true;
                  return;
                }
              }
            }
            // All length checks need a positive SEKT_LANG, which also keeps the modulo below from
            // dividing by zero.
            if (Globals.theApp.ConvertToLong(Field("SEKT_LANG").lVal) > 0) {
              if (lastfield == "LANG_v") {
                // With lHoeheBvorne zero there is no front B part, so the whole front length must
                // equal the A part. With SEKT_LANG 20, LANG_v 650 fails the multiple test (650 %
                // 200 = 50) and raises type 2; LANG_v 600 with sektionen_v 3 passes and becomes
                // LANG_Av.
                if (Globals.theApp.formHoehe.lHoeheBvorne == 0) {
                  if (Globals.theApp.ConvertToLong(Field("LANG_v").lVal) % (Globals.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10) != 0) {
                    bCalcMessage     = true;
                    iCalcType        = 2;
                    timerCalc.Enabled = true;
                    return;
                  }
                  if (Globals.theApp.ConvertToLong(Field("LANG_v").lVal) != Globals.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10 * Globals.theApp.formHoehe.sektionen_v) {
                    bCalcMessage     = true;
                    iCalcType        = 3;
                    timerCalc.Enabled = true;
                    return;
                  }
                  tbLANG_Av.SetValue(Globals.theApp.ConvertToLong(Field("LANG_v").lVal));
                }
                else {
                  if (Globals.theApp.ConvertToLong(Field("LANG_v").lVal) < Globals.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10 * Globals.theApp.formHoehe.sektionen_v) {
                    bCalcMessage     = true;
                    iCalcType        = 4;
                    timerCalc.Enabled = true;
                    return;
                  }
                  if (Globals.theApp.ConvertToLong(Field("LANG_v").lVal) == Globals.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10 * Globals.theApp.formHoehe.sektionen_v) {
                    bCalcMessage     = true;
                    iCalcType        = 5;
                    timerCalc.Enabled = true;
                    return;
                  }
                  tbLANG_Bv.SetValue(Globals.theApp.ConvertToLong(Field("LANG_v").lVal) - Globals.theApp.ConvertToLong(Field("LANG_Av").lVal));
                }
              }
              // Mirror of the LANG_v checks for the back length, using lHoeheBhinten and
              // sektionen_h and raising types 6 to 9.
              if (lastfield == "LANG_h") {
                if (Globals.theApp.formHoehe.lHoeheBhinten == 0) {
                  if (Globals.theApp.ConvertToLong(Field("LANG_h").lVal) % (Globals.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10) != 0) {
                    bCalcMessage     = true;
                    iCalcType        = 6;
                    timerCalc.Enabled = true;
                    return;
                  }
                  if (Globals.theApp.ConvertToLong(Field("LANG_h").lVal) != Globals.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10 * Globals.theApp.formHoehe.sektionen_h) {
                    bCalcMessage     = true;
                    iCalcType        = 7;
                    timerCalc.Enabled = true;
                    return;
                  }
                  tbLANG_Ah.SetValue(Globals.theApp.ConvertToLong(Field("LANG_h").lVal));
                }
                else {
                  if (Globals.theApp.ConvertToLong(Field("LANG_h").lVal) < Globals.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10 * Globals.theApp.formHoehe.sektionen_h) {
                    bCalcMessage     = true;
                    iCalcType        = 8;
                    timerCalc.Enabled = true;
                    return;
                  }
                  if (Globals.theApp.ConvertToLong(Field("LANG_h").lVal) == Globals.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10 * Globals.theApp.formHoehe.sektionen_h) {
                    bCalcMessage     = true;
                    iCalcType        = 9;
                    timerCalc.Enabled = true;
                    return;
                  }
                  tbLANG_Bh.SetValue(Globals.theApp.ConvertToLong(Field("LANG_h").lVal) - Globals.theApp.ConvertToLong(Field("LANG_Ah").lVal));
                }
              }
              // A directly entered front A part is validated only when a front B part exists, and
              // the total is then rebuilt as A plus B.
              if (lastfield == "LANG_Av") {
                if (Globals.theApp.formHoehe.lHoeheBvorne != 0) {
                  if (Globals.theApp.ConvertToLong(Field("LANG_Av").lVal) % (Globals.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10) != 0) {
                    bCalcMessage     = true;
                    iCalcType        = 10;
                    timerCalc.Enabled = true;
                    return;
                  }
                  if (Globals.theApp.ConvertToLong(Field("LANG_Av").lVal) != Globals.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10 * Globals.theApp.formHoehe.sektionen_v) {
                    bCalcMessage     = true;
                    iCalcType        = 11;
                    timerCalc.Enabled = true;
                    return;
                  }
                  tbLANG_v.SetValue(Globals.theApp.ConvertToLong(Field("LANG_Av").lVal) + Globals.theApp.ConvertToLong(Field("LANG_Bv").lVal));
                }
              }
              if (lastfield == "LANG_Ah") {
                // This branch tests lHoeheBhinten, the back flag, since the field being checked is
                // a back length.
                if (Globals.theApp.formHoehe.lHoeheBhinten != 0) {
                  // Same multiple and exact-size rules as the front A part, raising types 12 and
                  // 13, then the back total is rebuilt.
                  if (Globals.theApp.ConvertToLong(Field("LANG_Ah").lVal) % (Globals.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10) != 0) {
                    bCalcMessage     = true;
                    iCalcType        = 12;
                    timerCalc.Enabled = true;
                    return;
                  }
                  if (Globals.theApp.ConvertToLong(Field("LANG_Ah").lVal) != Globals.theApp.ConvertToLong(Field("SEKT_LANG").lVal) * 10 * Globals.theApp.formHoehe.sektionen_h) {
                    bCalcMessage     = true;
                    iCalcType        = 13;
                    timerCalc.Enabled = true;
                    return;
                  }
                  tbLANG_h.SetValue(Globals.theApp.ConvertToLong(Field("LANG_Ah").lVal) + Globals.theApp.ConvertToLong(Field("LANG_Bh").lVal));
                }
              }
            }
            // B parts are not validated; editing one only refreshes its side's total.
            if (lastfield == "LANG_Bv") tbLANG_v.SetValue(Globals.theApp.ConvertToLong(Field("LANG_Av").lVal) + Globals.theApp.ConvertToLong(Field("LANG_Bv").lVal));
            if (lastfield == "LANG_Bh") tbLANG_h.SetValue(Globals.theApp.ConvertToLong(Field("LANG_Ah").lVal) + Globals.theApp.ConvertToLong(Field("LANG_Bh").lVal));
            // LANG_A is the rounded mean of the front and back A parts: Av 400 and Ah 401 give
            // (801 / 2) + 0.5 = 401.0, so 401. With no back part it is just Av. LANG_B follows the
            // same rule. In mode 2 this runs after every field.
            if (Globals.theApp.ConvertToLong(Field("LANG_Ah").lVal) > 0) tbLANG_A.SetValue((long) (((Globals.theApp.ConvertToDouble(Field("LANG_Av").lVal) + Globals.theApp.ConvertToDouble(Field("LANG_Ah").lVal)) / 2) + 0.5));
            if (Globals.theApp.ConvertToLong(Field("LANG_Ah").lVal) == 0) tbLANG_A.SetValue(Globals.theApp.ConvertToLong(Field("LANG_Av").lVal));
            if (Globals.theApp.ConvertToLong(Field("LANG_Bh").lVal) > 0) tbLANG_B.SetValue((long) (((Globals.theApp.ConvertToDouble(Field("LANG_Bv").lVal) + Globals.theApp.ConvertToDouble(Field("LANG_Bh").lVal)) / 2) + 0.5));
            if (Globals.theApp.ConvertToLong(Field("LANG_Bh").lVal) == 0) tbLANG_B.SetValue(Globals.theApp.ConvertToLong(Field("LANG_Bv").lVal));
          }

          else {

            // The section length is derived from the shorter of the two totals, or from the front
            // total alone when the back total is zero.
            if (lastfield == "LANG_v" || lastfield == "LANG_h") {
              long lMax;
              long lSektLang;

              if (Globals.theApp.ConvertToLong(Field("LANG_h").lVal) == 0)
                lMax = Globals.theApp.ConvertToLong(Field("LANG_v").lVal);
              else if (Globals.theApp.ConvertToLong(Field("LANG_v").lVal) < Globals.theApp.ConvertToLong(Field("LANG_h").lVal))
                lMax = Globals.theApp.ConvertToLong(Field("LANG_v").lVal);
              else
                lMax = Globals.theApp.ConvertToLong(Field("LANG_h").lVal);

              // The bands map, for example, lMax 1500 to 20 and 4000 to 40, and anything above
              // 8000 to 100. Values at or below 1000, including zero, give 10.
              if (lMax <= 1000)
                lSektLang = 10;
              else if (lMax > 1000 && lMax <= 2000)
                lSektLang = 20;
              else if (lMax > 2000 && lMax <= 4000)
                lSektLang = 40;
              else if (lMax > 4000 && lMax <= 6000)
                lSektLang = 60;
              else if (lMax > 6000 && lMax <= 8000)
                lSektLang = 80;
              else
                lSektLang = 100;

              // When STORA is set the section length is always 10, whatever the band.
              if (Globals.theApp.STORA)
                tbSEKT_LANG.SetValue(10);
              else
                tbSEKT_LANG.SetValue(lSektLang);
            }
            if (lastfield == "LANG_v" || lastfield == "LANG_h" || lastfield == "SEKT_LANG") {
              // SEKT_LANG is read only after the step above has set it, so a length edit uses the
              // newly derived section length.
              long lBstLang = Globals.theApp.ConvertToLong(Field("SEKT_LANG").lVal);
              if (lBstLang > 0) {
                // Integer division rounds each total down to whole multiples of SEKT_LANG × 10:
                // with SEKT_LANG 20, LANG_v 650 gives 650 / 20 = 32, then 32 / 10 = 3, so LANG_Av
                // is 20 × 3 × 10 = 600 and LANG_Bv becomes the remainder, 50.
                tbLANG_Av.SetValue(lBstLang * (Globals.theApp.ConvertToLong(Field("LANG_v").lVal) / lBstLang / 10) * 10);
                tbLANG_Ah.SetValue(lBstLang * (Globals.theApp.ConvertToLong(Field("LANG_h").lVal) / lBstLang / 10) * 10);
                if (Globals.theApp.ConvertToLong(Field("LANG_Ah").lVal) > 0) tbLANG_A.SetValue((long) (((Globals.theApp.ConvertToDouble(Field("LANG_Av").lVal) + Globals.theApp.ConvertToDouble(Field("LANG_Ah").lVal)) / 2) + 0.5));
                if (Globals.theApp.ConvertToLong(Field("LANG_Ah").lVal) == 0) tbLANG_A.SetValue(Globals.theApp.ConvertToLong(Field("LANG_Av").lVal));
                tbLANG_Bv.SetValue(Globals.theApp.ConvertToLong(Field("LANG_v").lVal) - Globals.theApp.ConvertToLong(Field("LANG_Av").lVal));
                tbLANG_Bh.SetValue(Globals.theApp.ConvertToLong(Field("LANG_h").lVal) - Globals.theApp.ConvertToLong(Field("LANG_Ah").lVal));
                if (Globals.theApp.ConvertToLong(Field("LANG_Bh").lVal) > 0) tbLANG_B.SetValue((long) (((Globals.theApp.ConvertToDouble(Field("LANG_Bv").lVal) + Globals.theApp.ConvertToDouble(Field("LANG_Bh").lVal)) / 2) + 0.5));
                if (Globals.theApp.ConvertToLong(Field("LANG_Bh").lVal) == 0) tbLANG_B.SetValue(Globals.theApp.ConvertToLong(Field("LANG_Bv").lVal));
              }
            }
            // In this mode, editing one part of a side recomputes the other part so that A plus B
            // still equals that side's total.
            if (lastfield == "LANG_Av") tbLANG_Bv.SetValue(Globals.theApp.ConvertToLong(Field("LANG_v").lVal) - Globals.theApp.ConvertToLong(Field("LANG_Av").lVal));
            if (lastfield == "LANG_Bv") tbLANG_Av.SetValue(Globals.theApp.ConvertToLong(Field("LANG_v").lVal) - Globals.theApp.ConvertToLong(Field("LANG_Bv").lVal));
            if (lastfield == "LANG_Ah") tbLANG_Bh.SetValue(Globals.theApp.ConvertToLong(Field("LANG_h").lVal) - Globals.theApp.ConvertToLong(Field("LANG_Ah").lVal));
            if (lastfield == "LANG_Bh") tbLANG_Ah.SetValue(Globals.theApp.ConvertToLong(Field("LANG_h").lVal) - Globals.theApp.ConvertToLong(Field("LANG_Bh").lVal));
          }

          // The averages must follow any part edit in either mode, because the volume formula
          // below reads LANG_A and LANG_B.
          if (lastfield == "LANG_Av" || lastfield == "LANG_Ah") {
            if (Globals.theApp.ConvertToLong(Field("LANG_Ah").lVal) > 0) tbLANG_A.SetValue((long) (((Globals.theApp.ConvertToDouble(Field("LANG_Av").lVal) + Globals.theApp.ConvertToDouble(Field("LANG_Ah").lVal)) / 2) + 0.5));
            if (Globals.theApp.ConvertToLong(Field("LANG_Ah").lVal) == 0) tbLANG_A.SetValue(Globals.theApp.ConvertToLong(Field("LANG_Av").lVal));
            if (Globals.theApp.ConvertToLong(Field("LANG_Bh").lVal) > 0) tbLANG_B.SetValue((long) (((Globals.theApp.ConvertToDouble(Field("LANG_Bv").lVal) + Globals.theApp.ConvertToDouble(Field("LANG_Bh").lVal)) / 2) + 0.5));
            if (Globals.theApp.ConvertToLong(Field("LANG_Bh").lVal) == 0) tbLANG_B.SetValue(Globals.theApp.ConvertToLong(Field("LANG_Bv").lVal));
          }

          if (lastfield == "AHL" || lastfield == "SEKT_LANG" || lastfield == "HOHE_A" || lastfield == "HOHE_B" || lastfield == "VOL_C" || lastfield == "RFakt" || lastfield == "UFakt" ||
            lastfield == "LANG_v" || lastfield == "LANG_h" || lastfield == "LANG_Bv" || lastfield == "LANG_Bh") {

            // Each part volume is AHL × length × height / 10000, rounded half up: AHL 100, LANG_A
            // 600 and HOHE_A 150 give 9,000,000 / 10000 = 900.
            tbVOL_A.SetValue((long) (Globals.theApp.ConvertToDouble(Field("AHL").lVal) * Globals.theApp.ConvertToDouble(Field("LANG_A").lVal) * Globals.theApp.ConvertToDouble(Field("HOHE_A").lVal) / 10000 + 0.5));
            tbVOL_B.SetValue((long) (Globals.theApp.ConvertToDouble(Field("AHL").lVal) * Globals.theApp.ConvertToDouble(Field("LANG_B").lVal) * Globals.theApp.ConvertToDouble(Field("HOHE_B").lVal) / 10000 + 0.5));
            // The total, RM and FM are only refreshed while VOL_A is positive. RM is VOL × RFakt /
            // 100 and FM is RM × UFakt / 100, each rounded half up, so FM depends on the RM value
            // just written.
            if (Globals.theApp.ConvertToLong(Field("VOL_A").lVal) > 0) {
              tbVOL.SetValue(Globals.theApp.ConvertToLong(Field("VOL_A").lVal) + Globals.theApp.ConvertToLong(Field("VOL_B").lVal) + Globals.theApp.ConvertToLong(Field("VOL_C").lVal));
              tbRM.SetValue((long) (Globals.theApp.ConvertToDouble(Field("VOL").lVal) * Globals.theApp.ConvertToLong(Field("RFakt").lVal) / 100 + 0.5));
              tbFM.SetValue((long) (Globals.theApp.ConvertToDouble(Field("RM").lVal) * Globals.theApp.ConvertToDouble(Field("UFakt").lVal) / 100 + 0.5));
            }
          }

          // As with piles, every lot row is scanned, so the last matching row that has both
          // coordinates supplies them.
          if (lastfield == "LOS") {
            Globals.theApp.dsLosdaten.MoveFirst();
            while (!Globals.theApp.dsLosdaten.Eof) {
              if (Globals.theApp.dsLosdaten.Load("LOS").lVal == Field("LOS").lVal) {
                if (!Globals.theApp.dsLosdaten.Load("LATITUDE").IsEmpty && !Globals.theApp.dsLosdaten.Load("LONGITUDE").IsEmpty) {
                  tbLATITUDE.SetValue (Globals.theApp.dsLosdaten.Load("LATITUDE").strVal);
                  tbLONGITUDE.SetValue(Globals.theApp.dsLosdaten.Load("LONGITUDE").strVal);
                }
              }
              Globals.theApp.dsLosdaten.MoveNext();
            }
            SetLosName();
          }

          if (lastfield == "HA") {
            // TextOffset gives -1 when the HA text is not in tcHA; then nothing is done. Otherwise
            // a non-empty bark entry for that wood type fills ENTR, and Calc runs again for ENTR
            // so its own dependent steps follow.
            int iOffset = Globals.theApp.TextOffset(Globals.tcHA,Field("HA").strVal);
            if (iOffset == -1)
              ;
            else if (Globals.tcHA_Rinde[iOffset] != "") {
              tbENTR.SetValue(Globals.tcHA_Rinde[iOffset]);
              Calc("ENTR");
            }
          }

          if (lastfield == "HA") {
            // A zero share percentage defaults to 100 when the assortment is first chosen.
            if (Globals.theApp.ConvertToInt(Field("HA_Proz").lVal) == 0) tbHA_Proz.SetValue(100);
          }
          if (lastfield == "GKL") {
            if (Globals.theApp.ConvertToInt(Field("GKL_Proz").lVal) == 0) tbGKL_Proz.SetValue(100);
          }
          // VORBEL_N is a manual preset choice. VORBEL_N_1 is the same action triggered by the
          // automatic lookup further down, and it never toggles the model flag.
          if (lastfield == "VORBEL_N" || lastfield == "VORBEL_N_1") {
            // Preset number 0 only offers to create a preset from the current input; the method
            // returns whether or not the user agrees.
            if (Globals.theApp.ConvertToInt(tbVORBEL_N.DbField.lVal) == 0) {
              LastFocused = tbFocused;
              if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten","Vorbelegung aus aktueller Eingabe anlegen?")) == System.Windows.Forms.DialogResult.Yes)
                btKopieren_Click(null,null);
              return;
            }
            // The dataset cursor is moved to the preset by its 1-based number: for number 3 the
            // loop calls MoveNext twice, then Read loads that row.
            Globals.theApp.dsVorbeldaten.MoveFirst();
            for (int i=1 ; i<tbVORBEL_N.DbField.lVal ; i++)
              Globals.theApp.dsVorbeldaten.MoveNext();
            Globals.theApp.dsVorbeldaten.Read();
            // For a manual choice, if every non-empty preset field already matches the form, the
            // preset is treated as a request to switch its model flag instead of being applied
            // again.
            bool bAlle = (lastfield == "VORBEL_N");
            if (bAlle && !Globals.theApp.dsVorbeldaten.Field("HA").IsEmpty      && Globals.theApp.dsVorbeldaten.Field("HA").GetFormatedValue()      != Field("HA").GetFormatedValue())      bAlle = false;
            if (bAlle && !Globals.theApp.dsVorbeldaten.Field("HS").IsEmpty      && Globals.theApp.dsVorbeldaten.Field("HS").GetFormatedValue()      != Field("HS").GetFormatedValue())      bAlle = false;
            if (bAlle && !Globals.theApp.dsVorbeldaten.Field("GKL").IsEmpty     && Globals.theApp.dsVorbeldaten.Field("GKL").GetFormatedValue()     != Field("GKL").GetFormatedValue())     bAlle = false;
            if (bAlle && !Globals.theApp.dsVorbeldaten.Field("AHL").IsEmpty     && Globals.theApp.dsVorbeldaten.Field("AHL").GetFormatedValue()     != Field("AHL").GetFormatedValue())     bAlle = false;
            if (bAlle && !Globals.theApp.dsVorbeldaten.Field("LOS").IsEmpty     && Globals.theApp.dsVorbeldaten.Field("LOS").GetFormatedValue()     != Field("LOS").GetFormatedValue())     bAlle = false;
            if (bAlle && !Globals.theApp.dsVorbeldaten.Field("ENTR").IsEmpty    && Globals.theApp.dsVorbeldaten.Field("ENTR").GetFormatedValue()    != Field("ENTR").GetFormatedValue())    bAlle = false;
            if (bAlle && !Globals.theApp.dsVorbeldaten.Field("Kal").IsEmpty     && Globals.theApp.dsVorbeldaten.Field("Kal").GetFormatedValue()     != Field("Kal").GetFormatedValue())     bAlle = false;
            if (bAlle && !Globals.theApp.dsVorbeldaten.Field("Nutz").IsEmpty    && Globals.theApp.dsVorbeldaten.Field("Nutz").GetFormatedValue()    != Field("Nutz").GetFormatedValue())    bAlle = false;
            if (bAlle && !Globals.theApp.dsVorbeldaten.Field("POLTER").IsEmpty  && Globals.theApp.dsVorbeldaten.Field("POLTER").GetFormatedValue()  != Field("POLTER").GetFormatedValue())  bAlle = false;
            if (bAlle && !Globals.theApp.dsVorbeldaten.Field("Preis").IsEmpty   && Globals.theApp.dsVorbeldaten.Field("Preis").GetFormatedValue()   != Field("Preis").GetFormatedValue())   bAlle = false;
            if (bAlle && !Globals.theApp.dsVorbeldaten.Field("Bemerk").IsEmpty  && Globals.theApp.dsVorbeldaten.Field("Bemerk").GetFormatedValue()  != Field("Bemerk").GetFormatedValue())  bAlle = false;
            if (bAlle && !Globals.theApp.dsVorbeldaten.Field("WO_ID").IsEmpty   && Globals.theApp.dsVorbeldaten.Field("WO_ID").GetFormatedValue()   != Field("WO_ID").GetFormatedValue())   bAlle = false;
            if (bAlle && !Globals.theApp.dsVorbeldaten.Field("UFakt").IsEmpty   && Globals.theApp.dsVorbeldaten.Field("UFakt").GetFormatedValue()   != Field("UFakt").GetFormatedValue())   bAlle = false;
            if (bAlle && !Globals.theApp.dsVorbeldaten.Field("RFakt").IsEmpty   && Globals.theApp.dsVorbeldaten.Field("RFakt").GetFormatedValue()   != Field("RFakt").GetFormatedValue())   bAlle = false;
            if (bAlle) {
              if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal != 1) {
                if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten","Vorbelegung als Modell aktivieren?")) == System.Windows.Forms.DialogResult.Yes) {
                  // Activating a model first clears MODELL on every other row, so at most one
                  // preset is the model afterwards. The cursor index is saved and restored because
                  // that loop moves it. m_iVorbModell stores the 1-based preset number.
                  int iTemp = Globals.theApp.dsVorbeldaten.Index;
                  Globals.theApp.dsVorbeldaten.MoveFirst();
                  while (!Globals.theApp.dsVorbeldaten.Eof) {
                    Globals.theApp.dsVorbeldaten.Read();
                    if (Globals.theApp.dsVorbeldaten.Field("MODELL").lVal == 1) {
                      Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
                      Globals.theApp.dsVorbeldaten.SaveDs();
                    }
                    Globals.theApp.dsVorbeldaten.MoveNext();
                  }
                  Globals.theApp.dsVorbeldaten.Index = iTemp;
                  Globals.theApp.dsVorbeldaten.Read();
                  Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 1;
                  Globals.theApp.dsVorbeldaten.SaveDs();
                  m_bVorbModell = true;
                  m_iVorbModell = iTemp + 1;
                  Globals.theApp.FillVorbel(3);
                  Invalidate();
                }
              }
              else {
                if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten","Modell-Vorbelegung deaktivieren?")) == System.Windows.Forms.DialogResult.Yes) {
                  Globals.theApp.dsVorbeldaten.Field("MODELL").lVal = 0;
                  Globals.theApp.dsVorbeldaten.SaveDs();
                  Globals.theApp.FillVorbel(3);
                  Invalidate();
                  m_bVorbModell = false;
                }
              }
              // A model toggle never applies the preset's values.
              return;
            }

            // AUTO_VB is set to 0 and saved while the preset is applied, so the nested Calc calls
            // for HA, HS, GKL and AHL do not start the automatic preset lookup. The original value
            // is written back at the end.
            long lAutoVb = Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal);
            Globals.theApp.dsKopfdaten.Read();
            Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
            Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = System.DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
            Globals.theApp.dsKopfdaten.SaveDs();

            // GetFormatedValue pads to the field width, so a value of only spaces means the preset
            // left that field empty and it is skipped. Each value that is applied is followed by
            // Calc for that field, so dependent steps such as the bark and factor lookups also
            // run.
            if (Globals.theApp.dsVorbeldaten.Field("HA").GetFormatedValue() != "   ") {
              tbHA.SetValue(Globals.theApp.dsVorbeldaten.Field("HA").GetFormatedValue());
              Calc("HA");
            }
            if (Globals.theApp.dsVorbeldaten.Field("HS").GetFormatedValue() != "   ") {
              tbHS.SetValue(Globals.theApp.dsVorbeldaten.Field("HS").GetFormatedValue());
              Calc("HS");
            }
            if (Globals.theApp.dsVorbeldaten.Field("GKL").GetFormatedValue() != "   ") {
              tbGKL.SetValue(Globals.theApp.dsVorbeldaten.Field("GKL").GetFormatedValue());
              Calc("GKL");
            }
            if (Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("AHL").lVal) != 0) {
              tbAHL.SetValue(Globals.theApp.dsVorbeldaten.Field("AHL").lVal);
              Calc("AHL");
            }
            if (Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("LOS").lVal) != 0) {
              tbLOS.SetValue(Globals.theApp.dsVorbeldaten.Field("LOS").lVal);
              Calc("LOS");
            }
            if (Globals.theApp.dsVorbeldaten.Field("ENTR").GetFormatedValue()  != "   ") {
              tbENTR.SetValue(Globals.theApp.dsVorbeldaten.Field("ENTR").GetFormatedValue());
              Calc("ENTR");
            }
            if (Globals.theApp.dsVorbeldaten.Field("Kal").GetFormatedValue()   != "  ") {
              tbKal.SetValue(Globals.theApp.dsVorbeldaten.Field("Kal").GetFormatedValue());
              Calc("Kal");
            }
            if (Globals.theApp.dsVorbeldaten.Field("Nutz").GetFormatedValue()  != "  ") {
              tbNutz.SetValue(Globals.theApp.dsVorbeldaten.Field("Nutz").GetFormatedValue());
              Calc("Nutz");
            }
            if (Globals.theApp.dsVorbeldaten.Field("Bemerk").GetFormatedValue()!= "                                        ") {
              tbBemerk.SetValue(Globals.theApp.dsVorbeldaten.Field("Bemerk").GetFormatedValue());
              Calc("Bemerk");
            }
            // A preset location only takes effect when it differs from the current one. It is also
            // recorded as LAST_WO in the header with a fresh UTC timestamp before the location
            // display is refreshed.
            if (Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal) != 0) {
              if (Field("WO_ID").lVal != Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal) {
                Field("WO_ID").lVal = Globals.theApp.dsVorbeldaten.Field("WO_ID").lVal;
                Globals.theApp.dsKopfdaten.Read();
                Globals.theApp.dsKopfdaten.Field("LAST_WO").lVal = Field("WO_ID").lVal;
                Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = System.DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
                Globals.theApp.dsKopfdaten.SaveDs();
                SetWaldort();
              }
            }
            if (Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("UFakt").lVal) != 0) {
              tbUFakt.SetValue(Globals.theApp.dsVorbeldaten.Field("UFakt").lVal);
              Calc("UFakt");
            }
            if (Globals.theApp.ConvertToLong(Globals.theApp.dsVorbeldaten.Field("RFakt").lVal) != 0) {
              tbRFakt.SetValue(Globals.theApp.dsVorbeldaten.Field("RFakt").lVal);
              Calc("RFakt");
            }
            // After applying, the preset number field is set to -1 and the saved AUTO_VB value is
            // restored and saved. The return skips the rest, since each nested Calc has already
            // handled its own field.
            tbVORBEL_N.DbField.lVal = -1;
            Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = lAutoVb;
            Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = System.DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
            Globals.theApp.dsKopfdaten.SaveDs();
            return;
          }

          if (lastfield == "HS") {
            // HS_HAUPT keeps the species as entered, because the Holzsorten step below may replace
            // HS with a sub-species.
            Field("HS_HAUPT").strVal = Field("HS").strVal;
            ChangeHSGruppe();
          }

          // The conversion factor depends on species, assortment, bark and AHL. The reduction
          // factor below ignores species and bark.
          if (lastfield == "HA" || lastfield == "HA_Proz" || lastfield == "HA2" || lastfield == "HA2_Proz" || lastfield == "HA3" || lastfield == "HA3_Proz" ||
              lastfield == "HS" || lastfield == "ENTR" ||
              lastfield == "AHL"
             )

            FindUmrFaktor();

          if (lastfield == "HA" || lastfield == "HA_Proz" || lastfield == "HA2" || lastfield == "HA2_Proz" || lastfield == "HA3" || lastfield == "HA3_Proz"||
              lastfield == "AHL"
             ) FindRedFaktor();
          // Automatic presets run only for AUTO_VB 1 or 2, and only after one of the key fields
          // changed.
          if (Globals.theApp.ConvertToLong(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal) == 1 || Globals.theApp.ConvertToLong(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal) == 2) {
            if (lastfield == "HA" || lastfield == "HS" || lastfield == "GKL" || lastfield == "AHL" || lastfield == "STKL") {
              int iVorbel;
              long? lLfdNr = 0;
              Globals.theApp.GetAutoVorbel(2,Field("HA"),Field("HS"),Field("GKL"),Field("AHL"),Field("AHL"),Field("STKL"), out iVorbel, out lLfdNr);
              // With STORA set and no matching preset, the lot is cleared to 0 and recalculated.
              if (Globals.theApp.STORA && iVorbel == 0) {
                tbLOS.SetValue(0);
                Calc("LOS");
              }
              if (iVorbel > 0) {
                // AUTO_VB 2 uses the match only to set the lot to the returned running number.
                if (Globals.theApp.ConvertToLong(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal) == 2) {
                  tbLOS.SetValue(lLfdNr);
                  Calc("LOS");
                }
                // AUTO_VB 1 applies the matched preset as VORBEL_N_1. Because the preset branch
                // saves and restores the AUTO_VB it reads, which is 0 at that point, the value is
                // written back here afterwards.
                if (Globals.theApp.ConvertToLong(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal) == 1) {
                  int iAutoVb = Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal);
                  Globals.theApp.dsKopfdaten.Read();
                  Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
                  Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = System.DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
                  Globals.theApp.dsKopfdaten.SaveDs();
                  tbVORBEL_N.DbField.lVal = iVorbel;
                  Calc("VORBEL_N_1");
                  Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = iAutoVb;
                  Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = System.DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
                  Globals.theApp.dsKopfdaten.SaveDs();
                  return;
                }
              }
            }
          }
          if (lastfield == "HA" || lastfield == "HS") {
            int iOffset = Globals.theApp.TextOffset(Globals.tcHA,Field("HA").strVal);
            // An unknown HA falls back to offset 0, so tcHA_Gruppe is always indexed in range.
            if (iOffset == -1) iOffset = 0;
            if (Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte") != null) { 
              XmlNodeList xn = Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Holzsorten").SelectNodes("Holzsorte");
              for (int i=0 ; i<xn.Count ; i++) { 
                // For a species whose group contains "Schicht", HS is replaced with the first
                // SubSorte's Nadel or Laub text, chosen by the assortment group letter 'N' or 'L'.
                // Any other letter leaves HS unchanged.
                if (xn[i].SelectSingleNode("Name").InnerText == Field("HS_HAUPT").GetNoSpacesValue() && xn[i].SelectSingleNode("Gruppe").InnerText.Contains("Schicht") == true) { 
                  if (Globals.tcHA_Gruppe[iOffset] == 'N') { 
                    if (xn[i].SelectSingleNode("SubSorten") != null && xn[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null) { 
                      XmlNodeList xsn = xn[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
                      if (xsn.Count>0)
                        tbHS.SetValue(xsn[0].SelectSingleNode("Nadel").InnerText);
                    }
                  }
                  if (Globals.tcHA_Gruppe[iOffset] == 'L') { 
                    if (xn[i].SelectSingleNode("SubSorten") != null && xn[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte") != null) { 
                      XmlNodeList xsn = xn[i].SelectSingleNode("SubSorten").SelectNodes("SubSorte");
                      if (xsn.Count>0)
                        tbHS.SetValue(xsn[0].SelectSingleNode("Laub").InnerText);
                    }
                  }
                }
              }
            }
          }
        }
        // Section 1 rows on a dataset not at its end take piece count and solid volume from a
        // per-pile XML file named after the pile UUID in the SZE_DATA photo folder, which is
        // created if missing.
        if (Field("SEKTION").lVal == 1 && !Dataset.Eof) {
          if (lastfield == "HA" || lastfield == "HS" || lastfield == "ENTR" || lastfield == "AHL") {
            FindUmrFaktor();
            string sValue = Globals.fotopath + Globals.strSlash + "SZE_DATA";
            if (!Directory.Exists(sValue)) Directory.CreateDirectory(sValue);
            sValue = sValue + Globals.strSlash + Globals.theApp.dsPolterdaten.Field("UUID").GetNoSpacesValue() + ".xml";
            if (File.Exists(sValue)) {
              XmlDocument xd = new XmlDocument();
              xd.XmlResolver = null;
              xd.Load(sValue);
              XmlNode xn = xd.SelectSingleNode("Root");
              XmlNodeList xl = xn.SelectNodes("Photo");
              // Each circle adds π × (radius / MeterInPx)² × AHL / 100. Radius 50 with MeterInPx
              // 200 gives π × 0.0625 ≈ 0.196, and AHL 400 makes it ≈ 0.785. Circles are counted
              // even when their photo has no scale, but they then add no volume.
              double dSum = 0;
              int    iCount = 0;
              if (xl != null) { 
                for (int i=0 ; i<xl.Count ; i++) { 
                  XmlNode xs = xl[i].SelectSingleNode("Scale");
                  double dPixeltoMeter = 0;
                  if (xs != null)
                    dPixeltoMeter = Globals.theApp.ConvertToDouble(xs.SelectSingleNode("MeterInPx").InnerText);
                  XmlNodeList xc = xl[i].SelectNodes("Circle");
                  for (int j=0 ; j<xc.Count ; j++) { 
                    if (dPixeltoMeter != 0) {
                      double dRadius = Globals.theApp.ConvertToDouble(xc[j].SelectSingleNode("Radius").InnerText);
                      dSum += Math.PI * Math.Pow(dRadius/dPixeltoMeter,2) * Globals.theApp.ConvertToDouble(Field("AHL").lVal)/100;
                    }
                    iCount ++;
                  }
                }
              }

              // FM is the sum × 100 truncated, not rounded, so ≈ 0.785 becomes 78. A zero sum
              // keeps the existing FM.
              tbSTUECK.SetValue(iCount);
              if (dSum != 0) tbFM.SetValue((long) (dSum * 100));
              // RM is derived backwards from FM as FM / UFakt × 100, rounded half up, mirroring FM
              // = RM × UFakt / 100 above: FM 78 and UFakt 70 give 111.43 + 0.5, so 111. A zero
              // UFakt leaves RM unchanged.
              if (Globals.theApp.ConvertToLong(Field("UFakt").lVal) != 0) tbRM.SetValue((long) ((float) Globals.theApp.ConvertToLong(Field("FM").lVal) / (float) Globals.theApp.ConvertToLong(Field("UFakt").lVal) * 100 + 0.5));
            }
          }
          if (lastfield == "UFakt") {
            if (Globals.theApp.ConvertToLong(Field("UFakt").lVal) != 0) tbRM.SetValue((long) ((float) Globals.theApp.ConvertToLong(Field("FM").lVal) / (float) Globals.theApp.ConvertToLong(Field("UFakt").lVal) * 100 + 0.5));
          }
        }
        // The unit label and Einht_RM follow the current species on every call in entry mode,
        // including when lastfield is null.
        iDummy = Globals.theApp.HS_Offset(Field("HS").strVal,2);
        lbRM.Text = Globals.tcHS_Einheit[iDummy];
        Field("Einht_RM").strVal = Globals.tcHS_Einheit[iDummy];
      }

    }

  }
}
