using System;
using System.Drawing;
using System.Windows.Forms;

//was in commonDataMng
using System.Data;
using System.IO;

using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;

using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;

//le meme nom sur un objet different !!!!
using Infragistics.Shared;

///////////////////////////////////////////////////////////////////
/// Controleur de price and action
///////////////////////////////////////////////////////////////////
namespace DorteRo.PriceActions.Technical
{
    ///<summary>
    /// Main form of the Price and Actions section
    ///</summary>
    public partial class TechnicalLevelHolder : BaseHolderControl
    {
        #region Eventes chart
        ///<summary>
        /// Handler for cursor tool change, change currentRegion by explicite request : click
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void cursorTool1_Change(object sender, CursorChangeEventArgs e)
        {
            if (dataIsDisplayed)
            {
                // full ticker code
                string originalTitle1 = context.ticker; 
                string title2 = null;
                title2 = GetCompareName(title2);

                int index = -1;
                Line currentLine = null;

                // The surprise text is appended only to the first active line among line1, line7
                // and line3.
                if (line1.Active)
                    currentLine = line1;
                else if (line7.Active)
                    currentLine = line7;
                else if (line3.Active)
                    currentLine = line3;

                string modifiedTip = string.Empty;
                // earnings surprises
                if ((line8.ShowInLegend) & (showEpsSurp))
                {
                    index = CommonFunctions.NearestPoint(line8, e.x, e.y);
                    if (index > -1)
                    {
                        // For NFM surprises the value and date are shown; otherwise only the fixed
                        // earnings title is shown.
                        modifiedTip = ItIsNFMSurp ? "NFM Surprise: "+  line8.YValues[index].ToString("0.00") + "%  " + Convert.ToDateTime(Utils.DateTimeToStr(line8.XValues[index])).ToString("MM/dd/yy") : EpsSurpTitle;
                    }
                } // end of earnings surprises

                // sales surprises
                if (line10.ShowInLegend & showSalesSurp)
                {
                    // When both surprise series are shown, the sales text replaces the earnings
                    // text, since both write modifiedTip.
                    index = CommonFunctions.NearestPoint(line10, e.x, e.y);
                    if (index > -1)
                    {
                        modifiedTip = SalesSurpTitle + " "+ line10.YValues[index].ToString("0.00") + "%  " + Convert.ToDateTime(Utils.DateTimeToStr(line10.XValues[index])).ToString("MM/dd/yy");
                    }
                } // end of sales surprises

                //
                if ((line1.Active))
                {
                    index = CommonFunctions.NearestPoint(line1, e.x, e.y);
                    if (index > -1)
                    {
                        line1.Title = context.ticker + ": " + FormatValueByState(line1.ValueMarkText(index)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line1.XValues[index])).ToString("MM/dd/yy");
                    }
                }
                if ((line2.Active))
                {
                    index = CommonFunctions.NearestPoint(line2, e.x, e.y);
                    if (index > -1)
                    {
                        line2.Title = title2 + ": " + FormatValueByState(line2.ValueMarkText(index)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line2.XValues[index])).ToString("MM/dd/yy");
                    }
                }
                if ((line7.Active))
                {
                    index = CommonFunctions.NearestPoint(line7, e.x, e.y);
                    if (index > -1)
                    {
                        line7.Title = context.ticker + ": " + FormatAbsoluteValueByState(line7.ValueMarkText(index)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line7.XValues[index])).ToString("MM/dd/yy");
                    }
                }
                if ((line6.Active))
                {
                    index = CommonFunctions.NearestPoint(line6, e.x, e.y);
                    if (index > -1)
                    {
                        line6.Title = title2 + ": " + FormatAbsoluteValueByState(line6.ValueMarkText(index)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line6.XValues[index])).ToString("MM/dd/yy");
                    }
                }
                if ((line3.Active))
                {
                    index = CommonFunctions.NearestPoint(line3, e.x, e.y);
                    if (index > -1)
                    {
                        line3.Title = context.ticker + " relative to " + title2 + ": " + FormatValueByState(line3.ValueMarkText(index)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line3.XValues[index])).ToString("MM/dd/yy");
                    }
                }
                if ((line4.Active))
                {
                    index = CommonFunctions.NearestPoint(line4, e.x, e.y);
                    if (index > -1)
                    {
                        line4.Title = "Previous Close Price: " + line4.ValueMarkText(index);
                    }
                }

                // Intraday ?
                //
                if (line5.Active)
                {
                    index = CommonFunctions.NearestPoint(line5, e.x, e.y);
                    if (index > -1)
                    {
                        // Get value of Time
                        //
                        System.DateTime currentDateTime = Steema.TeeChart.Utils.DateTime(line5.XValues[index]);
                        line5.Title = "Price: " + line5.ValueMarkText(index) + " on " + currentDateTime.ToString("h:mm tt");
                    }
                }

                // add events for eps and sales surp if available
                //
                if (currentLine != null)
                    currentLine.Title += "   " + modifiedTip;

                // synchronize cursor of two charts wih spinner info if present
                //
                if ((customHolder != null) && (sender is CursorTool))
                {
                    //
                    SetLegendsWidth();
                    try 
                    {
                        // The flag marks this holder as the source of the cursor update while the
                        // other chart is synchronized, and is cleared in finally even if that call
                        // throws.
                        itIsInitiatorOfUpdateCursor = true;
                        customHolder.CursorChange(null, e);
                    }
                    finally
                    {
                        itIsInitiatorOfUpdateCursor = false;
                    }
                } // end of synchro with spinner
            }
        }
        #endregion


        #region From CommonDataMng
        /// <summary>
        /// Get compare element name
        /// </summary>
        /// <param name="title2"></param>
        /// <returns></returns>
        private string GetCompareName(string title2)
        {
            switch (context.compareCode)
            {
                case "XIND":
                    title2 = CommonFunctions.GetXIndustryName(this);
                    break;
                case "MIND":
                    title2 = CommonFunctions.GetMIndustryName(this);
                    break;
                case "SECT":
                    title2 = CommonFunctions.GetXSectorName(this);
                    break;
                case "GSECT":
                    title2 = CommonFunctions.GetGSectorName(this);
                    break;
                case "SP500":
                    title2 = "S&P 500 ETF Eq (SP5E)";
                    break;
                case "SP500MW":
                    title2 = "S&P 500 ETF Mkt (SP5M)";
                    break;
                case "PeerGroup":
                    title2 = "Peer Group";
                    break;
                case "MFTKR":
                    title2 = context.compareMFTicker;
                    break;
                case "ETFTKR":
                    title2 = context.compareETFTicker;
                    break;
                case "ECONTKR":
                    title2 = requestManager.GetEconomicName(context.economicCompareTicker);
                    // Economic series names are cut to 30 characters to keep the legend title
                    // short.
                    if (title2.Length > 30)
                        title2 = title2.Substring(0, 30);
                    break;
                // With no comparison the name stays as passed in, which is null from
                // cursorTool1_Change.
                case "NONE":
                    break;
                default:
                    if (requestManager.ItIsIndexesCode(context.compareCode))
                    {
                        title2 = requestManager.GetIndexName(context.compareCode);
                    }
                    else
                        if (context.compareCode.IndexOf("COMPOSIT") != -1)
                        {
                            title2 = context.compareCompositeName;
                        }
                        else
                        {
                            // I is an ordinary company
                            //
                            title2 = context.compareTicker;
                        }
                    break;
            }

            return title2;
        }


        /// <summary>
        /// Format a value dispying it
        /// </summary>
        /// <param name="value">One value extracted from a specific serie</param>
        /// <returns>Value formated in text</returns>
        private string FormatValueByState(string value)
        {
           
            double doubleValue = Convert.ToDouble(value);
            //if log scale, substracting double value
            if (GetScale() != TypeOfScale.isLinear)
            {
                // On a non-linear scale the plotted values carry an added offset of
                // commonDeltaPanelOne plus standardDelta, which is removed here to show the real
                // value.
                doubleValue -= commonDeltaPanelOne + standardDelta;
            }

            // Relative charts show the raw ratio; other non-dollar states show the value as a
            // percent, so 0.125 becomes "12.5%".
            if (topChart.Header.Lines[0].IndexOf("Relative ") != -1)
            {
                return doubleValue.ToString("#0.00");
            }
            else
                if (topState != stateOfTopChart.topDollar)
                {
                    // The value is treated as a fraction and multiplied by 100 for display.
                    double percent = doubleValue * 100;
                    return string.Format("{0}%", percent.ToString("#0.0"));
                }
                else
                {
                    return string.Format("{0}", doubleValue.ToString("#0.00"));
                }
        }

        private string FormatAbsoluteValueByState(string value)
        {

            double doubleValue = Convert.ToDouble(value);
            //if log scale, substracting double value
            if (GetScale() != TypeOfScale.isLinear)
            {
                // Same offset removal as FormatValueByState, but the result is always shown as a
                // plain two-decimal number.
                doubleValue -= commonDeltaPanelOne + standardDelta;
            }


            return doubleValue.ToString("#0.00");

        }

        #endregion

        #region Handler context menu

        public void refreshIntraday()
        {
            oneDayToolStripMenuItem_Click(null, null);
        }

        private void oneDayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // set linear magnify
            //
            if (GetScale() != TypeOfScale.isLinear)
            {
                // Intraday view always uses a linear scale, so the log scale is switched off first
                // and the menu offers it again.
                SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                scaleToolStripMenuItem.Text = "Log Scale";
            }
           
            CheckItem(oneDayToolStripMenuItem);

            historyToolStripMenuItem.Enabled = true;
            frequency = KeyStatsCommonRequest.Frequency.intraDay;

            monthlyToolStripMenuItem.Checked = false;
            weellyToolStripMenuItem.Checked = false;
            dailyToolStripMenuItem.Checked = false;
            oneDayToolStripMenuItem.Checked = true;
       
            // set zoom button state
            //
            InitZoomButtons(false);
            topChart.Axes.Left.Visible = true;

            CommonFunctions.SetTimeIncrement(topChart, frequency);

            //
            ClearIntervalChange();

            // intraday data refresh data
            //
            intervalChangeView = false;
            // Regression is turned off before redrawing intraday data and refreshed after the
            // display.
            zrsDrawings.lineRegression.Active = false;

            DoDisplay();
            zrsDrawings.RefreshRegressionAndStatictic();

            topChart.Invalidate();
        }
        #endregion

        /// <summary>
        /// One point event mouse on : display modal window with news if available 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void points1_MouseEnter(object sender, EventArgs e)
        {
            // ref to current point
            //
            int index = CommonFunctions.NearestPoint(points1, location.X, location.Y);

            // modal location
            //
            location = topChart.PointToScreen(location);
            Rectangle workingArea = Screen.GetWorkingArea(this);
            MessageNotification.PinDirection pinDirection = MessageNotification.PinDirection.pdRight;
            // The notification pins to the left when there is at least 350 pixels of room to the
            // right of the point, otherwise to the right; the 303 pixel shift for the right pin
            // places the window to the left of the point.
            if (location.X + 350 < workingArea.Width)
            {
                pinDirection = MessageNotification.PinDirection.pdLeft;
            }
            MessageNotification notification = new MessageNotification();
            switch (pinDirection)
            {
                case MessageNotification.PinDirection.pdLeft:
                    location.Y -= 12;
                    location.X -= 7;
                    break;
                case MessageNotification.PinDirection.pdRight:
                    location.Y -= 12;
                    location.X -= 303;
                    break;
                
            }
            /// Only get news if event could be displayed, start with displayedEvents
            if (displayedEvents.ContainsKey(Utils.DateTime(points1.XValues[index])))
            {
                // Get line in dataset
                //
                int eventIndice = displayedEvents[Utils.DateTime(points1.XValues[index])];
                // All news rows sharing the event number of the hovered point are selected oldest
                // first; the first row is shown and the "more" label appears only when the event
                // has several rows.
                DataRow[] selectedRows = CompanyNews.Select(string.Format(" Event='{0}' ", eventIndice), "Date ASC");

                if (selectedRows.Length > 0)
                {

                    string StringDate = ((DateTime)selectedRows[0]["Date"]).ToString("MM/dd/yyyy");
                    string message = (string)selectedRows[0]["Message"];
                    string ID = (string)selectedRows[0]["ID"];

                    // Init and display new modal window
                    notification.Init(ID, message, StringDate, pinDirection);
                   
                    notification.Location = location;

                    notification.moreLabel.Visible = selectedRows.Length > 1;
                    notification.ShowDialog();
                    // User want more news
                    //
                    if (notification.openMore)
                    {
                        NewsByEvent windowNBE = new NewsByEvent();
                        windowNBE.Init(selectedRows);
                        windowNBE.ShowDialog();
                    }
                }
            }
        }

        private void topChart_MouseMove(object sender, MouseEventArgs e)
        {
            location = e.Location;
            locationOfMouseInChart = e.Location;
            
        }

        #region Zoom
        ///<summary>
        /// Handler for Context menu to zoom chart
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Drop intervalChange, if it is dysplayed
            //
            if (intervalChangeIsDisplayed)
                displayIntervalChangeToolStripMenuItem_Click(sender, e);

            SetZoomDirection(Magnify.In, topChart);
        }
        ///<summary>
        /// Handler for context menu to zoom chart
        ///</summary>
        ///<param name="sender"></param>
        ///<param name="e"></param>
        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Drop intervalChange, if it is dysplayed
            //
            if (intervalChangeIsDisplayed)
                displayIntervalChangeToolStripMenuItem_Click(sender, e);
            SetZoomDirection(Magnify.Out, topChart);
        }

        /// <summary>
        /// Back to the original state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zoomDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Calcul all extremee values of the interval to get a defaut display
            //
            InitDefaultZoom();

            // Back to Monthly
            //
            SetMonthlySetings();

            // Init requests in the multiholder and refresh datas
            //
            InitRequests(action.initStateKey);
            DoDisplay();
        }

        /// <summary>
        /// Initialize a interval ( dates for default start and end, and other variables infered )
        /// </summary>
        private void InitDefaultZoom()
        {
            // Init currentRegionState for all holders
            //
            InitAllHolderZoomState();

            // One unique default command in the context menu
            //
            CheckItem(defaultToolStripMenuItem);

            SetZoomDirection(Magnify.Default, topChart);

        }

        /// <summary>
        /// Get data by zoom
        /// </summary>
        protected override void UpdateCurrentRegion(EventArgs e)
        {
            // Set currentRegion, calculate magnify state, axis dates
            //
            CalculateCurrentRegion(e, topChart);

            // Set default frequency
            //
            SetFrequencyByDisplayPeriod();

            // Set buttons states
            //
            InitZoomButtons(true);

            // Init requests in the multiholder and refresh datas
            //
            InitRequests(action.initStateKey);
            DoDisplay();
        }

        /// <summary>
        /// Set frequency depending on display period
        /// </summary>
        private void SetFrequencyByDisplayPeriod()
        {
            TimeSpan ts = (DateTime.Now) - Utils.DateTime(magnifyBeginDate);

            // Set frequency
            //
            TimeSpan tsDisplay = (Utils.DateTime(magnifyEndDate)) - (Utils.DateTime(magnifyBeginDate));

            { 
                historyToolStripMenuItem.Enabled = true;
                topChart.Axes.Left.Visible = false;

                oneDayToolStripMenuItem.Checked = false;
                monthlyToolStripMenuItem.Checked = false;
                weellyToolStripMenuItem.Checked = false;
                dailyToolStripMenuItem.Checked = false;
                // Frequency depends on how far back the zoom starts and how long it lasts: a start
                // within ten years and a span up to three years gives daily; a longer span gives
                // weekly, or monthly when comparing to a mutual fund or ETF; a start older than
                // ten years always gives monthly.
                if (ts.TotalDays <= 10 * 365)
                {
                    if (tsDisplay.TotalDays <= 3 * 365)
                    {
                        frequency = KeyStatsCommonRequest.Frequency.daily;
                        dailyToolStripMenuItem.Checked = true;
                    }
                    else
                        // Set Monthly button for MFs
                        //
                        if ((context.compareCode == "MFTKR")|| (context.compareCode == "ETFTKR"))
                        {
                            frequency = KeyStatsCommonRequest.Frequency.monthly;
                            monthlyToolStripMenuItem.Checked = true;
                        }
                        else
                        {
                            frequency = KeyStatsCommonRequest.Frequency.weekly;
                            weellyToolStripMenuItem.Checked = true;

                        }
                }
                else
                {
                    frequency = KeyStatsCommonRequest.Frequency.monthly;
                    monthlyToolStripMenuItem.Checked = true;

                }
            }
        
            // Set time increment according to frequency
            //
            CommonFunctions.SetTimeIncrement(topChart, frequency);
        }
        /// <summary>
        /// Recalculate datas when Zoom is active
        /// </summary>
        private void InitDataByZoom()
        {
            try
            {
                // Data is trimmed to the zoom dates when zoomed or when the whole region is
                // selected.
                if (magnifyState != Magnify.Default ||
                  (currentRegion == BaseHolderControl.ClickedRegion.all))
                {
                    // Try to cut data if data are out of dates : remove 
                    //
                    DateTime dateA = Utils.DateTime(magnifyBeginDate);
                    DateTime dateB = Utils.DateTime(magnifyEndDate);

                    bool success1;
                    bool success2;

                    // transmit datasets to keyStatsCommonRequest manager
                    // company dataset
                    //
                    success1 = requestManager.ClearDataByMinMaxDate(dateA, dateB, keyFirstPart, keyFirstPart, "tkrFakeCell");

                    // copmare dataset
                    //
                    success2 = requestManager.ClearDataByMinMaxDate(dateA, dateB, keyFirstPart, keyFirstPart, "cmpFakeCell");

                    //server refresh need...success
                    if (!(success1 || success2))
                    {
                       // force pending refresh
                       this.SetZoomDirection(Magnify.Default, this.topChart);
                    }
                 }
             
                
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Load news from files
        /// </summary>
        private void LoadCompanyNews()
        {
            // Reinit news
            // News are contained in a table
            //
            CompanyNews.Clear();

            // Not for ETF
            //
            if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers)
                return;

            string line = null;
            // Init for events
            //
            int eventNumber = 0;

            // Next day after lastUpdate
            DateTime startDateForNewsEvents = DateTime.MaxValue;
            // Last day dataset
            DateTime endDateForNewsEvents = DateTime.MinValue;

            AdditionalServices.Default.Reload();
            // News .TS_....
            //
            string pathCompanyNews = @ConstantsHolder.userRootDir + @"\News\TS_News_" + context.ticker + ".txt";


            // Force loading of news from server to the pc
            //
            CommonFunctions.LoadNewsForCompany(context.ticker);
            
            if (!System.IO.File.Exists(pathCompanyNews))
            {
                return;
            }

            using (StreamReader stream = new System.IO.StreamReader(pathCompanyNews))
            {
                while ((line = stream.ReadLine()) != null)
                {
                    // Splitting line
                    //
                    string[] strTable = line.Split('\t');

                    // struggle by defautl server reply
                    //
                    if (strTable.Length >= 3 && CommonFunctions.ValidateDate(strTable[2]))
                    {
                        endDateForNewsEvents = Convert.ToDateTime(strTable[2]);
                        // The subtraction is previous date minus current date, so the grouping
                        // assumes the file lists news newest first; with ascending dates the
                        // difference is negative and every line stays in the same event.
                        TimeSpan difference = startDateForNewsEvents - endDateForNewsEvents;
                        startDateForNewsEvents = endDateForNewsEvents;


                        if (difference.TotalDays >= AdditionalServices.Default.DeltaDaysForNewsEvents)
                        {
                            eventNumber++;
                        }

                        DataRow row = CompanyNews.NewRow();

                        //Filling in the NN New dataset
                        //
                        row["Date"] = endDateForNewsEvents;
                        row["Event"] = eventNumber;
                        row["Message"] = strTable[1];
                        row["ID"] = strTable[0];

                        CompanyNews.Rows.Add(row);
                    }

                }// End of Parsing
            }
        }
        #region Handler for context menu

        private void topChart_MouseDown(object sender, MouseEventArgs e)
        {
            contextMenuStripChart.Opacity = 100;
            // Every menu item is made visible on mouse down, undoing any item hidden for a short
            // menu.
            contextMenuStripChart.DropShadowEnabled = false;
            
            // Show all menu

            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                contextMenuStripChart.Items[i].Visible = true;
            }
        }

        ///<summary>
        /// Display the context menu with view reduced
        ///</summary>
        ///<param name="shortMenu"></param>
        ///<param name="chart"></param>
        ///<param name="tool"></param>
        private void displayShortContMenu(ShortMenu shortMenu, TChart chart,Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart, tool, this);
        }

        #endregion


        #region Interval change
        /// <summary>
        /// Display interval change 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void displayIntervalChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            intervalChangeView = true;

            if (dataIsDisplayed)
            {
                displayDataToolStripMenuItem.Text = "Display Data";
                // Interval change and data display are exclusive: the data cursor is turned off
                // and titles reset before the interval panel opens.
                dataIsDisplayed = false;
                cursorTool1.Active = dataIsDisplayed;
                InitTitles();
            }

            // Disable magnify
            //
            if (magnifyState != Magnify.Default)
            {
                SetZoomDirection(Magnify.Freeze, topChart);
            }

            // Display the view
            InitIntervalChangeView(sender, e);
        }

        /// <summary>
        /// Clear interval change procedure
        /// </summary>
        private void ClearIntervalChange()
        {
            // vanish panel
            //
            intervalChangeIsDisplayed = false;
            cursorToolIntervalRight.Active = false;
            cursorToolIntervalLeft.Active = false;
            panelIntervalChange.Visible = false;

            // forget
            //
            panelIntervalChange.SendToBack();
        }

        /// <summary>
        /// Create and draw panel for interval change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InitIntervalChangeView(object sender, EventArgs e)
        {
            // Event comes from context menu, retrieve ticker and title
            //

            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem currentMenuItem = (sender as ToolStripMenuItem);

                tickerForInterval = (string)currentMenuItem.Tag;
                titleForInterval = currentMenuItem.Text;

                ClearCheckedMarks();
                currentMenuItem.Checked = true;
            }
            /// Display line in the chart
            if (tickerForInterval == null) return;

            intervalChangeView = true;

            // Refresh price if click on main line (Price of d.company)
            DoDisplay();

            double dateRight = 0;
            double dateLeft = 0;

            // It is used in ClearIntervalChange 
            PrepareClearIntervalPriceData();

            if (!itisRefreshByContext)
            {
                // activate cursor tools
                //
                cursorToolIntervalRight.Active = true ;
                cursorToolIntervalLeft.Active = true ;

                // Init dates
                dateRight = line1.MaxXValue();
                cursorToolIntervalRight.XValue = dateRight;

                // The left cursor starts at the middle of the price line's date range, for example
                // a range of 100 to 200 gives 150, and the right cursor at the last date.
                dateLeft = (line1.MinXValue() +(line1.MaxXValue() - line1.MinXValue())/2);
                cursorToolIntervalLeft.XValue = dateLeft;
            }
 
            // place panel at specific location
            //
            panelIntervalChange.Left = topChart.Width / 2 - panelIntervalChange.Width / 2;
            panelIntervalChange.Top = topChart.Height - panelIntervalChange.Height;
            panelIntervalChange.BringToFront();

            // idsplay : leave refreshDataAtStart
            //

            panelIntervalChange.Visible = true;

            intervalChangeIsDisplayed = true;
            
            // Cursor positions are written again after the panel is shown, unless
            // itisRefreshByContext is true and the current positions are kept.
            if (!itisRefreshByContext)
            {
                cursorToolIntervalRight.XValue = dateRight;
                cursorToolIntervalLeft.XValue = dateLeft;
            }
            FillIntervalChangeTable();
        }

        /// <summary>
        /// When the cursor right change, the left cursor must change too, and price table also
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cursorToolIntervalRight_Change(object sender, CursorChangeEventArgs e)
        {
            if (intervalChangeIsDisplayed)
            {
                // Avoid right cursor to be ahead of left cursor
                //
                if ((e.XValue > (topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment)) &&
                    (e.XValue <= cursorToolIntervalLeft.XValue))
                {
                    cursorToolIntervalLeft.XValue = e.XValue - topChart.Axes.Bottom.Increment;
                }
                else
                    if (e.XValue < (topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment))
                    {
                        cursorToolIntervalRight.XValue = (topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment);
                    }
                    else
                        cursorToolIntervalRight.XValue = e.XValue;
                FillIntervalChangeTable();
            }
        }

        private void cursorToolIntervalLeft_Change(object sender, CursorChangeEventArgs e)
        {
            if (intervalChangeIsDisplayed)
            {
                // Avoid left cursor to be ahead of right cursor
                //
                if ((e.XValue < (topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment)) &&
                    (e.XValue >= cursorToolIntervalRight.XValue))
                {
                    cursorToolIntervalRight.XValue = e.XValue + topChart.Axes.Bottom.Increment;
                }
                else
                    if (e.XValue > (topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment))
                    {
                        cursorToolIntervalLeft.XValue = (topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment);
                    }
                    else
                    cursorToolIntervalLeft.XValue = e.XValue;
                FillIntervalChangeTable();
            }
            
        }
            #endregion

        #region Resizing 
        /// <summary>
        /// Handle when user resize form, so that resize child container
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TechnicalLevelHolder_Resize(object sender, System.EventArgs e)
        {
            // place panel at specific location
            //
            panelIntervalChange.Left = topChart.Width / 2 - panelIntervalChange.Width / 2;
            panelIntervalChange.Top = topChart.Height - panelIntervalChange.Height;
        }


        #endregion

        #region Mouse handler for moving panel
        /// <summary>
        /// Locating initial points for drag/drop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_MouseDown(object sender, MouseEventArgs e)
        {
            dragingPanel = true;
            // Drag positions are taken in topPanel coordinates so the panel moves by the mouse
            // offset from where the drag began.
            cursorPositionStart = topPanel.PointToClient(fpSpreadDelta.PointToScreen(new Point(e.X, e.Y)));
            dragPositionStart = new Point(panelIntervalChange.Left, panelIntervalChange.Top);
        }
        private void buttonClose_Click(object sender, EventArgs e)
        {
            ClearIntervalChange();
            intervalChangeView = false;

        }

        private void fpSpread1_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragingPanel)
            { 
                cursorPositionEnd = topPanel.PointToClient(fpSpreadDelta.PointToScreen(new Point(e.X, e.Y)));
                panelIntervalChange.SuspendLayout();
                // The panel is clamped to the top panel: left is never below 0, and top stays
                // between 0 and the top panel height minus the panel height.
                int oldLeft = dragPositionStart.X + cursorPositionEnd.X - cursorPositionStart.X;
                if (oldLeft > 0)
                {
                    panelIntervalChange.Left = oldLeft;
                }
                else
                {
                    panelIntervalChange.Left = 0;
                }
                int oldTop = dragPositionStart.Y + cursorPositionEnd.Y - cursorPositionStart.Y;
                if (oldTop < topPanel.Height - panelIntervalChange.Height) 
                {
                    if (oldTop > 0)
                    { 
                        panelIntervalChange.Top  = oldTop;
                    }
                    else
                    {
                        panelIntervalChange.Top = 0;
                    }
                }
                else
                {
                    panelIntervalChange.Top  = topPanel.Height - panelIntervalChange.Height;
                }
                panelIntervalChange.ResumeLayout(true);
            }
        }

        private void fpSpread1_MouseUp(object sender, MouseEventArgs e)
        {
            dragingPanel = false;
        }

        #endregion

    }
}
