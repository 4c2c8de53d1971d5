/*
 * Drives the valuation-ratio spreadsheet and the pop-up float chart that sits over it.
 * FormatLocalRawTSRequest reads the embedded line-description XML into paired quarterly and annual
 * line records and builds one raw time-series request through the overlays wrapper. While it runs
 * it holds notChangePiriods true, so the radio and combo handlers skip their refills. The history
 * combo hides spreadsheet columns at fiscal-year boundaries taken from fiscalYearsEnd and, when
 * the chart is open, zooms the chart axes to the same span. Hovering over and clicking the title
 * column selects a row; the click places the float chart, fills it from that row's stored
 * responses and restores the user's line/bar and scale choices, which ClearFloatChart resets to
 * bar, linear scale and full history.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Data;
using System.Drawing;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;

using DorteRo.commonManagement;
using DorteRo.BaseControls;

using DorteRo.Financials.Statements;

using DorteRo.KeyStats;
using DorteRo.KeyStats.KeyStatsCommon;

using DorteRo.PriceActions;


using Steema.TeeChart.Styles;
using Steema.TeeChart;


using ZBaseWrapper;

namespace DorteRo.Financials.Statements.FinancialStatements
{
    public partial class ValuationRatioFinancialStatements : BaseHolderControl
    {

        /// <summary>
        /// Shades the data rows of the first sheet in alternating bands and leaves the three header
        /// rows (0 to 2) untouched. Every column of each banded row gets the same back colour.
        /// </summary>
        private void SetRowsCollor()
        {
            // Both colours start as the same light grey, so the first pass sees them equal and
            // switches to white. The next pass sees them differ and goes back to grey. Row 3 is
            // therefore white, row 4 grey, row 5 white, and so on.
            Color color1 = Color.FromArgb(235, 235, 235);
            Color color2 = Color.FromArgb(235, 235, 235);
            Color tempcolor = Color.White;
            int row = 0;
            int col = 0;
            for (row = 3; row < fpSpread1.Sheets[0].RowCount; row++)
            {
                if (color1 == color2)
                {
                    color1 = tempcolor;
                }
                else
                {
                    color1 = color2;
                }

                for (col = 0; col < fpSpread1.Sheets[0].ColumnCount; col++)
                {
                    fpSpread1.Sheets[0].Cells[row, col].BackColor = color1;
                }
            }

        }

        /// <summary>
        /// Writes a fiscal quarter label such as "&lt;year&gt; Q2" into quoterDate[0] and copies
        /// the input date into quoterDate[1], but only when the date is a fiscal quarter end. The
        /// caller must pass an array of at least two slots. lastFiscalMonth must be 1 to 12, or
        /// building the DateTime throws. Convert.ToDateTime parses with the current culture and
        /// throws on text it cannot read.
        /// </summary>
        public void GetFiscalQuoterAndDate(ref string[] quoterDate, string date, int lastFiscalMonth, DateTime LastComplitedFiscalYearDate)
        {
        
            int yearQ = LastComplitedFiscalYearDate.Year;
            DateTime quoterData = Convert.ToDateTime(date);
            // Only month-end dates can match a quarter end. For any other day the array is left as
            // it was.
            if(DateTime.DaysInMonth(quoterData.Year, quoterData.Month) !=quoterData.Day)
            {
                return;
            }
    
            // Quarter-end months are counted forward from the fiscal year-end month and wrap past
            // 12. For example, lastFiscalMonth 6 gives Q1 = 9, Q2 = 12, Q3 = 3 and Q4 = 6, and
            // lastFiscalMonth 12 gives Q1 = 3, Q2 = 6 and Q3 = 9.
            int lastFiscalQ1 = (lastFiscalMonth + 3) % 12 == 0 ? 12 : (lastFiscalMonth + 3) % 12;
            int lastFiscalQ2 = (lastFiscalMonth + 6) % 12 == 0 ? 12 : (lastFiscalMonth + 6) % 12;
            int lastFiscalQ3 = (lastFiscalMonth + 9) % 12 == 0 ? 12 : (lastFiscalMonth + 9) % 12;
            int lastFiscalQ4 = lastFiscalMonth;


            // The search starts one fiscal year after the last completed one and walks backwards.
            // Q3, Q2 and Q1 are three, six and nine months before that Q4 end.
            DateTime Q4 = new DateTime(yearQ + 1, lastFiscalQ4, DateTime.DaysInMonth(yearQ + 1, lastFiscalQ4));
            DateTime Q3 = Q4.AddMonths(-3);
            DateTime Q2 = Q4.AddMonths(-6);
            DateTime Q1 = Q4.AddMonths(-9);

            // AddMonths can land short of the month end (from a 30-day month into a 31-day one,
            // say), so each quarter date is snapped to the last day of its month so it can compare
            // exactly with a month-end input.
            Q3 = new DateTime(Q3.Year, Q3.Month, DateTime.DaysInMonth(Q3.Year, Q3.Month));
            Q2 = new DateTime(Q2.Year, Q2.Month, DateTime.DaysInMonth(Q2.Year, Q2.Month));
            Q1 = new DateTime(Q1.Year, Q1.Month, DateTime.DaysInMonth(Q1.Year, Q1.Month));

            string suffixQ = null;

            // The quarter number comes from the month alone. A month that is not one of the four
            // quarter-end months leaves the suffix null, and nothing is written.
            if (quoterData.Month == lastFiscalQ1)
                suffixQ = " Q1";
            if (quoterData.Month == lastFiscalQ2)
                suffixQ = " Q2";
            if (quoterData.Month == lastFiscalQ3)
                suffixQ = " Q3";
            if (quoterData.Month == lastFiscalQ4)
                suffixQ = " Q4";
            if (suffixQ == null)
            {
                return;
            }

            Boolean isDataCoincidence = false;

            // Each pass checks the four quarter ends of one fiscal year and otherwise steps all
            // four back one year. The label always uses Q4's year, so with year end 6, a 31
            // December date is labelled with the year of the following June. Dates later than the
            // starting Q4 never match.
            while (!isDataCoincidence)
            {
                if (DateTime.Compare(Q4, quoterData) == 0)
                {
                    quoterDate[0] = Q4.ToString("yyyy") + suffixQ;
                    isDataCoincidence = true;
                }
                else if (DateTime.Compare(Q3, quoterData) == 0)
                {
                    quoterDate[0] = Q4.ToString("yyyy") + suffixQ;
                    isDataCoincidence = true;
                }
                else if (DateTime.Compare(Q2, quoterData) == 0)
                {
                    quoterDate[0] = Q4.ToString("yyyy") + suffixQ;
                    isDataCoincidence = true;
                }
                else if (DateTime.Compare(Q1, quoterData) == 0)
                {
                    quoterDate[0] = Q4.ToString("yyyy") + suffixQ;
                    isDataCoincidence = true;
                }
                else
                {
                    // After AddYears the dates are snapped to month end again. A 28 February moved
                    // back into a leap year must become 29 February, or it would no longer equal
                    // that year's quarter end.
                    Q4 = Q4.AddYears(-1);
                    Q3 = Q3.AddYears(-1);
                    Q2 = Q2.AddYears(-1);
                    Q1 = Q1.AddYears(-1);

                    Q4 = new DateTime(Q4.Year, Q4.Month, DateTime.DaysInMonth(Q4.Year, Q4.Month));
                    Q3 = new DateTime(Q3.Year, Q3.Month, DateTime.DaysInMonth(Q3.Year, Q3.Month));
                    Q2 = new DateTime(Q2.Year, Q2.Month, DateTime.DaysInMonth(Q2.Year, Q2.Month));
                    Q1 = new DateTime(Q1.Year, Q1.Month, DateTime.DaysInMonth(Q1.Year, Q1.Month));

                    // Stops the backward walk at 1950, so a date older than that, or one in the
                    // right month but ahead of the search, ends with no label written.
                    if (Q4.Year < 1950)
                        break;

                    
                }
            }
            // The date is stored only next to a label that was actually found, so the two slots
            // are either both set or left as they were.
            if (isDataCoincidence)
                
                quoterDate[1] = date;

        }



        /// <summary>
        /// Loads the statement description from an embedded resource and fills dataContainer with
        /// one quarterly and one annual record per XML Line, in document order. Along the way it
        /// builds the combined raw time-series request string. It returns null when the XML has no
        /// Line nodes.
        /// </summary>
        private string FormatLocalRawTSRequest(string initStateKey)
        {

            // Raising this flag makes rbAnnual_CheckedChanged, rbCommonSize_CheckedChanged and
            // SetHistoryView do nothing while the container is being rebuilt. It is cleared again
            // just before returning.
            notChangePiriods = true;
            string ret = null;


            Stream posFile = null;
            System.Reflection.Assembly thisAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            // Both branches load the same resource, so initStateKey only affects the key passed on
            // to CollectRawTSRequest.
            if (initStateKey == "ValuationRatiosTable")
            {
                posFile = thisAssembly.GetManifestResourceStream("DorteRo.Financials.Statements.ValuationRatiosDescription.xml");
            }
            else
            {
                posFile = thisAssembly.GetManifestResourceStream("DorteRo.Financials.Statements.ValuationRatiosDescription.xml");
            }
            XmlDocument posDoc = new XmlDocument();
            posDoc.Load(posFile);

            XmlNode node = posDoc.SelectSingleNode("Statement/Name");
            if (node != null)
                dataContainer.name = node.InnerText;

            node = posDoc.SelectSingleNode("Statement/SubTitleChangeA");
            if (node != null)
            {
                dataContainer.subTitleChangeA = node.InnerText;
                // A change subtitle that contains "Diff" switches the change view to differences.
                // The flag is read by code outside this method.
                calculateChangeAsDiff = dataContainer.subTitleChangeA.IndexOf("Diff") != -1 ? true : false;
            }

            node = posDoc.SelectSingleNode("Statement/SubTitleCommonSizeA");
            if (node != null)
                dataContainer.subTitleCommonSizeA = node.InnerText;

            node = posDoc.SelectSingleNode("Statement/SubTitleChangeQ");
            if (node != null)
                dataContainer.subTitleChangeQ = node.InnerText;

            node = posDoc.SelectSingleNode("Statement/SubTitleCommonSizeQ");
            if (node != null)
                dataContainer.subTitleCommonSizeQ = node.InnerText;

            panelCalc.Visible = true;

            // Requests run on a copy of the context with comparison turned off, so the shared
            // context keeps its compareCode.
            ContextBase tempContext = context.Clone();
            tempContext.compareCode = "NONE";

            string[] requestItems = null;
            string[] requestContext = null;
            string[] requestDB = null;

            //varible for overlay handling
            OverlaysWrapper.PrepareState currentState = OverlaysWrapper.PrepareState.startPrepare;

            // Every Line must contain Index, Title, Type, TypeOfFont, BaseForCommonSize,
            // RequestEqual and the DB, Item, Format and DoTTMAverage children of both ContextQ and
            // ContextA, because each is read through InnerText without a null check.
            XmlNodeList nodes = posDoc.SelectNodes("Statement/Lines/Line");
            if (nodes.Count > 0)
            {
                for (int i = 0; i < nodes.Count; i++)
                {
                    XmlNode record = nodes[i];

                    XmlNode Index = record.SelectSingleNode("Index");
                    XmlNode Title = record.SelectSingleNode("Title");
                    XmlNode Type = record.SelectSingleNode("Type");
                    XmlNode TypeOfFont = record.SelectSingleNode("TypeOfFont");
                    XmlNode BaseForCommonSize = record.SelectSingleNode("BaseForCommonSize");

                    XmlNode RequestEqual = record.SelectSingleNode("RequestEqual");

                    XmlNode ContextQDB = record.SelectSingleNode("ContextQ/DB");
                    XmlNode ContextQItem = record.SelectSingleNode("ContextQ/Item");
                    XmlNode ContextQFormat = record.SelectSingleNode("ContextQ/Format");
                    XmlNode ContextQDoTTMAverage = record.SelectSingleNode("ContextQ/DoTTMAverage");

                    XmlNode ContextADB = record.SelectSingleNode("ContextA/DB");
                    XmlNode ContextAItem = record.SelectSingleNode("ContextA/Item");
                    XmlNode ContextAFormat = record.SelectSingleNode("ContextA/Format");
                    XmlNode ContextADoTTMAverage = record.SelectSingleNode("ContextA/DoTTMAverage");

                    requestItems = null;
                    requestContext = null;
                    requestDB = null;

                    StatmentLineDataContainer objQ = new StatmentLineDataContainer();
                    StatmentLineDataContainer objA = new StatmentLineDataContainer();

                    // RequestEqual "1" means the quarterly and annual views use the same series.
                    // Only the ContextQ item is requested then, and both records point at the name
                    // "ContextQ<Index>".
                    bool equal = (RequestEqual.InnerText == "1") ? true : false;
                    if (ContextQItem.InnerText.Length > 0 && ContextAItem.InnerText.Length > 0)
                    {
                        // With two distinct items, the request carries two parallel entries,
                        // element 0 quarterly and element 1 annual, and each record keeps the name
                        // of its own entry.
                        if (!equal)
                        {
                            requestContext = new string[2] { "ContextQ" + Index.InnerText, "ContextA" + Index.InnerText };
                            requestItems = new string[2] { ContextQItem.InnerText, ContextAItem.InnerText };
                            requestDB = new string[2] { ContextQDB.InnerText, ContextADB.InnerText };
                            objQ.dataName = requestContext[0];
                            objA.dataName = requestContext[1];
                        }
                        else
                        {
                            requestContext = new string[1] { "ContextQ" + Index.InnerText };
                            requestItems = new string[1] { ContextQItem.InnerText };
                            requestDB = new string[1] { ContextQDB.InnerText };
                            objQ.dataName = requestContext[0];
                            objA.dataName = requestContext[0];
                        }
                    }
                    else
                        if (ContextQItem.InnerText.Length > 0 && ContextAItem.InnerText.Length == 0)
                        {
                            // When only one side has an item, only that record gets a dataName.
                            // The other keeps its default value but is still added below, so both
                            // lists stay the same length.
                            requestContext = new string[1] { "ContextQ" + Index.InnerText };
                            requestItems = new string[1] { ContextQItem.InnerText };
                            requestDB = new string[1] { ContextQDB.InnerText };
                            objQ.dataName = requestContext[0];
                        }
                        else
                            if (ContextQItem.InnerText.Length == 0 && ContextAItem.InnerText.Length > 0)
                            {
                                requestContext = new string[1] { "ContextA" + Index.InnerText };
                                requestItems = new string[1] { ContextAItem.InnerText };
                                requestDB = new string[1] { ContextADB.InnerText };
                                objA.dataName = requestContext[0];
                            }
                            else
                            {
                                // A line with no items on either side, such as a title line, adds
                                // records but no request.
                                requestItems = null;
                                requestContext = null;
                                requestDB = null;
                            }

                    // Index must be an integer string or Convert.ToInt32 throws. The literal word
                    // "ampersand" in titles stands for the character "&".
                    objQ.index = Convert.ToInt32(Index.InnerText);
                    objQ.title = Title.InnerText.Replace("ampersand", "&");
                    objQ.type = Type.InnerText;
                    objQ.format = ContextQFormat.InnerText;
                    objQ.baseForCommonSize = BaseForCommonSize.InnerText == "1" ? true : false;
                    objQ.DoTTMAverage = ContextQDoTTMAverage.InnerText == "1" ? true : false;
                    objQ.typeOfFontIsBold = TypeOfFont.InnerText == "Bold" ? true : false;

                    objA.index = Convert.ToInt32(Index.InnerText);
                    objA.title = Title.InnerText.Replace("ampersand", "&");
                    objA.type = Type.InnerText;
                    objA.format = ContextAFormat.InnerText;
                    objA.baseForCommonSize = BaseForCommonSize.InnerText == "1" ? true : false;
                    objA.DoTTMAverage = ContextADoTTMAverage.InnerText == "1" ? true : false;
                    objA.typeOfFontIsBold = TypeOfFont.InnerText == "Bold" ? true : false;

                    // The two lists grow together, so the same list position describes the same
                    // spreadsheet line in both the quarterly and annual views.
                    dataContainer.AddQInfo(objQ);
                    dataContainer.AddAInfo(objA);

                    // The wrapper's prepare state is passed back in on every call, so requests
                    // accumulate in XML order into one combined request, which
                    // GetCollectRawTSRequest then returns.
                    if (requestItems != null && requestContext != null && requestDB != null)
                    {
                        currentState = overlaysWrapper.CollectRawTSRequest(requestItems, requestContext, initStateKey, tempContext, currentState, requestDB);
                    }
                }
                ret = overlaysWrapper.GetCollectRawTSRequest();
            }

            notChangePiriods = false;

            return ret;
        }

        /// <summary>
        /// Changing the history span first hides or shows spreadsheet columns, then re-zooms the
        /// float chart only while its panel is showing.
        /// </summary>
        private void comboBoxHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetHistoryView();
            if (panelFloatChart.Visible)
            {
                string interval = (string)comboBoxHistory.Items[comboBoxHistory.SelectedIndex];
                InitHistoryForChart(interval);
            }
        }

        /// <summary>
        /// Shows only the columns that fall inside the chosen history span. It does nothing while
        /// notChangePiriods is set. fiscalYearsEnd holds column positions of fiscal-year
        /// boundaries, indexed by how many years back.
        /// </summary>
        private void SetHistoryView()
        {
            if (!notChangePiriods)
            {
                
                int startIndex = 0;
                int count = (fpSpread1.Sheets[0].ColumnCount - 3);
                string interval = (string)comboBoxHistory.Items[comboBoxHistory.SelectedIndex];

                int lineTitleMargin = 0;
                int NumberInCashForYears = 0;

                // The lookup index is the number of years plus one, so a span of N years reads the
                // boundary after the Nth year. "Max", and any text matching no case, leave it at
                // 0, meaning every column is shown.
                switch (interval)
                {
                    case "1 Year":
                        NumberInCashForYears = 2;
                        break;
                    case "2 Years":
                        NumberInCashForYears = 3;
                        break;
                    case "3 Years":
                        NumberInCashForYears = 4;
                        break;
                    case "5 Years":
                        NumberInCashForYears = 6;
                        break;
                    case "10 Years":
                        NumberInCashForYears = 11;
                        break;
                    case "15 Years":
                        NumberInCashForYears = 16;
                        break;
                    case "20 Years":
                        NumberInCashForYears = 21;
                        break;
                    case "25 Years":
                        NumberInCashForYears = 26;
                        break;
                    case "Max":
                        NumberInCashForYears = 0;
                        break;
                }
                // If fewer boundaries exist than the span asks for, the whole sheet is shown
                // rather than indexing past the list.
                if (NumberInCashForYears >= fiscalYearsEnd.Count)
                {
                    NumberInCashForYears = 0;
                }


                // Newest-first layout: columns to the left of the boundary stay visible and
                // everything from it rightwards is hidden. In the change view the boundary moves
                // one column left. For example, "2 Years" with fiscalYearsEnd[3] = 9 and change
                // checked hides columns 8 onwards.
                if (rbDescendingDate.Checked)               //by desc
                {
                    lineTitleMargin = rbChange.Checked ? 1 : 0;
                    if (interval == "Max")
                    {
                        startIndex = 0;
                    }
                    else
                    if (NumberInCashForYears != 0)
                    {
                        startIndex = fiscalYearsEnd[NumberInCashForYears] - lineTitleMargin;
                    }
                    else
                        startIndex = 0;

                    count = fpSpread1.Sheets[0].ColumnCount;                    
                    for (int i = 0; i < fpSpread1.Sheets[0].ColumnCount; i++)
                    {
                        if (startIndex == 0)
                        {
                            fpSpread1.Sheets[0].Columns[i].Visible = true;
                            continue;
                        }
                        if (i < startIndex)
                            fpSpread1.Sheets[0].Columns[i].Visible = true;
                        else
                            fpSpread1.Sheets[0].Columns[i].Visible = false;
                    }
                    return;

                }
                else
                {
                    // Oldest-first layout: the span is counted back from the right-hand end.
                    // Columns 0 to 2, the title columns, are always kept visible.
                    if (interval == "Max")
                    {
                        startIndex = 0;
                    }
                    else
                    if (NumberInCashForYears != 0)
                    {
                        startIndex = fiscalYearsEnd[NumberInCashForYears];
                    }
                    else
                        startIndex = 0;

                    lineTitleMargin = 0;
                    if (rbAnnual.Checked)
                        lineTitleMargin = 2;
                    else
                        lineTitleMargin = 0;
                    // The annual view widens the visible block by two columns. For example, with
                    // 30 columns, a boundary of 9 and annual checked, startFrom is 23, so columns
                    // 24 to 29 stay visible along with 0 to 2.
                    int startFrom = startIndex != 0 ? fpSpread1.Sheets[0].ColumnCount - startIndex + lineTitleMargin : 0;
                    for (int i = fpSpread1.Sheets[0].ColumnCount - 1; i >= 0; i--)
                    {
                        if(startIndex==0 )
                        {
                            fpSpread1.Sheets[0].Columns[i].Visible = true;
                            continue;
                        }
                        if(i == 0 || i == 1 || i == 2)
                        {
                            fpSpread1.Sheets[0].Columns[i].Visible = true;
                            continue;
                        }
                        if (i > startFrom)
                        {
                            fpSpread1.Sheets[0].Columns[i].Visible = true;
                        }
                        else
                        {
                            fpSpread1.Sheets[0].Columns[i].Visible = false;
                        }
                    }


                  
                    // In this layout the change view always hides the last column, even when every
                    // other column is shown.
                    if (rbChange.Checked)
                    {
                        fpSpread1.Sheets[0].Columns[fpSpread1.Sheets[0].ColumnCount - 1].Visible = false;
                    }
                    else
                        fpSpread1.Sheets[0].Columns[fpSpread1.Sheets[0].ColumnCount - 1].Visible = true;
                }
            }
        }

      

        /// <summary>
        /// After resizing, any sheet with data columns makes cell (3,3) active and scrolls to it,
        /// so the view returns to the first data row and column.
        /// </summary>
        private void fpSpread1_Resize(object sender, EventArgs e)
        {
            FinancialStatements.SetRowsAndColsSize(fpSpread1, true);

            if (fpSpread1.Sheets[0].Columns.Count > 3)
            {
                fpSpread1.Sheets[0].SetActiveCell(3, 3, true);
                fpSpread1.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Nearest, FarPoint.Win.Spread.HorizontalPosition.Nearest);
            }
        }

        /// <summary>
        /// Switching between annual and quarterly closes the float chart before refilling the
        /// sheet, so the chart never keeps showing the other period's data. Both steps are skipped
        /// during loading.
        /// </summary>
        private void rbAnnual_CheckedChanged(object sender, EventArgs e)
        {
            if (!notChangePiriods)
            {
                ClearFloatChart();
                FillSpread();
            }
        }

        /// <summary>
        /// Lays out the management strip. At 1050 pixels or less the positions are fixed: the group
        /// box at x = 648 and the title pad 644 wide. Without the group box, the pad fills the
        /// width but is never narrower than 644.
        /// </summary>
        private void panelManagement_Resize(object sender, EventArgs e)
        {
            if (panelManagement.Width <= 1050)                          //min size 1050
            {
                panelTitlePad.Anchor = (AnchorStyles.Left);
                groupBoxManage.Anchor = (AnchorStyles.Left);
                groupBoxManage.Left = 648;
                if (groupBoxManage.Visible)
                {
                    panelTitlePad.Width = 644;
                    return;
                }
                else
                {
                    if (panelManagement.Width <= 644)
                    {
                        panelTitlePad.Width = 644;
                        return;
                    }
                    else
                    {
                        panelTitlePad.Width = panelManagement.Width;
                        return;
                    }
                }
            }

            // Above 1050 pixels the group box is pinned 4 pixels from the right edge, and the
            // title pad stretches to 2 pixels short of it, or to the full width when the box is
            // hidden.
            groupBoxManage.Left = panelManagement.Width - groupBoxManage.Width - 4;
            groupBoxManage.Anchor = (AnchorStyles.Right);

            if (groupBoxManage.Visible)
            {
                panelTitlePad.Width = groupBoxManage.Left - 2;
            }
            else
            {
                panelTitlePad.Width = panelManagement.Width;
            }
            panelTitlePad.Anchor = (AnchorStyles.Left | AnchorStyles.Right);

        }

        private void rbCommonSize_CheckedChanged(object sender, EventArgs e)
        {
            if (!notChangePiriods)
                FillSpread();
        }

        /// <summary>
        /// Hover feedback over data rows: the hovered row's title turns blue and the hand cursor
        /// shows only over the title columns of a row whose title is not blank. It does nothing
        /// when the management group is hidden or this control is part of a report.
        /// </summary>
        private void fpSpread1_MouseMove(object sender, MouseEventArgs e)
        {
            if (!groupBoxManage.Visible || whoI == whoIam.partOfReport)
            {
                return;
            }
            int column = 0;
            int row;
            // The combined width of the two title columns plus one pixel is the boundary that
            // decides whether the pointer is over a row title.
            int begCellWidth = (int)(fpSpread1.Sheets[0].Columns[0].Width + fpSpread1.Sheets[0].Columns[1].Width + 1);
            int MouseX = e.X;
            int MouseY = e.Y;

            bool navigationMode = false;
            // Over the title area, the hit test is done at a point shifted right by that width.
            // Only the resulting row is used from it.
            if (MouseX < begCellWidth)
            {
                navigationMode = true;
                MouseX += begCellWidth;
            }

            FarPoint.Win.Spread.Model.CellRange cell = fpSpread1.GetCellFromPixel(0, 0, MouseX, MouseY);
            column = cell.Column;
            row = cell.Row;

            if (column >= 0 && row > 2)
            {
                // A row whose title is blank, such as a spacer, gets the normal cursor even over
                // the title area. Cell values in column 0 are read as strings.
                if (((string)fpSpread1.Sheets[0].Cells[row, 0].Value).Trim() == string.Empty)
                {
                    navigationMode = false;
                }

                // The hovered row is added to the sheet selection. FillFloatChart reads the
                // charted row back from the first selection, so this hover is what picks the line
                // a later click charts.
                fpSpread1.Sheets[0].ActiveRowIndex = row;
                fpSpread1.Sheets[0].AddSelection(row, 0, 1, 1);
                if (navigationMode)
                {
                    fpSpread1.SetCursor(FarPoint.Win.Spread.CursorType.Normal, Cursors.Hand);
                }
                else
                {
                    fpSpread1.SetCursor(FarPoint.Win.Spread.CursorType.Normal, defaultCursor);
                }

                // Every title is reset to black before the current one is coloured, so only one
                // row is highlighted at a time.
                for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
                    fpSpread1.Sheets[0].Cells[i, 0].ForeColor = Color.Black;
                fpSpread1.Sheets[0].Cells[row, 0].ForeColor = Color.Blue;
            }
            else
            {
                for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
                    fpSpread1.Sheets[0].Cells[i, 0].ForeColor = Color.Black;
                fpSpread1.SetCursor(FarPoint.Win.Spread.CursorType.Normal, defaultCursor);
            }
        }

        /// <summary>
        /// Opens the float chart only for a click on the title column of a data row whose title is
        /// not empty. Every other click is cancelled, as are all clicks when the management group
        /// is hidden or in report mode.
        /// </summary>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if (!groupBoxManage.Visible || whoI == whoIam.partOfReport)
            {
                e.Cancel = true;
                return;
            }

            int column = e.Column;
            int row = e.Row;

            if (column == 0 && row > 2)
            {
                if ((string)fpSpread1.Sheets[0].Cells[row, column].Value != string.Empty)
                {
                    InitFloatChart(row, column, e);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Leaving the sheet clears the selection, the title highlight and the cursor, so no stale
        /// row stays selected for a later chart.
        /// </summary>
        private void fpSpread1_MouseLeave(object sender, EventArgs e)
        {
            fpSpread1.Sheets[0].ClearSelection();
            for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
                fpSpread1.Sheets[0].Cells[i, 0].ForeColor = Color.Black;
            fpSpread1.SetCursor(FarPoint.Win.Spread.CursorType.Normal, defaultCursor);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            ClearFloatChart();
        }

        /// <summary>
        /// Hides the float chart and resets it to its default state: empty series, automatic bottom
        /// axis, only the max history item checked, bar display and linear scale.
        /// </summary>
        private void ClearFloatChart()
        {
            floatChartIsDisplayed = false;

            panelFloatChart.Visible = false;
            panelFloatChart.SendToBack();

            line1.Clear();
            bar1.Clear();


            topChart.Axes.Bottom.Automatic = true;


            for (int i = 0; i < historyToolStripMenuItem.DropDownItems.Count; i++)
            {
                ((ToolStripMenuItem)historyToolStripMenuItem.DropDownItems[i]).Checked = false;
            }
            maxToolStripMenuItem.Checked = true;
            // The bar and scale menu handlers work as toggles, so each one is called only when the
            // chart is not already in the default state.
            if (line1.Active)
            {
                barToolStripMenuItem_Click(null, null);
            }

            if (GetScale() != TypeOfScale.isLinear)
            {
                scaleToolStripMenuItem_Click(null, null);
            }
        }

        /// <summary>
        /// Opens the float chart for the selected row. The panel is hidden and placed first. The
        /// user's line and log-scale choices are recorded before FillFloatChart, because
        /// FillFloatChart calls ClearFloatChart and resets them; they are reapplied only if filling
        /// succeeds.
        /// </summary>
        private void InitFloatChart(int row, int col, FarPoint.Win.Spread.CellClickEventArgs e)
        {

            floatChartIsDisplayed = false;

            panelFloatChart.Visible=false;
            // Lets the hide repaint before the panel is moved and refilled.
            System.Windows.Forms.Application.DoEvents();
            MoveFloatChart(row, e);

           bool isLogHorizontal = false;
            if (GetScale() != TypeOfScale.isLinear)
            {
                isLogHorizontal = true;
            }

            bool isNotBar = false;
            if (line1.Active)
            {
                isNotBar = true;
            }



            // When the row is not a data line, the panel stays hidden and floatChartIsDisplayed
            // stays false.
            if (FillFloatChart())
            {
                string interval = (string)comboBoxHistory.Items[comboBoxHistory.SelectedIndex];

                // The chart is zoomed to the span currently chosen in the combo box, so it matches
                // the visible columns.
                InitHistoryForChart(interval);


                // These toggles run after the reset inside FillFloatChart, which is what turns the
                // recorded line and log settings back on.
                if (isNotBar)
                {
                    barToolStripMenuItem_Click(null, null);
                }
                if (isLogHorizontal)
                {
                    scaleToolStripMenuItem_Click(null, null);
                }
                panelFloatChart.BringToFront();
                panelFloatChart.Visible = true;

                floatChartIsDisplayed = true;
                topChart.Invalidate();
                System.Windows.Forms.Application.DoEvents();

            }
        }

        /// <summary>
        /// Zooms the float chart to the chosen history span, using line1's points even while only
        /// the bar series is active. It also syncs the history menu checks and the time axis
        /// increment.
        /// </summary>
        private void InitHistoryForChart(string interval)
        {
            DorteRo.BaseControls.BaseContextControl baseContext = mainForm.executeManager.GetContextControl();
            DateTime dateEndPeriod = baseContext.LastComplitedFiscalYearDate;
            int lineTitleMargin = 0;
            DateTime timeIntervalStart = dateEndPeriod;
            // This offset is subtracted from half of a fiscal-year boundary. A result of 0, or too
            // few boundaries, means no zoom is applied.
            int NumberInCashForYears = rbAnnual.Checked ? 1 : 2;
            string toolItemTag = "max";

            // The start date is the last completed fiscal year end minus (N − 1) years, less a few
            // days of slack so a point on the boundary is included. An interval matching no case
            // keeps the defaults: the end date, no zoom and the "max" menu tag.
            switch (interval)
            {
                case "1 Year":
                    timeIntervalStart = dateEndPeriod.AddYears(0);
                    lineTitleMargin = fiscalYearsEnd.Count > 2 ? fiscalYearsEnd[2] / 2 - NumberInCashForYears : 0;
                    toolItemTag = "year1";
                    break;
                case "2 Years":
                    lineTitleMargin = fiscalYearsEnd.Count > 3 ? fiscalYearsEnd[3] / 2 - NumberInCashForYears : 0;
                    timeIntervalStart = dateEndPeriod.AddYears(-1);
                    timeIntervalStart = timeIntervalStart.AddDays(-5);
                    toolItemTag = "year2";
                    break;
                case "3 Years":
                    timeIntervalStart = dateEndPeriod.AddYears(-2);
                    timeIntervalStart = timeIntervalStart.AddDays(-5);
                    lineTitleMargin = fiscalYearsEnd.Count > 4 ? fiscalYearsEnd[4] / 2 - NumberInCashForYears : 0;
                    toolItemTag = "year3";
                    break;
                case "5 Years":
                    timeIntervalStart = dateEndPeriod.AddYears(-4);
                    timeIntervalStart = timeIntervalStart.AddDays(-5);
                    lineTitleMargin = fiscalYearsEnd.Count > 6 ? fiscalYearsEnd[6] / 2 - NumberInCashForYears : 0;
                    toolItemTag = "year5";
                    break;
                case "10 Years":
                    timeIntervalStart = dateEndPeriod.AddYears(-9);
                    timeIntervalStart = timeIntervalStart.AddDays(-5);
                    lineTitleMargin = fiscalYearsEnd.Count > 11 ? fiscalYearsEnd[11] / 2 - NumberInCashForYears : 0;
                    toolItemTag = "year10";
                    break;
                case "15 Years":
                    lineTitleMargin = fiscalYearsEnd.Count > 16 ? fiscalYearsEnd[16] / 2 - NumberInCashForYears : 0;
                    timeIntervalStart = dateEndPeriod.AddYears(-14);
                    timeIntervalStart = timeIntervalStart.AddDays(-5);
                    toolItemTag = "year15";
                    break;
                case "20 Years":
                    lineTitleMargin = fiscalYearsEnd.Count > 21 ? fiscalYearsEnd[21] / 2 - NumberInCashForYears : 0;
                    toolItemTag = "year20";
                    timeIntervalStart = dateEndPeriod.AddYears(-19);
                    timeIntervalStart = timeIntervalStart.AddDays(-20);
                    break;
                case "25 Years":
                    timeIntervalStart = dateEndPeriod.AddYears(-24);
                    timeIntervalStart = timeIntervalStart.AddDays(-25);
                    lineTitleMargin = fiscalYearsEnd.Count > 26 ? fiscalYearsEnd[26] / 2 - NumberInCashForYears : 0;
                    toolItemTag = "year25";
                    break;
                case "max":
                    timeIntervalStart = dateEndPeriod.AddYears(-70); //for annual
                    timeIntervalStart = timeIntervalStart.AddDays(-5);
                    lineTitleMargin = 0;
                    toolItemTag = "max";
                    break;
            }

            // Quarterly data gets a further ten months of lead so the earlier quarters of the
            // first year fall inside the window.
            timeIntervalStart = rbAnnual.Checked ? timeIntervalStart.AddDays(00) : timeIntervalStart.AddMonths(-10);

            if (lineTitleMargin == 0)
            {
                topChart.Axes.Bottom.Automatic = true;
                topChart.Axes.Left.Automatic = true;
                topChart.Invalidate();
            }
            else
            {
                //closest x index
                if (line1.XValues.Count > 0)
                {
                    // The start date is converted to the chart's numeric date value, and the
                    // nearest point is located. One step back adds the previous point, so the
                    // window starts slightly before the span.
                    double from = Steema.TeeChart.Utils.DateTime(timeIntervalStart);
                    int fromIdx = GetIndex(line1.XValues, from);
                    if (fromIdx > 0)
                        //back one step
                        fromIdx--;

                    double xmax = line1.XValues[line1.XValues.Count - 1];
                    double xmin = line1.XValues[fromIdx];

                    // The bottom axis runs from three days before the first shown point to the
                    // last point.
                    topChart.Axes.Bottom.Automatic = false;
                    topChart.Axes.Bottom.SetMinMax(xmin - 3, xmax);

                    //y - subtitle
                    xmax = 0;
                    // The left axis is fitted to the points inside the window only. The top starts
                    // at 0, so it never goes below zero even when all values are negative. A flat
                    // series is widened by 1 on each side so the axis range is not empty.
                    xmin = line1.YValues.Maximum;
                    for (int i = fromIdx; i < line1.XValues.Count; i++)
                    {
                        if (xmax < line1.YValues[i])
                        {
                            xmax = line1.YValues[i];
                        }
                        if (xmin > line1.YValues[i])
                        {
                            xmin = line1.YValues[i];
                        }
                    }
                    if (xmin == xmax)
                    {
                        xmin -= 1d;
                        xmax += 1d;
                    }

                    topChart.Axes.Left.Automatic = false;
                    topChart.Axes.Left.SetMinMax(xmin, xmax);
                }
            }

            // Only the menu item whose Tag equals the chosen tag is checked. With no match, all
            // items end up unchecked.
            ToolStripMenuItem item = null;
            for (int i = 0; i < historyToolStripMenuItem.DropDown.Items.Count; i++)
            {
                item = (ToolStripMenuItem)historyToolStripMenuItem.DropDown.Items[i];
                if (toolItemTag == (string)item.Tag)
                {
                    item.Checked = true;
                }
                else
                {
                    item.Checked = false;
                }
            }

            // An annual chart over one year uses weekly tick increments. In every other case the
            // frequency field is set from the period view and used for the ticks.
            if (rbAnnual.Checked && interval == "1 Year")
            {
                CommonFunctions.SetTimeIncrement(topChart, KeyStatsCommonRequest.Frequency.weekly);
            }
            else
            {
                frequency = rbAnnual.Checked ? KeyStatsCommonRequest.Frequency.annual : KeyStatsCommonRequest.Frequency.quarterly;
                CommonFunctions.SetTimeIncrement(topChart, frequency);
            }
        }

        // return index in XValues that wont be more then xvalue
        public int GetIndex(Steema.TeeChart.Styles.ValueList XValues, double xvalue)
        {
            // Returns the index of the X value nearest to xvalue, with ties going to the earlier
            // point, assuming ascending values. Values past the end map to the last index, and -1
            // comes back only for an empty list. For {10, 20, 30}: 14 gives 0, 16 gives 1, 5 gives
            // 0 and 40 gives 2.
            int ret = -1;
            int i;
            for (i = 0; i < XValues.Count; i++)
            {
                if (xvalue <= XValues[i])
                {
                    if (i == 0)
                    {
                        ret = i;
                        break;
                    }
                    // The first value not below xvalue is compared with the midpoint of the gap to
                    // its predecessor. At or below the midpoint, the earlier index is returned.
                    double prevDiff = XValues[i] - XValues[i - 1];
                    if (xvalue <= XValues[i - 1] + prevDiff / 2)
                    {
                        ret = i - 1;
                        break;
                    }
                    ret = i;
                    break;
                }
            }
            // if not found
            if (ret == -1 && XValues.Count > 0
                )
            {
                // any - previous index value
                ret = XValues.Count - 1;
            }

            return ret;
        }

        /// <summary>
        /// Places the float chart panel next to the clicked row. Horizontally it sits just right of
        /// the title columns if it fits, otherwise it is centred and clamped at 0.
        /// </summary>
        private void MoveFloatChart(int row, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            Rectangle rFpSpread1 = fpSpread1.ClientRectangle;

            //left
            int left = 0;
            int leftLimit = (int)(fpSpread1.Sheets[0].Columns[0].Width + fpSpread1.Sheets[0].Columns[1].Width);
            if (panelFloatChart.Width + leftLimit <= rFpSpread1.Width)
            {
                left = leftLimit;
            }
            else
            {
                left = (rFpSpread1.Width - panelFloatChart.Width) / 2;
            }
            panelFloatChart.Left = (left < 0) ? 0 : left;

            //top
            int top = 0;
            int topCalc = 0;
            int bottomCalc = 0;

            // The row's top edge is the sum of the heights of the rows above it plus the sheet's
            // Top. The space below is the sum of the heights of the rows after it.
            for (int i = 0; i < row; i++)
            {
                topCalc += (int)fpSpread1.Sheets[0].Rows[i].Height;
            }
            topCalc += fpSpread1.Top;

            for (int i = row + 1; i < fpSpread1.Sheets[0].RowCount; i++)
            {
                bottomCalc += (int)fpSpread1.Sheets[0].Rows[i].Height;
            }

            int topLimit = 0;

            // The panel goes above the row if it fits there, otherwise directly below the row. If
            // neither fits, it is centred vertically in rightPanel and clamped at 0.
            if (topCalc >= panelFloatChart.Height)
            {
                panelFloatChart.Top = topCalc - panelFloatChart.Height;
            }
            else
                if (bottomCalc >= panelFloatChart.Height)
                {
                    panelFloatChart.Top = topCalc + (int)fpSpread1.Sheets[0].Rows[row].Height;
                }
                else
                {
                    topLimit = (rightPanel.Height - panelFloatChart.Height) / 2;
                    panelFloatChart.Top = (topLimit < 0) ? 0 : topLimit;
                }


        }

        /// <summary>
        /// Fills the chart series from the selected row's stored responses and returns true only
        /// when that row is a "Data" line. It always starts from ClearFloatChart, so callers must
        /// reapply any user display choices afterwards.
        /// </summary>
        private bool FillFloatChart()
        {
            bool ret = false;
            ClearFloatChart();

            FarPoint.Win.Spread.Model.CellRange cr = fpSpread1.Sheets[0].GetSelection(0);

            if (cr == null)
            {
                return ret;
            }

            int row = cr.Row;

            if (row > 2)
            {
                // Sheet rows are offset by two from container positions, so sheet row 3 reads the
                // records at position 1 in dataA and dataQ.
                int index = row - 2;
                if (dataContainer.dataA[index].type == "Data")
                {

                    topChart.Axes.Bottom.Inverted = false;
                    // The axis label format and the data-line test come from the annual record
                    // even when the quarterly view is shown.
                    topChart.Axes.Left.Labels.ValueFormat = dataContainer.dataA[index].format;
                    line1.Clear();
                    bar1.Clear();

                    // Both series are inactive while filling. Only bar1 is switched on at the end,
                    // while line1 keeps the values that InitHistoryForChart reads for zooming.
                    line1.Active = false;
                    bar1.Active = false;

                    line1.Title = string.Empty;

                    // Outside company navigation, the ticker is treated as a composite, and the
                    // composite name is used in the header.
                    bool isCompositCompany = mainForm.navigationMode == DorteRo.commonGUI.MainForm.NavigationMode.NMCompany ? false : true;
                    string currentCompanyName = isCompositCompany ? CommonFunctions.GetCompositeNameByTicker(context.ticker) : CommonFunctions.GetCompanyName(context.ticker, false);

                    topChart.Header.Lines[0] = rbAnnual.Checked ? dataContainer.dataA[index].title : dataContainer.dataQ[index].title;

                    CommonFunctions.DisplayCompanyData(line1, rbAnnual.Checked ? dataContainer.dataA[index].responseDate : dataContainer.dataQ[index].responseDate, rbAnnual.Checked ? dataContainer.dataA[index].responseValue : dataContainer.dataQ[index].responseValue, true);
                    // A percent format scales values by 100 when it displays them, so the stored
                    // percentages are divided by 100 to show their own figures.
                    if (dataContainer.dataA[index].format.IndexOf('%') != -1)
                    {
                        for (int i = 0; i < line1.XValues.Count; i++)
                        {
                            line1.YValues[i] = line1.YValues[i] / 100;
                        }
                    }

                    // The value view charts the raw responses. The change view puts the current
                    // subtitle in the header and charts rows prepared by
                    // PrepereCalculationLikeDataRows.
                    if (rbChartValue.Checked)
                    {
                        topChart.Header.Lines[0] += " - " + currentCompanyName;

                        CommonFunctions.DisplayCompanyData(line1, rbAnnual.Checked ? dataContainer.dataA[index].responseDate : dataContainer.dataQ[index].responseDate, rbAnnual.Checked ? dataContainer.dataA[index].responseValue : dataContainer.dataQ[index].responseValue, true);
                    }
                    else
                    {
                        topChart.Header.Lines[0] += " (" + currentSubTitle + ") - " + currentCompanyName;

                        DataRow[] dataRowsInPeriod;
                        DataRow[] dataRowsToCalculateChange;

                        dataRowsInPeriod = null;
                        dataRowsToCalculateChange = null;

                        PrepereCalculationLikeDataRows(out dataRowsInPeriod, out dataRowsToCalculateChange, index);

                        // If either prepared row set is missing, line1 keeps the values loaded
                        // above.
                        if (dataRowsInPeriod != null && dataRowsToCalculateChange != null)
                            CommonFunctions.DisplayCompanyData(line1, dataRowsInPeriod, dataRowsToCalculateChange, true);

                    }
                    if (dataContainer.dataA[index].format.IndexOf('%') != -1)
                    {
                        for (int i = 0; i < line1.XValues.Count; i++)
                        {
                            line1.YValues[i] = line1.YValues[i] / 100;
                        }
                    }
                    
                    // The bar series copies every line1 point, labelled with its month and
                    // two-digit year (format "M/yy").
                    for (int i = 0; i < line1.XValues.Count; i++)
                    {
                        DateTime date = Steema.TeeChart.Utils.DateTime(line1.XValues[i]);
                        string month = date.ToString("M/yy");
                        bar1.Add(line1.XValues[i], line1.YValues[i], month);

                    }
                    bar1.Active = true;

                    // When the whole Y range spans less than 10, a whole-number format gets one
                    // decimal place, so "#,##0" becomes "#,##0.0". Formats that already have a
                    // decimal point or a percent sign are left alone.
                    if (Math.Abs(line1.MaxYValue() - line1.MinYValue()) < 10)
                    {
                        string formatti = topChart.Axes.Left.Labels.ValueFormat;
                        if ((formatti.IndexOf('.') == -1) && (formatti.IndexOf('%') == -1))
                            topChart.Axes.Left.Labels.ValueFormat = formatti + ".0";
                    }
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }

            return ret;
        }
    }
}
