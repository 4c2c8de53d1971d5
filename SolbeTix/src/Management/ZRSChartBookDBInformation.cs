/*
 * Reads chart book databases from three sources (local, shared and Dorvera), each from its own
 * pitchBookDataBase.xml into a separate DataSet. Load must run before any lookup, because an
 * unloaded DataSet contributes no books. GetFullNavigationList turns every book that has items
 * into a ZrsChartBookNavigation, tags it 'U', 'S' or 'Z' by source, and numbers the books 1..N.
 * ExtractOnlyListOfPitchBooksNames shows that list as "Name (X)" strings, and
 * ConvertNameToPitchBookFullInfo parses such a string back to the book's indexes.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml;

using System.Windows.Forms;

using SolbeTix.Constants;

using System.Data;

namespace SolbeTix.Management
{
    public sealed class ZRSChartBookDBInformation
    {
        private DataSet dataSetDorveraChartBooks;
        private DataSet dataSetSharedChartBooks;
        private DataSet dataSetLocalChartBooks;
        /// <summary>
        /// Begins with a backslash because it is appended straight to a folder path with no
        /// separator.
        /// </summary>
        private String dbName = "\\pitchBookDataBase.xml";

        public ZRSChartBookDBInformation() 
        {
            dataSetDorveraChartBooks = new DataSet();
            dataSetSharedChartBooks = new DataSet();
            dataSetLocalChartBooks = new DataSet();

        }

        public StringCollection ExtractOnlyListOfPitchBooksNames()
        {

            StringCollection listOfNamesOnly = new StringCollection();
            SortedList<Int32, ZrsChartBookNavigation> listOfPitchBooksNavigation = GetFullNavigationList();
            for (Int32 i = 1; i <= listOfPitchBooksNavigation.Count; i++)
            {
                ZrsChartBookNavigation navigation = listOfPitchBooksNavigation[i];
                // A book titled "Q1 Results" from the shared database is shown as "Q1 Results
                // (S)", the form that ConvertNameToPitchBookFullInfo parses.
                listOfNamesOnly.Add(navigation.Name.Replace("ampersand", "&") + " (" + navigation.markOfDB.ToString() + ")");
            }

            return listOfNamesOnly;

        }

        public String ConvertNameToPitchBookFullInfo(String name)
        {
            String nameResult = String.Empty;

            Char source = ' ';
            String temp = name.Replace("PitchBook_", "");

            Int32 sourcePos = temp.LastIndexOf('(');
            // Accepts only text with exactly two characters after the last '('. For "Q1 Results
            // (S)" the length is 14 and '(' is at 11, so 14 - 11 = 3, the mark is 'S', and
            // nameOnly is the first 10 characters, "Q1 Results", which drops the space before '('.
            if ((temp.Length - sourcePos) == 3)
            {
                source = temp[sourcePos + 1];
                if ((sourcePos - 1) < temp.Length)
                {
                    String nameOnly = temp.Substring(0, sourcePos - 1).Replace("&", "ampersand");

                    SortedList<Int32, ZrsChartBookNavigation> listPitchBooks = GetFullNavigationList();
                    for (Int32 i = 1; i <= listPitchBooks.Count; i++)
                    {
                        ZrsChartBookNavigation navigation = listPitchBooks[i];
                        // Both sides spell '&' as "ampersand", so the titles match in either form.
                        // The source mark must also match, because the same title can exist in
                        // several databases.
                        if (navigation.Name.Replace("&", "ampersand") == nameOnly && navigation.markOfDB == source)
                        {
                            // Produces "PITCHBOOK_<name>;<mark>;<subgroup index>;<chart book
                            // index>". The result stays empty when the format check or the search
                            // fails.
                            nameResult = "PITCHBOOK_" + navigation.Name + ";" + navigation.markOfDB + ";" + navigation.indexOfSubGroup + ";" + navigation.indexOfChartBook;
                            break;
                        }

                    }
                }
            }

            return nameResult;
        }


        public SortedList<Int32, ZrsChartBookNavigation> GetFullNavigationList()
        {
            DataSet usingDataSet = null;
            SortedList<Int32, ZrsChartBookNavigation> resultList = new SortedList<int, ZrsChartBookNavigation>();

            usingDataSet = dataSetLocalChartBooks;
            AddListByDataset(usingDataSet, resultList, 'U');

            usingDataSet = dataSetSharedChartBooks;
            AddListByDataset(usingDataSet, resultList, 'S');

            usingDataSet = dataSetDorveraChartBooks;
            AddListByDataset(usingDataSet, resultList, 'Z');
            return resultList;
        }

        private static void AddListByDataset(DataSet dataSet, SortedList<Int32, ZrsChartBookNavigation> list, Char mark)
        {
            ZrsChartBookNavigation navigation;
            try
            {
                DataTable tableChartBooks;
                DataRow[] rowsChartBooks;
                tableChartBooks = dataSet.Tables["ListOfChartBooks"];
                rowsChartBooks = tableChartBooks.Select("", " Title  ASC ");
                for (Int32 i = 0; i < rowsChartBooks.Length; i++)
                {
                    navigation = DoGetChartBookNavigation(dataSet, mark, rowsChartBooks, i);
                    // Null means a book with no items, and it is skipped. Keys use Count + 1, so
                    // the numbering continues across sources in the order local, shared, Dorvera
                    // without gaps.
                    if (navigation != null)
                        list.Add(list.Count + 1, navigation);
                }
            }
            catch (Exception)
            {
                // If the ListOfChartBooks table is missing (for example, in a DataSet that was
                // never loaded), the table is null and Select throws. That source then adds
                // nothing, and rows added before the failure are kept.
                ;
            }
        }

        public static ZrsChartBookNavigation GetChartBookNavigation(DataSet dataSet, Char mark, Int64 indexOfChartBook, Int64 indexOfSubGroup)
        {
            DataTable tableChartBooks;
            DataRow[] rowsChartBooks;

            tableChartBooks = dataSet.Tables["ListOfChartBooks"];
            rowsChartBooks = tableChartBooks.Select(" IndexCB =" + indexOfChartBook + " AND SubIndex = " + indexOfSubGroup);
            if(rowsChartBooks.Length > 0)
            {
                return DoGetChartBookNavigation(dataSet, mark, rowsChartBooks, 0);
            }            
            return null;
        }

        public static ZrsChartBookNavigation DoGetChartBookNavigation(DataSet dataSet, Char mark, DataRow[] rowsChartBooks, Int32 i)
        {
            ZrsChartBookNavigation navigation;

            navigation = new ZrsChartBookNavigation();

            // The direct casts need the column types from the file's schema (Int32 ChartPerPage
            // and Index, Int64 SubIndex and IndexCB) and throw on DBNull.
            navigation.Name = ((String)rowsChartBooks[i]["Title"]).Replace("ampersand", "&");
            navigation.Orientation = (String)rowsChartBooks[i]["Orientation"];
            navigation.CountPerPage = (Int32)rowsChartBooks[i]["ChartPerPage"];
            navigation.markOfDB = mark;

            navigation.indexOfSubGroup = (Int64)rowsChartBooks[i]["SubIndex"];
            navigation.indexOfChartBook = (Int64)rowsChartBooks[i]["IndexCB"];
            navigation.description      = (String)rowsChartBooks[i]["Description"];

            // The items live in a table named "<SubIndex>_<IndexCB>", for example "3_7" for
            // subgroup 3 and chart book 7.
            String tableName = navigation.indexOfSubGroup.ToString() + "_" + navigation.indexOfChartBook.ToString();

            if (dataSet.Tables.Contains(tableName) == true)
            {
                DataRow[] itemPitchRows = dataSet.Tables[tableName].Select("", " Index ASC ");
                for (Int32 j = 0; j < itemPitchRows.Length; j++)
                {
                    ZrsChartBookNavigationItem navigationItem;
                    navigationItem = new ZrsChartBookNavigationItem();

                    Int32 index = (Int32)itemPitchRows[j]["Index"];

                    // Items are keyed by the Index column, so Items stays sorted by it. A repeated
                    // Index makes SortedList.Add throw.
                    navigation.Items.Add(index, navigationItem);
                }
            }

            // A book with no items table, or with an empty one, yields null and is left out of
            // every list.
            if (navigation.Items.Count > 0)
                return navigation;                        
            return null;

        }




        /// <summary>
        /// Always returns true. A missing file leaves that source's DataSet as it was, and DoLoad
        /// swallows read errors.
        /// </summary>
        public Boolean Load(Boolean onlyUser)
        {
            Boolean result = true;

            //LOAD USER CHART BOOKS

            String path = null;

            path = ConstantsHolder.pathToLocalZrsPitchBooks;
            if (File.Exists(path + this.dbName))
                DoLoad(path, dataSetLocalChartBooks);


            path = ConstantsHolder.pathToDorveraZrsPitchBooks;
            if (File.Exists(path + this.dbName))
                DoLoad(path, dataSetDorveraChartBooks);

            //LOAD SHARED CHART BOOKS
            path = ConstantsHolder.pathToSharedZrsPitchBooks;
            if (path.Length > 0)
            {
                if (File.Exists(path + this.dbName))
                    DoLoad(path, dataSetSharedChartBooks);
            }

            return result;
        }


        public void DoLoad(String path, DataSet dataSet)
        {
            try
            {
                dataSet.Clear();
                dataSet.AcceptChanges();
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTD processing is prohibited and no resolver is set, so the reader fetches no
                // external entities or documents.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(path + this.dbName, settings))
                {
                    // ReadSchema takes the column types from the schema inline in the file.
                    dataSet.ReadXml(reader, System.Data.XmlReadMode.ReadSchema);
                }
                dataSet.AcceptChanges();
            }
            catch (Exception)
            {
                // Errors are swallowed, so the DataSet may be left empty or only partly filled.
                ;
            }
        }
    }
}
