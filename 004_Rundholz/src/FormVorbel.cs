/*
 * Edits one preset record of the current file in Globals.theApp.dsVorbeldaten and lays out only
 * the input lines the configuration lists for its type. The constructor binds each text box to its
 * dataset field with page 0x8000, which keeps it hidden. InitDialog then either opens a new record
 * or finds the existing one, sets idType, and calls Konfig, which sets page 1, tab order and
 * bounds for the configured fields. Test reads the same configuration nodes to enforce must-fill
 * fields. The Waldort field only displays text and routes through FormSelWaldort, which hands its
 * result back in id_Waldort.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Sense;

namespace Rundholz
{
	/// <summary>
	/// Edits or creates a preset (Vorbeldaten). The input lines come from
	/// Oberflaeche/Vorbelegungen/EingabezeilenR (Rundholz, idType 1) or EingabezeilenS
	/// (Schichtholz, idType 2), Zeile/{Zeilenhoehe, Feld/{Feldname, Ueberschrift/{Text,
	/// Breite}, Eingabefeld/Breite}}; fields not laid out keep Page 0x8000 and are not taken
	/// over when a preset is created from the entry (CreateVorbel). id_Vorbel -1/-2: new
	/// Rundholz/Schichtholz preset.
	/// </summary>
	public class FormVorbel : Sense.FormDb
	{
		private Sense.MyLabel lbHA;
		public Sense.TextBoxDb tbHA;
		private Sense.MyLabel lbHS;
		public Sense.TextBoxDb tbHS;
		private Sense.MyLabel lbGKL;
		public Sense.TextBoxDb tbGKL;
		private Sense.MyLabel lbSTKL_VON;
		public Sense.TextBoxDb tbSTKL_VON;
		private Sense.MyLabel lbSTKL_BIS;
		public Sense.TextBoxDb tbSTKL_BIS;
		private Sense.MyLabel lbLANG;
		public Sense.TextBoxDb tbLANG;
		private Sense.MyLabel lbLOS;
		public Sense.TextBoxDb tbLOS;
		private Sense.MyLabel lbPOLTER;
		public Sense.TextBoxDb tbPOLTER;
		private Sense.MyLabel lbAHL;
		public Sense.TextBoxDb tbAHL;
		private Sense.MyLabel lbUFakt;
		public Sense.TextBoxDb tbUFakt;
		private Sense.MyLabel lbRFakt;
		public Sense.TextBoxDb tbRFakt;
		private Sense.MyLabel lbENTR;
		public Sense.TextBoxDb tbENTR;
		private Sense.MyLabel lbKal;
		public Sense.TextBoxDb tbKal;
		private Sense.MyLabel lbNutz;
		public Sense.TextBoxDb tbNutz;
		private Sense.MyLabel lbBemerk;
		public Sense.TextBoxDb tbBemerk;
		private Sense.MyLabel lbPreis;
		public Sense.TextBoxDb tbPreis;
		private Sense.MyLabel lbWaldort;
		public Sense.TextBoxDb tbWaldort;
		/// <summary>
		/// Chooses which line set Konfig and Test read; any value other than 2 selects
		/// EingabezeilenR, and InitDialog sets it before calling Konfig.
		/// </summary>
		public int idType = 1;
		/// <summary>
		/// Reset by Konfig and focused at the end of InitDialog; it stays null when no configured
		/// Feldname matches a control.
		/// </summary>
		private TextBoxDb tbErstes;	// first laid-out field
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormVorbel(ClassAppBase app, int theme) : base(app, theme)
		{
			InitializeComponent();
			ShowCloseButton = Globals.theApp.bShowClose;
			iconForm.BackgroundImage = Globals.theApp.bmpVorbelegung;
			lbHeader.Text = "Vorbelegung";
			// Dataset has to be assigned before the Dataset.Field lookups below, which bind each
			// box to its column.
			Dataset = Globals.theApp.dsVorbeldaten;
			Keyboard = Globals.theApp.keyboards.keyb_vorbel;
			tbHA.SetProperties(Dataset.Field("HA"), 0x8000, Globals.theApp.keyboards.keyb_vorbelha, lbHA, null, 0);
			tbHS.SetProperties(Dataset.Field("HS"), 0x8000, Globals.theApp.keyboards.keyb_vorbelhs, lbHS, null, 0);
			tbGKL.SetProperties(Dataset.Field("GKL"), 0x8000, Globals.theApp.keyboards.keyb_vorbelgkl, lbGKL, null, 0);
			tbSTKL_VON.SetProperties(Dataset.Field("STKL_VON"), 0x8000, Globals.theApp.keyboards.keyb_vorbelstkl1, lbSTKL_VON, null, 0);
			tbSTKL_BIS.SetProperties(Dataset.Field("STKL_BIS"), 0x8000, Globals.theApp.keyboards.keyb_vorbelstkl2, lbSTKL_BIS, null, 0);
			tbLANG.SetProperties(Dataset.Field("LANG"), 0x8000, null, lbLANG, null, 0);
			tbLOS.SetProperties(Dataset.Field("LOS"), 0x8000, Globals.theApp.keyboards.keyb_vorbellos, lbLOS, null, 0);
			tbPOLTER.SetProperties(Dataset.Field("POLTER"), 0x8000, Globals.theApp.keyboards.keyb_vorbelpolter, lbPOLTER, null, 0);
			tbAHL.SetProperties(Dataset.Field("AHL"), 0x8000, null, lbAHL, null, 0);
			tbUFakt.SetProperties(Dataset.Field("UFakt"), 0x8000, null, lbUFakt, null, 0);
			tbRFakt.SetProperties(Dataset.Field("RFakt"), 0x8000, null, lbRFakt, null, 0);
			tbENTR.SetProperties(Dataset.Field("ENTR"), 0x8000, Globals.theApp.keyboards.keyb_vorbelentr, lbENTR, null, 0);
			tbKal.SetProperties(Dataset.Field("Kal"), 0x8000, Globals.theApp.keyboards.keyb_vorbelschaden, lbKal, null, 0);
			tbNutz.SetProperties(Dataset.Field("Nutz"), 0x8000, Globals.theApp.keyboards.keyb_vorbelnutz, lbNutz, null, 0);
			tbBemerk.SetProperties(Dataset.Field("Bemerk"), 0x8000, null, lbBemerk, null, 0);
			tbPreis.SetProperties(Dataset.Field("Preis"), 0x8000, null, lbPreis, null, 0);
			// Waldort is unbound: it shows the text of the Waldort WO_ID.
			tbWaldort.SetProperties(new ClassDbField("Waldort", Sense.ValidationType.Text, 100, 0), 0x8000, null, lbWaldort, null, 0);
			// Its text only comes from SetWaldort; pressing Enter on it opens the Waldort choice
			// instead of accepting typed input.
			tbWaldort.ReadOnly = true;
		}

		/// <summary>
		/// Maps a configured Feldname (exact German caption, umlauts included) to its label and
		/// box; unknown names leave both refs untouched, so callers pass null and skip on null.
		/// </summary>
		public void GetField(ref MyLabel label, ref TextBoxDb field, string name)
		{
			switch (name)
			{
				case "Holzart": field = tbHA; label = lbHA; break;
				case "Holzsorte": field = tbHS; label = lbHS; break;
				case "Güte": field = tbGKL; label = lbGKL; break;
				case "Stkl von": field = tbSTKL_VON; label = lbSTKL_VON; break;
				case "Stkl bis": field = tbSTKL_BIS; label = lbSTKL_BIS; break;
				case "Länge": field = tbLANG; label = lbLANG; break;
				case "Los": field = tbLOS; label = lbLOS; break;
				case "Polter": field = tbPOLTER; label = lbPOLTER; break;
				case "AHL": field = tbAHL; label = lbAHL; break;
				case "Umrechnungsfaktor": field = tbUFakt; label = lbUFakt; break;
				case "Reduktionsfaktor": field = tbRFakt; label = lbRFakt; break;
				case "Entrindung": field = tbENTR; label = lbENTR; break;
				case "Kalamität": field = tbKal; label = lbKal; break;
				case "Nutzungsart": field = tbNutz; label = lbNutz; break;
				case "Bemerkung": field = tbBemerk; label = lbBemerk; break;
				case "Einzelpreis": field = tbPreis; label = lbPreis; break;
				case "Waldort": field = tbWaldort; label = lbWaldort; break;
			}
		}

		/// <summary>
		/// Lays out the input lines of entry type idType; all other fields stay
		/// hidden (Page 0x8000).
		/// </summary>
		public void Konfig()
		{
			// Hides every field first, so a box laid out for the other entry type does not stay
			// visible when the form is reused.
			foreach (TextBoxDb tb in new TextBoxDb[] { tbHA, tbHS, tbGKL, tbSTKL_VON, tbSTKL_BIS, tbLANG, tbLOS, tbPOLTER, tbAHL, tbUFakt, tbRFakt, tbENTR, tbKal, tbNutz, tbBemerk, tbPreis, tbWaldort })
				tb.Page = 0x8000;
			// If the Oberflaeche or Vorbelegungen node is missing, SelectSingleNode returns null
			// and the chained call throws.
			XmlNode node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Vorbelegungen").SelectSingleNode(idType == 2 ? "EingabezeilenS" : "EingabezeilenR");
			// Lines stack downward starting just below the header panel.
			int y = panelTop.Height;
			int tbindex = 0;
			tbErstes = null;
			foreach (XmlNode zeile in node.SelectNodes("Zeile"))
			{
				// x restarts at the left edge on each line; e.g. iDefaultHeight 600, Zeilenhoehe
				// 50 and fFactorY 1.0 give 600*50/1000 = 30 pixels, truncated without rounding.
				int x = 0;
				// Zeilenhoehe in per mille of iDefaultHeight, if not given the field height of the header data
				int iHoehe = Wert(zeile, "Zeilenhoehe", "") == "" ? Globals.theApp.iKopfFeldHoehe : (int)(Globals.theApp.iDefaultHeight * Globals.theApp.ConvertToDouble(Wert(zeile, "Zeilenhoehe", "")) / 1000.0 * Globals.theApp.fFactorY);
				foreach (XmlNode feld in zeile.SelectNodes("Feld"))
				{
					TextBoxDb tb = null;
					MyLabel lb = null;
					// A Feld without a Feldname child makes SelectSingleNode return null, and
					// InnerText then throws.
					GetField(ref lb, ref tb, feld.SelectSingleNode("Feldname").InnerText);
					// Unknown names are skipped without using up a tab index or horizontal space.
					if (tb == null)
						continue;
					// Page 1 matches the page InitDialog selects before ShowPage.
					tb.Page = 1;
					// Tab order follows configuration order across all lines.
					tb.TabIndex = tbindex++;
					// Pruefung fix/frei: the field must not be left empty (Test)
					tb.FieldTest = Wert(feld, "Eingabefeld/Pruefung", "") == "fix" ? TestFlags.Fix : Wert(feld, "Eingabefeld/Pruefung", "") == "frei" ? TestFlags.Frei : TestFlags.Nein;
					if (tbErstes == null) tbErstes = tb;
					// Widths in per mille of iDefaultWidth (150 or 200 if not given), then scaled
					int w = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(Wert(feld, "Ueberschrift/Breite", "150")) / 1000.0 * Globals.theApp.fFactorX + 0.5);
					// E.g. iDefaultWidth 1000, the default 200 and fFactorX 0.8 give
					// 1000*200/1000*0.8+0.5 = 160.5, truncated to 160, so the +0.5 rounds to the
					// nearest pixel.
					int w2 = (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(Wert(feld, "Eingabefeld/Breite", "200")) / 1000.0 * Globals.theApp.fFactorX + 0.5);
					// Without Ueberschrift/Text the designer caption is kept; either text is
					// passed through GetKonfigString with a null section.
					lb.Text = Globals.theApp.GetKonfigString(null, Wert(feld, "Ueberschrift/Text", lb.Text));
					lb.Bounds = new Rectangle(x, y, w, iHoehe);
					tb.Bounds = new Rectangle(x + w, y, w2, iHoehe);
					// The label and its box sit side by side, and the next field on the same line
					// starts to their right.
					x += w + w2;
				}
				// The next line starts below this one, using this line's height.
				y += iHoehe;
			}
		}

		/// <summary>
		/// Must-fill fields (Pruefung fix/frei) of the laid-out input lines must not be empty.
		/// </summary>
		protected override TextBoxDb Test()
		{
			// Depends on FieldTest having been set by Konfig for the same idType.
			XmlNode node = Globals.node_konfig.SelectSingleNode("Oberflaeche").SelectSingleNode("Vorbelegungen").SelectSingleNode(idType == 2 ? "EingabezeilenS" : "EingabezeilenR");
			// Walks every Feld of every Zeile in document order and returns the first empty
			// must-fill box after showing the message once; null means all checks passed.
			foreach (XmlNode feld in node.SelectNodes("Zeile/Feld"))
			{
				TextBoxDb tb = null;
				MyLabel lb = null;
				GetField(ref lb, ref tb, feld.SelectSingleNode("Feldname").InnerText);
				if (tb != null && (tb.FieldTest == TestFlags.Fix || tb.FieldTest == TestFlags.Frei) && tb.DbField.IsEmpty)
				{
					Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe fehlt!"));
					return tb;
				}
			}
			return null;
		}

		/// <summary>
		/// Accepts a relative path such as "Eingabefeld/Breite" and falls back to standard when the
		/// node is missing or its text is empty.
		/// </summary>
		private static string Wert(XmlNode feld, string pfad, string standard)
		{
			XmlNode node = feld.SelectSingleNode(pfad);
			return node == null || node.InnerText == "" ? standard : node.InnerText;
		}

		public override void InitDialog()
		{
			base.InitDialog();
			// Back from the Waldort choice: -1 no choice, 0 no Waldort, else the chosen one.
			if (Globals.theApp.oldForm == Globals.theApp.formSelWaldort || Globals.theApp.oldForm == Globals.theApp.formWaldort)
			{
				// -1 leaves WO_ID unchanged, while 0 or a chosen id is written into WO_ID.
				if (Globals.theApp.id_Waldort >= 0)
					Field("WO_ID").lVal = Globals.theApp.id_Waldort;
				SetWaldort();
				tbWaldort.Focus();
				// Returning here skips the reset below, so values entered before the Waldort
				// choice are kept.
				return;
			}
			// Restricts the Waldort rows to the current file so that SetWaldort can look the id up
			// among them.
			Globals.theApp.dsWaldortdaten.Reset("ID_FILE = " + Globals.theApp.id_File);
			ClearFields();
			Dataset.Reset("ID_FILE = " + Globals.theApp.id_File);
			if (Globals.theApp.id_Vorbel == -1 || Globals.theApp.id_Vorbel == -2)
			{
				idType = Globals.theApp.id_Vorbel == -1 ? 1 : 2;
				// Leaves the cursor past the last record (Eof), the same state as an empty file,
				// before the new values are set.
				if (!Dataset.Eof)
				{
					Dataset.MoveLast();
					Dataset.MoveNext();
				}
				Field("ID_FILE").lVal = Globals.theApp.id_File;
				Field("ID_TYPE").lVal = idType;
				Field("MODELL").lVal = 0;
				// Each new preset gets a fresh GUID string.
				Field("UUID").strVal = Guid.NewGuid().ToString();
				// A new record starts at 0, which Calc never changes; only 1 or 3 become 2.
				Field("DU_STAT").lVal = 0;
				FillEdit();
			}
			else
			{
				// Linear search by Identity from the first record of the file.
				while (!Dataset.Eof && Dataset.Identity != Globals.theApp.id_Vorbel)
					Dataset.MoveNext();
				Read();
				// Any ID_TYPE other than 2 is treated as 1.
				idType = Globals.theApp.ConvertToInt(Field("ID_TYPE").lVal) == 2 ? 2 : 1;
			}
			// Konfig needs idType, which both branches above have already set.
			Konfig();
			SetWaldort();
			// The header gets " S" or " R" for the type plus the LISTE value from the header data
			// without spaces.
			lbHeader.Text = Globals.theApp.GetKonfigString("Vorbelauswahl", "Vorbelegung") + (idType == 2 ? " S" : " R") + " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";
			Page = 1;
			ShowPage();
			if (tbErstes != null) tbErstes.Focus();
		}

		/// <summary>
		/// Shows the Waldort WO_ID as text (WOString).
		/// </summary>
		private void SetWaldort()
		{
			// Stays empty when no Waldort row's Identity equals WO_ID.
			string strWaldort = "";
			Globals.theApp.dsWaldortdaten.MoveFirst();
			while (!Globals.theApp.dsWaldortdaten.Eof)
			{
				if (Globals.theApp.dsWaldortdaten.Identity == Field("WO_ID").lVal)
				{
					// WOString is called while the cursor is on the matching row.
					strWaldort = Globals.theApp.WOString();
					break;
				}
				Globals.theApp.dsWaldortdaten.MoveNext();
			}
			tbWaldort.SetValue(strWaldort);
		}

		public override void Calc(string lastfield)
		{
			// lastfield null means no edited field was given, so the status is left as is; e.g.
			// DU_STAT 3 becomes 2, while 0 and 2 stay.
			base.Calc(lastfield);
			// Any change turns DU_STAT 1 or 3 into 2 (changed).
			if (lastfield != null && (Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 1 || Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 3))
				Field("DU_STAT").lVal = 2;
		}

		/// <summary>
		/// Enter in the Waldort field opens the Waldort choice; otherwise saves and goes back
		/// to the preset overview.
		/// </summary>
		public override void btEnter_Click(object sender, EventArgs e)
		{
			if (LastFocused == tbWaldort)
			{
				Globals.theApp.WOWahl = 4;
				// Hands the current WO_ID to the choice form, or -1 when none is set.
				Globals.theApp.id_Waldort = Field("WO_ID").lVal == null ? -1 : Field("WO_ID").lVal;
				Globals.theApp.SwitchToForm("FormSelWaldort");
				return;
			}
			// Moves focus off the edited box before SaveDs.
			Focus();
			// A failed save, for example a must-fill field found empty by Test, keeps the form
			// open.
			if (!SaveDs())
				return;
			// The saved record becomes the selected preset SEL_VB in the header data, which gets a
			// UTC change stamp formatted yyyyMMdd_HHmmss.
			Globals.theApp.id_Vorbel = Dataset.Identity;
			Globals.theApp.dsKopfdaten.Read();
			Globals.theApp.dsKopfdaten.Field("SEL_VB").lVal = Globals.theApp.id_Vorbel;
			Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
			Globals.theApp.dsKopfdaten.SaveDs();
			Globals.theApp.SwitchToForm("FormSelVorbel");
		}

		/// <summary>
		/// Leaves without saving; edits that SaveDs never stored are dropped.
		/// </summary>
		public override void btClose_Click(object sender, EventArgs e)
		{
			Globals.theApp.SwitchToForm("FormSelVorbel");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbHA = new Sense.MyLabel();
			this.tbHA = new Sense.TextBoxDb();
			this.lbHS = new Sense.MyLabel();
			this.tbHS = new Sense.TextBoxDb();
			this.lbGKL = new Sense.MyLabel();
			this.tbGKL = new Sense.TextBoxDb();
			this.lbSTKL_VON = new Sense.MyLabel();
			this.tbSTKL_VON = new Sense.TextBoxDb();
			this.lbSTKL_BIS = new Sense.MyLabel();
			this.tbSTKL_BIS = new Sense.TextBoxDb();
			this.lbLANG = new Sense.MyLabel();
			this.tbLANG = new Sense.TextBoxDb();
			this.lbLOS = new Sense.MyLabel();
			this.tbLOS = new Sense.TextBoxDb();
			this.lbPOLTER = new Sense.MyLabel();
			this.tbPOLTER = new Sense.TextBoxDb();
			this.lbAHL = new Sense.MyLabel();
			this.tbAHL = new Sense.TextBoxDb();
			this.lbUFakt = new Sense.MyLabel();
			this.tbUFakt = new Sense.TextBoxDb();
			this.lbRFakt = new Sense.MyLabel();
			this.tbRFakt = new Sense.TextBoxDb();
			this.lbENTR = new Sense.MyLabel();
			this.tbENTR = new Sense.TextBoxDb();
			this.lbKal = new Sense.MyLabel();
			this.tbKal = new Sense.TextBoxDb();
			this.lbNutz = new Sense.MyLabel();
			this.tbNutz = new Sense.TextBoxDb();
			this.lbBemerk = new Sense.MyLabel();
			this.tbBemerk = new Sense.TextBoxDb();
			this.lbPreis = new Sense.MyLabel();
			this.tbPreis = new Sense.TextBoxDb();
			this.lbWaldort = new Sense.MyLabel();
			this.tbWaldort = new Sense.TextBoxDb();
			this.SuspendLayout();
			// 
			// lbHA
			// 
			this.lbHA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbHA.Location = new System.Drawing.Point(10, 62);
			this.lbHA.Name = "lbHA";
			this.lbHA.Size = new System.Drawing.Size(150, 25);
			this.lbHA.Style = 1;
			this.lbHA.TabIndex = 0;
			this.lbHA.Text = "Holzart:";
			this.lbHA.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbHA.Visible = false;
			// 
			// tbHA
			// 
			this.tbHA.AutoNext = true;
			this.tbHA.BackColor = System.Drawing.SystemColors.Window;
			this.tbHA.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbHA.Location = new System.Drawing.Point(160, 62);
			this.tbHA.Name = "tbHA";
			this.tbHA.Page = ((uint)(0u));
			this.tbHA.Size = new System.Drawing.Size(180, 25);
			this.tbHA.TabIndex = 1;
			this.tbHA.TabStop = false;
			this.tbHA.Visible = false;
			// 
			// lbHS
			// 
			this.lbHS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbHS.Location = new System.Drawing.Point(10, 92);
			this.lbHS.Name = "lbHS";
			this.lbHS.Size = new System.Drawing.Size(150, 25);
			this.lbHS.Style = 1;
			this.lbHS.TabIndex = 2;
			this.lbHS.Text = "Holzsorte:";
			this.lbHS.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbHS.Visible = false;
			// 
			// tbHS
			// 
			this.tbHS.AutoNext = true;
			this.tbHS.BackColor = System.Drawing.SystemColors.Window;
			this.tbHS.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbHS.Location = new System.Drawing.Point(160, 92);
			this.tbHS.Name = "tbHS";
			this.tbHS.Page = ((uint)(0u));
			this.tbHS.Size = new System.Drawing.Size(180, 25);
			this.tbHS.TabIndex = 3;
			this.tbHS.TabStop = false;
			this.tbHS.Visible = false;
			// 
			// lbGKL
			// 
			this.lbGKL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbGKL.Location = new System.Drawing.Point(10, 122);
			this.lbGKL.Name = "lbGKL";
			this.lbGKL.Size = new System.Drawing.Size(150, 25);
			this.lbGKL.Style = 1;
			this.lbGKL.TabIndex = 4;
			this.lbGKL.Text = "Güte:";
			this.lbGKL.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbGKL.Visible = false;
			// 
			// tbGKL
			// 
			this.tbGKL.AutoNext = true;
			this.tbGKL.BackColor = System.Drawing.SystemColors.Window;
			this.tbGKL.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbGKL.Location = new System.Drawing.Point(160, 122);
			this.tbGKL.Name = "tbGKL";
			this.tbGKL.Page = ((uint)(0u));
			this.tbGKL.Size = new System.Drawing.Size(180, 25);
			this.tbGKL.TabIndex = 5;
			this.tbGKL.TabStop = false;
			this.tbGKL.Visible = false;
			// 
			// lbSTKL_VON
			// 
			this.lbSTKL_VON.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbSTKL_VON.Location = new System.Drawing.Point(10, 152);
			this.lbSTKL_VON.Name = "lbSTKL_VON";
			this.lbSTKL_VON.Size = new System.Drawing.Size(150, 25);
			this.lbSTKL_VON.Style = 1;
			this.lbSTKL_VON.TabIndex = 6;
			this.lbSTKL_VON.Text = "Stkl von:";
			this.lbSTKL_VON.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbSTKL_VON.Visible = false;
			// 
			// tbSTKL_VON
			// 
			this.tbSTKL_VON.AutoNext = true;
			this.tbSTKL_VON.BackColor = System.Drawing.SystemColors.Window;
			this.tbSTKL_VON.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbSTKL_VON.Location = new System.Drawing.Point(160, 152);
			this.tbSTKL_VON.Name = "tbSTKL_VON";
			this.tbSTKL_VON.Page = ((uint)(0u));
			this.tbSTKL_VON.Size = new System.Drawing.Size(180, 25);
			this.tbSTKL_VON.TabIndex = 7;
			this.tbSTKL_VON.TabStop = false;
			this.tbSTKL_VON.Visible = false;
			// 
			// lbSTKL_BIS
			// 
			this.lbSTKL_BIS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbSTKL_BIS.Location = new System.Drawing.Point(10, 182);
			this.lbSTKL_BIS.Name = "lbSTKL_BIS";
			this.lbSTKL_BIS.Size = new System.Drawing.Size(150, 25);
			this.lbSTKL_BIS.Style = 1;
			this.lbSTKL_BIS.TabIndex = 8;
			this.lbSTKL_BIS.Text = "Stkl bis:";
			this.lbSTKL_BIS.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbSTKL_BIS.Visible = false;
			// 
			// tbSTKL_BIS
			// 
			this.tbSTKL_BIS.AutoNext = true;
			this.tbSTKL_BIS.BackColor = System.Drawing.SystemColors.Window;
			this.tbSTKL_BIS.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbSTKL_BIS.Location = new System.Drawing.Point(160, 182);
			this.tbSTKL_BIS.Name = "tbSTKL_BIS";
			this.tbSTKL_BIS.Page = ((uint)(0u));
			this.tbSTKL_BIS.Size = new System.Drawing.Size(180, 25);
			this.tbSTKL_BIS.TabIndex = 9;
			this.tbSTKL_BIS.TabStop = false;
			this.tbSTKL_BIS.Visible = false;
			// 
			// lbLANG
			// 
			this.lbLANG.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbLANG.Location = new System.Drawing.Point(10, 212);
			this.lbLANG.Name = "lbLANG";
			this.lbLANG.Size = new System.Drawing.Size(150, 25);
			this.lbLANG.Style = 1;
			this.lbLANG.TabIndex = 10;
			this.lbLANG.Text = "Länge:";
			this.lbLANG.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbLANG.Visible = false;
			// 
			// tbLANG
			// 
			this.tbLANG.AutoNext = true;
			this.tbLANG.BackColor = System.Drawing.SystemColors.Window;
			this.tbLANG.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbLANG.Location = new System.Drawing.Point(160, 212);
			this.tbLANG.Name = "tbLANG";
			this.tbLANG.Page = ((uint)(0u));
			this.tbLANG.Size = new System.Drawing.Size(180, 25);
			this.tbLANG.TabIndex = 11;
			this.tbLANG.TabStop = false;
			this.tbLANG.Visible = false;
			// 
			// lbLOS
			// 
			this.lbLOS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbLOS.Location = new System.Drawing.Point(10, 242);
			this.lbLOS.Name = "lbLOS";
			this.lbLOS.Size = new System.Drawing.Size(150, 25);
			this.lbLOS.Style = 1;
			this.lbLOS.TabIndex = 12;
			this.lbLOS.Text = "Los:";
			this.lbLOS.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbLOS.Visible = false;
			// 
			// tbLOS
			// 
			this.tbLOS.AutoNext = true;
			this.tbLOS.BackColor = System.Drawing.SystemColors.Window;
			this.tbLOS.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbLOS.Location = new System.Drawing.Point(160, 242);
			this.tbLOS.Name = "tbLOS";
			this.tbLOS.Page = ((uint)(0u));
			this.tbLOS.Size = new System.Drawing.Size(180, 25);
			this.tbLOS.TabIndex = 13;
			this.tbLOS.TabStop = false;
			this.tbLOS.Visible = false;
			// 
			// lbPOLTER
			// 
			this.lbPOLTER.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbPOLTER.Location = new System.Drawing.Point(10, 272);
			this.lbPOLTER.Name = "lbPOLTER";
			this.lbPOLTER.Size = new System.Drawing.Size(150, 25);
			this.lbPOLTER.Style = 1;
			this.lbPOLTER.TabIndex = 14;
			this.lbPOLTER.Text = "Polter:";
			this.lbPOLTER.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbPOLTER.Visible = false;
			// 
			// tbPOLTER
			// 
			this.tbPOLTER.AutoNext = true;
			this.tbPOLTER.BackColor = System.Drawing.SystemColors.Window;
			this.tbPOLTER.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbPOLTER.Location = new System.Drawing.Point(160, 272);
			this.tbPOLTER.Name = "tbPOLTER";
			this.tbPOLTER.Page = ((uint)(0u));
			this.tbPOLTER.Size = new System.Drawing.Size(180, 25);
			this.tbPOLTER.TabIndex = 15;
			this.tbPOLTER.TabStop = false;
			this.tbPOLTER.Visible = false;
			// 
			// lbAHL
			// 
			this.lbAHL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbAHL.Location = new System.Drawing.Point(10, 302);
			this.lbAHL.Name = "lbAHL";
			this.lbAHL.Size = new System.Drawing.Size(150, 25);
			this.lbAHL.Style = 1;
			this.lbAHL.TabIndex = 16;
			this.lbAHL.Text = "AHL:";
			this.lbAHL.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbAHL.Visible = false;
			// 
			// tbAHL
			// 
			this.tbAHL.AutoNext = true;
			this.tbAHL.BackColor = System.Drawing.SystemColors.Window;
			this.tbAHL.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbAHL.Location = new System.Drawing.Point(160, 302);
			this.tbAHL.Name = "tbAHL";
			this.tbAHL.Page = ((uint)(0u));
			this.tbAHL.Size = new System.Drawing.Size(180, 25);
			this.tbAHL.TabIndex = 17;
			this.tbAHL.TabStop = false;
			this.tbAHL.Visible = false;
			// 
			// lbUFakt
			// 
			this.lbUFakt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbUFakt.Location = new System.Drawing.Point(10, 332);
			this.lbUFakt.Name = "lbUFakt";
			this.lbUFakt.Size = new System.Drawing.Size(150, 25);
			this.lbUFakt.Style = 1;
			this.lbUFakt.TabIndex = 18;
			this.lbUFakt.Text = "Umrechnungsfaktor:";
			this.lbUFakt.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbUFakt.Visible = false;
			// 
			// tbUFakt
			// 
			this.tbUFakt.AutoNext = true;
			this.tbUFakt.BackColor = System.Drawing.SystemColors.Window;
			this.tbUFakt.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbUFakt.Location = new System.Drawing.Point(160, 332);
			this.tbUFakt.Name = "tbUFakt";
			this.tbUFakt.Page = ((uint)(0u));
			this.tbUFakt.Size = new System.Drawing.Size(180, 25);
			this.tbUFakt.TabIndex = 19;
			this.tbUFakt.TabStop = false;
			this.tbUFakt.Visible = false;
			// 
			// lbRFakt
			// 
			this.lbRFakt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbRFakt.Location = new System.Drawing.Point(360, 62);
			this.lbRFakt.Name = "lbRFakt";
			this.lbRFakt.Size = new System.Drawing.Size(150, 25);
			this.lbRFakt.Style = 1;
			this.lbRFakt.TabIndex = 20;
			this.lbRFakt.Text = "Reduktionsfaktor:";
			this.lbRFakt.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbRFakt.Visible = false;
			// 
			// tbRFakt
			// 
			this.tbRFakt.AutoNext = true;
			this.tbRFakt.BackColor = System.Drawing.SystemColors.Window;
			this.tbRFakt.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbRFakt.Location = new System.Drawing.Point(510, 62);
			this.tbRFakt.Name = "tbRFakt";
			this.tbRFakt.Page = ((uint)(0u));
			this.tbRFakt.Size = new System.Drawing.Size(180, 25);
			this.tbRFakt.TabIndex = 21;
			this.tbRFakt.TabStop = false;
			this.tbRFakt.Visible = false;
			// 
			// lbENTR
			// 
			this.lbENTR.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbENTR.Location = new System.Drawing.Point(360, 92);
			this.lbENTR.Name = "lbENTR";
			this.lbENTR.Size = new System.Drawing.Size(150, 25);
			this.lbENTR.Style = 1;
			this.lbENTR.TabIndex = 22;
			this.lbENTR.Text = "Entrindung:";
			this.lbENTR.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbENTR.Visible = false;
			// 
			// tbENTR
			// 
			this.tbENTR.AutoNext = true;
			this.tbENTR.BackColor = System.Drawing.SystemColors.Window;
			this.tbENTR.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbENTR.Location = new System.Drawing.Point(510, 92);
			this.tbENTR.Name = "tbENTR";
			this.tbENTR.Page = ((uint)(0u));
			this.tbENTR.Size = new System.Drawing.Size(180, 25);
			this.tbENTR.TabIndex = 23;
			this.tbENTR.TabStop = false;
			this.tbENTR.Visible = false;
			// 
			// lbKal
			// 
			this.lbKal.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbKal.Location = new System.Drawing.Point(360, 122);
			this.lbKal.Name = "lbKal";
			this.lbKal.Size = new System.Drawing.Size(150, 25);
			this.lbKal.Style = 1;
			this.lbKal.TabIndex = 24;
			this.lbKal.Text = "Kalamität:";
			this.lbKal.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbKal.Visible = false;
			// 
			// tbKal
			// 
			this.tbKal.AutoNext = true;
			this.tbKal.BackColor = System.Drawing.SystemColors.Window;
			this.tbKal.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbKal.Location = new System.Drawing.Point(510, 122);
			this.tbKal.Name = "tbKal";
			this.tbKal.Page = ((uint)(0u));
			this.tbKal.Size = new System.Drawing.Size(180, 25);
			this.tbKal.TabIndex = 25;
			this.tbKal.TabStop = false;
			this.tbKal.Visible = false;
			// 
			// lbNutz
			// 
			this.lbNutz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbNutz.Location = new System.Drawing.Point(360, 152);
			this.lbNutz.Name = "lbNutz";
			this.lbNutz.Size = new System.Drawing.Size(150, 25);
			this.lbNutz.Style = 1;
			this.lbNutz.TabIndex = 26;
			this.lbNutz.Text = "Nutzungsart:";
			this.lbNutz.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbNutz.Visible = false;
			// 
			// tbNutz
			// 
			this.tbNutz.AutoNext = true;
			this.tbNutz.BackColor = System.Drawing.SystemColors.Window;
			this.tbNutz.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbNutz.Location = new System.Drawing.Point(510, 152);
			this.tbNutz.Name = "tbNutz";
			this.tbNutz.Page = ((uint)(0u));
			this.tbNutz.Size = new System.Drawing.Size(180, 25);
			this.tbNutz.TabIndex = 27;
			this.tbNutz.TabStop = false;
			this.tbNutz.Visible = false;
			// 
			// lbBemerk
			// 
			this.lbBemerk.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbBemerk.Location = new System.Drawing.Point(360, 182);
			this.lbBemerk.Name = "lbBemerk";
			this.lbBemerk.Size = new System.Drawing.Size(150, 25);
			this.lbBemerk.Style = 1;
			this.lbBemerk.TabIndex = 28;
			this.lbBemerk.Text = "Bemerkung:";
			this.lbBemerk.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbBemerk.Visible = false;
			// 
			// tbBemerk
			// 
			this.tbBemerk.AutoNext = true;
			this.tbBemerk.BackColor = System.Drawing.SystemColors.Window;
			this.tbBemerk.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbBemerk.Location = new System.Drawing.Point(510, 182);
			this.tbBemerk.Name = "tbBemerk";
			this.tbBemerk.Page = ((uint)(0u));
			this.tbBemerk.Size = new System.Drawing.Size(180, 25);
			this.tbBemerk.TabIndex = 29;
			this.tbBemerk.TabStop = false;
			this.tbBemerk.Visible = false;
			// 
			// lbPreis
			// 
			this.lbPreis.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbPreis.Location = new System.Drawing.Point(360, 212);
			this.lbPreis.Name = "lbPreis";
			this.lbPreis.Size = new System.Drawing.Size(150, 25);
			this.lbPreis.Style = 1;
			this.lbPreis.TabIndex = 30;
			this.lbPreis.Text = "Einzelpreis:";
			this.lbPreis.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbPreis.Visible = false;
			// 
			// tbPreis
			// 
			this.tbPreis.AutoNext = true;
			this.tbPreis.BackColor = System.Drawing.SystemColors.Window;
			this.tbPreis.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbPreis.Location = new System.Drawing.Point(510, 212);
			this.tbPreis.Name = "tbPreis";
			this.tbPreis.Page = ((uint)(0u));
			this.tbPreis.Size = new System.Drawing.Size(180, 25);
			this.tbPreis.TabIndex = 31;
			this.tbPreis.TabStop = false;
			this.tbPreis.Visible = false;
			// 
			// lbWaldort
			// 
			this.lbWaldort.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWaldort.Location = new System.Drawing.Point(360, 242);
			this.lbWaldort.Name = "lbWaldort";
			this.lbWaldort.Size = new System.Drawing.Size(150, 25);
			this.lbWaldort.Style = 1;
			this.lbWaldort.TabIndex = 32;
			this.lbWaldort.Text = "Waldort:";
			this.lbWaldort.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbWaldort.Visible = false;
			// 
			// tbWaldort
			// 
			this.tbWaldort.AutoNext = true;
			this.tbWaldort.BackColor = System.Drawing.SystemColors.Window;
			this.tbWaldort.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWaldort.Location = new System.Drawing.Point(510, 242);
			this.tbWaldort.Name = "tbWaldort";
			this.tbWaldort.Page = ((uint)(0u));
			this.tbWaldort.Size = new System.Drawing.Size(180, 25);
			this.tbWaldort.TabIndex = 33;
			this.tbWaldort.TabStop = false;
			this.tbWaldort.Visible = false;
			// 
			// FormVorbel
			// 
			this.ClientSize = new System.Drawing.Size(720, 512);
			this.Controls.Add(this.tbHA);
			this.Controls.Add(this.lbHA);
			this.Controls.Add(this.tbHS);
			this.Controls.Add(this.lbHS);
			this.Controls.Add(this.tbGKL);
			this.Controls.Add(this.lbGKL);
			this.Controls.Add(this.tbSTKL_VON);
			this.Controls.Add(this.lbSTKL_VON);
			this.Controls.Add(this.tbSTKL_BIS);
			this.Controls.Add(this.lbSTKL_BIS);
			this.Controls.Add(this.tbLANG);
			this.Controls.Add(this.lbLANG);
			this.Controls.Add(this.tbLOS);
			this.Controls.Add(this.lbLOS);
			this.Controls.Add(this.tbPOLTER);
			this.Controls.Add(this.lbPOLTER);
			this.Controls.Add(this.tbAHL);
			this.Controls.Add(this.lbAHL);
			this.Controls.Add(this.tbUFakt);
			this.Controls.Add(this.lbUFakt);
			this.Controls.Add(this.tbRFakt);
			this.Controls.Add(this.lbRFakt);
			this.Controls.Add(this.tbENTR);
			this.Controls.Add(this.lbENTR);
			this.Controls.Add(this.tbKal);
			this.Controls.Add(this.lbKal);
			this.Controls.Add(this.tbNutz);
			this.Controls.Add(this.lbNutz);
			this.Controls.Add(this.tbBemerk);
			this.Controls.Add(this.lbBemerk);
			this.Controls.Add(this.tbPreis);
			this.Controls.Add(this.lbPreis);
			this.Controls.Add(this.tbWaldort);
			this.Controls.Add(this.lbWaldort);
			this.Name = "FormVorbel";
			this.ShowCloseButton = true;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
