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
    // The statement request, the clearing and filling of the spread and the float chart, as in the sibling statement views (FinancialStatements, ValuationRatioFinancialStatements).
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
            bool itHasCommonSize;
            XmlDocument xmlDocument = FinancialStatements.FinancialStatements.LoadStatementDescription(initStateKey, itIsADR, dataContainer, ref calculateChangeAsDiff, out itHasCommonSize);
            // The ratio statements have no change or common-size options.
            string localRawTSRequest = FinancialStatements.FinancialStatements.CollectStatementLines(xmlDocument, initStateKey, itIsADR, rbAnnual.Checked, dataContainer, context, overlaysWrapper);
            notChangePiriods = false;
            return localRawTSRequest;
        }

        private void panelManagement_Resize(object sender, EventArgs e)
        {
            FinancialStatements.FinancialStatements.ResizeManagement(panelManagement, panelTitlePad, groupBoxManage);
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

        private void FillSpread()
        {
            FillStatementSpread(fpSpread1, dataContainer, rbAnnual.Checked, rbDescendingDate.Checked, 1);
        }

        /// <summary>
        /// Lays the grid out for the lines of the chosen period type and writes them: titles in
        /// titleColumn, period dates in row 0, each period in two columns from column 3 (the value,
        /// then an empty companion column), newest first when dates descend. The valuation ratios
        /// fill their grid here too.
        /// </summary>
        internal static void FillStatementSpread(FpSpread fpSpread1, StatmentDocumentDataContainer dataContainer, bool annual, bool descending, int titleColumn)
        {
            fpSpread1.Sheets[0].RowCount = 3;
            fpSpread1.Sheets[0].ColumnCount = 3;
            if (dataContainer == null)
            {
                return;
            }
            SortedDictionary<int, StatmentLineDataContainer> data = annual ? dataContainer.dataA : dataContainer.dataQ;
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
                int slot = descending ? n : periods - 1 - n;
                fpSpread1.Sheets[0].Cells[0, 3 + slot * 2].Value = FormatPeriodDate(longest.responseDate[n]["value"]);
                fpSpread1.Sheets[0].Cells[0, 3 + slot * 2 + 1].Value = "     ";
                fpSpread1.Sheets[0].Columns[3 + slot * 2].Width = 70;
                fpSpread1.Sheets[0].Columns[3 + slot * 2 + 1].Width = 0;
            }
            fpSpread1.Sheets[0].RowCount = 3 + data.Count;
            int k = 0;
            foreach (StatmentLineDataContainer line in data.Values)
            {
                fpSpread1.Sheets[0].Cells[3 + k, titleColumn].Value = line.title;
                int count = line.responseValue == null ? 0 : Math.Min(line.responseValue.Length, periods);
                for (int n = 0; n < count; n++)
                {
                    int slot = descending ? n : periods - 1 - n;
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
