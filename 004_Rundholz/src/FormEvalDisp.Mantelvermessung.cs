/*
 * Fills the Mantelvermessung grid with a grouped listing of the current file's type-2 rows, priced
 * from dsPreisdaten, with nested subtotal lines and a grand total. InsertMantel queries the sums
 * of pieces and FM per HA, HS, GKL and STKL, looks up each group's unit price, and prints a detail
 * line through PrintMantel. While it walks the sorted rows, it compares each row with the next to
 * decide which subtotal lines to print and which running sums to reset. It also accumulates
 * dPreisMantel and sets m_bInsertMantel after the grid is built.
 */
using Sense;

namespace Rundholz
{
  public partial class FormEvalDisp : Sense.FormKeyb
  {
    private void InsertMantel()
    {
      gridMantelvermessung.Rows.Clear();
      // Mantelvermessung
      ManteldatenDataset ds = Globals.theApp.dsManteldaten;
      // The ORDER BY matches the GROUP BY, so rows sharing HA, HS and GKL are adjacent, and the
      // subtotal logic below depends on that order. strWhereMantel is appended unchanged, so it
      // must start with " and" or be empty.
      ds.ExecSql("select HA, HS, GKL, STKL, sum (STUECK_GES) as STK, sum(FM_GES) as FM from " + Globals.theApp.dsManteldaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2" + strWhereMantel + " group by HA, HS, GKL, STKL order by HA, HS, GKL, STKL");

      // There are three levels of running sums. The _HA sums reset at each GKL break, the _HS sums
      // at an HS break, and the _ALL sums at an HA break, as set by the flags below.
      long nPieces_HA = 0;
      long nPieces_HS = 0;
      long nPieces_ALL = 0;
      double fFm_HA = 0;
      double fFm_HS = 0;
      double fFm_ALL = 0;
      double fPreis_HA = 0;
      double fPreis_HS = 0;
      double fPreis_ALL = 0;
      // dPreisMantel is a field: it is zeroed here and summed over every row for the grand total
      // line.
      dPreisMantel = 0;

      for (int i = 0; i < GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows.Count; i++)
      {
        double ePreis = 0;
        if (ePreis == 0)
        {
          // Scans the price table from its start for the first entry whose four keys equal this
          // row's trimmed values. If nothing matches, the price stays 0. The stored integer lVal
          // is divided by 100.
          Globals.theApp.dsPreisdaten.MoveFirst();
          while (!Globals.theApp.dsPreisdaten.Eof)
          {
            if (Globals.theApp.dsPreisdaten.Load("HA").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HA"].ToString().Trim() &&
                Globals.theApp.dsPreisdaten.Load("HS").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HS"].ToString().Trim() &&
                Globals.theApp.dsPreisdaten.Load("GKL").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["GKL"].ToString().Trim() &&
                Globals.theApp.dsPreisdaten.Load("STKL").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STKL"].ToString().Trim())
            { ePreis = Globals.theApp.ConvertToDouble(Globals.theApp.dsPreisdaten.Load("Preis").lVal) / 100; break; }
            Globals.theApp.dsPreisdaten.MoveNext();
          }
        }
        // For example, Preis lVal 4500 gives ePreis 45.0, and with FM 250 the line price is 45.0 *
        // 250 / 100 = 112.5.
        double ePreisGesamt = ePreis * Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["FM"]) / 100;
        PrintMantel(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HA"].ToString(),
                    GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HS"].ToString(),
                    GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["GKL"].ToString(),
                    GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STKL"].ToString(),
                    Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["FM"]),
                    ePreisGesamt,
                    gridMantelvermessung);
        nPieces_HA += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STK"]);
        fFm_HA += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["FM"]);
        fPreis_HA += ePreisGesamt;

        nPieces_HS += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STK"]);
        fFm_HS += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["FM"]);
        fPreis_HS += ePreisGesamt;

        nPieces_ALL += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["STK"]);
        fFm_ALL += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["FM"]);
        fPreis_ALL += ePreisGesamt;
        dPreisMantel += ePreisGesamt;

        // The flags come from comparing this row with the next one. An HA change sets all three
        // flags, an HS change sets bHaChanged and bGklChanged, and a GKL change sets only
        // bGklChanged. The last row sets all three, so every open subtotal is printed.
        bool bHsChanged = false;
        bool bHaChanged = false;
        bool bGklChanged = false;
        if (i < GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows.Count - 1)
        {
          if (GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HA"].ToString().Trim() != GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i + 1]["HA"].ToString().Trim())
          {
            bGklChanged = bHaChanged = bHsChanged = true;
          }
          if (GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HS"].ToString().Trim() != GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i + 1]["HS"].ToString().Trim())
            bGklChanged = bHaChanged = true;

          if (GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["GKL"].ToString().Trim() != GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i + 1]["GKL"].ToString().Trim())
            bGklChanged = true;
        }
        else
        {
          bHsChanged = true;
          bHaChanged = true;
          bGklChanged = true;
        }

        if (bGklChanged)
        {
          PrintMantel(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HA"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HS"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["GKL"].ToString(), "", fFm_HA, fPreis_HA, gridMantelvermessung);
        }

        if (bHaChanged)
        {
          // The HS-level line is skipped when its FM equals the GKL-level sum just printed, for
          // example when only one GKL group fed it, so no duplicate line appears.
          if (fFm_HS != fFm_HA)
          {
            PrintMantel(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HA"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HS"].ToString(), "", "", fFm_HS, fPreis_HS, gridMantelvermessung);
          }
        }

        if (bHsChanged)
        {
          // In the same way, the HA-level line is skipped when its FM would repeat the HS-level
          // FM.
          if (fFm_ALL != fFm_HS)
          {
            PrintMantel(GlobalsDb.mydataset.Tables[Globals.theApp.dsManteldaten.TableName].Rows[i]["HA"].ToString(), "", "", "", fFm_ALL, fPreis_ALL, gridMantelvermessung);
          }
        }

        // The resets come after the printing, so each subtotal line includes the current row. A
        // wider break also clears all narrower sums.
        if (bGklChanged)
        {
          nPieces_HA = 0;
          fFm_HA = 0;
          fPreis_HA = 0;
        }
        if (bHaChanged)
        {
          nPieces_HS = nPieces_HA = 0;
          fFm_HS = fFm_HA = 0;
          fPreis_HA = fPreis_HS = 0;
        }
        if (bHsChanged)
        {
          nPieces_ALL = nPieces_HS = nPieces_HA = 0;
          fFm_ALL = fFm_HS = fFm_HA = 0;
          fPreis_HA = fPreis_HS = fPreis_ALL = 0;
        }
      }
      // The grand total line has all keys blank. Its FM is taken from the field dFmMantel times
      // 100, not from the loop sums, and its price is dPreisMantel.
      PrintMantel("", "", "", "", dFmMantel * 100, dPreisMantel, gridMantelvermessung);
      // Records that the grid has been filled.
      m_bInsertMantel = true;
      gridMantelvermessung.Refresh();
    }
  }
}
