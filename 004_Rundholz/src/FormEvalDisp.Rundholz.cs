/*
 * Builds and styles the evaluation grids behind the tab pages of FormEvalDisp: the tab handlers
 * switch pages, the Print* helpers turn one line of figures into a formatted grid row, and
 * InsertLang fills gridRundholz from grouped database rows with nested subtotals. Every Print*
 * call re-reads the ANSICHT_VORSCHAU setting, which decides whether the last figure column shows a
 * share of the total volume, a value, a value per volume unit or stays blank. Volumes and prices
 * arrive scaled by 100 and are divided back for display. The CustomizeCell handlers later
 * recognise subtotal rows only by which descriptive columns are empty, so the argument layout of
 * the Print* calls and those handlers must stay in step.
 */
using System;
using System.Windows.Forms;
using Resco.Controls.OutlookControls;
using Resco.Controls.CommonControls;
using Resco.Controls.SmartGrid;
using Sense;
using System.Data;
using System.Drawing;
using Style = Resco.Controls.SmartGrid.Style;

namespace Rundholz
{
	public partial class FormEvalDisp : FormKeyb
	{
        /// <summary>
        /// Page 0 has no grid, so focus goes to btEnter; the other tab handlers focus the grid of
        /// the page they show.
        /// </summary>
        private void btTabGesamtsumme_Click(object sender, EventArgs e)
        {
            ShowPage(0);
            btEnter.Focus();
        }

        private void btTabRundholz_Click(object sender, EventArgs e)
        {
            ShowPage(1);
            gridRundholz.Focus();
        }

        private void btTabSchichtholz_Click(object sender, EventArgs e)
        {
            ShowPage(2);
            gridSchichtholz.Focus();
        }

        private void btTabHoehenvermessung_Click(object sender, EventArgs e)
        {
            ShowPage(3);
            gridHoehenvermessung.Focus();
        }

        private void btTabMantelvermessung_Click(object sender, EventArgs e)
        {
            ShowPage(4);
            gridMantelvermessung.Focus();
        }

        /// <summary>
        /// Styles gridRundholz cells by subtotal level. InsertLang blanks trailing descriptive
        /// columns in its subtotal rows (STKL for the GKL level, GKL and STKL for the HS level, and
        /// so on), so the first empty column found tells the level.
        /// </summary>
        private void gridRundholz_CustomizeCell(object sender, Resco.Controls.SmartGrid.CustomizeCellEventArgs e)
        {
            // The lowest index is tested first so the most aggregated row wins: the grand total
            // has an empty column 1 and gets SummeStyle1, even though columns 2 to 4 are empty as
            // well.
            if (!e.Cell.Header)
                if (e.Cell.Row.StringData[1] == "")
                    e.Cell.Style = gridRundholz.SummeStyle1;
                else if (e.Cell.Row.StringData[2] == "")
                    e.Cell.Style = gridRundholz.SummeStyle2;
                else if (e.Cell.Row.StringData[3] == "")
                    e.Cell.Style = gridRundholz.SummeStyle3;
                else if (e.Cell.Row.StringData[4] == "")
                    e.Cell.Style = gridRundholz.SummeStyle4;
                else if (e.Cell.Text.Contains("Nr:"))
                {
                    // Only cells whose text carries the "Nr:" prefix set by InsertLang for
                    // individually priced rows reach this point; in landscape they keep the
                    // default style.
                    if (Globals.theApp.orientation == ClassAppBase.Orientation.eOrientationPortrait)
                    {
                        String ch = e.Cell.Text;

                        // Insert a line-feed AND/OR a scale-reduction when orientation = eOrientationPortrait to avoid an overlap with the Hoechstwert:
                        e.Cell.Text = ch.Replace("Nr:", "Nr:\n");
                        // A fresh Style is created so that shrinking the font does not change the
                        // shared SummeStyle1 object used by the grand-total rows.
                        e.Cell.Style = new Style();
                        // The font keeps the name and style of SummeStyle1 at 70 percent of its
                        // size, e.g. 10 pt becomes 7 pt.
                        e.Cell.Style.Font = new Font(gridRundholz.SummeStyle1.Font.Name, gridRundholz.SummeStyle1.Font.Size * 0.7f, gridRundholz.SummeStyle1.Font.Style);
                    }
                }
        }

        private void gridSchichtholz_CustomizeCell(object sender, Resco.Controls.SmartGrid.CustomizeCellEventArgs e)
        {
			// Same level detection as for gridRundholz, but the fourth check uses column 7 because
			// PrintSchicht puts STKL last, after the RM, FM and value columns.
			if (!e.Cell.Header)
				if (e.Cell.Row.StringData[1] == "")
					e.Cell.Style = gridSchichtholz.SummeStyle1;
				else if (e.Cell.Row.StringData[2] == "")
					e.Cell.Style = gridSchichtholz.SummeStyle2;
				else if (e.Cell.Row.StringData[3] == "")
					e.Cell.Style = gridSchichtholz.SummeStyle3;
				else if (e.Cell.Row.StringData[7] == "")
					e.Cell.Style = gridSchichtholz.SummeStyle4;
				else if (e.Cell.Text.Contains("PNr:"))
				{
                    // Portrait-only line break and smaller font for cells carrying the "PNr:"
                    // prefix, built the same way as in gridRundholz_CustomizeCell.
                    if (Globals.theApp.orientation == ClassAppBase.Orientation.eOrientationPortrait)
                    {
                        String ch = e.Cell.Text;

                        // Insert a line-feed AND/OR a scale-reduction to avoid an overlap with the Hoechstwert:
                        e.Cell.Text = ch.Replace("PNr:", "PNr:\n");
                        e.Cell.Style = new Style();
                        e.Cell.Style.Font = new Font(gridSchichtholz.SummeStyle1.Font.Name, gridSchichtholz.SummeStyle1.Font.Size * 0.7f, gridSchichtholz.SummeStyle1.Font.Style);
                    }
                }
		}

		private void gridMantelvermessung_CustomizeCell(object sender, Resco.Controls.SmartGrid.CustomizeCellEventArgs e)
		{
			// PrintMantel has no piece-count column, so HA sits at index 0 and the level checks
			// start there rather than at index 1.
			if (!e.Cell.Header)
				if (e.Cell.Row.StringData[0] == "")
					e.Cell.Style = gridMantelvermessung.SummeStyle1;
				else if (e.Cell.Row.StringData[1] == "")
					e.Cell.Style = gridMantelvermessung.SummeStyle2;
				else if (e.Cell.Row.StringData[2] == "")
					e.Cell.Style = gridMantelvermessung.SummeStyle3;
				else if (e.Cell.Row.StringData[3] == "")
					e.Cell.Style = gridMantelvermessung.SummeStyle4;
		}

		private void gridHoehenvermessung_CustomizeCell(object sender, Resco.Controls.SmartGrid.CustomizeCellEventArgs e)
		{
			// Only three levels are styled here; a row whose first three descriptive columns are
			// filled keeps the default style.
			if (!e.Cell.Header)
				if (e.Cell.Row.StringData[1] == "")
                    e.Cell.Style = gridHoehenvermessung.SummeStyle1;
				else if (e.Cell.Row.StringData[2] == "")
					e.Cell.Style = gridHoehenvermessung.SummeStyle2;
				else if (e.Cell.Row.StringData[3] == "")
					e.Cell.Style = gridHoehenvermessung.SummeStyle3;
		}

		/// <summary>
		/// Appends one seven-column row to tb: count, HA, HS, GKL, STKL, volume, and a
		/// mode-dependent last column. dFm is the volume times 100; "{0,6:0.00}" right-aligns to
		/// width 6 with two decimals.
		/// </summary>
		private void PrintRund(string strStk, string strHa, string strHs, string strGkl, 
			string strStkl, double dFm, double dPreis, MyGrid tb)
		{
			string[] rw;

			// Mode 1 shows dFm / dFmRund, which is the share of the total in percent when dFmRund
			// holds the total volume unscaled. The grand total passes dFmRund * 100 and so shows
			// 100.00.
			if ((Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 1))
				rw = new string[7] { strStk, strHa, strHs, strGkl, strStkl, 
					String.Format("{0,6:0.00}", dFm / 100.0F), 
					String.Format("{0,6:0.00}", dFm / dFmRund) };
			else if ((Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 2))
				rw = new string[7] { strStk, strHa, strHs, strGkl, strStkl, 
					String.Format("{0,6:0.00}", dFm / 100.0F), 
					String.Format("{0,6:0.00}", dPreis) };
			else if ((Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 3))
				rw = new string[7] { strStk, strHa, strHs, strGkl, strStkl, 
					String.Format("{0,6:0.00}", dFm / 100.0F), 
					String.Format("{0,6:0.00}", dPreis * 100.0F / dFm)};
			else
				rw = new string[7] { strStk, strHa, strHs, strGkl, strStkl, 
					String.Format("{0,6:0.00}", dFm / 100.0F), 
					"" };

			Row row = new Row(rw);
			// Rows take the grid's RowHeight before being added; the new Row does not get that
			// height by itself.
			row.Height = tb.RowHeight;
			tb.Rows.Add(row);
		}

		/// <summary>
		/// Appends an eight-column row. The second figure column is dRm and is left blank when dRm
		/// is 0; STKL comes last, which gridSchichtholz_CustomizeCell relies on.
		/// </summary>
		private void PrintSchicht(string strStk, string strHa, string strHs, string strGkl, 
			string strStkl, double dRm, double dFm, double dPreis, MyGrid tb)
		{
			string[] rw;

			if ((Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 1))
				rw = new string[8] { strStk, strHa, strHs, strGkl, dRm == 0 ? 
					"" : String.Format("{0,6:0.00}", dRm / 100.0F), String.Format("{0,6:0.00}", dFm / 100.0F), 
					String.Format("{0,6:0.00}", dFm / dFmSchicht), strStkl };
			else if ((Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 2))
				rw = new string[8] { strStk, strHa, strHs, strGkl, dRm == 0 ? 
					"" : String.Format("{0,6:0.00}", dRm / 100.0F), String.Format("{0,6:0.00}", dFm / 100.0F), 
					String.Format("{0,6:0.00}", dPreis), strStkl };
			else if ((Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 3))
				rw = new string[8] { strStk, strHa, strHs, strGkl, dRm == 0 ? 
					"" : String.Format("{0,6:0.00}", dRm / 100.0F), String.Format("{0,6:0.00}", dFm / 100.0F), 
					String.Format("{0,6:0.00}", dPreis * 100.0F / dRm), strStkl };
			else
				rw = new string[8] { strStk, strHa, strHs, strGkl, dRm == 0 ? 
					"" : String.Format("{0,6:0.00}", dRm / 100.0F), String.Format("{0,6:0.00}", dFm / 100.0F), 
					"", strStkl };

			Row row = new Row(rw);
			row.Height = tb.RowHeight;
			tb.Rows.Add(row);
		}

		/// <summary>
		/// Same as PrintRund without the count column, giving six columns; mode 1 divides by
		/// dFmMantel.
		/// </summary>
		private void PrintMantel(string strHa, string strHs, string strGkl, 
			string strStkl, double dFm, double dPreis, MyGrid tb)
		{
			string[] rw;

			if ((Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 1))
				rw = new string[6] { strHa, strHs, strGkl, strStkl, 
					String.Format("{0,6:0.00}", dFm / 100.0F), 
					String.Format("{0,6:0.00}", dFm / dFmMantel) };
			else if ((Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 2))
				rw = new string[6] { strHa, strHs, strGkl, strStkl, 
					String.Format("{0,6:0.00}", dFm / 100.0F), 
					String.Format("{0,6:0.00}", dPreis) };
			else if ((Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 3))
				rw = new string[6] { strHa, strHs, strGkl, strStkl, 
					String.Format("{0,6:0.00}", dFm / 100.0F), 
					String.Format("{0,6:0.00}", dPreis * 100.0F / dFm) };
			else
				rw = new string[6] { strHa, strHs, strGkl, strStkl, 
					String.Format("{0,6:0.00}", dFm / 100.0F), 
					"" };

			Row row = new Row(rw);
			row.Height = tb.RowHeight;
			tb.Rows.Add(row);
		}

		/// <summary>
		/// Like PrintSchicht but with a numeric count and no STKL column, seven columns in all;
		/// mode 1 divides by dFmHoehe and mode 3 by dRm.
		/// </summary>
		private void PrintHoehe(long lStk, string strHa, string strHs, string strGkl, string strStkl, 
			double dRm, double dFm, double dPreis, MyGrid tb)
		{
			string[] rw;

			if ((Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 1))
				rw = new string[7] { lStk.ToString(), strHa, strHs, strGkl, dRm == 0 ? 
					"" : String.Format("{0,6:0.00}", dRm / 100.0F), String.Format("{0,6:0.00}", dFm / 100.0F), 
					String.Format("{0,6:0.00}", dFm / dFmHoehe) };
			else if ((Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 2))
				rw = new string[7] { lStk.ToString(), strHa, strHs, strGkl, dRm == 0 ? 
					"" : String.Format("{0,6:0.00}", dRm / 100.0F), String.Format("{0,6:0.00}", dFm / 100.0F), 
					String.Format("{0,6:0.00}", dPreis) };
			else if ((Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) == 3))
				rw = new string[7] { lStk.ToString(), strHa, strHs, strGkl, dRm == 0 ? 
					"" : String.Format("{0,6:0.00}", dRm / 100.0F), String.Format("{0,6:0.00}", dFm / 100.0F), 
					String.Format("{0,6:0.00}", dPreis * 100.0F / dRm) };
			else
				rw = new string[7] { lStk.ToString(), strHa, strHs, strGkl, dRm == 0 ? 
					"" : String.Format("{0,6:0.00}", dRm / 100.0F), String.Format("{0,6:0.00}", dFm / 100.0F), 
					"" };

			Row row = new Row(rw);
			row.Height = tb.RowHeight;
			tb.Rows.Add(row);
		}

		/// <summary>
		/// Rebuilds gridRundholz. It loads rows for ID_TYPE 1 of the current file into the
		/// dsHolzdaten table sorted by HA, HS, GKL and STKL, prints one row per entry, and adds
		/// GKL, HS and HA subtotals whenever the next row changes that key, then a grand total.
		/// </summary>
		private void InsertLang()
		{
			// The grid is emptied first, because every call appends all rows again.
			gridRundholz.Rows.Clear();

			// Three sets of running sums: the *Mnh/dMnch set covers the current GKL group, *Mnm
			// the current HS group and *Mnd the current HA group.
			double dMnch;
			double dMnm;
			double dMnd;
			long lStkMnh;
			long lStkMnm;
			long lStkMnd;
			double dPreisMnh;
			double dPreisMnm;
			double dPreisMnd;

			// With mode 0 or 1 no prices are needed per record, so one grouped query is enough.
			// The count only adds STUECK where KLST_N is below 2 or null, while FM is summed over
			// every record.
			if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) <= 1)
                Globals.theApp.dsHolzdaten.ExecSql("select sum(case when (KLST_N < 2) or (KLST_N is NULL) then 1 else 0 end * STUECK) as STK, " +
                    "HA, HS, GKL, STKL, sum(FM) as FM, 0 as Preis from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + 
                    Globals.theApp.id_File + " and ID_TYPE = 1" + strWhereRund + " group by HA, HS, GKL, STKL order by HA, HS, GKL, STKL");
            else
            {
                //Diese Berechnung mit und ohne Nr in C# besser skalierbar
                Globals.theApp.dsHolzdaten.ExecSql("select sum(0) as HNr, sum(case when (KLST_N < 2) or (KLST_N is NULL) then 1 else 0 end * STUECK) as STK, " +
                    "HA, HS, GKL, STKL, sum(0) as RM, sum(FM) as FM, Preis from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " +
                    Globals.theApp.id_File + " and ID_TYPE = 1 and Preis is null" + Globals.theApp.formEvalDisp.strWhereRund + " group by HA, HS, GKL, STKL, Preis order by HA, HS, GKL, STKL, Preis");

                // Records with their own Preis are fetched ungrouped into the dsManteldaten table,
                // so each one becomes its own row with its own number.
                Globals.theApp.dsManteldaten.ExecSql("select HNr, STUECK, HA, HS, GKL, STKL, FM, Preis from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " +
                Globals.theApp.id_File + " and ID_TYPE = 1 and Preis is not null" + Globals.theApp.formEvalDisp.strWhereRund);
                // Each priced record is copied into the dsHolzdaten table. STUECK goes into STK
                // unfiltered, so here the KLST_N rule of the grouped query does not apply.
                for (int i = 0; i < (int)Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows.Count; i++)
                {
                    DataRow row = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();
                    row["HNr"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HNr"];
                    row["STK"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STUECK"];
                    row["HA"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HA"];
                    row["HS"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HS"];
                    row["GKL"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["GKL"];
                    row["STKL"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STKL"];
                    row["FM"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["FM"];
                    row["Preis"] = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["Preis"];
                    Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Add(row);
                }
                // The copied records were added at the end, out of key order. The group-break test
                // below only compares neighbouring rows, so the table must be sorted again.
                Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].DefaultView.Sort = "HA asc, HS asc, GKL asc, STKL asc";
                // ToTable produces a sorted copy. The original table is then cleared and refilled
                // from that copy, so that index-based access below sees the sorted order.
                DataTable dt = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].DefaultView.ToTable();
                Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();
                    // Values are copied column by column into a NewRow of the same table, since
                    // the copy's rows belong to another table and cannot be added directly.
                    for (int j = 0; j < row.ItemArray.Length; j++)
                        row[j] = dt.Rows[i].ItemArray[j];
                    Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Add(row);
                }
            }

            // dPreisRund is a field, not a local, because the grand-total row at the end reads it.
            dMnch = 0;
			dMnm = 0;
			dMnd = 0;
			lStkMnh = 0;
			lStkMnm = 0;
			lStkMnd = 0;
			dPreisMnh = 0;
			dPreisMnm = 0;
			dPreisMnd = 0;
			dPreisRund = 0;
			for (int i = 0; i < (int)Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Count; i++)
			{
				double dPr = 0;
				// By default the first column shows the piece count; priced records replace it
				// below.
				String strStk = Globals.theApp.ConvertToInt(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"]).ToString();

				// A positive stored Preis marks an individually priced record. Its price is stored
				// times 100, and the count column becomes "Nr:" plus HNr, which
				// gridRundholz_CustomizeCell looks for.
				if (Globals.theApp.ConvertToLong(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["Preis"]) > 0)
				{
					dPr = Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["Preis"]) / 100;
					strStk = "Nr:" + Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HNr"].ToString();
				}

                // Without its own price the row takes the first entry in dsPreisdaten whose HA,
                // HS, GKL and STKL match. If none matches, dPr stays 0 and the row's value is 0.
                if (dPr == 0)
                {
                    // The price cursor is reset for every row, because the previous search left it
                    // at a match or at the end.
                    Globals.theApp.dsPreisdaten.MoveFirst();
                    while (!Globals.theApp.dsPreisdaten.Eof)
                    {
                        // Price-table keys are read without spaces and the row keys are trimmed,
                        // so padding from the database does not prevent a match.
                        if (Globals.theApp.dsPreisdaten.Load("HA").GetNoSpacesValue()
							== Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString().Trim() &&
							Globals.theApp.dsPreisdaten.Load("HS").GetNoSpacesValue()	== Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString().Trim() &&
							Globals.theApp.dsPreisdaten.Load("GKL").GetNoSpacesValue()
								== Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString().Trim() &&
							Globals.theApp.dsPreisdaten.Load("STKL").GetNoSpacesValue()
								== Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STKL"].ToString().Trim())
						{
							dPr = Globals.theApp.ConvertToDouble(Globals.theApp.dsPreisdaten.Load("Preis").lVal) / 100;
							break;
						}
                        Globals.theApp.dsPreisdaten.MoveNext();
                    }
                }

                // Value = price per unit times volume, with FM scaled by 100. Example: Preis 4500
                // gives dPr 45, and FM 250 then gives 45 * 250 / 100 = 112.5.
                double dHW = dPr * Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]) / 100;

                PrintRund(strStk,
                    Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(),
					Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString(),
                    Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString(), 
					Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STKL"].ToString(), 
					Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]),
					dHW, gridRundholz);
                // Every row adds to all three group levels and to the grand-total value.
                lStkMnh += Globals.theApp.ConvertToInt(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"]);
                dMnch += Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]);
                dPreisMnh += dHW;
				dPreisRund += dHW;
                lStkMnm += Globals.theApp.ConvertToInt(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"]);
                dMnm += Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]);
                dPreisMnm += dHW;
                dMnd += Globals.theApp.ConvertToDouble(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]);
                lStkMnd += Globals.theApp.ConvertToInt(Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"]);
                dPreisMnd += dHW;

                bool bHa = false;
                bool bHs = false;
                bool bGkl = false;

                // A key change toward the next row closes the group at that level and at every
                // level below it: a new HA closes HA, HS and GKL, and a new HS closes HS and GKL.
                if (i < (int)Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Count - 1)
                {
                    if (Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString().Trim() !=
                        Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i + 1]["HA"].ToString().Trim())
                        bGkl = bHs = bHa = true;

                    if (Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString().Trim() !=
                        Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i + 1]["HS"].ToString().Trim())
                        bGkl = bHs = true;

                    if (Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString().Trim() !=
                        Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i + 1]["GKL"].ToString().Trim())
                        bGkl = true;
                }
                else
				{
                    // The last row closes every open group.
                    bGkl = bHs = bHa = true;
				}

                // The GKL subtotal leaves STKL blank. This is the order the rows appear in: GKL,
                // then HS, then HA subtotal.
                if (bGkl)
                {
                    PrintRund(lStkMnh.ToString(), Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(),
						Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString(),
						Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString(), "", dMnch, dPreisMnh, gridRundholz);
                }
                if (bHs)
                {
					// The HS subtotal is skipped when its volume equals that of the GKL subtotal
					// just printed, for example when the HS group holds only one GKL group. The
					// test compares FM only.
					if (dMnm != dMnch)
					{
						PrintRund(lStkMnm.ToString(), 
							Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(),
							Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString(),
						"", "", dMnm, dPreisMnm, gridRundholz);
					}
                }
                if (bHa)
                {
                    // Likewise the HA subtotal is skipped when its volume equals the HS sum, so a
                    // single-HS group gets no repeated line.
                    if (dMnd != dMnm)
                    {
                        PrintRund(lStkMnd.ToString(), Sense.GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(),
                            "", "", "", dMnd, dPreisMnd, gridRundholz);
                    }
                }
                // Sums are reset only after all subtotals are printed, because the equality tests
                // above still need the inner sums.
                if (bGkl)
                {
                    lStkMnh = 0;
                    dMnch = 0;
                    dPreisMnh = 0;
                }
                if (bHs)
                {
                    lStkMnm = lStkMnh = 0;
                    dMnm = dMnch = 0;
                    dPreisMnm = dPreisMnh = 0;
                }
                if (bHa)
                {
                    lStkMnd = lStkMnm = lStkMnh = 0;
                    dMnd = dMnm = dMnch = 0;
                    dPreisMnd = dPreisMnm = dPreisMnh = 0;
                }
            }

			// The grand total leaves HA empty, which gives it SummeStyle1. lStkRund and dFmRund
			// come from fields rather than from this loop; dFmRund is multiplied by 100 to match
			// the scaled dFm that PrintRund expects.
			PrintRund(lStkRund.ToString(), "", "", "", "", dFmRund * 100, dPreisRund, gridRundholz);

			m_bInsertLang = true;
			gridRundholz.Refresh();
		}
	}
}
