/*
 * Drives a yield-curve control with two stacked charts (topChart over bottomChart) and a
 * statistics grid under the bottom chart. It applies the theme, saves and restores the view as an
 * OutRequest XML string, prints, copies to the clipboard and exports data. Display resets the
 * snapshot arrays and the history interval, then calls DoDisplay. DoDisplay requests data, fills
 * the series and statistics, and moves the cursor to the newest point. ExportChartToFile restores
 * a description, calls Display and writes the bottom chart to a file. The methods share frequency,
 * baseDate, context.HistoryPeriod, requestManager, paletteForExternalRequest and the
 * setCursorOnResent flag.
 */
using DorteRo.BaseControls;
using DorteRo.KeyStats;
using DorteRo.KeyStats.KeyStatsCommon;
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

namespace DorteRo.IndustryAnalysis.TreasuryYieldCurve
{    
    public partial class TreasuryYieldCurve : BaseHolderControl
    {
        /// <summary>
        /// Picks a colour set, report colours when the control is part of a report and the common
        /// palette otherwise. It applies that set to every toolbar tool, both panels, both charts
        /// and the statistics grid, then refills the statistics after the grid has been themed.
        /// </summary>
        public override void SetThemesAndColorPalette()
            {
            // The split container gets LightSteelBlue in report mode or under the palette named
            // "lightDefault", and WhiteSmoke under any other palette.
            if (whoI == whoIam.partOfReport || commonManagement.CommonFunctions.commonPalete.paletteName == "lightDefault")
                {
                splitContainer1.BackColor = Color.LightSteelBlue;
                }
            else
                {
                splitContainer1.BackColor = Color.WhiteSmoke;
                }

            Color backColor = commonManagement.CommonFunctions.commonPalete.backColor;
            Color spreadLabelsColor = commonManagement.CommonFunctions.commonPalete.spreadLabelsColor;
            Color spreadBodyForeColor = commonManagement.CommonFunctions.commonPalete.spreadBodyForeColor;
            // Report mode swaps in all three colours from the report palette, so the toolbar, the
            // panels and the grid all follow that palette together.
            if (whoI == whoIam.partOfReport)
                {
                backColor = commonManagement.CommonFunctions.commonReportPalete.backColor;
                spreadLabelsColor = commonManagement.CommonFunctions.commonReportPalete.spreadLabelsColor;
                spreadBodyForeColor = commonManagement.CommonFunctions.commonReportPalete.spreadBodyForeColor;
                }

            for (int i = 0; i < ToolbarsManager.Tools.Count; ++i)
                {
                ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColor = backColor;
                ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;

                // InstanceProps can be null, so instance appearances are only recoloured when
                // present; the shared appearance is always set.
                if (ToolbarsManager.Tools[i].InstanceProps != null)
                    {
                    ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColor = backColor;
                    ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
                    }
                }
            ToolbarsManager.Appearance.BackColor = backColor;
            topPanel.BackColor = backColor;
            bottomPanel.BackColor = backColor;
            // Both charts get the same palette choice as the colours above: the report palette in
            // report mode, the common palette otherwise.
            SetPaletteToChart(topChart, (whoI == whoIam.partOfReport) ? commonManagement.CommonFunctions.commonReportPalete : commonManagement.CommonFunctions.commonPalete, false);
            SetPaletteToChart(bottomChart, (whoI == whoIam.partOfReport) ? commonManagement.CommonFunctions.commonReportPalete : commonManagement.CommonFunctions.commonPalete, false);
            seriesStatistics.SetThemesAndColorPalette(whoI);
            FillStatistics();
            }
     
        /// <summary>
        /// Builds a flat XML string that RestoreCurrentViewStateFromDescription reads back.
        /// Example: history "year10", log scale and weekly data give
        /// "&lt;OutRequest&gt;&lt;history&gt;year10&lt;/history&gt;&lt;scale&gt;LOG&lt;/scale&gt;&lt;frequency&gt;WEEKLY&lt;/frequency&gt;…&lt;/OutRequest&gt;".
        /// The booleans are written by bool.ToString as "True" or "False". The reader lowercases
        /// them before comparing, so the round trip keeps them.
        /// </summary>
        public override string CreateDescriptionOfCurrentViewState()
            {
            StringBuilder answer = new StringBuilder();
            answer.Append("<OutRequest>");
            answer.AppendFormat("<history>{0}</history>", context.HistoryPeriod);
            string scale = "LINEAR";
            // Only a natural-log scale is written as LOG; any other scale type is written as
            // LINEAR.
            if (GetScale() == TypeOfScale.isLogarithmicE) scale = "LOG";
            answer.AppendFormat("<scale>{0}</scale>", scale);
            // MONTHLY is the fallback text for any frequency value not matched below.
            string frequ = "MONTHLY";
            switch (frequency)
                {
                case KeyStatsCommonRequest.Frequency.monthly:
                    frequ = "MONTHLY";
                    break;
                case KeyStatsCommonRequest.Frequency.weekly:
                    frequ = "WEEKLY";
                    break;
                case KeyStatsCommonRequest.Frequency.daily:
                    frequ = "DAILY";
                    break;
                }
            answer.AppendFormat("<frequency>{0}</frequency>", frequ);
            // Header visibility, legend visibility and label angle are taken from bottomChart
            // only; topChart settings are not saved.
            answer.AppendFormat("<headerVisible>{0}</headerVisible>", bottomChart.Header.Visible.ToString());
            answer.AppendFormat("<legendVisible>{0}</legendVisible>", bottomChart.Legend.Visible.ToString());
            answer.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", bottomChart.Axes.Bottom.Labels.Angle.ToString());
            answer.Append("</OutRequest>");
            return answer.ToString();
            }
        /// <summary>
        /// Expects a node whose child is the OutRequest element, because every lookup uses the
        /// relative path "OutRequest/…". A missing scale, header, legend or angle node leaves the
        /// current setting. A missing or blank history falls back to year10. Frequency is derived
        /// from the history value, and a &lt;frequency&gt; element is not read.
        /// </summary>
        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
            {
            if (description == null) return;      
            string hist = string.Empty;
            string scale = string.Empty;
            string paleteName = string.Empty;
            string frequDescr = string.Empty; 
            XmlNode nodeName = null;
            //set default
            DateTime dt = DateTime.Now;
            // Default for the case where no history branch below assigns baseDate.
            baseDate = Constants.ConstantsHolder.standardMinimumDate;
    
            // A preset such as "YEAR5" (any case) stores "year5" as the history period and sets
            // baseDate to five years before now. Frequency comes from GetFrequencyByInterval on
            // the upper-cased text.
            nodeName = description.SelectSingleNode("OutRequest/history");
            if (nodeName != null && nodeName.InnerText.Trim() != string.Empty)
                {
                frequDescr = nodeName.InnerText.Trim();
                // Set before the switch so that every preset branch keeps this value; only the
                // default branch computes frequency again.
                frequency = commonManagement.CommonFunctions.GetFrequencyByInterval(frequDescr.ToUpper());
                switch (frequDescr.ToUpper())
                    {
                    case "YEAR1":
                        context.HistoryPeriod = frequDescr.ToLower();
                        baseDate = dt.AddYears(-1);
                        break;
                    case "YEAR2":
                        context.HistoryPeriod = frequDescr.ToLower();
                        baseDate = dt.AddYears(-2);
                        break;
                    case "YEAR3":
                        context.HistoryPeriod = frequDescr.ToLower();
                        baseDate = dt.AddYears(-3);
                        break;
                    case "YEAR5":
                        context.HistoryPeriod = frequDescr.ToLower();
                        baseDate = dt.AddYears(-5);
                        break;
                    case "YEAR10":
                        context.HistoryPeriod = frequDescr.ToLower();
                        baseDate = dt.AddYears(-10);
                        break;
                    case "YEAR15":
                        context.HistoryPeriod = frequDescr.ToLower();
                        baseDate = dt.AddYears(-15);
                        break;
                    case "YEAR20":
                        context.HistoryPeriod = frequDescr.ToLower();
                        baseDate = dt.AddYears(-20);
                        break;
                    case "YEAR25":
                        context.HistoryPeriod = frequDescr.ToLower();
                        baseDate = dt.AddYears(-25);
                        break;
                    case "YEAR30":
                        context.HistoryPeriod = frequDescr.ToLower();
                        baseDate = dt.AddYears(-30);
                        break;
                    case "MAX":
                        context.HistoryPeriod = frequDescr.ToLower();
                        baseDate = Constants.ConstantsHolder.standardCustomMinimumDate;
                        break;
                    // Any other text is tried as a saved custom date. On success the text is kept
                    // as the history period and baseDate becomes the parsed date. Otherwise the
                    // control falls back to year10 with baseDate ten years back.
                    default:
                        if (commonManagement.CommonFunctions.TryParseHistoryDate(frequDescr, out DateTime savedFrom))
                            {
                            context.HistoryPeriod = frequDescr.ToLower();
                            frequency = commonManagement.CommonFunctions.GetFrequencyByInterval(frequDescr);
                            baseDate = savedFrom;
                            }
                        else
                            {
                            context.HistoryPeriod = "year10";
                            baseDate =dt.AddYears(-10);
                            frequency = commonManagement.CommonFunctions.GetFrequencyByInterval("YEAR10");
                            }
                        break;
                    }
                }
            else
                {
                // With no history node, the period becomes year10 but baseDate stays at the
                // standard minimum date instead of ten years back.
                baseDate = Constants.ConstantsHolder.standardMinimumDate;
                context.HistoryPeriod = "year10";
                frequency = commonManagement.CommonFunctions.GetFrequencyByInterval("YEAR10");
                }
    
            nodeName = description.SelectSingleNode("OutRequest/scale");
            if (nodeName != null && nodeName.InnerText.Trim() != string.Empty)
                {
                scale = nodeName.InnerText.Trim();
                // The scale is only switched when it differs from the current one. LOG converts
                // only from linear, LINEAR converts from any non-linear scale, and an unknown
                // value changes nothing.
                switch(scale.ToUpper())
                    {
                    case "LOG":
                        if(GetScale() == TypeOfScale.isLinear) 
                            SetScale(bottomChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                        break;
                    case "LINEAR":
                        if(GetScale() != TypeOfScale.isLinear) 
                            SetScale(bottomChart, TypeOfScale.isLinear, true, true, false, false, 1);
                        break;
                    default:
                        break;
                    }
                }

            // CreateDescriptionOfCurrentViewState never writes paletteName, so this node only
            // comes from outside callers. The palette built here lives until ExportChartToFile
            // sets it back to null.
            nodeName = description.SelectSingleNode("OutRequest/paletteName");
            if (nodeName != null && nodeName.InnerText.Trim() != string.Empty)
                {
                paleteName = nodeName.InnerText.Trim();
                paletteForExternalRequest = new commonManagement.Palette();
                paletteForExternalRequest.InitPalette(paleteName, true);
                }
    
            nodeName = description.SelectSingleNode("OutRequest/headerVisible");
            // Only the text "false" (any case) hides the header. "true" or any other value leaves
            // the current visibility, so this step never turns the header on; the same holds for
            // the legend below.
            if (nodeName != null && nodeName.InnerText.Trim() != string.Empty && nodeName.InnerText.Trim().ToLower() == "false")
                {
                bottomChart.Header.Visible = false;
                }

            nodeName = description.SelectSingleNode("OutRequest/legendVisible");
            if (nodeName != null && nodeName.InnerText.Trim() != string.Empty && nodeName.InnerText.Trim().ToLower() == "false")
                {
                bottomChart.Legend.Visible = false;
                }

            nodeName = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
            if (nodeName != null && nodeName.InnerText.Trim() != string.Empty)
                {
                int angle = 0;
                // An unparsable value leaves angle at 0, so the labels become horizontal.
                int.TryParse(nodeName.InnerText.Trim(), out angle);
                bottomChart.Axes.Bottom.Labels.Angle = angle;
                }
            }
        /// <summary>
        /// Maps MONTHLY, WEEKLY or DAILY, in any case, to the frequency field; any other text
        /// leaves frequency unchanged. A null argument throws at ToUpper.
        /// </summary>
        void SetExternalFrequency(string freq)
            {
            switch (freq.ToUpper())
                {
                case "MONTHLY":
                    frequency = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;
                    break;
                case "WEEKLY":
                    frequency = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly;
                    break;
                case "DAILY":
                    frequency = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily;
                    break;
                }
            }   
        /// <summary>
        /// Because DocumentElement.ParentNode is the XmlDocument itself, the "OutRequest/…" paths
        /// resolve when the root element is OutRequest. Display runs and the chart is written only
        /// when an outFile value is present. paletteForExternalRequest is cleared either way, so a
        /// palette from one request does not reach the next.
        /// </summary>
        public override void ExportChartToFile(ActionDescription ad, XmlDocument description)
            {
            if (description == null) return;   
            XmlNode nodeName = null;
            RestoreCurrentViewStateFromDescription(description.DocumentElement.ParentNode);
            nodeName = description.SelectSingleNode("OutRequest/outFile");
            if (nodeName != null && nodeName.InnerText.Trim() != string.Empty)
                {                
                string destinationFile = nodeName.InnerText.Trim();
                Display(ad);
                DoExportChartToFile(ad, destinationFile, bottomChart, description);
                }
            paletteForExternalRequest = null;
            }
        /// <summary>
        /// The minimum size is the width of the first toolbar plus a 10-pixel margin; this needs at
        /// least one toolbar in the collection.
        /// </summary>
        public override int GetMinimumDimention()
        {
            return ToolbarsManager.Toolbars[0].Width + 10;
        }

        /// <summary>
        /// Records splitContainer1's layout under parentGUID, and persists it only when this holder
        /// is the main container.
        /// </summary>
        public override void UpdateSplitersLayout(string parentGUID, bool holderIsMainContainer)
            {
            UpdateCurrentSplitersLayout(parentGUID, splitContainer1, null, null, null);
            if(holderIsMainContainer)SaveCurrentSplitersLayout();   
            }
        /// <summary>
        /// The saved layouts must be loaded before RestoreCurrentSplitersLayout applies them, so
        /// the load comes first when this holder is the main container.
        /// </summary>
        public override void RestoreSplitersLayout(string parentGUID, bool holderIsMainContainer, DataTable commonCollector)
        {
            if (holderIsMainContainer) LoadSavedSplitersLayout();
            RestoreCurrentSplitersLayout(parentGUID, splitContainer1, null, null, null);
        }
        /// <summary>
        /// Only the two left cells can be chosen, each enabled while its panel is visible; the
        /// right cells are always off and both left cells are captioned "Chart".
        /// </summary>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
            {
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            bool topLeft = topPanel.Visible;
            bool topRight = false;
            bool bottomLeft = bottomPanel.Visible;
            bool bottomRight = false;
            clipboardSelection.InitView(topLeft, topRight, bottomLeft, bottomRight,
                "Chart", string.Empty, "Chart", string.Empty);
            }
        /// <summary>
        /// The toolbar is hidden while printing. With statistics printing off, the statistics
        /// splitter is collapsed to 0 and DoEvents lets the layout update before base.Print runs.
        /// The old split position is then restored. The toolbar is made visible at the end whatever
        /// its state was before the call.
        /// </summary>
        public override void Print(bool in_addCompanyInfo)
            {
            ToolbarsManager.Visible = false;
            int statisticSplitPosition = splitterStatistic.SplitPosition;
            if (!Properties.Settings.Default.PrintStatistic)
                {
                splitterStatistic.SplitPosition = 0;
                Application.DoEvents();
                base.Print(in_addCompanyInfo);
                splitterStatistic.SplitPosition = statisticSplitPosition;
                Application.DoEvents();
                }
            else
                {
                base.Print(in_addCompanyInfo);
                }
            ToolbarsManager.Visible = true;
            }
        /// <summary>
        /// Draws the chosen left cells into place; the right flags are ignored. Top only: topChart
        /// fills place. Bottom only: bottomChart fills place, or shares it with the statistics grid
        /// when statistics printing is on. Both: each part is drawn at its panel's offset inside
        /// place. Neither: nothing is drawn. Any exception is caught and ignored.
        /// </summary>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
            {
            try
                {
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.FormatFlags = StringFormatFlags.LineLimit;
                FarPoint.Win.Spread.PrintInfo printInfo = new FarPoint.Win.Spread.PrintInfo();
                printInfo.ShowColumnHeaders = true;
                printInfo.ShowRowHeaders = false;
                printInfo.ShowBorder = false;
                // The grid prints at 95% of its screen zoom, with column headers but no row
                // headers or border, on sheet 0.
                printInfo.ZoomFactor = seriesStatistics.fpSpreadStatistics.ZoomFactor * 0.95f;
                seriesStatistics.fpSpreadStatistics.SetPrintInfo(printInfo, 0);
                if (topLeft && !bottomLeft)
                    {
                    topChart.Chart.Draw(graphics, place);
                    }
                else if (!topLeft && bottomLeft)
                    {
                    if (!Properties.Settings.Default.PrintStatistic)
                        {
                        bottomChart.Chart.Draw(graphics, place);
                        }
                    else
                        {
                        // The chart's height is Panel2's height minus SplitPosition, and the grid
                        // starts at place.Y plus that chart height. Example: Panel2 400 high with
                        // SplitPosition 120 gives a 280-pixel chart, and the grid starts 280
                        // pixels below place.Y.
                        Rectangle bottomLeftRectangle = new Rectangle(new Point(place.X + splitContainer1.Panel2.Left, place.Y + splitContainer1.Panel2.Top), new Size(splitContainer1.Panel2.Width, splitContainer1.Panel2.Height - splitterStatistic.SplitPosition));
                        Rectangle bottomLeftStatisticsRectangle = new Rectangle(new Point(place.X + seriesStatistics.Left, place.Y + bottomLeftRectangle.Height), new Size(seriesStatistics.Width, seriesStatistics.Height));
                        bottomChart.Chart.Draw(graphics, bottomLeftRectangle);
                        seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, bottomLeftStatisticsRectangle, 0, 1);
                        }
                    }
                else if (topLeft)
                    {
                    if (bottomLeft)
                        {
                        Rectangle topLeftRectangle = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top), new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height));
                        topChart.Chart.Draw(graphics, topLeftRectangle);
                        if (!Properties.Settings.Default.PrintStatistic)
                            {
                            // When both charts are printed without statistics, the bottom chart is
                            // drawn over the whole bottom panel area.
                            Rectangle bottomLeftRectangle = new Rectangle(new Point(place.X + splitContainer1.Panel2.Left, place.Y + splitContainer1.Panel2.Top), new Size(splitContainer1.Panel2.Width, splitContainer1.Panel2.Height));
                            bottomChart.Chart.Draw(graphics, bottomLeftRectangle);
                            }
                        else
                            {
                            // Here the grid sits right under the chart's own rectangle. Example:
                            // place.Y 10, Panel2.Top 250, height 400, SplitPosition 120 give a
                            // chart at Y 260 that is 280 high, and a grid at Y 540.
                            Rectangle bottomLeftRectangle = new Rectangle(new Point(place.X + splitContainer1.Panel2.Left, place.Y + splitContainer1.Panel2.Top), new Size(splitContainer1.Panel2.Width, splitContainer1.Panel2.Height - splitterStatistic.SplitPosition));
                            Rectangle bottomLeftStatisticsRectangle = new Rectangle(new Point(place.X + seriesStatistics.Left, bottomLeftRectangle.Y + bottomLeftRectangle.Height), new Size(seriesStatistics.Width, seriesStatistics.Height));
                            bottomChart.Chart.Draw(graphics, bottomLeftRectangle);
                            seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, bottomLeftStatisticsRectangle, 0, 1);
                            }
                        }
                    }
                }
            catch (Exception)
                {
         
                }
            }

        /// <summary>
        /// A left cell counts as shown while its panel is not collapsed; the right cells are always
        /// reported false. GetView below returns the same values.
        /// </summary>
        public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
            {
            topLeft = !splitContainer1.Panel1Collapsed;
            topRight = false;
            bottomLeft = !splitContainer1.Panel2Collapsed;
            bottomRight = false;
            }
        /// <summary>
        /// Opens the clipboard dialog modally, with its selection taken from the visible panels,
        /// and disposes it once it closes.
        /// </summary>
        public override void CopyToClipBoard()
            {
            commonGUI.ClipBoard cb = new commonGUI.ClipBoard(action);
            InitClipboardSelection(cb.clipboardSelection);
            cb.ShowDialog();
            cb.Dispose();
            }
        /// <summary>
        /// The PrintStatistic setting also decides what is copied. When it is off, only the chart
        /// control is copied. When it is on, the whole panel is copied, which includes the
        /// statistics grid for the bottom cell. When both cells are chosen, the top one is copied
        /// first.
        /// </summary>
        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
            {
            IntPtr chartHandle = System.IntPtr.Zero;
            if(topLeft)
                {
                if (!Properties.Settings.Default.PrintStatistic)
                    {
                    chartHandle = topChart.Handle;
                    commonManagement.CommonFunctions.CopyToClipboard(topChart.Handle, topChart.Width, topChart.Height, true);
                    }
                else
                    {
                    chartHandle = topPanel.Handle;
                    commonManagement.CommonFunctions.CopyToClipboard(topPanel.Handle, topPanel.Width, topPanel.Height, true);
                    }
                }
            if (bottomLeft)
                {
                if (!Properties.Settings.Default.PrintStatistic)
                    {
                    chartHandle = bottomChart.Handle;
                    commonManagement.CommonFunctions.CopyToClipboard(bottomChart.Handle, bottomChart.Width, bottomChart.Height, true);
                    }
                else
                    {
                    chartHandle = bottomPanel.Handle;
                    commonManagement.CommonFunctions.CopyToClipboard(bottomPanel.Handle, bottomPanel.Width, bottomPanel.Height, true);
                    }
                }
            }
        /// <summary>
        /// Shows the editing tools and routes bottomChart clicks to topChart_Click. EndEdit removes
        /// the same delegate, so the two calls should be paired: each StartEdit adds one more
        /// subscription.
        /// </summary>
        public override void StartEdit()
            {
            ToolbarsManager.Visible = true;
            contextMenuStripChart.Enabled = true;
            bottomChart.Click += new EventHandler(topChart_Click);
            }
        public override void EndEdit()
            {
            ToolbarsManager.Visible = false;
            contextMenuStripChart.Enabled = false;  
            // Removing a newly created delegate works because delegates compare equal by target
            // and method.
            bottomChart.Click -= new EventHandler(topChart_Click);
            // In report mode with statistics printing off, the splitter and grid are hidden
            // entirely rather than just collapsed.
            if (whoI == whoIam.partOfReport)
                {
                if (!Properties.Settings.Default.PrintStatistic)
                    {
                    splitterStatistic.SplitPosition = 0;
                    splitterStatistic.Enabled = false;
                    splitterStatistic.Visible = false;
                    seriesStatistics.Visible = false;
                    }
                }
            }
        /// <summary>
        /// Binds the control to the action, clears the top header and series line7–line13, and
        /// replaces the seven snapshot arrays with zero-filled ones so values from an earlier
        /// display do not carry over. It then recomputes the history interval and calls DoDisplay.
        /// Last, it places the cursor on line1's newest X value, which needs line1 to have data.
        /// </summary>
        public override void Display(ActionDescription ad)
            {
            this.action = ad;
            topChart.Header.Lines[0] = string.Empty;
    
            line7.Clear();
            line8.Clear();
            line9.Clear();
            line10.Clear();
            line11.Clear();
            line12.Clear();
            line13.Clear();
            
            current = new double[5];
            weekAgo = new double[5];
            month1Ago = new double[5];
            month3Ago = new double[5];
            month6Ago = new double[5];
            month12Ago = new double[5];
            month24Ago = new double[5];
    
            SetHistoryInterval(true);
            // Tells DoDisplay to move the cursor to the newest point; DoDisplay clears the flag
            // after doing so.
            setCursorOnResent = true;
            DoDisplay();
    
            cursorTool1.Active = true;
            cursorTool1.Series = line1;
            if (line1.XValues.Count > 0)
                {
                setCursorOnResent = true;
                // If the cursor is not already at the newest point, it is moved there and the flag
                // is cleared.
                if(cursorTool1.XValue != line1.XValues.Maximum)
                    {
                    cursorTool1.XValue = line1.XValues.Maximum;
                    setCursorOnResent = false;
                    }
                else
                    {
                    Steema.TeeChart.Tools.CursorChangeEventArgs e = new Steema.TeeChart.Tools.CursorChangeEventArgs();
                    e.XValue = cursorTool1.XValue;
                    dataIsDisplayed = true;
                    cursorTool1_Change(null, e);
                    // The last X value is a TeeChart date number; it goes to a string and back to
                    // a DateTime only to be formatted as two-digit month/day/year.
                    SetUpTopChart(System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line1.XValues[line1.XValues.Count - 1])).ToString("MM/dd/yy"));
                    }
                }
            // The cursor is bound to line1 only while it is being placed.
            cursorTool1.Series = null;
    
            }
        /// <summary>
        /// An independent holder returns at once and keeps its frequency and baseDate. Otherwise
        /// frequency is derived from the history period, stored in the context and applied as the
        /// bottom chart's time step, and baseDate is recomputed from the history menu and the
        /// context.
        /// </summary>
        public override void SetHistoryInterval(bool setBaseDate)
            {
            if (whoI == whoIam.independetHolder) return;
            frequency = commonManagement.CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
            context.HistoryFrequency = frequency;
            commonManagement.CommonFunctions.SetTimeIncrement(bottomChart, frequency);
            baseDate = commonManagement.CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);
            }
        /// <summary>
        /// Rebuilds the requests and redraws with the cursor moved to the newest point. When
        /// putToHistory is set, the action is added to history and the refresh is timed as a
        /// performance step. The step is only created and finished under that flag.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
            {
            commonManagement.StepPerformance stepRefreshByContext = null;
            if (putToHistory)
                {                           
                mainForm.executeManager.AddHistory(action, context);
                commonManagement.StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                stepRefreshByContext = commonManagement.StatisticsManager.currentAction.AddStep("Refresh By Context");
                }     
    
            InitRequests(action.initStateKey);
            setCursorOnResent = true;
            DoDisplay();
            if (putToHistory)
                {
                stepRefreshByContext.FinishStep();
                commonManagement.StatisticsManager.currentAction.FinishAction();
                }
            }
        /// <summary>
        /// Recolours line8–line13 from FillColorsList, suspends bottomChart's layout and shows a
        /// wait cursor during the web request. When the request succeeds, the series and statistics
        /// are refilled. Scaling, recession shading, the time step and the legends are then applied
        /// whether or not it succeeded. The layout is resumed at the end.
        /// </summary>
        public override void DoDisplay()
            {
            FillColorsList();
            bottomChart.SuspendLayout();  
            CorrectButtonsCaptionsOnToolBar();
    
            line8.Color = collorsList["Line8"];
            line8.Pointer.Brush.Color = collorsList["Line8"];
            line8.Pointer.Pen.Color = collorsList["Line8"];
    
            line9.Color = collorsList["Line9"];
            line9.Pointer.Brush.Color = collorsList["Line9"];
            line9.Pointer.Pen.Color = collorsList["Line9"];
    
            line10.Color = collorsList["Line10"];
            line10.Pointer.Brush.Color = collorsList["Line10"];
            line10.Pointer.Pen.Color = collorsList["Line10"];
    
            line11.Color = collorsList["Line11"];
            line11.Pointer.Brush.Color = collorsList["Line11"];
            line11.Pointer.Pen.Color = collorsList["Line11"];
            
            line12.Color = collorsList["Line12"];
            line12.Pointer.Brush.Color = collorsList["Line12"];
            line12.Pointer.Pen.Color = collorsList["Line12"];
            
            line13.Color = collorsList["Line13"];
            line13.Pointer.Brush.Color = collorsList["Line13"];
            line13.Pointer.Pen.Color = collorsList["Line13"];
    
            this.BringToFront();
            this.Cursor = Cursors.WaitCursor;
            // When this returns false, the series keep their earlier data and the statistics are
            // not refilled.
            if (requestManager.TS_RequestToWebServer(context.ticker, "TKR", "NONE", "NONE", "TreasureYieldCurve", frequency, frequency, frequency))
                {
                //without this code format comes wrong after refreshed changes
                //this code must be vecause in spread to get proper Y values axis must be in lin mode
                bool temporarySetLinear = GetScale() == TypeOfScale.isLogarithmicE;  
                if(temporarySetLinear)SetScale(bottomChart, TypeOfScale.isLinear, true, true, false, false, 1);
                FillDataByKeys();
                FillStatistics();
                if(temporarySetLinear)SetScale(bottomChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                }
    
            this.Cursor = Cursors.Default;
            CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(bottomChart, frequency);
            commonManagement.CommonFunctions.SetRecessionShading(bottomChart);
            commonManagement.CommonFunctions.AdjustedTimeIncrement(bottomChart);
            topChart.Legend.Visible = true;
            bottomChart.Legend.Visible = true;
            bottomChart.ResumeLayout(true);
            bottomChart.Select();
    
            if (setCursorOnResent)
                {
                cursorTool1.Active = true;
                cursorTool1.Series = line1;
                if (line1.XValues.Count > 0)
                    cursorTool1.XValue = bottomChart.Axes.Bottom.Maximum;
                cursorTool1.Series = null;
                // Cleared so that later redraws leave the cursor where the user put it, unless a
                // caller sets the flag again.
                setCursorOnResent = false;
                }
            }
        /// <summary>
        /// Clears line1–line6 and keeps the action's initStateKey in keyFirstPart, using an empty
        /// string when ad is null. It then builds the requests. When a context exists, it sets the
        /// default history to year25 and derives frequency, time step and baseDate from it.
        /// </summary>
        public override void InitState(ActionDescription ad)
            {
            line1.Clear();
            line2.Clear();
            line3.Clear();
            line4.Clear();
            line5.Clear();
            line6.Clear();
    
            string first = string.Empty;
            if (ad != null)
                {
                first = ad.initStateKey;
                }
            keyFirstPart = first;
    
            InitRequests(first);
            if(context != null)
                {
                context.HistoryPeriod = "year25";
                frequency = commonManagement.CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
                context.HistoryFrequency = frequency;
                commonManagement.CommonFunctions.SetTimeIncrement(bottomChart, frequency);
                baseDate = commonManagement.CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);        
                }
            CorrectButtonsCaptionsOnToolBar();
            }
        /// <summary>
        /// A new request manager replaces the old one on every call, dropping any requests
        /// collected earlier. A null or empty raw request leaves the new manager with nothing
        /// collected.
        /// </summary>
        void InitRequests(string initStateKey)
            {
            requestManager = null;
            requestManager = new DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
            requestManager.mainForm = mainForm;
    
            String rawRequest = null;
            rawRequest = FormatLocalRawTSRequest("TreasureYieldCurve");
            if (rawRequest != null && rawRequest.Length != 0)
                {
                requestManager.CollectRawTSRequestFromXML(rawRequest);
                }                 
            }
        public override void InitView(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
            {
            splitContainer1.Panel1Collapsed = false;
            splitContainer1.Panel2Collapsed = false;
            if (topLeft || bottomLeft)
                {
                if (!topLeft)
                    {
                    splitContainer1.Panel1Collapsed = true;
                    }
                if (!bottomLeft)
                    {
                    splitContainer1.Panel2Collapsed = true;
                    }
                }
            }
        public override void GetView(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
            {
            topRight = false;
            bottomRight = false;
            topLeft = !splitContainer1.Panel1Collapsed;
            bottomLeft = !splitContainer1.Panel2Collapsed;
            }
        /// <summary>
        /// With no writer supplied, the data goes to a temporary CSV file that is then opened
        /// through CallExcelWithExportData. Otherwise it is appended to the caller's writer, which
        /// the caller keeps and closes.
        /// </summary>
        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
            {
            if (exportWriterCollector == null)
                {
                // Each export writes a new temporary CSV file, with a tick count in the name to
                // keep it unique. Spaces are then removed from the file name only, not from the
                // user root folder.
                string filePath = String.Format("{0}{1}exportDataToExcel_{2}_{3}_{4}_{5}_{6}.csv", Constants.ConstantsHolder.userRootDir, @"\Temp\", this.action.initStateKey, this.context.ticker, this.context.compareCode, this.context.compareTicker, DateTime.Now.Ticks.ToString());
                // ASCIIEncoding replaces any non-ASCII character with '?' in the output.
                System.Text.Encoding enc = new System.Text.ASCIIEncoding();
                System.Text.StringBuilder cellSB = new System.Text.StringBuilder();
                filePath = Path.Combine(Path.GetDirectoryName(filePath), Path.GetFileName(filePath).Replace(" ", ""));
                // The using block closes and flushes the file before CallExcelWithExportData opens
                // it.
                using (StreamWriter writer = new StreamWriter(filePath, true, enc))
                {
                    AddDataToExcel(writer);
                }
                CallExcelWithExportData(filePath);

                }
            else
                {
                AddDataToExcel(exportWriterCollector);
                }
            
            }
        /// <summary>
        /// Writes a blank separator line, then the data of line1 through line5 in that order, so
        /// several holders can share one writer.
        /// </summary>
        private void AddDataToExcel(StreamWriter exportWriter)
            {
            exportWriter.WriteLine();

            ExportSeriesDataToExcel(exportWriter, line1, null, false, 1);
            ExportSeriesDataToExcel(exportWriter, line2, null, false, 1);
            ExportSeriesDataToExcel(exportWriter, line3, null, false, 1);
            ExportSeriesDataToExcel(exportWriter, line4, null, false, 1);
            ExportSeriesDataToExcel(exportWriter, line5, null, false, 1);
            }
        /// <summary>
        /// Called from DoDisplay only after a successful request and while the scale is temporarily
        /// linear. The four steps run in this fixed order.
        /// </summary>
        void FillDataByKeys()
            {
            FillDataBase();
            InitBaseDate();
            InitDataByBaseDate();
            correctView();
            }
    }        

}
