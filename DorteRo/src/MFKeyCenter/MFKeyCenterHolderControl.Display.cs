/*
 * Loads and shows one mutual fund's key data in this holder control. InitState and
 * RefreshByContext rebuild requestManagerMain from embedded XML request descriptions: ten year-end
 * dates, plus one class-family request per ticker that shares the fund's PortfolioID. DoDisplay
 * then sends all of them for context.mainMFTicker in one call. On success, mfMainChart and
 * fundVsFund display themselves, and FillDataByKeys clears every spread and refills the spreads
 * and four pies from responses looked up by key. Response rows address cells by a tkrCell
 * reference such as "C5", and rowsAll and styleList carry state between request building, filling
 * and display, so InitRequests must run before DoDisplay.
 */
using System;
using System.Linq;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using System.Xml.Xsl;
using System.Data;
using System.IO;
using System.Text;
using System.Net.Cache;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Resources;
using Microsoft.VisualBasic.Devices;
using Microsoft.Win32;
using Microsoft.VisualBasic;

using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;


using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;


using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;


using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Functions;

using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;

namespace DorteRo.MFKeyCenter
{
    partial class MFKeyCenterHolderControl
    {
        public override void InitState(ActionDescription ad)
        {
            string inputStateCode = string.Empty; 
            // With a null action description, the child controls are not set up and no requests
            // are built. Only the header row height below is applied in that case.
            if (ad !=null) 
            {                
                inputStateCode = ad.initStateKey;

                // Both child controls get the same mfCenterStatus object but separate clones of
                // the context, so a context change inside one child does not reach this control or
                // the other child.
                mfMainChart.mfStatus = mfCenterStatus;
                mfMainChart.context = this.context.Clone();
                mfMainChart.InitState(ad);
                fundVsFund.mfStatus = mfCenterStatus;
                fundVsFund.context = this.context.Clone();
                fundVsFund.InitState(ad);

                // This has to come after the children's InitState, because it replaces
                // requestManagerMain and DoDisplay relies on that fresh manager.
                InitRequests();                                
            }
            fpSpreadHoldings.Sheets[0].ColumnHeader.Rows[0].Height = 20;
        }

        private void InitRequests()
        {
            // A new manager is built on every call, so requests added for a previous ticker,
            // including its sibling class-family requests, are dropped rather than accumulated.
            requestManagerMain = null;
            requestManagerMain = new KeyStatsCommonRequest();
            requestManagerMain.mainForm = this.mainForm;

            System.Reflection.Assembly assem = System.Reflection.Assembly.GetExecutingAssembly();
            Stream stream = assem.GetManifestResourceStream("DorteRo.MFKeyCenter.MFKeyCenterRequestDescription.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(stream);

            // Ten year-end dates, counting back from the end of last year. In year Y, date1 is 31
            // December of Y-1 and date10 is 31 December of Y-10. Each is written as MM/dd/yy with
            // a two-digit year.
            DateTime date1 = new DateTime(DateTime.Now.Year - 1, 12, 31);
            DateTime date2 = new DateTime(DateTime.Now.Year - 2, 12, 31);
            DateTime date3 = new DateTime(DateTime.Now.Year - 3, 12, 31);
            DateTime date4 = new DateTime(DateTime.Now.Year - 4, 12, 31);
            DateTime date5 = new DateTime(DateTime.Now.Year - 5, 12, 31);
            DateTime date6 = new DateTime(DateTime.Now.Year - 6, 12, 31);
            DateTime date7 = new DateTime(DateTime.Now.Year - 7, 12, 31);
            DateTime date8 = new DateTime(DateTime.Now.Year - 8, 12, 31);
            DateTime date9 = new DateTime(DateTime.Now.Year - 9, 12, 31);
            DateTime date10 = new DateTime(DateTime.Now.Year - 10, 12, 31);

            // string.Format fills the placeholders {0} to {9} in the resource's XML text with the
            // ten dates in order. Any other literal braces in that text would have to be doubled,
            // or Format throws a FormatException.
            string xmlResult = string.Format(xmlDoc.OuterXml,
                                        date1.ToString("MM/dd/yy"),
                                        date2.ToString("MM/dd/yy"),
                                        date3.ToString("MM/dd/yy"),
                                        date4.ToString("MM/dd/yy"),
                                        date5.ToString("MM/dd/yy"),
                                        date6.ToString("MM/dd/yy"),
                                        date7.ToString("MM/dd/yy"),
                                        date8.ToString("MM/dd/yy"),
                                        date9.ToString("MM/dd/yy"),
                                        date10.ToString("MM/dd/yy"));
            
            requestManagerMain.AddRequestFromXML(xmlResult);

            // This runs after the main request is added, so the class-family requests for the fund
            // and its siblings join the same manager and go out in DoDisplay's single call.
            ExpandRequestByPortfolioID();     
              
        }

        public override void Display(ActionDescription ad)
        {
            // Splitter positions are derived from the current control size, keeping fixed-width
            // right and bottom areas. For example, with splitContainerVert 1000 pixels wide, the
            // splitter lands at 735, leaving 265 pixels on the right.
            this.splitContainerVert.SplitterDistance = this.splitContainerVert.Width - 265;
            this.splitContainerHoriz.SplitterDistance = this.splitContainerHoriz.Height - 215;
            
            this.splitContainerHoldersV.SplitterDistance = this.splitContainerHoldersV.Width - 567;
            this.splitContainerHoldH.SplitterDistance = this.splitContainerHoldersV.Height / 2;

            this.splitContainerFundVrFund.SplitterDistance = this.splitContainerFundVrFund.Height - 241;
            this.splitContainerFundVrFund.Panel2MinSize = 220;
            // The child controls and their request managers get the main form. fundVsFund is also
            // handed the spreads and tab control owned by this control, so it can write into them
            // when its Display runs.
            this.mfMainChart.mainForm = mainForm;
            this.mfMainChart.requestManager.mainForm = mainForm;

            this.fundVsFund.mainForm = mainForm;
            this.fundVsFund.spreadReturns = this.fpSpreadFundVsFundReturns;
            this.fundVsFund.spreadRecentReturns = this.fpSpreadFundVsFundRecentReturns;
            this.fundVsFund.requestManager.mainForm = mainForm;

            this.fundVsFund.tabControlOverview = this.tabControlOverview;
            this.fundVsFund.fpSpreadFundObjectives = this.fpSpreadFundObjectives;
            this.fundVsFund.fpSpreadHoldingsOverview = this.fpSpreadHoldingsOverview;
            this.fundVsFund.fpSpreadRiskAnalysisOverview = this.fpSpreadRiskAnalysisOverview;
            this.fundVsFund.fpSpreadStyleAnalysisOverview = this.fpSpreadStyleAnalysisOverview;
            this.fundVsFund.fpSpreadSnapShotAndRatings = this.fpSpreadSnapShotAndRatings;

            // The stored action is what DoDisplay passes to the children and what RefreshByContext
            // records in history.
            this.action = ad;

            // Pending window messages are processed before the long request and fill, so the new
            // splitter layout is applied first.
            Application.DoEvents();

            this.DoDisplay();
        }

        public override void RefreshByContext(bool putToHistory)
        {
            
            StepPerformance innerStep = null;
            // History and performance tracking happen only when putToHistory is set. innerStep
            // stays null otherwise, which is why the finishing block is guarded by the same flag.
            if (putToHistory)
            {
                mainForm.executeManager.AddHistory(action, context);
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));                
                innerStep = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }
            
            // Requests are rebuilt before redisplay so that they use the current context's ticker
            // and its PortfolioID siblings.
            InitRequests();
            this.DoDisplay();

            if (putToHistory)
            {
                innerStep.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }

        public override void CopyToClipBoard()
        {
            // The copy is taken from this control's window handle, at its full current width and
            // height.
            IntPtr hWnd = this.Handle;
            CommonFunctions.CopyToClipboard(hWnd, this.Width, this.Height, true);
        }

        public override void DoDisplay()
        {
            this.styleList.Clear();

            string localMoveInStateKey = null;

            localMoveInStateKey = this.context.compareCode;            

            // All queued requests go out for the main ticker in one call. When it returns false,
            // nothing below runs: the children are not redisplayed and the spreads keep their
            // previous contents.
            bool result = this.requestManagerMain.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix,
                            this.context.mainMFTicker, "NONE", string.Empty, "MFTopViewCentralMain", null);

            if (result)
            {
                // The default index resource is set before mfMainChart.Display, which is where it
                // is used.
                mfMainChart.defaultIndexResourceName = GetDefaultIndexResourceName();

                mfMainChart.Display(action);

                fundVsFund.Display(action);

                // The description and holdings are loaded separately from the web request, and
                // they are passed to FillDataByKeys as text.
                string description = LoadMFDescription();
                string holdings = CommonFunctions.LoadMFHoldings(this.context.mainMFTicker);
                                
                FillDataByKeys(description, holdings);
            }
        }

        private void ExpandRequestByPortfolioID()
        {
            DataRow[] foundRows = null;
            // rowsAll is reset first, so a fund with no entry in dataTableExpandedMF leaves no
            // siblings from an earlier fund for FillClassFemilyInfo to use.
            rowsAll = null;

            // A null ticker becomes empty, and single quotes are doubled so the ticker stays a
            // valid string literal inside the DataTable.Select filter expression.
            foundRows = mainForm.dataTableExpandedMF.Select(string.Format(" Ticker='{0}' ", (this.context.mainMFTicker ?? string.Empty).Replace("'", "''")));

            if (foundRows.Length != 0) //There are not always sister or parent or child Mutal Funds
            {
                System.Reflection.Assembly assem = System.Reflection.Assembly.GetExecutingAssembly();
                Stream stream = assem.GetManifestResourceStream("DorteRo.MFKeyCenter.MFClassFamilyInfoRequestDescription.xml");
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(stream);

                // The same class-family XML is reused as a template: each request is made by
                // replacing {Ticker} in the original text, first with the main ticker and then
                // with each sibling.
                string xmlResult = xmlDoc.OuterXml.Replace("{Ticker}", context.mainMFTicker);
                requestManagerMain.AddRequestFromXML(xmlResult);

                // Siblings are every row that has the PortfolioID of the first matching row,
                // including the main fund itself. The loop below skips the main fund, so that no
                // duplicate request is added for it.
                rowsAll = mainForm.dataTableExpandedMF.Select(string.Format(" PortfolioID={0} ", (int)foundRows[0]["PortfolioID"]));
                if (rowsAll != null)
                {
                    for (int j = 0; j < rowsAll.Length; j++)
                    {
                        if ((string)rowsAll[j]["ticker"] != context.mainMFTicker)
                        {
                            xmlResult = xmlDoc.OuterXml.Replace("{Ticker}", (string)rowsAll[j]["ticker"]);
                            requestManagerMain.AddRequestFromXML(xmlResult);
                        }
                    }
                }                   
            }          
           
        }

        private void ClearSpreads()
        {
            // The year row of MFFpSpreadBottom is rewritten from column 4 onward. Because of the
            // pre-decrement, in year Y column 4 shows Y-1, column 5 shows Y-2, and so on for as
            // many columns as the sheet has.
            DateTime dt = DateTime.Now;
            int currYear = dt.Year;
            string emptyStr = string.Empty;

            int c = 0;
            int r = 0;

            c = 4;
            for (; c < this.MFFpSpreadBottom.Sheets[0].ColumnCount; c++)
            {
                this.MFFpSpreadBottom.Sheets[0].Cells[1, c].Value = (--currYear).ToString();
            }

            // Data rows 2 to 13 are blanked from column 3 onward. Rows 0 and 1 and columns 0 to 2
            // keep their labels.
            for (r = 2; r < 14; r++)
            {
                for (c = 3; c < MFFpSpreadBottom.Sheets[0].ColumnCount; c++)
                {
                    MFFpSpreadBottom.Sheets[0].Cells[r, c].Value = emptyStr;
                }
            }

            // Only the value columns are blanked: column 4 in the class-family and recent spreads,
            // and column 3 in the others. Row labels and the top rows stay as set in the designer.
            for (r = 4; r < fpSpreadClassFemilyInfo.Sheets[0].RowCount; r++)
            {
                fpSpreadClassFemilyInfo.Sheets[0].Cells[r, 4].Value = emptyStr;
            }

            for (r = 3; r < MFFpSpreadRightRecent.Sheets[0].RowCount; r++)
            {
                MFFpSpreadRightRecent.Sheets[0].Cells[r, 4].Value = emptyStr;
            }            

            this.MFFpSpreadTop.Sheets[0].Cells[0, 0].Value = emptyStr;

            // All holdings rows are removed and every sort indicator is reset, because
            // FillDataByKeys rebuilds this sheet from scratch.
            fpSpreadHoldings.Sheets[0].RowCount = 0;
            for (int i = 0; i < fpSpreadHoldings.Sheets[0].Columns.Count; i++)
            {
                fpSpreadHoldings.Sheets[0].Columns[i].SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
            }            

            for (r = 1; r < fpSpreadComposition.Sheets[0].RowCount; r++)
            {
                fpSpreadComposition.Sheets[0].Cells[r, 3].Value = emptyStr;
            }
            for (r = 1; r < fpSpreadSector.Sheets[0].RowCount; r++)
            {
                fpSpreadSector.Sheets[0].Cells[r, 3].Value = emptyStr;
            }
            for (r = 1; r < fpSpreadRisk.Sheets[0].RowCount; r++)
            {
                fpSpreadRisk.Sheets[0].Cells[r, 3].Value = emptyStr;
            }
            for (r = 1; r < fpSpreadStyle.Sheets[0].RowCount; r++)
            {
                fpSpreadStyle.Sheets[0].Cells[r, 3].Value = emptyStr;
            }
            for (r = 1; r < fpSpreadStockSnapshot.Sheets[0].RowCount; r++)
            {
                fpSpreadStockSnapshot.Sheets[0].Cells[r, 3].Value = emptyStr;
            }
            for (r = 1; r < fpSpreadBondSnapshot.Sheets[0].RowCount; r++)
            {
                fpSpreadBondSnapshot.Sheets[0].Cells[r, 3].Value = emptyStr;
            }
        }

        private void FillDataByKeys(string description, string holdings)
        {
            // Layout is suspended on every target control while many cells change. Each control is
            // resumed at the end of the method.
            fpSpreadHoldings.SuspendLayout();            
            fpSpreadClassFemilyInfo.SuspendLayout();
            MFFpSpreadRightRecent.SuspendLayout();
            mfDorveraRankControl.SuspendLayout();
            MFFpSpreadBottom.SuspendLayout();
            MFFpSpreadTop.SuspendLayout();
            fpSpreadComposition.SuspendLayout();
            fpSpreadSector.SuspendLayout();
            fpSpreadRisk.SuspendLayout();
            fpSpreadBondRatings.SuspendLayout();
            fpSpreadBondSnapshot.SuspendLayout();
            fpSpreadStockSnapshot.SuspendLayout();
            fpSpreadStyle.SuspendLayout();

            // The pies are cleared so that the new values replace the previous fund's slices
            // instead of being added to them.
            pie1.Clear();
            pie2.Clear();
            pie3.Clear();
            pie4.Clear();
            
            // Sheets are switched to Normal while they are filled and set back to ReadOnly at the
            // end of this method.
            fpSpreadHoldings.Sheets[0].OperationMode = OperationMode.Normal;

            fpSpreadClassFemilyInfo.Sheets[0].OperationMode = OperationMode.Normal;
            MFFpSpreadRightRecent.Sheets[0].OperationMode = OperationMode.Normal;
            MFFpSpreadBottom.Sheets[0].OperationMode = OperationMode.Normal;
            MFFpSpreadTop.Sheets[0].OperationMode = OperationMode.Normal;
            fpSpreadComposition.Sheets[0].OperationMode = OperationMode.Normal;
            fpSpreadSector.Sheets[0].OperationMode = OperationMode.Normal;
            fpSpreadRisk.Sheets[0].OperationMode = OperationMode.Normal;
            fpSpreadStyle.Sheets[0].OperationMode = OperationMode.Normal;
            fpSpreadBondRatings.Sheets[0].OperationMode = OperationMode.Normal;
            fpSpreadBondSnapshot.Sheets[0].OperationMode = OperationMode.Normal;
            fpSpreadStockSnapshot.Sheets[0].OperationMode = OperationMode.Normal;

            // Clearing first means a field with no response row shows as blank rather than keeping
            // the previous fund's value.
            ClearSpreads();

            DataRow[] rows;
            bool correctBottomResults = false;
            DataRow[] correctionRows;

            if (holdings.Length > 0)
            {
                // Lines are split on CRLF by first turning each CRLF into '^'. Any '^' already in
                // the holdings text also splits a line.
                string[] holdingLines = holdings.Replace("\r\n", "^").Split(new char[] { '^' });

                // A SortedList keyed by the whole line text drops duplicate lines and orders the
                // rest by that text. An empty line also becomes an entry.
                SortedList uniqueRowInd = new SortedList();
                for (int i = 0; i < holdingLines.Length; i++)
                {
                    if (!uniqueRowInd.ContainsKey(holdingLines[i]))
                    {
                        uniqueRowInd.Add(holdingLines[i], holdingLines[i]);
                    }
                }

                // The row count starts at the number of unique lines. It is lowered by one below
                // for each line with fewer than six tab-separated fields.
                fpSpreadHoldings.Sheets[0].RowCount = uniqueRowInd.Count;

                for (int r = 0; r < fpSpreadHoldings.Sheets[0].RowCount; r++)
                {
                    for (int c = 0; c < fpSpreadHoldings.Sheets[0].ColumnCount; c++)
                    {
                        // Each cell is reset to empty with the same font and colours. Columns 0, 1
                        // and 4 are left-aligned, and the numeric columns 2 and 3 are
                        // right-aligned.
                        fpSpreadHoldings.Sheets[0].Cells[r, c].Value = string.Empty;
                        fpSpreadHoldings.Sheets[0].Cells[r, c].Font = new System.Drawing.Font("Arial", 8f);
                        fpSpreadHoldings.Sheets[0].Cells[r, c].BackColor = Color.Azure;
                        fpSpreadHoldings.Sheets[0].Cells[r, c].ForeColor = Color.Black;

                        switch (c)
                        {
                            case 0:
                                fpSpreadHoldings.Sheets[0].Cells[r, c].HorizontalAlignment = CellHorizontalAlignment.Left;
                                break;
                            case 1:
                                fpSpreadHoldings.Sheets[0].Cells[r, c].HorizontalAlignment = CellHorizontalAlignment.Left;
                                break;
                            case 2:
                                fpSpreadHoldings.Sheets[0].Cells[r, c].HorizontalAlignment = CellHorizontalAlignment.Right;
                                break;
                            case 3:
                                fpSpreadHoldings.Sheets[0].Cells[r, c].HorizontalAlignment = CellHorizontalAlignment.Right;
                                break;
                            case 4:
                                fpSpreadHoldings.Sheets[0].Cells[r, c].HorizontalAlignment = CellHorizontalAlignment.Left;
                                break;
                            default:
                                break;
                        }
                    }
                }

                StringBuilder sb = new StringBuilder();
                
                for (int i = 0; i < uniqueRowInd.Count; i++)
                {
                    // Each valid line becomes one tab-separated output row: field 2, field 1, the
                    // price, the number, then field 3. For example, fields "a b n t 12.3 1500"
                    // give "n b 12.30 1,500 t". An unparsable price or number shows as 0.00 or 0,
                    // and the group separator follows the current culture.
                    string[] cols = ((string)uniqueRowInd.GetByIndex(i)).Split(new char[] { '\t' });
                    if (cols.Length >= 6)
                    {
                        double holdingsPrice = 0;
                        double.TryParse(cols[4], out holdingsPrice);
                        double holdingsNumber = 0;
                        double.TryParse(cols[5], out holdingsNumber);


                        sb.AppendFormat("{0}\t{1}\t{2}\t{3}\t{4}\r\n",
                            cols[2],
                            cols[1],
                            holdingsPrice.ToString("#0.00"),
                            holdingsNumber.ToString("#,##0"),
                            cols[3]);
                    }
                    else
                    {
                        this.fpSpreadHoldings.Sheets[0].RowCount = this.fpSpreadHoldings.Sheets[0].RowCount - 1;
                    }
                }

                // The built text is pasted into the sheet as tab-separated rows starting at row 0,
                // five columns wide.
                fpSpreadHoldings.Sheets[0].SetClipValue(0, -1, holdingLines.Length, 5, sb.ToString());

                SortByColumn(2);                
                SortByColumn(2);
            }

            MFFpSpreadTop.Sheets[0].Cells[0, 0].Value = description;            

            // The rank arrives as text. It is parsed as a double and truncated to an int, so "3.0"
            // gives 3, and text that does not parse gives 0.
            rows = requestManagerMain.GetResponseByKey("MFKeyCenterZacksRank", null, null, null, "V");
            if (rows.Length > 0)
            {
                string strZacksRank = (string)rows[0]["value"];
                double dblZacksRank = 0;
                double.TryParse(strZacksRank, out dblZacksRank);

                int zacksRank = (int)dblZacksRank;

                mfDorveraRankControl.SetRank(zacksRank);
            }

            // The class-family spread is filled after ClearSpreads and before the other lookups.
            // It reads the per-ticker responses that ExpandRequestByPortfolioID queued.
            FillClassFemilyInfo(fpSpreadClassFemilyInfo);


            rows = requestManagerMain.GetResponseByKey("MFKeyCenterRightRecent", null, null, null, null);
            FillSpread(rows, MFFpSpreadRightRecent, false, false);
                        
            // When the chart has index returns, the relative-to-index rows are rewritten in the
            // response before the bottom spread reads them below.
            if (mfMainChart.indexExist)
            {
                CorrectResponse(mfMainChart.indexReturn, requestManagerMain);                
            }

            #region Check Annual Return RecentTime 
            // The bottom spread's values are shifted one column right when the latest data date is
            // earlier than 31 December of last year. If that date is missing or invalid, there is
            // no shift.
            correctBottomResults = false;
            correctionRows = requestManagerMain.GetResponseByKey("MFKeyCenterData", "CheckResentData", null, null, null);

            if (correctionRows.Length != 0)
            {
                string resentDate = (string)correctionRows[0]["value"];
                if (CommonFunctions.ValidateDate(resentDate))
                {
                    DateTime resentDateEnd = new DateTime(DateTime.Now.Year - 1, 12, 31);
                    DateTime resentDataDate = Convert.ToDateTime(resentDate);
                    correctBottomResults = (DateTime.Compare(resentDataDate, resentDateEnd) < 0);
                }
            }
            #endregion Check Annual Return RecentTime 
           
            rows = requestManagerMain.GetResponseByKey("MFKeyCenterBottom", null, null, null, null);
            // With the shift flag set, FillSpread moves every response row marked rvrs "1" one
            // column to the right and drops any that would fall past the last column.
            FillSpread(rows, MFFpSpreadBottom, false, correctBottomResults);

            rows = requestManagerMain.GetResponseByKey("MFKeyCenterHoldingCompos", null, null, null, null);
            FillSpread(rows, fpSpreadComposition, false, false);
            // clearForeign is true only for the composition pie, so slices whose label contains
            // "Foreign" are left out of it while still showing in the spread.
            FillPie(rows, pie1, fpSpreadComposition, true);
            pie1.Active = true;

            rows = requestManagerMain.GetResponseByKey("MFKeyCenterHoldingSector", null, null, null, null);
            FillSpread(rows, fpSpreadSector, false, false);
            FillPie(rows, pie3, fpSpreadSector, false);
            // When no slice was added, two zero slices and one of 360 with empty labels are added
            // and the legend is hidden. The pie then draws as a single full circle with no legend
            // entries.
            if (pie3.PieValues.Count == 0)
            {
                pie3.Add(0, "");
                pie3.Add(0, "");
                pie3.Add(360, "");
                pie3.ShowInLegend = false;
            }
            else
            {
                pie3.ShowInLegend = true;
            }
            pie3.Active = true;

            rows = requestManagerMain.GetResponseByKey("MFKeyCenterAnalyticsRisk", null, null, null, null);
            FillSpread(rows, fpSpreadRisk, false, false);

            rows = requestManagerMain.GetResponseByKey("MFKeyCenterAnalyticsStyle", null, null, null, null);
            FillSpread(rows, fpSpreadStyle, true, false);
            FillPie(rows, pie2, fpSpreadStyle, false);
            if (pie2.PieValues.Count == 0)
            {
                pie2.Add(0, "");
                pie2.Add(0, "");
                pie2.Add(360, "");
                pie2.ShowInLegend = false;
            }
            else
            {
                this.pie2.ShowInLegend = true;
            } 
            pie2.Active = true;
            
            rows = requestManagerMain.GetResponseByKey("MFKeyCenterBondRatings", null, null, null, null);
            FillSpread(rows, fpSpreadBondRatings, false, false);
            FillPie(rows, pie4, fpSpreadBondRatings, false);
            if (pie4.PieValues.Count == 0)
            {
                pie4.Add(0, "");
                pie4.Add(0, "");
                pie4.Add(360, "");
                pie4.ShowInLegend = false;
            }
            else
            {
                pie4.ShowInLegend = true;
            }
            pie4.Active = true;

            rows = requestManagerMain.GetResponseByKey("MFKeyCenterBondSnapShot", null, null, null, null);
            FillSpread(rows, fpSpreadBondSnapshot, false, false);

            rows = requestManagerMain.GetResponseByKey("MFKeyCenterStockSnapShot", null, null, null, null);
            FillSpread(rows, fpSpreadStockSnapshot, false, false);

            // Each sheet is set back to ReadOnly and its layout resumed, matching the Normal mode
            // and suspend calls made at the start.
            MFFpSpreadRightRecent.Sheets[0].OperationMode = OperationMode.ReadOnly;
            MFFpSpreadRightRecent.ResumeLayout(true);
            fpSpreadClassFemilyInfo.Sheets[0].OperationMode = OperationMode.ReadOnly;
            fpSpreadClassFemilyInfo.ResumeLayout(true);
            MFFpSpreadBottom.Sheets[0].OperationMode = OperationMode.ReadOnly;
            MFFpSpreadBottom.ResumeLayout(true);
            MFFpSpreadTop.Sheets[0].OperationMode = OperationMode.ReadOnly;
            MFFpSpreadTop.ResumeLayout(true);
            fpSpreadComposition.Sheets[0].OperationMode = OperationMode.ReadOnly;
            fpSpreadSector.Sheets[0].OperationMode = OperationMode.ReadOnly;
            fpSpreadRisk.Sheets[0].OperationMode = OperationMode.ReadOnly;
            fpSpreadStyle.Sheets[0].OperationMode = OperationMode.ReadOnly;
            fpSpreadHoldings.Sheets[0].OperationMode = OperationMode.ReadOnly;
            fpSpreadBondRatings.Sheets[0].OperationMode = OperationMode.ReadOnly;
            fpSpreadBondSnapshot.Sheets[0].OperationMode = OperationMode.ReadOnly;
            fpSpreadStockSnapshot.Sheets[0].OperationMode = OperationMode.ReadOnly;

            fpSpreadComposition.ResumeLayout(true);
            fpSpreadSector.ResumeLayout(true);
            fpSpreadRisk.ResumeLayout(true);
            fpSpreadStyle.ResumeLayout(true);
            fpSpreadHoldings.ResumeLayout(true);
            mfDorveraRankControl.ResumeLayout(true);
            fpSpreadBondRatings.ResumeLayout(true);
            fpSpreadBondSnapshot.ResumeLayout(true);
            fpSpreadStockSnapshot.ResumeLayout(true);
        }

        private void CorrectButtomTable()
        {
            if (mfMainChart.indexExist)
            {
                MFFpSpreadBottom.SuspendLayout();
                MFFpSpreadBottom.Sheets[0].OperationMode = OperationMode.Normal;

                // Relative returns are recomputed from the chart's index returns, and the bottom
                // spread is refilled from the corrected rows without the one-column shift.
                CorrectResponse(mfMainChart.indexReturn, requestManagerMain);

                DataRow[] rows = requestManagerMain.GetResponseByKey("MFKeyCenterBottom", null, null, null, null);
                FillSpread(rows, MFFpSpreadBottom, false, false);

                // The label uses at most the first 11 characters of the index name, trimmed and
                // cut at the first '('. For example, "Index ABC (TR)" gives "Index ABC " and the
                // label "  Fund Ret. – Index ABC (%)".
                string shortIndexName = mfMainChart.indexName.Substring(0, Math.Min(11, mfMainChart.indexName.Length)).Trim();
                if (shortIndexName.IndexOf('(') != -1)
                {
                    shortIndexName = shortIndexName.Substring(0, shortIndexName.IndexOf('('));
                }
                MFFpSpreadBottom.Sheets[0].Cells[6, 0].Value = string.Format("  Fund Ret. – {0}(%)", shortIndexName);

                MFFpSpreadBottom.Sheets[0].OperationMode = OperationMode.ReadOnly;
                MFFpSpreadBottom.ResumeLayout(true);
            }
        }


        private void CorrectResponse(double[] indexReturn, KeyStatsCommonRequest requestManager)
        {
            DataRow[] rows = null;
            DataRow[] relIndexRows = null;
            // Ten yearly pairs are handled, with keys ending in 0 to 9: the fund's calendar-year
            // return and its return relative to the index.
            for (int i = 0; i < 10; i++)
            {
                rows = requestManagerMain.GetResponseByKey("MFKeyCenterBottom", "TotalReturnPriorCalendarYear" + i.ToString(), null, null, null);
                relIndexRows = requestManagerMain.GetResponseByKey("MFKeyCenterBottom", "TotalRetRelIndexAnnl" + i.ToString(), null, null, null);
                if (rows.Length != 0 && relIndexRows.Length != 0)
                {
                    // The relative value defaults to "N/A" and is replaced only when the fund
                    // return is a valid number. For example, a fund return of "8.5" with
                    // indexReturn[i] of 6.0 becomes "2.5".
                    relIndexRows[0]["value"] = "N/A";
                    string fundReturn = (string)rows[0]["value"];
                    if (!double.IsNaN(indexReturn[0]) && CommonFunctions.ValidateValue(fundReturn))
                    {
                        double val = double.Parse(fundReturn) - indexReturn[i];
                        relIndexRows[0]["value"] = val.ToString();
                    }
                    // AcceptChanges commits the edited row in its table, so later lookups through
                    // GetResponseByKey see the corrected value.
                    relIndexRows[0].Table.AcceptChanges();
                }
            }
        }

        private void FillSpread(DataRow[] response, FpSpread spread, bool checkStyle, bool shiftAllOneRight)
        {
            string value = null;
            string format = null;
            string serverFormat = null;
            int col = -1;
            int row = -1;
            string tkrCell = string.Empty;
            string transf = string.Empty;
            string name = string.Empty;

            string rvrs = string.Empty;

            for (int ind = 0; ind < response.Length; ind++)
            {
                // Rows with an empty tkrCell carry no target cell and are skipped entirely.
                tkrCell = (string)response[ind]["tkrCell"];
                if (tkrCell != string.Empty)
                {
                    value = (string)response[ind]["value"];
                    serverFormat = (string)response[ind]["srvFrm"];
                    format = (string)response[ind]["frm"];
                    transf = (string)response[ind]["trnsf"];
                    rvrs = (string)response[ind]["rvrs"];

                    if (checkStyle)
                    {
                        name = (string)response[ind]["name"];
                        styleList.Add(name, 0);
                    }
                    else
                    {
                        name = string.Empty;
                    }

                    // Empty values and values containing "ERROR" in any case become "N/A". Because
                    // of the N/A check further down, such a cell ends up set to null, not to the
                    // text "N/A".
                    if (value.Length == 0 || value.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        format = "";
                        value = "N/A";
                    }
                    else
                    {
                        // When the row has no explicit format, the server format code chooses one:
                        // "1" gives whole numbers, "2" gives one decimal place, and "3" gives no
                        // format. An explicit format of "Aw" also means no format.
                        if (format == "" || format == null)
                        {
                            switch (serverFormat)
                            {
                                case "1":
                                    format = "#0";
                                    break;
                                case "2":
                                    format = "#0.0";
                                    break;
                                case "3":
                                    format = "";
                                    break;
                            }
                        }
                        else if (format == "Aw")
                        {
                            format = "";
                        }
                    } 
                    // tkrCell must be one column letter followed by a 1-based row number. For
                    // example, "C5" gives row index 4 and column index 2.
                    row = Convert.ToInt32(tkrCell.Substring(1));
                    row--;
                    col = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(tkrCell[0]);
                    // Only rows marked rvrs "1" are shifted right, and only when shiftAllOneRight
                    // is set. Any row that would move past the last column is not written.
                    if (rvrs == "1")
                    {
                        if (shiftAllOneRight)
                        {
                            col++;
                            if (col > spread.Sheets[0].ColumnCount - 1)
                            {
                                continue;
                            }
                        }                        
                    }

                    string prepToInput = null;
                    bool inPercent = (format.IndexOf('%') != -1);
                    if (value.IndexOf("N/A") == -1)
                    {
                        // A non-empty transform takes priority over the format. Otherwise a format
                        // is applied only to values that pass ValidateValue, and any other value
                        // is written as received.
                        if (transf != string.Empty)
                        {
                            prepToInput = Transform(row, col, value, transf);
                        }
                        else if (format.Length != 0)
                        {
                            if (CommonFunctions.ValidateValue(value))
                            {
                                if (!inPercent)
                                {
                                    prepToInput = Convert.ToDouble(value).ToString(format);
                                }
                                else
                                {
                                    // A percent format multiplies by 100 when formatting, so the
                                    // value is divided by 100 first. For example, "12.5" with
                                    // format "0.0%" shows as 12.5%.
                                    prepToInput = (Convert.ToDouble(value) / 100).ToString(format);
                                }
                                // For style rows, the numeric value replaces the 0 registered
                                // above. Names that are not yet in the list are added.
                                if (checkStyle && name != string.Empty)
                                {
                                    if (styleList.ContainsKey(name))
                                    {
                                        styleList[name] = Convert.ToDouble(value);
                                    }
                                    else
                                    {
                                        styleList.Add(name, Convert.ToDouble(value));
                                    }
                                }
                              
                            }
                            else
                            {
                                prepToInput = value;
                            }                            
                        }
                        else
                        {
                            prepToInput = value;
                        }
                    }
                    spread.Sheets[0].Cells[row, col].Value = prepToInput;
                }
            }
        }
    
        private void FillPie(DataRow[] response, Pie pie, FpSpread spread, bool clearForeign)
        {
            string value = null;
            string name = null;
            int row = -1;
            string tkrCell = string.Empty;

            for (int ind = 0; ind < response.Length; ind++)
            {
                value = (string)response[ind]["value"];
                name = (string)response[ind]["name"];
                tkrCell = (string)response[ind]["tkrCell"];
                if (value.Length == 0 || value.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
                {
                    value = "N/A";
                }

                if (tkrCell.Length > 0)
                {
                    // When a tkrCell is given, the slice label is taken from column 1 of that
                    // spread row instead of the response's name, and two long sector names are
                    // shortened.
                    row = Convert.ToInt32(tkrCell.Substring(1));
                    row--;
                    name = (string)spread.Sheets[0].Cells[row, 1].Value;

                    if (name == "Consumer Durables")
                    {
                        name = "Cons.Durables";
                    }
                    else if (name == "Industrial Cyclical")
                    {
                        name = "Ind.Cyclical";
                    }
                }

                // Slices are added only for values that parse to a non-zero number. Negative
                // values are added by their absolute value, and with clearForeign set, any label
                // containing "Foreign" is skipped.
                if (clearForeign == false || name.IndexOf("Foreign", StringComparison.OrdinalIgnoreCase) == -1)
                {
                    double val = double.NaN;
                    if (value.IndexOf("N/A") == -1 && double.TryParse(value, out val) && val != 0)
                    {
                        pie.Add(Math.Abs(val), name);
                    }
                }
            }            
        }

        private void FillClassFemilyInfo(FpSpread classFemilyInfo)
        {
            // The sheet is cut back to five rows. The main fund's data goes to row 5, and each
            // other ticker in rowsAll takes the next row, in rowsAll order.
            int currentRow = 5;
            classFemilyInfo.Sheets[0].RowCount = 5;

            // Responses are looked up under the ticker followed by "ClassFamilyByPortfolioID",
            // once for the main fund and once for each sibling ticker.
            DataRow[] rows = requestManagerMain.GetResponseByKey(context.mainMFTicker + "ClassFamilyByPortfolioID", null, null, null, null);
            FillSpreadsByClassFemilyInfoData(context.mainMFTicker, currentRow, classFemilyInfo, rows);
            if (rowsAll != null)
            {
                for (int i = 0; i < rowsAll.Length; i++)
                {
                    if ((string)rowsAll[i]["ticker"] != context.mainMFTicker)
                    {
                        currentRow = currentRow + 1;
                        rows = requestManagerMain.GetResponseByKey((string)rowsAll[i]["ticker"] + "ClassFamilyByPortfolioID", null, null, null, null);
                        FillSpreadsByClassFemilyInfoData((string)rowsAll[i]["ticker"], currentRow, classFemilyInfo, rows);
                    }                   
                }
            }
        }
    }
}
