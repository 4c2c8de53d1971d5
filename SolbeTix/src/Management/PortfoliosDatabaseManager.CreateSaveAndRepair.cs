/*
 * Creates, saves and repairs the SQLite portfolio library files that sit behind the in-memory
 * DataSets. CreateEmptyDB deletes the target file and builds the full schema in one transaction.
 * Save picks the user or shared library and calls DoSave, which deletes queued
 * PortfolioDailySnapShot rows and then pushes every DataSet table through its adapter in one
 * transaction. Two repair routes rebuild PortfoliosInformation or MembershipOfPotfolio:
 * TryFixAutoIndexForTable copies rows through a temporary SQL table, while
 * TryFixTableViaAutoRecreate filters rows in memory and hands them to a DoTryFix writer.
 * ConstantsHolder flags, once set, make both routes skip a table.
 */
namespace SolbeTix.Management
{
    using System;
    using System.Data;
    using System.Data.SQLite;
    using System.Text;
    using System.Windows.Forms;
    using Constants;
    using GUI;
    using Properties;

    public sealed partial class PortfoliosDatabaseManager
    {
        #region Public Methods and Operators

        /// <summary>
        /// Builds a fresh database for the connection. The file named by the connection string is
        /// deleted, every table is created in one transaction, and Cash gets its seed row. Returns
        /// false without touching anything when dbPath is already locked. Returns false when the
        /// delete, the open or any statement fails. Once the lock is taken, the finally block
        /// always closes the connection and releases the lock.
        /// </summary>
        public bool CreateEmptyDB(SQLiteConnection sqLiteCon, string dbPath)
        {
            var success = true;
            var startCreateEmptyDB = DateTime.Now;
            // The lock check sits before the try, so an early return never reaches the finally and
            // never releases a lock that another caller holds.
            if (CommonFunctions.DatabaseIsLocked(dbPath))
            {
                return false;
            }

            try
            {
                CommonFunctions.LockDatabase(dbPath);
                var cs = new SQLiteConnectionStringBuilder(sqLiteCon.ConnectionString);

                try
                {
                    // The file path is taken from the first semicolon-separated part of the
                    // connection string, after its '=' and with quotes removed. For Data
                    // Source="C:\Lib\p.db";Version=3 the first part is Data Source="C:\Lib\p.db",
                    // y[1] is the quoted path, and Replace leaves C:\Lib\p.db. The data source
                    // must come first. A first part with no '=' makes y[1] throw, which the catch
                    // reports, so the method returns false.
                    var connectionString = sqLiteCon.ConnectionString;
                    var y = connectionString.Split(';');

                    if (y.Length > 0)
                    {
                        y = y[0].Split('=');
                        var filePath = y[1].Replace("\"", "");
                        if (System.IO.File.Exists(filePath))
                        {
                            System.IO.File.Delete(filePath);
                        }
                    }
                }
                catch (Exception error)
                {
                    success = false;
                    CommonFunctions.ExceptionReport(false, false, error, "Create Empty Portfilios DB, step: Erase old file: " + sqLiteCon.ConnectionString);
                }

                // Only a successful delete, or a missing file, lets the method go on, so a file
                // that cannot be removed never gets tables created in it.
                if (success)
                {
                    long i = 0;
                    try
                    {
                        sqLiteCon.Open();
                    }
                    catch (Exception error)
                    {
                        success = false;
                        CommonFunctions.ExceptionReport(false, false, error, "Create Empty Portfilios DB, step: Open conection: " + sqLiteCon.ConnectionString);
                        // Returning here still runs the outer finally, which closes the connection
                        // and releases the lock.
                        return success;
                    }

                    // All CREATE statements and the Cash seed share this transaction. If any one
                    // of them fails, the rollback leaves no partial schema.
                    using (var transaction = sqLiteCon.BeginTransaction())
                    {
                        try
                        {
                            using (var command = new SQLiteCommand(sqLiteCon))
                            {
                                // ON CONFLICT REPLACE on the key means that inserting a group,
                                // subgroup and portfolio triple that already exists overwrites the
                                // old row instead of failing. NOCASE makes keys that differ only
                                // by letter case count as equal.
                                command.CommandText =
                                        @"CREATE TABLE [navigation] ([GroupName] TEXT NOT NULL COLLATE NOCASE,[SubGroupName] TEXT NOT NULL COLLATE NOCASE,[PortfolioCode] TEXT NOT NULL COLLATE NOCASE,PRIMARY KEY ([GroupName], [SubGroupName], [PortfolioCode])  ON CONFLICT REPLACE )";
                                i = command.ExecuteNonQuery();

                                command.CommandText = @"CREATE TABLE  [Upload] ([DateOfLastUpload] TEXT  NOT NULL) ";
                                i = command.ExecuteNonQuery();

                                // Ticker is UNIQUE with defaults 'MARGIN' and 'CASH', so the table
                                // can hold only one MARGIN row. The seed below is its sole insert
                                // here.
                                command.CommandText =
                                        @"CREATE TABLE [Cash] ([Ticker] TEXT DEFAULT 'MARGIN' UNIQUE NOT NULL COLLATE NOCASE,[Company] TEXT DEFAULT 'CASH' NOT NULL COLLATE NOCASE)";
                                i = command.ExecuteNonQuery();

                                command.CommandText = "INSERT INTO Cash (Ticker, Company) VALUES ('MARGIN','CASH')";
                                i = command.ExecuteNonQuery();

                                // One row per snapshot date: writing a date again replaces its
                                // row. WasUpload is stored as the text 'False' by default, not as
                                // a boolean.
                                command.CommandText =
                                        @"CREATE TABLE [ListOfSnapShotsDates] ( [DateOfSnapShot] TEXT  UNIQUE NOT NULL,   [WasUpload] TEXT DEFAULT 'False' NOT NULL,   PRIMARY KEY ([DateOfSnapShot]) ON CONFLICT REPLACE)";
                                i = command.ExecuteNonQuery();

                                // Groups, SubGroups, PortfoliosInformation and
                                // MembershipOfPotfolio all start their keys with DateOfSnapShot.
                                // The same name or code can therefore appear once per date, and
                                // rewriting it for that date replaces the earlier row.
                                command.CommandText =
                                        @"CREATE TABLE [Groups] ([DateOfSnapShot] TEXT  NOT NULL,[GroupName] TEXT  NOT NULL COLLATE NOCASE, PRIMARY KEY ([DateOfSnapShot], [GroupName]) ON CONFLICT REPLACE)";
                                i = command.ExecuteNonQuery();

                                command.CommandText =
                                        @"CREATE TABLE [SubGroups] ([DateOfSnapShot] TEXT  NOT NULL,[SubGroupName] TEXT  NOT NULL COLLATE NOCASE,[GroupName] TEXT NOT NULL COLLATE NOCASE, PRIMARY KEY ([DateOfSnapShot], [GroupName], [SubGroupName] ) ON CONFLICT REPLACE)";
                                i = command.ExecuteNonQuery();

                                command.CommandText =
                                        @"CREATE TABLE [PortfoliosInformation] ([DateOfSnapShot] TEXT  NOT NULL,[PortfolioCode] TEXT  NOT NULL COLLATE NOCASE,[PortfolioAlias] TEXT NULL COLLATE NOCASE,[PortfolioLongName] TEXT NULL COLLATE NOCASE,[OwnerName] TEXT  COLLATE NOCASE,[OwnerShortName] TEXT NULL COLLATE NOCASE,[OwnerLongName] TEXT  NULL COLLATE NOCASE,[PortfolioDescription] TEXT  NULL COLLATE NOCASE,[PortfolioType] TEXT  NULL COLLATE NOCASE, PRIMARY KEY ([DateOfSnapShot], [PortfolioCode] ) ON CONFLICT REPLACE)";
                                i = command.ExecuteNonQuery();

                                command.CommandText =
                                        @"CREATE TABLE [MembershipOfPotfolio] ([DateOfSnapShot] TEXT  NOT NULL,[PortfolioCode] TEXT NOT NULL COLLATE NOCASE,[PortfolioAlias] TEXT NULL COLLATE NOCASE,[GroupName] TEXT  NOT NULL COLLATE NOCASE,[SubGroupName] TEXT  NOT NULL COLLATE NOCASE,PRIMARY KEY ([DateOfSnapShot],[GroupName], [SubGroupName], [PortfolioCode])  ON CONFLICT REPLACE )";
                                i = command.ExecuteNonQuery();

                                // The text from GetColumnDefinitionForCreatePortfolioSnapShotTable
                                // sits between the table name and PRIMARY KEY. For valid SQL it
                                // must open the parenthesis and end its last column definition
                                // with a comma. The key is portfolio, date and ticker.
                                command.CommandText =
                                        @"CREATE TABLE [PortfolioDailySnapShot] " + this.GetColumnDefinitionForCreatePortfolioSnapShotTable() + " PRIMARY KEY ([PortfolioCode],[DateOfSnapShot], [Ticker])  ON CONFLICT REPLACE )";
                                i = command.ExecuteNonQuery();

                                // Here the replace rule sits on the UNIQUE CustomTicker column, so
                                // a repeated custom ticker overwrites its whole mapping. The other
                                // three columns default to 'Unknown'.
                                command.CommandText =
                                    @"CREATE TABLE [TickerCorespondenceList] ([CustomTicker] TEXT  UNIQUE ON CONFLICT REPLACE NOT NULL,[LansaroTicker] TEXT DEFAULT 'Unknown' NULL,[LANSAROCompanyName] TEXT DEFAULT 'Unknown' NULL,[LANSAROTickerType] TEXT DEFAULT 'Unknown' NULL)";
                                i = command.ExecuteNonQuery();
                            }

                            transaction.Commit();
                        }
                        catch (Exception error)
                        {
                            CommonFunctions.ExceptionReport(false, false, error, " Create Empty Portfolio DB: " + sqLiteCon.DataSource);
                            transaction.Rollback();
                            success = false;
                        }
                    }
                }
            }
            finally
            {
                // Close runs even when Open was never reached. UnLockDatabase pairs with the
                // LockDatabase call above, using the same dbPath.
                sqLiteCon.Close();
                CommonFunctions.UnLockDatabase(dbPath);
            }

            var finishCreateEmptyDB = DateTime.Now;
            var elapsedTime = finishCreateEmptyDB - startCreateEmptyDB;
            // Elapsed milliseconds divided by 1000 give seconds with two decimals; for example,
            // 1234 ms is traced as "1.23".
            CommonFunctions.TraceReport(false, false, false, (elapsedTime.TotalMilliseconds / 1000).ToString("0.00"), "Create Empty Portfolios DB");

            return success;
        }

        /// <summary>
        ///     Save Processing Method
        /// </summary>
        /// <param name="libraryKey">
        /// </param>
        public void Save(string libraryKey)
        {
            // The wait cursor is reset in the finally block, so it returns to normal even if
            // DoSave throws.
            this.mainForm.Cursor = Cursors.WaitCursor;
            try
            {
                string path = null;

                // Only the keys "user" and "shared" write anything; any other key falls through
                // and returns with no effect. The bool from DoSave is not passed on.
                if (libraryKey == "user")
                {
                    path = Settings.Default.UserPortfolioLibrary;
                    this.DoSave(path, this.mainForm.dataSetUserPortfolioLibrary, "U");
                }

                if (libraryKey == "shared")
                {
                    // The shared library is saved only when its configured path is not blank or
                    // whitespace; the user library has no such check.
                    path = ConstantsHolder.SharedPortfolioLibrary;
                    if (path.Trim().Length > 0)
                    {
                        this.DoSave(path, this.mainForm.dataSetSharedPortfolioLibrary, "S");
                    }
                }
            }
            finally
            {
                this.mainForm.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes all pending DataSet changes to path + dbName in one transaction, after first
        /// deleting the PortfolioDailySnapShot rows for each date and portfolio pair queued in
        /// listOfUpdatedPortfolios. Returns true only after the commit. A locked path, a failed
        /// open or a failed statement gives false. The type code appears only in trace and error
        /// messages.
        /// </summary>
        public bool DoSave(string path, DataSet dataSet, string type)
        {
            var result = false;
            var startSave = DateTime.Now;
            var startPortfolios = DateTime.Now;
            var startOpenDB = DateTime.Now;
            var finishOpenDB = DateTime.Now;
            var startTransaction = DateTime.Now;
            var finishUpdateAdaptersUpdateCommand = DateTime.Now;
            var finishUpdateSubGroup = DateTime.Now;
            var finishUpdatePortfoliosInformation = DateTime.Now;
            var finishUpdateMembershipOfPotfolio = DateTime.Now;
            var finishUpdatePortfolioDailySnapShot = DateTime.Now;
            var cs = new SQLiteConnectionStringBuilder();
            try
            {
                cs = new SQLiteConnectionStringBuilder();
                // The path and dbName are joined by plain concatenation with no separator added,
                // so path must already end where the file name begins.
                cs.DataSource = path + this.dbName;

                if (CommonFunctions.DatabaseIsLocked(path))
                {
                    return false;
                }

                try
                {
                    CommonFunctions.LockDatabase(path);

                    var sb = new StringBuilder();
                    startOpenDB = DateTime.Now;

                    using (var SQLiteCon = new SQLiteConnection(cs.ToString()))
                    {
                        using (var SQLiteDataAdapterNavigation = new SQLiteDataAdapter())
                        using (var SQLiteDataAdapterListOfSnapShotsDates = new SQLiteDataAdapter())
                        using (var SQLiteDataAdapterGroups = new SQLiteDataAdapter())
                        using (var SQLiteDataAdapterSubGroups = new SQLiteDataAdapter())
                        using (var SQLiteDataAdapterPortfoliosInformation = new SQLiteDataAdapter())
                        using (var SQLiteDataAdapterMembershipOfPotfolio = new SQLiteDataAdapter())
                        using (var SQLiteDataAdapterPortfolioDailySnapShot = new SQLiteDataAdapter())
                        using (var SQLiteDataAdapterCash = new SQLiteDataAdapter())
                        using (var SQLiteDataAdapterTickerCorespondenceList = new SQLiteDataAdapter())
                        {
                            SQLiteCon.Open();
                            finishOpenDB = DateTime.Now;

                            using (var transaction = SQLiteCon.BeginTransaction())
                            {
                                startTransaction = DateTime.Now;
                                var rowAffected = 0;
                                try
                                {
                                    using (var command = new SQLiteCommand(SQLiteCon))
                                    {
                                        // Each queued entry has the form "date;code", and both
                                        // parts go in as parameters rather than as SQL text. An
                                        // entry without ';' throws at items[1]; that rolls back
                                        // the save before the queue is cleared.
                                        if (this.listOfUpdatedPortfolios.Count > 0)
                                        {
                                            CommonFunctions.TraceReport(false, false, false, "", $"Try Update {this.listOfUpdatedPortfolios.Count} Old Portfolios, Database: type - " + type + ", name - " + cs.DataSource);
                                            for (var i = 0; i < this.listOfUpdatedPortfolios.Count; i++)
                                            {
                                                var items = this.listOfUpdatedPortfolios[i].Split(';');
                                                // Conditions are joined with OR into batches. A
                                                // batch runs as soon as the text reaches 500
                                                // characters. With single-digit indices each
                                                // condition is 55 characters, plus 4 for " OR ". The
                                                // ninth condition (i = 8) brings the text to 527, so
                                                // the first DELETE covers indices 0 to 8. Parameter
                                                // names keep the running index, so the next batch
                                                // starts at @date9.
                                                sb.AppendFormat(" ( DateOfSnapShot = @date{0} AND PortfolioCode= @code{0} ) ", i);
                                                command.Parameters.AddWithValue("@date" + i, items[0]);
                                                command.Parameters.AddWithValue("@code" + i, items[1]);
                                                if (sb.Length < 500)
                                                {
                                                    if (i < this.listOfUpdatedPortfolios.Count - 1)
                                                    {
                                                        sb.Append(" OR ");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(" ");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(" ");
                                                    command.CommandText = "DELETE FROM PortfolioDailySnapShot WHERE " + sb.ToString();
                                                    rowAffected = command.ExecuteNonQuery();
                                                    // After each batch its parameters and text are
                                                    // cleared, so the next DELETE binds only the
                                                    // parameters its own WHERE clause names.
                                                    command.Parameters.Clear();
                                                    sb.Remove(0, sb.Length);
                                                }
                                            }

                                            // This sends the last partial batch. When the final
                                            // entry has just triggered a batch, the builder is
                                            // already empty and nothing more runs.
                                            if (sb.Length > 0)
                                            {
                                                command.CommandText = "DELETE FROM PortfolioDailySnapShot WHERE " + sb.ToString();
                                                rowAffected = command.ExecuteNonQuery();
                                                command.Parameters.Clear();
                                            }

                                            // The queue is emptied only after every delete
                                            // statement has run without an exception.
                                            this.listOfUpdatedPortfolios.Clear();
                                        }
                                    }

                                    startPortfolios = DateTime.Now;

                                    // The adapters are created with no commands. This call
                                    // receives the DataSet, every adapter and the open connection
                                    // before any Update, so each Update below uses whatever this
                                    // call sets up.
                                    this.RefreshAddaptersComands(dataSet,
                                        SQLiteDataAdapterListOfSnapShotsDates,
                                        SQLiteDataAdapterGroups,
                                        SQLiteDataAdapterSubGroups,
                                        SQLiteDataAdapterPortfoliosInformation,
                                        SQLiteDataAdapterMembershipOfPotfolio,
                                        SQLiteDataAdapterPortfolioDailySnapShot,
                                        SQLiteDataAdapterCash,
                                        SQLiteDataAdapterTickerCorespondenceList,
                                        SQLiteDataAdapterNavigation,
                                        SQLiteCon);

                                    finishUpdateAdaptersUpdateCommand = DateTime.Now;

                                    // Each Update sends only that table's Added, Modified and
                                    // Deleted rows. All of them share the transaction, so either
                                    // every table is written or none is. The queued snapshot
                                    // deletes above have already run before PortfolioDailySnapShot
                                    // is written.
                                    rowAffected = SQLiteDataAdapterSubGroups.Update(dataSet, "SubGroups");
                                    finishUpdateSubGroup = DateTime.Now;

                                    rowAffected = SQLiteDataAdapterListOfSnapShotsDates.Update(dataSet, "ListOfSnapShotsDates");

                                    rowAffected = SQLiteDataAdapterGroups.Update(dataSet, "Groups");
                                    finishUpdateSubGroup = DateTime.Now;

                                    rowAffected = SQLiteDataAdapterPortfoliosInformation.Update(dataSet, "PortfoliosInformation");
                                    finishUpdatePortfoliosInformation = DateTime.Now;

                                    rowAffected = SQLiteDataAdapterMembershipOfPotfolio.Update(dataSet, "MembershipOfPotfolio");
                                    finishUpdateMembershipOfPotfolio = DateTime.Now;

                                    rowAffected = SQLiteDataAdapterPortfolioDailySnapShot.Update(dataSet, "PortfolioDailySnapShot");
                                    finishUpdatePortfolioDailySnapShot = DateTime.Now;

                                    rowAffected = SQLiteDataAdapterCash.Update(dataSet, "Cash");

                                    rowAffected = SQLiteDataAdapterTickerCorespondenceList.Update(dataSet, "TickerCorespondenceList");

                                    rowAffected = SQLiteDataAdapterNavigation.Update(dataSet, "navigation");

                                    // Only after the commit is the snapshot table emptied in
                                    // memory and AcceptChanges called. AcceptChanges marks all
                                    // remaining rows Unchanged, so the next save sends only later
                                    // edits.
                                    transaction.Commit();

                                    dataSet.Tables["PortfolioDailySnapShot"].Clear();
                                    dataSet.AcceptChanges();
                                    CommonFunctions.ClearMemory();
                                    result = true;
                                }
                                catch (Exception error)
                                {
                                    CommonFunctions.ExceptionReport(false, false, error, " Update dataset: type - " + type + ", name - " + cs.DataSource);
                                    // After a rollback, AcceptChanges has not run, so the DataSet
                                    // keeps its pending changes for another attempt and result
                                    // stays false.
                                    transaction.Rollback();
                                }
                            }

                            // VACUUM runs after the transaction block has closed, because SQLite
                            // refuses VACUUM inside an open transaction. It runs whether the save
                            // committed or rolled back, but only when paramsToPortfolioMonitor is
                            // non-empty and ItIsVeryBigImportList is false. If VACUUM fails, the
                            // error is reported and result is left as it was.
                            if (ConstantsHolder.paramsToPortfolioMonitor != string.Empty && this.ItIsVeryBigImportList == false)
                            {
                                CommonFunctions.TraceReport(false, false, false, "0.00", "Start compressing (VACUUM) the database: type - " + type + ", name - " + cs.DataSource);
                                try
                                {
                                    using (var command = new SQLiteCommand(SQLiteCon))
                                    {
                                        command.CommandText = "VACUUM";
                                        command.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception error)
                                {
                                    CommonFunctions.ExceptionReport(false, false, error, " VACUUM dataset: type - " + type + ", name - " + cs.DataSource);
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // The early false return for a locked path lies outside this try, so this
                    // finally releases only the lock this call took.
                    CommonFunctions.UnLockDatabase(path);
                }

                var finishSave = DateTime.Now;
                var elapsedTime = finishSave - startSave;
                CommonFunctions.TraceReport(false, false, false, (elapsedTime.TotalMilliseconds / 1000).ToString("0.00"), "Save Portfolios Database: type - " + type + ", name - " + cs.DataSource);
            }
            catch (Exception error)
            {
                // Errors outside the transaction, such as opening the file or creating adapters,
                // are reported here, and the method returns false.
                CommonFunctions.ExceptionReport(false, false, error, " Update dataset: type - " + type + ", name - " + cs.DataSource);
            }

            return result;
        }

        /// <summary>
        /// Rebuilds a table's rows through a copy named tableName + "N". The copy has every DataSet
        /// column as plain TEXT with no key. Rows are copied out, the original is emptied, rows are
        /// copied back with INSERT OR REPLACE, and the copy is dropped. For PortfoliosInformation
        /// and MembershipOfPotfolio a set flag makes it return at once, and it sets the flag
        /// afterwards even when the rebuild failed. Any other table name runs on every call.
        /// </summary>
        public void TryFixAutoIndexForTable(string dataType, string tableName)
        {
            switch (tableName)
            {
                case "PortfoliosInformation":
                    if (ConstantsHolder.tryFixIndexPortfoliosInformation)
                    {
                        return;
                    }

                    break;
                case "MembershipOfPotfolio":
                    if (ConstantsHolder.tryFixIndexMembershipOfPotfolio)
                    {
                        return;
                    }

                    break;
            }

            var start = DateTime.Now;

            {
                var SQL = "";
                try
                {
                    // This count is read through GetElements before any change, so if the table
                    // cannot be read the catch is reached while nothing has been altered.
                    SQL = "SELECT count(*) AS star, count( dateofsnapshot) AS col FROM " + tableName;
                    var dt = this.GetElements(this.mainForm.activeDatabaseType, SQL, null);
                    DataSet activeDS = null;

                    // The column schema comes from the DataSet of the active library, while the
                    // statements run against dataType. The two should name the same library so
                    // that the column lists match the table.
                    switch (this.mainForm.activeDatabaseType)
                    {
                        case "U":
                            activeDS = CommonFunctions.mainPortLib.dataSetUserPortfolioLibrary;
                            break;
                        case "S":
                            activeDS = CommonFunctions.mainPortLib.dataSetSharedPortfolioLibrary;
                            break;
                    }

                    // The DataSet copy of this table is emptied whatever the outcome, so its
                    // unsaved in-memory rows are lost.
                    activeDS.Tables[tableName].Clear();

                    // This builds bracketed column definitions, all typed TEXT; for the columns
                    // DateOfSnapShot and PortfolioCode it gives "[DateOfSnapShot] TEXT ,
                    // [PortfolioCode] TEXT ".
                    var columnList = new StringBuilder();
                    for (var j = 0; j < activeDS.Tables[tableName].Columns.Count; j++)
                    {
                        if (j < activeDS.Tables[tableName].Columns.Count - 1)
                        {
                            columnList.Append("[" + activeDS.Tables[tableName].Columns[j].ColumnName + "] TEXT , ");
                        }
                        else
                        {
                            columnList.Append("[" + activeDS.Tables[tableName].Columns[j].ColumnName + "] TEXT ");
                        }
                    }


                    // The statements run in array order: create the copy, fill it, empty the
                    // original, refill the original, drop the copy. The copy has no key, so
                    // filling it never hits a conflict.
                    var SQLSet = new string[5]
                             {
                             "CREATE TABLE [" + tableName + "N] (" + columnList.ToString() + " ) ",
                             "",
                             "",
                             "",
                             ""
                             };

                    // This second list is unbracketed, so column names must be plain identifiers.
                    // INSERT ... SELECT with no target column list fills by position. The copy
                    // matches the DataSet order by construction, but the original table must have
                    // the same columns in the same order.
                    columnList = new StringBuilder();
                    for (var j = 0; j < activeDS.Tables[tableName].Columns.Count; j++)
                    {
                        if (j < activeDS.Tables[tableName].Columns.Count - 1)
                        {
                            columnList.Append(activeDS.Tables[tableName].Columns[j].ColumnName + " , ");
                        }
                        else
                        {
                            columnList.Append(activeDS.Tables[tableName].Columns[j].ColumnName + " ");
                        }
                    }

                    SQLSet[1] = "INSERT OR REPLACE INTO " + tableName + "N  SELECT " + columnList.ToString() + " FROM " + tableName + " ";
                    SQLSet[2] = "DELETE FROM " + tableName;
                    // INSERT OR REPLACE into the original means that rows colliding on its primary
                    // key overwrite each other, leaving one row per key: the last one copied in.
                    SQLSet[3] = "INSERT OR REPLACE INTO " + tableName + "  SELECT " + columnList.ToString() + " FROM " + tableName + "N ";
                    SQLSet[4] = "DROP TABLE " + tableName + "N ";

                    this.ExecuteSetOfNoQuery(dataType, SQLSet);
                    var finish = DateTime.Now;
                    var elapsedTime = finish - start;
                    CommonFunctions.TraceReport(false, false, false, (elapsedTime.TotalMilliseconds / 1000).ToString("0.00"), "Try fix autoindex in " + tableName);
                }
                catch (Exception error)
                {
                    CommonFunctions.ExceptionReport(false, false, error, " Try fix autoindex in " + tableName + ". Update dataset: type - " + dataType + ", SQL: " + SQL);
                }
            }

            // These flags are set outside the try, so a failed rebuild also counts as done and is
            // not retried by either repair route.
            switch (tableName)
            {
                case "PortfoliosInformation":
                    ConstantsHolder.tryFixIndexPortfoliosInformation = true;
                    break;
                case "MembershipOfPotfolio":
                    ConstantsHolder.tryFixIndexMembershipOfPotfolio = true;
                    break;
            }
        }

        /// <summary>
        /// Repairs a table in memory. It reads every row, keeps only the rows the DataSet schema
        /// accepts, and has the database table emptied and the kept rows written back in one
        /// transaction. For the two tables with flags, this runs at most once.
        /// </summary>
        public void TryFixTableViaAutoRecreate(string dataType, string tableName)
        {
            // The flags checked here are set by the DoTryFix writers' finally blocks or by
            // TryFixAutoIndexForTable, not by this method. An empty read or another table name
            // leaves them unset.
            switch (tableName)
            {
                case "PortfoliosInformation":
                    if (ConstantsHolder.tryFixIndexPortfoliosInformation)
                    {
                        return;
                    }

                    break;
                case "MembershipOfPotfolio":
                    if (ConstantsHolder.tryFixIndexMembershipOfPotfolio)
                    {
                        return;
                    }

                    break;
            }

            var start = DateTime.Now;

            {
                var SQL = "";
                try
                {
                    DataSet activeDS = null;
                    string activeDBPath = null;


                    // The DataSet and the library path are chosen together from
                    // activeDatabaseType. The path is later joined to dbName by the writer.
                    switch (this.mainForm.activeDatabaseType)
                    {
                        case "U":
                            activeDS = CommonFunctions.mainPortLib.dataSetUserPortfolioLibrary;
                            activeDBPath = Settings.Default.UserPortfolioLibrary;
                            break;
                        case "S":
                            activeDS = CommonFunctions.mainPortLib.dataSetSharedPortfolioLibrary;
                            activeDBPath = ConstantsHolder.SharedPortfolioLibrary;
                            break;
                    }

                    // The DataSet table starts empty, so afterwards the only rows pending in it
                    // are the rows read back and kept below.
                    activeDS.Tables[tableName].Clear();

                    var columnList = new StringBuilder();
                    for (var i = 0; i < activeDS.Tables[tableName].Columns.Count; i++)
                    {
                        if (i < activeDS.Tables[tableName].Columns.Count - 1)
                        {
                            columnList.Append(activeDS.Tables[tableName].Columns[i].ColumnName + " , ");
                        }
                        else
                        {
                            columnList.Append(activeDS.Tables[tableName].Columns[i].ColumnName + " ");
                        }
                    }

                    // The names are unbracketed and in DataSet order, as in "SELECT DateOfSnapShot
                    // , PortfolioCode  FROM PortfoliosInformation".
                    SQL = "SELECT " + columnList + " FROM " + tableName;
                    var dt = this.GetElements(dataType, SQL, activeDS.Tables[tableName]);

                    // With no columns or no rows, nothing is written, only a trace is made, and
                    // the flag for the table stays unset.
                    if (dt.Columns.Count > 0 && dt.Rows.Count > 0)
                    {
                        var rows = dt.Select();
                        // Clone copies the schema, including keys and column rules, but not the
                        // rows. ImportRow then throws for a row whose key is already in keptRows
                        // or whose values break a rule, and the empty catch drops that row. When
                        // two rows share a key, the first one read is kept.
                        var keptRows = activeDS.Tables[tableName].Clone();

                        for (var i = 0; i < rows.Length; i++)
                        {
                            try
                            {
                                keptRows.ImportRow(rows[i]);
                            }
                            catch (Exception)
                            {
                            }
                        }

                        activeDS.Tables[tableName].Clear();

                        rows = keptRows.Select();

                        var table = activeDS.Tables[tableName];
                        // Each kept row is copied into a fresh NewRow added to the live table,
                        // which gives it Added state; that is what makes the writer's adapter
                        // Update insert it. Because the loop runs from the end, the live table
                        // holds the rows in reverse read order. Delete touches only the row in
                        // keptRows.
                        for (var i = (rows.Length-1); i>=0; i--)
                        {
                            var row = table.NewRow();
                            row.ItemArray = (object[])rows[i].ItemArray.Clone();
                            table.Rows.Add(row);
                            rows[i].Delete();
                        }

                        var finish = DateTime.Now;
                        var elapsedTime = finish - start;
                        start = DateTime.Now;

                        // rows is an array, so its length still counts the kept rows after the
                        // Delete calls.
                        CommonFunctions.TraceReport(false, false, false, (elapsedTime.TotalMilliseconds / 1000).ToString("0.00"), "Try fix autoindex part 1. type - " + dataType + " Rows : " + rows.Length.ToString() + "");

                        // Only these two tables have a writer. For any other name the rebuilt rows
                        // stay pending in the DataSet, and nothing is written to the database
                        // here.
                        switch (tableName)
                        {

                        case "PortfoliosInformation":
                            this.DoTryFixTablePortfoliosInformation(activeDBPath, activeDS, dataType);
                            break;
                        case "MembershipOfPotfolio":
                            this.DoTryFixTableTableMembershipOfPotfolio(activeDBPath, activeDS, dataType);
                            break;
                        }

                        finish = DateTime.Now;
                        elapsedTime = finish - start;
                        CommonFunctions.TraceReport(false, false, false, (elapsedTime.TotalMilliseconds / 1000).ToString("0.00"), "Try fix autoindex. type - " + dataType);

                    }
                    else
                    {

                        CommonFunctions.TraceReport(false, false, false, "0", "Try Read data from " + tableName);
                    }
                }
                catch (Exception error)
                {
                    // Any failure, including an activeDatabaseType other than "U" or "S", is
                    // reported together with the last SQL text built, which may still be empty.
                    CommonFunctions.ExceptionReport(false, false, error, " Try fix autoindex in "+tableName+". Update dataset: type - " + dataType + ", SQL: "+SQL);
                }
            }
        }

        /// <summary>
        /// Writes the repaired PortfoliosInformation rows with commands generated from the SELECT
        /// below. The delete of the old rows and all inserts run in one transaction.
        /// </summary>
        public bool DoTryFixTablePortfoliosInformation(string path, DataSet dataSet, string type)
        {
            var result = false;
            var startSave = DateTime.Now;



            var cs = new SQLiteConnectionStringBuilder();
            try
            {
                cs = new SQLiteConnectionStringBuilder();
                // The path is joined to dbName by plain concatenation, as in DoSave.
                cs.DataSource = path + this.dbName;

                if (CommonFunctions.DatabaseIsLocked(path))
                {
                    // This returns before the try, so the finally does not run: the flag stays
                    // unset and the repair can be attempted again later.
                    return false;
                }

                try
                {
                    CommonFunctions.LockDatabase(path);


                    using (var SQLiteCon = new SQLiteConnection(cs.ToString()))
                    {
                        using (var SQLiteDataAdapterPortfoliosInformation = new SQLiteDataAdapter())
                        using (var SQLiteCommand = new SQLiteCommand(SQLiteCon))
                        {
                            SQLiteCon.Open();

                            using (var transaction = SQLiteCon.BeginTransaction())
                            {
                                var rowAffected = 0;
                                try
                                {
                                    // The old rows are deleted in the same transaction as the rows
                                    // are written back, so a failed write leaves them in place.
                                    SQLiteCommand.CommandText = "DELETE FROM PortfoliosInformation";
                                    SQLiteCommand.ExecuteNonQuery();

                                    // The command that ran the DELETE is reused for this SELECT.
                                    // SQLiteCommandBuilder derives INSERT, UPDATE and DELETE
                                    // commands from the SELECT's nine columns and the table's key.
                                    SQLiteCommand.CommandText =
                                        "SELECT   DateOfSnapShot, PortfolioCode, PortfolioLongName,  PortfolioAlias, OwnerName, OwnerShortName, OwnerLongName, PortfolioDescription, PortfolioType FROM PortfoliosInformation";
                                    SQLiteDataAdapterPortfoliosInformation.SelectCommand = SQLiteCommand;

                                    var SQLiteCommandBuilder = new SQLiteCommandBuilder(SQLiteDataAdapterPortfoliosInformation);
                                    SQLiteDataAdapterPortfoliosInformation.UpdateCommand = SQLiteCommandBuilder.GetUpdateCommand();
                                    SQLiteDataAdapterPortfoliosInformation.InsertCommand = SQLiteCommandBuilder.GetInsertCommand();
                                    SQLiteDataAdapterPortfoliosInformation.DeleteCommand = SQLiteCommandBuilder.GetDeleteCommand();

                                    // Every row is in Added state after
                                    // TryFixTableViaAutoRecreate, so this Update issues one INSERT
                                    // per row into the table that was just emptied.
                                    rowAffected = SQLiteDataAdapterPortfoliosInformation.Update(dataSet, "PortfoliosInformation");

                                    transaction.Commit();

                                    // After the commit, the DataSet table is emptied and
                                    // AcceptChanges leaves no pending rows, so a later DoSave will
                                    // not insert these rows a second time.
                                    dataSet.Tables["PortfoliosInformation"].Clear();

                                    dataSet.Tables["PortfoliosInformation"].AcceptChanges();
                                    CommonFunctions.ClearMemory();
                                    result = true;
                                }
                                catch (Exception error)
                                {
                                    // After a rollback, the old rows stay in the database and the
                                    // DataSet keeps the rows as pending inserts.
                                    CommonFunctions.ExceptionReport(false, false, error, " Do try fix autoindex. Update dataset: type - " + type + ", name - " + cs.DataSource);
                                    transaction.Rollback();
                                }
                            }


                        }
                    }
                }
                finally
                {
                    CommonFunctions.UnLockDatabase(path);
                    // Once the lock was taken, the flag is set even after a rollback, so the table
                    // is not repaired again.
                    ConstantsHolder.tryFixIndexPortfoliosInformation = true;
                }

                var finishSave = DateTime.Now;
                var elapsedTime = finishSave - startSave;
                CommonFunctions.TraceReport(false, false, false, (elapsedTime.TotalMilliseconds / 1000).ToString("0.00"), "Try fix autoindex. Update PortfoliosInformation table: type - " + type + ", name - " + cs.DataSource);

            }
            catch (Exception error)
            {
                CommonFunctions.ExceptionReport(false, false, error, "Do try fix autoindex. Update PortfoliosInformation table: type - " + type + ", name - " + cs.DataSource);
            }

            return result;
        }
        /// <summary>
        /// Writes repaired MembershipOfPotfolio rows the same way the PortfoliosInformation writer
        /// does: it empties the table and inserts every pending DataSet row in one transaction, and
        /// returns true only after the commit. A locked path returns false with the flag unset;
        /// otherwise the finally sets the flag whether or not the write succeeded.
        /// </summary>
        public bool DoTryFixTableTableMembershipOfPotfolio(string path, DataSet dataSet, string type)
        {
            var result = false;
            var startSave = DateTime.Now;


            var cs = new SQLiteConnectionStringBuilder();
            try
            {
                cs = new SQLiteConnectionStringBuilder();
                cs.DataSource = path + this.dbName;

                if (CommonFunctions.DatabaseIsLocked(path))
                {
                    return false;
                }

                try
                {
                    CommonFunctions.LockDatabase(path);


                    using (var SQLiteCon = new SQLiteConnection(cs.ToString()))
                    {
                        using (var SQLiteDataAdapterMembershipOfPotfolio = new SQLiteDataAdapter())
                        using (var SQLiteCommand = new SQLiteCommand(SQLiteCon))
                        {
                            SQLiteCon.Open();

                            using (var transaction = SQLiteCon.BeginTransaction())
                            {
                                var rowAffected = 0;
                                try
                                {
                                    // The delete must run before the command text is changed to
                                    // the SELECT below, because the same command object carries
                                    // both.
                                    SQLiteCommand.CommandText = "DELETE FROM MembershipOfPotfolio";
                                    SQLiteCommand.ExecuteNonQuery();

                                    SQLiteCommand.CommandText =
                                        "SELECT  DateOfSnapShot, PortfolioCode, PortfolioAlias,  GroupName,   SubGroupName FROM MembershipOfPotfolio";
                                    SQLiteDataAdapterMembershipOfPotfolio.SelectCommand = SQLiteCommand;

                                    // The builder generates the INSERT, UPDATE and DELETE commands
                                    // from the five columns in the SELECT and from the table's
                                    // key.
                                    var SQLiteCommandBuilder = new SQLiteCommandBuilder(SQLiteDataAdapterMembershipOfPotfolio);
                                    SQLiteDataAdapterMembershipOfPotfolio.UpdateCommand = SQLiteCommandBuilder.GetUpdateCommand();
                                    SQLiteDataAdapterMembershipOfPotfolio.InsertCommand = SQLiteCommandBuilder.GetInsertCommand();
                                    SQLiteDataAdapterMembershipOfPotfolio.DeleteCommand = SQLiteCommandBuilder.GetDeleteCommand();

                                    // All pending rows were added as new rows, so this Update
                                    // inserts each one into the table that was emptied above.
                                    rowAffected = SQLiteDataAdapterMembershipOfPotfolio.Update(dataSet, "MembershipOfPotfolio");

                                    transaction.Commit();

                                    dataSet.Tables["MembershipOfPotfolio"].Clear();

                                    dataSet.Tables["MembershipOfPotfolio"].AcceptChanges();
                                    CommonFunctions.ClearMemory();
                                    result = true;
                                }
                                catch (Exception error)
                                {
                                    CommonFunctions.ExceptionReport(false, false, error, " Do try fix autoindex. Update dataset: type - " + type + ", name - " + cs.DataSource);
                                    transaction.Rollback();
                                }
                            }


                        }
                    }
                }
                finally
                {
                    CommonFunctions.UnLockDatabase(path);
                    ConstantsHolder.tryFixIndexMembershipOfPotfolio = true;
                }

                var finishSave = DateTime.Now;
                var elapsedTime = finishSave - startSave;
                CommonFunctions.TraceReport(false, false, false, (elapsedTime.TotalMilliseconds / 1000).ToString("0.00"), "Try fix autoindex. Update MembershipOfPotfolio table: type - " + type + ", name - " + cs.DataSource);

            }
            catch (Exception error)
            {
                CommonFunctions.ExceptionReport(false, false, error, "Do try fix autoindex. Update MembershipOfPotfolio table: type - " + type + ", name - " + cs.DataSource);
            }

            return result;
        }

        /// <summary>
        /// Empties the queue of snapshot deletions that DoSave would otherwise carry out, then
        /// passes the arguments to DoLoad with true as its fourth argument and returns DoLoad's
        /// result. If DoLoad throws, the error is reported and false is returned.
        /// </summary>
        public bool DoClearAllPortfolios(string path, DataSet dataSet, string type, bool manual)
        {
            var result = false;
            try
            {
                var start = DateTime.Now;
                // Once the queue is empty, the next DoSave deletes no PortfolioDailySnapShot rows
                // for portfolios that were queued before this call.
                this.listOfUpdatedPortfolios.Clear();

                result = this.DoLoad(path, dataSet, type, true, manual, false);

                var finish = DateTime.Now;
                var elapsedTime = finish - start;
                // The DataSet name is joined straight onto the word "Database" in this trace text,
                // with no space between them.
                CommonFunctions.TraceReport(false, false, false, (elapsedTime.TotalMilliseconds / 1000).ToString("0.00"), "Delete All Portfolios from Portfolios Database" + dataSet.DataSetName + ". ");
            }
            catch (Exception error)
            {
                result = false;
                CommonFunctions.ExceptionReport(false, false, error, "Delete All Portfolios from Portfolios Database" + dataSet.DataSetName + ". ");
            }

            return result;
        }

        #endregion
    }
}
