/*
 * Edits one number sequence record of dsNFdaten, or creates a new one, over one or more configured
 * pages. InitDialog lays out the fields through KopfSeiten. For a new record it proposes the next
 * free NF and fills preset fields; for an existing one it positions on id_Nummernfolge. Enter and
 * ESC page forward and back. On the last page Enter saves after Test, stores the record as the
 * list's selected sequence in dsKopfdaten and returns to the calling form.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Sense;

namespace Rundholz
{
	/// <summary>
	/// Edits or adds a number sequence (NF_Daten). Fields and pages come from
	/// Oberflaeche/Kopfdaten/Nummernfolgen/Seite/Feld. id_Nummernfolge -1 adds a new
	/// sequence; Hilf 1: called from round wood entry (new NF), else from the NF overview.
	/// </summary>
	public class FormNf : Sense.FormDb
	{
		private Sense.MyLabel lbNF;
		private Sense.TextBoxDb tbNF;
		private Sense.MyLabel lbNF1;
		private Sense.TextBoxDb tbNF1;
		private Sense.MyLabel lbNF2;
		private Sense.TextBoxDb tbNF2;
		private Sense.MyLabel lbNF3;
		private Sense.TextBoxDb tbNF3;
		private Sense.MyLabel lbNF4;
		private Sense.TextBoxDb tbNF4;
		/// <summary>
		/// Current page, 1-based; it ranges up to the number of "Seite" nodes in the configuration.
		/// </summary>
		private int id_Seite = 1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormNf(ClassAppBase app, int theme) : base(app, theme)
		{
			InitializeComponent();
			ShowCloseButton = Globals.theApp.bShowClose;
			iconForm.BackgroundImage = Globals.theApp.bmpRundholz;
			lbHeader.Text = "Nummernfolge";
			Dataset = Globals.theApp.dsNFdaten;
			Keyboard = Globals.theApp.keyboards.keyb_alpha;
			// All five boxes are bound to dataset fields; their position and visibility come later
			// from the configuration in Konfig.
			tbNF.SetProperties(Dataset.Field("NF"), 0x8000, null, lbNF, null, 0);
			tbNF1.SetProperties(Dataset.Field("NF1"), 0x8000, null, lbNF1, null, 0);
			tbNF2.SetProperties(Dataset.Field("NF2"), 0x8000, null, lbNF2, null, 0);
			tbNF3.SetProperties(Dataset.Field("NF3"), 0x8000, null, lbNF3, null, 0);
			tbNF4.SetProperties(Dataset.Field("NF4"), 0x8000, null, lbNF4, null, 0);
		}

		/// <summary>
		/// Resolves a configured field name to its box and label; an unknown name leaves both
		/// references unchanged.
		/// </summary>
		public void GetField(ref MyLabel label, ref TextBoxDb field, string name)
		{
			switch (name)
			{
				case "NF": field = tbNF; label = lbNF; break;
				case "NF1": field = tbNF1; label = lbNF1; break;
				case "NF2": field = tbNF2; label = lbNF2; break;
				case "NF3": field = tbNF3; label = lbNF3; break;
				case "NF4": field = tbNF4; label = lbNF4; break;
			}
		}

		/// <summary>
		/// Adapter for KopfSeiten; it returns null for names that have no box on this form.
		/// </summary>
		private TextBoxDb GetField(string name)
		{
			TextBoxDb field = null;
			MyLabel label = null;
			GetField(ref label, ref field, name);
			return field;
		}

		/// <summary>
		/// Lays out the fields as configured (also sets the preset flags).
		/// </summary>
		public void Konfig()
		{
			KopfSeiten.Konfig(Globals.theApp.node_kopfdaten_nummernfolgen, panelTop.Height, GetField);
		}

		/// <summary>
		/// Fills the empty preset fields of the new sequence (field buffer of dsNFdaten) with
		/// the values used last.
		/// </summary>
		public void PresetNummernfolge()
		{
			KopfSeiten.Preset(Globals.theApp.dsNFdaten, Globals.theApp.node_kopfdaten_nummernfolgen);
		}

		public override void InitDialog()
		{
			base.InitDialog();
			Konfig();
			ClearFields();
			// Loads all sequences of the current list; InitDialog then either scans them for the
			// highest NF or searches for the record to edit.
			Dataset.Reset("ID_FILE = " + Globals.theApp.id_File);
			if (Globals.theApp.id_Nummernfolge == -1)
			{
				// new sequence: highest NF + 1, after the last record
				long lNf = 0;
				// Example: existing NF values 3 and 7 give 8; an empty list gives 1. The scan ends
				// at Eof, so the new record is appended.
				Dataset.MoveFirst();
				while (!Dataset.Eof)
				{
					lNf = Math.Max(lNf, Globals.theApp.ConvertToLong(Dataset.Load("NF").lVal));
					Dataset.MoveNext();
				}
				Field("ID_FILE").lVal = Globals.theApp.id_File;
				Field("NF").lVal = lNf + 1;
				Field("UUID").strVal = Guid.NewGuid().ToString();
				Field("DU_STAT").lVal = 0;
				// Runs after NF and ID_FILE are set, so only the remaining empty preset fields
				// take the last used values.
				PresetNummernfolge();
				FillEdit();
			}
			else
			{
				// Searches by record identity from the current position until a match or Eof.
				while (!Dataset.Eof && Dataset.Identity != Globals.theApp.id_Nummernfolge)
					Dataset.MoveNext();
				Read();
			}
			// An NF added from round wood entry keeps its number.
			tbNF.Enabled = Hilf != 1;
			id_Seite = 1;
			ShowFocused();
		}

		private void ShowFocused()
		{
			int iSeiten = Globals.theApp.node_kopfdaten_nummernfolgen.SelectNodes("Seite").Count;
			lbHeader.Text = Globals.theApp.GetKonfigString("Nummernfolgen", "Nummernfolge") + " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";
			// Example: on page 2 of 3 the header ends with " (2/3)"; a single page shows no
			// counter.
			if (iSeiten > 1) lbHeader.Text += " (" + id_Seite + "/" + iSeiten + ")";
			KopfSeiten.ShowSeite(this, Globals.theApp.node_kopfdaten_nummernfolgen, id_Seite, GetField);
		}

		public override void Calc(string lastfield)
		{
			base.Calc(lastfield);
			// Any change turns DU_STAT 1 or 3 into 2 (changed).
			if (lastfield != null && (Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 1 || Globals.theApp.ConvertToInt(Field("DU_STAT").lVal) == 3))
				Field("DU_STAT").lVal = 2;
		}

		/// <summary>
		/// Required fields; NF above 0 and only once per list.
		/// </summary>
		protected override TextBoxDb Test()
		{
			// Configured required fields are checked first; the first empty one is returned for
			// focusing.
			TextBoxDb tb = KopfSeiten.Test(Globals.theApp.node_kopfdaten_nummernfolgen, GetField);
			if (tb != null)
				return tb;
			if (Globals.theApp.ConvertToLong(Field("NF").lVal) <= 0)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Eingabe fehlt!"));
				return tbNF;
			}
			// The duplicate scan moves the dataset, so the position is saved here and restored
			// afterwards.
			int index = Dataset.Index;
			bool eof = Dataset.Eof;
			// A new record sits at Eof and has no identity, so it is compared against every stored
			// record; an edited record skips itself.
			long? identity = eof ? null : Dataset.Identity;
			bool bDoppelt = false;
			Dataset.MoveFirst();
			while (!Dataset.Eof && !bDoppelt)
			{
				bDoppelt = Dataset.Identity != identity && Dataset.Load("NF").lVal == Field("NF").lVal;
				Dataset.MoveNext();
			}
			// Restores the append position for a new record; otherwise the previous index is
			// restored.
			if (eof) { Dataset.MoveLast(); Dataset.MoveNext(); }
			else Dataset.Index = index;
			if (bDoppelt)
			{
				Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Nummernfolgen", "Nummernfolge existiert bereits!"));
				return tbNF;
			}
			return null;
		}

		/// <summary>
		/// Enter: next page; on the last page save and go back.
		/// </summary>
		public override void btEnter_Click(object sender, EventArgs e)
		{
			Focus();
			// Pages forward until the last configured page; only then is anything saved.
			if (id_Seite < Globals.theApp.node_kopfdaten_nummernfolgen.SelectNodes("Seite").Count)
			{
				id_Seite++;
				ShowFocused();
				return;
			}
			if (!SaveDs())
				return;
			// After SaveDs the dataset is on the saved record, so its identity becomes the
			// selected sequence.
			Globals.theApp.id_Nummernfolge = Dataset.Identity;
			Globals.theApp.dsKopfdaten.Read();
			Globals.theApp.dsKopfdaten.Field("SEL_NF").lVal = Globals.theApp.id_Nummernfolge;
			// The change time is stamped in UTC in the form yyyyMMdd_HHmmss.
			Globals.theApp.dsKopfdaten.Field("GEAENDERT_AM").strVal = DateTime.UtcNow.ToString("yyyyMMdd_HHmmss");
			Globals.theApp.dsKopfdaten.SaveDs();
			// Refreshes the application's sequence list so that the new or changed NF is offered.
			Globals.theApp.FillNummernfolgen();
			Zurueck();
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
			Zurueck();
		}

		private void Zurueck()
		{
			// Hilf 1 is reset before leaving, so a later opening from the overview returns to
			// FormSelNf.
			if (Hilf == 1)
			{
				Hilf = 0;
				Globals.theApp.SwitchToForm("FormHolz");
			}
			else Globals.theApp.SwitchToForm("FormSelNf");
		}

		public override void MoveNext()
		{
			// At the last page it calls PlayHard instead of moving on; MovePrev does the same at
			// page 1.
			if (id_Seite < Globals.theApp.node_kopfdaten_nummernfolgen.SelectNodes("Seite").Count) id_Seite++;
			else Globals.theApp.PlayHard();
			ShowFocused();
		}

		public override void MovePrev()
		{
			if (id_Seite > 1) id_Seite--;
			else Globals.theApp.PlayHard();
			ShowFocused();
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
			this.lbNF = new Sense.MyLabel();
			this.tbNF = new Sense.TextBoxDb();
			this.lbNF1 = new Sense.MyLabel();
			this.tbNF1 = new Sense.TextBoxDb();
			this.lbNF2 = new Sense.MyLabel();
			this.tbNF2 = new Sense.TextBoxDb();
			this.lbNF3 = new Sense.MyLabel();
			this.tbNF3 = new Sense.TextBoxDb();
			this.lbNF4 = new Sense.MyLabel();
			this.tbNF4 = new Sense.TextBoxDb();
			this.SuspendLayout();
			// 
			// lbNF
			// 
			this.lbNF.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbNF.Location = new System.Drawing.Point(10, 62);
			this.lbNF.Name = "lbNF";
			this.lbNF.Size = new System.Drawing.Size(150, 25);
			this.lbNF.Style = 1;
			this.lbNF.TabIndex = 0;
			this.lbNF.Text = "NF:";
			this.lbNF.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbNF.Visible = false;
			// 
			// tbNF
			// 
			this.tbNF.AutoNext = true;
			this.tbNF.BackColor = System.Drawing.SystemColors.Window;
			this.tbNF.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbNF.Location = new System.Drawing.Point(160, 62);
			this.tbNF.Name = "tbNF";
			this.tbNF.Page = ((uint)(0u));
			this.tbNF.Size = new System.Drawing.Size(300, 25);
			this.tbNF.TabIndex = 1;
			this.tbNF.TabStop = false;
			this.tbNF.Visible = false;
			// 
			// lbNF1
			// 
			this.lbNF1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbNF1.Location = new System.Drawing.Point(10, 92);
			this.lbNF1.Name = "lbNF1";
			this.lbNF1.Size = new System.Drawing.Size(150, 25);
			this.lbNF1.Style = 1;
			this.lbNF1.TabIndex = 2;
			this.lbNF1.Text = "NF1:";
			this.lbNF1.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbNF1.Visible = false;
			// 
			// tbNF1
			// 
			this.tbNF1.AutoNext = true;
			this.tbNF1.BackColor = System.Drawing.SystemColors.Window;
			this.tbNF1.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbNF1.Location = new System.Drawing.Point(160, 92);
			this.tbNF1.Name = "tbNF1";
			this.tbNF1.Page = ((uint)(0u));
			this.tbNF1.Size = new System.Drawing.Size(300, 25);
			this.tbNF1.TabIndex = 3;
			this.tbNF1.TabStop = false;
			this.tbNF1.Visible = false;
			// 
			// lbNF2
			// 
			this.lbNF2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbNF2.Location = new System.Drawing.Point(10, 122);
			this.lbNF2.Name = "lbNF2";
			this.lbNF2.Size = new System.Drawing.Size(150, 25);
			this.lbNF2.Style = 1;
			this.lbNF2.TabIndex = 4;
			this.lbNF2.Text = "NF2:";
			this.lbNF2.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbNF2.Visible = false;
			// 
			// tbNF2
			// 
			this.tbNF2.AutoNext = true;
			this.tbNF2.BackColor = System.Drawing.SystemColors.Window;
			this.tbNF2.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbNF2.Location = new System.Drawing.Point(160, 122);
			this.tbNF2.Name = "tbNF2";
			this.tbNF2.Page = ((uint)(0u));
			this.tbNF2.Size = new System.Drawing.Size(300, 25);
			this.tbNF2.TabIndex = 5;
			this.tbNF2.TabStop = false;
			this.tbNF2.Visible = false;
			// 
			// lbNF3
			// 
			this.lbNF3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbNF3.Location = new System.Drawing.Point(10, 152);
			this.lbNF3.Name = "lbNF3";
			this.lbNF3.Size = new System.Drawing.Size(150, 25);
			this.lbNF3.Style = 1;
			this.lbNF3.TabIndex = 6;
			this.lbNF3.Text = "NF3:";
			this.lbNF3.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbNF3.Visible = false;
			// 
			// tbNF3
			// 
			this.tbNF3.AutoNext = true;
			this.tbNF3.BackColor = System.Drawing.SystemColors.Window;
			this.tbNF3.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbNF3.Location = new System.Drawing.Point(160, 152);
			this.tbNF3.Name = "tbNF3";
			this.tbNF3.Page = ((uint)(0u));
			this.tbNF3.Size = new System.Drawing.Size(300, 25);
			this.tbNF3.TabIndex = 7;
			this.tbNF3.TabStop = false;
			this.tbNF3.Visible = false;
			// 
			// lbNF4
			// 
			this.lbNF4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbNF4.Location = new System.Drawing.Point(10, 182);
			this.lbNF4.Name = "lbNF4";
			this.lbNF4.Size = new System.Drawing.Size(150, 25);
			this.lbNF4.Style = 1;
			this.lbNF4.TabIndex = 8;
			this.lbNF4.Text = "NF4:";
			this.lbNF4.TextAlignment = Resco.Controls.OutlookControls.Alignment.Left;
			this.lbNF4.Visible = false;
			// 
			// tbNF4
			// 
			this.tbNF4.AutoNext = true;
			this.tbNF4.BackColor = System.Drawing.SystemColors.Window;
			this.tbNF4.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbNF4.Location = new System.Drawing.Point(160, 182);
			this.tbNF4.Name = "tbNF4";
			this.tbNF4.Page = ((uint)(0u));
			this.tbNF4.Size = new System.Drawing.Size(300, 25);
			this.tbNF4.TabIndex = 9;
			this.tbNF4.TabStop = false;
			this.tbNF4.Visible = false;
			// 
			// FormNf
			// 
			this.ClientSize = new System.Drawing.Size(720, 512);
			this.Controls.Add(this.tbNF);
			this.Controls.Add(this.lbNF);
			this.Controls.Add(this.tbNF1);
			this.Controls.Add(this.lbNF1);
			this.Controls.Add(this.tbNF2);
			this.Controls.Add(this.lbNF2);
			this.Controls.Add(this.tbNF3);
			this.Controls.Add(this.lbNF3);
			this.Controls.Add(this.tbNF4);
			this.Controls.Add(this.lbNF4);
			this.Name = "FormNf";
			this.ShowCloseButton = true;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
