/*
 * Extrapolates a pile's sample of measured logs up to the pile's total count and stores the
 * result. Stichprobe groups the sample records (ID_TYPE 1) into classes by HA, HS, GKL and STKL
 * and sums their counts and FM. InitDialog then loads or creates the header record (ID_TYPE 3),
 * and Hochrechnen scales each class to the total the user enters. Calc repeats the scaling
 * whenever STUECK_GES changes. On Enter, btEnter_Click checks the sample size and the rounding,
 * saves the header and replaces all ID_TYPE 2 class records of the pile. All of these steps share
 * the klassen list and lStichprobe.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace Rundholz
{
	/// <summary>
	/// MV extrapolation: scales the measured logs of a pile (Manteldaten ID_TYPE 1) per
	/// wood type/sort/quality/diameter class up to the pile's total count. Result: one
	/// row ID_TYPE 2 per class (STUECK_GES, FM_GES) and the header ID_TYPE 3 (STUECK_GES, FM).
	/// Called by FormMantel.Hochrechnung.
	/// </summary>
	public partial class FormMantelBer : FormDb
	{
		/// <summary>Sample sums of one class and their extrapolation.</summary>
		private class Klasse
		{
			/// <summary>
			/// HS_HAUPT, ENTR, Kal, Nutz and WO_ID are not part of the class key; they are taken
			/// from the first sample record of the class and copied into its result record.
			/// </summary>
			public string HA, HS, GKL, STKL, HS_HAUPT, ENTR, Kal, Nutz;
			public long? WO_ID;
			/// <summary>
			/// lStueck and lFm are the sample sums; lStueckGes and lFmGes are the extrapolated
			/// values. FM values are in hundredths of a solid metre, so 150 means 1.50.
			/// </summary>
			public long lStueck, lFm, lStueckGes, lFmGes;
		}

		/// <summary>
		/// Classes in the order their first sample record was read; the grid rows and the saved
		/// ID_TYPE 2 records follow this order.
		/// </summary>
		private List<Klasse> klassen = new List<Klasse>();
		/// <summary>
		/// Total log count of the sample over all classes; Hochrechnen divides by it and
		/// btEnter_Click treats 0 as no measurements.
		/// </summary>
		private long lStichprobe;
		/// <summary>
		/// Stand-alone fields that are not part of Dataset; they only display the sample count and
		/// FM and are never saved themselves.
		/// </summary>
		private ClassDbField flStueck;
		private ClassDbField flFm;

		private System.ComponentModel.IContainer components = null;

		public FormMantelBer(ClassAppBase app, int theme)
			: base(app, theme)
		{
			InitializeComponent();

			ShowCloseButton = Globals.theApp.bShowClose;
			iconForm.BackgroundImage = Globals.theApp.bmpMantelvermessung;

			Dataset = Globals.theApp.dsManteldaten;
			Keyboard = Globals.theApp.keyboards.keyb_mantelber;
			flStueck = new ClassDbField("STUECK_STP", ValidationType.mNumerisch, 5, 0, 0);
			flFm = new ClassDbField("FM_STP", ValidationType.mNumerisch, 4, 2, 0);
			tbPOLTER.SetProperties(Dataset.Field("POLTER"), 1u, null, lbPOLTER, null, 1);
			tbLOS.SetProperties(Dataset.Field("LOS"), 1u, null, lbLOS, null, 2);
			tbSTUECK.SetProperties(flStueck, 1u, null, lbSTUECK, null, 3);
			tbFM.SetProperties(flFm, 1u, null, lbFM, null, 4);
			tbSTUECK_GES.SetProperties(Dataset.Field("STUECK_GES"), 1u, null, lbSTUECK_GES, null, 5);
			tbFM_GES.SetProperties(Dataset.Field("FM"), 1u, null, lbFM_GES, null, 6);
			CentralField = tbSTUECK_GES;

			lbPOLTER.Text = Globals.theApp.GetKonfigString(null, "Polter");
			lbLOS.Text = Globals.theApp.GetKonfigString(null, "Los");
			lbSTUECK.Text = Globals.theApp.GetKonfigString(null, "Stück");
			lbFM.Text = Globals.theApp.GetKonfigString(null, "Festmeter");
			lbSTUECK_GES.Text = Globals.theApp.GetKonfigString(null, "Gesamtstück");
			lbFM_GES.Text = Globals.theApp.GetKonfigString(null, "Gesamt-FM");
		}

		/// <summary>
		/// Records of the pile (without a pile list also by lot) of type iType.
		/// </summary>
		private string Filter(int iType)
		{
			// Example: id_File 5, pile 7 gives "ID_FILE = 5 AND ID_TYPE = 1 AND POLTER = 7", with
			// " AND LOS = …" appended when there is no pile list.
			string sFilter = "ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " + iType + " AND POLTER = " + Globals.theApp.lPolter;
			if (!Globals.bPolterListe)
				sFilter += " AND LOS = " + Globals.theApp.lLos;
			return sFilter;
		}

		public override void InitDialog()
		{
			base.InitDialog();
			SetKeyboard(Globals.theApp.keyboards.keyb_mantelber);
			lbHeader.Text = Globals.theApp.GetKonfigString("Holzdaten", "MV-Hochrechnung") + " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";

			// Must run before the header is loaded, because Stichprobe moves Dataset through the
			// sample records and would otherwise lose the header position.
			Stichprobe();
			// header of the Mantel measurement (ID_TYPE 3, added by FormMantel.Hochrechnung)
			Dataset.Reset(Filter(3));
			Read();
			// No header yet: the field buffer is filled as a new record, which SaveDs in
			// btEnter_Click stores.
			if (Dataset.Eof)
			{
				Field("ID_FILE").lVal = Globals.theApp.id_File;
				Field("ID_TYPE").lVal = 3;
				Field("LOS").lVal = Globals.theApp.lLos;
				Field("POLTER").lVal = Globals.theApp.lPolter;
				Field("DU_STAT").lVal = 0;
				Field("UUID").strVal = Guid.NewGuid().ToString();
			}
			// A header without a total starts from the sample count, so the first extrapolation is
			// 1:1.
			if (Globals.theApp.ConvertToLong(Field("STUECK_GES").lVal) == 0)
				Field("STUECK_GES").lVal = lStichprobe;
			flStueck.lVal = lStichprobe;
			long lFm = 0;
			foreach (Klasse k in klassen) lFm += k.lFm;
			flFm.lVal = lFm;
			Hochrechnen(Globals.theApp.ConvertToLong(Field("STUECK_GES").lVal));
			FillEdit();
			tbPOLTER.Enabled = false;
			tbLOS.Enabled = false;
			tbSTUECK.Enabled = false;
			tbFM.Enabled = false;
			tbFM_GES.Enabled = false;
			tbSTUECK_GES.Focus();
		}

		/// <summary>
		/// Sums the measured logs per class (a record without a count counts as one log).
		/// </summary>
		private void Stichprobe()
		{
			klassen.Clear();
			lStichprobe = 0;
			Dataset.Reset(Filter(1));
			Dataset.MoveFirst();
			while (!Dataset.Eof)
			{
				string sHA = Dataset.Load("HA").GetNoSpacesValue();
				string sHS = Dataset.Load("HS").GetNoSpacesValue();
				string sGKL = Dataset.Load("GKL").GetNoSpacesValue();
				string sSTKL = Dataset.Load("STKL").GetNoSpacesValue();
				// Linear search on the four trimmed key values; a record whose key matches an
				// existing class only adds to its sums.
				Klasse kl = klassen.Find(k => k.HA == sHA && k.HS == sHS && k.GKL == sGKL && k.STKL == sSTKL);
				if (kl == null)
				{
					kl = new Klasse { HA = sHA, HS = sHS, GKL = sGKL, STKL = sSTKL, HS_HAUPT = Dataset.Load("HS_HAUPT").strVal, ENTR = Dataset.Load("ENTR").strVal,
						Kal = Dataset.Load("Kal").strVal, Nutz = Dataset.Load("Nutz").strVal, WO_ID = Dataset.Load("WO_ID").lVal };
					klassen.Add(kl);
				}
				// A count below 1 is raised to 1, so each sample record adds at least one log.
				long lStk = Math.Max(1, Globals.theApp.ConvertToLong(Dataset.Load("STUECK").lVal));
				kl.lStueck += lStk;
				kl.lFm += Globals.theApp.ConvertToLong(Dataset.Load("FM").lVal);
				lStichprobe += lStk;
				Dataset.MoveNext();
			}
		}

		/// <summary>
		/// Count per class in the ratio total/sample (rounded), FM per class from
		/// the class's mean log FM; fills the list. Returns the sum of the counts.
		/// </summary>
		private long Hochrechnen(long lGes)
		{
			long lSummeStk = 0, lSummeFm = 0;
			gridKlassen.Rows.Clear();
			foreach (Klasse k in klassen)
			{
				// Example: a class with 3 of 10 sample logs and a total of 25 gives 3*25/10 = 7.5,
				// which rounds away from zero to 8. With an empty sample, every class gets 0.
				k.lStueckGes = lStichprobe > 0 ? (long)Math.Round((double)k.lStueck * lGes / lStichprobe, MidpointRounding.AwayFromZero) : 0;
				// FM scales with the class's own count ratio. Example: lFm 150 (1.50 fm) for 3
				// logs and 8 extrapolated logs gives 150*8/3 = 400, shown as 4.00.
				k.lFmGes = k.lStueck > 0 ? (long)Math.Round((double)k.lFm * k.lStueckGes / k.lStueck, MidpointRounding.AwayFromZero) : 0;
				lSummeStk += k.lStueckGes;
				lSummeFm += k.lFmGes;
				Resco.Controls.SmartGrid.Row row = new Resco.Controls.SmartGrid.Row(new string[] { k.HA, k.HS, k.GKL, k.STKL, k.lStueck.ToString(),
					string.Format("{0:0.00}", k.lFm / 100.0), k.lStueckGes.ToString(), string.Format("{0:0.00}", k.lFmGes / 100.0) });
				row.Height = gridKlassen.RowHeight;
				gridKlassen.Rows.Add(row);
			}
			gridKlassen.Refresh();
			// The header's FM becomes the sum of the rounded class FM values, not the sample FM
			// scaled as a whole.
			Field("FM").lVal = lSummeFm;
			// The rounded counts need not add up to lGes. Example: two classes of 5 logs each out
			// of 10, with total 25, give 13 + 13 = 26.
			return lSummeStk;
		}

		public override void Calc(string lastfield)
		{
			base.Calc(lastfield);
			if (lastfield == "STUECK_GES")
			{
				// Hochrechnen has just set Field("FM"), so the read-only total FM box is refreshed
				// from it.
				Hochrechnen(Globals.theApp.ConvertToLong(Field("STUECK_GES").lVal));
				tbFM_GES.SetValue(Field("FM").lVal);
			}
		}

		public override void btEnter_Click(object sender, EventArgs e)
		{
			Focus();
			long lGes = Globals.theApp.ConvertToLong(Field("STUECK_GES").lVal);
			if (lStichprobe == 0)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Keine Manteleingaben vorhanden!"));
				Globals.theApp.SwitchToForm("FormMantel");
				return;
			}
			// A total below the sample would scale every class down, so it is refused.
			if (lGes < lStichprobe)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Gesamtstück muss mindestens so hoch wie Anzahl der vermessenen Stämme sein!"));
				tbSTUECK_GES.Focus();
				return;
			}
			// sample: at least a tenth of the total count (checked as the option
			// Prüfung_Stichprobenumfang says: 1 fixed, 2 ask, 3 none)
			if (lStichprobe * 10 < lGes)
			{
				// Example: with 10 sample logs a total of 100 passes, while 101 triggers the
				// check, because 10*10 < 101.
				if (Globals.theApp.iStichprobenumfang == 1)
				{
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Stichprobenumfang zu gering!"));
					tbSTUECK_GES.Focus();
					return;
				}
				if (Globals.theApp.iStichprobenumfang == 2 && Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Holzdaten", "Stichprobenumfang zu gering! Möchten Sie fortfahren?")) != DialogResult.Yes)
				{
					tbSTUECK_GES.Focus();
					return;
				}
			}
			// Uses the entered total and compares it with the sum of the rounded class counts (see
			// the 13 + 13 = 26 example); nothing is saved while they differ.
			if (Hochrechnen(lGes) != lGes)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Rundungsdifferenz aufgetreten, es müssen mehr oder weniger Stämme vermessen werden!"));
				tbSTUECK_GES.Focus();
				return;
			}
			// FM_GES/FM have 4 digits before and 2 after the decimal point
			foreach (Klasse k in klassen)
				if (k.lFmGes > 999999)
				{
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Stück-Angabe zu hoch!"));
					tbSTUECK_GES.Focus();
					return;
				}
			// 999999 hundredths is 9999.99 fm; this applies to the header's FM total as well as to
			// each class.
			if (Globals.theApp.ConvertToLong(Field("FM").lVal) > 999999)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Stück-Angabe zu hoch!"));
				tbSTUECK_GES.Focus();
				return;
			}

			// A header already marked 1 or 3 is set to 2 so that it counts as changed; 0 stays 0.
			if (Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 1 || Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 3) Field("DU_STAT").lVal = 2;
			Field("STUECK").lVal = lStichprobe;
			// The header is saved first; if that fails, the old class records stay untouched.
			if (!SaveDs())
				return;

			// rewrite the result records per class
			Dataset.ClearTable(Filter(2));
			Dataset.Reset(Filter(2));
			foreach (Klasse k in klassen)
			{
				// Moving past the last record puts the dataset at its append position; ClearFields
				// then starts an empty new record there.
				Dataset.MoveLast();
				Dataset.MoveNext();
				Dataset.ClearFields();
				Dataset.Field("ID_FILE").lVal = Globals.theApp.id_File;
				Dataset.Field("ID_TYPE").lVal = 2;
				Dataset.Field("LOS").lVal = Globals.theApp.lLos;
				Dataset.Field("POLTER").lVal = Globals.theApp.lPolter;
				Dataset.Field("HA").strVal = k.HA;
				Dataset.Field("HS").strVal = k.HS;
				Dataset.Field("GKL").strVal = k.GKL;
				Dataset.Field("STKL").strVal = k.STKL;
				Dataset.Field("HS_HAUPT").strVal = k.HS_HAUPT;
				Dataset.Field("ENTR").strVal = k.ENTR;
				Dataset.Field("Kal").strVal = k.Kal;
				Dataset.Field("Nutz").strVal = k.Nutz;
				Dataset.Field("WO_ID").lVal = k.WO_ID;
				Dataset.Field("STUECK").lVal = k.lStueck;
				Dataset.Field("FM").lVal = k.lFm;
				Dataset.Field("STUECK_GES").lVal = k.lStueckGes;
				Dataset.Field("FM_GES").lVal = k.lFmGes;
				Dataset.Field("DU_STAT").lVal = 0;
				Dataset.Field("UUID").strVal = Guid.NewGuid().ToString();
				Dataset.SaveDs();
			}

			// Clears FormMantel's change flag after a successful save.
			Globals.theApp.formMantel.m_bChanged = false;
			Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Hochrechnung abgeschlossen!"));
			Globals.theApp.SwitchToForm("FormSelMantel");
		}

		/// <summary>
		/// Cancel: back to the Mantel measurement, where the extrapolation stays open.
		/// </summary>
		public override void btClose_Click(object sender, EventArgs e)
		{
			Globals.theApp.SwitchToForm("FormMantel");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
