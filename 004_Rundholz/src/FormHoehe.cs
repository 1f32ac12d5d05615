using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace Rundholz
{
	/// <summary>
	/// Height entry of the section measurement (Sektionsdaten ID_TYPE 1, one height per section).
	/// SV_zuerst "Kopf" (iSV_zuerst 1): FormHoeheBer creates the sections from the Polter lengths,
	/// here they are filled with heights in turn. SV_zuerst "Höhen" (iSV_zuerst 2): here the
	/// section length and heights are entered first (A front, B front, if wanted A back, B back),
	/// the lengths follow in FormHoeheBer. btHochrechnung_Click passes the mean heights of the
	/// A and B parts to FormHoeheBer.
	/// </summary>
	public partial class FormHoehe : FormDb
	{
		public bool m_bRestore = false;
		public bool m_bChanged = false;

		public int sekt_lang;
		public int sektionen_v;
		public int sektionen_h;
		public long lHoeheBvorne;
		public long lHoeheBhinten;

		// Polter dimensions from FormHoeheBer (display only)
		public string strLANG_v, strLANG_h, strLANG_Av, strLANG_Ah, strLANG_A, strLANG_Bv, strLANG_Bh, strLANG_B;
		public string strSEKT_LANG, strRFakt, strUFakt;

		private System.ComponentModel.IContainer components = null;

		public FormHoehe(ClassAppBase app, int theme)
			: base(app, theme)
		{
			InitializeComponent();

			ShowCloseButton = Globals.theApp.bShowClose;
			iconForm.BackgroundImage = Globals.theApp.bmpSektionsvermessung;

			Dataset = Globals.theApp.dsSektionsdaten;
			Keyboard = Globals.theApp.keyboards.keyb_hoehe;
			tbPOLTER.SetProperties(Dataset.Field("POLTER"), 1u, null, lbPOLTER, null, 1);
			tbSEKT_LANG.SetProperties(Dataset.Field("SEKT_LANG"), 1u, null, lbSEKT_LANG, tbHOEHE, 2);
			tbTEIL.SetProperties(Dataset.Field("TEIL"), 1u, null, lbTEIL, null, 3);
			tbSEKTION.SetProperties(Dataset.Field("SEKTION"), 1u, null, lbSEKTION, null, 4);
			tbHOEHE.SetProperties(Dataset.Field("HOEHE"), 1u, null, lbHOEHE, null, 5);
			CentralField = tbHOEHE;

			lbHeader.Text = "Sektionsvermessung";
			lbPOLTER.Text = Globals.theApp.GetKonfigString(null, "Polter");
			lbSEKT_LANG.Text = Globals.theApp.GetKonfigString(null, "Sektionslänge");
			lbTEIL.Text = Globals.theApp.GetKonfigString(null, "Teil");
			lbSEKTION.Text = Globals.theApp.GetKonfigString(null, "Sektion");
			lbHOEHE.Text = Globals.theApp.GetKonfigString(null, "Höhe");
		}

		private bool HoehenZuerst
		{
			get { return Globals.theApp.iSV_zuerst == 2; }
		}

		/// <summary>
		/// Sections of the current Polter (without a Polter list also by Los).
		/// </summary>
		private string Filter(int iType)
		{
			string sFilter = "ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = " + iType + " AND POLTER = " + Globals.theApp.lPolter;
			if (!Globals.bPolterListe)
				sFilter += " AND LOS = " + Globals.theApp.lLos;
			return sFilter;
		}

		public override void InitDialog()
		{
			base.InitDialog();

			// After a restart the saved changed state is kept
			if (!m_bRestore) m_bChanged = false;
			m_bRestore = false;

			SetKeyboard(Globals.theApp.keyboards.keyb_hoehe);
			lbHeader.Text = Globals.theApp.GetKonfigString("Holzdaten", "Sektionsvermessung") + " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";

			// With heights first, the section length (raw field value) comes from the stored sections
			sekt_lang = 0;
			lbLaengen.Text = HoehenZuerst ? "" : "v " + strLANG_v + "  h " + strLANG_h + "  Av " + strLANG_Av + "  Ah " + strLANG_Ah + "  Bv " + strLANG_Bv + "  Bh " + strLANG_Bh;

			Laden();
			int i = ErsteOffene();
			if (i >= 0)
				Zeigen(i);
			else if (HoehenZuerst && Dataset.RecordCount == 0)
				NeueSektion(Globals.Avorne, 1);
			else
				Zeigen(Dataset.RecordCount - 1);

			tbPOLTER.Enabled = false;
			tbTEIL.Enabled = false;
			tbSEKTION.Enabled = false;
			// Section length only with heights first and before the first height
			tbSEKT_LANG.Enabled = HoehenZuerst && Dataset.RecordCount == 0;
			if (tbSEKT_LANG.Enabled && Field("SEKT_LANG").IsEmpty)
				tbSEKT_LANG.Focus();
			else
				tbHOEHE.Focus();
		}

		/// <summary>
		/// Reads the sections again, fills the list and sets the counts (sektionen_v/_h, heights
		/// of the B parts).
		/// </summary>
		private void Laden()
		{
			Dataset.Reset(Filter(1));
			gridSektionen.Rows.Clear();
			sektionen_v = 0;
			sektionen_h = 0;
			lHoeheBvorne = 0;
			lHoeheBhinten = 0;
			Dataset.MoveFirst();
			while (!Dataset.Eof)
			{
				string sTeil = Dataset.Load("TEIL").GetNoSpacesValue();
				long lHoehe = Globals.theApp.ConvertToLong(Dataset.Load("HOEHE").lVal);
				if (sTeil == Globals.Avorne) sektionen_v++;
				if (sTeil == Globals.Ahinten) sektionen_h++;
				if (sTeil == Globals.Bvorne) lHoeheBvorne = lHoehe;
				if (sTeil == Globals.Bhinten) lHoeheBhinten = lHoehe;
				if (HoehenZuerst && sekt_lang == 0 && !sTeil.StartsWith("B"))
					sekt_lang = Globals.theApp.ConvertToInt(Dataset.Load("SEKT_LANG").lVal);
				Resco.Controls.SmartGrid.Row row = new Resco.Controls.SmartGrid.Row(new string[] { sTeil, Dataset.Load("SEKTION").GetNoSpacesValue(), Dataset.Load("HOEHE").GetNoSpacesValue() });
				row.Height = gridSektionen.RowHeight;
				gridSektionen.Rows.Add(row);
				Dataset.MoveNext();
			}
			gridSektionen.Refresh();
		}

		/// <summary>
		/// Index of the first section without a height, -1 if all are entered.
		/// </summary>
		private int ErsteOffene()
		{
			Dataset.MoveFirst();
			while (!Dataset.Eof)
			{
				if (Globals.theApp.ConvertToLong(Dataset.Load("HOEHE").lVal) == 0)
					return Dataset.Index;
				Dataset.MoveNext();
			}
			return -1;
		}

		private int AnzahlHoehen()
		{
			int n = 0;
			Dataset.MoveFirst();
			while (!Dataset.Eof)
			{
				if (Globals.theApp.ConvertToLong(Dataset.Load("HOEHE").lVal) > 0) n++;
				Dataset.MoveNext();
			}
			return n;
		}

		private void Zeigen(int i)
		{
			if (i < 0) i = 0;
			Dataset.Index = i;
			Read();
			gridSektionen.ActiveRowIndex = Dataset.Eof ? -1 : i;
			FillEdit();
		}

		/// <summary>
		/// New section in the buffer (saved with Enter).
		/// </summary>
		private void NeueSektion(string sTeil, long lSektion)
		{
			// a section already entered is only shown
			int i = Suchen(sTeil, lSektion);
			if (i >= 0)
			{
				Zeigen(i);
				tbHOEHE.Focus();
				return;
			}
			Dataset.MoveLast();
			Dataset.MoveNext();
			ClearFields();
			Field("ID_FILE").lVal = Globals.theApp.id_File;
			Field("ID_TYPE").lVal = 1;
			if (!Globals.bPolterListe) Field("LOS").lVal = Globals.theApp.lLos;
			Field("POLTER").lVal = Globals.theApp.lPolter;
			Field("SEKTION").lVal = lSektion;
			Field("TEIL").strVal = sTeil;
			if (sekt_lang > 0) Field("SEKT_LANG").lVal = sekt_lang;
			Field("DU_STAT").lVal = 0;
			Field("UUID").strVal = Guid.NewGuid().ToString();
			gridSektionen.ActiveRowIndex = -1;
			FillEdit();
			tbHOEHE.Focus();
		}

		public override void Calc(string lastfield)
		{
			base.Calc(lastfield);
			if (lastfield == "SEKT_LANG")
				sekt_lang = Globals.theApp.ConvertToInt(Field("SEKT_LANG").lVal);
		}

		public override void btEnter_Click(object sender, EventArgs e)
		{
			Focus();
			bool bNeu = Dataset.Eof;
			string sTeil = Field("TEIL").GetNoSpacesValue();
			long lHoehe = Globals.theApp.ConvertToLong(Field("HOEHE").lVal);
			if (HoehenZuerst && tbSEKT_LANG.Enabled)
				sekt_lang = Globals.theApp.ConvertToInt(Field("SEKT_LANG").lVal);

			if (HoehenZuerst && sekt_lang == 0)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe '$feld$' fehlt!").Replace("$feld$", lbSEKT_LANG.Text));
				tbSEKT_LANG.Focus();
				return;
			}
			// Heights first: Enter without a height on a new section ends the part
			if (HoehenZuerst && bNeu && lHoehe == 0)
			{
				NaechsterTeil(sTeil);
				return;
			}
			if (lHoehe == 0)
			{
				Globals.theApp.PlayHard();
				tbHOEHE.Focus();
				return;
			}
			if (HoehenZuerst && !sTeil.StartsWith("B")) Field("SEKT_LANG").lVal = sekt_lang;
			if (Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 1 || Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 3) Field("DU_STAT").lVal = 2;
			if (!SaveDs())
				return;
			m_bChanged = true;
			Globals.bSV_Changed = true;
			long lSektion = Globals.theApp.ConvertToLong(Field("SEKTION").lVal);
			Laden();
			tbSEKT_LANG.Enabled = false;

			if (!HoehenZuerst)
			{
				int i = ErsteOffene();
				if (i < 0)
				{
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Höhenerfassung ist vollständig, Hochrechnung wird nun durchgeführt!"));
					Hochrechnung();
					return;
				}
				Zeigen(i);
				tbHOEHE.Focus();
			}
			else
			{
				// go on with the next existing section, at the end with a new one
				int i = Suchen(sTeil, lSektion) + 1;
				if (i > 0 && i < Dataset.RecordCount)
				{
					Zeigen(i);
					tbHOEHE.Focus();
				}
				else if (sTeil.StartsWith("B"))
					NaechsterTeil(sTeil);
				else
					NeueSektion(sTeil, lSektion + 1);
			}
		}

		/// <summary>
		/// Index of section sTeil/lSektion in the list, -1 if there is none.
		/// </summary>
		private int Suchen(string sTeil, long lSektion)
		{
			for (int k = 0; k < gridSektionen.Rows.Count; k++)
				if (gridSektionen.Rows[k].StringData[0] == sTeil && gridSektionen.Rows[k].StringData[1] == lSektion.ToString())
					return k;
			return -1;
		}

		/// <summary>
		/// Heights first: A front → B front → (question) A back → B back → extrapolation.
		/// </summary>
		private void NaechsterTeil(string sTeil)
		{
			if (sTeil == Globals.Avorne)
			{
				if (sektionen_v == 0)
				{
					Globals.theApp.PlayHard();
					tbHOEHE.Focus();
					return;
				}
				NeueSektion(Globals.Bvorne, 1);
			}
			else if (sTeil == Globals.Bvorne)
			{
				if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Sektionsauswahl", "Hochrechnung durchführen oder Polter auch hinten vermessen?"),
					Globals.theApp.GetKonfigString("Sektionsauswahl", "Hoch"), Globals.theApp.GetKonfigString("Sektionsauswahl", "hinten")) == DialogResult.Yes)
					Hochrechnung();
				else
					NeueSektion(Globals.Ahinten, 1);
			}
			else if (sTeil == Globals.Ahinten)
			{
				if (sektionen_h == 0)
					Hochrechnung();
				else
					NeueSektion(Globals.Bhinten, 1);
			}
			else
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Alle Sektionen sind vermessen, Hochrechnung wird nun durchgeführt!"));
				Hochrechnung();
			}
		}

		public void btHochrechnung_Click(object sender, EventArgs e)
		{
			Hochrechnung();
		}

		/// <summary>
		/// Takes the mean heights of the A and B parts into the Polter head (ID_TYPE 2) of
		/// FormHoeheBer, which recomputes volume, RM and FM.
		/// </summary>
		private void Hochrechnung()
		{
			Laden();
			long lSummeA = 0, lSummeB = 0;
			int iA = 0, iB = 0, iOffen = 0;
			Dataset.MoveFirst();
			while (!Dataset.Eof)
			{
				long lHoehe = Globals.theApp.ConvertToLong(Dataset.Load("HOEHE").lVal);
				if (lHoehe == 0) iOffen++;
				else if (Dataset.Load("TEIL").GetNoSpacesValue().StartsWith("B")) { lSummeB += lHoehe; iB++; }
				else { lSummeA += lHoehe; iA++; }
				Dataset.MoveNext();
			}
			if (iA == 0)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Sektionsauswahl", "Hochrechnung nicht möglich, da keine Sektionshöhen vorhanden!"));
				InitDialog();
				return;
			}
			if (iOffen > 0)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Hochrechnung nicht möglich, da noch nicht alle Sektionen erfasst sind!"));
				Zeigen(ErsteOffene());
				tbHOEHE.Focus();
				return;
			}
			long lHoheA = (long)((double)lSummeA / iA + 0.5);
			long lHoheB = iB > 0 ? (long)((double)lSummeB / iB + 0.5) : 0;

			m_bChanged = false;
			Globals.bSV_Changed = true;
			Globals.theApp.SwitchToForm("FormHoeheBer");
			// FormHoeheBer has read the Polter head into the buffer of dsSektionsdaten
			ClassDbDataset ds = Globals.theApp.dsSektionsdaten;
			if (HoehenZuerst && Globals.theApp.ConvertToInt(ds.Field("SEKT_LANG").lVal) != sekt_lang)
			{
				ds.Field("SEKT_LANG").lVal = sekt_lang;
				Globals.theApp.formHoeheBer.Calc("SEKT_LANG");
			}
			ds.Field("HOHE_A").lVal = lHoheA;
			ds.Field("HOHE_B").lVal = lHoheB;
			Globals.theApp.formHoeheBer.Calc("HOHE_A");
			Globals.theApp.formHoeheBer.FillEdit();
		}

		/// <summary>
		/// Leaving: with no height at all, delete everything if confirmed; not possible with missing
		/// heights; after changes, extrapolate first.
		/// </summary>
		public override void btClose_Click(object sender, EventArgs e)
		{
			Laden();
			int iHoehen = AnzahlHoehen();
			if (Dataset.RecordCount == 0 && HoehenZuerst)
			{
				// nothing saved
			}
			else if (iHoehen == 0)
			{
				if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Sektionsauswahl", "Sektionsvermessung verlassen und komplett löschen?"),
					Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) != DialogResult.Yes)
				{
					tbHOEHE.Focus();
					return;
				}
				string sWhere = "ID_FILE = " + Globals.theApp.id_File + " AND POLTER = " + Globals.theApp.lPolter;
				if (!Globals.bPolterListe) sWhere += " AND LOS = " + Globals.theApp.lLos;
				Dataset.ClearTable(sWhere);
				Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
				if (Globals.bPolterListe)
					Globals.theApp.DeletePolter(Globals.theApp.lPolter);
				else
					Globals.theApp.DeletePolterLos(Globals.theApp.lPolter, Globals.theApp.lLos);
				m_bChanged = false;
			}
			else if (!HoehenZuerst && ErsteOffene() >= 0)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Verlassen erst nach Erfassung aller Sektionen möglich!"));
				Zeigen(ErsteOffene());
				tbHOEHE.Focus();
				return;
			}
			else if (m_bChanged)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Holzdaten", "Verlassen erst nach Hochrechnung möglich!"));
				Hochrechnung();
				return;
			}
			Globals.theApp.id_Waldort = -2;
			Globals.theApp.SwitchToForm("FormSelHoehe");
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
