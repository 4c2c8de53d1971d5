/*
 * Saves and restores the top chart's view for this holder. It writes history, scale, view mode,
 * event overlay and chart cosmetics into an <OutRequest> XML string, and reads the same elements
 * back into fields, menu check marks and the chart. It also builds the line color list used by
 * themes, checks the additional-ticker text box, fills the ticker drop-down menu, and handles
 * printing, clipboard copy and edit mode. ExportChartToFile drives an external export: it restores
 * the state from a request document, displays the action and exports, and the external-request
 * palette it sets lasts only for that export. Presentation save and restore go through the layout
 * methods, with flags derived from topState and holderTopState and mapped back the same way.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using DorteRo.commonManagement;
using DorteRo.Constants;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Infragistics.Win.UltraWinMaskedEdit;
using Steema.TeeChart;
using System.Data;
using FarPoint.Win.Spread.CellType;
using ZBaseWrapper;
using Steema.TeeChart.Drawing;
using DorteRo.BaseControls;
using static DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest;
using Steema.TeeChart.Functions;
using Steema.TeeChart.Styles;
using System.Data.OleDb;
using Series = Steema.TeeChart.Styles.Series;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;


namespace DorteRo.PriceActions.Technical
    {
    public partial class TechnicalLevelHolder : BaseHolderControl
        {
        #region Privat Methods
        /// <summary>
        /// Keeps line colors in collorsList, recreated from scratch on each call so keys from a
        /// previous call cannot collide in Dictionary.Add. Colors come from the XML file in the
        /// user command directory when it exists, otherwise from a built-in table.
        /// </summary>
        private void FillColorsList()
            {
            collorsList = new Dictionary<int, Color>();
            string pathToInteractiveChartSettings = ConstantsHolder.userCommandDir + @"\InteractiveChartLinePlotColor.xml";
            if (File.Exists(pathToInteractiveChartSettings))
                {
                string settings = File.ReadAllText(pathToInteractiveChartSettings);
                XmlDocument settingsDocument = new XmlDocument();
                settingsDocument.LoadXml(settings);
                XmlNode item = null;
                XmlNodeList listOfColors = null;
                // Report holders take the light color set, as do screen holders whose common
                // palette is named lightDefault; every other palette takes the dark set.
                if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
                    {
                    listOfColors = settingsDocument.SelectNodes(@"root/lightPallete/color");
                    }
                else
                    {
                    listOfColors = settingsDocument.SelectNodes(@"root/darkPallete/color");
                    }

                // Starts at the third color node, so node index 2 becomes key 0, index 3 becomes
                // key 1, and so on; the first two nodes of the chosen palette are not loaded into
                // this list. With five color nodes the keys are 0 to 2.
                for (int i = 2; i < listOfColors.Count; i++)
                    {
                    item = listOfColors[i];
                    // Each node's text is read as "red,green,blue", e.g. "255,128,0" gives orange.
                    // Convert.ToInt32 throws on non-numeric parts, fewer than three parts throws
                    // IndexOutOfRangeException, and Color.FromArgb throws ArgumentException for
                    // values outside 0 to 255; nothing here catches them.
                    string[] components = item.InnerText.Split(new char[] { ',' });
                    int red = Convert.ToInt32(components[0]);
                    int green = Convert.ToInt32(components[1]);
                    int blue = Convert.ToInt32(components[2]);
                    Color color = Color.FromArgb(red, green, blue);
                    collorsList.Add(i - 2, color);
                    }
                }
            else
                {
                // Built-in table used when the settings file is absent. Keys 1 and 16 take a
                // darker color on the light set and a pale one on the dark set.
                collorsList.Add(0, Color.Firebrick);
                if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
                    {
                    collorsList.Add(1, Color.DarkViolet);
                    }
                else
                    {
                    collorsList.Add(1, Color.Thistle);
                    }
                collorsList.Add(3, Color.Fuchsia);
                collorsList.Add(4, Color.Gold);
                collorsList.Add(5, Color.Aquamarine);
                collorsList.Add(6, Color.Red);
                collorsList.Add(7, Color.Green);
                collorsList.Add(8, Color.Purple);
                collorsList.Add(9, Color.LightSteelBlue);
                collorsList.Add(10, Color.ForestGreen);
                collorsList.Add(11, Color.Cyan);
                collorsList.Add(12, Color.DeepSkyBlue);
                collorsList.Add(13, Color.Peru);
                collorsList.Add(14, Color.Lime);
                collorsList.Add(15, Color.LightSalmon);


                if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
                    {
                    collorsList.Add(16, Color.MediumBlue);
                    }
                else
                    {
                    collorsList.Add(16, Color.Lavender);
                    }
                }
            }

        /// <summary>
        /// Refreshes the line colors first, then paints every toolbar tool, the toolbar manager and
        /// the top panel with one back color, including the disabled appearance. Report holders use
        /// the report palette for both the back color and the chart; others use the common palette.
        /// The statistics grid receives whoI so it can make the same choice.
        /// </summary>
        public override void SetThemesAndColorPalette()
            {
            FillColorsList();
            Color bkColor = CommonFunctions.commonPalete.backColor;
            if (whoI == whoIam.partOfReport)
                {
                bkColor = CommonFunctions.commonReportPalete.backColor;
                }
            for (int i = 0; i < ToolbarsManager.Tools.Count; i++)
                {
                ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColor = bkColor;
                ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = bkColor;
                // InstanceProps can be null for some tools; for those only the shared appearance
                // is set.
                if(ToolbarsManager.Tools[i].InstanceProps!=null)
                    {
                    ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColor = bkColor;
                    ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = bkColor;
                    }
                }
            ToolbarsManager.Appearance.BackColor = bkColor;
            topPanel.BackColor = bkColor;
            SetPaletteToChart(topChart, whoI != whoIam.partOfReport ? CommonFunctions.commonPalete : CommonFunctions.commonReportPalete, false);
            seriesStatistics.SetThemesAndColorPalette(whoI);
            }

        /// <summary>
        /// Minimum size is the first toolbar's width plus a 10 pixel margin, so a 300 pixel toolbar
        /// gives 310.
        /// </summary>
        public override int GetMinimumDimention()
            {
            return ToolbarsManager.Toolbars[0].Width + 10;
            }

        #region Request Handling Methods
        /// <summary>
        /// Creates the description of the current presentation settings, that could be used for 
        /// creating a request to the server.
        /// </summary>
        /// <returns>a string containg the description (in xml format).</returns>
        public override string CreateDescriptionOfCurrentViewState()
            {
            // The element names written here match paths that
            // RestoreCurrentViewStateFromDescription reads back. That method also reads
            // compareCode and paletteName, which are not written here, and ExportChartToFile reads
            // outFile.
            StringBuilder response = new StringBuilder();
            response.Append("<OutRequest>");
            // History
            response.AppendFormat("<history>{0}</history>", context.HistoryPeriod);
            // Scale
            string scale = "LINEAR";
            // Both logarithmic scales are written as LOG, so the base is not stored. Restoring LOG
            // on a linear chart selects natural log, and a chart already on either log scale keeps
            // its current base.
            if (GetScale() == TypeOfScale.isLogarithmicE || GetScale() == TypeOfScale.isLogarithmic10)
                {
                scale = "LOG";
                }
            response.AppendFormat("<scale>{0}</scale>", scale);
            // Top chart
            string viewId = "LINEABSOLUTEPERCENT";
            // Combines the two state fields into one view id. Percent with an absolute line gives
            // LINEABSOLUTEPERCENT, percent with a relative line gives LINERELATIVEPERCENT, and
            // dollar gives LINEABSOLUTEDOLLAR whatever holderTopState is. Any other topState falls
            // back to absolute percent.
            switch (topState)
                {
                case stateOfTopChart.topPercent:
                    if (holderTopState == HolderTopState.hsLineAbsolute)
                        {
                        viewId = "LINEABSOLUTEPERCENT";
                        }
                    else
                        {
                        viewId = "LINERELATIVEPERCENT";
                        }
                    break;
                case stateOfTopChart.topDollar:
                    // and more specific one for dollar presentation
                    viewId = "LINEABSOLUTEDOLLAR";
                    break;
                default:
                    viewId = "LINEABSOLUTEPERCENT";
                    break;
                }
            response.AppendFormat("<viewId>{0}</viewId>", viewId);

            // Only one overlay is recorded. The checks run in order and the last true flag wins,
            // so with both splits and dividends on the value is SHOWDIVIDENDS, and with none on it
            // is NONE.
            viewId = "NONE";
            if (showEpsSurp)
                viewId = "SHOWEPSSURP";
            if (showSalesSurp)
                viewId = "SHOWSALESSURP";
            if (showInsider)
                viewId = "SHOWINSIDER";
            if (showSplits)
                viewId = "SHOWSPLITS";
            if (showDividends)
                viewId = "SHOWDIVIDENDS";
            response.AppendFormat("<showSurprise>{0}</showSurprise>", viewId);
            // bool.ToString writes "True" or "False", and the restore side lowercases the text
            // before comparing it with "false", so the round trip works. The angle is written as
            // integer text and read back with Int32.TryParse.
            response.AppendFormat("<headerVisible>{0}</headerVisible>", topChart.Header.Visible.ToString());
            response.AppendFormat("<legendVisible>{0}</legendVisible>", topChart.Legend.Visible.ToString());
            response.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", topChart.Axes.Bottom.Labels.Angle.ToString());
            response.Append("</OutRequest>");
            return response.ToString();
            }

        /// <summary>
        /// Restores the current presentation from XML node description.
        /// </summary>
        /// <param name="description">The description.</param>
        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
            {
            // Applies an <OutRequest> description to the holder. Missing or blank elements fall
            // back to defaults: ten-year frequency, linear scale, absolute percent and no overlay.
            // Header, legend and angle are the exception and stay as they are. A null description
            // changes nothing.
            XmlNode item = null;

            if (description == null)
                {
                return;
                }

            string freqString = string.Empty;
            string history = string.Empty;
            string scale = string.Empty;
            string viewId = string.Empty;
            DateTime baseDate;
            DateTime now = DateTime.Now;
            // Base date used when no history element is present; in that case the frequency is
            // still set from the YEAR10 settings.
            baseDate = ConstantsHolder.standardMinimumDate;

            item = description.SelectSingleNode("OutRequest/history");
            if (item != null && item.InnerText.Trim() != string.Empty)
                {
                history = item.InnerText.Trim();
                // Frequency settings are applied from the uppercased text for every non-blank
                // history. The custom-range branch below applies them again with the original
                // text, and its fallback overrides them with YEAR10.
                SetSetingsByIntervalFrequency(history.ToUpper());
                switch (history.ToUpper())
                    {
                    // Named periods map to a base date. The to-date periods use the precomputed
                    // minTime fields, MONTHn and YEARn count back from now (YEAR5 read on a given
                    // day gives the same day five years earlier), and MAX uses the custom minimum
                    // date. context.HistoryPeriod is not changed for these cases.
                    case "MTD":
                        baseDate = minTimeMTD;
                        break;
                    case "QTD":
                        baseDate = minTimeQTD;
                        break;
                    case "YTD":
                        baseDate = minTimeYTD;
                        break;
                    case "MONTH1":
                        baseDate = now.AddMonths(-1);
                        break;
                    case "MONTH3":
                        baseDate = now.AddMonths(-3);
                        break;
                    case "MONTH6":
                        baseDate = now.AddMonths(-6);
                        break;
                    case "YEAR1":
                        baseDate = now.AddYears(-1);
                        break;
                    case "YEAR2":
                        baseDate = now.AddYears(-2);
                        break;
                    case "YEAR3":
                        baseDate = now.AddYears(-3);
                        break;
                    case "YEAR5":
                        baseDate = now.AddYears(-5);
                        break;
                    case "YEAR10":
                        baseDate = now.AddYears(-10);
                        break;
                    case "YEAR15":
                        baseDate = now.AddYears(-15);
                        break;
                    case "YEAR20":
                        baseDate = now.AddYears(-20);
                        break;
                    case "YEAR25":
                        baseDate = now.AddYears(-25);
                        break;
                    case "YEAR30":
                        baseDate = now.AddYears(-30);
                        break;
                    case "MAX":
                        baseDate = ConstantsHolder.standardCustomMinimumDate;
                        break;
                    default:
                        // Any other value is treated as a range split on ';', and only the first
                        // part is parsed as the start date. If it parses, the lowercased text
                        // becomes the context's history period and that date the base date;
                        // otherwise the holder falls back to a ten-year history counted from now.
                        string[] dates = history.Split(new char[] { ';' });
                        if (CommonFunctions.TryParseHistoryDate(dates[0], out DateTime savedFrom))
                            {
                            context.HistoryPeriod = history.ToLower();
                            SetSetingsByIntervalFrequency(history);
                            baseDate = savedFrom;
                            }
                        else
                            {
                            context.HistoryPeriod = "year10";
                            baseDate = now.AddYears(-10);
                            SetSetingsByIntervalFrequency("YEAR10");
                            }
                        break;
                    }
                // The local variable has the same name as the field, so this.baseDate is needed to
                // store the result.
                this.baseDate = baseDate;
                }
            else
                {
                this.baseDate = baseDate;
                SetSetingsByIntervalFrequency("YEAR10");
                }

            // For mutual fund and ETF comparison codes, YEAR2 and YEAR3 histories are switched to
            // monthly settings after the frequency above was applied.
            item = description.SelectSingleNode("OutRequest/compareCode");
            if (item != null && item.InnerText.Trim() != string.Empty)
                {
                string compare = item.InnerText.Trim().ToUpper();
                if (compare == "MFTKR" || compare == "ETFTKR")
                    {
                    // we need to restrict the type of the interval to months if 
                    // currently interval is smaller and that was not set by user

                    if ((freqString == "WEEKLY") || (history == "YEAR2") || (history == "YEAR3"))
                        {
                        SetMonthlySetings();
                        }
                    }
                }

            // SetScale is only called when the scale actually changes. LOG switches a linear chart
            // to natural log and leaves a log chart alone. LINEAR, unknown text or a missing
            // element returns a log chart to linear.
            item = description.SelectSingleNode("OutRequest/scale");
            if (item != null && item.InnerText.Trim() != string.Empty)
                {
                scale = item.InnerText.Trim();
                switch (scale.ToUpper())
                    {
                    case "LOG":
                        if (GetScale() == TypeOfScale.isLinear)
                            {
                            SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                            }
                        break;
                    case "LINEAR":
                        if (GetScale() != TypeOfScale.isLinear)
                            {
                            SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                            }
                        break;
                    default:
                        if (GetScale() != TypeOfScale.isLinear)
                            {
                            SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                            }
                        break;
                    }
                }
            else
                {
                if (GetScale() != TypeOfScale.isLinear)
                    {
                    SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                    }
                }

            // A missing or blank viewId defaults to absolute percent. The value is compared
            // uppercased, so "lineRelativePercent" is accepted.
            item = description.SelectSingleNode("OutRequest/viewId");
            if (item != null && item.InnerText.Trim() != string.Empty)
                {
                viewId = item.InnerText.Trim();
                }
            else
                {
                viewId = "LINEABSOLUTEPERCENT";
                }
            switch (viewId.ToUpper())
                {
                case "LINEABSOLUTEPERCENT":
                    topState = stateOfTopChart.topPercent;
                    holderTopState = HolderTopState.hsLineAbsolute;
                    break;
                case "LINERELATIVEPERCENT":
                    topState = stateOfTopChart.topPercent;
                    holderTopState = HolderTopState.hsLineRelative;
                    break;
                case "LINEABSOLUTEDOLLAR":
                    topState = stateOfTopChart.topDollar;
                    holderTopState = HolderTopState.hsLineAbsolute;
                    break;
                default:
                    topState = stateOfTopChart.topPercent;
                    holderTopState = HolderTopState.hsLineAbsolute;
                    break;
                }

            // Each recognised overlay sets exactly one of the five flags and its menu item, and
            // clears the other four, so the menus mirror the fields. NONE, unknown text or a
            // missing element clears all five.
            item = description.SelectSingleNode("OutRequest/showSurprise");
            if (item != null && item.InnerText.Trim() != string.Empty)
                {
                string analysis = item.InnerText.Trim();
                switch (analysis.ToUpper())
                    {
                    case "SHOWSPLITS":
                        showEpsSurp = false;
                        showSalesSurp = false;
                        showInsider = false;
                        showSplits = true;
                        showDividends = false;
                        ePSSurpriseToolStripMenuItem.Checked = false;
                        salesSurpriseToolStripMenuItem.Checked = false;
                        insiderTradersMenuItem.Checked = false;
                        splitsToolStripMenuItem.Checked = true;
                        dividendsToolStripMenuItem.Checked = false;
                        break;
                    case "SHOWDIVIDENDS":
                        showEpsSurp = false;
                        showSalesSurp = false;
                        showInsider = false;
                        showSplits = false;
                        showDividends = true;
                        ePSSurpriseToolStripMenuItem.Checked = false;
                        salesSurpriseToolStripMenuItem.Checked = false;
                        insiderTradersMenuItem.Checked = false;
                        splitsToolStripMenuItem.Checked = false;
                        dividendsToolStripMenuItem.Checked = true;
                        break;
                    case "SHOWEPSSURP":
                        showEpsSurp = true;
                        showSalesSurp = false;
                        showInsider = false;
                        showSplits = false;
                        showDividends = false;
                        ePSSurpriseToolStripMenuItem.Checked = true;
                        salesSurpriseToolStripMenuItem.Checked = false;
                        insiderTradersMenuItem.Checked = false;
                        splitsToolStripMenuItem.Checked = false;
                        dividendsToolStripMenuItem.Checked = false;
                        break;
                    case "SHOWSALESSURP":
                        showEpsSurp = false;
                        showSalesSurp = true;
                        showInsider = false;
                        showSplits = false;
                        showDividends = false;
                        ePSSurpriseToolStripMenuItem.Checked = false;
                        salesSurpriseToolStripMenuItem.Checked = true;
                        insiderTradersMenuItem.Checked = false;
                        splitsToolStripMenuItem.Checked = false;
                        dividendsToolStripMenuItem.Checked = false;
                        break;
                    case "SHOWINSIDER":
                        showEpsSurp = false;
                        showSalesSurp = false;
                        showInsider = true;
                        showSplits = false;
                        showDividends = false;
                        ePSSurpriseToolStripMenuItem.Checked = false;
                        salesSurpriseToolStripMenuItem.Checked = false;
                        insiderTradersMenuItem.Checked = true;
                        splitsToolStripMenuItem.Checked = false;
                        dividendsToolStripMenuItem.Checked = false;
                        break;
                    default:
                        showEpsSurp = false;
                        showSalesSurp = false;
                        showInsider = false;
                        showSplits = false;
                        showDividends = false;
                        ePSSurpriseToolStripMenuItem.Checked = false;
                        salesSurpriseToolStripMenuItem.Checked = false;
                        insiderTradersMenuItem.Checked = false;
                        splitsToolStripMenuItem.Checked = false;
                        dividendsToolStripMenuItem.Checked = false;
                        break;

                    }

                }
            else
                {
                showEpsSurp = false;
                showSalesSurp = false;
                showInsider = false;
                showSplits = false;
                showDividends = false;
                ePSSurpriseToolStripMenuItem.Checked = false;
                salesSurpriseToolStripMenuItem.Checked = false;
                insiderTradersMenuItem.Checked = false;
                splitsToolStripMenuItem.Checked = false;
                dividendsToolStripMenuItem.Checked = false;
                }

            // A palette name builds a new Palette held in paletteForExternalRequest; the common
            // palette is not touched here. ExportChartToFile sets it back to null after a
            // successful export path.
            item = description.SelectSingleNode("OutRequest/paletteName");
            if (item != null && item.InnerText.Trim() != string.Empty)
                {
                string paletteName = item.InnerText.Trim();
                paletteForExternalRequest = new Palette();
                paletteForExternalRequest.InitPalette(paletteName, true);
                }

            item = description.SelectSingleNode("OutRequest/headerVisible");
            // These two elements can only hide the header or legend. "true" or any other text
            // leaves the current visibility unchanged, so this method never makes them visible.
            if (item != null && item.InnerText.Trim() != string.Empty && item.InnerText.Trim().ToLower() == "false")
                {
                topChart.Header.Visible = false;
                }
            item = description.SelectSingleNode("OutRequest/legendVisible");
            if (item != null && item.InnerText.Trim() != string.Empty && item.InnerText.Trim().ToLower() == "false")
                {
                topChart.Legend.Visible = false;
                }
            item = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
            if (item != null && item.InnerText.Trim() != string.Empty)
                {
                // TryParse leaves angle at 0 on failure, so non-numeric text sets the label angle
                // to 0 rather than keeping the old one.
                Int32 angle = 0;
                Int32.TryParse(item.InnerText.Trim(), out angle);
                topChart.Axes.Bottom.Labels.Angle = angle;
                }

            }

        /// <summary>
        /// Exports the chart to file.
        /// </summary>
        /// <param name="ad">The ad.</param>
        /// <param name="description">The description.</param>
        public override void ExportChartToFile(ActionDescription ad, System.Xml.XmlDocument description)
            {
            if (description == null)
                {
                //this is only for external requests
                return;
                }
            // Passes the parent of the document element, which is the document node itself. The
            // "OutRequest/..." paths then resolve from the root, the same as the lookup below on
            // description.
            RestoreCurrentViewStateFromDescription(description.DocumentElement.ParentNode);

            XmlNode item = null;
            // Nothing is displayed or exported unless outFile is present and non-blank. The view
            // state restored above stays in effect either way, and so does any palette created
            // from paletteName.
            item = description.SelectSingleNode("OutRequest/outFile");
            if (item != null && item.InnerText.Trim() != string.Empty)
                {
                string fileName = item.InnerText.Trim();
                // Display runs before the export so the chart is drawn for this action; points1 is
                // then deactivated so that series is not drawn into the exported image.
                this.Display(ad);
                // we also need to hide points
                points1.Active = false;
                this.DoExportChartToFile(ad, fileName, topChart, description);
                //finish exporting - destroy setting for palette for external request
                paletteForExternalRequest = null;
                }
            }

        /// <summary>
        /// Matches MONTHLY, WEEKLY and DAILY without regard to case. Any other value, including an
        /// empty string, changes nothing.
        /// </summary>
        private void SetExternalFrequency(string freq)
            {
            switch (freq.ToUpper())
                {
                case "MONTHLY":
                    SetMonthlySetings();
                    break;

                case "WEEKLY":
                    SetWeeklySetings();
                    break;

                case "DAILY":
                    SetDailySetings();
                    break;
                }
            }

        /// <summary>
        /// Here we should save up to date description fo presentation
        /// </summary>
        /// <param name="parentGUID">The parent GUID.</param>
        /// <param name="holderIsMainContainer">if set to <c>true</c> [holder is main container].</param>
        public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
            {
            // Turns the holder state into the flag set the layout store expects: a relative line
            // means comparison, an absolute line means composite comparison, and the top state
            // picks absDollar or absPercent. RestorePresentation maps the same flags back.
            bool comparison = (holderTopState == HolderTopState.hsLineRelative);
            bool compositeComparison = (holderTopState == HolderTopState.hsLineAbsolute);
            bool graphOnly = false;
            bool logScale = true; // always true

            bool absDollar = (topState == stateOfTopChart.topDollar);
            bool absPercent = (topState == stateOfTopChart.topPercent);

            bool showEPS = showEpsSurp;
            bool showSales = showSalesSurp;
            bool isInsider = showInsider;
            bool showSplits = this.showSplits;
            bool showDividends = this.showDividends;
            bool cumulativeComparison = false;

            // The drawing description is taken from zrsDrawings and stored with the layout, so
            // RestorePresentation can pass it back to zrsDrawings.RestoreFromDescription.
            string zrsDrawingsDescription = zrsDrawings.GetDescription();

            bool showPriceDividend = showPricePlusDividends;

            // The 0.0, 0.0 and 1 arguments are the same fixed values on every save, and the ticker
            // is null when there is no context.
            this.UpdateCurrentPresentationLayout(parentGUID,
                                                comparison, compositeComparison, graphOnly, logScale,
                                                absDollar, absPercent, showEPS, showSales, cumulativeComparison,
                                                context != null ? context.ticker : null, 0.0, 0.0, 1, showPriceDividend,
                                                isInsider, showSplits, showDividends, false, zrsDrawingsDescription, false
                                                );
            //if this is the main presentation - we need to save it in the common settings too - it would be used on start
            if (holderIsMainContainer)
                {
                this.SaveCurrentPresentationLayout();
                }
            // The additional-ticker text is written to application settings on every call,
            // whatever holderIsMainContainer is. The next RestorePresentation of any holder
            // therefore loads the last text saved.
            AdditionalServices.Default.PerformanceChartAdditionalTickers = textBoxAddTickers.Text;
            AdditionalServices.Default.Save();
            }

        /// <summary>
        /// Here we should get saved description if any and accordingly set up necessary values
        /// </summary>
        /// <param name="parentGUID">The parent GUID.</param>
        /// <param name="holderIsMainContainer">if set to <c>true</c> [holder is main container].</param>
        /// <param name="commonCollector">The common collector.</param>
        public override void RestorePresentation(string parentGUID, bool holderIsMainContainer, System.Data.DataTable commonCollector = null, bool onlyDrawings = false)
            {
            // Order matters. The text box is loaded from settings and cleaned by InitSet before
            // the layout is read. The main holder loads its saved layout before the layout for
            // parentGUID is restored.
            textBoxAddTickers.Text = AdditionalServices.Default.PerformanceChartAdditionalTickers;
            InitSet(null);
            // whether the main presentation should be restored (in case when this holder is a main holder )
            if (holderIsMainContainer)
                {
                LoadSavedPresentationLayout();
                }
            // local variable
            bool comparison = false;
            bool compositeComparison = true;
            bool graphOnly = false;
            bool logScale = true;
            bool absDollar = false;
            bool absPercent = true;
            bool showEPS = false;
            bool showSales = false;
            bool cumulativeComparison = false;
            bool isInsider = false;
            // Chart min and max start from the action and are also passed by ref, so a stored
            // layout can replace them.
            panel1_mainChartMin = action.mainChartMin;
            panel1_mainChartMax = action.mainChartMax;

            string extTicker = context != null ? context.ticker : null;
            string zrsDrawingsDescription = string.Empty;
            bool showSplits = false;
            bool showDividends = false;
            bool showCorrelation = false;
            Int32 localRelativeState = 1;
            //if we are not only restoring the drawings -  we want to restore all the parammters of the graph
            // other wise we are only interested in the drawings and the caption of the chart
            this.RestoreCurrentPresentationLayout(parentGUID,
                                                  ref comparison, ref compositeComparison, ref graphOnly,
                                                  ref logScale, ref absDollar, ref absPercent, ref showEPS,
                                                  ref showSales, ref cumulativeComparison,
                                                  extTicker, ref panel1_mainChartMin, ref panel1_mainChartMax, localRelativeState, false,
                                                  ref showPricePlusDividends, ref isInsider, ref showSplits, ref showDividends, ref showCorrelation, ref zrsDrawingsDescription);

            // With onlyDrawings set, the flags and view state read above are discarded and only
            // the drawings below are applied.
            if (!onlyDrawings)
                {
                showEpsSurp = showEPS;
                ePSSurpriseToolStripMenuItem.Checked = showEpsSurp;

                showSalesSurp = showSales;
                salesSurpriseToolStripMenuItem.Checked = showSalesSurp;

                showInsider = isInsider;
                insiderTradersMenuItem.Checked = showInsider;

                this.showSplits = showSplits;
                splitsToolStripMenuItem.Checked = this.showSplits;

                this.showDividends = showDividends;
                dividendsToolStripMenuItem.Checked = this.showDividends;



                // Checked in order. Composite with dollar gives absolute dollar, composite with
                // percent gives absolute percent, comparison with dollar gives relative dollar,
                // and comparison with percent gives relative percent. Any other combination, such
                // as comparison with neither dollar nor percent, leaves the current state
                // untouched.
                if (compositeComparison && absDollar)
                    {
                    relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
                    topState = stateOfTopChart.topDollar;
                    holderTopState = HolderTopState.hsLineAbsolute;
                    }
                else if (compositeComparison && absPercent)
                    {
                    relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
                    topState = stateOfTopChart.topPercent;
                    holderTopState = HolderTopState.hsLineAbsolute;
                    }
                else if (comparison && absDollar)
                    {
                    relativeTopButtonState = RelativeTopButtonState.hrvRelative;
                    topState = stateOfTopChart.topDollar;
                    holderTopState = HolderTopState.hsLineRelative;
                    }
                else if (comparison)
                    {
                    if (absPercent)
                        {
                        relativeTopButtonState = RelativeTopButtonState.hrvRelative;
                        topState = stateOfTopChart.topPercent;
                        holderTopState = HolderTopState.hsLineRelative;
                        }
                    }

                
                // The relative button, top state, titles and toolbar captions are refreshed only
                // after all the fields are set, so they reflect the restored mode.
                CorrectRelativeTopButton();
                
                SetTopState();
                
                CorrectTitlesByState();

                CorrectButtonsCaptionsOnToolBar();
                }
            // Drawings are restored in both modes, from an empty description if the layout
            // supplied none.
            zrsDrawings.RestoreFromDescription(zrsDrawingsDescription);
            }


        /// <summary>
        /// Inits the set.
        /// </summary>
        /// <param name="actualCompareTicker">The actual compare ticker. If the menu was opened with active valid compare ticker - we do not want it in the list</param>

        private void InitSet(string actualCompareTicker)
            {
            // Cleans the comma-separated ticker text. Each entry is trimmed and kept only if it
            // resolves to a company or composite name, is not already kept, and differs from the
            // main ticker and from actualCompareTicker, ignoring case. An exception drops just
            // that entry. The text box is rewritten with each kept code followed by a comma, e.g.
            // "AAA,BBB,AAA" becomes "AAA,BBB,".
            char[] splitter = { ',' };
            string[] items = textBoxAddTickers.Text.Split(splitter, StringSplitOptions.RemoveEmptyEntries);
            setOfAdditionalTickers = new List<string>();
            string goodList = string.Empty;
            foreach (string item in items)
                {
                // The limit is checked before each entry, so once eight tickers are stored the
                // remaining entries are skipped without validation.
                if (setOfAdditionalTickers.Count < 8)
                    {
                    try
                        {
                        string separatedCode = item.Trim();
                        if (CommonFunctions.GetCompanyName(separatedCode, false) != string.Empty ||
                            CommonFunctions.GetCompositeNameByTicker(separatedCode) != string.Empty)
                            {
                            // Duplicates are found by searching the accumulated text for the code
                            // followed by a comma, which is why a comma is appended after every
                            // kept code.
                            if (goodList.IndexOf(separatedCode + ",") == -1 &&
                                string.Compare(separatedCode, context.ticker, true) != 0)
                                {
                                if (actualCompareTicker != null)
                                    {
                                    //see if this is not the actual compare
                                    if (string.Compare(separatedCode, actualCompareTicker, true) != 0)
                                        {
                                        setOfAdditionalTickers.Add(separatedCode);
                                        goodList += separatedCode + ",";
                                        }
                                    }
                                else
                                    {
                                    //we do not have compare currently so just use the component
                                    setOfAdditionalTickers.Add(separatedCode);
                                    goodList += separatedCode + ",";
                                    }
                                }
                            }
                        }
                    catch
                        {
                        // ignor G
                        }
                    }
                }
            // Entries that failed the checks vanish from the text box here, so the next
            // UpdatePresentation saves only the cleaned list.
            textBoxAddTickers.Text = goodList;
            }

        private void InitDropList()
            {
            // Rebuilds the interval menu from scratch. The main ticker comes first, then the
            // compare ticker when the compare code is TKR, then text-box tickers that resolve to a
            // stock, ETF or mutual fund name and differ from the main ticker. AddPriceChoise drops
            // repeats by display text.
            displayIntervalChangeToolStripMenuItem.DropDownItems.Clear();
            AddPriceChoise(context.ticker);
            if (context.compareCode == "TKR")
                {
                AddPriceChoise(context.compareTicker);
                }

            char[] splitter = { ',' };
            string[] items = textBoxAddTickers.Text.Split(splitter, StringSplitOptions.RemoveEmptyEntries);
            setOfAdditionalTickers = new List<string>();
            string goodList = string.Empty;
            foreach (string item in items)
                {
                if (setOfAdditionalTickers.Count < 8)
                    {
                    try
                        {
                        string separatedCode = item.Trim();
                        if (CommonFunctions.GetTickerName(separatedCode) != string.Empty ||
                            CommonFunctions.GetEtfName(separatedCode) != string.Empty ||
                            CommonFunctions.GetMFName(separatedCode) != string.Empty)
                            {
                            if (goodList.IndexOf(separatedCode + ",") == -1 &&
                                string.Compare(separatedCode, context.ticker, true) != 0)
                                {
                                AddPriceChoise(separatedCode);
                                }
                            }
                        }
                    catch
                        {
                        // ignor G
                        }
                    }
                }
            // After the menu is filled, the item whose text equals tickerForInterval is checked,
            // but only while intervalChangeView is set; the other items keep their default
            // unchecked state.
            for (int i = 0; i < this.displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
                {
                if (String.CompareOrdinal(this.displayIntervalChangeToolStripMenuItem.DropDownItems[i].Text,
                              this.tickerForInterval) == 0 && this.intervalChangeView)
                    {
                    ((ToolStripMenuItem)this.displayIntervalChangeToolStripMenuItem.DropDownItems[i]).Checked = true;
                    }

                }

            }

        private void AddPriceChoise(string ticker)
            {
            // Builds the display text from the ticker's name, adding the ticker in parentheses
            // unless the name already contains it; name "Alpha Corp" and ticker "ALP" give "Alpha
            // Corp (ALP)". An item with the same text by ordinal compare is not added twice. New
            // items carry the ticker in Tag, share one click handler and enable the parent menu.
            bool already = false;
            string tickerName = CommonFunctions.GetTickerName(ticker);


            string toView = null;
            if (tickerName.IndexOf(ticker) == -1)
                toView = String.Format("{0} ({1})", CommonFunctions.GetTickerName(ticker), ticker);
            else
                toView = tickerName;
            for (int i = 0; i < displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
                {
                if (String.CompareOrdinal(displayIntervalChangeToolStripMenuItem.DropDownItems[i].Text,
                                          toView) == 0)
                    {
                    already = true;
                    break;
                    }
                }
            if (!already)
                {
                ToolStripMenuItem current = new ToolStripMenuItem();
                current.Text = toView;
                current.Tag = String.Copy(ticker);
                current.Click += displayIntervalChangeToolStripMenuItem_Click;
                displayIntervalChangeToolStripMenuItem.Enabled = true;
                displayIntervalChangeToolStripMenuItem.DropDownItems.Add(current);
                }
            }

        #endregion

        #region Copy-printing methods
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
            {
            // The holder is assigned before Init and InitView are called; InitView receives the
            // title "Chart" with only its first flag set.
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            clipboardSelection.InitView(true, false, false, false, "Chart", "", "", "");
            }

        public override void PrintTo(Graphics graphics, Rectangle place,
                        bool topLeft, bool topRight,
                        bool bottomLeft, bool bottomRight)
            {
            try
                {
                // Without the statistics setting, the chart fills the whole target rectangle. With
                // it, the chart is drawn above and the statistics grid below it. The chart height
                // is reduced by the splitter position: an 800 pixel place with SplitPosition 200
                // gives a 600 pixel chart, and the grid starts 600 pixels down, shifted by the
                // grid's Left and sized like the grid control.
                if (!DorteRo.Properties.Settings.Default.PrintStatistic)
                    {
                    topChart.Chart.Draw(graphics, place);                    
                    }
                else
                    {
                    FarPoint.Win.Spread.PrintInfo printInfo = new FarPoint.Win.Spread.PrintInfo();
                    printInfo.ShowColumnHeaders = true;
                    printInfo.ShowRowHeaders = false;
                    printInfo.ShowBorder = false;
                    // The grid prints at 95% of its on-screen zoom, and the print info is assigned
                    // to the spread before the grid is drawn.
                    printInfo.ZoomFactor = seriesStatistics.fpSpreadStatistics.ZoomFactor * 0.95f;                   
                    seriesStatistics.fpSpreadStatistics.SetPrintInfo(printInfo, 0);                    

                    Rectangle rectChart = new Rectangle(new Point(place.X, place.Y),new Size(place.Width, place.Height- splitterStatistic.SplitPosition));
                    Rectangle rectStatistic = new Rectangle(new Point(place.X+ seriesStatistics.Left, place.Y + rectChart.Height),
                                new Size(seriesStatistics.Width, seriesStatistics.Height));

                    topChart.Chart.Draw(graphics, rectChart);                    
                    seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, rectStatistic, 0, 1);                   
                    }
                }
            catch (Exception)
                {
                }
            }

        /// <summary>
        /// Copies to clip board.
        /// </summary>
        public override void CopyToClipBoard()
            {
            // The default copy passes only the top-left flag, which DoCopyToClipBoard maps to the
            // chart view.
            CopyToClipBoard(true, false, false, false);
            }

        /// <summary>
        /// Does the copy to clip board.
        /// </summary>
        /// <param name="topLeft">if set to <c>true</c> [top left].</param>
        /// <param name="topRight">if set to <c>true</c> [top right].</param>
        /// <param name="bottomLeft">if set to <c>true</c> [bottom left].</param>
        /// <param name="bottomRight">if set to <c>true</c> [bottom right].</param>
        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
            {
            // Only the topLeft flag has an effect. With statistics printing off, the chart control
            // alone is copied at its own size; with it on, the whole top panel is copied at the
            // panel's size.
            IntPtr source = IntPtr.Zero;
            if (topLeft)
                {
                if (!DorteRo.Properties.Settings.Default.PrintStatistic)
                    {
                    source = topChart.Handle;
                    CommonFunctions.CopyToClipboard(topChart.Handle, topChart.Width, topChart.Height, true);
                    }
                else
                    {
                    source = this.topPanel.Handle;
                    CommonFunctions.CopyToClipboard(topPanel.Handle, topPanel.Width, topPanel.Height, true);
                    }                    
                }
            }
        #endregion

        #region Methods for edit mode handling
        public override void StartEdit()
            {
            // Edit mode shows the toolbars and attaches the chart click handler. EndEdit detaches
            // it with a new delegate, which removes the earlier one because delegates with the
            // same target and method compare equal. Calls should be paired, since two StartEdit
            // calls would attach the handler twice.
            topChart.Click += new EventHandler(topChart_Click);
            ToolbarsManager.Visible = true;
            }

        public override void EndEdit()
            {
            ToolbarsManager.Visible = false;
            topChart.Click -= new EventHandler(topChart_Click);
            // Leaving edit mode in a report without statistics printing collapses and hides the
            // splitter and the statistics grid, so only the chart remains.
            if (whoI == whoIam.partOfReport && !DorteRo.Properties.Settings.Default.PrintStatistic)
                {
                this.splitterStatistic.SplitPosition = 0;
                this.splitterStatistic.Enabled = false;
                this.splitterStatistic.Visible = false;
                this.seriesStatistics.Visible = false;
                }            
            }
        #endregion
        /// <summary>
        /// Displays the specified ad.
        /// </summary>
        /// <param name="ad">The ad.</param>
        public override void Display(ActionDescription ad)
            {
            // Stores the action, then, for holders that are not independent, resets zoom, checks
            // the default menu item, switches to monthly settings, resets zoom direction and
            // recomputes the history interval. DoDisplay runs last, so it sees these settings;
            // independent holders reach it with their current settings.
            action = ad;
            if (whoI != whoIam.independetHolder)
                {
                InitAllHolderZoomState();
                CheckItem(defaultToolStripMenuItem);
                SetMonthlySetings();
                SetZoomDirection(Magnify.Default, topChart);
                SetHistoryInterval(true);
                }
            DoDisplay();
            }



        public override void SetHistoryInterval(bool setBaseDate)
            {
            // Independent holders keep their own interval. For the rest, frequency settings are
            // applied from the context's history period, the resulting frequency is written back
            // to the context, and the base date is recomputed from the history menu and context.
            if(whoI == whoIam.independetHolder)
                {
                return;
                }
            SetSetingsByIntervalFrequency(context.HistoryPeriod);
            context.HistoryFrequency = this.frequency;
            baseDate = CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);
            }
        #endregion
        }
    }
