/*
 * Keeps two SQLite databases of report-appearance strings in step with two DataSets on the
 * ReportLibrary form: type "U" uses the directory from the LocalPortfolioReportDir setting and the
 * user DataSet, and type "S" uses ConstantsHolder.SharedPortfolioReportDir and the admin DataSet.
 * Load calls DoLoad, which clears the DataSet, builds or copies the file when needed, and fills
 * the "ReportAppearance" table through an adapter field kept per type. If a read fails, DoLoad
 * sets needBeRestore, and Load then tries a backup and finally a forced new file.
 * GetSetReportAppearance and AddUpdateReportAppearance move values between the table's first row
 * and a BELRIVEXReportAppearance. DoSave backs up the file, writes pending row changes in a
 * transaction and vacuums; Defragment only vacuums.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Security.Cryptography;


using SolbeTix.Constants;
using SolbeTix.GUI;

using PMReports;

namespace SolbeTix.Management
{
    /// <summary>
    /// Carries the admin and user appearance strings of one ReportAppearance row; the parameterless
    /// constructor leaves both as empty strings, which GetSetReportAppearance returns when the
    /// table has no rows or reading fails.
    /// </summary>
    public sealed class BELRIVEXReportAppearance
    {
        public string adminReportAppearance = string.Empty;
        public string userReportAppearance = string.Empty;

        public BELRIVEXReportAppearance() { }

        public BELRIVEXReportAppearance(string in_adminReportAppearance, 
                                   string in_userReportAppearance)
        {
            // string.Copy throws ArgumentNullException on null, so both arguments must be
            // non-null.
            adminReportAppearance = string.Copy(in_adminReportAppearance);
            userReportAppearance = string.Copy(in_userReportAppearance);
        }
    }

    /// <summary>
    /// Shares needBeRestore and forceNewDB between Load and DoLoad, so load calls for the two
    /// databases must not overlap.
    /// </summary>
    public sealed class PortfolioReportAppearanceDBManager
    {
        private ReportLibrary mainForm;
        /// <summary>
        /// Appended straight to the directory with no Path.Combine, so every directory passed in
        /// must already end with a path separator.
        /// </summary>
        private string dbName = "PortfoliosReportAppearanceDataBase.s3db";
        /// <summary>
        /// DoLoad and DoSave pick one of these two adapters by type code, so each database always
        /// goes through its own adapter.
        /// </summary>
        private SQLiteDataAdapter UserReportAppearanceAdapter;
        private SQLiteDataAdapter SharedReportAppearanceAdapter;
        /// <summary>
        /// Set by DoLoad when reading the table fails; Load reads it after each DoLoad and clears
        /// it before trying the backup.
        /// </summary>
        private bool needBeRestore = false;
        /// <summary>
        /// While true, DoLoad replaces the database file before reading, even if the file exists.
        /// </summary>
        private bool forceNewDB = false;

        #region Init.

        public PortfolioReportAppearanceDBManager(Form main)
        {
            // The cast throws InvalidCastException unless the form is a ReportLibrary, whose two
            // DataSets every load, save and defragment call uses.
            mainForm = (ReportLibrary)main;
            UserReportAppearanceAdapter = new SQLiteDataAdapter();
            SharedReportAppearanceAdapter = new SQLiteDataAdapter();
        }

        /// <summary>
        /// Reads only the first row of the "ReportAppearance" table. With no rows, both strings
        /// stay empty; a DBNull column also gives an empty string. Any exception, such as a missing
        /// table giving a null DataTable, is reported and an empty instance is returned in place of
        /// a partial one.
        /// </summary>
        public BELRIVEXReportAppearance GetSetReportAppearance(DataSet dataSet)
        {
            BELRIVEXReportAppearance result = null;

            try
            {
                result = new BELRIVEXReportAppearance();
                DataTable dataTable = dataSet.Tables["ReportAppearance"];
                // Select() with no filter returns every row; the table is meant to hold one row,
                // and only index 0 is read.
                DataRow[] dr = dataTable.Select();

                if (dr.Length != 0)
                {
                    if (!(dr[0]["AdminReportAppearance"] is DBNull)) result.adminReportAppearance = (string)dr[0]["AdminReportAppearance"];
                    else result.adminReportAppearance = string.Empty;
                    if (!(dr[0]["UserReportAppearance"] is DBNull)) result.userReportAppearance = (string)dr[0]["UserReportAppearance"];
                    else result.userReportAppearance = string.Empty;
                }
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(false, false, ex, "Get Report Appearance " + dataSet.DataSetName);
                result = new BELRIVEXReportAppearance();
            }
            
            return result;
        }

        /// <summary>
        /// Changes only the in-memory table; nothing reaches the file until DoSave runs the
        /// adapter's Update. A true result means the row was edited, not saved.
        /// </summary>
        public bool AddUpdateReportAppearance(BELRIVEXReportAppearance pepAppearance, DataSet dataSet)
        {
            bool result = false;

            try
            {
                DataTable dataTable = dataSet.Tables["ReportAppearance"];
                DataRow[] dr = dataTable.Select();

                // An empty table gets a new row, which the adapter later sends as an INSERT;
                // otherwise the first row is edited and sent as an UPDATE.
                if (dr.Length == 0)
                {
                    DataRow row = dataTable.NewRow();
                    row["AdminReportAppearance"] = pepAppearance.adminReportAppearance;
                    row["UserReportAppearance"] = pepAppearance.userReportAppearance;
                    dataTable.Rows.Add(row);
                }
                else
                {
                    dr[0]["AdminReportAppearance"] = pepAppearance.adminReportAppearance;
                    dr[0]["UserReportAppearance"] = pepAppearance.userReportAppearance;
                }
                result = true;
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(false, false, ex, "Fill data of Report Appearance: \n\r" + dataSet.DataSetName);
            }

            return result;
        }

        #endregion
                
        #region Defragment related routines
        /// <summary>
        /// Needs user or admin to be true: with both false DBdir stays null and the Length check
        /// throws. When both are true only the user database is restored.
        /// </summary>
        public bool Restore(bool user, bool admin)
        {
            bool result = false;
            string DBdir = null;

            if (user) DBdir = Properties.Settings.Default.LocalPortfolioReportDir;
            else if (admin) DBdir = ConstantsHolder.SharedPortfolioReportDir;
            

            // An empty directory string means that database is not set up, so the method returns
            // false without trying.
            if (DBdir.Length > 0)
            {
                result = CommonFunctions.TryRestoreDataBaseFromBackup(DBdir, dbName);
            }

            return result;
        }

        /// <summary>
        /// Picks the directory and type code as Restore does, with user taking precedence, then
        /// vacuums only that one database.
        /// </summary>
        public bool Defragment(bool user, bool admin, bool withBackup)
        {
            bool result = false;
            string DBdir = null;
            DataSet dataSet = null;
            string type = null;

            if (user)
            {
                DBdir = Properties.Settings.Default.LocalPortfolioReportDir;
                dataSet = mainForm.dataSetUserReportAppearance;
                type = "U";
            }
            else if (admin)
            {
                DBdir = ConstantsHolder.SharedPortfolioReportDir;
                dataSet = mainForm.dataSetAdminReportAppearance;
                type = "S";
            }

            if (DBdir.Length > 0)
            {
                result = DoDefragment(type, DBdir, dataSet, withBackup);
            }

            return result;
        }

        /// <summary>
        /// A backup is made first when withBackup is set, so a VACUUM that damages the file can
        /// still be undone by Restore. Returns true only when the VACUUM statement itself ran
        /// without error.
        /// </summary>
        public bool DoDefragment(string type, string path, DataSet dataSet, bool withBackup)
        {
            bool result = false;
            string DBtype = null;
            SQLiteConnectionStringBuilder scnb = null;

            try
            {
                DateTime dtStart = DateTime.Now;

                if (withBackup)CommonFunctions.MakeDataBaseBackup(path, dbName);
                scnb = new SQLiteConnectionStringBuilder();
                scnb.DataSource = path + dbName;

                // An unknown type leaves DBtype null; it only feeds report text, so the VACUUM
                // still runs.
                switch (type)
                {
                    case "U":
                        DBtype = " User Report Appearance database";
                        break;
                    case "S":
                        DBtype = " Admin Report Appearance database";
                        break;
                    default:
                        break;
                }

                using (SQLiteConnection sqLiteCon = new SQLiteConnection(scnb.ToString()))
                {
                    sqLiteCon.Open();
                    
                    //   Vacuum
                    try
                    {
                        using (SQLiteCommand readCmd = new SQLiteCommand(sqLiteCon))
                        {
                            readCmd.CommandText = "VACUUM;";
                            readCmd.ExecuteNonQuery();
                        }
                        result = true;
                    }
                    catch (Exception ex)
                    {
                        CommonFunctions.ExceptionReport(false, false, ex, " VACUUM " + DBtype);
                    }                    
                }
                DateTime dtStop = DateTime.Now;
                TimeSpan span = dtStop - dtStart;
                // Elapsed time is reported in seconds with two decimals, e.g. 1234 ms gives
                // "1.23"; it includes the backup and closing the connection.
                CommonFunctions.TraceReport(false, false, false, (span.TotalMilliseconds / 1000.0).ToString("0.00"), "VACUUM " + DBtype);
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(false, false, ex, " VACUUM " + DBtype);
            }

            return result;
        }
        #endregion

        #region Methods

        /******************************************************************************************************/

        #region Load



        public bool Load(bool user, bool admin)
        {
            bool result = true;
            string DBpath = null;

            if (user)
            {
                // Both flags are shared fields, so they are reset before each database's ladder to
                // stop state from an earlier call leaking in.
                needBeRestore = false;
                forceNewDB = false;
                DBpath = Properties.Settings.Default.LocalPortfolioReportDir;

                //Report Appearance User DB
                DoLoad(DBpath, mainForm.dataSetUserReportAppearance, "U");

                if (needBeRestore)
                {
                    needBeRestore = false;

                    if (CommonFunctions.TryRestoreDataBaseFromBackup(DBpath, dbName))
                    {
                        DoLoad(DBpath, mainForm.dataSetUserReportAppearance, "U");

                        if (needBeRestore)
                        {
                            forceNewDB = true;
                            DoLoad(DBpath, mainForm.dataSetUserReportAppearance, "U");
                        }
                    }
                    else
                    {
                        forceNewDB = true;
                        DoLoad(DBpath, mainForm.dataSetUserReportAppearance, "U");
                    }
                }
            }

            if (admin)
            {
                needBeRestore = false;
                forceNewDB = false;
                DBpath = ConstantsHolder.SharedPortfolioReportDir;

                // Report Appearance Sharre DB
                if (DBpath.Length > 0)
                {
                    DoLoad(DBpath, mainForm.dataSetAdminReportAppearance, "S");

                    if (needBeRestore)
                    {
                        needBeRestore = false;

                        if (CommonFunctions.TryRestoreDataBaseFromBackup(DBpath, dbName))
                        {
                            DoLoad(DBpath, mainForm.dataSetAdminReportAppearance, "S");

                            if (needBeRestore)
                            {
                                forceNewDB = true;
                                DoLoad(DBpath, mainForm.dataSetAdminReportAppearance, "S");
                            }
                        }
                        else
                        {
                            forceNewDB = true;
                            DoLoad(DBpath, mainForm.dataSetAdminReportAppearance, "S");
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Type must be "U" or "S" to pick an adapter. The DataSet is emptied first, so after a
        /// failed read it stays empty instead of keeping old rows. A missing file, forceNewDB or
        /// the global reset flag causes the file to be replaced before reading.
        /// </summary>
        public void DoLoad(string path, DataSet dataSet, string type)
        {
            int result = 0;
            DateTime dtStart = DateTime.Now;
            SQLiteConnectionStringBuilder scnb = new SQLiteConnectionStringBuilder();
            scnb.DataSource = path + dbName;

            SQLiteDataAdapter sqLiteAdapter = null;

            switch (type)
            {
                case "U":
                    sqLiteAdapter = UserReportAppearanceAdapter;
                    break;
                case "S":
                    sqLiteAdapter = SharedReportAppearanceAdapter;
                    break;
                default:
                    break;
            }

            try
            {
                using (SQLiteConnection sqLiteCon = new SQLiteConnection(scnb.ToString()))
                {
                    // Clear plus AcceptChanges leaves no rows and no pending changes, so a later
                    // DoSave cannot resend rows from an earlier load.
                    dataSet.Clear();
                    dataSet.AcceptChanges();

                    //  if database file doesn't exist need to create empty structure
                    if (!File.Exists(path + dbName)
                    || forceNewDB
                    || CommonFunctions.forceGlobalDBRecet)
                    {
                        if (type == "U")
                        {
                            // The user database is seeded by copying a prepared file chosen by the
                            // TEnvironment setting; the copy overwrites any existing file.
                            string initFile = Properties.Settings.Default.TEnvironment ? "\\BELRIVEX_Init_Dbs\\PortfoliosReportAppearanceDataBaseInitDB_S.s3db" : "\\BELRIVEX_Init_Dbs\\PortfoliosReportAppearanceDataBaseInitDB_C.s3db";
                            string initfullPath = ConstantsHolder.userRootDir + initFile;

                            try
                            {
                                File.Copy(initfullPath, path + dbName, true);
                            }
                            catch (Exception ex)
                            {
                                CommonFunctions.ExceptionReport(false, false, ex, "Restore init user portfolios db");
                                // If the copy fails, an empty database with the default row is
                                // built in its place.
                                result = CreateEmptyDB(result, sqLiteCon);
                            }
                        }
                        else
                        {
                            result = CreateEmptyDB(result, sqLiteCon);
                        }
                    }

                    // read from database
                    try
                    {
                        // The connection is opened only here, after any rebuild, because
                        // CreateEmptyDB opens and closes the same connection itself.
                        sqLiteCon.Open();

                        using (SQLiteCommand readCmd = new SQLiteCommand(sqLiteCon))
                        {
                            readCmd.CommandText =
                            "Select AppearanceKey, AdminReportAppearance, UserReportAppearance " +
                            "from ReportAppearance ";

                            sqLiteAdapter.SelectCommand = readCmd;

                            // The command builder derives UPDATE, INSERT and DELETE from this
                            // SELECT, which needs the AppearanceKey primary key in the result.
                            SQLiteCommandBuilder builder = new SQLiteCommandBuilder(sqLiteAdapter);
                            sqLiteAdapter.UpdateCommand = builder.GetUpdateCommand();
                            sqLiteAdapter.InsertCommand = builder.GetInsertCommand();
                            sqLiteAdapter.DeleteCommand = builder.GetDeleteCommand();

                            // FillSchema runs before Fill so the DataTable gets the primary key
                            // and column rules before rows arrive.
                            sqLiteAdapter.FillSchema(dataSet, SchemaType.Source, "ReportAppearance");
                            sqLiteAdapter.Fill(dataSet, "ReportAppearance");
                        }

                        dataSet.AcceptChanges();
                    }
                    catch (Exception ex)
                    {
                        // Only failures here set the flag; an error thrown while rebuilding the
                        // file reaches the outer catch, so Load does not retry for it.
                        needBeRestore = true;
                        CommonFunctions.ExceptionReport(false, false, ex, " Do Load Report Appearance Database: " + dataSet.DataSetName);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(false, false, ex, " Do Load Report Appearance Database: " + dataSet.DataSetName);
            }

            DateTime dtStop = DateTime.Now;
            TimeSpan span = dtStop - dtStart;
            CommonFunctions.TraceReport(false, false, false, (span.TotalMilliseconds / 1000.0).ToString("0.00"), "Do Load Report Appearance Database" + dataSet.DataSetName);
        }

        /// <summary>
        /// Finds the file by splitting the connection string on ';' and the first part on '=', e.g.
        /// "data source=X" gives X with quotes removed, and deletes it. Opening the connection then
        /// creates a new file. It creates the table, inserts one row with key 'AppearanceKey' and
        /// closes the connection. It returns what the CREATE TABLE call returned; the incoming
        /// result is ignored. Errors after the delete step are not caught here.
        /// </summary>
        private static int CreateEmptyDB(int result, SQLiteConnection sqLiteCon)
        {
            try
            {
                string cs = sqLiteCon.ConnectionString;
                string[] p = cs.Split(';');

                if (p.Length > 0)
                {
                    p = p[0].Split('=');
                    string DBfile = p[1].Replace("\"", "");

                    if (File.Exists(DBfile)) 
                    {
                        File.Delete(DBfile);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(false, false, ex, "Create Empty reports Appearence  DB, step: Erase old file: " + sqLiteCon.ConnectionString);
            }

            sqLiteCon.Open();

            using (SQLiteCommand insertSQL = new SQLiteCommand(sqLiteCon))
            {
                // ON CONFLICT REPLACE makes an insert with an existing AppearanceKey replace that
                // row instead of failing.
                insertSQL.CommandText =
                "CREATE TABLE [ReportAppearance] " +
                    "( [AppearanceKey] TEXT NOT NULL" +
                    ", [AdminReportAppearance] TEXT  NULL" +
                    ", [UserReportAppearance] TEXT  NULL" +
                    ", PRIMARY KEY ([AppearanceKey])  ON CONFLICT REPLACE" +
                    " )";
                result = insertSQL.ExecuteNonQuery();

                string adminAppearance = string.Empty;
                string userAppearance = string.Empty;
                bool enableChange = true;

                // The default strings come from an administrator-mode SettingsDlg, whose Save
                // fills them through out parameters.
                SettingsDlg settingsDlg = new SettingsDlg(PMReports.Constants.SETTING_ADMINISTRATOR);
                settingsDlg.Save(out adminAppearance, out userAppearance, out enableChange);

                insertSQL.CommandText = "INSERT INTO ReportAppearance " +
                    "( AppearanceKey, AdminReportAppearance, UserReportAppearance ) " +
                    "VALUES ('AppearanceKey', @adminAppearance, @userAppearance )";
                insertSQL.Parameters.AddWithValue("@adminAppearance", adminAppearance);
                insertSQL.Parameters.AddWithValue("@userAppearance", userAppearance);
                int rows = insertSQL.ExecuteNonQuery();
            }

            sqLiteCon.Close();

            return result;
        }

        #endregion

        #region Save

        /// <summary>
        /// The wait cursor is set back in the finally block even if a DoSave call throws. A shared
        /// directory that is empty or only whitespace is skipped.
        /// </summary>
        public void Save(bool user, bool admin)
        {
            mainForm.Cursor = Cursors.WaitCursor;

            try
            {
                string path = null;

                if (user)
                {
                    path = Properties.Settings.Default.LocalPortfolioReportDir;
                    DoSave(path, mainForm.dataSetUserReportAppearance, "U");
                }

                if (admin)
                {
                    path = ConstantsHolder.SharedPortfolioReportDir;

                    if (path.Trim().Length > 0)
                    {
                        DoSave(path, mainForm.dataSetAdminReportAppearance, "S");
                    }
                }
            }
            finally
            {
                mainForm.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The backup is taken before writing, so Load's recovery can fall back to the state before
        /// this save. Returns true when no exception escapes, even if the update was rolled back.
        /// Type must be "U" or "S".
        /// </summary>
        public bool DoSave(string path, DataSet dataSet, string type)
        {
            bool result = false;
            try
            {
                DateTime dtStart = DateTime.Now;
                CommonFunctions.MakeDataBaseBackup(path, dbName);

                SQLiteConnectionStringBuilder scnb = new SQLiteConnectionStringBuilder();
                scnb.DataSource = path + dbName;

                SQLiteDataAdapter sqLiteAdapter = null;

                switch (type)
                {
                    case "U":
                        sqLiteAdapter = UserReportAppearanceAdapter;
                        break;
                    case "S":
                        sqLiteAdapter = SharedReportAppearanceAdapter;
                        break;
                    default:
                        break;
                }

                using (SQLiteConnection sqLiteCon = new SQLiteConnection(scnb.ToString()))
                {
                    sqLiteCon.Open();

                    using(SQLiteTransaction sQLiteTran = sqLiteCon.BeginTransaction())
                    {
                        try
                        {
                            using (SQLiteCommand readCmd = new SQLiteCommand(sqLiteCon))
                            {
                                readCmd.CommandText =
                                    "Select AppearanceKey, AdminReportAppearance, UserReportAppearance " +
                                    "from ReportAppearance ";

                                // The SELECT is set again on this new connection, because the one
                                // set in DoLoad belongs to a disposed connection.
                                sqLiteAdapter.SelectCommand = readCmd;

                                SQLiteCommandBuilder builder = new SQLiteCommandBuilder(sqLiteAdapter);
                                // The update, insert and delete commands are rebuilt here so they
                                // use this connection.
                                sqLiteAdapter.UpdateCommand = builder.GetUpdateCommand();
                                sqLiteAdapter.InsertCommand = builder.GetInsertCommand();
                                sqLiteAdapter.DeleteCommand = builder.GetDeleteCommand();

                                // Update sends added rows as INSERT, modified rows as UPDATE and
                                // deleted rows as DELETE, all inside the transaction.
                                sqLiteAdapter.Update(dataSet, "ReportAppearance");
                                sQLiteTran.Commit();
                            }
                            // Runs only after the commit, marking rows unchanged so the next save
                            // does not send them again; after a rollback the pending changes stay
                            // for a later attempt.
                            dataSet.AcceptChanges();
                        }
                        catch (Exception ex)
                        {
                            CommonFunctions.ExceptionReport(false, false, ex, " Update Report Appearance database: " + dataSet.DataSetName);
                            sQLiteTran.Rollback();
                        }
                    }

                    //   Vacuum
                    try
                    {
                        // VACUUM runs after the transaction has ended, since SQLite refuses VACUUM
                        // inside an open transaction.
                        using (SQLiteCommand readCmd = new SQLiteCommand(sqLiteCon))
                        {
                            readCmd.CommandText = "VACUUM;";
                            readCmd.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        CommonFunctions.ExceptionReport(false, false, ex, " VACUUM Admin database");
                    }
                }

                DateTime dtStop = DateTime.Now;
                TimeSpan span = dtStop - dtStart;
                CommonFunctions.TraceReport(false, false, false, (span.TotalMilliseconds / 1000.0).ToString("0.00"), "Save Report Appearance Database");
                result = true;
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(false, false, ex, " Update Report Appearance database: " + dataSet.DataSetName);
            }

            return result;
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Flat record for one portfolio position line: text fields start as null and numeric fields as
    /// NaN, so a value that was never set is distinct from zero.
    /// </summary>
    public class PortfolioLineWraper
    {
        /// <summary>
        /// Set when each instance is created, so a snapshot date is stamped even if the caller
        /// never assigns it.
        /// </summary>
        public string DateOfSnapShot = DateTime.Now.ToString("yyyy-MM-dd");
        public string GroupName;
        public string SubGroupName;
        public string ClientName;
        public string PortfolioCode;
        public string LastPurchaseDate;
        public string Ticker;
        public string SecurityTypeCode;
        public string SecurityCUSIP;
        public string SecurityName;
        /// <summary>
        /// NaN marks a missing value; test it with double.IsNaN, since NaN never compares equal,
        /// even to itself.
        /// </summary>
        public double Shares = Double.NaN;
        public double CostBasisPerShare = Double.NaN;
        public double CostBasisTotal = Double.NaN;
        public double QuarterlyTimeWeightedReturn = Double.NaN;
        public double QuarterlyWeights = Double.NaN;
        public double MonthlyTimeWeightedReturn = Double.NaN;
        public double MonthlyWeights = Double.NaN;
        public double DailyTimeWeightedReturn = Double.NaN;
        public double DailyWeightsPercentAsset = Double.NaN;
        public double YTDTimeWeightedReturns = Double.NaN;
        public double YTDWeights = Double.NaN;
        public double QTDTimeWeightedReturns = Double.NaN;
        public double QTDWeights = Double.NaN;
        public double MTDTimeWeightedReturns = Double.NaN;
        public double MTDWeights = Double.NaN;
        public double IRR = Double.NaN;
        public double AverageCapitalBase = Double.NaN;
        public double RealizedGainorLoss = Double.NaN;
        public double UnrealizedGainorLoss = Double.NaN;
        public double InterestPlusDividends = Double.NaN;
        public double Price = Double.NaN;
        public double DividendRate = Double.NaN;
        public double BeginningMarketValue = Double.NaN;
        public double EndingMarketValue = Double.NaN;
        public double RealizedGainToLossPerc = Double.NaN;
        public double UnrealizedGainToLossPerc = Double.NaN;
        public string Split_ExDate;
        public string Split_Factor;
        public string PortfolioLongName;
        public string PortfolioDescription;
        public double SumOfAdditionalPurchases = Double.NaN;
        public double SumOfWithdrawSales = Double.NaN;
        public string SecurityTypeDescription;
        public string SecurityTypeGroup;
        public string IndustryGroup;
        public string IndustrySector;
        public string AssetClass;
        public string FirstPurchaseDate;

        public PortfolioLineWraper()
        {
        }
    }
}
