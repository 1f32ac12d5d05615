/*
 * Edits one forest location record through a paged mask whose field layout comes from XML
 * configuration rather than from the designer. InitDialog lays the fields out with
 * KopfSeiten.Konfig, places the shared Waldortdaten dataset on the wanted record or past its last
 * one, and shows page 1. Enter and ESC step through the pages. Enter on the last page validates
 * and saves, stores the record's identity in the header data, and Zurueck switches to the calling
 * mask. KopfSeiten reaches the controls only by field name through GetField, so it can serve any
 * mask that supplies such a lookup. It also shares state through Globals.theApp, mainly id_File,
 * id_Waldort, WOWahl and oldForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Sense;

namespace Rundholz
{
	/// <summary>
	/// Edits or adds a forest location (Waldortdaten). Fields and pages come from
	/// Oberflaeche/Kopfdaten/Waldorte/Seite/Feld. id_Waldort -1 adds a new location;
	/// WOWahl tells where the mask was called from (0 overview, 1 Rundholz, 2 Mantel,
	/// 3 Sektion, 4 Vorbelegung, 5 Einstellungen, 7 guided mode).
	/// </summary>
	public class FormWaldort : Sense.FormDb
	{
		/// <summary>
		/// Label and text box pairs are hidden in the designer; KopfSeiten.Konfig sets their
		/// position, page bit and tab order from the configuration.
		/// </summary>
		private Sense.MyLabel lbWO_NAME;
		private Sense.TextBoxDb tbWO_NAME;
		private Sense.MyLabel lbWO1;
		private Sense.TextBoxDb tbWO1;
		private Sense.MyLabel lbWO2;
		private Sense.TextBoxDb tbWO2;
		private Sense.MyLabel lbWO3;
		private Sense.TextBoxDb tbWO3;
		private Sense.MyLabel lbWO4;
		private Sense.TextBoxDb tbWO4;
		private Sense.MyLabel lbWO5;
		private Sense.TextBoxDb tbWO5;
		private Sense.MyLabel lbWO6;
		private Sense.TextBoxDb tbWO6;
		private Sense.MyLabel lbWO7;
		private Sense.TextBoxDb tbWO7;
		private Sense.MyLabel lbWO8;
		private Sense.TextBoxDb tbWO8;
		private Sense.MyLabel lbWO9;
		private Sense.TextBoxDb tbWO9;
		private Sense.MyLabel lbWO10;
		private Sense.TextBoxDb tbWO10;
		/// <summary>
		/// One-based number of the visible page; its page bit is 1 &lt;&lt; (id_Seite - 1).
		/// </summary>
		private int id_Seite = 1;
		private bool bAuswahl;	// called from the location overview
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormWaldort(ClassAppBase app, int theme) : base(app, theme)
		{
			InitializeComponent();
			ShowCloseButton = Globals.theApp.bShowClose;
			iconForm.BackgroundImage = Globals.theApp.bmpWaldort;
			lbHeader.Text = "Waldort";
			Dataset = Globals.theApp.dsWaldortdaten;
			Keyboard = Globals.theApp.keyboards.keyb_alpha;
			// Each text box is bound to its dataset column and linked to its label, which
			// KopfSeiten later reads back through tb.Label.
			tbWO_NAME.SetProperties(Dataset.Field("WO_NAME"), 0x8000, null, lbWO_NAME, null, 0);
			tbWO1.SetProperties(Dataset.Field("WO1"), 0x8000, null, lbWO1, null, 0);
			tbWO2.SetProperties(Dataset.Field("WO2"), 0x8000, null, lbWO2, null, 0);
			tbWO3.SetProperties(Dataset.Field("WO3"), 0x8000, null, lbWO3, null, 0);
			tbWO4.SetProperties(Dataset.Field("WO4"), 0x8000, null, lbWO4, null, 0);
			tbWO5.SetProperties(Dataset.Field("WO5"), 0x8000, null, lbWO5, null, 0);
			tbWO6.SetProperties(Dataset.Field("WO6"), 0x8000, null, lbWO6, null, 0);
			tbWO7.SetProperties(Dataset.Field("WO7"), 0x8000, null, lbWO7, null, 0);
			tbWO8.SetProperties(Dataset.Field("WO8"), 0x8000, null, lbWO8, null, 0);
			tbWO9.SetProperties(Dataset.Field("WO9"), 0x8000, null, lbWO9, null, 0);
			tbWO10.SetProperties(Dataset.Field("WO10"), 0x8000, null, lbWO10, null, 0);
		}

		/// <summary>
		/// Maps a configured field name to its control pair. An unknown name leaves both refs as
		/// they were passed in.
		/// </summary>
		public void GetField(ref MyLabel label, ref TextBoxDb field, string name)
		{
			switch (name)
			{
				case "WO_NAME": field = tbWO_NAME; label = lbWO_NAME; break;
				case "WO1": field = tbWO1; label = lbWO1; break;
				case "WO2": field = tbWO2; label = lbWO2; break;
				case "WO3": field = tbWO3; label = lbWO3; break;
				case "WO4": field = tbWO4; label = lbWO4; break;
				case "WO5": field = tbWO5; label = lbWO5; break;
				case "WO6": field = tbWO6; label = lbWO6; break;
				case "WO7": field = tbWO7; label = lbWO7; break;
				case "WO8": field = tbWO8; label = lbWO8; break;
				case "WO9": field = tbWO9; label = lbWO9; break;
				case "WO10": field = tbWO10; label = lbWO10; break;
			}
		}

		/// <summary>
		/// Gives the Func&lt;string, TextBoxDb&gt; shape that KopfSeiten expects. It returns null
		/// for unknown names, and KopfSeiten skips those.
		/// </summary>
		private TextBoxDb GetField(string name)
		{
			TextBoxDb field = null;
			MyLabel label = null;
			GetField(ref label, ref field, name);
			return field;
		}

		public void Konfig()
		{
			// Starting at panelTop.Height places the first row of fields below the header panel.
			KopfSeiten.Konfig(Globals.theApp.node_kopfdaten_waldorte, panelTop.Height, GetField);
		}

		public override void InitDialog()
		{
			base.InitDialog();
			// This must be read on entry, while oldForm still names the mask that opened this one.
			bAuswahl = Globals.theApp.oldForm == Globals.theApp.formSelWaldort;
			Konfig();
			ClearFields();
			// Limits the dataset to the locations of the current file.
			Dataset.Reset("ID_FILE = " + Globals.theApp.id_File);
			if (Globals.theApp.id_Waldort == -1)
			{
				// new location after the last record
				if (!Dataset.Eof)
				{
					// If the dataset is empty it is already at Eof, so no move is needed to reach
					// the insertion position.
					Dataset.MoveLast();
					Dataset.MoveNext();
				}
				// The key values are set before FillEdit so that the edit controls show them.
				Field("ID_FILE").lVal = Globals.theApp.id_File;
				Field("UUID").strVal = Guid.NewGuid().ToString();
				// A new record starts at 0, and Calc only rewrites 1 or 3, so a new record keeps 0
				// while it is edited.
				Field("DU_STAT").lVal = 0;
				FillEdit();
			}
			else
			{
				// This is a linear search by identity. If no record matches, the loop stops at
				// Eof.
				while (!Dataset.Eof && Dataset.Identity != Globals.theApp.id_Waldort)
					Dataset.MoveNext();
				Read();
			}
			// Every opening of the mask starts on page 1, whatever page was shown last time.
			id_Seite = 1;
			ShowFocused();
		}

		private void ShowFocused()
		{
			// The page count is the number of Seite children. The header gets a counter only when
			// there is more than one page; for page 2 of 3 it ends with " (2/3)".
			int iSeiten = Globals.theApp.node_kopfdaten_waldorte.SelectNodes("Seite").Count;
			lbHeader.Text = Globals.theApp.GetKonfigString("Waldortauswahl", "Waldort") + " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";
			if (iSeiten > 1) lbHeader.Text += " (" + id_Seite + "/" + iSeiten + ")";
			KopfSeiten.ShowSeite(this, Globals.theApp.node_kopfdaten_waldorte, id_Seite, GetField);
		}

		public override void Calc(string lastfield)
		{
			// A call with a null lastfield leaves DU_STAT unchanged, so only a real field change
			// marks the record.
			base.Calc(lastfield);
			// Any change turns DU_STAT 1 or 3 into 2 (changed).
			if (lastfield != null && (Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 1 || Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 3))
				Field("DU_STAT").lVal = 2;
		}

		protected override TextBoxDb Test()
		{
			// Returns the first empty required field so that the caller can refocus it; null means
			// every check passed.
			return KopfSeiten.Test(Globals.theApp.node_kopfdaten_waldorte, GetField);
		}

		/// <summary>
		/// Enter: next page; on the last page save and go back.
		/// </summary>
		public override void btEnter_Click(object sender, EventArgs e)
		{
			Focus();
			if (id_Seite < Globals.theApp.node_kopfdaten_waldorte.SelectNodes("Seite").Count)
			{
				id_Seite++;
				ShowFocused();
				return;
			}
			// If saving fails, the mask stays open on the last page.
			if (!SaveDs())
				return;
			// Read after the save, so a new record contributes the identity it has just been
			// given.
			Globals.theApp.id_Waldort = Dataset.Identity;
			// Reloads the header record before changing it, so the fields below are set on its
			// stored values.
			Globals.theApp.dsKopfdaten.Read();
			Globals.theApp.dsKopfdaten.Field("SEL_WO").lVal = Globals.theApp.id_Waldort;
			// In guided mode the new location counts as the last one used.
			if (Globals.theApp.WOWahl == 7)
				Globals.theApp.dsKopfdaten.Field("LAST_WO").lVal = Globals.theApp.id_Waldort;
			// UTC timestamp in the form yyyyMMdd_HHmmss.
			Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
			Globals.theApp.dsKopfdaten.SaveDs();
			Zurueck(true);
		}

		/// <summary>
		/// ESC: one page back; on the first page leave without saving.
		/// </summary>
		public override void btClose_Click(object sender, EventArgs e)
		{
			if (id_Seite > 1)
			{
				id_Seite--;
				ShowFocused();
				return;
			}
			// -1 tells the calling mask: no location chosen.
			if (Dataset.Eof)
				Globals.theApp.id_Waldort = -1;
			Zurueck(false);
		}

		/// <summary>
		/// bAuswahl takes precedence over WOWahl. bGespeichert only matters for WOWahl 7, where an
		/// unsaved exit goes to FormSelFile. Any WOWahl value not listed also goes to FormSelFile.
		/// </summary>
		private void Zurueck(bool bGespeichert)
		{
			if (bAuswahl || Globals.theApp.WOWahl == 0)
				Globals.theApp.SwitchToForm("FormSelWaldort");
			else if (Globals.theApp.WOWahl == 1) Globals.theApp.SwitchToForm("FormHolz");
			else if (Globals.theApp.WOWahl == 2) Globals.theApp.SwitchToForm("FormMantel");
			else if (Globals.theApp.WOWahl == 3) Globals.theApp.SwitchToForm("FormHoeheBer");
			else if (Globals.theApp.WOWahl == 4) Globals.theApp.SwitchToForm("FormVorbel");
			else if (Globals.theApp.WOWahl == 5) Globals.theApp.SwitchToForm("FormEinstellungen");
			else if (Globals.theApp.WOWahl == 7 && bGespeichert)
			{
				// guided mode: on to entering round wood
				Globals.theApp.formHolz.idType = 1;
				// idType is set before the switch so that FormHolz finds it on activation.
				Globals.theApp.SwitchToForm("FormHolz");
			}
			else Globals.theApp.SwitchToForm("FormSelFile");
		}

		public override void MoveNext()
		{
			// Unlike Enter, this never saves; past the last page it only calls PlayHard and shows
			// the same page again.
			if (id_Seite < Globals.theApp.node_kopfdaten_waldorte.SelectNodes("Seite").Count) id_Seite++;
			else Globals.theApp.PlayHard();
			ShowFocused();
		}

		public override void MovePrev()
		{
			// Unlike ESC, this never leaves the mask; before page 1 it only calls PlayHard.
			if (id_Seite > 1) id_Seite--;
			else Globals.theApp.PlayHard();
			ShowFocused();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit Dispose, not during
			// finalization.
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
			this.lbWO_NAME = new Sense.MyLabel();
			this.tbWO_NAME = new Sense.TextBoxDb();
			this.lbWO1 = new Sense.MyLabel();
			this.tbWO1 = new Sense.TextBoxDb();
			this.lbWO2 = new Sense.MyLabel();
			this.tbWO2 = new Sense.TextBoxDb();
			this.lbWO3 = new Sense.MyLabel();
			this.tbWO3 = new Sense.TextBoxDb();
			this.lbWO4 = new Sense.MyLabel();
			this.tbWO4 = new Sense.TextBoxDb();
			this.lbWO5 = new Sense.MyLabel();
			this.tbWO5 = new Sense.TextBoxDb();
			this.lbWO6 = new Sense.MyLabel();
			this.tbWO6 = new Sense.TextBoxDb();
			this.lbWO7 = new Sense.MyLabel();
			this.tbWO7 = new Sense.TextBoxDb();
			this.lbWO8 = new Sense.MyLabel();
			this.tbWO8 = new Sense.TextBoxDb();
			this.lbWO9 = new Sense.MyLabel();
			this.tbWO9 = new Sense.TextBoxDb();
			this.lbWO10 = new Sense.MyLabel();
			this.tbWO10 = new Sense.TextBoxDb();
			this.SuspendLayout();
			// 
			// lbWO_NAME
			// 
			this.lbWO_NAME.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO_NAME.Location = new System.Drawing.Point(10, 62);
			this.lbWO_NAME.Name = "lbWO_NAME";
			this.lbWO_NAME.Size = new System.Drawing.Size(150, 25);
			this.lbWO_NAME.Style = 1;
			this.lbWO_NAME.TabIndex = 0;
			this.lbWO_NAME.Text = "WO_NAME:";
			this.lbWO_NAME.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbWO_NAME.Visible = false;
			// 
			// tbWO_NAME
			// 
			this.tbWO_NAME.AutoNext = true;
			this.tbWO_NAME.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO_NAME.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO_NAME.Location = new System.Drawing.Point(160, 62);
			this.tbWO_NAME.Name = "tbWO_NAME";
			this.tbWO_NAME.Page = ((uint)(0u));
			this.tbWO_NAME.Size = new System.Drawing.Size(300, 25);
			this.tbWO_NAME.TabIndex = 1;
			this.tbWO_NAME.TabStop = false;
			this.tbWO_NAME.Visible = false;
			// 
			// lbWO1
			// 
			this.lbWO1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO1.Location = new System.Drawing.Point(10, 92);
			this.lbWO1.Name = "lbWO1";
			this.lbWO1.Size = new System.Drawing.Size(150, 25);
			this.lbWO1.Style = 1;
			this.lbWO1.TabIndex = 2;
			this.lbWO1.Text = "WO1:";
			this.lbWO1.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbWO1.Visible = false;
			// 
			// tbWO1
			// 
			this.tbWO1.AutoNext = true;
			this.tbWO1.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO1.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO1.Location = new System.Drawing.Point(160, 92);
			this.tbWO1.Name = "tbWO1";
			this.tbWO1.Page = ((uint)(0u));
			this.tbWO1.Size = new System.Drawing.Size(300, 25);
			this.tbWO1.TabIndex = 3;
			this.tbWO1.TabStop = false;
			this.tbWO1.Visible = false;
			// 
			// lbWO2
			// 
			this.lbWO2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO2.Location = new System.Drawing.Point(10, 122);
			this.lbWO2.Name = "lbWO2";
			this.lbWO2.Size = new System.Drawing.Size(150, 25);
			this.lbWO2.Style = 1;
			this.lbWO2.TabIndex = 4;
			this.lbWO2.Text = "WO2:";
			this.lbWO2.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbWO2.Visible = false;
			// 
			// tbWO2
			// 
			this.tbWO2.AutoNext = true;
			this.tbWO2.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO2.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO2.Location = new System.Drawing.Point(160, 122);
			this.tbWO2.Name = "tbWO2";
			this.tbWO2.Page = ((uint)(0u));
			this.tbWO2.Size = new System.Drawing.Size(300, 25);
			this.tbWO2.TabIndex = 5;
			this.tbWO2.TabStop = false;
			this.tbWO2.Visible = false;
			// 
			// lbWO3
			// 
			this.lbWO3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO3.Location = new System.Drawing.Point(10, 152);
			this.lbWO3.Name = "lbWO3";
			this.lbWO3.Size = new System.Drawing.Size(150, 25);
			this.lbWO3.Style = 1;
			this.lbWO3.TabIndex = 6;
			this.lbWO3.Text = "WO3:";
			this.lbWO3.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbWO3.Visible = false;
			// 
			// tbWO3
			// 
			this.tbWO3.AutoNext = true;
			this.tbWO3.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO3.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO3.Location = new System.Drawing.Point(160, 152);
			this.tbWO3.Name = "tbWO3";
			this.tbWO3.Page = ((uint)(0u));
			this.tbWO3.Size = new System.Drawing.Size(300, 25);
			this.tbWO3.TabIndex = 7;
			this.tbWO3.TabStop = false;
			this.tbWO3.Visible = false;
			// 
			// lbWO4
			// 
			this.lbWO4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO4.Location = new System.Drawing.Point(10, 182);
			this.lbWO4.Name = "lbWO4";
			this.lbWO4.Size = new System.Drawing.Size(150, 25);
			this.lbWO4.Style = 1;
			this.lbWO4.TabIndex = 8;
			this.lbWO4.Text = "WO4:";
			this.lbWO4.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbWO4.Visible = false;
			// 
			// tbWO4
			// 
			this.tbWO4.AutoNext = true;
			this.tbWO4.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO4.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO4.Location = new System.Drawing.Point(160, 182);
			this.tbWO4.Name = "tbWO4";
			this.tbWO4.Page = ((uint)(0u));
			this.tbWO4.Size = new System.Drawing.Size(300, 25);
			this.tbWO4.TabIndex = 9;
			this.tbWO4.TabStop = false;
			this.tbWO4.Visible = false;
			// 
			// lbWO5
			// 
			this.lbWO5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO5.Location = new System.Drawing.Point(10, 212);
			this.lbWO5.Name = "lbWO5";
			this.lbWO5.Size = new System.Drawing.Size(150, 25);
			this.lbWO5.Style = 1;
			this.lbWO5.TabIndex = 10;
			this.lbWO5.Text = "WO5:";
			this.lbWO5.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbWO5.Visible = false;
			// 
			// tbWO5
			// 
			this.tbWO5.AutoNext = true;
			this.tbWO5.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO5.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO5.Location = new System.Drawing.Point(160, 212);
			this.tbWO5.Name = "tbWO5";
			this.tbWO5.Page = ((uint)(0u));
			this.tbWO5.Size = new System.Drawing.Size(300, 25);
			this.tbWO5.TabIndex = 11;
			this.tbWO5.TabStop = false;
			this.tbWO5.Visible = false;
			// 
			// lbWO6
			// 
			this.lbWO6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO6.Location = new System.Drawing.Point(10, 242);
			this.lbWO6.Name = "lbWO6";
			this.lbWO6.Size = new System.Drawing.Size(150, 25);
			this.lbWO6.Style = 1;
			this.lbWO6.TabIndex = 12;
			this.lbWO6.Text = "WO6:";
			this.lbWO6.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbWO6.Visible = false;
			// 
			// tbWO6
			// 
			this.tbWO6.AutoNext = true;
			this.tbWO6.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO6.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO6.Location = new System.Drawing.Point(160, 242);
			this.tbWO6.Name = "tbWO6";
			this.tbWO6.Page = ((uint)(0u));
			this.tbWO6.Size = new System.Drawing.Size(300, 25);
			this.tbWO6.TabIndex = 13;
			this.tbWO6.TabStop = false;
			this.tbWO6.Visible = false;
			// 
			// lbWO7
			// 
			this.lbWO7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO7.Location = new System.Drawing.Point(10, 272);
			this.lbWO7.Name = "lbWO7";
			this.lbWO7.Size = new System.Drawing.Size(150, 25);
			this.lbWO7.Style = 1;
			this.lbWO7.TabIndex = 14;
			this.lbWO7.Text = "WO7:";
			this.lbWO7.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbWO7.Visible = false;
			// 
			// tbWO7
			// 
			this.tbWO7.AutoNext = true;
			this.tbWO7.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO7.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO7.Location = new System.Drawing.Point(160, 272);
			this.tbWO7.Name = "tbWO7";
			this.tbWO7.Page = ((uint)(0u));
			this.tbWO7.Size = new System.Drawing.Size(300, 25);
			this.tbWO7.TabIndex = 15;
			this.tbWO7.TabStop = false;
			this.tbWO7.Visible = false;
			// 
			// lbWO8
			// 
			this.lbWO8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO8.Location = new System.Drawing.Point(10, 302);
			this.lbWO8.Name = "lbWO8";
			this.lbWO8.Size = new System.Drawing.Size(150, 25);
			this.lbWO8.Style = 1;
			this.lbWO8.TabIndex = 16;
			this.lbWO8.Text = "WO8:";
			this.lbWO8.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbWO8.Visible = false;
			// 
			// tbWO8
			// 
			this.tbWO8.AutoNext = true;
			this.tbWO8.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO8.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO8.Location = new System.Drawing.Point(160, 302);
			this.tbWO8.Name = "tbWO8";
			this.tbWO8.Page = ((uint)(0u));
			this.tbWO8.Size = new System.Drawing.Size(300, 25);
			this.tbWO8.TabIndex = 17;
			this.tbWO8.TabStop = false;
			this.tbWO8.Visible = false;
			// 
			// lbWO9
			// 
			this.lbWO9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO9.Location = new System.Drawing.Point(10, 332);
			this.lbWO9.Name = "lbWO9";
			this.lbWO9.Size = new System.Drawing.Size(150, 25);
			this.lbWO9.Style = 1;
			this.lbWO9.TabIndex = 18;
			this.lbWO9.Text = "WO9:";
			this.lbWO9.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbWO9.Visible = false;
			// 
			// tbWO9
			// 
			this.tbWO9.AutoNext = true;
			this.tbWO9.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO9.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO9.Location = new System.Drawing.Point(160, 332);
			this.tbWO9.Name = "tbWO9";
			this.tbWO9.Page = ((uint)(0u));
			this.tbWO9.Size = new System.Drawing.Size(300, 25);
			this.tbWO9.TabIndex = 19;
			this.tbWO9.TabStop = false;
			this.tbWO9.Visible = false;
			// 
			// lbWO10
			// 
			this.lbWO10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbWO10.Location = new System.Drawing.Point(10, 362);
			this.lbWO10.Name = "lbWO10";
			this.lbWO10.Size = new System.Drawing.Size(150, 25);
			this.lbWO10.Style = 1;
			this.lbWO10.TabIndex = 20;
			this.lbWO10.Text = "WO10:";
			this.lbWO10.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbWO10.Visible = false;
			// 
			// tbWO10
			// 
			this.tbWO10.AutoNext = true;
			this.tbWO10.BackColor = System.Drawing.SystemColors.Window;
			this.tbWO10.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbWO10.Location = new System.Drawing.Point(160, 362);
			this.tbWO10.Name = "tbWO10";
			this.tbWO10.Page = ((uint)(0u));
			this.tbWO10.Size = new System.Drawing.Size(300, 25);
			this.tbWO10.TabIndex = 21;
			this.tbWO10.TabStop = false;
			this.tbWO10.Visible = false;
			// 
			// FormWaldort
			// 
			this.ClientSize = new System.Drawing.Size(720, 512);
			this.Controls.Add(this.tbWO_NAME);
			this.Controls.Add(this.lbWO_NAME);
			this.Controls.Add(this.tbWO1);
			this.Controls.Add(this.lbWO1);
			this.Controls.Add(this.tbWO2);
			this.Controls.Add(this.lbWO2);
			this.Controls.Add(this.tbWO3);
			this.Controls.Add(this.lbWO3);
			this.Controls.Add(this.tbWO4);
			this.Controls.Add(this.lbWO4);
			this.Controls.Add(this.tbWO5);
			this.Controls.Add(this.lbWO5);
			this.Controls.Add(this.tbWO6);
			this.Controls.Add(this.lbWO6);
			this.Controls.Add(this.tbWO7);
			this.Controls.Add(this.lbWO7);
			this.Controls.Add(this.tbWO8);
			this.Controls.Add(this.lbWO8);
			this.Controls.Add(this.tbWO9);
			this.Controls.Add(this.lbWO9);
			this.Controls.Add(this.tbWO10);
			this.Controls.Add(this.lbWO10);
			this.Name = "FormWaldort";
			this.ShowCloseButton = true;
			this.ResumeLayout(false);

		}
		#endregion
	}

	/// <summary>
	/// Page-wise field layout of the header data masks (Waldorte, Nummernfolgen) from
	/// Seite/Feld/{Feldname, UeberText, UeberBreite, FeldBreite, Schriftfarbe, Hintergrundfarbe,
	/// Pruefung, Stellen, CR, Abstand, Preset} as in FormKopf.Konfig; page n gets the
	/// page bit 1 &lt;&lt; (n - 1), fields without a page stay at 0x8000.
	/// </summary>
	public static class KopfSeiten
	{
		/// <summary>
		/// Lays fields out row by row, moving right along each row. Tab indices run on across
		/// pages, so tab order follows the configuration order.
		/// </summary>
		public static void Konfig(XmlNode node_seiten, int iTop, Func<string, TextBoxDb> getField)
		{
			XmlNodeList seiten = node_seiten.SelectNodes("Seite");
			int tbindex = 0;
			// At most 16 pages are laid out. Pages beyond the 16th keep the designer state of
			// their fields.
			for (int i = 0; i < seiten.Count && i < 16; i++)
			{
				int y = iTop;
				int x = 0;
				foreach (XmlNode feld in seiten[i].SelectNodes("Feld"))
				{
					// Every Feld needs a Feldname child. Names that GetField does not know are
					// skipped and use no tab index.
					TextBoxDb tb = getField(feld.SelectSingleNode("Feldname").InnerText);
					if (tb == null)
						continue;
					MyLabel lb = tb.Label;
					tb.TabIndex = tbindex++;
					tb.Page = 1u << i;
					// Only the exact text "True" enables the preset.
					tb.FieldPreset = Text(feld, "Preset") == "True";
					// A missing, zero or negative Stellen leaves MaxLength unchanged.
					if (Globals.theApp.ConvertToInt(Text(feld, "Stellen")) > 0)
						tb.MaxLength = Globals.theApp.ConvertToInt(Text(feld, "Stellen"));
					if (Text(feld, "Schriftfarbe") != "")
						tb.ForeColor = tb.DisabledForeColor = ClassAppBase.GetColor(Text(feld, "Schriftfarbe"));
					if (Text(feld, "Hintergrundfarbe") != "")
						tb.BackColor = ClassAppBase.GetColor(Text(feld, "Hintergrundfarbe"));
					// Any other Pruefung value leaves FieldTest as it was.
					if (Text(feld, "Pruefung") == "nein") tb.FieldTest = TestFlags.Nein;
					else if (Text(feld, "Pruefung") == "fix") tb.FieldTest = TestFlags.Fix;
					else if (Text(feld, "Pruefung") == "frei") tb.FieldTest = TestFlags.Frei;
					else if (Text(feld, "Pruefung") == "Stellen") tb.FieldTest = TestFlags.Stellen;
					// widths in per mille of iDefaultWidth, then scaled
					int w = (int)((int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(Text(feld, "UeberBreite")) / 1000.0 + 0.5) * Globals.theApp.fFactorX);
					// Worked example: with iDefaultWidth 720, FeldBreite 500 and fFactorX 1.5,
					// 720*500/1000 + 0.5 truncates to 360, and 360*1.5 gives 540. The width is
					// rounded before scaling, and the product is truncated.
					int w2 = (int)((int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(Text(feld, "FeldBreite")) / 1000.0 + 0.5) * Globals.theApp.fFactorX);
					// A field without a label starts directly at the current x.
					if (lb != null)
					{
						lb.Text = Globals.theApp.GetKonfigString(null, Text(feld, "UeberText"));
						lb.Bounds = new Rectangle(x, y, w, Globals.theApp.iKopfFeldHoehe);
						x += w;
					}
					tb.Bounds = new Rectangle(x, y, w2, Globals.theApp.iKopfFeldHoehe);
					x += w2;
					// CR moves to a new row at x 0. Abstand is still added afterwards, so it
					// indents the start of the next row.
					if (Text(feld, "CR") == "True")
					{
						y += Globals.theApp.iKopfFeldHoehe;
						x = 0;
					}
					// Unlike the widths, the gap is scaled before rounding.
					x += (int)(Globals.theApp.iDefaultWidth * Globals.theApp.ConvertToDouble(Text(feld, "Abstand")) / 1000.0 * Globals.theApp.fFactorX + 0.5);
				}
			}
		}

		/// <summary>
		/// Shows page id_Seite and focuses its first enabled field.
		/// </summary>
		public static void ShowSeite(FormDb form, XmlNode node_seiten, int id_Seite, Func<string, TextBoxDb> getField)
		{
			// For example, id_Seite 3 gives page bit 4. id_Seite must lie between 1 and the page
			// count, or the page lookup below fails.
			form.Page = 1u << (id_Seite - 1);
			form.ShowPage();
			// Focus goes to the first enabled field in configured order. If none is enabled, focus
			// does not move.
			foreach (XmlNode feld in node_seiten.SelectNodes("Seite")[id_Seite - 1].SelectNodes("Feld"))
			{
				TextBoxDb tb = getField(feld.SelectSingleNode("Feldname").InnerText);
				if (tb != null && tb.Enabled)
				{
					tb.Focus();
					break;
				}
			}
		}

		/// <summary>
		/// Required fields (Pruefung fix/frei) of all pages must not be empty.
		/// </summary>
		public static TextBoxDb Test(XmlNode node_seiten, Func<string, TextBoxDb> getField)
		{
			// All pages are checked, not only the visible one, so a save can stop on a field from
			// another page. Nein and Stellen are not checked here.
			foreach (XmlNode seite in node_seiten.SelectNodes("Seite"))
				foreach (XmlNode feld in seite.SelectNodes("Feld"))
				{
					TextBoxDb tb = getField(feld.SelectSingleNode("Feldname").InnerText);
					if (tb != null && (tb.FieldTest == TestFlags.Fix || tb.FieldTest == TestFlags.Frei) && tb.DbField.IsEmpty)
					{
						Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe fehlt!"));
						return tb;
					}
				}
			return null;
		}

		/// <summary>
		/// Preset: empty fields with Preset=True get the last value used
		/// in the dataset (searched backwards); the record position is kept.
		/// </summary>
		public static void Preset(ClassDbDataset ds, XmlNode node_seiten)
		{
			// The position is saved because the search below moves the cursor.
			bool eof = ds.Eof;
			int index = ds.Index;
			foreach (XmlNode seite in node_seiten.SelectNodes("Seite"))
				foreach (XmlNode feld in seite.SelectNodes("Feld"))
				{
					string name = feld.SelectSingleNode("Feldname").InnerText;
					if (Text(feld, "Preset") != "True" || !ds.Field(name).IsEmpty)
						continue;
					// The search runs backwards from the last stored record and stops at Bof or
					// Eof.
					ds.MoveLast();
					while (!ds.Eof && !ds.Bof)
					{
						if (!ds.Load(name).IsEmpty)
						{
							// String values are copied with their spaces removed; all other types
							// are copied through lVal.
							if (ds.Field(name).Type == Sense.ValidationType.STRING) ds.Field(name).strVal = ds.Load(name).GetNoSpacesValue();
							else ds.Field(name).lVal = ds.Load(name).lVal;
							break;
						}
						ds.MovePrev();
					}
				}
			// A record that was being added returns to its place past the last record; otherwise
			// the saved index is restored.
			if (eof)
			{
				ds.MoveLast();
				ds.MoveNext();
			}
			else ds.Index = index;
		}

		private static string Text(XmlNode feld, string name)
		{
			// A missing child yields "", which every caller treats as not configured.
			XmlNode node = feld.SelectSingleNode(name);
			return node == null ? "" : node.InnerText;
		}
	}
}
