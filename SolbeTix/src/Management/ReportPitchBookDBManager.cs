/*
 * Keeps three in-memory DataSets of report pitch books in step with SQLite files: the user set
 * 'U', the shared set 'S' and a third set 'Z'. Each set holds groups, books and the ordered report
 * items of each book. Load fills each set from its file. If a load fails, it restores the file
 * from backup, and if that also fails it recreates an empty file, using the needBeRestore and
 * forceNewDB fields to pass state between Load and DoLoad. The add, update and delete methods read
 * a book's XML description and change rows only in memory. Save later writes those changes back in
 * one transaction per file, and the navigation methods turn the loaded rows into ordered lists, so
 * Load must run before any of them.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Data;
using System.Data.SQLite;
using SolbeTix.GUI;
using SolbeTix.Constants;
using SolbeTix.Properties;

namespace SolbeTix.Management
{
    /// <summary>
    /// Works only on the data sets of the form given to the constructor. The two flag fields make
    /// one instance hold state between a DoLoad call and the Load call that made it, so overlapping
    /// loads on one instance would mix their flags.
    /// </summary>
    public sealed class ReportPitchBookDBManager
    {
        /// <summary>
        /// The form that owns the user, shared and 'Z' data sets this class loads, edits and saves.
        /// </summary>
        ReportPitchBooksManagement mainForm;
        /// <summary>
        /// File name appended straight to each directory path with no separator added, so every
        /// configured directory must end with one.
        /// </summary>
        string dbName      = "PortfoliosReportsPitchBookDataBase.s3db";
        /// <summary>
        /// Set by DoLoad when any step of a load throws. Load reads it after each attempt to decide
        /// whether to restore from backup or to recreate the file.
        /// </summary>
        bool needBeRestore = false;
        /// <summary>
        /// When true, DoLoad deletes the file and creates empty tables before filling. Load clears
        /// it before each data set so one set's recovery does not force a new file for the next.
        /// </summary>
        bool forceNewDB    = false;

        /// <summary>
        /// The cast throws InvalidCastException if the form is not a ReportPitchBooksManagement.
        /// </summary>
        public ReportPitchBookDBManager(Form main)
        {
            mainForm = (ReportPitchBooksManagement)main;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted DataTable.Select literal; for
        /// example Q'3 becomes Q''3. A null value stays null, and concatenating it gives an empty
        /// literal, so the filter then matches an empty name.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns true only when a different book, one with another ReportBookGuid, already
        /// carries the same cleaned name. The book's own row is not a conflict, so renaming a book
        /// to its current name passes. Malformed XML or a missing table is reported and gives
        /// false.
        /// </summary>
        public bool CheckExistReportPitchBookByName(string ReportBookGuid, string ReportPitchBookDescription, DataSet dataSet)
        {
            bool result = false;
            string name = null;

            try
            {
                XmlDocument docDescription = new XmlDocument();
                docDescription.LoadXml(ReportPitchBookDescription);
                XmlNode node = docDescription.SelectSingleNode("ReportPitchBook/Name");
                if (node != null)
                {
                    // The name is cleaned and trimmed before lookup. A missing Name node leaves
                    // name null, and the lookup then searches for an empty name.
                    node.InnerText = CommonFunctions.ClearInputNameForReportsAndPitchBooks(node.InnerText.Trim());
                    name = node.InnerText.Trim();
                }

                DataTable tableBook = dataSet.Tables["ListReportBooks"];

                // Only the first matching row is examined. Any other rows with the same name are
                // ignored.
                DataRow[] rowsBook = tableBook.Select(" Name ='" + EscapeFilterValue(name) + "'");
                if (rowsBook.Length != 0)
                {
                    // A match carrying the caller's own guid is the book being edited, so it is
                    // not treated as a duplicate.
                    if (((string)rowsBook[0]["ReportBookGuid"]) != ReportBookGuid)
                    {
                        // Select compares text by the table's CaseSensitive setting, false by
                        // default, while == compares exactly. An existing "Q1" against a new "q1"
                        // is found by Select but fails here, so a name differing only in case is
                        // allowed.
                        if (((string)rowsBook[0]["Name"]) == name)
                        {
                            result = true;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // The result stays false, so callers treat a failed check the same as no
                // duplicate.
                CommonFunctions.ExceptionReport(false, false, ex, "Check Exist Report PitchBook By Name: \n\r" + ReportPitchBookDescription + "\n\r" + dataSet.DataSetName + "  Name: " + name);
            }

            return result;
        }

        /// <summary>
        /// Finds the group by name when GroupGuid is null, otherwise by guid, then adds or updates
        /// the book under it. If no row matches, a group with a new guid and the given name is
        /// added. A guid passed in but not found is replaced by a fresh one, never inserted as
        /// given.
        /// </summary>
        public bool AddUpdateReportPitchBookByNameAndIndex(string GroupName, string GroupGuid, string ReportBookGuid, string ReportPitchBookDescription, DataSet dataSet)
        {
            bool result = false;

            try
            {
                DataTable tableGroups = dataSet.Tables["Groups"];

                if (GroupGuid == null)
                {
                    // The first group with this name wins; group names are not checked for
                    // uniqueness here.
                    DataRow[] rowsGroups = tableGroups.Select(String.Format(" GroupName='{0}' ", EscapeFilterValue(GroupName)));
                    if (rowsGroups.Length == 0)
                    {
                        DataRow newRow = tableGroups.NewRow();
                        newRow["GroupGuid"] = CommonFunctions.GetGuidName();
                        newRow["GroupName"] = GroupName;
                        tableGroups.Rows.Add(newRow);
                        GroupGuid = (string)newRow["GroupGuid"];
                    }
                    else
                    {
                        GroupGuid = (string)rowsGroups[0]["GroupGuid"];
                    }
                }
                else
                {
                    DataRow[] rowsGroups = tableGroups.Select(String.Format(" GroupGuid='{0}' ", GroupGuid));
                    if (rowsGroups.Length == 0)
                    {
                        // The new row receives a generated guid rather than the caller's
                        // GroupGuid, so the book is filed under that generated guid.
                        DataRow newRow = tableGroups.NewRow();
                        newRow["GroupGuid"] = CommonFunctions.GetGuidName();
                        newRow["GroupName"] = GroupName;
                        tableGroups.Rows.Add(newRow);
                        GroupGuid = (string)newRow["GroupGuid"];
                    }
                    else
                    {
                        GroupGuid = (string)rowsGroups[0]["GroupGuid"];
                    }
                }

                // Any exception from DoAddUpdate, including the one rethrown after its rollback,
                // lands in the catch below, so this method returns false and does not throw.
                result = DoAddUpdate(ReportBookGuid, ReportPitchBookDescription, dataSet, result, GroupGuid);
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(false, false, ex, "Fill data of ReportPitchBook: \n\r" + ReportPitchBookDescription + "\n\r" + dataSet.DataSetName + " Group Name: " + GroupName);
            }

            return result;
        }

        /// <summary>
        /// Same as the name branch of AddUpdateReportPitchBookByNameAndIndex: the group is found or
        /// created by name, then the book is added or updated under it.
        /// </summary>
        public bool AddUpdateReportPitchBook(string GroupName, string ReportBookGuid, string ReportPitchBookDescription, DataSet dataSet)
        {
            bool result        = false;

            try
            {
                string GroupGuid  = null;
                DataTable tableGroups = dataSet.Tables["Groups"];
                
                DataRow[] rowsGroups = tableGroups.Select(String.Format(" GroupName='{0}' ", EscapeFilterValue(GroupName)));
                if (rowsGroups.Length == 0)
                {
                    DataRow newRow = tableGroups.NewRow();
                    newRow["GroupGuid"] = CommonFunctions.GetGuidName();
                    newRow["GroupName"] = GroupName;
                    tableGroups.Rows.Add(newRow);
                    GroupGuid = (string)newRow["GroupGuid"];
                }
                else
                {
                    GroupGuid = (string)rowsGroups[0]["GroupGuid"];
                }

                // DoAddUpdate returns true only when the book and all its items were stored
                // without a constraint failure.
                result = DoAddUpdate(ReportBookGuid, ReportPitchBookDescription, dataSet, result, GroupGuid);
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(false, false, ex, "Fill data of ReportPitchBook: \n\r" + ReportPitchBookDescription + "\n\r" + dataSet.DataSetName + " Group Name: " + GroupName);
            }

            return result;
        }

        /// <summary>
        /// Upserts one book row keyed by book guid and group guid, then replaces all of the book's
        /// item rows with the Items of the XML. If the item table's constraints fail, every change
        /// made here is undone and the exception rethrown. The result parameter is only overwritten
        /// with true on success. XML or lookup errors propagate to the caller without rollback.
        /// </summary>
        private static bool DoAddUpdate(string ReportBookGuid, string ReportPitchBookDescription, DataSet dataSet, bool result, string GroupGuid)
        {
            XmlDocument docDescription = new XmlDocument();
            docDescription.LoadXml(ReportPitchBookDescription);

            XmlNode node;
            string name        = null;
            string description = null;

            node = docDescription.SelectSingleNode("ReportPitchBook/Name");
            if (node != null)
            {
                // Unlike CheckExistReportPitchBookByName, the name is only trimmed here, not
                // passed through the input cleaner.
                name = node.InnerText.Trim();
            }

            node = docDescription.SelectSingleNode("ReportPitchBook/Description");
            if (node != null)
            {
                description = node.InnerText.Trim();
            }

            DataRow rowPitchBook = null;
            DataTable tableBook = dataSet.Tables["ListReportBooks"];

            // Both guids must match, so a book whose row sits under a different group is not
            // updated here.
            DataRow[] rowsBook = tableBook.Select(" ReportBookGuid ='" + ReportBookGuid + "' AND GroupGuid='" + GroupGuid + "' ");
            // A snapshot of the existing row is taken before it is changed, so the rollback below
            // can put back its old name and description.
            object[] bookValues = rowsBook.Length == 0 ? null : rowsBook[0].ItemArray;
            if (rowsBook.Length == 0)
            {
                rowPitchBook = tableBook.NewRow();
                rowPitchBook["ReportBookGuid"] = ReportBookGuid;
                rowPitchBook["Name"]           = name;
                rowPitchBook["Description"]    = description;
                rowPitchBook["GroupGuid"]      = GroupGuid;
                tableBook.Rows.Add(rowPitchBook);
            }
            else
            {
                // update data
                rowsBook[0]["Name"]        = name;
                rowsBook[0]["Description"] = description;
            }

            DataTable tableContext = null;
            tableContext = dataSet.Tables["ReportBookContext"];
            // BeginLoadData suspends constraint checks on the item table while rows are swapped.
            // EndLoadData checks them again and throws ConstraintException if they are broken. For
            // example, two Items with the same ReportGuid break the key on ReportBookGuid and
            // ReportGuid.
            bool enforceConstraints = dataSet.EnforceConstraints;
            List<DataRow> removedRows = new List<DataRow>();
            List<object[]> removedValues = new List<object[]>();
            List<DataRow> addedRows = new List<DataRow>();
            tableContext.BeginLoadData();

            // Rows are deleted from the end backwards. Rows that were Unchanged record null, since
            // RejectChanges alone restores them. Any other row records its current values so the
            // rollback can bring back edits that were not yet saved.
            DataRow[] rowsContext = tableContext.Select(" ReportBookGuid ='" + ReportBookGuid + "' ");
            for (int i = rowsContext.Length - 1; i >= 0; i--)
            {
                removedRows.Add(rowsContext[i]);
                // Deleting a row that was Added since the last AcceptChanges detaches it from the
                // table. Its saved values are then the only way to put it back.
                removedValues.Add(rowsContext[i].RowState == DataRowState.Unchanged ? null : rowsContext[i].ItemArray);
                rowsContext[i].Delete();
            }

            string shortDescription  = null;
            string reportName        = null;
            string reportGuid        = null;
            string reportShareLevel  = null;

            // ReportOrder is the item's 1-based position among all Items, counting skipped ones.
            // Three items where the second lacks ReportGuid give orders 1 and 3.
            XmlNodeList nodeListItems = docDescription.SelectNodes("ReportPitchBook/Items/Item");
            for (int i = 0; i < nodeListItems.Count; i++)
            {
                node = nodeListItems[i].SelectSingleNode("ShortDescription");
                if (node != null)
                {
                    // OuterXml keeps the element's own tags, so the column always holds a whole
                    // ShortDescription element. An item without one gets an empty element.
                    shortDescription = node.OuterXml;
                }
                else
                {
                    shortDescription = "<ShortDescription></ShortDescription>";
                }

                node = nodeListItems[i].SelectSingleNode("ReportName");
                if (node != null)
                {
                    reportName = node.InnerText;
                }
                else
                {
                    reportName = null;
                }

                node = nodeListItems[i].SelectSingleNode("ReportGuid");
                if (node != null)
                {
                    reportGuid = node.InnerText;
                }
                else
                {
                    reportGuid = null;
                }
                
                node = nodeListItems[i].SelectSingleNode("ReportShareLevel");
                if (node != null)
                {
                    reportShareLevel = node.InnerText;
                }
                else
                {
                    reportShareLevel = null;
                }

                // An item missing any of ReportGuid, ReportName or ReportShareLevel is silently
                // left out of the book.
                if (reportGuid != null && reportName != null && reportShareLevel != null)
                {
                    DataRow rowContext = tableContext.NewRow();
                    rowContext["ReportOrder"]            = i + 1;
                    rowContext["ReportBookGuid"]         = ReportBookGuid;
                    rowContext["ReportName"]             = reportName;
                    rowContext["ReportGuid"]             = reportGuid;
                    rowContext["ReportShareLevel"]       = reportShareLevel;
                    rowContext["ShortReportDescription"] = shortDescription;
                    tableContext.Rows.Add(rowContext);
                    addedRows.Add(rowContext);
                }
            }

            try
            {
                // Constraint violations caused by the rows added above surface here, not at
                // Rows.Add.
                tableContext.EndLoadData();
            }
            catch
            {
                // The book and its items are put back as they were before this call.
                if (rowPitchBook != null)
                {
                    // A book row created by this call is removed entirely.
                    tableBook.Rows.Remove(rowPitchBook);
                }
                else
                {
                    // An existing book row gets back the values captured before the update.
                    rowsBook[0].ItemArray = bookValues;
                }
                // New item rows are removed before old ones return, so their keys cannot clash
                // with the restored rows.
                foreach (DataRow added in addedRows)
                {
                    tableContext.Rows.Remove(added);
                }
                for (int i = 0; i < removedRows.Count; i++)
                {
                    // A row that was Unchanged or Modified is still in the table as Deleted.
                    // RejectChanges undeletes it, and saved values reapply any unsaved edits on
                    // top of its original version.
                    if (removedRows[i].RowState == DataRowState.Deleted)
                    {
                        removedRows[i].RejectChanges();
                        if (removedValues[i] != null)
                        {
                            removedRows[i].ItemArray = removedValues[i];
                        }
                    }
                    else
                    {
                        // A row deleted from the Added state was detached, so it is added back
                        // from its saved values and becomes Added again.
                        tableContext.Rows.Add(removedValues[i]);
                    }
                }
                dataSet.EnforceConstraints = enforceConstraints;
                // Rethrows the original exception after the data set is restored. The public
                // callers report it and return false.
                throw;
            }
            result = true;

            return result;
        }


        /// <summary>
        /// Returns true when no book in the data set has this exact name, so the name is free. The
        /// match ignores case by default, and deleted rows are not counted.
        /// </summary>
        public static bool DoCheckName(DataSet dataSet, string name)
        {
            DataTable tableBook = dataSet.Tables["ListReportBooks"];

            DataRow[] rowsBook = tableBook.Select(string.Format("Name ='{0}'", EscapeFilterValue(name)));
            if (rowsBook.Length == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes only the item rows of the given book and leaves the book row for the caller to
        /// delete. It returns 1 for any non-null row, even one with no items, and 0 for null.
        /// </summary>
        public int DeleteReportPitchBook(DataRow rowReportPitchBook, DataSet dataSet)
        {
            int result = 0;

            if (rowReportPitchBook != null)
            {
                // The book row must still be undeleted when this runs, since reading a deleted
                // row's current values throws. DeleteGroup therefore calls it before deleting the
                // book row.
                string ReportBookGuid  = (string)rowReportPitchBook["ReportBookGuid"];

                DataTable tableContext = dataSet.Tables["ReportBookContext"];
                DataRow[] rowsContext = tableContext.Select(" ReportBookGuid='" + ReportBookGuid + "' ");
                for (int i = rowsContext.Length - 1; i >= 0; i--)
                {
                    rowsContext[i].Delete();
                }

                result++;
            }

            return result;
        }

        /// <summary>
        /// Deletes the book and all its items, returning 1, or returns 0 when the guid is null or
        /// not found. The group row is kept even if it becomes empty.
        /// </summary>
        public int DeleteReportPitchBook(string ReportBookGuid, DataSet dataSet)
        {
            int result = 0;

            if (ReportBookGuid != null)
            {
                DataTable tableBooks = dataSet.Tables["ListReportBooks"];
                DataRow[] rowsPitchBook = tableBooks.Select(String.Format("ReportBookGuid ='{0}'", ReportBookGuid));
                if (rowsPitchBook.Length != 0)
                {
                    DataTable tableContext = dataSet.Tables["ReportBookContext"];
                    DataRow[] rowsContext = tableContext.Select(" ReportBookGuid='" + ReportBookGuid + "' ");
                    for (int i = rowsContext.Length - 1; i >= 0; i--)
                    {
                        rowsContext[i].Delete();
                    }

                    rowsPitchBook[0].Delete();
                    result++;
                }
            }

            return result;
        }

        /// <summary>
        /// Deletes the group only when no current book row refers to it, returning 1 if a group row
        /// was deleted. Select skips deleted rows, so books already deleted in memory do not keep
        /// the group alive.
        /// </summary>
        private int CheckGroupOnEmpty(DataSet dataSet, string GroupGuid)
        {
            int result = 0;

            DataTable tableBook = dataSet.Tables["ListReportBooks"];
            DataRow[] rowsBook = tableBook.Select(string.Format(" GroupGuid='{0}' ", GroupGuid));
            if (rowsBook.Length == 0) 
            {
                DataTable tableGroups = dataSet.Tables["Groups"];
                DataRow[] rowsGroups = tableGroups.Select(String.Format(" GroupGuid='{0}' ", GroupGuid));
                if (rowsGroups.Length != 0)
                {
                    rowsGroups[0].Delete();
                    result++;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns group names in ascending order. It returns the single name "Default" when the
        /// table is missing or empty, without adding such a group to the data set.
        /// </summary>
        public StringCollection GetListSubGroup(DataSet dataSet)
        {
            StringCollection result = new StringCollection();
            DataTable tableGroups = dataSet.Tables["Groups"];
            if (tableGroups != null)
            {
                DataRow[] rowsGroups = tableGroups.Select("", " GroupName ASC ");
                for (int i = 0; i < rowsGroups.Length; i++)
                {
                    result.Add((string)rowsGroups[i]["GroupName"]);
                }
            }

            if (result.Count == 0)
            {
                result.Add("Default");
            }

            return result;
        }

        /// <summary>
        /// Deletes the group, each of its books and all their items. The count is 1 for the group
        /// plus 2 per book, so a group with three books returns 7. If the group row is not found,
        /// nothing is deleted and 0 is returned.
        /// </summary>
        public int DeleteGroup(string GroupGuid, DataSet dataSet)
        {
            int result = 0;

            DataTable tableGroups = dataSet.Tables["Groups"];
            DataRow[] rowsGroups = tableGroups.Select(String.Format(" GroupGuid='{0}' ", GroupGuid));
            if (rowsGroups.Length != 0)
            {
                rowsGroups[0].Delete();
                result++;
                DataTable tableBook = dataSet.Tables["ListReportBooks"];
                DataRow[] rowsBook = tableBook.Select(String.Format(" GroupGuid='{0}' ", GroupGuid));
                for (int i = rowsBook.Length - 1; i >= 0; i--)
                {
                    result += DeleteReportPitchBook(rowsBook[i], dataSet);
                    // The book row is deleted only after DeleteReportPitchBook has read its guid.
                    rowsBook[i].Delete();
                    result++;
                }
            }

            return result;
        }

        /// <summary>
        /// Merges the books of the user, shared and 'Z' sets, in that order, into one list keyed 1,
        /// 2, 3 and so on. Each set is sorted by name then guid. Books without items are left out.
        /// </summary>
        public SortedList<int, ReportPitchBookNavigation> GetFullNavigationList()
        {
            DataSet dataSet                                = null;
            SortedList<int, ReportPitchBookNavigation> lis = new SortedList<int, ReportPitchBookNavigation>();

            dataSet = mainForm.dataSetLocalReportsPitchBooks;
            AddListByDataset(dataSet, lis, 'U');
            
            dataSet = mainForm.dataSetSharedReportsPitchBooks;
            // The shared set is skipped when no shared area directory is configured.
            if (ConstantsHolder.sharedAreaDir.Length > 0)
                AddListByDataset(dataSet, lis, 'S');
            
            dataSet = mainForm.dataSetDorveraReportsPitchBooks;
            AddListByDataset(dataSet, lis, 'Z');

            return lis;
        }

        /// <summary>
        /// Appends the books of one set to the list, keyed from list.Count + 1 so keys stay
        /// consecutive across the three calls. In the 'Z' set, one book can be hidden when its
        /// "Z;group;book" string equals a configured setting.
        /// </summary>
        private static void AddListByDataset(DataSet dataSet, SortedList<int, ReportPitchBookNavigation> list, char mark)
        {
            DataTable tableBook = dataSet.Tables["ListReportBooks"];
            DataRow[] rowsPitchBook = tableBook.Select("", " Name  ASC, ReportBookGuid  ASC ");
            for (int i = 0; i < rowsPitchBook.Length; i++)
            {
                string ReportBookGuid = (string)rowsPitchBook[i]["ReportBookGuid"];
                if (mark == 'Z')
                {
                    // Which setting is compared depends on whether AccountingSystem is "Other":
                    // the first setting applies in that case, the second in every other case. At
                    // most the single book whose group and guid match is skipped.
                    if (Settings.Default.AccountingSystem == "Other" && Settings.Default.AdventPitchBook == "Z;" + (string)rowsPitchBook[i]["GroupGuid"] + ";" + ReportBookGuid)
                        continue;
                    else if (Settings.Default.AccountingSystem != "Other" && Settings.Default.OtherPitchBook == "Z;" + (string)rowsPitchBook[i]["GroupGuid"] + ";" + ReportBookGuid)
                        continue;
                }

                ReportPitchBookNavigation rowReportPitchBook = DoGetReportPitchBookNavigation(dataSet, mark, rowsPitchBook, i);

                if (rowReportPitchBook != null)
                {
                    // Books without items come back null and are skipped, so they take no key.
                    list.Add(list.Count + 1, rowReportPitchBook);
                }
            }
        }

        /// <summary>
        /// Builds the navigation entry for one book found by both guids. Returns null when no row
        /// matches or when the book has no items.
        /// </summary>
        public static ReportPitchBookNavigation GetReportPitchBookNavigation(DataSet dataSet, char mark, string ReportBookGuid, string GroupGuid)
        {
            ReportPitchBookNavigation result = null;

            DataTable tableBook = dataSet.Tables["ListReportBooks"];
            DataRow[] rowsPitchBook = tableBook.Select(String.Format(" ReportBookGuid ='{0}' AND GroupGuid = '{1}' ", ReportBookGuid, GroupGuid));
            if (rowsPitchBook.Length != 0)
            {
                result = DoGetReportPitchBookNavigation(dataSet, mark, rowsPitchBook, 0);
            }
            
            return result;
        }

        /// <summary>
        /// Builds the entry from row i of the array. Each stored "ampersand" in book and report
        /// names is turned back into "&amp;". Items are read in ReportOrder order and keyed by that
        /// order.
        /// </summary>
        public static ReportPitchBookNavigation DoGetReportPitchBookNavigation(DataSet dataSet, char mark, DataRow[] rowsReportPitchBooks, int i)
        {
            ReportPitchBookNavigation result  = new ReportPitchBookNavigation();
            
            result.Name                        = ((string)rowsReportPitchBooks[i]["Name"]).Replace("ampersand", "&");
            result.markOfDB                    = mark;
            result.GuidOfGroup                 = (string)rowsReportPitchBooks[i]["GroupGuid"];
            result.GuidOfReportPitchBook       = (string)rowsReportPitchBooks[i]["ReportBookGuid"];
            result.description                 = (string)rowsReportPitchBooks[i]["Description"];

            string preIndex = result.GuidOfGroup.ToString() + "_" + result.GuidOfReportPitchBook.ToString();

            DataTable tableContext = dataSet.Tables["ReportBookContext"];
            DataRow[] rowsContext = tableContext.Select(String.Format(" ReportBookGuid ='{0}' ", result.GuidOfReportPitchBook), " ReportOrder ASC ");
            for (int j = 0; j < rowsContext.Length; j++)
            {
                ReportPitchBookNavigationItem rpbni = new ReportPitchBookNavigationItem();

                // The cast needs ReportOrder to be Int64, as the INTEGER column is typed by
                // FillSchema. Rows added in memory with an int are converted by the column, so the
                // cast holds for them too.
                long ReportOrder             = (long)rowsContext[j]["ReportOrder"];
                rpbni.ReportName             = ((string)rowsContext[j]["ReportName"]).Replace("ampersand", "&");
                rpbni.ReportGuid             = (string)rowsContext[j]["ReportGuid"];
                rpbni.ActionShortDescription = (string)rowsContext[j]["ShortReportDescription"];
                rpbni.ReportShareLevel       = (string)rowsContext[j]["ReportShareLevel"];
                result.Items.Add(ReportOrder, rpbni);
            }

            // Returning null for a book without items is what keeps empty books out of every
            // navigation list.
            if (result.Items.Count > 0)
            {
                return result;
            }

            return null;
        }

        /// <summary>
        /// Restores the user file, the shared file or both from backup, without reloading any data
        /// set. The result is that of the last attempt made: user success followed by shared
        /// failure returns false. An empty shared directory leaves the user result.
        /// </summary>
        public bool Restore(bool user, bool shared)
        {
            bool result = false;
            string path = null;

            if (user)
            {
                path   = Settings.Default.LocalReportPitchBookDir;
                result = CommonFunctions.TryRestoreDataBaseFromBackup(path, dbName);
            }
            if (shared)
            {
                path   = ConstantsHolder.SharedReportPitchBookDir;
                if (path.Length > 0)
                {
                    result = CommonFunctions.TryRestoreDataBaseFromBackup(path, dbName);
                }
            }

            return result;
        }

        /// <summary>
        /// Compacts only one file: the user file when user is true, otherwise the shared file. An
        /// empty directory skips the work and returns false.
        /// </summary>
        public bool Defragment(bool user, bool shared, bool withBackup)
        {
            bool result     = false;
            string path     = null;
            DataSet dataSet = null;
            string type     = null;
            if (user)
            {
                path    = Settings.Default.LocalReportPitchBookDir;
                dataSet = mainForm.dataSetLocalReportsPitchBooks;
                type    = "U";
            }
            else if (shared)
            {
                path    = ConstantsHolder.SharedReportPitchBookDir;
                dataSet = mainForm.dataSetSharedReportsPitchBooks;
                type    = "S";
            }

            if (path.Length > 0)
            {
                result = DoDefragment(type, path, dataSet, withBackup);
            }

            return result;
        }

        /// <summary>
        /// Optionally backs up the file, runs VACUUM on it and traces the elapsed time. Returns
        /// true only if VACUUM itself succeeded. A type other than "U" or "S" leaves the title null
        /// in messages.
        /// </summary>
        public bool DoDefragment(string type, string path, DataSet dataSet, bool withBackup)
        {
            bool result                                    = false;
            string title                                   = null;
            SQLiteConnectionStringBuilder connectionbuider = null;
            try
            {
                DateTime start = DateTime.Now;
                if (withBackup)
                {
                    CommonFunctions.MakeDataBaseBackup(path, dbName);
                }

                connectionbuider = new SQLiteConnectionStringBuilder();
                connectionbuider.DataSource = path + dbName;

                switch (type)
                {
                    case "U":
                        title = " User Portfolio Report Library";
                        break;
                    case "S":
                        title = " Shared Portfolio Report Library";
                        break;
                    default:
                        break;
                }

                // Opening creates the file if it does not exist, so vacuuming an absent library
                // leaves an empty file behind.
                using (SQLiteConnection sqLiteCon  = new SQLiteConnection(connectionbuider.ToString()))
                {
                    sqLiteCon.Open();

                    try
                    {
                        // Vacuum
                        SQLiteCommand cmd = new SQLiteCommand(sqLiteCon);
                        cmd.CommandText = "VACUUM;";
                        cmd.ExecuteNonQuery();
                        result = true;
                    }
                    catch (Exception ex)
                    {
                        // This catch reports a failed VACUUM. The outer catch reports backup or
                        // connection failures; either way the result stays false.
                        CommonFunctions.ExceptionReport(false, false, ex, " VACUUM " + title);
                    }
                }

                DateTime finish = DateTime.Now;
                TimeSpan ts     = finish - start;
                // Elapsed time is logged in seconds with two decimals; 1234 ms is logged as
                // "1.23".
                CommonFunctions.TraceReport(false, false, false, (ts.TotalMilliseconds / 1000).ToString("0.00"), "VACUUM " + title);
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(false, false, ex, " VACUUM " + title);
            }

            return result;
        }

        /// <summary>
        /// Loads the user, 'Z' and shared sets in that order. Both flags are cleared before each
        /// set. User and shared loads that fail get a restore from backup and a reload; if the
        /// restore fails or the reload fails again, a new empty file is created and loaded. The 'Z'
        /// set gets a single attempt with no recovery. The method returns true whatever happens.
        /// </summary>
        public bool Load(bool user, bool shared, bool dorvera)
        {
            bool result = true;
            string path = null;
            if (user)
            {
                needBeRestore = false;
                forceNewDB    = false;
                
                path = Settings.Default.LocalReportPitchBookDir;
                DoLoad(path, mainForm.dataSetLocalReportsPitchBooks, "U");

                if (needBeRestore)
                {
                    needBeRestore = false;
                    if (CommonFunctions.TryRestoreDataBaseFromBackup(path, dbName))
                    {
                        // Second attempt, on the restored file. needBeRestore was cleared above,
                        // so it now reflects only this attempt.
                        DoLoad(path, mainForm.dataSetLocalReportsPitchBooks, "U");
                        if (needBeRestore)
                        {
                            // The backup was no better, so the next load deletes the file and
                            // starts from empty tables.
                            forceNewDB = true;
                            DoLoad(path, mainForm.dataSetLocalReportsPitchBooks, "U");
                        }
                    }
                    else
                    {
                        forceNewDB = true;
                        DoLoad(path, mainForm.dataSetLocalReportsPitchBooks, "U");
                    }
                }
            }

            if (dorvera)
            {
                needBeRestore = false;
                forceNewDB = false;
        
                path = Settings.Default.DorveraReportPitchBookDir;
                DoLoad(path, mainForm.dataSetDorveraReportsPitchBooks, "Z");
            }

            if (shared)
            {
                needBeRestore = false;
                forceNewDB    = false;
                
                path = ConstantsHolder.SharedReportPitchBookDir;
                // With no shared directory configured, the shared data set is left untouched.
                if (path.Length > 0)
                {
                    DoLoad(path, mainForm.dataSetSharedReportsPitchBooks, "S");
                    if (needBeRestore)
                    {
                        needBeRestore = false;
                        if (CommonFunctions.TryRestoreDataBaseFromBackup(path, dbName))
                        {
                            DoLoad(path, mainForm.dataSetSharedReportsPitchBooks, "S");
                            if (needBeRestore)
                            {
                                forceNewDB = true;
                                DoLoad(path, mainForm.dataSetSharedReportsPitchBooks, "S");
                            }
                        }
                        else
                        {
                            forceNewDB = true;
                            DoLoad(path, mainForm.dataSetSharedReportsPitchBooks, "S");
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Empties the data set, makes sure the file exists with its three tables, and fills the
        /// tables with their schema. Any failure is recorded in needBeRestore and reported, never
        /// thrown. The adapters built here are disposed at the end, and DoSave builds its own.
        /// </summary>
        public void DoLoad(string path, DataSet dataSet, string type)
        {
            int result                                     = 0;
            DateTime start                                 = DateTime.Now;
            SQLiteConnectionStringBuilder connectionbuider = new SQLiteConnectionStringBuilder();
            connectionbuider.DataSource                    = path + dbName;

            try
            {
                // Clear followed by AcceptChanges leaves no rows and no pending changes. A failed
                // load therefore leaves the set empty or only partly filled, not holding stale
                // rows.
                dataSet.Clear();
                dataSet.AcceptChanges();

                // Create connection
                using (SQLiteConnection sqLiteCon = new SQLiteConnection(connectionbuider.ToString()))
                using (SQLiteDataAdapter adapterGroups = new SQLiteDataAdapter())
                using (SQLiteDataAdapter adapterReports = new SQLiteDataAdapter())
                using (SQLiteDataAdapter adapterContext = new SQLiteDataAdapter())
                {
                    // The check runs before Open because opening a SQLite connection creates a
                    // missing file. The file is also rebuilt when Load forces it or the global
                    // reset flag is set.
                    if (!File.Exists(path + dbName) || forceNewDB || CommonFunctions.forceGlobalDBRecet)
                    {
                        result = CreateEmptyDB(result, sqLiteCon);
                    }

                    sqLiteCon.Open();

                    using (SQLiteCommand cmd = new SQLiteCommand(sqLiteCon))
                    {
                        cmd.CommandText = "Select GroupGuid, GroupName from Groups ";
                        adapterGroups.SelectCommand = cmd;
                        SQLiteCommandBuilder bld    = new SQLiteCommandBuilder(adapterGroups);
                        adapterGroups.UpdateCommand = bld.GetUpdateCommand();
                        adapterGroups.InsertCommand = bld.GetInsertCommand();
                        adapterGroups.DeleteCommand = bld.GetDeleteCommand();
                        // FillSchema before Fill brings over column types and primary keys.
                        // DoAddUpdate's constraint checks and rollback depend on those keys.
                        adapterGroups.FillSchema(dataSet, SchemaType.Source, "Groups");
                        adapterGroups.Fill(dataSet, "Groups");
                    }

                    using (SQLiteCommand cmd = new SQLiteCommand(sqLiteCon))
                    {
                        cmd.CommandText               = "Select ReportBookGuid, Name, Description, GroupGuid from ListReportBooks ";
                        adapterReports.SelectCommand  = cmd;
                        SQLiteCommandBuilder bld      = new SQLiteCommandBuilder(adapterReports);
                        adapterReports.UpdateCommand  = bld.GetUpdateCommand();
                        adapterReports.InsertCommand  = bld.GetInsertCommand();
                        adapterReports.DeleteCommand  = bld.GetDeleteCommand();
                        adapterReports.FillSchema(dataSet, SchemaType.Source, "ListReportBooks");
                        adapterReports.Fill(dataSet, "ListReportBooks");
                    }

                    using (SQLiteCommand cmd = new SQLiteCommand(sqLiteCon))
                    {
                        cmd.CommandText             = "Select ReportBookGuid,ReportOrder,ReportName,ReportGuid,ReportShareLevel,ShortReportDescription from ReportBookContext ";
                        adapterContext.SelectCommand = cmd;
                        SQLiteCommandBuilder bld     = new SQLiteCommandBuilder(adapterContext);
                        adapterContext.UpdateCommand = bld.GetUpdateCommand();
                        adapterContext.InsertCommand = bld.GetInsertCommand();
                        adapterContext.DeleteCommand = bld.GetDeleteCommand();
                        adapterContext.FillSchema(dataSet, SchemaType.Source, "ReportBookContext");
                        adapterContext.Fill(dataSet, "ReportBookContext");
                    }

                    // Marks all loaded rows Unchanged, so the next Save writes only later edits.
                    dataSet.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                // A missing table in an existing file, a locked file or a corrupt file all end
                // here and trigger Load's recovery path.
                needBeRestore = true;
                CommonFunctions.ExceptionReport(false, false, ex, " Do Load dataset: " + dataSet.DataSetName);
            }

            DateTime finish = DateTime.Now;
            TimeSpan ts     = finish - start;
            CommonFunctions.TraceReport(false, false, false, (ts.TotalMilliseconds / 1000).ToString("0.00"), "Do Load Pitch Books Database" + dataSet.DataSetName);
        }

        /// <summary>
        /// Deletes the database file and creates the three tables on a fresh file, then closes the
        /// connection again so DoLoad's own Open works. The returned value is whatever the last
        /// CREATE TABLE reported.
        /// </summary>
        private int CreateEmptyDB(int result, SQLiteConnection sqLiteCon)
        {
            try
            {
                string connectionString = sqLiteCon.ConnectionString;
                string[] array          = connectionString.Split(';');

                if (array.Length != 0)
                {
                    // The path comes from the first key=value pair of the connection string with
                    // quotes removed, so "data source=D:\Books\x.s3db" yields D:\Books\x.s3db.
                    // This relies on the data source being the first pair.
                    array = array[0].Split('=');
                    string pathName = array[1].Replace("\"", "");
                    if (File.Exists(pathName))
                    {
                        File.Delete(pathName);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed delete is reported but does not stop the method. If the old tables then
                // still exist, the CREATE TABLE below throws into DoLoad's catch.
                CommonFunctions.ExceptionReport(false, false, ex, "Create Empty Pitch Book DB, step: Erase old file: " + sqLiteCon.ConnectionString);
            }
            
            sqLiteCon.Open();
            using (SQLiteCommand cmd = new SQLiteCommand(sqLiteCon))
            {
                cmd.CommandText = "CREATE TABLE [Groups] ([GroupGuid] TEXT  NOT NULL PRIMARY KEY,[GroupName] TEXT  NULL)";
                result          = cmd.ExecuteNonQuery();
                cmd.CommandText = "CREATE TABLE [ListReportBooks] ([ReportBookGuid] TEXT  NOT NULL PRIMARY KEY,[Name] TEXT  NULL,[Description] TEXT  NULL,[GroupGuid] TEXT  NULL)";
                result          = cmd.ExecuteNonQuery();
                // The composite key lets a report appear at most once per book, which is the
                // constraint DoAddUpdate relies on when it checks items.
                cmd.CommandText = "CREATE TABLE [ReportBookContext] ([ReportBookGuid] TEXT  NULL,[ReportOrder] INTEGER DEFAULT '0' NULL,[ReportName] TEXT  NULL,[ReportGuid] TEXT  NULL, [ReportShareLevel] TEXT  NULL,[ShortReportDescription] TEXT  NULL, PRIMARY KEY ([ReportBookGuid],[ReportGuid]))";
                result          = cmd.ExecuteNonQuery();
            }
            sqLiteCon.Close();

            return result;
        }

        /// <summary>
        /// Saves the user set and, when a shared directory is configured, the shared set. The wait
        /// cursor is put back even if saving throws. The 'Z' set is never saved here, and DoSave's
        /// results are discarded.
        /// </summary>
        public void Save(bool user, bool shared)
        {
            mainForm.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                string path = null;
                if (user)
                {
                    path = Settings.Default.LocalReportPitchBookDir;
                    DoSave(path, mainForm.dataSetLocalReportsPitchBooks, "U");
                }
                if (shared)
                {
                    path = ConstantsHolder.SharedReportPitchBookDir;
                    if (path.Trim().Length > 0)
                    {
                        DoSave(path, mainForm.dataSetSharedReportsPitchBooks, "S");
                    }
                }
            }
            finally
            {
                mainForm.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Backs up the file, then writes the changes of groups, books and items in one
        /// transaction, and vacuums afterwards. A failed update is rolled back and the data set
        /// keeps its pending changes for a later save. The method still returns true when only the
        /// transaction failed; false means the backup, the connection or the timing step threw.
        /// </summary>
        public bool DoSave(string path, DataSet dataSet, string type)
        {
            bool result = false;
            try
            {
                DateTime start = DateTime.Now;
		
                CommonFunctions.MakeDataBaseBackup(path, dbName);

                SQLiteConnectionStringBuilder connectionbuider = new SQLiteConnectionStringBuilder();
                connectionbuider.DataSource = path + dbName;

                using (SQLiteConnection sqLiteCon = new SQLiteConnection(connectionbuider.ToString()))
                using (SQLiteDataAdapter adapterGroups = new SQLiteDataAdapter())
                using (SQLiteDataAdapter adapterReports = new SQLiteDataAdapter())
                using (SQLiteDataAdapter adapterContext = new SQLiteDataAdapter())
	            {
                    sqLiteCon.Open();
                    using (SQLiteTransaction tran = sqLiteCon.BeginTransaction())
                    {
                        try
                        {
                            using (SQLiteCommand cmd  = new SQLiteCommand(sqLiteCon))
                            {
                                cmd.CommandText = "Select GroupGuid, GroupName from Groups ";
                                adapterGroups.SelectCommand = cmd;
                                // Only the update command is set explicitly. The command builder
                                // attached to the adapter generates insert and delete commands
                                // when Update meets added or deleted rows.
                                SQLiteCommandBuilder bld = new SQLiteCommandBuilder(adapterGroups);
                                adapterGroups.UpdateCommand = bld.GetUpdateCommand();
                                // Groups, then books, then items are written, all inside the same
                                // transaction.
                                adapterGroups.Update(dataSet, "Groups");
                            }

                            using (SQLiteCommand cmd = new SQLiteCommand(sqLiteCon))
                            {
                                cmd.CommandText = "Select ReportBookGuid, Name, Description, GroupGuid from ListReportBooks ";
                                adapterReports.SelectCommand = cmd;
                                SQLiteCommandBuilder bld = new SQLiteCommandBuilder(adapterReports);
                                adapterReports.UpdateCommand = bld.GetUpdateCommand();
                                adapterReports.Update(dataSet, "ListReportBooks");
                            }

                            using (SQLiteCommand cmd = new SQLiteCommand(sqLiteCon))
                            {
                                cmd.CommandText = "Select ReportBookGuid,ReportOrder,ReportName,ReportGuid,ReportShareLevel,ShortReportDescription from ReportBookContext ";
                                adapterContext.SelectCommand = cmd;
                                SQLiteCommandBuilder bld = new SQLiteCommandBuilder(adapterContext);
                                adapterContext.UpdateCommand = bld.GetUpdateCommand();
                                adapterContext.Update(dataSet, "ReportBookContext");
                            }

                            tran.Commit();
                            // Changes are accepted only after the commit. If any Update fails,
                            // rows keep their Added, Modified or Deleted state for the next
                            // attempt.
                            dataSet.AcceptChanges();
                        }
                        catch (Exception ex)
                        {
                            CommonFunctions.ExceptionReport(false, false, ex, " Update dataset: " + dataSet.DataSetName);
                            // Rollback undoes every table written so far, so the file never holds
                            // half of a save.
                            tran.Rollback();
                        }
                    }

                    try
                    {
                        // VACUUM runs after the transaction block is disposed, since SQLite cannot
                        // vacuum inside an open transaction. Its failure is reported but does not
                        // change the result.
                        using (SQLiteCommand cmd2 = new SQLiteCommand(sqLiteCon))
                        {
                            cmd2.CommandText = "VACUUM;";
                            cmd2.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        CommonFunctions.ExceptionReport(false, false, ex, " VACUUM Admin database");
                    }
                }

                DateTime finish = DateTime.Now;
                TimeSpan ts     = finish - start;
                // Time is logged in seconds, covering the backup, the save and the vacuum.
                CommonFunctions.TraceReport(false, false, false, (ts.TotalMilliseconds / 1000).ToString("0.00"), "Save Pitch Books Database");
                result = true;
            }
            catch (Exception ex)
            {
                // Reached when the backup, the connection or the timing step throws; the result
                // stays false.
                CommonFunctions.ExceptionReport(false, false, ex, " Update dataset: " + dataSet.DataSetName);
            }
            return result;
        }
    }
}
