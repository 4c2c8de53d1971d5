using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using PrisaDex.Constants;
using PrisaDex.Management;
using PrisaDex.Properties;

namespace PrisaDex.Controls
{
    /// <summary>
    /// The monitor grid: the watch lists (listOfWatchParts) shown with their quotes in monitor
    /// parts. In the chain style all lists run in one part, one after another; in the group style
    /// each list has its own part. A list starts with a header row (its name over ten columns,
    /// the list in the Tag), then one row per ticker in the sort order of the sort box.
    /// </summary>
    public partial class MonitorWindow : UserControl
    {
        public enum TypeOfMembership { asPartOfMainView, asPartOfAggregateView, asPartOfListAndCustomView };

        public FormNew mainform;
        public SingleTypeAggregateView aggregateView;
        public FormNew.Style monitorWindowStyle = FormNew.Style.Chain;
        public TypeOfMembership typeOfMembership = TypeOfMembership.asPartOfMainView;
        public List<WatchList> listOfWatchParts = new List<WatchList>();
        public List<MonitorPart> parts = new List<MonitorPart>();

        /// <summary>
        /// Columns shown, by index of the active columns box.
        /// </summary>
        protected Dictionary<int, bool> columnsVisibility = new Dictionary<int, bool>();

        public MonitorWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes the checked watch lists anew (in the main view), then builds and shows them.
        /// </summary>
        public void DoRefresh()
        {
            if (mainform == null)
            {
                return;
            }

            if (typeOfMembership != TypeOfMembership.asPartOfAggregateView)
            {
                List<WatchList> list;
                mainform.dataManager.GetListOfActive(out list);
                KeepExpandedState(list);
                listOfWatchParts = list;
            }

            UpdateView();
        }

        /// <summary>
        /// Builds the reports of the lists shown and fills the parts.
        /// </summary>
        public void UpdateView()
        {
            if (mainform == null)
            {
                return;
            }

            this.SuspendLayout();
            try
            {
                BuildCompositeReportsForAllWatchParts();
                FillMonitorParts(listOfWatchParts, true);
            }
            finally
            {
                this.ResumeLayout(true);
            }
        }

        /// <summary>
        /// A list taken anew keeps the expanded state of the list of the same name shown before.
        /// </summary>
        private void KeepExpandedState(List<WatchList> list)
        {
            foreach (WatchList newPart in list)
            {
                foreach (WatchList oldPart in listOfWatchParts)
                {
                    if (oldPart.watchListName == newPart.watchListName)
                    {
                        newPart.expanded = oldPart.expanded;
                        newPart.subWatchLists = oldPart.subWatchLists;
                    }
                }
            }
        }

        /// <summary>
        /// For every list: its rows (quotes of its tickers) sorted by the checked columns of the
        /// sort box, and, organised by sector or industry, the same for each of its sub lists.
        /// </summary>
        public void BuildCompositeReportsForAllWatchParts()
        {
            FormNew.OrganizeBy organizeBy = typeOfMembership == TypeOfMembership.asPartOfAggregateView ? FormNew.OrganizeBy.none : mainform.organizeBy;
            bool ascending = mainform.radioButtonAscending.Checked;

            foreach (WatchList part in listOfWatchParts)
            {
                part.Init();
                BuildReport(part, ascending);

                if (organizeBy != FormNew.OrganizeBy.none)
                {
                    part.InitSubListsByOrganize(organizeBy);
                    foreach (KeyValuePair<string, WatchList> subPart in part.subWatchLists)
                    {
                        BuildReport(subPart.Value, ascending);
                    }
                }
                else
                {
                    part.subWatchLists.Clear();
                    part.organizeBy = FormNew.OrganizeBy.none;
                }
            }
        }

        private void BuildReport(WatchList part, bool ascending)
        {
            PrepareTableSort(part);
            part.InitSortOrder(mainform.sortCheckedListBox.CheckedItems, typeOfMembership);
            for (int i = 0; i < part.tickersList.Count; i++)
            {
                try
                {
                    part.AddRowForSort(BuildQuoteLine(part, part.tickersList[i]), typeOfMembership);
                }
                catch (System.Data.ConstraintException)
                {
                }
            }
            part.InitSortedReport(ascending, typeOfMembership, GetColumnsFormat());
        }

        /// <summary>
        /// The sort table of a list before its rows are added; the list and custom view adds its
        /// report columns.
        /// </summary>
        protected virtual void PrepareTableSort(WatchList part)
        {
        }

        /// <summary>
        /// Formats of the columns added to the standard ones.
        /// </summary>
        protected virtual StringCollection GetColumnsFormat()
        {
            return null;
        }

        /// <summary>
        /// The values after the standard columns of a report line.
        /// </summary>
        protected virtual string GetExtraFields(string ticker)
        {
            return null;
        }

        /// <summary>
        /// The report line of a ticker: "ticker, last, open, high, low, volume, $ change, %
        /// change, % change from the open, % change from the start day, contribution", tab
        /// separated, N/A for what is not known. Values come from the delayed quotes; the start
        /// day close from the close prices.
        /// </summary>
        public string BuildQuoteLine(WatchList part, string ticker)
        {
            string[] fields = new string[] { ticker, "N/A", "N/A", "N/A", "N/A", "N/A", "N/A", "N/A", "N/A", "N/A", "N/A" };
            DataManager data = mainform.dataManager;
            string quote;
            if (data.SnapshotDelayedQuotesDictionary.TryGetValue(ticker, out quote))
            {
                string[] items = quote.Split('\t');
                double last, open, previous;
                if (items.Length >= 12 && double.TryParse(items[2].Trim(), out last) && last >= 0.01)
                {
                    fields[1] = items[2].Trim();
                    fields[2] = items[4].Trim();
                    fields[3] = items[5].Trim();
                    fields[4] = items[6].Trim();
                    fields[5] = items[8].Trim();
                    if (double.TryParse(items[11].Trim(), out previous) && previous >= 0.01)
                    {
                        fields[6] = (last - previous).ToString("0.00");
                        fields[7] = ((last - previous) / previous * 100.0).ToString("0.00");
                        int shares;
                        if (part.sharesDictionary.TryGetValue(ticker, out shares))
                        {
                            fields[10] = ((last - previous) * shares).ToString("0.00");
                        }
                    }
                    if (double.TryParse(items[4].Trim(), out open) && open >= 0.01)
                    {
                        fields[8] = ((last - open) / open * 100.0).ToString("0.00");
                    }
                    double startClose;
                    if (GetStartDayClose(ticker, out startClose))
                    {
                        fields[9] = ((last - startClose) / startClose * 100.0).ToString("0.00");
                    }
                }
            }

            string line = string.Join("\t", fields);
            string extra = GetExtraFields(ticker);
            if (extra != null)
            {
                line = line + "\t" + extra;
            }
            return line;
        }

        /// <summary>
        /// The close of the start day: the second value of the close price line of the ticker.
        /// </summary>
        private bool GetStartDayClose(string ticker, out double startClose)
        {
            startClose = 0;
            string prices;
            DataManager data = mainform.dataManager;
            if (!data.priceDictionary.TryGetValue(ticker, out prices) && !data.priceETFDictionary.TryGetValue(ticker, out prices) && !data.priceMFDictionary.TryGetValue(ticker, out prices))
            {
                return false;
            }
            string[] items = prices.Split('\t');
            return items.Length > 1 && double.TryParse(items[1].Trim(), out startClose) && startClose >= 0.01;
        }

        /// <summary>
        /// Shows the lists: one part for all of them (chain) or one part a list (group).
        /// </summary>
        public void FillMonitorParts(List<WatchList> watchParts, bool repaint)
        {
            int countOfParts = monitorWindowStyle == FormNew.Style.Group ? Math.Max(watchParts.Count, 1) : 1;
            while (parts.Count > countOfParts)
            {
                MonitorPart last = parts[parts.Count - 1];
                parts.RemoveAt(parts.Count - 1);
                this.Controls.Remove(last);
                last.Dispose();
            }
            while (parts.Count < countOfParts)
            {
                MonitorPart part = new MonitorPart();
                InitPartsView(part);
                part.Dock = monitorWindowStyle == FormNew.Style.Group ? DockStyle.Top : DockStyle.Fill;
                if (parts.Count > 0)
                {
                    part.partPrev = parts[parts.Count - 1];
                    parts[parts.Count - 1].partNext = part;
                }
                parts.Add(part);
                this.Controls.Add(part);
                part.BringToFront();
            }

            if (monitorWindowStyle != FormNew.Style.Group)
            {
                FillPart(parts[0], watchParts);
            }
            else
            {
                for (int i = 0; i < parts.Count; i++)
                {
                    List<WatchList> one = new List<WatchList>();
                    if (i < watchParts.Count)
                    {
                        one.Add(watchParts[i]);
                    }
                    FillPart(parts[i], one);
                    parts[i].Height = (int)((parts[i].fpSpread1_Sheet1.RowCount + 2) * 17) + 8;
                }
            }
        }

        /// <summary>
        /// Prepares an empty part of this window: its owner, the zoom and the columns shown.
        /// </summary>
        public void InitPartsView(MonitorPart part)
        {
            part.mainForm = mainform;
            part.fpSpread1_Sheet1.RowCount = 0;
            part.fpSpread1.Sheets[0].ZoomFactor = Settings.Default.Zoom;
            foreach (KeyValuePair<int, bool> column in columnsVisibility)
            {
                if (column.Key < part.fpSpread1_Sheet1.ColumnCount)
                {
                    part.fpSpread1_Sheet1.Columns[column.Key].Visible = column.Value;
                }
            }
        }

        private void FillPart(MonitorPart part, List<WatchList> watchParts)
        {
            FarPoint.Win.Spread.SheetView sheet = part.fpSpread1_Sheet1;
            part.mainForm = mainform;
            part.fpSpread1.SuspendLayout();
            try
            {
                sheet.RowCount = 0;
                foreach (WatchList watchList in watchParts)
                {
                    AddList(sheet, watchList, watchList.watchListName);
                    if (!watchList.expanded)
                    {
                        continue;
                    }
                    if (watchList.subWatchLists.Count > 0)
                    {
                        foreach (KeyValuePair<string, WatchList> subPart in watchList.subWatchLists)
                        {
                            AddList(sheet, subPart.Value, "   " + subPart.Key);
                            if (subPart.Value.expanded)
                            {
                                AddRows(sheet, subPart.Value.lastReport);
                            }
                        }
                    }
                    else
                    {
                        AddRows(sheet, watchList.lastReport);
                    }
                }
            }
            finally
            {
                part.fpSpread1.ResumeLayout(true);
            }
        }

        private void AddList(FarPoint.Win.Spread.SheetView sheet, WatchList watchList, string title)
        {
            int row = sheet.RowCount;
            sheet.RowCount = row + 1;
            sheet.Cells[row, 0].ColumnSpan = 10;
            sheet.Cells[row, 0].Text = title;
            sheet.Cells[row, 0].Tag = watchList;
            sheet.Cells[row, 0].ForeColor = Color.White;
            sheet.Cells[row, 0].BackColor = Color.FromArgb(0, 0, 96);
            sheet.Cells[row, 0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
        }

        private void AddRows(FarPoint.Win.Spread.SheetView sheet, string report)
        {
            if (string.IsNullOrEmpty(report))
            {
                return;
            }

            string[] lines = report.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string line in lines)
            {
                string[] values = line.Split('\t');
                int row = sheet.RowCount;
                sheet.RowCount = row + 1;
                for (int col = 0; col < values.Length && col < sheet.ColumnCount; col++)
                {
                    sheet.Cells[row, col].Text = values[col];
                    sheet.Cells[row, col].BackColor = Color.Black;
                    sheet.Cells[row, col].ForeColor = Color.Yellow;
                    if (col == 6 || col == 7)
                    {
                        double change;
                        if (double.TryParse(values[col], out change) && change != 0)
                        {
                            sheet.Cells[row, col].ForeColor = change > 0 ? Settings.Default.ColorPriceUp : Settings.Default.ColorPriceDown;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides a column in every part.
        /// </summary>
        public void SetVisibleForColumn(int index, bool visible)
        {
            columnsVisibility[index] = visible;
            foreach (MonitorPart part in parts)
            {
                if (index < part.fpSpread1_Sheet1.ColumnCount)
                {
                    part.fpSpread1_Sheet1.Columns[index].Visible = visible;
                }
            }
        }

        /// <summary>
        /// Index of the first part wholly in view.
        /// </summary>
        public int GetFirstLeftPartAllVisible()
        {
            for (int i = 0; i < parts.Count; i++)
            {
                if (parts[i].Top >= 0)
                {
                    return i;
                }
            }
            return 0;
        }

        public void SetFocusOn(int index)
        {
            if (index >= 0 && index < parts.Count)
            {
                this.ScrollControlIntoView(parts[index]);
                parts[index].Focus();
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MonitorWindow
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Name = "MonitorWindow";
            this.Size = new System.Drawing.Size(886, 400);
            this.ResumeLayout(false);
        }
    }
}
