/*
 * Part of the chart holder control: it trims chart series to a chosen end date, formats axes and
 * toolbar tools for the current chart kind, routes toolbar clicks, lays out the estimate tab
 * buttons, builds raw time-series requests and applies a stored history interval.
 * SetSetingsByIntervalFrequency writes baseDate and endDate, and ClearChartByEndDate later reads
 * endDate to drop points after it. FormatLocalRawTSRequest calls InitTabsView first, and both read
 * action.initStateKey into the shared mainInitStateKey field. A toolbar click on tool "3" runs
 * ShowMore, whose dialog result goes to DoLocalRequest. A "Zoom" click hands the control to its
 * custom view holder and then refreshes the toolbar through CorrectButtonsCaptionsOnToolBar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System.DirectoryServices;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;

using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.WinForms;
using Axis = Steema.TeeChart.Axis;
using Steema.TeeChart.Functions;

namespace DorteRo.PriceActions.Technical
{
    public partial class NewLegacyHolder : BaseHolderControl
    {
        /// <summary>
        /// Removes the trailing points of one line series whose X date is later than endDate, and
        /// hides the series if nothing is left. The backward scan stops at the first point on or
        /// before endDate, so only a tail is cut; this assumes X values ascend. Example: X dates
        /// d1..d4 with endDate equal to d2 gives RemoveCount 2, so the last two Y and X entries are
        /// removed.
        /// </summary>
        private void ClearLineByEndDate(Line line)
        {
            int RemoveCount = 0;
            int JJ = 0;
            DateTime DT = DateTime.Now;
            // Walk from the last point toward the first, counting points dated after endDate.
            for (JJ = ((Series)line).XValues.Count - 1; JJ >= 0; JJ--)
            {
                DT = Utils.DateTime(((Series)line).XValues[JJ]);
                // A compare result of 0 or more means endDate is on or after this point's date, so
                // this point and everything before it stay.
                if (System.DateTime.Compare(endDate, DT) >= 0)
                {
                    break;
                }
                RemoveCount = RemoveCount + 1;
            }
            // Y is trimmed before X because both start indexes are taken from XValues.Count.
            // Trimming X first would move that index and cut the wrong Y range.
            if (RemoveCount > 0)
            {
                ((Series)line).YValues.RemoveRange(((Series)line).XValues.Count - RemoveCount, RemoveCount);
                ((Series)line).XValues.RemoveRange(((Series)line).XValues.Count - RemoveCount, RemoveCount);
            }
            // A line left with no points is deactivated so it no longer draws or shows in the
            // series legend.
            if (((Series)line).XValues.Count == 0)
            {
                ((Series)line).Active = false;
            }
        }

        /// <summary>
        /// Applies the end-date trim to every series on the top chart: the six lines through
        /// ClearLineByEndDate, then the two candle series and the volume series with the same
        /// backward scan inline.
        /// </summary>
        private void ClearChartByEndDate()
        {
            // When endDate is exactly today, nothing is trimmed. DateTime.Today has no time part,
            // so an endDate carrying a time of day does not match and trimming still runs.
            if (System.DateTime.Compare(endDate, System.DateTime.Today) == 0)
            {
                return;
            }
            int RemoveCount = 0;
            int JJ = 0;
            DateTime DT = DateTime.Now;

            ClearLineByEndDate(line1);
            ClearLineByEndDate(line2);
            ClearLineByEndDate(line3);
            ClearLineByEndDate(line4);
            ClearLineByEndDate(line5);
            ClearLineByEndDate(line6);

            RemoveCount = 0;
            JJ = 0;
            DT = DateTime.Now;
            // The first candle series uses the same backward count as the lines.
            for (JJ = ((Series)candle1).XValues.Count - 1; JJ >= 0; JJ--)
            {
                DT = Utils.DateTime(((Series)candle1).XValues[JJ]);
                if (System.DateTime.Compare(endDate, DT) >= 0)
                {
                    break;
                }
                RemoveCount = RemoveCount + 1;
            }
            if (RemoveCount > 0)
            {
                // A candle point spreads over several value lists, so the same tail length is cut
                // from every list. Each start index uses that list's own Count, so the lists stay
                // aligned when their lengths match. Unlike the lines, candle series are not
                // deactivated when they become empty.
                for (JJ = 0; JJ < ((Series)candle1).ValuesLists.Count; JJ++)
                {
                    ((Series)candle1).ValuesLists[JJ].RemoveRange(((Series)candle1).ValuesLists[JJ].Count - RemoveCount, RemoveCount);
                }
            }

            RemoveCount = 0;
            JJ = 0;
            DT = DateTime.Now;
            // The second candle series is trimmed the same way as the first.
            for (JJ = ((Series)candle2).XValues.Count - 1; JJ >= 0; JJ--)
            {
                DT = Utils.DateTime(((Series)candle2).XValues[JJ]);
                if (System.DateTime.Compare(endDate, DT) >= 0)
                {
                    break;
                }
                RemoveCount = RemoveCount + 1;
            }
            if (RemoveCount > 0)
            {
                for (JJ = 0; JJ < ((Series)candle2).ValuesLists.Count; JJ++)
                {
                    ((Series)candle2).ValuesLists[JJ].RemoveRange(((Series)candle2).ValuesLists[JJ].Count - RemoveCount, RemoveCount);
                }
            }

            RemoveCount = 0;
            JJ = 0;
            DT = DateTime.Now;
            // Volume has only X and Y lists, so it is trimmed like a line, Y first. It is not
            // deactivated when empty.
            for (JJ = ((Series)volume1).XValues.Count - 1; JJ >= 0; JJ--)
            {
                DT = Utils.DateTime(((Series)volume1).XValues[JJ]);
                if (System.DateTime.Compare(endDate, DT) >= 0)
                {
                    break;
                }
                RemoveCount = RemoveCount + 1;
            }
            if (RemoveCount > 0)
            {
                ((Series)volume1).YValues.RemoveRange(((Series)volume1).XValues.Count - RemoveCount, RemoveCount);
                ((Series)volume1).XValues.RemoveRange(((Series)volume1).XValues.Count - RemoveCount, RemoveCount);
            }
        }

        private void DisplayCorrectPresentation()
        {
            topChart.Legend.LegendStyle = LegendStyles.Series;
            switch (keyFirstPart)
            {
                case "T_Other_Beta_Coefficient":
                    topChart.Axes.Left.Labels.ValueFormat = "#0.#0";
                    topChart.Axes.Right.Labels.ValueFormat = "#0.#0";
                    break;
                case "T_Estimate_Revisions_EPS_Rolling_Estimates_FTM":
                    topChart.Axes.Left.Labels.ValueFormat = "#0.#0";
                    topChart.Axes.Right.Labels.ValueFormat = "#0.#0";
                    line4.VertAxis = VerticalAxis.Left;
                    line5.VertAxis = VerticalAxis.Left;
                    line6.VertAxis = VerticalAxis.Left;
                    break;
                case "T_EPS_Growth_EPS_Estimate":
                    topChart.Axes.Left.Labels.ValueFormat = "#0.#0";
                    topChart.Axes.Right.Labels.ValueFormat = "#0.#0";
                    break;
                case "TargetPrice":
                    topChart.Axes.Left.Labels.ValueFormat = "#0.#0";
                    topChart.Axes.Right.Labels.ValueFormat = "#0.#0";
                    line4.VertAxis = VerticalAxis.Both;
                    line5.VertAxis = VerticalAxis.Both;
                    line6.VertAxis = VerticalAxis.Both;
                    break;
                default:
                    topChart.Axes.Left.Labels.ValueFormat = "#0.#0";
                    topChart.Axes.Right.Labels.ValueFormat = "#0.#0";
                    break;
            }
        }

        /// <summary>
        /// Dispatches a toolbar click by the tool's key. Once the switch ends, the bottom axis
        /// margin is reset whichever tool was clicked, including keys that match no case.
        /// </summary>
        private void ToolbarsManager_ToolClick(
                                                object sender,
                                              Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            string KeySettings = e.Tool.Key;
            switch (KeySettings)
            {
                // Tool "3" opens the local navigation dialog through ShowMore.
                case "3":
                    {
                        this.ShowMore(sender, e);
                        break;
                    }
                case "Zoom":
                    {
                        // Zoom only acts when this control sits inside a custom view and has a
                        // holder to zoom it.
                        if (this.whoI != whoIam.partOfCustomView)
                        {
                            break;
                        }
                        CustomViewHolderControl cvhControl = this.customHolder;

                        if (cvhControl == null)
                        {
                            break;
                        }
                        // The control panel is hidden before the holder zooms. The toolbar is
                        // refreshed afterwards because the Zoom image and tooltip depend on
                        // viewState.
                        panelControls.Visible = false;
                        cvhControl.DoZoom(this);
                        CorrectButtonsCaptionsOnToolBar();
                        break;
                    }
                case "ChartZoom":
                    {
                        // Each of these tools opens its own short context menu over the top chart,
                        // anchored to the clicked tool.
                        this.displayShortContMenu(ShortMenu.ChartZoom, this.topChart, e.Tool);
                        break;
                    }
                case "History":
                    {
                        this.displayShortContMenu(ShortMenu.History, this.topChart, e.Tool);
                        break;
                    }
                case "Frequency":
                    {
                        this.displayShortContMenu(ShortMenu.Frequency, this.topChart, e.Tool);
                        break;
                    }
                case "Data":
                    {
                        this.displayShortContMenu(ShortMenu.Data, this.topChart, e.Tool);
                        break;
                    }
                // Tool "2" is matched but does nothing.
                case "2":
                    {
                        break;
                    }
            }
            // When line captions are shown, the bottom axis keeps a wider right margin (50 instead
            // of 20) so the captions fit past the last point.
            if (AdditionalServices.Default.ShowLineCaptions)
            {
                topChart.Axes.Bottom.MaximumOffset = 50;
            }
            else
            {
                topChart.Axes.Bottom.MaximumOffset = 20;
            }
        }

        /// <summary>
        /// Shows the local navigation dialog and, on OK, runs a local request for the chosen key.
        /// It does nothing when mainForm is null. action.path must be at least 3 characters long,
        /// or Substring throws.
        /// </summary>
        public void ShowMore(object sender, System.EventArgs e)
        {
            if (mainForm != null)
            {
                LansaroLocalMap zrslocalMap = null;
                zrslocalMap = new LansaroLocalMap();
                // The navigation tree is built from the first three characters of the action path.
                // The custom-view flag is passed so the tree matches where this control is hosted.
                this.mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(zrslocalMap.leftUltraExplorerBar, this.action.path.Substring(0, 3), true, this.whoI == whoIam.partOfCustomView, true);
                zrslocalMap.Init();
                // Preselects the currently executed element in the dialog.
                zrslocalMap.currentKey = this.action.executeElementInd;
                if (zrslocalMap.ShowDialog() == DialogResult.OK)
                {
                    this.DoLocalRequest(zrslocalMap.key);
                }
                // The dialog is disposed whatever the result, after its key has been read.
                zrslocalMap.Dispose();
                zrslocalMap = null;
            }
        }

        /// <summary>
        /// Sets visibility, images and tooltips of the toolbar tools for the current action and
        /// host. When action is null, the seven estimate tools keep their previous visibility.
        /// </summary>
        private void CorrectButtonsCaptionsOnToolBar()
        {
            if (this.action != null)
            {
                string internalParam = this.action.internalParameter;
                // The seven estimate tools are shown only for the rolling estimate revisions chart
                // and hidden for every other parameter.
                if (internalParam == "T_Estimate_Revisions_EPS_Rolling_Estimates_FTM")
                {
                    this.ToolbarsManager.Toolbars[0].Tools["Estimates"].SharedProps.Visible = true;
                    this.ToolbarsManager.Toolbars[0].Tools["Revenue"].SharedProps.Visible = true;
                    this.ToolbarsManager.Toolbars[0].Tools["EBIT"].SharedProps.Visible = true;
                    this.ToolbarsManager.Toolbars[0].Tools["EBITA"].SharedProps.Visible = true;
                    this.ToolbarsManager.Toolbars[0].Tools["Margin"].SharedProps.Visible = true;
                    this.ToolbarsManager.Toolbars[0].Tools["PreTax"].SharedProps.Visible = true;
                    this.ToolbarsManager.Toolbars[0].Tools["Cash"].SharedProps.Visible = true;
                }
                else
                {
                    this.ToolbarsManager.Toolbars[0].Tools["Estimates"].SharedProps.Visible = false;
                    this.ToolbarsManager.Toolbars[0].Tools["Revenue"].SharedProps.Visible = false;
                    this.ToolbarsManager.Toolbars[0].Tools["EBIT"].SharedProps.Visible = false;
                    this.ToolbarsManager.Toolbars[0].Tools["EBITA"].SharedProps.Visible = false;
                    this.ToolbarsManager.Toolbars[0].Tools["Margin"].SharedProps.Visible = false;
                    this.ToolbarsManager.Toolbars[0].Tools["PreTax"].SharedProps.Visible = false;
                    this.ToolbarsManager.Toolbars[0].Tools["Cash"].SharedProps.Visible = false;
                }
            }
            // Zoom is offered only inside a custom view, at run time or design time.
            this.ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime;
            // Image index 1 is used in compact view and 0 otherwise. The tooltip names the mode a
            // click switches to.
            this.ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = (viewState == viewType.compact) ? 1 : 0;
            this.ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = (viewState == viewType.compact) ? "View full screen" : "Switch to compact mode";
            // The tooltip for tool "3" comes from the first seven characters of action.path, so
            // the path must be at least that long.
            if (mainForm != null)
                this.ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.ToolTipText = mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(this.action.path.Substring(0, 7));

            // Inside a report, tools "3" and "Data" are hidden, whatever the earlier steps set.
            if (this.whoI == whoIam.partOfReport)
            {
                this.ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Visible = false;
                this.ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
            }
            // A value of -1 marks the minimum width as not yet measured. It is captured once, as
            // the toolbar width plus 10, on the first call that sees -1.
            if (this.minimumToolBarSize == -1)
            {
                this.minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
            }
        }

        /// <summary>
        /// Docks the first toolbar according to the user setting. Reports always dock it on top and
        /// return before CorrectAxesLebels runs.
        /// </summary>
        private void SetToolbarOnPlace()
        {
            if (this.whoI == whoIam.partOfReport)
            {
                this.ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                return;
            }
            // The stored setting is cast to ActionbuttonsOnPage. Any value other than onTop,
            // including unknown numbers, docks the toolbar on the right.
            switch ((ActionbuttonsOnPage)Properties.Settings.Default.ActionbuttonsOnPage)
            {
                case ActionbuttonsOnPage.onTop:
                    this.ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                    break;
                case ActionbuttonsOnPage.onRight:
                    this.ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
                    break;
                default:
                    this.ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
                    break;
            }
            CorrectAxesLebels();
        }

        /// <summary>
        /// Sends a navigation key to the host: the main form displays the context, and a custom
        /// view holder runs its own local request with this control as the source. Any other host
        /// role does nothing. A wait cursor is shown for the duration of the call.
        /// </summary>
        private void DoLocalRequest(string key)
        {
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            if (this.whoI == whoIam.partOfMain)
            {
                this.mainForm.DisplayContext(key);
            }
            else if (this.whoI == whoIam.partOfCustomView || this.whoI == whoIam.partOfCustomViewOnDesignTime)
            {
                CustomViewHolderControl cvhControl = this.customHolder;
                if (cvhControl != null)
                {
                    cvhControl.DoLocalRequest(this, key, true, false, false, false);
                }
            }
            Cursor = System.Windows.Forms.Cursors.Default;
        }

        #region Widget code
        /// <summary>
        /// Colours a tab button by its flat style. InitTabsView makes the selected tab Flat and the
        /// others Standard, so the two back colours separate the active tab from the rest. Both
        /// branches set the same font.
        /// </summary>
        private void CorrectFontAndCollor(Button button)
        {
            if (button.FlatStyle == FlatStyle.Standard)
            {
                button.BackColor = Color.FromArgb(235, 235, 241);
                button.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }
            else
            {
                button.BackColor = Color.FromArgb(185, 211, 217);
                button.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }
        }

        /// <summary>
        /// Re-applies colour and font to all seven estimate tab buttons. It must run after SetFlat
        /// so the colours match the new styles.
        /// </summary>
        private void SetFont()
        {
            CorrectFontAndCollor(buttonEPS);
            CorrectFontAndCollor(buttonRevenue);
            CorrectFontAndCollor(buttonEBIT);
            CorrectFontAndCollor(buttonEBITDA);
            CorrectFontAndCollor(buttonEBITDAMargin);
            CorrectFontAndCollor(buttonPreTaxIncome);
            CorrectFontAndCollor(buttonCashFlowPerShare);
        }

        /// <summary>
        /// Assigns a flat style to each estimate tab button. The arguments are positional, in the
        /// same order as the buttons are listed.
        /// </summary>
        private void SetFlat(FlatStyle EPS, FlatStyle Revenue, FlatStyle EBIT, FlatStyle EBITDA, FlatStyle EBITDAMargin, FlatStyle PreTaxIncome, FlatStyle CashFlowPerShare)
        {
            buttonEPS.FlatStyle = EPS;
            buttonRevenue.FlatStyle = Revenue;
            buttonEBIT.FlatStyle = EBIT;
            buttonEBITDA.FlatStyle = EBITDA;
            buttonEBITDAMargin.FlatStyle = EBITDAMargin;
            buttonPreTaxIncome.FlatStyle = PreTaxIncome;
            buttonCashFlowPerShare.FlatStyle = CashFlowPerShare;
        }

        /// <summary>
        /// Prepares the tab button panel. Outside the main view, and for any chart other than
        /// rolling estimate revisions, the panel is hidden. In every branch the chart is moved to
        /// the top of the control.
        /// </summary>
        private void InitTabsView(string initStateKey)
        {
            if (this.whoI != whoIam.partOfMain)
            {
                this.panelButtons.Visible = false;
                this.topChart.Top = 0;
                return;
            }
            if (initStateKey == "T_Estimate_Revisions_EPS_Rolling_Estimates_FTM")
            {
                // The active tab comes from the action's own initStateKey. It is kept in
                // mainInitStateKey, which FormatLocalRawTSRequest reads again.
                mainInitStateKey = this.action.initStateKey;
                // An unrecognised key matches no case, so the buttons keep their previous styles,
                // but SetFont still recolours them.
                switch (mainInitStateKey)
                {
                    case "EPS":
                        {
                            SetFlat(FlatStyle.Flat, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard);
                            break;
                        }
                    case "Revenue":
                        {
                            SetFlat(FlatStyle.Standard, FlatStyle.Flat, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard);
                            break;
                        }
                    case "EBIT":
                        {
                            SetFlat(FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Flat, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard);
                            break;
                        }
                    case "EBITDA":
                        {
                            SetFlat(FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Flat, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard);
                            break;
                        }
                    case "EBITDAMargin":
                        {
                            SetFlat(FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Flat, FlatStyle.Standard, FlatStyle.Standard);
                            break;
                        }
                    case "PreTaxIncome":
                        {
                            SetFlat(FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Flat, FlatStyle.Standard);
                            break;
                        }
                    case "CashFlowPerShare":
                        {
                            SetFlat(FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Flat);
                            break;
                        }
                }
                SetFont();
                this.topChart.Top = 0;
            }
            else
            {
                this.panelButtons.Visible = false;
                this.topChart.Top = 0;
            }
        }

        #endregion Widget code
        /// <summary>
        /// Builds the raw time-series request for a chart kind and configures the tab buttons
        /// first. sendTags, tags and dbNames are parallel arrays that must have the same length and
        /// order. Each send tag pairs with the display tag and database at the same index.
        /// </summary>
        private string FormatLocalRawTSRequest(string initStateKey)
        {
            string[] tags = null;
            string[] sendTags = null;
            string[] dbNames = null;
            string request;
            InitTabsView(initStateKey);
            switch (initStateKey)
            {
                case "T_Other_Beta_Coefficient":
                    #region Beta chart lines
                    sendTags = new string[]{
                        "901",
                        "PriceOpen",
                        "PriceHigh",
                        "PriceLow",
                        "Volume",
                        "745"};

                    // The display tag at index 0 differs from the send tag at that index. Only the
                    // index pairing links them.
                    tags = new string[]{"PriceClose",
                        "PriceOpen",
                        "PriceHigh",
                        "PriceLow",
                        "Volume",
                        "Beta"};
                    dbNames = new string[]{
                        "FakeDataBase",
                        "FakeDataBase",
                        "FakeDataBase",
                        "FakeDataBase",
                        "FakeDataBase",
                        "FakeDataBase"};
                    #endregion Beta chart lines
                    break;
                case "T_Estimate_Revisions_EPS_Rolling_Estimates_FTM":
                    #region EPS chart lines
                    // The last series depends on the selected estimate tab. An unknown tab leaves
                    // ovlNumber at whatever value the field already held.
                    mainInitStateKey = this.action.initStateKey;
                    switch (mainInitStateKey)
                    {
                        case "EPS":
                            ovlNumber = "919";
                            break;
                        case "Revenue":
                            ovlNumber = "849";
                            break;
                        case "EBIT":
                            ovlNumber = "836";
                            break;
                        case "EBITDA":
                            ovlNumber = "835";
                            break;
                        case "EBITDAMargin":
                            ovlNumber = "837";
                            break;
                        case "PreTaxIncome":
                            ovlNumber = "838";
                            break;
                        case "CashFlowPerShare":
                            ovlNumber = "843";
                            break;
                    }
                    sendTags = new string[]{
                        "901",
                        "PriceOpen",
                        "PriceHigh",
                        "PriceLow",
                        "Volume",
                        ovlNumber};

                    tags = new string[]{"PriceClose",
                        "PriceOpen",
                        "PriceHigh",
                        "PriceLow",
                        "Volume",
                        ovlNumber};
                    dbNames = new string[]{
                        "FakeDataBase",
                        "FakeDataBase",
                        "FakeDataBase",
                        "FakeDataBase",
                        "FakeDataBase",
                        "FakeDataBase"};
                    #endregion

                    break;
                case "T_EPS_Growth_EPS_Estimate":
                    #region EPS chart lines
                    // Five consensus tags cover the current calendar year from one year ahead back
                    // to three years before. With year Y, yyyyP1 formats Y+1 and yyyyM3 formats
                    // Y-3 inside "[C]Consens(...)".
                    yyyyP1 = string.Format("[C]Consens({0})", (DateTime.Today.Year + 1).ToString());
                    yyyy = string.Format("[C]Consens({0})", (DateTime.Today.Year).ToString());
                    yyyyM1 = string.Format("[C]Consens({0})", (DateTime.Today.Year - 1).ToString());
                    yyyyM2 = string.Format("[C]Consens({0})", (DateTime.Today.Year - 2).ToString());
                    yyyyM3 = string.Format("[C]Consens({0})", (DateTime.Today.Year - 3).ToString());
                    sendTags = new string[]{
                        "901",
                        "PriceOpen",
                        "PriceHigh",
                        "PriceLow",
                        "Volume",
                        yyyyP1,
                        yyyy,
                        yyyyM1,
                        yyyyM2,
                        yyyyM3
                        };

                    tags = new string[]{"PriceClose",
                        "PriceOpen",
                        "PriceHigh",
                        "PriceLow",
                        "Volume",
                        yyyyP1,
                        yyyy,
                        yyyyM1,
                        yyyyM2,
                        yyyyM3};
                    // The first five price and volume series and the five consensus series are
                    // read from different databases, matched by index.
                    dbNames = new string[]{
                        "FakeDataBase",
                        "FakeDataBase",
                        "FakeDataBase",
                        "FakeDataBase",
                        "FakeDataBase",
                        "DBZHE",
                        "DBZHE",
                        "DBZHE",
                        "DBZHE",
                        "DBZHE"};
                    #endregion EPS chart lines
                    break;
                case "TargetPrice":
                    #region Price Targets chart lines
                    // The target price chart requests only these three series, with no price or
                    // volume series.
                    sendTags = new string[]{
                        "850", //ConsensusTargetPrice
                        "851",
                        "852"
                        };

                    tags = new string[]{"ConsensusTargetPrice",
                        "HighestTargetPrice",
                        "LowestTargetPrice"};
                    dbNames = new string[]{
                        "FakeDataBase",
                        "FakeDataBase",
                        "FakeDataBase"
                        };
                    #endregion
                    break;
                    
                // An unknown chart kind leaves all three arrays null, and they are passed on that
                // way.
                default:
                    break;
            }
            // The request runs on a clone, so setting compareCode to "NONE" does not change this
            // holder's own context.
            ContextBase ncontext = this.context.Clone();
            ncontext.compareCode = "NONE";
            request = overlaysWrapper.PrepareRawTSRequest(sendTags, tags, initStateKey, ncontext, dbNames);
            return request;

        }

        /// <summary>
        /// Applies a stored history interval, written as a start part optionally followed by ';'
        /// and an end part. The first part chooses the data frequency, and any frequency not
        /// recognised falls back to monthly settings.
        /// </summary>
        private void SetSetingsByIntervalFrequency(string interval)
        {
            string[] historyinterval = interval.Split(';');
            switch (CommonFunctions.GetFrequencyByInterval(historyinterval[0]))
            {
                case DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily:
                    SetDailySetings();
                    break;
                case DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly:
                    SetWeeklySetings();
                    break;
                case DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly:
                    SetMonthlySetings();
                    break;
                default:
                    SetMonthlySetings();
                    break;
            }
            // If the start part parses, it becomes baseDate. An end part that parses becomes
            // endDate, and one that fails sets endDate to today. With no end part, endDate is left
            // unchanged.
            if (DorteRo.commonManagement.CommonFunctions.TryParseHistoryDate(historyinterval[0], out DateTime savedFrom))
            {
                baseDate = savedFrom;
                if (historyinterval.Length > 1)
                    if (DorteRo.commonManagement.CommonFunctions.TryParseHistoryDate(historyinterval[1], out DateTime savedTo))
                    {
                        endDate = savedTo;
                    }
                    else
                    {
                        endDate = DateTime.Today;
                    }
            }
            else
            {
                endDate = DateTime.Today;
            }
            
        }

        /// <summary>
        /// Re-applies the frequency and date range from the history period stored in the current
        /// context.
        /// </summary>
        private void SetSetingsByDaysIntervalFrequency(int countOfDays)
        {
            SetSetingsByIntervalFrequency(context.HistoryPeriod);
        }

    }
}
