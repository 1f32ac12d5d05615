/*
 * Handles the log-entry form's keys and buttons. Each handler checks the form state, changes the
 * current record or shared settings on Globals.theApp, and then moves focus or switches to another
 * form. Most navigation handlers refuse with PlayHard while bSuche is set or Hilf is 2, call
 * CleanKlst, set id_ fields on theApp and call SwitchToForm. btKlst_Click uses KLST_N to either
 * save the entry through btEnter_Click or insert a follow record behind it. The HNr, AUTO_VB and
 * KLUPPE toggles store their state in the header dataset or the XML configuration, then redraw the
 * key labels through the Fill methods.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Resco.Controls.SmartGrid;
using Sense;
using Microsoft.VisualBasic;


namespace Rundholz
{
    public partial class FormHolz  : FormDb
    {

        #region generierter Code

        /// <summary>
        /// Sets POLTER to the value m_lMinusPol derives from the current POLTER. Calc then runs on
        /// the new value, and AfterInput runs only after that.
        /// </summary>
        private void btPolterMinus_Click(object sender, EventArgs e)
        {
            tbPOLTER.SetValue(Globals.theApp.m_lMinusPol(Field("POLTER").lVal));
            Calc("POLTER");
            tbPOLTER.AfterInput();
        }

        /// <summary>
        /// Branches first on the cursor position and then on KLST_N. At the end of the data, KLST_N
        /// 0 turns the entry into a head record (1, "K") before saving. KLST_N 1 to 4 saves
        /// directly, and only 1 skips bKlst. On an existing record, KLST_N 0 or 2 to 4 asks first,
        /// then saves and inserts a follow record numbered one higher. KLST_N 5 is refused. Any
        /// other KLST_N value only moves focus to btEnter.
        /// </summary>
        private void btKlst_Click(object sender, EventArgs e)
        {

            //Wegen Suche
            if (bSuche)
            {
                Globals.theApp.PlayHard();
                return;
            }

            //Wegen ersetzen
            if (Field("Schaetz").lVal == 1)
            {
                Globals.theApp.PlayHard();
                return;
            }

            // Any call that passes both guards clears bKlstManu, including calls that later stop
            // on a failed Test or a declined question.
            bKlstManu = false;

            // Counts as a new entry at Eof or on the last record. For example, with RecordCount 10
            // this is Index 9.
            if (Dataset.Eof || Dataset.Index == (Dataset.RecordCount - 1)) //Neuer Datensatz
            {
                btEnter.Focus();


                // A plain record (KLST_N 0) becomes the head of the sequence: KLST_N 1, KLST_A
                // "K".
                if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 0)
                {
                    Field("KLST_N").lVal = 1;
                    tbKLST_A.SetValue("K");
                    if (idType == 1) tbSTUECK.Enabled = bStueckEnabled;
                    else tbSTUECK.Enabled = bStueckEnabled;

                    // Test returns the first text box that fails, or null. On failure, focus goes
                    // to that box and nothing is saved, but KLST_N 1 and "K" stay set in the
                    // fields.
                    TextBoxDb tbNotOk = Test();

                    if (tbNotOk == null)
                    {
                        // With numbering on, the shared counter is raised, shown in tbHNr and
                        // stored before the save, so the saved record carries the new number. For
                        // example, 41 becomes 42.
                        if (Globals.theApp.lHnrOn == 1)
                        {
                            Globals.theApp.lHolznummer++;
                            tbHNr.SetValue(Globals.theApp.lHolznummer);
                            SaveHolznummer();
                        }
                        // bKlst is set before btEnter_Click, so that call runs with it set.
                        bKlst = true;
                        btEnter_Click(sender, e);
                    }
                    else
                    {
                        tbNotOk.Focus();
                        return;
                    }


                }
                else
                if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 1)
                {
                    // A record already marked as head (1) is saved without setting bKlst.
                    btEnter_Click(sender, e);
                }
                else
                if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 2)
                {
                    // Follow records 2, 3 and 4 are saved with bKlst set. Branches 3 and 4 below
                    // do the same.
                    bKlst = true;
                    btEnter_Click(sender, e);
                }
                else
                if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 3)
                {
                    bKlst = true;
                    btEnter_Click(sender, e);
                }
                else
                if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 4)
                {
                    bKlst = true;
                    btEnter_Click(sender, e);
                }
                else
                if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 5)
                {
                    // KLST_N 5 is the last follow piece: head 1 plus follow pieces 2 to 5 makes
                    // four follow pieces. The message is shown, focus returns and nothing is
                    // saved.
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Max. 4 Folgestücke pro Klammerstamm möglich!"));
                    CentralField.Focus();
                    return;
                }

            }
            else //Daten vorhanden
            {
                // Existing-record branch: the current record is saved, and a new follow record is
                // inserted after it.
                btEnter.Focus();

                if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 0)
                {
                    // Only a Yes changes anything. No returns focus to CentralField and leaves the
                    // record as it is.
                    if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Satz nachträglich auf Klammerstamm ändern und Folgestück einfügen?")) == DialogResult.Yes)
                    {

                        Field("KLST_N").lVal = 1;
                        tbKLST_A.SetValue("K");
                        if (idType == 1) tbSTUECK.Enabled = bStueckEnabled;
                        else tbSTUECK.Enabled = bStueckEnabled;

                        TextBoxDb tbNotOk = Test();

                        if (tbNotOk == null)
                        {
                            // AutoBackup(2) runs once Test has passed and before the dataset is
                            // changed.
                            AutoBackup(2);

                            if (Globals.theApp.lHnrOn == 1)
                            {
                                Globals.theApp.lHolznummer++;
                                tbHNr.SetValue(Globals.theApp.lHolznummer);
                                SaveHolznummer();
                            }

                            // Saves the converted head record, including any new holz number,
                            // before the follow record is created.
                            btEnter_Click(sender, e);

                            // Steps back to the saved record and reads it into the fields, then
                            // returns, and InsertDs adds the new record at the cursor. The lines
                            // below overwrite only KLST_N, KLST_A, STUECK, GKL, DM and UUID.
                            Dataset.MovePrev();

                            Dataset.Read();

                            Dataset.MoveNext();

                            Dataset.InsertDs();

                            // The first follow piece gets number 2 and KLST_A "F". Its STUECK is 0
                            // and locked against input.
                            Field("KLST_N").lVal = 2;
                            tbKLST_A.SetValue("F");
                            tbSTUECK.SetValue(0);
                            tbSTUECK.Enabled = false;
                            // Lowers the class by one step: A or AR becomes B, B or BR becomes C,
                            // C becomes D. Any other value, such as D, stays. GetNoSpacesValue
                            // lets padded values like "A " match.
                            if (Field("GKL").GetNoSpacesValue() == "A" || Field("GKL").GetNoSpacesValue() == "AR") tbGKL.SetValue("B");
                            else if (Field("GKL").GetNoSpacesValue() == "B" || Field("GKL").GetNoSpacesValue() == "BR") tbGKL.SetValue("C");
                            else if (Field("GKL").GetNoSpacesValue() == "C") tbGKL.SetValue("D");



                            // Diameter is reset to 0 and Calc("DM") runs on that value before the
                            // save.
                            tbDM.SetValue(0);


                            // The follow record gets its own new UUID instead of the one still in
                            // the field.
                            Field("UUID").strVal = Guid.NewGuid().ToString();


                            Calc("DM");


                            // The new record is stored, and Read then refreshes the form from the
                            // dataset.
                            Dataset.SaveDs();

                            Read();

                        }
                        else
                        {
                            tbNotOk.Focus();
                            return;
                        }


                    }
                    else
                    {
                        // Declined: focus returns and nothing is saved or inserted.
                        CentralField.Focus();
                        return;
                    }

                }
                else
                if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 2 || Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 3 || Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 4)
                {

                    // The new number is worked out before the question. For example, KLST_N 3 on
                    // the current record gives a follow record with 4.
                    int iZael = Globals.theApp.ConvertToInt(Field("KLST_N").lVal) + 1;

                    // The current record's KLST_N stays as it is; only the inserted record gets
                    // iZael.
                    if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Holzdaten", "Zweites Folgestück einfügen?")) == DialogResult.Yes)
                    {

                        TextBoxDb tbNotOk = Test();

                        if (tbNotOk == null)
                        {
                            AutoBackup(2);

                            // Unlike the head conversion, this path neither raises the holz number
                            // nor changes the current record's marking before saving it.
                            btEnter_Click(sender, e);

                            Dataset.MovePrev();

                            Dataset.Read();

                            Dataset.MoveNext();

                            // Same sequence as for the first follow piece: read the saved record,
                            // insert after it, then overwrite the fields below.
                            Dataset.InsertDs();

                            // The new follow piece is numbered one above the record it was
                            // inserted behind.
                            Field("KLST_N").lVal = iZael;
                            tbKLST_A.SetValue("F");
                            tbSTUECK.SetValue(0);
                            tbSTUECK.Enabled = false;
                            if (Field("GKL").GetNoSpacesValue() == "A" || Field("GKL").GetNoSpacesValue() == "AR") tbGKL.SetValue("B");
                            else if (Field("GKL").GetNoSpacesValue() == "B" || Field("GKL").GetNoSpacesValue() == "BR") tbGKL.SetValue("C");
                            else if (Field("GKL").GetNoSpacesValue() == "C") tbGKL.SetValue("D");


                            tbDM.SetValue(0);


                            Field("UUID").strVal = Guid.NewGuid().ToString();


                            Calc("DM");




                            // Saved only after Calc("DM") has run on the zeroed diameter.
                            Dataset.SaveDs();


                            Read();

                        }
                        else
                        {
                            tbNotOk.Focus();
                            return;
                        }

                    }
                    else
                    {
                        CentralField.Focus();
                        return;
                    }


                }
                else
                if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) == 5)
                {
                    // At five, another follow piece would exceed four per head, so the insert is
                    // refused.
                    Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Max. 4 Folgestücke pro Klammerstamm möglich!"));
                    CentralField.Focus();
                    return;
                }

            }
        }

        /// <summary>
        /// List-header buttons 1 to 6 share one pattern: refuse during search or when Hilf is 2,
        /// call CleanKlst, set id_Los to 0 and id_Kopf to the button's number, then switch to
        /// FormKopf.
        /// </summary>
        private void btListenkopf1_Click(object sender, EventArgs e)
        {

            //Wegen Suche
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }

            CleanKlst();


            // id_Los and id_Kopf are set before SwitchToForm, so they are in place when FormKopf
            // is shown.
            Globals.theApp.id_Los = 0;
            Globals.theApp.id_Kopf = 1;
            Globals.theApp.SwitchToForm("FormKopf");
        }

        /// <summary>
        /// Opens FormSelVorbel with argument 1 after setting id_Vorbel to -1.
        /// </summary>
        private void btVorbelegUeber_Click(object sender, EventArgs e)
        {

            //Wegen Suche
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }

            CleanKlst();


            Globals.theApp.id_Vorbel = -1;

            Globals.theApp.SwitchToForm("FormSelVorbel", 1);
        }

        /// <summary>
        /// Runs CheckDatum(3, 0), then sets idType on the global formHolz instance rather than on
        /// this one.
        /// </summary>
        private void btRundholz_Click(object sender, EventArgs e)
        {

            //Wegen Suche
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }

            CleanKlst();

            Globals.theApp.CheckDatum(3, 0);

            Globals.theApp.formHolz.idType = 1;

            Globals.theApp.SwitchToForm("FormHolz");


            // After switching, timer2 on formHolz is started with a 100 ms interval.
            Globals.theApp.formHolz.timer2.Interval = 100;
            Globals.theApp.formHolz.timer2.Enabled = true;
        }

        /// <summary>
        /// When auto backup is on and this form is leaving idType 1, a backup with suffix _Auto_RH
        /// is written before switching to idType 2.
        /// </summary>
        private void btSchichtholz_Click(object sender, EventArgs e)
        {

            //Wegen Suche
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }

            CleanKlst();

            if (Globals.theApp.bAutoBackup)
            {
                if (idType == 1) Globals.theApp.Sichern(true, "_Auto_RH");
            }

            Globals.theApp.formHolz.idType = 2;

            Globals.theApp.SwitchToForm("FormHolz");


        }

        /// <summary>
        /// Backs up like the switch to idType 2. btNeu_Click on formSelMantel runs only after
        /// SwitchToForm has shown that form.
        /// </summary>
        private void btMantelNeu_Click(object sender, EventArgs e)
        {

            //Wegen Suche
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }

            CleanKlst();

            if (Globals.theApp.bAutoBackup)
            {
                if (idType == 1) Globals.theApp.Sichern(true, "_Auto_RH");
            }

            Globals.theApp.SwitchToForm("FormSelMantel");
            // Passes null for sender and arguments.
            Globals.theApp.formSelMantel.btNeu_Click(null, null);
        }

        /// <summary>
        /// Sets id_Waldort to -2 and clears lPolter before opening FormSelMantel.
        /// </summary>
        private void btMantelUeber_Click(object sender, EventArgs e)
        {

            //Wegen Suche
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }

            CleanKlst();


            Globals.theApp.id_Waldort = -2;
            Globals.theApp.lPolter = 0;

            Globals.theApp.SwitchToForm("FormSelMantel");
        }

        /// <summary>
        /// Same as btMantelNeu_Click but for FormSelHoehe: backup if leaving idType 1, switch, then
        /// btNeu_Click.
        /// </summary>
        private void btHoehenNeu_Click(object sender, EventArgs e)
        {

            //Wegen Suche
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }

            CleanKlst();

            if (Globals.theApp.bAutoBackup)
            {
                if (idType == 1) Globals.theApp.Sichern(true, "_Auto_RH");
            }

            Globals.theApp.SwitchToForm("FormSelHoehe");
            Globals.theApp.formSelHoehe.btNeu_Click(null, null);
        }

        /// <summary>
        /// Same settings as btMantelUeber_Click, then opens FormSelHoehe.
        /// </summary>
        private void btHoehenUeber_Click(object sender, EventArgs e)
        {

            //Wegen Suche
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }

            CleanKlst();


            Globals.theApp.id_Waldort = -2;
            Globals.theApp.lPolter = 0;
            Globals.theApp.SwitchToForm("FormSelHoehe");
        }

        /// <summary>
        /// Same as list header 1, with id_Kopf 2.
        /// </summary>
        private void btListenkopf2_Click(object sender, EventArgs e)
        {

            //Wegen Suche
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }

            CleanKlst();


            Globals.theApp.id_Los = 0;
            Globals.theApp.id_Kopf = 2;
            Globals.theApp.SwitchToForm("FormKopf");
        }

        /// <summary>
        /// Same as list header 1, with id_Kopf 3.
        /// </summary>
        private void btListenkopf3_Click(object sender, EventArgs e)
        {

            //Wegen Suche
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }

            CleanKlst();


            Globals.theApp.id_Los = 0;
            Globals.theApp.id_Kopf = 3;
            Globals.theApp.SwitchToForm("FormKopf");
        }

        /// <summary>
        /// Same as list header 1, with id_Kopf 4.
        /// </summary>
        private void btListenkopf4_Click(object sender, EventArgs e)
        {

            //Wegen Suche
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }

            CleanKlst();


            Globals.theApp.id_Los = 0;
            Globals.theApp.id_Kopf = 4;
            Globals.theApp.SwitchToForm("FormKopf");
        }

        /// <summary>
        /// Same as list header 1, with id_Kopf 5.
        /// </summary>
        private void btListenkopf5_Click(object sender, EventArgs e)
        {

            //Wegen Suche
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }

            CleanKlst();


            Globals.theApp.id_Los = 0;
            Globals.theApp.id_Kopf = 5;
            Globals.theApp.SwitchToForm("FormKopf");
        }

        /// <summary>
        /// Same as list header 1, with id_Kopf 6.
        /// </summary>
        private void btListenkopf6_Click(object sender, EventArgs e)
        {

            //Wegen Suche
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }

            CleanKlst();


            Globals.theApp.id_Los = 0;
            Globals.theApp.id_Kopf = 6;
            Globals.theApp.SwitchToForm("FormKopf");
        }

        /// <summary>
        /// Toggles lHnrOn. It is refused during search, for Schaetz 1, for STUECK above 1 and for
        /// any record with KLST_N above 0.
        /// </summary>
        private void btHnrEinAus_Click(object sender, EventArgs e)
        {

            //Wegen Suche
            if (bSuche)
            {
                Globals.theApp.PlayHard();
                return;
            }

            //Wegen ersetzen
            if (Field("Schaetz").lVal == 1)
            {
                Globals.theApp.PlayHard();
                return;
            }

            if (Globals.theApp.ConvertToInt(Field("STUECK").lVal) > 1)
            {
                Globals.theApp.PlayHard();
                return;
            }

            if (Globals.theApp.ConvertToInt(Field("KLST_N").lVal) > 0)
            {
                Globals.theApp.PlayHard();
                return;
            }

            if (Globals.theApp.lHnrOn == 1)
            {
                // Switching off: tbHNr gets the next number without raising lHolznummer. For
                // example, 120 shows 121, and 9999999 wraps to 1.
                Globals.theApp.lHnrOn = 0;
                

                if (Dataset.Eof)
                {
                    if (Globals.theApp.lHolznummer < 9999999) tbHNr.SetValue(Globals.theApp.lHolznummer + 1);
                    else tbHNr.SetValue(1);
                }
                else
                {
                    // An existing record keeps its stored HNr if it is above 0. Otherwise it gets
                    // the next number as at Eof.
                    if (Globals.theApp.ConvertToLong(Dataset.Load("HNr").lVal) > 0) tbHNr.SetValue(Globals.theApp.ConvertToLong(Dataset.Load("HNr").lVal));
                    else
                    {
                        if (Globals.theApp.lHolznummer < 9999999) tbHNr.SetValue(Globals.theApp.lHolznummer + 1);
                        else tbHNr.SetValue(1);
                    }
                }
            }
            else
            {
                // Switching on sets lHnrOn to 1 and clears tbHNr to 0.
                CentralField.Focus();
                Globals.theApp.lHnrOn = 1;
                tbHNr.SetValue(0);
            }
            // Calc runs on HNr after either branch, before the header record is updated.
            Calc("HNr");

            // The setting is stored in the header record with a UTC time stamp, and both log-mode
            // keyboards of this wood type are redrawn so the key label matches the new state.
            Globals.theApp.dsKopfdaten.Read();
            Globals.theApp.dsKopfdaten.Field("HNR_ON").lVal = Globals.theApp.lHnrOn;
            Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
            Globals.theApp.dsKopfdaten.SaveDs();

            Globals.theApp.FillHnrEinAus(idType == 1 ? Globals.theApp.keyboards.keyb_rund : Globals.theApp.keyboards.keyb_schicht, this);

            Globals.theApp.FillHnrEinAus(idType == 1 ? Globals.theApp.keyboards.keyb_rundetc : Globals.theApp.keyboards.keyb_schichtetc, this);

        }

        /// <summary>
        /// Enters search mode. Setting bSuche makes the guarded handlers refuse until it is
        /// cleared.
        /// </summary>
        private void btSuchen_Click(object sender, EventArgs e)
        {

            bSuche = true;



            lbSuchen.Visible = true;
            lbSuchen.BringToFront();

            // Each preview row gets a new array as long as the column count, so every cell is
            // null. Refresh then redraws each grid.
            for (int ii = 0; ii < gridPrev.Length; ii++)
            {
                for (int i = 0; i < gridPrev[ii].Rows.Count; i++)
                    gridPrev[ii].Rows[i].StringData = new String[gridPrev[ii].Columns.Count];

                gridPrev[ii].Refresh();
            }



            // Only idType 1 resets Schaetz to 0 and sets its central field again.
            if (idType == 1)
            {
                Field("Schaetz").lVal = 0;
                SetCentralFieldRund();
            }

            ClearFields();

            // The typed SetValue overloads with null clear RiAbzoKomma and Waldort, which
            // ClearFields does not handle here.
            tbRiAbzoKomma.SetValue((long?)null);

            tbWaldort.SetValue((String)null);

            // Focus passes through btEnter before it lands on CentralField.
            btEnter.Focus();

            CentralField.Focus();
        }

        /// <summary>
        /// Sets id_Waldort to -2 and opens FormEinstellungen on page 4 for idType 1 or page 6 for
        /// idType 2. Any other idType only sets id_Waldort.
        /// </summary>
        public void btUmbuchung_Click(object sender, EventArgs e)
        {
            //Wegen Suche
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }

            Globals.theApp.id_Waldort = -2;

            if (idType == 1) Globals.theApp.SwitchToForm("FormEinstellungen", 4);
            if (idType == 2) Globals.theApp.SwitchToForm("FormEinstellungen", 6);
        }

        public void btUebersicht_Click(object sender, EventArgs e)
        {
            //Wegen Suche
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }

            // Opens FormEinstellungen on page 19, whatever idType is.
            Globals.theApp.id_Waldort = -2;

            Globals.theApp.SwitchToForm("FormEinstellungen", 19);
        }


        /// <summary>
        /// AUTO_VB in the header record goes from 0 to 1, and from any other value to 0.
        /// </summary>
        private void btAutoEinAus_Click(object sender, EventArgs e)
        {
            Globals.theApp.dsKopfdaten.Read();
            if (Globals.theApp.ConvertToInt(Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal) == 0) Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 1;
            else Globals.theApp.dsKopfdaten.Field("AUTO_VB").lVal = 0;
            Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
            Globals.theApp.dsKopfdaten.SaveDs();

            // The new value is read back from the header and copied into
            // Daten/Holzdaten/Optionen/Auto-VB as "1" or "0". Any stored value other than 1 writes
            // "0".
            if (Globals.theApp.dsKopfdaten.Load("AUTO_VB").lVal == 1) Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "1";
            else Globals.node_konfig.SelectSingleNode("Daten").SelectSingleNode("Holzdaten").SelectSingleNode("Optionen").SelectSingleNode("Auto-VB").InnerText = "0";
            Globals.SaveXml();


            btEnter.Focus();

            CentralField.Focus();

            // Only the two keyboards of the current idType are redrawn.
            if (idType == 1)
            {
                Globals.theApp.FillAutoVb(Globals.theApp.keyboards.keyb_rund, this);

                Globals.theApp.FillAutoVb(Globals.theApp.keyboards.keyb_rundetc, this);
            }

            if (idType == 2)
            {
                Globals.theApp.FillAutoVb(Globals.theApp.keyboards.keyb_schicht, this);

                Globals.theApp.FillAutoVb(Globals.theApp.keyboards.keyb_schichtetc, this);
            }
        }

        private void btKluppeEinAus_Click(object sender, EventArgs e)
        {

            // KLUPPE goes from 0 to 1, and from any other value to 0.
            if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 0)
            {
                Globals.theApp.WriteKonfig("KLUPPE", 1);
            }
            else
            {
                Globals.theApp.WriteKonfig("KLUPPE", 0);
            }
            btEnter.Focus();

            CentralField.Focus();

            // Only the round-wood keyboards are redrawn, whatever idType is.
            Globals.theApp.FillKluppeEinAus(Globals.theApp.keyboards.keyb_rund, this);

            Globals.theApp.FillKluppeEinAus(Globals.theApp.keyboards.keyb_rundetc, this);

            // The message is chosen from the stored value after writing, and SetKluppe then
            // applies it.
            if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 0) Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Einstellungen", "Kluppen-Modus ausgeschaltet!"));
            else Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Einstellungen", "Kluppen-Modus aktiviert!"));

            SetKluppe();

        }

        /// <summary>
        /// Applies the stored KLUPPE setting to tbDM, then sets the central field again in either
        /// case.
        /// </summary>
        private void SetKluppe()
        {
            if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 0)
            {
                tbDM.KluppeAktiv = false;
            }
            else
            {
                // When on, tbDM gets tbKluppe as its partner field on the same Page, and tbKluppe
                // is cleared.
                tbDM.KluppeAktiv = true;
                tbDM.KluppeField = tbKluppe;
                tbKluppe.Page = tbDM.Page;
                tbKluppe.SetValue("");
            }

            SetCentralFieldRund();
        }

        /// <summary>
        /// Enters favourites editing. The favourite boxes are moved to Left -1000, which puts them
        /// off screen, and the preview grids are hidden.
        /// </summary>
        private void btFavoriten_Click(object sender, EventArgs e)
        {
            bFavoriten = true;



            tbHA_Fav.Left = -1000;
            tbHS_Fav.Left = -1000;
            tbGKL_Fav.Left = -1000;
            tbFav.Left = -1000;

            lbFavoriten.Text = Globals.theApp.GetKonfigString("Holzdaten", "Bitte zu ändernde Taste wählen!");

            lbFavoriten.Visible = true;
            lbFavoriten.BringToFront();

            for (int ii = 0; ii < gridPrev.Length; ii++)
            {
                gridPrev[ii].Visible = false;
            }



            tbHA_Fav.SetValue((String)null);
            tbHS_Fav.SetValue((String)null);
            tbGKL_Fav.SetValue((String)null);

            // idType picks the favourites keyboard that tbFav uses as CentralField.
            if (idType == 1) tbFav.Keyboard = Globals.theApp.keyboards.keyb_rundfav;
            if (idType == 2) tbFav.Keyboard = Globals.theApp.keyboards.keyb_schichtfav;

            CentralField = tbFav;

            CentralField.Focus();

            ShowPage();

            // AutoNextPlane is turned off after the page is shown.
            AutoNextPlane = false;
        }

        /// <summary>
        /// Stops the GPS timer so it fires once, then returns focus to field_before_gps.
        /// </summary>
        private void timerGps_Tick(object sender, EventArgs e)
        {
            timerGps.Enabled = false;

            field_before_gps.Focus();
        }

        /// <summary>
        /// Opens FormSelLos after setting id_Los to -1.
        /// </summary>
        private void btLosUeber_Click(object sender, EventArgs e)
        {

            //Wegen Suche
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }

            CleanKlst();


            Globals.theApp.id_Los = -1;

            Globals.theApp.SwitchToForm("FormSelLos");
        }

        private void btPolterUeber_Click(object sender, EventArgs e)
        {

            //Wegen Suche
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }

            CleanKlst();


            // When bPolterListe is false, the current record's LOS becomes strPolterListe, and the
            // dsLosdaten cursor moves from the first record to the first matching LOS. If none
            // matches, the cursor ends at Eof.
            Globals.theApp.id_Polter = -1;

            if (!Globals.bPolterListe)
            {
                Globals.strPolterListe = Field("LOS").GetNoSpacesValue();
                Globals.theApp.dsLosdaten.MoveFirst();
                while (!Globals.theApp.dsLosdaten.Eof)
                {
                    // Both sides are compared through GetNoSpacesValue, so padded values still
                    // match.
                    if (Globals.strPolterListe == Globals.theApp.dsLosdaten.Load("LOS").GetNoSpacesValue())
                    {
                        break;
                    }
                    else
                    {
                        Globals.theApp.dsLosdaten.MoveNext();
                    }
                }
            }

            Globals.theApp.SwitchToForm("FormSelPolter");
        }

        /// <summary>
        /// Opens FormSelNf after setting id_Polter to -1.
        /// </summary>
        private void btNfUeber_Click(object sender, EventArgs e)
        {

            //Wegen Suche
            if (bSuche || Hilf == 2)
            {
                Globals.theApp.PlayHard();
                return;
            }

            CleanKlst();


            Globals.theApp.id_Polter = -1;

            Globals.theApp.SwitchToForm("FormSelNf");
        }

        /// <summary>
        /// After confirmation, removes Rund_HA or Schicht_HA for the current idType. The keyboard
        /// is rebuilt only when a node was removed, but the XML is saved whenever Favoriten exists.
        /// </summary>
        private void btFavHaDel_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"),
                Globals.theApp.GetKonfigString("Allgemein", "OK"),
                Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten") != null)
                {
                    if (idType == 1) if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HA") != null)
                        {
                            Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HA"));
                            Globals.theApp.FillFav(1, Globals.theApp.keyboards.keyb_rundfav, this);
                        }
                    if (idType == 2) if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HA") != null)
                        {
                            Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HA"));
                            Globals.theApp.FillFav(2, Globals.theApp.keyboards.keyb_schichtfav, this);
                        }
                    Globals.SaveXml();
                }
            }
        }

        /// <summary>
        /// Same as btFavHaDel_Click for the Rund_HS and Schicht_HS nodes.
        /// </summary>
        private void btFavHsDel_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"),
                Globals.theApp.GetKonfigString("Allgemein", "OK"),
                Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
            {
                if (Globals.node_konfig.SelectSingleNode("Favoriten") != null)
                {
                    if (idType == 1) if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HS") != null)
                        {
                            Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Rund_HS"));
                            Globals.theApp.FillFav(1, Globals.theApp.keyboards.keyb_rundfav, this);
                        }
                    if (idType == 2) if (Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HS") != null)
                        {
                            Globals.node_konfig.SelectSingleNode("Favoriten").RemoveChild(Globals.node_konfig.SelectSingleNode("Favoriten").SelectSingleNode("Schicht_HS"));
                            Globals.theApp.FillFav(2, Globals.theApp.keyboards.keyb_schichtfav, this);
                        }
                    Globals.SaveXml();
                }
            }
        }

        /// <summary>
        /// Asks once, then passes "_Gkl", which becomes Rund_Gkl or Schicht_Gkl.
        /// </summary>
        private void btFavGklDel_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"),
                Globals.theApp.GetKonfigString("Allgemein", "OK"),
                Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
                FavoritenLoeschen("_Gkl");
        }

        /// <summary>
        /// Backspace or Delete in the favourites field resets, after asking, all three favourite groups
        /// (wood type, main sort, class) of the current kind of entry.
        /// </summary>
        private void tbFav_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Other keys pass through without a question.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Favoriten zurück setzen?"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
                    FavoritenLoeschen("_HA", "_HS", "_Gkl");
        }

        /// <summary>
        /// Removes the favourite nodes Rund_xx or Schicht_xx, rebuilds the keyboard and saves.
        /// </summary>
        private void FavoritenLoeschen(params string[] gruppen)
        {
            XmlNode node_fav = Globals.node_konfig.SelectSingleNode("Favoriten");
            // Without a Favoriten node nothing is removed or saved.
            if (node_fav == null) return;
            foreach (string gruppe in gruppen)
            {
                // The node name is the prefix plus the group. For example, idType 2 with "_HA"
                // gives Schicht_HA. Every idType other than 1 uses "Schicht".
                XmlNode node = node_fav.SelectSingleNode((idType == 1 ? "Rund" : "Schicht") + gruppe);
                // Groups with no node are skipped.
                if (node == null) continue;
                node_fav.RemoveChild(node);
                // The keyboard is rebuilt after each removal. For an idType other than 1 or 2,
                // nodes are removed but no keyboard is rebuilt.
                if (idType == 1) Globals.theApp.FillFav(1, Globals.theApp.keyboards.keyb_rundfav, this);
                if (idType == 2) Globals.theApp.FillFav(2, Globals.theApp.keyboards.keyb_schichtfav, this);
            }
            // Saves once after the loop, even if no group was found.
            Globals.SaveXml();
        }

        #endregion
    }


}
