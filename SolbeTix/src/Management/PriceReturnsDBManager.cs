/*
 * Keeps one row of admin and user price-return settings in a SQLite file, separately for a local
 * user folder and a shared folder, and moves it between that file and DataSets held by the main
 * form. Load calls DoLoad for each requested side. When DoLoad's query fails it sets
 * needBeRestore, and Load then restores the file from backup and loads again; if that still fails,
 * Load sets forceNewDB so DoLoad rebuilds the file with defaults. GetSetPortfolioPriceReturns and
 * AddUpdatePortfolioPriceReturns read and write the first row of the loaded table in memory. Save
 * calls DoSave, which backs up the file, writes the table's changes in a transaction and then
 * compacts the file.
 */
using Infragistics.Win.UltraWinGrid;
using PMReports;
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using SolbeTix.GUI;

namespace SolbeTix.Management
{
    public sealed class PortfolioPriceReturns
    {
        public String adminPortfolioPriceReturns = String.Empty;
        public String userPortfolioPriceReturns = String.Empty;


        public PortfolioPriceReturns()
        {
        }

        /// <summary>
        /// String.Copy throws on a null argument, so both values must be non-null; the
        /// parameterless constructor leaves both strings empty.
        /// </summary>
        public PortfolioPriceReturns(String in_adminPortfolioPriceReturns, String in_userPortfolioPriceReturns)
        {
            this.adminPortfolioPriceReturns = String.Copy(in_adminPortfolioPriceReturns);
            this.userPortfolioPriceReturns = String.Copy(in_userPortfolioPriceReturns);
        }

    }

    /// <summary>
    /// needBeRestore and forceNewDB are shared between Load and DoLoad. Load resets them before
    /// each side; DoLoad reads forceNewDB and sets needBeRestore. The recovery steps therefore work
    /// only when DoLoad is driven by Load.
    /// </summary>
    public sealed class PortfolioPriceReturnsDBManager
    {
        private String dbName = "PortfolioPriceReturnsDataBase.s3db";
        private bool needBeRestore = false;
        private bool forceNewDB = false;

        private SolbeTix.GUI.PortfoliosLibrary mainForm;

        /// <summary>
        /// The form must be a PortfoliosLibrary, or the cast throws; it supplies both DataSets and
        /// the cursor shown while saving.
        /// </summary>
        public PortfolioPriceReturnsDBManager(Form main)
        {
            this.mainForm = (SolbeTix.GUI.PortfoliosLibrary)main;
        }

        /// <summary>
        /// Reads the first row of the PortfolioPriceReturns table. With no rows both strings stay
        /// empty, and a DBNull cell also gives an empty string. Any exception, such as a missing
        /// table, is reported and a new empty object is returned, so the caller never gets null.
        /// </summary>
        public PortfolioPriceReturns GetSetPortfolioPriceReturns(DataSet dataSet)
        {
            PortfolioPriceReturns portfolioPriceReturns = null;

            try
            {
                portfolioPriceReturns = new PortfolioPriceReturns();

                System.Data.DataTable table = dataSet.Tables["PortfolioPriceReturns"];

                System.Data.DataRow[] dataRowSelection = table.Select();

                if (dataRowSelection.Length != 0)
                {

                    if (!(dataRowSelection[0]["AdminPortfolioPriceReturns"] is System.DBNull))
                    {
                        portfolioPriceReturns.adminPortfolioPriceReturns = (string)dataRowSelection[0]["AdminPortfolioPriceReturns"];
                    }
                    else
                    {
                        portfolioPriceReturns.adminPortfolioPriceReturns = String.Empty;
                    }

                    if (!(dataRowSelection[0]["UserPortfolioPriceReturns"] is System.DBNull))
                    {
                        portfolioPriceReturns.userPortfolioPriceReturns = (string)dataRowSelection[0]["UserPortfolioPriceReturns"];
                    }
                    else
                    {
                        portfolioPriceReturns.userPortfolioPriceReturns = String.Empty;
                    }
                }



            }
            catch (Exception exc)
            {
                CommonFunctions.ExceptionReport(false, false, exc, "Get Report PriceReturns " + dataSet.DataSetName);
                portfolioPriceReturns = new PortfolioPriceReturns();
            }

            return portfolioPriceReturns;
        }

        /// <summary>
        /// Writes the two strings into the in-memory table, adding a row when the table is empty
        /// and otherwise overwriting the first row. Nothing reaches the file until Save, and the
        /// method returns false only when an exception was reported.
        /// </summary>
        public bool AddUpdatePortfolioPriceReturns(PortfolioPriceReturns pepPriceReturns, System.Data.DataSet dataSet)
        {
            bool result = false;

            try
            {
                System.Data.DataTable table = dataSet.Tables["PortfolioPriceReturns"];

                System.Data.DataRow[] dataRowSelection = table.Select();

                if (dataRowSelection.Length == 0)
                {
                    System.Data.DataRow tempRow = table.NewRow();

                    tempRow["AdminPortfolioPriceReturns"] = pepPriceReturns.adminPortfolioPriceReturns;
                    tempRow["UserPortfolioPriceReturns"] = pepPriceReturns.userPortfolioPriceReturns;

                    table.Rows.Add(tempRow);
                }
                else
                {
                    dataRowSelection[0]["AdminPortfolioPriceReturns"] = pepPriceReturns.adminPortfolioPriceReturns;
                    dataRowSelection[0]["UserPortfolioPriceReturns"] = pepPriceReturns.userPortfolioPriceReturns;
                }

                result = true;

            }
            catch (Exception exc)
            {
                CommonFunctions.ExceptionReport(false, false, exc, "Fill data of Report PriceReturns: \n\r" + dataSet.DataSetName);
            }

            return result;
        }

        /// <summary>
        /// User takes precedence: when both flags are set, only the local folder is restored.
        /// </summary>
        public bool Restore(bool user, bool admin)
        {
            bool result = false;

            String currPath = null;

            if (user == true)
            {
                currPath = Properties.Settings.Default.LocalPortfolioReportDir;
            }
            else
                if (admin == true)
            {
                currPath = SolbeTix.Constants.ConstantsHolder.SharedPortfolioReportDir;
            }

            if (currPath.Length > 0)
            {
                result = CommonFunctions.TryRestoreDataBaseFromBackup(currPath, this.dbName);
            }

            return result;

        }


        /// <summary>
        /// Loading one side makes up to three attempts. For example, if the first DoLoad fails,
        /// needBeRestore is true, so the backup is restored and DoLoad runs again. If that fails
        /// too, forceNewDB is set and the third DoLoad replaces the file with a new default one. If
        /// the restore itself fails, the file is rebuilt at once.
        /// </summary>
        public bool Load(bool user, bool admin)
        {
            bool result = true;

            String currPath = null;

            if (user == true)
            {
                needBeRestore = false;
                forceNewDB = false;

                currPath = Properties.Settings.Default.LocalPortfolioReportDir;

                this.DoLoad(currPath, this.mainForm.dataSetUserPortfolioPriceReturns, "U");

                if (needBeRestore)
                {
                    needBeRestore = false;

                    if (CommonFunctions.TryRestoreDataBaseFromBackup(currPath, this.dbName))
                    {

                        this.DoLoad(currPath, this.mainForm.dataSetUserPortfolioPriceReturns, "U");

                        if (needBeRestore)
                        {
                            forceNewDB = true;

                            this.DoLoad(currPath, this.mainForm.dataSetUserPortfolioPriceReturns, "U");
                        }
                    }
                    else
                    {
                        forceNewDB = true;

                        this.DoLoad(currPath, this.mainForm.dataSetUserPortfolioPriceReturns, "U");
                    }

                }
            }

            if (admin == true)
            {
                needBeRestore = false;
                forceNewDB = false;

                currPath = SolbeTix.Constants.ConstantsHolder.SharedPortfolioReportDir;

                // The shared side is skipped when no shared folder is configured; the local side
                // has no such check.
                if (currPath.Length > 0)
                {
                    this.DoLoad(currPath, this.mainForm.dataSetAdminPortfolioPriceReturns, "S");

                    if (needBeRestore)
                    {
                        needBeRestore = false;

                        if (CommonFunctions.TryRestoreDataBaseFromBackup(currPath, this.dbName))
                        {

                            this.DoLoad(currPath, this.mainForm.dataSetAdminPortfolioPriceReturns, "S");

                            if (needBeRestore)
                            {
                                forceNewDB = true;

                                this.DoLoad(currPath, this.mainForm.dataSetAdminPortfolioPriceReturns, "S");
                            }
                        }
                        else
                        {
                            forceNewDB = true;

                            this.DoLoad(currPath, this.mainForm.dataSetAdminPortfolioPriceReturns, "S");
                        }

                    }
                }


            }

            return result;
        }

        /// <summary>
        /// Clears the DataSet, creates the file first when it is missing or a rebuild is forced,
        /// then fills the PortfolioPriceReturns table from the file. A failure while opening or
        /// querying sets needBeRestore for Load, while a failure while creating the file is only
        /// reported. The elapsed time is traced in either case.
        /// </summary>
        public void DoLoad(String path, System.Data.DataSet dataSet, String type)
        {
            int result = 0;

            System.DateTime begin = System.DateTime.Now;

            System.Data.SQLite.SQLiteConnectionStringBuilder sb = new System.Data.SQLite.SQLiteConnectionStringBuilder();
            sb.DataSource = path + this.dbName;

            try
            {

                using (System.Data.SQLite.SQLiteConnection sqLiteCon = new System.Data.SQLite.SQLiteConnection(sb.ToString()))
                {

                    // Clearing and then accepting leaves the tables empty with no pending changes,
                    // so a failed load leaves no stale rows behind.
                    dataSet.Clear();
                    dataSet.AcceptChanges();

                    // CreateEmptyDB opens and closes the connection itself, so the connection is
                    // closed again when Open is called below.
                    if ((System.IO.File.Exists(path + this.dbName) == false) || (forceNewDB == true) || (CommonFunctions.forceGlobalDBRecet == true))
                    {
                        result = CreateEmptyDB(result, sqLiteCon);
                    }

                    try
                    {
                        sqLiteCon.Open();

                        using (System.Data.SQLite.SQLiteCommand sqliteCom = new System.Data.SQLite.SQLiteCommand(sqLiteCon))
                        {
                            using (System.Data.SQLite.SQLiteDataAdapter sqLiteDA = new System.Data.SQLite.SQLiteDataAdapter())
                            {
                                sqliteCom.CommandText = "Select "
                                    + "PriceReturnsKey" + ", "
                                    + "AdminPortfolioPriceReturns" + ", "
                                    + "UserPortfolioPriceReturns" + " "
                                    + "from " + "PortfolioPriceReturns" + " ";

                                sqliteCom.CommandTimeout = 5;

                                sqLiteDA.SelectCommand = sqliteCom;

                                System.Data.SQLite.SQLiteCommandBuilder commandBuilder = new System.Data.SQLite.SQLiteCommandBuilder(sqLiteDA);
                                // The builder derives these commands from the select and the
                                // table's primary key, PriceReturnsKey.
                                sqLiteDA.UpdateCommand = commandBuilder.GetUpdateCommand();
                                sqLiteDA.InsertCommand = commandBuilder.GetInsertCommand();
                                sqLiteDA.DeleteCommand = commandBuilder.GetDeleteCommand();

                                // FillSchema brings in the primary key and column constraints
                                // before Fill, so later row changes can be matched by key when
                                // saved.
                                sqLiteDA.FillSchema(dataSet, System.Data.SchemaType.Source, "PortfolioPriceReturns");

                                sqLiteDA.Fill(dataSet, "PortfolioPriceReturns");

                                // Accepting after Fill marks the loaded rows unchanged, so DoSave
                                // writes only later edits.
                                dataSet.AcceptChanges();
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        needBeRestore = true;

                        CommonFunctions.ExceptionReport(false, false, exc, " Do Load Report PriceReturns Database: " + dataSet.DataSetName);
                    }
                }
            }
            catch (Exception exc)
            {
                CommonFunctions.ExceptionReport(false, false, exc, " Do Load Report PriceReturns Database: " + dataSet.DataSetName);
            }


            System.DateTime end = System.DateTime.Now;

            TimeSpan length = end - begin;

            CommonFunctions.TraceReport(false, false, false, (length.TotalMilliseconds / 1000.0d).ToString("0.00"), "Do Load Report PriceReturns Database" + dataSet.DataSetName);
        }

        /// <summary>
        /// Deletes the file named in the connection string, creates the table and inserts one row
        /// of defaults. It returns the CREATE TABLE result, overwriting the incoming value.
        /// Exceptions after the delete step are not caught here and reach DoLoad's outer catch.
        /// </summary>
        private static int CreateEmptyDB(int result, System.Data.SQLite.SQLiteConnection sqLiteCon)
        {
            try
            {
                String connStr = sqLiteCon.ConnectionString;

                // For example, with data
                // source="D:\Reports\PortfolioPriceReturnsDataBase.s3db";x=y the first split keeps
                // the data source part. The split on '=' then puts the quoted path at index 1, and
                // removing the quotes leaves the file path.
                String[] connA = connStr.Split(new Char[] { ';' });

                if (connA.Length > 0)
                {
                    connA = connA[0].Split(new Char[] { '=' });

                    String path = connA[1].Replace(@"""", "");

                    if (System.IO.File.Exists(path))
                    {
                        // A failed delete is only reported, and creation still goes on.
                        System.IO.File.Delete(path);
                    }
                }
            }
            catch (Exception exc)
            {
                CommonFunctions.ExceptionReport(false, false, exc, "Create Empty reports Appearence  DB, step: Erase old file: " + sqLiteCon.ConnectionString);
            }

            sqLiteCon.Open();

            using (System.Data.SQLite.SQLiteCommand sqliteCom = new System.Data.SQLite.SQLiteCommand(sqLiteCon))
            {


                // With the primary key set to ON CONFLICT REPLACE, inserting a row with an
                // existing key replaces that row instead of failing.
                sqliteCom.CommandText = "CREATE TABLE [" + "PortfolioPriceReturns" + "] ( "
                    + "[" + "PriceReturnsKey" + "] TEXT NOT NULL, "
                    + "[" + "AdminPortfolioPriceReturns" + "] TEXT  NULL, "
                    + "[" + "UserPortfolioPriceReturns" + "] TEXT  NULL, "

                    + "PRIMARY KEY ([" + "PriceReturnsKey" + "]) "
                    + " ON CONFLICT REPLACE )";

                result = sqliteCom.ExecuteNonQuery();

                String admin = String.Empty;
                String user = String.Empty;

                bool result1 = true;

                // The default strings come from the dialog's Save, with the dialog created using
                // the administrator setting.
                WeightPriceCashReturnsDlg dlg = new WeightPriceCashReturnsDlg(PMReports.Constants.SETTING_ADMINISTRATOR);

                dlg.Save(out admin, out user, out result1);

                // The single row uses the literal key 'PriceReturnsKey', and the two strings are
                // passed as parameters.
                sqliteCom.CommandText = "INSERT INTO " + "PortfolioPriceReturns" + " ( "
                    + "PriceReturnsKey" + ", "
                    + "AdminPortfolioPriceReturns" + ", "
                    + "UserPortfolioPriceReturns" + " ) "
                    + "VALUES (" + "'" + "PriceReturnsKey" + "', @admin, @user )";

                sqliteCom.Parameters.AddWithValue("@admin", admin);
                sqliteCom.Parameters.AddWithValue("@user", user);

                int tempRes = sqliteCom.ExecuteNonQuery();
            }

            sqLiteCon.Close();

            return result;
        }

        /// <summary>
        /// The wait cursor is shown for the whole save and restored in finally, even if DoSave
        /// throws. The shared side is saved only when its folder is non-blank after trimming.
        /// </summary>
        public void Save(bool user, bool admin)
        {
            this.mainForm.Cursor = Cursors.WaitCursor;

            try
            {

                String currPath = null;

                if (user == true)
                {
                    currPath = Properties.Settings.Default.LocalPortfolioReportDir;
                    this.DoSave(currPath, this.mainForm.dataSetUserPortfolioPriceReturns, "U");
                }

                if (admin)
                {
                    currPath = SolbeTix.Constants.ConstantsHolder.SharedPortfolioReportDir;

                    if (currPath.Trim().Length > 0)
                    {
                        this.DoSave(currPath, this.mainForm.dataSetAdminPortfolioPriceReturns, "S");
                    }
                }

            }
            finally
            {
                this.mainForm.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Backs up the existing file first so Load can restore it later, then writes the DataSet's
        /// pending changes to the file inside one transaction.
        /// </summary>
        public bool DoSave(String path, System.Data.DataSet dataSet, String type)
        {
            bool result = false;

            try
            {
                System.DateTime begin = System.DateTime.Now;

                CommonFunctions.MakeDataBaseBackup(path, this.dbName);

                System.Data.SQLite.SQLiteConnectionStringBuilder sb = new System.Data.SQLite.SQLiteConnectionStringBuilder();
                sb.DataSource = path + this.dbName;

                using (System.Data.SQLite.SQLiteConnection sqLiteCon = new System.Data.SQLite.SQLiteConnection(sb.ToString()))
                {
                    sqLiteCon.Open();

                    using (SQLiteTransaction dbTransaction = sqLiteCon.BeginTransaction())
                    {

                        try
                        {
                            using (System.Data.SQLite.SQLiteCommand sqliteCom = new System.Data.SQLite.SQLiteCommand(sqLiteCon))
                            {
                                using (System.Data.SQLite.SQLiteDataAdapter sqLiteDA = new System.Data.SQLite.SQLiteDataAdapter())
                                {
                                    sqliteCom.CommandText = "Select "
                                        + "PriceReturnsKey" + ", "
                                        + "AdminPortfolioPriceReturns" + ", "
                                        + "UserPortfolioPriceReturns" + " "
                                        + "from " + "PortfolioPriceReturns" + " ";

                                    sqliteCom.CommandTimeout = 5;

                                    sqLiteDA.SelectCommand = sqliteCom;

                                    System.Data.SQLite.SQLiteCommandBuilder commandBuilder = new System.Data.SQLite.SQLiteCommandBuilder(sqLiteDA);
                                    sqLiteDA.UpdateCommand = commandBuilder.GetUpdateCommand();

                                    // Update sends only rows whose state is added, modified or
                                    // deleted; rows accepted after the load are skipped.
                                    sqLiteDA.Update(dataSet, "PortfolioPriceReturns");
                                }
                            }

                            // Changes are accepted only after the commit, so a rolled-back save
                            // leaves them pending in the DataSet for a later attempt.
                            dbTransaction.Commit();
                            dataSet.AcceptChanges();
                        }
                        catch (Exception exc)
                        {
                            CommonFunctions.ExceptionReport(false, false, exc, " Update Report PriceReturns database: " + dataSet.DataSetName);

                            dbTransaction.Rollback();
                        }
                    }

                    // VACUUM runs after the transaction is disposed, since SQLite does not allow
                    // it inside an open transaction; a failure here is only reported.
                    try
                    {
                        using (System.Data.SQLite.SQLiteCommand sqliteCom = new System.Data.SQLite.SQLiteCommand(sqLiteCon))
                        {
                            sqliteCom.CommandText = "VACUUM;";
                            sqliteCom.ExecuteNonQuery();
                        }
                    }
                    catch (Exception exc)
                    {
                        CommonFunctions.ExceptionReport(false, false, exc, " VACUUM Admin database");
                    }

                }

                System.DateTime end = System.DateTime.Now;

                TimeSpan length = end - begin;

                CommonFunctions.TraceReport(false, false, false, (length.TotalMilliseconds / 1000.0d).ToString("0.00"), "Save Report PriceReturns Database");

                // This is also reached when the update was rolled back, since that error is
                // handled inside. False means the backup, the open or the start of the transaction
                // failed.
                result = true;
            }
            catch (Exception exc)
            {
                CommonFunctions.ExceptionReport(false, false, exc, " Update Report PriceReturns database: " + dataSet.DataSetName);
            }

            return result;
        }

    }
}
