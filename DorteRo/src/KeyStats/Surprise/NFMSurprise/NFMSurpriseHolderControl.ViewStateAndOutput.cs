/*
 * Manages how the surprise holder looks, lays itself out and produces output, for a four-quadrant
 * view. The top row holds a price chart from a nested technical-level holder and a paged table;
 * the bottom row holds two bar charts. Quadrant visibility is kept in three split containers:
 * InitView writes it and GetView reads it back. The view-state methods turn that layout, plus
 * chart header and label-angle settings, into an OutRequest XML string and back again. The export,
 * clipboard and print paths each choose quadrants from the same four top-left, top-right,
 * bottom-left and bottom-right flags.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml;
using Steema.TeeChart;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.Constants;

using Steema.TeeChart.Tools;
using DorteRo.PriceActions.Technical;

namespace DorteRo.KeyStats.Surprise.NFMSurprise
{
    public partial class NFMSurpriseHolderControl : BaseHolderControl
    {
        /// <summary>
        /// Apply current palette to this control
        /// </summary>
        public override void SetThemesAndColorPalette()
        {
            // Report output and the light default palette both use LightSteelBlue for the splitter
            // bars; any other palette uses WhiteSmoke.
            if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
            {
                splitContainer1.BackColor = System.Drawing.Color.LightSteelBlue;
                splitContainer2.BackColor = System.Drawing.Color.LightSteelBlue;
                splitContainer3.BackColor = System.Drawing.Color.LightSteelBlue;
            }
            else
            {
                splitContainer1.BackColor = System.Drawing.Color.WhiteSmoke;
                splitContainer2.BackColor = System.Drawing.Color.WhiteSmoke;
                splitContainer3.BackColor = System.Drawing.Color.WhiteSmoke;
            }

            // Colours come from the screen palette by default and are replaced by the report
            // palette when the holder is part of a report.
            Color backColor = CommonFunctions.commonPalete.backColor;
            Color spreadLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
            Color foreColor = CommonFunctions.commonPalete.spreadBodyForeColor;

            if (whoI == whoIam.partOfReport)
            {
                backColor = CommonFunctions.commonReportPalete.backColor;
                spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                foreColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }

            int i = 0, j = 0, k = 0;
            // Grid lines are set to style None and drawn in the background colour, so the table
            // shows no cell borders in either palette.
            fpSpread1.Sheets[0].GrayAreaBackColor = backColor;
            fpSpread1.Sheets[0].VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, backColor);
            fpSpread1.Sheets[0].HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, backColor);
            for (i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
            {
                for (j = 0; j < fpSpread1.Sheets[0].ColumnCount; j++)
                {
                    // Rows 0 and 1 and column 0 are treated as label cells and get the label
                    // colour. For example, cell [1,3] gets spreadLabelsColor and cell [2,3] gets
                    // the body fore colour.
                    if (i == 0 || i == 1 || j == 0)
                    {
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = spreadLabelsColor;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = foreColor;
                    }
                    fpSpread1.Sheets[0].Cells[i, j].BackColor = backColor;
                }
            }

            // Each tool gets the background colour on its shared appearance and, where one exists,
            // its instance appearance, for both enabled and disabled states, so disabled buttons
            // do not stand out against the panel.
            for (k = 0; k < ToolbarsManager.Tools.Count; k++)
            {
                ToolbarsManager.Tools[k].SharedProps.AppearancesSmall.Appearance.BackColor = backColor;
                ToolbarsManager.Tools[k].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
                if (ToolbarsManager.Tools[k].InstanceProps != null)
                {
                    ToolbarsManager.Tools[k].InstanceProps.AppearancesSmall.Appearance.BackColor = backColor;
                    ToolbarsManager.Tools[k].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
                }
            }

            ToolbarsManager.Appearance.BackColor = backColor;
            // The nested price holder applies its own palette here, so it stays in step with this
            // holder.
            technicalLevelHolder1.SetThemesAndColorPalette();

            leftTopPanel.BackColor = backColor;
            leftBottomPanel.BackColor = backColor;

            rightTopPanel.BackColor = backColor;
            rightBottomPanel.BackColor = backColor;

            tableLabel.ForeColor = spreadLabelsColor;
            priceChartLabel.ForeColor = spreadLabelsColor;

            SetPaletteToChart(earningsSurpriseDollartChart, whoI != whoIam.partOfReport ? CommonFunctions.commonPalete : CommonFunctions.commonReportPalete, false);
            SetPaletteToChart(earningsSurprisePersenttChart, whoI != whoIam.partOfReport ? CommonFunctions.commonPalete : CommonFunctions.commonReportPalete, false);

            // Chart text uses the same rule as the splitter colour above: black on the light or
            // report background, and white with a yellow-green legend on any other palette.
            if (whoI == BaseControls.BaseHolderControl.whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
            {
                earningsSurpriseDollartChart.Legend.Font.Brush.Color = Color.Black;
                earningsSurprisePersenttChart.Legend.Font.Brush.Color = Color.Black;
                bar1.Marks.Font.Brush.Color = Color.Black;
                bar2.Marks.Font.Brush.Color = Color.Black;
                earningsSurpriseDollartChart.Axes.Bottom.Labels.Font.Brush.Color = Color.Black;
                earningsSurprisePersenttChart.Axes.Bottom.Labels.Font.Brush.Color = Color.Black;
            }
            else
            {
                earningsSurpriseDollartChart.Legend.Font.Brush.Color = Color.FromArgb(192, 192, 0);
                earningsSurprisePersenttChart.Legend.Font.Brush.Color = Color.FromArgb(192, 192, 0);
                bar1.Marks.Font.Brush.Color = Color.White;
                bar2.Marks.Font.Brush.Color = Color.White;
                earningsSurpriseDollartChart.Axes.Bottom.Labels.Font.Brush.Color = Color.White;
                earningsSurprisePersenttChart.Axes.Bottom.Labels.Font.Brush.Color = Color.White;
            }
        }

        /// <summary>
        /// Returns the minimum width that this control can be
        /// </summary>
        public override int GetMinimumDimention()
        {
            // Adds a 10-pixel margin to the width of the first toolbar; a 300-pixel toolbar gives
            // 310. At least one toolbar must exist.
            return ToolbarsManager.Toolbars[0].Width + 10;
        }

        /// <summary>
        /// Create the XML description of the current view state for this holder
        /// </summary>
        public override string CreateDescriptionOfCurrentViewState()
        {
            StringBuilder request = new StringBuilder();
            request.Append("<OutRequest>");
            bool topLeft = true;
            bool topRight = true;
            bool bottomLeft = true;
            bool bottomRight = true;
            // The flags come from the splitter collapse state, and only the mixed-layout branch
            // below uses them; the named views are chosen from panel Visible values.
            GetCurrentViewLayout(ref topLeft, ref topRight, ref bottomLeft, ref bottomRight);

            string viewId = "ALL";
            // Exactly four single-quadrant layouts and the all-visible layout get named ids. Any
            // other combination falls through to the PAZEL form.
            if (leftTopPanel.Visible && rightTopPanel.Visible && leftBottomPanel.Visible && rightBottomPanel.Visible)
            {
                viewId = "ALL";
                request.AppendFormat("<viewId>{0}</viewId>", viewId);
                // For the full view, the header and angle are read from the dollar chart alone,
                // and restoring applies that angle to both charts.
                request.AppendFormat("<headerVisible>{0}</headerVisible>", earningsSurpriseDollartChart.Header.Visible.ToString());
                request.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", earningsSurpriseDollartChart.Axes.Bottom.Labels.Angle.ToString());
            }
            else if (leftTopPanel.Visible && rightTopPanel.Visible == false && leftBottomPanel.Visible == false && rightBottomPanel.Visible == false)
            {
                // The price-chart-only and table-only views record no header or angle, because
                // neither contains a bar chart.
                viewId = "SURPRISECHART";
                request.AppendFormat("<viewId>{0}</viewId>", viewId);
            }
            else if (leftTopPanel.Visible == false && rightTopPanel.Visible && leftBottomPanel.Visible == false && rightBottomPanel.Visible == false)
            {
                viewId = "SURPRISE";
                request.AppendFormat("<viewId>{0}</viewId>", viewId);
            }
            else if (leftTopPanel.Visible == false && rightTopPanel.Visible == false && leftBottomPanel.Visible && rightBottomPanel.Visible == false)
            {
                viewId = "SURPRISEDOLLAR";
                request.AppendFormat("<viewId>{0}</viewId>", viewId);
                request.AppendFormat("<headerVisible>{0}</headerVisible>", earningsSurpriseDollartChart.Header.Visible.ToString());
                request.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", earningsSurpriseDollartChart.Axes.Bottom.Labels.Angle.ToString());
            }
            else if (leftTopPanel.Visible == false && rightTopPanel.Visible == false && leftBottomPanel.Visible == false && rightBottomPanel.Visible)
            {
                viewId = "SURPRISEPERCENT";
                request.AppendFormat("<viewId>{0}</viewId>", viewId);
                request.AppendFormat("<headerVisible>{0}</headerVisible>", earningsSurprisePersenttChart.Header.Visible.ToString());
                request.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", earningsSurprisePersenttChart.Axes.Bottom.Labels.Angle.ToString());
            }
            else
            {
                // Boolean.ToString gives "True" or "False", so top-left plus bottom-right becomes
                // "PAZEL:True,False,False,True". RestoreCurrentViewStateFromDescription parses it
                // back with Convert.ToBoolean.
                viewId = String.Format("PAZEL:{0},{1},{2},{3}", topLeft, topRight, bottomLeft, bottomRight);
                request.AppendFormat("<viewId>{0}</viewId>", viewId);
                // At most one chart's settings are written. The dollar chart wins when bottom-left
                // is shown, and if neither bottom quadrant is shown, no header or angle elements
                // are written.
                if (bottomLeft)
                {
                    request.AppendFormat("<headerVisible>{0}</headerVisible>", earningsSurpriseDollartChart.Header.Visible.ToString());
                    request.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", earningsSurpriseDollartChart.Axes.Bottom.Labels.Angle.ToString());
                }
                else if (bottomRight)
                {
                    request.AppendFormat("<headerVisible>{0}</headerVisible>", earningsSurprisePersenttChart.Header.Visible.ToString());
                    request.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", earningsSurprisePersenttChart.Axes.Bottom.Labels.Angle.ToString());
                }
            }

            request.Append("</OutRequest>");
            return request.ToString();
        }

        /// <summary>
        /// Restote visible state in holder from the passed description
        /// </summary>
        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
        {
            // The flags start true, but only the PAZEL branch overwrites them, and only that
            // branch reads them again in the angle switch below.
            bool topLeft = true;
            bool topRight = true;
            bool bottomLeft = true;
            bool bottomRight = true;
            // A null description leaves layout, headers and the viewId field as they were.
            if (description == null)
            {
                return;
            }

            // viewId is a field, so it must be set here before the angle switch below and before
            // ExportChartToFile reads it.
            viewId = String.Empty;
            XmlNode xn = null;

            xn = description.SelectSingleNode("OutRequest/viewId");
            if (xn != null && xn.InnerText.Trim() != String.Empty)
            {
                viewId = xn.InnerText.Trim();
                // Named ids match without regard to case because of ToUpper. The PAZEL check in
                // the default branch is case-sensitive, so a lower-case prefix falls to the
                // bottom-right-only view.
                switch (viewId.ToUpper())
                {
                    case "ALL":
                        InitView(true, true, true, true);
                        break;
                    case "SURPRISECHART":
                        InitView(true, false, false, false);
                        break;
                    case "SURPRISE":
                        InitView(false, true, false, false);
                        break;
                    case "SURPRISEDOLLAR":
                        InitView(false, false, true, false);
                        break;
                    case "SURPRISEPERCENT":
                        InitView(false, false, false, true);
                        break;
                    default:
                        if (viewId.IndexOf("PAZEL:") == -1)
                        {
                            // An id that is neither known nor PAZEL shows only the percent chart.
                            InitView(false, false, false, true);
                        }
                        else
                        {
                            // Substring(6) removes the six-character "PAZEL:" prefix, but only
                            // when the prefix starts at position 0. At least four comma-separated
                            // values must follow, each text Convert.ToBoolean accepts, or the call
                            // throws.
                            string[] arr = viewId.Substring(6).Split(',');
                            topLeft = Convert.ToBoolean(arr[0]);
                            topRight = Convert.ToBoolean(arr[1]);
                            bottomLeft = Convert.ToBoolean(arr[2]);
                            bottomRight = Convert.ToBoolean(arr[3]);
                            InitView(topLeft, topRight, bottomLeft, bottomRight);
                        }
                        break;
                }
            }
            else
            {
                // A missing or blank viewId restores the full four-quadrant view and records it as
                // "ALL", so later switches treat it that way.
                viewId = "ALL";
                InitView(true, true, true, true);
            }

            xn = description.SelectSingleNode("OutRequest/headerVisible");
            // Only the text "false", in any case, hides headers. Any other value leaves them
            // unchanged, and this call never turns them back on.
            if (xn != null && xn.InnerText.Trim() != String.Empty && xn.InnerText.Trim().ToLower() == "false")
            {
                // The table label is hidden whichever quadrants are shown; each chart header is
                // hidden only while its own bottom panel is visible.
                tableLabel.Visible = false;
                if (leftBottomPanel.Visible)
                {
                    earningsSurpriseDollartChart.Header.Visible = false;
                }
                if (rightBottomPanel.Visible)
                {
                    earningsSurprisePersenttChart.Header.Visible = false;
                }
            }

            xn = description.SelectSingleNode("OutRequest/paletteName");
            if (xn != null && xn.InnerText.Trim() != String.Empty)
            {
                String paletteName = xn.InnerText.Trim();
                // A palette name in the request builds a separate palette for this request. The
                // holder's shared palette is left alone, and ExportChartToFile clears this one
                // when it finishes.
                paletteForExternalRequest = new Palette();
                paletteForExternalRequest.InitPalette(paletteName, true);
            }

            int bottomLabelsAngle = 0;
            xn = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
            if (xn != null && xn.InnerText.Trim() != String.Empty)
            {
                // If the text is not an integer, TryParse sets the angle to 0, so labels are drawn
                // level and alternating.
                Int32.TryParse(xn.InnerText.Trim(), out bottomLabelsAngle);
                switch (viewId.ToUpper())
                {
                    case "ALL":
                        // Alternate is turned on only when the angle is 0. An angle of 90 sets
                        // Alternate false and Angle 90.
                        earningsSurpriseDollartChart.Axes.Bottom.Labels.Alternate = bottomLabelsAngle == 0;
                        earningsSurpriseDollartChart.Axes.Bottom.Labels.Angle = bottomLabelsAngle;
                        // In the full view the percent chart takes the angle but keeps its own
                        // Alternate setting.
                        earningsSurprisePersenttChart.Axes.Bottom.Labels.Angle = bottomLabelsAngle;
                        break;
                    case "SURPRISEDOLLAR":
                        earningsSurpriseDollartChart.Axes.Bottom.Labels.Alternate = bottomLabelsAngle == 0;
                        earningsSurpriseDollartChart.Axes.Bottom.Labels.Angle = bottomLabelsAngle;
                        break;
                    case "SURPRISEPERCENT":
                        earningsSurprisePersenttChart.Axes.Bottom.Labels.Alternate = bottomLabelsAngle == 0;
                        earningsSurprisePersenttChart.Axes.Bottom.Labels.Angle = bottomLabelsAngle;
                        break;
                    // SURPRISECHART, SURPRISE and unknown ids land here along with PAZEL ids.
                    // Except for PAZEL, they all apply the angle to the percent chart.
                    default:
                        if (viewId.IndexOf("PAZEL:") == -1)
                        {
                            earningsSurprisePersenttChart.Axes.Bottom.Labels.Alternate = bottomLabelsAngle == 0;
                            earningsSurprisePersenttChart.Axes.Bottom.Labels.Angle = bottomLabelsAngle;
                        }
                        else
                        {
                            // Both bottom flags can be true, and then the angle goes to both
                            // charts.
                            if (bottomLeft)
                            {
                                earningsSurpriseDollartChart.Axes.Bottom.Labels.Alternate = bottomLabelsAngle == 0;
                                earningsSurpriseDollartChart.Axes.Bottom.Labels.Angle = bottomLabelsAngle;
                            }
                            if (bottomRight)
                            {
                                earningsSurprisePersenttChart.Axes.Bottom.Labels.Alternate = bottomLabelsAngle == 0;
                                earningsSurprisePersenttChart.Axes.Bottom.Labels.Angle = bottomLabelsAngle;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Export chart to file
        /// </summary>
        public override void ExportChartToFile(ActionDescription ad, XmlDocument description)
        {
            if (description == null)
            {
                return;
            }

            // viewId is cleared before the restore, which sets it again from the description; an
            // export never uses the id left from an earlier call.
            viewId = String.Empty;
            XmlNode xn = null;
            // The parent of the document element is the XmlDocument itself, so the
            // "OutRequest/..." paths in the restore resolve from the root.
            RestoreCurrentViewStateFromDescription(description.DocumentElement.ParentNode);

            xn = description.SelectSingleNode("OutRequest/outFile");
            if (xn != null && xn.InnerText.Trim() != String.Empty)
            {
                // Exported images have no chart headers, whatever the description asked for.
                earningsSurpriseDollartChart.Header.Visible = false;
                earningsSurprisePersenttChart.Header.Visible = false;
                string outFile = xn.InnerText.Trim();

                // Display reloads data with the restored layout before rendering, so the file
                // reflects the current action.
                Display(ad);
                // Only SURPRISEDOLLAR exports the dollar chart. Every other view, including ALL
                // and PAZEL layouts, exports the percent chart.
                switch (viewId.ToUpper())
                {
                    case "SURPRISEDOLLAR":
                        DoExportChartToFile(ad, outFile, earningsSurpriseDollartChart, description);
                        break;
                    case "SURPRISEPERCENT":
                        DoExportChartToFile(ad, outFile, earningsSurprisePersenttChart, description);
                        break;
                    default:
                        DoExportChartToFile(ad, outFile, earningsSurprisePersenttChart, description);
                        break;
                }
            }

            // This runs even when no outFile was given, so a palette loaded from the description
            // lasts only for this call.
            paletteForExternalRequest = null;
        }

        /// <summary>
        /// Update splitters layout (GUI)
        /// </summary>
        public override void UpdateSplitersLayout(string parentGUID, bool holderIsMainContainer)
        {
            // The three split containers are passed in outer-to-inner order, and the null fills
            // the fourth slot.
            UpdateCurrentSplitersLayout(parentGUID, splitContainer1, splitContainer2, splitContainer3, null);
            if (holderIsMainContainer)
            {
                // The layout is written to persistent storage only for the main container; nested
                // holders just update the in-memory copy keyed by parentGUID.
                SaveCurrentSplitersLayout();
            }
        }

        /// <summary>
        /// Restore splitters layout
        /// </summary>
        public override void RestoreSplitersLayout(string parentGUID, bool holderIsMainContainer, DataTable commonCollector)
        {
            if (holderIsMainContainer)
            {
                // The saved layout must be loaded before it is applied, or the restore below would
                // use stale positions.
                LoadSavedSplitersLayout();
            }

            RestoreCurrentSplitersLayout(parentGUID, splitContainer1, splitContainer2, splitContainer3, null);
        }

        /// <summary>
        /// Export data shown in the holder to Excel
        /// </summary>
        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            // With no shared writer, the holder writes its own temporary CSV file and opens it;
            // with one, it only appends its rows for the caller to finish.
            if (exportWriterCollector == null)
            {
                // The file name combines the action key, ticker, compare code, compare ticker and
                // the current tick count, so repeated exports write to different files.
                string fileName = String.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv", ConstantsHolder.userRootDir, action.initStateKey, context.ticker, context.compareCode, context.compareTicker, DateTime.Now.Ticks.ToString());
                System.Text.Encoding encoding = new System.Text.ASCIIEncoding();
                StringBuilder exportString = new StringBuilder();
                // Spaces are removed from the file name part only; the directory under the user
                // root keeps its spaces.
                fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileName(fileName).Replace(" ", ""));
                // The writer opens in append mode with ASCII encoding, so any non-ASCII characters
                // in labels are replaced on output.
                using (StreamWriter exportWriter = new StreamWriter(fileName, true, encoding))
                {
                    CollectDataToExcel(exportWriter);
                }

                // Excel is started only after the using block has closed the writer, so the file
                // is complete when it is opened.
                CallExcelWithExportData(fileName);
            }
            else
            {
                CollectDataToExcel(exportWriterCollector);
            }
        }

        /// <summary>
        /// Collect all data from table for exporting to Excel
        /// </summary>
        private void CollectDataToExcel(StreamWriter exportWriter)
        {
            // Each table section starts with the table label framed by blank lines, which keeps
            // sections apart when several holders share one writer.
            exportWriter.WriteLine();
            exportWriter.WriteLine(tableLabel.Text);
            exportWriter.WriteLine();

            // One row builder is made for each spreadsheet row, sized from the page shown now;
            // every page then appends its columns to the same builders.
            StringBuilder[] allRows = new StringBuilder[fpSpread1.Sheets[0].RowCount];
            int i = 0;
            for (i = 0; i < allRows.Length; i++)
            {
                allRows[i] = new StringBuilder();
            }

            int currentSheetNumber = currentPageNumber;
            // Pages are loaded and accumulated in the order 4, 3, 2, 1. The true flag marks only
            // the first pass, page 4.
            for (i = 4; i >= 1; i--)
            {
                FillSpread(i);
                AccomulateTableData(fpSpread1, allRows, i == 4);
            }
            // The page the user was viewing is reloaded afterwards, so the export leaves the
            // visible table unchanged.
            FillSpread(currentSheetNumber);

            for (i = 0; i < allRows.Length; i++)
            {
                exportWriter.WriteLine(allRows[i]);
            }
        }

        /// <summary>
        /// Initialize current view layout for this holder
        /// </summary>
        public override void InitView(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            // Every panel is expanded first, so nothing collapsed by an earlier layout stays
            // hidden.
            splitContainer1.Panel1Collapsed = false;
            splitContainer1.Panel2Collapsed = false;
            splitContainer2.Panel1Collapsed = false;
            splitContainer2.Panel2Collapsed = false;
            splitContainer3.Panel1Collapsed = false;
            splitContainer3.Panel2Collapsed = false;

            // If all four flags are false, nothing is collapsed and the full view stays.
            if (topLeft || topRight || bottomLeft || bottomRight)
            {
                // splitContainer1's Panel1 is the top row and Panel2 the bottom row. A row with
                // neither cell wanted is collapsed in the outer container instead of collapsing
                // both inner panels. For example, (false, true, false, false) collapses
                // splitContainer1.Panel2 and splitContainer2.Panel1, leaving only the table.
                if (!topLeft && !topRight)
                {
                    splitContainer1.Panel1Collapsed = true;
                }
                else
                {
                    if (!topLeft)
                    {
                        splitContainer2.Panel1Collapsed = true;
                    }
                    if (!topRight)
                    {
                        splitContainer2.Panel2Collapsed = true;
                    }
                }
                if (!bottomLeft && !bottomRight)
                {
                    splitContainer1.Panel2Collapsed = true;
                }
                else
                {
                    if (!bottomLeft)
                    {
                        splitContainer3.Panel1Collapsed = true;
                    }
                    if (!bottomRight)
                    {
                        splitContainer3.Panel2Collapsed = true;
                    }
                }
            }
        }

        /// <summary>
        /// Get current view layout for this holder
        /// </summary>
        public override void GetView(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            // This is the reverse of InitView. A row collapsed in splitContainer1 reports both of
            // its cells hidden, whatever its inner container holds.
            if (splitContainer1.Panel2Collapsed)
            {
                bottomLeft = false;
                bottomRight = false;
            }
            else
            {
                bottomLeft = !splitContainer3.Panel1Collapsed;
                bottomRight = !splitContainer3.Panel2Collapsed;
            }
            if (splitContainer1.Panel1Collapsed)
            {
                topLeft = false;
                topRight = false;
            }
            else
            {
                topLeft = !splitContainer2.Panel1Collapsed;
                topRight = !splitContainer2.Panel2Collapsed;
            }
        }

        /// <summary>
        /// Initialize holder state for specified action description
        /// </summary>
        public override void InitState(ActionDescription ad)
        {
            // The price holder is set up from an action fetched by a fixed GUID. It gets a clone
            // of that action and of this holder's context, so its own changes, such as forcing the
            // compare code to "NONE", do not reach this holder.
            ActionDescription actionForTechnicalLevelHolder = CommonFunctions.main.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
            technicalLevelHolder1.action = actionForTechnicalLevelHolder.Clone();
            technicalLevelHolder1.context = context.Clone();
            technicalLevelHolder1.context.compareCode = "NONE";
            technicalLevelHolder1.InitState(actionForTechnicalLevelHolder);
            technicalLevelHolder1.mainForm = mainForm;

            string initStateKey = String.Empty;
            // A null action keeps the action set earlier and uses an empty key, so the label
            // set-up for "NFMSurprise" below is skipped.
            if (ad != null)
            {
                action = ad;
                initStateKey = ad.initStateKey;
            }

            // Both bar series are emptied so data from an earlier state is not shown until new
            // data arrives.
            bar1.Clear();
            bar2.Clear();
            technicalLevelHolder1.showEpsSurp = true;
            technicalLevelHolder1.ItIsNFMSurp = true;

            // Requests are rebuilt after the surprise flags are set on the price holder and before
            // its menu items are updated below.
            InitRequests(initStateKey);

            if (initStateKey == "NFMSurprise")
            {
                priceChartLabel.Text = "Surprise % Effect on Price";
                tableLabel.Text = "Surprise";
                earningsSurprisePersenttChart.Header.Lines[0] = "Surprise (%)";
                earningsSurpriseDollartChart.Header.Lines[0] = "Surprise";
                technicalLevelHolder1.showEpsSurp = true;
                technicalLevelHolder1.ItIsNFMSurp = true;
                technicalLevelHolder1.showSalesSurp = false;
                technicalLevelHolder1.ePSSurpriseToolStripMenuItem.Checked = true;
                technicalLevelHolder1.salesSurpriseToolStripMenuItem.Checked = false;
            }

            CorrectButtonsCaptionsOnToolBar();
        }

        /// <summary>
        /// Initialize data requests
        /// </summary>
        private void InitRequests(string initStateKey)
        {
            // Each call replaces the request manager with a new one, which starts empty before the
            // daily-price request is collected.
            requestManager = null;
            requestManager = new KeyStatsCommonRequest();
            requestManager.mainForm = mainForm;
            requestManager.CollectRawTSRequest("DorteRo.KeyStats.Surprise.EPSSurprise.KeyStatsSurpriseEPSSurpriseRequestDescriptionDailyPrice.xml");
            // The nested price holder builds its own requests under the "PricePerformance" key.
            technicalLevelHolder1.InitRequests("PricePerformance");
        }

        /// <summary>
        /// Call to start editing mode for view manipulation
        /// </summary>
        public override void StartEdit()
        {
            // Editing mode shows only the page scroll bar; the toolbar is not made visible here.
            hScrollBarPageManagement.Visible = true;
        }

        /// <summary>
        /// Call to end editing mode for view manipulation
        /// </summary>
        public override void EndEdit()
        {
            // Ending edit mode hides both the toolbar and the page scroll bar.
            ToolbarsManager.Visible = false;
            hScrollBarPageManagement.Visible = false;
        }

        /// <summary>
        /// Make response action for all gathered data
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            technicalLevelHolder1.mainForm = mainForm;
            action = ad;
            // The price holder is rebuilt on every display from a fresh clone of the current
            // context, so a ticker change made after InitState reaches the price chart.
            ActionDescription actionForTechnicalLevelHolder = CommonFunctions.main.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
            technicalLevelHolder1.action = actionForTechnicalLevelHolder.Clone();
            technicalLevelHolder1.context = context.Clone();
            technicalLevelHolder1.context.compareCode = "NONE";
            technicalLevelHolder1.InitState(actionForTechnicalLevelHolder);
            // This holder's own data is displayed before the global display data is handed to the
            // price holder.
            DoDisplay();
            technicalLevelHolder1.SetDisplayData(AdditionalServices.Default.GlobalDisplayData, null);
        }

        /// <summary>
        /// Initialize clipboard selection
        /// </summary>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            // The dialog starts from panel visibility, so only quadrants on screen can be chosen.
            // The captions, in order, are top-left, top-right, bottom-left and bottom-right.
            bool topLeft = leftTopPanel.Visible;
            bool topRight = rightTopPanel.Visible;
            bool bottomLeft = leftBottomPanel.Visible;
            bool bottomRight = rightBottomPanel.Visible;

            clipboardSelection.InitView(topLeft, topRight, bottomLeft, bottomRight, "Chart", "Table", "Chart", "Chart");
        }

        /// <summary>
        /// Reports the collapse state read by GetView rather than panel visibility.
        /// </summary>
        public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            GetView(ref topLeft, ref topRight, ref bottomLeft, ref bottomRight);
        }

        /// <summary>
        /// Copy selectable parts of this holder to clipboard
        /// </summary>
        public override void CopyToClipBoard()
        {
            // The dialog is modal, and it is disposed once it closes.
            ClipBoard clipBoard = new ClipBoard(action);
            InitClipboardSelection(clipBoard.clipboardSelection);
            clipBoard.ShowDialog();
            clipBoard.Dispose();
        }

        /// <summary>
        /// Copy selected parts of this holder to clipboard
        /// </summary>
        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            IntPtr controlToCopy = IntPtr.Zero;

            // Each chosen quadrant is copied with a separate clipboard call, in the order
            // top-left, top-right, bottom-left, bottom-right.
            if (topLeft)
            {
                controlToCopy = leftTopPanel.Handle;
                CommonFunctions.CopyToClipboard(controlToCopy, leftTopPanel.Width, leftTopPanel.Height, true);
            }

            if (topRight)
            {
                controlToCopy = rightTopPanel.Handle;
                // The page scroll bar is hidden while the table is captured, so it does not appear
                // in the image, and afterwards it is always set visible again.
                hScrollBarPageManagement.Visible = false;
                CommonFunctions.CopyToClipboard(controlToCopy, rightTopPanel.Width, rightTopPanel.Height, true);
                hScrollBarPageManagement.Visible = true;
            }

            if (bottomLeft)
            {
                controlToCopy = leftBottomPanel.Handle;
                CommonFunctions.CopyToClipboard(controlToCopy, leftBottomPanel.Width, leftBottomPanel.Height, true);
            }

            if (bottomRight)
            {
                controlToCopy = rightBottomPanel.Handle;
                CommonFunctions.CopyToClipboard(controlToCopy, rightBottomPanel.Width, rightBottomPanel.Height, true);
            }
        }

        /// <summary>
        /// Print this holder to GDI+ object
        /// </summary>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            try
            {
                Rectangle placeToDraw = Rectangle.Empty;
                Rectangle sizeToDraw = Rectangle.Empty;

                StringFormat labelsFormat = new StringFormat();
                labelsFormat.Alignment = StringAlignment.Center;
                labelsFormat.FormatFlags = StringFormatFlags.LineLimit;
                // The table prints without row or column headers and without a border, and these
                // print settings stay in force for later prints.
                FarPoint.Win.Spread.PrintInfo pi = new FarPoint.Win.Spread.PrintInfo();
                pi.ShowColumnHeaders = false;
                pi.ShowRowHeaders = false;
                pi.ShowBorder = false;
                fpSpread1.SetPrintInfo(pi, 0);

                // A single top quadrant keeps its on-screen offsets from the origin of place; a
                // single bottom chart fills the whole place rectangle.
                if (topLeft == true && topRight == false && bottomLeft == false && bottomRight == false)
                {
                    // The chart caption is drawn with the table label's font, black and centred,
                    // because on-screen colours may not suit paper.
                    graphics.DrawString(priceChartLabel.Text, tableLabel.Font, Brushes.Black, new RectangleF(new PointF(place.X + priceChartLabel.Left, place.Y + priceChartLabel.Top), new SizeF(priceChartLabel.Width, priceChartLabel.Height)), labelsFormat);

                    sizeToDraw = new Rectangle(new Point(place.X + pricePanel.Left, place.Y + pricePanel.Top), new Size(pricePanel.Width, pricePanel.Height));
                    technicalLevelHolder1.PrintTo(graphics, sizeToDraw, true, false, false, false);
                }
                else if (topLeft == false && topRight == true && bottomLeft == false && bottomRight == false)
                {
                    graphics.DrawString(tableLabel.Text, tableLabel.Font, Brushes.Black, new RectangleF(new PointF(place.X + tableLabel.Left, place.Y + tableLabel.Top), new SizeF(tableLabel.Width, tableLabel.Height)), labelsFormat);

                    sizeToDraw = new Rectangle(new Point(place.X + fpSpread1.Left, place.Y + fpSpread1.Top), new Size(fpSpread1.Width, fpSpread1.Height));
                    fpSpread1.OwnerPrintDraw(graphics, sizeToDraw, 0, 1);
                }
                else if (topLeft == false && topRight == false && bottomLeft == true && bottomRight == false)
                {
                    earningsSurpriseDollartChart.Chart.Draw(graphics, place);
                }
                else if (topLeft == false && topRight == false && bottomLeft == false && bottomRight == true)
                {
                    earningsSurprisePersenttChart.Chart.Draw(graphics, place);
                }
                else
                {
                    if (topLeft)
                    {
                        // Mixed layouts place each quadrant from the current splitter panel sizes,
                        // with a 2-pixel gap. For example, with place at (10,20) and a top-left
                        // panel 400 wide and 300 high, the top-right quadrant starts at x = 412
                        // and the bottom row at y = 322.
                        placeToDraw = new Rectangle(place.X, place.Y, splitContainer2.Panel1.Width, splitContainer2.Panel1.Height);

                        graphics.DrawString(priceChartLabel.Text, tableLabel.Font, Brushes.Black, new RectangleF(new PointF(placeToDraw.X + priceChartLabel.Left, placeToDraw.Y + priceChartLabel.Top), new SizeF(priceChartLabel.Width, priceChartLabel.Height)), labelsFormat);

                        sizeToDraw = new Rectangle(new Point(placeToDraw.X + pricePanel.Left, placeToDraw.Y + pricePanel.Top), new Size(pricePanel.Width, pricePanel.Height));
                        technicalLevelHolder1.PrintTo(graphics, sizeToDraw, true, false, false, false);
                    }

                    if (topRight)
                    {
                        placeToDraw = new Rectangle(place.X + 2 + splitContainer2.Panel1.Width, place.Y, splitContainer2.Panel2.Width, splitContainer2.Panel2.Height);

                        graphics.DrawString(tableLabel.Text, tableLabel.Font, Brushes.Black, new RectangleF(new PointF(placeToDraw.X + tableLabel.Left, placeToDraw.Y + tableLabel.Top), new SizeF(tableLabel.Width, tableLabel.Height)), labelsFormat);

                        sizeToDraw = new Rectangle(new Point(placeToDraw.X + fpSpread1.Left, placeToDraw.Y + fpSpread1.Top), new Size(fpSpread1.Width, fpSpread1.Height));
                        fpSpread1.OwnerPrintDraw(graphics, sizeToDraw, 0, 1);
                    }

                    if (bottomLeft)
                    {
                        placeToDraw = new Rectangle(place.X, place.Y + 2 + splitContainer2.Panel1.Height, splitContainer3.Panel1.Width, splitContainer3.Panel1.Height);
                        earningsSurpriseDollartChart.Chart.Draw(graphics, placeToDraw);
                    }

                    if (bottomRight)
                    {
                        // The bottom-right chart is offset by the bottom row's left panel width,
                        // which can differ from the top row's.
                        placeToDraw = new Rectangle(place.X + 2 + splitContainer3.Panel1.Width, place.Y + 2 + splitContainer2.Panel1.Height, splitContainer3.Panel2.Width, splitContainer3.Panel2.Height);
                        earningsSurprisePersenttChart.Chart.Draw(graphics, placeToDraw);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
