/*
 * Lets the user enter a price for each assortment of the current list. Preisliste gathers
 * assortments from wood, Mantel-result and section data and appends an unpriced record to
 * dsPreisdaten for any that is missing. InitDialog then shows all of them in a grid and preselects
 * the first record without a price. Enter saves the current price and moves to the next record.
 * Leaving reports whether all prices are set and returns to the calling form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Sense;
using Resco.Controls.SmartGrid;

namespace Rundholz
{
	/// <summary>
	/// Price entry: prices per assortment (HA, HS, GKL, STKL) of the current list, table
	/// Preisdaten. Price in cents, unit "/fm" or "/" + the sort's stacked-measure unit.
	/// Called from the preview (FormEvalDisp) and from the print menu when prices are missing.
	/// </summary>
	public class FormPreise : Sense.FormDb
	{
		private Sense.MyGrid gridPreise;
		private Sense.MyLabel lbPreis;
		private Sense.TextBoxDb tbPreis;
		private Sense.MyLabel lbEinheit;
		private Sense.TextBoxDb tbEinheit;
		/// <summary>
		/// The form to return to, taken from oldForm when the dialog opens; if it is null, the
		/// dialog goes to FormEvalDisp.
		/// </summary>
		private FormBase formZurueck;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormPreise(ClassAppBase app, int theme) : base(app, theme)
		{
			InitializeComponent();
			ShowCloseButton = Globals.theApp.bShowClose;
			iconForm.BackgroundImage = Globals.theApp.bmpPreiseingabe;
			Dataset = Globals.theApp.dsPreisdaten;
			Keyboard = Globals.theApp.keyboards.keyb_preise;
			tbPreis.SetProperties(Dataset.Field("Preis"), 1, Globals.theApp.keyboards.keyb_preise, lbPreis, null, 0);
			tbEinheit.SetProperties(Dataset.Field("Einheit"), 1, null, lbEinheit, null, 0);
			// The unit can only be set by the "/fm" and "/einh" keys.
			tbEinheit.ReadOnly = true;
		}

		/// <summary>
		/// Reads the prices of the current list and adds an empty price for each assortment of the wood,
		/// Mantel and section data that has no entry yet. Afterwards dsPreisdaten holds
		/// exactly the list's prices.
		/// </summary>
		public void Preisliste()
		{
			ClassDbDataset ds = Globals.theApp.dsPreisdaten;
			ClassDbDataset dsTemp = Globals.theApp.dsManteldaten;
			string strFile = Globals.theApp.id_File.ToString();
			string strFm = "/" + Globals.theApp.GetKonfigString("Ausdruck", "fm");
			// The wood queries take only records with no price or a price of 0 or less. ID_TYPE 1
			// wood and Mantel results have no stacked unit, so '' selects "/fm" below. ID_TYPE 2
			// wood and section data group by Einht_RM as well, so one assortment may come back
			// once per unit.
			string[] sql = {
				"select HA, HS, GKL, STKL, '' as Einht_RM from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + strFile + " and ID_TYPE = 1 and (Preis is null or Preis <= 0) group by HA, HS, GKL, STKL",
				"select HA, HS, GKL, STKL, Einht_RM from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + strFile + " and ID_TYPE = 2 and (Preis is null or Preis <= 0) group by HA, HS, GKL, STKL, Einht_RM",
				"select HA, HS, GKL, STKL, '' as Einht_RM from " + Globals.theApp.dsManteldaten.TableName + " where ID_FILE = " + strFile + " and ID_TYPE = 2 group by HA, HS, GKL, STKL",
				"select HA, HS, GKL, STKL, Einht_RM from " + Globals.theApp.dsSektionsdaten.TableName + " where ID_FILE = " + strFile + " and ID_TYPE = 2 group by HA, HS, GKL, STKL, Einht_RM" };
			ds.Reset("ID_FILE = " + strFile);
			bool bNeu = false;
			foreach (string s in sql)
			{
				// the result lands in dsManteldaten's table (helper query as in the preview)
				dsTemp.ExecSql(s);
				// ExecSql puts its result into the table named after dsTemp, so that table is read
				// from the shared dataset; a missing table skips the query.
				DataTable table = GlobalsDb.mydataset.Tables[dsTemp.TableName];
				if (table == null) continue;
				foreach (DataRow row in table.Rows)
				{
					string ha = row["HA"].ToString().Trim(), hs = row["HS"].ToString().Trim(), gkl = row["GKL"].ToString().Trim(), stkl = row["STKL"].ToString().Trim();
					// Rows with both HA and HS empty carry no assortment and are ignored.
					if (ha == "" && hs == "") continue;
					bool bVorhanden = false;
					// Linear search over the prices already stored, using the same trimmed
					// comparison as for the query row; the first match found wins, so a repeated
					// assortment adds no second record.
					for (ds.MoveFirst(); !ds.Eof && !bVorhanden; ds.MoveNext())
						bVorhanden = ds.Load("HA").GetNoSpacesValue() == ha && ds.Load("HS").GetNoSpacesValue() == hs && ds.Load("GKL").GetNoSpacesValue() == gkl && ds.Load("STKL").GetNoSpacesValue() == stkl;
					if (bVorhanden) continue;
					// new entry without price after the last record
					ds.MoveLast();
					ds.MoveNext();
					ds.ClearFields();
					ds.Field("ID_FILE").lVal = Globals.theApp.id_File;
					ds.Field("HA").strVal = ha;
					ds.Field("HS").strVal = hs;
					ds.Field("GKL").strVal = gkl;
					ds.Field("STKL").strVal = stkl;
					// Example: Einht_RM "rm" gives "/rm", while an empty value gives "/" plus the
					// configured fm text.
					ds.Field("Einheit").strVal = row["Einht_RM"].ToString().Trim() == "" ? strFm : "/" + row["Einht_RM"].ToString().Trim();
					ds.Field("DU_STAT").lVal = 0;
					ds.Field("UUID").strVal = Guid.NewGuid().ToString();
					ds.SaveDs();
					bNeu = true;
				}
			}
			// Reloads only if records were appended, so that the dataset holds all of them in its
			// normal order.
			if (bNeu) ds.Reset("ID_FILE = " + strFile);
			ds.MoveFirst();
		}

		/// <summary>
		/// true if every assortment has a price above 0.
		/// </summary>
		private bool PreiseVollstaendig()
		{
			for (Dataset.MoveFirst(); !Dataset.Eof; Dataset.MoveNext())
				if (Globals.theApp.ConvertToLong(Dataset.Load("Preis").lVal) <= 0) return false;
			return true;
		}

		public override void InitDialog()
		{
			base.InitDialog();
			// back to the caller (preview or print menu), not to a sub-dialog
			if (Globals.theApp.oldForm != null && Globals.theApp.oldForm != this) formZurueck = Globals.theApp.oldForm;
			lbHeader.Text = Globals.theApp.GetKonfigString("Vorschau", "Preise") + " (" + Globals.theApp.dsKopfdaten.Load("LISTE").GetNoSpacesValue() + ")";
			lbPreis.Text = Globals.theApp.GetKonfigString("Vorschau", "Preis");
			// grid styled like the selection lists, the input line below it
			System.Xml.XmlNodeList nodeFelder = null;
			string strGitter = null, strMaske = null;
			Globals.theApp.KonfigGrid(0, gridPreise, ref nodeFelder, ref strGitter, ref strMaske);
			// The grid takes the upper half below the header panel; the price and unit boxes are
			// placed 10 pixels under it.
			gridPreise.Bounds = new Rectangle(0, panelTop.Bottom, ClientSize.Width, ClientSize.Height / 2);
			lbPreis.Top = tbPreis.Top = lbEinheit.Top = tbEinheit.Top = gridPreise.Bottom + 10;
			Preisliste();
			FillGrid();
			// preselect the first assortment without a price
			int iRow = 0;
			// Example: prices 5.00, 0 and 3.00 stop the scan at row 1. If every price is set, the
			// loop ends at Eof and row 0 is shown.
			for (Dataset.MoveFirst(); !Dataset.Eof; Dataset.MoveNext(), iRow++)
				if (Globals.theApp.ConvertToLong(Dataset.Load("Preis").lVal) <= 0) break;
			if (Dataset.Eof) iRow = 0;
			ShowRow(iRow);
		}

		private void FillGrid()
		{
			gridPreise.Rows.Clear();
			for (Dataset.MoveFirst(); !Dataset.Eof; Dataset.MoveNext())
			{
				// Prices are stored in cents: 1250 is shown as 12.50 and a null price as an empty
				// cell.
				long? lPreis = Dataset.Load("Preis").lVal;
				Row row = new Row(new string[] { Dataset.Load("HA").GetNoSpacesValue(), Dataset.Load("HS").GetNoSpacesValue(), Dataset.Load("GKL").GetNoSpacesValue(), Dataset.Load("STKL").GetNoSpacesValue(),
					lPreis == null ? "" : string.Format("{0:0.00}", lPreis.Value / 100.0), Dataset.Load("Einheit").GetNoSpacesValue() });
				row.Height = gridPreise.RowHeight;
				// Rows are added in dataset order, so a grid row index equals the dataset index
				// used by ShowRow and gridPreise_Click.
				gridPreise.Rows.Add(row);
			}
		}

		/// <summary>
		/// Reads record iRow into the input fields and marks it in the grid.
		/// </summary>
		private void ShowRow(int iRow)
		{
			if (Dataset.RecordCount == 0) { ClearFields(); return; }
			// Clamps the index: -1 becomes 0 and anything past the end becomes the last record, so
			// the up and down keys stop at the ends.
			Dataset.Index = Math.Max(0, Math.Min(iRow, Dataset.RecordCount - 1));
			Read();
			gridPreise.ActiveRowIndex = Dataset.Index;
			ShowPage();
			tbPreis.Focus();
		}

		/// <summary>
		/// Enter: saves the price and moves to the next assortment; after the last one goes back.
		/// </summary>
		public override void btEnter_Click(object sender, EventArgs e)
		{
			if (Dataset.RecordCount == 0) { Zurueck(); return; }
			// The index is kept before saving because FillGrid moves the dataset to Eof.
			int iRow = Dataset.Index;
			if (!SaveDs()) return;
			FillGrid();
			// After the last record, Enter returns to the caller instead of wrapping around.
			if (iRow + 1 >= Dataset.RecordCount) { Zurueck(); return; }
			ShowRow(iRow + 1);
		}

		public override void btClose_Click(object sender, EventArgs e)
		{
			Zurueck();
		}

		public override void btUp_Click(object sender, EventArgs e)
		{
			ShowRow(Dataset.Index - 1);
		}

		public override void btDown_Click(object sender, EventArgs e)
		{
			ShowRow(Dataset.Index + 1);
		}

		public override void MoveNext()
		{
			ShowRow(Dataset.Index + 1);
		}

		public override void MovePrev()
		{
			ShowRow(Dataset.Index - 1);
		}

		/// <summary>
		/// Key "/fm": price per solid cubic metre.
		/// </summary>
		private void btProFm_Click(object sender, EventArgs e)
		{
			tbEinheit.SetValue("/" + Globals.theApp.GetKonfigString("Ausdruck", "fm"));
			Field("Einheit").strVal = tbEinheit.Text;
		}

		/// <summary>
		/// Key "/einh": price per stacked-measure unit of the sort (rm, srm ...).
		/// </summary>
		private void btProEinh_Click(object sender, EventArgs e)
		{
			// HS is looked up in Globals.tcHS, and the unit at the same index in tcHS_Einheit is
			// used. An unknown sort or a missing unit entry falls back to "rm".
			int i = Array.IndexOf(Globals.tcHS, Field("HS").GetNoSpacesValue());
			string strEinheit = (i >= 0 && Globals.tcHS_Einheit != null && i < Globals.tcHS_Einheit.Length) ? Globals.tcHS_Einheit[i].Trim() : "rm";
			tbEinheit.SetValue("/" + strEinheit);
			Field("Einheit").strVal = tbEinheit.Text;
		}

		private void gridPreise_Click(object sender, EventArgs e)
		{
			// ActiveRowIndex is below 0 when no row is active, and then the click is ignored.
			if (gridPreise.ActiveRowIndex >= 0) ShowRow(gridPreise.ActiveRowIndex);
		}

		private void Zurueck()
		{
			// Only reports whether prices are missing and never blocks leaving, so ESC also works
			// with prices still open.
			Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Vorschau", PreiseVollstaendig() ? "Preise sind vollständig!" : "Es fehlen noch Preise!"));
			// Leaves dsPreisdaten on its first record for the form that comes next.
			Dataset.MoveFirst();
			if (formZurueck != null) Globals.theApp.SwitchToForm(formZurueck);
			else Globals.theApp.SwitchToForm("FormEvalDisp");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		private void InitializeComponent()
		{
			Resco.Controls.SmartGrid.Column columnHA = new Resco.Controls.SmartGrid.Column();
			Resco.Controls.SmartGrid.Column columnHS = new Resco.Controls.SmartGrid.Column();
			Resco.Controls.SmartGrid.Column columnGKL = new Resco.Controls.SmartGrid.Column();
			Resco.Controls.SmartGrid.Column columnSTKL = new Resco.Controls.SmartGrid.Column();
			Resco.Controls.SmartGrid.Column columnPreis = new Resco.Controls.SmartGrid.Column();
			Resco.Controls.SmartGrid.Column columnEinheit = new Resco.Controls.SmartGrid.Column();
			this.gridPreise = new Sense.MyGrid();
			this.lbPreis = new Sense.MyLabel();
			this.tbPreis = new Sense.TextBoxDb();
			this.lbEinheit = new Sense.MyLabel();
			this.tbEinheit = new Sense.TextBoxDb();
			this.SuspendLayout();
			// 
			// columnHA
			// 
			columnHA.HeaderText = "HA";
			columnHA.Width = 90;
			// 
			// columnHS
			// 
			columnHS.HeaderText = "HS";
			columnHS.Width = 110;
			// 
			// columnGKL
			// 
			columnGKL.HeaderText = "GKL";
			columnGKL.Width = 80;
			// 
			// columnSTKL
			// 
			columnSTKL.HeaderText = "STKL";
			columnSTKL.Width = 80;
			// 
			// columnPreis
			// 
			columnPreis.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleRight;
			columnPreis.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
			columnPreis.HeaderText = "Preis";
			columnPreis.Width = 140;
			// 
			// columnEinheit
			// 
			columnEinheit.HeaderText = "";
			columnEinheit.Width = 80;
			// 
			// gridPreise
			// 
			this.gridPreise.Columns.Add(columnHA);
			this.gridPreise.Columns.Add(columnHS);
			this.gridPreise.Columns.Add(columnGKL);
			this.gridPreise.Columns.Add(columnSTKL);
			this.gridPreise.Columns.Add(columnPreis);
			this.gridPreise.Columns.Add(columnEinheit);
			this.gridPreise.FullRowSelect = true;
			this.gridPreise.Location = new System.Drawing.Point(0, 60);
			this.gridPreise.Name = "gridPreise";
			this.gridPreise.Size = new System.Drawing.Size(600, 480);
			this.gridPreise.TabIndex = 0;
			this.gridPreise.Click += new System.EventHandler(this.gridPreise_Click);
			// 
			// lbPreis
			// 
			this.lbPreis.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.lbPreis.Location = new System.Drawing.Point(10, 560);
			this.lbPreis.Name = "lbPreis";
			this.lbPreis.Size = new System.Drawing.Size(150, 40);
			this.lbPreis.Text = "Preis";
			this.lbPreis.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// tbPreis
			// 
			this.tbPreis.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.tbPreis.Location = new System.Drawing.Point(170, 560);
			this.tbPreis.Name = "tbPreis";
			this.tbPreis.Size = new System.Drawing.Size(200, 40);
			this.tbPreis.TabIndex = 1;
			// 
			// lbEinheit
			// 
			this.lbEinheit.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.lbEinheit.Location = new System.Drawing.Point(380, 560);
			this.lbEinheit.Name = "lbEinheit";
			this.lbEinheit.Size = new System.Drawing.Size(10, 40);
			this.lbEinheit.Text = "";
			// 
			// tbEinheit
			// 
			this.tbEinheit.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.tbEinheit.Location = new System.Drawing.Point(400, 560);
			this.tbEinheit.Name = "tbEinheit";
			this.tbEinheit.Size = new System.Drawing.Size(100, 40);
			this.tbEinheit.TabIndex = 2;
			this.tbEinheit.TabStop = false;
			// 
			// FormPreise
			// 
			this.ClientSize = new System.Drawing.Size(600, 1024);
			this.Controls.Add(this.gridPreise);
			this.Controls.Add(this.lbPreis);
			this.Controls.Add(this.tbPreis);
			this.Controls.Add(this.lbEinheit);
			this.Controls.Add(this.tbEinheit);
			this.Name = "FormPreise";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
