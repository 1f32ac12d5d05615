/*
 * Runs the entry screen for individual log records kept in the shared manteldaten dataset. The
 * constructor binds each entry box to a dataset field or to a standalone field, together with its
 * keyboard and label. InitDialog looks at which form was shown before. It then either leaves the
 * screen as it is, refreshes it in part, or rebuilds it fully: it filters the records by file,
 * polter and LOS, reloads the lookup datasets and fills the keyboards. SetDatBuf prepares the
 * buffer for the next record, taking defaults from earlier records when the dataset is at Bof. All
 * of this shares state through Globals.theApp, mainly id_File, lPolter and lLos.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace Rundholz
{
	public partial class FormMantel : FormDb
	{
		/// <summary>
		/// When this equals 4, SetDatBuf keeps the current STKL value instead of clearing it.
		/// </summary>
		private byte m_bGruppe;
		/// <summary>
		/// Set true by InitDialog when some Vorbeldaten row has MODELL 1; SetDatBuf then applies
		/// that preset to every new record.
		/// </summary>
		private bool m_bVorbModell;
		/// <summary>
		/// Holds that row's Index plus one, so row index 2 is stored as 3. If several rows match,
		/// the last one wins.
		/// </summary>
		private int m_iVorbModell;
		private long m_HA_Offset;
		private int m_ENTR_Offset;
		public bool m_bChanged;
		/// <summary>
		/// InitDialog copies these six values from the dataset record after filtering, or sets them
		/// to -1, -10 or empty text when no record matches.
		/// </summary>
		private long? m_lLos;
		private long? m_lWO;
		private string m_csKal;
		private string m_csNutz;
		private string m_csPolterLat;
		private string m_csPolterLong;

		public bool bSuche = false;

		public bool bFavoriten = false;

		private System.Drawing.Color backStkl;

		private System.Drawing.Color backGkl;

		private System.Drawing.Color backRiAb;

		private System.Drawing.Color backDm;

		private System.Drawing.Color foreStkl;

		private System.Drawing.Color foreGkl;

		private System.Drawing.Color foreRiAb;

		private bool bGklEnabled;

		private bool bRiAbEnabled;

		/// <summary>
		/// Preview grids whose rows InitDialog blanks when it returns from the overview form.
		/// </summary>
		private Sense.MyGrid[] gridPrev;

		private string[] gridlines;

		/// <summary>
		/// Set true only when the header field LISTE5 reads "ZDM".
		/// </summary>
		private bool bZopf;

		private bool bGpsEingabe = false;

		private bool bShowHeader = false;

		private bool bShowListenname = false;

		/// <summary>
		/// Filled in InitDialog to the DM background used when KLUPPE is not 1.
		/// </summary>
		private TextBoxDb field_before_gps;

		public System.Xml.XmlNode node_rundholz_eingabezeilen;

		private System.ComponentModel.IContainer components = null;

		public Sense.MyLabel lbBemerk;

		private Sense.TextBoxDb tbBemerk;

		public Sense.MyLabel lbFrei2;

		public Sense.TextBoxDb tbFrei2;

		public Sense.MyLabel lbFrei1;

		public Sense.TextBoxDb tbFrei1;

		public Sense.MyLabel lbFrei3;

		public Sense.TextBoxDb tbFrei3;

		public Sense.MyLabel lbPOLTER;

		private Sense.TextBoxDb tbPOLTER;

		public Sense.MyLabel lbLOS;

		private Sense.TextBoxDb tbLOS;

		public Sense.MyLabel lbFM;

		private Sense.TextBoxDb tbFM;

		public Sense.MyLabel lbSTKL;

		private Sense.TextBoxDb tbSTKL;

		public Sense.MyLabel lbGKL;

		public Sense.TextBoxDb tbGKL;

		public Sense.MyLabel lbHS;

		private Sense.TextBoxDb tbHS;

		public Sense.MyLabel lbHA;

		public Sense.TextBoxDb tbHA;

		private Sense.TextBoxDb tbRiAbArt;

		private Sense.TextBoxDb tbRiAb;

		public Sense.MyLabel lbENTR;

		private Sense.TextBoxDb tbENTR;

		public Sense.MyLabel lbSTUECK;

		private Sense.TextBoxDb tbSTUECK;

		public Sense.MyLabel lbDM;

		public Sense.TextBoxFi tbDM;

		public Sense.MyLabel lbLANG;

		public Sense.TextBoxDb tbLANG;

		private Sense.ButtonKeyb btVorbel;

		private Sense.ButtonKeyb btEtc;

		private Sense.ButtonKeyb btEval;

		private Sense.ButtonKeyb btLosPlus;

		private Sense.ButtonKeyb btPolterPlus;

		private Sense.ButtonKeyb btPolterMinus;

		private Sense.ButtonKeyb btWoWahl;

		private Sense.ButtonKeyb btLoeschen;

		private Sense.ButtonKeyb btHochrechnung;

		private Sense.ButtonKeyb btEnde;

		private Sense.ButtonKeyb btAnfang;

		private Sense.ButtonKeyb btTastatur;

		public Sense.MyLabel lbWaldort;

		private Sense.TextBoxDb tbWaldort;

		private Sense.ButtonKeyb btVorbelegUeber;

		private Sense.ButtonKeyb btListenkopf1;

		private Sense.ButtonKeyb btWoNeu;

		private Sense.ButtonKeyb btWaldort;

		private Sense.TextBoxDb tbLONGITUDE;

		private Sense.TextBoxDb tbLATITUDE;

		public Sense.MyLabel lbLONGITUDE;

		public Sense.MyLabel lbLATITUDE;

		public Sense.MyLabel lbRiAbArt;

		public Sense.MyLabel lbRiAb;

		private Sense.ButtonKeyb btHoehenUeber;

		private Sense.ButtonKeyb btHoehenNeu;

		private Sense.ButtonKeyb btSchichtholz;

		private Sense.ButtonKeyb btRundholz;

		private Sense.TextBoxDb tbVORBEL_N;

		private Sense.ButtonKeyb btModellDel;

		private Sense.ButtonKeyb btModell;

		private Sense.ButtonKeyb btAuto;

		private Sense.ButtonKeyb btKopieren;

		private System.Windows.Forms.Timer timerLos;

		private System.Windows.Forms.Timer timerPolter;

		private Sense.ButtonKeyb btListenkopf6;

		private Sense.ButtonKeyb btListenkopf5;

		private Sense.ButtonKeyb btListenkopf4;

		private Sense.ButtonKeyb btListenkopf3;

		private Sense.ButtonKeyb btListenkopf2;

		public Sense.MyLabel lbNutz;

		private Sense.TextBoxDb tbNutz;

		public Sense.MyLabel lbKal;

		private Sense.TextBoxDb tbKal;

		public Sense.MyLabel lbRiAbzoKomma;

		private Sense.TextBoxDb tbRiAbzoKomma;

		public Sense.MyLabel lbSuchen;

		private Sense.ButtonKeyb btUebersicht;

		private Sense.ButtonKeyb btSuchen;

		private Sense.ButtonKeyb btUmbuchung;

		private Sense.ButtonKeyb btAutoAus;

		private Sense.ButtonKeyb btAutoEin;

		private Sense.TextBoxDb tbFav;

		private Sense.TextBoxDb tbHS_Fav;

		private Sense.TextBoxDb tbHA_Fav;

		public Sense.MyLabel lbFavoriten;

		private Sense.ButtonKeyb btFavoriten;

		private System.Windows.Forms.Timer timerGps;

		private Sense.ButtonKeyb btPolterUeber;

		private Sense.ButtonKeyb btLosUeber;

		private Sense.TextBoxDb tbGKL_Fav;

		private Sense.ButtonKeyb btFavGklDel;

		private Sense.ButtonKeyb btFavHsDel;

		private Sense.ButtonKeyb btFavHaDel;

		private Sense.ButtonKeyb btDatensicherung;

		private Sense.TextBoxDb tbKluppe;

		private Sense.ButtonKeyb btKluppeEinAus;

		private Sense.ButtonKeyb btKluppeEin;

		private Sense.ButtonKeyb btKluppeAus;

		public FormMantel(Sense.ClassAppBase app, int theme)
			: base(app, theme)
		{
			// Has to run first, because every control used below is created here.
			InitializeComponent();
			base.ShowCloseButton = Globals.theApp.bShowClose;
			iconForm.BackgroundImage = (Image)Globals.theApp.bmpMantelvermessung;
			// Landscape and portrait use different label positions and heights.
			if (theApp.orientation == Sense.ClassAppBase.Orientation.Landscape)
			{
				lbSuchen.Bounds = new System.Drawing.Rectangle(362, 80, 300, 35);
				lbFavoriten.Bounds = new System.Drawing.Rectangle(252, 80, 520, 35);
			}
			else
			{
				lbSuchen.Bounds = new System.Drawing.Rectangle(150, 80, 300, 50);
				lbFavoriten.Bounds = new System.Drawing.Rectangle(40, 80, 520, 50);
			}
			lbSuchen.Text = Globals.theApp.GetKonfigString("Holzdaten", "*** Suchen ***");
			base.Dataset = Globals.theApp.dsManteldaten;
			base.Keyboard = Globals.theApp.keyboards.keyb_mantel;
			// The first group of boxes reads and writes fields of the shared dataset, so their
			// values become part of each stored record.
			tbPOLTER.SetProperties(base.Dataset.Field("POLTER"), 393217u, Globals.theApp.keyboards.keyb_mantelpolter, lbPOLTER, null, 1);
			tbHA.SetProperties(base.Dataset.Field("HA"), 393217u, Globals.theApp.keyboards.keyb_mantelha, lbHA, null, 2);
			tbHS.SetProperties(base.Dataset.Field("HS"), 393217u, Globals.theApp.keyboards.keyb_mantelhs, lbHS, null, 3);
			tbGKL.SetProperties(base.Dataset.Field("GKL"), 393217u, Globals.theApp.keyboards.keyb_mantelgkl, lbGKL, null, 4);
			tbLANG.SetProperties(base.Dataset.Field("LANG"), 393217u, null, lbLANG, null, 5);
			// DM is the only box that takes two linked boxes, STUECK and LANG, before its number.
			tbDM.SetProperties(base.Dataset.Field("DM"), 393217u, null, lbDM, tbSTUECK, tbLANG, 6);
			tbSTKL.SetProperties(base.Dataset.Field("STKL"), 393217u, Globals.theApp.keyboards.keyb_mantelstkl, lbSTKL, null, 7);
			tbFM.SetProperties(base.Dataset.Field("FM"), 393217u, null, lbFM, null, 8);
			tbLOS.SetProperties(base.Dataset.Field("LOS"), 393217u, Globals.theApp.keyboards.keyb_mantellos, lbLOS, null, 9);
			tbKal.SetProperties(base.Dataset.Field("Kal"), 1u, Globals.theApp.keyboards.keyb_mantelschaden, lbKal, null, 1);
			tbNutz.SetProperties(base.Dataset.Field("Nutz"), 1u, Globals.theApp.keyboards.keyb_mantelnutz, lbNutz, null, 2);
			tbSTUECK.SetProperties(base.Dataset.Field("STUECK"), 1u, null, lbSTUECK, null, 11);
			tbENTR.SetProperties(base.Dataset.Field("ENTR"), 1u, Globals.theApp.keyboards.keyb_mantelentr, lbENTR, null, 12);
			tbRiAb.SetProperties(base.Dataset.Field("RiAb"), 1u, null, lbRiAb, null, 13);
			tbRiAbArt.SetProperties(base.Dataset.Field("RiAbArt"), 1u, null, lbRiAbArt, null, 14);
			tbBemerk.SetProperties(base.Dataset.Field("Bemerk"), 2u, Globals.theApp.keyboards.keyb_alpha, lbBemerk, null, 18);
			tbFrei1.SetProperties(base.Dataset.Field("Frei1"), 16u, Globals.theApp.keyboards.keyb_alpha, lbFrei1, null, 20);
			tbFrei2.SetProperties(base.Dataset.Field("Frei2"), 16u, Globals.theApp.keyboards.keyb_alpha, lbFrei2, null, 21);
			tbFrei3.SetProperties(base.Dataset.Field("Frei3"), 16u, Globals.theApp.keyboards.keyb_alpha, lbFrei3, null, 22);
			tbLATITUDE.SetProperties(base.Dataset.Field("LATITUDE"), 32768u, Globals.theApp.keyboards.keyb_alpha, lbLATITUDE, tbLONGITUDE, 0);
			tbLONGITUDE.SetProperties(base.Dataset.Field("LONGITUDE"), 32768u, Globals.theApp.keyboards.keyb_alpha, lbLONGITUDE, null, 0);
			// These fields are created here rather than taken from Dataset, so they hold helper
			// values and not record columns.
			ClassDbField f = new ClassDbField("VORBEL_N", ValidationType.mNumerisch, 1, 0, 0);
			tbVORBEL_N.SetProperties(f, 32768u, null, null, null, 0);
			ClassDbField f2 = new ClassDbField("Waldort", ValidationType.mAlle, 100, 0);
			tbWaldort.SetProperties(f2, 32768u, null, lbWaldort, null, 0);
			ClassDbField f3 = new ClassDbField("Kluppe", ValidationType.mAlle, 100, 0);
			tbKluppe.SetProperties(f3, 98304u, null, null, null, 0);
			// The Kluppe box stays a live control but is placed far above the visible area.
			tbKluppe.Top = -1000;
			ClassDbField e = new ClassDbField("RiAbzoKomma", ValidationType.mNumerisch, 2, 0, 0);
			tbRiAbzoKomma.SetProperties(e, 32768u, null, lbRiAbzoKomma, null, 0);
			// tbFav is bound to the same field object as tbRiAbzoKomma.
			tbFav.SetProperties(e, 16384u, null, null, null, 1);
			tbHA_Fav.SetProperties(base.Dataset.Field("HA"), 16384u, null, null, null, 2);
			tbHS_Fav.SetProperties(base.Dataset.Field("HS"), 16384u, null, null, null, 3);
			tbGKL_Fav.SetProperties(base.Dataset.Field("GKL"), 16384u, null, null, null, 4);
			// InitDialog and SetDatBuf move focus back to this box after each step.
			base.CentralField = tbDM;
			tbFav.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(tbFav_PreviewKeyDown);
		}

		public override void InitDialog()
		{
			base.InitDialog();
			bGpsEingabe = false;
			// Coming back from the geo viewer leaves the whole entry state as it was.
			if (Globals.theApp.oldForm == Globals.theApp.formGeoViewer)
			{
				return;
			}
			// Because of short-circuit evaluation, NewPolter runs only when the header form was
			// shown before. A true result ends initialisation.
			if (Globals.theApp.oldForm == Globals.theApp.formKopf && NewPolter(Globals.theApp.lPolter))
			{
				return;
			}
			if (Globals.theApp.oldForm == Globals.theApp.formSelWaldort || Globals.theApp.oldForm == Globals.theApp.formWaldort)
			{
				// An id of -1 keeps the current WO_ID but refreshes the display. An id of 0 or
				// more is stored first. An id below -1 falls through to the full rebuild.
				if (Globals.theApp.id_Waldort >= -1)
				{
					if (Globals.theApp.id_Waldort >= 0)
					{
						base.Field("WO_ID").lVal = Globals.theApp.id_Waldort;
					}
					SetWaldort();
					base.CentralField.Focus();
					return;
				}
			}
			// When Hilf is 2 and the overview form was shown before, the grid rows are blanked and
			// the current record is re-read. The full reset is skipped.
			if (base.Hilf == 2 && Globals.theApp.oldForm == Globals.theApp.formUebersicht)
			{
				for (int i = 0; i < gridPrev.Length; i++)
				{
					for (int j = 0; j < gridPrev[i].Rows.Count; j++)
					{
						gridPrev[i].Rows[j].StringData = new string[gridPrev[i].Columns.Count];
					}
					gridPrev[i].Refresh();
				}
				Read();
				SetWaldort();
				ShowPrev();
				base.CentralField.Focus();
				return;
			}
			Konfig();
			if (bShowHeader)
			{
				lbHeader.Text = Globals.theApp.GetKonfigString("Holzdaten", "Mantelvermessung");
			}
			else
			{
				lbHeader.Text = "";
			}
			if (bShowListenname)
			{
				Control obj = lbHeader;
				obj.Text = obj.Text + " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";
			}
			// A Frei box gets its own keyboard only when a value list for it exists. Otherwise it
			// falls back to the alphabetic keyboard.
			if (Globals.tcFrei1 == null || Globals.tcFrei1.Length == 0)
			{
				tbFrei1.Keyboard = Globals.theApp.keyboards.keyb_alpha;
			}
			else
			{
				tbFrei1.Keyboard = Globals.theApp.keyboards.keyb_rundfrei1;
			}
			if (Globals.tcFrei2 == null || Globals.tcFrei2.Length == 0)
			{
				tbFrei2.Keyboard = Globals.theApp.keyboards.keyb_alpha;
			}
			else
			{
				tbFrei2.Keyboard = Globals.theApp.keyboards.keyb_rundfrei2;
			}
			if (Globals.tcFrei3 == null || Globals.tcFrei3.Length == 0)
			{
				tbFrei3.Keyboard = Globals.theApp.keyboards.keyb_alpha;
			}
			else
			{
				tbFrei3.Keyboard = Globals.theApp.keyboards.keyb_rundfrei3;
			}
			ClearFields();
			// In polter-list mode the filter uses POLTER alone. In the other mode it adds LOS and
			// first allocates the next LOS when lLos is -1. For example, file 7, polter 3 and LOS
			// 2 give "ID_FILE = 7 AND ID_TYPE = 1 AND POLTER = 3 AND LOS = 2".
			if (Globals.bPolterListe)
			{
				base.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
			}
			else
			{
				if (Globals.theApp.lLos == -1)
				{
					Globals.theApp.lLos = Globals.theApp.m_lNextLos();
				}
				base.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
			}
			if (!base.Dataset.Eof)
			{
				m_csPolterLat = base.Dataset.Load("LATITUDE").GetFormatedValue();
				m_csPolterLong = base.Dataset.Load("LONGITUDE").GetFormatedValue();
				m_lLos = base.Dataset.Load("LOS").lVal;
				m_lWO = base.Dataset.Load("WO_ID").lVal;
				m_csKal = base.Dataset.Load("Kal").GetFormatedValue();
				m_csNutz = base.Dataset.Load("Nutz").GetFormatedValue();
			}
			else
			{
				m_csPolterLat = "";
				m_csPolterLong = "";
				m_lLos = -1L;
				m_lWO = -10L;
				m_csKal = "";
				m_csNutz = "";
			}
			// The lookup datasets are reloaded for the current file before the keyboards are
			// filled from them. Presets are limited to ID_TYPE 1.
			Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			Globals.theApp.dsLosdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			Globals.theApp.dsVorbeldaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1");
			Globals.theApp.FillVorbel(2);
			Globals.theApp.FillLose();
			Globals.theApp.FillPolter();
			m_bVorbModell = false;
			Globals.theApp.dsVorbeldaten.MoveFirst();
			// The scan has no break, so every row is visited.
			while (!Globals.theApp.dsVorbeldaten.Eof)
			{
				if (Globals.theApp.dsVorbeldaten.Load("MODELL").lVal == 1)
				{
					m_iVorbModell = Globals.theApp.dsVorbeldaten.Index + 1;
					m_bVorbModell = true;
				}
				Globals.theApp.dsVorbeldaten.MoveNext();
			}
			// Builds compacted lists of the HS entries whose iHS_Type is 1. Inside each pass, slot
			// k is blanked before the packing write, so packed entries at lower slots survive
			// later passes. The last slot of each target array is never packed. For example, tcHS
			// {A,B,C} with types {1,0,1} gives {A,C,"   ",...}.
			int num3 = 0;
			int num4 = 0;
			for (int k = 0; k < Globals.tcHS.Length; k++)
			{
				// The last slot of tcHS_Haupt is not blanked either.
				if (k < Globals.tcHS_Haupt.Length - 1)
				{
					Globals.tcHS_Haupt[k] = "   ";
				}
				Globals.tcHS_KB[k] = "   ";
				if (Globals.iHS_Type[k] != 1)
				{
					continue;
				}
				if (num3 < Globals.tcHS_Haupt.Length - 1)
				{
					Globals.tcHS_Haupt[num3] = Globals.tcHS[k];
					num3++;
				}
				if (num4 < Globals.tcHS_KB.Length - 1)
				{
					Globals.tcHS_KB[num4] = Globals.tcHS[k];
					num4++;
				}
			}
			base.CentralField = tbDM;
			OnButtonEnde();
			// Outside polter-list mode, the polter lookup is narrowed to the polters of the
			// current LOS.
			if (!Globals.bPolterListe && !base.Field("LOS").IsEmpty)
			{
				Globals.theApp.dsPolterdaten.Reset("ID_FILE = " + Globals.theApp.id_File + " AND LOS = " + base.Field("LOS").GetNoSpacesValue());
				Globals.theApp.FillPolter();
			}
			// Coming from the selection form clears the change flag after the reset above.
			if (Globals.theApp.oldForm == Globals.theApp.formSelMantel)
			{
				m_bChanged = false;
			}
			// The keyboards are filled here because the lookup data reloaded above is now current.
			Globals.theApp.FillFav(3, Globals.theApp.keyboards.keyb_mantelfav, this);
			Globals.theApp.FillHauptKb("tbHA", Globals.tcHA_Haupt, Globals.theApp.keyboards.keyb_mantel, this);
			Globals.theApp.FillHauptKb("tbHS", Globals.tcHS_Haupt, Globals.theApp.keyboards.keyb_mantel, this);
			Globals.theApp.FillHauptKb("tbGKL", Globals.tcGKL_Haupt, Globals.theApp.keyboards.keyb_mantel, this);
			Globals.theApp.FillHauptKb("tbSTKL", Globals.tcSTKL_KB, Globals.theApp.keyboards.keyb_mantel, this);
			Globals.theApp.FillAutoVb(Globals.theApp.keyboards.keyb_mantel, this);
			Globals.theApp.FillAutoVb(Globals.theApp.keyboards.keyb_manteletc, this);
			Globals.theApp.FillKluppeEinAus(Globals.theApp.keyboards.keyb_mantel, this);
			Globals.theApp.FillKluppeEinAus(Globals.theApp.keyboards.keyb_manteletc, this);
			SetKluppe();
			bSuche = false;
			lbSuchen.Visible = false;
			bFavoriten = false;
			lbFavoriten.Visible = false;
			base.AutoNextPlane = true;
			// The LISTE5 header value decides the Zopf mode for this session.
			if (Globals.theApp.dsKopfdaten.Load("LISTE5").GetNoSpacesValue() == "ZDM")
			{
				bZopf = true;
			}
			else
			{
				bZopf = false;
			}
			// When the POLTERNR config node exists, the polter box is locked. SetDatBuf then works
			// out the polter from the last record of the LOS.
			if (Globals.node_konfig.SelectSingleNode("POLTERNR") != null)
			{
				tbPOLTER.Enabled = false;
			}
		}

		/// <summary>
		/// Prepares the record buffer for the next log. At Bof it first rebuilds the whole context:
		/// defaults, a template record, polter, LOS and Waldort. In every case it then zeroes the
		/// measurement fields and reruns the calculations. It must run after InitDialog has set up
		/// the filters and presets.
		/// </summary>
		private void SetDatBuf()
		{
			// Bof means no current record, so the buffer starts from defaults.
			if (base.Dataset.Bof)
			{
				ClearFields();
				tbENTR.SetValue(Globals.tcENTR[0]);
				tbRiAbArt.SetValue("c");
				base.Field("WO_ID").lVal = 0L;
				base.Field("LATITUDE").strVal = null;
				base.Field("LONGITUDE").strVal = null;
				// Searches the ID_TYPE 3 records for the one whose Identity equals the header's
				// SEL_MV. The dataset is then narrowed to that record's group, and the group's
				// last record is read as a template with LANG set to 0.
				base.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 3");
				while (!base.Dataset.Eof)
				{
					if (base.Dataset.Identity == Globals.theApp.dsKopfdaten.Load("SEL_MV").lVal)
					{
						if (Globals.bPolterListe)
						{
							base.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + base.Dataset.Load("POLTER").lVal);
						}
						else
						{
							base.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + base.Dataset.Load("POLTER").lVal + " AND LOS = " + base.Dataset.Load("LOS").lVal);
						}
						base.Dataset.MoveLast();
						if (!base.Dataset.Eof)
						{
							base.Dataset.Read();
						}
						base.Dataset.Field("LANG").lVal = 0L;
						break;
					}
					base.Dataset.MoveNext();
				}
				// With the polter box locked outside polter-list mode, lPolter becomes the POLTER
				// of the last record in the LOS minus one, or -1 if the LOS has no records. A last
				// POLTER of 12 gives 11.
				if (!Globals.bPolterListe && !tbPOLTER.Enabled)
				{
					base.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND LOS = " + Globals.theApp.lLos);
					base.Dataset.MoveLast();
					if (base.Dataset.Eof)
					{
						Globals.theApp.lPolter = -1L;
					}
					else
					{
						Globals.theApp.lPolter = base.Dataset.Load("POLTER").lVal - 1;
					}
				}
				// Re-filters to the current polter and LOS so the new record belongs to the same
				// group the counts and lists refer to.
				if (Globals.bPolterListe)
				{
					base.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter);
				}
				else
				{
					base.Dataset.Reset("ID_FILE = " + Globals.theApp.id_File + " AND ID_TYPE = 1 AND POLTER = " + Globals.theApp.lPolter + " AND LOS = " + Globals.theApp.lLos);
				}
				base.Field("ID_FILE").lVal = Globals.theApp.id_File;
				base.Field("ID_TYPE").lVal = 1L;
				// LOS is written only outside polter-list mode and only when a LOS has been
				// allocated, that is, when lLos is not -1.
				if (!Globals.bPolterListe)
				{
					if (Globals.theApp.lLos != -1)
					{
						base.Field("LOS").lVal = Globals.theApp.lLos;
					}
				}
				tbPOLTER.SetValue(Globals.theApp.lPolter);
				base.Field("WO_ID").lVal = Globals.theApp.dsKopfdaten.Load("LAST_WO").lVal;
				SetWaldort();
			}
			// The per-log values are reset for every new record, whether or not the Bof branch
			// ran. STUECK starts at 1 and the rest at 0 or empty.
			base.Field("DU_STAT").lVal = 0L;
			tbDM.SetValue(0L);
			tbFM.SetValue(0L);
			tbSTUECK.SetValue(1L);
			tbRiAb.SetValue(0L);
			// This is integer division, so a RiAb of 250 gives 2.
			tbRiAbzoKomma.SetValue(base.Field("RiAb").lVal / 100);
			tbBemerk.SetValue("");
			base.Field("ABZUG_CM").lVal = 0L;
			base.Field("ABZUG_PER").lVal = 0L;
			// Group 4 carries the STKL value over from one record to the next.
			if (m_bGruppe != 4)
			{
				tbSTKL.SetValue("");
			}
			ChangeHSGruppe();
			// The model preset is applied before the general Calc, so the later calculations see
			// its values.
			if (m_bVorbModell)
			{
				tbVORBEL_N.DbField.lVal = m_iVorbModell;
				Calc("VORBEL_N_1");
			}
			Calc(null);
			Calc("ENTR");
			// Each prepared record gets a fresh UUID.
			base.Field("UUID").strVal = Guid.NewGuid().ToString();
			// For the first record of a group with KLUPPE set to 1, HS is preset to the first main
			// HS entry and recalculated.
			if (base.Dataset.RecordCount == 0 && Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 1)
			{
				tbHS.SetValue(Globals.tcHS_Haupt[0]);
				Calc("HS");
			}
			// With KLUPPE set to 1, the DM box turns red. Otherwise it gets back the stored
			// background.
			if (Globals.theApp.ConvertToInt(Globals.theApp.ReadKonfig("KLUPPE")) == 1)
			{
				tbDM.BackColor = System.Drawing.Color.Red;
			}
			else
			{
				tbDM.BackColor = backDm;
			}
			// The form takes focus first so that focus can then land on the central DM box.
			base.Focus();
			base.CentralField.Focus();
		}
	}
}
