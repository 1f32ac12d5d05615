/*
 * Reconfigures the timber entry form for the wood sort of the current record, and steps through
 * the dataset. ChangeDSType looks up text offsets for the HA, HS, STKL and ENTR fields and reads
 * the wood type and group for the HS offset. It returns early for an unchanged type-1 record.
 * Otherwise it adjusts the wood number and rebuilds the shared Globals keyboard arrays for grade
 * and stem classes. It then fills the keyboards and chooses the central input field. For type 1,
 * SetCentralFieldRund switches between measured and estimated entry, and MoveNext and MovePrev
 * store, move and re-read records unless search or favourites mode is active.
 */
#pragma warning disable 1587

#region Using Directives

using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Sense;

#endregion Using Directives

namespace Rundholz
{
    #region Class FormHolz

    public partial class FormHolz : FormDb
    {
        /// <summary>
        ///   Legt allgemeine Variablen fest, abhaengig vom gegebenen OBJART
        /// </summary>
        /// <param name="bCalc"> Aufruf von Read(..) legt fest, ob Calc durchgefuehrt werden soll </param>
        private void ChangeDSType(bool bCalc)
        {
            // A missing HA text (-1) falls back to offset 0, so the offset can always be used as
            // an index.
            m_HA_Offset = Globals.theApp.TextOffset(Globals.tcHA, Field("HA").strVal);
            if (m_HA_Offset == -1) m_HA_Offset = 0;

            //bei Holzsortenwechsel : Wechsle auch Holzsortentext
            m_HS_Offset = Globals.theApp.HS_Offset(Field("HS").strVal, idType);
            // If the HS value has no offset, the HS_HAUPT value is looked up instead, and that
            // second result is used as it stands.
            if (m_HS_Offset == -1) m_HS_Offset = Globals.theApp.HS_Offset(Field("HS_HAUPT").strVal, idType);

            // Both stem-class offsets keep -1 when not found; the STKL_H one is checked further
            // down for beech to clear tbSTKL.
            m_STKL_P_Offset = Globals.theApp.TextOffset(Globals.tcSTKL_KB, Field("STKL").strVal);
            m_STKL_H_Offset = Globals.theApp.TextOffset(Globals.tcSTKL_H, Field("STKL").strVal);
            m_ENTR_Offset = Globals.theApp.TextOffset(Globals.tcENTR, Field("ENTR").strVal);
            if (m_ENTR_Offset == -1) m_ENTR_Offset = 0;

            // Type and group come from per-sort byte tables indexed by the HS offset found above.
            byte HS_Type = Globals.iHS_Type[m_HS_Offset];
            byte HS_Grp = Globals.iHS_Gruppe[m_HS_Offset];
            byte bSchaetz = (byte)Globals.theApp.ConvertToInt(Field("Schaetz").lVal);

            // Only a type-1 record whose type, group and estimate flag match the stored values,
            // and whose HS_HAUPT is filled, skips the rebuild; type 2 always rebuilds.
            if (HS_Type == m_bType && HS_Grp == m_bGruppe && !Field("HS_HAUPT").IsEmpty && bSchaetz == m_bSchaetz &&
                HS_Type == 1)
                return;

            // When a pallet turns into round wood and bCalc is set, the wood number advances if
            // lHnrOn is 0, wrapping from 9999999 to 1 (e.g. 41 gives 42); otherwise it is set to
            // 0, and the pile number is always reset.
            if (m_bType == 2 && HS_Type != 2)
            {
                //Palette wird Rundholz : setze Holznummer -> zaehle hoch
                if (bCalc)
                {
                    if (Globals.theApp.lHnrOn == 0)
                    {
                        if (Globals.theApp.lHolznummer < 9999999)
                            tbHNr.SetValue(Globals.theApp.lHolznummer + 1);
                        else
                            tbHNr.SetValue(1);
                    }
                    else
                        tbHNr.SetValue(0);
                    tbPOLTER.SetValue(0);
                }
            }
            // Turning into a pallet clears the wood number whether or not bCalc is set.
            if (m_bType != 2 && HS_Type == 2)
                //Rundholz wird Palette : setze Holznummer zurueck
                tbHNr.SetValue(0);

            // These stored values are what the early-return test compares against on the next
            // call.
            m_bSchaetz = bSchaetz;

            Field("ID_TYPE").lVal = HS_Type;
            m_bType = HS_Type;
            m_bGruppe = HS_Grp;


            //Die allgemeinen Sortimentstypen setzen
            int ic = 0;
            // Each pass blanks slot i, then copies a matching grade to the compacted slot ic. At
            // most one copy happens per pass, so ic never exceeds i and later blanking never
            // erases a copied grade. Trailing slots keep "   ". Example: flags 0,1,1 give
            // tcGKL[1], tcGKL[2], "   ".
            for (int i = 0; i < Globals.tcGKL.Length; i++)
            {
                if (i < Globals.tcGKL_Haupt.Length) Globals.tcGKL_Haupt[i] = "   ";
                Globals.tcGKL_KB[i] = "   ";
                if (idType == 1)
                {
                    // For idType 1, group 7 takes grades flagged in iGKL_IL and every other group
                    // takes iGKL_R, so exactly one list applies.
                    if (HS_Grp == 7) // bei Industrieholz verwende Industrieholz-Langholz
                        if (Globals.iGKL_IL[i] == 1)
                        {
                            if (ic < Globals.tcGKL_Haupt.Length) Globals.tcGKL_Haupt[ic] = Globals.tcGKL[i];
                            Globals.tcGKL_KB[ic++] = Globals.tcGKL[i];
                        }

                    if (HS_Grp != 7) //Bei anderen nutze die Rundholzsortimente
                        if (Globals.iGKL_R[i] == 1)
                        {
                            if (ic < Globals.tcGKL_Haupt.Length) Globals.tcGKL_Haupt[ic] = Globals.tcGKL[i];
                            Globals.tcGKL_KB[ic++] = Globals.tcGKL[i];
                        }
                }
                // For idType 2, only groups 2 and 8 copy grades; any other group leaves the whole
                // list blank.
                if (idType == 2)
                {
                    if (HS_Grp == 2)
                        if (Globals.iGKL_S[i] == 1)
                        {
                            if (ic < Globals.tcGKL_Haupt.Length) Globals.tcGKL_Haupt[ic] = Globals.tcGKL[i];
                            Globals.tcGKL_KB[ic++] = Globals.tcGKL[i];
                        }
                    if (HS_Grp == 8)
                        if (Globals.iGKL_LAS[i] == 1)
                        {
                            if (ic < Globals.tcGKL_Haupt.Length) Globals.tcGKL_Haupt[ic] = Globals.tcGKL[i];
                            Globals.tcGKL_KB[ic++] = Globals.tcGKL[i];
                        }
                }
            }

            //fill favoriten
            if (idType == 1) Globals.theApp.FillFav(1, Globals.theApp.keyboards.keyb_rundfav, this);
            // idType values other than 1 and 2 fill no favourites keyboard.
            if (idType == 2) Globals.theApp.FillFav(2, Globals.theApp.keyboards.keyb_schichtfav, this);

            //zunaechst der Rundholzkeyboard
            Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Globals.theApp.keyboards.keyb_rund, this);
            //dann der Schichtkeyboard
            Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Globals.theApp.keyboards.keyb_schicht, this);

            //die Stammklassen setzen
            if (HS_Type == 1 && HS_Grp == 4)
            {
                // Buchenholz
                for (int i = 0; i < Globals.tcSTKL.Length; i++) Globals.tcSTKL_KB[i] = Globals.tcSTKL_H[i];
                // For beech the full H table is copied, and a stem class not found in it is
                // cleared from the field.
                if (m_STKL_H_Offset == -1) tbSTKL.SetValue("");
            }
            else
            {
                ic = 0;
                // Stem classes whose group byte equals the wood type are packed to the front, and
                // the rest are padded with blanks.
                for (int i = 0; i < Globals.tcSTKL.Length; i++)
                {
                    if (Globals.bSTKL_Gruppe[i] == HS_Type) Globals.tcSTKL_KB[ic++] = Globals.tcSTKL[i];
                }
                for (int i = ic; i < Globals.tcSTKL.Length; i++) Globals.tcSTKL_KB[i] = "   ";
            }


            // In STORA mode, groups 6 and 7 replace the stem-class keyboard with fixed lists; the
            // field itself is cleared only on a new record (Eof).
            if (Globals.theApp.STORA)
            {
                if (HS_Grp == 6)
                {
                    //Buche rohe Schiffskurbelabschnitte
                    if (Dataset.Eof) tbSTKL.SetValue("");
                    for (int i = 0; i < Globals.tcSTKL_KB.Length; i++)
                    {
                        if (i == 0) Globals.tcSTKL_KB[i] = "1";
                        else if (i == 1) Globals.tcSTKL_KB[i] = "2";
                        else if (i == 2) Globals.tcSTKL_KB[i] = "3";
                        else if (i == 3) Globals.tcSTKL_KB[i] = "4";
                        else Globals.tcSTKL_KB[i] = "";
                    }
                }
                if (HS_Grp == 7)
                {
                    //Buche 4m Schiffskurbelabschnitte
                    if (Dataset.Eof) tbSTKL.SetValue("");
                    for (int i = 0; i < Globals.tcSTKL_KB.Length; i++)
                    {
                        if (i == 0) Globals.tcSTKL_KB[i] = "0";
                        else if (i == 1) Globals.tcSTKL_KB[i] = "1";
                        else if (i == 2) Globals.tcSTKL_KB[i] = "2";
                        else if (i == 3) Globals.tcSTKL_KB[i] = "3";
                        else if (i == 4) Globals.tcSTKL_KB[i] = "4";
                        else if (i == 5) Globals.tcSTKL_KB[i] = "5";
                        else if (i == 6) Globals.tcSTKL_KB[i] = "00";
                        else if (i == 7) Globals.tcSTKL_KB[i] = "6";
                        else if (i == 8) Globals.tcSTKL_KB[i] = "7";
                        else if (i == 9) Globals.tcSTKL_KB[i] = "8";
                        else Globals.tcSTKL_KB[i] = "";
                    }
                }
            }


            switch (HS_Type)
            {
                case 1:
                    // A new round-wood record with no KLST_N count gets a piece count of 1, and
                    // SetCentralFieldRund sets CentralField before it receives focus.
                    if (Dataset.Eof) if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 0) tbSTUECK.SetValue(1);
                    SetCentralFieldRund();
                    CentralField.Focus();
                    break;
                case 2:
                    if (Dataset.Eof)
                    {
                    }
                    // For pallets the solid-measure field is disabled except in STORA mode, and
                    // the stacked-measure field becomes central.
                    if (!Globals.theApp.STORA) tbFM.Enabled = false;
                    tbRM.Focus();
                    CentralField = tbRM;
                    break;
                default:
                    break;
            }
        }


        private void SetCentralFieldRund()
        {
            // Schaetz 0 means measured entry: diameter is editable, volume read-only, and the
            // configured colours are applied.
            if (Globals.theApp.ConvertToInt(Field("Schaetz").lVal) == 0)
            {
                tbFM.ReadOnly = true;
                tbDM.ReadOnly = false;

                tbHNr.ForeColor = foreHnr;
                tbDM.ForeColor = foreDm;
                tbFM.ForeColor = foreFm;
                tbSTKL.ForeColor = foreStkl;

                tbDM.BackColor = backDm;
                tbFM.BackColor = backFm;
                tbSTKL.BackColor = backStkl;
                tbSTKL.Enabled = bStklEnabled;

                //Holznummer hochzaehlen
                if (Dataset.Eof)
                {
                    // On a new record HNR_ON is reloaded from the header data. Only when it has
                    // changed and is now 0 does the wood number advance, with the same wrap at
                    // 9999999.
                    if (Globals.theApp.lHnrOn !=
                        Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("HNR_ON").lVal))
                    {
                        Globals.theApp.lHnrOn =
                            Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("HNR_ON").lVal);
                        if (Globals.theApp.lHnrOn == 0)
                        {
                            if (Globals.theApp.lHolznummer < 9999999)
                                tbHNr.SetValue(Globals.theApp.lHolznummer + 1);
                            else
                                tbHNr.SetValue(1);
                        }
                    }
                }

                CentralField = tbDM;
                // In STORA mode groups 6 and 7 make the piece count central; all other groups
                // clear and lock the stem class and force the piece count to 1.
                if (Globals.theApp.STORA)
                {
                    if (m_bGruppe == 6 || m_bGruppe == 7)
                    {
                        CentralField = tbSTUECK;
                        tbSTKL.Enabled = true;
                        tbSTUECK.Enabled = true;
                    }
                    else
                    {
                        tbSTKL.SetValue("");
                        tbSTKL.Enabled = false;
                        tbSTUECK.SetValue(1);
                        tbSTUECK.Enabled = false;
                    }
                }
            }
            else
            {
                // Estimated entry swaps the roles and colours of diameter and volume.
                tbFM.ReadOnly = false;
                tbDM.ReadOnly = true;
                tbSTKL.Enabled = true;


                tbHNr.ForeColor = foreFm;
                tbDM.ForeColor = foreFm;
                tbFM.ForeColor = foreDm;
                tbSTKL.ForeColor = foreDm;

                tbDM.BackColor = backFm;
                tbFM.BackColor = backDm;
                tbSTKL.BackColor = backDm;

                // A new estimated record switches wood numbering off and clears the number.
                if (Dataset.Eof)
                {
                    Globals.theApp.lHnrOn = 1;
                    tbHNr.SetValue(0);
                }
                CentralField = tbFM;
            }
            // KLUPPE = 1 in the configuration colours the diameter red in both modes, overriding
            // the colour set above.
            if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 1)
                tbDM.BackColor = Color.Red;


            // Refreshing m_bSchaetz here keeps the next ChangeDSType comparison in step before the
            // wood number is recalculated.
            m_bSchaetz = (byte)Globals.theApp.ConvertToInt(Field("Schaetz").lVal);
            Calc("HNr");
        }

        public override void MoveNext()
        {
            //## 18.01.11 - Special geht alle zu / abbruch
            if (bSuche)
            {
                // While search or favourites mode is active, navigation only plays a sound.
                Globals.theApp.PlayHard();
                return;
            }
            ;
            if (bFavoriten)
            {
                Globals.theApp.PlayHard();
                return;
            }
            ;

            // At Eof there is nothing further, so the call does nothing.
            if (!Dataset.Eof)
            {
                btEnter.Focus();
                // When CleanKlst returns true the cursor first steps back one record, so the Read
                // and MoveNext that follow start from there.
                if (CleanKlst()) Dataset.MovePrev();
                Read();
                Dataset.MoveNext();
                ShowPrev();
                // At Eof the buffer is reset instead of read, so a previous click selection cannot
                // leak into the next added record.
                if (Dataset.Eof) SetDatBuf(); //die Click-Auswahl loeschen, wichtig fuer Add-Call in Read
                else Read();
            }
        }

        public override void MovePrev()
        {
            //## 18.01.11 - Special geht alle zu / abbruch
            if (bSuche)
            {
                Globals.theApp.PlayHard();
                return;
            }
            ;
            if (bFavoriten)
            {
                Globals.theApp.PlayHard();
                return;
            }
            ;

            // At Bof nothing happens. Here the result of CleanKlst is ignored, and the record is
            // read after the cursor has moved back.
            if (!Dataset.Bof)
            {
                CleanKlst();
                Dataset.MovePrev();
                ShowPrev();
                Read();
            }
        }
    }

    #endregion Class FormHolz
}
