/*
 * Colours, saves and restores, exports, prints and displays a chart holder that shows main and
 * consensus series on topChart, with a statistics spread beneath a splitter.
 * CreateDescriptionOfCurrentViewState writes the view state as an OutRequest XML fragment, and
 * RestoreCurrentViewStateFromDescription reads it back. ExportChartToFile reads the same fragment
 * plus output, input and palette elements, sets externalInputPath and calls Display, which then
 * loads settings from that path instead of its usual source. History text such as "YEAR5", or a
 * ';'-separated custom range, drives the shared frequency, baseDate, endDate and customEndDate
 * fields. The PrintStatistic setting decides whether printing, copying and report edit mode
 * include the statistics pane.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

using System.Xml;
using Steema.TeeChart.Styles;
using Infragistics.Win.UltraWinTree;
using System.Windows.Forms;
using Steema.TeeChart;
using System.IO;


using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using Infragistics.Win.UltraWinToolbars;

using Infragistics.Win.Misc;
using FarPoint.Win.Spread;
using System.Xml.XPath;
using System.Xml.Xsl;

using DorteRo.KeyStats.KeyStatsCommon;

using Steema.TeeChart.Tools;

using UltraComboEditor = Infragistics.Win.UltraWinEditors.UltraComboEditor;
using UltraTextEditor = Infragistics.Win.UltraWinEditors.UltraTextEditor;
using EditorButton = Infragistics.Win.UltraWinEditors.EditorButton;
using ComboBoxStyle = Infragistics.Win.UltraWinEditors.UltraComboEditor;
using ValueListItem = Infragistics.Win.ValueListItem;
using Appearance = Infragistics.Win.Appearance;
using ColorPickerButton = Infragistics.Win.Misc.UltraColorPickerButton;
using Infragistics.Win.UltraWinGrid;

namespace DorteRo.CustomChart
{
    public partial class CustomChartIAFundamentalHistoryHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Applies the current palette to the toolbar tools, top panel, overlay lines and chart,
        /// then re-colours the main and consensus series. When the holder is part of a report, the
        /// report palette is used instead.
        /// </summary>
        public override void SetThemesAndColorPalette()
        {
            FillColorsList();
            Color backColor = CommonFunctions.commonPalete.backColor;
            if (whoI == whoIam.partOfReport)
                backColor = CommonFunctions.commonReportPalete.backColor;
            // Each tool gets both the enabled and the disabled back colour, so enabled and
            // disabled tools share the same background.
            for (int toolIndex = 0; toolIndex < ToolbarsManager.Tools.Count; toolIndex++)
            {
                ToolbarsManager.Tools[toolIndex].SharedProps.AppearancesSmall.Appearance.BackColor = backColor;
                ToolbarsManager.Tools[toolIndex].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
                // InstanceProps is checked for null before its appearance is touched; in that case
                // only the shared appearance is set.
                if (ToolbarsManager.Tools[toolIndex].InstanceProps != null)
                {
                    ToolbarsManager.Tools[toolIndex].InstanceProps.AppearancesSmall.Appearance.BackColor = backColor;
                    ToolbarsManager.Tools[toolIndex].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
                }                
            }

            ToolbarsManager.Appearance.BackColor = backColor;
            topPanel.BackColor = backColor;

            line2.Color = CommonFunctions.commonPalete.taOverlayIColor;
            line3.Color = CommonFunctions.commonPalete.taOverlayIColor;
            line4.Color = CommonFunctions.commonPalete.taOverlayIColor;
            points1.Pointer.Brush.Color = CommonFunctions.commonPalete.taOverlayIColor;

            line5.Color = CommonFunctions.commonPalete.taOverlayIIColor;
            line6.Color = CommonFunctions.commonPalete.taOverlayIIColor;
            line7.Color = CommonFunctions.commonPalete.taOverlayIIColor;
            points2.Pointer.Brush.Color = CommonFunctions.commonPalete.taOverlayIIColor;

            // The report palette is chosen exactly when whoI is partOfReport, matching the back
            // colour chosen above.
            SetPaletteToChart(topChart, whoI != whoIam.partOfReport ? CommonFunctions.commonPalete : CommonFunctions.commonReportPalete, false);

            // Runs after SetPaletteToChart, so in report mode, or with the palette named
            // "lightDefault", any axis label colour the palette sets is replaced by black. The
            // loop covers every axis in topChart.Axes.
            if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
            {                
                topChart.Axes.Left.Labels.Font.Brush.Color = Color.Black;
                topChart.Axes.Right.Labels.Font.Brush.Color = Color.Black;

                for (int i = 0; i < topChart.Axes.Count; i++)
                    topChart.Axes[i].Labels.Font.Brush.Color = Color.Black;
            }

            seriesStatistics.SetThemesAndColorPalette(whoI);

            // Series colours are corrected after the chart palette is applied, for both the main
            // and the consensus dictionaries.
            CorrectSeriesColors(dictOfMainSeries);
            CorrectSeriesColors(dictOfMainConsensusSeries);
        }

        /// <summary>
        /// Reads an OutRequest description and applies history, scale, internal state, header and
        /// legend visibility and the bottom label angle. A null description leaves everything
        /// unchanged.
        /// </summary>
        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
        {
            if (description == null)
                return;
            // In report mode the latest description is kept in chartReportDescription, which
            // Display later passes back to this method.
            if (whoI == whoIam.partOfReport && chartReportDescription != description)
                chartReportDescription = description;

            String enumHeaderName = String.Empty;
            String interval = String.Empty;
            String scale = String.Empty;
            XmlNode parameter = null;
            DateTime date;
            DateTime now = DateTime.Now;
            date = ConstantsHolder.standardMinimumDate;
            
            // A missing or blank history element falls to the else branch, which sets a ten-year
            // window with YEAR10 frequency.
            parameter = description.SelectSingleNode("OutRequest/history");

            if (parameter != null && parameter.InnerText.Trim() != String.Empty)
                {
                    interval = parameter.InnerText.Trim();
                    // Frequency is first taken from the upper-cased interval; the custom branch
                    // below recomputes it from the original text.
                    frequency = CommonFunctions.GetFrequencyByInterval(interval.ToUpper());
                    // Named periods count back from the current time, with case ignored. For
                    // example, "month3" sets date to now minus three months, and "MAX" uses the
                    // custom minimum date constant.
                    switch (interval.ToUpper())
                    {
                        case "MONTH1":
                            date = now.AddMonths(-1);
                            break;

                        case "MONTH3":
                            date = now.AddMonths(-3);
                            break;

                        case "MONTH6":
                            date = now.AddMonths(-6);
                            break;

                        case "YEAR1":
                            date = now.AddYears(-1);
                            break;

                        case "YEAR2":
                            date = now.AddYears(-2);
                            break;

                        case "YEAR3":
                            date = now.AddYears(-3);
                            break;

                        case "YEAR5":
                            date = now.AddYears(-5);
                            break;

                        case "YEAR10":
                            date = now.AddYears(-10);
                            break;

                        case "YEAR15":
                            date = now.AddYears(-15);
                            break;
                        case "YEAR20":
                            date = now.AddYears(-20);
                            break;
                        case "YEAR25":
                            date = now.AddYears(-25);
                            break;
                        case "YEAR30":
                            date = now.AddYears(-30);
                            break;
                        case "MAX":
                            date = ConstantsHolder.standardCustomMinimumDate;
                            break;
                        default:
                            // Custom text is split on ';': the first token is the start date and
                            // an optional second token is the end date. With only one token,
                            // endDate and customEndDate keep their previous values. A second token
                            // that fails to parse resets endDate to today with customEndDate
                            // false, and a first token that fails to parse falls back to the
                            // ten-year window.
                            String[] tokens = interval.Split(new Char[] { ';' });
                            if (CommonFunctions.TryParseHistoryDate(tokens[0], out DateTime savedFrom))
                            {
                                frequency = CommonFunctions.GetFrequencyByInterval(interval);
                                date = savedFrom;
                                if (tokens.Length > 1)
                                {
                                    if (CommonFunctions.TryParseHistoryDate(tokens[1], out DateTime savedTo))
                                    {
                                        endDate = savedTo;
                                        customEndDate = true;
                                    }
                                    else
                                    {
                                        endDate = DateTime.Today;
                                        customEndDate = false;
                                    }
                                }
                            }
                            else
                            {
                                frequency = CommonFunctions.GetFrequencyByInterval("YEAR10");
                                date = now.AddYears(-10);
                            }
                            break;
                    }

                    // The date returned by GetHistoryBaseDate is not stored, so baseDate keeps the
                    // value chosen by the switch. The temporary context carries the original
                    // interval text.
                    baseDate = date;
                    ContextBase context = new ContextBase();
                    context.HistoryPeriod = interval;

                    CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);
                }
                else
                {
                    date = now.AddYears(-10);
                    baseDate = date;
                    frequency = CommonFunctions.GetFrequencyByInterval("YEAR10");
                }

            parameter = description.SelectSingleNode("OutRequest/scale");

            if (parameter != null)
                if (parameter.InnerText.Trim() != String.Empty)
                {
                    scale = parameter.InnerText.Trim();
                    // SetScale runs only when the current scale differs from the requested one.
                    // The menu text is set to the opposite choice, so "LOG" leaves the item
                    // offering "Linear Scale". Any other value changes nothing.
                    switch (scale.ToUpper())
                    {
                        case "LOG":
                            if (GetScale() == TypeOfScale.isLinear)
                                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                            scaleToolStripMenuItem.Text = "Linear Scale";
                            break;
                        case "LINEAR":
                            if (GetScale() != TypeOfScale.isLinear)
                                SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                            scaleToolStripMenuItem.Text = "Log Scale";
                            break;
                    }

                }

            parameter = description.SelectSingleNode("OutRequest/root");
            
            if (parameter != null)
            {
                // The root element's outer XML is loaded into its own XmlDocument, so
                // RestoreInternalState receives a document whose top element is the saved root
                // rather than the whole description.
                XmlDocument root = new XmlDocument();
                root.LoadXml(parameter.OuterXml);                
                RestoreInternalState(root, false);
            }

            parameter = description.SelectSingleNode("OutRequest/headerVisible");
            
            // The saved value comes from bool.ToString, so "False" matches after ToLower. Any
            // other text, including "True", leaves the current visibility as it is.
            if (parameter != null)
                if (parameter.InnerText.Trim() != String.Empty)
                    if (parameter.InnerText.Trim().ToLower() == "false")
                        topChart.Header.Visible = false;

            parameter = description.SelectSingleNode("OutRequest/legendVisible");
            if (parameter != null)
                if (parameter.InnerText.Trim() != String.Empty)
                    if (parameter.InnerText.Trim().ToLower() == "false")
                        topChart.Legend.Visible = false;

            parameter = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
            if (parameter != null)
            {
                if (parameter.InnerText.Trim() != String.Empty)
                {
                    // If the text does not parse, TryParse leaves angle at 0, so a value like
                    // "abc" resets the label angle to 0.
                    int angle = 0;
                    int.TryParse(parameter.InnerText.Trim(), out angle);
                    topChart.Axes.Bottom.Labels.Angle = angle;                    
                }
            }
        }

        /// <summary>
        /// Maps "DAILY", "WEEKLY" or "MONTHLY", in any case, to the matching frequency; any other
        /// text leaves frequency unchanged.
        /// </summary>
        private void SetExternalFrequency(String freq)
        {
            switch (freq.ToUpper())
            {
                case "DAILY":
                    {
                        frequency = KeyStatsCommonRequest.Frequency.daily;
                        break;
                    }
                   
                case "WEEKLY":
                    {
                        frequency = KeyStatsCommonRequest.Frequency.weekly;
                        break;
                    }
                   
                case "MONTHLY":
                    {
                        frequency = KeyStatsCommonRequest.Frequency.monthly;
                        break;
                    }                    
            }            
        }

        /// <summary>
        /// Builds the fragment read back by RestoreCurrentViewStateFromDescription and
        /// ExportChartToFile. Element order is history, scale, root, headerVisible,
        /// subheaderVisible, optional subheader, legendVisible, bottomLabelsAngle.
        /// </summary>
        override public String CreateDescriptionOfCurrentViewState()
        {
            StringBuilder outRequest = new StringBuilder();

            outRequest.Append("<OutRequest>");
            // The history text is written exactly as held in context.HistoryPeriod, so on restore
            // it goes through the same history switch.
            outRequest.AppendFormat("<history>{0}</history>", context.HistoryPeriod);

            // Only the natural-log scale is written as "LOG"; every other scale type is saved as
            // "LINEAR".
            String scale = "LINEAR";
            if (this.GetScale() == TypeOfScale.isLogarithmicE)
                scale = "LOG";

            outRequest.AppendFormat("<scale>{0}</scale>", scale);

            // The internal state text is inserted unchanged; restore looks for it under
            // OutRequest/root.
            String root = GetDescriptionOfInternalState(false);

            outRequest.Append(root);

            outRequest.AppendFormat("<headerVisible>{0}</headerVisible>", topChart.Header.Visible.ToString());

            outRequest.AppendFormat("<subheaderVisible>{0}</subheaderVisible>", topChart.SubHeader.Visible.ToString());
            // Only the first subheader line is saved, and only while the subheader is visible.
            // SecurityElement.Escape keeps characters such as '<' or '&' from breaking the XML.
            if (topChart.SubHeader.Visible)            
                outRequest.AppendFormat("<subheader>{0}</subheader>", System.Security.SecurityElement.Escape(topChart.SubHeader.Lines[0]));
                

            outRequest.AppendFormat("<legendVisible>{0}</legendVisible>", topChart.Legend.Visible.ToString());
            outRequest.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", topChart.Axes.Bottom.Labels.Angle.ToString());
            
            outRequest.Append("</OutRequest>");

            return outRequest.ToString();
        }

        /// <summary>
        /// Prepares the chart from an OutRequest description and writes it to the file named in
        /// outFile. Without a non-empty outFile it applies history and scale but exports nothing.
        /// </summary>
        public override void ExportChartToFile(ActionDescription ad, XmlDocument description)
        {
            if (description == null)
                return;

            String enumHeaderName = String.Empty;
            String scale = String.Empty;
            XmlNode parameter = null;

            // Unlike the history handling in RestoreCurrentViewStateFromDescription,
            // RestoreHistory also sets the chart time increment.
            RestoreHistory(description, "OutRequest/history");

            parameter = description.SelectSingleNode("OutRequest/scale");

            if (parameter != null)
                if (parameter.InnerText.Trim() != String.Empty)
                {
                    scale = parameter.InnerText.Trim();
                    // Same scale switch as in restore, but SetScale receives false as its fourth
                    // argument and the menu text is not changed.
                    switch (scale.ToUpper())
                    {
                        case "LOG":
                            if (GetScale() == TypeOfScale.isLinear)
                                SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
                            break;
                        case "LINEAR":
                            if (GetScale() != TypeOfScale.isLinear)
                                SetScale(topChart, TypeOfScale.isLinear, true,false, false, false, 1);
                            break;
                    }

                }


            parameter = description.SelectSingleNode("OutRequest/outFile");
            if (parameter != null)
            {
                if (parameter.InnerText.Trim() != String.Empty)
                {
                    String pngFileName = parameter.InnerText.Trim();

                    parameter = description.SelectSingleNode("OutRequest/inputFile");                    

                    // A non-empty inputFile makes Display load chart settings from that path
                    // instead of its usual source.
                    if (parameter != null)
                        if (parameter.InnerText.Trim() != String.Empty)
                            externalInputPath = parameter.InnerText.Trim();

                    parameter = description.SelectSingleNode("OutRequest/paletteName");

                    // A non-empty paletteName builds a fresh Palette for this request, kept in
                    // paletteForExternalRequest until the export finishes.
                    if (parameter != null)
                        if (parameter.InnerText.Trim() != String.Empty)
                        {
                            String palName = parameter.InnerText.Trim();
                            paletteForExternalRequest = new Palette();
                            paletteForExternalRequest.InitPalette(palName, true);
                        }

                    parameter = description.SelectSingleNode("OutRequest/headerVisible");

                    if (parameter != null)
                        if (parameter.InnerText.Trim() != String.Empty)
                            if (parameter.InnerText.Trim().ToLower() == "false")
                                topChart.Header.Visible = false;

                    parameter = description.SelectSingleNode("OutRequest/subheaderVisible");
                    if (parameter != null)
                    {
                        // A subheaderVisible value other than "false" shows the subheader only
                        // when a non-empty subheader element exists; otherwise the current
                        // subheader is left alone.
                        if (parameter.InnerText.Trim() != String.Empty)
                        {
                            if (parameter.InnerText.Trim().ToLower() == "false")
                                topChart.SubHeader.Visible = false;
                            else
                            {
                                parameter = description.SelectSingleNode("OutRequest/subheader");
                                if (parameter != null && parameter.InnerText.Trim() != String.Empty)
                                {
                                    String subheaderText = parameter.InnerText.Trim();
                                    topChart.SubHeader.Lines = new String[] { subheaderText };
                                    topChart.SubHeader.Visible = true;
                                }
                            }                                
                        }
                    }

                    parameter = description.SelectSingleNode("OutRequest/legendVisible");
                    if (parameter != null)
                    {
                        if (parameter.InnerText.Trim() != String.Empty)
                                if (parameter.InnerText.Trim().ToLower() == "false")
                                    topChart.Legend.Visible = false;
                    }

                    parameter = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
                    if (parameter != null)
                    {
                        if (parameter.InnerText.Trim() != String.Empty)
                        {
                            int angle = 0;
                            int.TryParse(parameter.InnerText.Trim(), out angle);
                            topChart.Axes.Bottom.Labels.Angle = angle;                            
                        }
                    }


                    // Display runs before DoExportChartToFile so the chart holds data loaded with
                    // the input path and palette set above.
                    Display(ad);
                    DoExportChartToFile(ad, pngFileName, topChart, description);

                    // The external palette and input path are reset after the export, so they
                    // apply to this request only.
                    paletteForExternalRequest = null;
                    externalInputPath = null;
                }
            }  
        }

        /// <summary>
        /// Reads the history element selected by query, sets frequency, baseDate and possibly
        /// endDate, then applies the time increment to topChart. It differs from the restore switch
        /// in three ways: periods up to three years force daily frequency, "MAX" forces monthly,
        /// and a missing or blank element leaves baseDate at the standard minimum date with monthly
        /// frequency.
        /// </summary>
        private void RestoreHistory(XmlDocument description, String query)
        {
            DateTime date;
            DateTime now = DateTime.Now;
            date = ConstantsHolder.standardMinimumDate;
            String interval = null;
            XmlNode parameter = null;
            
            parameter = description.SelectSingleNode(query);

            if (parameter != null && parameter.InnerText.Trim() != String.Empty)
                {
                    interval = parameter.InnerText.Trim();
                    // This frequency is a default that the cases below may override; YEAR5 to
                    // YEAR30 keep it.
                    frequency = CommonFunctions.GetFrequencyByInterval(interval);
                    switch (interval.ToUpper())
                    {
                        case "MONTH1":
                            frequency = KeyStatsCommonRequest.Frequency.daily;
                            date = now.AddMonths(-1);
                            break;

                        case "MONTH3":
                            frequency = KeyStatsCommonRequest.Frequency.daily;
                            date = now.AddMonths(-3);
                            break;

                        case "MONTH6":
                            frequency = KeyStatsCommonRequest.Frequency.daily;
                            date = now.AddMonths(-6);
                            break;

                        case "YEAR1":
                            frequency = KeyStatsCommonRequest.Frequency.daily;
                            date = now.AddYears(-1);
                            break;

                        case "YEAR2":
                            frequency = KeyStatsCommonRequest.Frequency.daily;
                            date = now.AddYears(-2);
                            break;

                        case "YEAR3":
                            frequency = KeyStatsCommonRequest.Frequency.daily;
                            date = now.AddYears(-3);
                            break;

                        case "YEAR5":
                            date = now.AddYears(-5);
                            break;

                        case "YEAR10":
                            date = now.AddYears(-10);
                            break;

                        case "YEAR15":
                            date = now.AddYears(-15);
                            break;
                        case "YEAR20":
                            date = now.AddYears(-20);
                            break;
                        case "YEAR25":
                            date = now.AddYears(-25);
                            break;
                        case "YEAR30":
                            date = now.AddYears(-30);
                            break;
                        case "MAX":
                            date = ConstantsHolder.standardCustomMinimumDate;
                            frequency = KeyStatsCommonRequest.Frequency.monthly;
                            break;
                        default:
                            // On a parsable custom range, the lower-cased text is stored in
                            // context.HistoryPeriod, so a later
                            // CreateDescriptionOfCurrentViewState writes it back. On failure the
                            // context becomes "year10" with monthly frequency.
                            String[] tokens = interval.Split(new Char[] { ';' });
                            if (CommonFunctions.TryParseHistoryDate(tokens[0], out DateTime savedFrom))
                            {
                                context.HistoryPeriod = interval.ToLower();
                                frequency = CommonFunctions.GetFrequencyByInterval(interval);
                                date = savedFrom;
                                if (tokens.Length > 1)
                                {
                                    if (CommonFunctions.TryParseHistoryDate(tokens[1], out DateTime savedTo))
                                    {
                                        endDate = savedTo;
                                        customEndDate = true;
                                    }
                                    else
                                    {
                                        endDate = DateTime.Today;
                                        customEndDate = false;
                                    }
                                }
                            }
                            else
                            {
                                context.HistoryPeriod = "year10";
                                frequency = KeyStatsCommonRequest.Frequency.monthly;
                                date = now.AddYears(-10);
                            }
                            break;
                    }                    
                    baseDate = date;
                    ContextBase historyContext = new ContextBase();
                    historyContext.HistoryPeriod = interval;

                    CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, historyContext);
                }
                else
                {
                    baseDate = date;
                    frequency = KeyStatsCommonRequest.Frequency.monthly;
                }

            // Reached on every path, including the branch for blank history.
            CommonFunctions.SetTimeIncrement(topChart, frequency);


        }

        /// <summary>
        /// holder is assigned before Init. The view offers only the first area, labelled "Chart",
        /// matching the single true flag that CopyToClipBoard passes.
        /// </summary>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();


            clipboardSelection.InitView(true, false, false, false, "Chart", "", "", "");
        }

        /// <summary>
        /// Hides the toolbar and side panels, prints, then restores the layout. The base print
        /// always receives false for company info, whatever addCompanyInfo holds.
        /// </summary>
        public override void Print(bool addCompanyInfo)
        {
            // The add-line panel visibility and the splitter position are captured before anything
            // is hidden, so both can be restored after printing.
            bool sateTA = panelAddLine.Visible;
            int splitterPosition = splitterStatistic.SplitPosition;

            ToolbarsManager.Visible = false;
            HidePanels();
            panelManageSetIndicatorsAndOverlays.Visible = false;
            // DoEvents lets the form process pending layout and paint messages before printing
            // starts.
            Application.DoEvents();

            if (Properties.Settings.Default.PrintStatistic)
                base.Print(false /* addCompanyInfo */);
            else
            {
                // Without PrintStatistic, the splitter is moved to 0 for the print so the
                // statistics pane is excluded, then put back.
                splitterStatistic.SplitPosition = 0;
                Application.DoEvents();
                base.Print(false /* addCompanyInfo */);
                splitterStatistic.SplitPosition = splitterPosition;
                Application.DoEvents();
            }

            ToolbarsManager.Visible = true;
            splitterStatistic.SplitPosition = splitterPosition;

            panelManageSetIndicatorsAndOverlays.Visible = true;
            // If the add-line panel was visible before printing, the indicators panel is reopened
            // through its button handler.
            if (sateTA)
                buttonSetIndicatorsAndOverlays_Click(null, null);

            Application.DoEvents();
        }

        /// <summary>
        /// Draws into a rectangle supplied by the caller. With PrintStatistic the rectangle is
        /// split: the chart takes the height minus the splitter position and the spread is drawn
        /// directly below. For example, a place height of 800 and SplitPosition 200 give a 600-high
        /// chart, with the spread starting 600 below place.Y and shifted right by
        /// seriesStatistics.Left.
        /// </summary>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            PrintInfo newPrintInfo = new PrintInfo();

            newPrintInfo.ShowColumnHeaders = true;
            newPrintInfo.ShowRowHeaders = false;
            newPrintInfo.ShowBorder = false;
            // The spread prints at 95% of its current zoom, with column headers but no row headers
            // or border.
            newPrintInfo.ZoomFactor = seriesStatistics.fpSpreadStatistics.ZoomFactor * 0.95f;
            seriesStatistics.fpSpreadStatistics.SetPrintInfo(newPrintInfo, 0);

            // Any exception while drawing is caught and discarded, so the method returns without
            // rethrowing.
            try
            {
                if (Properties.Settings.Default.PrintStatistic)
                {
                    Rectangle chartRect = new Rectangle(new Point(place.X, place.Y), new Size(place.Width, place.Height - splitterStatistic.SplitPosition));
                    Rectangle spreadRect = new Rectangle(new Point(place.X + seriesStatistics.Left, place.Y + chartRect.Height), new Size(seriesStatistics.Width, seriesStatistics.Height));

                    topChart.Chart.Draw(graphics, chartRect);

                    seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, spreadRect, 0, 1);
                }
                else
                    topChart.Chart.Draw(graphics, place);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies only the top-left area, the only one DoCopyToClipBoard acts on.
        /// </summary>
        public override void CopyToClipBoard()
        {
            CopyToClipBoard(true, false, false, false);
        }

        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            IntPtr chartHandle = IntPtr.Zero;
            if (topLeft)
            {
                // With PrintStatistic the whole panelChartPad is copied instead of topChart alone;
                // the other flags are ignored.
                if (!Properties.Settings.Default.PrintStatistic)
                {
                    chartHandle = topChart.Handle;
                    CommonFunctions.CopyToClipboard(topChart.Handle, topChart.Width, topChart.Height, true);
                }
                else
                {
                    chartHandle = panelChartPad.Handle;
                    CommonFunctions.CopyToClipboard(panelChartPad.Handle, panelChartPad.Width, panelChartPad.Height, true);
                }
            }
        }

        /// <summary>
        /// With no writer, data goes to a new temporary CSV that is then opened through
        /// CallExcelWithExportData. With a collector writer, data is appended to it and no file is
        /// opened here.
        /// </summary>
        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            if (exportWriterCollector == null)
            {
                // The temporary CSV name includes the current ticks so repeated exports do not
                // clash. Spaces are removed from the file name.
                String filename = String.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv", ConstantsHolder.userRootDir, action.initStateKey, "", "", "", DateTime.Now.Ticks.ToString());
                // ASCIIEncoding writes any non-ASCII character as '?'.
                System.Text.Encoding enc = new ASCIIEncoding();
                StringBuilder sb = new StringBuilder();
                filename = Path.Combine(Path.GetDirectoryName(filename), Path.GetFileName(filename).Replace(" ", ""));

                // The writer is disposed before Excel is called, so the file is flushed and closed
                // by then.
                using (StreamWriter exportWriter = new StreamWriter(filename, true, enc))
                {
                    AddDataToExcel(exportWriter);
                }

                CallExcelWithExportData(filename);
            }
            else
                AddDataToExcel(exportWriterCollector);
        }

        /// <summary>
        /// Writes a blank line and the first header line, then each non-null main series followed
        /// by its consensus series when one exists, and finally the statistics table.
        /// </summary>
        private void AddDataToExcel(StreamWriter exportWriter)
        {
            exportWriter.WriteLine();
            exportWriter.WriteLine(topChart.Header.Lines[0]);

            foreach (KeyValuePair<string, Series> pair in dictOfMainSeries)
            {
                if (pair.Value != null)
                {
                    Series aSeries = pair.Value;

                    String kPref = GetBaseName(pair.Key);
                    ExportSeriesDataToExcel(exportWriter, aSeries, kPref, false, 1);


                    // The consensus key replaces every "Main" in the main key with
                    // "MainConsensus", so "Main1" becomes "MainConsensus1". Its rows are labelled
                    // with the base name plus " Estimate".
                    string consensusSeriesKey = pair.Key.Replace("Main", "MainConsensus");
                    Series aConsensusSeries = null;
                    
                    if(dictOfMainConsensusSeries.TryGetValue(consensusSeriesKey, out aConsensusSeries))
                        ExportSeriesDataToExcel(exportWriter, aConsensusSeries, kPref + " Estimate", true, 1);

                }
            }

            // The table is exported only when the first sheet has more than two rows, so three or
            // more.
            if (seriesStatistics.fpSpreadStatistics.Sheets[0].RowCount > 2)
                ExportTableDataToExcel(exportWriter, String.Empty, seriesStatistics.fpSpreadStatistics, true, false);
        }

        /// <summary>
        /// Re-displays the current action. With putToHistory it also records history and wraps
        /// Display in a performance step.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            ClearIntervalChange();
            StepPerformance stepPerformance = null;
            if (putToHistory)
            {
                mainForm.executeManager.AddHistory(action, context);
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                stepPerformance = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }

            Display(action);

            // stepPerformance is non-null only when putToHistory is true, and this second check
            // mirrors the first.
            if (putToHistory)
            {
                stepPerformance.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }

        /// <summary>
        /// Enables the editing tools and subscribes the chart click handler. Each StartEdit adds
        /// one subscription and each EndEdit removes one, so calls should alternate.
        /// </summary>
        public override void StartEdit()
        {
            ToolbarsManager.Visible = true;
            contextMenuStripChart.Enabled = true;
            panelManageSetIndicatorsAndOverlays.Visible = true;
            topChart.Click += new System.EventHandler(this.topChart_Click);
        }

        public override void EndEdit()
        {
            ToolbarsManager.Visible = false;
            contextMenuStripChart.Enabled = false;
            HidePanels();
            panelManageSetIndicatorsAndOverlays.Visible = false;

            // A new delegate instance still removes the earlier subscription, because delegates
            // compare equal by target and method.
            topChart.Click -= new System.EventHandler(this.topChart_Click);

            // In a report without PrintStatistic, the statistics pane is collapsed, disabled and
            // hidden.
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
        /// Resets the chart, loads settings from the source that matches the holder's role, builds
        /// the display and adjusts the panels.
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            // For the action whose mainGUID equals this fixed value, the chart is retitled, the
            // indicator, technical and add-line panels are collapsed to zero height and hidden,
            // and the holder is flagged as part of navigation. The same value later skips
            // CorrectSizeOfStatistic.
            if (customHolder != null && customHolder.action != null)
                if (customHolder.action.mainGUID == "Name69292ab58b2943c68179ce384116fb74")
                {
                    topChart.Header.Lines[0] = "Relative Price Performance";
                    panelManageSetIndicatorsAndOverlays.Height = 0;
                    panelTechical.Height = 0;
                    panelAddLine.Height = 0;
                    panelManageSetIndicatorsAndOverlays.Visible = false;
                    panelTechical.Visible = false;
                    panelAddLine.Visible = false;

                    itIsPartOfNavigation = true;
                }
            

            // In custom views the save buttons are hidden and the buttons below move up into the
            // freed slots. buttonMore takes buttonHideOptionsFromAddPanel's old position before
            // that button moves, so the assignment order matters.
            if (whoI == whoIam.customViewOnDesignTime || whoI == whoIam.partOfCustomView)
            {
                buttonSaveFormAddPanel.Visible = false;
                buttonMore.Top = buttonHideOptionsFromAddPanel.Top;
                buttonHideOptionsFromAddPanel.Top = buttonSaveFormAddPanel.Top;

                buttonSaveFromTechPanel.Visible = false;
                buttonBack.Top = buttonHideFromTechPanel.Top;
                buttonHideFromTechPanel.Top = buttonSaveFromTechPanel.Top;
            }

            requestManager.mainForm = mainForm;

            // ClearAll and SetHistoryInterval run before settings are loaded, so loaded or
            // restored history can override the interval from the context.
            ClearAll(false);
            SetHistoryInterval(true);

            // itIsLoadTime is true only while settings are loaded or restored.
            itIsLoadTime = true;
            // An external path set by ExportChartToFile wins. Otherwise, an independent holder
            // loads from the last interactive settings path (a separate one when TEnvironment is
            // set), a report with a saved description restores it, and anything else loads with a
            // null path.
            if (externalInputPath == null)
            {
                if (whoI == BaseHolderControl.whoIam.independetHolder)
                {
                    if (Properties.Settings.Default.TEnvironment == false)
                        LoadCurrentChartsSetings(Properties.Settings.Default.LastInteractiveChartSettingsPath);
                    else
                        LoadCurrentChartsSetings(Properties.Settings.Default.LastInteractiveChartSettingsPathTE);
                }
                else
                    if (whoI == whoIam.partOfReport && chartReportDescription != null)
                        RestoreCurrentViewStateFromDescription(chartReportDescription);
                    else LoadCurrentChartsSetings(null);
            }
            else
                LoadCurrentChartsSetings(externalInputPath);
            itIsLoadTime = false;

            InitInteractiveChoises();
            DoDisplay();

            // Panels are hidden only if at least one series has X values, so an empty chart keeps
            // them open.
            bool haveDataForChart = false;
            foreach (Series aSeries in topChart.Series)
            {
                if (aSeries.XValues.Count > 0)
                {
                    haveDataForChart = true;
                    break;
                }
            }

            if (haveDataForChart)
                HidePanels();

            // openEconomic opens the indicators panel on the economic overlay category by calling
            // the handlers directly, then is cleared so this happens once.
            if (openEconomic)
            {
                buttonSetIndicatorsAndOverlays_Click(null, null);
                economicsOvrRadioButton.Checked = true;
                categoryRadioButton_CheckedChanged(economicsOvrRadioButton, null);
                choiseCategoryButton_Click(economicsOvrRadioButton, null);
                openEconomic = false;
            }

            // CorrectSizeOfStatistic is also skipped when customHolder or its action is null.
            if (customHolder != null && customHolder.action != null)
                if (customHolder.action.mainGUID != "Name69292ab58b2943c68179ce384116fb74")
                    CorrectSizeOfStatistic();
        }

        /// <summary>
        /// Derives frequency, baseDate and the end date from context.HistoryPeriod. An independent
        /// holder returns at once and keeps its current values.
        /// </summary>
        public override void SetHistoryInterval(bool setBaseDate)
        {
            if (whoI == whoIam.independetHolder)
                return;
            frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);

            // The frequency is copied into the context, so it travels with the context's history
            // period.
            context.HistoryFrequency = frequency;

            baseDate = CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);
            CommonFunctions.SetTimeIncrement(topChart, frequency);

            // Only the second ';' token is read here. A value with one token, such as "YEAR5",
            // sets endDate to today with customEndDate false, as does a second token that fails to
            // parse.
            var tokens = context.HistoryPeriod.Split(new Char[] { ';' });
            if (tokens.Length > 1)
            {
                if (CommonFunctions.TryParseHistoryDate(tokens[1], out DateTime savedTo))
                {
                    endDate = savedTo;
                    customEndDate = true;
                }
                else
                {
                    endDate = DateTime.Today;
                    customEndDate = false;
                }
            }
            else
            {
                endDate = DateTime.Today;
                customEndDate = false;
            }
        }
    }
}
