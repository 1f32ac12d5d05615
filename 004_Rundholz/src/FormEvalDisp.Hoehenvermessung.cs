/*
 * Fills gridHoehenvermessung with the section rows of the current file that have ID_TYPE 2, split
 * across their alternative HA and GKL values by percentage, then priced and subtotalled. The work
 * runs in two passes. First, rows with HA_Proz and GKL_Proz both at 100 are loaded grouped into
 * the dsSektionsdaten table, and every other row, read through a temporary SV_TEMP query, is
 * broken into share rows that go to InsertHoeheProz. Second, each row of that table is priced from
 * dsPreisdaten, written with PrintHoehe, and added to three running subtotals that are printed and
 * reset when HA, HS or GKL changes. The filter strWhereHoehe, GlobalsDb.mydataset and the fields
 * dPreisHoehe, lStkHoehe, dRmHoehe, dFmHoehe and m_bInsertHoehe are shared with the rest of the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Resco.Controls.SmartGrid;
using Resco.Controls;
using Sense;

namespace Rundholz
{
    public partial class FormEvalDisp : FormKeyb
    {
        /// <summary>
        /// Rebuilds the whole grid on each call. The grid is emptied first and refilled from the
        /// database, so calling this twice does not duplicate lines. The closing grand total line
        /// uses lStkHoehe, dRmHoehe and dFmHoehe, which this method reads but does not compute.
        /// </summary>
        private void InsertHoehe()
        {

            // The grid is cleared before any row is written, because every later PrintHoehe call
            // appends to it.
            gridHoehenvermessung.Rows.Clear();

            // gesamte Liste durchgehen
            SektionsdatenDataset dsSektQuery = new SektionsdatenDataset();
            // The table name is set before ExecSql so that the result lands in a table named
            // SV_TEMP. That name is what the Tables.Remove call after the loop deletes from
            // GlobalsDb.mydataset.
            dsSektQuery.TableName = "SV_TEMP";
            // Only rows whose HA or GKL is not fully assigned (percentage other than 100) are read
            // here. The grouped query on the next statement takes exactly the opposite condition,
            // so each source row is handled by one of the two paths and never by both. Ordering by
            // identity_id keeps the rows in the order they were inserted.
            dsSektQuery.ExecSql("select * from Sektionsdaten where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2" + strWhereHoehe + " AND (HA_Proz <> 100 OR GKL_Proz <> 100) order by identity_id");

            // Datensatz der nicht verteilten laden
            Globals.theApp.dsSektionsdaten.ExecSql("select sum(STUECK) as STK, HA, HS, GKL, STKL, sum(RM) as RM, sum(FM) as FM from " + Globals.theApp.dsSektionsdaten.TableName + " where ID_FILE = " + Globals.theApp.id_File + " and ID_TYPE = 2" + strWhereHoehe + " AND HA_Proz = 100 AND GKL_Proz = 100 group by HA, HS, GKL, STKL order by HA, HS, GKL, STKL");

            // Each SV_TEMP row is split into up to eight share rows plus one remainder row. Every
            // share is truncated to an integer separately. Example: STUECK 10, HA_Proz 60,
            // GKL_Proz 70, GKL2_Proz 30, HA2_Proz 40 gives GKL2 1 (1.8), HA2 2 (2.8), HA2 with
            // GKL2 1 (1.2), and the remainder 10-4 = 6.
            while (!dsSektQuery.Eof)
            {
                DataRow dw;
                // These running totals are reset for every source row. They collect what the share
                // rows have already taken, so the remainder row can receive the rest.
                long lstk, lfm, lrm;
                // The totals start at zero, so a row without any second or third share passes its
                // full STUECK, RM and FM on to the remainder row.
                lstk = lfm = lrm = 0;

                // die zuweisung ist kein muss
                object objZuweisung;


                // anteilsmäßig, resultat zurückrechnen
                if (Globals.theApp.ConvertToInt(dsSektQuery.Load("GKL2_Proz").lVal) > 0)
                {
                    // Share for GKL2 under the main HA. It takes HA_Proz times GKL2_Proz, and the
                    // division by 10000 turns two percentages into a fraction, for example
                    // 60*30/10000 = 0.18 of the amounts.
                    dw = GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].NewRow();

                    // Values are stored without spaces. The later price lookup and the group-break
                    // checks compare trimmed strings, so padded keys would not match.
                    dw["HA"] = dsSektQuery.Load("HA").GetNoSpacesValue();
                    dw["HS"] = dsSektQuery.Load("HS").GetNoSpacesValue();
                    dw["GKL"] = dsSektQuery.Load("GKL2").GetNoSpacesValue();
                    dw["STKL"] = dsSektQuery.Load("STKL").GetNoSpacesValue();
                    // The amount is assigned to the row and also kept in objZuweisung, so the same
                    // truncated int can be added to lstk. The remainder then matches exactly what
                    // the share rows hold.
                    dw["STK"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL2_Proz").lVal) / 10000.0);
                    lstk += (int)objZuweisung;
                    dw["RM"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("RM").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL2_Proz").lVal) / 10000.0);
                    lrm += (int)objZuweisung;
                    dw["FM"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("FM").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL2_Proz").lVal) / 10000.0);
                    lfm += (int)objZuweisung;

                    // The share row is handed over as a new, detached DataRow. Nothing here adds
                    // it to the table directly.
                    InsertHoeheProz(dw);
                }

                if (Globals.theApp.ConvertToInt(dsSektQuery.Load("GKL3_Proz").lVal) > 0)
                {
                    // The GKL3 share under the main HA, built the same way as the GKL2 share but
                    // with GKL3 and GKL3_Proz.
                    dw = GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].NewRow();

                    dw["HA"] = dsSektQuery.Load("HA").GetNoSpacesValue();
                    dw["HS"] = dsSektQuery.Load("HS").GetNoSpacesValue();
                    dw["GKL"] = dsSektQuery.Load("GKL3").GetNoSpacesValue();
                    dw["STKL"] = dsSektQuery.Load("STKL").GetNoSpacesValue();
                    // As with GKL2, a share below one unit truncates to 0. A 0 share still
                    // produces a row, and its lost fraction stays with the remainder.
                    dw["STK"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL3_Proz").lVal) / 10000.0);
                    lstk += (int)objZuweisung;
                    dw["RM"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("RM").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL3_Proz").lVal) / 10000.0);
                    lrm += (int)objZuweisung;
                    dw["FM"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("FM").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL3_Proz").lVal) / 10000.0);
                    lfm += (int)objZuweisung;

                    // Handed over like the GKL2 share. The quantities it took are already in lstk,
                    // lrm and lfm.
                    InsertHoeheProz(dw);
                }


                // Hektarsetzung, -prozent beachten
                if (Globals.theApp.ConvertToInt(dsSektQuery.Load("HA2_Proz").lVal) > 0)
                {
                    // Entered only when HA2_Proz is above zero. The main GKL share of HA2 uses
                    // HA2_Proz times GKL_Proz, while the GKL2 and GKL3 shares that follow use
                    // HA2_Proz times their own percentages.
                    dw = GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].NewRow();

                    // HA2 replaces HA, while HS, GKL and STKL are taken from the source row.
                    dw["HA"] = dsSektQuery.Load("HA2").GetNoSpacesValue();
                    dw["HS"] = dsSektQuery.Load("HS").GetNoSpacesValue();
                    dw["GKL"] = dsSektQuery.Load("GKL").GetNoSpacesValue();
                    dw["STKL"] = dsSektQuery.Load("STKL").GetNoSpacesValue();
                    // Example: STUECK 10, HA2_Proz 40, GKL_Proz 70 gives 10*40*70/10000 = 2.8,
                    // which is stored as 2.
                    dw["STK"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL_Proz").lVal) / 10000.0);
                    lstk += (int)objZuweisung;
                    dw["RM"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("RM").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL_Proz").lVal) / 10000.0);
                    lrm += (int)objZuweisung;
                    dw["FM"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("FM").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL_Proz").lVal) / 10000.0);
                    lfm += (int)objZuweisung;

                    // The HA2 main share is inserted before its quality splits. The nested GKL2
                    // and GKL3 blocks then reuse dw for new rows.
                    InsertHoeheProz(dw);

                    // anteilig bei Qualitäten


                    if (Globals.theApp.ConvertToInt(dsSektQuery.Load("GKL2_Proz").lVal) > 0)
                    {
                        // The GKL2 share under HA2. It is checked only when HA2_Proz is above
                        // zero, because the condition sits inside the HA2 block.
                        dw = GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].NewRow();

                        dw["HA"] = dsSektQuery.Load("HA2").GetNoSpacesValue();
                        dw["HS"] = dsSektQuery.Load("HS").GetNoSpacesValue();
                        dw["GKL"] = dsSektQuery.Load("GKL2").GetNoSpacesValue();
                        dw["STKL"] = dsSektQuery.Load("STKL").GetNoSpacesValue();
                        // Weighted by HA2_Proz and GKL2_Proz together. Example: 10*40*30/10000 =
                        // 1.2, which becomes 1.
                        dw["STK"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL2_Proz").lVal) / 10000.0);
                        lstk += (int)objZuweisung;
                        dw["RM"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("RM").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL2_Proz").lVal) / 10000.0);
                        lrm += (int)objZuweisung;
                        dw["FM"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("FM").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL2_Proz").lVal) / 10000.0);
                        lfm += (int)objZuweisung;

                        InsertHoeheProz(dw);
                    }

                    if (Globals.theApp.ConvertToInt(dsSektQuery.Load("GKL3_Proz").lVal) > 0)
                    {
                        // The GKL3 share under HA2, built like the GKL2 one with GKL3 and
                        // GKL3_Proz.
                        dw = GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].NewRow();

                        dw["HA"] = dsSektQuery.Load("HA2").GetNoSpacesValue();
                        dw["HS"] = dsSektQuery.Load("HS").GetNoSpacesValue();
                        dw["GKL"] = dsSektQuery.Load("GKL3").GetNoSpacesValue();
                        dw["STKL"] = dsSektQuery.Load("STKL").GetNoSpacesValue();
                        // As before, the truncated amount is also added to lstk, lrm and lfm so
                        // the remainder stays consistent.
                        dw["STK"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL3_Proz").lVal) / 10000.0);
                        lstk += (int)objZuweisung;
                        dw["RM"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("RM").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL3_Proz").lVal) / 10000.0);
                        lrm += (int)objZuweisung;
                        dw["FM"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("FM").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA2_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL3_Proz").lVal) / 10000.0);
                        lfm += (int)objZuweisung;

                        InsertHoeheProz(dw);
                    }
                }

                // HA 3 gleich wie HA 2
                if (Globals.theApp.ConvertToInt(dsSektQuery.Load("HA3_Proz").lVal) > 0)
                {
                    // The same structure as the HA2 block, but with HA3 and HA3_Proz. It runs
                    // independently of whether HA2_Proz was set.
                    dw = GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].NewRow();

                    dw["HA"] = dsSektQuery.Load("HA3").GetNoSpacesValue();
                    dw["HS"] = dsSektQuery.Load("HS").GetNoSpacesValue();
                    dw["GKL"] = dsSektQuery.Load("GKL").GetNoSpacesValue();
                    dw["STKL"] = dsSektQuery.Load("STKL").GetNoSpacesValue();
                    // HA3_Proz times GKL_Proz over 10000. For example, 10 pieces at 20 and 70
                    // percent gives 1.4, which becomes 1.
                    dw["STK"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL_Proz").lVal) / 10000.0);
                    lstk += (int)objZuweisung;
                    dw["RM"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("RM").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL_Proz").lVal) / 10000.0);
                    lrm += (int)objZuweisung;
                    dw["FM"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("FM").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL_Proz").lVal) / 10000.0);
                    lfm += (int)objZuweisung;

                    InsertHoeheProz(dw);

                    // anteilig bei Qualitäten


                    if (Globals.theApp.ConvertToInt(dsSektQuery.Load("GKL2_Proz").lVal) > 0)
                    {
                        // The GKL2 share under HA3, reached only when HA3_Proz is above zero.
                        dw = GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].NewRow();

                        dw["HA"] = dsSektQuery.Load("HA3").GetNoSpacesValue();
                        dw["HS"] = dsSektQuery.Load("HS").GetNoSpacesValue();
                        dw["GKL"] = dsSektQuery.Load("GKL2").GetNoSpacesValue();
                        dw["STKL"] = dsSektQuery.Load("STKL").GetNoSpacesValue();
                        dw["STK"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL2_Proz").lVal) / 10000.0);
                        lstk += (int)objZuweisung;
                        dw["RM"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("RM").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL2_Proz").lVal) / 10000.0);
                        lrm += (int)objZuweisung;
                        dw["FM"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("FM").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL2_Proz").lVal) / 10000.0);
                        lfm += (int)objZuweisung;

                        InsertHoeheProz(dw);
                    }

                    if (Globals.theApp.ConvertToInt(dsSektQuery.Load("GKL3_Proz").lVal) > 0)
                    {
                        // The GKL3 share under HA3, the last of the possible share rows.
                        dw = GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].NewRow();

                        dw["HA"] = dsSektQuery.Load("HA3").GetNoSpacesValue();
                        dw["HS"] = dsSektQuery.Load("HS").GetNoSpacesValue();
                        dw["GKL"] = dsSektQuery.Load("GKL3").GetNoSpacesValue();
                        dw["STKL"] = dsSektQuery.Load("STKL").GetNoSpacesValue();
                        // Weighted by HA3_Proz and GKL3_Proz, truncated like every other share.
                        dw["STK"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("STUECK").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL3_Proz").lVal) / 10000.0);
                        lstk += (int)objZuweisung;
                        dw["RM"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("RM").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL3_Proz").lVal) / 10000.0);
                        lrm += (int)objZuweisung;
                        dw["FM"] = objZuweisung = (int)(Globals.theApp.ConvertToDouble(dsSektQuery.Load("FM").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("HA3_Proz").lVal) * Globals.theApp.ConvertToDouble(dsSektQuery.Load("GKL3_Proz").lVal) / 10000.0);
                        lfm += (int)objZuweisung;

                        InsertHoeheProz(dw);

                    }
                }

                // Rest
                dw = GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].NewRow();

                // The remainder row keeps the original HA, HS, GKL and STKL. It is always created,
                // even when no share applied.
                dw["HA"] = dsSektQuery.Load("HA").GetNoSpacesValue();
                dw["HS"] = dsSektQuery.Load("HS").GetNoSpacesValue();
                dw["GKL"] = dsSektQuery.Load("GKL").GetNoSpacesValue();
                dw["STKL"] = dsSektQuery.Load("STKL").GetNoSpacesValue();
                // The remainder is the total minus everything the share rows took. It therefore
                // carries the main HA and GKL portion plus every fraction lost to truncation, so
                // the pieces of a source row always add up to STUECK. Example: 10 - (1+2+1) = 6.
                dw["STK"] = Globals.theApp.ConvertToLong(dsSektQuery.Load("STUECK").lVal) - lstk;
                dw["RM"] = Globals.theApp.ConvertToLong(dsSektQuery.Load("RM").lVal) - lrm;
                dw["FM"] = Globals.theApp.ConvertToLong(dsSektQuery.Load("FM").lVal) - lfm;

                InsertHoeheProz(dw);

                // Moves to the next source row. The loop ends when dsSektQuery reaches Eof.
                dsSektQuery.MoveNext();
            }

            // Removes the temporary SV_TEMP table from the shared dataset once all its rows have
            // been split.
            GlobalsDb.mydataset.Tables.Remove("SV_TEMP");

            // alle Datensätze nochmal durchlaufen und Summen errechnen, Werte übergeben

            long stk1, stk2, stk3;
            // Three levels of subtotals. Level 1 closes on a GKL change, level 2 on an HS change
            // and level 3 on an HA change; each higher level also closes the lower ones.
            double fm1, fm2, fm3;
            double rm1, rm2, rm3;
            double dblPreis1, dblPreis2, dblPreis3;

            stk1 = stk2 = stk3 = 0;
            fm1 = fm2 = fm3 = 0.0;
            rm1 = rm2 = rm3 = 0.0;
            dblPreis1 = dblPreis2 = dblPreis3 = 0.0;

            // The grand price total is rebuilt from zero here. It is only summed in the loop
            // below.
            dPreisHoehe = 0.0;

            // Walks the dsSektionsdaten table in its row order. The subtotal breaks below only
            // group correctly if rows with equal HA, HS and GKL sit next to each other.
            for (int i = 0; i < GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows.Count; i++)
            {
                // Preis holen
                double dblPrice = 0;
                // If no price entry matches, the unit stays "/fm" and the price stays 0, so the
                // row is shown with a price of 0.
                string strEinheit = "/fm";
                if (dblPrice == 0.0)
                {
                    // The price list is scanned from its start for every row, and the first entry
                    // whose HA, HS, GKL and STKL all match is used.
                    Globals.theApp.dsPreisdaten.MoveFirst();
                    while (!Globals.theApp.dsPreisdaten.Eof)
                    {
                        // Both sides are compared without surrounding spaces. The price side is
                        // stripped by GetNoSpacesValue and the row side by Trim.
                        if (Globals.theApp.dsPreisdaten.Load("HA").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HA"].ToString().Trim()
                            && Globals.theApp.dsPreisdaten.Load("HS").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HS"].ToString().Trim()
                            && Globals.theApp.dsPreisdaten.Load("GKL").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["GKL"].ToString().Trim()
                            && Globals.theApp.dsPreisdaten.Load("STKL").GetNoSpacesValue() == GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["STKL"].ToString().Trim())
                        {
                            // The stored price is divided by 100. For example, Preis 4500 becomes
                            // 45.0.
                            dblPrice = Globals.theApp.ConvertToDouble(Globals.theApp.dsPreisdaten.Load("Preis").lVal) / 100;
                            strEinheit = Globals.theApp.dsPreisdaten.Load("Einheit").GetNoSpacesValue();
                            // The loop stops at the first match, so later duplicate entries for
                            // the same key are ignored.
                            break;
                        }
                        Globals.theApp.dsPreisdaten.MoveNext();
                    }
                }

                // preis berechnen
                double dblPreis;
                // Any unit other than "/fm" prices the RM column, and "/fm" prices FM. Both are
                // divided by 100, for example 45.0 * 250 / 100 = 112.5.
                if (strEinheit != "/fm")
                    dblPreis = dblPrice * Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["RM"]) / 100.0;
                else
                    dblPreis = dblPrice * Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["FM"]) / 100.0;

                // in Grid schreiben
                PrintHoehe(Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["STK"]),
                                                     GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HA"].ToString(),
                                                     GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HS"].ToString(),
                                                     GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["GKL"].ToString(),
                                                     GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["STKL"].ToString(),
                                                     Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["RM"]),
                                                     Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["FM"]),
                                                     dblPreis,
                                                     gridHoehenvermessung);

                // GKL
                stk1 += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["STK"]);
                // The same STK, RM, FM and price are added to all three levels. The levels differ
                // only in when they are printed and reset.
                rm1 += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["RM"]);
                fm1 += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["FM"]);
                dblPreis1 += dblPreis;

                // STKL
                stk2 += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["STK"]);
                // Level 2 is labelled STKL, but its subtotal line further down is printed with HA
                // and HS and no GKL, so it groups by HA and HS.
                rm2 += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["RM"]);
                fm2 += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["FM"]);
                dblPreis2 += dblPreis;

                // Hektar
                stk3 += Globals.theApp.ConvertToInt(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["STK"]);
                // Level 3 holds the running totals for the current HA.
                rm3 += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["RM"]);
                fm3 += Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["FM"]);
                dblPreis3 += dblPreis;

                // gesamt
                dPreisHoehe += dblPreis;

                // The flags decide which subtotal lines follow the current detail line. They are
                // computed anew for every row.
                bool blnPrintHa = false, blnPrintStklQuery = false, blnPrintGkl = false;

                // überprüfen ob die Summen ausgegeben werden sollen
                if (i < GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows.Count - 1)
                {
                    // hektar (ausgabe bei ha != ha oder stkl != stkl oder gkl != gkl
                    if (GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HA"].ToString().Trim() != GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i + 1]["HA"].ToString().Trim())
                    {
                        // An HA change closes all three levels, even if HS and GKL stay the same.
                        blnPrintHa = blnPrintGkl = blnPrintStklQuery = true;
                    }
                    // stkl (ausgabe bei stkl != stkl oder gkl != gkl)
                    if (GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HS"].ToString().Trim() != GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i + 1]["HS"].ToString().Trim())
                    {
                        // An HS change closes the GKL and HS levels but keeps the HA total
                        // running.
                        blnPrintGkl = blnPrintStklQuery = true;
                    }

                    // gkl (wenn SO)
                    if (GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["GKL"].ToString().Trim() != GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i + 1]["GKL"].ToString().Trim())
                    {
                        // A GKL change closes only the innermost level.
                        blnPrintGkl = true;
                    }
                }
                else // wenn letzte Zeile
                {
                    // The last row has no successor to compare with, so every open subtotal is
                    // printed.
                    blnPrintGkl = blnPrintStklQuery = blnPrintHa = true;
                }


                // ausgabe
                if (blnPrintGkl)
                {
                    // The GKL subtotal is skipped when its FM equals the current row's FM, which
                    // happens when the group has one row. In that case the subtotal would only
                    // repeat the detail line.
                    if (fm1 != Globals.theApp.ConvertToDouble(GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["FM"]))
                        PrintHoehe(stk1, GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HA"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HS"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["GKL"].ToString(), "", rm1, fm1, dblPreis1, gridHoehenvermessung);
                }
                if (blnPrintStklQuery)
                {
                    // The HS-level subtotal is printed whenever its flag is set, with empty GKL
                    // and STKL.
                    PrintHoehe(stk2, GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HA"].ToString(), GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HS"].ToString(), "", "", rm2, fm2, dblPreis2, gridHoehenvermessung);
                }
                if (blnPrintHa)
                {
                    // The HA total is skipped when it equals the HS subtotal just printed, for
                    // example when the HA contains only one HS group.
                    if (fm3 != fm2)
                        PrintHoehe(stk3, GlobalsDb.mydataset.Tables[Globals.theApp.dsSektionsdaten.TableName].Rows[i]["HA"].ToString(), "", "", "", rm3, fm3, dblPreis3, gridHoehenvermessung);
                }

                // löschen
                if (blnPrintGkl)
                {
                    // The order of the resets matters. Each higher level clears its own counters
                    // and those of every level below it, so a new group never starts with sums
                    // left over from the old one.
                    stk1 = 0;
                    rm1 = 0.0;
                    fm1 = 0.0;
                    dblPreis1 = 0.0;
                }
                if (blnPrintStklQuery)
                {
                    // Clearing level 1 again here covers an HS change: when the flags come from an
                    // HS change, blnPrintGkl was also set, so both reset together.
                    stk2 = stk1 = 0;
                    rm2 = rm1 = 0.0;
                    fm2 = fm1 = 0.0;
                    dblPreis2 = dblPreis1 = 0.0;
                }
                if (blnPrintHa)
                {
                    // An HA change resets every level, so the next HA starts all sums at zero.
                    stk1 = stk2 = stk3 = 0;
                    rm1 = rm2 = rm3 = 0.0;
                    fm1 = fm2 = fm3 = 0.0;
                    dblPreis3 = dblPreis2 = dblPreis1 = 0.0;
                }
            }

            // zu Schluss noch den Gesamtbetrag ausgeben
            PrintHoehe(lStkHoehe, "", "", "", "", dRmHoehe * 100.0, dFmHoehe * 100.0, dPreisHoehe, gridHoehenvermessung);
            // The grand total line printed just above scales dRmHoehe and dFmHoehe by 100, the
            // inverse of the /100 used in the price formula. The flag then records that the grid
            // has been filled.
            m_bInsertHoehe = true;

            // Refresh is called only once, after all rows and subtotals have been written.
            gridHoehenvermessung.Refresh();
        }
    }
}
