/*
 * Brings an existing application database up to the structure the running software expects, then
 * makes sure the settings store holds licence and version entries. A four-character version code
 * is taken from index 6 of a stored version string and compared with the same slice of
 * GetSwVersion(). Each conversion step is its own if block keyed on that code, and every step sets
 * the next code, so one call runs all pending steps in ascending order, with Sichern called once
 * before the first. Codes below 0021 are read from KonfigAllgemein; the 0020 step copies those
 * settings out through WriteKonfig and deletes that table, and later codes come from ReadKonfig.
 * Most steps rebuild a table by renaming it to a Temp copy, letting the wrapper recreate it,
 * copying rows back with their identity values and reseeding the identity. A code that no step
 * handles leads to a prompt to delete and recreate the database file.
 */
using System;
using System.Collections.Generic;
using Sense;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Rundholz
{
    public partial class App : ClassDbAppBase
    {
        /// <summary>
        /// Returns false when the user declines to recreate a database whose code no step handles,
        /// or when deleting and reinitialising it throws; on those paths the default entries and
        /// licence checks at the end are skipped. Every other path returns true.
        /// </summary>
        public bool CheckDb()
        {
            // Becomes true in the first step that runs. Each step tests it, so Sichern(true,
            // "_Auto_Version") is called once per call before any schema change. At the end it
            // decides between writing the new VERSION and offering to recreate the database.
            bool bDbChanged = false;
            // Holds the database's four-character version code. It stays empty when
            // KonfigAllgemein has no record, which makes the second phase read VERSION through
            // ReadKonfig instead. After each step it holds the code that step produced.
            string sDbVers = "";

            // First phase: KonfigAllgemein exists only below code 0021, because the 0020 step
            // deletes it. When the table is missing or has no rows this whole phase is skipped.
            if (dsKonfigAllgemein.TableExists())
            {
                dsKonfigAllgemein.Reset();
                if (dsKonfigAllgemein.RecordCount > 0)
                {
                    // Takes characters 6 to 9 of the stored VERSION value; for example, a value
                    // with "0012" at index 6..9 gives "0012". A value shorter than ten characters
                    // makes Substring throw ArgumentOutOfRangeException, and nothing here catches
                    // it.
                    sDbVers = dsKonfigAllgemein.Load("VERSION").GetFormatedValue().Substring(6, 4);

                    // Equal codes mean the structure is current and no step runs. sDbVers still
                    // holds the code, so the second phase is entered but skips its steps for the
                    // same reason.
                    if (sDbVers != GetSwVersion().Substring(6, 4))
                    {


                        // The steps are separate ifs, not else-if, so they cascade. A database at
                        // 0016 runs 0016, 0017, 0018, 0019 and 0020 and leaves sDbVers at "0021";
                        // the second phase then continues up to "0035". Codes 0008 and 0009 share
                        // this step, and only the Manteldaten part is limited to 0008.
                        if (sDbVers == "0009" || sDbVers == "0008")
                        {
                            // Only the first step that runs calls Sichern. KonfigAllgemein is
                            // reset and read again afterwards, so the steps below find its record
                            // loaded when they call Field or Load.
                            if (!bDbChanged)
                            {
                                Sichern(true, "_Auto_Version");
                                dsKonfigAllgemein.Reset();
                                dsKonfigAllgemein.Read();
                            }
                            // Set after the Sichern check, so every later step in this call skips
                            // its own Sichern.
                            bDbChanged = true;
                            //Manteldaten: Spalte KORR_STUECK int hinzufügen
                            if (sDbVers == "0008")
                            {


                                #region Manteldaten
                                // Reset comes before RecordCount so the count reflects the table
                                // as it is now. A table without rows is not copied but passed to
                                // DeleteTable in the else branch.
                                dsManteldaten.Reset();
                                if (dsManteldaten.RecordCount > 0)
                                {
                                    // This is the rebuild pattern most steps use. The table is
                                    // renamed to a Temp name, and the new columns are added to the
                                    // Temp copy so the INSERT ... SELECT below finds them, holding
                                    // NULL. The cached DataTable is then dropped from
                                    // GlobalsDb.mydataset, and Reset follows; the INSERT relies on
                                    // Reset having recreated Manteldaten.
                                    ExecuteSqlCommand("sp_rename 'Manteldaten', 'MantelTemp'");
                                    AddColumn("MantelTemp", "KORR_STUECK", "INT");
                                    // Removing the cached DataTable means the next Reset starts
                                    // without the old in-memory schema stored under this name.
                                    GlobalsDb.mydataset.Tables.Remove(dsManteldaten.TableName);
                                    dsManteldaten.Reset();

                                    // IDENTITY_INSERT ON lets the copy write explicit identity_id
                                    // values, so every row keeps the id it had before the rebuild.
                                    // It is switched off right after the copy.
                                    ExecuteSqlCommand("SET IDENTITY_INSERT Manteldaten ON");
                                    // The same string names both sides of the copy, so every
                                    // column in it must exist in MantelTemp and in the new
                                    // Manteldaten. KORR_STUECK can appear in it because AddColumn
                                    // just created it in the Temp copy.
                                    string sSpalten = "ID_FILE, ID_TYPE, LOS, POLTER, HA, HS, GKL, STKL, LANG, DM, FM, FM_GES, ENTR, RiAb, RiAbArt, Kal, Nutz, Bemerk, WO_ID, STUECK, STUECK_GES, ABZUG_CM, ABZUG_PER, ABZUG_TYPE, HS_HAUPT, LONGITUDE, LATITUDE, KORR_STUECK, DU_STAT, UUID, identity_id";
                                    ExecuteSqlCommand("INSERT INTO Manteldaten (" + sSpalten + ") SELECT " + sSpalten + " FROM MantelTemp");
                                    ExecuteSqlCommand("SET IDENTITY_INSERT Manteldaten OFF");

                                    // identity_id fortlaufende Zählung erzeugen
                                    dsManteldaten.Reset();
                                    // Scans all copied rows for the highest identity_id. For
                                    // example, ids 3, 9 and 5 give iMax 9, and the column is then
                                    // reseeded to start at 10.
                                    long iMax = 0;
                                    while (!dsManteldaten.Eof)
                                    {
                                        // A null Identity compares false with >, so it never
                                        // reaches the cast into iMax.
                                        if (dsManteldaten.Identity > iMax && dsManteldaten.Identity != null)
                                            iMax = (long)dsManteldaten.Identity;
                                        dsManteldaten.MoveNext();
                                    }
                                    // A seed of iMax + 1 makes the next new row follow the highest
                                    // copied id: with iMax 9 the statement reads IDENTITY (10, 1).
                                    // If every copied Identity is null, iMax stays 0 and the seed
                                    // is 1.
                                    ExecuteSqlCommand("ALTER TABLE Manteldaten ALTER COLUMN identity_id IDENTITY (" + (iMax + 1) + ", 1)");

                                    // The Temp copy is dropped last, after the rows are back and
                                    // the seed is set.
                                    ExecuteSqlCommand("DROP TABLE MantelTemp");
                                }
                                else
                                {
                                    // An empty table has nothing to keep, so DeleteTable replaces
                                    // the whole rename-and-copy sequence.
                                    dsManteldaten.DeleteTable();
                                }
                                #endregion
                            }



                            #region KonfigAllgemein
                            // Runs for both 0008 and 0009. After the column is dropped, the cached
                            // KonfigAllgemein DataTable is removed and Reset, so the wrapper
                            // starts from the altered table.
                            ExecuteSqlCommand("ALTER TABLE KonfigAllgemein DROP COLUMN PIEPSER");
                            
                            GlobalsDb.mydataset.Tables.Remove(dsKonfigAllgemein.TableName);
                            dsKonfigAllgemein.Reset();
                            #endregion
                            #region Kopfdaten
                            // Kopfdaten gains LATITUDE and LONGITUDE as NVARCHAR(11) through the
                            // same rebuild, with its own column list and reseed.
                            dsKopfdaten.Reset();
                            if (dsKopfdaten.RecordCount > 0)
                            {
                                ExecuteSqlCommand("sp_rename 'Kopfdaten', 'KopfTemp'");
                                AddColumn("KopfTemp", "LATITUDE", "NVARCHAR(11)");
                                AddColumn("KopfTemp", "LONGITUDE", "NVARCHAR(11)");
                                GlobalsDb.mydataset.Tables.Remove(dsKopfdaten.TableName);
                                dsKopfdaten.Reset();

                                ExecuteSqlCommand("SET IDENTITY_INSERT Kopfdaten ON");
                                string sSpalten = "LISTE, DATUM, DU_MARK, DU_ANZAHL, HNRSET, HNR_LAST, HNR_ON, AUTO_VB, MODELL_VB, LAST_WO, SEL_LOS, SEL_POL, SEL_WO, SEL_VB, SEL_MV, SEL_HV, LISTE1, LISTE2, LISTE3, LISTE4, LISTE5, LISTE6, LISTE7, LISTE8, LISTE9, LISTE10, LISTE11, LISTE12, LISTE13, LISTE14, LISTE15, LISTE16, LISTE17, LISTE18, LISTE19, LISTE20, LISTE21, LISTE22, LISTE23, LISTE24, LISTE25, LISTE26, LISTE27, LISTE28, LISTE29, LISTE30, LISTE31, LISTE32, LISTE33, LISTE34, LISTE35, LISTE36, LISTE37, LISTE38, LISTE39, LISTE40, RECHNUNG, LIEFERSCHEIN, GUTSCHRIFT, DU_STAT, UUID, identity_id";
                                ExecuteSqlCommand("INSERT INTO Kopfdaten (" + sSpalten + ") SELECT " + sSpalten + " FROM KopfTemp");
                                ExecuteSqlCommand("SET IDENTITY_INSERT Kopfdaten OFF");

                                // identity_id fortlaufende Zählung erzeugen
                                dsKopfdaten.Reset();
                                long iMax = 0;
                                while (!dsKopfdaten.Eof)
                                {
                                    if (dsKopfdaten.Identity > iMax && dsKopfdaten.Identity != null)
                                        iMax = (long)dsKopfdaten.Identity;
                                    dsKopfdaten.MoveNext();
                                }
                                ExecuteSqlCommand("ALTER TABLE Kopfdaten ALTER COLUMN identity_id IDENTITY (" + (iMax + 1) + ", 1)");

                                ExecuteSqlCommand("DROP TABLE KopfTemp");
                            }
                            else
                            {
                                // Unlike the Manteldaten branch, Reset is called right after
                                // DeleteTable for Kopfdaten.
                                dsKopfdaten.DeleteTable();
                                dsKopfdaten.Reset();
                            }
                            #endregion
                            #region Hoehedaten
                            // Visits only rows with ID_TYPE = 2. Each KORREKTUR becomes 100 minus
                            // its old value, so 30 becomes 70 and 100 becomes 0. Running it twice
                            // would undo it; moving sDbVers to 0010 keeps the cascade from
                            // returning here.
                            dsHoehedaten.Reset("ID_TYPE = 2");
                            while (!dsHoehedaten.Eof)
                            {
                                // Read loads the current row into the Field buffers before one of
                                // them is changed.
                                dsHoehedaten.Read();
                                dsHoehedaten.Field("KORREKTUR").lVal = 100 - Globals.theApp.ConvertToInt(dsHoehedaten.Field("KORREKTUR").lVal);
                                // SaveDsNoUpdate leaves each row's change pending, and the single
                                // Update after the loop sends them together.
                                dsHoehedaten.SaveDsNoUpdate();
                                dsHoehedaten.MoveNext();
                            }
                            dsHoehedaten.Update();
                            #endregion
                            // Both 0008 and 0009 continue as 0010.
                            sDbVers = "0010";
                        }

                        // Code 0010 needs no structure change. A database starting here still gets
                        // Sichern, counts as changed and has its VERSION rewritten at the end.
                        if (sDbVers == "0010")
                        {
                            if (!bDbChanged)
                            {
                                Sichern(true, "_Auto_Version");
                                dsKonfigAllgemein.Reset();
                                dsKonfigAllgemein.Read();
                            }
                            bDbChanged = true;
                            sDbVers = "0011";
                        }


                        // A database starting at 0011 makes its Sichern call here. This step adds
                        // POLTER5 to POLTER8 as NVARCHAR(40) to Polterdaten through the rebuild
                        // pattern.
                        if (sDbVers == "0011")
                        {
                            if (!bDbChanged)
                            {
                                Sichern(true, "_Auto_Version");
                                dsKonfigAllgemein.Reset();
                                dsKonfigAllgemein.Read();
                            }
                            bDbChanged = true;
                            #region Polterdaten
                            dsPolterdaten.Reset();
                            if (dsPolterdaten.RecordCount > 0)
                            {
                                ExecuteSqlCommand("sp_rename 'Polterdaten', 'PolterTemp'");
                                AddColumn("PolterTemp", "POLTER5", "NVARCHAR(40)");
                                AddColumn("PolterTemp", "POLTER6", "NVARCHAR(40)");
                                AddColumn("PolterTemp", "POLTER7", "NVARCHAR(40)");
                                AddColumn("PolterTemp", "POLTER8", "NVARCHAR(40)");
                                GlobalsDb.mydataset.Tables.Remove(dsPolterdaten.TableName);
                                dsPolterdaten.Reset();

                                ExecuteSqlCommand("SET IDENTITY_INSERT Polterdaten ON");
                                // The four new POLTER columns are in the list and hold NULL after
                                // the copy.
                                string sSpalten = "ID_FILE, POLTER, DATUM, GRUPPE, POLTER1, POLTER2, POLTER3, POLTER4, POLTER5, POLTER6, POLTER7, POLTER8, LONGITUDE, LATITUDE, LAST, DU_STAT, UUID, identity_id";
                                ExecuteSqlCommand("INSERT INTO Polterdaten (" + sSpalten + ") SELECT " + sSpalten + " FROM PolterTemp");
                                ExecuteSqlCommand("SET IDENTITY_INSERT Polterdaten OFF");

                                // identity_id fortlaufende Zählung erzeugen
                                dsPolterdaten.Reset();
                                long iMax = 0;
                                while (!dsPolterdaten.Eof)
                                {
                                    if (dsPolterdaten.Identity > iMax && dsPolterdaten.Identity != null)
                                        iMax = (long)dsPolterdaten.Identity;
                                    dsPolterdaten.MoveNext();
                                }
                                // Same reseed as in the other rebuilds: the highest copied id plus
                                // one.
                                ExecuteSqlCommand("ALTER TABLE Polterdaten ALTER COLUMN identity_id IDENTITY (" + (iMax + 1) + ", 1)");

                                ExecuteSqlCommand("DROP TABLE PolterTemp");
                            }
                            else
                            {
                                // An empty Polterdaten is passed to DeleteTable instead of being
                                // copied.
                                dsPolterdaten.DeleteTable();
                            }
                            #endregion

                            sDbVers = "0012";
                        }
                        if (sDbVers == "0012")
                        {
                            if (!bDbChanged)
                            {
                                Sichern(true, "_Auto_Version");
                                dsKonfigAllgemein.Reset();
                                dsKonfigAllgemein.Read();
                            }
                            bDbChanged = true;
                            #region KonfigAllgemein
                            // 0012 rebuilds the settings table itself to add ANSICHT_VORSCHAU,
                            // clearing its cached DataTable before Reset just as for the data
                            // tables.
                            ExecuteSqlCommand("sp_rename 'KonfigAllgemein', 'KonfigAllgemeinTemp'");
                            AddColumn("KonfigAllgemeinTemp", "ANSICHT_VORSCHAU", "INT");
                            GlobalsDb.mydataset.Tables.Remove(dsKonfigAllgemein.TableName);
                            dsKonfigAllgemein.Reset();

                            ExecuteSqlCommand("SET IDENTITY_INSERT KonfigAllgemein ON");
                            // Lists the settings columns that exist after 0012. The 0016 step
                            // repeats this list with KLUPPE added.
                            string sRowsVal = "LIC0, LIC1, LIC2, LIC3, LIC4, VERSION, WALDORT_ANSICHT, SEL_FILE, HNR_LAST, ACTIVE_FORM, ACTIVE_FORM_INFO1, ACTIVE_FORM_INFO2, ACTIVE_FORM_INFO3, ANSICHT_VORSCHAU, identity_id";
                            ExecuteSqlCommand("INSERT INTO KonfigAllgemein (" + sRowsVal + ") SELECT " + sRowsVal + " FROM KonfigAllgemeinTemp");
                            ExecuteSqlCommand("SET IDENTITY_INSERT KonfigAllgemein OFF");
                            dsKonfigAllgemein.Reset();
                            // Unlike the data tables, the settings table is reseeded at 1 without
                            // scanning its rows.
                            ExecuteSqlCommand("ALTER TABLE KonfigAllgemein ALTER COLUMN identity_id IDENTITY (1, 1)");

                            ExecuteSqlCommand("DROP TABLE KonfigAllgemeinTemp");

                            // The record is read again after the rebuild and ANSICHT_VORSCHAU is
                            // set to 0, so the new column holds 0 instead of the NULL the copy
                            // left there.
                            dsKonfigAllgemein.Reset();
                            dsKonfigAllgemein.Read();
                            dsKonfigAllgemein.Field("ANSICHT_VORSCHAU").lVal = 0;
                            dsKonfigAllgemein.SaveDs();
                            #endregion

                            // Hands over to 0013, the Preis type change.
                            sDbVers = "0013";
                        }
                        if (sDbVers == "0013")
                        {
                            if (!bDbChanged)
                            {
                                Sichern(true, "_Auto_Version");
                                dsKonfigAllgemein.Reset();
                                dsKonfigAllgemein.Read();
                            }
                            bDbChanged = true;
                            #region Vorbeldaten
                            dsVorbeldaten.Reset();
                            // 0013 widens Preis to BIGINT in three tables with plain ALTER COLUMN
                            // and no row copy. Each wrapper is reset before the change, and its
                            // cached DataTable is removed and Reset afterwards.
                            ExecuteSqlCommand("ALTER TABLE Vorbeldaten ALTER COLUMN Preis BIGINT");
                            GlobalsDb.mydataset.Tables.Remove(dsVorbeldaten.TableName);
                            dsVorbeldaten.Reset();
                            #endregion
                            #region Holzdaten
                            dsHolzdaten.Reset();
                            ExecuteSqlCommand("ALTER TABLE Holzdaten ALTER COLUMN Preis BIGINT");
                            GlobalsDb.mydataset.Tables.Remove(dsHolzdaten.TableName);
                            dsHolzdaten.Reset();
                            #endregion
                            #region Preise
                            // Below code 0018 the prices table is still named Preise, so TableName
                            // is set before the wrapper touches it. The 0018 step renames the
                            // table to Preisdaten.
                            dsPreisdaten.TableName = "Preise";
                            dsPreisdaten.Reset();
                            ExecuteSqlCommand("ALTER TABLE Preise ALTER COLUMN Preis BIGINT");
                            GlobalsDb.mydataset.Tables.Remove(dsPreisdaten.TableName);
                            dsPreisdaten.Reset();
                            #endregion
                            sDbVers = "0014";
                        }

                        if (sDbVers == "0014")
                        {
                            if (!bDbChanged)
                            {
                                Sichern(true, "_Auto_Version");
                                dsKonfigAllgemein.Reset();
                                dsKonfigAllgemein.Read();
                            }
                            bDbChanged = true;
                            #region Vorbeldaten
                            // 0014 adds RFakt (INT) to Vorbeldaten through the rebuild pattern,
                            // and an empty table is deleted instead.
                            dsVorbeldaten.Reset();
                            if (dsVorbeldaten.RecordCount > 0)
                            {
                                ExecuteSqlCommand("sp_rename 'Vorbeldaten', 'VorbelTemp'");
                                AddColumn("VorbelTemp", "RFakt", "INT");
                                GlobalsDb.mydataset.Tables.Remove(dsVorbeldaten.TableName);
                                dsVorbeldaten.Reset();

                                ExecuteSqlCommand("SET IDENTITY_INSERT Vorbeldaten ON");
                                string sSpalten = "ID_FILE, ID_TYPE, LOS, POLTER, HA, HS, GKL, STKL_VON, STKL_BIS, LANG, AHL, UFakt, RFakt, ENTR, Kal, Nutz, Bemerk, Preis, WO_ID, MODELL, DU_STAT, UUID, identity_id";
                                ExecuteSqlCommand("INSERT INTO Vorbeldaten (" + sSpalten + ") SELECT " + sSpalten + " FROM VorbelTemp");
                                ExecuteSqlCommand("SET IDENTITY_INSERT Vorbeldaten OFF");

                                // identity_id fortlaufende Zählung erzeugen
                                dsVorbeldaten.Reset();
                                long iMax = 0;
                                while (!dsVorbeldaten.Eof)
                                {
                                    if (dsVorbeldaten.Identity > iMax && dsVorbeldaten.Identity != null)
                                        iMax = (long)dsVorbeldaten.Identity;
                                    dsVorbeldaten.MoveNext();
                                }
                                // Reseeds Vorbeldaten after its highest copied identity_id.
                                ExecuteSqlCommand("ALTER TABLE Vorbeldaten ALTER COLUMN identity_id IDENTITY (" + (iMax + 1) + ", 1)");

                                ExecuteSqlCommand("DROP TABLE VorbelTemp");

                            }
                            else
                            {
                                dsVorbeldaten.DeleteTable();
                            }
                            #endregion
                            sDbVers = "0015";
                        }



                        // 0015 changes no structure and only passes on to 0016. A database
                        // entering here still counts as changed.
                        if (sDbVers == "0015")
                        {
                            if (!bDbChanged)
                            {
                                Sichern(true, "_Auto_Version");
                                dsKonfigAllgemein.Reset();
                                dsKonfigAllgemein.Read();
                            }
                            bDbChanged = true;
                            sDbVers = "0016";
                        }


                        if (sDbVers == "0016")
                        {
                            if (!bDbChanged)
                            {
                                Sichern(true, "_Auto_Version");
                                dsKonfigAllgemein.Reset();
                                dsKonfigAllgemein.Read();
                            }
                            bDbChanged = true;
                            #region KonfigAllgemein
                            // 0016 repeats the 0012 settings rebuild to add KLUPPE. The copy list
                            // also carries ANSICHT_VORSCHAU, which exists since 0012.
                            ExecuteSqlCommand("sp_rename 'KonfigAllgemein', 'KonfigAllgemeinTemp'");
                            AddColumn("KonfigAllgemeinTemp", "KLUPPE", "INT");
                            GlobalsDb.mydataset.Tables.Remove(dsKonfigAllgemein.TableName);
                            dsKonfigAllgemein.Reset();

                            ExecuteSqlCommand("SET IDENTITY_INSERT KonfigAllgemein ON");
                            string sRowsVal = "LIC0, LIC1, LIC2, LIC3, LIC4, VERSION, WALDORT_ANSICHT, SEL_FILE, HNR_LAST, ACTIVE_FORM, ACTIVE_FORM_INFO1, ACTIVE_FORM_INFO2, ACTIVE_FORM_INFO3, ANSICHT_VORSCHAU, KLUPPE, identity_id";
                            ExecuteSqlCommand("INSERT INTO KonfigAllgemein (" + sRowsVal + ") SELECT " + sRowsVal + " FROM KonfigAllgemeinTemp");
                            ExecuteSqlCommand("SET IDENTITY_INSERT KonfigAllgemein OFF");
                            dsKonfigAllgemein.Reset();
                            // Reseeded at 1 again, as in 0012.
                            ExecuteSqlCommand("ALTER TABLE KonfigAllgemein ALTER COLUMN identity_id IDENTITY (1, 1)");

                            ExecuteSqlCommand("DROP TABLE KonfigAllgemeinTemp");

                            dsKonfigAllgemein.Reset();
                            dsKonfigAllgemein.Read();
                            // KLUPPE starts at 0 for the loaded record instead of NULL.
                            dsKonfigAllgemein.Field("KLUPPE").lVal = 0;
                            dsKonfigAllgemein.SaveDs();
                            #endregion

                            sDbVers = "0017";
                        }

                        if (sDbVers == "0017")
                        {
                            if (!bDbChanged)
                            {
                                Sichern(true, "_Auto_Version");
                                dsKonfigAllgemein.Reset();
                                dsKonfigAllgemein.Read();
                            }
                            bDbChanged = true;
                            #region Preisdaten (früher Preise)
                            // 0017 adds STUECK, VOL, FM and RM (INT) and PREIS_GES (BIGINT) to the
                            // prices table, still under the name Preise.
                            dsPreisdaten.TableName = "Preise";
                            dsPreisdaten.Reset();
                            if (dsPreisdaten.RecordCount > 0)
                            {
                                ExecuteSqlCommand("sp_rename 'Preise', 'PreiseTemp'");
                                AddColumn("PreiseTemp", "STUECK", "INT");
                                AddColumn("PreiseTemp", "VOL", "INT");
                                AddColumn("PreiseTemp", "FM", "INT");
                                AddColumn("PreiseTemp", "RM", "INT");
                                AddColumn("PreiseTemp", "PREIS_GES", "BIGINT");

                                GlobalsDb.mydataset.Tables.Remove(dsPreisdaten.TableName);
                                dsPreisdaten.Reset();

                                ExecuteSqlCommand("SET IDENTITY_INSERT Preise ON");
                                // The list must match the columns of both Preise and PreiseTemp,
                                // including the five added just above.
                                string sSpalten = "ID_FILE, HA, HS, GKL, STKL, Preis, Einheit, STUECK, VOL, FM, RM, Preis_GES, SORT_STAT, DU_STAT, UUID, identity_id";
                                ExecuteSqlCommand("INSERT INTO Preise (" + sSpalten + ") SELECT " + sSpalten + " FROM PreiseTemp");
                                ExecuteSqlCommand("SET IDENTITY_INSERT Preise OFF");

                                // identity_id fortlaufende Zählung erzeugen
                                dsPreisdaten.Reset();
                                long iMax = 0;
                                while (!dsPreisdaten.Eof)
                                {
                                    if (dsPreisdaten.Identity > iMax && dsPreisdaten.Identity != null)
                                        iMax = (long)dsPreisdaten.Identity;
                                    dsPreisdaten.MoveNext();
                                }
                                // Reseeds Preise after its highest copied identity_id.
                                ExecuteSqlCommand("ALTER TABLE Preise ALTER COLUMN identity_id IDENTITY (" + (iMax + 1) + ", 1)");

                                ExecuteSqlCommand("DROP TABLE PreiseTemp");
                            }
                            else
                                dsPreisdaten.DeleteTable();
                            #endregion

                            sDbVers = "0018";
                        }

                        if (sDbVers == "0018")
                        {
                            if (!bDbChanged)
                            {
                                Sichern(true, "_Auto_Version");
                                dsKonfigAllgemein.Reset();
                                dsKonfigAllgemein.Read();
                            }
                            bDbChanged = true;
                            #region Preisdaten (früher Preise)
                            // 0018 renames Preise to Preisdaten. When the table has rows, the
                            // cached DataTable is removed first and sp_rename renames the table in
                            // place, so no copy or reseed is needed; an empty table is deleted
                            // instead.
                            dsPreisdaten.TableName = "Preise";
                            dsPreisdaten.Reset();
                            if (dsPreisdaten.RecordCount > 0)
                            {
                                GlobalsDb.mydataset.Tables.Remove(dsPreisdaten.TableName);
                                ExecuteSqlCommand("sp_rename 'Preise', 'Preisdaten'");
                            }
                            else
                                dsPreisdaten.DeleteTable();
                            // TableName becomes Preisdaten in both branches, so later steps such
                            // as 0034 reach the renamed table.
                            dsPreisdaten.TableName = "Preisdaten";
                            #endregion

                            sDbVers = "0019";
                        }

                        if (sDbVers == "0019")
                        {
                            if (!bDbChanged)
                            {
                                Sichern(true, "_Auto_Version");
                                dsKonfigAllgemein.Reset();
                                dsKonfigAllgemein.Read();
                            }
                            bDbChanged = true;

                            #region Lizenzierung
                            // 0019 resets the licence entries. When LIC3 holds a value, the
                            // bVersionChange flag is set first. LIC0 then becomes 0 and LIC1
                            // becomes Crypt(0), the same pair written as defaults for an empty
                            // settings store at the end of this method.
                            if (!dsKonfigAllgemein.Load("LIC3").IsEmpty)
                                bVersionChange = true;
                            // Read loads the record into the Field buffers before LIC0 and LIC1
                            // are overwritten and saved with SaveDs.
                            dsKonfigAllgemein.Read();
                            dsKonfigAllgemein.Field("LIC0").lVal = 0;
                            dsKonfigAllgemein.Field("LIC1").lVal = Crypt(0);
                            dsKonfigAllgemein.SaveDs();
                            #endregion

                            sDbVers = "0020";
                        }

                        if (sDbVers == "0020")
                        {
                            if (!bDbChanged)
                            {
                                Sichern(true, "_Auto_Version");
                                dsKonfigAllgemein.Reset();
                                dsKonfigAllgemein.Read();
                            }
                            bDbChanged = true;

                            #region Einstellungen
                            // 0020 moves the configuration out of KonfigAllgemein. Fifteen entries
                            // are written through WriteKonfig with spaces removed by
                            // GetNoSpacesValue, and then KonfigAllgemein is deleted.
                            dsEinstellungen.Reset();
                            WriteKonfig("LIC0", dsKonfigAllgemein.Load("LIC0").GetNoSpacesValue());
                            WriteKonfig("LIC1", dsKonfigAllgemein.Load("LIC1").GetNoSpacesValue());
                            WriteKonfig("LIC2", dsKonfigAllgemein.Load("LIC2").GetNoSpacesValue());
                            WriteKonfig("LIC3", dsKonfigAllgemein.Load("LIC3").GetNoSpacesValue());
                            WriteKonfig("LIC4", dsKonfigAllgemein.Load("LIC4").GetNoSpacesValue());
                            // VERSION is copied with its old value. It is replaced by the software
                            // version only after all steps, when bDbChanged is true.
                            WriteKonfig("VERSION", dsKonfigAllgemein.Load("VERSION").GetNoSpacesValue());
                            WriteKonfig("WALDORT_ANSICHT", dsKonfigAllgemein.Load("WALDORT_ANSICHT").GetNoSpacesValue());
                            WriteKonfig("SEL_FILE", dsKonfigAllgemein.Load("SEL_FILE").GetNoSpacesValue());
                            WriteKonfig("HNR_LAST", dsKonfigAllgemein.Load("HNR_LAST").GetNoSpacesValue());
                            WriteKonfig("ACTIVE_FORM", dsKonfigAllgemein.Load("ACTIVE_FORM").GetNoSpacesValue());
                            WriteKonfig("ACTIVE_FORM_INFO1", dsKonfigAllgemein.Load("ACTIVE_FORM_INFO1").GetNoSpacesValue());
                            WriteKonfig("ACTIVE_FORM_INFO2", dsKonfigAllgemein.Load("ACTIVE_FORM_INFO2").GetNoSpacesValue());
                            WriteKonfig("ACTIVE_FORM_INFO3", dsKonfigAllgemein.Load("ACTIVE_FORM_INFO3").GetNoSpacesValue());
                            WriteKonfig("ANSICHT_VORSCHAU", dsKonfigAllgemein.Load("ANSICHT_VORSCHAU").GetNoSpacesValue());
                            WriteKonfig("KLUPPE", dsKonfigAllgemein.Load("KLUPPE").GetNoSpacesValue());
                            // Once this table is gone, later calls skip the first phase and take
                            // their code from ReadKonfig.
                            dsKonfigAllgemein.DeleteTable();
                            #endregion

                            // 0021 is handled by the second phase, which picks this value up
                            // because sDbVers is no longer empty.
                            sDbVers = "0021";
                        }
                    }
                }
            }

            // Second phase: it is entered when the settings store has rows or the first phase
            // produced a code. A new, empty database meets neither condition and goes straight to
            // the default entries below.
            dsEinstellungen.Reset();
            if (dsEinstellungen.RecordCount > 0 || sDbVers != "")
            {
                // With an empty sDbVers the code comes from ReadKonfig("VERSION"), again
                // characters 6 to 9. A stored value shorter than ten characters makes Substring
                // throw.
                if(sDbVers=="") sDbVers = this.ReadKonfig("VERSION").Substring(6, 4);

                if (sDbVers != GetSwVersion().Substring(6, 4))
                {
                    // From this point Sichern is not followed by re-reading KonfigAllgemein,
                    // because the steps below no longer use that table.
                    if (sDbVers == "0021")
                    {
                        if (!bDbChanged)
                        {
                            Sichern(true, "_Auto_Version");
                        }
                        bDbChanged = true;
                        #region Polterdaten
                        // 0021 rebuilds Polterdaten, Losdaten and Sektionsdaten one after another.
                        // Each has its own Temp copy, copy list and reseed, and each is deleted if
                        // empty.
                        dsPolterdaten.Reset();
                        if (dsPolterdaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("sp_rename 'Polterdaten', 'PolterdatenTemp'");
                            // LOS is added to the Temp copy and placed second in the list below.
                            // The order only has to agree on both sides of the copy, which reuse
                            // the same string.
                            AddColumn("PolterdatenTemp", "LOS", "INT");
                            GlobalsDb.mydataset.Tables.Remove(dsPolterdaten.TableName);
                            dsPolterdaten.Reset();

                            ExecuteSqlCommand("SET IDENTITY_INSERT Polterdaten ON");
                            string sSpalten = "ID_FILE, LOS, POLTER, DATUM, GRUPPE, POLTER1, POLTER2, POLTER3, POLTER4, POLTER5, POLTER6, POLTER7, POLTER8, LONGITUDE, LATITUDE, LAST, DU_STAT, UUID, identity_id";
                            ExecuteSqlCommand("INSERT INTO Polterdaten (" + sSpalten + ") SELECT " + sSpalten + " FROM PolterdatenTemp");
                            ExecuteSqlCommand("SET IDENTITY_INSERT Polterdaten OFF");

                            // identity_id fortlaufende Zählung erzeugen
                            dsPolterdaten.Reset();
                            long iMax = 0;
                            while (!dsPolterdaten.Eof)
                            {
                                if (dsPolterdaten.Identity > iMax && dsPolterdaten.Identity != null)
                                    iMax = (long)dsPolterdaten.Identity;
                                dsPolterdaten.MoveNext();
                            }
                            ExecuteSqlCommand("ALTER TABLE Polterdaten ALTER COLUMN identity_id IDENTITY (" + (iMax + 1) + ", 1)");

                            ExecuteSqlCommand("DROP TABLE PolterdatenTemp");
                        }
                        else
                            dsPolterdaten.DeleteTable();
                        #endregion

                        #region Losdaten
                        dsLosdaten.Reset();
                        if (dsLosdaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("sp_rename 'Losdaten', 'LosdatenTemp'");
                            // Losdaten gains SEL_POL as BIGINT, copied back with the LOS1 to LOS40
                            // columns.
                            AddColumn("LosdatenTemp", "SEL_POL", "BIGINT");
                            GlobalsDb.mydataset.Tables.Remove(dsLosdaten.TableName);
                            dsLosdaten.Reset();

                            ExecuteSqlCommand("SET IDENTITY_INSERT Losdaten ON");
                            string sSpalten = "ID_FILE, LOS, DATUM, DU_MARK, DU_ANZAHL, HNR_LAST, SEL_POL, LOS1, LOS2, LOS3, LOS4, LOS5, LOS6, LOS7, LOS8, LOS9, LOS10, LOS11, LOS12, LOS13, LOS14, LOS15, LOS16, LOS17, LOS18, LOS19, LOS20, LOS21, LOS22, LOS23, LOS24, LOS25, LOS26, LOS27, LOS28, LOS29, LOS30, LOS31, LOS32, LOS33, LOS34, LOS35, LOS36, LOS37, LOS38, LOS39, LOS40, LONGITUDE, LATITUDE, DU_STAT, UUID, identity_id";
                            ExecuteSqlCommand("INSERT INTO Losdaten (" + sSpalten + ") SELECT " + sSpalten + " FROM LosdatenTemp");
                            ExecuteSqlCommand("SET IDENTITY_INSERT Losdaten OFF");

                            // identity_id fortlaufende Zählung erzeugen
                            dsLosdaten.Reset();
                            long iMax = 0;
                            while (!dsLosdaten.Eof)
                            {
                                if (dsLosdaten.Identity > iMax && dsLosdaten.Identity != null)
                                    iMax = (long)dsLosdaten.Identity;
                                dsLosdaten.MoveNext();
                            }
                            ExecuteSqlCommand("ALTER TABLE Losdaten ALTER COLUMN identity_id IDENTITY (" + (iMax + 1) + ", 1)");

                            ExecuteSqlCommand("DROP TABLE LosdatenTemp");
                        }
                        else
                            dsLosdaten.DeleteTable();
                        #endregion

                        #region Sektionsdaten
                        dsSektionsdaten.Reset();
                        if (dsSektionsdaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("sp_rename 'Sektionsdaten', 'SektionsdatenTemp'");
                            // Adds ten columns: HA2, HA3, GKL2 and GKL3 as NVARCHAR(3), plus five
                            // INT percentage columns. They hold NULL after the copy, which the
                            // 0022 step relies on.
                            AddColumn("SektionsdatenTemp", "HA2", "NVARCHAR(3)");
                            AddColumn("SektionsdatenTemp", "HA3", "NVARCHAR(3)");
                            AddColumn("SektionsdatenTemp", "HA_Proz", "INT");
                            AddColumn("SektionsdatenTemp", "HA2_Proz", "INT");
                            AddColumn("SektionsdatenTemp", "HA3_Proz", "INT");
                            AddColumn("SektionsdatenTemp", "GKL2", "NVARCHAR(3)");
                            AddColumn("SektionsdatenTemp", "GKL3", "NVARCHAR(3)");
                            AddColumn("SektionsdatenTemp", "GKL_Proz", "INT");
                            AddColumn("SektionsdatenTemp", "GKL2_Proz", "INT");
                            AddColumn("SektionsdatenTemp", "GKL3_Proz", "INT");
                            GlobalsDb.mydataset.Tables.Remove(dsSektionsdaten.TableName);
                            dsSektionsdaten.Reset();

                            ExecuteSqlCommand("SET IDENTITY_INSERT Sektionsdaten ON");
                            // This list predates the columns just added. The copy fills the older
                            // columns, and the ten new ones are first copied in 0023.
                            string sSpalten = "ID_FILE, ID_TYPE, LOS, POLTER, SEKTION, TEIL, HOEHE, AHL, LANG_v, LANG_h, SEKT_LANG, LANG_Av, LANG_Ah, LANG_A, LANG_Bv, LANG_Bh, LANG_B, HOHE_A, HOHE_B, VOL_A, VOL_B, VOL_C, VOL, RFakt, RM, UFakt, FM, HA, HS, GKL, STKL, ENTR, STUECK, Kal, Nutz, Bemerk, WO_ID, HS_HAUPT, Einht_RM, LONGITUDE, LATITUDE, DU_STAT, UUID, identity_id";
                            ExecuteSqlCommand("INSERT INTO Sektionsdaten (" + sSpalten + ") SELECT " + sSpalten + " FROM SektionsdatenTemp");
                            ExecuteSqlCommand("SET IDENTITY_INSERT Sektionsdaten OFF");

                            // identity_id fortlaufende Zählung erzeugen
                            dsSektionsdaten.Reset();
                            long iMax = 0;
                            while (!dsSektionsdaten.Eof)
                            {
                                if (dsSektionsdaten.Identity > iMax && dsSektionsdaten.Identity != null)
                                    iMax = (long)dsSektionsdaten.Identity;
                                dsSektionsdaten.MoveNext();
                            }
                            ExecuteSqlCommand("ALTER TABLE Sektionsdaten ALTER COLUMN identity_id IDENTITY (" + (iMax + 1) + ", 1)");

                            ExecuteSqlCommand("DROP TABLE SektionsdatenTemp");
                        }
                        else
                            dsSektionsdaten.DeleteTable();
                        #endregion
                        // Continues directly into 0022, which fills the new percentage columns.
                        sDbVers = "0022";
                    }



                    if (sDbVers == "0022")
                    {
                        if (!bDbChanged)
                        {
                            Sichern(true, "_Auto_Version");
                        }
                        bDbChanged = true;
                        #region SetDefault Sektionsdaten bei Polterzeilen
                        dsSektionsdaten.Reset();
                        // 0022 fills the percentages added by 0021: rows with ID_TYPE = 2 whose
                        // HA_Proz is still NULL get HA_Proz and GKL_Proz 100. Because of the IS
                        // NULL test, rows that already have a value keep it.
                        if (dsSektionsdaten.RecordCount > 0)
                            ExecuteSqlCommand("UPDATE Sektionsdaten SET HA_Proz = 100, GKL_Proz = 100 WHERE ID_TYPE = 2 AND HA_Proz IS NULL");
                        else
                            dsSektionsdaten.DeleteTable();
                        #endregion
                        // Passes on to 0023, the PROZENT column.
                        sDbVers = "0023";
                    }

                    if (sDbVers == "0023")
                    {
                        if (!bDbChanged)
                        {
                            Sichern(true, "_Auto_Version");
                        }
                        bDbChanged = true;
                        #region Sektionsdaten
                        dsSektionsdaten.Reset();
                        // 0023 adds PROZENT (INT) to Sektionsdaten through the rebuild pattern.
                        if (dsSektionsdaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("sp_rename 'Sektionsdaten', 'SektionsdatenTemp'");
                            AddColumn("SektionsdatenTemp", "PROZENT", "INT");
                            GlobalsDb.mydataset.Tables.Remove(dsSektionsdaten.TableName);
                            dsSektionsdaten.Reset();

                            ExecuteSqlCommand("SET IDENTITY_INSERT Sektionsdaten ON");
                            // The copy list now carries the ten percentage and class columns
                            // created in 0021, but not yet PROZENT, which first appears in the
                            // 0025 list.
                            string sSpalten = "ID_FILE, ID_TYPE, LOS, POLTER, SEKTION, TEIL, HOEHE, AHL, LANG_v, LANG_h, SEKT_LANG, LANG_Av, LANG_Ah, LANG_A, LANG_Bv, LANG_Bh, LANG_B, HOHE_A, HOHE_B, VOL_A, VOL_B, VOL_C, VOL, RFakt, RM, UFakt, FM, HA, HA2, HA3, HA_Proz, HA2_Proz, HA3_Proz, HS, GKL, GKL2, GKL3, GKL_Proz, GKL2_Proz, GKL3_Proz, STKL, ENTR, STUECK, Kal, Nutz, Bemerk, WO_ID, HS_HAUPT, Einht_RM, LONGITUDE, LATITUDE, DU_STAT, UUID, identity_id";
                            ExecuteSqlCommand("INSERT INTO Sektionsdaten (" + sSpalten + ") SELECT " + sSpalten + " FROM SektionsdatenTemp");
                            ExecuteSqlCommand("SET IDENTITY_INSERT Sektionsdaten OFF");

                            // identity_id fortlaufende Zählung erzeugen
                            dsSektionsdaten.Reset();
                            long iMax = 0;
                            while (!dsSektionsdaten.Eof)
                            {
                                if (dsSektionsdaten.Identity > iMax && dsSektionsdaten.Identity != null)
                                    iMax = (long)dsSektionsdaten.Identity;
                                dsSektionsdaten.MoveNext();
                            }
                            // Reseeds Sektionsdaten after its highest copied identity_id.
                            ExecuteSqlCommand("ALTER TABLE Sektionsdaten ALTER COLUMN identity_id IDENTITY (" + (iMax + 1) + ", 1)");

                            ExecuteSqlCommand("DROP TABLE SektionsdatenTemp");
                        }
                        else
                            dsSektionsdaten.DeleteTable();
                        #endregion
                        sDbVers = "0024";
                    }


                    if (sDbVers == "0024")
                    {
                        if (!bDbChanged)
                        {
                            Sichern(true, "_Auto_Version");
                        }
                        bDbChanged = true;
                        #region Holzdaten
                        dsHolzdaten.Reset();
                        // 0024 adds NF (INT) to Holzdaten and SEL_NF (BIGINT) to Kopfdaten, each
                        // through its own rebuild.
                        if (dsHolzdaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("sp_rename 'Holzdaten', 'HolzdatenTemp'");
                            AddColumn("HolzdatenTemp", "NF", "INT");
                            GlobalsDb.mydataset.Tables.Remove(dsHolzdaten.TableName);
                            dsHolzdaten.Reset();

                            ExecuteSqlCommand("SET IDENTITY_INSERT Holzdaten ON");
                            string sSpalten = "ID_FILE, ID_TYPE, LOS, POLTER, HNr, KLST_A, KLST_N, HA, HS, GKL, STKL, LANG, DM, AHL, RM, UFakt, FM, STUECK, ENTR, RiAb, RiAbArt, Kal, Nutz, Bemerk, Preis, Frei1, Frei2, Frei3, Bem_Flag, Einht_RM, WO_ID, ABZUG_CM, ABZUG_PER, ABZUG_TYPE, HS_HAUPT, Schaetz, LONGITUDE, LATITUDE, DU_STAT, UUID, identity_id";
                            ExecuteSqlCommand("INSERT INTO Holzdaten (" + sSpalten + ") SELECT " + sSpalten + " FROM HolzdatenTemp");
                            ExecuteSqlCommand("SET IDENTITY_INSERT Holzdaten OFF");

                            // identity_id fortlaufende Zählung erzeugen
                            dsHolzdaten.Reset();
                            long iMax = 0;
                            while (!dsHolzdaten.Eof)
                            {
                                if (dsHolzdaten.Identity > iMax && dsHolzdaten.Identity != null)
                                    iMax = (long)dsHolzdaten.Identity;
                                dsHolzdaten.MoveNext();
                            }
                            // Reseeds Holzdaten after its highest copied identity_id.
                            ExecuteSqlCommand("ALTER TABLE Holzdaten ALTER COLUMN identity_id IDENTITY (" + (iMax + 1) + ", 1)");

                            ExecuteSqlCommand("DROP TABLE HolzdatenTemp");
                        }
                        else
                            dsHolzdaten.DeleteTable();
                        #endregion

                        #region Kopfdaten
                        dsKopfdaten.Reset();
                        if (dsKopfdaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("sp_rename 'Kopfdaten', 'KopfTemp'");
                            AddColumn("KopfTemp", "SEL_NF", "BIGINT");
                            GlobalsDb.mydataset.Tables.Remove(dsKopfdaten.TableName);
                            dsKopfdaten.Reset();

                            ExecuteSqlCommand("SET IDENTITY_INSERT Kopfdaten ON");
                            string sSpalten = "LISTE, DATUM, DU_MARK, DU_ANZAHL, HNRSET, HNR_LAST, HNR_ON, AUTO_VB, MODELL_VB, LAST_WO, SEL_LOS, SEL_POL, SEL_WO, SEL_VB, SEL_MV, SEL_HV, LISTE1, LISTE2, LISTE3, LISTE4, LISTE5, LISTE6, LISTE7, LISTE8, LISTE9, LISTE10, LISTE11, LISTE12, LISTE13, LISTE14, LISTE15, LISTE16, LISTE17, LISTE18, LISTE19, LISTE20, LISTE21, LISTE22, LISTE23, LISTE24, LISTE25, LISTE26, LISTE27, LISTE28, LISTE29, LISTE30, LISTE31, LISTE32, LISTE33, LISTE34, LISTE35, LISTE36, LISTE37, LISTE38, LISTE39, LISTE40, RECHNUNG, LIEFERSCHEIN, GUTSCHRIFT, DU_STAT, UUID, identity_id";
                            ExecuteSqlCommand("INSERT INTO Kopfdaten (" + sSpalten + ") SELECT " + sSpalten + " FROM KopfTemp");
                            ExecuteSqlCommand("SET IDENTITY_INSERT Kopfdaten OFF");

                            // identity_id fortlaufende Zählung erzeugen
                            dsKopfdaten.Reset();
                            long iMax = 0;
                            while (!dsKopfdaten.Eof)
                            {
                                if (dsKopfdaten.Identity > iMax && dsKopfdaten.Identity != null)
                                    iMax = (long)dsKopfdaten.Identity;
                                dsKopfdaten.MoveNext();
                            }
                            ExecuteSqlCommand("ALTER TABLE Kopfdaten ALTER COLUMN identity_id IDENTITY (" + (iMax + 1) + ", 1)");

                            ExecuteSqlCommand("DROP TABLE KopfTemp");
                        }
                        else
                        {
                            // As in the 0008/0009 step, the Kopfdaten wrapper is Reset right after
                            // DeleteTable.
                            dsKopfdaten.DeleteTable();
                            dsKopfdaten.Reset();
                        }
                        #endregion

                        sDbVers = "0025";
                    }

                    if (sDbVers == "0025")
                    {
                        if (!bDbChanged)
                        {
                            Sichern(true, "_Auto_Version");
                        }
                        bDbChanged = true;
                        #region Manteldaten
                        // 0025 rebuilds Manteldaten and then Sektionsdaten without adding columns.
                        // Each table is recreated from its current definition and the listed
                        // columns are copied back.
                        dsManteldaten.Reset();
                        if (dsManteldaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("sp_rename 'Manteldaten', 'ManteldatenTemp'");
                            GlobalsDb.mydataset.Tables.Remove(dsManteldaten.TableName);
                            dsManteldaten.Reset();

                            ExecuteSqlCommand("SET IDENTITY_INSERT Manteldaten ON");
                            string sSpalten = "ID_FILE, ID_TYPE, LOS, POLTER, HA, HS, GKL, STKL, LANG, DM, FM, FM_GES, ENTR, RiAb, RiAbArt, Kal, Nutz, Bemerk, WO_ID, STUECK, STUECK_GES, ABZUG_CM, ABZUG_PER, ABZUG_TYPE, HS_HAUPT, LONGITUDE, LATITUDE, KORR_STUECK, DU_STAT, UUID, identity_id";
                            ExecuteSqlCommand("INSERT INTO Manteldaten (" + sSpalten + ") SELECT " + sSpalten + " FROM ManteldatenTemp");
                            ExecuteSqlCommand("SET IDENTITY_INSERT Manteldaten OFF");

                            // identity_id fortlaufende Zählung erzeugen
                            dsManteldaten.Reset();
                            long iMax = 0;
                            while (!dsManteldaten.Eof)
                            {
                                if (dsManteldaten.Identity > iMax && dsManteldaten.Identity != null)
                                    iMax = (long)dsManteldaten.Identity;
                                dsManteldaten.MoveNext();
                            }
                            ExecuteSqlCommand("ALTER TABLE Manteldaten ALTER COLUMN identity_id IDENTITY (" + (iMax + 1) + ", 1)");

                            ExecuteSqlCommand("DROP TABLE ManteldatenTemp");
                        }
                        else
                            dsManteldaten.DeleteTable();
                        #endregion
                        #region Sektionsdaten
                        dsSektionsdaten.Reset();
                        if (dsSektionsdaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("sp_rename 'Sektionsdaten', 'SektionsdatenTemp'");
                            GlobalsDb.mydataset.Tables.Remove(dsSektionsdaten.TableName);
                            dsSektionsdaten.Reset();

                            ExecuteSqlCommand("SET IDENTITY_INSERT Sektionsdaten ON");
                            // This is the first Sektionsdaten list to include PROZENT, which 0023
                            // added to the table.
                            string sSpalten = "ID_FILE, ID_TYPE, LOS, POLTER, SEKTION, TEIL, HOEHE, AHL, LANG_v, LANG_h, SEKT_LANG, LANG_Av, LANG_Ah, LANG_A, LANG_Bv, LANG_Bh, LANG_B, HOHE_A, HOHE_B, VOL_A, VOL_B, VOL_C, VOL, RFakt, RM, UFakt, FM, HA, HA2, HA3, HA_Proz, HA2_Proz, HA3_Proz, HS, GKL, GKL2, GKL3, GKL_Proz, GKL2_Proz, GKL3_Proz, STKL, ENTR, STUECK, PROZENT, Kal, Nutz, Bemerk, WO_ID, HS_HAUPT, Einht_RM, LONGITUDE, LATITUDE, DU_STAT, UUID, identity_id";
                            ExecuteSqlCommand("INSERT INTO Sektionsdaten (" + sSpalten + ") SELECT " + sSpalten + " FROM SektionsdatenTemp");
                            ExecuteSqlCommand("SET IDENTITY_INSERT Sektionsdaten OFF");

                            // identity_id fortlaufende Zählung erzeugen
                            dsSektionsdaten.Reset();
                            long iMax = 0;
                            while (!dsSektionsdaten.Eof)
                            {
                                if (dsSektionsdaten.Identity > iMax && dsSektionsdaten.Identity != null)
                                    iMax = (long)dsSektionsdaten.Identity;
                                dsSektionsdaten.MoveNext();
                            }
                            ExecuteSqlCommand("ALTER TABLE Sektionsdaten ALTER COLUMN identity_id IDENTITY (" + (iMax + 1) + ", 1)");

                            ExecuteSqlCommand("DROP TABLE SektionsdatenTemp");
                        }
                        else
                            dsSektionsdaten.DeleteTable();
                        #endregion
                        sDbVers = "0026";
                    }

                    if (sDbVers == "0026")
                    {
                        if (!bDbChanged)
                        {
                            Sichern(true, "_Auto_Version");
                        }
                        bDbChanged = true;
                        #region Polterdaten
                        // 0026 rebuilds Polterdaten the same way, with no column added in the Temp
                        // copy.
                        dsPolterdaten.Reset();
                        if (dsPolterdaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("sp_rename 'Polterdaten', 'PolterdatenTemp'");
                            GlobalsDb.mydataset.Tables.Remove(dsPolterdaten.TableName);
                            dsPolterdaten.Reset();

                            ExecuteSqlCommand("SET IDENTITY_INSERT Polterdaten ON");
                            string sSpalten = "ID_FILE, LOS, POLTER, DATUM, GRUPPE, POLTER1, POLTER2, POLTER3, POLTER4, POLTER5, POLTER6, POLTER7, POLTER8, LONGITUDE, LATITUDE, LAST, DU_STAT, UUID, identity_id";
                            ExecuteSqlCommand("INSERT INTO Polterdaten (" + sSpalten + ") SELECT " + sSpalten + " FROM PolterdatenTemp");
                            ExecuteSqlCommand("SET IDENTITY_INSERT Polterdaten OFF");

                            // identity_id fortlaufende Zählung erzeugen
                            dsPolterdaten.Reset();
                            long iMax = 0;
                            while (!dsPolterdaten.Eof)
                            {
                                if (dsPolterdaten.Identity > iMax && dsPolterdaten.Identity != null)
                                    iMax = (long)dsPolterdaten.Identity;
                                dsPolterdaten.MoveNext();
                            }
                            ExecuteSqlCommand("ALTER TABLE Polterdaten ALTER COLUMN identity_id IDENTITY (" + (iMax + 1) + ", 1)");

                            ExecuteSqlCommand("DROP TABLE PolterdatenTemp");
                        }
                        else
                            dsPolterdaten.DeleteTable();
                        #endregion

                        sDbVers = "0027";
                    }

                    if (sDbVers == "0027")
                    {
                        if (!bDbChanged)
                        {
                            Sichern(true, "_Auto_Version");
                        }
                        bDbChanged = true;
                        #region Polterdaten
                        // 0027 rebuilds Polterdaten again. Its copy list now includes STUECK,
                        // which must exist in PolterdatenTemp because no AddColumn precedes the
                        // copy.
                        dsPolterdaten.Reset();
                        if (dsPolterdaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("sp_rename 'Polterdaten', 'PolterdatenTemp'");
                            GlobalsDb.mydataset.Tables.Remove(dsPolterdaten.TableName);
                            dsPolterdaten.Reset();
                            ExecuteSqlCommand("SET IDENTITY_INSERT Polterdaten ON");
                            string sSpalten = "ID_FILE, LOS, POLTER, DATUM, GRUPPE, POLTER1, POLTER2, POLTER3, POLTER4, POLTER5, POLTER6, POLTER7, POLTER8, LONGITUDE, LATITUDE, STUECK, LAST, DU_STAT, UUID, identity_id";
                            ExecuteSqlCommand("INSERT INTO Polterdaten (" + sSpalten + ") SELECT " + sSpalten + " FROM PolterdatenTemp");
                            ExecuteSqlCommand("SET IDENTITY_INSERT Polterdaten OFF");
                            // identity_id fortlaufende Zählung erzeugen
                            dsPolterdaten.Reset();
                            long iMax = 0;
                            while (!dsPolterdaten.Eof)
                            {
                                if (dsPolterdaten.Identity > iMax && dsPolterdaten.Identity != null)
                                    iMax = (long)dsPolterdaten.Identity;
                                dsPolterdaten.MoveNext();
                            }
                            ExecuteSqlCommand("ALTER TABLE Polterdaten ALTER COLUMN identity_id IDENTITY (" + (iMax + 1) + ", 1)");

                            ExecuteSqlCommand("DROP TABLE PolterdatenTemp");
                        }
                        else
                            dsPolterdaten.DeleteTable();
                        #endregion

                        sDbVers = "0028";
                    }

                    if (sDbVers == "0028")
                    {
                        if (!bDbChanged)
                        {
                            Sichern(true, "_Auto_Version");
                        }
                        bDbChanged = true;
                        #region Kopfdaten
                        // 0028 widens Kopfdaten.LISTE to NVARCHAR(20) in place, so no copy or
                        // reseed is needed. Reset afterwards reloads the wrapper.
                        dsKopfdaten.Reset();
                        if (dsKopfdaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("ALTER TABLE Kopfdaten ALTER COLUMN LISTE NVARCHAR(20)");
                            dsKopfdaten.Reset();
                        }
                        else
                            dsKopfdaten.DeleteTable();
                        #endregion

                        sDbVers = "0029";
                    }


                    if (sDbVers == "0029")
                    {
                        if (!bDbChanged)
                        {
                            Sichern(true, "_Auto_Version");
                        }
                        bDbChanged = true;
                        #region Kopfdaten
                        // 0029 adds GEAENDERT_AM (NVARCHAR(19)) to Kopfdaten and LANG_BIS and
                        // AHL_BIS (INT) to Vorbeldaten.
                        dsKopfdaten.Reset();
                        if (dsKopfdaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("sp_rename 'Kopfdaten', 'KopfTemp'");
                            AddColumn("KopfTemp", "GEAENDERT_AM", "NVARCHAR(19)");
                            GlobalsDb.mydataset.Tables.Remove(dsKopfdaten.TableName);
                            dsKopfdaten.Reset();

                            ExecuteSqlCommand("SET IDENTITY_INSERT Kopfdaten ON");
                            // This Kopfdaten list is the first to include SEL_NF and the new
                            // GEAENDERT_AM.
                            string sSpalten = "LISTE, DATUM, DU_MARK, DU_ANZAHL, HNRSET, HNR_LAST, HNR_ON, AUTO_VB, MODELL_VB, LAST_WO, SEL_LOS, SEL_POL, SEL_NF, SEL_WO, SEL_VB, SEL_MV, SEL_HV, LISTE1, LISTE2, LISTE3, LISTE4, LISTE5, LISTE6, LISTE7, LISTE8, LISTE9, LISTE10, LISTE11, LISTE12, LISTE13, LISTE14, LISTE15, LISTE16, LISTE17, LISTE18, LISTE19, LISTE20, LISTE21, LISTE22, LISTE23, LISTE24, LISTE25, LISTE26, LISTE27, LISTE28, LISTE29, LISTE30, LISTE31, LISTE32, LISTE33, LISTE34, LISTE35, LISTE36, LISTE37, LISTE38, LISTE39, LISTE40, RECHNUNG, LIEFERSCHEIN, GUTSCHRIFT, DU_STAT, UUID, GEAENDERT_AM, identity_id";
                            ExecuteSqlCommand("INSERT INTO Kopfdaten (" + sSpalten + ") SELECT " + sSpalten + " FROM KopfTemp");
                            ExecuteSqlCommand("SET IDENTITY_INSERT Kopfdaten OFF");

                            // identity_id fortlaufende Zählung erzeugen
                            dsKopfdaten.Reset();
                            long iMax = 0;
                            while (!dsKopfdaten.Eof)
                            {
                                if (dsKopfdaten.Identity > iMax && dsKopfdaten.Identity != null)
                                    iMax = (long)dsKopfdaten.Identity;
                                dsKopfdaten.MoveNext();
                            }
                            ExecuteSqlCommand("ALTER TABLE Kopfdaten ALTER COLUMN identity_id IDENTITY (" + (iMax + 1) + ", 1)");

                            ExecuteSqlCommand("DROP TABLE KopfTemp");
                        }
                        else
                        {
                            dsKopfdaten.DeleteTable();
                            dsKopfdaten.Reset();
                        }
                        #endregion
                        #region Vorbeldaten
                        dsVorbeldaten.Reset();
                        if (dsVorbeldaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("sp_rename 'Vorbeldaten', 'VorbelTemp'");
                            AddColumn("VorbelTemp", "LANG_BIS", "INT");
                            AddColumn("VorbelTemp", "AHL_BIS", "INT");
                            GlobalsDb.mydataset.Tables.Remove(dsVorbeldaten.TableName);
                            dsVorbeldaten.Reset();

                            ExecuteSqlCommand("SET IDENTITY_INSERT Vorbeldaten ON");
                            // LANG_BIS and AHL_BIS sit next to LANG and AHL in the list. That is
                            // fine because both sides of the copy use this string.
                            string sSpalten = "ID_FILE, ID_TYPE, LOS, POLTER, HA, HS, GKL, STKL_VON, STKL_BIS, LANG, LANG_BIS, AHL, AHL_BIS, UFakt, RFakt, ENTR, Kal, Nutz, Bemerk, Preis, WO_ID, MODELL, DU_STAT, UUID, identity_id";
                            ExecuteSqlCommand("INSERT INTO Vorbeldaten (" + sSpalten + ") SELECT " + sSpalten + " FROM VorbelTemp");
                            ExecuteSqlCommand("SET IDENTITY_INSERT Vorbeldaten OFF");

                            // identity_id fortlaufende Zählung erzeugen
                            dsVorbeldaten.Reset();
                            long iMax = 0;
                            while (!dsVorbeldaten.Eof)
                            {
                                if (dsVorbeldaten.Identity > iMax && dsVorbeldaten.Identity != null)
                                    iMax = (long)dsVorbeldaten.Identity;
                                dsVorbeldaten.MoveNext();
                            }
                            ExecuteSqlCommand("ALTER TABLE Vorbeldaten ALTER COLUMN identity_id IDENTITY (" + (iMax + 1) + ", 1)");

                            ExecuteSqlCommand("DROP TABLE VorbelTemp");
                        }
                        else
                        {
                            dsVorbeldaten.DeleteTable();
                        }
                        #endregion
                        sDbVers = "0030";
                    }

                    if (sDbVers == "0030")
                    {
                        if (!bDbChanged)
                        {
                            Sichern(true, "_Auto_Version");
                        }
                        bDbChanged = true;
                        #region Kopfdaten
                        // 0030 widens LISTE, LISTE1, LISTE2, LOS1, LOS2, POLTER1 and POLTER2 to
                        // NVARCHAR(200) with in-place ALTERs. Any of the three tables that is
                        // empty goes to DeleteTable instead.
                        dsKopfdaten.Reset();
                        if (dsKopfdaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("ALTER TABLE Kopfdaten ALTER COLUMN LISTE NVARCHAR(200)");
                            ExecuteSqlCommand("ALTER TABLE Kopfdaten ALTER COLUMN LISTE1 NVARCHAR(200)");
                            ExecuteSqlCommand("ALTER TABLE Kopfdaten ALTER COLUMN LISTE2 NVARCHAR(200)");
                            dsKopfdaten.Reset();
                        }
                        else
                            dsKopfdaten.DeleteTable();
                        #endregion
                        #region Losdaten
                        dsLosdaten.Reset();
                        if (dsLosdaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("ALTER TABLE Losdaten ALTER COLUMN LOS1 NVARCHAR(200)");
                            ExecuteSqlCommand("ALTER TABLE Losdaten ALTER COLUMN LOS2 NVARCHAR(200)");
                            dsLosdaten.Reset();
                        }
                        else
                            dsLosdaten.DeleteTable();
                        #endregion
                        #region Polterdaten
                        dsPolterdaten.Reset();
                        if (dsPolterdaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("ALTER TABLE Polterdaten ALTER COLUMN POLTER1 NVARCHAR(200)");
                            ExecuteSqlCommand("ALTER TABLE Polterdaten ALTER COLUMN POLTER2 NVARCHAR(200)");
                            dsPolterdaten.Reset();
                        }
                        else
                            dsPolterdaten.DeleteTable();
                        #endregion
                        sDbVers = "0031";
                    }


                    if (sDbVers == "0031")
                    {
                        if (!bDbChanged)
                        {
                            Sichern(true, "_Auto_Version");
                        }
                        bDbChanged = true;
                        #region Vorbeldaten - Losname
                        // 0031 adds LOSNAME (NVARCHAR(15)) to Vorbeldaten, placed after LOS in the
                        // copy list.
                        dsVorbeldaten.Reset();
                        if (dsVorbeldaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("sp_rename 'Vorbeldaten', 'VorbelTemp'");
                            AddColumn("VorbelTemp", "LOSNAME", "NVARCHAR(15)");
                            GlobalsDb.mydataset.Tables.Remove(dsVorbeldaten.TableName);
                            dsVorbeldaten.Reset();

                            ExecuteSqlCommand("SET IDENTITY_INSERT Vorbeldaten ON");
                            string sSpalten = "ID_FILE, ID_TYPE, LOS, LOSNAME, POLTER, HA, HS, GKL, STKL_VON, STKL_BIS, LANG, LANG_BIS, AHL, AHL_BIS, UFakt, RFakt, ENTR, Kal, Nutz, Bemerk, Preis, WO_ID, MODELL, DU_STAT, UUID, identity_id";
                            ExecuteSqlCommand("INSERT INTO Vorbeldaten (" + sSpalten + ") SELECT " + sSpalten + " FROM VorbelTemp");
                            ExecuteSqlCommand("SET IDENTITY_INSERT Vorbeldaten OFF");

                            // identity_id fortlaufende Zählung erzeugen
                            dsVorbeldaten.Reset();
                            long iMax = 0;
                            while (!dsVorbeldaten.Eof)
                            {
                                if (dsVorbeldaten.Identity > iMax && dsVorbeldaten.Identity != null)
                                    iMax = (long)dsVorbeldaten.Identity;
                                dsVorbeldaten.MoveNext();
                            }
                            ExecuteSqlCommand("ALTER TABLE Vorbeldaten ALTER COLUMN identity_id IDENTITY (" + (iMax + 1) + ", 1)");

                            ExecuteSqlCommand("DROP TABLE VorbelTemp");
                        }
                        else
                        {
                            dsVorbeldaten.DeleteTable();
                        }
                        #endregion

                        sDbVers = "0032";
                    }


                    if (sDbVers == "0032")
                    {
                        if (!bDbChanged)
                        {
                            Sichern(true, "_Auto_Version");
                        }
                        bDbChanged = true;
                        #region Polterdaten
                        // 0032 rebuilds Polterdaten without AddColumn but copies HA, HS, GKL, AHL,
                        // ENTR, RM, UFakt, FM, DDM and DFM, so these must already be present in
                        // the renamed table.
                        dsPolterdaten.Reset();
                        if (dsPolterdaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("sp_rename 'Polterdaten', 'PolterdatenTemp'");
                            GlobalsDb.mydataset.Tables.Remove(dsPolterdaten.TableName);
                            dsPolterdaten.Reset();

                            ExecuteSqlCommand("SET IDENTITY_INSERT Polterdaten ON");
                            string sSpalten = "ID_FILE, LOS, POLTER, DATUM, GRUPPE, POLTER1, POLTER2, POLTER3, POLTER4, POLTER5, POLTER6, POLTER7, POLTER8, LONGITUDE, LATITUDE, STUECK, HA, HS, GKL, AHL, ENTR, RM, UFakt, FM, DDM, DFM, LAST, DU_STAT, UUID, identity_id";
                            ExecuteSqlCommand("INSERT INTO Polterdaten (" + sSpalten + ") SELECT " + sSpalten + " FROM PolterdatenTemp");
                            ExecuteSqlCommand("SET IDENTITY_INSERT Polterdaten OFF");

                            // identity_id fortlaufende Zählung erzeugen
                            dsPolterdaten.Reset();
                            long iMax = 0;
                            while (!dsPolterdaten.Eof)
                            {
                                if (dsPolterdaten.Identity > iMax && dsPolterdaten.Identity != null)
                                    iMax = (long)dsPolterdaten.Identity;
                                dsPolterdaten.MoveNext();
                            }
                            ExecuteSqlCommand("ALTER TABLE Polterdaten ALTER COLUMN identity_id IDENTITY (" + (iMax + 1) + ", 1)");

                            ExecuteSqlCommand("DROP TABLE PolterdatenTemp");
                        }
                        else
                            dsPolterdaten.DeleteTable();
                        #endregion
                        sDbVers = "0033";
                    }


                    if (sDbVers == "0033")
                    {
                        if (!bDbChanged)
                        {
                            Sichern(true, "_Auto_Version");
                        }
                        bDbChanged = true;
                        #region Einstellungen (WERT)
                        // 0033 widens WERT in Einstellungen to NVARCHAR(200). Unlike the data
                        // tables, Einstellungen is altered without a row-count check and is not
                        // deleted.
                        ExecuteSqlCommand("ALTER TABLE Einstellungen ALTER COLUMN WERT NVARCHAR(200)");
                        dsEinstellungen.Reset();
                        #endregion
                        sDbVers = "0034";
                    }


                    if (sDbVers == "0034")
                    {
                        if (!bDbChanged)
                        {
                            Sichern(true, "_Auto_Version");
                        }
                        bDbChanged = true;
                        #region Polterdaten (Startstamm)
                        // 0034 widens HS to NVARCHAR(7) in seven tables, each in place and each
                        // passed to DeleteTable when empty.
                        dsPolterdaten.Reset();
                        if (dsPolterdaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("ALTER TABLE Polterdaten ALTER COLUMN HS NVARCHAR(7)");
                            dsPolterdaten.Reset();
                        }
                        else
                            dsPolterdaten.DeleteTable();
                        #endregion
                        #region Vorbeldaten
                        dsVorbeldaten.Reset();
                        if (dsVorbeldaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("ALTER TABLE Vorbeldaten ALTER COLUMN HS NVARCHAR(7)");
                            dsVorbeldaten.Reset();
                        }
                        else
                            dsVorbeldaten.DeleteTable();
                        #endregion
                        #region Holzdaten
                        dsHolzdaten.Reset();
                        if (dsHolzdaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("ALTER TABLE Holzdaten ALTER COLUMN HS NVARCHAR(7)");
                            dsHolzdaten.Reset();
                        }
                        else
                            dsHolzdaten.DeleteTable();
                        #endregion
                        #region Manteldaten
                        dsManteldaten.Reset();
                        if (dsManteldaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("ALTER TABLE Manteldaten ALTER COLUMN HS NVARCHAR(7)");
                            dsManteldaten.Reset();
                        }
                        else
                            dsManteldaten.DeleteTable();
                        #endregion
                        #region Hoehedaten
                        dsHoehedaten.Reset();
                        if (dsHoehedaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("ALTER TABLE Hoehedaten ALTER COLUMN HS NVARCHAR(7)");
                            dsHoehedaten.Reset();
                        }
                        else
                            dsHoehedaten.DeleteTable();
                        #endregion
                        #region Sektionsdaten
                        dsSektionsdaten.Reset();
                        if (dsSektionsdaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("ALTER TABLE Sektionsdaten ALTER COLUMN HS NVARCHAR(7)");
                            dsSektionsdaten.Reset();
                        }
                        else
                            dsSektionsdaten.DeleteTable();
                        #endregion
                        #region Preisdaten
                        // Preisdaten is reached through dsPreisdaten's TableName, which the 0018
                        // step set to this name.
                        dsPreisdaten.Reset();
                        if (dsPreisdaten.RecordCount > 0)
                        {
                            ExecuteSqlCommand("ALTER TABLE Preisdaten ALTER COLUMN HS NVARCHAR(7)");
                            dsPreisdaten.Reset();
                        }
                        else
                            dsPreisdaten.DeleteTable();
                        #endregion



                        // 0035 is the last code any step produces. A software code above it finds
                        // no matching step and leads to the recreate prompt below.
                        sDbVers = "0035";
                    }



                    if (bDbChanged)
                    {
                        // Reached only when a step ran. VERSION gets the full software version, so
                        // the next call finds equal codes and runs nothing. The wait cursor is
                        // hidden while the message is shown and turned back on afterwards.
                        WriteKonfig("VERSION", GetSwVersion());
                        ShowWaitCursor(false);
                        // The placeholder xxxx_Version.sdf in the translated text is replaced by
                        // the file name of Globals.konvert_db.
                        Globals.theApp.ShowMessageOk(Globals.theApp.GetKonfigString("Allgemein", "Datenbank wurde gesichert (xxxx_Version.sdf) und auf neue Struktur konvertiert.").Replace("xxxx_Version.sdf", Path.GetFileName(Globals.konvert_db)), Globals.theApp.GetKonfigString("Allgemein", "OK"));
                        ShowWaitCursor(true);
                    }

                    else
                    {
                        // Reached when the codes differ but no step matched, for example a
                        // database older than 0008, or one newer than the software (database 0040,
                        // software 0035). The user can let the database file be deleted and
                        // recreated, or cancel, which returns false.
                        ShowWaitCursor(false);
                        if (Globals.theApp.ShowMessageYesNo(Globals.theApp.GetKonfigString("Allgemein", "Datenbank von alter Version gefunden. Datenbank wird gelöscht und neu erstellt!"), Globals.theApp.GetKonfigString("Allgemein", "OK"), Globals.theApp.GetKonfigString("Allgemein", "Abbruch")) == DialogResult.Yes)
                        {
                            // Sichern runs before the file is deleted. The connection is closed
                            // before File.Delete removes dbfile plus Globals.dbext, and
                            // base.InitApp then reinitialises. Any exception shows its message and
                            // returns false with the wait cursor still off.
                            Sichern(true, "_Auto_Version");
                            try
                            {
                                CloseConnection();
                                File.Delete(dbfile + Globals.dbext);
                                base.InitApp();
                            }
                            catch (Exception ex)
                            {
                                Globals.theApp.ShowMessageOk(ex.Message);
                                return false;
                            }
                            ShowWaitCursor(true);
                            // Reset makes RecordCount reflect the recreated database, which the
                            // defaults check below then tests.
                            dsEinstellungen.Reset();
                        }
                        else
                            return false;
                    }
                }
            }

            // Runs for a new database and for an empty settings store after a recreate. It writes
            // the initial licence pair, the serial number, the current software version and
            // WALDORT_ANSICHT, so the next call finds equal codes and skips conversion.
            if (dsEinstellungen.RecordCount == 0)
            {
                WriteKonfig("LIC0", "0");
                WriteKonfig("LIC1", Crypt(0));
                // LIC2 takes SerialNumber, unlike LIC0 and LIC1, which get fixed initial values.
                WriteKonfig("LIC2", SerialNumber);
                WriteKonfig("VERSION", GetSwVersion());
                WriteKonfig("WALDORT_ANSICHT", "0");
            }

            // Reached on every path that did not return false, after conversion and defaults are
            // done.
            ReadRegistryLicense();

            //altes Regkey entfernen
            if (ReadKonfig("LIC3") == GetLicenseKey() && ReadKonfig("LIC4") == "AELF Bayern" && IsAelf() == false)
            {
                // Each of the three checks clears LIC3 and LIC4 and then calls
                // WriteRegistryLicense. A check matches when LIC3 equals GetLicenseKey(), LIC4
                // equals its fixed text and the check method paired with that text returns false.
                WriteKonfig("LIC3", "");
                WriteKonfig("LIC4", "");
                WriteRegistryLicense();
            }
            //altes Regkey entfernen
            if (ReadKonfig("LIC3") == GetLicenseKey() && ReadKonfig("LIC4") == "ZenbeTra" && IsHessen() == false)
            {
                // Same clearing for the second fixed LIC4 text. If an earlier check already
                // cleared LIC4, this comparison fails.
                WriteKonfig("LIC3", "");
                WriteKonfig("LIC4", "");
                WriteRegistryLicense();
            }
            //altes Regkey entfernen
            if (ReadKonfig("LIC3") == GetLicenseKey() && ReadKonfig("LIC4") == "Stora" && IsStora() == false)
            {
                // Same clearing for the third fixed LIC4 text, with its own paired check method.
                WriteKonfig("LIC3", "");
                WriteKonfig("LIC4", "");
                WriteRegistryLicense();
            }

            // True means no cancellation or failure occurred. The database had a matching code,
            // was converted, or was recreated, and the licence checks have run.
            return true;
        }
    }
}
