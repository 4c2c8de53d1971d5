/*
 * Deletes portfolio entries from an in-memory portfolio library and saves the result. It also
 * records and checks snapshot uploads, classifies client tickers, and loads, restores, compacts or
 * migrates the user ("U") and shared ("S") SQLite libraries.
 * DeleteListOfPortfoliosByDateOfShapShot edits the DataSet tables, fills listOfUpdatedPortfolios,
 * and hands the DataSet to DoSave for the matching library path. Load drives DoLoad, DoUpgrade and
 * backup restore through the shared needUpgrade and dbWasUpgradeToNewState fields, so those flags
 * must be cleared before each library is tried. DoDefragment and DoUpgrade both check the database
 * lock first, take it, and release it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Text;
using System.Data.SQLite;

using SolbeTix.Properties;

namespace SolbeTix.Management {
	
	
	
	public sealed partial class PortfoliosDatabaseManager {

        #region Interals for Ui for PortfoliosLibrary form

        // метод проверки определения ценной бумаги в виде денег по их типу
        public bool CheckClientDefinedCodeForCashTikers(string securityTypeCode)
        {
            // Null input returns false at once, since ToLower below would throw on null.
            bool result = false;
            if (securityTypeCode == null) {
                return result; 
            }
            // The match ignores case: "CDUS", "cdus" and "CdUs" all return true. Any code other
            // than these four falls through and stays false.
            switch (securityTypeCode.ToLower()) {
                case "caus":
                    result = true;
                    break;
                case "cdus":
                    result = true;
                    break;
                case "tbus":
                    result = true;
                    break;
                case "drus":
                    result = true;
                    break;
            }

            return result;
        }

        // метод оставляет в строке только буквы и цифры
        public static string ClearCode(string input)
        {
            // Input must not be null, because input.Length would throw. Example: "AB-12 c" keeps
            // letters and digits only and becomes "AB12c". char.IsLetter also accepts non-Latin
            // letters.
            var sb = new StringBuilder();
            for (int i = 0; i < input.Length; i++) {
                if ( char.IsLetter(input[i]) || char.IsDigit(input[i])) {
                    sb.Append(input[i]);
                }
            }
            return sb.ToString();
        }

        // метод удаляет указанные  портфели и дает перечень групп, подгрупп и снимков, которые надо удалить.
        public bool DeleteListOfPortfoliosByDateOfShapShot(
            DataSet dataSet,
            string  type,
            StringCollection listOfAccountsAndDateOfSnapShot,
            ref bool groupAlso,
            ref bool subGroupAlso,
            ref bool snapShotAlso
            )
        {
            // Returns false without touching the DataSet or the ref flags when the list is null or
            // empty. In that case the flags keep whatever values the caller passed in.
            bool result = false;

            if (listOfAccountsAndDateOfSnapShot == null || listOfAccountsAndDateOfSnapShot.Count == 0) {
                return result; 
            }

            string groupName  = null;
            string subGroupName = null;
            string portfolioCode = null;
            string dateOfSnapShot = null;

            // The flags are reset only once the list is known to be non-empty. After that, each
            // one turns true only if at least one matching row is actually deleted below.
            groupAlso = false;
            subGroupAlso = false;
            snapShotAlso = false;

            try {

                // These tables are looked up by name. A missing table gives null, and the first
                // Select on it throws into the catch below, which returns false.
                DataTable ListOfSnapShotsDates = dataSet.Tables["ListOfSnapShotsDates"];
                DataTable PortfoliosInformation = dataSet.Tables["PortfoliosInformation"];
                DataTable MembershipOfPotfolio = dataSet.Tables["MembershipOfPotfolio"];
                DataTable Groups = dataSet.Tables["Groups"];
                DataTable SubGroups = dataSet.Tables["SubGroups"];

                // очищаем буфер обновленных портфелей
                listOfUpdatedPortfolios.Clear();

                // Each list entry is split on ';'. Field 2 is used as PortfolioCode and field 3 as
                // DateOfSnapShot, so every entry needs at least four parts.
                string filterPortfolios = null;

                // готовим выборку удаляемых портфелей
                var sbPortfolios = new StringBuilder();
                sbPortfolios.Append(" ( ");

                for (int i = 0; i < listOfAccountsAndDateOfSnapShot.Count; i++) { 
                 
                    string[] nameParts = listOfAccountsAndDateOfSnapShot[i].Split(new char[] { ';' });
                    // OR is appended after every entry but the last. Example: entries
                    // "a;b;P1;Model" and "a;b;P2;Manual" give " (  ( PortfolioCode='P1' AND
                    // DateOfSnapShot='Model') OR  ( PortfolioCode='P2' AND
                    // DateOfSnapShot='Manual')  ) ".
                    if (i < listOfAccountsAndDateOfSnapShot.Count-1) {
                        sbPortfolios.AppendFormat(" ( PortfolioCode='{0}' AND DateOfSnapShot='{1}') OR ", nameParts[2], nameParts[3]);
                    }
                    else { 
                        sbPortfolios.AppendFormat(" ( PortfolioCode='{0}' AND DateOfSnapShot='{1}') ", nameParts[2], nameParts[3]);
                    }
                }
                sbPortfolios.Append(" ) ");
                filterPortfolios = sbPortfolios.ToString();

                DataRow[] ChangedRows = null;

                // Matches are taken from the membership table. A pair with no membership row adds
                // nothing to the loop, so its PortfoliosInformation row is not removed here.
                ChangedRows = MembershipOfPotfolio.Select(filterPortfolios);

                // формируем перечень портфелей, удаляем список портфелей
                for (int i = ChangedRows.Length - 1; i >= 0; i--) {

                    // Each removed portfolio is recorded as "date;code" in the shared
                    // listOfUpdatedPortfolios buffer, which was cleared above.
                    listOfUpdatedPortfolios.Add((string)ChangedRows[i]["DateOfSnapShot"] + ";" +
                                                (string)ChangedRows[i]["PortfolioCode"]);

                    // Quotes in group and subgroup names are doubled, because the names are
                    // embedded inside single-quoted literals of DataTable.Select filter
                    // expressions.
                    groupName = ((string)ChangedRows[i]["GroupName"]).Replace("'", "''");
                    subGroupName = ((string)ChangedRows[i]["SubGroupName"]).Replace("'", "''");
                    portfolioCode = (string)ChangedRows[i]["PortfolioCode"];
                    dateOfSnapShot = (string)ChangedRows[i]["DateOfSnapShot"];

                    // удаляем подгрупповой стратум
                    DataRow[] rowsToDelete = null;
                    // Select skips rows already marked Deleted. Other portfolios removed earlier
                    // in this loop therefore no longer count as members. Example: if P1 and P2 are
                    // the only members of a subgroup and both are being deleted, the first one
                    // processed still sees the other and keeps the subgroup. The last one sees
                    // none and removes it.
                    rowsToDelete = MembershipOfPotfolio.Select(" DateOfSnapShot = '" + dateOfSnapShot +
                                                               "' AND SubGroupName = '" + subGroupName +
                                                               "' AND GroupName = '" + groupName +
                                                               "' AND PortfolioCode <> '" + portfolioCode + "' ");
                    // An empty result means the current portfolio is the only remaining member of
                    // this subgroup on this date. The subgroup rows are then deleted and
                    // subGroupAlso is raised.
                    if (rowsToDelete.Length == 0) { // подгруппа опустела, удаляем
                        rowsToDelete = SubGroups.Select(" DateOfSnapShot = '" + dateOfSnapShot +
                                                        "' AND SubGroupName = '" + subGroupName +
                                                        "' AND GroupName = '" + groupName + "' ");
                        for (int t = rowsToDelete.Length - 1; t >= 0; t--) {
                            rowsToDelete[t].Delete();
                            subGroupAlso = true;
                        }
                    }

                    // удаляем групповой стратум
                    rowsToDelete = MembershipOfPotfolio.Select(" DateOfSnapShot = '" + dateOfSnapShot +
                                                               "' AND GroupName = '" + groupName +
                                                               "' AND PortfolioCode <> '" + portfolioCode + "' ");
                    if (rowsToDelete.Length == 0) { // группа опустела, удаляем
                        rowsToDelete = Groups.Select(" DateOfSnapShot = '" + dateOfSnapShot +
                                                     "' AND GroupName = '" + groupName + "' ");
                        for (int t = rowsToDelete.Length - 1; t >= 0; t--) {
                            rowsToDelete[t].Delete();
                            groupAlso = true;
                        }
                    }

                    // информуем о портфелях, какие должны быть удалены из таблицы <PortfoliosInformation>
                    rowsToDelete = PortfoliosInformation.Select(" DateOfSnapShot = '" + dateOfSnapShot +
                                                                "' AND PortfolioCode = '" + portfolioCode + "' ");
                    for (int t = rowsToDelete.Length - 1; t >= 0; t--) {
                        rowsToDelete[t].Delete();
                    }

                    // удаляем строчку в таблице прегруппировки портфелей
                    ChangedRows[i].Delete();

                    // определяем таблицу снимков, долны быть удалены
                    DataRow[] row = PortfoliosInformation.Select(" DateOfSnapShot = '" + dateOfSnapShot + "'");
                    if (row.Length == 0) { // дата снимка пустой, удаляем
                        row = ListOfSnapShotsDates.Select(" DateOfSnapShot = '" + dateOfSnapShot + "'");
                        if (row.Length != 0) {
                            row[0].Delete();
                            snapShotAlso = true;
                        }
                    }
                }

                // глобальная проверка на пустую дату снимка
                ChangedRows = PortfoliosInformation.Select(" DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual'");
                if (ChangedRows.Length == 0) {
                    DataRow[] row = ListOfSnapShotsDates.Select(" DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual'");
                    if (row.Length != 0) {
                        row[0].Delete();
                        snapShotAlso = true;
                    }
                }

                // сохраняем изменения
                string path = null;
                // Only "U" and "S" pick a path. Any other type leaves path null when it reaches
                // DoSave.
                switch (type) {
                    case "U":
                        path = Properties.Settings.Default.UserPortfolioLibrary;
                        break;
                    case "S":
                        path = Constants.ConstantsHolder.SharedPortfolioLibrary;
                        break;
                }
                // The method's result is the DoSave outcome. The row deletions above exist only in
                // the DataSet until this save.
                result = DoSave(path, dataSet, type);

            } catch (Exception ex) {
                // Any exception is reported and the method returns false. Row deletions made
                // before the failure stay marked in the DataSet, and the ref flags keep whatever
                // was set so far.
                CommonFunctions.ExceptionReport(false, false, ex, " Delete List of Portfolios ");
                result = false;
            }

            return result;
        }

        // метод обновляет дату выгрузки портфелей на сервер
        public bool UpdateSnapShotDateAfterUpload(DataSet dataSet, string  type, string dateOfUpload)
        {
            bool result = true;

            try {
                // The in-memory upload date on mainForm is set before the database writes. It
                // keeps the new value even if the writes below fail.
                mainForm.dateOfLastUpload = dateOfUpload;
                // The Upload table is emptied and then given exactly one row, so it always holds
                // at most the latest upload date. A null date is stored as an empty string, and
                // single quotes are doubled for the SQL literal.
                string sqlDelete = "DELETE FROM Upload";
                ExecuteNoQuery(type, sqlDelete);
                string sqlinsert = "INSERT into Upload (DateOfLastUpload) VALUES ( '" + (dateOfUpload ?? string.Empty).Replace("'", "''") + "') ";
                ExecuteNoQuery(type, sqlinsert);
            }
            catch (Exception ex) {
                // Either failing statement is reported and the method returns false. If the insert
                // fails after the delete succeeded, the table may be left empty.
                CommonFunctions.ExceptionReport(false, false, ex, " Date:" + dateOfUpload + ".  Update table Upload. ");
                result = false;
            }

            return result;
        }

        // метод проверяет, был ли выгружен данный снэпшот
        public bool SnapShotWasUpload(DataSet dataSet, string  type, string mainDateOfSnapShot)
        {
            bool result = false;
            try {
                DataTable ListOfSnapShotsDates = dataSet.Tables["ListOfSnapShotsDates"];
                // Only the first row for the date is read. An unknown date leaves the result
                // false.
                DataRow[] rows = ListOfSnapShotsDates.Select(" DateOfSnapShot = '" + mainDateOfSnapShot + "'");
                if (rows.Length != 0) {
                    // WasUpload is stored as text and compared to "True" ignoring case, so "true"
                    // also counts. A DBNull value fails the string cast, and the catch returns
                    // false.
                    result = (string.Compare((string)rows[0]["WasUpload"], "True", true) == 0);
                }
            }
            catch (Exception ex) {
                CommonFunctions.ExceptionReport(false, false, ex, " Try SnapShot Was Upload:"   + mainDateOfSnapShot +  ".");
                result = false;
            }

            return result;
        }

        // получить тип специального тикера, заведенного клиентом в виде исключения
        public CommonFunctions.TypeOfPortfoliosTicker GetCustomTickerType(string ticker, DataTable correspondenseTable, out DataRow rowDesc)
        {
            // rowDesc stays null unless a CustomTicker row matches. Callers can use it to tell "no
            // mapping" apart from a mapping with no type.
            rowDesc = null;
            if (correspondenseTable != null) {
                // Starts as custom, so a matching row whose LansaroTickerType is DBNull, or holds
                // any value other than the four listed, also yields custom.
                CommonFunctions.TypeOfPortfoliosTicker resultType =  CommonFunctions.TypeOfPortfoliosTicker.custom ;

                DataRow[] rows = correspondenseTable.Select(" CustomTicker = '" + ticker + "'");
                if (rows.Length != 0) {

                    if (rows[0]["LansaroTickerType"] is System.DBNull) {
                        resultType = CommonFunctions.TypeOfPortfoliosTicker.custom;
                    }
                    else {
                        // The comparison is case-sensitive: "Stock" maps to individualCompanies,
                        // but "stock" stays custom.
                        switch ((string)rows[0]["LansaroTickerType"]) {
                            case "Stock":
                                resultType = CommonFunctions.TypeOfPortfoliosTicker.individualCompanies;
                                break;
                            case "ETF":
                                resultType = CommonFunctions.TypeOfPortfoliosTicker.exchangeTradedFunds;
                                break;
                            case "MF":
                                resultType = CommonFunctions.TypeOfPortfoliosTicker.mutualFunds;
                                break;
                            case "Cash":
                                resultType = CommonFunctions.TypeOfPortfoliosTicker.cash;
                                break;
                        }
                    }
                    // Only the first matching row is returned, even if several rows share the same
                    // CustomTicker.
                    rowDesc = rows[0];
                }
                return resultType;
            }
            // With no correspondence table, every ticker is custom and rowDesc stays null.
            return  CommonFunctions.TypeOfPortfoliosTicker.custom;
        }

        // метод восстановления базы данных портфельной библиотеки из резервной копии
        public bool Restore(bool user, bool shared)
        {
            bool result = false;
            string path = null;
            // Each selected library is restored from its backup in turn. When both flags are set
            // and the shared path is non-empty, the returned value is the shared outcome. An empty
            // shared path skips it and keeps the user outcome.
            if (user) {
                path = Properties.Settings.Default.UserPortfolioLibrary;
                result = CommonFunctions.TryRestoreDataBaseFromBackup(path, dbName);
            }
            if (shared) {
                path = Constants.ConstantsHolder.SharedPortfolioLibrary;
                if (path.Length > 0) {
                    result = CommonFunctions.TryRestoreDataBaseFromBackup(path, dbName);
                }
            }
            return result;
        }

        // метод дефрагментации портфельной библиотеки
        public bool Defragment(bool user, bool shared, bool withBackup)
        {
            bool result = false;
            string path = null;
            DataSet dataSet = null;
            string type = null; 

            // Exactly one library is compacted per call. The user library wins when both flags are
            // set, and the shared one is used only when user is false.
            if (user) {
                path = Properties.Settings.Default.UserPortfolioLibrary;
                dataSet = mainForm.dataSetUserPortfolioLibrary;
                type = "U";
            } 
            else if (shared) {
                path = Constants.ConstantsHolder.SharedPortfolioLibrary;
                dataSet = mainForm.dataSetSharedPortfolioLibrary;
                type = "S";
            }
            // An empty path, such as an unconfigured shared library, skips the work and returns
            // false.
            if (path.Length > 0) {
                result = DoDefragment(type, path, dataSet, withBackup);
            }
            return result;
        }
        public bool DoDefragment(string type, string path, DataSet dataSet, bool withBackup)
        {
            bool result = false;
            string typeDescr = null;

            SQLiteConnectionStringBuilder sqlConStr = null;

            try {

                DateTime start = DateTime.Now;

                sqlConStr = new SQLiteConnectionStringBuilder();
                // The database file is the library folder path followed by dbName, so path is
                // expected to end in a separator or to be a prefix that forms a valid file name.
                sqlConStr.DataSource = path + dbName;

                switch (type) {
                    case "U":
                        typeDescr = " User Portfolio Library";
                        break;
                    case "S":
                        typeDescr = " Shared Portfolio Library";
                        break;
                }

                // If the database is already locked, the method returns false at once. No VACUUM
                // is run and no timing is traced.
                if (CommonFunctions.DatabaseIsLocked(path)) {
                    return false;
                }

                try {

                    // The lock is taken before the connection opens. It is released in the finally
                    // block whether VACUUM succeeds, fails or throws.
                    CommonFunctions.LockDatabase(path);

                    using (SQLiteConnection conn = new SQLiteConnection(sqlConStr.ToString())) {
                        conn.Open();
                        try {
                            using (SQLiteCommand vacuumCommand = new SQLiteCommand(conn)) {
                                // SQLite's VACUUM rebuilds the database file and drops unused
                                // pages. result turns true only when it completes without an
                                // exception.
                                vacuumCommand.CommandText = "VACUUM;";
                                vacuumCommand.ExecuteNonQuery();
                                result = true;
                            }
                        } catch (Exception ex) {
                            // A VACUUM failure is reported here and result stays false. The timing
                            // trace below still runs.
                            CommonFunctions.ExceptionReport(false, false, ex, " VACUUM " + typeDescr);
                        }
                    }

                }
                finally {
                    CommonFunctions.UnLockDatabase(path);
                }

                DateTime stop = DateTime.Now;
                TimeSpan dif = stop - start;
                // Elapsed time is traced in seconds with two decimals. Example: 1534 ms gives
                // "1.53".
                CommonFunctions.TraceReport(false, false, false, (dif.TotalMilliseconds / 1000.0).ToString("0.00"), "VACUUM " + typeDescr);

            }
            catch (Exception ex) {
                CommonFunctions.ExceptionReport(false, false, ex, " VACUUM " + typeDescr);
            }
            return result;
        }

        // метод загрузки или создания портфельной библиотеки
        public bool Load(SolbeTix.GUI.FormProgress progressForm, bool user, bool shared, bool manual)
        {
            bool result = true;

            string path = null;

            // Both shared flags are cleared before the user library is tried, so only the DoLoad
            // and DoUpgrade calls below can set them.
            dbWasUpgradeToNewState = false;
            needUpgrade = false;

            if (user) { // пользовательская библиотека

                path = Properties.Settings.Default.UserPortfolioLibrary;

                if (progressForm != null) { progressForm.IncriseProgress(); }

                // Recovery order for a failed first load: if needUpgrade was raised, DoUpgrade
                // runs and the load is retried only when dbWasUpgradeToNewState came back true.
                // Otherwise the backup is restored and loaded, and if that fails, DoLoad is called
                // once more with the fourth argument true. The fourth argument is also true when
                // no backup can be restored.
                if (!DoLoad(path, mainForm.dataSetUserPortfolioLibrary, "U", false, manual, false)) {

                    if (progressForm != null) { progressForm.IncriseProgress(); }

                    if (needUpgrade) {

                        if (progressForm != null) { progressForm.IncriseProgress(); }

                        DoUpgrade(path, "U", mainForm.dataSetUserPortfolioLibrary);

                        if (dbWasUpgradeToNewState ) {
                            if (progressForm != null) { progressForm.IncriseProgress(); }
                            DoLoad(path, mainForm.dataSetUserPortfolioLibrary, "U", false, manual, false);
                        }
                    }
                    else if (CommonFunctions.TryRestoreDataBaseFromBackup(path, dbName)) {

                        if (progressForm != null) { progressForm.IncriseProgress(); }

                        if (!DoLoad(path, mainForm.dataSetUserPortfolioLibrary, "U", false, manual, false)) {
                            if (progressForm != null) { progressForm.IncriseProgress(); }
                            DoLoad(path, mainForm.dataSetUserPortfolioLibrary, "U", true, manual, false);
                        }

                    }
                    else {
                        DoLoad(path, mainForm.dataSetUserPortfolioLibrary, "U", true, manual, false);
                    }
                }
            }

            if (shared) { // общая библиотека

                // The flags are cleared again so a value left by the user library cannot steer the
                // shared branch.
                dbWasUpgradeToNewState = false;
                needUpgrade = false;

                if (progressForm != null) { progressForm.IncriseProgress(); }

                path = Constants.ConstantsHolder.SharedPortfolioLibrary;

                // An empty shared path means no shared library is configured, and it is skipped
                // entirely.
                if( path.Length > 0) {

                    if (progressForm != null) { progressForm.IncriseProgress(); }


                    // Same recovery order as the user library, but manual is always passed as
                    // false here, and the progress form is advanced at more steps.
                    if (!DoLoad(path, mainForm.dataSetSharedPortfolioLibrary, "S", false, false, false)) {

                        if (progressForm != null) { progressForm.IncriseProgress(); }

                        if (needUpgrade) {

                            if (progressForm != null) { progressForm.IncriseProgress(); }
                            DoUpgrade(path, "S", mainForm.dataSetSharedPortfolioLibrary);

                            if (progressForm != null) { progressForm.IncriseProgress(); }

                            if (dbWasUpgradeToNewState) {

                                if (progressForm != null) { progressForm.IncriseProgress(); }
                                DoLoad(path, mainForm.dataSetSharedPortfolioLibrary, "S", false, false, false);
                            }
                        }
                        else {

                            if (progressForm != null) { progressForm.IncriseProgress(); }

                            if (CommonFunctions.TryRestoreDataBaseFromBackup(path, dbName)) {

                                if (progressForm != null) { progressForm.IncriseProgress(); }
                                if (!DoLoad(path, mainForm.dataSetSharedPortfolioLibrary, "S", false, false, false)) {
                                    if (progressForm != null) { progressForm.IncriseProgress(); }
                                    DoLoad(path, mainForm.dataSetSharedPortfolioLibrary, "S", true, false, false);
                                }
                            }
                            else {
                                if (progressForm != null) { progressForm.IncriseProgress(); }
                                DoLoad(path, mainForm.dataSetSharedPortfolioLibrary, "S", true, false, false);
                            }
                        }
                    }
                }
            }

            // result is never changed from true, so callers learn nothing about DoLoad outcomes
            // from it.
            return result;
        }

        public bool DoUpgrade (string path, string type, DataSet dataSet)
        {
            bool result = false;

            // Cleared first, so the flag ends true only if the VACUUM step below completes.
            dbWasUpgradeToNewState = false;

            try {

                var start = DateTime.Now;

                SQLiteConnectionStringBuilder sqlConStr = new SQLiteConnectionStringBuilder();
                sqlConStr.DataSource = path + dbName;

                // If the database is already locked, the method returns false before any change,
                // and the flag stays false.
                if (CommonFunctions.DatabaseIsLocked(path)) {
                    return false;
                }

                try {

                    CommonFunctions.LockDatabase(path);

                    using (SQLiteConnection conn = new SQLiteConnection(sqlConStr.ToString())) {

                        using (SQLiteDataAdapter adapter = new SQLiteDataAdapter()) {

                            using (SQLiteDataAdapter adapterSnapShot = new SQLiteDataAdapter()) {

                                conn.Open();

                                using (SQLiteCommand cmd = new SQLiteCommand(conn))
                                using (SQLiteCommand cmdCreate = new SQLiteCommand(conn)) {

                                    using (SQLiteTransaction tr = conn.BeginTransaction()) {

                                        try {

                                            SQLiteCommandBuilder builder = null;

                                            // грузим nortfolios information
                                            if (dataSet.Tables["PortfoliosInformation"] == null) {

                                                cmd.CommandText = "SELECT  DateOfSnapShot, PortfolioCode, PortfolioAlias, OwnerName, OwnerShortName, OwnerLongName, PortfolioDescription, PortfolioType" +
                                                    " FROM PortfoliosInformation";

                                                adapter.SelectCommand = cmd;
                                                builder = new SQLiteCommandBuilder(adapter);
                                                adapter.UpdateCommand = builder.GetUpdateCommand();
                                                adapter.InsertCommand = builder.GetInsertCommand();
                                                adapter.DeleteCommand = builder.GetDeleteCommand();

                                                adapter.FillSchema(dataSet, SchemaType.Source, "PortfoliosInformation");
                                                adapter.Fill(dataSet, "PortfoliosInformation");
                                                dataSet.Tables["PortfoliosInformation"].AcceptChanges();
                                            }

                                            // PortfoliosInformation with added new column PortfolioLongName
                                            if (dataSet.Tables.Contains("PortfoliosInformation") && 
                                                !dataSet.Tables["PortfoliosInformation"].Columns.Contains("PortfolioLongName")) {

                                                // Instead of altering the table in place, a new
                                                // table with the PortfolioLongName column is
                                                // created, the old one is dropped, and the new one
                                                // is renamed into its place. The primary key is
                                                // (DateOfSnapShot, PortfolioCode), and ON CONFLICT
                                                // REPLACE makes a duplicate key overwrite the
                                                // earlier row.
                                                cmdCreate.CommandText = "CREATE TABLE [PortfoliosInformationTemp] (" +
                                                                        "[DateOfSnapShot] TEXT  NOT NULL," +
                                                                        "[PortfolioCode] TEXT  NOT NULL COLLATE NOCASE," +
                                                                        "[PortfolioAlias] TEXT NULL COLLATE NOCASE," +
                                                                        "[PortfolioLongName] TEXT NULL COLLATE NOCASE," +
                                                                        "[OwnerName] TEXT  COLLATE NOCASE," +
                                                                        "[OwnerShortName] TEXT NULL COLLATE NOCASE," +
                                                                        "[OwnerLongName] TEXT  NULL COLLATE NOCASE," +
                                                                        "[PortfolioDescription] TEXT  NULL COLLATE NOCASE," +
                                                                        "[PortfolioType] TEXT  NULL COLLATE NOCASE," +
                                                                        " PRIMARY KEY ([DateOfSnapShot], [PortfolioCode] ) ON CONFLICT REPLACE)";

                                                cmdCreate.ExecuteNonQuery();

                                                cmdCreate.CommandText = " DROP TABLE IF EXISTS [PortfoliosInformation] ";
                                                cmdCreate.ExecuteNonQuery();

                                                cmdCreate.CommandText = " ALTER TABLE [PortfoliosInformationTemp] RENAME TO [PortfoliosInformation]";
                                                cmdCreate.ExecuteNonQuery();

                                                cmdCreate.CommandText = "SELECT  DateOfSnapShot, PortfolioCode, PortfolioAlias, PortfolioLongName, OwnerName, OwnerShortName, OwnerLongName, PortfolioDescription, PortfolioType" +
                                                    " FROM PortfoliosInformation";

                                                // The command builder is rebuilt on the new SELECT,
                                                // so its generated INSERT includes
                                                // PortfolioLongName.
                                                adapter.SelectCommand = cmdCreate;
                                                builder = new SQLiteCommandBuilder(adapter);
                                                adapter.UpdateCommand = builder.GetUpdateCommand();
                                                adapter.InsertCommand = builder.GetInsertCommand();
                                                adapter.DeleteCommand = builder.GetDeleteCommand();

                                                // AcceptChanges must come first, because
                                                // DataRow.SetAdded only works on Unchanged rows.
                                                // Marking every row Added makes adapter.Update
                                                // insert all old rows into the new, empty table,
                                                // with PortfolioLongName left null.
                                                dataSet.Tables["PortfoliosInformation"].Columns.Add(new DataColumn("PortfolioLongName", typeof(string)));
                                                dataSet.Tables["PortfoliosInformation"].AcceptChanges();

                                                foreach (DataRow row in dataSet.Tables["PortfoliosInformation"].Rows ) {
                                                    row.SetAdded();
                                                }
                                                adapter.Update(dataSet, "PortfoliosInformation");


                                                // загружаем снэпшоты
                                                if (dataSet.Tables["PortfolioDailySnapShot"] == null) {

                                                    cmd.CommandText = GetOldSelectPartOfPortfolioSnapShot()+ " FROM PortfolioDailySnapShot ";
                                                    adapterSnapShot.SelectCommand = cmd;
                                                    builder = new SQLiteCommandBuilder(adapterSnapShot);
                                                    adapterSnapShot.UpdateCommand = builder.GetUpdateCommand();
                                                    adapterSnapShot.InsertCommand = builder.GetInsertCommand();
                                                    adapterSnapShot.DeleteCommand = builder.GetDeleteCommand();

                                                    adapterSnapShot.FillSchema(dataSet, SchemaType.Source, "PortfolioDailySnapShot");
                                                    adapterSnapShot.Fill(dataSet, "PortfolioDailySnapShot");
                                                    dataSet.Tables["PortfolioDailySnapShot"].AcceptChanges();
                                                }

                                                // PortfolioDailySnapShot with added new columns up to SumOfWithdrawSales
                                                if (dataSet.Tables.Contains("PortfolioDailySnapShot") &&
                                                    !dataSet.Tables["PortfolioDailySnapShot"].Columns.Contains("SumOfWithdrawSales")) {

                                                    // The snapshot table is rebuilt the same way: create
                                                    // a temp table from the shared column definition,
                                                    // drop the old table, then rename the temp table.
                                                    // The key is (PortfolioCode, DateOfSnapShot,
                                                    // Ticker), with ON CONFLICT REPLACE.
                                                    cmdCreate.CommandText = "CREATE TABLE [PortfolioDailySnapShotTemp] " +
                                                        GetColumnDefinitionForCreatePortfolioSnapShotTable() +
                                                        " PRIMARY KEY ([PortfolioCode],[DateOfSnapShot], [Ticker])  ON CONFLICT REPLACE )";

                                                    cmdCreate.ExecuteNonQuery();

                                                    cmdCreate.CommandText = " DROP TABLE IF EXISTS [PortfolioDailySnapShot] ";
                                                    cmdCreate.ExecuteNonQuery();

                                                    cmdCreate.CommandText = " ALTER TABLE [PortfolioDailySnapShotTemp] RENAME TO [PortfolioDailySnapShot]";
                                                    cmdCreate.ExecuteNonQuery();

                                                    cmdCreate.CommandText = GetNewSelectPartOfPortfolioSnapSHot() + " FROM PortfolioDailySnapShot ";
                                                    adapterSnapShot.SelectCommand = cmdCreate;
                                                    builder = new SQLiteCommandBuilder(adapterSnapShot);
                                                    adapterSnapShot.UpdateCommand = builder.GetUpdateCommand();
                                                    adapterSnapShot.InsertCommand = builder.GetInsertCommand();
                                                    adapterSnapShot.DeleteCommand = builder.GetDeleteCommand();

                                                    // The thirteen new columns are added in memory so
                                                    // the rows match the new SELECT. Text columns are
                                                    // typed string and amounts are typed double, and all
                                                    // start as DBNull for existing rows.
                                                    dataSet.Tables["PortfolioDailySnapShot"].Columns.Add(new DataColumn("SecurityTypeDescription", typeof(string)));
                                                    dataSet.Tables["PortfolioDailySnapShot"].Columns.Add(new DataColumn("SecurityTypeGroup", typeof(string)));
                                                    dataSet.Tables["PortfolioDailySnapShot"].Columns.Add(new DataColumn("IndustryGroup", typeof(string)));
                                                    dataSet.Tables["PortfolioDailySnapShot"].Columns.Add(new DataColumn("IndustrySector", typeof(string)));
                                                    dataSet.Tables["PortfolioDailySnapShot"].Columns.Add(new DataColumn("AssetClass", typeof(string)));
                                                    dataSet.Tables["PortfolioDailySnapShot"].Columns.Add(new DataColumn("FirstPurchaseDate", typeof(string)));
                                                    dataSet.Tables["PortfolioDailySnapShot"].Columns.Add(new DataColumn("DividendRate", typeof(double)));
                                                    dataSet.Tables["PortfolioDailySnapShot"].Columns.Add(new DataColumn("BeginningMarketValue", typeof(double)));
                                                    dataSet.Tables["PortfolioDailySnapShot"].Columns.Add(new DataColumn("EndingMarketValue", typeof(double)));
                                                    dataSet.Tables["PortfolioDailySnapShot"].Columns.Add(new DataColumn("RealizedGainToLossPerc", typeof(double)));
                                                    dataSet.Tables["PortfolioDailySnapShot"].Columns.Add(new DataColumn("UnrealizedGainToLossPerc", typeof(double)));
                                                    dataSet.Tables["PortfolioDailySnapShot"].Columns.Add(new DataColumn("SumOfAdditionalPurchases", typeof(double)));
                                                    dataSet.Tables["PortfolioDailySnapShot"].Columns.Add(new DataColumn("SumOfWithdrawSales", typeof(double)));

                                                    // As above, rows are set Unchanged and then Added,
                                                    // so the Update below reinserts every snapshot row
                                                    // into the rebuilt table.
                                                    dataSet.Tables["PortfolioDailySnapShot"].AcceptChanges();
                                                    foreach (DataRow row in dataSet.Tables["PortfolioDailySnapShot"].Rows) {
                                                        row.SetAdded();
                                                    }
                                                }
                                                // If the snapshot columns were already present, no
                                                // rows are Added and this Update writes only pending
                                                // changes already in the DataSet table.
                                                adapterSnapShot.Update(dataSet, "PortfolioDailySnapShot");
                                            }

                                            // Commit is reached only if every step succeeded. On
                                            // an exception the transaction is left uncommitted and
                                            // is rolled back when disposed, so the old tables stay
                                            // as they were.
                                            tr.Commit();
                                        }
                                        catch (Exception exTr) {
                                            CommonFunctions.ExceptionReport(false, false, exTr, " Do Upgrade portfolios database");
                                        }
                                    }
                                    // VACUUM runs after the transaction block has closed, because
                                    // SQLite does not allow VACUUM inside an open transaction.
                                    // dbWasUpgradeToNewState is set as soon as VACUUM completes,
                                    // whether or not the transaction above committed.
                                    try {

                                        using (SQLiteCommand vacuumCommand = new SQLiteCommand(conn)) {
                                            vacuumCommand.CommandText = "VACUUM;";
                                            vacuumCommand.ExecuteNonQuery();
                                        }
                                        dbWasUpgradeToNewState = true;

                                    }
                                    catch (Exception exVacuum) {
                                        CommonFunctions.ExceptionReport(false, false, exVacuum, " VACUUM dataset: type - " + type + ", name - " + sqlConStr.DataSource);
                                    }
                                }
                            }
                        }
                    }
                }
                finally {
                    // The lock taken before the connection is released here on every path out of
                    // the inner block.
                    CommonFunctions.UnLockDatabase(path);
                }

                DateTime stop = DateTime.Now;
                TimeSpan dif = stop - start;
                CommonFunctions.TraceReport(false, false, false, (dif.TotalMilliseconds / 1000.0).ToString("0.00"), "Do Upgrade portfolios Database");
                // result reports only that the outer sequence finished. Failures of the
                // transaction or VACUUM are reported separately, and Load checks
                // dbWasUpgradeToNewState rather than this value.
                result = true;
            }
            catch (Exception ex) {
                CommonFunctions.ExceptionReport(false, false, ex, " Do Upgrade Reports database: " + path);
            }

            return result;
        }



        #endregion




	}
}
