/*
 * Builds and drives the financial statement grid: it loads the embedded XML description for the
 * chosen statement, turns its lines into per-line Q and A entries in dataContainer and collects
 * one raw time-series request for them, and lays out, colours and filters the columns of
 * fpSpread1. FormatLocalRawTSRequest runs LoadStatementDescription then CollectStatementLines, and
 * sets notChangePiriods and timeOfInitRequest while it works so the radio-button and history
 * handlers ignore the changes it makes itself. The mouse handlers highlight row titles in column
 * 0, and a click on a title opens the floating chart through InitFloatChart, which ClearFloatChart
 * closes again. GetFiscalQuoterAndDate turns a period-end date into a fiscal year and quarter
 * label.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Functions;
using Series = Steema.TeeChart.Styles.Series;
using Axis = Steema.TeeChart.Axis;
using Color = System.Drawing.Color;


using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

using DorteRo.BaseControls;
using DorteRo.PriceActions;

namespace DorteRo.Financials.Statements.FinancialStatements
{
    public partial class FinancialStatements : BaseHolderControl
    {
        internal static void SetRowsAndColsSize(FpSpread fpSpread1, bool resumeLayout)
        {
            // Rows 0 to 2 are header rows, so a grid with exactly three rows has no data rows, and
            // leaving here keeps the division by RowCount - 3 below from dividing by zero.
            if (fpSpread1.Sheets[0].RowCount == 3)
            {
                return;
            }
            // The flag does two jobs: it wraps the work in SuspendLayout/ResumeLayout, and it
            // makes the column loop keep a hidden column's zero width instead of reading Visible.
            if (resumeLayout)
            {
                fpSpread1.SuspendLayout();
            }
            // maxHeight is the smallest height a data row may get, not a largest.
            int maxHeight = 15;
            int curHeight = fpSpread1.ClientRectangle.Height - 14;

            // Shares the client height, less 14 and a further 41 for the header rows, evenly among
            // the data rows, using integer division; e.g. a client height of 414 with 23 rows
            // gives (400 - 41) / 20 = 17.
            int singleRowWidth = (curHeight - 41) / (fpSpread1.Sheets[0].RowCount - 3);
            // When the rows would be squeezed below 15 pixels they stay at 15 and may overflow, so
            // the vertical scroll bar is then shown only as needed.
            if (singleRowWidth < maxHeight)
            {
                singleRowWidth = maxHeight;
                fpSpread1.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            }
            else
            {
                fpSpread1.VerticalScrollBarPolicy = ScrollBarPolicy.Always;
            }

            int i = 0;
            for (i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
            {
                // Rows 0 and 1 get a fixed 20 pixels, row 2 is kept at 1 pixel as a thin
                // separator, and every row from 3 on gets the shared height.
                if (i > 2)
                {
                    fpSpread1.Sheets[0].Rows[i].Height = singleRowWidth;
                }
                else if (i < 2)
                {
                    fpSpread1.Sheets[0].Rows[i].Height = 20;
                }
                else
                {
                    fpSpread1.Sheets[0].Rows[i].Height = 1;
                }
            }

            i = 0;
            int cellWidth = 60;
            // Columns 0 to 2 are left at their widths; from column 3 on, even columns are 54 wide
            // when their row-0 header text is longer than four characters and 45 otherwise, and
            // odd columns are 70. Row 0 of an even column must hold a string for the cast and
            // Length to work.
            for (i = 3; i < fpSpread1.Sheets[0].ColumnCount; i++)
            {
                if (i % 2 == 0)
                {
                    if (((string)fpSpread1.Sheets[0].Cells[0, i].Value).Length > 4)
                    {
                        cellWidth = 54;
                    }
                    else
                    {
                        cellWidth = 45;
                    }
                }
                else
                {
                    cellWidth = 70;
                }
                // Without layout suspension the width follows each column's Visible flag; with it,
                // a column already at width 0 stays 0, so columns hidden by width stay hidden
                // after a resize.
                if (!resumeLayout)
                {
                    if (fpSpread1.Sheets[0].Columns[i].Visible)
                    {
                        fpSpread1.Sheets[0].Columns[i].Width = cellWidth;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Columns[i].Width = 0;
                    }
                }
                else
                {
                    if (fpSpread1.Sheets[0].Columns[i].Width > 0)
                    {
                        fpSpread1.Sheets[0].Columns[i].Width = cellWidth;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Columns[i].Width = 0;
                    }
                }
            }
            if (resumeLayout)
            {
                fpSpread1.ResumeLayout(true);
            }

        }

        private void SetRowsCollor()
        {
            Color lastCollor = Color.FromArgb(235, 235, 235);
            Color greyCollor = Color.FromArgb(235, 235, 235);
            Color whiteCollor = Color.White;
            int i = 0;
            int j = 0;

            // Bands the data rows from row 3 on: lastCollor starts grey, so row 3 becomes white,
            // row 4 grey, row 5 white, and so on, across every column of the row.
            for (i = 3; i < fpSpread1.Sheets[0].RowCount; i++)
            {
                if (Equals(lastCollor, greyCollor))
                {
                    lastCollor = whiteCollor;
                }
                else
                {
                    lastCollor = greyCollor;
                }
                for (j = 0; j < fpSpread1.Sheets[0].ColumnCount; j++)
                {
                    fpSpread1.Sheets[0].Cells[i, j].BackColor = lastCollor;
                }
            }
        }

        /// <summary>
        /// quoterDate needs at least two slots: slot 1 receives the date text unchanged and slot 0
        /// the label, which is left as it was if no match is found. date must parse with
        /// Convert.ToDateTime and be a month-end with no time part, because the matching below
        /// compares whole DateTime values.
        /// </summary>
        public static void GetFiscalQuoterAndDate(ref string[] quoterDate, string date, int lastFiscalMonth, DateTime LastComplitedFiscalYearDate)
        {
            int lastComplitedFiscalYearYear = LastComplitedFiscalYearDate.Year;
            DateTime dateTime = System.Convert.ToDateTime(date);
            // The quarter-end months are found by adding 3, 6 and 9 to the fiscal year's last
            // month and wrapping past 12; e.g. lastFiscalMonth 6 gives 9, 12, 3 and 6, while 12
            // gives 3, 6, 9 and 12. A sum of exactly 12 is not above 12, so it stays 12 rather
            // than becoming 0.
            int month1 = lastFiscalMonth + 3 > 12 ? (lastFiscalMonth + 3) % 12 : lastFiscalMonth + 3;
            int month2 = lastFiscalMonth + 6 > 12 ? (lastFiscalMonth + 6) % 12 : lastFiscalMonth + 6;
            int month3 = lastFiscalMonth + 9 > 12 ? (lastFiscalMonth + 9) % 12 : lastFiscalMonth + 9;
            int month4 = lastFiscalMonth;
            // The search starts at the last day of the fiscal year after the last completed one,
            // and each quarter date is taken back from there and moved to its own month-end, since
            // AddMonths from a 30- or 31-day month can land before the month's last day.
            DateTime FY = new DateTime(lastComplitedFiscalYearYear + 1, month4, DateTime.DaysInMonth(lastComplitedFiscalYearYear + 1, month4));
            DateTime Q3 = FY.AddMonths(-3);
            DateTime Q2 = FY.AddMonths(-6);
            DateTime Q1 = FY.AddMonths(-9);
            Q3 = new DateTime(Q3.Year, Q3.Month, DateTime.DaysInMonth(Q3.Year, Q3.Month));
            Q2 = new DateTime(Q2.Year, Q2.Month, DateTime.DaysInMonth(Q2.Year, Q2.Month));
            Q1 = new DateTime(Q1.Year, Q1.Month, DateTime.DaysInMonth(Q1.Year, Q1.Month));

            string theQuoter = null;
            // The suffix is picked from the month alone; e.g. with lastFiscalMonth 6 a December
            // date is " Q2". A date whose month is none of the four leaves theQuoter null, and
            // such a date can never equal one of the four dates below.
            if (dateTime.Month == month1)
            {
                theQuoter = " Q1";
            }
            if (dateTime.Month == month2)
            {
                theQuoter = " Q2";
            }
            if (dateTime.Month == month3)
            {
                theQuoter = " Q3";
            }
            if (dateTime.Month == month4)
            {
                theQuoter = " Q4";
            }

            bool itIsOk = false;
            quoterDate[1] = date;
            // Walks back one fiscal year at a time until the date equals the year-end or one of
            // the three quarter-ends. The label always carries the fiscal year-end's year: with
            // lastFiscalMonth 6 and last completed year Y, the first pass checks 30 June Y+1, 31
            // March Y+1, 31 December Y and 30 September Y, so 31 December Y becomes "Y+1 Q2".
            while (!itIsOk)
            {
                if (DateTime.Compare(FY, dateTime) == 0)
                {
                    quoterDate[0] = FY.ToString("yyyy") + theQuoter;
                    itIsOk = true;
                }
                else if (DateTime.Compare(Q3, dateTime) == 0)
                {
                    quoterDate[0] = FY.ToString("yyyy") + theQuoter;
                    itIsOk = true;
                }
                else if (DateTime.Compare(Q2, dateTime) == 0)
                {
                    quoterDate[0] = FY.ToString("yyyy") + theQuoter;
                    itIsOk = true;
                }
                else if (DateTime.Compare(Q1, dateTime) == 0)
                {
                    quoterDate[0] = FY.ToString("yyyy") + theQuoter;
                    itIsOk = true;
                }
                else
                {
                    FY = FY.AddYears(-1);
                    Q3 = Q3.AddYears(-1);
                    Q2 = Q2.AddYears(-1);
                    Q1 = Q1.AddYears(-1);
                    // Each date is set back to its month-end after AddYears, because moving the
                    // end of February between leap and common years would otherwise miss the 29th
                    // or keep the 28th.
                    FY = new DateTime(FY.Year, FY.Month, DateTime.DaysInMonth(FY.Year, FY.Month));
                    Q3 = new DateTime(Q3.Year, Q3.Month, DateTime.DaysInMonth(Q3.Year, Q3.Month));
                    Q2 = new DateTime(Q2.Year, Q2.Month, DateTime.DaysInMonth(Q2.Year, Q2.Month));
                    Q1 = new DateTime(Q1.Year, Q1.Month, DateTime.DaysInMonth(Q1.Year, Q1.Month));
                    // Stops the walk once the year-end falls before 1950, so a date that never
                    // matches ends the loop with quoterDate[0] untouched.
                    if (FY.Year < 1950)
                    {
                        break;
                    }
                }
            }
        }

        private string FormatLocalRawTSRequest(string initStateKey)
        {
            // Quarterly is re-enabled and the ADR flag cleared on every call, so the state from a
            // previous stock does not carry over before the stock type is checked again.
            rbQuarterly.Enabled = true;
            itIsADR = false;
            InitTabsView(initStateKey);

            BaseContextControl action = mainForm.executeManager.GetContextControl();
            if (action.TypeOfStock == "ADR")
            {
                itIsADR = true;
                rbQuarterly.Enabled = false;
                // timeOfInitRequest is raised while annual is forced, so rbAnnual_CheckedChanged
                // does not redraw the statement in the middle of this set-up; the finally lowers
                // it even if the check throws.
                try
                {
                    timeOfInitRequest = true;
                    rbAnnual.Checked = true;
                }
                finally
                {
                    timeOfInitRequest = false;
                }
            }

            // notChangePiriods stays set until the lines are collected, which makes
            // SetHistoryView, rbAnnual_CheckedChanged and rbCommonSize_CheckedChanged return
            // without work while the radio buttons are moved and rechecked below.
            notChangePiriods = true;
            bool itHasCommonSize;
            XmlDocument xmlDocument = LoadStatementDescription(initStateKey, itIsADR, dataContainer, ref calculateChangeAsDiff, out itHasCommonSize);

            panelCalc.Visible = true;
            // When the description has no common-size calculation the option is hidden,
            // rbNoneChange moves up into its slot, and a checked common-size choice is moved to
            // rbChange so the grid never asks for a view it lacks.
            if (!itHasCommonSize)
            {
                rbCommonSize.Visible = false;
                rbNoneChange.Top = rbCommonSize.Top;
                if (rbCommonSize.Checked)
                {
                    rbCommonSize.Checked = false;
                    rbChange.Checked = true;
                }
            }
            else
            {
                rbCommonSize.Enabled = true;
                rbCommonSize.Visible = true;
                rbNoneChange.Top = rbAscendingDates.Top;
            }

            // The period passed is rbAnnual.Checked as it stands after the ADR step, so ADR stocks
            // always collect annual lines.
            string localRawTSRequest = CollectStatementLines(xmlDocument, initStateKey, itIsADR, rbAnnual.Checked, dataContainer, context, overlaysWrapper);
            notChangePiriods = false;
            return localRawTSRequest;
        }

        /// <summary>
        /// Loads the description of the statement (the ADR_ version for ADR stocks) and reads its
        /// name and subtitles into dataContainer. FinancialRatioStatements reads its statements here too.
        /// </summary>
        internal static XmlDocument LoadStatementDescription(string initStateKey, bool itIsADR, StatmentDocumentDataContainer dataContainer, ref bool calculateChangeAsDiff, out bool itHasCommonSize)
        {
            Stream fileStream = null;
            Assembly currentExecutedAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            // Any key other than the four statement keys falls back to the income statement
            // description; the ADR flag picks the ADR_ resource in each case.
            switch (initStateKey)
            {
                case "IncomeStatementTable":
                    if (itIsADR)
                    {
                        fileStream = currentExecutedAssembly.GetManifestResourceStream("DorteRo.Financials.Statements.ADR_IncomeStatementDescription.xml");
                    }
                    else
                    {
                        fileStream = currentExecutedAssembly.GetManifestResourceStream("DorteRo.Financials.Statements.IncomeStatementDescription.xml");
                    }
                    break;
                case "BalanceSheetTable":
                    if (itIsADR)
                    {
                        fileStream = currentExecutedAssembly.GetManifestResourceStream("DorteRo.Financials.Statements.ADR_BalanceSheetDescription.xml");
                    }
                    else
                    {
                        fileStream = currentExecutedAssembly.GetManifestResourceStream("DorteRo.Financials.Statements.BalanceSheetDescription.xml");
                    }
                    break;
                case "CashFlowAnalysisTable":
                    if (itIsADR)
                    {
                        fileStream = currentExecutedAssembly.GetManifestResourceStream("DorteRo.Financials.Statements.ADR_CashFlowAnalysisDescription.xml");
                    }
                    else
                    {
                        fileStream = currentExecutedAssembly.GetManifestResourceStream("DorteRo.Financials.Statements.CashFlowAnalysisDescription.xml");
                    }
                    break;
                case "FinancialRatiosTable":
                    if (itIsADR)
                    {
                        fileStream = currentExecutedAssembly.GetManifestResourceStream("DorteRo.Financials.Statements.ADR_FinancialRatiosDescription.xml");
                    }
                    else
                    {
                        fileStream = currentExecutedAssembly.GetManifestResourceStream("DorteRo.Financials.Statements.FinancialRatiosDescription.xml");
                    }
                    break;
                default:
                    if (itIsADR)
                    {
                        fileStream = currentExecutedAssembly.GetManifestResourceStream("DorteRo.Financials.Statements.ADR_IncomeStatementDescription.xml");
                    }
                    else
                    {
                        fileStream = currentExecutedAssembly.GetManifestResourceStream("DorteRo.Financials.Statements.IncomeStatementDescription.xml");
                    }
                    break;
            }

            XmlDocument xmlDocument = new XmlDocument();
            // Every field read below is optional: a missing node leaves the matching dataContainer
            // field, and calculateChangeAsDiff, as they were, which is why the flag is passed by
            // ref.
            xmlDocument.Load(fileStream);
            XmlNode node = xmlDocument.SelectSingleNode("Statement/Name");
            if (node != null)
            {
                dataContainer.name = node.InnerText;
            }

            node = xmlDocument.SelectSingleNode("Statement/SubTitleChangeA");
            if (node != null)
            {
                dataContainer.subTitleChangeA = node.InnerText;
                // Change is calculated as a difference only when the annual change subtitle
                // contains "Diff".
                calculateChangeAsDiff = dataContainer.subTitleChangeA.IndexOf("Diff") != -1;
            }

            node = xmlDocument.SelectSingleNode("Statement/SubTitleCommonSizeA");
            if (node != null)
            {
                dataContainer.subTitleCommonSizeA = node.InnerText;
            }

            node = xmlDocument.SelectSingleNode("Statement/SubTitleChangeQ");
            if (node != null)
            {
                dataContainer.subTitleChangeQ = node.InnerText;
            }

            node = xmlDocument.SelectSingleNode("Statement/SubTitleCommonSizeQ");
            if (node != null)
            {
                dataContainer.subTitleCommonSizeQ = node.InnerText;
            }

            bool itHasChange = false;
            itHasCommonSize = false;

            // Common size counts as present only when the node's text is exactly "1"; a missing
            // node or any other text leaves it false.
            node = xmlDocument.SelectSingleNode("Statement/Calculation/Change");
            if (node != null)
            {
                itHasChange = node.InnerText == "1";
            }
            node = xmlDocument.SelectSingleNode("Statement/Calculation/CommonSize");
            if (node != null)
            {
                itHasCommonSize = node.InnerText == "1";
            }

            return xmlDocument;
        }

        /// <summary>
        /// Fills dataContainer with one Q and one A line entry per Line of the description and
        /// collects their raw time-series requests (annual: the period type chosen). Returns the
        /// collected request, or null when the description has no lines.
        /// </summary>
        internal static string CollectStatementLines(XmlDocument xmlDocument, string initStateKey, bool itIsADR, bool annual, StatmentDocumentDataContainer dataContainer, ContextBase context, DorteRo.PriceActions.OverlaysWrapper overlaysWrapper)
        {
            string localRawTSRequest = null;
            // Requests are made with compareCode "NONE" on the object Clone returns, not on the
            // context passed in.
            ContextBase updateContextOption = context.Clone();
            updateContextOption.compareCode = "NONE";

            string[] tsRequestsArray = null;
            string[] tsKeys = null;
            string[] generalTSDBs = null;

            // The prepare state is threaded through every CollectRawTSRequest call: it starts at
            // startPrepare and each call's result is handed to the next, so the calls must stay in
            // this order.
            OverlaysWrapper.PrepareState prepareType = OverlaysWrapper.PrepareState.startPrepare;

            // Every Line must have Index, Title, Type, TypeOfFont, BaseForCommonSize, RequestEqual
            // and both ContextQ and ContextA with DB, Item, Format, DoTTMAverage,
            // PerShareCalculate and ItIsMillions; reading InnerText of a missing node throws.
            XmlNodeList statementLines = xmlDocument.SelectNodes("Statement/Lines/Line");
            if (statementLines.Count > 0)
            {
                for (int i = 0; i < statementLines.Count; i++)
                {
                    XmlNode statementLine = statementLines[i];
                    XmlNode statementLineIndex = statementLine.SelectSingleNode("Index");
                    XmlNode statementLineTitle = statementLine.SelectSingleNode("Title");
                    XmlNode statementLineType = statementLine.SelectSingleNode("Type");
                    XmlNode statementLineTypeOfFont = statementLine.SelectSingleNode("TypeOfFont");
                    XmlNode statementLineBaseForCommonSize = statementLine.SelectSingleNode("BaseForCommonSize");
                    XmlNode statementLineRequestEqual = statementLine.SelectSingleNode("RequestEqual");

                    XmlNode statementLineQDB = statementLine.SelectSingleNode("ContextQ/DB");
                    XmlNode statementLineQItem = statementLine.SelectSingleNode("ContextQ/Item");
                    XmlNode statementLineQFormat = statementLine.SelectSingleNode("ContextQ/Format");
                    XmlNode statementLineQDoTTMAverage = statementLine.SelectSingleNode("ContextQ/DoTTMAverage");
                    XmlNode statementLineQPerShareCalculate = statementLine.SelectSingleNode("ContextQ/PerShareCalculate");
                    XmlNode statementLineQItIsMillions = statementLine.SelectSingleNode("ContextQ/ItIsMillions");

                    XmlNode statementLineADB = statementLine.SelectSingleNode("ContextA/DB");
                    XmlNode statementLineAItem = statementLine.SelectSingleNode("ContextA/Item");
                    XmlNode statementLineAFormat = statementLine.SelectSingleNode("ContextA/Format");
                    XmlNode statementLineADoTTMAverage = statementLine.SelectSingleNode("ContextA/DoTTMAverage");
                    XmlNode statementLineAPerShareCalculate = statementLine.SelectSingleNode("ContextA/PerShareCalculate");
                    XmlNode statementLineAItIsMillions = statementLine.SelectSingleNode("ContextA/ItIsMillions");

                    // For national income and cash flow statements both entries are made to
                    // describe the chosen period: annual copies the ContextA fields into the Q
                    // entry, quarterly copies the ContextQ fields into the A entry. ADR stocks and
                    // the other statements keep the two contexts apart.
                    if (initStateKey == "IncomeStatementTable" || initStateKey == "CashFlowAnalysisTable")
                    {
                        //national options
                        if (!itIsADR)
                        {
                            if (annual)
                            {
                                statementLineQDB = statementLine.SelectSingleNode("ContextA/DB");
                                statementLineQItem = statementLine.SelectSingleNode("ContextA/Item");
                                statementLineQFormat = statementLine.SelectSingleNode("ContextA/Format");
                                statementLineQDoTTMAverage = statementLine.SelectSingleNode("ContextA/DoTTMAverage");
                                statementLineQPerShareCalculate = statementLine.SelectSingleNode("ContextA/PerShareCalculate");
                                statementLineQItIsMillions = statementLine.SelectSingleNode("ContextA/ItIsMillions");
                            }
                            else
                            {
                                statementLineADB = statementLine.SelectSingleNode("ContextQ/DB");
                                statementLineAItem = statementLine.SelectSingleNode("ContextQ/Item");
                                statementLineAFormat = statementLine.SelectSingleNode("ContextQ/Format");
                                statementLineADoTTMAverage = statementLine.SelectSingleNode("ContextQ/DoTTMAverage");
                                statementLineAPerShareCalculate = statementLine.SelectSingleNode("ContextQ/PerShareCalculate");
                                statementLineAItIsMillions = statementLine.SelectSingleNode("ContextQ/ItIsMillions");
                            }
                        }
                        //end national options
                    }

                    tsRequestsArray = null;
                    tsKeys = null;
                    generalTSDBs = null;

                    StatmentLineDataContainer theDataContainerQ = new StatmentLineDataContainer();
                    StatmentLineDataContainer theDataContainerA = new StatmentLineDataContainer();

                    // Keys are the context name plus the line's Index, e.g. "ContextQ12" and
                    // "ContextA12". With both items present two requests are made unless
                    // RequestEqual is "1", in which case only the Q item is requested and both
                    // entries point at its key.
                    bool requestEqual = statementLineRequestEqual.InnerText == "1";
                    if (statementLineQItem.InnerText.Length > 0 && statementLineAItem.InnerText.Length > 0)
                    {
                        if (!requestEqual)
                        {
                            tsKeys = new string[2] { ("ContextQ" + statementLineIndex.InnerText), ("ContextA" + statementLineIndex.InnerText) };
                            tsRequestsArray = new string[2] { statementLineQItem.InnerText, statementLineAItem.InnerText };
                            generalTSDBs = new string[2] { statementLineQDB.InnerText, statementLineADB.InnerText };
                            theDataContainerQ.dataName = tsKeys[0];
                            theDataContainerA.dataName = tsKeys[1];
                        }
                        else
                        {
                            tsKeys = new string[1] { ("ContextQ" + statementLineIndex.InnerText) };
                            tsRequestsArray = new string[1] { statementLineQItem.InnerText };
                            generalTSDBs = new string[1] { statementLineQDB.InnerText };
                            theDataContainerQ.dataName = tsKeys[0];
                            theDataContainerA.dataName = tsKeys[0];
                        }
                    }
                    else if (statementLineQItem.InnerText.Length > 0 && statementLineAItem.InnerText.Length == 0)
                    {
                        tsKeys = new string[1] { ("ContextQ" + statementLineIndex.InnerText) };
                        tsRequestsArray = new string[1] { statementLineQItem.InnerText };
                        generalTSDBs = new string[1] { statementLineQDB.InnerText };
                        theDataContainerQ.dataName = tsKeys[0];
                    }
                    else if (statementLineQItem.InnerText.Length == 0 && statementLineAItem.InnerText.Length > 0)
                    {
                        tsKeys = new string[1] { ("ContextA" + statementLineIndex.InnerText) };
                        tsRequestsArray = new string[1] { statementLineAItem.InnerText };
                        generalTSDBs = new string[1] { statementLineADB.InnerText };
                        theDataContainerA.dataName = tsKeys[0];
                    }
                    else
                    {
                        tsRequestsArray = null;
                        tsKeys = null;
                        generalTSDBs = null;
                    }

                    // Index must parse as an integer or Convert.ToInt32 throws; the literal word
                    // "ampersand" in a title is written out as "&".
                    theDataContainerQ.index = Convert.ToInt32(statementLineIndex.InnerText);
                    theDataContainerQ.title = statementLineTitle.InnerText.Replace("ampersand", "&");
                    theDataContainerQ.type = statementLineType.InnerText;
                    theDataContainerQ.format = statementLineQFormat.InnerText;
                    theDataContainerQ.baseForCommonSize = statementLineBaseForCommonSize.InnerText == "1" ? true : false;
                    theDataContainerQ.DoTTMAverage = statementLineQDoTTMAverage.InnerText == "1" ? true : false;
                    theDataContainerQ.PerShareCalculate = statementLineQPerShareCalculate.InnerText == "1" ? true : false;
                    theDataContainerQ.ItIsMillions = statementLineQItIsMillions.InnerText == "1" ? true : false;
                    theDataContainerQ.typeOfFontIsBold = statementLineTypeOfFont.InnerText == "Bold" ? true : false;

                    theDataContainerA.index = Convert.ToInt32(statementLineIndex.InnerText);
                    theDataContainerA.title = statementLineTitle.InnerText.Replace("ampersand", "&");
                    theDataContainerA.type = statementLineType.InnerText;
                    theDataContainerA.format = statementLineAFormat.InnerText;
                    theDataContainerA.baseForCommonSize = statementLineBaseForCommonSize.InnerText == "1" ? true : false;
                    theDataContainerA.DoTTMAverage = statementLineADoTTMAverage.InnerText == "1" ? true : false;
                    theDataContainerA.PerShareCalculate = statementLineAPerShareCalculate.InnerText == "1" ? true : false;
                    theDataContainerA.ItIsMillions = statementLineAItIsMillions.InnerText == "1" ? true : false;
                    theDataContainerA.typeOfFontIsBold = statementLineTypeOfFont.InnerText == "Bold" ? true : false;

                    // Each line adds one Q and one A entry, so the two lists in dataContainer stay
                    // the same length and in description order.
                    dataContainer.AddQInfo(theDataContainerQ);
                    dataContainer.AddAInfo(theDataContainerA);

                    if (tsRequestsArray != null && tsKeys != null && generalTSDBs != null)
                    {
                        prepareType = overlaysWrapper.CollectRawTSRequest(tsRequestsArray, tsKeys, initStateKey, updateContextOption, prepareType, generalTSDBs);
                    }
                }

                // After all lines, one more request under the key "PerShare" is added, from a
                // different DB and item for ADR stocks; it is only made when the description has
                // at least one line.
                string equalsDB = "DBDQ";
                string equalItem = "i147";
                if (itIsADR)
                {
                    equalsDB = "DBDA";
                    equalItem = "i100";
                }

                tsKeys = new string[1] { ("PerShare") };
                tsRequestsArray = new string[1] { equalItem };
                generalTSDBs = new string[1] { equalsDB };
                prepareType = overlaysWrapper.CollectRawTSRequest(tsRequestsArray, tsKeys, initStateKey, updateContextOption, prepareType, generalTSDBs);

                // Returns the request gathered by all the calls above; a description with no Line
                // nodes returns null without calling the wrapper.
                localRawTSRequest = overlaysWrapper.GetCollectRawTSRequest();
            }
            return localRawTSRequest;
        }

        private void comboBoxHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The grid is filtered first, and the chart follows the same history choice only while
            // the floating chart panel is shown.
            SetHistoryView();
            if (panelFloatChart.Visible)
            {
                string history = (string)comboBoxHistory.Items[comboBoxHistory.SelectedIndex];
                InitHistoryForChart(history);
            }
        }

        private void SetHistoryView()
        {
            // Does nothing while FormatLocalRawTSRequest is loading, so history is applied only
            // after the columns exist.
            if (!notChangePiriods)
            {
                int newCountCol = 0;
                int lastVisibleCol = fpSpread1.Sheets[0].ColumnCount - 3;
                string codeOfHistory = (string)comboBoxHistory.Items[comboBoxHistory.SelectedIndex];
                int moreCol = 0;

                // With descending dates the newest periods sit on the left, so the first
                // newCountCol columns are kept and the rest hidden. The range is only applied when
                // fiscalYearsEnd has more than 30 entries; otherwise newCountCol stays 0 and every
                // column is shown.
                if (rbDescendingDate.Checked)
                {
                    moreCol = rbChange.Checked ? 1 : 0;
                    if (this.fiscalYearsEnd.Count > 30)
                    {
                        switch (codeOfHistory)
                        {
                            // "N Years" reads fiscalYearsEnd[N + 1], e.g. "5 Years" reads entry 6;
                            // in change mode one column fewer is kept. "Max", or any text not
                            // listed, leaves 0, which means show everything.
                            case "1 Year": newCountCol = (fiscalYearsEnd[2 + (0)]) - moreCol; break;
                            case "2 Years": newCountCol = (fiscalYearsEnd[3 + (0)]) - moreCol; break;
                            case "3 Years": newCountCol = (fiscalYearsEnd[4 + (0)]) - moreCol; break;
                            case "5 Years": newCountCol = (fiscalYearsEnd[6 + (0)]) - moreCol; break;
                            case "10 Years": newCountCol = (fiscalYearsEnd[11 + (0)]) - moreCol; break;
                            case "15 Years": newCountCol = (fiscalYearsEnd[16 + (0)]) - moreCol; break;
                            case "20 Years": newCountCol = (fiscalYearsEnd[21 + (0)]) - moreCol; break;
                            case "25 Years": newCountCol = (fiscalYearsEnd[26 + (0)]) - moreCol; break;
                            case "Max": newCountCol = 0; break;
                        }
                    }
                    lastVisibleCol = fpSpread1.Sheets[0].ColumnCount;
                    for (int i = 0; i < fpSpread1.Sheets[0].ColumnCount; i++)
                    {
                        if (newCountCol == 0)
                        {
                            fpSpread1.Sheets[0].Columns[i].Visible = true;
                        }
                        else if (i < newCountCol)
                        {
                            fpSpread1.Sheets[0].Columns[i].Visible = true;
                        }
                        else
                        {
                            fpSpread1.Sheets[0].Columns[i].Visible = false;
                        }
                    }
                }
                else
                {
                    // With ascending dates the newest periods are on the right, so the range is
                    // counted back from the last column; here fiscalYearsEnd is read without the
                    // length check used above.
                    switch (codeOfHistory)
                    {
                        case "1 Year": newCountCol = (fiscalYearsEnd[2 + (0)]); break;
                        case "2 Years": newCountCol = (fiscalYearsEnd[3 + (0)]); break;
                        case "3 Years": newCountCol = (fiscalYearsEnd[4 + (0)]); break;
                        case "5 Years": newCountCol = (fiscalYearsEnd[6 + (0)]); break;
                        case "10 Years": newCountCol = (fiscalYearsEnd[11 + (0)]); break;
                        case "15 Years": newCountCol = (fiscalYearsEnd[16 + (0)]); break;
                        case "20 Years": newCountCol = (fiscalYearsEnd[21 + (0)]); break;
                        case "25 Years": newCountCol = (fiscalYearsEnd[26 + (0)]); break;
                        case "Max": newCountCol = 0; break;
                    }

                    moreCol = 0;
                    if (rbAnnual.Checked)
                    {
                        moreCol = 2 + (0);
                    }
                    else
                    {
                        moreCol = 0;
                    }
                    // Annual view shifts the cut-off 2 columns right. E.g. 40 columns, newCountCol
                    // 10 and annual give 40 - 10 + 2 = 32, so columns 33 to 39 stay visible along
                    // with the label columns 0 to 2.
                    int lastVisibleCol2 = newCountCol != 0 ? fpSpread1.Sheets[0].ColumnCount - newCountCol + moreCol : 0;
                    for (int i = fpSpread1.Sheets[0].ColumnCount - 1; i >= 0; i--)
                    {
                        if (newCountCol == 0)
                        {
                            fpSpread1.Sheets[0].Columns[i].Visible = true;
                        }
                        else if (i == 0 || i == 1 || i == 2 || i > lastVisibleCol2)
                        {
                            fpSpread1.Sheets[0].Columns[i].Visible = true;
                        }
                        else
                        {
                            fpSpread1.Sheets[0].Columns[i].Visible = false;
                        }
                    }
                    // Whatever the loop decided, the last column is hidden in either change mode
                    // and shown otherwise.
                    if (rbChange.Checked || rbChangeQ4.Checked)
                    {
                        fpSpread1.Sheets[0].Columns[fpSpread1.Sheets[0].ColumnCount - 1].Visible = false;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Columns[fpSpread1.Sheets[0].ColumnCount - 1].Visible = true;
                    }
                }

            }
        }

        private void fpSpread1_Resize(object sender, EventArgs e)
        {
            // Passing true suspends layout during the resize and keeps columns hidden by zero
            // width hidden.
            SetRowsAndColsSize(fpSpread1, true);
            // Scrolls so the first data cell, row 3 and column 3, sits at the top left after each
            // resize.
            if (fpSpread1.Sheets[0].Columns.Count > 3)
            {
                fpSpread1.Sheets[0].SetActiveCell(3, 3, true);
                fpSpread1.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
            }
        }

        private void rbAnnual_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while annual is being forced for an ADR stock or while the statement is
            // still loading.
            if (!timeOfInitRequest && !notChangePiriods)
            {
                // The change option is relabelled for the period, and the Q4 change option is
                // offered only for quarterly data; if it was checked when switching to annual,
                // plain change takes its place.
                if (rbAnnual.Checked)
                {
                    rbChange.Text = "% Y/Y [Y-1]";
                    rbChangeQ4.Visible = false;
                    if (rbChangeQ4.Checked)
                    {
                        rbChange.Checked = true;
                    }
                }
                else
                {
                    rbChange.Text = "% Q/Q [Q-1]";
                    rbChangeQ4.Visible = true;
                }
                // The floating chart is closed because its series belong to the period just left.
                ClearFloatChart();

                // National income and cash flow statements call DoDisplay, since
                // CollectStatementLines picks their items by the annual choice; ADR stocks and the
                // other statements only call FillSpread.
                if (action.initStateKey == "IncomeStatementTable" || action.initStateKey == "CashFlowAnalysisTable")
                {
                    if (!itIsADR)
                    {
                        DoDisplay();
                    }
                    else
                    {
                        FillSpread();
                    }
                }
                else
                {
                    FillSpread();
                }
            }
        }

        private void panelManagement_Resize(object sender, EventArgs e)
        {
            ResizeManagement(panelManagement, panelTitlePad, groupBoxManage);
        }

        /// <summary>
        /// Places the title pad and the manage box in the management panel; the financial ratios
        /// lay out their panel here too.
        /// </summary>
        internal static void ResizeManagement(Panel panelManagement, Panel panelTitlePad, GroupBox groupBoxManage)
        {
            // At 1050 pixels or less the layout is fixed: the manage box sits at x = 648 and the
            // title pad is 644 wide next to it, or fills the panel but never less than 644 when
            // the box is hidden.
            if (panelManagement.Width <= 1050)
            {
                panelTitlePad.Anchor = AnchorStyles.Left;
                groupBoxManage.Anchor = AnchorStyles.Left;
                groupBoxManage.Left = 648;
                if (groupBoxManage.Visible)
                {
                    panelTitlePad.Width = 644;
                }
                else
                {
                    if (panelManagement.Width <= 644)
                    {
                        panelTitlePad.Width = 644;
                    }
                    else
                    {
                        panelTitlePad.Width = panelManagement.Width;
                    }
                }
            }
            else
            {
                // Wider panels put the box 4 pixels from the right edge and stretch the pad to 2
                // pixels short of it; e.g. a 1200-pixel panel with a 300-pixel box puts the box at
                // 896 and makes the pad 894 wide.
                groupBoxManage.Left = panelManagement.Width - groupBoxManage.Width - 4;
                groupBoxManage.Anchor = AnchorStyles.Right;
                if (groupBoxManage.Visible)
                {
                    panelTitlePad.Width = groupBoxManage.Left - 2;
                }
                else
                {
                    panelTitlePad.Width = panelManagement.Width;
                }
                panelTitlePad.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            }
        }

        private void rbCommonSize_CheckedChanged(object sender, EventArgs e)
        {
            // Suppressed during loading, when FormatLocalRawTSRequest may uncheck common size
            // itself.
            if (!notChangePiriods)
            {
                FillSpread();
            }
        }

        private void fpSpread1_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover feedback is off when the manage box is hidden or the statement is shown as
            // part of a report, which matches the cases where fpSpread1_CellClick cancels.
            if (!groupBoxManage.Visible || whoI == whoIam.partOfReport)
            {
                return;
            }
            int column = 0;
            int row = 0;

            // point is the combined width of the first two columns plus one pixel; over them the
            // hand cursor is offered, and the hit test is moved that far right so it lands past
            // those columns, leaving only the row and whether a column was found in use.
            int point = (int)(fpSpread1.Sheets[0].Columns[0].Width + fpSpread1.Sheets[0].Columns[1].Width + 1);
            int i = e.X;
            int j = e.Y;
            bool cursorHand = false;

            if (i < point)
            {
                cursorHand = true;
                i = i + point;
            }

            CellRange theCell = fpSpread1.GetCellFromPixel(0, 0, i, j);
            column = theCell.Column;
            row = theCell.Row;

            // Only data rows, from row 3 on, react; a row with a blank title gets the normal
            // cursor but is still selected and highlighted.
            if (column >= 0 && row > 2)
            {
                if (((string)fpSpread1.Sheets[0].Cells[row, 0].Value).Trim() == string.Empty)
                {
                    cursorHand = false;
                }
                fpSpread1.Sheets[0].ActiveRowIndex = row;
                fpSpread1.Sheets[0].AddSelection(row, 0, 1, 1);

                if (cursorHand)
                {
                    fpSpread1.SetCursor(CursorType.Normal, Cursors.Hand);
                }
                else
                {
                    fpSpread1.SetCursor(CursorType.Normal, defaultCursor);
                }

                // Every title is reset to black before the hovered one turns blue, so at most one
                // title is highlighted at a time.
                for (int k = 0; k < fpSpread1.Sheets[0].RowCount; k++)
                {
                    fpSpread1.Sheets[0].Cells[k, 0].ForeColor = Color.Black;
                }
                fpSpread1.Sheets[0].Cells[row, 0].ForeColor = Color.Blue;
            }
            else
            {
                for (int k = 0; k < fpSpread1.Sheets[0].RowCount; k++)
                {
                    fpSpread1.Sheets[0].Cells[k, 0].ForeColor = Color.Black;
                }
                fpSpread1.SetCursor(CursorType.Normal, defaultCursor);
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            if (!groupBoxManage.Visible || whoI == whoIam.partOfReport)
            {
                e.Cancel = true;
                return;
            }
            int column = e.Column;
            int row = e.Row;
            // Only a click on a non-empty title in column 0 of a data row opens the chart; every
            // other click is cancelled so the grid does not act on it.
            if (column == 0 && row > 2)
            {
                if ((string)fpSpread1.Sheets[0].Cells[row, column].Value != string.Empty)
                {
                    InitFloatChart(row, column, e);
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                e.Cancel = true;
                return;
            }
        }

        private void fpSpread1_MouseLeave(object sender, EventArgs e)
        {
            // Undoes the hover feedback of fpSpread1_MouseMove: selection, blue title and hand
            // cursor.
            fpSpread1.Sheets[0].ClearSelection();
            for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
            {
                fpSpread1.Sheets[0].Cells[i, 0].ForeColor = Color.Black;
            }
            fpSpread1.SetCursor(CursorType.Normal, defaultCursor);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            ClearFloatChart();
        }

        private void ClearFloatChart()
        {
            // Resets the chart to a hidden, empty state with automatic bottom axis and the "max"
            // history item checked, and runs the scale menu handler when GetScale reports a
            // non-linear scale.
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

            if (GetScale() != TypeOfScale.isLinear)
            {
                scaleToolStripMenuItem_Click(null, null);
            }
        }

        private void InitFloatChart(int row, int col, CellClickEventArgs e)
        {
            // The panel is hidden and pending window messages processed before it is moved beside
            // the clicked row, so it is not seen at its old place.
            floatChartIsDisplayed = false;
            panelFloatChart.Visible = false;
            System.Windows.Forms.Application.DoEvents();
            MoveFloatChart(row, e);
            // The log scale and whether the bar or line series is active are read before
            // FillFloatChart runs, and are applied again below once it has filled the chart.
            bool scaleOnLog = false;
            if (GetScale() != TypeOfScale.isLinear)
            {
                scaleOnLog = true;
            }
            bool chartIsBar = false;
            if (bar1.Active)
            {
                chartIsBar = true;
            }
            bool chartIsLine = false;
            if (line1.Active)
            {
                chartIsLine = true;
            }
            bool onePointOnChart = FillFloatChart();
            // The panel is shown only when FillFloatChart returns true; otherwise it stays hidden
            // and floatChartIsDisplayed stays false.
            if (onePointOnChart)
            {
                string history = (string)comboBoxHistory.Items[comboBoxHistory.SelectedIndex];
                InitHistoryForChart(history);
                // When bars are the default, the bar handler runs if the line series was active
                // and the scale handler runs for a log scale; otherwise the scale handler runs for
                // a log scale, and when the bar series was active the scale handler runs twice
                // more followed by the bar handler.
                if (defaultFlowIsBar)
                {
                    if (chartIsLine)
                    {
                        barToolStripMenuItem_Click(null, null);
                    }
                    if (scaleOnLog)
                    {
                        scaleToolStripMenuItem_Click(null, null);
                    }
                }
                else
                {
                    if (scaleOnLog)
                    {
                        scaleToolStripMenuItem_Click(null, null);
                    }
                    if (chartIsBar)
                    {
                        scaleToolStripMenuItem_Click(null, null);
                        scaleToolStripMenuItem_Click(null, null);
                        barToolStripMenuItem_Click(null, null);
                    }
                }
                // The displayed flag is set only after the panel is visible, and the chart is
                // invalidated and messages processed so it paints at once.
                panelFloatChart.BringToFront();
                panelFloatChart.Visible = true;
                floatChartIsDisplayed = true;
                topChart.Invalidate();
                System.Windows.Forms.Application.DoEvents();
            }
        }
    }
}
