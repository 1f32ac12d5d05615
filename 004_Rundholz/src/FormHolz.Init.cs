/*
 * Sets up the FormHolz data-entry form for round wood (idType 1) and stacked wood (idType 2): it
 * prepares the form when shown, loads a stored record into the controls and readies an empty entry
 * buffer for the next record. InitDialog checks the previous form (Globals.theApp.oldForm) to
 * decide whether to return early, reload the current record, or fully reconfigure keyboards,
 * dataset filters and sort tables. The full path ends in OnButtonEnde, which moves the dataset
 * past the last record and calls SetDatBuf to carry values over and clear the measurements. Read
 * and SetDatBuf both resolve m_HS_Offset and pass the matching unit to SetHsEinheit, which
 * relabels preview grid headers. Most shared state lives in Globals and Globals.theApp.
 */
namespace Rundholz
{
    using Resco.Controls.OutlookControls;
    using Resco.Controls.SmartGrid;
    using Sense;
    using System;
    using System.Windows.Forms;
    using System.Xml;

    public partial class FormHolz : FormDb
    {
      /// <summary>
      /// Runs each time the form is shown, and the previous form decides how much work is done.
      /// Returning from the geo viewer stops after base init. Returning from the number-sequence,
      /// header or stack form may keep the current position. Only the fall-through path
      /// reconfigures everything, so the order of the early returns matters: each one skips Konfig,
      /// the dataset filters and the sort tables.
      /// </summary>
      public override void InitDialog()
      {
            // num and num2 are the write positions into tcHS_Haupt and tcHS_KB in the sort-filter
            // loop further down.
            int num;
            int num2;
            Globals.WriteLog(this.idType.ToString() + " InitDialog - Start");
            base.InitDialog();
            // Cleared on every entry, including each early-return path below.
            this.bGpsEingabe = false;
            if (Globals.theApp.oldForm == Globals.theApp.formGeoViewer)
                return;
            // The number sequences are refilled first. The method then ends if NewLos handles
            // lLos, or if the cursor sits on an existing record, so only a cursor at Eof continues
            // to the full setup.
            if (Globals.theApp.oldForm == (FormBase)Globals.theApp.formNf)
            {
                Globals.theApp.FillNummernfolgen();
                if (this.NewLos(Globals.theApp.lLos))
                    return;
                if (!base.Dataset.Eof)
                    return;
            }
            // Same pattern as the branch above, using NewPolter with lPolter.
            if (Globals.theApp.oldForm == (FormBase)Globals.theApp.formKopf)
            {
                if (this.NewPolter(Globals.theApp.lPolter))
                    return;
                if (!base.Dataset.Eof)
                    return;
            }
            // Returning from the stack form continues only when the cursor is at Eof, the
            // new-record position.
            if ((Globals.theApp.oldForm == (FormBase)Globals.theApp.formPolter) && !base.Dataset.Eof)
            {
                return;
            }
            // oldForm is set to formSelFile first, so a later InitDialog does not take this branch
            // again. An id_Waldort of -1 or more takes the shortcut: -1 only refreshes the
            // location display, while 0 or more is also written into WO_ID. Null or values below
            // -1 fall through to the full setup.
            if (!Globals.theApp.bIsBenutzerfuerung && (((Globals.theApp.oldForm == (FormBase)Globals.theApp.formSelWaldort) || (Globals.theApp.oldForm == (FormBase)Globals.theApp.formWaldort))))
            {
                Globals.theApp.oldForm = (FormBase)Globals.theApp.formSelFile;
                long? lid_Waldort = Globals.theApp.id_Waldort;
                long num3 = -1L;
                if ((lid_Waldort.GetValueOrDefault() >= num3) && lid_Waldort.HasValue)
                {
                    lid_Waldort = Globals.theApp.id_Waldort;
                    num3 = 0L;
                    if ((lid_Waldort.GetValueOrDefault() >= num3) && lid_Waldort.HasValue)
                    {
                        base.Field("WO_ID").lVal = Globals.theApp.id_Waldort;
                    }
                    this.SetWaldort();
                    base.CentralField.Focus();
                    return;
                }
            }
            // Every preview grid row gets a fresh empty string array sized to its column count,
            // which blanks the previous-record display. The current record is then re-read and
            // shown. The same blank-and-reload block appears later for the evaluation form.
            if ((base.Hilf == 2u) && (Globals.theApp.oldForm == (FormBase)Globals.theApp.formUebersicht))
            {
                for (int i = 0; i < this.gridPrev.Length; i++)
                {
                    for (int j = 0; j < this.gridPrev[i].Rows.Count; j++)
                    {
                        this.gridPrev[i].Rows[j].StringData = new string[this.gridPrev[i].Columns.Count];
                    }
                    this.gridPrev[i].Refresh();
                }
                this.Read();
                this.SetWaldort();
                this.SetLosName();
                this.ShowPrev();
                base.CentralField.Focus();
                return;
            }
            // From here the form is configured from scratch; bShowHeader and bShowListenname are
            // read after Konfig has run.
            this.Konfig();
            if (this.bShowHeader)
            {
                if (this.idType == 1)
                {
                    this.lbHeader.Text = Globals.theApp.GetKonfigString("Holzdaten", "Rundholz");
                }
                if (this.idType == 2)
                {
                    this.lbHeader.Text = Globals.theApp.GetKonfigString("Holzdaten", "Schichtholz");
                }
            }
            else
            {
                this.lbHeader.Text = "";
            }
            // The header dataset field LISTE is appended in parentheses, e.g. a header "X" and
            // LISTE "L1" give "X (L1)"; with bShowHeader off this yields " (L1)".
            if (this.bShowListenname)
            {
                this.lbHeader.Text = this.lbHeader.Text + " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";
            }
            // Each input box gets the keyboard matching the wood type; an idType other than 1 or 2
            // leaves all keyboards as they were.
            if (this.idType == 1)
            {
                base.Keyboard = Globals.theApp.keyboards.keyb_rund;
                this.tbHA.Keyboard = Globals.theApp.keyboards.keyb_rundha;
                this.tbHS.Keyboard = Globals.theApp.keyboards.keyb_rundhs;
                this.tbGKL.Keyboard = Globals.theApp.keyboards.keyb_rundgkl;
                this.tbSTKL.Keyboard = Globals.theApp.keyboards.keyb_rundstkl;
                this.tbLOS.Keyboard = Globals.theApp.keyboards.keyb_rundlos;
                this.tbPOLTER.Keyboard = Globals.theApp.keyboards.keyb_rundpolter;
                this.tbKal.Keyboard = Globals.theApp.keyboards.keyb_rundschaden;
                this.tbNutz.Keyboard = Globals.theApp.keyboards.keyb_rundnutz;
                this.tbENTR.Keyboard = Globals.theApp.keyboards.keyb_rundentr;
            }
            if (this.idType == 2)
            {
                base.Keyboard = Globals.theApp.keyboards.keyb_schicht;
                this.tbHA.Keyboard = Globals.theApp.keyboards.keyb_schichtha;
                this.tbHS.Keyboard = Globals.theApp.keyboards.keyb_schichths;
                this.tbGKL.Keyboard = Globals.theApp.keyboards.keyb_schichtgkl;
                this.tbSTKL.Keyboard = Globals.theApp.keyboards.keyb_schichtstkl;
                this.tbLOS.Keyboard = Globals.theApp.keyboards.keyb_schichtlos;
                this.tbPOLTER.Keyboard = Globals.theApp.keyboards.keyb_schichtpolter;
                this.tbKal.Keyboard = Globals.theApp.keyboards.keyb_schichtschaden;
                this.tbNutz.Keyboard = Globals.theApp.keyboards.keyb_schichtnutz;
                this.tbENTR.Keyboard = Globals.theApp.keyboards.keyb_schichtentr;
            }
            // Each free field uses its own keyboard only when the matching Globals.tcFrei array
            // has entries; a null or empty array falls back to keyb_alpha. The keyb_rundfrei
            // keyboards are used for both wood types.
            if ((Globals.tcFrei1 == null) || (Globals.tcFrei1.Length == 0))
            {
                this.tbFrei1.Keyboard = Globals.theApp.keyboards.keyb_alpha;
            }
            else
            {
                this.tbFrei1.Keyboard = Globals.theApp.keyboards.keyb_rundfrei1;
            }
            if ((Globals.tcFrei2 == null) || (Globals.tcFrei2.Length == 0))
            {
                this.tbFrei2.Keyboard = Globals.theApp.keyboards.keyb_alpha;
            }
            else
            {
                this.tbFrei2.Keyboard = Globals.theApp.keyboards.keyb_rundfrei2;
            }
            if ((Globals.tcFrei3 == null) || (Globals.tcFrei3.Length == 0))
            {
                this.tbFrei3.Keyboard = Globals.theApp.keyboards.keyb_alpha;
            }
            else
            {
                this.tbFrei3.Keyboard = Globals.theApp.keyboards.keyb_rundfrei3;
            }
            // The starting wood number depends on the header field HNRSET. "Durch" reads HNR_LAST
            // from the configuration, "Los" starts at 0, and any other value takes HNR_LAST from
            // the header dataset. SetDatBuf later proposes lHolznummer + 1, and it only does so
            // when the lHnrOn value copied here is 0.
            if (Globals.theApp.bIsBenutzerfuerung)
            {
                if (Globals.theApp.dsKopfdaten.Load("HNRSET").GetNoSpacesValue() == "Durch")
                {
                    Globals.theApp.lHolznummer = Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("HNR_LAST"));
                }
                else if (Globals.theApp.dsKopfdaten.Load("HNRSET").GetNoSpacesValue() == "Los")
                {
                    Globals.theApp.lHolznummer = 0L;
                }
                else
                {
                    Globals.theApp.lHolznummer = Globals.theApp.ConvertToLong(Globals.theApp.dsKopfdaten.Load("HNR_LAST").lVal);
                }
                Globals.theApp.lHnrOn = Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("HNR_ON").lVal);
            }
            // All per-file datasets are filtered to the current file id before the Fill calls
            // below read them.
            Globals.theApp.dsNFdaten.Reset( "ID_FILE = " +  Globals.theApp.id_File.ToString());
            Globals.theApp.dsPolterdaten.Reset( "ID_FILE = " +  Globals.theApp.id_File.ToString());
            Globals.theApp.dsLosdaten.Reset( "ID_FILE = " +  Globals.theApp.id_File.ToString());
            Globals.theApp.dsWaldortdaten.Reset( "ID_FILE = " +  Globals.theApp.id_File.ToString());
            // With STORA set, only entries with ID_FILE = -1 are loaded. Otherwise file-specific
            // entries of this wood type are added, e.g. id_File 7 and idType 1 give "(ID_FILE = -1
            // OR ID_FILE = 7) AND ID_TYPE = 1".
            if (Globals.theApp.STORA)
            {
                Globals.theApp.dsVorbeldaten.Reset( "ID_FILE = -1");
            }
            else
            {
                Globals.theApp.dsVorbeldaten.Reset( "(ID_FILE = -1 OR ID_FILE = " +  Globals.theApp.id_File.ToString() + ") AND ID_TYPE = " + this.idType.ToString());
            }
            Globals.theApp.FillVorbel(1);
            Globals.theApp.FillNummernfolgen();
            Globals.theApp.FillLose();
            Globals.theApp.FillPolter();
            // Scans every loaded preset for MODELL = 1, and the last match wins. m_iVorbModell
            // stores its 1-based position, e.g. a match at Index 2 stores 3; SetDatBuf writes this
            // into tbVORBEL_N for each new entry.
            this.m_bVorbModell = false;
            Globals.theApp.dsVorbeldaten.MoveFirst();
            while (!Globals.theApp.dsVorbeldaten.Eof)
            {
                long? nullable1 = Globals.theApp.dsVorbeldaten.Load("MODELL").lVal;
                long num4 = 1L;
                if ((nullable1.GetValueOrDefault() == num4) && nullable1.HasValue)
                {
                    this.m_iVorbModell = Globals.theApp.dsVorbeldaten.Index + 1;
                    this.m_bVorbModell = true;
                }
                Globals.theApp.dsVorbeldaten.MoveNext();
            }
            // Builds the per-type sort lists. Each slot of tcHS_KB and all but the last slot of
            // tcHS_Haupt are blanked to three spaces, then the sorts whose iHS_Type equals idType
            // are packed to the front in order. Since num never exceeds j, a later blank never
            // overwrites a copied entry, and the last slot of each target is never written. E.g.
            // types {1,2,1} for idType 1 give tcHS[0], tcHS[2]. tcHS_KB must be at least as long
            // as tcHS.
            num = 0;
            num2 = 0;
            for (int j = 0; j < Globals.tcHS.Length; j++)
            {
                if (j < (Globals.tcHS_Haupt.Length - 1))
                {
                    Globals.tcHS_Haupt[j] = "   ";
                }
                Globals.tcHS_KB[j] = "   ";
                if (Globals.iHS_Type[j] == this.idType)
                {
                    if (num < (Globals.tcHS_Haupt.Length - 1))
                    {
                        Globals.tcHS_Haupt[num++] = Globals.tcHS[j];
                    }
                    if (num2 < (Globals.tcHS_KB.Length - 1))
                    {
                        Globals.tcHS_KB[num2++] = Globals.tcHS[j];
                    }
                }
            }
            // Page 1 is shown and the fields are cleared before the dataset is filtered to this
            // file and wood type. OnButtonEnde then moves past the last record and prepares the
            // entry buffer.
            this.btEnter.Focus();
            base.Page = 1u;
            this.ShowPage();
            this.ClearFields();
            base.Dataset.Reset( "ID_FILE = " +  Globals.theApp.id_File.ToString() + " AND ID_TYPE = " + this.idType.ToString());
            this.OnButtonEnde();
            // Round wood gets favourites, main-keyboard entries for HA, HS, GKL and STKL (STKL
            // from tcSTKL_KB), and the AutoVb, HnrEinAus and KluppeEinAus entries on both
            // keyboards. Stacked wood gets only the favourites, main entries and AutoVb.
            if (this.idType == 1)
            {
                Globals.theApp.FillFav(1, Globals.theApp.keyboards.keyb_rundfav, this);
                Globals.theApp.FillHauptKb("tbHA", Globals.tcHA_Haupt, Globals.theApp.keyboards.keyb_rund, this);
                Globals.theApp.FillHauptKb("tbHS", Globals.tcHS_Haupt, Globals.theApp.keyboards.keyb_rund, this);
                Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Globals.theApp.keyboards.keyb_rund, this);
                Globals.theApp.FillHauptKb("tbSTKL", Globals.tcSTKL_KB, Globals.theApp.keyboards.keyb_rund, this);
                Globals.theApp.FillAutoVb(Globals.theApp.keyboards.keyb_rund, this);
                Globals.theApp.FillAutoVb(Globals.theApp.keyboards.keyb_rundetc, this);
                Globals.theApp.FillHnrEinAus(Globals.theApp.keyboards.keyb_rund, this);
                Globals.theApp.FillHnrEinAus(Globals.theApp.keyboards.keyb_rundetc, this);
                Globals.theApp.FillKluppeEinAus(Globals.theApp.keyboards.keyb_rund, this);
                Globals.theApp.FillKluppeEinAus(Globals.theApp.keyboards.keyb_rundetc, this);
                this.SetKluppe();
            }
            if (this.idType == 2)
            {
                Globals.theApp.FillFav(2, Globals.theApp.keyboards.keyb_schichtfav, this);
                Globals.theApp.FillHauptKb("tbHA", Globals.tcHA_Haupt, Globals.theApp.keyboards.keyb_schicht, this);
                Globals.theApp.FillHauptKb("tbHS", Globals.tcHS_Haupt, Globals.theApp.keyboards.keyb_schicht, this);
                Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Globals.theApp.keyboards.keyb_schicht, this);
                Globals.theApp.FillHauptKb("tbSTKL", Globals.tcSTKL_KB, Globals.theApp.keyboards.keyb_schicht, this);
                Globals.theApp.FillAutoVb(Globals.theApp.keyboards.keyb_schicht, this);
                Globals.theApp.FillAutoVb(Globals.theApp.keyboards.keyb_schichtetc, this);
            }
            // Search and favourites modes are switched off and their labels hidden on every full
            // setup.
            this.bSuche = false;
            this.lbSuchen.Visible = false;
            this.lbZehner.Visible = false;
            this.bFavoriten = false;
            this.lbFavoriten.Visible = false;
            base.AutoNextPlane = true;
            this.iCounter = 0;
            // bZopf is set only when the header field LISTE5 is exactly "ZDM".
            if (Globals.theApp.dsKopfdaten.Load("LISTE5").GetNoSpacesValue() == "ZDM")
            {
                this.bZopf = true;
            }
            else
            {
                this.bZopf = false;
            }
            // Returning from the evaluation display restores the cursor to iSummeIndex. If that is
            // a real record, it is reloaded as in the overview case and the method returns; at Eof
            // the fresh buffer from OnButtonEnde stays.
            if (Globals.theApp.oldForm == (FormBase)Globals.theApp.formEvalDisp)
            {
                base.Dataset.Index = this.iSummeIndex;
                if (!base.Dataset.Eof)
                {
                    for (int i = 0; i < this.gridPrev.Length; i++)
                    {
                        for (int k = 0; k < this.gridPrev[i].Rows.Count; k++)
                        {
                            this.gridPrev[i].Rows[k].StringData = new string[this.gridPrev[i].Columns.Count];
                        }
                        this.gridPrev[i].Refresh();
                    }
                    this.Read();
                    this.SetWaldort();
                    this.SetLosName();
                    this.ShowPrev();
                    base.CentralField.Focus();
                    return;
                }
            }
            // When the configuration has a POLTERNR node, the stack-number box is disabled for
            // every type but round wood. The early returns above skip this step.
            if ((Globals.node_konfig.SelectSingleNode("POLTERNR") != null) && (this.idType != 1))
            {
                this.tbPOLTER.Enabled = false;
            }
            Globals.WriteLog(idType.ToString() + "InitDialog - Ende");
      }

      /// <summary>
      /// Loads the record at the cursor into the controls and recomputes derived values.
      /// m_HS_Offset must be set before SetHsEinheit indexes tcHS_Einheit with it.
      /// </summary>
      public override void Read()
      {
            base.Read();
            // HS_Offset falls back to the first sort of this type, so the -1 test below never
            // holds and the offset is always a valid index.
            this.m_HS_Offset = Globals.theApp.HS_Offset(base.Field("HS").strVal, this.idType);
            if (this.m_HS_Offset == -1L)
            {
                this.m_HS_Offset = Globals.theApp.HS_Offset(base.Field("HS_HAUPT").strVal, this.idType);
            }
            this.ChangeDSType(false);
            this.SetHsEinheit(Globals.tcHS_Einheit[this.m_HS_Offset]);
            base.CentralField.Focus();
            // SetWaldort runs only when WO_ID differs from id_Waldort, and null takes part in the
            // comparison: two nulls count as equal, but null and 0 do not.
            long? lVal = base.Field("WO_ID").lVal;
            long? lid_Waldort = Globals.theApp.id_Waldort;
            if (!((lVal.GetValueOrDefault() == lid_Waldort.GetValueOrDefault()) && (lVal.HasValue == lid_Waldort.HasValue)))
            {
                this.SetWaldort();
            }
            this.SetLosName();
            // tbRiAbzoKomma shows RiAb divided by 100 using integer division, e.g. 1275 becomes
            // 12; a null RiAb stays null.
            TextBoxDb tbRiAbzoKomma = this.tbRiAbzoKomma;
            lid_Waldort = base.Field("RiAb").lVal;
            long num = 100L;
            long? nullable2 = (lid_Waldort.HasValue == false) ? null : new long?(lid_Waldort.GetValueOrDefault() / num);
            tbRiAbzoKomma.SetValue(nullable2);

            // KLST_N values above 1 are the ones SetDatBuf assigns while continuing a KLST
            // sequence (2 to 5), and they lock the piece count; values of 1 or less leave it
            // editable.
            if (Globals.theApp.ConvertToInt(base.Field("KLST_N").lVal) > 1)
            {
                this.tbSTUECK.Enabled = false;
            }
            else
            {
                this.tbSTUECK.Enabled = true;
            }
            // HNr is recomputed for both types, ENTR only for round wood; bKlstManu is cleared for
            // the loaded record.
            this.Calc("HNr");
            if (this.idType == 1)
            {
                this.Calc("ENTR");
            }
            this.bKlstManu = false;
            this.CentralField.SelectAll();
      }

      /// <summary>
      /// Moves to the new-record position and prepares a blank entry: every preview grid row is
      /// emptied and m_bType, m_bGruppe and m_bSchaetz are zeroed before the buffer is rebuilt.
      /// </summary>
      private void OnButtonEnde()
        {
            for (int i = 0; i < this.gridPrev.Length; i++)
            {
                for (int j = 0; j < this.gridPrev[i].Rows.Count; j++)
                {
                    this.gridPrev[i].Rows[j].StringData = new string[this.gridPrev[i].Columns.Count];
                }
            }
            this.m_bType = 0;
            this.m_bGruppe = 0;
            this.m_bSchaetz = 0;
            // Unless the cursor is already at Eof, the last record is read into the field buffer
            // and the cursor is moved one past it. SetDatBuf then starts from that record's values
            // instead of its Bof defaults.
            if (!base.Dataset.Eof)
            {
                base.Dataset.MoveLast();
                base.Dataset.Read();
                base.Dataset.MoveNext();
            }
            this.ShowPrev();
            this.bFirstSetDatBuf = true;
            this.SetDatBuf();
            this.FillEdit();
            // WO_ID written here overrides the LAST_WO value set inside SetDatBuf, but only for an
            // id_Waldort of 0 or more. Clearing bIsBenutzerfuerung and pointing oldForm at file
            // selection keeps the next InitDialog from reloading the HNRSET values.
            if (Globals.theApp.bIsBenutzerfuerung)
            {
                long? lid_Waldort = Globals.theApp.id_Waldort;
                long num = 0L;
                if ((lid_Waldort.GetValueOrDefault() >= num) && lid_Waldort.HasValue)
                {
                    base.Field("WO_ID").lVal = Globals.theApp.id_Waldort;
                }
                Globals.theApp.bIsBenutzerfuerung = false;
                Globals.theApp.oldForm = (FormBase)Globals.theApp.formSelFile;
            }
            this.SetWaldort();
            this.SetLosName();
            this.btEnter.Focus();
            base.CentralField.Focus();
            // At the Bof position, focus moves on to tbNF when it is visible, enabled and its
            // field test is ON or NCAL.
            if ((((base.Dataset.Bof && this.tbNF.Visible) && this.tbNF.Enabled) && ((this.tbNF.FieldTest == TestFlags.ON) || (this.tbNF.FieldTest == TestFlags.NCAL))))
            {
                this.tbNF.Focus();
            }
      }

      /// <summary>
      /// A blank or whitespace unit falls back to "RM". Each Zeile whose Grid value is above 0 maps
      /// to the next gridPrev entry in order, and the column at the position of the Feld named
      /// "Raummeter" gets the unit as its header. Grid columns must therefore follow the Feld
      /// order, and the number of such Zeile nodes must not exceed gridPrev.Length.
      /// </summary>
      private void SetHsEinheit(string strEinheit)
        {
            if (string.IsNullOrWhiteSpace(strEinheit))
            {
                strEinheit = "RM";
            }
            this.lbRM.Text = strEinheit;
            int index = 0;
            for (int i = 0; i < this.node_rundholz_eingabezeilen.SelectNodes("Zeile").Count; i++)
            {
                XmlNode node = this.node_rundholz_eingabezeilen.SelectNodes("Zeile")[i];
                if (Globals.theApp.ConvertToInt(this.node_rundholz_eingabezeilen.SelectNodes("Zeile")[i].SelectSingleNode("Grid").InnerText) > 0)
                {
                    for (int j = 0; j < node.SelectNodes("Feld").Count; j++)
                    {
                        if (node.SelectNodes("Feld")[j].SelectSingleNode("Feldname").InnerText == "Raummeter")
                        {
                            this.gridPrev[index].Columns[j].HeaderText = strEinheit;
                            this.gridPrev[index].Refresh();
                        }
                    }
                    index++;
                }
            }
      }

      /// <summary>
      /// Prepares the field buffer for the next record. After a previous record (not Bof) it keeps
      /// that record's values and proposes the next wood number; at Bof it seeds defaults for a
      /// first record. Both paths then clear the measurements and apply the KLST sequence.
      /// </summary>
      private void SetDatBuf()
        {
            if (!base.Dataset.Bof)
            {
                // A wood number is proposed only when the record is not stacked wood and lHnrOn is
                // 0; otherwise the box gets 0. A record with NF above 0 first updates lHolznummer
                // from its own HNr. The proposal is lHolznummer + 1 while below 9999999
                // (0x98967F), and 1 at that limit or on null, e.g. 9999998 gives 9999999 and
                // 9999999 gives 1.
                long? lVal = base.Field("ID_TYPE").lVal;
                long num = 2L;
                if (!((lVal.GetValueOrDefault() == num) && lVal.HasValue))
                {
                    lVal = Globals.theApp.lHnrOn;
                    num = 0L;
                    if ((lVal.GetValueOrDefault() == num) && lVal.HasValue)
                    {
                        if (Globals.theApp.ConvertToInt(base.Field("NF").lVal) > 0)
                        {
                            Globals.theApp.lHolznummer = base.Field("HNr").lVal;
                        }
                        lVal = Globals.theApp.lHolznummer;
                        num = 0x98967fL;
                        if ((lVal.GetValueOrDefault() < num) && lVal.HasValue)
                        {
                            TextBoxDb tbHNr = this.tbHNr;
                            lVal = Globals.theApp.lHolznummer;
                            num = 1L;
                            long? nullable1 = lVal.HasValue ? new long?(lVal.GetValueOrDefault() + num) : null;
                            tbHNr.SetValue(nullable1);
                        }
                        else
                        {
                            this.tbHNr.SetValue(1);
                        }
                    }
                    else
                    {
                        this.tbHNr.SetValue(0);
                    }
                }
                // Same sort lookup as in Read: HS first, HS_HAUPT as the fallback.
                this.m_HS_Offset = Globals.theApp.HS_Offset(base.Field("HS").strVal, this.idType);
                if (this.m_HS_Offset == -1L)
                {
                    this.m_HS_Offset = Globals.theApp.HS_Offset(base.Field("HS_HAUPT").strVal, this.idType);
                }
                this.SetHsEinheit(Globals.tcHS_Einheit[this.m_HS_Offset]);
                // Unless bPolterListe is set, the stack dataset is narrowed to the previous
                // record's LOS when it parses as a whole number, e.g. "12" with file 7 gives
                // "ID_FILE = 7 AND LOS = 12". A non-numeric LOS leaves the current filter.
                if (!Globals.bPolterListe && !base.Field("LOS").IsEmpty)
                {
                    long losNummer;
                    if (long.TryParse(base.Field("LOS").GetNoSpacesValue(), out losNummer))
                    {
                        Globals.theApp.dsPolterdaten.Reset( "ID_FILE = " +  Globals.theApp.id_File.ToString() + " AND LOS = " + losNummer.ToString());
                    }
                }
            }
            else
            {
                // First entry: ID_FILE and ID_TYPE are set, the sort offset comes from the first
                // tcHS_KB entry, and ENTR and RiAbArt get default values.
                base.Field("ID_FILE").lVal = Globals.theApp.id_File;
                base.Field("ID_TYPE").lVal = this.idType;
                this.m_HS_Offset = Globals.theApp.HS_Offset(Globals.tcHS_KB[0], this.idType);
                this.SetHsEinheit("RM");
                this.tbENTR.SetValue(Globals.tcENTR[0]);
                this.tbRiAbArt.SetValue("c");
                long? lVal = base.Field("ID_TYPE").lVal;
                long num2 = 1L;
                // Round wood follows the same +1 wood-number rule as above. The stack number comes
                // from m_lNextPol only when tbPOLTER.Page is not 0x8000, the box is enabled and
                // its field test is ON or NCAL.
                if ((lVal.GetValueOrDefault() == num2) && lVal.HasValue)
                {
                    lVal = Globals.theApp.lHnrOn;
                    num2 = 0L;
                    if ((lVal.GetValueOrDefault() == num2) && lVal.HasValue)
                    {
                        lVal = Globals.theApp.lHolznummer;
                        num2 = 0x98967fL;
                        if ((lVal.GetValueOrDefault() < num2) && lVal.HasValue)
                        {
                            TextBoxDb tbHNr = this.tbHNr;
                            lVal = Globals.theApp.lHolznummer;
                            num2 = 1L;
                            long? nullable2 = lVal.HasValue ? new long?(lVal.GetValueOrDefault() + num2) : null;
                            tbHNr.SetValue(nullable2);
                        }
                        else
                        {
                            this.tbHNr.SetValue(1);
                        }
                    }
                    else
                    {
                        this.tbHNr.SetValue(0);
                    }
                    if (this.tbPOLTER.Page != 0x8000u)
                    {
                        if (this.tbPOLTER.Enabled && ((this.tbPOLTER.FieldTest == TestFlags.ON) || (this.tbPOLTER.FieldTest == TestFlags.NCAL)))
                        {
                            this.tbPOLTER.SetValue(Globals.theApp.m_lNextPol());
                        }
                    }
                }
                // KLST_N is set to 0 here, so the KLST sequence below always takes its reset
                // branch for a first entry. WO_ID, Schaetz and the GPS fields are cleared as well.
                base.Field("KLST_N").lVal = 0;
                this.tbKLST_A.SetValue(" ");
                this.tbSTUECK.Enabled = this.bStueckEnabled;
                base.Field("WO_ID").lVal = 0;
                base.Field("Schaetz").lVal = 0;
                base.Field("LATITUDE").strVal = null;
                base.Field("LONGITUDE").strVal = null;
            }
            // ID_TYPE is read with .Value, so it must not be null here. The Bof branch sets it;
            // the other path depends on the stored record.
            long? nullable3 = base.Field("ID_TYPE").lVal;
            this.m_bType = (byte)nullable3.Value;
            nullable3 = base.Field("ID_TYPE").lVal;
            long num3 = 2L;
            // Stacked wood gets the next stack number and piece count 0. Other types get piece
            // count 1, and Schaetz is zeroed when tbFM is disabled.
            if ((nullable3.GetValueOrDefault() == num3) && nullable3.HasValue)
            {
                this.tbPOLTER.SetValue(Globals.theApp.m_lNextPol());
                this.tbSTUECK.SetValue(0);
            }
            else
            {
                if (!this.tbFM.Enabled)
                {
                    base.Field("Schaetz").lVal = 0;
                }
                this.tbSTUECK.SetValue(1);
            }
            // Measurement, deduction, remark and price fields are reset for the new entry, and
            // tbRiAbzoKomma is recomputed from RiAb with integer division by 100 as in Read.
            this.tbDM.SetValue(0);
            this.tbRM.SetValue(0);
            this.tbFM.SetValue(0);
            this.tbRiAb.SetValue(0);
            TextBoxDb tbRiAbzoKomma = this.tbRiAbzoKomma;
            nullable3 = base.Field("RiAb").lVal;
            long num4 = 100L;
            long? nullable4 = nullable3.HasValue ? new long?(nullable3.GetValueOrDefault() / num4) : null;
            tbRiAbzoKomma.SetValue(nullable4);
            this.tbBemerk.SetValue("");
            this.tbPreis.SetValue(0);
            this.tbBem_Flag.SetValue(" ");
            base.Field("ABZUG_CM").lVal = 0;
            base.Field("ABZUG_PER").lVal = 0;
            base.Field("DU_STAT").lVal = 0;
            // For round wood outside group 4 with Schaetz 0, STKL is cleared instead of carried
            // over.
            if (((this.m_bType == 1) && (this.m_bGruppe != 4)) && (Globals.theApp.ConvertToInt(base.Field("Schaetz").lVal) == 0))
            {
                this.tbSTKL.SetValue("");
            }
            // A previous KLST_N of 1 becomes 2, and 2, 3 or 4 advance by one only when bKlst is
            // set, so 5 is the highest value reached. Each step sets tbKLST_A to "F", locks the
            // piece count at 0, reuses lHolznummer and raises GKL by one: A or AR to B, B or BR to
            // C, C to D; other values stay. E.g. 3 with bKlst gives 4, and without bKlst it resets
            // to 0.
            if (Globals.theApp.ConvertToInt(base.Field("KLST_N").lVal) == 1)
            {
                base.Field("KLST_N").lVal = 2;
                this.tbKLST_A.SetValue("F");
                this.tbSTUECK.SetValue(0);
                this.tbSTUECK.Enabled = false;
                this.tbHNr.SetValue(Globals.theApp.lHolznummer);
                if ((base.Field("GKL").GetNoSpacesValue() == "A") || (base.Field("GKL").GetNoSpacesValue() == "AR"))
                {
                    this.tbGKL.SetValue("B");
                }
                else if ((base.Field("GKL").GetNoSpacesValue() == "B") || (base.Field("GKL").GetNoSpacesValue() == "BR"))
                {
                    this.tbGKL.SetValue("C");
                }
                else if (base.Field("GKL").GetNoSpacesValue() == "C")
                {
                    this.tbGKL.SetValue("D");
                }
            }
            else if (((Globals.theApp.ConvertToInt(base.Field("KLST_N").lVal) == 2) || (Globals.theApp.ConvertToInt(base.Field("KLST_N").lVal) == 3) || (Globals.theApp.ConvertToInt(base.Field("KLST_N").lVal) == 4)) && this.bKlst)
            {
                base.Field("KLST_N").lVal = Globals.theApp.ConvertToInt(base.Field("KLST_N").lVal) + 1;
                this.tbKLST_A.SetValue("F");
                this.tbSTUECK.SetValue(0);
                this.tbSTUECK.Enabled = false;
                this.tbHNr.SetValue(Globals.theApp.lHolznummer);
                if ((base.Field("GKL").GetNoSpacesValue() == "A") || (base.Field("GKL").GetNoSpacesValue() == "AR"))
                {
                    this.tbGKL.SetValue("B");
                }
                else if ((base.Field("GKL").GetNoSpacesValue() == "B") || (base.Field("GKL").GetNoSpacesValue() == "BR"))
                {
                    this.tbGKL.SetValue("C");
                }
                else if (base.Field("GKL").GetNoSpacesValue() == "C")
                {
                    this.tbGKL.SetValue("D");
                }
            }
            else
            {
                base.Field("KLST_N").lVal = 0;
                this.tbKLST_A.SetValue(" ");
                this.tbSTUECK.Enabled = this.bStueckEnabled;
            }
            // Both KLST flags are cleared after every buffer setup, so bKlst must be set again
            // before the next SetDatBuf call to continue a sequence.
            this.bKlstManu = false;
            this.bKlst = false;
            // WO_ID comes from the header's LAST_WO for every new entry, replacing the 0 written
            // in the Bof branch.
            base.Field("WO_ID").lVal = Globals.theApp.dsKopfdaten.Load("LAST_WO").lVal;
            this.SetWaldort();
            this.SetLosName();
            // The MODELL = 1 preset found in InitDialog is applied by its 1-based number through
            // Calc("VORBEL_N_1").
            if (this.m_bVorbModell)
            {
                this.tbVORBEL_N.DbField.lVal = this.m_iVorbModell;
                this.Calc("VORBEL_N_1");
            }
            // When the formatted HS_HAUPT and HS differ, HS is set back to HS_HAUPT and
            // recalculated. At Eof the dataset is walked back to the nearest record with a
            // non-empty GKL, which becomes the proposed GKL. Afterwards the cursor is returned
            // past the last record if the walk left it elsewhere.
            if (base.Field("HS_HAUPT").GetFormatedValue() != base.Field("HS").GetFormatedValue())
            {
                this.tbHS.SetValue(base.Field("HS_HAUPT").GetFormatedValue());
                this.Calc("HS");
                if (base.Dataset.Eof)
                {
                    while (!base.Dataset.Bof)
                    {
                        base.Dataset.MovePrev();
                        if (!base.Dataset.Load("GKL").IsEmpty)
                        {
                            this.tbGKL.SetValue(base.Dataset.Load("GKL").strVal);
                            break;
                        }
                    }
                    if (!base.Dataset.Eof)
                    {
                        base.Dataset.MoveLast();
                        base.Dataset.MoveNext();
                    }
                }
            }
            this.Calc("HNr");
            this.Calc("ENTR");
            this.ChangeDSType(false);
            // Every new entry gets a fresh UUID.
            base.Field("UUID").strVal = Guid.NewGuid().ToString();
            // For round wood in an empty dataset with the KLUPPE configuration set to 1, HS starts
            // as the first tcHS_Haupt sort and is recalculated before the central field is set up.
            if (this.idType == 1)
            {
                if (base.Dataset.RecordCount == 0)
                {
                    if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 1)
                    {
                        this.tbHS.SetValue(Globals.tcHS_Haupt[0]);
                        this.Calc("HS");
                    }
                }
                this.SetCentralFieldRund();
            }
            this.Focus();
            base.CentralField.Focus();
      }
    }
}
