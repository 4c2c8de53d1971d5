/*
 * Loads portfolio codes from a shared SQLite library file into the main form's DataSet, limited to
 * a window of snapshot dates that ends at a stored last-upload date. Load first reads the newest
 * and oldest dated snapshots through ExecuteReaderAsString and stores them in CommonFunctions,
 * then calls DoLoad. DoLoad makes sure the Upload table exists and holds a date, then fills the
 * MembershipOfPotfolio table. The folder comes from ConstantsHolder.sharedPortfoliosLibrary, and
 * an empty value skips every read. Database errors in DoLoad and ExecuteReaderAsString are caught
 * and reported, and DoLoad signals them by returning false.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using DorteRo.commonGUI;
using DorteRo.Constants;

namespace DorteRo.commonManagement
{
    //[cp 2.17]   [NEW] new class 
    // this class implement operations with Shared Portfolio Database
    // load process store snapshots ids in table Upload, where is one row as single attribute DateOfLastUpload 
    // where is one row, only in case of you have not uploaded portfolios DateOfLastUpload has last DateofSnapshot
    // note: dat   has format ( yyy-MM-dd ) 
    // this stamp will used after user started upload, and several last snapshots to upload process
    // for creating list for checkBoxes list  

    public sealed class BELRIVEXPortfoliosDatabaseManager //[cpp]
    {
        readonly DorteRo.commonGUI.MainForm mainForm;
        public bool dataBaseIsChanged = false;//[sm-695]
        /// <summary>
        /// The folder path is joined to this name by plain string concatenation, so the folder
        /// string must end with a path separator for the file to be found inside it.
        /// </summary>
        string dbName = "PortfoliosDataBase.s3db";// database file name
        public BELRIVEXPortfoliosDatabaseManager(Form main)
        {
            // Any Form that is not a MainForm makes this cast throw, so construction fails.
            mainForm = (MainForm)main;

        }

        /// <summary>
        /// Returns false only when DoLoad fails; a failed date lookup just leaves the matching
        /// CommonFunctions field null. The performance step is finished on both paths.
        /// </summary>
        public bool Load()
        {
            bool success = true;  //[sm-695]
            StepPerformance stepPerformance = StatisticsManager.currentAction.AddStep("Load Shared Portfolios Library");

            string databaseFilesLocation = null;
            databaseFilesLocation = ConstantsHolder.sharedPortfoliosLibrary;
            // With an empty path nothing is read, the CommonFunctions date fields are not touched,
            // and Load still returns true.
            if (databaseFilesLocation.Length > 0)
            {
                CommonFunctions.lastShapShotDateInSharedZPMDB = GetLastShapShotDate();
                CommonFunctions.firstShapShotDateInSharedZPMDB = GetFirstShapShotDate();//[sm-1678]

                if (!DoLoad(databaseFilesLocation, mainForm.dataSetSharedPortfolioLibrary))
                {
                    success = false;//[sm-695]
                }
            }

            stepPerformance.FinishStep();

            return success;//[sm-695]
        }

        /// <summary>
        /// Takes a folder path and joins it to dbName. The DataSet is cleared before connecting, so
        /// after a failure it may be empty or only partly filled. Elapsed time is traced whether or
        /// not the load succeeds.
        /// </summary>
        public bool DoLoad(string path, DataSet dataSet)
        {
            bool success = true;  //[sm-695]
            DateTime start = DateTime.Now;
            TimeSpan span = TimeSpan.Zero;
            var sqlBuilder = new System.Data.SQLite.SQLiteConnectionStringBuilder { DataSource = path + dbName };
            try
            {
                dataSet.Clear();
                using (var conn = new System.Data.SQLite.SQLiteConnection(sqlBuilder.ToString()))
                {
                    //[cp 2.14.8 and 2.17]

                    conn.Open();
                    using (var adapter = new SQLiteDataAdapter())
                    {
                        SQLiteCommand sqliteCommand = null;
                        sqliteCommand = new System.Data.SQLite.SQLiteCommand(conn);
                        string lastShapShotDate = null;
                        // ----------------[cp 2.17]--------------------------

                        sqliteCommand.CommandText = "CREATE TABLE IF NOT EXISTS [Upload] ([DateOfLastUpload] TEXT  NOT NULL) ";
                        // Creating Upload when it is missing lets the count query below run on a
                        // file that has no such table.
                        long queryResult = sqliteCommand.ExecuteNonQuery();

                        sqliteCommand.CommandText = "SELECT Count(*)  FROM  Upload";
                        long count = (long)sqliteCommand.ExecuteScalar();
                        // An empty Upload table is seeded with the newest snapshot date marked
                        // WasUpload='True'. If no snapshot has that mark, nothing is inserted,
                        // lastShapShotDate stays null, and no portfolio rows are loaded.
                        if (count == 0) // Gather last DateOfLastUpload: it's MAX snapShotDate
                        {
                            sqliteCommand.CommandText = "Select DateOfSnapShot FROM ListOfSnapShotsDates WHERE WasUpload='True' ORDER BY Dateofsnapshot DESC LIMIT 1";
                            SQLiteDataReader reader = sqliteCommand.ExecuteReader();
                            if (reader.Read())
                            {
                                lastShapShotDate = (string)reader[0];
                                reader.Close();
                                DateTime dtTest = DateTime.Today;
                                // Both branches insert with the same statement; they differ only
                                // in the value stored. An unparsable date is replaced by
                                // yesterday's date, and the "yyy" format still prints a four-digit
                                // year in full.
                                if (DateTime.TryParse(lastShapShotDate, out dtTest))
                                {
                                    sqliteCommand.CommandText = "INSERT into Upload (DateOfLastUpload) VALUES ( @dateOfLastUpload) ";
                                }
                                else
                                {
                                    sqliteCommand.CommandText = "INSERT into Upload (DateOfLastUpload) VALUES ( @dateOfLastUpload) ";//[sm-1767]
                                    lastShapShotDate = DateTime.Today.AddDays(-1).ToString("yyy-MM-dd");//[sm-1767]
                                }
                                sqliteCommand.Parameters.Clear();
                                sqliteCommand.Parameters.AddWithValue("@dateOfLastUpload", lastShapShotDate);
                                sqliteCommand.ExecuteNonQuery();
                                sqliteCommand.Parameters.Clear();
                            }
                            else
                            {
                                reader.Close();
                            }
                        }
                        else
                        {
                            // Only the first row read is used if Upload holds more than one.
                            sqliteCommand.CommandText = "Select DateOfLastUpload FROM Upload";
                            SQLiteDataReader reader = sqliteCommand.ExecuteReader();
                            if (reader.Read())
                            {
                                lastShapShotDate = (string)reader[0];
                            }
                            reader.Close();
                        }

                        if ((lastShapShotDate != null))
                        {
                            // The setting is applied with AddYears, so a value of 2 puts the lower
                            // bound two years before the last upload date. Zero keeps the fixed
                            // year-2000 floor. A stored date that Convert.ToDateTime cannot parse
                            // throws here and ends in the catch below.
                            int maxMonthHistoryFromZPMDB = AdditionalServices.Default.MaximumHistoryFromZPMDB;
                            DateTime endForHistory = new DateTime(2000, 1, 1);
                            if (maxMonthHistoryFromZPMDB != 0)
                            {
                                DateTime converted = Convert.ToDateTime(lastShapShotDate);
                                endForHistory = converted.AddYears(-maxMonthHistoryFromZPMDB);
                            }


                            string strWhere = null;
                            // Dates are compared as text, which orders correctly for yyyy-MM-dd
                            // values. Rows marked 'Model' or 'Manual' are always included,
                            // whatever their date. The LIMIT comes from the
                            // MAX_CONCOLIDATED_OR_UPLOAD_ACCOUNTS setting and caps the number of
                            // codes returned.
                            strWhere = " Where (( DateOfSnapShot <= @lastSnapShotDate AND DateOfSnapShot >= @endForHistory ) OR DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual') Order by DateOfSnapShot DESC   LIMIT " + Properties.Settings.Default.MAX_CONCOLIDATED_OR_UPLOAD_ACCOUNTS.ToString();//[sm-899] [sm-1287][cp 2.14.7]

                            // Gather all portfolio codes


                            sqliteCommand.CommandText = "SELECT  DISTINCT PortfolioCode FROM MembershipOfPotfolio " + strWhere;
                            sqliteCommand.Parameters.Clear();
                            sqliteCommand.Parameters.AddWithValue("@lastSnapShotDate", lastShapShotDate);
                            sqliteCommand.Parameters.AddWithValue("@endForHistory", endForHistory.ToString("yyyy-MM-dd"));
                            adapter.SelectCommand = sqliteCommand;


                            // FillSchema runs before Fill so the table takes the source's column
                            // types and key information before the rows are added.
                            adapter.FillSchema(dataSet, SchemaType.Source, "MembershipOfPotfolio");
                            adapter.Fill(dataSet, "MembershipOfPotfolio");
                            //[cp 2.17]

                        }
                    }
                }
                //[cpp]
            }
            catch (Exception ex)
            {/// [cp 2.11.2]
                success = false;
                CommonFunctions.ExceptionReport(ex, " Do Load Shared Portfolios dataset: " + dataSet.DataSetName);
            }
            // The time is reported in seconds with two decimals, so 1530 ms appears as "1.53".
            DateTime end = DateTime.Now;
            span = end - start;
            CommonFunctions.TraceReport((span.TotalMilliseconds / 1000).ToString("0.00"), "Do Load Shared Portfolios Database: " + dataSet.DataSetName);
            return success;//[sm-695]
        }

        /// <summary>
        /// Returns the newest snapshot date, skipping the 'Model' and 'Manual' markers. It relies
        /// on text ordering of the stored dates.
        /// </summary>
        public string GetLastShapShotDate()
        {
            string sql = "Select DateOfSnapShot FROM ListOfSnapShotsDates WHERE ( DateOfSnapShot <> 'Model' AND DateOfSnapShot <> 'Manual') ORDER BY Dateofsnapshot DESC LIMIT 1";
            return (ExecuteReaderAsString(sql));
        }

        //[sm-1678]
        public string GetFirstShapShotDate()
        {
            // Mirrors GetLastShapShotDate with ascending order, so it returns the oldest dated
            // snapshot.
            string sql = "Select DateOfSnapShot FROM ListOfSnapShotsDates WHERE ( DateOfSnapShot <> 'Model' AND DateOfSnapShot <> 'Manual') ORDER BY Dateofsnapshot ASC LIMIT 1";
            return (ExecuteReaderAsString(sql));
        }

        /// <summary>
        /// Returns the first column of the first row as a string. It returns null when the path is
        /// empty, the database is locked, no row comes back, or an error occurs. A non-text value
        /// such as NULL makes the cast throw, and that exception is caught and reported.
        /// </summary>
        public string ExecuteReaderAsString(string sql)
        {
            string result = null;
            string databaseFilesLocation = ConstantsHolder.sharedPortfoliosLibrary;
            if (databaseFilesLocation.Length > 0)
            {
                var sqlBuilder = new SQLiteConnectionStringBuilder { DataSource = databaseFilesLocation + dbName };
                try
                {
                    // The lock is checked before any connection is opened, so a locked file
                    // returns null without an error report.
                    if (CommonFunctions.DatabaseIsLocked(databaseFilesLocation))
                    {//[sm-699]
                        return null;
                    }
                    using (var conn = new SQLiteConnection(sqlBuilder.ToString()))
                    {
                        conn.Open();
                        using (SQLiteCommand dbCommand = new SQLiteCommand(conn))
                        {
                            dbCommand.CommandText = sql;
                            using (SQLiteDataReader reader = dbCommand.ExecuteReader())
                            {
                                if (reader.Read())
                                {
                                    result = (string)reader[0];
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonFunctions.ExceptionReport(ex, "ExecuteReaderAsString.  SQL: " + sql);
                }
            }
            return result;
        }
    }
}
