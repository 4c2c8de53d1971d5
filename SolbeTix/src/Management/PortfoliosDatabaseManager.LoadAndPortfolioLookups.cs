/*
 * Loads a portfolio SQLite database into a DataSet and answers single-portfolio lookups against
 * the same files. DoLoad builds the connection from path plus dbName and creates an empty database
 * when needed. Unless it is only reloading, it also runs one-time schema fixes. It then has
 * RefreshAddaptersComands wire every table adapter before filling schemas and some rows. A "no
 * such column" exception from either method sets the shared needUpgrade field. The lookup methods
 * build SQL text with quote-doubled literals, while GetPortfolioContext opens its own connection
 * and fills a clone of the PortfolioDailySnapShot table that DoLoad's FillSchema created.
 */
using System;
using System.Data;
using System.IO;
using System.Data.SQLite;
using SolbeTix.Constants;
using SolbeTix.GUI;
using SolbeTix.Properties;

namespace SolbeTix.Management
{

    /// <summary>
    /// PortfoliosDatabaseManager
    /// </summary>
    public sealed partial class PortfoliosDatabaseManager
    {
        /// <summary>
        /// Returns false when CreateEmptyDB fails, when the database is locked, when the connection
        /// cannot be opened, or when anything in the outer try throws. Errors inside the migration
        /// block are reported but do not change the result. The dataSet is emptied first.
        /// Afterwards it holds schemas for all nine tables but rows only for ListOfSnapShotsDates,
        /// Groups, SubGroups, TickerCorespondenceList and navigation. Type "S" also refreshes
        /// mainForm.dateOfLastUpload from the Upload table.
        /// </summary>
        public bool DoLoad(string path, DataSet dataSet, string type, bool forceNewDB, bool manual, bool onlyReload)
        {
            bool success = true;
            // Start time for the elapsed-seconds trace written at the end of the method.
            DateTime fullLoopTimeStampStart = System.DateTime.Now;
            DateTime fullLoopTimeStampEnd = System.DateTime.Now;
            TimeSpan fullLoopTimeDelta = System.TimeSpan.Zero;

            SQLiteConnectionStringBuilder conBuild = new SQLiteConnectionStringBuilder();
            // The file name is appended directly to path, forming the same string that File.Exists
            // checks below.
            conBuild.DataSource = path + dbName;

            try
            {
                // Clearing before anything else means a load that fails part-way leaves the set
                // empty rather than holding rows from an earlier load.
                dataSet.Clear();
                dataSet.AcceptChanges();
                using (SQLiteConnection Con = new SQLiteConnection(conBuild.ToString()))
                {
                    // All nine adapters live only inside this block. The commands
                    // RefreshAddaptersComands attaches to them are therefore usable only during
                    // this load.
                    using (SQLiteDataAdapter ListOfSnapShotsDatesAdapter = new SQLiteDataAdapter())
                    using (SQLiteDataAdapter GroupsAdapter = new SQLiteDataAdapter())
                    using (SQLiteDataAdapter SubGroupsAdapter = new SQLiteDataAdapter())
                    using (SQLiteDataAdapter PortfoliosInformationAdapter = new SQLiteDataAdapter())
                    using (SQLiteDataAdapter MembershipOfPotfolioAdapter = new SQLiteDataAdapter())
                    using (SQLiteDataAdapter PortfolioDailySnapShotAdapter = new SQLiteDataAdapter())
                    using (SQLiteDataAdapter CashAdapter = new SQLiteDataAdapter())
                    using (SQLiteDataAdapter TickerCorespondenceListAdapter = new SQLiteDataAdapter())
                    using (SQLiteDataAdapter NavigationAdapter = new SQLiteDataAdapter())
                    {
                        #region open file + upgrade

                        // A new empty database is created in three cases: the file is missing, the
                        // caller forces it, or the global reset flag is set.
                        if ((!File.Exists(path + dbName)) || (forceNewDB) || (CommonFunctions.forceGlobalDBRecet == true))
                        {
                            // A false result skips everything below, and the method returns false
                            // after still writing the timing trace.
                            success = CreateEmptyDB(Con, path);
                        }

                        if (success == true)
                        {
                            // This return leaves from inside the try, so the timing trace at the
                            // end is not written for a locked database. The using blocks still
                            // dispose the connection and adapters.
                            if (CommonFunctions.DatabaseIsLocked(path) == true)
                            {
                                return false;
                            }

                            try
                            {

                                // An open failure is reported with the connection string and
                                // returns at once. As with the lock check, this skips the final
                                // trace.
                                Con.Open();

                            }
                            catch (Exception ex)
                            {
                                success = false;
                                CommonFunctions.ExceptionReport(false, false, ex, "Load DB, step: Open conection: " + Con.ConnectionString);
                                return success;
                            }

                            // A reload skips the navigation, Upload and Model-to-Manual fixes and
                            // goes straight to wiring and filling the adapters.
                            if (!onlyReload)
                            {
                                try
                                {
                                    using (SQLiteCommand cmd = new SQLiteCommand(Con))
                                    {
                                        long resutlt = 0;

                                        // Starts as "Unknown", and stays so for type "U", or for
                                        // "S" when no upload date can be found.
                                        mainForm.dateOfLastUpload = "Unknown";

                                        #region  Check if there is nevigation table 
                                        // The table is probed by querying it. Only an exception
                                        // whose message contains "no such table" leads to
                                        // creation; any other failure of the probe is ignored
                                        // here.
                                        try
                                        {
                                            cmd.CommandText = "select count(*) from navigation";
                                            long count = (long)cmd.ExecuteScalar();
                                        }
                                        catch (Exception ex)
                                        {
                                            if (ex.Message.Contains("no such table"))
                                            {
                                                try
                                                {
                                                    // The lock is held only while the table is built and
                                                    // seeded. The finally releases it even if the INSERT
                                                    // throws, and that exception then reaches the catch
                                                    // below, which reports it.
                                                    CommonFunctions.LockDatabase(path);

                                                    // The three-column key uses NOCASE and ON CONFLICT
                                                    // REPLACE. Rows naming the same group, subgroup and
                                                    // portfolio with different letter case therefore
                                                    // collapse into one row instead of failing.
                                                    cmd.CommandText = "CREATE TABLE [navigation] ([GroupName] TEXT  NOT NULL COLLATE NOCASE,[SubGroupName] TEXT  NOT NULL COLLATE NOCASE,[PortfolioCode] TEXT  NOT NULL COLLATE NOCASE,PRIMARY KEY ([GroupName], [SubGroupName], [PortfolioCode])  ON CONFLICT REPLACE )";
                                                    resutlt = cmd.ExecuteNonQuery();

                                                    // Seeding takes DISTINCT triples across all snapshot
                                                    // dates in MembershipOfPotfolio. A portfolio listed
                                                    // under the same group and subgroup on many dates
                                                    // yields a single navigation row.
                                                    cmd.CommandText = "INSERT INTO navigation SELECT DISTINCT GroupName, SubGroupName, PortfolioCode from MembershipOfPotfolio";
                                                    resutlt = cmd.ExecuteNonQuery();
                                                }
                                                finally
                                                {
                                                    CommonFunctions.UnLockDatabase(path);
                                                }
                                            }
                                        }
                                        #endregion

                                        if (type == "S")
                                        {
                                            mainForm.dateOfLastUpload = "Unknown";

                                            // IF NOT EXISTS makes this step harmless on every load
                                            // after the first.
                                            cmd.CommandText = "CREATE TABLE IF NOT EXISTS [Upload] ([DateOfLastUpload] TEXT  NOT NULL) ";
                                            resutlt = cmd.ExecuteNonQuery();

                                            cmd.CommandText = "SELECT Count(*)  FROM  Upload";
                                            long count = (long)cmd.ExecuteScalar();

                                            // Only an empty Upload table is seeded. The candidate
                                            // is the latest snapshot whose WasUpload text is
                                            // exactly 'True'. DESC here is a text ordering, so it
                                            // follows time only for date strings that sort as
                                            // text, such as year-month-day with fixed widths.
                                            if (count == 0)
                                            {
                                                // set as the last upload the latest snapshot that was uploaded
                                                cmd.CommandText = "Select DateOfSnapShot FROM ListOfSnapShotsDates WHERE WasUpload='True' ORDER BY Dateofsnapshot DESC LIMIT 1";
                                                using (SQLiteDataReader reader = cmd.ExecuteReader())
                                                {
                                                    // If no snapshot was marked as uploaded, nothing is
                                                    // inserted. The Upload table stays empty and seeding
                                                    // is tried again on the next load.
                                                    if (reader.Read())
                                                    {
                                                        // The cast assumes DateOfSnapShot comes back as
                                                        // text.
                                                        string dateFromReader = (string)reader[0];
                                                        // The reader is closed here rather than at the end
                                                        // of its using block, because cmd is reused for the
                                                        // INSERT while still inside it.
                                                        reader.Close();

                                                        DateTime testDate = DateTime.Today;

                                                        // TryParse only validates the string. The stored and
                                                        // displayed value is the original dateFromReader,
                                                        // not a reformatted date.
                                                        if (DateTime.TryParse(dateFromReader, out testDate) == true)
                                                        {
                                                            cmd.CommandText = "INSERT into Upload (DateOfLastUpload) VALUES ( '" + dateFromReader + "') ";
                                                            mainForm.dateOfLastUpload = dateFromReader;
                                                        }
                                                        else
                                                        {
                                                            // An unparseable snapshot date falls back to
                                                            // yesterday. The same formatted text is both stored
                                                            // and shown.
                                                            cmd.CommandText = "INSERT into Upload (DateOfLastUpload) VALUES ( '" + DateTime.Today.AddDays(-1).ToString("yyy-MM-dd") + "') ";
                                                            mainForm.dateOfLastUpload = DateTime.Today.AddDays(-1).ToString("yyy-MM-dd");
                                                        }

                                                        // The reader is closed above, so this insert can run
                                                        // on the same connection.
                                                        cmd.ExecuteNonQuery();
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // If the table holds several rows, only the first
                                                // one read is used.
                                                cmd.CommandText = "Select DateOfLastUpload FROM Upload";
                                                using (SQLiteDataReader reader = cmd.ExecuteReader())
                                                {
                                                    if (reader.Read())
                                                    {
                                                        string dateFromReader = (string)reader[0];

                                                        mainForm.dateOfLastUpload = dateFromReader;
                                                    }
                                                }
                                            }
                                        }

                                        // A 'Model' row in ListOfSnapShotsDates triggers renaming
                                        // the 'Model' snapshot to 'Manual' across the
                                        // snapshot-dated tables.
                                        cmd.CommandText = "Select * FROM ListOfSnapShotsDates WHERE DateOfSnapShot='Model'";

                                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                                        {
                                            if (reader.Read())
                                            {
                                                // Closed before the UPDATE for the same reason as
                                                // the upload reader above: cmd is about to be
                                                // reused.
                                                reader.Close();

                                                cmd.CommandText = "UPDATE ListOfSnapShotsDates SET DateOfSnapShot='Manual' WHERE DateOfSnapShot='Model'";
                                                resutlt = cmd.ExecuteNonQuery();

                                                // The other five tables are renamed only when
                                                // ListOfSnapShotsDates actually changed at least one
                                                // row.
                                                if (resutlt > 0)
                                                {
                                                    cmd.CommandText = "UPDATE Groups SET DateOfSnapShot='Manual' WHERE DateOfSnapShot='Model'";
                                                    cmd.ExecuteNonQuery();

                                                    cmd.CommandText = "UPDATE SubGroups SET DateOfSnapShot='Manual' WHERE DateOfSnapShot='Model'";
                                                    cmd.ExecuteNonQuery();

                                                    cmd.CommandText = "UPDATE PortfoliosInformation SET DateOfSnapShot='Manual' WHERE DateOfSnapShot='Model'";
                                                    cmd.ExecuteNonQuery();

                                                    cmd.CommandText = "UPDATE MembershipOfPotfolio SET DateOfSnapShot='Manual' WHERE DateOfSnapShot='Model'";
                                                    cmd.ExecuteNonQuery();

                                                    cmd.CommandText = "UPDATE PortfolioDailySnapShot SET DateOfSnapShot='Manual' WHERE DateOfSnapShot='Model'";
                                                    cmd.ExecuteNonQuery();
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Failures anywhere in the upload or Model/Manual steps are
                                    // logged, and loading continues with the adapters below.
                                    CommonFunctions.ExceptionReport(false, false, ex, " UPDATE dataset: type - " + type + ", name - " + conBuild.DataSource);
                                }

                                #region had no tickers name navigation is before groups subgropus
                                // Checks again for the navigation table with a fresh command. A
                                // missing table is created and seeded the same way as above. Any
                                // other error is ignored, including a missing GroupName column,
                                // whose message does not contain "no such table".
                                using (SQLiteCommand cmd = new SQLiteCommand(Con))
                                {
                                    try
                                    {

                                        cmd.CommandText = "select count( GroupName ) from navigation";
                                        long countCheck = (long)cmd.ExecuteScalar();

                                    }
                                    catch (Exception ex)
                                    {
                                        if (ex.Message.Contains("no such table"))
                                        {
                                            try
                                            {
                                                CommonFunctions.LockDatabase(path);

                                                cmd.CommandText = "CREATE TABLE [navigation] ([GroupName] TEXT  NOT NULL COLLATE NOCASE,[SubGroupName] TEXT  NOT NULL COLLATE NOCASE,[PortfolioCode] TEXT  NOT NULL COLLATE NOCASE,PRIMARY KEY ([GroupName], [SubGroupName], [PortfolioCode])  ON CONFLICT REPLACE )";
                                                cmd.ExecuteNonQuery();

                                                cmd.CommandText = "INSERT INTO navigation SELECT DISTINCT GroupName, SubGroupName, PortfolioCode from MembershipOfPotfolio";
                                                cmd.ExecuteNonQuery();
                                            }
                                            finally
                                            {
                                                CommonFunctions.UnLockDatabase(path);
                                            }
                                        }
                                    }


                                }
                                #endregion
                            }

                            //build commands for sql adapters
                            RefreshAddaptersComands(dataSet, ListOfSnapShotsDatesAdapter, GroupsAdapter, SubGroupsAdapter,
                                PortfoliosInformationAdapter, MembershipOfPotfolioAdapter, PortfolioDailySnapShotAdapter,
                                CashAdapter, TickerCorespondenceListAdapter, NavigationAdapter, Con);

                            // In single-database mode with a non-empty shared library path, a "U"
                            // load builds the Groups and SubGroups schemas but leaves both tables
                            // without rows. An "S" load, or any load in other modes, fills them.
                            bool loadPortfolios = true;
                            if ((SolbeTix.Constants.ConstantsHolder.portfolioDatabaseModeIsSingle && SolbeTix.Constants.ConstantsHolder.SharedPortfolioLibrary.Length > 0))
                            {
                                if (type == "U")
                                {
                                    loadPortfolios = false;
                                }
                            }

                            // FillSchema runs before Fill so each DataTable receives its columns
                            // and primary key from the database. Fill can then merge rows by key
                            // rather than only appending them.
                            ListOfSnapShotsDatesAdapter.FillSchema(dataSet, SchemaType.Source, "ListOfSnapShotsDates");
                            ListOfSnapShotsDatesAdapter.Fill(dataSet, "ListOfSnapShotsDates");

                            GroupsAdapter.FillSchema(dataSet, SchemaType.Source, "Groups");
                            if (loadPortfolios)
                            {
                                GroupsAdapter.Fill(dataSet, "Groups");
                            }

                            SubGroupsAdapter.FillSchema(dataSet, SchemaType.Source, "SubGroups");
                            if (loadPortfolios)
                            {
                                SubGroupsAdapter.Fill(dataSet, "SubGroups");
                            }


                            fullLoopTimeStampEnd = System.DateTime.Now;
                            fullLoopTimeDelta = fullLoopTimeStampEnd - fullLoopTimeStampStart;


                            // A two-column SubGroups key marks the older layout. The table is
                            // rebuilt with a key of DateOfSnapShot, GroupName and SubGroupName,
                            // and the rows loaded into memory are written back. When
                            // loadPortfolios is false the table has no rows, so no rebuild
                            // happens.
                            if (loadPortfolios && dataSet.Tables["SubGroups"].PrimaryKey.Length == 2)
                            {
                                // Adding a column to the key cannot turn distinct rows into
                                // duplicates, so setting the wider key on the already-filled table
                                // is always accepted.
                                dataSet.Tables["SubGroups"].PrimaryKey =
                                    new DataColumn[] { dataSet.Tables["SubGroups"].Columns["DateOfSnapShot"], dataSet.Tables["SubGroups"].Columns["GroupName"], dataSet.Tables["SubGroups"].Columns["SubGroupName"] };

                                using (SQLiteCommand cmd = new SQLiteCommand(Con))
                                {
                                    // From here until the Update below, the SubGroups rows exist
                                    // only in dataSet. The new table is created empty, the old one
                                    // is dropped, and the new table is renamed to the old name.
                                    cmd.CommandText = "CREATE TABLE [SubGroupsTemp] ([DateOfSnapShot] TEXT  NOT NULL,[SubGroupName] TEXT  NOT NULL COLLATE NOCASE,[GroupName] TEXT NOT NULL COLLATE NOCASE, PRIMARY KEY ([DateOfSnapShot], [GroupName], [SubGroupName] ) ON CONFLICT REPLACE)";

                                    cmd.ExecuteNonQuery();

                                    cmd.CommandText = " DROP TABLE IF EXISTS [SubGroups] ";
                                    cmd.ExecuteNonQuery();

                                    // After the rename, the name matches what SubGroupsAdapter's
                                    // generated commands use, so the Update below targets the
                                    // rebuilt table.
                                    cmd.CommandText = " ALTER TABLE [SubGroupsTemp] RENAME TO [SubGroups]";
                                    cmd.ExecuteNonQuery();
                                }

                                // Fill leaves rows Unchanged, which SetAdded requires. Marking
                                // each row Added makes Update issue an INSERT for every row into
                                // the new, empty table.
                                foreach (DataRow dr in dataSet.Tables["SubGroups"].Rows)
                                {
                                    dr.SetAdded();
                                }

                                SubGroupsAdapter.Update(dataSet, "SubGroups");
                            }

                            // The remaining tables get columns and keys only. CASH,
                            // MembershipOfPotfolio, PortfolioDailySnapShot and
                            // PortfoliosInformation stay without rows, while
                            // TickerCorespondenceList and navigation are filled.
                            CashAdapter.FillSchema(dataSet, SchemaType.Source, "CASH");
                            MembershipOfPotfolioAdapter.FillSchema(dataSet, SchemaType.Source, "MembershipOfPotfolio");
                            PortfolioDailySnapShotAdapter.FillSchema(dataSet, SchemaType.Source, "PortfolioDailySnapShot");
                            PortfoliosInformationAdapter.FillSchema(dataSet, SchemaType.Source, "PortfoliosInformation");
                            TickerCorespondenceListAdapter.FillSchema(dataSet, SchemaType.Source, "TickerCorespondenceList");
                            TickerCorespondenceListAdapter.Fill(dataSet, "TickerCorespondenceList");
                            NavigationAdapter.FillSchema(dataSet, SchemaType.Source, "navigation");
                            NavigationAdapter.Fill(dataSet, "navigation");

                            // Marks every loaded row as Unchanged, so a later Update on these
                            // adapters writes only edits made after the load.
                            dataSet.AcceptChanges();
                        }
                        #endregion
                    }

                }


            }
            catch (Exception ex)
            {
                // This message also matches the exceptions RefreshAddaptersComands throws after
                // wiring a fallback select. Either way, the shared needUpgrade field is set.
                if (ex.Message.IndexOf("no such column") != -1)
                {
                    needUpgrade = true;
                }

                success = false;
                CommonFunctions.ExceptionReport(false, false, ex, " Do Load Portfolios dataset: " + dataSet.DataSetName);
            }

            fullLoopTimeStampEnd = System.DateTime.Now;
            fullLoopTimeDelta = fullLoopTimeStampEnd - fullLoopTimeStampStart;

            // Elapsed time is logged in seconds with two decimals; for example, 1234 ms becomes
            // "1.23".
            CommonFunctions.TraceReport(false, false, false, (fullLoopTimeDelta.TotalMilliseconds / 1000d).ToString("0.00"), "Do Load Portfolios Database: " + dataSet.DataSetName);

            return success;
        }

        /// <summary>
        /// For each adapter, sets a select over fixed columns and lets SQLiteCommandBuilder derive
        /// update, insert and delete commands from it. The builder reads the select's schema when
        /// the commands are requested, and that is where a missing column throws.
        /// ListOfSnapShotsDates, PortfolioDailySnapShot and PortfoliosInformation have a fallback
        /// select with fewer columns. After wiring the fallback, the method sets needUpgrade and
        /// throws "no such column", leaving every adapter after that point unwired.
        /// </summary>
        void RefreshAddaptersComands(DataSet dataSet, SQLiteDataAdapter ListOfSnapShotsDatesAdapter, SQLiteDataAdapter GroupsAdapter, SQLiteDataAdapter SubGroupsAdapter,
            SQLiteDataAdapter PortfoliosInformationAdapter, SQLiteDataAdapter MembershipOfPotfolioAdapter, SQLiteDataAdapter PortfolioDailySnapShotAdapter,
            SQLiteDataAdapter CashAdapter, SQLiteDataAdapter TickerCorespondenceListAdapter, SQLiteDataAdapter NavigationAdapter, SQLiteConnection Con)
        {
            // One command variable is reused, but each section assigns a new SQLiteCommand before
            // changing the text. Adapters keep a reference to their SelectCommand, so editing a
            // shared command's text would silently change an earlier adapter's select.
            SQLiteCommand cmd = new SQLiteCommand(Con);
            SQLiteCommandBuilder commandBuilder = null;

            #region  ListOfSnapShotsDates  - all here is case sensitive


            try
            {

                cmd.CommandText = "SELECT  DateOfSnapShot , WasUpload from ListOfSnapShotsDates ";
                ListOfSnapShotsDatesAdapter.SelectCommand = cmd;

                // Building update and delete commands requires a primary key or unique column
                // among the selected columns. Without one, the Get calls below throw and send
                // control to the fallback.
                commandBuilder = new SQLiteCommandBuilder(ListOfSnapShotsDatesAdapter);

                ListOfSnapShotsDatesAdapter.UpdateCommand = commandBuilder.GetUpdateCommand();
                ListOfSnapShotsDatesAdapter.InsertCommand = commandBuilder.GetInsertCommand();
                ListOfSnapShotsDatesAdapter.DeleteCommand = commandBuilder.GetDeleteCommand();
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(false, false, ex, " NeedUpgrade = true. Refresh Addapters Comands " + dataSet.DataSetName);

                // The fallback drops WasUpload. This keeps the same command object, so the select
                // tried first is simply replaced.
                cmd.CommandText = "SELECT  DateOfSnapShot from ListOfSnapShotsDates";
                ListOfSnapShotsDatesAdapter.SelectCommand = cmd;

                commandBuilder = new SQLiteCommandBuilder(ListOfSnapShotsDatesAdapter);

                ListOfSnapShotsDatesAdapter.UpdateCommand = commandBuilder.GetUpdateCommand();
                ListOfSnapShotsDatesAdapter.InsertCommand = commandBuilder.GetInsertCommand();
                ListOfSnapShotsDatesAdapter.DeleteCommand = commandBuilder.GetDeleteCommand();

                needUpgrade = true;
                // The exception message matches the text DoLoad's catch looks for, so the load
                // fails with needUpgrade set.
                throw new Exception("no such column");
            }
            #endregion

            #region Groups - all here are case sensitive

            cmd = new SQLiteCommand(Con);
            cmd.CommandText = "SELECT  DateOfSnapShot, GroupName from Groups ";
            GroupsAdapter.SelectCommand = cmd;

            commandBuilder = new SQLiteCommandBuilder(GroupsAdapter);

            GroupsAdapter.UpdateCommand = commandBuilder.GetUpdateCommand();
            GroupsAdapter.InsertCommand = commandBuilder.GetInsertCommand();
            GroupsAdapter.DeleteCommand = commandBuilder.GetDeleteCommand();
            #endregion

            #region SubGroups - all here are case sensitive

            cmd = new SQLiteCommand(Con);
            cmd.CommandText = "SELECT  DateOfSnapShot,  SubGroupName,  GroupName from SubGroups";
            SubGroupsAdapter.SelectCommand = cmd;

            commandBuilder = new SQLiteCommandBuilder(SubGroupsAdapter);

            SubGroupsAdapter.UpdateCommand = commandBuilder.GetUpdateCommand();
            SubGroupsAdapter.InsertCommand = commandBuilder.GetInsertCommand();
            SubGroupsAdapter.DeleteCommand = commandBuilder.GetDeleteCommand();
            #endregion

            #region Cash cases case sensitive

            cmd = new SQLiteCommand(Con);
            cmd.CommandText = "SELECT Ticker, Company FROM CASH";
            CashAdapter.SelectCommand = cmd;

            commandBuilder = new SQLiteCommandBuilder(CashAdapter);

            CashAdapter.UpdateCommand = commandBuilder.GetUpdateCommand();
            CashAdapter.InsertCommand = commandBuilder.GetInsertCommand();
            CashAdapter.DeleteCommand = commandBuilder.GetDeleteCommand();
            #endregion

            #region Membership Of Potfolio - all here are case sensitive

            cmd = new SQLiteCommand(Con);
            cmd.CommandText = "SELECT  DateOfSnapShot, PortfolioCode, PortfolioAlias,  GroupName,   SubGroupName FROM MembershipOfPotfolio";
            MembershipOfPotfolioAdapter.SelectCommand = cmd;

            commandBuilder = new SQLiteCommandBuilder(MembershipOfPotfolioAdapter);

            MembershipOfPotfolioAdapter.UpdateCommand = commandBuilder.GetUpdateCommand();
            MembershipOfPotfolioAdapter.InsertCommand = commandBuilder.GetInsertCommand();
            MembershipOfPotfolioAdapter.DeleteCommand = commandBuilder.GetDeleteCommand();

            #endregion

            #region Portfolio Intraday Details - all here are case sensitive

            // The command is created outside the try, so the catch edits this same object's text
            // for the fallback select.
            cmd = new SQLiteCommand(Con);
            try
            {
                // The full select list comes from GetNewSelectPartOfPortfolioSnapSHot.
                // GetOldSelectPartOfPortfolioSnapShot supplies the shorter list used if this
                // fails.
                cmd.CommandText = GetNewSelectPartOfPortfolioSnapSHot() + " FROM PortfolioDailySnapShot ";

                PortfolioDailySnapShotAdapter.SelectCommand = cmd;

                commandBuilder = new SQLiteCommandBuilder(PortfolioDailySnapShotAdapter);

                PortfolioDailySnapShotAdapter.UpdateCommand = commandBuilder.GetUpdateCommand();
                PortfolioDailySnapShotAdapter.InsertCommand = commandBuilder.GetInsertCommand();
                PortfolioDailySnapShotAdapter.DeleteCommand = commandBuilder.GetDeleteCommand();
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(false, false, ex, " NeedUpgrade = true. Refresh Addapters Comands " + dataSet.DataSetName);
                cmd.CommandText = GetOldSelectPartOfPortfolioSnapShot() + " FROM PortfolioDailySnapShot ";

                PortfolioDailySnapShotAdapter.SelectCommand = cmd;

                commandBuilder = new SQLiteCommandBuilder(PortfolioDailySnapShotAdapter);

                PortfolioDailySnapShotAdapter.UpdateCommand = commandBuilder.GetUpdateCommand();
                PortfolioDailySnapShotAdapter.InsertCommand = commandBuilder.GetInsertCommand();
                PortfolioDailySnapShotAdapter.DeleteCommand = commandBuilder.GetDeleteCommand();

                needUpgrade = true;
                throw new Exception("no such column");
            }
            #endregion

            #region  Portfolio Information - case insencetive

            try
            {
                // Unlike the snapshot section, the command is created inside the try, and the
                // catch rewrites that same command for the fallback.
                cmd = new SQLiteCommand(Con);
                cmd.CommandText = "SELECT DateOfSnapShot, PortfolioCode, PortfolioLongName,  PortfolioAlias, OwnerName, OwnerShortName, OwnerLongName, PortfolioDescription, PortfolioType FROM PortfoliosInformation";

                PortfoliosInformationAdapter.SelectCommand = cmd;

                commandBuilder = new SQLiteCommandBuilder(PortfoliosInformationAdapter);

                PortfoliosInformationAdapter.UpdateCommand = commandBuilder.GetUpdateCommand();
                PortfoliosInformationAdapter.InsertCommand = commandBuilder.GetInsertCommand();
                PortfoliosInformationAdapter.DeleteCommand = commandBuilder.GetDeleteCommand();
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(false, false, ex, " NeedUpgrade = true. Refresh Addapters Comands " + dataSet.DataSetName);

                // The fallback is the same select without PortfolioLongName.
                cmd.CommandText = "SELECT  DateOfSnapShot, PortfolioCode, PortfolioAlias, OwnerName, OwnerShortName, OwnerLongName, PortfolioDescription, PortfolioType FROM PortfoliosInformation";

                PortfoliosInformationAdapter.SelectCommand = cmd;

                commandBuilder = new SQLiteCommandBuilder(PortfoliosInformationAdapter);

                PortfoliosInformationAdapter.UpdateCommand = commandBuilder.GetUpdateCommand();
                PortfoliosInformationAdapter.InsertCommand = commandBuilder.GetInsertCommand();
                PortfoliosInformationAdapter.DeleteCommand = commandBuilder.GetDeleteCommand();

                needUpgrade = true;
                throw new Exception("no such column");
            }
            #endregion

            #region Ticker Corespondence List - all here are case sensitive

            cmd = new SQLiteCommand(Con);
            cmd.CommandText = "SELECT CustomTicker,LansaroTicker,LANSAROCompanyName,LANSAROTickerType FROM TickerCorespondenceList";

            TickerCorespondenceListAdapter.SelectCommand = cmd;

            commandBuilder = new SQLiteCommandBuilder(TickerCorespondenceListAdapter);

            TickerCorespondenceListAdapter.UpdateCommand = commandBuilder.GetUpdateCommand();
            TickerCorespondenceListAdapter.InsertCommand = commandBuilder.GetInsertCommand();
            TickerCorespondenceListAdapter.DeleteCommand = commandBuilder.GetDeleteCommand();
            #endregion

            #region  Navigation Of Potfolio - all here are case sensitive

            cmd = new SQLiteCommand(Con);
            // The table is named through the schema-qualified form. The builder's generated
            // commands follow the same column list of GroupName, SubGroupName and PortfolioCode.
            cmd.CommandText = "SELECT [GroupName], [SubGroupName], [PortfolioCode]  FROM   [main].[sqlite_default_schema].[navigation]";

            NavigationAdapter.SelectCommand = cmd;

            commandBuilder = new SQLiteCommandBuilder(NavigationAdapter);

            NavigationAdapter.UpdateCommand = commandBuilder.GetUpdateCommand();
            NavigationAdapter.InsertCommand = commandBuilder.GetInsertCommand();
            NavigationAdapter.DeleteCommand = commandBuilder.GetDeleteCommand();

            #endregion



        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; for example,
        /// AB'C becomes AB''C. Null stays null, and concatenating it into a query yields an empty
        /// literal ''.
        /// </summary>
        static string EscapeSqlLiteralValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// No rows are excluded by date, so 'Model' and 'Manual' rows take part in the DESC text
        /// ordering alongside real dates. The single value is read by ExecuteReaderAsString.
        /// </summary>
        public string GetPortfolioMostRecentDate(string dataType, string portfolioCode)
        {
            string commandString = "Select DateOfSnapShot from PortfoliosInformation Where PortfolioCode = '" + EscapeSqlLiteralValue(portfolioCode) + "'  ORDER BY DateOfSnapShot  DESC LIMIT 1";
            return ExecuteReaderAsString(dataType, commandString);
        }

        public string GetPortfolioMostCloseDate(string dataType, string mainDateOfSnapShot, string portfolioCode)
        {
            // Both bounds are text comparisons. The result is the latest real snapshot for the
            // portfolio whose date string is less than or equal to mainDateOfSnapShot, with
            // 'Model' and 'Manual' rows excluded.
            string commandString = "Select  DateOfSnapShot from PortfoliosInformation Where  DateOfSnapShot <= '" + EscapeSqlLiteralValue(mainDateOfSnapShot) + "' AND  ( DateOfSnapShot <> 'Model' AND DateOfSnapShot <> 'Manual' )  AND PortfolioCode = '" + EscapeSqlLiteralValue(portfolioCode) + "'  ORDER BY DateOfSnapShot DESC LIMIT 1";
            return ExecuteReaderAsString(dataType, commandString);
        }

        public DataRow GetPortfolioInfo(string dataType, string mainDateOfSnapShot, string portfolioCode)
        {
            string commandString = "Select  DateOfSnapShot,PortfolioCode,PortfolioAlias,PortfolioLongName,OwnerShortName,PortfolioDescription, PortfolioType" +
                " from PortfoliosInformation Where ( DateOfSnapShot = '" + EscapeSqlLiteralValue(mainDateOfSnapShot) + "'  OR DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual' )  AND PortfolioCode = '" + EscapeSqlLiteralValue(portfolioCode) + "' LIMIT 1";
            // Result of Model, Manual or regular at mainDateOfSnapShot.
            DataTable dtListOfMembersInPortfolio = GetElements(dataType, commandString, null);
            // Stays null when the result has no columns or no rows, and callers receive null for a
            // portfolio that was not found. LIMIT 1 has no ORDER BY, so when a dated row and a
            // Model or Manual row both match, which one comes back is not fixed by the query.
            DataRow result = null;
            #region case PortfolioWasNotFound 
            if (dtListOfMembersInPortfolio.Columns.Count > 0)
            {
                DataRow[] sqlrows = dtListOfMembersInPortfolio.Select();
                if (sqlrows.Length > 0)
                {
                    result = sqlrows[0];
                }
            }
            #endregion
            return result;
        }

        /// <summary>
        /// Returns true only when the lookup came back with columns and no rows. An existing code
        /// gives false, and so does a result with no columns.
        /// </summary>
        public bool NewAccountCodeIsUnique(string dataType, string newAccountCode)
        {
            bool result = true;
            string commandString = "Select  PortfolioCode from PortfoliosInformation Where  PortfolioCode = '" + EscapeSqlLiteralValue(newAccountCode) + "' LIMIT 1";
            DataTable dtListOfMembersInPortfolio = GetElements(dataType, commandString, null);
            #region case PortfolioWasNotFound 
            // The comparison uses whatever collation PortfolioCode has in the database, so whether
            // codes differing only in letter case count as the same is decided there.
            if (dtListOfMembersInPortfolio.Columns.Count > 0)
            {
                DataRow[] sqlrows = dtListOfMembersInPortfolio.Select();
                if (sqlrows.Length > 0)
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            #endregion
            return result;
        }

        /// <summary>
        /// Follows the same shape as GetPortfolioInfo but reads MembershipOfPotfolio. It returns
        /// null when nothing matches, and any one of several matching rows otherwise.
        /// </summary>
        public DataRow GetPortfolioMemberShip(string dataType, string mainDateOfSnapShot, string portfolioCode)
        {
            string commandString = "Select DateOfSnapShot, PortfolioCode, PortfolioAlias, GroupName, SubGroupName from MembershipOfPotfolio Where ( DateOfSnapShot = '" + EscapeSqlLiteralValue(mainDateOfSnapShot) + "'  OR DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual' )  AND PortfolioCode = '" + EscapeSqlLiteralValue(portfolioCode) + "' LIMIT 1";
            // Result of Model, Manual or regular at mainDateOfSnapShot.
            DataTable dtListOfMembersInPortfolio = GetElements(dataType, commandString, null);
            DataRow result = null;
            #region case PortfolioWasNotFound 
            if (dtListOfMembersInPortfolio.Columns.Count > 0)
            {
                DataRow[] sqlrows = dtListOfMembersInPortfolio.Select();
                if (sqlrows.Length > 0)
                {
                    result = sqlrows[0];
                }
            }
            #endregion
            return result;
        }

        /// <summary>
        /// Returns the PortfolioDailySnapShot rows for one portfolio on one snapshot date, typed
        /// like the table DoLoad created in dataSet. The database location is chosen by type: "U"
        /// uses the user library setting and "S" the shared library path. With any other type, path
        /// stays null and the data source is not set.
        /// </summary>
        public DataTable GetPortfolioContext(DataSet dataSet, string type, string mainDateOfSnapShot, string portfolioCode)
        {

            string path = null;
            DateTime fullLoopTimeStampStart = System.DateTime.Now;
            TimeSpan fullLoopTimeDelta = System.TimeSpan.Zero;

            SQLiteConnectionStringBuilder conBuild = new SQLiteConnectionStringBuilder();

            DataTable portfolioDailySnapShot = null;

            switch (type)
            {
                case "U":
                    path = Settings.Default.UserPortfolioLibrary;
                    conBuild.DataSource = path + dbName;
                    break;
                case "S":
                    path = ConstantsHolder.SharedPortfolioLibrary;
                    conBuild.DataSource = path + dbName;
                    break;
            }

            try
            {

                // Clone copies columns and keys but no rows. If dataSet has no
                // PortfolioDailySnapShot table, this throws, the exception is reported, and the
                // method returns null.
                portfolioDailySnapShot = dataSet.Tables["PortfolioDailySnapShot"].Clone();

                using (SQLiteConnection Con = new SQLiteConnection(conBuild.ToString()))
                {
                    using (SQLiteDataAdapter PortfolioDailySnapShotAdapter = new SQLiteDataAdapter())
                    {
                        #region open file + upgrade

                        if (!File.Exists(path + dbName))
                        {
                            // Unlike DoLoad, a false result from CreateEmptyDB is not checked
                            // here.
                            CreateEmptyDB(Con, path);
                        }

                        // A locked database yields the empty clone. As in DoLoad, returning here
                        // skips the timing trace.
                        if (CommonFunctions.DatabaseIsLocked(path))
                        {
                            return portfolioDailySnapShot;
                        }

                        Con.Open();

                        SQLiteCommand cmd = new SQLiteCommand(Con);
                        string selectPart = GetNewSelectPartOfPortfolioSnapSHot();

                        // This query binds its values as parameters instead of embedding escaped
                        // literals like the lookups above.
                        cmd.CommandText = selectPart + "  FROM PortfolioDailySnapShot Where DateOfSnapShot = @dateOfSnapShot AND PortfolioCode = @portfolioCode ";
                        // The date is passed through ConvertManualModelSnapShotDateFromNewToOld
                        // before matching, and the trace below logs the converted form too.
                        cmd.Parameters.AddWithValue("@dateOfSnapShot", CommonFunctions.ConvertManualModelSnapShotDateFromNewToOld(mainDateOfSnapShot));
                        cmd.Parameters.AddWithValue("@portfolioCode", portfolioCode);
                        PortfolioDailySnapShotAdapter.SelectCommand = cmd;

                        // Fills the detached clone, not dataSet, so the loaded tables are left
                        // untouched.
                        PortfolioDailySnapShotAdapter.Fill(portfolioDailySnapShot);
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(false, false, ex, " Fill Portfolio Snap Shot: " + dataSet.DataSetName + " DateOfSnapShot:" + mainDateOfSnapShot + " and  Portfolio: " + portfolioCode);
            }

            // Elapsed time is measured even when an exception was caught, so failed lookups are
            // still traced.
            fullLoopTimeDelta = System.DateTime.Now - fullLoopTimeStampStart;

            CommonFunctions.TraceReport(false, false, false, (fullLoopTimeDelta.TotalMilliseconds / 1000d).ToString("0.00"), "Get Context Of Portfolio: " + portfolioCode + " For Date: " + CommonFunctions.ConvertManualModelSnapShotDateFromNewToOld(mainDateOfSnapShot));

            return portfolioDailySnapShot;

        }
    }
}
