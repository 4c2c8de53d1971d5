/*
 * Keeps three SQLite files, chosen by the marks "U" (user), "S" (shared) and "Z" (Dorvera), each
 * holding one ListOfReportsView table mirrored into a DataSet owned by the ReportLibrary form.
 * Load fills those DataSets and handles schema upgrade, backup restore and fresh creation. The
 * lookup and add/update/delete methods work only on the in-memory table, and Save or DoSave writes
 * pending row changes back to the file. DoLoad and DoUpgrade report their outcome through private
 * flags that Load reads right after each call, and forceNewDB steers the next DoLoad, so that call
 * order must be kept.
 */
namespace SolbeTix.Management
{
    using System;
    using System.Data;
    using System.Data.SQLite;
    using System.IO;
    using System.Windows.Forms;
    using SolbeTix.GUI;
    using SolbeTix.Properties;
    using SolbeTix.Constants;

    public sealed class PortfolioReportDBManager
    {
        /// <summary>
        /// Joined to each directory path by plain concatenation, so every path passed in must
        /// already end with a directory separator.
        /// </summary>
        private string dbName = "PortfoliosReportsDataBase.s3db";
        private ReportLibrary mainForm;
        /// <summary>
        /// There is one adapter per database mark, reused across DoLoad calls. DoLoad rebinds its
        /// select, update, insert and delete commands on each call.
        /// </summary>
        private SQLiteDataAdapter UserListReportsAdapter;
        private SQLiteDataAdapter SharedListReportsAdapter;
        private SQLiteDataAdapter DorveraListReportsAdapter;
        /// <summary>
        /// These flags are written by DoLoad and DoUpgrade and read by Load. forceNewDB makes the
        /// next DoLoad recreate the file with an empty table.
        /// </summary>
        private Boolean dbWasUpgradeToNewState;
        private Boolean needUpgrade;
        private Boolean needBeRestore;
        private Boolean forceNewDB;

        public PortfolioReportDBManager(Form main)
        {
            // The cast throws InvalidCastException unless main is a ReportLibrary, whose DataSets
            // this class fills and saves.
            this.mainForm = (ReportLibrary)main;
            this.UserListReportsAdapter = new SQLiteDataAdapter();
            this.SharedListReportsAdapter = new SQLiteDataAdapter();
            this.DorveraListReportsAdapter = new SQLiteDataAdapter();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted DataTable.Select literal; for
        /// example, Bob's becomes Bob''s. Null passes through, and string.Format renders it as an
        /// empty literal.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Get Report's data by reportName as key.
        /// </summary>
        /// <param name="reportName"> key</param>
        public BELRIVEXReportDescription GetReportDescriptionByName(string reportName, DataSet dataSet)
        {
            BELRIVEXReportDescription repDesc = null;
            try
            {
                DataTable dt = dataSet.Tables["ListOfReportsView"];
                // Name matching follows DataTable.Select rules. If several rows share the name,
                // only the first row found is used.
                DataRow[] foundRows = dt.Select(string.Format(" ReportName='{0}' ", EscapeFilterValue(reportName)));
                if (foundRows.Length > 0)
                {
                    // reportShareLevel is not filled because the table has no column for it.
                    // DBNull in the nullable text columns becomes an empty string.
                    repDesc = new BELRIVEXReportDescription();
                    repDesc.reportGuid = (string)foundRows[0]["ReportGuid"];
                    repDesc.reportName = (string)foundRows[0]["ReportName"];
                    if (!(foundRows[0]["ReportTitle"] is System.DBNull))
                    {
                        repDesc.reportTitle = (string)foundRows[0]["ReportTitle"];
                    }
                    else
                    {
                        repDesc.reportTitle = String.Empty;
                    }
                    repDesc.reportDescription = foundRows[0]["ReportDescription"] as string ?? String.Empty;
                    repDesc.reportClassGuid = foundRows[0]["ReportClassGUID"] as string ?? String.Empty;
                    repDesc.reportClassName = foundRows[0]["ReportClassName"] as string ?? String.Empty;
                    if (!(foundRows[0]["ReportSettings"] is System.DBNull))
                    {
                        repDesc.reportSettings = (string)foundRows[0]["ReportSettings"];
                    }
                    else
                    {
                        repDesc.reportSettings = String.Empty;
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are reported here and not rethrown. The report text includes the name and
                // the DataSet name.
                CommonFunctions.ExceptionReport(false, false, e, "Get Report By Name: \n\r" + reportName + "\n\r" + dataSet.DataSetName);
            }
            return repDesc;
        }

        public BELRIVEXReportDescription GetReportDescriptionByGuid(string reportGuid, DataSet dataSet)
        {
            BELRIVEXReportDescription repDesc = null;
            try
            {
                DataTable dt = dataSet.Tables["ListOfReportsView"];
                // Mirrors GetReportDescriptionByName, but filters on ReportGuid instead of the
                // name.
                DataRow[] foundRows = dt.Select(string.Format(" ReportGuid='{0}' ", EscapeFilterValue(reportGuid)));
                if (foundRows.Length > 0)
                {
                    repDesc = new BELRIVEXReportDescription();
                    repDesc.reportGuid = (string)foundRows[0]["ReportGuid"];
                    repDesc.reportName = (string)foundRows[0]["ReportName"];
                    if (!(foundRows[0]["ReportTitle"] is System.DBNull))
                    {
                        repDesc.reportTitle = (string)foundRows[0]["ReportTitle"];
                    }
                    else
                    {
                        repDesc.reportTitle = String.Empty;
                    }
                    repDesc.reportDescription = foundRows[0]["ReportDescription"] as string ?? String.Empty;
                    repDesc.reportClassGuid = foundRows[0]["ReportClassGUID"] as string ?? String.Empty;
                    repDesc.reportClassName = foundRows[0]["ReportClassName"] as string ?? String.Empty;
                    if (!(foundRows[0]["ReportSettings"] is System.DBNull))
                    {
                        repDesc.reportSettings = (string)foundRows[0]["ReportSettings"];
                    }
                    else
                    {
                        repDesc.reportSettings = String.Empty;
                    }
                }
            }
            catch (Exception e)
            {
                CommonFunctions.ExceptionReport(false, false, e, "Get Report By Guid: \n\r" + reportGuid + "\n\r" + dataSet.DataSetName);
            }
            return repDesc;
        }

        public string GetReportNameByGuid(string reportGuid, DataSet dataSet)
        {
            string reportName = null;
            try
            {
                DataTable dt = dataSet.Tables["ListOfReportsView"];
                DataRow[] foundRows = dt.Select(string.Format(" ReportGuid='{0}' ", EscapeFilterValue(reportGuid)));
                if (foundRows.Length > 0)
                {
                    // Null is returned when no row matches or when the lookup throws.
                    reportName = (string)foundRows[0]["ReportName"];
                }
            }
            catch (Exception e)
            {
                CommonFunctions.ExceptionReport(false, false, e, "Get Report Name By Guid: \n\r" + reportGuid + "\n\r" + dataSet.DataSetName);
            }
            return reportName;
        }

        /// <summary>
        /// Changes only the in-memory table; the row reaches the file on the next DoSave. Returns
        /// true whenever no exception occurred, in both the insert and update cases.
        /// </summary>
        public bool AddUpdateReportByGuid(BELRIVEXReportDescription repDesc, DataSet dataSet)
        {
            bool result = false;
            try
            {
                DataTable dt = dataSet.Tables["ListOfReportsView"];
                DataRow[] foundRows = dt.Select(string.Format(" ReportGuid='{0}' ", EscapeFilterValue(repDesc.reportGuid)));
                // A new row stores the name as given. The update branch stores it trimmed and
                // passed through ClearInputNameForReportsAndPitchBooks.
                if (foundRows.Length == 0)
                {
                    // add new
                    DataRow r = dt.NewRow();
                    r["ReportGuid"] = repDesc.reportGuid;
                    r["ReportName"] = repDesc.reportName;
                    r["ReportTitle"] = repDesc.reportTitle;
                    r["ReportDescription"] = repDesc.reportDescription;
                    r["ReportClassGUID"] = repDesc.reportClassGuid;
                    r["ReportClassName"] = repDesc.reportClassName;
                    // A null settings value leaves the column at its default instead of writing a
                    // string.
                    if (repDesc.reportSettings != null)
                    {
                        r["ReportSettings"] = repDesc.reportSettings.ToString();
                    }
                    dt.Rows.Add(r);
                }
                else
                {
                    // just update
                    foundRows[0]["ReportName"] = CommonFunctions.ClearInputNameForReportsAndPitchBooks(repDesc.reportName.Trim());
                    foundRows[0]["ReportTitle"] = repDesc.reportTitle;
                    foundRows[0]["ReportDescription"] = repDesc.reportDescription;
                    if (repDesc.reportSettings != null)
                    {
                        foundRows[0]["ReportSettings"] = repDesc.reportSettings.ToString();
                    }
                }
                result = true;
            }
            catch (Exception e)
            {
                CommonFunctions.ExceptionReport(false, false, e, "Fill data of Report: \n\r" + repDesc.ToString() + "\n\r" + dataSet.DataSetName);
            }
            return result;
        }

        public bool AddUpdateReportByName(BELRIVEXReportDescription repDesc, DataSet dataSet)
        {
            bool result = false;
            try
            {
                DataTable dt = dataSet.Tables["ListOfReportsView"];
                // Matches on the trimmed and cleaned name. On update, the name is written back as
                // given, not cleaned, and ReportGuid and the class fields stay unchanged. An
                // insert whose GUID already exists violates the primary key loaded by FillSchema;
                // the exception is reported and false is returned.
                DataRow[] foundRows = dt.Select(string.Format(" ReportName='{0}' ", EscapeFilterValue(CommonFunctions.ClearInputNameForReportsAndPitchBooks(repDesc.reportName.Trim()))));
                if (foundRows.Length == 0)
                {
                    // add new
                    DataRow r = dt.NewRow();
                    r["ReportGuid"] = repDesc.reportGuid;
                    r["ReportName"] = CommonFunctions.ClearInputNameForReportsAndPitchBooks(repDesc.reportName.Trim());
                    r["ReportTitle"] = repDesc.reportTitle;
                    r["ReportDescription"] = repDesc.reportDescription;
                    r["ReportClassGUID"] = repDesc.reportClassGuid;
                    r["ReportClassName"] = repDesc.reportClassName;
                    if (repDesc.reportSettings != null)
                    {
                        r["ReportSettings"] = repDesc.reportSettings.ToString();
                    }
                    dt.Rows.Add(r);
                }
                else
                {
                    // just update
                    foundRows[0]["ReportName"] = repDesc.reportName;
                    foundRows[0]["ReportTitle"] = repDesc.reportTitle;
                    foundRows[0]["ReportDescription"] = repDesc.reportDescription;
                    if (repDesc.reportSettings != null)
                    {
                        foundRows[0]["ReportSettings"] = repDesc.reportSettings.ToString();
                    }
                }
                result = true;
            }
            catch (Exception e)
            {
                CommonFunctions.ExceptionReport(false, false, e, "Fill data of Report: \n\r" + repDesc.ToString() + "\n\r" + dataSet.DataSetName);
            }
            return result;
        }


        /// <summary>
        /// Marks the first matching row deleted and returns 1, or returns 0 when none matches;
        /// exceptions are not caught here. With acceptChanges true, the deletion is committed
        /// inside the DataSet, so a later DoSave has no deleted row to send to the file. Every
        /// other pending change in the DataSet is accepted as well.
        /// </summary>
        public int DeleteReport(string ReportGuig, DataSet dataSet, bool acceptChanges)
        {
            int result = 0;
            DataTable dt = dataSet.Tables["ListOfReportsView"];
            DataRow[] foundRows = dt.Select(string.Format(" ReportGuid='{0}' ", EscapeFilterValue(ReportGuig)));
            if (foundRows.Length > 0)
            {
                foundRows[0].Delete();
                result++;
            }
            if (acceptChanges)
            {
                dataSet.AcceptChanges();
            }
            return result;
        }

        /// <summary>
        /// Restores each selected file from its backup without reloading the DataSets. When both
        /// flags are set, the returned value is the shared result. A blank shared directory skips
        /// the shared restore.
        /// </summary>
        public bool Restore(Boolean user, Boolean shared)
        {
            Boolean result = false;
            String path = null;
            if (user)
            {
                path = Settings.Default.LocalPortfolioReportDir;
                result = CommonFunctions.TryRestoreDataBaseFromBackup(path, dbName);
            }

            if (shared)
            {
                path = ConstantsHolder.SharedPortfolioReportDir;
                if (path.Length > 0)
                {
                    result = CommonFunctions.TryRestoreDataBaseFromBackup(path, dbName);
                }
            }
            return result;
        }

        /// <summary>
        /// Handles only one database per call, and the user database takes precedence when both
        /// flags are set.
        /// </summary>
        public bool Defragment(Boolean user, Boolean shared, Boolean withBackup)
        {
            Boolean result = false;
            String path = null;
            DataSet dset = null;
            String mark = null;
            if (user)
            {
                path = Settings.Default.LocalPortfolioReportDir;
                dset = mainForm.dataSetUserPortfolioReportLibrary;
                mark = "U";
            }
            else if (shared)
            {
                path = ConstantsHolder.SharedPortfolioReportDir;
                dset = mainForm.dataSetSharedPortfolioReportLibrary;
                mark = "S";
            }
            if (path.Length > 0)
            {
                result = DoDefragment(mark, path, dset, withBackup);
            }


            return result;
        }

        /// <summary>
        /// type only picks the label used in messages. "U" and "S" have labels; any other value
        /// leaves the label null, which concatenates as empty text. Returns true only when VACUUM
        /// ran.
        /// </summary>
        public Boolean DoDefragment(String type, String path, DataSet dataSet, Boolean withBackup)
        {
            Boolean result = false;
            String FinalMessage = null;
            SQLiteConnectionStringBuilder sqlConStr = null;
            try
            {
                DateTime start = DateTime.Now;
                if (withBackup)
                {
                    // The backup is taken before VACUUM rewrites the file.
                    CommonFunctions.MakeDataBaseBackup(path, dbName);
                }
                sqlConStr = new SQLiteConnectionStringBuilder();
                sqlConStr.DataSource = path + dbName;
                switch (type)
                {
                    case "U":
                        FinalMessage = " User Portfolio Report Library";
                        break;

                    case "S":
                        FinalMessage = " Shared Portfolio Report Library";
                        break;

                    default:
                        break;
                }


                using (SQLiteConnection sqLiteCon = new SQLiteConnection(sqlConStr.ToString()))
                {
                    sqLiteCon.Open();
                    try
                    {
                        using (SQLiteCommand command = new SQLiteCommand(sqLiteCon))
                        {
                            command.CommandText = "VACUUM;";
                            command.ExecuteNonQuery();
                        }
                        result = true;
                    }
                    catch (Exception E)
                    {
                        CommonFunctions.ExceptionReport(false, false, E, " VACUUM " + FinalMessage);
                    }
                }


                DateTime finish = DateTime.Now;
                TimeSpan ts = finish - start;
                // Traces elapsed seconds with two decimals; for example, 1234 ms traces as "1.23".
                // This runs even when VACUUM failed, because that error is caught inside.
                CommonFunctions.TraceReport(false, false, false, ((ts.TotalMilliseconds / 1000)).ToString("0.00"), "VACUUM " + FinalMessage);
            }
            catch (System.Exception e)
            {
                CommonFunctions.ExceptionReport(false, false, e, " VACUUM " + FinalMessage);
            }


            return result;
        }

        /// <summary>
        /// Loads each selected database in the order user, Dorvera, shared, resetting the flags
        /// before each. A "no such column" failure triggers DoUpgrade; after a successful upgrade,
        /// the file is reloaded, ReportTitle is filled from ReportName, and the result is saved.
        /// For user and shared, any other failure restores the backup and reloads. If no backup
        /// could be restored, or the reload fails again, forceNewDB makes DoLoad replace the file
        /// with an empty table.
        /// </summary>
        public Boolean Load(Boolean user, Boolean shared, Boolean dorvera)
        {
            Boolean result = true;
            String path = null;
            dbWasUpgradeToNewState = false;
            needUpgrade = false;
            needBeRestore = false;
            forceNewDB = false;


            if (user)
            {
                path = Settings.Default.LocalPortfolioReportDir;

                DoLoad(path, mainForm.dataSetUserPortfolioReportLibrary, "U");
                if (needUpgrade)
                {
                    DoUpgrade(path, "U");
                    if (dbWasUpgradeToNewState)
                    {
                        DoLoad(path, mainForm.dataSetUserPortfolioReportLibrary, "U");
                        InitNewColumns(mainForm.dataSetUserPortfolioReportLibrary);
                        DoSave(path, mainForm.dataSetUserPortfolioReportLibrary, "U");
                    }
                }

                if (needBeRestore)
                {
                    // Cleared before reloading, because DoLoad never resets this flag, so
                    // afterwards it reflects only the reload's outcome.
                    needBeRestore = false;
                    if (CommonFunctions.TryRestoreDataBaseFromBackup(path, dbName))
                    {
                        DoLoad(path, mainForm.dataSetUserPortfolioReportLibrary, "U");
                        if (needBeRestore)
                        {
                            forceNewDB = true;
                            DoLoad(path, mainForm.dataSetUserPortfolioReportLibrary, "U");
                        }
                    }
                    else
                    {
                        forceNewDB = true;
                        DoLoad(path, mainForm.dataSetUserPortfolioReportLibrary, "U");
                    }
                }
            }

            // Reset so a user-side failure does not carry over. The Dorvera branch has no restore
            // step and checks only needUpgrade.
            needBeRestore = false;
            forceNewDB = false;

            if (dorvera)
            {
                dbWasUpgradeToNewState = false;
                needUpgrade = false;
                path = Settings.Default.DorveraPortfolioReportDir;

                DoLoad(path, mainForm.dataSetDorveraPortfolioReportLibrary, "Z");
                if (needUpgrade)
                {
                    DoUpgrade(path, "Z");
                    if (dbWasUpgradeToNewState)
                    {
                        DoLoad(path, mainForm.dataSetDorveraPortfolioReportLibrary, "Z");
                        InitNewColumns(mainForm.dataSetDorveraPortfolioReportLibrary);
                        DoSave(path, mainForm.dataSetDorveraPortfolioReportLibrary, "Z");
                    }
                }
            }

            if (shared)
            {
                dbWasUpgradeToNewState = false;
                needUpgrade = false;
                needBeRestore = false;
                forceNewDB = false;
                // An empty shared directory skips the shared database entirely.
                path = ConstantsHolder.SharedPortfolioReportDir;
                if (path.Length > 0)
                {
                    DoLoad(path, mainForm.dataSetSharedPortfolioReportLibrary, "S");
                    if (needUpgrade)
                    {
                        DoUpgrade(path, "S");
                        if (dbWasUpgradeToNewState)
                        {
                            DoLoad(path, mainForm.dataSetSharedPortfolioReportLibrary, "S");
                            InitNewColumns(mainForm.dataSetSharedPortfolioReportLibrary);
                            DoSave(path, mainForm.dataSetSharedPortfolioReportLibrary, "S");
                        }
                    }
                    if (needBeRestore)
                    {
                        needBeRestore = false;
                        if (CommonFunctions.TryRestoreDataBaseFromBackup(path, dbName))
                        {
                            DoLoad(path, mainForm.dataSetSharedPortfolioReportLibrary, "S");
                            if (needBeRestore)
                            {
                                forceNewDB = true;
                                DoLoad(path, mainForm.dataSetSharedPortfolioReportLibrary, "S");
                            }
                        }
                        else
                        {
                            forceNewDB = true;
                            DoLoad(path, mainForm.dataSetSharedPortfolioReportLibrary, "S");
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Clears the DataSet, creates the file if needed, then fills ListOfReportsView and accepts
        /// changes so every row starts Unchanged. Failures are not rethrown; they are sorted into
        /// needUpgrade or needBeRestore for Load to act on.
        /// </summary>
        public void DoLoad(String path, DataSet dataSet, String type)
        {
            int result = 0;
            DateTime start = DateTime.Now;
            SQLiteConnectionStringBuilder sqlConStr = new SQLiteConnectionStringBuilder();
            sqlConStr.DataSource = path + dbName;
            SQLiteDataAdapter Adapter = null;
            switch (type)
            {
                case "U":
                    Adapter = UserListReportsAdapter;
                    break;

                case "S":
                    Adapter = SharedListReportsAdapter;
                    break;

                case "Z":
                    Adapter = DorveraListReportsAdapter;
                    break;

                default:
                    break;
            }
            // Reset here so a successful load clears an earlier upgrade request. needBeRestore is
            // not reset here and must be cleared by the caller.
            needUpgrade = false;
            try
            {
                using (SQLiteConnection sqLiteCon = new SQLiteConnection(sqlConStr.ToString()))
                {
                    // Cleared before any file work, so a failed load leaves the DataSet empty
                    // rather than holding stale rows.
                    dataSet.Clear();
                    dataSet.AcceptChanges();

                    // A missing file, forceNewDB, or the CommonFunctions.forceGlobalDBRecet flag
                    // each lead to a fresh empty table. CreateEmptyDB deletes any existing file
                    // first.
                    if (!File.Exists(path + dbName) || forceNewDB || CommonFunctions.forceGlobalDBRecet)
                    {
                        result = this.CreateEmptyDB(result, sqLiteCon);
                    }


                    sqLiteCon.Open();

                    using (SQLiteCommand selCommand = new SQLiteCommand(sqLiteCon))
                    {
                        // Lists ReportTitle explicitly, so on a file whose table lacks that column
                        // this select fails with SQLite's "no such column" error. The catch turns
                        // that error into needUpgrade.
                        selCommand.CommandText = "Select ReportGuid, ReportName, ReportDescription, ReportClassGuid, ReportClassName, ReportSettings, ReportTitle from ListOfReportsView ";
                        Adapter.SelectCommand = selCommand;

                        SQLiteCommandBuilder cmb = new SQLiteCommandBuilder(Adapter);
                        Adapter.UpdateCommand = cmb.GetUpdateCommand();
                        Adapter.InsertCommand = cmb.GetInsertCommand();
                        Adapter.DeleteCommand = cmb.GetDeleteCommand();
                        // FillSchema before Fill brings the column types and the ReportGuid
                        // primary key into the DataTable, which then rejects duplicate GUIDs.
                        Adapter.FillSchema(dataSet, System.Data.SchemaType.Source, "ListOfReportsView");
                        Adapter.Fill(dataSet, "ListOfReportsView");
                        dataSet.AcceptChanges();
                    }
                }
            }
            catch (Exception e)
            {
                // The message text is the only classifier. A case-sensitive match on "no such
                // column" requests an upgrade, and any other error asks Load to restore from
                // backup.
                if (e.Message.IndexOf("no such column") != -1)
                {
                    needUpgrade = true;
                }
                else
                {
                    needBeRestore = true;
                }
                CommonFunctions.ExceptionReport(false, false, e, " Do Load dataset: " + dataSet.DataSetName);
            }
            finally
            {
                // Timing is traced in finally, so failed loads are logged too.
                DateTime finish = DateTime.Now;
                TimeSpan ts = finish - start;
                CommonFunctions.TraceReport(false, false, false, ((ts.TotalMilliseconds / 1000)).ToString("0.00"), "Do Load Reports Database" + dataSet.DataSetName);
            }
        }

        /// <summary>
        /// Extracts the file path from the connection string by taking the text after '=' in its
        /// first ';'-separated part and stripping quotes. For example, data
        /// source=D:\data\PortfoliosReportsDataBase.s3db gives
        /// D:\data\PortfoliosReportsDataBase.s3db. This relies on the data source being the first
        /// key, as in the strings DoLoad builds. A failed delete is reported, and creation still
        /// goes ahead.
        /// </summary>
        private int CreateEmptyDB(int result, SQLiteConnection sqLiteCon)
        {
            //if any db file exists
            try
            {
                string pathname = sqLiteCon.ConnectionString;

                string[] strPath = pathname.Split(';');
                if (strPath.Length > 0)
                {
                    strPath = strPath[0].Split('=');
                    string file_Name = strPath[1].Replace("\"", "");

                    if (File.Exists(file_Name))
                    {
                        File.Delete(file_Name);
                    }

                }
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(false, false, ex, "Create Empty Reports DB, step: Erase old file: " + sqLiteCon.ConnectionString);
            }

            // The connection is opened here for the CREATE and closed again, leaving DoLoad to
            // reopen the same connection for reading.
            sqLiteCon.Open();

            using (SQLiteCommand createCommand = new SQLiteCommand(sqLiteCon))
            {
                createCommand.CommandText = "CREATE TABLE [ListOfReportsView] ( [ReportGuid] TEXT  NOT NULL PRIMARY KEY, [ReportName] TEXT  NULL, [ReportDescription] TEXT  NULL, [ReportClassGuid] TEXT  NULL, [ReportClassName] TEXT  NULL, [ReportSettings] TEXT  NULL, [ReportTitle] TEXT NULL )";
                // An error here, such as an undeleted file that already has the table, propagates
                // to DoLoad's catch.
                result = createCommand.ExecuteNonQuery();
            }

            sqLiteCon.Close();

            return result;
        }

        /// <summary>
        /// Adds the ReportTitle column to a table that lacks it, then runs VACUUM.
        /// dbWasUpgradeToNewState is set only if both commands succeed, and that flag is what Load
        /// checks. The returned value is true whenever the outer block completes, even if the ALTER
        /// failed inside.
        /// </summary>
        public Boolean DoUpgrade(string path, string type)
        {
            bool result = false;
            dbWasUpgradeToNewState = false;
            try
            {
                DateTime start = DateTime.Now;
                SQLiteConnectionStringBuilder sqlConStr = new SQLiteConnectionStringBuilder();
                sqlConStr.DataSource = path + dbName;


                using (SQLiteConnection sqLiteCon = new SQLiteConnection(sqlConStr.ToString()))
                {
                    sqLiteCon.Open();
                    try
                    {
                        using (SQLiteCommand command = new SQLiteCommand(sqLiteCon))
                        {
                            command.CommandText = "ALTER TABLE [ListOfReportsView] ADD [ReportTitle]  TEXT NULL ";
                            command.ExecuteNonQuery();

                            command.CommandText = "VACUUM;";
                            command.ExecuteNonQuery();
                        }
                        dbWasUpgradeToNewState = true;
                    }
                    catch (Exception E)
                    {
                        CommonFunctions.ExceptionReport(false, false, E, " Do Upgrade Reports database");
                    }
                }

                DateTime finish = DateTime.Now;
                TimeSpan ts = finish - start;
                CommonFunctions.TraceReport(false, false, false, ((ts.TotalMilliseconds / 1000)).ToString("0.00"), "Do Upgrade Reports Database");
                result = true;
            }
            catch (System.Exception e)
            {
                CommonFunctions.ExceptionReport(false, false, e, " Do Upgrade Reports database: " + path);
            }

            return result;
        }

        /// <summary>
        /// Copies ReportName into ReportTitle on every row so upgraded files get a title. The rows
        /// become Modified, which lets the following DoSave write them.
        /// </summary>
        private void InitNewColumns(DataSet portfolioReports)
        {

            DataTable dt = portfolioReports.Tables["ListOfReportsView"];
            if (dt != null)
            {
                DataRow[] foundRows = dt.Select();
                for (int i = 0; i < foundRows.Length; i++)
                {
                    foundRows[i]["ReportTitle"] = (String)foundRows[i]["ReportName"];
                }
            }

        }

        /// <summary>
        /// The wait cursor is restored in finally even if a save throws. The shared database is
        /// skipped when its directory is blank after trimming.
        /// </summary>
        public void Save(Boolean user, Boolean shared)
        {
            mainForm.Cursor = Cursors.WaitCursor;

            try
            {
                string path = null;
                if (user)
                {
                    path = Settings.Default.LocalPortfolioReportDir;
                    DoSave(path, this.mainForm.dataSetUserPortfolioReportLibrary, "U");
                }

                if (shared)
                {
                    path = ConstantsHolder.SharedPortfolioReportDir;
                    if (path.Trim().Length > 0)
                    {
                        DoSave(path, this.mainForm.dataSetSharedPortfolioReportLibrary, "S");
                    }
                }
            }
            finally
            {
                mainForm.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Backs up the file, sends the pending Added, Modified and Deleted rows of
        /// ListOfReportsView through a command builder inside a transaction, then runs VACUUM.
        /// Returns true once the connection steps finish; an update error is rolled back and
        /// reported without changing that result.
        /// </summary>
        public bool DoSave(string path, DataSet dataSet, string type)
        {
            bool result = false;
            try
            {
                DateTime start = DateTime.Now;
                CommonFunctions.MakeDataBaseBackup(path, dbName);
                SQLiteConnectionStringBuilder sqlConStr = new SQLiteConnectionStringBuilder();
                sqlConStr.DataSource = path + dbName;
                using (SQLiteConnection sqLiteCon = new SQLiteConnection(sqlConStr.ToString()))
                {
                    sqLiteCon.Open();
                    using (SQLiteTransaction trans = sqLiteCon.BeginTransaction())
                    {
                        try
                        {
                            using (SQLiteCommand command = new SQLiteCommand(sqLiteCon))
                            {
                                using (SQLiteDataAdapter Adapter = new SQLiteDataAdapter())
                                {
                                    command.CommandText = "Select ReportGuid, ReportName, ReportDescription, ReportClassGuid, ReportClassName, ReportSettings, ReportTitle from ListOfReportsView ";
                                    Adapter.SelectCommand = command;
                                    // Only UpdateCommand is set explicitly; the command builder
                                    // supplies insert and delete commands when Update meets such
                                    // rows.
                                    SQLiteCommandBuilder cmb = new SQLiteCommandBuilder(Adapter);
                                    Adapter.UpdateCommand = cmb.GetUpdateCommand();
                                    Adapter.Update(dataSet, "ListOfReportsView");
                                }

                            }
                            trans.Commit();
                            // Changes are accepted only after the commit, so a rolled-back save
                            // keeps them pending for the next attempt.
                            dataSet.AcceptChanges();
                        }
                        catch (Exception E)
                        {
                            CommonFunctions.ExceptionReport(false, false, E, " Update reports database: " + dataSet.DataSetName);
                            trans.Rollback();
                        }
                    }

                    // VACUUM runs after the transaction has ended, since SQLite cannot vacuum
                    // inside an open transaction.
                    try
                    {
                        using (SQLiteCommand command = new SQLiteCommand(sqLiteCon))
                        {
                            command.CommandText = "VACUUM;";
                            command.ExecuteNonQuery();
                        }
                    }
                    catch (Exception E)
                    {
                        CommonFunctions.ExceptionReport(false, false, E, " VACUUM Admin database");
                    }
                }

                DateTime finish = DateTime.Now;
                TimeSpan ts = finish - start;
                CommonFunctions.TraceReport(false, false, false, ((ts.TotalMilliseconds / 1000)).ToString("0.00"), "Save Reports Database");
                result = true;
            }
            catch (System.Exception e)
            {
                CommonFunctions.ExceptionReport(false, false, e, " Update database: " + dataSet.DataSetName);
            }


            return result;
        }
    }
}
