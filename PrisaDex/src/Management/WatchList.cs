/*
 * Turns tab-separated quote lines into a sortable table and back into a formatted text report, and
 * splits a list of tickers into child lists grouped by sector, industry or a similar
 * classification. Each WatchList owns a DataTable whose primary key sets the sort order.
 * InitSortOrder first empties the table and sets the key, AddRowForSort then adds one row per
 * line, and InitSortedReport or FormatTotals finally writes every row into lastReport. Missing
 * values travel through that path as sentinels: -1 for prices, volume, codes and custom numbers,
 * and -100000 for changes and Contrib. They come out of the report as "N/A".
 * InitSubListsByOrganize regroups tickersList and, through AddTickerToSubList, creates child
 * WatchList objects that point back at their parent. Several methods read the shared grouping and
 * full data table on CommonFunctions.main, so the key and the rows need the same grouping and
 * membership to line up.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;
using PrisaDex.Constants;
using PrisaDex.Controls;
using PrisaDex.Properties;
using System.Text;
using CommonFunctions = ZBaseWrapper.CommonParts.CommonFunctions;

namespace PrisaDex.Management
{
    /// <summary>
    /// A WatchList is either a top-level list, with itIsMainList true, or a group created by
    /// AddTickerToSubList, with itIsMainList false and parentWatchList set. Every instance, groups
    /// included, builds its own TableSort in the constructor.
    /// </summary>
    public class WatchList
    {
        /// <summary>
        /// Read by AddTickerToSubList for the first-show and level-two-click flags, and handed on
        /// to every sub-list it creates.
        /// </summary>
        public FormNew mainForm;
        /// <summary>
        /// Stays true unless AddTickerToSubList copies the parent's levelTwoExpanded into it on
        /// first show, before any level-two node has been clicked.
        /// </summary>
        public bool expanded = true;
        /// <summary>
        /// The value a parent passes on to the expanded flag of its sub-lists, under that same
        /// first-show condition.
        /// </summary>
        public bool levelTwoExpanded = true;
        /// <summary>
        /// True for a list built directly; AddTickerToSubList sets it to false on every group it
        /// creates.
        /// </summary>
        public bool itIsMainList = true;
        /// <summary>
        /// Left null by the constructor; AddTickerToSubList sets it to the list that created the
        /// group.
        /// </summary>
        public WatchList parentWatchList;
        /// <summary>
        /// Null on a top-level list; AddTickerToSubList sets it on each group.
        /// </summary>
        public string rootWatchListName;
        /// <summary>
        /// For a group this is the translated display name or the undefined key.
        /// InitSubListsByOrganize compares it, ignoring case, with the major market indicators file
        /// name.
        /// </summary>
        public string watchListName;
        /// <summary>
        /// Emptied in place by Init, along with contribDictionary, at the start of each refresh.
        /// </summary>
        public Dictionary<string, Int32> sharesDictionary = new Dictionary<string, int>();
        public Dictionary<string, double> contribDictionary = new Dictionary<string, double>();
        /// <summary>
        /// Must be set before InitSubListsByOrganize runs, because that method reads its Count. A
        /// StringCollection accepts duplicates, so a ticker listed twice is placed twice in its
        /// group.
        /// </summary>
        public StringCollection tickersList;
        /// <summary>
        /// Replaced whole, never appended to, by InitSortedReport and FormatTotals. It holds one
        /// CRLF-terminated line per table row.
        /// </summary>
        public string lastReport;
        public int lineInlastReport = 0;

        /// <summary>
        /// False until InitSubListsByOrganize decides otherwise. AddRowForSort reads it to skip the
        /// classification lookups for this list.
        /// </summary>
        bool ItIsMajorMarketIndicatorsList = false;
        /// <summary>
        /// These totals and their visibility flags start empty or zero, and Init puts them back to
        /// that state.
        /// </summary>
        public bool visibleCommonStockTotal = false;
        public bool visibleShortStockTotal = false;
        public string commonStockTotal = null;
        public string shortStockTotal = null;
        public double commonStockTotalPrcChng = 0.0;
        public double shortStockTotalPrcChng = 0.0;
        public double commonStockTotalValue = 0.0;
        public double shortStockTotalValue = 0.0;
        public ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList typeOfTickerList;

        /// <summary>
        /// The grouping that subWatchLists was last built for. InitSubListsByOrganize compares a
        /// new request with it to choose between rebuilding the groups and only refilling them.
        /// AddRowForSort and InitSortOrder read the grouping from CommonFunctions.main instead of
        /// this field.
        /// </summary>
        public FormNew.OrganizeBy organizeBy = FormNew.OrganizeBy.none;
        /// <summary>
        /// Groups keyed by display name. As a SortedDictionary with the default string comparer, it
        /// enumerates them in name order.
        /// </summary>
        public SortedDictionary<string, WatchList> subWatchLists = new SortedDictionary<string, WatchList>();
        /// <summary>
        /// Holds one row per report line. Its primary key, set by InitSortOrder, gives the order in
        /// which rows are reported.
        /// </summary>
        public DataTable TableSort = null;
        /// <summary>
        /// The fixed columns are kept as fields so that InitSortOrder can put these very DataColumn
        /// objects into the key array.
        /// </summary>
        DataColumn dataColumnSector = null;
        DataColumn dataColumnIndustry = null;
        DataColumn dataColumnSubIndustry = null;
        DataColumn dataColumnGlobalSector = null;
        DataColumn dataColumnRussellSector = null;
        DataColumn dataColumnTicker = null;
        DataColumn dataColumnLast = null;
        DataColumn dataColumnOpen = null;
        DataColumn dataColumnHigh = null;
        DataColumn dataColumnLow = null;
        DataColumn dataColumnVolume = null;
        DataColumn dataColumnNetChange = null;
        DataColumn dataColumnPrcNetChange = null;
        DataColumn dataColumnPrcChangeFromOpenToLast = null;
        DataColumn dataColumnContrib = null;
        DataColumn dataColumnPrcChangeFromAnyDate = null;


        /// <summary>
        /// Builds the sixteen fixed columns of TableSort. Every column keeps AllowDBNull false, so
        /// a column's default value is what a row holds when AddRowForSort never sets it.
        /// </summary>
        public WatchList(FormNew in_mainForm)
        {
            mainForm = in_mainForm;
            // Until InitSortOrder sets a key, the table has neither key nor constraint and accepts
            // duplicate rows.
            TableSort = new DataTable();
            dataColumnSector = new DataColumn();
            dataColumnIndustry = new DataColumn();
            dataColumnSubIndustry = new DataColumn();
            dataColumnGlobalSector = new DataColumn();
            dataColumnRussellSector = new DataColumn();
            dataColumnTicker = new DataColumn();
            dataColumnLast = new DataColumn();
            dataColumnOpen = new DataColumn();
            dataColumnHigh = new DataColumn();
            dataColumnLow = new DataColumn();
            dataColumnVolume = new DataColumn();
            dataColumnNetChange = new DataColumn();
            dataColumnPrcNetChange = new DataColumn();
            dataColumnPrcChangeFromOpenToLast = new DataColumn();
            dataColumnPrcChangeFromAnyDate = new DataColumn();
            dataColumnContrib = new DataColumn();

            // The array order fixes the column indexes: Ticker 0, Last 1 through Contrib 10, then
            // Sector 11 through RussellSector 15. AddRowForSort's i-5 field mapping and the start
            // of the custom columns both rely on this order.
            TableSort.Columns.AddRange(new DataColumn[]{dataColumnTicker, 
                                                           dataColumnLast, 
                                                           dataColumnOpen, 
                                                           dataColumnHigh,
                                                           dataColumnLow, 
                                                           dataColumnVolume, 
                                                           dataColumnNetChange, 
                                                           dataColumnPrcNetChange,
                                                           dataColumnPrcChangeFromOpenToLast, 
                                                           dataColumnPrcChangeFromAnyDate, 
                                                           dataColumnContrib,
                                                           dataColumnSector,
                                                           dataColumnIndustry,
                                                           dataColumnSubIndustry,
                                                           dataColumnGlobalSector,
                                                           dataColumnRussellSector});
            TableSort.TableName = "TablePatternSort";

            // Classification codes default to -1. A row whose code lookup or parse fails keeps -1,
            // which sorts before any code of 0 or more when the table is keyed on that column.
            dataColumnSector.AllowDBNull = false;
            dataColumnSector.ColumnName = "Sector";
            dataColumnSector.DataType = typeof(Int32);
            dataColumnSector.DefaultValue = -1;
            dataColumnIndustry.AllowDBNull = false;
            dataColumnIndustry.ColumnName = "Industry";
            dataColumnIndustry.DataType = typeof(Int32);
            dataColumnIndustry.DefaultValue = -1;
            dataColumnSubIndustry.AllowDBNull = false;
            dataColumnSubIndustry.ColumnName = "SubIndustry";
            dataColumnSubIndustry.DataType = typeof(Int32);
            dataColumnSubIndustry.DefaultValue = -1;
            dataColumnGlobalSector.AllowDBNull = false;
            dataColumnGlobalSector.ColumnName = "GlobalSector";
            dataColumnGlobalSector.DataType = typeof(Int32);
            dataColumnGlobalSector.DefaultValue = -1;
            dataColumnRussellSector.AllowDBNull = false;
            dataColumnRussellSector.ColumnName = "RussellSector";
            dataColumnRussellSector.DataType = typeof(Int32);
            dataColumnRussellSector.DefaultValue = -1;

            // Ticker gets no DataType, so it is a string column, and it has no DefaultValue. It
            // must be set on every row. AddRowForSort always sets it, since Split always returns
            // at least one element.
            dataColumnTicker.AllowDBNull = false;
            dataColumnTicker.ColumnName = "Ticker";
            dataColumnLast.AllowDBNull = false;
            dataColumnLast.ColumnName = "Last";
            dataColumnLast.DataType = typeof(double);
            dataColumnLast.DefaultValue = -1;
            dataColumnOpen.AllowDBNull = false;
            dataColumnOpen.ColumnName = "Open";
            dataColumnOpen.DataType = typeof(double);
            dataColumnOpen.DefaultValue = -1;
            dataColumnHigh.AllowDBNull = false;
            dataColumnHigh.ColumnName = "High";
            dataColumnHigh.DataType = typeof(double);
            dataColumnHigh.DefaultValue = -1;
            dataColumnLow.AllowDBNull = false;
            dataColumnLow.ColumnName = "Low";
            dataColumnLow.DataType = typeof(double);
            dataColumnLow.DefaultValue = -1;
            // Volume is an int column, although AddRowForSort parses it as a double; the double is
            // converted when it is stored.
            dataColumnVolume.AllowDBNull = false;
            dataColumnVolume.ColumnName = "Volume";
            dataColumnVolume.DataType = typeof(int);
            dataColumnVolume.DefaultValue = -1;
            // The change and Contrib columns default to 0, not to the -100000 sentinel. A row
            // whose parsing stops before these fields keeps 0 there and is reported as "0.00"
            // rather than "N/A".
            dataColumnNetChange.AllowDBNull = false;
            dataColumnNetChange.ColumnName = "NetChange";
            dataColumnNetChange.DataType = typeof(double);
            dataColumnNetChange.DefaultValue = 0;
            dataColumnPrcNetChange.AllowDBNull = false;
            dataColumnPrcNetChange.ColumnName = "PrcNetChange";
            dataColumnPrcNetChange.DataType = typeof(double);
            dataColumnPrcNetChange.DefaultValue = 0;
            dataColumnPrcChangeFromOpenToLast.AllowDBNull = false;
            dataColumnPrcChangeFromOpenToLast.ColumnName = "PrcChangeFromOpenToLast";
            dataColumnPrcChangeFromOpenToLast.DataType = typeof(double);
            dataColumnPrcChangeFromOpenToLast.DefaultValue = 0;
            dataColumnPrcChangeFromAnyDate.AllowDBNull = false;
            dataColumnPrcChangeFromAnyDate.ColumnName = "PrcChangeFromAnyDate";
            dataColumnPrcChangeFromAnyDate.DataType = typeof(double);
            dataColumnPrcChangeFromAnyDate.DefaultValue = 0;
            dataColumnContrib.AllowDBNull = false;
            dataColumnContrib.ColumnName = "Contrib";
            dataColumnContrib.DataType = typeof(double);
            dataColumnContrib.DefaultValue = 0;
        }

        /// <summary>
        /// Parses one tab-separated report line into a TableSort row. Fields 0 to 10 are Ticker,
        /// Last, Open, High, Low, Volume, $Chg, %Chg, %Chg(O), %Chg Cust. and Contrib, in that
        /// order; later fields feed the custom columns.
        /// </summary>
        public void AddRowForSort(string reportLine, MonitorWindow.TypeOfMembership membership)
        {
            // A null line adds no row and leaves the table unchanged.
            if (reportLine == null)
            {
                return;
            }

            DataRow dataROW;
            // NewRow gives a detached row that already holds every column default. The row joins
            // the table only at Rows.Add at the end of the method.
            dataROW = TableSort.NewRow();

            // Unparsable or missing fields get sentinels: -1 for prices and volume, -100000 for
            // the change and Contrib columns. The report builders turn exactly these values back
            // into "N/A".
            string[] strArrayOut = reportLine.Split('\t');
            // Reused as the out target of every TryParse below.
            double Value = 0;
            try
            {
                // Any exception below is swallowed and the partly filled row is still added, so a
                // short line keeps the column defaults for the fields it lacks.
                dataROW["Ticker"] = strArrayOut[0];
                // Classification codes are only needed when the table is keyed on a group column,
                // as set up by InitSortOrder under the same condition.
                if ((membership != MonitorWindow.TypeOfMembership.asPartOfAggregateView) && 
                    (CommonFunctions.main.organizeBy != FormNew.OrganizeBy.none))
                {
                    string strMF = ConstantsHolder.modMF ?? "";
                    string strETF = ConstantsHolder.modETF ?? "";
                    string strTicker = null;
                    // Only the last character is removed, whichever suffix matched, so the lookups
                    // below see the ticker without its marker.
                    if (strArrayOut[0].EndsWith("*", StringComparison.Ordinal) ||
                        strArrayOut[0].EndsWith(strMF, StringComparison.Ordinal) ||
                        strArrayOut[0].EndsWith(strETF, StringComparison.Ordinal))
                    {
                        strTicker = strArrayOut[0].Remove(strArrayOut[0].Length - 1);
                    }
                    else
                    {
                        strTicker = strArrayOut[0];
                    }

                    string strSector = null;
                    string strIndustry = null;
                    string strSubIndustry = null;
                    string strGSector = null;
                    string strRSector = null;
                    // For the major market indicators list the strings stay null, TryParse fails,
                    // and the classification columns keep their default of -1.
                    if (!ItIsMajorMarketIndicatorsList)
                    {
                        // Each lookup takes the bare ticker and the main form's full data table,
                        // and returns the code as text, which is parsed to an int below.
                        strSector = CommonFunctions.GetSectorByTicker(strTicker, CommonFunctions.main.dataTableFull);
                        strIndustry = CommonFunctions.GetMIndByTicker(strTicker, CommonFunctions.main.dataTableFull);
                        strSubIndustry = CommonFunctions.GetSubIndByTicker(strTicker, CommonFunctions.main.dataTableFull);
                        strGSector = CommonFunctions.GetGSectorByTicker(strTicker, CommonFunctions.main.dataTableFull);
                        strRSector = CommonFunctions.GetRusselSectorByTicker(strTicker, CommonFunctions.main.dataTableFull);
                    }
                    int Sector;
                    int Industry;
                    int SubIndustry;
                    int GSector;
                    int RSector;
                    // The four codes are written together or not at all. The Russell code is
                    // parsed on its own, so it can be set when the others are not.
                    if (Int32.TryParse(strSector, out Sector) &&
                        Int32.TryParse(strIndustry, out Industry) &&
                        Int32.TryParse(strSubIndustry, out SubIndustry) &&
                        Int32.TryParse(strGSector, out GSector))
                    {
                        dataROW["Sector"] = Sector;
                        dataROW["Industry"] = Industry;
                        dataROW["SubIndustry"] = SubIndustry;
                        dataROW["GlobalSector"] = GSector;
                    }
                    if (Int32.TryParse(strRSector, out RSector))
                    {
                        dataROW["RussellSector"] = RSector;
                    }
                }
                // A price field that does not parse keeps the -1 sentinel. For example, "12.50"
                // stores 12.5, and "" or "abc" stores -1. TryParse follows the current culture's
                // number format.
                dataROW["Last"] = double.TryParse(strArrayOut[1], out Value) ? Value : -1;
                dataROW["Open"] = double.TryParse(strArrayOut[2], out Value) ? Value : -1;
                dataROW["High"] = double.TryParse(strArrayOut[3], out Value) ? Value : -1;
                dataROW["Low"] = double.TryParse(strArrayOut[4], out Value) ? Value : -1;
                // Volume goes through double.TryParse like the prices, so "1500" stores 1500 and a
                // blank field stores -1.
                dataROW["Volume"] = double.TryParse(strArrayOut[5], out Value) ? Value : -1;
                // A change of -1 is an ordinary value, so these columns use -100000 as their
                // missing marker. InitSortedReport and FormatTotals test for exactly this value.
                dataROW["NetChange"] = double.TryParse(strArrayOut[6], out Value) ? Value : -100000;
                dataROW["PrcNetChange"] = double.TryParse(strArrayOut[7], out Value) ? Value : -100000;
                dataROW["PrcChangeFromOpenToLast"] = double.TryParse(strArrayOut[8], out Value) ? Value : -100000;
                dataROW["PrcChangeFromAnyDate"] = double.TryParse(strArrayOut[9], out Value) ? Value : -100000;
                dataROW["Contrib"] = double.TryParse(strArrayOut[10], out Value) ? Value : -100000;
                // The five classification columns come between Contrib and the custom columns in
                // the table but are absent from the line. Table column i therefore reads field
                // i-5; for example, column 16 reads field 11.
                if (strArrayOut.Length > 11)
                {
                    // Walks from the first custom table column to the last. If the line has fewer
                    // fields than the table has columns, indexing throws, the catch swallows the
                    // exception, and the later custom columns keep their defaults.
                    for (int i = ConstantsHolder.indexForCustomReport; i < TableSort.Columns.Count; i++)
                    {
                        // Numeric custom columns store -1 for unparsable text, which is the same
                        // marker InitSortedReport checks before formatting them.
                        if (TableSort.Columns[i].DataType == typeof(Double))
                        {
                            dataROW[i] = double.TryParse(strArrayOut[i - 5], out Value) ? Value : -1;
                        }
                        else
                        {
                            // Text custom columns store the field as it stands, with no trimming
                            // or parsing.
                            dataROW[i] = strArrayOut[i - 5];
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Rows.Add is outside the try, so a row whose primary key values repeat an existing
            // row raises a ConstraintException to the caller.
            TableSort.Rows.Add(dataROW);
        }


        /// <summary>
        /// Resets per-refresh totals and share and contribution maps, but keeps the tickers,
        /// sub-lists and sort table.
        /// </summary>
        public void Init()
        {
            // InitSubListsByOrganize calls this on every existing group before it regroups.
            lineInlastReport = 0;
            commonStockTotal = null;
            shortStockTotal = null;
            visibleCommonStockTotal = false;
            visibleShortStockTotal = false;
            commonStockTotalValue = 0.0;
            shortStockTotalValue = 0.0;
            commonStockTotalPrcChng = 0.0;
            shortStockTotalPrcChng = 0.0;
            // The maps are cleared rather than replaced, so any holder of a reference to them sees
            // them empty.
            sharesDictionary.Clear();
            contribDictionary.Clear();
        }

        /// <summary>
        /// Rebuilds the grouping of tickersList into sub-lists keyed by the classification's
        /// display name.
        /// </summary>
        public void InitSubListsByOrganize(FormNew.OrganizeBy orgBy)
        {
            // Every existing group is reset first, even when a branch below then discards all
            // groups.
            foreach (var item in subWatchLists)
            {
                item.Value.Init();
            }

            // The major market indicators list, matched by file name without regard to case, is
            // never grouped, whatever orgBy asks for.
            if (string.Compare(System.IO.Path.GetFileNameWithoutExtension(Settings.Default.MajorMarketIndicators), watchListName, true) == 0)
            {
                // Earlier groups are dropped and the grouping set back to none, so a later call
                // for another list name rebuilds its groups from empty.
                subWatchLists.Clear();
                organizeBy = FormNew.OrganizeBy.none;
                ItIsMajorMarketIndicatorsList = true;
                return;
            }
            // Recomputed on every call, so the flag always follows the list's current name.
            ItIsMajorMarketIndicatorsList = false;
            // With no grouping, all groups go. The loop below then adds nothing, because its none
            // case only breaks.
            if (orgBy == FormNew.OrganizeBy.none)
            {
                subWatchLists.Clear();
                organizeBy = orgBy;
            }
            else if (orgBy != organizeBy)
            {
                subWatchLists.Clear();
                organizeBy = orgBy;
            }
            else
            {
                // With the same grouping, the group objects, and with them their expanded state,
                // are kept; only their tickers are emptied before refilling. A group that gets no
                // ticker this time stays in the dictionary with an empty tickersList.
                foreach (var item in subWatchLists)
                {
                    item.Value.tickersList.Clear();
                }
            }
            string strSector = null;
            string strIndustry = null;
            string strSubIndustry = null;
            string strGlobalSector = null;
            string strRussellSector = null;
            // Tickers with no classification go under this key. Passing OrganizeBy.none keeps the
            // key from being translated as a code. Sector uses "Undefined", while the other
            // groupings use "UNDEFINED", so these are distinct keys.
            string strUNDEFINED = "Undefined";
            // Each ticker lands in exactly one group, chosen by its position in tickersList.
            // AddTickerToSubList reads the ticker back by that index.
            for (int i = 0; i < tickersList.Count; i++)
            {
                switch (orgBy)
                {
                    case FormNew.OrganizeBy.none:
                        break;
                    case FormNew.OrganizeBy.sector:
                        // A null result means the ticker has no classification of this kind. A
                        // code that exists is passed along with orgBy, so AddTickerToSubList
                        // translates it to a name.
                        strSector = CommonFunctions.GetSectorByTicker(tickersList[i], CommonFunctions.main.dataTableFull);
                        if (strSector != null)
                        {
                            AddTickerToSubList(strSector, i, orgBy);
                        }
                        else
                        {
                            AddTickerToSubList(strUNDEFINED, i, FormNew.OrganizeBy.none);
                        }
                        break;
                    case FormNew.OrganizeBy.industry:
                        strIndustry = CommonFunctions.GetMIndByTicker(tickersList[i], CommonFunctions.main.dataTableFull);
                        if (strIndustry != null)
                        {
                            AddTickerToSubList(strIndustry, i, orgBy);
                        }
                        else
                        {
                            AddTickerToSubList(strUNDEFINED.ToUpper(), i, FormNew.OrganizeBy.none);
                        }
                        break;
                    case FormNew.OrganizeBy.subindustry:
                        strSubIndustry = CommonFunctions.GetSubIndByTicker(tickersList[i], CommonFunctions.main.dataTableFull);
                        if (strSubIndustry != null)
                        {
                            AddTickerToSubList(strSubIndustry, i, orgBy);
                        }
                        else
                        {
                            AddTickerToSubList(strUNDEFINED.ToUpper(), i, FormNew.OrganizeBy.none);
                        }
                        break;
                    case FormNew.OrganizeBy.globalSectors:
                        strGlobalSector = CommonFunctions.GetGSectorByTicker(tickersList[i], CommonFunctions.main.dataTableFull);
                        if (strGlobalSector != null)
                        {
                            AddTickerToSubList(strGlobalSector, i, orgBy);
                        }
                        else
                        {
                            AddTickerToSubList(strUNDEFINED.ToUpper(), i, FormNew.OrganizeBy.none);
                        }
                        break;
                    case FormNew.OrganizeBy.russellSectors:
                        strRussellSector = CommonFunctions.GetRusselSectorByTicker(tickersList[i], CommonFunctions.main.dataTableFull);
                        if (strRussellSector != null)
                        {
                            AddTickerToSubList(strRussellSector, i, orgBy);
                        }
                        else
                        {
                            AddTickerToSubList(strUNDEFINED.ToUpper(), i, FormNew.OrganizeBy.none);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// key_in is a classification code, translated here to the display name that becomes the
        /// sub-list key. Because subWatchLists is a SortedDictionary, groups come out ordered by
        /// that name.
        /// </summary>
        private void AddTickerToSubList(string key_in, int i, FormNew.OrganizeBy org)
        {
            // Starts as the raw argument. With OrganizeBy.none, or a value not listed below, the
            // key stays untranslated, which is how the undefined keys pass through.
            string key = key_in;
            switch (org)
            {
                case FormNew.OrganizeBy.none:
                    break;
                case FormNew.OrganizeBy.sector:
                    key = CommonFunctions.GetXSectorName(key_in);
                    break;
                case FormNew.OrganizeBy.industry:
                    key = CommonFunctions.GetMIndustryName(key_in);
                    break;
                case FormNew.OrganizeBy.subindustry:
                    key = CommonFunctions.GetXIndustryName(key_in);
                    break;
                case FormNew.OrganizeBy.globalSectors:
                    key = CommonFunctions.GetGSectorName(key_in);
                    break;
                case FormNew.OrganizeBy.russellSectors:
                    key = CommonFunctions.GetRusselGSectorName(key_in);
                    break;
                default:
                    key = key_in;
                    break;
            }
            WatchList wl = null;
            // Two codes that translate to the same display name end up in the same group.
            if (subWatchLists.ContainsKey(key))
            {
                // Appends the ticker to the group that already exists.
                subWatchLists[key].tickersList.Add(tickersList[i]);
                // The expanded state is copied from levelTwoExpanded only on first show and only
                // until the user has clicked a level-two node, so later refreshes do not override
                // the user's choice.
                if (mainForm.itIsFirstShowTime)
                {
                    if (mainForm.levelTwoIsClicked == false)
                    {
                        subWatchLists[key].expanded = levelTwoExpanded;
                    }
                }
            }
            else
            {
                // A new group is a complete WatchList, with its own empty TableSort and default
                // flags.
                wl = new WatchList(mainForm);
                wl.itIsMainList = false;
                // The same first-show rule as for an existing group decides the new group's
                // expanded state.
                if (mainForm.itIsFirstShowTime)
                {
                    if (mainForm.levelTwoIsClicked == false)
                    {
                        wl.expanded = levelTwoExpanded;
                    }
                }
                // Each group owns a fresh collection, so clearing it in InitSubListsByOrganize
                // leaves the parent's tickersList alone.
                wl.tickersList = new StringCollection();
                wl.watchListName = key;
                // Sub-lists of sub-lists still point at the top-level list's name.
                wl.rootWatchListName = rootWatchListName == null ? watchListName : rootWatchListName;
                wl.parentWatchList = this;
                wl.tickersList.Add(tickersList[i]);
                // The key was just found absent, so this Add cannot meet a duplicate key.
                subWatchLists.Add(key, wl);
            }
        }

        /// <summary>
        /// Builds lastReport from TableSort. Each row becomes one tab-separated line ending in
        /// CRLF, with "N/A" wherever a column still holds its missing-value sentinel.
        /// </summary>
        public void InitSortedReport(bool ascending, MonitorWindow.TypeOfMembership membership, StringCollection nonStandardColumnsFormat)
        {
            // The rows to print, in report order.
            DataRow[] adjustedFoundRows = null;
            string sortOrder = null;
            DataColumn dataColumnPatternNumber = null;
            DataColumn dataColumnSet = null;
            // Here TableSort is keyed by the checked sort columns alone, so descending applies to
            // the first key column.
            if (membership == MonitorWindow.TypeOfMembership.asPartOfAggregateView || CommonFunctions.main.organizeBy == FormNew.OrganizeBy.none)
            {
                if (ascending == true)
                {
                    // Select() without a sort expression returns rows in primary key order when a
                    // key is set, which gives the ascending order.
                    adjustedFoundRows = TableSort.Select();
                }
                else if (TableSort.PrimaryKey != null && TableSort.PrimaryKey.Length != 0)
                {
                    // For example, the key [Last, Ticker] gives the sort "Last DESC ".
                    DataColumn pofColumn = (DataColumn)TableSort.PrimaryKey.GetValue(0);
                    sortOrder = String.Format("{0} DESC ",
                                              pofColumn.ColumnName);
                    adjustedFoundRows = TableSort.Select("", sortOrder);
                }
                else
                {
                    // Without a key there is no column to reverse, so descending gives the same
                    // order as ascending.
                    adjustedFoundRows = TableSort.Select();
                }
            }
            else
            {
                // Here the first key column is the group code. Only the second column is sorted
                // descending, so groups stay in ascending order while rows inside each group are
                // reversed.
                if (ascending == true)
                {
                    adjustedFoundRows = TableSort.Select();
                }
                else if (TableSort.PrimaryKey != null && TableSort.PrimaryKey.Length != 0)
                {
                    // When InitSortOrder ran under the same grouping and membership, the key here
                    // has at least two columns: the group code plus a checked column or Ticker.
                    // Index 1 therefore exists.
                    dataColumnPatternNumber = (DataColumn)TableSort.PrimaryKey.GetValue(0);
                    dataColumnSet = (DataColumn)TableSort.PrimaryKey.GetValue(1);
                    // For example, the key [Sector, Last, Ticker] gives the sort "Sector, Last
                    // DESC ".
                    sortOrder = String.Format("{0}, {1} DESC ",
                                              dataColumnPatternNumber.ColumnName,
                                              dataColumnSet.ColumnName);
                    adjustedFoundRows = TableSort.Select("", sortOrder);
                }
                else
                {
                    adjustedFoundRows = TableSort.Select();
                }
            }

            // Index of the first custom column. When Columns.Count equals it, the table has no
            // custom columns.
            int indexForCustomReport = ConstantsHolder.indexForCustomReport;
            StringBuilder sbLocal = new StringBuilder();
            // One output line per selected row. The fixed fields come out in table order, Ticker
            // through Contrib.
            for (int i = 0; i < adjustedFoundRows.Length; i++)
            {
                // Ticker is written as stored, marker suffix included.
                sbLocal.AppendFormat("{0}\t", adjustedFoundRows[i]["Ticker"]);
                // The test is an exact match on -1. Prices print with two decimals in the current
                // culture, so 3.456 gives "3.46".
                if (-1 != (double)adjustedFoundRows[i]["Last"])
                {
                    sbLocal.AppendFormat("{0}\t", ((double)adjustedFoundRows[i]["Last"]).ToString("#0.00"));
                }
                else
                {
                    sbLocal.Append("N/A\t");
                }
                if (-1 != (double)adjustedFoundRows[i]["Open"])
                {
                    sbLocal.AppendFormat("{0}\t", ((double)adjustedFoundRows[i]["Open"]).ToString("#0.00"));
                }
                else
                {
                    sbLocal.Append("N/A\t");
                }
                if (-1 != (double)adjustedFoundRows[i]["High"])
                {
                    sbLocal.AppendFormat("{0}\t", ((double)adjustedFoundRows[i]["High"]).ToString("#0.00"));
                }
                else
                {
                    sbLocal.Append("N/A\t");
                }
                if (-1 != (double)adjustedFoundRows[i]["Low"])
                {
                    sbLocal.AppendFormat("{0}\t", ((double)adjustedFoundRows[i]["Low"]).ToString("#0.00"));
                }
                else
                {
                    sbLocal.Append("N/A\t");
                }
                // Volume uses group separators, so 1234567 gives "1,234,567" in a culture that
                // groups with commas. The format has no digit that must show, so 0 prints as an
                // empty field.
                if (-1 != (int)adjustedFoundRows[i]["Volume"])
                {
                    sbLocal.AppendFormat("{0}\t", ((int)adjustedFoundRows[i]["Volume"]).ToString("#,###"));
                }
                else
                {
                    sbLocal.Append("N/A\t");
                }
                // Change columns test for -100000, the marker AddRowForSort writes for change
                // fields that do not parse.
                if (-100000 != (double)adjustedFoundRows[i]["NetChange"])
                {
                    sbLocal.AppendFormat("{0}\t", ((double)adjustedFoundRows[i]["NetChange"]).ToString("#0.00"));
                }
                else
                {
                    sbLocal.Append("N/A\t");
                }
                if (-100000 != (double)adjustedFoundRows[i]["PrcNetChange"])
                {
                    sbLocal.AppendFormat("{0}\t", ((double)adjustedFoundRows[i]["PrcNetChange"]).ToString("#0.00"));
                }
                else
                {
                    sbLocal.Append("N/A\t");
                }
                if (-100000 != (double)adjustedFoundRows[i]["PrcChangeFromOpenToLast"])
                {
                    // "0.00" rather than "#0.00". Both always show a digit before the point, so
                    // output is the same.
                    sbLocal.AppendFormat("{0}\t", ((double)adjustedFoundRows[i]["PrcChangeFromOpenToLast"]).ToString("0.00"));
                }
                else
                {
                    sbLocal.Append("N/A\t");
                }
                if (-100000 != (double)adjustedFoundRows[i]["PrcChangeFromAnyDate"])
                {
                    sbLocal.AppendFormat("{0}\t", ((double)adjustedFoundRows[i]["PrcChangeFromAnyDate"]).ToString("#0.00"));
                }
                else
                {
                    sbLocal.Append("N/A\t");
                }
                // With no custom columns, Contrib ends the line. Otherwise every custom column
                // follows it and the last one carries the CRLF.
                if (TableSort.Columns.Count == indexForCustomReport)
                {
                    if (-100000 != (double)adjustedFoundRows[i]["Contrib"])
                    {
                        sbLocal.AppendFormat("{0}\r\n", ((double)adjustedFoundRows[i]["Contrib"]).ToString("#0.00"));
                    }
                    else
                    {
                        sbLocal.Append("N/A\r\n");
                    }
                }
                else
                {
                    if (-100000 != (double)adjustedFoundRows[i]["Contrib"])
                    {
                        sbLocal.AppendFormat("{0}\t", ((double)adjustedFoundRows[i]["Contrib"]).ToString("#0.00"));
                    }
                    else
                    {
                        sbLocal.Append("N/A\t");
                    }
                    string format = null;
                    // Walks the custom columns in table order; j - indexForCustomReport is the
                    // column's position within the custom set.
                    for (int j = indexForCustomReport; j < TableSort.Columns.Count; j++)
                    {
                        // Formats are matched to custom columns by position. Columns without an
                        // entry fall back to "#0.00".
                        if (nonStandardColumnsFormat != null && nonStandardColumnsFormat.Count > j - indexForCustomReport)
                        {
                            format = nonStandardColumnsFormat[j - indexForCustomReport];
                        }
                        else
                        {
                            format = "#0.00";
                        }
                        // The column's DataType chooses the branch: the format string is applied
                        // to numbers, while for text it acts as a case code.
                        if (TableSort.Columns[j].DataType == typeof(Double))
                        {
                            // The -1.0 marker comes from AddRowForSort. The test looks only at the
                            // value, so any stored -1 prints as "N/A".
                            if (-1.0 != (double)adjustedFoundRows[i][j])
                            {
                                // A '%' in a .NET numeric format multiplies by 100, so the stored
                                // percent is divided first. For example, 12.5 with "0.0%" prints
                                // "12.5%", not "1250.0%".
                                if (format.IndexOf('%') != -1)
                                {
                                    double fraction = ((double)adjustedFoundRows[i][j]) / 100;
                                    sbLocal.Append(fraction.ToString(format));
                                }
                                else
                                {
                                    // Without '%', the stored value is formatted directly, so
                                    // 1234.5 with "#0.00" gives "1234.50".
                                    sbLocal.Append(((double)adjustedFoundRows[i][j]).ToString(format));
                                }
                            }
                            else
                            {
                                sbLocal.Append("N/A");
                            }
                        }
                        else
                        {
                            // Text columns use two-character codes: "Al" lowercases, "Au"
                            // uppercases, and any other "A?" passes the text through. Under "Al",
                            // "N/A" is kept in capitals.
                            if (format[0] == 'A' && format.Length == 2)
                            {
                                switch (format[1])
                                {
                                    case 'l':
                                        if(((string)adjustedFoundRows[i][j] != "N/A"))
                                        {
                                            sbLocal.Append(((string)adjustedFoundRows[i][j]).ToLower());
                                        }
                                        else
                                        {
                                            sbLocal.Append(((string)adjustedFoundRows[i][j]).ToUpper());
                                        }
                                        break;
                                    case 'u':
                                        sbLocal.Append(((string)adjustedFoundRows[i][j]).ToUpper());
                                        break;
                                    default:
                                        sbLocal.Append((string)adjustedFoundRows[i][j]);
                                        break;
                                }
                            }
                            else
                            {
                                // Any other format on a text column leaves the text unchanged, so
                                // "#0.00" on such a column has no effect.
                                sbLocal.Append((string)adjustedFoundRows[i][j]);
                            }
                        }
                        // Tabs separate the custom fields; only the last column ends the line,
                        // with CRLF.
                        if( j < TableSort.Columns.Count - 1)
                        {
                            sbLocal.Append("\t");
                        }
                        else
                        {
                            sbLocal.Append("\r\n");
                        }
                    }
                }
            }
            // Replaces the previous report. An empty table gives an empty string.
            lastReport = sbLocal.ToString();
        }

        /// <summary>
        /// Rebuilds the primary key of TableSort from the checked column names, in the order they
        /// are checked. The table is emptied first, so rows must be added again afterwards.
        /// </summary>
        public void InitSortOrder(CheckedListBox.CheckedItemCollection list, MonitorWindow.TypeOfMembership membership)
        {
            // Rows are removed before the key and constraints are dropped, so no existing row can
            // conflict with the new unique constraint.
            TableSort.Clear();
            // Setting the key to null drops the primary key, and clearing Constraints removes the
            // old unique constraint, so the new column set can be installed.
            TableSort.PrimaryKey = null;
            TableSort.Constraints.Clear();
            // With nothing checked, the table keeps no key and no constraint. Duplicate rows are
            // then accepted, and both report builders fall back to a plain Select().
            if (list.Count == 0)
            {
                return;
            }
            // True when "Ticker" is not among the checked columns. In that case Ticker is appended
            // as the last key column so that each ticker still forms a unique key.
            bool tickerNotChecked = true;
            // Scans the checked items for Ticker and stops at the first match.
            for (int i = 0; i < list.Count; i++)
            {
                if ((string)list[i] == "Ticker")
                {
                    tickerNotChecked = false;
                    break;
                }
            }
            // The key length is one slot per checked column, plus one for an appended Ticker, plus
            // one more below for a group column.
            int size = tickerNotChecked ? list.Count + 1 : list.Count;
            // When grouped, the group code becomes the first key column, so rows are ordered by
            // group before the checked columns. For example, checking only Last while organized by
            // sector gives the key [Sector, Last, Ticker].
            if (membership != MonitorWindow.TypeOfMembership.asPartOfAggregateView && CommonFunctions.main.organizeBy != FormNew.OrganizeBy.none)
            {
                // Only the five named groupings add a slot. An unlisted value adds none, and the
                // filling switch below then leaves slot 0 to the checked columns.
                switch (CommonFunctions.main.organizeBy)
                {
                    case FormNew.OrganizeBy.none:
                        break;
                    case FormNew.OrganizeBy.sector:
                        size++;
                        break;
                    case FormNew.OrganizeBy.industry:
                        size++;
                        break;
                    case FormNew.OrganizeBy.subindustry:
                        size++;
                        break;
                    case FormNew.OrganizeBy.globalSectors:
                        size++;
                        break;
                    case FormNew.OrganizeBy.russellSectors:
                        size++;
                        break;
                    default:
                        break;
                }
            }
            // Slots are filled in three passes: the group column, then the checked columns, then
            // Ticker if it was not checked.
            DataColumn[] wlColumns = new DataColumn[size];

            string[] columnNames = new string[size];
            int columnNumber = 0;
            // The group column takes slot 0 and columnNumber moves to 1, so the checked columns
            // fill from slot 1.
            if (membership != MonitorWindow.TypeOfMembership.asPartOfAggregateView && CommonFunctions.main.organizeBy != FormNew.OrganizeBy.none)
            {
                switch (CommonFunctions.main.organizeBy)
                {
                    case FormNew.OrganizeBy.none:
                        break;
                    case FormNew.OrganizeBy.sector:
                        wlColumns[0] = dataColumnSector;
                        // The names in columnNames are not read after this point in this method.
                        columnNames[0] = "sector";
                        columnNumber = 1;
                        break;
                    case FormNew.OrganizeBy.industry:
                        wlColumns[0] = dataColumnIndustry;
                        columnNames[0] = "industry";
                        columnNumber = 1;
                        break;
                    case FormNew.OrganizeBy.subindustry:
                        wlColumns[0] = dataColumnSubIndustry;
                        columnNames[0] = "subindustry";
                        columnNumber = 1;
                        break;
                    case FormNew.OrganizeBy.globalSectors:
                        wlColumns[0] = dataColumnGlobalSector;
                        columnNames[0] = "GlobalSector";
                        columnNumber = 1;
                        break;
                    case FormNew.OrganizeBy.russellSectors:
                        wlColumns[0] = dataColumnRussellSector;
                        columnNames[0] = "RussellSector";
                        columnNumber = 1;
                        break;
                    default:
                        break;
                }
            }

            // i walks the checked items and columnNumber walks the key slots, one step each, so
            // the checked order is kept.
            for (int i = 0; i < list.Count; columnNumber++, i++)
            {
                columnNames[columnNumber] = string.Copy((string)list[i]);
                switch ((string)list[i])
                {
                    // Names must match the checked item text exactly, case included. "$Chg",
                    // "%Chg", "%Chg(O)" and "%Chg Cust." map to the change columns.
                    case "Ticker":
                        wlColumns[columnNumber] = dataColumnTicker;
                        break;
                    case "Last":
                        wlColumns[columnNumber] = dataColumnLast;
                        break;
                    case "Open":
                        wlColumns[columnNumber] = dataColumnOpen;
                        break;
                    case "High":
                        wlColumns[columnNumber] = dataColumnHigh;
                        break;
                    case "Low":
                        wlColumns[columnNumber] = dataColumnLow;
                        break;
                    case "Volume":
                        wlColumns[columnNumber] = dataColumnVolume;
                        break;
                    case "$Chg":
                        wlColumns[columnNumber] = dataColumnNetChange;
                        break;
                    case "%Chg":
                        wlColumns[columnNumber] = dataColumnPrcNetChange;
                        break;
                    case "%Chg(O)":
                        wlColumns[columnNumber] = dataColumnPrcChangeFromOpenToLast;
                        break;
                    case "%Chg Cust.":
                        wlColumns[columnNumber] = dataColumnPrcChangeFromAnyDate;
                        break;
                    case "Contrib":
                        wlColumns[columnNumber] = dataColumnContrib;
                        break;
                    default:
                        {
                            // DataColumn.Caption returns the ColumnName when no caption was set,
                            // so a custom column without a caption is matched by its name.
                            for (int j = 0; j < TableSort.Columns.Count; j++)
                            {
                                // Custom columns are found by Caption. A name that matches neither
                                // a fixed nor a custom column leaves a null slot in wlColumns.
                                if (TableSort.Columns[j].Caption == (string)list[i])
                                {
                                    wlColumns[columnNumber] = TableSort.Columns[j];
                                    break;
                                }
                            }
                        }
                        break;
                }
            }

            // Ticker fills the last slot. For example, ungrouped with only Last checked, the key
            // is [Last, Ticker].
            if (tickerNotChecked == true)
            {
                wlColumns[size - 1] = dataColumnTicker;
            }
            // The unique constraint doubles as the primary key. Every row added later must differ
            // in at least one of these columns, or Rows.Add throws.
            TableSort.Constraints.AddRange(new Constraint[]{new UniqueConstraint("Constraint1",
                wlColumns,
                true)});
            // Rows added from now on are ordered by this key in Select() and are checked against
            // the constraint.
            TableSort.PrimaryKey = wlColumns;
        }

        /// <summary>
        /// Builds the same fixed-column report as InitSortedReport, always ending the line at
        /// Contrib and ignoring any custom columns. Descending order applies to the first key
        /// column only.
        /// </summary>
        public void FormatTotals(DataTable tablee, bool ascending)
        {
            DataRow[] adjustedFoundRows = null;
            // There is no grouped branch, unlike InitSortedReport. When the table's first key
            // column is a group code, descending here reverses the order of the groups themselves.
            if (ascending == true)
            {
                adjustedFoundRows = TableSort.Select();
            }
            else if (TableSort.PrimaryKey != null && TableSort.PrimaryKey.Length != 0)
            {
                DataColumn pofColumn = (DataColumn)TableSort.PrimaryKey.GetValue(0);
                string sortOrder = String.Format("{0} DESC ",
                                          pofColumn.ColumnName);
                adjustedFoundRows = TableSort.Select("", sortOrder);
            }
            else
            {
                // Without a key, ascending and descending both give Select()'s default order.
                adjustedFoundRows = TableSort.Select();
            }
            StringBuilder sbLocal = new StringBuilder();
            // Uses the same fixed-field formats and missing-value markers as InitSortedReport,
            // field for field.
            for (int i = 0; i < adjustedFoundRows.Length; i++)
            {
                sbLocal.AppendFormat("{0}\t", adjustedFoundRows[i]["Ticker"]);
                if (-1 != (double)adjustedFoundRows[i]["Last"])
                {
                    sbLocal.AppendFormat("{0}\t", ((double)adjustedFoundRows[i]["Last"]).ToString("#0.00"));
                }
                else
                {
                    sbLocal.Append("N/A\t");
                }
                if (-1 != (double)adjustedFoundRows[i]["Open"])
                {
                    sbLocal.AppendFormat("{0}\t", ((double)adjustedFoundRows[i]["Open"]).ToString("#0.00"));
                }
                else
                {
                    sbLocal.Append("N/A\t");
                }
                if (-1 != (double)adjustedFoundRows[i]["High"])
                {
                    sbLocal.AppendFormat("{0}\t", ((double)adjustedFoundRows[i]["High"]).ToString("#0.00"));
                }
                else
                {
                    sbLocal.Append("N/A\t");
                }
                if (-1 != (double)adjustedFoundRows[i]["Low"])
                {
                    sbLocal.AppendFormat("{0}\t", ((double)adjustedFoundRows[i]["Low"]).ToString("#0.00"));
                }
                else
                {
                    sbLocal.Append("N/A\t");
                }
                if (-1 != (int)adjustedFoundRows[i]["Volume"])
                {
                    sbLocal.AppendFormat("{0}\t", ((int)adjustedFoundRows[i]["Volume"]).ToString("#,###"));
                }
                else
                {
                    sbLocal.Append("N/A\t");
                }
                if (-100000 != (double)adjustedFoundRows[i]["NetChange"])
                {
                    sbLocal.AppendFormat("{0}\t", ((double)adjustedFoundRows[i]["NetChange"]).ToString("#0.00"));
                }
                else
                {
                    sbLocal.Append("N/A\t");
                }
                if (-100000 != (double)adjustedFoundRows[i]["PrcNetChange"])
                {
                    sbLocal.AppendFormat("{0}\t", ((double)adjustedFoundRows[i]["PrcNetChange"]).ToString("#0.00"));
                }
                else
                {
                    sbLocal.Append("N/A\t");
                }
                if (-100000 != (double)adjustedFoundRows[i]["PrcChangeFromOpenToLast"])
                {
                    sbLocal.AppendFormat("{0}\t", ((double)adjustedFoundRows[i]["PrcChangeFromOpenToLast"]).ToString("0.00"));
                }
                else
                {
                    sbLocal.Append("N/A\t");
                }
                if (-100000 != (double)adjustedFoundRows[i]["PrcChangeFromAnyDate"])
                {
                    sbLocal.AppendFormat("{0}\t", ((double)adjustedFoundRows[i]["PrcChangeFromAnyDate"]).ToString("#0.00"));
                }
                else
                {
                    sbLocal.Append("N/A\t");
                }
                // Contrib always ends the line here, even when the table has custom columns.
                if (-100000 != (double)adjustedFoundRows[i]["Contrib"])
                {
                    sbLocal.AppendFormat("{0}\r\n", ((double)adjustedFoundRows[i]["Contrib"]).ToString("#0.00"));
                }
                else
                {
                    sbLocal.Append("N/A\r\n");
                }
            }
            // Replaces lastReport, just as InitSortedReport does.
            lastReport = sbLocal.ToString();
        }

    }
}
