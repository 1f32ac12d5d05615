/*
 * Builds the Schichtholz grid of the evaluation form. It loads the ID_TYPE 2 wood records of the
 * current file, either summed per HA, HS, GKL and STKL or, in the other view mode, as summed
 * unpriced records mixed with single priced records. It then prices each row and writes detail
 * lines, group subtotals and a grand total through PrintSchicht. Row order matters throughout,
 * because each subtotal is triggered by comparing a row with the next one. InsertHoeheProz
 * separately merges one row into the dsSektionsdaten table, adding to a row with the same four
 * keys or inserting the row at its sorted position.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Sense;
using Resco.Controls.SmartGrid;
using Resco.Controls.CommonControls;
using Resco.Controls.OutlookControls;
using System.Resources;


namespace Rundholz
{
  public partial class FormEvalDisp : FormKeyb
  {
    /// <summary>
    /// Refills gridSchichtholz from scratch and sets m_bInsertSchicht when done; the grand price
    /// total is also left in the dPreisSchicht field.
    /// </summary>
    private void InsertSchicht()
    {
      // Clearing first keeps a repeated call from appending to the previous output.
      gridSchichtholz.Rows.Clear();

      // A view setting of 1 or less takes the plain summary; larger values split priced and
      // unpriced records.
      if (Globals.theApp.ConvertToLong(Globals.theApp.ReadKonfig("ANSICHT_VORSCHAU")) <= 1)
      {
        // Preis is selected as the constant 0, so the Preis > 0 branch below is not taken and
        // POLTER and Einht_RM, which this query does not return, are not read.
        Globals.theApp.dsHolzdaten.ExecSql("select sum(STUECK) as STK, HA, HS, GKL, STKL, sum(RM) as RM, sum(FM) as FM, 0 as Preis from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2" + strWhereSchicht + " group by HA, HS, GKL, STKL order by HA, HS, GKL, STKL");
      }
      else
      {
        // Only records without their own Preis are summed here; POLTER is a constant 0, and
        // Einht_RM and Preis are grouping keys, so the columns line up with the priced rows
        // appended next.
        Globals.theApp.dsHolzdaten.ExecSql("select sum(0) as POLTER, sum(STUECK) as STK, HA, HS, GKL, STKL, Einht_RM, sum(RM) as RM, sum(FM) as FM, Preis from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2 and Preis is null" + Globals.theApp.formEvalDisp.strWhereSchicht + " group by HA, HS, GKL, STKL, Einht_RM, Preis order by HA, HS, GKL, STKL, Einht_RM, Preis");
        // Priced records are fetched one by one, unsummed, so each keeps its own POLTER, unit and
        // price and later prints as its own line.
        Globals.theApp.dsManteldaten.ExecSql("select POLTER, STUECK, HA, HS, GKL, STKL, Einht_RM, RM, FM, Preis from " + Globals.theApp.dsHolzdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2 and Preis is not null" + Globals.theApp.formEvalDisp.strWhereSchicht);

        // Copies each priced record into the summary table, mapping STUECK to STK, so the loop
        // below treats both kinds of row alike.
        for (int i = 0; i < GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows.Count; i++)
        {
          DataRow h = GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();
          h["POLTER"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["POLTER"];
          h["STK"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STUECK"];
          h["HA"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HA"];
          h["HS"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HS"];
          h["GKL"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["GKL"];
          h["STKL"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STKL"];
          h["Einht_RM"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["Einht_RM"];
          h["RM"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["RM"];
          h["FM"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["FM"];
          h["Preis"] = GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["Preis"];

          GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Add(h);
        }

        // The appended rows sit at the end, but the break logic compares neighbouring rows, so the
        // table must be reordered by its keys. Sorting the view alone is not enough, because the
        // loop indexes Rows directly.
        GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].DefaultView.Sort = "HA asc, HS asc, GKL asc, STKL asc, Einht_RM asc";
        DataTable sortedRowsTable = GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].DefaultView.ToTable();

        // The rows are cleared and refilled from the sorted copy so that Rows[i] itself follows
        // the sort order; each column is copied by position from a copy with the same column
        // layout.
        GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Clear();
        for (int i = 0; i < sortedRowsTable.Rows.Count; i++)
        {
          DataRow h = GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].NewRow();
          for (int c = 0; c < h.ItemArray.Length; ++c)
          {
            h[c] = sortedRowsTable.Rows[i].ItemArray[c];
          }
          GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Add(h);
        }
      }

      // Three nested running totals. The Kl set is closed when GKL changes, the Ha set when HS
      // changes and the Schicht set when HA changes; each wider change also closes the narrower
      // sets.
      long lStkHa = 0;
      long lStkKl = 0;
      long lStkSchicht = 0;

      double dRmHa = 0;
      double dRmKl = 0;
      double dRmSchicht = 0;

      double dFmHa = 0;
      double dFmKl = 0;
      double dFmSchicht = 0;

      double dPreisHa = 0;
      double dPreisKl = 0;
      double dPreisSchicht = 0;

      // The field collects the grand price total over all rows; the local of the same name shadows
      // it, hence the explicit this.
      this.dPreisSchicht = 0;

      double dPreis = 0;
      string strPreis = "/fm";
      string strPreisSortiment = "";

      for (int i = 0; i < GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Count; i++)
      {
        // By default a row is priced per fm and labelled with its stock count.
        dPreis = 0;
        strPreis = "/fm";
        strPreisSortiment = Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"]).ToString();

        // Rows from the priced query carry their own price here. Preis is in hundredths, so 4550
        // becomes 45.50; the unit comes from Einht_RM and the label shows the POLTER number.
        if (Globals.theApp.ConvertToLong(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["Preis"]) > 0)
        {
          dPreis = Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["Preis"]) / 100;
          strPreis = "/" + GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["Einht_RM"].ToString();
          strPreisSortiment = "PNr:" + GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["POLTER"].ToString();
        }

        if (dPreis == 0)
        {
          // Otherwise the price list is scanned from its first record for the first entry whose
          // HA, HS, GKL and STKL match the trimmed row values. With no match, the row stays at
          // price 0 per fm.
          Globals.theApp.dsPreisdaten.MoveFirst();
          while (!Globals.theApp.dsPreisdaten.Eof)
          {
            if (Globals.theApp.dsPreisdaten.Load("HA").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString().Trim() &&
                Globals.theApp.dsPreisdaten.Load("HS").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString().Trim() &&
                Globals.theApp.dsPreisdaten.Load("GKL").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString().Trim() &&
                Globals.theApp.dsPreisdaten.Load("STKL").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STKL"].ToString().Trim())
            {
              dPreis = Globals.theApp.ConvertToDouble(Globals.theApp.dsPreisdaten.Load("Preis").lVal) / 100;
              strPreis = Globals.theApp.dsPreisdaten.Load("Einheit").GetNoSpacesValue();
              break;
            }
            Globals.theApp.dsPreisdaten.MoveNext();
          }
        }

        // Any unit other than exactly /fm is charged on RM, while /fm is charged on FM; both are
        // divided by 100. For example, a price of 45.50 with FM 250 gives 45.50 * 250 / 100 =
        // 113.75.
        double thisPreisSchicht = 0;
        if (strPreis != "/fm")
          thisPreisSchicht = (dPreis * Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["RM"])) / 100;
        else
          thisPreisSchicht = (dPreis * Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"])) / 100;

        // The detail line is printed before any subtotal that this row may close.
        PrintSchicht(strPreisSortiment, GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString(), "-",
          Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["RM"]), Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]), thisPreisSchicht, gridSchichtholz);

        lStkHa += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"]);
        dRmHa += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["RM"]);
        dFmHa += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]);
        dPreisHa += thisPreisSchicht;

        lStkKl += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"]);
        dRmKl += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["RM"]);
        dFmKl += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]);
        dPreisKl += thisPreisSchicht;

        lStkSchicht += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["STK"]);
        dRmSchicht += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["RM"]);
        dFmSchicht += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]);
        dPreisSchicht += thisPreisSchicht;
        this.dPreisSchicht += thisPreisSchicht;

        bool bHaPrint = false;
        bool bKlPrint = false;
        bool bSchichtPrint = false;

        // A group ends when the next row differs in a trimmed key, and the last row closes every
        // group.
        if (i < GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows.Count - 1)
        {
          if (GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString().Trim() != GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i + 1]["HA"].ToString().Trim())
          {
            bHaPrint = bKlPrint = bSchichtPrint = true;
          }
          if (GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString().Trim() != GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i + 1]["HS"].ToString().Trim())
          {
            bKlPrint = bSchichtPrint = true;
          }
          if (GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString().Trim() != GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i + 1]["GKL"].ToString().Trim())
          {
            bSchichtPrint = true;
          }
        }
        else
        {
          bHaPrint = bKlPrint = bSchichtPrint = true;
        }

        // The subtotal is skipped when its FM sum equals this row's own FM. That is always the
        // case for a group of one row, so a lone row is not repeated.
        if (bSchichtPrint)
        {
          if (dFmKl != Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["FM"]))
          {
            PrintSchicht(lStkKl.ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["GKL"].ToString(), "", dRmKl, dFmKl, dPreisKl, gridSchichtholz);
          }
        }
        // The HS subtotal is printed on every HS or HA change, even for a single row.
        if (bKlPrint)
        {
          PrintSchicht(lStkHa.ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HS"].ToString(), "", "", dRmHa, dFmHa, dPreisHa, gridSchichtholz);
        }
        if (bHaPrint)
        {
          // The HA total is skipped when its FM equals the last HS subtotal, as happens when the
          // HA holds only one HS.
          if (dFmSchicht != dFmHa)
            PrintSchicht(lStkSchicht.ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsHolzdaten.TableName].Rows[i]["HA"].ToString(), "", "", "", dRmSchicht, dFmSchicht, dPreisSchicht, gridSchichtholz);
        }

        // The resets run after all prints, so each subtotal still sees its sums; a wider break
        // also clears the narrower sets.
        if (bSchichtPrint)
        {
          lStkKl = 0;
          dRmKl = 0;
          dFmKl = 0;
          dPreisKl = 0;
        }
        if (bKlPrint)
        {
          lStkHa = lStkKl = 0;
          dRmHa = dRmKl = 0;
          dFmHa = dFmKl = 0;
          dPreisHa = dPreisKl = 0;
        }

        if (bHaPrint)
        {
          lStkSchicht = lStkHa = lStkKl = 0;
          dRmSchicht = dRmHa = dRmKl = 0;
          dFmSchicht = dFmHa = dFmKl = 0;
          dPreisSchicht = dPreisHa = dPreisKl = 0;
        }

      }

      // The grand total line uses the form fields lStkSchicht, dRmSchicht and dFmSchicht, which
      // this method does not change, with RM and FM multiplied by 100. The price is the total
      // summed above.
      PrintSchicht(this.lStkSchicht.ToString(), "", "", "", "", this.dRmSchicht * 100, this.dFmSchicht * 100, this.dPreisSchicht, gridSchichtholz);

      m_bInsertSchicht = true;
      gridSchichtholz.Refresh();
    }

    /// <summary>
    /// Adds row to the dsSektionsdaten table. On the first row matching the trimmed HA, HS, GKL and
    /// STKL, it adds STK, RM and FM, each converted with ConvertToLong, and row itself is not
    /// added. Without a match, row is inserted, so it must be a detached row of that same table,
    /// because DataRowCollection rejects rows of another table and rows already added.
    /// </summary>
    private void InsertHoeheProz(DataRow row)
    {
      bool bInserted = false;
      for (int i = 0; i < GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows.Count; i++)
      {
        if (row["HA"].ToString().Trim() == GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HA"].ToString().Trim() &&
          row["HS"].ToString().Trim() == GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HS"].ToString().Trim() &&
          row["GKL"].ToString().Trim() == GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["GKL"].ToString().Trim() &&
          row["STKL"].ToString().Trim() == GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["STKL"].ToString().Trim())
        {
          GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["STK"] = Globals.theApp.ConvertToLong(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["STK"]) + Globals.theApp.ConvertToLong(row["STK"]);
          GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["RM"] = Globals.theApp.ConvertToLong(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["RM"]) + Globals.theApp.ConvertToLong(row["RM"]);
          GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["FM"] = Globals.theApp.ConvertToLong(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["FM"]) + Globals.theApp.ConvertToLong(row["FM"]);
          bInserted = true;
          break;
        }
      }
      // Sortierung
      if (!bInserted)
      {
        // The sort key pads each of the four untrimmed fields left-aligned to at least three
        // characters; for example, 2, 10, B and 3 give "2  10 B  3  ". Longer values are not cut,
        // so they shift the fields that follow.
        string neuerDatensatz = string.Format("{0,-3}{1,-3}{2,-3}{3,-3}", row["HA"].ToString(), row["HS"].ToString(), row["GKL"].ToString(), row["STKL"].ToString());
        for (int i = 0; i < GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows.Count; i++)
        {
          string datensatz = string.Format("{0,-3}{1,-3}{2,-3}{3,-3}", GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HA"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HS"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["GKL"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["STKL"].ToString());
          // The row is inserted before the first existing row whose key sorts after it, which
          // keeps an ordered table ordered; CompareTo compares by the current culture.
          if (neuerDatensatz.CompareTo(datensatz) < 0)
          {
            GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows.InsertAt(row, i);
            bInserted = true;
            break;
          }
        }

        // A key that sorts at or after every existing key goes to the end, as does any row when
        // the table is empty.
        if (!bInserted)
          GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows.Add(row);
      }
    }
  }
}
