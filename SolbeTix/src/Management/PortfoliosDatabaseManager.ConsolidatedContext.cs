/*
 * Builds one consolidated holdings table for a list of "code;date" account entries read from a
 * portfolio SQLite database, either the user library or the shared library.
 * GetContextOfListOfPortfolios groups the entries into batches of about 800 characters and runs a
 * parameterized count query and then a select query for each batch. Batches of up to 10000 rows
 * are buffered as DataTables, and larger ones are streamed through a data reader. Both kinds of
 * batch go through the two PrepereWrapersForConsolidatedPortfolio overloads into the shared
 * CommonFunctions.importList, which is cleared once at the start and then only appended to. After
 * the loop, that list is loaded into a clone of the dataset's PortfolioDailySnapShot table, which
 * is returned.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using System.Data.SQLite;
using SolbeTix.Constants;
using System.Collections.Specialized;

namespace SolbeTix.Management
{
    #region PortfoliosDatabaseManager Class
    /// <summary>
    /// Comprehensive database management class for portfolio monitoring system
    /// </summary>
    public sealed partial class PortfoliosDatabaseManager
    {
        /// <summary>
        /// Returns rows shaped like the PortfolioDailySnapShot table of dataSet. The rows come from
        /// the accounts named in portfolios, each as "code;date". type picks the database location,
        /// and setAsAgregatedAccount merges every account under code "A". Errors do not reach the
        /// caller: they are reported, and whatever resultDataSet holds at that point is returned.
        /// That is null if the failure comes before the clone step.
        /// </summary>
        public DataTable GetContextOfListOfPortfolios(DataSet dataSet, string type, string mainDateOfSnapShot, StringCollection portfolios, bool setAsAgregatedAccount)
        {
            string dbPath = null;
            bool dbExist = true;
            // start is reset before the final load, so the two trace reports time the batch loop
            // and the combined fill separately.
            DateTime start = DateTime.Now;
            TimeSpan executionDuration = TimeSpan.Zero;

            SQLiteConnectionStringBuilder connectionStringBuilder = new SQLiteConnectionStringBuilder();
            // Holds the buffered tables of small batches until the loop ends. Streamed batches
            // never enter this list.
            List<DataTable> extremDataSets = new List<DataTable>();
            DataTable snapShotSet = null;
            // Stays null until the snapshot table is cloned. If dataSet has no
            // PortfolioDailySnapShot table, the clone throws, the outer catch runs, and null is
            // returned.
            DataTable resultDataSet = null;
            // Any type other than "U" or "S" leaves dbPath null and the data source unset.
            switch (type)
            {
                case "U":
                    dbPath = Properties.Settings.Default.UserPortfolioLibrary;
                    // dbName comes from elsewhere in the class and is appended directly to the
                    // folder path, so the folder setting must end with a separator.
                    connectionStringBuilder.DataSource = dbPath + dbName;
                    break;
                case "S":
                    dbPath = ConstantsHolder.SharedPortfolioLibrary;
                    connectionStringBuilder.DataSource = dbPath + dbName;
                    break;
            }
            try
            {
                // This one builder is reused across batches. Its length is reset at the start of
                // every pass, so the WHERE text of one batch never leaks into the next.
                StringBuilder reportConditions = new StringBuilder();
                string modifiedSQL = null;
                string modifiedConditions = null;
                //  Limit number of accounts, if extra amount , to slow query, can configure to be performed in batchis
                int numberOfAccounts = portfolios.Count > Properties.Settings.Default.MAX_CONCOLIDATED_OR_UPLOAD_ACCOUNTS ?
                    Properties.Settings.Default.MAX_CONCOLIDATED_OR_UPLOAD_ACCOUNTS : portfolios.Count;
                //
                resultDataSet = dataSet.Tables["PortfolioDailySnapShot"].Clone();

                // Only the table name is held here. It is joined into both the count query and the
                // select query as fixed text, while all account values travel as parameters.
                modifiedSQL = "PortfolioDailySnapShot";
                // Reassigned for every batch, so the value shown in the first trace report belongs
                // to the last batch only.
                bool extremeRowsWasRead = false;
                // Disposing the connection at the end of this block also covers the early return
                // for a locked database.
                using (SQLiteConnection connection = new SQLiteConnection(connectionStringBuilder.ToString()))
                {
                    // A missing file is created empty before opening. dbExist is set here but not
                    // read afterward.
                    if (!File.Exists(dbPath + dbName))
                    {
                        dbExist = CreateEmptyDB(connection, dbPath);
                    }
                    // A locked database returns an empty clone of the snapshot table rather than
                    // throwing. Callers cannot tell this from "no holdings".
                    if (CommonFunctions.DatabaseIsLocked(dbPath))
                    {
                        return resultDataSet;
                    }
                    // The shared import list is cleared once, before any batch. Both conversion
                    // paths only append to it with clearImportList false, so every batch
                    // accumulates into one list.
                    CommonFunctions.importList.Clear();
                    // The connection is opened only after the lock check, so a locked database
                    // never gets a connection opened on it.
                    connection.Open();

                    // Cleared only when the last allowed entry is consumed, or when a batch closes
                    // exactly on the last entry. An empty batch ends the loop by a break instead.
                    bool goodToReadAccounts = true;
                    // Starts at -1 so that the increment at the top of the first pass makes it 0.
                    int startIndex = -1;
                    string[] portSep = new string[] { ";" };
                    reportConditions.Length = 0;

                    while (goodToReadAccounts)
                    {
                        // startIndex holds the index of the last entry added in the previous pass.
                        // This increment moves the scan on to the following entry.
                        startIndex++;
                        reportConditions.Length = 0;
                        // Counts characters of the raw entries, not accounts, so batch size
                        // depends on how long the codes and dates are.
                        int count = 0;
                        // Both dictionaries are rebuilt for every batch, so parameter names
                        // restart at @p0 and values from an earlier batch are never bound again.
                        Dictionary<string, List<string>> keyValues = new Dictionary<string, List<string>>();
                        Dictionary<string, string> conditionParameters = new Dictionary<string, string>();
                        // Each pass resumes at startIndex, the last index the previous pass
                        // consumed, so the account that closed a batch is read again as the first
                        // account of the next batch.
                        for (int i = startIndex; i < numberOfAccounts; i++)
                        {
                            // Each entry is expected as "code;date". Empty pieces are dropped, so
                            // ";;X;D" still gives code X and date D. Entries with fewer than two
                            // pieces are skipped and add nothing to the batch size.
                            string[] portClient = portfolios[i].Split(portSep, StringSplitOptions.RemoveEmptyEntries);
                            if (portClient.Length >= 2)
                            {
                                // The whole entry length is added, separator included. For
                                // example, "X1;D" adds 4, not the 2 characters of the code.
                                count += portfolios[i].Length;
                                // Codes are grouped by snapshot date so that each date becomes one
                                // OR branch with its own IN list instead of one branch per
                                // account.
                                if (!keyValues.ContainsKey(portClient[1]))
                                {
                                    // The first code seen for a date creates that date's list.
                                    // Later codes for the same date are appended below, and
                                    // duplicates are kept, so a code listed twice appears twice in
                                    // its IN list.
                                    keyValues.Add(portClient[1], new List<string>());
                                    keyValues[portClient[1]].Add(portClient[0]);
                                }
                                else
                                {
                                    keyValues[portClient[1]].Add(portClient[0]);
                                }
                                // Only entries with both parts move startIndex, so skipped entries
                                // at the end of a batch are scanned again in the next pass and
                                // skipped again.
                                startIndex = i;
                                // A batch closes once the summed lengths of its raw entries pass
                                // 800 characters. For example, ten entries of 85 characters each
                                // make 850 and close the batch at the tenth entry.
                                if (count > 800)
                                {
                                    // When the threshold is crossed on the final entry, the flag
                                    // is cleared so no further, empty pass runs.
                                    if (i == numberOfAccounts - 1)
                                    {
                                        goodToReadAccounts = false;
                                        break;
                                    }
                                    else
                                    {
                                        // Leaves the for loop with goodToReadAccounts still true,
                                        // so the while loop builds another batch from the
                                        // following entries.
                                        break;
                                    }
                                }
                                // Reaching the last allowed account ends the outer loop after this
                                // pass. If no entry has at least two parts, this never runs and
                                // the empty-batch check after this loop ends the while loop.
                                if (i >= numberOfAccounts - 1)
                                {
                                    goodToReadAccounts = false;
                                }
                            }
                        }
                        // Ends the while loop without running any query. When no entry has two
                        // parts, no rows are loaded, and the result holds only what the import
                        // list gets from this method.
                        if (keyValues.Count == 0)
                            break;
                        // Parameter names are numbered across the whole batch, dates and codes
                        // together. Two dates with two codes each give @p0 (date), @p1, @p2, @p3
                        // (date), @p4, @p5.
                        int parameterIndex = 0;
                        foreach (var item in keyValues)
                        {
                            // Date groups are joined with OR, so a row matches when its date
                            // equals one group's date and its code is in that same group's list.
                            if (reportConditions.Length > 0)
                                reportConditions.AppendFormat(" OR ");
                            // The post-increment hands out the current number and then advances
                            // it. The date takes the first number of its group, and the codes take
                            // the numbers after it.
                            string dateParameter = "@p" + parameterIndex++;
                            conditionParameters.Add(dateParameter, item.Key);
                            // AppendFormat treats its argument as a format string. This works only
                            // because the built text holds parameter names and fixed SQL and no
                            // braces.
                            reportConditions.AppendFormat("  ( DateOfSnapShot = " + dateParameter + " AND PortfolioCode IN ( ");
                            for (int i = 0; i < item.Value.Count; i++)
                            {
                                // Codes are bound as parameters, never spliced into the SQL.
                                // PortfolioCode is declared COLLATE NOCASE in the table definition
                                // below, so a table built that way matches codes regardless of
                                // case, while dates must match the stored text exactly.
                                string codeParameter = "@p" + parameterIndex++;
                                conditionParameters.Add(codeParameter, item.Value[i]);
                                // A comma follows every code but the last. A group with one code
                                // gives "IN ( @p1  )".
                                if (i < item.Value.Count - 1)
                                {
                                    reportConditions.AppendFormat(" " + codeParameter + ", ");
                                }
                                else
                                {
                                    reportConditions.AppendFormat(" " + codeParameter);
                                }
                            }
                            // Closes both the IN list and the parenthesis that wraps the
                            // date-and-code pair.
                            reportConditions.AppendFormat("  ) )");
                        }
                        // A batch with no usable entry has already ended the loop above, so the
                        // text always holds at least one condition. A failing query is reported
                        // only by the inner catch or the outer catch.
                        modifiedConditions = " WHERE " + reportConditions.ToString();

                        // Get number of rows to read
                        long rowCount = 0L;
                        // The count runs with the same WHERE text and values as the select, so it
                        // measures exactly the rows the select will return.
                        using (SQLiteCommand countCommand = new SQLiteCommand(connection))
                        {
                            countCommand.CommandText = "SELECT Count(PortfolioCode)  FROM  " + modifiedSQL + modifiedConditions;
                            // Each command has its own parameter collection, so the same name and
                            // value pairs are added again to the select command below.
                            foreach (KeyValuePair<string, string> parameter in conditionParameters)
                                countCommand.Parameters.AddWithValue(parameter.Key, parameter.Value);
                            // SQLite returns COUNT as a 64-bit integer, which matches the long
                            // cast.
                            rowCount = (long)countCommand.ExecuteScalar();
                        }

                        // The column list must keep every name that both conversion overloads read
                        // from the row or reader.
                        string SQL = GetNewSelectPartOfPortfolioSnapSHot() + " FROM  " + modifiedSQL + modifiedConditions;
                        // The count query decides the read path. Up to 10000 rows are filled into
                        // a DataTable and converted later. Larger results are streamed straight
                        // into the import list without being held as a table.
                        extremeRowsWasRead = (rowCount > 10000L);

                        // The select command is disposed at the end of this block. On the buffered
                        // path, the adapter has finished with it by then.
                        using (SQLiteCommand loadFillCommand = new SQLiteCommand(connection))
                        {
                            try
                            {
                                loadFillCommand.CommandText = SQL;
                                foreach (KeyValuePair<string, string> parameter in conditionParameters)
                                    loadFillCommand.Parameters.AddWithValue(parameter.Key, parameter.Value);
                                if (!extremeRowsWasRead)
                                {
                                    // The adapter opens no connection of its own here, because the
                                    // connection is already open, and Fill reads all rows before
                                    // returning.
                                    using (SQLiteDataAdapter loadFillAdapter = new SQLiteDataAdapter())
                                    {
                                        loadFillAdapter.SelectCommand = loadFillCommand;
                                        // Clone copies only the columns and their types. Fill then
                                        // converts each value to the cloned column's type, and the
                                        // DataTable overload's double casts rely on that.
                                        snapShotSet = dataSet.Tables["PortfolioDailySnapShot"].Clone();
                                        // The table is registered before Fill. A fill that throws
                                        // midway leaves a partly filled table in the list, and it
                                        // is still converted later.
                                        extremDataSets.Add(snapShotSet);
                                        loadFillAdapter.Fill(snapShotSet);
                                    }
                                }
                                else
                                {
                                    // The streaming path uses the reader overload, which reads
                                    // the same columns as the DataTable overload, missing
                                    // numbers as NaN.
                                    using (SQLiteDataReader dataReader = loadFillCommand.ExecuteReader(CommandBehavior.SingleResult))
                                    {
                                        // The reader is consumed entirely inside this block,
                                        // before it is disposed. Its rows are appended to the
                                        // import list straight away, ahead of any buffered batch.
                                        if (dataReader != null)
                                        {
                                            // false keeps the rows that earlier batches put in the
                                            // import list.
                                            PrepereWrapersForConsolidatedPortfolio(dataReader, setAsAgregatedAccount, false);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failing batch is reported and skipped. The loop goes on with
                                // the next batch, so the result can silently miss that batch's
                                // accounts.
                                CommonFunctions.ExceptionReport(false, false, ex, " Fill Portfolios List Snap Shot by SQL:" + SQL);
                            }
                        }
                    }
                }
                // Measures the whole batch loop, including connection setup, but not the combined
                // fill that follows.
                executionDuration = DateTime.Now - start;
                // Milliseconds are divided by 1000 and shown with two decimals. For example,
                // 1234.5 ms is reported as "1.23".
                CommonFunctions.TraceReport(false, false, false, (executionDuration.TotalMilliseconds / 1000d).ToString("0.00"),
                    "Prepere Wrapers For Consolidated Portfolio, Is Extreme Amounts Of Data is " + extremeRowsWasRead.ToString());
                start = DateTime.Now;
                // Streamed batches were already appended to the import list during the loop, so
                // their rows come before the rows of the buffered tables that are converted here.
                if (extremDataSets.Count > 0)
                {
                    // Buffered tables are converted in the order their batches ran, so account
                    // order in the import list follows batch order within this group.
                    for (int i = 0; i < extremDataSets.Count; i++)
                    {
                        snapShotSet = extremDataSets[i];
                        // false keeps the streamed rows and the rows of earlier tables already in
                        // the list.
                        PrepereWrapersForConsolidatedPortfolio(snapShotSet, setAsAgregatedAccount, false);
                        // Rows are cleared after conversion to release memory before the combined
                        // fill below.
                        snapShotSet.Rows.Clear();
                        snapShotSet = null;
                    }
                    // Emptying the list drops its references to the now empty tables.
                    extremDataSets.Clear();
                }
                // Called between the conversion phase and the combined fill, and again after the
                // fill.
                CommonFunctions.ClearMemory();
                // The import list is turned into rows of resultDataSet. BeginLoadData/EndLoadData
                // suspend notifications, index upkeep and constraint checks for the bulk load, and
                // constraints are checked again at EndLoadData.
                BeginFillData();
                // The load calls sit inside BeginFillData and EndFillData. An exception in between
                // skips both closing calls and goes straight to the outer catch.
                resultDataSet.BeginLoadData();
                // The import list built above is the only source passed here. The rows of
                // resultDataSet come from it, not from the tables read in the loop.
                FillFromCompaungImportPortfolio(null, true, resultDataSet, true);
                resultDataSet.EndLoadData();
                EndFillData();
                CommonFunctions.ClearMemory();
                executionDuration = DateTime.Now - start;
                CommonFunctions.TraceReport(false, false, false, (executionDuration.TotalMilliseconds / 1000d).ToString("0.00"),
                    "Fill Composite Portfolios Snap Shot ");
            }
            catch (Exception ex)
            {
                // A failure anywhere in the method, including in the final fill, ends up here. The
                // result may then hold only part of the rows.
                CommonFunctions.ExceptionReport(false, false, ex, " Fill Portfolios List Snap Shot: " + dataSet.DataSetName);
            }

            // Reached after success, after the outer catch, and never on the locked-database path,
            // which has already returned.
            return resultDataSet;
        }

        /// <summary>
        /// The older column list, without the classification and market value fields.
        /// </summary>
        private string GetOldSelectPartOfPortfolioSnapShot()
        {
            // Lists 32 columns in the same order as the first 32 of the newer list, so both can
            // feed code that reads by position over those columns.
            return "SELECT DateOfSnapShot,DateOfUpdate,PortfolioCode,Ticker,TickerType,SecurityTypeCode,SecurityName,LastPurchaseDate,Shares,CostBasisPerShare,CostBasisTotal" +
      ",QuarterlyTimeWeightedReturn,QuarterlyWeights,MonthlyTimeWeightedReturn,MonthlyWeights,DailyTimeWeightedReturn,DailyWeightsPercentAsset,YTDTimeWeightedReturns" +
      ",YTDWeights,QTDTimeWeightedReturns,QTDWeights,MTDTimeWeightedReturns,MTDWeights, SecurityCUSIP,IRR,AverageCapitalBase" +
      ",RealizedGainorLoss,UnrealizedGainorLoss,InterestPlusDividends,Price,Split_ExDate,Split_Factor ";
        }

        /// <summary>
        /// The query must select every column that the DataTable conversion reads by name. Dropping
        /// a column here makes the column lookup in the DataTable overload fail for the whole
        /// batch.
        /// </summary>
        private string GetNewSelectPartOfPortfolioSnapSHot()
        {
            // Lists 45 columns. The 13 after Split_Factor are the classification and market value
            // fields that both conversion overloads copy into the wrapper.
            return "SELECT DateOfSnapShot,DateOfUpdate,PortfolioCode,Ticker,TickerType,SecurityTypeCode,SecurityName,LastPurchaseDate,Shares,CostBasisPerShare,CostBasisTotal" +
      ",QuarterlyTimeWeightedReturn,QuarterlyWeights,MonthlyTimeWeightedReturn,MonthlyWeights,DailyTimeWeightedReturn,DailyWeightsPercentAsset,YTDTimeWeightedReturns" +
      ",YTDWeights,QTDTimeWeightedReturns,QTDWeights,MTDTimeWeightedReturns,MTDWeights, SecurityCUSIP,IRR,AverageCapitalBase" +
      ",RealizedGainorLoss,UnrealizedGainorLoss,InterestPlusDividends,Price,Split_ExDate,Split_Factor, SecurityTypeDescription" +
      ",SecurityTypeGroup,IndustryGroup,IndustrySector,AssetClass,FirstPurchaseDate,DividendRate,BeginningMarketValue" +
      ",EndingMarketValue,RealizedGainToLossPerc,UnrealizedGainToLossPerc,SumOfAdditionalPurchases,SumOfWithdrawSales ";
        }

        /// <summary>
        /// The string ends with a trailing comma, so whoever uses it must append further
        /// definitions or constraints before closing the parenthesis.
        /// </summary>
        private string GetColumnDefinitionForCreatePortfolioSnapShotTable()
        {
            // Declares the same 45 columns in the same order as the newer select list.
            // PortfolioCode, Ticker and TickerType are NOT NULL, which the unchecked string casts
            // of those fields in the conversion code depend on.
            return "([DateOfSnapShot] TEXT  NOT NULL" +
                 ",[DateOfUpdate] TEXT  NOT NULL" +
                 ",[PortfolioCode] TEXT  NOT NULL COLLATE NOCASE,[Ticker] TEXT NOT NULL COLLATE NOCASE" +
                 ",[TickerType] TEXT NOT NULL COLLATE NOCASE,[SecurityTypeCode] TEXT  NULL COLLATE NOCASE" +
                 ",[SecurityName] TEXT  NULL COLLATE NOCASE" +
                 ",[LastPurchaseDate] TEXT  NULL COLLATE NOCASE" +
                 ",[Shares] REAL  NULL" +
                 ",[CostBasisPerShare] REAL  NULL" +
                 ",[CostBasisTotal] REAL  NULL" +
                 ",[QuarterlyTimeWeightedReturn] REAL  NULL" +
                 ",[QuarterlyWeights] REAL  NULL" +
                 ",[MonthlyTimeWeightedReturn] REAL  NULL" +
                 ",[MonthlyWeights] REAL  NULL" +
                 ",[DailyTimeWeightedReturn] REAL  NULL" +
                 ",[DailyWeightsPercentAsset] REAL  NULL" +
                 ",[YTDTimeWeightedReturns] REAL  NULL" +
                 ",[YTDWeights] REAL  NULL" +
                 ",[QTDTimeWeightedReturns] REAL  NULL" +
                 ",[QTDWeights] REAL  NULL" +
                 ",[MTDTimeWeightedReturns] REAL  NULL" +
                 ",[MTDWeights] REAL  NULL" +
                 ",[SecurityCUSIP] TEXT  NULL" +
                 ",[IRR] REAL  NULL" +
                 ",[AverageCapitalBase] REAL  NULL" +
                 ",[RealizedGainorLoss] REAL  NULL" +
                 ",[UnrealizedGainorLoss] REAL  NULL" +
                 ",[InterestPlusDividends] REAL  NULL" +
                 ",[Price] REAL  NULL" +
                 ",[Split_ExDate] TEXT  NULL" +
                 ",[Split_Factor] TEXT  NULL" +
                 ",[SecurityTypeDescription] TEXT  NULL" +
                 ",[SecurityTypeGroup] TEXT  NULL" +
                 ",[IndustryGroup] TEXT  NULL" +
                 ",[IndustrySector] TEXT  NULL" +
                 ",[AssetClass] TEXT  NULL" +
                 ",[FirstPurchaseDate] TEXT  NULL" +
                 ",[DividendRate] REAL  NULL" +
                 ",[BeginningMarketValue] REAL  NULL" +
                 ",[EndingMarketValue] REAL  NULL" +
                 ",[RealizedGainToLossPerc] REAL  NULL" +
                 ",[UnrealizedGainToLossPerc] REAL  NULL" +
                 ",[SumOfAdditionalPurchases] REAL  NULL" +
                 ",[SumOfWithdrawSales] REAL  NULL" +
                 ",";
        }

        /// <summary>
        /// Appends one wrapper per streamed row to the shared import list, keyed by the list's
        /// current count, so keys run 0, 1, 2 … in read order.
        /// </summary>
        private void PrepereWrapersForConsolidatedPortfolio(SQLiteDataReader dataReader, bool setAsAgregatedAccount, bool clearImportList)
        {
            // Both calls in this file pass false, so the list is cleared only by the main method
            // before its batch loop.
            if (clearImportList)
                CommonFunctions.importList.Clear();

            // Read moves the reader one row forward and returns false after the last row. Each row
            // is converted once, and the reader cannot go back.
            while (dataReader.Read())
            {
                // Every wrapper gets group "A", subgroup "A" and an empty client name, whatever
                // account it came from.
                PortfolioLineWraper importWraper = new PortfolioLineWraper();
                importWraper.GroupName = "A";
                importWraper.SubGroupName = "A";
                importWraper.ClientName = "";
                // In aggregated mode every row gets account code "A", so holdings of all accounts
                // merge under one account.
                importWraper.PortfolioCode = setAsAgregatedAccount ? "A" : ((string)dataReader["PortfolioCode"]);
                // The snapshot date is today's date, not the stored DateOfSnapShot. It is computed
                // for each row, so a run that crosses midnight can mix two dates.
                string dt = DateTime.Now.ToString("yyyy-MM-dd");
                // The stored DateOfSnapShot is never read, so rows from several snapshot dates all
                // carry the same run date.
                importWraper.DateOfSnapShot = dt;
                // The stored LastPurchaseDate is selected but always replaced by null.
                // FirstPurchaseDate below is copied.
                importWraper.LastPurchaseDate = null;
                // Ticker is cast without a null check and relies on the column being NOT NULL.
                string ticker = (string)dataReader["Ticker"];
                // Single quotes in text fields are replaced by spaces.
                importWraper.Ticker = ticker.Replace("'", " ");
                // A null SecurityTypeCode leaves the property unset, unlike SecurityName, which
                // becomes an empty string.
                if (!(dataReader["SecurityTypeCode"] is System.DBNull))
                {
                    string type = (string)dataReader["SecurityTypeCode"];
                    importWraper.SecurityTypeCode = type.Replace("'", " ");
                }
                // A null name becomes an empty string, so SecurityName is never left unset by this
                // method.
                string securityName = dataReader["SecurityName"] is System.DBNull ? string.Empty : (string)dataReader["SecurityName"];
                importWraper.SecurityName = securityName.Replace("'", " ");

                // In this overload, the numeric fields from Shares through Price are left
                // unassigned when the column is null. They keep whatever a new wrapper starts
                // with, while the seven fields from DividendRate onward are set to NaN.
                if (!(dataReader["Shares"] is System.DBNull))
                {
                    // These casts assume REAL columns come back as double. A value stored with
                    // another type throws and ends the whole read.
                    importWraper.Shares = (double)dataReader["Shares"];
                }
                if (!(dataReader["CostBasisPerShare"] is System.DBNull))
                {
                    importWraper.CostBasisPerShare = (double)dataReader["CostBasisPerShare"];
                }
                if (!(dataReader["CostBasisTotal"] is System.DBNull))
                {
                    importWraper.CostBasisTotal = (double)dataReader["CostBasisTotal"];
                }

                if (!(dataReader["QuarterlyTimeWeightedReturn"] is System.DBNull))
                {
                    importWraper.QuarterlyTimeWeightedReturn = (double)dataReader["QuarterlyTimeWeightedReturn"];
                }
                if (!(dataReader["QuarterlyWeights"] is System.DBNull))
                {
                    importWraper.QuarterlyWeights = (double)dataReader["QuarterlyWeights"];
                }
                if (!(dataReader["MonthlyTimeWeightedReturn"] is System.DBNull))
                {
                    importWraper.MonthlyTimeWeightedReturn = (double)dataReader["MonthlyTimeWeightedReturn"];
                }
                if (!(dataReader["MonthlyWeights"] is System.DBNull))
                {
                    importWraper.MonthlyWeights = (double)dataReader["MonthlyWeights"];
                }
                if (!(dataReader["DailyTimeWeightedReturn"] is System.DBNull))
                {
                    importWraper.DailyTimeWeightedReturn = (double)dataReader["DailyTimeWeightedReturn"];
                }
                if (!(dataReader["DailyWeightsPercentAsset"] is System.DBNull))
                {
                    importWraper.DailyWeightsPercentAsset = (double)dataReader["DailyWeightsPercentAsset"];
                }
                if (!(dataReader["YTDTimeWeightedReturns"] is System.DBNull))
                {
                    importWraper.YTDTimeWeightedReturns = (double)dataReader["YTDTimeWeightedReturns"];
                }
                if (!(dataReader["YTDWeights"] is System.DBNull))
                {
                    importWraper.YTDWeights = (double)dataReader["YTDWeights"];
                }
                if (!(dataReader["QTDTimeWeightedReturns"] is System.DBNull))
                {
                    importWraper.QTDTimeWeightedReturns = (double)dataReader["QTDTimeWeightedReturns"];
                }
                if (!(dataReader["QTDWeights"] is System.DBNull))
                {
                    importWraper.QTDWeights = (double)dataReader["QTDWeights"];
                }
                if (!(dataReader["MTDTimeWeightedReturns"] is System.DBNull))
                {
                    importWraper.MTDTimeWeightedReturns = (double)dataReader["MTDTimeWeightedReturns"];
                }
                if (!(dataReader["MTDWeights"] is System.DBNull))
                {
                    importWraper.MTDWeights = (double)dataReader["MTDWeights"];
                }
                // The CUSIP text gets the same quote replacement as the other text fields and
                // stays unset when null.
                if (!(dataReader["SecurityCUSIP"] is System.DBNull))
                {
                    string CUSIP = (string)dataReader["SecurityCUSIP"];
                    importWraper.SecurityCUSIP = CUSIP.Replace("'", " ");

                }

                if (!(dataReader["IRR"] is System.DBNull))
                {
                    importWraper.IRR = (double)dataReader["IRR"];
                }
                if (!(dataReader["AverageCapitalBase"] is System.DBNull))
                {
                    importWraper.AverageCapitalBase = (double)dataReader["AverageCapitalBase"];
                }
                if (!(dataReader["RealizedGainorLoss"] is System.DBNull))
                {
                    importWraper.RealizedGainorLoss = (double)dataReader["RealizedGainorLoss"];
                }
                if (!(dataReader["UnrealizedGainorLoss"] is System.DBNull))
                {
                    importWraper.UnrealizedGainorLoss = (double)dataReader["UnrealizedGainorLoss"];
                }
                if (!(dataReader["InterestPlusDividends"] is System.DBNull))
                {
                    importWraper.InterestPlusDividends = (double)dataReader["InterestPlusDividends"];
                }
                if (!(dataReader["Price"] is System.DBNull))
                {
                    importWraper.Price = (double)dataReader["Price"];
                }

                // Split_ExDate and Split_Factor are TEXT columns, so they are read as strings, not
                // numbers.
                if (!(dataReader["Split_ExDate"] is System.DBNull))
                {
                    string Split_ExDate = (string)dataReader["Split_ExDate"];
                    importWraper.Split_ExDate = Split_ExDate.Replace("'", " ");
                }
                if (!(dataReader["Split_Factor"] is System.DBNull))
                {
                    string Split_Factor = (string)dataReader["Split_Factor"];
                    importWraper.Split_Factor = Split_Factor.Replace("'", " ");
                }
                // From here on, the newer classification fields are copied as text with quotes
                // replaced. A null leaves each one unset.
                if (!(dataReader["SecurityTypeDescription"] is System.DBNull))
                {
                    string SecurityTypeDescription = (string)dataReader["SecurityTypeDescription"];
                    importWraper.SecurityTypeDescription = SecurityTypeDescription.Replace("'", " ");
                }
                if (!(dataReader["SecurityTypeGroup"] is System.DBNull))
                {
                    string SecurityTypeGroup = (string)dataReader["SecurityTypeGroup"];
                    importWraper.SecurityTypeGroup = SecurityTypeGroup.Replace("'", " ");
                }
                if (!(dataReader["IndustryGroup"] is System.DBNull))
                {
                    string IndustryGroup = (string)dataReader["IndustryGroup"];
                    importWraper.IndustryGroup = IndustryGroup.Replace("'", " ");
                }
                if (!(dataReader["IndustrySector"] is System.DBNull))
                {
                    string IndustrySector = (string)dataReader["IndustrySector"];
                    importWraper.IndustrySector = IndustrySector.Replace("'", " ");
                }
                if (!(dataReader["AssetClass"] is System.DBNull))
                {
                    string AssetClass = (string)dataReader["AssetClass"];
                    importWraper.AssetClass = AssetClass.Replace("'", " ");
                }
                if (!(dataReader["FirstPurchaseDate"] is System.DBNull))
                {
                    string FirstPurchaseDate = (string)dataReader["FirstPurchaseDate"];
                    importWraper.FirstPurchaseDate = FirstPurchaseDate.Replace("'", " ");
                }

                // These seven numeric fields use NaN for a missing value, so NaN, not zero, marks
                // an absent amount here.
                importWraper.DividendRate = dataReader["DividendRate"] is System.DBNull ? double.NaN : (double)dataReader["DividendRate"];
                importWraper.BeginningMarketValue = dataReader["BeginningMarketValue"] is System.DBNull ? double.NaN : (double)dataReader["BeginningMarketValue"];
                importWraper.EndingMarketValue = dataReader["EndingMarketValue"] is System.DBNull ? double.NaN : (double)dataReader["EndingMarketValue"];
                importWraper.RealizedGainToLossPerc = dataReader["RealizedGainToLossPerc"] is System.DBNull ? double.NaN : (double)dataReader["RealizedGainToLossPerc"];
                importWraper.UnrealizedGainToLossPerc = dataReader["UnrealizedGainToLossPerc"] is System.DBNull ? double.NaN : (double)dataReader["UnrealizedGainToLossPerc"];
                importWraper.SumOfAdditionalPurchases = dataReader["SumOfAdditionalPurchases"] is System.DBNull ? double.NaN : (double)dataReader["SumOfAdditionalPurchases"];
                importWraper.SumOfWithdrawSales = dataReader["SumOfWithdrawSales"] is System.DBNull ? double.NaN : (double)dataReader["SumOfWithdrawSales"];
                // The key is read before the add, so the first wrapper gets key 0 and each
                // following one gets the next number.
                CommonFunctions.importList.Add(CommonFunctions.importList.Count, importWraper);
            }
        }

        /// <summary>
        /// This overload converts a filled table and, as the reader overload does, maps missing
        /// numbers to NaN and also fills the newer fields.
        /// </summary>
        private void PrepereWrapersForConsolidatedPortfolio(DataTable dataTableNew, bool setAsAgregatedAccount, bool clearImportList)
        {
            // The main method converts tables with false here, keeping the streamed rows already
            // added.
            if (clearImportList)
                CommonFunctions.importList.Clear();

            // Rows are visited in the table's order, which is the order the select returned them,
            // since nothing sorts the buffered table.
            for (int i = 0; i < dataTableNew.Rows.Count; i++)
            {
                // Built with the same fixed group, subgroup and client values as in the reader
                // overload, so rows from both paths look alike.
                PortfolioLineWraper importWraper = new PortfolioLineWraper();
                importWraper.GroupName = "A";
                importWraper.SubGroupName = "A";
                importWraper.ClientName = "";
                // Aggregated mode replaces every account code with "A", as in the reader overload.
                importWraper.PortfolioCode = setAsAgregatedAccount ? "A" : ((string)dataTableNew.Rows[i]["PortfolioCode"]);
                // Today's date replaces the stored snapshot date, exactly as in the reader
                // overload.
                string dt = DateTime.Now.ToString("yyyy-MM-dd");
                importWraper.DateOfSnapShot = dt;
                importWraper.LastPurchaseDate = null;
                // Like the reader overload, this assumes a non-null Ticker and replaces single
                // quotes with spaces.
                string ticker = (string)dataTableNew.Rows[i]["Ticker"];
                importWraper.Ticker = ticker.Replace("'", " ");
                if (!(dataTableNew.Rows[i]["SecurityTypeCode"] is System.DBNull))
                {
                    string type = (string)dataTableNew.Rows[i]["SecurityTypeCode"];
                    importWraper.SecurityTypeCode = type.Replace("'", " ");
                }
                // A missing name becomes an empty string before the quote replacement, so Replace
                // never runs on null.
                string securityName = dataTableNew.Rows[i]["SecurityName"] is System.DBNull ? string.Empty : (string)dataTableNew.Rows[i]["SecurityName"];
                importWraper.SecurityName = securityName.Replace("'", " ");
                // Every numeric field in this overload becomes NaN when null, including the fields
                // the reader overload leaves unassigned.
                importWraper.Shares = dataTableNew.Rows[i]["Shares"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["Shares"];
                importWraper.CostBasisPerShare = dataTableNew.Rows[i]["CostBasisPerShare"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["CostBasisPerShare"];
                importWraper.CostBasisTotal = dataTableNew.Rows[i]["CostBasisTotal"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["CostBasisTotal"];
                importWraper.QuarterlyTimeWeightedReturn = dataTableNew.Rows[i]["QuarterlyTimeWeightedReturn"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["QuarterlyTimeWeightedReturn"];
                importWraper.QuarterlyWeights = dataTableNew.Rows[i]["QuarterlyWeights"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["QuarterlyWeights"];
                importWraper.MonthlyTimeWeightedReturn = dataTableNew.Rows[i]["MonthlyTimeWeightedReturn"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["MonthlyTimeWeightedReturn"];
                importWraper.MonthlyWeights = dataTableNew.Rows[i]["MonthlyWeights"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["MonthlyWeights"];
                importWraper.DailyTimeWeightedReturn = dataTableNew.Rows[i]["DailyTimeWeightedReturn"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["DailyTimeWeightedReturn"];
                importWraper.DailyWeightsPercentAsset = dataTableNew.Rows[i]["DailyWeightsPercentAsset"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["DailyWeightsPercentAsset"];
                importWraper.YTDTimeWeightedReturns = dataTableNew.Rows[i]["YTDTimeWeightedReturns"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["YTDTimeWeightedReturns"];
                importWraper.YTDWeights = dataTableNew.Rows[i]["YTDWeights"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["YTDWeights"];
                importWraper.QTDTimeWeightedReturns = dataTableNew.Rows[i]["QTDTimeWeightedReturns"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["QTDTimeWeightedReturns"];
                importWraper.QTDWeights = dataTableNew.Rows[i]["QTDWeights"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["QTDWeights"];
                importWraper.MTDTimeWeightedReturns = dataTableNew.Rows[i]["MTDTimeWeightedReturns"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["MTDTimeWeightedReturns"];
                importWraper.MTDWeights = dataTableNew.Rows[i]["MTDWeights"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["MTDWeights"];

                // A null CUSIP leaves the property unset rather than empty.
                if (!(dataTableNew.Rows[i]["SecurityCUSIP"] is System.DBNull))
                {
                    string CUSIP = (string)dataTableNew.Rows[i]["SecurityCUSIP"];
                    importWraper.SecurityCUSIP = CUSIP.Replace("'", " ");

                }

                // The casts assume the cloned column is typed double. A column of another type
                // makes this row throw, which ends the whole table conversion.
                importWraper.IRR = dataTableNew.Rows[i]["IRR"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["IRR"];
                importWraper.AverageCapitalBase = dataTableNew.Rows[i]["AverageCapitalBase"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["AverageCapitalBase"];
                importWraper.RealizedGainorLoss = dataTableNew.Rows[i]["RealizedGainorLoss"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["RealizedGainorLoss"];
                importWraper.UnrealizedGainorLoss = dataTableNew.Rows[i]["UnrealizedGainorLoss"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["UnrealizedGainorLoss"];
                importWraper.InterestPlusDividends = dataTableNew.Rows[i]["InterestPlusDividends"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["InterestPlusDividends"];
                importWraper.Price = dataTableNew.Rows[i]["Price"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["Price"];

                // Split values are copied as text with quotes replaced, matching their TEXT
                // storage.
                if (!(dataTableNew.Rows[i]["Split_ExDate"] is System.DBNull))
                {
                    string Split_ExDate = (string)dataTableNew.Rows[i]["Split_ExDate"];
                    importWraper.Split_ExDate = Split_ExDate.Replace("'", " ");
                }
                if (!(dataTableNew.Rows[i]["Split_Factor"] is System.DBNull))
                {
                    string Split_Factor = (string)dataTableNew.Rows[i]["Split_Factor"];
                    importWraper.Split_Factor = Split_Factor.Replace("'", " ");
                }
                // New filds 

                if (!(dataTableNew.Rows[i]["SecurityTypeDescription"] is System.DBNull))
                {
                    // The newer classification fields are read by name. A table filled without
                    // these columns throws on the first row.
                    string SecurityTypeDescription = (string)dataTableNew.Rows[i]["SecurityTypeDescription"];
                    importWraper.SecurityTypeDescription = SecurityTypeDescription.Replace("'", " ");
                }
                if (!(dataTableNew.Rows[i]["SecurityTypeGroup"] is System.DBNull))
                {
                    string SecurityTypeGroup = (string)dataTableNew.Rows[i]["SecurityTypeGroup"];
                    importWraper.SecurityTypeGroup = SecurityTypeGroup.Replace("'", " ");
                }
                if (!(dataTableNew.Rows[i]["IndustryGroup"] is System.DBNull))
                {
                    string IndustryGroup = (string)dataTableNew.Rows[i]["IndustryGroup"];
                    importWraper.IndustryGroup = IndustryGroup.Replace("'", " ");
                }
                if (!(dataTableNew.Rows[i]["IndustrySector"] is System.DBNull))
                {
                    string IndustrySector = (string)dataTableNew.Rows[i]["IndustrySector"];
                    importWraper.IndustrySector = IndustrySector.Replace("'", " ");
                }
                if (!(dataTableNew.Rows[i]["AssetClass"] is System.DBNull))
                {
                    string AssetClass = (string)dataTableNew.Rows[i]["AssetClass"];
                    importWraper.AssetClass = AssetClass.Replace("'", " ");
                }
                if (!(dataTableNew.Rows[i]["FirstPurchaseDate"] is System.DBNull))
                {
                    string FirstPurchaseDate = (string)dataTableNew.Rows[i]["FirstPurchaseDate"];
                    importWraper.FirstPurchaseDate = FirstPurchaseDate.Replace("'", " ");
                }

                // The last seven numeric fields use the same NaN rule as in the reader overload,
                // so both paths agree for these columns.
                importWraper.DividendRate = dataTableNew.Rows[i]["DividendRate"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["DividendRate"];
                importWraper.BeginningMarketValue = dataTableNew.Rows[i]["BeginningMarketValue"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["BeginningMarketValue"];
                importWraper.EndingMarketValue = dataTableNew.Rows[i]["EndingMarketValue"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["EndingMarketValue"];
                importWraper.RealizedGainToLossPerc = dataTableNew.Rows[i]["RealizedGainToLossPerc"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["RealizedGainToLossPerc"];
                importWraper.UnrealizedGainToLossPerc = dataTableNew.Rows[i]["UnrealizedGainToLossPerc"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["UnrealizedGainToLossPerc"];
                importWraper.SumOfAdditionalPurchases = dataTableNew.Rows[i]["SumOfAdditionalPurchases"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["SumOfAdditionalPurchases"];
                importWraper.SumOfWithdrawSales = dataTableNew.Rows[i]["SumOfWithdrawSales"] is System.DBNull ? double.NaN : (double)dataTableNew.Rows[i]["SumOfWithdrawSales"];
                // Keys continue from the list's current size, so the first row of this table takes
                // the number after the last streamed or earlier row.
                CommonFunctions.importList.Add(CommonFunctions.importList.Count, importWraper);
            }
        }
    }
    #endregion
}
