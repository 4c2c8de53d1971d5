using System;
using System.Collections.Generic;
using System.Data;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.Financials.Statements.FinancialStatements
{
    /// <summary>
    /// The grid set-up around FillRows and FillCalculation: the statement lines
    /// of the chosen period type become rows 3.., each period two columns from column 3 (value,
    /// then change or common size), as FillRowMainValue and SetRowsAndColsSize expect.
    /// </summary>
    public partial class FinancialStatements : BaseHolderControl
    {
        /// <summary>
        /// Requests the statement lines collected by InitRequests (one time series per line and
        /// period type, and the per-share series under "PerShare") and fills the grid with the
        /// answers. When the request fails the grid stays cleared.
        /// </summary>
        public override void DoDisplay()
        {
            // Action buttons are hidden when this view is embedded in a custom view or a report.
            if (whoI == whoIam.partOfCustomViewOnDesignTime || whoI == whoIam.partOfCustomView ||
                whoI == whoIam.partOfReport || whoI == whoIam.partOfReportOnEditTime)
            {
                panelButtons.Visible = false;
            }
            firstValidIndex = -1;
            KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.monthly;

            InitRequests(action.initStateKey);

            ClearFloatChart();
            ClearSpread();

            if (requestManager.TS_RequestToWebServer(context.ticker, "TKR", "NONE", string.Empty, action.initStateKey, frequency, frequency, frequency))
            {
                string dataKey = null;
                for (int i = 0; i < dataContainer.dataQ.Count; i++)
                {
                    dataKey = dataContainer.dataQ[i + 1].dataName;
                    dataContainer.dataQ[i + 1].responseDate = requestManager.GetResponseByKey(action.initStateKey, dataKey, null, null, "D");
                    dataContainer.dataQ[i + 1].responseValue = requestManager.GetResponseByKey(action.initStateKey, dataKey, null, null, "V");
                    if (firstValidIndex == -1 && dataContainer.dataQ[i + 1].responseDate.Length > 0)
                    {
                        firstValidIndex = i;
                    }
                }
                for (int i = 0; i < dataContainer.dataA.Count; i++)
                {
                    dataKey = dataContainer.dataA[i + 1].dataName;
                    dataContainer.dataA[i + 1].responseDate = requestManager.GetResponseByKey(action.initStateKey, dataKey, null, null, "D");
                    dataContainer.dataA[i + 1].responseValue = requestManager.GetResponseByKey(action.initStateKey, dataKey, null, null, "V");
                    if (firstValidIndex == -1 && dataContainer.dataA[i + 1].responseDate.Length > 0)
                    {
                        firstValidIndex = i;
                    }
                }
                perShareDateQ = requestManager.GetResponseByKey(action.initStateKey, "PerShare", null, null, "D");
                perShareValueQ = requestManager.GetResponseByKey(action.initStateKey, "PerShare", null, null, "V");
                perShareDateA = perShareDateQ;
                perShareValueA = perShareValueQ;

                FillSpread();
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
            for (int row = 0; row < 3; row++)
            {
                for (int col = 1; col < 3; col++)
                {
                    fpSpread1.Sheets[0].Cells[row, col].Value = " ";
                }
            }
        }

        /// <summary>
        /// Lays the grid out for the lines of the chosen period type (annual or quarterly) and fills it:
        /// titles in column 0, period dates in row 0 over the value columns, the kind of the
        /// companion figure over the other column, then the values and the calculated figures.
        /// </summary>
        private void FillSpread()
        {
            ClearSpread();
            if (dataContainer == null)
            {
                return;
            }
            SortedDictionary<int, StatmentLineDataContainer> data = rbAnnual.Checked ? dataContainer.dataA : dataContainer.dataQ;
            if (data.Count == 0)
            {
                return;
            }

            // The line with the most periods gives the period headers.
            StatmentLineDataContainer longest = null;
            foreach (StatmentLineDataContainer line in data.Values)
            {
                if (line.responseDate != null && (longest == null || line.responseDate.Length > longest.responseDate.Length))
                {
                    longest = line;
                }
            }
            int periods = longest == null ? 0 : longest.responseDate.Length;

            fpSpread1.SuspendLayout();
            fpSpread1.Sheets[0].RowCount = 3 + data.Count;
            fpSpread1.Sheets[0].ColumnCount = 3 + periods * 2;

            string companionTitle = rbCommonSize.Checked ? "Com. Size" : (rbNoneChange.Checked ? "     " : "% Chg");
            fpSpread1.Sheets[0].Cells[0, 1].Value = rbAnnual.Checked ? dataContainer.name + " (annual)" : dataContainer.name + " (quarterly)";
            for (int n = 0; n < periods; n++)
            {
                // In descending order period 0 (the newest) is in the first slot; otherwise the
                // order is mirrored, as in FillRowMainValue.
                int slot = rbDescendingDate.Checked ? n : periods - 1 - n;
                string date = longest.responseDate[n]["value"] == DBNull.Value ? string.Empty : (string)longest.responseDate[n]["value"];
                DateTime parsed;
                if (DateTime.TryParse(date, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out parsed))
                {
                    date = parsed.ToString("MM/yyyy");
                }
                fpSpread1.Sheets[0].Cells[0, 3 + slot * 2].Value = date;
                fpSpread1.Sheets[0].Cells[0, 3 + slot * 2 + 1].Value = companionTitle;
                fpSpread1.Sheets[0].Columns[3 + slot * 2].Width = 70;
                fpSpread1.Sheets[0].Columns[3 + slot * 2 + 1].Width = rbNoneChange.Checked ? 0 : 54;
            }

            int k = 0;
            foreach (StatmentLineDataContainer line in data.Values)
            {
                fpSpread1.Sheets[0].Cells[3 + k, 0].Value = line.title;
                k++;
            }

            FillRows();
            FillCalculation();
            SetRowsAndColsSize(fpSpread1, true);
            fpSpread1.ResumeLayout(true);
        }
    }
}
