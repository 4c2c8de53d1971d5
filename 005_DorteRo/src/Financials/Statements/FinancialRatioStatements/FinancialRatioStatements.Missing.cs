using System.Data;
using System.Collections.Generic;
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
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using DorteRo.BaseControls;
using DorteRo.PriceActions;

namespace DorteRo.Financials.Statements.FinancialRatioStatements
{
    // Pieces of FinancialRatioStatements that none of its files holds, written after the same members of its sibling statement views.
    public partial class FinancialRatioStatements : BaseHolderControl
    {
        /// <summary>
        /// Loads the XML description of the chosen statement, fills dataContainer with one Q and
        /// one A line entry per Line, and queues the raw time-series requests. Returns the
        /// collected request, or null when the description has no lines.
        /// </summary>
        private string FormatLocalRawTSRequest(string initStateKey)
        {
            rbQuarterly.Enabled = true;
            itIsADR = false;
            // ADR stocks have no quarterly data. Annual is forced, and timeOfInitRequest makes
            // rbAnnual_CheckedChanged skip its reload while this runs.
            InitTabsView(initStateKey);

            BaseContextControl action = mainForm.executeManager.GetContextControl();
            if (action.TypeOfStock == "ADR")
            {
                itIsADR = true;
                rbQuarterly.Enabled = false;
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

            // Set during the build so the history, period and common-size handlers do nothing
            // until loading ends.
            notChangePiriods = true;
            string localRawTSRequest = null;
            Stream fileStream = null;
            Assembly currentExecutedAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            // Unknown keys fall back to the income statement. ADR stocks read the ADR_ version of
            // each resource.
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
                // A change subtitle containing "Diff" switches the change columns to differences
                // instead of percentages.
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
            bool itHasCommonSize = false;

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

            // The ratio statements have no change or common-size options.
            // Works on a clone with compareCode "NONE", so the shared context is not altered by
            // these requests.
            ContextBase updateContextOption = context.Clone();
            updateContextOption.compareCode = "NONE";

            string[] tsRequestsArray = null;
            string[] tsKeys = null;
            string[] generalTSDBs = null;

            // prepareType is threaded through every CollectRawTSRequest call, so each call
            // continues the state the previous one returned.
            OverlaysWrapper.PrepareState prepareType = OverlaysWrapper.PrepareState.startPrepare;

            XmlNodeList statementLines = xmlDocument.SelectNodes("Statement/Lines/Line");
            if (statementLines.Count > 0)
            {
                for (int i = 0; i < statementLines.Count; i++)
                {
                    // Each Line must carry all of the child nodes read below. InnerText is read
                    // from them without null checks.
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

                    // For domestic income and cash flow statements, one period's settings are
                    // reused for both slots. In annual mode the quarterly DB and item read
                    // ContextA, and in quarterly mode the annual fields read ContextQ.
                    if (initStateKey == "IncomeStatementTable" || initStateKey == "CashFlowAnalysisTable")
                    {
                        //national options
                        if (!itIsADR)
                        {
                            if (rbAnnual.Checked)
                            {
                                statementLineQDB = statementLine.SelectSingleNode("ContextA/DB");
                                statementLineQItem = statementLine.SelectSingleNode("ContextA/Item");
                                statementLineAFormat = statementLine.SelectSingleNode("ContextA/Format");
                                statementLineQFormat = statementLine.SelectSingleNode("ContextA/DoTTMAverage");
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

                    // Request keys are "ContextQ" or "ContextA" plus the line's Index. With
                    // RequestEqual set, only the quarterly item is requested, and both containers
                    // share its key.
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

                    theDataContainerQ.index = Convert.ToInt32(statementLineIndex.InnerText);
                    // The literal word "ampersand" in titles stands for the & character.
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

                    // Q and A entries are added in pairs for every line, so both lists keep the
                    // same order and count.
                    dataContainer.AddQInfo(theDataContainerQ);
                    dataContainer.AddAInfo(theDataContainerA);

                    if (tsRequestsArray != null && tsKeys != null && generalTSDBs != null)
                    {
                        prepareType = overlaysWrapper.CollectRawTSRequest(tsRequestsArray, tsKeys, initStateKey, updateContextOption, prepareType, generalTSDBs);
                    }
                }

                // One per-share series is requested after all lines under the key "PerShare". ADR
                // stocks read it from a different DB and item.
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

                localRawTSRequest = overlaysWrapper.GetCollectRawTSRequest();
            }
            notChangePiriods = false;
            return localRawTSRequest;
        }

        private void panelManagement_Resize(object sender, EventArgs e)
        {
            // At 1050 pixels or narrower, the title pad and the manage box keep fixed positions
            // (644 and 648). When wider, the box is pinned to the right edge and the pad
            // stretches.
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

        /// <summary>
        /// Resets the chart to its default state: hidden, no data, automatic bottom axis, and
        /// history set to Max. Log scale is toggled back to linear.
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

            if (GetScale() != TypeOfScale.isLinear)
            {
                scaleToolStripMenuItem_Click(null, null);
            }
        }

        /// <summary>
        /// Removes the statement rows and period columns; the three header rows and the three
        /// title columns stay.
        /// </summary>
        private void ClearSpread()
        {
            fpSpread1.Sheets[0].RowCount = 3;
            fpSpread1.Sheets[0].ColumnCount = 3;
        }

        /// <summary>
        /// Shows the lines once their data are in (the cell name is the fake header cell the
        /// request descriptions use).
        /// </summary>
        private void correctTopView(string cellName)
        {
            FillSpread();
        }

        /// <summary>
        /// Lays the grid out for the lines of the chosen period type and writes them: titles in
        /// column 1, period dates in row 0, each period in two columns from column 3 (the value,
        /// then an empty companion column), newest first when dates descend.
        /// </summary>
        private void FillSpread()
        {
            ClearSpread();
            if (dataContainer == null)
            {
                return;
            }
            SortedDictionary<int, StatmentLineDataContainer> data = rbAnnual.Checked ? dataContainer.dataA : dataContainer.dataQ;
            StatmentLineDataContainer longest = null;
            foreach (StatmentLineDataContainer line in data.Values)
            {
                if (line.responseDate != null && (longest == null || line.responseDate.Length > longest.responseDate.Length))
                {
                    longest = line;
                }
            }
            if (longest == null)
            {
                return;
            }
            int periods = longest.responseDate.Length;
            fpSpread1.SuspendLayout();
            // The period headers are written before the line rows are added: a resize of the
            // grid sizes the columns by their header text once there are line rows.
            fpSpread1.Sheets[0].ColumnCount = 3 + periods * 2;
            fpSpread1.Sheets[0].Cells[0, 1].Value = dataContainer.name;
            for (int n = 0; n < periods; n++)
            {
                int slot = rbDescendingDate.Checked ? n : periods - 1 - n;
                fpSpread1.Sheets[0].Cells[0, 3 + slot * 2].Value = FormatPeriodDate(longest.responseDate[n]["value"]);
                fpSpread1.Sheets[0].Cells[0, 3 + slot * 2 + 1].Value = "     ";
                fpSpread1.Sheets[0].Columns[3 + slot * 2].Width = 70;
                fpSpread1.Sheets[0].Columns[3 + slot * 2 + 1].Width = 0;
            }
            fpSpread1.Sheets[0].RowCount = 3 + data.Count;
            int k = 0;
            foreach (StatmentLineDataContainer line in data.Values)
            {
                fpSpread1.Sheets[0].Cells[3 + k, 1].Value = line.title;
                int count = line.responseValue == null ? 0 : Math.Min(line.responseValue.Length, periods);
                for (int n = 0; n < count; n++)
                {
                    int slot = rbDescendingDate.Checked ? n : periods - 1 - n;
                    string value = line.responseValue[n]["value"] == DBNull.Value ? "N/A" : (string)line.responseValue[n]["value"];
                    double number;
                    if (double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number))
                    {
                        value = number.ToString(line.format == "1" ? "#,##0" : "#,##0.00", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        value = "N/A";
                    }
                    fpSpread1.Sheets[0].Cells[3 + k, 3 + slot * 2].Value = value;
                    fpSpread1.Sheets[0].Cells[3 + k, 3 + slot * 2].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                }
                k++;
            }
            fpSpread1.ResumeLayout(true);
        }

        private static string FormatPeriodDate(object value)
        {
            string date = value == null || value == DBNull.Value ? string.Empty : value.ToString();
            DateTime parsed;
            if (DateTime.TryParse(date, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out parsed))
            {
                return parsed.ToString("MM/yyyy");
            }
            return date;
        }

        /// <summary>
        /// The dates and values of one line for the chosen period type, as they came from the
        /// server (the float chart draws them).
        /// </summary>
        private void PrepereCalculationLikeDataRows(out DataRow[] arrDate, out DataRow[] arrValue, int index)
        {
            StatmentLineDataContainer line = rbAnnual.Checked ? dataContainer.dataA[index] : dataContainer.dataQ[index];
            arrDate = line.responseDate;
            arrValue = line.responseValue;
        }
    }
}
