/*
 * Recomputes the HA and ENTR offsets from the current field values, then finds the group of the
 * main HS entry. Only when that group differs from m_bGruppe does it rebuild the grade and STKL
 * keyboard arrays in Globals and refresh the favourite and main keyboards. Selected entries are
 * packed to the front in source order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Sense;


namespace Rundholz
{
    public partial class FormMantel : FormDb
    {
        void ChangeHSGruppe()
        {
            // A value that is not found (-1) falls back to offset 0, and both offsets are
            // refreshed even when the group turns out unchanged below.
            this.m_HA_Offset = ((ClassAppBase)Globals.theApp).TextOffset(Globals.tcHA, this.Field("HA").strVal);
            if (this.m_HA_Offset == -1L)
                this.m_HA_Offset = 0L;
            this.m_ENTR_Offset = ((ClassAppBase)Globals.theApp).TextOffset(Globals.tcENTR, this.Field("ENTR").strVal);
            if (this.m_ENTR_Offset == -1)
                this.m_ENTR_Offset = 0;
            int index1 = 0;
            // The loop has no break, so the last matching entry wins; with no match, index1 stays
            // 0 and the group of entry 0 is used.
            for (int index2 = 0; index2 < Globals.tcHS.Length; ++index2)
            {
                if (Globals.tcHS[index2].Trim() == this.Field("HS_HAUPT").GetNoSpacesValue() && Globals.iHS_Type[index2] == (byte)1)
                    index1 = index2;
            }
            byte num = Globals.iHS_Gruppe[index1];
            if ((int)num == (int)this.m_bGruppe)
                return;
            this.m_bGruppe = num;
            int index3 = 0;
            for (int index2 = 0; index2 < Globals.tcGKL.Length; ++index2)
            {
                // Each slot of tcGKL_Haupt is blanked before the grades are placed.
                if (index2 < Globals.tcGKL_Haupt.Length)
                    Globals.tcGKL_Haupt[index2] = "   ";
                Globals.tcGKL_KB[index2] = "   ";
                // Writes go to index3, which never exceeds index2, so blanking later slots cannot
                // erase a grade already placed. Group 7 selects grades by iGKL_IL, any other group
                // by iGKL_R.
                if ((int)num == 7 && (int)Globals.iGKL_IL[index2] == 1)
                {
                    if (index3 < Globals.tcGKL_Haupt.Length)
                        Globals.tcGKL_Haupt[index3] = Globals.tcGKL[index2];
                    Globals.tcGKL_KB[index3++] = Globals.tcGKL[index2];
                }
                if ((int)num != 7 && (int)Globals.iGKL_R[index2] == 1)
                {
                    if (index3 < Globals.tcGKL_Haupt.Length)
                        Globals.tcGKL_Haupt[index3] = Globals.tcGKL[index2];
                    Globals.tcGKL_KB[index3++] = Globals.tcGKL[index2];
                }
            }
            // The keyboards are refilled only after both grade arrays are complete.
            Globals.theApp.FillFav(3, Globals.theApp.keyboards.keyb_mantelfav,this);
            Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt,Globals.theApp.keyboards.keyb_mantel, (FormDb)this);
            if ((int)num == 4)
            {
                // For group 4, the first tcSTKL.Length entries of tcSTKL_H are offered, and a
                // current STKL value not found in tcSTKL_H is cleared.
                for (int index2 = 0; index2 < Globals.tcSTKL.Length; ++index2)
                    Globals.tcSTKL_KB[index2] = Globals.tcSTKL_H[index2];
                if (((ClassAppBase)Globals.theApp).TextOffset(Globals.tcSTKL_H, this.Field("STKL").strVal) == -1)
                    ((TextBoxMasked)this.tbSTKL).SetValue("");
            }
            else
            {
                int index2 = 0;
                for (int index4 = 0; index4 < Globals.tcSTKL.Length; ++index4)
                {
                    if (Globals.bSTKL_Gruppe[index4] == (byte)1)
                        Globals.tcSTKL_KB[index2++] = Globals.tcSTKL[index4];
                }
                // Slots after the last selected entry are emptied; for example, 3 selected of 10
                // leaves slots 3 to 9 blank.
                for (int index4 = index2; index4 < Globals.tcSTKL.Length; ++index4)
                    Globals.tcSTKL_KB[index4] = "";
            }
        }

    }
}
