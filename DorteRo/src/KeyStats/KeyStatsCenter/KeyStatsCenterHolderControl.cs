/*
 * Shows a ticker's key statistics in two stacked spread grids, with an optional comparison against
 * another ticker, an aggregate or a peer group. InitState or RefreshByContext builds three fresh
 * request managers (main, compare and custom metric) before DoDisplay runs, and DoDisplay relies
 * on them. DoDisplay blanks and recolors the grids, adjusts the custom-metric requests, sends all
 * three web requests, and only when all succeed fills the grids, sets report and comment labels,
 * and resizes the layout. AdjustSize sizes the two grids to fill panelPad and places the labels,
 * and printing, clipboard copy and CSV export all reuse that layout.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;
using System.Collections.Specialized;
using FarPoint.Win.Spread;

using DorteRo.BaseControls;
using DorteRo.Constants;

using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.KeyStats.KeyStatsCenter
{
    public partial class KeyStatsCenterHolderControl : BaseHolderControl
    {
        /// <summary>
        /// Applies the current palette to the three labels and to both grids, with layout suspended
        /// on both spreads so the many per-cell color changes are laid out once when resumed.
        /// </summary>
        public override void SetThemesAndColorPalette()
        {
            // Layout is suspended top then bottom and resumed in reverse order below.
            KeyStatsCentralFpSpreadTop.SuspendLayout();
            KeyStatsCentralFpSpreadBottom.SuspendLayout();

            Color backGound      = CommonFunctions.commonPalete.spreadMainBodyColor;
            Color spBodyForeColor = CommonFunctions.commonPalete.spreadMainBodyForeColor;
            Color spMainSubTitle = CommonFunctions.commonPalete.spreadMainSubTitle;
            Color spTitle        = CommonFunctions.commonPalete.spreadMainTitle;

            labelSharedComments.BackColor = backGound;
            labelDCFModel.BackColor = backGound;
            labelReportLink.BackColor = backGound;            

            // The per-cell coloring rules live in SetColorsToSpreads, which ClearSpread also
            // calls, so both paths produce the same look.
            SetColorsToSpreads(ref backGound, ref spBodyForeColor, ref spTitle, ref spMainSubTitle);
            KeyStatsCentralFpSpreadBottom.ResumeLayout(true);
            KeyStatsCentralFpSpreadTop.ResumeLayout(true);

          }

        /// <summary>
        /// Colors cells by fixed coordinates, so it only matches a sheet layout with the expected
        /// rows and columns. Title cells get white text on dark palettes, or spBodyForeColor when
        /// the control is part of a report or the palette is "lightDefault". In the bottom grid the
        /// first matching else-if decides the back color: for example (1,4) fails the first three
        /// tests and gets spMainSubTitle, (11,4) gets spTitle, and (17,1) gets backGround.
        /// </summary>
        private void SetColorsToSpreads(ref Color backGround, ref Color spBodyForeColor, ref Color spTitle, ref Color spMainSubTitle)
        {
            int col = 0;
            int row = 0;
            for (row = 0; row < KeyStatsCentralFpSpreadTop.Sheets[0].RowCount; row++)
            {
                for (col = 0; col < KeyStatsCentralFpSpreadTop.Sheets[0].ColumnCount; col++)
                {
                    // In the top grid only row 0 is a title row, and every other row gets the body
                    // background.
                    if (row == 0)
                    {
                        if ((whoI == whoIam.partOfReport) || (CommonFunctions.commonPalete.paletteName == "lightDefault"))
                        {
                            KeyStatsCentralFpSpreadTop.Sheets[0].Cells[row, col].ForeColor = spBodyForeColor;
                        }
                        else
                        {
                            KeyStatsCentralFpSpreadTop.Sheets[0].Cells[row, col].ForeColor = Color.White;
                        }
                    

                        KeyStatsCentralFpSpreadTop.Sheets[0].Cells[row, col].BackColor = spTitle;
                    }else{
                        KeyStatsCentralFpSpreadTop.Sheets[0].Cells[row, col].BackColor = backGround;
                    }
                }
            }

            for (row = 0; row < KeyStatsCentralFpSpreadBottom.Sheets[0].RowCount; row++)
            {
                for (col = 0; col < KeyStatsCentralFpSpreadBottom.Sheets[0].ColumnCount; col++)
                {
                    // Rows 0, 7, 11, 14 and 18 of column 0 are section headings in the bottom grid
                    // and get title text color.
                    if (col == 0 && (row == 0 || row == 7 || row == 11 || row == 14 || row == 18))
                    {
                        if ((whoI == whoIam.partOfReport) || (CommonFunctions.commonPalete.paletteName == "lightDefault"))
                        {
                            KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[row, col].ForeColor = spBodyForeColor;
                        }
                        else
                        {
                            KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[row, col].ForeColor = Color.White;
                        }
                    }

                    // Column 3 also carries headings at rows 11, 14 and 17.
                    if ((col == 3) && (row == 11 || row == 14 || row == 17))
                    {
                        if ((whoI == whoIam.partOfReport) || (CommonFunctions.commonPalete.paletteName == "lightDefault"))
                        {
                            KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[row, col].ForeColor = spBodyForeColor;
                        }
                        else
                        {
                            KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[row, col].ForeColor = Color.White;
                        }
                    }

                    // These back-color tests run in order and stop at the first match, so a cell
                    // that meets no test keeps the back color it already had.
                    if (col == 0 && row != 0 && row != 7 && row != 11 && row != 14 && row != 18)
                    {
                        KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[row, col].BackColor = backGround;
                    }
                    else if (col >= 1 && col <= 2 && ((row >= 1 && row <= 6) || (row >= 8 && row <= 10) || (row >= 12 && row <= 13) || (row >= 15 && row <= 17) || (row >= 19 && row <= 21)))
                    {
                        KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[row, col].BackColor = backGround;
                    }
                    else if (col >= 3 && col <= 8 && ((row >= 2 && row <= 3) || (row >= 5 && row <= 7) || (row >= 9 && row <= 10) || (row >= 12 && row <= 13) || (row == 16) || (row >= 19 && row <= 21)))
                    {
                        KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[row, col].BackColor = backGround;
                    }
                    else if (col >= 3 && col <= 8 && (row == 0 || row == 1 || row == 4 || row == 8 || row == 15 || row == 18))
                    {
                        KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[row, col].BackColor = spMainSubTitle;
                    }
                    else if (col >= 0 && col <= 2 && (row == 0 || row == 7 || row == 18 ))
                    {
                        KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[row, col].BackColor = spTitle;
                    }
                    else if (col >= 0 && col <= 8 && (row == 11 || row == 14))
                    {
                        KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[row, col].BackColor = spTitle;
                    }
                    else if (col >= 3 && col <= 8 && (row == 17 ))
                    {
                        KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[row, col].BackColor = spTitle;
                    }
                }
            }
        }

        #region /// Abstract methods from base classes
            /// <summary>
            /// Resets the control for a new action: fresh request managers, report flags cleared
            /// and both overlay labels hidden until DoDisplay decides to show them.
            /// </summary>
            public override void InitState(ActionDescription ad)
            {
                string nextStepTag = string.Empty;
                if (ad != null)
                {
                    nextStepTag = ad.initStateKey;
                }
              
                InitRequests();
                digestReport = 0;
                IRReport = 0;

                labelReportLink.Visible = false;
                labelSharedComments.Visible = false;

            }

            /// <summary>
            /// Each manager is replaced with a new instance tied to mainForm and loaded with its
            /// own embedded XML request description, so no response data survives from an earlier
            /// display. The peer-group builder is cleared here and rebuilt in DoDisplay only when
            /// the compare code is "PeerGroup".
            /// </summary>
            private void InitRequests()
            {
                
                requestManagerMain = null;
                
                requestManagerCompare = null;
                requestManagerCustomMetric = null;

                peerGroupCompareRequestBuilder = null;
                requestManagerMain = new KeyStatsCommonRequest();
                requestManagerMain.mainForm = this.mainForm;
                requestManagerCompare = new KeyStatsCommonRequest();
                requestManagerCompare.mainForm = this.mainForm;
                requestManagerCustomMetric = new KeyStatsCommonRequest();
                requestManagerCustomMetric.mainForm = this.mainForm;

                requestManagerMain.AddRequest("DorteRo.KeyStats.KeyStatsCenter.KeyStatsCenterRequestDescription.xml");
                    requestManagerCompare.AddRequest("DorteRo.KeyStats.KeyStatsCenter.KeyStatsCenterRequestCompareDescription.xml");
                requestManagerCustomMetric.AddRequest("DorteRo.KeyStats.KeyStatsCenter.KeyStatsCenterRequestCustomMetrics.xml");

            }

            /// <summary>
            /// Stores the action before drawing because ExportDataToExcel later reads
            /// action.initStateKey for its file name.
            /// </summary>
            public override void Display(ActionDescription ad)
            {
                action = ad;
                DoDisplay();
            }

            /// <summary>
            /// When putToHistory is true the action and context are added to history and timed as a
            /// performance step. sp is only assigned in that case, and the closing block is guarded
            /// by the same flag.
            /// </summary>
            public override void RefreshByContext(bool putToHistory)
            {
                StepPerformance sp = null;
                if (putToHistory)
                {
                    mainForm.executeManager.AddHistory(action, context);
                    StatisticsManager.SetActionPrformance((mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action)));
                    sp = StatisticsManager.currentAction.AddStep("Refresh By Context");
                }

                // Fresh managers are needed because DoDisplay rewrites their custom-metric
                // requests for the current context.
                InitRequests();
                DoDisplay();

                if (putToHistory)
                {
                    sp.FinishStep();
                    StatisticsManager.currentAction.FinishAction();
                }
            }

            #region // ClipboardSelection
            public override void CopyToClipBoard()
            {
                DoCopyToClipBoard();
            }

            /// <summary>
            /// Captures the control's window to the clipboard at its current size. The report link
            /// label is hidden and the top grid repainted first, so the link does not appear in the
            /// image, then it is shown and repainted again, but only if it was visible beforehand.
            /// </summary>
            private void DoCopyToClipBoard()
            {
                IntPtr pHWnd = this.Handle;
                bool labelWasVisible = this.labelReportLink.Visible;
                if (labelWasVisible)
                {
                    this.labelReportLink.Visible = false;
                    this.KeyStatsCentralFpSpreadTop.Refresh();          
                }
                CommonFunctions.CopyToClipboard(pHWnd,
                    this.Width,
                    this.Height, true);
                if (labelWasVisible)
                {
                    this.labelReportLink.Visible = true;
                    this.KeyStatsCentralFpSpreadTop.Refresh();
                }
            }

            /// <summary>
            /// Registers this control with the clipboard selection and offers a single "Table"
            /// option, the only flag passed as true.
            /// </summary>
            public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
            {
                clipboardSelection.holder = this;
                clipboardSelection.Init();
                clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
            }

            /// <summary>
            /// Draws both grids into the given rectangle for printing. AdjustSize runs first so
            /// column widths and row heights match the current panel. Headers and borders are
            /// turned off, and each grid is offset by its own position within the control while
            /// taking the full width of place.
            /// </summary>
            public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
            {
                try
                {
                    this.AdjustSize();
                    PrintInfo pi = new PrintInfo();
                    pi.ShowColumnHeaders = false;
                    pi.ShowRowHeaders    = false;
                    pi.ShowBorder        = false;
                    this.KeyStatsCentralFpSpreadTop.SetPrintInfo(pi, 0);
                    this.KeyStatsCentralFpSpreadBottom.SetPrintInfo(pi, 0);
                    Rectangle rectTop = new Rectangle(
                        new Point(
                        place.X + this.KeyStatsCentralFpSpreadTop.Left,
                        place.Y + this.KeyStatsCentralFpSpreadTop.Top), 
                        new Size(place.Width, this.KeyStatsCentralFpSpreadTop.Height));
                    Rectangle rectBottom = new Rectangle(
                        new Point(
                        place.X + this.KeyStatsCentralFpSpreadBottom.Left,
                        place.Y + this.KeyStatsCentralFpSpreadBottom.Top),
                        new Size(place.Width, this.KeyStatsCentralFpSpreadBottom.Height));
                    this.KeyStatsCentralFpSpreadTop.OwnerPrintDraw(graphics, rectTop, 0, 1);
                    this.KeyStatsCentralFpSpreadBottom.OwnerPrintDraw(graphics, rectBottom, 0, 1);
                }
                catch (Exception)
                {
                    ;
                }
                
            }

            /// <summary>
            /// Only the topLeft flag triggers a copy, and it copies the whole control. The other
            /// three flags have no effect here.
            /// </summary>
            public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
            {
                if (topLeft) 
                {
                    DoCopyToClipBoard();
                } 
            }
            #endregion


            /// <summary>
            /// Blanks and recolors the grids, then sends the main, compare and custom-metric
            /// requests. They are joined with &amp;&amp;, so if one fails the later ones are not
            /// sent and nothing is filled or resized. Within this control the main and
            /// custom-metric requests always carry context.compareTicker, while the compare request
            /// gets a ticker only for codes other than "NONE" and "PeerGroup".
            /// </summary>
            public override void DoDisplay()
            {
                ClearSpread();
                // Must run before the requests are sent, because it rewrites their custom-metric
                // parts for the current ticker and its industry.
                CorrectCustomMetricsRequests();
                this.KeyStatsCentralFpSpreadTop.Cursor = Cursors.Default;

                peerGroupCompareRequestBuilder = null;

                // A peer group is not a server-side compare code, so its comparison data is
                // prepared locally by the builder, and the servers are sent "NONE" instead, as the
                // switch below shows.
                if (context.compareCode == "PeerGroup")
                {
                    peerGroupCompareRequestBuilder = new KeyStatsCommon.PeerGroupCompareRequestBuilder(false);
                    peerGroupCompareRequestBuilder.PrepareCurrentDataResponse(context.ticker);
                }
                
                
                string compareCode = null;

                switch (context.compareCode)
                {
                    case "NONE" : compareCode = context.compareCode; break;
                    case "PeerGroup" : compareCode = "NONE"; break;
                    default :  compareCode = context.compareCode; break;
                }

                // Aggregation compares use a different response key and link type. Both depend on
                // the same ItIsAggregationCompare test so they stay paired.
                string keyNameCompare = (requestManagerMain.ItIsAggregationCompare(context.compareCode)) ?
                                                                                       "TopViewCentralAggregateCompare" :
                                                                                       "TopViewCentralCompare";
                KeyStatsCommonRequest.DorveraLinkRequestType linkRequestType =
                (requestManagerMain.ItIsAggregationCompare(context.compareCode)) ?
                KeyStatsCommonRequest.DorveraLinkRequestType.zlrCompareAggregate :
                KeyStatsCommonRequest.DorveraLinkRequestType.zlrCompare;


                string compareTicker = null;
                // Only the main request has a cache id, built from the prefix and ticker. The
                // compare and custom-metric requests pass null.
                string mainCacheiPrefix = "/CACHE_TV_";

                string mainId = mainCacheiPrefix + context.ticker;

                string compareId = null;            
                 
                if (context.compareCode != "PeerGroup" && context.compareCode != "NONE")
                {
                    compareId = null;
                    compareTicker = context.compareTicker;
                }

                if (requestManagerMain.RequestToWebServer
                    (KeyStatsCommonRequest.DorveraLinkRequestType.zlrMain, 
                    context.ticker,
                    compareCode, context.compareTicker, "TopViewCentralMain", mainId) &&
                    requestManagerCompare.RequestToWebServer(
                    linkRequestType,
                    context.ticker,
                    compareCode, compareTicker, keyNameCompare, compareId) &&
                    requestManagerCustomMetric.RequestToWebServer
                    (KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker,
                    compareCode, context.compareTicker, "TopViewCentralCustomMetrics", null))
                {
                    digestReport = 0;
                    IRReport = 0;
                    // The first two characters of the report info are flags. For example "10" sets
                    // digestReport to 1 and IRReport to 0, so the link shows "Research Digest...".
                    // A string shorter than two characters, or null, leaves both flags at 0.
                    string x = CommonFunctions.GetReportsInfoByTicker(context.ticker);
                    if (x != null && x.Length >= 2)
                    {
                        digestReport = x[0] == '1' ? 1 : 0;
                        IRReport = x[1] == '1' ? 1 : 0;
                    }
                    this.FillDataByKeys();
                    this.CheckComment();

                    labelReportLink.Visible = false;
                    this.labelDCFModel.Visible = false;
                    
                    // In Reports navigation mode the report link stays hidden whatever the flags
                    // say.
                    if (mainForm.navigationMode == DorteRo.commonGUI.MainForm.NavigationMode.Reports)
                    {
                    }
                    else
                    {
                        if (digestReport == 1 || IRReport == 1)
                        {
                            // When both reports exist, the digest takes priority for the link
                            // text.
                            if (digestReport == 1)
                            {
                                labelReportLink.Text = "Research Digest...";
                            }
                            else
                            {
                                labelReportLink.Text = "Dorvera Independent Research...";
                            }
                            labelReportLink.Visible = true;    
                        }
                    }

                    // Resizing comes after filling and label setup, because AdjustSize checks
                    // whether top row 2 is visible and positions the labels.
                    this.AdjustSize();
                    this.labelDCFModel.Visible = false;
                }
            }

            /// <summary>
            /// Shows the shared-comments label whenever any stored comment exists for the current
            /// ticker, and hides it when the read returns null.
            /// </summary>
            public void CheckComment()
            {
                string existComment = SharedComments.ReadComments(context.ticker);
                labelSharedComments.Visible = (existComment != null);
            }

            /// <summary>
            /// With no collector, writes both grids to a new CSV in the user's Temp folder and
            /// opens it via CallExcelWithExportData. The name includes the action key, ticker,
            /// compare code, compare ticker and the current tick count, so repeated exports do not
            /// collide. With a collector, appends this control's tables to the caller's stream and
            /// leaves that stream open.
            /// </summary>
            public override void ExportDataToExcel(StreamWriter exportWriterCollector)
            {
                if (exportWriterCollector == null)
                {
                    string fName = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
                        ConstantsHolder.userRootDir, action.initStateKey, context.ticker, context.compareCode, context.compareTicker,
                        DateTime.Now.Ticks.ToString());

                    // The file is written as ASCII, so characters outside that range are not kept
                    // in the output.
                    System.Text.Encoding encoding = new System.Text.ASCIIEncoding();

                    StringBuilder sb = new StringBuilder();
                    // All spaces are removed from the file name, not from userRootDir.
                    fName = Path.Combine(Path.GetDirectoryName(fName), Path.GetFileName(fName).Replace(" ", ""));
                    using (StreamWriter sw = new StreamWriter(fName, true, encoding))
                    {
                        CollectDataToExcel(sw);
                    }               
                    CallExcelWithExportData(fName);
                    return;
                }
                CollectDataToExcel(exportWriterCollector);
            }

            /// <summary>
            /// The top table is written under the heading "Top View Center", and the bottom table
            /// follows with no heading of its own.
            /// </summary>
            private void CollectDataToExcel(StreamWriter exportWriter)
            {
                this.ExportTableDataToExcel(exportWriter, "Top View Center", KeyStatsCentralFpSpreadTop, false, false);
                this.ExportTableDataToExcel(exportWriter, null, KeyStatsCentralFpSpreadBottom, false, false);
            }
            #endregion

        #region/// Private functions(business logic)
                /// <summary>
                /// Selects the custom-metric definition that matches the current ticker and passes
                /// it to the request managers with the cells E28, E29, H28 and H29. The default
                /// definition always goes to the main and compare managers. The custom-metric
                /// manager gets the non-default definition when the compare is a peer group or
                /// customMetricExists is set, and the default definition otherwise. In the first
                /// case, if nothing matches, that manager is left unchanged.
                /// </summary>
                private void CorrectCustomMetricsRequests()
                {
            
                    string[] fillCompareValues = {"E28", "E29", "H28", "H29"};

                    DorteRo.BaseControls.BaseContextControl cc = mainForm.executeManager.GetContextControl();

                    DataRow[] customMetrics = null;
            
                    GetCustomMetricsInfo(cc, out customMetrics, true);
                    if (customMetrics != null && customMetrics.Length != 0)
                    {
                        requestManagerMain.CorrectCustomMetricsRequests(customMetrics[0], context, true, fillCompareValues);
                        requestManagerCompare.CorrectCustomMetricsRequests(customMetrics[0], context, true, fillCompareValues);                    
                    }

                    if ((this.context.compareCode == "PeerGroup") || customMetricExists)
                    {
                        DataRow[] customMetricsAlphaBeta;
                        GetCustomMetricsInfo(cc, out customMetricsAlphaBeta, false);
                        if (customMetricsAlphaBeta != null && customMetricsAlphaBeta.Length != 0)
                        {
                            requestManagerCustomMetric.CorrectCustomMetricsRequests(customMetricsAlphaBeta[0], context, false, fillCompareValues);
                        }
                    }
                    else if (customMetrics != null && customMetrics.Length != 0)
                    {
                        requestManagerCustomMetric.CorrectCustomMetricsRequests(customMetrics[0], context, false, fillCompareValues);
                    }
                }
            
                /// <summary>
                /// Looks up the metrics table in the default or the custom document and returns the
                /// rows for the most specific match. It tries Ticker, then XIndustry, then
                /// MIndustry, then Sector, and finally the row whose Ticker is "RestTickers". If
                /// the table is missing, customMetrics stays null.
                /// </summary>
                private void GetCustomMetricsInfo(DorteRo.BaseControls.BaseContextControl bc, out DataRow[] customMetrics, bool defaultMetric)
                {
                    customMetrics = null;    //default values   

                    DataTable dataTableCustomMetrics = null;
                    if (defaultMetric) {
                        dataTableCustomMetrics = defaultCustomMetricsDoc.Tables["metrics"];
                    } else {
                        dataTableCustomMetrics = customMetricsDoc.Tables["metrics"];
                    }

                    if (dataTableCustomMetrics != null)
                    {
                        if (dataTableCustomMetrics.Rows.Count > 0)
                        {
                            // Only the first row is cleaned: spaces, CR and LF are stripped from
                            // each of its values, and the row is written back to the table. Each
                            // item is cast to string, so every column of that row must hold a
                            // string.
                            Array cleanedItems = new object[dataTableCustomMetrics.Rows[0].ItemArray.Length];
                            for (int i = 0; i < dataTableCustomMetrics.Rows[0].ItemArray.Length; i++ )
                            {
                                string values = (string)dataTableCustomMetrics.Rows[0].ItemArray[i];
                                cleanedItems.SetValue(values.Replace(" ", "").Replace("\r", "").Replace("\n", ""), i);
                            }
                            dataTableCustomMetrics.Rows[0].ItemArray = (object[])cleanedItems;
                        }

                        // Values are escaped before going into the DataTable.Select filter, so a
                        // quote in a ticker or industry name does not break the expression.
                        string strFilter = string.Format("Ticker='{0}'", EscapeFilterValue(context.ticker));
                        customMetrics = dataTableCustomMetrics.Select(strFilter);
                        if (customMetrics.Length == 0)
                        {
                            strFilter = string.Format("XIndustry='{0}'", EscapeFilterValue(bc.XIndustry));
                            customMetrics = dataTableCustomMetrics.Select(strFilter);
                        }
                        if (customMetrics.Length == 0)
                        {
                            strFilter = string.Format("MIndustry='{0}'", EscapeFilterValue(bc.MIndustry));
                            customMetrics = dataTableCustomMetrics.Select(strFilter);
                        }
                        if (customMetrics.Length == 0)
                        {
                            strFilter = string.Format("Sector='{0}'", EscapeFilterValue(bc.Sector));
                            customMetrics = dataTableCustomMetrics.Select(strFilter);
                        }
                        if (customMetrics.Length == 0)
                        {
                            customMetrics = dataTableCustomMetrics.Select("Ticker='RestTickers'");
                        }
                    }
                }

                /// <summary>
                /// Doubles single quotes, which is how DataTable filter expressions escape them:
                /// O'Neil becomes O''Neil. A value Convert.ToString turns into null comes back as
                /// an empty string.
                /// </summary>
                private static string EscapeFilterValue(object value)
                {
                    string text = Convert.ToString(value);
                    return text == null ? string.Empty : text.Replace("'", "''");
                }

                /// <summary>
                /// Fits both grids into panelPad. Rows share the panel height evenly, and the
                /// leftover pixels go one each to the first rows, carried from the top grid into
                /// the bottom grid. For example, a 600 px panel with 10 top rows and 22 bottom rows
                /// gives 600/32 = 18 px per row, and the first 24 rows get 19 px. Columns are
                /// weighted per grid, then the bottom grid is placed directly under the top one.
                /// </summary>
                public void AdjustSize(){
                    int col;
                    int row;

                    int rightShiftTable = 0;
                    // When top row 2 is hidden, the top grid is treated as having 6 fewer rows
                    // when dividing the height, and its right-hand columns are realigned at the
                    // end.
                    if (KeyStatsCentralFpSpreadTop.Sheets[0].Rows[2].Visible == false)
                    {
                        rightShiftTable = 6;
                    }

                    int rowHeight  = panelPad.ClientRectangle.Height / (KeyStatsCentralFpSpreadBottom.Sheets[0].RowCount  + KeyStatsCentralFpSpreadTop.Sheets[0].RowCount - rightShiftTable);

                    // Example: a 900 px panel and 10 top columns give 90 px, then columns 0 and 1
                    // become 99, columns 2 and 6 become 72, columns 4 and 8 become 99, and the
                    // rest stay 90.
                    int columnWidth = panelPad.ClientRectangle.Width / KeyStatsCentralFpSpreadTop.Sheets[0].ColumnCount;
                    int restWidth   = KeyStatsCentralFpSpreadTop.ClientRectangle.Width - (columnWidth * KeyStatsCentralFpSpreadTop.Sheets[0].ColumnCount);
                    int factWidth = 0; 
                    for( col = 0; col < KeyStatsCentralFpSpreadTop.Sheets[0].ColumnCount; col++ ){
                        factWidth = columnWidth;
                        if (restWidth > 0) { 
                            factWidth++;
                            restWidth--;
                        }
                        if (col == 0 || col == 1)
                        {
                            KeyStatsCentralFpSpreadTop.Sheets[0].Columns[col].Width = (int)(factWidth * 1.11);
                        }
                        else if (col == 2 || col == 6) 
                        {
                            KeyStatsCentralFpSpreadTop.Sheets[0].Columns[col].Width = (int)(factWidth * 0.81);
                        }
                       else if (col == 4 || col == 8) 
                        {
                            KeyStatsCentralFpSpreadTop.Sheets[0].Columns[col].Width = (int)(factWidth * 1.1);
                        }
                        else 
                        {
                            KeyStatsCentralFpSpreadTop.Sheets[0].Columns[col].Width = factWidth ;
                        } 
                    }

                    int restHeight = 0;
                    int factHeight = 0;
                    restHeight = panelPad.ClientRectangle.Height - (rowHeight * (KeyStatsCentralFpSpreadBottom.Sheets[0].RowCount + KeyStatsCentralFpSpreadTop.Sheets[0].RowCount - rightShiftTable));;
                    for (row = 0; row < KeyStatsCentralFpSpreadTop.Sheets[0].RowCount; row++)
                    {
                        factHeight = rowHeight;
                        if (restHeight > 0) {
                            factHeight++;
                            restHeight--;
                        }                        
                        KeyStatsCentralFpSpreadTop.Sheets[0].Rows[row].Height = factHeight;
                    }

                    // The top grid's height is the sum of its visible rows only, so hidden rows
                    // leave no gap above the bottom grid.
                    int factTotalHeight = 0;
                    FarPoint.Win.Spread.Rows ro = KeyStatsCentralFpSpreadTop.Sheets[0].Rows;
                    for (col = 0; col < ro.Count; col++)
                    {
                        if (ro[col].Visible)
                        {
                            factTotalHeight += ((int)ro[col].Height);
                        }
                    }
                    KeyStatsCentralFpSpreadTop.Height = factTotalHeight;

                    columnWidth = this.labelReportLink.Width;
                    // The report link sits at the bottom right of the top grid, 10 px from its
                    // right edge and 3 px above its bottom. The comments label takes the same line
                    // at the left edge, and the DCF label is centered on it.
                    int labelLeft= KeyStatsCentralFpSpreadTop.ClientRectangle.Width - this.labelReportLink.Width  - 10;
                    int labelTop = factTotalHeight - (this.labelReportLink.Height) - 3;
                    labelReportLink.Top = labelTop;
                    labelReportLink.Left = labelLeft;

                    this.labelSharedComments.Top = labelTop;
                    this.labelSharedComments.Left = 0;
                    labelLeft = (KeyStatsCentralFpSpreadTop.ClientRectangle.Width - this.labelDCFModel.Width)/2; 
                    this.labelDCFModel.Top = labelTop;
                    this.labelDCFModel.Left = labelLeft;
                 


                    // Bottom columns split the top grid's client width. Columns 0 and 3 are
                    // widened by a quarter and columns 1 and 2 narrowed by a quarter.
                    columnWidth = KeyStatsCentralFpSpreadTop.ClientRectangle.Width/KeyStatsCentralFpSpreadBottom.Sheets[0].ColumnCount;
                    restWidth   = KeyStatsCentralFpSpreadTop.ClientRectangle.Width - (columnWidth * KeyStatsCentralFpSpreadBottom.Sheets[0].ColumnCount);
                    factWidth = 0; 
                    for( col = 0; col < KeyStatsCentralFpSpreadBottom.Sheets[0].ColumnCount; col++ ){
                        factWidth = columnWidth;
                        if (restWidth > 0) { 
                            factWidth++;
                            restWidth--;
                        }
                        if (col == 0 || col == 3)
                        {
                            KeyStatsCentralFpSpreadBottom.Sheets[0].Columns[col].Width = (int)(factWidth * 1.25);
                        }
                        else if (col == 1 || col == 2)
                        {
                            KeyStatsCentralFpSpreadBottom.Sheets[0].Columns[col].Width = (int)(factWidth * 0.75);
                        }
                        else 
                        {
                            KeyStatsCentralFpSpreadBottom.Sheets[0].Columns[col].Width = factWidth;
                        } 
                    }

                    // restHeight is not reset, so any leftover pixels not used by the top grid go
                    // to the first bottom rows.
                    factHeight = 0;
                    for (row = 0; row < KeyStatsCentralFpSpreadBottom.Sheets[0].RowCount; row++)
                    {
                        factHeight = rowHeight;
                        if (restHeight > 0)
                        {
                            factHeight++;
                            restHeight--;
                        }
                        KeyStatsCentralFpSpreadBottom.Sheets[0].Rows[row].Height = factHeight;
                    }

                    factTotalHeight = 0;
                    ro = KeyStatsCentralFpSpreadBottom.Sheets[0].Rows;
                    // Unlike the top grid, every bottom row counts toward its height, visible or
                    // not.
                    for (col = 0; col < ro.Count; col++)
                    {
                        factTotalHeight += ((int)ro[col].Height);
                    }
                    KeyStatsCentralFpSpreadBottom.Height = factTotalHeight;

                    KeyStatsCentralFpSpreadBottom.Top = KeyStatsCentralFpSpreadTop.Height;
                    //*************** shift tables




                    if (rightShiftTable > 0)
                    {
                        // Top columns 7, 8 and 9 take the widths of bottom columns 6, 7 and 8, so
                        // their borders line up, and top column 6 absorbs the difference so
                        // columns 6 to 9 keep their combined width. Example: if those four total
                        // 360 and the three bottom widths are 90 each, column 6 becomes 90.
                        int correct_RS = 0;
                        for (col = 6; col < 10; col++)
                        {
                            correct_RS += ((int)KeyStatsCentralFpSpreadTop.Sheets[0].Columns[col].Width);
                        }

                        KeyStatsCentralFpSpreadTop.Sheets[0].Columns[9].Width = KeyStatsCentralFpSpreadBottom.Sheets[0].Columns[8].Width;
                        correct_RS -= ((int)KeyStatsCentralFpSpreadTop.Sheets[0].Columns[9].Width);

                        KeyStatsCentralFpSpreadTop.Sheets[0].Columns[8].Width = KeyStatsCentralFpSpreadBottom.Sheets[0].Columns[7].Width;
                        correct_RS -= ((int)KeyStatsCentralFpSpreadTop.Sheets[0].Columns[8].Width);

                        KeyStatsCentralFpSpreadTop.Sheets[0].Columns[7].Width = KeyStatsCentralFpSpreadBottom.Sheets[0].Columns[6].Width;
                        correct_RS -= ((int)KeyStatsCentralFpSpreadTop.Sheets[0].Columns[7].Width);

                        KeyStatsCentralFpSpreadTop.Sheets[0].Columns[6].Width = correct_RS;


                    }

                }

                

                /// <summary>
                /// Recolors both grids, then blanks the value cells of the bottom grid before new
                /// data arrives: column 2 rows 0 to 21, columns 6 and 8 rows 1 to 13, and columns
                /// 4, 5 and 8 rows 18 to 21. Column 7 rows 18 to 21 only get their text color
                /// reset. Other cells keep their text.
                /// </summary>
                private void ClearSpread(){

                    KeyStatsCentralFpSpreadTop.SuspendLayout();
                    KeyStatsCentralFpSpreadBottom.SuspendLayout();

                    Color backGound      = CommonFunctions.commonPalete.spreadMainBodyColor;
                    Color spTitle        = CommonFunctions.commonPalete.spreadMainTitle;
                    Color spMainSubTitle = CommonFunctions.commonPalete.spreadMainSubTitle;
                    Color spBodyForeColor = CommonFunctions.commonPalete.spreadMainBodyForeColor;

                    string clearString = string.Empty;
                
                    int col = 0;
                    int row = 0;

                    SetColorsToSpreads(ref backGound, ref spBodyForeColor, ref spTitle, ref spMainSubTitle);

                    col = 2;
                    row = 0;
                    for (row = 0; row < 22; row++)
                    {
                        KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[row, col].Value = clearString;
                    }
                    col = 6;
                    row = 1;
                    for (row = 1; row < 14; row++)
                    {
                        KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[row, col].Value = clearString;
                    }
                    
                    col = 4;
                    row = 18;
                    for (row = 18; row < 22; row++)
                    {
                        KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[row, col].Value = clearString;
                    }
                    col = 5;
                    row = 18;
                    for (row = 18; row < 22; row++)
                    {
                        KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[row, col].Value = clearString;
                    }
                    col = 7;
                    row = 0;
                    row = 18;
                    for (row = 18; row < 22; row++)
                    {
                        KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[row, col].ForeColor = spBodyForeColor;
                    }
                    col = 8;
                    row = 0;
                    row = 1;
                    for (row = 1; row < 14; row++)
                    {
                        KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[row, col].Value = clearString;
                    }
                    row = 18;
                    for (row = 18; row < 22; row++)
                    {
                        KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[row, col].Value = clearString;
                    }

                    KeyStatsCentralFpSpreadTop.ResumeLayout(true);
                    KeyStatsCentralFpSpreadBottom.ResumeLayout(true);

                }

                /// <summary>
                /// Fills the grids in a fixed order: main data first, then either the compare
                /// response or, for a peer group, every row of the builder's "elm" table, and last
                /// the custom-metric response. Sheets are set to Normal mode while FillSpread
                /// writes and back to ReadOnly afterwards, with layout suspended throughout.
                /// </summary>
                private void FillDataByKeys()
                {
                    bool IsPeerGroup = (context.compareCode == "PeerGroup");
                    if (IsPeerGroup)
                    {
                        StringCollection group = new StringCollection();
                        string[] explodedComma = null;
                        // group[0] is read only after the default peer group for the ticker has
                        // loaded.
                        if (DorteRo.commonManagement.CommonFunctions.LoadDefaultPeerGroupByTicker(context.ticker, false))
                        {
                            DorteRo.commonManagement.CommonFunctions.GetPeerGroupsForTicker(context.ticker, group);
                            explodedComma = group[0].Split(new Char[] { '_' });
                        }
                        // Each of F28, F29, I28 and I29 is prepared twice, once with true and once
                        // with false.
                        PrepareCustomMetricForPeerGroupByAddres("F28", true);
                        PrepareCustomMetricForPeerGroupByAddres("F29", true);
                        PrepareCustomMetricForPeerGroupByAddres("I28", true);
                        PrepareCustomMetricForPeerGroupByAddres("I29", true);

                        PrepareCustomMetricForPeerGroupByAddres("F28", false);
                        PrepareCustomMetricForPeerGroupByAddres("F29", false);
                        PrepareCustomMetricForPeerGroupByAddres("I28", false);
                        PrepareCustomMetricForPeerGroupByAddres("I29", false);
                    }

                    KeyStatsCentralFpSpreadTop.SuspendLayout();
                    KeyStatsCentralFpSpreadBottom.SuspendLayout();

                    DataRow[] row = requestManagerMain.GetResponseByKey("KeyStatsCenter", null, null, null, null);
                    KeyStatsCentralFpSpreadTop.Sheets[0].OperationMode = OperationMode.Normal;
                    KeyStatsCentralFpSpreadBottom.Sheets[0].OperationMode = OperationMode.Normal;
                    FillSpread(row);
	            
                    if (context.compareCode != "PeerGroup")
                    {
                        DataRow[] rowCompare = requestManagerCompare.GetResponseByKey("KeyStatsCenterCompare", null, null, null, null);
                        FillSpread(rowCompare);
                    }
                    else if(context.compareCode == "PeerGroup" && peerGroupCompareRequestBuilder != null)
                    {
                    
                        DataTable dt = peerGroupCompareRequestBuilder.dataSetPeerGroup.Tables["elm"];
                        DataRow[] rowCompare = dt.Select();
                        FillSpread(rowCompare);
                    }

                    DataRow[] rowCustomMetric = requestManagerCustomMetric.GetResponseByKey("KeyStatsCenterCompare", null, null, null, null);
                    FillSpread(rowCustomMetric);
                    KeyStatsCentralFpSpreadTop.Sheets[0].OperationMode = OperationMode.ReadOnly;
                    KeyStatsCentralFpSpreadBottom.Sheets[0].OperationMode = OperationMode.ReadOnly;



                    KeyStatsCentralFpSpreadBottom.ResumeLayout(true);
                    KeyStatsCentralFpSpreadTop.ResumeLayout(true);
                }
                /// <summary>
                /// Turns the compare code into a short header label and writes it into the bottom
                /// grid's compare header cells: (0,2), (0,6), (0,8), (1,2), (1,6), (1,8), (18,5)
                /// and (18,8). For example "TKR" with compare ticker "abc" gives "ABC", both
                /// S&amp;P codes give "S&amp;P500", and any other code containing "COMPOSIT" gives
                /// "Comp".
                /// </summary>
                private void CompliteByCompare()
                {
                    string compareCode = null;
                    switch (context.compareCode)
                    {
                        case "TKR" : compareCode = context.compareTicker.ToUpper(); break;
                        case "XIND" : compareCode = "Sub-Ind"; break;
                        case "MIND" : compareCode = "Ind"; break;
                        case "SECT" : compareCode = "Sector"; break;
                        case "GSECT" : compareCode = "G Sec"; break;
                        case "SP500" : compareCode = "S&P500"; break;
                        case "SP500MW" : compareCode = "S&P500"; break;
                        case "PeerGroup" : compareCode = "Peer"; break;
                        default :   if (context.compareCode.IndexOf("COMPOSIT") != -1 )
                                    {
                                        compareCode = "Comp";
                                    }
                                    else
                                    {
                                        // An unrecognised compare code such as "NONE" leaves the
                                        // header cells empty.
                                        compareCode = string.Empty;
                                    }
                                    break;
                    }

                    KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[0, 2].Value = compareCode;
                    KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[0, 6].Value = compareCode;
                    KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[0, 8].Value = compareCode;

                    KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[1, 2].Value = compareCode;
                    KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[1, 6].Value = compareCode;
                    KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[1, 8].Value = compareCode;

                    KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[18, 5].Value = compareCode;
                    KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[18, 8].Value = compareCode;

                    
           
                }
        #endregion
    }
}
