/*
 * Loads the main PortfoliosLibrary form's admin data set from a SQLite file and writes it back.
 * The file sits in the shared library folder when one is configured, otherwise in the user's
 * folder. Load fills five tables (Locations, SupervisorRights, UserRights, UsersRoles,
 * TickerCorespondenceList). If that fails it falls back to a backup, then to a freshly created
 * empty database, and for a shared library it then merges in the user list returned by the server.
 * The user and rights methods below only edit rows of the in-memory tables, and nothing reaches
 * the file until Save or DoSave pushes the pending changes in one transaction. ClearAllUsers is
 * the exception: it deletes in the file directly and then reloads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;
using SolbeTix.Constants;
using SolbeTix.GUI;
using System.Xml;
using System.Collections.Specialized;
using System.Runtime.Serialization.Formatters.Soap;
using System.Linq;
using System.Data.SQLite;
namespace SolbeTix.Management
{
    /// <summary>
    /// One instance serves one main form and works on that form's data sets; the private flags
    /// below carry state between Load and DoLoad, so calls on one instance are not meant to
    /// overlap.
    /// </summary>
    public sealed class AdminDBManagement
    {
        /// <summary>
        /// Source of every table used here: dataSetPortfoliosAdmin for the admin tables and
        /// dataSetSharedPortfolioLibrary for the Groups list.
        /// </summary>
        PortfoliosLibrary mainForm;
        public bool dataBaseIsChanged;
        /// <summary>
        /// Set by DoLoad when reading throws; Load checks it right after each DoLoad to decide
        /// whether to try the backup or a new database.
        /// </summary>
        private bool needBeRestore;
        /// <summary>
        /// When true, DoLoad rebuilds the file through CreateEmptyDB even if it exists. Load clears
        /// it before its first attempt and sets it only as the last resort; no other code here
        /// clears it.
        /// </summary>
        private bool forceNewDB;

        /// <summary>
        /// Appended directly to the folder path (path + dbName) with no separator added, so a
        /// folder such as C:\Lib\ gives C:\Lib\PortfoliosAdminDB.s3db, while C:\Lib would give
        /// C:\LibPortfoliosAdminDB.s3db.
        /// </summary>
        private string dbName = "PortfoliosAdminDB.s3db";
        public AdminDBManagement(Form main)
        {
            // The cast means the form passed in must be a PortfoliosLibrary; any other Form type
            // fails here with an InvalidCastException.
            mainForm = (PortfoliosLibrary)main;
        }
        /// <summary>
        /// Chooses the database folder, loads the file with a fallback chain, and for a shared
        /// library synchronises the current location's users with the server list, saving at once
        /// if anything changed.
        /// </summary>
        public bool Load()
        {

            bool loaded = true;
            string dbType = "S";
            string dbPath = null;
            // A non-blank shared library path wins and marks the load as shared ("S"); otherwise
            // the user setting is used and the load is marked "U". Restore, Defragment, Save and
            // ClearAllUsers repeat this same folder choice but ignore the type.
            if (ConstantsHolder.SharedPortfolioLibrary.Trim().Length > 0)
            {
                dbPath = ConstantsHolder.SharedPortfolioLibrary;
                dbType = "S";
            }
            else
            {
                dbType = "U";
                dbPath = Properties.Settings.Default.UserPortfolioLibrary;
            }

            // An empty folder path skips loading and syncing altogether, leaving the data set as
            // it was.
            if (dbPath.Length > 0)
            {
                needBeRestore = false;
                forceNewDB = false;
                // DoLoad can return true and still flag needBeRestore when reading throws after
                // the file opened, so both signals are checked.
                bool ItIsOK = DoLoad(dbPath, mainForm.dataSetPortfoliosAdmin, dbType);
                if (ItIsOK == false || needBeRestore == true)
                {
                    needBeRestore = false;
                    // Fallback chain: restore from backup and reload; if that still fails, or no
                    // backup could be restored, reload with forceNewDB so DoLoad replaces the file
                    // with empty tables. Example: a corrupt file with no usable backup ends as a
                    // new database holding only the DefaultLocation row.
                    if (CommonFunctions.TryRestoreDataBaseFromBackup(dbPath, dbName))
                    {
                        ItIsOK = DoLoad(dbPath, mainForm.dataSetPortfoliosAdmin, dbType);

                        if (ItIsOK == false || needBeRestore == true)
                        {
                            // Last resort after a restored copy also failed; CreateEmptyDB deletes
                            // that copy and starts from empty tables.
                            forceNewDB = true;
                            ItIsOK = DoLoad(dbPath, mainForm.dataSetPortfoliosAdmin, dbType);
                        }
                    }
                    else
                    {
                        forceNewDB = true;
                        ItIsOK = DoLoad(dbPath, mainForm.dataSetPortfoliosAdmin, dbType);
                    }
                }

                // Only a shared library is synchronised with the server user list; a user library
                // keeps whatever roles it already holds.
                if (dbType == "S")
                {
                    bool newUsersLoaded = false;
                    DataTable UsersRoles = mainForm.dataSetPortfoliosAdmin.Tables["UsersRoles"];
                    // The server call is retried once when it returns null; a second null skips
                    // the sync entirely, so no user is added or removed on this load.
                    string userInfoAdminUserAdd = CommonFunctions.LoadListOfUsersInfo( ConstantsHolder.userName,  ConstantsHolder.password);
                    if(userInfoAdminUserAdd == null)
                         userInfoAdminUserAdd = CommonFunctions.LoadListOfUsersInfo( ConstantsHolder.userName, ConstantsHolder.password);
                    if (userInfoAdminUserAdd != null)
                    {
                        #region Derive data from information returned from server

                        XmlDocument xmldoc  = new XmlDocument();
                        try
                        {
                            xmldoc.LoadXml(userInfoAdminUserAdd);
                            // Each Users/Password element describes one user: its inner text is
                            // the password value and its admin attribute flags administrators.
                            XmlNodeList xmlNodelist = xmldoc.SelectNodes("Users/Password");

                            StringCollection usersList = new StringCollection();

                            for (int i = 0; i < xmlNodelist.Count; i++)
                            {
                                XmlNode subnode = xmlNodelist[i];
                                XmlAttributeCollection xAttr = subnode.Attributes;
                                // An element without an admin attribute throws here; the catch
                                // below then ends the loop, later elements are not added and
                                // RecycleNotActiveUsers does not run, though users added before it
                                // still lead to the save.
                                string admin = xAttr["admin"].Value;
                                string userPW = subnode.InnerText;
                                // usersList keeps the value passed through GetOnlyLansaroPassword,
                                // the same form TryAddCorrectUser stores. The recycle filter
                                // compares stored values against this list, so the two forms must
                                // match or users are removed.
                                string normalizedPW = Controls.LocationUserManagement.GetOnlyLansaroPassword(userPW);
                                if (!usersList.Contains(normalizedPW)) usersList.Add(normalizedPW);
                                // The raw value is passed on because TryAddCorrectUser normalises
                                // it itself before looking it up.
                                if (TryAddCorrectUser(UsersRoles, admin, userPW)) newUsersLoaded = true;
                            }
                            // Recycling runs after all elements are added and is called before the
                            // OR, so it always executes; either an addition or a removal leads to
                            // the save.
                            newUsersLoaded = RecycleNotActiveUsers(usersList) || newUsersLoaded;
                        }
                        catch (Exception exc)
                        {
                            CommonFunctions.ExceptionReport(false, false, exc, "Load List Of Users From Server");
                        }

                        #endregion
                    }
                    // Sync changes are written straight away through DoSave, which backs the file
                    // up first; a failed save is only reported there.
                    if (newUsersLoaded) DoSave(dbPath, mainForm.dataSetPortfoliosAdmin);
                }
            }
            return loaded;
        }
        /// <summary>
        /// Only replaces the file from its backup; the in-memory data set is not reloaded, so the
        /// restored rows appear only after a later Load.
        /// </summary>
        public bool Restore()
        {

            bool ItIsOK = false;
            string dbPath = null;
            if (ConstantsHolder.SharedPortfolioLibrary.Trim().Length > 0)
            {
                dbPath = ConstantsHolder.SharedPortfolioLibrary;
            }
            else
            {
                dbPath = Properties.Settings.Default.UserPortfolioLibrary;
            }

            if (dbPath.Length > 0)
            {
                ItIsOK = CommonFunctions.TryRestoreDataBaseFromBackup(dbPath, dbName);
            }
            return ItIsOK;
        }
        /// <summary>
        /// Compacts the chosen file with VACUUM, optionally backing it up first; false when the
        /// folder is empty or the vacuum fails.
        /// </summary>
        public bool Defragment(bool withBackup)
        {

            bool ItIsOK = false;
            string dbPath = null;
            if (ConstantsHolder.SharedPortfolioLibrary.Trim().Length > 0)
            {
                dbPath = ConstantsHolder.SharedPortfolioLibrary;
            }
            else
            {
                dbPath = Properties.Settings.Default.UserPortfolioLibrary;
            }

            if (dbPath.Length > 0)
            {
                    ItIsOK = DoDefragment(dbPath, mainForm.dataSetPortfoliosAdmin, withBackup);
             }
            return ItIsOK;
        }

        /// <summary>
        /// Makes a value usable inside a quoted DataTable.Select literal by doubling single quotes,
        /// e.g. O'Neil becomes O''Neil; null becomes an empty string, which then matches only empty
        /// stored values.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Deletes every role, group right and supervisor right at the current location whose
        /// LansaroPassword is not in the server list. Returns true if at least one row was deleted.
        /// </summary>
        private bool RecycleNotActiveUsers(StringCollection newUsersList)
        {
            bool newUsersLoaded = false;
            DataTable UsersRoles = mainForm.dataSetPortfoliosAdmin.Tables["UsersRoles"];
            DataTable SupervisorRights = mainForm.dataSetPortfoliosAdmin.Tables["SupervisorRights"];
            DataTable UserRights = mainForm.dataSetPortfoliosAdmin.Tables["UserRights"];

            int i = 0;
            StringBuilder filter = new StringBuilder();
            // Builds the quoted, comma-separated list for the IN clause. Example: a and b give
            // 'a', 'b', and the final filter reads LansaroPassword NOT IN ( 'a', 'b' ) AND
            // LocationName = 'X'.
            for (i = 0; i < newUsersList.Count; i++)
            {

                if (i == newUsersList.Count - 1)
                {
                    filter.Append("'" + EscapeFilterValue(newUsersList[i]) + "'");
                }
                else
                {
                    filter.Append("'" + EscapeFilterValue(newUsersList[i]) + "', ");
                }
            }
            // An empty server list gives an empty filter and deletes nothing, so a server reply
            // with no Password elements never wipes the local users.
            if (filter.Length > 0)
            {
                filter.Insert(0, " LansaroPassword NOT IN ( ");
                filter.Append(" )  AND  LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + "' ");

                DataRow[] rows = UsersRoles.Select(filter.ToString());
                foreach (DataRow row in rows)
                {
                    // Delete only marks the row as Deleted; Select skips such rows afterwards, and
                    // the row leaves the file when DoSave pushes the change.
                    row.Delete();
                    newUsersLoaded = true;
                }
                // The same filter text is reused on UserRights and SupervisorRights because all
                // three tables name the column LansaroPassword and LocationName.
                rows = UserRights.Select(filter.ToString());
                foreach (DataRow row in rows)
                {
                    row.Delete();
                    newUsersLoaded = true;
                }
                rows = SupervisorRights.Select(filter.ToString());
                foreach (DataRow row in rows)
                {
                    row.Delete();
                    newUsersLoaded = true;
                }
            }
            return newUsersLoaded;
        }

        /// <summary>
        /// Makes the current location's UsersRoles hold one server user. Returns true when a row
        /// was added or promoted, which tells Load a save is needed.
        /// </summary>
        private bool TryAddCorrectUser(DataTable UsersRoles, string admin, string userPW)
        {
            bool newUsersLoaded = false;
            // Normalised before both lookup and storage, matching the form Load collects for the
            // recycle list.
            userPW = Controls.LocationUserManagement.GetOnlyLansaroPassword(userPW);
            DataRow[] rows = UsersRoles.Select(" LansaroPassword = '" + EscapeFilterValue(userPW) + @"' AND LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + @"' ");
            if (rows.Length == 0)
            {
                DataRow newRow = UsersRoles.NewRow();
                newRow["LansaroPassword"] = userPW;
                // Only the exact strings "Y" and "Yes" count as administrator; any other value,
                // including "y" or "yes", gives User.
                newRow["Roles"] = (admin == "Y" || admin == "Yes") ? "Administrator" : "User";
                newRow["LocationName"] = Properties.Settings.Default.CurrentLocationName;
                UsersRoles.Rows.Add(newRow);
                newUsersLoaded  = true;
            }
            else
            {
                // An existing row is only ever promoted: a server user without the admin flag
                // keeps its stored role, whether Supervisor or Administrator.
                if (admin == "Y" || admin == "Yes")
                {
                    if ((string)rows[0]["Roles"] != "Administrator")
                    {
                        rows[0]["Roles"] = "Administrator";
                        // Promotion also drops the supervisor rights this user held at the
                        // location, the same rule AddUpdateUser applies when a role becomes
                        // Administrator.
                        DataTable SupervisorRights = mainForm.dataSetPortfoliosAdmin.Tables["SupervisorRights"];
                        DataRow[] rowsSR = SupervisorRights.Select(" LansaroPassword = '" + EscapeFilterValue(userPW) + "' AND  LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + @"' ");
                        foreach (DataRow row in rowsSR)
                        {
                            row.Delete();
                        }
                        newUsersLoaded = true;

                    }
                }
            }
            return newUsersLoaded;
        }
        /// <summary>
        /// Writes pending changes of the admin data set using the same folder choice as Load;
        /// nothing is written when the folder is empty.
        /// </summary>
        public bool Save()
        {
            bool saved = true;
            string dbPath = null;
            if (ConstantsHolder.SharedPortfolioLibrary.Trim().Length > 0)
            {
                dbPath = ConstantsHolder.SharedPortfolioLibrary;
            }
            else
            {
                dbPath = Properties.Settings.Default.UserPortfolioLibrary;
            }

            if (dbPath.Length > 0)
            { 
                DoSave(dbPath, mainForm.dataSetPortfoliosAdmin);
            }
            return saved;
        }
        /// <summary>
        /// Replaces the contents of dataSet with the five tables of the file at path + dbName. It
        /// creates that file first when it is missing or a rebuild is forced. The return value is
        /// false only when creation fails; read errors are signalled through needBeRestore.
        /// </summary>
        public bool DoLoad(string path, DataSet dataSet, string type)
        {
            // Reset so the flag reflects only this call, not an earlier attempt in the same Load.
            needBeRestore = false;
            bool ItIsOK = true;
            DateTime start = DateTime.Now;
            TimeSpan diff = new TimeSpan(0);


            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = path + dbName;


            try
            {
                using (SQLiteConnection cn = new SQLiteConnection(builder.ToString()))
                {
                    using (SQLiteDataAdapter Location_adapter = new SQLiteDataAdapter())
                    using (SQLiteDataAdapter SupervisorRights_adapter = new SQLiteDataAdapter())
                    using (SQLiteDataAdapter UserRights_Adapter = new SQLiteDataAdapter())
                    using (SQLiteDataAdapter UsersRoles_adapter = new SQLiteDataAdapter())
                    using (SQLiteDataAdapter TickerCorespondenceList_adapter = new SQLiteDataAdapter())
                    {
                        // Clear followed by AcceptChanges drops all rows and pending edits, so any
                        // unsaved change is lost on every reload.
                        dataSet.Clear();
                        dataSet.AcceptChanges();

                        // A rebuild happens when the file is missing, when Load forces it, or when
                        // the global reset flag in CommonFunctions is set. CreateEmptyDB closes
                        // the connection it was given, which is why cn.Open comes afterwards.
                        if (!File.Exists(path + dbName) || forceNewDB || CommonFunctions.forceGlobalDBRecet)
                        {

                            ItIsOK = CreateEmptyDB(cn);
                        }
                        // When creation failed nothing is read, the data set stays empty and false
                        // is returned.
                        if (ItIsOK == true)
                        {
                            cn.Open();
                            SQLiteCommandBuilder cmd1 = null;
                            #region Table Locations
                            using (SQLiteCommand cmd = new SQLiteCommand(cn))
                            {
                                cmd.CommandText = @"SELECT   LocationName,BELRIVEXDir,BELRIVEXImportDir,LANSAROPitchBookDir,LANSAROReportsDir,LANSAROTextPortfoliosDir,LANSAROInputDir,LANSAROOutputDir,ZRSPAReportsDir,AxysDir from Locations ";
                                Location_adapter.SelectCommand = cmd;

                                // The builder derives update, insert and delete commands from the
                                // select; they live only as long as this adapter, and DoSave
                                // builds its own.
                                cmd1 = new SQLiteCommandBuilder(Location_adapter);
                                Location_adapter.UpdateCommand = cmd1.GetUpdateCommand();
                                Location_adapter.InsertCommand = cmd1.GetInsertCommand();
                                Location_adapter.DeleteCommand = cmd1.GetDeleteCommand();
                                // FillSchema with SchemaType.Source copies the column definitions
                                // and key information reported by the file before Fill adds rows.
                                // The Select-before-add checks in the methods below keep new rows
                                // from repeating an existing key.
                                Location_adapter.FillSchema(dataSet, SchemaType.Source, "Locations");
                                Location_adapter.Fill(dataSet, "Locations");
                            }
                            #endregion
                            #region Table SupervisorRights
                            using (SQLiteCommand cmd = new SQLiteCommand(cn))
                            {
                                cmd.CommandText = @"SELECT LansaroPassword, ControlledUser, LocationName FROM SupervisorRights";
                                SupervisorRights_adapter.SelectCommand = cmd;

                                cmd1 = new SQLiteCommandBuilder(SupervisorRights_adapter);
                                SupervisorRights_adapter.UpdateCommand = cmd1.GetUpdateCommand();
                                SupervisorRights_adapter.InsertCommand = cmd1.GetInsertCommand();
                                SupervisorRights_adapter.DeleteCommand = cmd1.GetDeleteCommand();
                                SupervisorRights_adapter.FillSchema(dataSet, SchemaType.Source, "SupervisorRights");
                                SupervisorRights_adapter.Fill(dataSet, "SupervisorRights");
                            }

                            #endregion
                            #region Table UserRights
                            using (SQLiteCommand cmd = new SQLiteCommand(cn))
                            {
                                cmd.CommandText = @"SELECT LansaroPassword, GroupName, LocationName  FROM  UserRights";
                                UserRights_Adapter.SelectCommand = cmd;

                                cmd1 = new SQLiteCommandBuilder(UserRights_Adapter);
                                UserRights_Adapter.UpdateCommand = cmd1.GetUpdateCommand();
                                UserRights_Adapter.InsertCommand = cmd1.GetInsertCommand();
                                UserRights_Adapter.DeleteCommand = cmd1.GetDeleteCommand();
                                UserRights_Adapter.FillSchema(dataSet, SchemaType.Source, "UserRights");
                                UserRights_Adapter.Fill(dataSet, "UserRights");
                            }
                            #endregion
                            #region Table UsersRoles
                            using (SQLiteCommand cmd = new SQLiteCommand(cn))
                            {
                                cmd.CommandText = @"SELECT LansaroPassword, Roles, LocationName  FROM UsersRoles";
                                UsersRoles_adapter.SelectCommand = cmd;

                                cmd1 = new SQLiteCommandBuilder(UsersRoles_adapter);
                                UsersRoles_adapter.UpdateCommand = cmd1.GetUpdateCommand();
                                UsersRoles_adapter.InsertCommand = cmd1.GetInsertCommand();
                                UsersRoles_adapter.DeleteCommand = cmd1.GetDeleteCommand();
                                UsersRoles_adapter.FillSchema(dataSet, SchemaType.Source, "UsersRoles");
                                UsersRoles_adapter.Fill(dataSet, "UsersRoles");
                            }
                            #endregion 
                            #region Table TickerCorespondenceList
                            using (SQLiteCommand cmd = new SQLiteCommand(cn))
                            {
                                cmd.CommandText = @"SELECT CustomTicker,LansaroTicker,LANSAROCompanyName,LANSAROTickerType FROM TickerCorespondenceList";
                                TickerCorespondenceList_adapter.SelectCommand = cmd;

                                cmd1 = new SQLiteCommandBuilder(TickerCorespondenceList_adapter);
                                TickerCorespondenceList_adapter.UpdateCommand = cmd1.GetUpdateCommand();
                                TickerCorespondenceList_adapter.InsertCommand = cmd1.GetInsertCommand();
                                TickerCorespondenceList_adapter.DeleteCommand = cmd1.GetDeleteCommand();
                                TickerCorespondenceList_adapter.FillSchema(dataSet, SchemaType.Source, "TickerCorespondenceList");
                                TickerCorespondenceList_adapter.Fill(dataSet, "TickerCorespondenceList");
                            }
                            #endregion
                            // After filling, every row is Unchanged, so the next DoSave writes
                            // only edits made after this load.
                            dataSet.AcceptChanges();
                           
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                // Any exception is reported and flags needBeRestore; ItIsOK keeps its earlier
                // value, so Load must check the flag as well as the result.
                CommonFunctions.ExceptionReport(false, false, exc, " Do Load Admin dataset: " + dataSet.DataSetName);
                needBeRestore = true;

            }
            DateTime end = DateTime.Now;
            diff = end - start;
            // Elapsed time goes to the trace in seconds with two decimals: 1234 ms gives "1.23".
            CommonFunctions.TraceReport(false, false, false, (diff.TotalMilliseconds / 1000).ToString("0.00"), "Do Load Admin Database: " + dataSet.DataSetName);

            return ItIsOK;
        }
        /// <summary>
        /// Deletes the database file named by the connection and recreates the five tables in one
        /// transaction. The finally block closes the connection on every exit, including the early
        /// return when the delete fails.
        /// </summary>
        public bool CreateEmptyDB(SQLiteConnection sqLiteCon)
        {
            bool ItIsOK = true;
            DateTime start = DateTime.Now;
            try
            {
                SQLiteConnectionStringBuilder connString = new SQLiteConnectionStringBuilder(sqLiteCon.ConnectionString);

                #region  erase old file              
                // The file path is taken from the first key=value pair of the connection string
                // with quotes removed, which fits the single-key string DoLoad builds. A first
                // pair without '=' throws on words[1] and is treated like a failed delete.
                try
                {
                    string connectionString = sqLiteCon.ConnectionString;
                    string[] words = connectionString.Split(new Char[] { ';' });
                    if (words.Length > 0)
                    {
                        words = words[0].Split(new Char[] { '=' });
                        string path = words[1].Replace("\"", "");
                        if (File.Exists(path))
                        {
                            File.Delete(path);
                        }
                    }
                }
                catch (Exception exc)
                {
                    CommonFunctions.ExceptionReport(false, false, exc, "Create Empty Admin DB, step: Erase old file: " + sqLiteCon.DataSource);
                    ItIsOK = false;
                    return ItIsOK;
                }
                #endregion
                sqLiteCon.Open();
                using (SQLiteTransaction transaction = sqLiteCon.BeginTransaction())
                {
                    int res = 0;
                    try
                    {
                        #region command
                        using (SQLiteCommand cmd = new SQLiteCommand(sqLiteCon))
                        {
                            // ON CONFLICT REPLACE on the key makes an insert that repeats
                            // LocationName replace the stored row instead of failing; the three
                            // user tables apply the same rule to their composite keys.
                            cmd.CommandText = "CREATE TABLE [Locations] ([LocationName] TEXT NOT NULL,[BELRIVEXDir] TEXT  NULL,[BELRIVEXImportDir] TEXT  NULL,[LANSAROPitchBookDir] TEXT  NULL,[LANSAROReportsDir] TEXT  NULL,[LANSAROTextPortfoliosDir] TEXT  NULL,[LANSAROInputDir] TEXT  NULL,[LANSAROOutputDir] TEXT  NULL,[ZRSPAReportsDir] TEXT  NULL,[AxysDir] TEXT  NULL,PRIMARY KEY ([LocationName])  ON CONFLICT REPLACE )";
                            res = cmd.ExecuteNonQuery();

                            // Seeds the single DefaultLocation row; every other table starts
                            // empty.
                            cmd.CommandText = "INSERT INTO Locations ( LocationName ) VALUES ('DefaultLocation')";
                            res = cmd.ExecuteNonQuery();

                            cmd.CommandText = "CREATE TABLE [SupervisorRights] ([LansaroPassword] TEXT  NOT NULL,[ControlledUser] TEXT  NOT NULL,[LocationName] TEXT  NOT NULL,PRIMARY KEY ([LansaroPassword], [ControlledUser], [LocationName])  ON CONFLICT REPLACE )";
                            res = cmd.ExecuteNonQuery();
                           
                            cmd.CommandText = "CREATE TABLE [UserRights] ([LansaroPassword] TEXT  NOT NULL,[GroupName] TEXT  NOT  NULL,[LocationName] TEXT  NOT NULL,PRIMARY KEY ([LansaroPassword], [GroupName],  [LocationName])  ON CONFLICT REPLACE )";
                             res = cmd.ExecuteNonQuery();

                            cmd.CommandText = "CREATE TABLE [UsersRoles] ([LansaroPassword] TEXT  NOT NULL,[Roles] TEXT DEFAULT 'USER' NOT NULL,[LocationName] TEXT  NOT NULL,PRIMARY KEY ([LansaroPassword],[LocationName])  ON CONFLICT REPLACE )";
                            res = cmd.ExecuteNonQuery();

                            // CustomTicker is unique with replace-on-conflict, so inserting a
                            // known custom ticker overwrites its mapping.
                            cmd.CommandText = "CREATE TABLE [TickerCorespondenceList] ([CustomTicker] TEXT  UNIQUE ON CONFLICT REPLACE NOT NULL,[LansaroTicker] TEXT DEFAULT 'Unknown' NULL,[LANSAROCompanyName] TEXT DEFAULT 'Unknown' NULL,[LANSAROTickerType] TEXT DEFAULT 'Unknown' NULL)";
                            res = cmd.ExecuteNonQuery();                                                     
                        }
                        #endregion
                        // Commit makes all tables appear together; on any failure the rollback
                        // leaves no tables and false is returned, so DoLoad skips reading.
                        transaction.Commit();
                    }
                    catch (Exception exc)
                    {
                        CommonFunctions.ExceptionReport(false, false, exc, " Create Empty Admin DB: " + sqLiteCon.DataSource);
                        transaction.Rollback();
                        ItIsOK = false;
                    }
                }
            }
            finally
            {
                sqLiteCon.Close();
            }
            DateTime end = DateTime.Now;
            TimeSpan diff = end - start;
            CommonFunctions.TraceReport(false, false, false, (diff.TotalMilliseconds / 1000).ToString("0.00"), "Create Empty Admin DB");

            return ItIsOK;
        }

        /// <summary>
        /// Backs up the file, writes the pending changes of all five tables in one transaction,
        /// then compacts the file. Returns true only when the transaction committed.
        /// </summary>
        public bool DoSave(string path, DataSet dataSet)
        {
            bool ItIsOK = false;

            SQLiteConnectionStringBuilder builder = null;
            try
            {
                DateTime start = DateTime.Now;

                // The backup is taken before any write, so it holds the state of the file as it
                // was before this save.
                CommonFunctions.MakeDataBaseBackup(path, dbName);


                builder = new SQLiteConnectionStringBuilder();
                builder.DataSource = path + dbName;
                using (SQLiteConnection cn = new SQLiteConnection(builder.ToString()))
                {

                    using (SQLiteDataAdapter Location_adapter = new SQLiteDataAdapter())
                    using (SQLiteDataAdapter SupervisorRights_adapter = new SQLiteDataAdapter())
                    using (SQLiteDataAdapter UserRights_Adapter = new SQLiteDataAdapter())
                    using (SQLiteDataAdapter UsersRoles_adapter = new SQLiteDataAdapter())
                    using (SQLiteDataAdapter TickerCorespondenceList_adapter = new SQLiteDataAdapter())

                    {
                        cn.Open();
                        using (SQLiteTransaction transaction = cn.BeginTransaction())
                        {
                            int res = 0;

                            try
                            {
                                SQLiteCommandBuilder cmd2 = null;
                                #region Table Locations
                                using (SQLiteCommand cmd1 = new SQLiteCommand(cn))
                                {
                                    cmd1.CommandText = @"SELECT   LocationName,BELRIVEXDir,BELRIVEXImportDir,LANSAROPitchBookDir,LANSAROReportsDir,LANSAROTextPortfoliosDir,LANSAROInputDir,LANSAROOutputDir,ZRSPAReportsDir,AxysDir from Locations ";
                                    Location_adapter.SelectCommand = cmd1;
                                    // Only the update command is assigned explicitly; the command
                                    // builder, attached to the adapter, supplies insert and delete
                                    // commands when Update meets added or deleted rows.
                                    cmd2 = new SQLiteCommandBuilder(Location_adapter);
                                    Location_adapter.UpdateCommand = cmd2.GetUpdateCommand();

                                    // Update runs the matching command for each Added, Modified
                                    // and Deleted row of the table. The five tables are written in
                                    // this order inside one transaction, so a failure in any of
                                    // them rolls back all five.
                                    res = Location_adapter.Update(dataSet, "Locations");
                                }
                                #endregion
                                #region Table SupervisorRights

                                using (SQLiteCommand cmd1 = new SQLiteCommand(cn))
                                {
                                    cmd1.CommandText = @"SELECT LansaroPassword, ControlledUser, LocationName FROM SupervisorRights";
                                    SupervisorRights_adapter.SelectCommand = cmd1;
                                    cmd2 = new SQLiteCommandBuilder(SupervisorRights_adapter);
                                    SupervisorRights_adapter.UpdateCommand = cmd2.GetUpdateCommand();

                                    res = SupervisorRights_adapter.Update(dataSet, "SupervisorRights");
                                }

                                #endregion
                                #region Table UserRights
                                using (SQLiteCommand cmd1 = new SQLiteCommand(cn))
                                {
                                    cmd1.CommandText = @"SELECT LansaroPassword, GroupName, LocationName  FROM  UserRights";
                                    UserRights_Adapter.SelectCommand = cmd1;
                                    cmd2 = new SQLiteCommandBuilder(UserRights_Adapter);
                                    UserRights_Adapter.UpdateCommand = cmd2.GetUpdateCommand();
                                    
                                    res = UserRights_Adapter.Update(dataSet, "UserRights");
                                }
                                #endregion
                                #region Table UsersRoles
                                using (SQLiteCommand cmd1 = new SQLiteCommand(cn))
                                {
                                    cmd1.CommandText = @"SELECT LansaroPassword, Roles, LocationName  FROM UsersRoles";
                                    UsersRoles_adapter.SelectCommand = cmd1;
                                    cmd2 = new SQLiteCommandBuilder(UsersRoles_adapter);
                                    UsersRoles_adapter.UpdateCommand = cmd2.GetUpdateCommand();

                                    res = UsersRoles_adapter.Update(dataSet, "UsersRoles");
                                }
                                #endregion                                 
                                #region Table TickerCorespondenceList
                                using (SQLiteCommand cmd1 = new SQLiteCommand(cn))
                                {
                                    cmd1.CommandText = @"SELECT CustomTicker,LansaroTicker,LANSAROCompanyName,LANSAROTickerType FROM TickerCorespondenceList";
                                    TickerCorespondenceList_adapter.SelectCommand = cmd1;
                                    cmd2 = new SQLiteCommandBuilder(TickerCorespondenceList_adapter);
                                    TickerCorespondenceList_adapter.UpdateCommand = cmd2.GetUpdateCommand();

                                    res = TickerCorespondenceList_adapter.Update(dataSet, "TickerCorespondenceList");
                                }
                                #endregion

                                // AcceptChanges runs only after a successful commit, so after a
                                // rollback the data set keeps its pending rows and a later Save
                                // sends them again.
                                transaction.Commit();
                                dataSet.AcceptChanges();
                                CommonFunctions.ClearMemory();
                                ItIsOK = true;
                               
                            }
                            catch (Exception exc)
                            {
                                CommonFunctions.ExceptionReport(false, false, exc, "Update Admin database");
                                transaction.Rollback();
                            }
                        }
                        // VACUUM runs after the transaction block, since SQLite does not allow it
                        // inside a transaction, and it runs even after a rollback; its failure is
                        // reported but does not change the result.
                        try
                        {
                            using (SQLiteCommand cmd = new SQLiteCommand(cn))
                            {
                                cmd.CommandText = @"VACUUM;";
                                cmd.ExecuteNonQuery();
                            }
                        }
                        catch (Exception exc)
                        {
                            CommonFunctions.ExceptionReport(false, false, exc, " VACUUM Admin database");
                        }
                    }
                }
                DateTime end = DateTime.Now;
                TimeSpan diff = end - start;
                CommonFunctions.TraceReport(false, false, false, (diff.TotalMilliseconds / 1000).ToString("0.00"), "Save Admin database");
            }
            catch (Exception exc)
            {
                CommonFunctions.ExceptionReport(false, false, exc, " Update Admin database");
            }

            return ItIsOK;
        }
        /// <summary>
        /// Compacts the file with VACUUM, taking a backup first when asked; true only when the
        /// command completes.
        /// </summary>
        public bool DoDefragment(string path, DataSet dataSet, bool withBackup)
        {
            bool ItIsOK = false;

            SQLiteConnectionStringBuilder builder = null;
            try
            {
                DateTime start = DateTime.Now;

                if (withBackup) CommonFunctions.MakeDataBaseBackup(path, dbName);


                builder = new SQLiteConnectionStringBuilder();
                builder.DataSource = path + dbName;
                using (SQLiteConnection cn = new SQLiteConnection(builder.ToString()))
                {

                    #region VACUUM;
                    cn.Open();
                    try
                    {
                        SQLiteCommand cmd = new SQLiteCommand(cn);
                        cmd.CommandText = @"VACUUM;";
                        cmd.ExecuteNonQuery();

                        ItIsOK = true;

                    }
                    catch (Exception exc)
                    {
                        CommonFunctions.ExceptionReport(false, false, exc, " VACUUM Admin database");
                    }
                    #endregion
                }

                DateTime end = DateTime.Now;
                TimeSpan diff = end - start;
                CommonFunctions.TraceReport(false, false, false, (diff.TotalMilliseconds / 1000).ToString("0.00"), "VACUUM Admin database");
            }
            catch (Exception exc)
            {
                CommonFunctions.ExceptionReport(false, false, exc, " VACUUM Admin database");
            }

            return ItIsOK;
        }


        #region Admin functionality
        // It is for direct add/edit inside the program
        public bool AddUpdateUser(string lansaroPassword, string role)
        {
            bool ItIsOK = true;
            try
            {
                // Works on the current location only and edits just the in-memory tables; nothing
                // reaches the file until Save.
                lansaroPassword = Controls.LocationUserManagement.GetOnlyLansaroPassword(lansaroPassword);

                DataTable UsersRoles = mainForm.dataSetPortfoliosAdmin.Tables["UsersRoles"];

                DataRow[] rows = UsersRoles.Select(" LansaroPassword = '" + EscapeFilterValue(lansaroPassword) + @"' AND  LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + @"' ");
                // A new user gets the role exactly as passed, with no supervisor cleanup since
                // such a user has no rows yet.
                if (rows.Length == 0)
                {
                    DataRow newRow = UsersRoles.NewRow();
                    newRow["LansaroPassword"] = lansaroPassword;
                    newRow["Roles"] = role;
                    newRow["LocationName"] = Properties.Settings.Default.CurrentLocationName;
                    UsersRoles.Rows.Add(newRow);
                }
                else
                {
                    rows[0]["Roles"] = role;
                    // Setting User or Administrator removes the rows where this user is the
                    // supervisor; setting Supervisor keeps them. Example: supervisor S controlling
                    // U1 and U2, changed to User, loses both SupervisorRights rows.
                    if (role == "User" || role == "Administrator")
                    {
                        DataTable SupervisorRights = mainForm.dataSetPortfoliosAdmin.Tables["SupervisorRights"];

                        DataRow[] rowsSR = SupervisorRights.Select(" LansaroPassword = '" + EscapeFilterValue(lansaroPassword) + @"' AND  LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + @"' ");
                        foreach (DataRow row in rowsSR)
                        {
                            row.Delete();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ItIsOK = false;
                CommonFunctions.ExceptionReport(false, false, exc, " Add User to Admin DB");
            }

            return ItIsOK;
        }
        /// <summary>
        /// Removes a user at the current location: their group rights, their rows as supervisor,
        /// and finally their role row. Nothing happens when no role row exists, even if rights rows
        /// do; rows naming the user as ControlledUser of another supervisor are kept.
        /// </summary>
        public bool DeleteUser(string lansaroPassword)
        {
            bool ItIsOK = true;
            try
            {
                lansaroPassword= Controls.LocationUserManagement.GetOnlyLansaroPassword(lansaroPassword);
                DataTable SupervisorRights = mainForm.dataSetPortfoliosAdmin.Tables["SupervisorRights"];
                DataTable UserRights = mainForm.dataSetPortfoliosAdmin.Tables["UserRights"];
                DataTable UsersRoles = mainForm.dataSetPortfoliosAdmin.Tables["UsersRoles"];
                DataRow[] rows = UsersRoles.Select(" LansaroPassword = '" + EscapeFilterValue(lansaroPassword) + @"' AND  LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + @"' ");

                if (rows.Length > 0)
                {
                    int i = 0;

                    DataRow[] rowsUser = UserRights.Select(" LansaroPassword = '" + EscapeFilterValue(lansaroPassword) + @"' AND  LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + @"' ");

                    foreach (DataRow row in rowsUser)
                    {
                        row.Delete();
                    }

                    DataRow[] rowsSuperv = SupervisorRights.Select(" LansaroPassword = '" + EscapeFilterValue(lansaroPassword) + @"' AND  LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + @"' ");
                    foreach (DataRow row in rowsSuperv)
                    {
                        row.Delete();
                    }


                    rows[0].Delete();
                }
            }
            catch (Exception exc)
            {
                ItIsOK = false;
                CommonFunctions.ExceptionReport(false, false, exc, " Delete User From Admin DB");
            }
            return ItIsOK;
        }
        /// <summary>
        /// Deletes user data in the file itself rather than in the data set, then calls Load, which
        /// clears the data set, so unsaved in-memory edits are lost. The result reflects only
        /// DeleteUsers.
        /// </summary>
        public bool ClearAllUsers()
        {
            bool ItIsOK = false;

            try
            {

                string dbPath = null;
                if (ConstantsHolder.SharedPortfolioLibrary.Trim().Length > 0)
                {
                    dbPath = ConstantsHolder.SharedPortfolioLibrary;
                }
                else
                {
                    dbPath = Properties.Settings.Default.UserPortfolioLibrary;
                }

                if (dbPath.Length > 0)
                {
                    DateTime start = DateTime.Now;

                    ItIsOK = DeleteUsers(dbPath);


                    DateTime end = DateTime.Now;
                    TimeSpan diff = end - start;
                    CommonFunctions.TraceReport(false, false, false, (diff.TotalMilliseconds / 1000).ToString("0.00"), @"Delete All Users from " + "Admin Database. ");

                    // The reload runs the full Load; for a shared library that means the server
                    // users are added again right after the wipe, with roles from their admin
                    // flags.
                    Load();
                }

            }
            catch (Exception exc)
            {
                CommonFunctions.ExceptionReport(false, false, exc, "Delete All Users from " + "Admin Database. ");
            }
            return ItIsOK;
        }
        /// <summary>
        /// A missing file counts as success. The three DELETE statements have no WHERE, so roles
        /// and rights of every location go, while Locations and TickerCorespondenceList stay.
        /// </summary>
        private bool DeleteUsers(string path)
        {
            bool ItIsOK = false;
            if (!File.Exists(path + dbName))
            {
                ItIsOK = true;
                return ItIsOK;
            }
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = path + dbName;
            using (SQLiteConnection cn = new SQLiteConnection(builder.ToString()))
            {
                cn.Open();
                using (SQLiteTransaction transaction = cn.BeginTransaction())
                {
                    int res = 0;

                    try
                    {
                        using (SQLiteCommand command = new SQLiteCommand(cn))
                        {
                           
                            command.CommandText = @"DELETE FROM SupervisorRights";
                            res = command.ExecuteNonQuery();

                            command.CommandText = @"DELETE FROM UserRights";
                            res = command.ExecuteNonQuery();

                            command.CommandText = @"DELETE FROM UsersRoles";
                            res = command.ExecuteNonQuery();
                            // Commit runs only after all three deletes succeed; a failure in any
                            // rolls all of them back.
                            transaction.Commit();
                        }
                        ItIsOK = true;
                    }
                    catch (Exception exc)
                    {
                        CommonFunctions.ExceptionReport(false, false, exc, "Delete All Users from Admin Database.");
                        transaction.Rollback();
                    }
                }
                // Compacting happens after the transaction closes and whether or not it committed;
                // its failure does not change the result.
                try
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(cn))
                    {
                        cmd.CommandText = @"VACUUM;";
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception exc)
                {
                    CommonFunctions.ExceptionReport(false, false, exc, " VACUUM Admin database");
                }
            }
            return ItIsOK;
        }


        // It is for direct add/edit inside the program
        public bool AddClearControledUser(string supervisor, string userPW, bool itIsChecked)
        {
            bool ItIsOK = true;
            try
            {
                // Both sides are normalised so they match the stored LansaroPassword and
                // ControlledUser values.
                supervisor = Controls.LocationUserManagement.GetOnlyLansaroPassword(supervisor);
                userPW = Controls.LocationUserManagement.GetOnlyLansaroPassword(userPW);

                DataTable SupervisorRights = mainForm.dataSetPortfoliosAdmin.Tables["SupervisorRights"];

                DataRow[] rows = SupervisorRights.Select(" LansaroPassword = '" + EscapeFilterValue(supervisor) + @"' AND ControlledUser = '" + EscapeFilterValue(userPW) + @"' AND  LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + @"' ");
                // Acts as a toggle for one supervisor/user pair at the current location: ticked
                // and missing adds a row, unticked and present deletes it, and the other two cases
                // change nothing.
                if (rows.Length > 0 && !itIsChecked)
                {

                    // The file keys SupervisorRights on all three compared columns, so at most one
                    // row can match here.
                    rows[0].Delete();
                }
                else
                {
                    if (rows.Length == 0)
                    {
                        if (itIsChecked)
                        {
                            DataRow newRow = SupervisorRights.NewRow();
                            newRow["LansaroPassword"] = supervisor;
                            newRow["ControlledUser"] = userPW;
                            newRow["LocationName"] = Properties.Settings.Default.CurrentLocationName;

                            SupervisorRights.Rows.Add(newRow);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ItIsOK = false;
                CommonFunctions.ExceptionReport(false, false, exc, @"Add/Clear Controled User. ");
            }

            return ItIsOK;
        }
        /// <summary>
        /// Same toggle as AddClearControledUser, for a user/group pair in UserRights at the current
        /// location; groupName is used as given, without normalising.
        /// </summary>
        public bool AddClearControledGroup(string userPW, string groupName, bool itIsChecked)
        {
            bool ItIsOK = true;
            try
            {
                userPW= Controls.LocationUserManagement.GetOnlyLansaroPassword(userPW);
                DataTable UserRights = mainForm.dataSetPortfoliosAdmin.Tables["UserRights"];

                DataRow[] rows = UserRights.Select(" LansaroPassword = '" + EscapeFilterValue(userPW) + @"' AND GroupName = '" + EscapeFilterValue(groupName) + @"' AND  LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + @"' ");
                if (rows.Length > 0 && !itIsChecked)
                {

                    rows[0].Delete();
                }
                else
                {
                    if (rows.Length == 0)
                    {
                        if (itIsChecked)
                        {
                            DataRow newRow = UserRights.NewRow();
                            newRow["LansaroPassword"] = userPW;
                            newRow["GroupName"] = groupName;
                            newRow["LocationName"] = Properties.Settings.Default.CurrentLocationName;

                            UserRights.Rows.Add(newRow);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ItIsOK = false;
                CommonFunctions.ExceptionReport(false, false, exc, " Add/Clear Controled Group. ");
            }

            return ItIsOK;
        }
        /// <summary>
        /// Fills the list with the group names of the shared portfolio library, sorted ascending,
        /// and ticks those granted to the user at the current location.
        /// </summary>
        public bool FillListControledGroups(string userPW, ListView listViewControledGroups)
        {

            bool ItIsOK = true;
            // BeginUpdate pauses repainting; EndUpdate sits after the catch so the list repaints
            // even when filling fails part-way.
            listViewControledGroups.BeginUpdate();
            listViewControledGroups.Items.Clear();
            try
            {
                userPW = Controls.LocationUserManagement.GetOnlyLansaroPassword(userPW);
                StringCollection controledGroups = new StringCollection();
                DataTable UserRights = mainForm.dataSetPortfoliosAdmin.Tables["UserRights"];
                int i = 0;
                DataRow[] rows = UserRights.Select(" LansaroPassword = '" + EscapeFilterValue(userPW) + @"' AND  LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + @"' ");
                for (i = 0; i < rows.Length; i++)
                {
                    controledGroups.Add((string)rows[i]["GroupName"]);
                }

                DataTable Grps = mainForm.dataSetSharedPortfolioLibrary.Tables["Groups"];

                DataRow[] sortedGrps = Grps.Select("", " GroupName ASC ");

                // Distinct with CompareGroupName decides which group rows count as duplicates
                // before items are added.
                var unique = sortedGrps.Distinct(new CompareGroupName());
                foreach (DataRow row in unique)
                {
                    ListViewItem lvi = listViewControledGroups.Items.Add((string)row["GroupName"], (string)row["GroupName"], -1);
                    // A user with no stored groups gets every group ticked; once any group is
                    // stored, only stored groups are ticked. Example: rights {A} over groups A, B,
                    // C ticks only A, while no rights ticks all three.
                    if (controledGroups.Count == 0 || controledGroups.Contains((string)row["GroupName"])) lvi.Checked = true;
                }

            }
            catch (Exception exc)
            {
                ItIsOK = false;
                CommonFunctions.ExceptionReport(false, false, exc, "Fill List Controled Groups. ");
            }
            listViewControledGroups.EndUpdate();
            return ItIsOK;
        }
        /// <summary>
        /// Lists the users whose role is User at the current location, sorted by LansaroPassword
        /// and shown bold on beige, and ticks those the supervisor controls.
        /// </summary>
        public bool FillListControledUsers(string supervisor, ListView listViewControledUsers)
        {
            bool ItIsOK = true;
            listViewControledUsers.BeginUpdate();
            listViewControledUsers.Items.Clear();
            try
            {
                supervisor = Controls.LocationUserManagement.GetOnlyLansaroPassword(supervisor);
                StringCollection ControledUsers = new StringCollection();
                // Despite its name, this local holds the SupervisorRights table; ControlledUser
                // comes from there.
                DataTable UsersRoles = mainForm.dataSetPortfoliosAdmin.Tables["SupervisorRights"];
                DataRow[] controledRows = UsersRoles.Select(" LansaroPassword = '" + EscapeFilterValue(supervisor) + @"' AND  LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + @"' ");

                for (int i = 0; i < controledRows.Length; i++)
                {
                    ControledUsers.Add((string)controledRows[i]["ControlledUser"]);
                }

                ListViewItem lvi = null;
                DataTable UsersRoles1 = mainForm.dataSetPortfoliosAdmin.Tables["UsersRoles"];
                DataRow[] rowsNoAdm = UsersRoles1.Select(" LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + @"' ", " LansaroPassword ASC");

                // Rows with any role other than User, such as Administrator or Supervisor, are
                // skipped and never shown.
                for (int i = 0; i < rowsNoAdm.Length; i++)
                {
                    string role = (string)rowsNoAdm[i]["Roles"];
                    if (role == "User")
                    {
                        lvi = listViewControledUsers.Items.Add((string)rowsNoAdm[i]["LansaroPassword"], (string)rowsNoAdm[i]["LansaroPassword"], -1);
                        lvi.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        lvi.BackColor = System.Drawing.Color.Beige;
                    }
                    // lvi is set only for User rows, and the repeated role test makes sure Checked
                    // lands on the item just added for this row.
                    if (role == "User" && ControledUsers.Contains((string)rowsNoAdm[i]["LansaroPassword"])) lvi.Checked = true;
                }
            }
            catch (Exception exc)
            {
                ItIsOK = false;
                CommonFunctions.ExceptionReport(false, false, exc, "Fill List Controled Users. ");
            }
            listViewControledUsers.EndUpdate();
            return ItIsOK;
        }
        /// <summary>
        /// Returns the distinct group names a user may see at the current location. The list is
        /// empty when the user has no role row, holds a role not handled below, or an error occurs.
        /// </summary>
        public StringCollection GetListOfControledGroupsByUser(string userPW)
        {
            StringCollection controledGroups = new StringCollection();

            try
            {
                userPW = Controls.LocationUserManagement.GetOnlyLansaroPassword(userPW);
                DataTable UsersRoles = mainForm.dataSetPortfoliosAdmin.Tables["UsersRoles"];
                DataRow[] rowsRoles = UsersRoles.Select(" LansaroPassword = '" + EscapeFilterValue(userPW) + @"' AND  LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + @"' ");
                if (rowsRoles.Length == 0) return controledGroups;
                DataTable UserRights = null;
                DataRow[] controledRows = null;

                int i = 0;

                // Roles are matched case-sensitively here, unlike ItIsAdmin and ItIsSupervisor, so
                // a stored "supervisor" falls through and yields an empty list.
                string role = (string)rowsRoles[0]["Roles"];
                switch (role)
                {
                    case "User":
                        UserRights = mainForm.dataSetPortfoliosAdmin.Tables["UserRights"];
                        i = 0;

                        controledRows = UserRights.Select(" LansaroPassword = '" + EscapeFilterValue(userPW) + @"' AND  LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + @"' ");

                        for (i = 0; i < controledRows.Length; i++)
                        {
                            if (!controledGroups.Contains((string)controledRows[i]["GroupName"]))
                                controledGroups.Add((string)controledRows[i]["GroupName"]);
                        }
                        break;
                    // A supervisor sees their own groups plus every group of each user they
                    // control. Example: S holds {G1} and controls U1 with {G1, G2}, giving {G1,
                    // G2}.
                    case "Supervisor":
                        i = 0;

                        UserRights = mainForm.dataSetPortfoliosAdmin.Tables["UserRights"];
                        i = 0;
                        controledRows = UserRights.Select(" LansaroPassword = '" + EscapeFilterValue(userPW) + @"' AND  LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + @"' ");

                        for (i = 0; i < controledRows.Length; i++)
                        {
                            if (!controledGroups.Contains((string)controledRows[i]["GroupName"]))
                                controledGroups.Add((string)controledRows[i]["GroupName"]);
                        }

                        StringCollection SVControlledUsers = new StringCollection();
                        DataTable SuperV = mainForm.dataSetPortfoliosAdmin.Tables["SupervisorRights"];

                        DataRow[] rows = SuperV.Select(" LansaroPassword = '" + EscapeFilterValue(userPW) + @"' AND  LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + @"' ");

                        for (i = 0; i < rows.Length; i++)
                        {
                            if (!SVControlledUsers.Contains((string)rows[i]["ControlledUser"]))
                                SVControlledUsers.Add((string)rows[i]["ControlledUser"]);
                        }

                        UserRights = mainForm.dataSetPortfoliosAdmin.Tables["UserRights"];
                        i = 0;

                        for (i = 0; i < SVControlledUsers.Count; i++)
                        {
                            controledRows = UserRights.Select(" LansaroPassword = '" + EscapeFilterValue(SVControlledUsers[i]) + @"' AND  LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + @"' ");
                            for (int j = 0; j < controledRows.Length; j++)
                            {
                                if (!controledGroups.Contains((string)controledRows[j]["GroupName"]))
                                    controledGroups.Add((string)controledRows[j]["GroupName"]);
                            }
                        }
                        break;

                    // An administrator gets only their own stored groups here, the same as a User.
                    case "Administrator":
                        UserRights = mainForm.dataSetPortfoliosAdmin.Tables["UserRights"];
                        i = 0;

                        controledRows = UserRights.Select(" LansaroPassword = '" + EscapeFilterValue(userPW) + @"' AND  LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + @"' ");
                        for (i = 0; i < controledRows.Length; i++)
                        {
                            if (!controledGroups.Contains((string)controledRows[i]["GroupName"]))
                                controledGroups.Add((string)controledRows[i]["GroupName"]);
                        }
                        break;
                }
            }
            catch (Exception exc)
            {
                CommonFunctions.ExceptionReport(false, false, exc, "Fill List Controled Groups. ");
            }
            return controledGroups;
        }
        /// <summary>
        /// True only when the user's role row at the current location reads Administrator in any
        /// letter case; a missing row or an error gives false.
        /// </summary>
        public bool ItIsAdmin(string userPW)
        {
            bool itIsAdmin = false;
            try
            {
                userPW = Controls.LocationUserManagement.GetOnlyLansaroPassword(userPW);
                DataTable UsersRoles = mainForm.dataSetPortfoliosAdmin.Tables["UsersRoles"];
                DataRow[] controledRows = UsersRoles.Select(" LansaroPassword = '" + EscapeFilterValue(userPW) + @"' AND  LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + @"' ");
                if (controledRows.Length > 0 && string.Compare((string)controledRows[0]["Roles"], "Administrator", true) == 0)
                {
                    itIsAdmin = true;
                }
            }
            catch (Exception exc)
            {
                CommonFunctions.ExceptionReport(false, false, exc, "Check If User Is Admin. ");
            }
            return itIsAdmin;
        }
        /// <summary>
        /// True only when the user's role row at the current location reads Supervisor in any
        /// letter case; a missing row or an error gives false.
        /// </summary>
        public bool ItIsSupervisor(string userPW)
        {
            bool itIsSupervisor = false;
            try
            {
                userPW = Controls.LocationUserManagement.GetOnlyLansaroPassword(userPW);
                DataTable UsersRoles = mainForm.dataSetPortfoliosAdmin.Tables["UsersRoles"];
                DataRow[] controledRows = UsersRoles.Select(" LansaroPassword = '" + EscapeFilterValue(userPW) + @"' AND  LocationName = '" + EscapeFilterValue(Properties.Settings.Default.CurrentLocationName) + @"' ");
                if (controledRows.Length > 0 && string.Compare((string)controledRows[0]["Roles"], "Supervisor", true) == 0)
                {
                    itIsSupervisor = true;
                }
            }
            catch (Exception exc)
            {
                CommonFunctions.ExceptionReport(false, false, exc, "Check If User Is Supervisor. ");
            }
            return itIsSupervisor;
        }


        #endregion
    }
}
