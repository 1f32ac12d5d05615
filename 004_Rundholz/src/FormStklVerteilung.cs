/*
 * Splits one pile's totals across the classes listed in Globals.tcSTKL_Schicht, either by tapping
 * a key to count pieces per class (Hilf 1) or by typing a percentage per class (Hilf 2).
 * InitDialog reads the total FM, RM and STUECK from the ID_TYPE 2 record, then loads any existing
 * per-class ID_TYPE 3 rows into the arrays iStueck, iProzent and iDuStat. The filter is the
 * current file and POLTER, plus LOS unless Globals.bPolterListe is set. Class key clicks change
 * those arrays, ShowValues asks the keyboards to redraw, and the Paint handler draws labels and
 * values over the keys. Enter, the extra button or a confirmed Close can end in SaveValues, which
 * replaces the ID_TYPE 3 rows with one row per nonzero class, splits RM and FM in proportion, and
 * then switches to formSelHoehe.
 */
using Sense;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rundholz
{
    public class FormStklVerteilung : Sense.FormDb
    {
        /// <summary>
        /// Percentage input box. It is only moved on screen in Hilf 2, over the key being edited;
        /// its keyboard is keyb_stklverteilung_proz2.
        /// </summary>
        readonly Sense.TextBoxDb tbProzent;
        /// <summary>
        /// Kept off-screen. Focusing it ends a percentage edit, and its keyboard is
        /// keyb_stklverteilung_proz1, the class-key overview in Hilf 2.
        /// </summary>
        readonly Sense.TextBoxDb tbStk;
        /// <summary>
        /// Index of the class key last clicked, from 0. It is -1 after InitDialog until a key is
        /// clicked.
        /// </summary>
        int iKey;
        /// <summary>
        /// Percentage per class in hundredths of a percent, so 10000 means 100 % and 2550 is shown
        /// as 25.50 %.
        /// </summary>
        int[] iProzent;
        /// <summary>
        /// Piece count per class. In Hilf 1 each key click changes it by one, and it never drops
        /// below zero.
        /// </summary>
        int[] iStueck;
        /// <summary>
        /// Loaded from DU_STAT of each existing class row.
        /// </summary>
        int[] iDuStat;
        /// <summary>
        /// Totals read from the ID_TYPE 2 record. In Hilf 1, iGesStk is replaced by the sum of
        /// iStueck before saving.
        /// </summary>
        int iGesFm, iGesRm, iGesStk;
        /// <summary>
        /// Set by any class key click or by a confirmed Close. It decides whether SaveValues
        /// rewrites the rows at all.
        /// </summary>
        bool m_bChanged;
        Sense.ButtonKeyb btStkl01;
        Sense.ButtonKeyb btStkl02;
        Sense.ButtonKeyb btStkl03;
        Sense.ButtonKeyb btStkl04;
        Sense.ButtonKeyb btStkl05;
        Sense.ButtonKeyb btStkl06;
        Sense.ButtonKeyb btStkl07;
        Sense.ButtonKeyb btStkl08;
        Sense.ButtonKeyb btStkl09;
        Sense.ButtonKeyb btStkl10;
        Sense.ButtonKeyb btStkl11;
        Sense.ButtonKeyb btStkl12;
        Sense.ButtonKeyb btPlusMinus;
        Sense.ButtonKeyb btHochrechnung;
        /// <summary>
        /// True means a class key click adds a piece. False is a one-time minus mode that goes back
        /// to true after a successful decrement.
        /// </summary>
        bool bPlusMinus = true;

        public FormStklVerteilung(Sense.ClassAppBase app, int theme) : base(app, theme)
        {
            // Both text boxes get the form as owner. They are bound to dataset fields below, once
            // Dataset has been assigned.
            this.tbProzent  = new Sense.TextBoxDb(this.theApp, (Sense.FormDb) this);
            this.tbProzent.Name = "tbProzent";
            this.tbProzent.Style = 1;
            this.tbStk = new Sense.TextBoxDb(this.theApp, (Sense.FormDb) this);
            this.tbStk.Name = "tbStk";
            this.tbStk.Style = 1;
            // All twelve class buttons share btStkl_Click, which tells them apart by the last two
            // digits of their Name, so these names must keep the btStklNN pattern.
            this.btStkl01 = new Sense.ButtonKeyb((Sense.ClassAppBase) Globals.theApp);
            this.btStkl01.Name = "btStkl01";
            this.btStkl01.Click += new System.EventHandler(this.btStkl_Click);
            this.btStkl02 = new Sense.ButtonKeyb((Sense.ClassAppBase) Globals.theApp);
            this.btStkl02.Name = "btStkl02";
            this.btStkl02.Click += new System.EventHandler(this.btStkl_Click);
            this.btStkl03 = new Sense.ButtonKeyb((Sense.ClassAppBase) Globals.theApp);
            this.btStkl03.Name = "btStkl03";
            this.btStkl03.Click += new System.EventHandler(this.btStkl_Click);
            this.btStkl04 = new Sense.ButtonKeyb((Sense.ClassAppBase) Globals.theApp);
            this.btStkl04.Name = "btStkl04";
            this.btStkl04.Click += new System.EventHandler(this.btStkl_Click);
            this.btStkl05 = new Sense.ButtonKeyb((Sense.ClassAppBase) Globals.theApp);
            this.btStkl05.Name = "btStkl05";
            this.btStkl05.Click += new System.EventHandler(this.btStkl_Click);
            this.btStkl06 = new Sense.ButtonKeyb((Sense.ClassAppBase) Globals.theApp);
            this.btStkl06.Name = "btStkl06";
            this.btStkl06.Click += new System.EventHandler(this.btStkl_Click);
            this.btStkl07 = new Sense.ButtonKeyb((Sense.ClassAppBase) Globals.theApp);
            this.btStkl07.Name = "btStkl07";
            this.btStkl07.Click += new System.EventHandler(this.btStkl_Click);
            this.btStkl08 = new Sense.ButtonKeyb((Sense.ClassAppBase) Globals.theApp);
            this.btStkl08.Name = "btStkl08";
            this.btStkl08.Click += new System.EventHandler(this.btStkl_Click);
            this.btStkl09 = new Sense.ButtonKeyb((Sense.ClassAppBase) Globals.theApp);
            this.btStkl09.Name = "btStkl09";
            this.btStkl09.Click += new System.EventHandler(this.btStkl_Click);
            this.btStkl10 = new Sense.ButtonKeyb((Sense.ClassAppBase) Globals.theApp);
            this.btStkl10.Name = "btStkl10";
            this.btStkl10.Click += new System.EventHandler(this.btStkl_Click);
            this.btStkl11 = new Sense.ButtonKeyb((Sense.ClassAppBase) Globals.theApp);
            this.btStkl11.Name = "btStkl11";
            this.btStkl11.Click += new System.EventHandler(this.btStkl_Click);
            this.btStkl12 = new Sense.ButtonKeyb((Sense.ClassAppBase) Globals.theApp);
            this.btStkl12.Name = "btStkl12";
            this.btStkl12.Click += new System.EventHandler(this.btStkl_Click);
            this.btPlusMinus = new Sense.ButtonKeyb((Sense.ClassAppBase) Globals.theApp);
            this.btPlusMinus.Name = "btPlusMinus";
            this.btPlusMinus.Click += new System.EventHandler(this.btPlusMinus_Click);
            this.btHochrechnung = new Sense.ButtonKeyb((Sense.ClassAppBase) Globals.theApp);
            this.btHochrechnung.Name = "btHochrechnung";
            this.btHochrechnung.Click += new System.EventHandler(this.btHochrechnung_Click);
            // Each control is registered with AddView. Bounds are only set later, in InitDialog
            // and btStkl_Click.
            this.AddView((Control) this.tbProzent);
            this.AddView((Control) this.tbStk);
            this.AddView((Control) this.btStkl01);
            this.AddView((Control) this.btStkl02);
            this.AddView((Control) this.btStkl03);
            this.AddView((Control) this.btStkl04);
            this.AddView((Control) this.btStkl05);
            this.AddView((Control) this.btStkl06);
            this.AddView((Control) this.btStkl07);
            this.AddView((Control) this.btStkl08);
            this.AddView((Control) this.btStkl09);
            this.AddView((Control) this.btStkl10);
            this.AddView((Control) this.btStkl11);
            this.AddView((Control) this.btStkl12);
            this.AddView((Control) this.btPlusMinus);
            this.AddView((Control) this.btHochrechnung);
            this.iconForm.BackgroundImage = (Image) Globals.theApp.bmpSektionsvermessung;
            // The custom Paint handler draws the class labels and values, using the arrays created
            // in InitDialog.
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormStklVerteilung_Paint);
            this.Dataset = (Sense.ClassDbDataset) Globals.theApp.dsSektionsdaten;
            // Dataset has to be assigned before these calls, because Field resolves PROZENT and
            // STUECK on it. Each box passes tbStk as the next control, so leaving either box hands
            // focus to tbStk.
            this.tbProzent.SetProperties(this.Dataset.Field("PROZENT"), (uint) 1, Globals.theApp.keyboards.keyb_stklverteilung_proz2, (Sense.MyLabel) null, this.tbStk, 0);
            this.tbStk.SetProperties(this.Dataset.Field("STUECK"), (uint) 32768, Globals.theApp.keyboards.keyb_stklverteilung_proz1, (Sense.MyLabel) null, this.tbStk, 0);
            this.CentralField = (Sense.TextBoxDb) null;
        }

        public override void InitDialog()
        {
            base.InitDialog();
            ((Resco.Controls.CommonControls.TouchTextBox) this.tbProzent).TextAlign = HorizontalAlignment.Center;
            ((Control) this.lbHeader).Text = Globals.theApp.formHoehe.lbHeader.Text;
            // Moving both boxes to x = -1000 keeps them focusable but outside the visible area
            // until btStkl_Click places tbProzent over a key.
            this.tbStk.Bounds = new Rectangle(-1000, 0, 100, 100);
            this.tbProzent.Bounds = new Rectangle(-1000, 0, 100, 100);
            this.iKey = -1;
            // In Hilf 1 only key clicks are used, so neither box takes input.
            if (this.Hilf == 1)
            {
                this.tbStk.Enabled = false;
                this.tbProzent.Enabled = false;
            }
            else
            {
                this.tbStk.Enabled = true;
                this.tbProzent.Enabled = true;
            }
            // Hilf 1 shows the piece-count keyboard. Any other mode starts on the class overview
            // keyboard for percentages.
            if (this.Hilf == 1)
                this.Keyboard = Globals.theApp.keyboards.keyb_stklverteilung_stk;
            else
                this.Keyboard = Globals.theApp.keyboards.keyb_stklverteilung_proz1;
            this.SetKeyboard(this.Keyboard);
            // The arrays are created fresh on each InitDialog with Globals.iStklCount entries.
            // Paint checks iStueck for null so it does nothing before this point.
            this.iProzent = new int[Globals.iStklCount];
            this.iStueck = new int[Globals.iStklCount];
            this.iDuStat = new int[Globals.iStklCount];
            // With Globals.bPolterListe set, the filter covers the whole POLTER. Otherwise it is
            // narrowed to the current LOS.
            if (Globals.bPolterListe) {
                this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter.ToString());
            } else {
                this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 2 AND POLTER = " + Globals.theApp.lPolter.ToString() + " AND LOS = " + Globals.theApp.lLos.ToString());
            }
            // The totals come from the record the dataset is on right after Reset, so only one
            // ID_TYPE 2 record is read.
            iGesFm = Globals.theApp.ConvertToInt(this.Dataset.Load("FM").lVal);
            iGesRm = Globals.theApp.ConvertToInt(this.Dataset.Load("RM").lVal);
            iGesStk = Globals.theApp.ConvertToInt(this.Dataset.Load("STUECK").lVal);
            // The same filter is now switched to ID_TYPE 3, the per-class rows that SaveValues
            // writes.
            if (Globals.bPolterListe) {
                this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter.ToString());
            } else {
                this.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter.ToString() + " AND LOS = " + Globals.theApp.lLos.ToString());
            }
            m_bChanged = false;
            // All three arrays are zeroed so that classes without a stored row show as empty.
            for(int i = 0; i < Globals.iStklCount; i++)
            {
                this.iProzent[i] = 0;
                this.iStueck[i] = 0;
                this.iDuStat[i] = 0;
            }
            // Each stored row is matched to a class by its STKL value without spaces. Rows
            // matching no class are ignored, and if two rows match the same class, the later one
            // wins.
            while (!this.Dataset.Eof)
            {
                for(int i = 0; i < Globals.iStklCount; i++)
                    if (Globals.tcSTKL_Schicht[i] == this.Dataset.Load("STKL").GetNoSpacesValue())
                    {
                        this.iProzent[i] = (int) Globals.theApp.ConvertToInt(this.Dataset.Load("PROZENT").lVal);
                        this.iStueck[i] = (int) Globals.theApp.ConvertToInt(this.Dataset.Load("STUECK").lVal);
                        this.iDuStat[i] = (int) Globals.theApp.ConvertToInt(this.Dataset.Load("DU_STAT").lVal);
                    }
                this.Dataset.MoveNext();
            }
            // Passing -1 refreshes every class key, not just one.
            ShowValues(-1);
            bPlusMinus = true;
            // In percentage mode, focus goes to the off-screen tbStk so its keyboard handles the
            // first input.
            if (this.Hilf == 2)
                this.tbStk.Focus();
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            // While a percentage is being typed (the proz2 keyboard is active), Close only cancels
            // that edit: the box gets back lValOld and focus returns to tbStk. Nothing else
            // changes.
            if (this.Hilf == 2 && this.ActKeyboard == Globals.theApp.keyboards.keyb_stklverteilung_proz2)
            {
                ((Sense.TextBoxMasked) this.tbProzent).SetValue(this.tbProzent.DbField.lValOld);
                this.tbStk.Focus();
            }
            else if (Globals.theApp.ShowMessageYesNo1(Globals.theApp.GetKonfigString("Sektionsauswahl", "Stärkeklassenerfassung löschen und überspringen?")) == DialogResult.Yes)
            {
                // After a Yes, every count and percentage is zeroed and m_bChanged is forced, so
                // SaveValues clears the stored class rows and writes none. After a No the form
                // stays open unchanged.
                for(int i = 0; i < Globals.iStklCount; i++)
                {
                    this.iStueck[i] = 0;
                    this.iProzent[i] = 0;
                }
                m_bChanged = true;
                SaveValues();
            }
        }

        /// <summary>
        /// Leaves the form for formSelHoehe in every branch. It writes to the table only when
        /// m_bChanged is set. When only Globals.bSV_Changed is set, it shows the same completion
        /// message as a real save but writes nothing.
        /// </summary>
        void SaveValues()
        {
            if (!m_bChanged && !Globals.bSV_Changed)
                Globals.theApp.SwitchToForm((Sense.FormBase) Globals.theApp.formSelHoehe);
            else if (!m_bChanged && Globals.bSV_Changed)
            {
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Hochrechnung abgeschlossen!"));
                Globals.theApp.SwitchToForm((Sense.FormBase) Globals.theApp.formSelHoehe);
            }
            else
            {
                // Existing class rows for the same file, POLTER and, if applicable, LOS are
                // deleted first, so the new rows replace them rather than adding to them.
                if (Globals.bPolterListe) {
                    Dataset.ClearTable("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter.ToString());
                } else {
                    Dataset.ClearTable("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter.ToString() + " AND LOS = " + Globals.theApp.lLos.ToString());
                }
                if (Globals.bPolterListe) {
                    Dataset.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter.ToString());
                } else {
                    Dataset.Reset("ID_FILE = " + Globals.theApp.id_File.ToString() + " AND ID_TYPE = 3 AND POLTER = " + Globals.theApp.lPolter.ToString() + " AND LOS = " + Globals.theApp.lLos.ToString());
                }
                // Hilf 1 splits RM and FM by share of pieces. Example: iGesRm 1000 with counts 3
                // and 1 gives iGesStk 4, so the first class gets round(1000 * 3 / 4) = 750 and the
                // second 250.
                if (this.Hilf == 1)
                {
                    // iGesStk is recomputed from the counts here. The loop below only runs for a
                    // count above zero, so the sum it divides by is at least one.
                    iGesStk = 0;
                    for(int i = 0; i < Globals.iStklCount; i++)
                        iGesStk += iStueck[i];
                    for(int i = 0; i < Globals.iStklCount; i++)
                        if (this.iStueck[i] > 0)
                        {
                            this.Dataset.ClearFields();
                            this.Dataset.Field("ID_FILE").lVal = Globals.theApp.id_File;
                            this.Dataset.Field("ID_TYPE").lVal = 3L;
                            this.Dataset.Field("STKL").strVal = Globals.tcSTKL_Schicht[i];
                            // Rows written in this mode store STUECK but leave PROZENT unset.
                            this.Dataset.Field("STUECK").lVal = (long) this.iStueck[i];
                            this.Dataset.Field("RM").lValEx = (long) (int) Math.Round((double) iGesRm * (double) iStueck[i] / (double) iGesStk, 0);
                            this.Dataset.Field("FM").lValEx = (long) (int) Math.Round((double) iGesFm * (double) iStueck[i] / (double) iGesStk, 0);
                            this.Dataset.Field("POLTER").lVal = Globals.theApp.lPolter;
                            if (!Globals.bPolterListe)
                                this.Dataset.Field("LOS").lVal = Globals.theApp.lLos;
                            this.Dataset.Field("DU_STAT").lVal = 0L;
                            // Every written row gets a new random UUID, so saving again gives all
                            // rows new identifiers.
                            this.Dataset.Field("UUID").strVal = System.Guid.NewGuid().ToString();
                            this.Dataset.SaveDs();
                            this.Dataset.MoveNext();
                        }
                }
                // Hilf 2 splits by percentage in hundredths. Example: iProzent 2550 (25.50 %) with
                // iGesFm 800 gives round(800 * 2550 / 10000) = 204.
                if (this.Hilf == 2)
                {
                    for(int i = 0; i < Globals.iStklCount; i++)
                        if (this.iProzent[i] > 0)
                        {
                            this.Dataset.ClearFields();
                            this.Dataset.Field("ID_FILE").lVal = Globals.theApp.id_File;
                            this.Dataset.Field("ID_TYPE").lVal = 3L;
                            this.Dataset.Field("STKL").strVal = Globals.tcSTKL_Schicht[i];
                            // Rows written in this mode store PROZENT but leave STUECK unset.
                            // DU_STAT is reset to 0 in both modes, whatever was loaded into
                            // iDuStat.
                            this.Dataset.Field("PROZENT").lVal = (long) this.iProzent[i];
                            this.Dataset.Field("RM").lValEx = (long) (int) Math.Round((double) this.iGesRm * (double) this.iProzent[i] / 10000.0, 0);
                            this.Dataset.Field("FM").lValEx = (long) (int) Math.Round((double) this.iGesFm * (double) this.iProzent[i] / 10000.0, 0);
                            this.Dataset.Field("POLTER").lVal = Globals.theApp.lPolter;
                            if (!Globals.bPolterListe)
                                this.Dataset.Field("LOS").lVal = Globals.theApp.lLos;
                            this.Dataset.Field("DU_STAT").lVal = 0L;
                            this.Dataset.Field("UUID").strVal = System.Guid.NewGuid().ToString();
                            this.Dataset.SaveDs();
                            this.Dataset.MoveNext();
                        }
                }
                Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Hochrechnung abgeschlossen!"));
                Globals.theApp.SwitchToForm((Sense.FormBase) Globals.theApp.formSelHoehe);
            }
        }

        /// <summary>
        /// In Hilf 1 Enter saves at once. In Hilf 2 it first finishes any open percentage edit,
        /// then checks that the percentages add up.
        /// </summary>
        public override void btEnter_Click(object sender, EventArgs e)
        {
            if (this.Hilf == 1)
            {
                SaveValues();
            }
            if (this.Hilf == 2)
            {
                // While the percentage box is active, Enter only moves focus to tbStk, so the
                // first Enter ends the edit and a second Enter saves.
                if (this.ActKeyboard == Globals.theApp.keyboards.keyb_stklverteilung_proz2)
                    this.tbStk.Focus();
                else
                {
                    int iSum = 0;
                    for(int i = 0; i < Globals.iStklCount; i++)
                        iSum = iSum + iProzent[i];
                    // A sum of 10000 (100 %) or 0 is accepted, and 0 saves with no class rows. Any
                    // other sum is shown with two decimals, for example 9950 as 99.50, and nothing
                    // is saved.
                    if (iSum != 10000 && iSum != 0)
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Summe aller Prozente ungleich 100 (aktuell xx.xx%), bitte korrigieren!").Replace("xx.xx", String.Format("{0,0:0.00}", iSum / 100.0)));
                    else
                        SaveValues();
                }
            }
        }

        /// <summary>
        /// Handles all twelve class keys. In Hilf 1 it adds or removes one piece. In Hilf 2 it
        /// opens the percentage box over the clicked key.
        /// </summary>
        void btStkl_Click(object sender, EventArgs e)
        {
            m_bChanged = true;
            // An open percentage edit is first stored by Calc into the class still held in iKey.
            // This has to happen before iKey is overwritten below, or the typed value would go to
            // the newly clicked class.
            if (this.Hilf == 2 && this.ActKeyboard == Globals.theApp.keyboards.keyb_stklverteilung_proz2)
                Calc(null);
            // Characters 6 and 7 of the name are the class number, so btStkl05 gives 5 and index
            // 4.
            iKey = Globals.theApp.ConvertToInt(((ButtonKeyb) sender).Name.ToString().Substring(6, 2)) - 1;
            if (this.Hilf == 1)
            {
                // Adding refreshes only the clicked key.
                if (this.bPlusMinus)
                {
                    this.iStueck[iKey]++;
                    ShowValues(iKey);
                }
                else if (this.iStueck[iKey] > 0)
                {
                    this.iStueck[iKey]--;
                    this.bPlusMinus = true;
                    ShowValues(-1);
                }
            }
            if (this.Hilf == 2)
            {
                ((Sense.TextBoxMasked) this.tbProzent).SetValue((long) this.iProzent[iKey]);
                // The field is set to -1 after the box shows the stored value (lValOld keeps
                // it for Close). -1 means nothing typed yet, and Calc then keeps the old percentage.
                this.tbProzent.DbField.lVal = -1L;
                // Places the box in the clicked key's cell. Example for iKey 5: in LandscapeRev
                // the grid has 4 columns, so row 1, column 1 and x = (1 * 160 + 10) * fFactorX.
                // Otherwise the grid has 3 columns, so row 1, column 2 and x = (2 * 200 + 15) *
                // fFactorX.
                int iRow, iCol;
                int iTopKeys = Globals.theApp.keyboards.keyb_stklverteilung_proz1.Top;
                if (Globals.theApp.orientation == ClassAppBase.Orientation.LandscapeRev)
                {
                    iRow = this.iKey / 4;
                    iCol = this.iKey % 4;
                    this.tbProzent.Bounds = new Rectangle((int) ((double) (iCol * 160 + 10) * (double) Globals.theApp.fFactorX), (int) (((double) iTopKeys + (double) (iRow * Globals.iKeyHeight / 3) + 90.0) * (double) Globals.theApp.fFactorY), (int) (((double) (Globals.theApp.keyboards.keyb_stklverteilung_proz1.keys[this.iKey].Width - 20) * (double) Globals.theApp.fFactorX)), (int) (40.0 * (double) Globals.theApp.fFactorY));
                }
                else
                {
                    iRow = this.iKey / 3;
                    iCol = this.iKey % 3;
                    this.tbProzent.Bounds = new Rectangle((int) ((double) (iCol * 200 + 15) * (double) Globals.theApp.fFactorX), (int) (((double) iTopKeys + (double) (iRow * Globals.iKeyHeight / 8) + 60.0) * (double) Globals.theApp.fFactorY), (int) ((double) (Globals.theApp.keyboards.keyb_stklverteilung_proz1.keys[this.iKey].Width - 30) * (double) Globals.theApp.fFactorX), (int) (42.0 * (double) Globals.theApp.fFactorY));
                }
                this.tbProzent.Focus();
                // The clicked key is refreshed so Paint can move its label to the top edge while
                // the box covers the lower part.
                this.ActKeyboard.Refresh(this.iKey, (Sense.FormKeyb) this);
            }
        }

        /// <summary>
        /// Only acts in Hilf 2. It stores the typed percentage for the class in iKey unless the
        /// field still holds the -1 marker from btStkl_Click, ends the edit by focusing tbStk and
        /// redraws all keys.
        /// </summary>
        public override void Calc(string lastfield)
        {
            if (this.Hilf == 2)
            {
                if (this.tbProzent.DbField.lVal != -1L)
                    this.iProzent[iKey] = Globals.theApp.ConvertToInt(this.tbProzent.DbField.lVal);
                this.tbStk.Focus();
                ShowValues(-1);
            }
        }

        /// <summary>
        /// Refreshes class keys on the keyboards for the current mode: every key for -1, otherwise
        /// only the one given index. Hilf 2 refreshes both percentage keyboards so each shows the
        /// new values.
        /// </summary>
        void ShowValues(int key)
        {
            for(int i = 0; i < Globals.iStklCount; i++)
            {
                if (key == -1 || key == i)
                {
                    if (this.Hilf == 1)
                        Globals.theApp.keyboards.keyb_stklverteilung_stk.Refresh(i, (Sense.FormKeyb) this);
                    if (this.Hilf == 2)
                    {
                        Globals.theApp.keyboards.keyb_stklverteilung_proz1.Refresh(i, (Sense.FormKeyb) this);
                        Globals.theApp.keyboards.keyb_stklverteilung_proz2.Refresh(i, (Sense.FormKeyb) this);
                    }
                }
            }
        }

        /// <summary>
        /// Draws each class's label, and its count or percentage when above zero, into a rectangle
        /// over its key. The grid matches btStkl_Click: 4 columns in LandscapeRev and 3 otherwise,
        /// scaled by fFactorX and fFactorY.
        /// </summary>
        void FormStklVerteilung_Paint(object sender, PaintEventArgs e)
        {
            // iStueck is still null before the first InitDialog, and the arrays it indexes below
            // do not exist yet.
            if (iStueck == null)
                return;
            for(int i = 0; i < Globals.iStklCount; i++)
            {
                // Font sizes are scaled by fFactorFont so the text follows the same screen scaling
                // as the rectangles.
                Font fontLarge = new Font("Tahoma", 25f * (float) this.theApp.fFactorFont, FontStyle.Bold);
                Font fontSmall = new Font("Tahoma", 20f * (float) this.theApp.fFactorFont, FontStyle.Regular);
                SolidBrush SolidBrush1 = new SolidBrush(Color.Black);
                int iKH;
                if (this.Hilf == 1)
                {
                    // In minus mode every label gets a "- " prefix, as a sign that the next click
                    // removes a piece.
                    string sPlusMinus = "";
                    if (!this.bPlusMinus)
                        sPlusMinus = "- ";
                    int iTopKeys = Globals.theApp.keyboards.keyb_stklverteilung_stk.Top;
                    if (Globals.theApp.orientation == ClassAppBase.Orientation.LandscapeRev)
                    {
                        // In LandscapeRev the key grid starts 224 units from the left with a
                        // column step of 200, and each rectangle is inset 40 units from the top of
                        // its row.
                        iKH = Globals.iKeyHeight / 3;
                        int iRow = i / 4;
                        int iCol = i % 4;
                        Rectangle rectKeys = new Rectangle((int) ((double) (iCol * 200 + 224) * (double) Globals.theApp.fFactorX), (int) (((double) iTopKeys + (double) (iRow * iKH) + 40.0) * (double) Globals.theApp.fFactorY), (int) ((double) Globals.theApp.keyboards.keyb_stklverteilung_stk.keys[i].Width * (double) Globals.theApp.fFactorX), (int) ((double) (iKH - 80) * (double) Globals.theApp.fFactorY));
                        // A nonzero count puts the label at the top and "N Stk" at the bottom of
                        // the rectangle. With no pieces only the centred label is drawn.
                        if (this.iStueck[i] > 0)
                        {
                            StringFormat sfkeys = new StringFormat();
                            sfkeys.Alignment = StringAlignment.Center;
                            sfkeys.LineAlignment = StringAlignment.Near;
                            e.Graphics.DrawString(sPlusMinus + Globals.tcSTKL_Schicht[i], fontLarge, (Brush) SolidBrush1, (RectangleF) rectKeys, sfkeys);
                            sfkeys.LineAlignment = StringAlignment.Far;
                            e.Graphics.DrawString(string.Format("{0} Stk", (object) this.iStueck[i]), fontSmall, (Brush) SolidBrush1, (RectangleF) rectKeys, sfkeys);
                        }
                        else
                        {
                            StringFormat sfkeys = new StringFormat();
                            sfkeys.LineAlignment = StringAlignment.Center;
                            sfkeys.Alignment = StringAlignment.Center;
                            e.Graphics.DrawString(sPlusMinus + Globals.tcSTKL_Schicht[i], fontLarge, (Brush) SolidBrush1, (RectangleF) rectKeys, sfkeys);
                        }
                    }
                    else
                    {
                        // Portrait layout uses a sixth of the key height per row and a 25-unit
                        // inset, with columns starting at x = 0.
                        iKH = Globals.iKeyHeight / 6;
                        int iRow = i / 3;
                        int iCol = i % 3;
                        Rectangle rectKeys = new Rectangle((int) ((double) (iCol * 200) * (double) Globals.theApp.fFactorX), (int) (((double) iTopKeys + (double) (iRow * iKH) + 25.0) * (double) Globals.theApp.fFactorY), (int) ((double) Globals.theApp.keyboards.keyb_stklverteilung_stk.keys[i].Width * (double) Globals.theApp.fFactorX), (int) ((double) (iKH - 50) * (double) Globals.theApp.fFactorY));
                        if (this.iStueck[i] > 0)
                        {
                            StringFormat sfkeys = new StringFormat();
                            sfkeys.Alignment = StringAlignment.Center;
                            sfkeys.LineAlignment = StringAlignment.Near;
                            e.Graphics.DrawString(sPlusMinus + Globals.tcSTKL_Schicht[i], fontLarge, (Brush) SolidBrush1, (RectangleF) rectKeys, sfkeys);
                            sfkeys.LineAlignment = StringAlignment.Far;
                            e.Graphics.DrawString(string.Format("{0} Stk", (object) this.iStueck[i]), fontSmall, (Brush) SolidBrush1, (RectangleF) rectKeys, sfkeys);
                        }
                        else
                        {
                            StringFormat sfkeys = new StringFormat();
                            sfkeys.LineAlignment = StringAlignment.Center;
                            sfkeys.Alignment = StringAlignment.Center;
                            e.Graphics.DrawString(sPlusMinus + Globals.tcSTKL_Schicht[i], fontLarge, (Brush) SolidBrush1, (RectangleF) rectKeys, sfkeys);
                        }
                    }
                }
                // Percentage mode draws labels over the proz1 keyboard. Values are hundredths
                // shown with two decimals, for example 1250 as 12.50 %.
                if (this.Hilf == 2)
                {
                    int iTopKeys = Globals.theApp.keyboards.keyb_stklverteilung_proz1.Top;
                    if (Globals.theApp.orientation == ClassAppBase.Orientation.LandscapeRev)
                    {
                        iKH = Globals.iKeyHeight / 3;
                        int iRow = i / 4;
                        int iCol = i % 4;
                        Rectangle rectKeys = new Rectangle((int) ((double) (iCol * 160) * (double) Globals.theApp.fFactorX), (int) (((double) iTopKeys + (double) (iRow * iKH) + 40.0) * (double) Globals.theApp.fFactorY), (int) ((double) Globals.theApp.keyboards.keyb_stklverteilung_proz1.keys[i].Width * (double) Globals.theApp.fFactorX), (int) ((double) (iKH - 80) * (double) Globals.theApp.fFactorY));
                        if (this.iProzent[i] > 0)
                        {
                            StringFormat sfkeys = new StringFormat();
                            sfkeys.Alignment = StringAlignment.Center;
                            sfkeys.LineAlignment = StringAlignment.Near;
                            e.Graphics.DrawString(Globals.tcSTKL_Schicht[i], fontLarge, (Brush) SolidBrush1, (RectangleF) rectKeys, sfkeys);
                            sfkeys.LineAlignment = StringAlignment.Far;
                            e.Graphics.DrawString(string.Format("{0,0:0.00} %", (object) (this.iProzent[i] / 100.0)), fontSmall, (Brush) SolidBrush1, (RectangleF) rectKeys, sfkeys);
                        }
                        else
                        {
                            StringFormat sfkeys = new StringFormat();
                            // For the key being edited, an empty class label moves to the top
                            // while the percentage box is visible, so the box does not cover it.
                            if (this.tbProzent.Visible && this.iKey == i)
                                sfkeys.LineAlignment = StringAlignment.Near;
                            else
                                sfkeys.LineAlignment = StringAlignment.Center;
                            sfkeys.Alignment = StringAlignment.Center;
                            e.Graphics.DrawString(Globals.tcSTKL_Schicht[i], fontLarge, (Brush) SolidBrush1, (RectangleF) rectKeys, sfkeys);
                        }
                    }
                    else
                    {
                        // Portrait percentage layout uses an eighth of the key height per row and
                        // a 10-unit inset.
                        iKH = Globals.iKeyHeight / 8;
                        int iRow = i / 3;
                        int iCol = i % 3;
                        Rectangle rectKeys = new Rectangle((int) ((double) (iCol * 200) * (double) Globals.theApp.fFactorX), (int) (((double) iTopKeys + (double) (iRow * iKH) + 10.0) * (double) Globals.theApp.fFactorY), (int) ((double) Globals.theApp.keyboards.keyb_stklverteilung_proz1.keys[i].Width * (double) Globals.theApp.fFactorX), (int) ((double) (iKH - 20) * (double) Globals.theApp.fFactorY));
                        if (this.iProzent[i] > 0)
                        {
                            StringFormat sfkeys = new StringFormat();
                            sfkeys.Alignment = StringAlignment.Center;
                            sfkeys.LineAlignment = StringAlignment.Near;
                            e.Graphics.DrawString(Globals.tcSTKL_Schicht[i], fontLarge, (Brush) SolidBrush1, (RectangleF) rectKeys, sfkeys);
                            sfkeys.LineAlignment = StringAlignment.Far;
                            e.Graphics.DrawString(string.Format("{0,0:0.00} %", (object) (this.iProzent[i] / 100.0)), fontSmall, (Brush) SolidBrush1, (RectangleF) rectKeys, sfkeys);
                        }
                        else
                        {
                            StringFormat sfkeys = new StringFormat();
                            if (this.tbProzent.Visible && this.iKey == i)
                                sfkeys.LineAlignment = StringAlignment.Near;
                            else
                                sfkeys.LineAlignment = StringAlignment.Center;
                            sfkeys.Alignment = StringAlignment.Center;
                            e.Graphics.DrawString(Globals.tcSTKL_Schicht[i], fontLarge, (Brush) SolidBrush1, (RectangleF) rectKeys, sfkeys);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Switches between adding and removing pieces and redraws every key so the minus prefix
        /// appears or disappears.
        /// </summary>
        void btPlusMinus_Click(object sender, EventArgs e)
        {
            bPlusMinus = !bPlusMinus;
            ShowValues(-1);
        }

        /// <summary>
        /// Runs the same checks and save as Enter, including the percentage-sum check in Hilf 2.
        /// </summary>
        void btHochrechnung_Click(object sender, EventArgs e)
        {
            btEnter_Click(sender, e);
        }
    }
}
