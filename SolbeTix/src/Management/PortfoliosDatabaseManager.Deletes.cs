/*
 * Deletes portfolio data from a SQLite portfolio library chosen by type, "U" for the user library
 * path from settings or "S" for the shared library path. It works at the level of a subgroup, a
 * group, a whole snapshot date, or a list of single portfolios. Every method takes the same path:
 * pick the database, return false if CommonFunctions reports it locked, otherwise lock it, run the
 * deletes in a transaction on one connection, and unlock in a finally block. Each delete finishes
 * by emptying the navigation table and refilling it with the distinct group, subgroup and
 * portfolio triples left in MembershipOfPotfolio. Errors are reported through
 * CommonFunctions.ExceptionReport and come back as a false result, and ref flags tell the caller
 * when a parent group, subgroup or snapshot date was removed along the way.
 */
#region

using PMReports;
using System;
using System.Collections.Specialized;
using System.Data;
using SolbeTix.Constants;

#endregion

namespace SolbeTix.Management
{
    #region PortfoliosDatabaseManager

    public sealed partial class PortfoliosDatabaseManager
    {
        #region Methods

        /// <summary>
        /// Removes one subgroup of a group for a snapshot date, or for every date when
        /// mainDateOfSnapShot is "*". It also removes the information rows, daily snapshot rows and
        /// memberships of the subgroup's portfolios, then removes the group and the snapshot date
        /// if nothing is left under them. groupAlso and snapShotAlso report whether those parent
        /// rows were actually deleted.
        /// </summary>
        public bool DeleteSubGroup(string type, string mainDateOfSnapShot, string GroupName, string SubGroupName,
            ref bool groupAlso, ref bool snapShotAlso)
        {
            // Stays false on every early return and failure path; it becomes true only after
            // Commit succeeds.
            bool returnValue = false;
            // The flags are cleared before the lock check, so even an early false return because
            // the database is locked leaves them false rather than holding the caller's old
            // values.
            groupAlso = false;
            snapShotAlso = false;

            string databasePath = null;
            System.Data.SQLite.SQLiteConnectionStringBuilder builder = new System.Data.SQLite.SQLiteConnectionStringBuilder();
            DataTable dataTable = new DataTable();

            // Only "U" and "S" pick a library; any other type leaves databasePath null and the
            // builder without a data source, and the calls below receive them as they are.
            switch (type)
            {
                case "U":
                    // dbName is appended by plain concatenation with no separator added, so the
                    // folder value must already end with one for the file path to be right.
                    databasePath = Properties.Settings.Default.UserPortfolioLibrary;
                    builder.DataSource = databasePath + dbName;
                    break;

                case "S":
                    databasePath = ConstantsHolder.SharedPortfolioLibrary;
                    builder.DataSource = databasePath + dbName;
                    break;
            }

            // Declared outside both try blocks so either catch can put the last SQL text built
            // into its error report; it is still null if the failure comes before any statement is
            // built.
            string sqlCommand = null;
            try
            {
                // lock the database for the duration of the refresh
                if (CommonFunctions.DatabaseIsLocked(databasePath))
                {
                    // Returning here happens before LockDatabase and outside the try whose finally
                    // unlocks, so a lock held by another user is never released by this call.
                    return false;
                }

                try
                {
                    // The lock is taken inside the try whose finally unlocks, so it is released
                    // even if opening the connection or any statement throws.
                    CommonFunctions.LockDatabase(databasePath);

                    using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(builder.ToString()))
                    {
                        conn.Open();

                        // All statements share this one transaction, so either every delete and
                        // the navigation rebuild land together or, through the Rollback in the
                        // catch, none of them do.
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = conn.BeginTransaction())
                        {
                            try
                            {
                                using (System.Data.SQLite.SQLiteCommand myCommand = new System.Data.SQLite.SQLiteCommand(conn))
                                {
                                    string snapshotString1 = null;
                                    string snapshotString2 = null;
                                    // "*" widens every filter to all snapshots by making both
                                    // prefixes empty; for example the first delete then reads
                                    // "DELETE FROM SubGroups WHERE  SubGroupName = @subGroupName
                                    // AND GroupName = @groupName".
                                    if (mainDateOfSnapShot == "*")
                                    {
                                        snapshotString1 = "";
                                        snapshotString2 = "";
                                    }
                                    else
                                    {
                                        // snapshotString1 matches the exact date only.
                                        // snapshotString2 is used on MembershipOfPotfolio and also
                                        // takes rows stamped 'Model' or 'Manual', so those
                                        // memberships are read and deleted together with the dated
                                        // ones.
                                        snapshotString1 = " DateOfSnapShot = @snapShotDate AND ";
                                        snapshotString2 =
                                            " ( DateOfSnapShot = @snapShotDate  OR DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual' ) AND ";
                                    }

                                    // The three parameters stay bound on myCommand, which is
                                    // reused for every statement below. @snapShotDate is bound
                                    // even for "*" because the snapshot-empty check further down
                                    // always refers to it.
                                    myCommand.Parameters.AddWithValue("@snapShotDate", mainDateOfSnapShot);
                                    myCommand.Parameters.AddWithValue("@groupName", GroupName);
                                    myCommand.Parameters.AddWithValue("@subGroupName", SubGroupName);

                                    // delete from SubGroup
                                    sqlCommand = "DELETE FROM SubGroups WHERE " + snapshotString1 +
                                                 " SubGroupName = @subGroupName AND GroupName = @groupName ";
                                    myCommand.CommandText = sqlCommand;
                                    // The row count is not checked, so a subgroup with no
                                    // SubGroups row at this date still goes through every step
                                    // below.
                                    long result = myCommand.ExecuteNonQuery();

                                    // The adapter runs myCommand itself, so the SELECT sees the
                                    // same bound parameters and runs inside the open transaction.
                                    System.Data.SQLite.SQLiteDataAdapter myAdapter = new System.Data.SQLite.SQLiteDataAdapter();
                                    DataSet myDataSet = new DataSet();
                                    DataTable myTable = new DataTable();

                                    // retrieve all portfolios in this subgroup
                                    myDataSet.Tables.Add(myTable);

                                    // The portfolio codes must be read before the membership
                                    // delete further down, because that delete removes the only
                                    // link from this subgroup to its portfolios.
                                    sqlCommand = "SELECT PortfolioCode FROM MembershipOfPotfolio WHERE " + snapshotString2 +
                                                 " SubGroupName = @subGroupName AND  GroupName = @groupName ";
                                    myCommand.CommandText = sqlCommand;
                                    myAdapter.SelectCommand = myCommand;
                                    // Fill targets myTable through the data set it was just added
                                    // to. Select() with no filter then returns every fetched row
                                    // as an array, which the two loops below walk.
                                    myAdapter.Fill(myTable.DataSet, myTable.TableName);
                                    DataRow[] myRows = myTable.Select();


                                    long rowRemovedFromTable = 0;
                                    // One command is prepared per table and only the @myparam
                                    // value changes per portfolio, so N portfolios cost N
                                    // executions of the same statement. It uses snapshotString1,
                                    // so with a date given the 'Model' and 'Manual' daily rows of
                                    // these portfolios stay.
                                    using (System.Data.SQLite.SQLiteCommand myCommand3 = new System.Data.SQLite.SQLiteCommand(conn))
                                    {
                                        System.Data.SQLite.SQLiteParameter parameter =
                                            new System.Data.SQLite.SQLiteParameter("@myparam",
                                                DbType.AnsiString);
                                        myCommand3.CommandText =
                                            "DELETE FROM PortfolioDailySnapShot WHERE " + snapshotString1 + " PortfolioCode = @myparam ";
                                        myCommand3.Parameters.Add(parameter);
                                        // This command has its own parameter collection, so
                                        // @snapShotDate has to be bound again for snapshotString1
                                        // to resolve.
                                        myCommand3.Parameters.AddWithValue("@snapShotDate", mainDateOfSnapShot);

                                        for (int i = 0; i < myRows.Length; i++)
                                        {
                                            // A NULL PortfolioCode comes back as DBNull and the
                                            // cast throws; the catch then rolls back the whole
                                            // subgroup deletion.
                                            parameter.Value = (string)myRows[i]["PortfolioCode"];
                                            result = myCommand3.ExecuteNonQuery();
                                            rowRemovedFromTable = rowRemovedFromTable + result;
                                        }
                                    }

                                    rowRemovedFromTable = 0;
                                    // Same pattern as the loop above, applied to
                                    // PortfoliosInformation with the exact-date filter.
                                    using (System.Data.SQLite.SQLiteCommand myCommand2 = new System.Data.SQLite.SQLiteCommand(conn))
                                    {
                                        System.Data.SQLite.SQLiteParameter parameter =
                                          new System.Data.SQLite.SQLiteParameter("@myparam",
                                              DbType.AnsiString);
                                        myCommand2.Parameters.Add(parameter);
                                        myCommand2.Parameters.AddWithValue("@snapShotDate", mainDateOfSnapShot);
                                        myCommand2.CommandText =
                                            "DELETE FROM PortfoliosInformation WHERE " + snapshotString1 + " PortfolioCode = @myparam ";
                                        for (int i = 0; i < myRows.Length; i++)
                                        {
                                            parameter.Value = (string)myRows[i]["PortfolioCode"];
                                            result = myCommand2.ExecuteNonQuery();
                                            rowRemovedFromTable = rowRemovedFromTable + result;
                                        }
                                    }

                                    // delete all membership in this subgroup
                                    sqlCommand = "DELETE FROM MembershipOfPotfolio WHERE " + snapshotString2 +
                                                 "  SubGroupName = @subGroupName AND GroupName = @groupName ";
                                    // myCommand still holds the group and subgroup parameters, so
                                    // this removes the same memberships the SELECT returned,
                                    // including 'Model' and 'Manual' rows when a date is given.
                                    myCommand.CommandText = sqlCommand;
                                    result = myCommand.ExecuteNonQuery();


                                    // is there no more portfolios of this group everywhere? if not, delete the group
                                    sqlCommand = "SELECT Count(GroupName) FROM  MembershipOfPotfolio WHERE " + snapshotString1 +
                                                 " GroupName = @groupName ";
                                    // The count runs after the membership delete, so it shows
                                    // whether any other subgroup still holds portfolios of this
                                    // group. It uses snapshotString1, so with a date given only
                                    // memberships of that exact date keep the group.
                                    myCommand.CommandText = sqlCommand;
                                    result = (long)myCommand.ExecuteScalar();

                                    // For example, if the group had subgroups A and B at this date
                                    // and A was just deleted, B's memberships keep the count above
                                    // zero and the group stays. Deleting B later brings the count
                                    // to 0 and removes the group row.
                                    if (result == 0)
                                    {
                                        sqlCommand = "DELETE FROM Groups WHERE " + snapshotString1 + " GroupName = @groupName ";
                                        myCommand.CommandText = sqlCommand;
                                        result = myCommand.ExecuteNonQuery();
                                        // groupAlso is true only if a Groups row was really
                                        // deleted, not merely because the count was zero.
                                        groupAlso = result != 0;
                                    }


                                    // is the datetime of the SnapShot empty? if yes, delete it
                                    sqlCommand = "SELECT Count(GroupName) FROM PortfoliosInformation WHERE DateOfSnapShot = @snapShotDate";
                                    // This check ignores the "*" prefixes: it always counts
                                    // PortfoliosInformation rows whose date equals the value
                                    // passed in. When none remain, that value is deleted from
                                    // ListOfSnapShotsDates.
                                    myCommand.CommandText = sqlCommand;
                                    result = (long)myCommand.ExecuteScalar();

                                    if (result == 0)
                                    {
                                        sqlCommand = "DELETE FROM ListOfSnapShotsDates WHERE DateOfSnapShot = @snapShotDate";
                                        myCommand.CommandText = sqlCommand;
                                        result = myCommand.ExecuteNonQuery();
                                        snapShotAlso = result != 0;
                                    }

                                    // Navigation is rebuilt from scratch rather than patched. It
                                    // is emptied, then refilled with each distinct group, subgroup
                                    // and portfolio triple still in MembershipOfPotfolio, across
                                    // all snapshot dates.
                                    sqlCommand = "DELETE FROM navigation ";
                                    myCommand.CommandText = sqlCommand;
                                    result = myCommand.ExecuteNonQuery();


                                    myCommand.CommandText =
                                        "INSERT INTO navigation SELECT DISTINCT GroupName, SubGroupName, PortfolioCode from MembershipOfPotfolio";
                                    result = myCommand.ExecuteNonQuery();

                                    // Commit comes after the rebuild, so navigation changes in the
                                    // same atomic step as the deletes.
                                    sqlTran.Commit();
                                    returnValue = true;
                                }
                            }
                            catch (Exception e)
                            {
                                // The report carries the statement that was being built or run
                                // when the failure happened.
                                CommonFunctions.ExceptionReport(false, false, e,"Delete SubGroup. SQL: " + sqlCommand);
                                // Rollback undoes every delete, so the flags are reset too;
                                // earlier steps may have set them to true for rows that are now
                                // restored.
                                sqlTran.Rollback();
                                groupAlso = false;
                                snapShotAlso = false;
                                returnValue = false;
                            }
                        }
                    }
                }
                finally
                {
                    // Runs whether the transaction committed, rolled back, or the connection never
                    // opened.
                    CommonFunctions.UnLockDatabase(databasePath);
                }
            }
            catch (Exception e)
            {
                // Handles failures outside the transaction, such as in the lock check, opening the
                // connection, Rollback or UnLockDatabase. It only reports, so returnValue keeps
                // what it held, which is true if UnLockDatabase throws after a successful commit.
                CommonFunctions.ExceptionReport(false, false, e,"Delete SubGroup. SQL: " + sqlCommand);
            }

            return returnValue;
        }

        /// <summary>
        /// Removes a group and everything under it for one snapshot date, or for all dates with
        /// "*": its Groups and SubGroups rows, its portfolios' information and daily snapshot rows,
        /// and their memberships. It drops the snapshot date when no portfolio information is left
        /// for it, using the same lock, transaction and navigation order as DeleteSubGroup.
        /// </summary>
        public bool DeleteGroup(string type, string mainDateOfSnapShot, string GroupName, ref bool snapShotAlso)
        {
            bool returnValue = false;
            // Cleared before the lock check, so an early false return leaves it false.
            snapShotAlso = false;

            string databasePath = null;
            System.Data.SQLite.SQLiteConnectionStringBuilder builder = new System.Data.SQLite.SQLiteConnectionStringBuilder();
            DataTable dataTable = new DataTable();

            // Same library choice as DeleteSubGroup; an unrecognised type leaves databasePath
            // null.
            switch (type)
            {
                case "U":
                    databasePath = Properties.Settings.Default.UserPortfolioLibrary;
                    builder.DataSource = databasePath + dbName;
                    break;

                case "S":
                    databasePath = ConstantsHolder.SharedPortfolioLibrary;
                    builder.DataSource = databasePath + dbName;
                    break;
            }

            string sqlCommand = null;
            try
            {
                // lock the database for the duration of the refresh
                if (CommonFunctions.DatabaseIsLocked(databasePath))
                {
                    // Returns before the lock is taken, so the finally that unlocks is never
                    // reached.
                    return false;
                }

                try
                {
                    CommonFunctions.LockDatabase(databasePath);

                    using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(builder.ToString()))
                    {
                        conn.Open();

                        using (System.Data.SQLite.SQLiteTransaction sqlTran = conn.BeginTransaction())
                        {
                            try
                            {
                                using (System.Data.SQLite.SQLiteCommand myCommand = new System.Data.SQLite.SQLiteCommand(conn))
                                {
                                    string snapshotString1 = null;
                                    string snapshotString2 = null;
                                    // As in DeleteSubGroup, "*" empties both prefixes so every
                                    // filter built from them ignores the date.
                                    if (mainDateOfSnapShot == "*")
                                    {
                                        snapshotString1 = "";
                                        snapshotString2 = "";
                                    }
                                    else
                                    {
                                        snapshotString1 = " DateOfSnapShot = @snapShotDate AND ";
                                        snapshotString2 =
                                            " ( DateOfSnapShot = @snapShotDate  OR DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual' ) AND ";
                                    }

                                    myCommand.Parameters.AddWithValue("@snapShotDate", mainDateOfSnapShot);
                                    myCommand.Parameters.AddWithValue("@groupName", GroupName);
                                    // @oldSnapShotDate holds mainDateOfSnapShot after
                                    // CommonFunctions.ConvertManualModelSnapShotDateFromNewToOld.
                                    // Only the snapshot-empty check and the ListOfSnapShotsDates
                                    // delete use it; every other statement filters on the raw
                                    // @snapShotDate.
                                    myCommand.Parameters.AddWithValue("@oldSnapShotDate",
                                        CommonFunctions.ConvertManualModelSnapShotDateFromNewToOld(mainDateOfSnapShot));


                                    // delete from Group
                                    sqlCommand = "DELETE FROM Groups WHERE " + snapshotString1 + " GroupName = @groupName ";
                                    myCommand.CommandText = sqlCommand;
                                    // The Groups and SubGroups rows can go before the portfolio
                                    // codes are read, because the codes come from
                                    // MembershipOfPotfolio filtered by group name.
                                    long result = myCommand.ExecuteNonQuery();


                                    // delete from SubGroup
                                    sqlCommand = "DELETE FROM SubGroups WHERE " + snapshotString1 + " GroupName = @groupName ";
                                    myCommand.CommandText = sqlCommand;
                                    // With no subgroup name in the filter, every subgroup of this
                                    // group at the date, or at all dates for "*", is removed.
                                    result = myCommand.ExecuteNonQuery();


                                    System.Data.SQLite.SQLiteDataAdapter myAdapter = new System.Data.SQLite.SQLiteDataAdapter();
                                    DataSet myDataSet = new DataSet();
                                    DataTable myTable = new DataTable();

                                    // retrieve all portfolios in this group
                                    myDataSet.Tables.Add(myTable);

                                    // Reads the portfolio codes of every subgroup in the group,
                                    // with 'Model' and 'Manual' memberships included when a date
                                    // is given. It must run before the membership delete below
                                    // removes these rows.
                                    sqlCommand = "SELECT PortfolioCode FROM MembershipOfPotfolio WHERE " + snapshotString2 +
                                                 " GroupName = @groupName ";
                                    myCommand.CommandText = sqlCommand;
                                    myAdapter.SelectCommand = myCommand;
                                    // Fill goes through the data set the table was added to;
                                    // Select() then gives every row for the two loops.
                                    myAdapter.Fill(myTable.DataSet, myTable.TableName);
                                    DataRow[] myRows = myTable.Select();

                                    // delete the daily snapshots of the portfolios in this Group
                                    long rowRemovedFromTable = 0;
                                    // Daily snapshot rows are deleted per portfolio with the
                                    // exact-date prefix, so each portfolio's 'Model' and 'Manual'
                                    // daily rows stay unless the date is "*".
                                    using (System.Data.SQLite.SQLiteCommand myCommand3 = new System.Data.SQLite.SQLiteCommand(conn))
                                    {
                                        System.Data.SQLite.SQLiteParameter parameter =
                                            new System.Data.SQLite.SQLiteParameter("@myparam",
                                                DbType.AnsiString);
                                        myCommand3.CommandText =
                                            "DELETE FROM PortfolioDailySnapShot WHERE " + snapshotString1 + " PortfolioCode = @myparam ";
                                        myCommand3.Parameters.Add(parameter);
                                        // Bound again because this command has its own parameter
                                        // collection.
                                        myCommand3.Parameters.AddWithValue("@snapShotDate", mainDateOfSnapShot);

                                        for (int i = 0; i < myRows.Length; i++)
                                        {
                                            // A NULL PortfolioCode makes this cast throw, and the
                                            // whole group deletion rolls back.
                                            parameter.Value = (string)myRows[i]["PortfolioCode"];
                                            result = myCommand3.ExecuteNonQuery();
                                            rowRemovedFromTable = rowRemovedFromTable + result;
                                        }
                                    }

                                    rowRemovedFromTable = 0;
                                    // Same per-portfolio pattern for PortfoliosInformation, again
                                    // with the exact-date prefix.
                                    using (System.Data.SQLite.SQLiteCommand myCommand2 = new System.Data.SQLite.SQLiteCommand(conn))
                                    {
                                        System.Data.SQLite.SQLiteParameter parameter =
                                            new System.Data.SQLite.SQLiteParameter("@myparam",
                                  DbType.AnsiString);
                                        myCommand2.Parameters.Add(parameter);
                                        myCommand2.Parameters.AddWithValue("@snapShotDate", mainDateOfSnapShot);
                                        myCommand2.CommandText =
                                            "DELETE FROM PortfoliosInformation WHERE " + snapshotString1 + " PortfolioCode = @myparam ";
                                        for (int i = 0; i < myRows.Length; i++)
                                        {
                                            parameter.Value = (string)myRows[i]["PortfolioCode"];
                                            result = myCommand2.ExecuteNonQuery();
                                            rowRemovedFromTable = rowRemovedFromTable + result;
                                        }
                                    }
                                    
                                    // delete all portfolio membership in this Group
                                    sqlCommand = "DELETE FROM MembershipOfPotfolio WHERE " + snapshotString2 + " GroupName = @groupName ";
                                    myCommand.CommandText = sqlCommand;
                                    // Memberships go last among the portfolio tables, after both
                                    // loops have used the codes read from them.
                                    result = myCommand.ExecuteNonQuery();

                                    // is the datetime of the SnapShot empty? if yes, delete it
                                    sqlCommand = "SELECT Count(PortfolioCode) FROM PortfoliosInformation WHERE DateOfSnapShot = @oldSnapShotDate";
                                    // This count and the delete below compare against the
                                    // converted @oldSnapShotDate and count PortfolioCode. Because
                                    // of that, the date removed from ListOfSnapShotsDates is the
                                    // converted one, not the raw one.
                                    myCommand.CommandText = sqlCommand;
                                    result = (long)myCommand.ExecuteScalar();

                                    if (result == 0)
                                    {
                                        sqlCommand = "DELETE FROM ListOfSnapShotsDates WHERE DateOfSnapShot = @oldSnapShotDate";
                                        myCommand.CommandText = sqlCommand;
                                        result = myCommand.ExecuteNonQuery();
                                        snapShotAlso = result != 0;
                                    }

                                    // Same full rebuild of navigation as in DeleteSubGroup, inside
                                    // the transaction so a later failure undoes it too.
                                    sqlCommand = "DELETE FROM navigation ";
                                    myCommand.CommandText = sqlCommand;
                                    result = myCommand.ExecuteNonQuery();


                                    myCommand.CommandText =
                                        "INSERT INTO navigation SELECT DISTINCT GroupName, SubGroupName, PortfolioCode from MembershipOfPotfolio";
                                    result = myCommand.ExecuteNonQuery();

                                    // returnValue is set only after Commit succeeds, so it is
                                    // still false whenever the catch runs.
                                    sqlTran.Commit();
                                    returnValue = true;
                                }
                            }
                            catch (Exception e)
                            {
                                CommonFunctions.ExceptionReport(false, false, e,"Delete Group. SQL: " + sqlCommand);
                                // Rollback restores every deleted row; snapShotAlso is reset
                                // because the removal it reported no longer stands.
                                sqlTran.Rollback();
                                snapShotAlso = false;
                            }
                        }
                    }
                }
                finally
                {
                    // Releases the lock taken above on every path past the lock check.
                    CommonFunctions.UnLockDatabase(databasePath);
                }
            }
            catch (Exception e)
            {
                // Reports failures outside the transaction, such as in locking, opening or
                // unlocking; the method then returns returnValue as it stands.
                CommonFunctions.ExceptionReport(false, false, e,"Delete Group. SQL: " + sqlCommand);
            }

            return returnValue;
        }

        /// <summary>
        /// Removes every row stamped with one snapshot date from Groups, SubGroups,
        /// PortfolioDailySnapShot, PortfoliosInformation, MembershipOfPotfolio and
        /// ListOfSnapShotsDates. It then rebuilds navigation in a second transaction on the same
        /// connection. There is no "*" case and no 'Model' or 'Manual' widening.
        /// </summary>
        public bool DeleteSnapShot(string type, string mainDateOfSnapShot)
        {
            // Set to true by the first transaction's commit and set back to false if either
            // transaction fails.
            bool returnValue = false;

            string databasePath = null;
            System.Data.SQLite.SQLiteConnectionStringBuilder builder = new System.Data.SQLite.SQLiteConnectionStringBuilder();
            DataTable dataTable = new DataTable();

            switch (type)
            {
                case "U":
                    databasePath = Properties.Settings.Default.UserPortfolioLibrary;
                    builder.DataSource = databasePath + dbName;
                    break;

                case "S":
                    databasePath = ConstantsHolder.SharedPortfolioLibrary;
                    builder.DataSource = databasePath + dbName;
                    break;
            }

            string sqlCommand = null;
            try
            {
                // lock the database for the duration of the refresh
                if (CommonFunctions.DatabaseIsLocked(databasePath))
                {
                    // Returns before locking, so the unlock in the finally is not reached.
                    return false;
                }

                try
                {
                    CommonFunctions.LockDatabase(databasePath);

                    // The date is converted once, inside the try, so a throw here still unlocks.
                    // The converted value is the only one bound; mainDateOfSnapShot itself appears
                    // in no statement.
                    string dateToDelete = CommonFunctions.ConvertManualModelSnapShotDateFromNewToOld(mainDateOfSnapShot);
                    using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(builder.ToString()))
                    {
                        conn.Open();

                        // delete SnapShot
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = conn.BeginTransaction())
                        {
                            // Each of the six deletes filters only on @dateToDelete and ignores
                            // its row count, so a date missing from some table simply deletes
                            // nothing there.
                            try
                            {
                                using (System.Data.SQLite.SQLiteCommand myCommand = new System.Data.SQLite.SQLiteCommand(conn))
                                {
                                    myCommand.Parameters.AddWithValue("@dateToDelete", dateToDelete);

                                    // delete from Group
                                    sqlCommand = "DELETE FROM Groups WHERE  DateOfSnapShot = @dateToDelete ";
                                    myCommand.CommandText = sqlCommand;
                                    long result = myCommand.ExecuteNonQuery();

                                    // delete from SubGroup
                                    sqlCommand = "DELETE FROM SubGroups WHERE DateOfSnapShot = @dateToDelete ";
                                    myCommand.CommandText = sqlCommand;
                                    result = myCommand.ExecuteNonQuery();

                                    sqlCommand = "DELETE from PortfolioDailySnapShot WHERE DateOfSnapShot = @dateToDelete";
                                    myCommand.CommandText = sqlCommand;
                                    result = myCommand.ExecuteNonQuery();

                                    sqlCommand = "DELETE FROM PortfoliosInformation WHERE DateOfSnapShot = @dateToDelete ";
                                    myCommand.CommandText = sqlCommand;
                                    result = myCommand.ExecuteNonQuery();

                                    sqlCommand = "DELETE FROM MembershipOfPotfolio WHERE DateOfSnapShot = @dateToDelete ";
                                    myCommand.CommandText = sqlCommand;
                                    result = myCommand.ExecuteNonQuery();

                                    sqlCommand = "DELETE FROM ListOfSnapShotsDates WHERE DateOfSnapShot = @dateToDelete";
                                    myCommand.CommandText = sqlCommand;
                                    // Removing the date from ListOfSnapShotsDates in the same
                                    // transaction means the date list and the data tables lose the
                                    // date together or not at all.
                                    result = myCommand.ExecuteNonQuery();

                                    sqlTran.Commit();
                                    returnValue = true;
                                }
                            }
                            catch (Exception e)
                            {
                                CommonFunctions.ExceptionReport(false, false, e,"Delete SnapShot. SQL: " + sqlCommand);
                                // After a rollback the method does not return; it still rebuilds
                                // navigation below and then returns false.
                                sqlTran.Rollback();
                                returnValue = false;
                            }
                        }


                        // refresh navigation
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = conn.BeginTransaction())
                        {
                            // This is a separate transaction. If the deletes committed and this
                            // rebuild fails, the deletes stay, navigation rolls back to its old
                            // contents, and the method returns false.
                            try
                            {
                                using (System.Data.SQLite.SQLiteCommand myCommand = new System.Data.SQLite.SQLiteCommand(conn))
                                {
                                    sqlCommand = "DELETE FROM navigation ";
                                    myCommand.CommandText = sqlCommand;
                                    // Navigation is emptied and refilled from every remaining
                                    // membership, so triples that existed only at the deleted date
                                    // drop out.
                                    long result = myCommand.ExecuteNonQuery();

                                    myCommand.CommandText =
                                        "INSERT INTO navigation SELECT DISTINCT GroupName, SubGroupName, PortfolioCode from MembershipOfPotfolio";
                                    result = myCommand.ExecuteNonQuery();

                                    sqlTran.Commit();
                                }
                            }
                            catch (Exception e)
                            {
                                CommonFunctions.ExceptionReport(false, false, e,"Refresh Navigation. SQL: " + sqlCommand);
                                sqlTran.Rollback();
                                returnValue = false;
                            }
                        }
                    }
                }
                finally
                {
                    // Releases the lock whether either transaction committed or failed.
                    CommonFunctions.UnLockDatabase(databasePath);
                }
            }
            catch (Exception e)
            {
                // Reports failures outside both transactions, such as locking, date conversion,
                // opening or unlocking, under the same message as the delete step.
                CommonFunctions.ExceptionReport(false, false, e,"Delete SnapShot. SQL: " + sqlCommand);
            }

            return returnValue;
        }

        public bool DeleteAllStartFromSnapShot(string type, string mainDateOfSnapShot)
        {
            // Becomes true when the delete transaction commits and goes back to false if either
            // transaction fails.
            bool returnValue = false;

            string databasePath = null;
            System.Data.SQLite.SQLiteConnectionStringBuilder builder = new System.Data.SQLite.SQLiteConnectionStringBuilder();
            DataTable dataTable = new DataTable();

            switch (type)
            {
                case "U":
                    databasePath = Properties.Settings.Default.UserPortfolioLibrary;
                    builder.DataSource = databasePath + dbName;

                    break;

                case "S":
                    databasePath = ConstantsHolder.SharedPortfolioLibrary;
                    builder.DataSource = databasePath + dbName;

                    break;
            }

            string sqlCommand = null;
            try
            {
                // lock the database for the duration of the delete
                if (CommonFunctions.DatabaseIsLocked(databasePath))
                {
                    // Returns before locking, so the finally that unlocks is never entered.
                    return false;
                }

                try
                {
                    CommonFunctions.LockDatabase(databasePath);

                    // Converted inside the try, so a throw during conversion still releases the
                    // lock.
                    string dateToDelete = CommonFunctions.ConvertManualModelSnapShotDateFromNewToOld(mainDateOfSnapShot);
                    using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(builder.ToString()))
                    {
                        conn.Open();

                        // delete SnapShot
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = conn.BeginTransaction())
                        {
                            try
                            {
                                // One command carries @dateToDelete for all six deletes that
                                // follow.
                                using (System.Data.SQLite.SQLiteCommand myCommand = new System.Data.SQLite.SQLiteCommand(conn))
                                {
                                    myCommand.Parameters.AddWithValue("@dateToDelete", dateToDelete);

                                    // delete from Group
                                    sqlCommand = "DELETE FROM Groups WHERE  DateOfSnapShot = @dateToDelete ";
                                    myCommand.CommandText = sqlCommand;
                                    long result = myCommand.ExecuteNonQuery();

                                    // delete from SubGroup
                                    sqlCommand = "DELETE FROM SubGroups WHERE DateOfSnapShot = @dateToDelete ";
                                    myCommand.CommandText = sqlCommand;
                                    result = myCommand.ExecuteNonQuery();

                                    sqlCommand = "DELETE from PortfolioDailySnapShot WHERE DateOfSnapShot = @dateToDelete";
                                    myCommand.CommandText = sqlCommand;
                                    result = myCommand.ExecuteNonQuery();

                                    sqlCommand = "DELETE FROM PortfoliosInformation WHERE DateOfSnapShot = @dateToDelete ";
                                    myCommand.CommandText = sqlCommand;
                                    result = myCommand.ExecuteNonQuery();

                                    sqlCommand = "DELETE FROM MembershipOfPotfolio WHERE DateOfSnapShot = @dateToDelete ";
                                    myCommand.CommandText = sqlCommand;
                                    result = myCommand.ExecuteNonQuery();

                                    sqlCommand = "DELETE FROM ListOfSnapShotsDates WHERE DateOfSnapShot = @dateToDelete";
                                    myCommand.CommandText = sqlCommand;
                                    result = myCommand.ExecuteNonQuery();

                                    sqlTran.Commit();
                                    // Set only after the commit; a later failure in the navigation
                                    // rebuild sets it back to false.
                                    returnValue = true;
                                }
                            }
                            catch (Exception e)
                            {
                                CommonFunctions.ExceptionReport(false, false, e,"Delete SnapShot. SQL: " + sqlCommand);
                                // Even after this rollback, the navigation rebuild below still
                                // runs on the same connection.
                                sqlTran.Rollback();
                                returnValue = false;
                            }
                        }


                        // refresh navigation
                        using (System.Data.SQLite.SQLiteTransaction sqlTran = conn.BeginTransaction())
                        {
                            // Separate transaction: a failure here leaves the committed deletes in
                            // place and returns false.
                            try
                            {
                                using (System.Data.SQLite.SQLiteCommand myCommand = new System.Data.SQLite.SQLiteCommand(conn))
                                {
                                    sqlCommand = "DELETE FROM navigation ";
                                    myCommand.CommandText = sqlCommand;
                                    long result = myCommand.ExecuteNonQuery();

                                    myCommand.CommandText =
                                        "INSERT INTO navigation SELECT DISTINCT GroupName, SubGroupName, PortfolioCode from MembershipOfPotfolio";
                                    result = myCommand.ExecuteNonQuery();

                                    sqlTran.Commit();
                                }
                            }
                            catch (Exception e)
                            {
                                CommonFunctions.ExceptionReport(false, false, e,"Refresh Navigation. SQL: " + sqlCommand);
                                sqlTran.Rollback();
                                // Only navigation is rolled back here; the deletes from the first
                                // transaction remain.
                                returnValue = false;
                            }
                        }
                    }
                }
                finally
                {
                    // Releases the lock on every path past the lock check.
                    CommonFunctions.UnLockDatabase(databasePath);
                }
            }
            catch (Exception e)
            {
                // Reports failures outside both transactions, such as in locking, date conversion,
                // opening or unlocking.
                CommonFunctions.ExceptionReport(false, false, e,"Delete SnapShot. SQL: " + sqlCommand);
            }

            return returnValue;
        }

        /// <summary>
        /// Deletes single portfolios given as "group;subgroup;portfolio;date" strings, all in one
        /// transaction, and cascades upward. A subgroup or group is removed when no other portfolio
        /// of that date is left in it, and mainDateOfSnapShot is removed from ListOfSnapShotsDates
        /// when it has no portfolio information left; the three flags report those removals.
        /// </summary>
        public bool DeleteListOfSelectedPortfolios(string type, string mainDateOfSnapShot, StringCollection listOfAccounts, ref bool groupAlso, ref bool subGroupAlso, ref bool snapShotAlso)
        {
            bool returnValue = false;
            // A null or empty list returns false before the flags are reset and before any lock is
            // taken, so the caller's ref flags keep whatever they held.
            if ((listOfAccounts == null) || (listOfAccounts.Count == 0))
            {
                return returnValue;
            }

            // Reassigned from each entry inside the loop; the only other use is holding values for
            // the current entry.
            string orgName = null;
            string subName = null;
            string accountVal = null;
            string snapShotDate = null;
            groupAlso = false;
            subGroupAlso = false;
            snapShotAlso = false;

            string databasePath = null;
            System.Data.SQLite.SQLiteConnectionStringBuilder builder = new System.Data.SQLite.SQLiteConnectionStringBuilder();
            DataTable dataTable = new DataTable();

            // Same "U"/"S" library choice as the other methods; any other type leaves databasePath
            // null.
            switch (type)
            {
                case "U":
                    databasePath = Properties.Settings.Default.UserPortfolioLibrary;
                    builder.DataSource = databasePath + dbName;

                    break;

                case "S":
                    databasePath = ConstantsHolder.SharedPortfolioLibrary;
                    builder.DataSource = databasePath + dbName;

                    break;
            }

            string sqlCommand = null;
            try
            {
                // lock the database for the duration of the refresh
                if (CommonFunctions.DatabaseIsLocked(databasePath))
                {
                    // Returns before locking, so the finally that unlocks is not reached.
                    return false;
                }

                try
                {
                    CommonFunctions.LockDatabase(databasePath);

                    using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(builder.ToString()))
                    {
                        conn.Open();

                        using (System.Data.SQLite.SQLiteTransaction sqlTran = conn.BeginTransaction())
                        {
                            try
                            {
                                using (System.Data.SQLite.SQLiteCommand myCommand = new System.Data.SQLite.SQLiteCommand(conn))
                                {
                                    // Every entry runs in the same transaction, so one failing
                                    // entry rolls back all earlier entries too.
                                    for (int i = 0; i < listOfAccounts.Count; i++)
                                    {
                                        // menbership
                                        string[] fields = listOfAccounts[i].Split(new char[] { ';' });
                                        // For example, "G1;S1;P7;D1" gives group G1, subgroup S1,
                                        // portfolio P7 and date D1. An entry with fewer than four
                                        // fields throws IndexOutOfRangeException here, rolling
                                        // back the batch, and extra fields are ignored.
                                        orgName = fields[0];
                                        subName = fields[1];
                                        accountVal = fields[2];
                                        snapShotDate = fields[3];

                                        // Parameters are cleared and rebound for each entry
                                        // because each entry carries its own names and date.
                                        myCommand.Parameters.Clear();
                                        myCommand.Parameters.AddWithValue("@groupName", orgName);
                                        myCommand.Parameters.AddWithValue("@subGroupName", subName);
                                        myCommand.Parameters.AddWithValue("@portfolioCode", accountVal);
                                        myCommand.Parameters.AddWithValue("@snapShotDate", snapShotDate);
                                        myCommand.Parameters.AddWithValue("@mainDateOfSnapShot", mainDateOfSnapShot);

                                        // The filter has only the portfolio code and the date, not
                                        // the group or subgroup. So every membership of this
                                        // portfolio at the entry's date, or stamped 'Model' or
                                        // 'Manual', is removed whatever group it sits in.
                                        sqlCommand = "DELETE FROM MembershipOfPotfolio WHERE ( DateOfSnapShot = @snapShotDate" +
                                                     "  OR DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual' ) AND " +
                                                     " PortfolioCode = @portfolioCode ";
                                        myCommand.CommandText = sqlCommand;
                                        long result = myCommand.ExecuteNonQuery();

                                        // The cascade runs only when a membership was actually
                                        // deleted. A repeated entry for the same portfolio finds
                                        // nothing left, gets a count of 0 and is skipped.
                                        if (result != 0)
                                        {
                                            // Portfolio information is removed only at the entry's
                                            // exact date, while the daily snapshot delete below
                                            // also takes 'Model' and 'Manual' rows.
                                            sqlCommand = "DELETE FROM PortfoliosInformation WHERE DateOfSnapShot = @snapShotDate" +
                                                         " AND PortfolioCode = @portfolioCode ";
                                            myCommand.CommandText = sqlCommand;
                                            result = myCommand.ExecuteNonQuery();

                                            sqlCommand = "DELETE FROM PortfolioDailySnapShot WHERE ( DateOfSnapShot = @snapShotDate" +
                                                         "  OR DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual' ) AND " +
                                                         " PortfolioCode = @portfolioCode ";
                                            myCommand.CommandText = sqlCommand;
                                            result = myCommand.ExecuteNonQuery();

                                            // get the number of accounts left in this subgroup
                                            sqlCommand = "SELECT Count(GroupName) FROM MembershipOfPotfolio " +
                                                         " WHERE " +
                                                         " DateOfSnapShot = @snapShotDate AND" +
                                                         " SubGroupName = @subGroupName AND" +
                                                         " GroupName = @groupName AND" +
                                                         " PortfolioCode <> @portfolioCode ";
                                            // Counts memberships left in the subgroup at the
                                            // entry's exact date. 'Model' or 'Manual' memberships
                                            // of other portfolios do not keep the subgroup.
                                            myCommand.CommandText = sqlCommand;
                                            result = (long)myCommand.ExecuteScalar();

                                            // For example, if subgroup S1 at date D1 holds P7 and
                                            // P8, deleting P7 leaves a count of 1 and S1 stays. A
                                            // later entry for P8 brings the count to 0, so S1's
                                            // row is deleted and the group check runs.
                                            if (result == 0)
                                            {
                                                // delete SubGroup, because no accounts left in this subgroup
                                                sqlCommand = "DELETE FROM SubGroups WHERE DateOfSnapShot = @snapShotDate" +
                                                             " AND SubGroupName = @subGroupName" +
                                                             " AND GroupName = @groupName ";
                                                myCommand.CommandText = sqlCommand;
                                                result = myCommand.ExecuteNonQuery();
                                                // The flags are assigned, not OR-ed, so each entry
                                                // that reaches this point overwrites them. After the
                                                // loop, subGroupAlso and groupAlso reflect the last
                                                // entry that reached their assignment.
                                                subGroupAlso = result != 0;

                                                // get the number of accounts left in this group
                                                sqlCommand = "SELECT Count(GroupName) FROM  MembershipOfPotfolio WHERE" +
                                                             " DateOfSnapShot = @snapShotDate AND" +
                                                             " GroupName = @groupName AND" +
                                                             " PortfolioCode <> @portfolioCode ";
                                                // Same count at group level across all its
                                                // subgroups; it runs only when the subgroup has just
                                                // emptied.
                                                myCommand.CommandText = sqlCommand;
                                                result = (long)myCommand.ExecuteScalar();

                                                if (result == 0)
                                                {
                                                    // delete Group, because no accounts left in this group
                                                    sqlCommand = "DELETE FROM Groups WHERE  DateOfSnapShot = @snapShotDate" +
                                                                 " AND GroupName = @groupName ";
                                                    myCommand.CommandText = sqlCommand;
                                                    result = myCommand.ExecuteNonQuery();
                                                    groupAlso = result != 0;
                                                }
                                            }

                                            // is the datetime of the SnapShot empty? if yes, delete it
                                            sqlCommand = "SELECT Count(PortfolioCode) FROM PortfoliosInformation WHERE DateOfSnapShot = @mainDateOfSnapShot";
                                            // The check uses mainDateOfSnapShot, not the entry's
                                            // own date, so any deleted entry can trigger removal
                                            // of the main date once its PortfoliosInformation rows
                                            // are gone.
                                            myCommand.CommandText = sqlCommand;
                                            result = (long)myCommand.ExecuteScalar();

                                            if (result == 0)
                                            {
                                                sqlCommand = "DELETE FROM ListOfSnapShotsDates WHERE DateOfSnapShot = @mainDateOfSnapShot";
                                                myCommand.CommandText = sqlCommand;
                                                result = myCommand.ExecuteNonQuery();
                                                snapShotAlso = result != 0;
                                            }

                                            // refresh navigation
                                            sqlCommand = "DELETE FROM navigation ";
                                            // Navigation is rebuilt after every entry that deleted
                                            // a membership, not once at the end; since all of it
                                            // is in one transaction, only the state at commit is
                                            // kept.
                                            myCommand.CommandText = sqlCommand;
                                            result = myCommand.ExecuteNonQuery();


                                            myCommand.CommandText =
                                                "INSERT INTO navigation SELECT DISTINCT GroupName, SubGroupName, PortfolioCode from MembershipOfPotfolio";
                                            result = myCommand.ExecuteNonQuery();
                                        }
                                    }
                                    // Commit runs once after all entries, so returnValue is true
                                    // even when no entry matched any membership.
                                    sqlTran.Commit();
                                    returnValue = true;
                                }
                            }
                            catch (Exception e)
                            {
                                CommonFunctions.ExceptionReport(false, false, e,"Delete List Of Selected Portfolios. SQL: " + sqlCommand);
                                // Rollback undoes every entry, so the flags are reset; returnValue
                                // is still false because it is only set after Commit.
                                sqlTran.Rollback();
                                groupAlso = false;
                                subGroupAlso = false;
                                snapShotAlso = false;
                            }
                        }
                    }
                }
                finally
                {
                    // Releases the lock on every path past the lock check.
                    CommonFunctions.UnLockDatabase(databasePath);
                }
            }
            catch (Exception e)
            {
                // Reports failures outside the transaction, such as locking, opening or unlocking;
                // returnValue is returned as it stands.
                CommonFunctions.ExceptionReport(false, false, e,"Delete List Of Selected Portfolios. SQL: " + sqlCommand);
            }

            return returnValue;
        }

        #endregion Methods
    }

    #endregion
}
