/*
 * Keeps chart books in DataSets that are stored as XML files on disk, and turns their rows into
 * navigation objects for the UI. Each DataSet holds a "SubGroup" table, a "ListOfChartBooks" table
 * and, for each chart book, a context table named "<SubIndex>_<IndexCB>" whose rows describe its
 * items. Callers add or update a chart book from an XML description, then call Save to write the
 * local and shared files; Load reads all three files back into the DataSets held by the main form.
 * Building navigation drops item rows whose action can no longer be resolved and raises a static
 * flag, so GetFullNavigationList then saves.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Xml;

using System.Data;

using DorteRo.commonGUI;

namespace DorteRo.commonManagement
{
    /// <summary>
    /// One item of a chart book as shown in navigation, built by DoGetChartBookNavigation from one
    /// context row.
    /// </summary>
    public sealed class ChartBookNavigationItem 
    {
        /// <summary>
        /// Display text: the action's corrected title plus its custom view id.
        /// </summary>
        public String Title = null;
        public String MainGuid = null;
        /// <summary>
        /// Median, mean and regression take 0, 1 or 2, parsed from the stored XML fragment; 0 is
        /// kept when the fragment contains none of those digits.
        /// </summary>
        public int median = 0;
        public int mean = 0;
        public int regression = 0;
        /// <summary>
        /// Starts at 1 so an item whose Print fragment has no 0, 1 or 2 still keeps the default
        /// that DoAddUpdate writes ("&lt;Print&gt;1&lt;/Print&gt;").
        /// </summary>
        public int print = 1;

        public ChartBookNavigationItem()
        {
        }

        /// <summary>
        /// True for the same instance, or when Title and MainGuid match ignoring case and all four
        /// numeric flags are equal.
        /// </summary>
        public bool EqualFull(ChartBookNavigationItem compare)
        {
            if (Object.ReferenceEquals(this, compare))
            {
                return true;
            }
            if (string.Compare(Title,compare.Title,true) ==0 && string.Compare(MainGuid,compare.MainGuid,true)==0 
                && print==compare.print && median==compare.median 
                && mean==compare.mean && regression==compare.regression )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Matches on MainGuid alone, ignoring case, so two items for the same action count as
        /// equal even when their flags differ.
        /// </summary>
        public bool EqualByMainGuid(ChartBookNavigationItem compare)
        {
            if (Object.ReferenceEquals(this, compare))
            {
                return true;
            }
            if (string.Compare(MainGuid, compare.MainGuid, true) == 0 )
            {
                return true;
            }
            return false;
        }
    }


    public sealed class ChartBookDBManager
    {
        /// <summary>
        /// Main form cast from the constructor argument; it owns the three chart book DataSets this
        /// class reads and writes.
        /// </summary>
        private MainForm mainForm = null;

        /// <summary>
        /// The leading backslash lets the name be appended straight to a directory setting, e.g.
        /// "C:\Books" + dbName.
        /// </summary>
        private string dbName = @"\pitchBookDataBase.xml";
        /// <summary>
        /// Static, so it is shared by every manager instance; set when navigation building deletes
        /// stale context rows, and cleared by Save.
        /// </summary>
        private static bool needSaveAll = false;

        public ChartBookDBManager(System.Windows.Forms.Form main)
        {
            this.mainForm = (MainForm)main;
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside the quoted literal of a DataTable.Select
        /// filter: "O'Neil" becomes "O''Neil".
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Finds the sub group by name when subGroupIndex is -1, otherwise by index, and creates it
        /// when no row matches. Both ref values are outputs: subGroupIndex ends as the row's
        /// SubGroupIndex and IndexCB as the chart book's index. Any exception is reported and false
        /// is returned.
        /// </summary>
        public bool AddUpdateChartBookByNameAndIndex(string SubGroupName, ref long subGroupIndex,
            ref long IndexCB, string chartBookDescription, DataSet dataSet)
        {
            bool result = false;
            try
            {
                DataTable tableSubGroups = dataSet.Tables["SubGroup"];
                if (subGroupIndex == -1)
                {
                    DataRow[] childRows = tableSubGroups.Select(string.Format(" SubGroupName='{0}' ",EscapeFilterValue(SubGroupName)));
                    if (childRows.Length == 0)
                    {
                        DataRow rowSubGroup = tableSubGroups.NewRow();
                        rowSubGroup["SubGroupName"] = SubGroupName;
                        tableSubGroups.Rows.Add(rowSubGroup);
                        // The index is read back from the new row, so the SubGroupIndex column
                        // must generate it itself and must be Int64 for the cast.
                        subGroupIndex = (Int64)rowSubGroup["SubGroupIndex"];
                    }
                    else
                    {
                        subGroupIndex = (Int64)childRows[0]["SubGroupIndex"];
                    }
                }
                else
                {
                    // With an index given, the name is only used when no row has that index; an
                    // existing row keeps its current name.
                    DataRow[] childRows = tableSubGroups.Select(string.Format(" SubGroupIndex={0} ", subGroupIndex));
                    if (childRows.Length == 0)
                    {
                        DataRow rowSubGroup = tableSubGroups.NewRow();
                        rowSubGroup["SubGroupName"] = SubGroupName;
                        tableSubGroups.Rows.Add(rowSubGroup);
                        subGroupIndex = (Int64)rowSubGroup["SubGroupIndex"];
                    }
                    else
                    {
                        subGroupIndex = (Int64)childRows[0]["SubGroupIndex"];
                    }

                }
                // The `result` argument is only a starting value; DoAddUpdate returns true after
                // it has committed the DataSet.
                result = DoAddUpdate(ref IndexCB,chartBookDescription,dataSet,result,subGroupIndex);


            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(ex, "Fill data of ChartBook: \n\r" +
                   chartBookDescription + "\n\r" + dataSet.DataSetName + " Sub Group Name: "+ SubGroupName);

            }
            return result;
        }

        /// <summary>
        /// Same as AddUpdateChartBookByNameAndIndex but always looks up the sub group by name,
        /// resetting subGroupIndex to -1 first.
        /// </summary>
        public bool AddUpdateChartBook(string SubGroupName,ref long IndexCB, ref long subGroupIndex, string chartBookDescription, DataSet dataSet)
        {
            bool result = false;
            try
            {
                subGroupIndex = -1;
                //Search SubGroup
                DataTable tableSubGroups = dataSet.Tables["SubGroup"];
                DataRow[] childRows = tableSubGroups.Select(string.Format(" SubGroupName='{0}' ", EscapeFilterValue(SubGroupName)));
                if (childRows.Length == 0)
                {
                    DataRow rowSubGroup= tableSubGroups.NewRow();
                    rowSubGroup["SubGroupName"] = SubGroupName;
                    tableSubGroups.Rows.Add(rowSubGroup);
                    subGroupIndex = (Int64)rowSubGroup["SubGroupIndex"];
                 }
                else
                {
                    subGroupIndex = (Int64)childRows[0]["SubGroupIndex"];
                }

                result = DoAddUpdate(ref IndexCB, chartBookDescription, dataSet, result, subGroupIndex);


            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(ex,"Fill data of ChartBook: \n\r" +
                   chartBookDescription +  "\n\r" + dataSet.DataSetName + " Sub Group Name: " + SubGroupName);
                
            }
            return result;
        }

        /// <summary>
        /// Parses the chart book XML, creates or updates its row in ListOfChartBooks, and rebuilds
        /// its context table from ChartBook/Items/Item. Malformed XML or a non-numeric CountPerPage
        /// throws out of here, and the public callers catch and report it.
        /// </summary>
        private static bool DoAddUpdate(ref long IndexCB, string chartBookDescription, DataSet dataSet,
            bool result, Int64 subGroupIndex)
        {
            XmlDocument description = new XmlDocument();
            description.LoadXml(chartBookDescription);

            string titleCB = null;
            string descCB = null;
            // Defaults used when the description lacks the element: 2 charts per page, and
            // "portrait" orientation below.
            int count = 2;
            XmlNode node = description.SelectSingleNode("ChartBook/Title");
            if (node != null)
            {
                titleCB= node.InnerText.Trim();
            }

            node = description.SelectSingleNode("ChartBook/Description");
            if (node != null)
            {
                descCB = node.InnerText.Trim();
            }
            node = description.SelectSingleNode("ChartBook/CountPerPage");
            if (node != null)
            {
                count = Convert.ToInt32(node.InnerText.Trim());
            }


            string orCB = "portrait";
            node = description.SelectSingleNode("ChartBook/Orientation");
            if (node != null)
            {
                orCB = node.InnerText.Trim();
            }
            string table_SUB_ID = null;

            DataRow rowCB = null;
            DataTable tableCharts = dataSet.Tables["ListOfChartBooks"];

            // A row counts as existing only when both IndexCB and SubIndex match, so passing an
            // index from another sub group creates a new row.
            DataRow[] dr = tableCharts.Select("IndexCB =" + IndexCB.ToString() +" AND SubIndex=" + subGroupIndex.ToString() +" ") ;
            if (dr.Length == 0)
            {
                rowCB = tableCharts.NewRow();
                rowCB["Title"] = titleCB;
                rowCB["Description"] = descCB;
                rowCB["Orientation"] = orCB;
                rowCB["ChartPerPage"] = count;
                rowCB["SubIndex"] = subGroupIndex;
                tableCharts.Rows.Add(rowCB);
                // The context table name joins sub group and chart book index, e.g. sub group 3
                // and chart book 7 give "3_7"; DeleteChartBook, UpgradeToDate and
                // DoGetChartBookNavigation rebuild it the same way.
                table_SUB_ID = subGroupIndex.ToString() + "_" + ((Int64)rowCB["IndexCB"]).ToString();
                // New rows get their IndexCB from the table, and it is passed back to the caller
                // through the ref parameter.
                IndexCB = (Int64)rowCB["IndexCB"];
            }
            else
            {
                dr[0]["Title"] = titleCB;
                dr[0]["Description"] = descCB;
                dr[0]["Orientation"] = orCB;
                dr[0]["ChartPerPage"] = count;
                table_SUB_ID = subGroupIndex.ToString() + "_" + IndexCB.ToString(); ;
            }

            DataTable tableContextCB = null;

            if (!dataSet.Tables.Contains(table_SUB_ID))
            {
                // Clone copies only the columns of the pattern table, not its rows, so each chart
                // book starts with an empty table of the same shape.
                tableContextCB = dataSet.Tables["ContextCBPattern"].Clone();
                tableContextCB.TableName = table_SUB_ID;
                dataSet.Tables.Add(tableContextCB);
            }
            else
            {
                tableContextCB = dataSet.Tables[table_SUB_ID];
            }

            // Clearing first makes the table a full replacement of the item list, so items removed
            // from the description disappear.
            tableContextCB.Clear();

            // BeginLoadData suspends constraints and index updates until EndLoadData below, while
            // all items are added.
            tableContextCB.BeginLoadData();

            string action = null;
            string context = null;
            string print=null;
            string median = null;
            string mean = null;
            string regression = null;
            string view =null;
            string outRequest=null;
            XmlNodeList itemsCB = description.SelectNodes(@"ChartBook/Items/Item");
            // Each item field is stored as the OuterXml of its element, e.g. "<Median>2</Median>",
            // or as a default fragment when the element is absent.
            for (int i = 0; i < itemsCB.Count; i++)
            {
                XmlNode node1 = itemsCB[i].SelectSingleNode("Action/ActionDescription");
                if (node1 != null)
                {
                    action = node1.OuterXml;
                }
                else
                {
                    action = "<Action></Action>";
                }
                node1 = itemsCB[i].SelectSingleNode("Context/ContextDescription");
                if (node1 != null)
                {
                    context = node1.OuterXml;
                }
                else
                {
                    context = "<Context></Context>";
                }

                node1 = itemsCB[i].SelectSingleNode("View");
                if (node1 != null)
                {
                    view = node1.OuterXml;
                }
                else
                {
                    // Default view turns on only the top left position.
                    view = "<View><TopLeft>True</TopLeft><TopRight>False</TopRight><BottomLeft>False</BottomLeft><BottomRight>False</BottomRight></View>";
                }

                node1 = itemsCB[i].SelectSingleNode("Print");
                if (node1 != null)
                {
                    print = node1.OuterXml;
                }
                else
                {
                    print = "<Print>1</Print>";
                }

                node1 = itemsCB[i].SelectSingleNode("Median");
                if (node1 != null)
                {
                    median = node1.OuterXml;
                }
                else
                {
                    median = "<Median>0</Median>";
                }

                node1 = itemsCB[i].SelectSingleNode("Mean");
                if (node1 != null)
                {
                    mean = node1.OuterXml;
                }
                else
                {
                    mean = "<Mean>0</Mean>";
                }

                node1 = itemsCB[i].SelectSingleNode("Regression");
                if (node1 != null)
                {
                    regression = node1.OuterXml;
                }
                else
                {
                    regression = "<Regression>0</Regression>";
                }

                node1 = itemsCB[i].SelectSingleNode("OutRequest");
                if (node1 != null)
                {
                    outRequest = node1.OuterXml;
                }
                else
                {
                    outRequest = "<OutRequest></OutRequest>";
                }

                DataRow rowContextCB = tableContextCB.NewRow();
                // Index is 1-based and follows document order; DoGetChartBookNavigation sorts by
                // it to restore the item order.
                rowContextCB["Index"] = i + 1;
                rowContextCB["Action"] = action;
                rowContextCB["Context"] = context;
                rowContextCB["View"] = view;
                rowContextCB["OutRequest"] = outRequest;
                rowContextCB["Print"] = print;
                rowContextCB["Median"] = median;
                rowContextCB["Mean"] = mean;
                rowContextCB["Regression"] = regression;


                tableContextCB.Rows.Add(rowContextCB);
            }

            tableContextCB.EndLoadData();
            // Commits every pending change in the DataSet, including rows other code marked
            // deleted, so they leave the tables now.
            dataSet.AcceptChanges();
            result = true;
            return result;
        }



        /// <summary>
        /// Returns true when no chart book in this DataSet already has the title, i.e. the title is
        /// free; case handling follows the table's CaseSensitive setting.
        /// </summary>
        public static bool DoCheckTitle(DataSet dataSet, string Title)
        {
            DataTable tableCharts = dataSet.Tables["ListOfChartBooks"];
            DataRow[] dr = tableCharts.Select(string.Format("Title ='{0}'", EscapeFilterValue(Title)));
            if (dr.Length == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Looks up the chart book by IndexCB alone and uses the first match. The row is deleted
        /// and 1 returned only when its context table exists; otherwise nothing is removed and 0 is
        /// returned. Passing acceptChanges false lets DeleteSubGroup commit many deletions at once.
        /// </summary>
        public int DeleteChartBook(long IndexCB, DataSet dataSet, bool acceptChanges)
        {
            int result = 0;
            DataTable tableCharts = dataSet.Tables["ListOfChartBooks"];
            DataRow[] dr = tableCharts.Select(" IndexCB=" + IndexCB.ToString() + " ");
            if (dr.Length != 0)
            {
                Int64 subGroupIndex = (Int64)dr[0]["SubIndex"];
                string table_SUB_ID = ((Int64)dr[0]["SubIndex"]).ToString() + "_" +((Int64)dr[0]["IndexCB"]).ToString();
                if (dataSet.Tables.Contains(table_SUB_ID))
                {
                    dataSet.Tables.Remove(table_SUB_ID);
                    dr[0].Delete();
                    result++;
                }
            }
            if (acceptChanges)
            {
                dataSet.AcceptChanges();
            }
            return result;
        }

        /// <summary>
        /// Deletes the sub group row when no chart book still references its index; returns 1 if a
        /// row was deleted, else 0, and leaves the change uncommitted.
        /// </summary>
        private int CheckSubGroupOnEmpty(DataSet dataSet, Int64 subIndex)
        {
            int result = 0;
            DataTable tableChartBooks = dataSet.Tables["ListOfChartBooks"];
            DataRow[] dr = tableChartBooks.Select(string.Format(" SubIndex={0} ", subIndex));

            if (dr.Length== 0)
            {
                DataTable tableSubGroup= dataSet.Tables["SubGroup"];
                DataRow[] drt = tableSubGroup.Select(string.Format(" SubGroupIndex={0} ", subIndex));

                if (drt.Length != 0)
                {
                    drt[0].Delete();
                    result++;
                }

            }
            return result;

        }


        /// <summary>
        /// Names come back in ascending order; an empty table yields the single name "Default",
        /// which is not added to the table.
        /// </summary>
        public StringCollection GetListSubGroup( DataSet dataSet)
        {
            StringCollection stringCollection = new StringCollection();
            DataTable tableSubGroups = dataSet.Tables["SubGroup"];
            DataRow[] rows = tableSubGroups.Select("", " SubGroupName ASC ");
            for (int i = 0; i < rows.Length; i++)
            {
                stringCollection.Add((string)rows[i]["SubGroupName"]);
            }
            if (stringCollection.Count == 0)
            {
                stringCollection.Add("Default");
            }
            return stringCollection;
        }

        /// <summary>
        /// Deletes the sub group found by name, then each of its chart books, and commits once at
        /// the end. The count includes the sub group row plus each chart book that was removed,
        /// e.g. a group with three chart books that all have context tables returns 4. An unknown
        /// name returns 0 and commits nothing.
        /// </summary>
        public int DeleteSubGroup(string SubGroupName, DataSet dataSet)
        {

            int result = 0;
            long subIndex = -1;

            DataTable tableSubGroups = dataSet.Tables["SubGroup"];
            DataRow[] dr = tableSubGroups.Select(string.Format(" SubGroupName='{0}' ", EscapeFilterValue(SubGroupName)));
            if (dr.Length != 0)
            {
               subIndex = (Int64)dr[0]["SubGroupIndex"];
               dr[0].Delete();
                result++;

                DataTable tableCharts = dataSet.Tables["ListOfChartBooks"];
                DataRow[] drChartBooks = tableCharts.Select(string.Format(" SubIndex={0} ", subIndex));
                // Runs backwards over the array taken before any chart book was deleted, passing
                // false so each deletion waits for the single AcceptChanges below.
                for (int i = drChartBooks.Length - 1; i >= 0; i--)
                {
                    result += DeleteChartBook((Int64)drChartBooks[i]["IndexCB"], dataSet, false);
                }
                dataSet.AcceptChanges();
            }
            return result;
        }

        /// <summary>
        /// Builds one list from the three DataSets in the order local ('U'), shared ('S') and the
        /// third one ('Z'). Keys keep counting across DataSets: two local chart books get keys 1
        /// and 2 and a shared one gets key 3.
        /// </summary>
        public SortedList<int, ChartBookNavigation> GetFullNavigationList()
        {
            DataSet dataSet = null;
            SortedList<int, ChartBookNavigation> listNavigation = new SortedList<int, ChartBookNavigation>(); 

            dataSet = mainForm.dataSetLocalChartBooks;
            AddListByDataset(dataSet, listNavigation, 'U');

            dataSet = mainForm.dataSetSharedChartBooks;
            AddListByDataset(dataSet, listNavigation, 'S');

            dataSet = mainForm.dataSetDorveraChartBooks;
            AddListByDataset(dataSet, listNavigation, 'Z');

            // Building navigation may have deleted context rows that point to actions that no
            // longer exist; this saves the local and shared files so those deletions are written.
            if (needSaveAll)
            {
                Save();
            }

            return listNavigation;

        }

        /// <summary>
        /// Adds chart books sorted by title; those with no usable items come back null and are
        /// skipped, so keys stay contiguous from list.Count + 1.
        /// </summary>
        private static void AddListByDataset(DataSet dataSet, SortedList<int, ChartBookNavigation> list, char mark)
        {
            DataTable tableCharts = dataSet.Tables["ListOfChartBooks"];
            DataRow[] rowsChartBooks = tableCharts.Select("", " Title  ASC ");
            for (int i = 0; i < rowsChartBooks.Length; i++)
            {
                ChartBookNavigation chartBookNavigation = DoGetChartBookNavigation(dataSet,mark,rowsChartBooks,i);
                if (chartBookNavigation != null)
                {
                    list.Add(list.Count + 1, chartBookNavigation);
                }
            }
        }

        /// <summary>
        /// Returns the navigation for one chart book, or null when no row matches both indexes or
        /// it has no usable items.
        /// </summary>
        public static ChartBookNavigation GetChartBookNavigation(DataSet dataSet, char mark, 
            long indexOfChartBook, Int64 indexOfSubGroup)
        {
            DataTable tableCharts = dataSet.Tables["ListOfChartBooks"];
            DataRow[] rowsChartBooks = tableCharts.Select(string.Format(" IndexCB ={0} AND SubIndex = {1}", indexOfChartBook,indexOfSubGroup));
            if (rowsChartBooks.Length != 0)
            {
                return DoGetChartBookNavigation(dataSet, mark, rowsChartBooks, 0);
            }
            return null;
        }

        /// <summary>
        /// Turns row i into a ChartBookNavigation and fills its items from the matching context
        /// table in Index order. A context row whose Action fragment does not parse, or whose
        /// action GUID the execute manager no longer knows, is marked deleted and needSaveAll is
        /// set. Returns null when no item survives, even if the chart book row exists.
        /// </summary>
        public static ChartBookNavigation DoGetChartBookNavigation(DataSet dataSet, 
            char mark, DataRow[] rowsChartBooks, int i)
        {
            ChartBookNavigation chartBookNavigation = new ChartBookNavigation();
            // Stored titles hold the word "ampersand" in place of the character, so it is turned
            // back into "&" for display.
            chartBookNavigation.Name = ((string)rowsChartBooks[i]["Title"]).Replace("ampersand", "&");
            chartBookNavigation.Orientation = (string)rowsChartBooks[i]["Orientation"];
            chartBookNavigation.CountPerPage = (int)rowsChartBooks[i]["ChartPerPage"];
            chartBookNavigation.markOfDB = mark;
            chartBookNavigation.indexOfSubGroup = (Int64)rowsChartBooks[i]["SubIndex"];
            chartBookNavigation.indexOfChartBook = (Int64)rowsChartBooks[i]["IndexCB"];
            chartBookNavigation.description = (string)rowsChartBooks[i]["Description"];

            string table_SUB_ID = chartBookNavigation.indexOfSubGroup.ToString() + "_" + chartBookNavigation.indexOfChartBook.ToString();

            if (dataSet.Tables.Contains(table_SUB_ID))
            {
                DataTable tableContextCB = dataSet.Tables[table_SUB_ID];

                DataRow[] rowsContextCB = tableContextCB.Select("", " Index ASC ");
                for (int j = 0; j < rowsContextCB.Length; j++)
                {
                    ChartBookNavigationItem item = new ChartBookNavigationItem();

                    ActionDescription action = ActionDescription.FromString((string)rowsContextCB[j]["Action"]);
                    if (action != null)
                    {
                        // The stored action is only used for its GUID; the current action
                        // definition is looked up so titles reflect the live action.
                        action = CommonFunctions.main.executeManager.GetActionByGUID(action.mainGUID);
                        if (action != null)
                        {
                            action.title = action.title.Replace("ampersand", "&");
                            int Index = (int)rowsContextCB[j]["Index"];
                            string menuText = CommonFunctions.CorrectPitchBookItemDisplayTitle(action);
                            item.Title = menuText + CommonFunctions.placeIDOfCustomView(action);
                            item.MainGuid = action.mainGUID;
                            string print = (string)rowsContextCB[j]["Print"];
                            // The stored value is the whole XML fragment, so digits are searched
                            // in the text in the order 0, 1, 2: "<Print>2</Print>" gives 2. If no
                            // digit matches, the item keeps its field default.
                            if (print.Contains("0"))
                            {
                                item.print = 0;
                            }
                            else if (print.Contains("1"))
                            {
                                item.print = 1;
                            }
                            else if (print.Contains("2"))
                            {
                                item.print = 2;
                            }

                            string median = (string)rowsContextCB[j]["Median"];
                            if (median.Contains("0"))
                            {
                                item.median = 0;
                            }
                            else if (median.Contains("1"))
                            {
                                item.median = 1;
                            }
                            else if (median.Contains("2"))
                            {
                                item.median = 2;
                            }

                            string mean = (string)rowsContextCB[j]["Mean"];
                            if (mean.Contains("0"))
                            {
                                item.mean = 0;
                            }
                            else if (mean.Contains("1"))
                            {
                                item.mean = 1;
                            }
                            else if (mean.Contains("2"))
                            {
                                item.mean = 2;
                            }

                            string regression = (string)rowsContextCB[j]["Regression"];
                            if (regression.Contains("0"))
                            {
                                item.regression = 0;
                            }
                            else if (regression.Contains("1"))
                            {
                                item.regression = 1;
                            }
                            else if (regression.Contains("2"))
                            {
                                item.regression = 2;
                            }

                            // Item keys run from 1 in the order the context rows were sorted.
                            chartBookNavigation.Items.Add(chartBookNavigation.Items.Count + 1, item);
                        }
                        else
                        {
                            // Delete only marks the row; it leaves the table when AcceptChanges
                            // runs, which DoSave does before writing.
                            rowsContextCB[j].Delete();
                            needSaveAll = true;
                        }
                    }
                    else
                    {
                        rowsContextCB[j].Delete();
                        needSaveAll = true;
                    }
                }
            }

            if (chartBookNavigation.Items.Count > 0)
            {
                return chartBookNavigation;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Each store is loaded only when its file exists; the setting TEnvironment switches every
        /// directory to its TE variant. The shared directory may be empty, in which case it is
        /// skipped. The method returns true in every case.
        /// </summary>
        public bool Load()
        {
            bool result = true;
            string path = null;


            if(!Properties.Settings.Default.TEnvironment) 
            {
                path = Properties.Settings.Default.LocalPitchBookDir;
            }
            else
            {
                path = Properties.Settings.Default.LocalPitchBookDirTE;
            }

            if (System.IO.File.Exists(path + dbName))
            {
                DoLoad(path, mainForm.dataSetLocalChartBooks);
            }

            if (!Properties.Settings.Default.TEnvironment)
            {
                path = Properties.Settings.Default.DorveraPitchBookDir;
            }
            else
            {
                path = Properties.Settings.Default.DorveraPitchBookDirTE;
            }

            if (System.IO.File.Exists(path + dbName))
            {
                DoLoad(path, mainForm.dataSetDorveraChartBooks);
            }

            if (!Properties.Settings.Default.TEnvironment)
            {
                path = Properties.Settings.Default.SharedPitchBookDir;
            }
            else
            {
                path = Properties.Settings.Default.SharedPitchBookDirTE;
            }

            if (path.Length>0 && System.IO.File.Exists(path + dbName))
            {
                DoLoad(path, mainForm.dataSetSharedChartBooks);
            }


            return result;

        }

        /// <summary>
        /// Keeps an empty copy of the current schema, clears the DataSet and reads the file
        /// together with its embedded schema. If the upgrade added columns, the file is rewritten
        /// right away. On failure the error is reported and the file is copied to a name ending in
        /// "___" plus the current time.
        /// </summary>
        public void DoLoad(string path, DataSet dataSet)
        {
            DataSet lastStructureDB = null;
            try
            {
                lastStructureDB = dataSet.Clone();
                dataSet.Clear();
                dataSet.ReadXml(path + dbName, XmlReadMode.ReadSchema);
                if (UpgradeToDate(lastStructureDB, dataSet))
                {
                    DoSave(path, dataSet);
                };
                return;

            }
            catch (Exception ex)
            {
                // The characters '/', ':' and ' ' in the time text are replaced with '_' so the
                // result is usable in a file name.
                string filename = path + dbName + "___" + DateTime.Now.ToString().Replace('/', '_').Replace(':', '_').Replace(' ', '_');
                CommonFunctions.ExceptionReport(ex, "Try Load From: " + path + dbName + "\r\nSave bad file as:" + filename);
                //There are problem. Loading empty database and save the problematic file
                if (lastStructureDB != null)
                {
                    dataSet = lastStructureDB.Clone();
                }
                System.IO.File.Copy(path + dbName, filename);
            }


        }

        /// <summary>
        /// Adds the item columns that later code reads to context tables from older files: Print,
        /// Median, Mean and Regression when Print is missing, or the last three when only Print is
        /// present. New columns get the same default fragments DoAddUpdate writes, so existing rows
        /// read as print 1 and the others 0. Returns true when anything was added, and commits in
        /// that case.
        /// </summary>
        private bool UpgradeToDate(DataSet lastStructureDB, DataSet dataSet)
        {
            bool result = false;

            DataTable tableChartBooks = dataSet.Tables["ListOfChartBooks"];
            DataRow[] rowsChartBooks = tableChartBooks.Select();
            if (rowsChartBooks.Length != 0)
            {
                for (int i = 0; i < rowsChartBooks.Length; i++)
                {
                    Int64 indexSubGroup = (Int64)rowsChartBooks[i]["SubIndex"];
                    string table_SUB_ID;
                    table_SUB_ID = ((Int64)rowsChartBooks[i]["SubIndex"]).ToString() + "_" + ((Int64)rowsChartBooks[i]["IndexCB"]).ToString();
                    if (dataSet.Tables.Contains(table_SUB_ID))
                    {

                        if (!dataSet.Tables[table_SUB_ID].Columns.Contains("Print"))
                        {
                            DataColumn columnPrint = new DataColumn("Print", typeof(string));
                            columnPrint.Caption = "Print";
                            columnPrint.DefaultValue = "<Print>1</Print>";
                            dataSet.Tables[table_SUB_ID].Columns.Add(columnPrint);


                            DataColumn columnMedian = new DataColumn("Median", typeof(string));
                            columnMedian.Caption = "Median";
                            columnMedian.DefaultValue = "<Median>0</Median>";
                            dataSet.Tables[table_SUB_ID].Columns.Add(columnMedian);

                            DataColumn columnMean = new DataColumn("Mean", typeof(string));
                            columnMean.Caption = "Mean";
                            columnMean.DefaultValue = "<Mean>0</Mean>";
                            dataSet.Tables[table_SUB_ID].Columns.Add(columnMean);

                            DataColumn columnRegression = new DataColumn("Regression", typeof(string));
                            columnRegression.Caption = "Regression";
                            columnRegression.DefaultValue = "<Regression>0</Regression>";
                            dataSet.Tables[table_SUB_ID].Columns.Add(columnRegression);

                            result = true;
                        }
                        else
                        {
                            if (dataSet.Tables[table_SUB_ID].Columns.Contains("Median"))
                            {
                                // This ends the whole loop, not just this table, so the scan stops
                                // at the first context table that already has Median.
                                break;
                            }

                            DataColumn columnMedian = new DataColumn("Median", typeof(string));
                            columnMedian.Caption = "Median";
                            columnMedian.DefaultValue = "<Median>0</Median>";
                            dataSet.Tables[table_SUB_ID].Columns.Add(columnMedian);

                            DataColumn columnMean = new DataColumn("Mean", typeof(string));
                            columnMean.Caption = "Mean";
                            columnMean.DefaultValue = "<Mean>0</Mean>";
                            dataSet.Tables[table_SUB_ID].Columns.Add(columnMean);

                            DataColumn columnRegression = new DataColumn("Regression", typeof(string));
                            columnRegression.Caption = "Regression";
                            columnRegression.DefaultValue = "<Regression>0</Regression>";
                            dataSet.Tables[table_SUB_ID].Columns.Add(columnRegression);


                            result = true;
                        }
                    }
                }
            }
            if (result)
            {
                dataSet.AcceptChanges();
            }
            return result;
        }
 
        /// <summary>
        /// Writes the local DataSet and, when its directory setting is not blank, the shared one;
        /// the third DataSet is loaded but not written here. The finally block clears needSaveAll
        /// and restores the cursor even when a write throws.
        /// </summary>
        public void Save()
        {
            mainForm.Cursor = Cursors.WaitCursor;

            try
            {
                string path = null;

                if (!Properties.Settings.Default.TEnvironment)
                {
                    path = Properties.Settings.Default.LocalPitchBookDir;
                }
                else
                   {
                      path = Properties.Settings.Default.LocalPitchBookDirTE;
                   }

                this.DoSave(path, mainForm.dataSetLocalChartBooks);

                if (!Properties.Settings.Default.TEnvironment)
                {
                    path = Properties.Settings.Default.SharedPitchBookDir;
                }
                else
                {
                    path = Properties.Settings.Default.SharedPitchBookDirTE;
                }

                if (path.Trim().Length > 0)
                {
                    this.DoSave(path, mainForm.dataSetSharedChartBooks);
                }

            }
            finally
            {
                needSaveAll = false;
                mainForm.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies the existing file into a BackUp subfolder, commits pending changes and writes the
        /// DataSet with its schema, logging the time taken. Any failure, including the backup step,
        /// is reported and the write is tried once more without a backup. Returns true when either
        /// write succeeded.
        /// </summary>
        public bool DoSave(string path, DataSet dataSet)
        {
            bool result = false;
            try
            {
                /*backup */
                if (!System.IO.Directory.Exists(path + "\\BackUp"))
                {
                    System.IO.Directory.CreateDirectory(path + "\\BackUp");
                }
                if (System.IO.File.Exists(path + dbName))
                {
                    // Backup name is the base name, the date as yyyy-MM-dd, then hour, minute and
                    // second without padding, e.g. 9:05:03 becomes "9-5-3". Two saves in the same
                    // second give the same name, so File.Copy throws because it does not
                    // overwrite, and the retry path below writes the file.
                    string daily = path + "\\BackUp\\" + System.IO.Path.GetFileNameWithoutExtension(dbName) + " "
                        + DateTime.Now.ToString("yyyy-MM-dd") + " " + DateTime.Now.Hour.ToString() + "-" + DateTime.Now.Minute.ToString() + "-" + DateTime.Now.Second +".xml";

                    System.IO.File.Copy(path + dbName, daily);
                }

                DateTime d1 = DateTime.Now;

                // AcceptChanges removes rows marked deleted, such as context rows dropped during
                // navigation building, before the XML is written.
                dataSet.AcceptChanges();
                dataSet.WriteXml(path + dbName, XmlWriteMode.WriteSchema);

                DateTime d2 = DateTime.Now;
                TimeSpan diff = d2 - d1;

                // Elapsed time is logged in seconds with two decimals, e.g. 250 ms becomes "0.25".
                CommonFunctions.TraceReport((diff.TotalMilliseconds / 1000.0).ToString("0.00"), "Save Pitch Books Database");


                result = true;
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(ex, "1 Save Pitch Books Database To " + path + dbName);
                // The retry repeats the commit and write but skips the backup, so it still saves
                // after a failed backup copy.
                try
                {
                    DateTime d1 = DateTime.Now;

                    dataSet.AcceptChanges();
                    dataSet.WriteXml(path + dbName, XmlWriteMode.WriteSchema);

                    DateTime d2 = DateTime.Now;
                    TimeSpan diff = d2 - d1;

                    CommonFunctions.TraceReport((diff.TotalMilliseconds / 1000.0).ToString("0.00"), "Save Pitch Books Database");


                    result = true;

                }
                catch (Exception exception)
                {
                    CommonFunctions.ExceptionReport(exception, "2 Save Pitch Books Database To " + path + dbName);
                }

            }
            return result;
        }

    }
}
