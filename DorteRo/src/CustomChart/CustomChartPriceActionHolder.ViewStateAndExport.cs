/*
 * Saves, restores and exports the view state of the price-action chart holder, and handles its
 * theming, printing, clipboard copy, CSV export and edit mode. CreateDescriptionOfCurrentViewState
 * writes an `<OutRequest>` fragment. RestoreCurrentViewStateFromDescription reads the same element
 * names back into the shared fields baseDate, frequency, endDate, customEndDate, startPoint and
 * ziroPoint, and into the base-line selection. ExportChartToFile reads a similar fragment through
 * RestoreHistory, which maps history to frequency in its own way. It fills the temporary fields
 * paletteForExternalRequest and externalInputPath, runs Display and DoExportChartToFile, and then
 * clears them. Print, PrintTo and DoCopyToClipBoard choose between the chart alone and the chart
 * with its statistics grid, based on the PrintStatistic setting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonManagement;

using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Themes;
using Steema.TeeChart.Functions;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using FarPoint.Win.Spread;
using FarPoint.Win;



namespace DorteRo.CustomChart
{
    public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl
    {
        #region Override
        /// <summary>
        /// Chooses one background colour, from the report palette when the holder is part of a
        /// report and from the common palette otherwise. It applies that colour to the toolbars and
        /// the top panel, gives the overlay series their two overlay colours, and then themes the
        /// chart and the statistics grid.
        /// </summary>
        public override void SetThemesAndColorPalette()
        {
            FillColorsList();

            Color backColor = CommonFunctions.commonPalete.backColor;
            if (whoI == whoIam.partOfReport)
            {
                backColor = CommonFunctions.commonReportPalete.backColor;
            }

            // Each tool gets the same colour for its normal and its disabled background, so
            // disabling a tool does not change how its background looks.
            for (int t = 0; t < ToolbarsManager.Tools.Count; t++)
            {
                ToolbarsManager.Tools[t].SharedProps.AppearancesSmall.Appearance.BackColor = backColor;
                ToolbarsManager.Tools[t].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
                // InstanceProps can be null for a tool, so it is checked before its appearance is
                // written.
                if (ToolbarsManager.Tools[t].InstanceProps != null)
                {
                    ToolbarsManager.Tools[t].InstanceProps.AppearancesSmall.Appearance.BackColor = backColor;
                    ToolbarsManager.Tools[t].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
                }
            }
            ToolbarsManager.Appearance.BackColor = backColor;

            // color of panelAlternativeSettings in Edit mode
            topPanel.BackColor = backColor;

            ((Line)line2).Color = CommonFunctions.commonPalete.taOverlayIColor;
            ((Line)line3).Color = CommonFunctions.commonPalete.taOverlayIColor;
            ((Line)line4).Color = CommonFunctions.commonPalete.taOverlayIColor;
            ((CustomPoint)points1).Pointer.Brush.Color = CommonFunctions.commonPalete.taOverlayIColor;

            ((Line)line5).Color = CommonFunctions.commonPalete.taOverlayIIColor;
            ((Line)line6).Color = CommonFunctions.commonPalete.taOverlayIIColor;
            ((Line)line7).Color = CommonFunctions.commonPalete.taOverlayIIColor;
            ((CustomPoint)points2).Pointer.Brush.Color = CommonFunctions.commonPalete.taOverlayIIColor;

            // The palette passed here follows the same report/common choice as backColor above.
            SetPaletteToChart(topChart, whoI != whoIam.partOfReport ? CommonFunctions.commonPalete : CommonFunctions.commonReportPalete, false);

            // These black label colours are set after SetPaletteToChart, so they override whatever
            // label colour the palette gave. The loop covers every axis, left and right included.
            if ((whoI == whoIam.partOfReport) || (CommonFunctions.commonPalete.paletteName == "lightDefault"))
            {
                topChart.Axes.Left.Labels.Font.Brush.Color = Color.Black;
                topChart.Axes.Right.Labels.Font.Brush.Color = Color.Black;
                for (int t = 0; t < topChart.Axes.Count; t++)
                {
                    topChart.Axes[t].Labels.Font.Brush.Color = Color.Black;
                }
            }

            // The statistics grid receives the same whoI value, so it follows the same
            // report/common palette choice.
            seriesStatistics.SetThemesAndColorPalette(whoI);
        }

        /// <summary>
        /// A null description returns at once and changes nothing. The nodes are read in this
        /// order: history, scale, root, header, legend, label angle, StartPoint and base line.
        /// Internal state is therefore restored after the date range and scale are in place.
        /// </summary>
        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
        {
            if (description == null)
            {
                return;
            }

            // The casts to object make this a reference comparison, so the stored description is
            // replaced only when a different node instance arrives.
            if ((whoI == whoIam.partOfReport) && ((object)chartReportDescription != (object)description))
            {
                chartReportDescription = description;
            }

            string interval = string.Empty;
            string history = string.Empty;
            string scale = string.Empty;

            XmlNode tempNode = null;

            DateTime baseDateFromHistory;
            DateTime currentDateTime = DateTime.Now;
            baseDateFromHistory = ConstantsHolder.standardMinimumDate;

            // A fixed keyword sets the base date relative to now; for example, "YEAR5" gives now
            // minus five years. The keyword is matched case-insensitively, and frequency is
            // derived from the upper-cased text before the switch.
            tempNode = description.SelectSingleNode("OutRequest/history");
            if ((tempNode != null) && (tempNode.InnerText.Trim() != string.Empty))
            {
                history = tempNode.InnerText.Trim();
                frequency = CommonFunctions.GetFrequencyByInterval(history.ToUpper());
                switch (history.ToUpper())
                {
                    case "MONTH1":
                        {
                            baseDateFromHistory = currentDateTime.AddMonths(-1);
                            break;
                        }
                    case "MONTH3":
                        {
                            baseDateFromHistory = currentDateTime.AddMonths(-3);
                            break;
                        }
                    case "MONTH6":
                        {
                            baseDateFromHistory = currentDateTime.AddMonths(-6);
                            break;
                        }
                    case "YEAR1":
                        {
                            baseDateFromHistory = currentDateTime.AddYears(-1);
                            break;
                        }
                    case "YEAR2":
                        {
                            baseDateFromHistory = currentDateTime.AddYears(-2);
                            break;
                        }
                    case "YEAR3":
                        {
                            baseDateFromHistory = currentDateTime.AddYears(-3);
                            break;
                        }
                    case "YEAR5":
                        {
                            baseDateFromHistory = currentDateTime.AddYears(-5);
                            break;
                        }
                    case "YEAR10":
                        {
                            baseDateFromHistory = currentDateTime.AddYears(-10);
                            break;
                        }
                    case "YEAR15":
                        {
                            baseDateFromHistory = currentDateTime.AddYears(-15);
                            break;
                        }
                    case "YEAR20":
                        {
                            baseDateFromHistory = currentDateTime.AddYears(-20);
                            break;
                        }
                    case "YEAR25":
                        {
                            baseDateFromHistory = currentDateTime.AddYears(-25);
                            break;
                        }
                    case "YEAR30":
                        {
                            baseDateFromHistory = currentDateTime.AddYears(-30);
                            break;
                        }
                    case "MAX":
                        {
                            baseDateFromHistory = ConstantsHolder.standardCustomMinimumDate;
                            break;
                        }
                    // Any other text is treated as "from;to". If the part before the first ';'
                    // parses, it becomes the base date. A parsable second part sets endDate and
                    // customEndDate = true, and an unparsable one resets them to today and false.
                    // With no ';' at all, endDate and customEndDate keep their previous values. If
                    // the first part fails to parse, the range falls back to ten years with the
                    // YEAR10 frequency.
                    default:
                        {
                            // custom history
                            string[] parts = history.Split(';');
                            if (CommonFunctions.TryParseHistoryDate(parts[0], out DateTime savedFrom))
                            {
                                // For a custom range, frequency is recomputed from the history
                                // text as written, not from its upper-cased form.
                                frequency = CommonFunctions.GetFrequencyByInterval(history);

                                baseDateFromHistory = savedFrom;
                                if (parts.Length > 1)
                                {
                                    if (CommonFunctions.TryParseHistoryDate(parts[1], out DateTime savedTo))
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
                                baseDateFromHistory = currentDateTime.AddYears(-10);
                            }

                            break;
                        }
                }

                baseDate = baseDateFromHistory;

                // A new ContextBase that carries only the history text is handed to
                // GetHistoryBaseDate together with the history menu item.
                ContextBase c = new ContextBase();
                c.HistoryPeriod = history;
                CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, c);
            }
            else
            {
                // With no history node, or a blank one, the view falls back to ten years with the
                // YEAR10 frequency.
                baseDateFromHistory = currentDateTime.AddYears(-10);
                baseDate = baseDateFromHistory;
                frequency = CommonFunctions.GetFrequencyByInterval("YEAR10");
            }

            // SetScale runs only when the current scale differs from the stored one, so a matching
            // scale causes no rescale. The menu text is always set to the opposite choice, which
            // is what the item switches to. Values other than LOG and LINEAR leave both the scale
            // and the text unchanged.
            tempNode = description.SelectSingleNode("OutRequest/scale");
            if ((tempNode != null) && (tempNode.InnerText.Trim() != string.Empty))
            {
                scale = tempNode.InnerText.Trim();
                switch (scale.ToUpper())
                {
                    case "LOG":
                        {
                            if (GetScale() == TypeOfScale.isLinear)
                            {
                                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true);
                            }

                            scaleToolStripMenuItem.Text = "Linear Scale";

                            break;
                        }
                    case "LINEAR":
                        {
                            if (GetScale() != TypeOfScale.isLinear)
                            {
                                SetScale(topChart, TypeOfScale.isLinear, true, true);
                            }

                            scaleToolStripMenuItem.Text = "Log Scale";

                            break;
                        }
                }
            }

            // The root element is copied into its own XmlDocument through OuterXml, so
            // RestoreInternalState receives a document whose root is that element.
            tempNode = description.SelectSingleNode("OutRequest/root");
            if (tempNode != null)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(tempNode.OuterXml);
                RestoreInternalState(doc);
            }

            // this node is for reports only
            tempNode = description.SelectSingleNode("OutRequest/headerVisible");
            // Only the text "false", in any case, hides the header (and the legend below); any
            // other value leaves the current visibility, so a restore never turns them back on.
            if ((tempNode != null) && (tempNode.InnerText.Trim() != string.Empty))
            {
                if (tempNode.InnerText.Trim().ToLower() == "false")
                {
                    topChart.Header.Visible = false;
                }
            }
            tempNode = description.SelectSingleNode("OutRequest/legendVisible");
            if ((tempNode != null) && (tempNode.InnerText.Trim() != string.Empty))
            {
                if (tempNode.InnerText.Trim().ToLower() == "false")
                {
                    topChart.Legend.Visible = false;
                }
            }
            tempNode = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
            if ((tempNode != null) && (tempNode.InnerText.Trim() != string.Empty))
            {
                int angle = 0;
                // If the text does not parse, angle stays 0 and the bottom labels are set to angle
                // 0.
                Int32.TryParse(tempNode.InnerText.Trim(), out angle);
                topChart.Axes.Bottom.Labels.Angle = angle;
            }

            // restore StartPoint to set Ziro point later, it is part of baselineOfIndex
            tempNode = description.SelectSingleNode("OutRequest/StartPoint");
            // A value that fails to parse leaves DateTime.MinValue, and that value is still
            // written to both startPoint and ziroPoint.
            if ((tempNode != null) && (tempNode.InnerText.Trim() != string.Empty))
            {
                DateTime startPoint_ = DateTime.MinValue;
                DateTime.TryParse(tempNode.InnerText.Trim(), out startPoint_);
                startPoint = startPoint_;

                ziroPoint = startPoint_;
            }

            // currentMode = mode.comparisonLine
            tempNode = description.SelectSingleNode("OutRequest/baseLineExist");
            // "true" is matched case-insensitively, so the "True" that
            // CreateDescriptionOfCurrentViewState writes is accepted. tempNode is then reused for
            // the selectedMainKey node.
            if ((tempNode != null) && (tempNode.InnerText.Trim() != string.Empty))
            {
                if (tempNode.InnerText.Trim().ToLower() == "true")
                {
                    tempNode = description.SelectSingleNode("OutRequest/selectedMainKey");
                    if ((tempNode != null) && (tempNode.InnerText.Trim() != string.Empty))
                    {
                        string mainKey = tempNode.InnerText.Trim();

                        // The saved key is added to dictOfMainSeriesSelected. The base line is
                        // rebuilt only when exactly one series ends up selected, so the loop below
                        // runs once.
                        AddRemoveSeriesAsSelected(null, mainKey);

                        if (dictOfMainSeriesSelected.Count == 1)
                        {
                            baseLineExist = true;

                            VerticalAxis vert = VerticalAxis.Custom;

                            // The selected series supplies the key, the vertical axis and the
                            // colour. A Line series keeps its own brush colour; any other series
                            // type gets the fixed RGB colour.
                            foreach (KeyValuePair<string, Series> kvp in dictOfMainSeriesSelected)
                            {
                                selectedMainKey = kvp.Key;
                                baseLineMainKey = kvp.Key;

                                vert = kvp.Value.VertAxis;

                                // paint series in defaultColorOfComparisonLine
                                if (kvp.Value is Line)
                                {
                                    lastSelectedColor = ((Line)kvp.Value as Line).Brush.Color;
                                }
                                else
                                {
                                    lastSelectedColor = Color.FromArgb(236, 236, 0);
                                }
                            }

                            // RestoreSelectedSettings receives the vertical axis of the single
                            // selected series.
                            RestoreSelectedSettings(vert);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Maps MONTHLY, WEEKLY and DAILY, matched case-insensitively, onto the frequency field;
        /// any other text leaves frequency unchanged.
        /// </summary>
        private void SetExternalFrequency(string freq)
        {
            switch (freq.ToUpper())
            {
                case "MONTHLY":
                    {
                        frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;
                        break;
                    }
                case "WEEKLY":
                    {
                        frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly;
                        break;
                    }
                case "DAILY":
                    {
                        frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily;
                        break;
                    }
            }
        }
        /// <summary>
        /// Each element written here has a matching node that
        /// RestoreCurrentViewStateFromDescription looks up by name under OutRequest. The history
        /// text is taken from context.HistoryPeriod.
        /// </summary>
        public override string CreateDescriptionOfCurrentViewState()
        {
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("<OutRequest>");

            strBuilder.AppendFormat("<history>{0}</history>", context.HistoryPeriod);

            // Only isLogarithmicE is written as LOG; any other scale type is written as LINEAR.
            string scale = "LINEAR";
            if (GetScale() == TypeOfScale.isLogarithmicE)
            {
                scale = "LOG";
            }
            strBuilder.AppendFormat("<scale>{0}</scale>", scale);

            // The internal-state description is appended as it is, between the scale and the
            // visibility elements.
            string internalState = GetDescriptionOfInternalState(false);

            strBuilder.Append(internalState);

            // save Header visibility
            strBuilder.AppendFormat("<headerVisible>{0}</headerVisible>", topChart.Header.Visible.ToString());
            strBuilder.AppendFormat("<legendVisible>{0}</legendVisible>", topChart.Legend.Visible.ToString());

            strBuilder.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", topChart.Axes.Bottom.Labels.Angle.ToString());

            // In a custom date format, '/' is replaced by the current culture's date separator, so
            // the written text follows the culture's separator.
            strBuilder.AppendFormat("<StartPoint>{0}</StartPoint>", startPoint.ToString("yyyy/MM/dd"));

            // currentMode = mode.comparisonLine
            strBuilder.AppendFormat("<baseLineExist>{0}</baseLineExist>", baseLineExist);
            strBuilder.AppendFormat("<selectedMainKey>{0}</selectedMainKey>", selectedMainKey);


            strBuilder.Append("</OutRequest>");

            return strBuilder.ToString();
        }


        /// <summary>
        /// Takes a description for an external request. The history and scale are always applied,
        /// but the chart is displayed and exported only when outFile is present.
        /// paletteForExternalRequest and externalInputPath are set from the request just before
        /// Display and DoExportChartToFile, and reset to null after the export.
        /// </summary>
        public override void ExportChartToFile(ActionDescription ad, XmlDocument description)
        {
            if (description == null)
            {
                return;
            }

            string history = string.Empty;
            string scale = string.Empty;

            XmlNode tempNode = null;

            // The history goes through RestoreHistory, which also sets the chart's time increment.
            // Its frequencies differ from those in RestoreCurrentViewStateFromDescription.
            RestoreHistory(description, "OutRequest/history");

            // Same scale handling as in the view-state restore, but SetScale gets false as its
            // last argument and the menu text is not changed.
            tempNode = description.SelectSingleNode("OutRequest/scale");
            if ((tempNode != null) && (tempNode.InnerText.Trim() != string.Empty))
            {
                scale = tempNode.InnerText.Trim();
                switch (scale.ToUpper())
                {
                    case "LOG":
                        {
                            if (GetScale() == TypeOfScale.isLinear)
                            {
                                SetScale(topChart, TypeOfScale.isLogarithmicE, true, false);
                            }
                            break;
                        }
                    case "LINEAR":
                        {
                            if (GetScale() != TypeOfScale.isLinear)
                            {
                                SetScale(topChart, TypeOfScale.isLinear, true, false);
                            }
                            break;
                        }
                }
            }

            tempNode = description.SelectSingleNode("OutRequest/outFile");
            if ((tempNode != null) && (tempNode.InnerText.Trim() != string.Empty))
            {
                string output = tempNode.InnerText.Trim();

                tempNode = description.SelectSingleNode("OutRequest/inputFile");
                if ((tempNode != null) && (tempNode.InnerText.Trim() != string.Empty))
                {
                    externalInputPath = tempNode.InnerText.Trim();
                }

                // A new Palette is built from the requested name; without this node
                // paletteForExternalRequest is left as it was.
                tempNode = description.SelectSingleNode("OutRequest/paletteName");
                if ((tempNode != null) && (tempNode.InnerText.Trim() != string.Empty))
                {
                    string paletteName = tempNode.InnerText.Trim();

                    paletteForExternalRequest = new Palette();
                    paletteForExternalRequest.InitPalette(paletteName, true);
                }

                // this node is for external requests only
                tempNode = description.SelectSingleNode("OutRequest/headerVisible");
                if ((tempNode != null) && (tempNode.InnerText.Trim() != string.Empty))
                {
                    if (tempNode.InnerText.Trim().ToLower() == "false")
                    {
                        topChart.Header.Visible = false;
                    }
                }
                tempNode = description.SelectSingleNode("OutRequest/legendVisible");
                if ((tempNode != null) && (tempNode.InnerText.Trim() != string.Empty))
                {
                    if (tempNode.InnerText.Trim().ToLower() == "false")
                    {
                        topChart.Legend.Visible = false;
                    }
                }
                tempNode = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
                if ((tempNode != null) && (tempNode.InnerText.Trim() != string.Empty))
                {
                    int angle = 0;
                    Int32.TryParse(tempNode.InnerText.Trim(), out angle);
                    topChart.Axes.Bottom.Labels.Angle = angle;
                }


                Display(ad);

                DoExportChartToFile(ad, output, topChart, description);

                paletteForExternalRequest = null;
                externalInputPath = null;
            }
        }

        /// <summary>
        /// Sets baseDate and frequency from the history node and then applies the final frequency
        /// as the chart's time increment, on every path. Ranges up to three years force daily
        /// frequency. MAX, an unparsable custom range and a missing node force monthly frequency.
        /// YEAR5 to YEAR30 keep what GetFrequencyByInterval returned; for example, "month3" becomes
        /// daily, starting three months before now.
        /// </summary>
        private void RestoreHistory(XmlDocument description, string query)
        {
            DateTime baseDateFromHistory;
            DateTime currentDateTime = DateTime.Now;
            baseDateFromHistory = ConstantsHolder.standardMinimumDate;

            string history = null;

            XmlNode tempNode = null;

            tempNode = description.SelectSingleNode(query);
            if ((tempNode != null) && (tempNode.InnerText.Trim() != string.Empty))
            {
                history = tempNode.InnerText.Trim();
                // Unlike the view-state restore, frequency is computed from the history text as
                // written, without upper-casing it.
                frequency = CommonFunctions.GetFrequencyByInterval(history);
                switch (history.ToUpper())
                {
                    case "MONTH1":
                        {
                            frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily;
                            baseDateFromHistory = currentDateTime.AddMonths(-1);
                            break;
                        }
                    case "MONTH3":
                        {
                            frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily;
                            baseDateFromHistory = currentDateTime.AddMonths(-3);
                            break;
                        }
                    case "MONTH6":
                        {
                            frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily;
                            baseDateFromHistory = currentDateTime.AddMonths(-6);
                            break;
                        }
                    case "YEAR1":
                        {
                            frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily;
                            baseDateFromHistory = currentDateTime.AddYears(-1);
                            break;
                        }
                    case "YEAR2":
                        {
                            frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily;
                            baseDateFromHistory = currentDateTime.AddYears(-2);
                            break;
                        }
                    case "YEAR3":
                        {
                            frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily;
                            baseDateFromHistory = currentDateTime.AddYears(-3);
                            break;
                        }
                    case "YEAR5":
                        {
                            baseDateFromHistory = currentDateTime.AddYears(-5);
                            break;
                        }
                    case "YEAR10":
                        {
                            baseDateFromHistory = currentDateTime.AddYears(-10);
                            break;
                        }
                    case "YEAR15":
                        {
                            baseDateFromHistory = currentDateTime.AddYears(-15);
                            break;
                        }
                    case "YEAR20":
                        {
                            baseDateFromHistory = currentDateTime.AddYears(-20);
                            break;
                        }
                    case "YEAR25":
                        {
                            baseDateFromHistory = currentDateTime.AddYears(-25);
                            break;
                        }
                    case "YEAR30":
                        {
                            baseDateFromHistory = currentDateTime.AddYears(-30);
                            break;
                        }
                    case "MAX":
                        {
                            baseDateFromHistory = ConstantsHolder.standardCustomMinimumDate;
                            frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;
                            break;
                        }
                    // Custom "from;to" ranges follow the same endDate and customEndDate rules as
                    // in the view-state restore. In addition, they store the lower-cased history
                    // in context.HistoryPeriod, so the next CreateDescriptionOfCurrentViewState
                    // writes that text.
                    default:
                        {
                            // custom history
                            string[] parts = history.Split(';');
                            if (CommonFunctions.TryParseHistoryDate(parts[0], out DateTime savedFrom))
                            {
                                context.HistoryPeriod = history.ToLower();
                                frequency = CommonFunctions.GetFrequencyByInterval(history);

                                baseDateFromHistory = savedFrom;
                                if (parts.Length > 1)
                                {
                                    if (CommonFunctions.TryParseHistoryDate(parts[1], out DateTime savedTo))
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
                                // An unparsable custom range is rewritten in the context as
                                // "year10", with monthly frequency and a base date ten years back.
                                context.HistoryPeriod = "year10";
                                frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;
                                baseDateFromHistory = currentDateTime.AddYears(-10);
                            }

                            break;
                        }
                }

                baseDate = baseDateFromHistory;

                ContextBase c = new ContextBase();
                c.HistoryPeriod = history;
                CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, c);
            }
            else
            {
                baseDate = baseDateFromHistory;
                frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;
            }

            CommonFunctions.SetTimeIncrement(topChart, frequency);
        }

        /// <summary>
        /// The holder is assigned before Init and InitView run. Only the first view flag is set,
        /// with the label "Chart", which matches CopyToClipBoard, where only the top-left area is
        /// copied.
        /// </summary>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            clipboardSelection.InitView(true, false, false, false, "Chart", "", "", "");
        }


        /// <summary>
        /// Hides the toolbar and the side panels for printing, then restores them afterwards. The
        /// overlay panel's visibility and the splitter position are captured first so they can be
        /// put back. Application.DoEvents lets each layout change repaint before the next step.
        /// </summary>
        public override void Print(bool addCompanyInfo)
        {
            bool overlayPanelVisibility = panelAddLine.Visible;

            int statistictPosition = splitterStatistic.SplitPosition;

            ToolbarsManager.Visible = false;
            Application.DoEvents();

            HidePanels();
            panelManageSetIndicatorsAndOverlays.Visible = false;

            // With PrintStatistic off, the splitter is collapsed to 0 so the statistics grid is
            // left out of the printout, and its position is restored straight after base.Print.
            if (!Properties.Settings.Default.PrintStatistic)
            {
                splitterStatistic.SplitPosition = 0;
                Application.DoEvents();
                base.Print(false);
                splitterStatistic.SplitPosition = statistictPosition;
                Application.DoEvents();
            }
            else
            {
                base.Print(false);
            }

            ToolbarsManager.Visible = true;
            splitterStatistic.SplitPosition = statistictPosition;
            panelManageSetIndicatorsAndOverlays.Visible = true;
            
            // The overlay panel is reopened by running its button handler, not by setting Visible
            // directly.
            if (overlayPanelVisibility)
            {
                buttonSetIndicatorsAndOverlays_Click(null, null);
            }

            Application.DoEvents();
        }

        /// <summary>
        /// Draws the chart alone when PrintStatistic is off. Otherwise the chart takes the top of
        /// place and the statistics grid is drawn below it. For example, a 600-high place with
        /// SplitPosition 200 gives a 400-high chart, with the grid starting at place.Y + 400,
        /// shifted right by seriesStatistics.Left and drawn at the grid's own size. The print info
        /// shows column headers only, without a border, at 95% of the grid's zoom.
        /// </summary>
        public override void PrintTo(System.Drawing.Graphics graphics,
                                     System.Drawing.Rectangle place,
                                     bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            PrintInfo pinfo = new PrintInfo();
            pinfo.ShowColumnHeaders = true;
            pinfo.ShowRowHeaders = false;
            pinfo.ShowBorder = false;
            pinfo.ZoomFactor = seriesStatistics.fpSpreadStatistics.ZoomFactor * 0.95f;
            seriesStatistics.fpSpreadStatistics.SetPrintInfo(pinfo, 0);
            try
            {
                if (!Properties.Settings.Default.PrintStatistic)
                {
                    topChart.Chart.Draw(graphics, place);
                }
                else
                {
                    Rectangle chartRect = new Rectangle(new Point(place.X, place.Y), new Size(place.Width, place.Height - splitterStatistic.SplitPosition));
                    Rectangle statRect = new Rectangle(new Point(place.X + seriesStatistics.Left, place.Y + chartRect.Height), new Size(seriesStatistics.Width, seriesStatistics.Height));

                    topChart.Chart.Draw(graphics, chartRect);
                    seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, statRect, 0, 1);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies only the top-left area.
        /// </summary>
        public override void CopyToClipBoard()
        {
            CopyToClipBoard(true, false, false, false);
        }

        /// <summary>
        /// Only topLeft is acted on. Without statistics the chart control is copied at its size;
        /// with statistics, panelChartPad is copied at its size instead.
        /// </summary>
        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            IntPtr cp = IntPtr.Zero;

            if (topLeft)
            {
                if (!Properties.Settings.Default.PrintStatistic)
                {
                    cp = topChart.Handle;
                    CommonFunctions.CopyToClipboard(topChart.Handle, topChart.Width, topChart.Height, true);
                }
                else
                {
                    cp = panelChartPad.Handle;
                    CommonFunctions.CopyToClipboard(panelChartPad.Handle, panelChartPad.Width, panelChartPad.Height, true);
                }
            }
        }


        /// <summary>
        /// With no collector, the data is written to a new CSV file under the user Temp folder and
        /// then opened through CallExcelWithExportData. With a collector, the data is appended to
        /// it and the caller keeps ownership of the writer.
        /// </summary>
        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            if (exportWriterCollector == null)
            {
                // The three empty arguments leave runs of underscores in the name. For example,
                // key "AB C" gives "exportDataToExcel_AB C____<ticks>.csv", which becomes
                // "exportDataToExcel_ABC____<ticks>.csv" once the spaces are removed. The tick
                // count keeps successive exports apart.
                string fileName = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
                    ConstantsHolder.userRootDir, action.initStateKey, string.Empty, string.Empty, string.Empty, DateTime.Now.Ticks.ToString());

                System.Text.Encoding enc = new System.Text.ASCIIEncoding();
                System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();

                // Spaces are removed from the file name part of the path only.
                fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileName(fileName).Replace(" ", ""));

                // The using block closes the writer before Excel is started, so the file is
                // complete when it is opened.
                using (StreamWriter exportWriterLocal = new StreamWriter(fileName, true, enc))
                {
                    AddDataToExcel(exportWriterLocal);
                }

                CallExcelWithExportData(fileName);
            }
            else
            {
                AddDataToExcel(exportWriterCollector);
            }
        }

        /// <summary>
        /// Writes a blank line and the first header line as a title. Each non-null main series is
        /// written under its base name, followed by its consensus series labelled "&lt;name&gt;
        /// Estimate" when one exists. The statistics table is written only when the grid has more
        /// than two rows. Header.Lines must contain at least one line.
        /// </summary>
        private void AddDataToExcel(StreamWriter exportWriter)
        {
            exportWriter.WriteLine();
            exportWriter.WriteLine(topChart.Header.Lines[0]);            

            foreach (KeyValuePair<string, Series> kvp in dictOfMainSeries)
            {
                if (kvp.Value != null)
                {
                    string seriesName = GetBaseName(kvp.Key);
                    ExportSeriesDataToExcel(exportWriter, kvp.Value, seriesName);

                    // Replace changes every "Main" in the key; for example, "XMain" becomes
                    // "XMainConsensus", and that key is looked up in dictOfMainConsensusSeries.
                    string consensusKey = kvp.Key.Replace("Main", "MainConsensus");
                    Series consensusSeries = null;
                    if (dictOfMainConsensusSeries.TryGetValue(consensusKey, out consensusSeries))
                    {
                        ExportSeriesDataToExcel(exportWriter, consensusSeries, seriesName + " Estimate", true);
                    }
                }
            }

            if (seriesStatistics.fpSpreadStatistics.Sheets[0].RowCount > 2)
            {
                ExportTableDataToExcel(exportWriter, string.Empty, seriesStatistics.fpSpreadStatistics, true, false);
            }
        }
        #endregion


        /// <summary>
        /// Resets the interval change, rebuilds the compare options and redisplays the action with
        /// the cache refresh forced on. When putToHistory is set, the call is also recorded in
        /// history and timed as a performance step.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            ClearIntervalChange();

            CloseCompareOptions();
            PrepereCompareOptions();

            StepPerformance step = null;
            if (putToHistory)
            {
                mainForm.executeManager.AddHistory(action, context);
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                step = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }

            // The finally block turns ForceRefreshCach off again even when Display throws, so
            // later displays are not forced to refresh.
            try
            {
                mainForm.executeManager.ForceRefreshCach = true;

                // itIsFirstTime is set just before Display.
                itIsFirstTime = true;
                Display(action);
            }
            finally
            {
                mainForm.executeManager.ForceRefreshCach = false;
            }
            if (putToHistory)
            {
                step.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }

        /// <summary>
        /// Each StartEdit adds one topChart_Click subscription and each EndEdit removes one, so the
        /// calls must alternate to keep exactly one subscription.
        /// </summary>
        public override void StartEdit()
        {
            ToolbarsManager.Visible = true;
            contextMenuStripChart.Enabled = true;
            panelManageSetIndicatorsAndOverlays.Visible = true;

            topChart.Click += topChart_Click;
        }

        public override void EndEdit()
        {
            ToolbarsManager.Visible = false;
            contextMenuStripChart.Enabled = false;

            HidePanels();
            panelManageSetIndicatorsAndOverlays.Visible = false;

            topChart.Click -= topChart_Click;
            // For a report without PrintStatistic, the statistics splitter and grid are collapsed
            // and hidden. StartEdit does not show them again.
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

        #region Additional List Events


        /// <summary>
        /// Rewrites textBoxAddTickers so it holds at most eight distinct tickers, each followed by
        /// a comma. A ticker is kept when any of the three name lookups returns non-empty text.
        /// Unknown tickers, failing lookups and duplicates are skipped and do not count towards the
        /// eight. For example, "AAA, BBB,AAA,,CCC" gives "AAA,BBB," when AAA and BBB resolve and
        /// CCC does not.
        /// </summary>
        private void ClearAdditionalList()
        {
            char[] charsToStrip = new char[] { ',' };

            string[] tickerArray = textBoxAddTickers.Text.Split(charsToStrip, StringSplitOptions.RemoveEmptyEntries);
            string saveStr = string.Empty;
            int count = 0;

            foreach (string ts in tickerArray)
            {
                if (count < 8) // 8 tickers + 1 main = 9 
                {
                    try
                    {
                        string ticker = ts.Trim();
                        // An exception from any lookup is swallowed by the catch below, and that
                        // ticker is skipped.
                        if ((CommonFunctions.GetCompanyName(ticker) != string.Empty) ||
                            (CommonFunctions.GetCompositeNameByTicker(ticker) != string.Empty) ||
                            (CommonFunctions.GetEtfName(ticker) != string.Empty))
                        {
                            // The check looks for the ticker as a whole comma-delimited entry in
                            // the text built so far.
                            if (("," + saveStr).IndexOf("," + ticker + ",") == -1)
                            {
                                // The leading comma added for the check lets the first entry match
                                // too: with saveStr "AAA,BBB,", the search text ",AAA,BBB,"
                                // contains ",BBB,", so a second BBB is skipped, while "BB" would
                                // not match. The match is case-sensitive, so "aaa" and "AAA" are
                                // both kept.
                                saveStr = saveStr + ticker + ",";
                                count++;
                            }
                        }
                    }
                    catch { }
                }

            }
            textBoxAddTickers.Text = saveStr;     
        }

        #endregion

    }
}
