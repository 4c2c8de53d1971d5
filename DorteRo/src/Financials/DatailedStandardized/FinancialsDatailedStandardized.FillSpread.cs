using System;
using System.Collections.Generic;
using System.Data;

using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.Financials.DatailedStandardized
{
	/// <summary>
	/// The grid set-up around FillRows and FillCalculation: the lines of the chosen period type
	/// become rows 3.., each period two columns from column 3 (value, then change or common size).
	/// The last countOfEstCol (quarterly) or countOfEstColA (annual) periods are estimates; they
	/// are shown only while "Est." is checked.
	/// </summary>
	public partial class FinancialsDatailedStandardized : BaseHolderControl
	{
		/// <summary>
		/// Builds the statement of the item (InitRequests: the pattern lines, valued from the
		/// detailed-statements service), requests the per-share series collected with it and fills
		/// the grid. When nothing could be built the grid stays cleared.
		/// </summary>
		public override void DoDisplay()
		{
			KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.monthly;

			InitRequests(action.initStateKey);

			ClearFloatChart();
			ClearSpread();

			if (requestManager.TS_RequestToWebServer(context.ticker, "TKR", "NONE", string.Empty, action.initStateKey, frequency, frequency, frequency))
			{
				perShareDateQ = requestManager.GetResponseByKey(action.initStateKey, "PerShare", null, null, "D");
				perShareValueQ = requestManager.GetResponseByKey(action.initStateKey, "PerShare", null, null, "V");
				perShareDateA = perShareDateQ;
				perShareValueA = perShareValueQ;
			}
			FillSpread();
		}

		private void ClearSpread()
		{
			fpSpread1.Sheets[0].RowCount = 3;
			fpSpread1.Sheets[0].ColumnCount = 3;
		}

		private void FillSpread()
		{
			ClearSpread();
			if (dataContainer == null)
			{
				return;
			}
			SortedDictionary<int, DatailedStandardizedStatmentLineDataContainer> data = rbAnnual.Checked ? dataContainer.dataA : dataContainer.dataQ;
			DatailedStandardizedStatmentLineDataContainer longest = null;
			foreach (DatailedStandardizedStatmentLineDataContainer line in data.Values)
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
			fpSpread1.Sheets[0].RowCount = 3 + data.Count;
			fpSpread1.Sheets[0].ColumnCount = 3 + periods * 2;
			fpSpread1.Sheets[0].Cells[0, 1].Value = dataContainer.name;
			string companionTitle = rbCommonSize.Checked ? "Com. Size" : (rbNoneChange.Checked ? "     " : "% Chg");
			for (int n = 0; n < periods; n++)
			{
				int slot = rbDescendingDate.Checked ? n : periods - 1 - n;
				object date = longest.responseDate[n]["value"];
				string dateText = date == DBNull.Value ? string.Empty : (string)date;
				DateTime parsed;
				if (DateTime.TryParse(dateText, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out parsed))
				{
					dateText = parsed.ToString("MM/yyyy");
				}
				fpSpread1.Sheets[0].Cells[0, 3 + slot * 2].Value = dateText;
				fpSpread1.Sheets[0].Cells[0, 3 + slot * 2 + 1].Value = companionTitle;
				fpSpread1.Sheets[0].Columns[3 + slot * 2].Width = 70;
				fpSpread1.Sheets[0].Columns[3 + slot * 2 + 1].Width = rbNoneChange.Checked ? 0 : 54;
			}
			int k = 0;
			foreach (DatailedStandardizedStatmentLineDataContainer line in data.Values)
			{
				fpSpread1.Sheets[0].Cells[3 + k, 0].Value = line.title;
				k++;
			}
			FillRows();
			FillCalculation();
			ShowHideEst();
			SetRowsAndColsSize(true);
			fpSpread1.ResumeLayout(true);
		}

		/// <summary>
		/// Shows or hides the estimate periods (the newest ones) by the "Est." check box.
		/// </summary>
		private void ShowHideEst()
		{
			int countOfEstimates = rbAnnual.Checked ? countOfEstColA : countOfEstCol;
			int periods = (fpSpread1.Sheets[0].ColumnCount - 3) / 2;
			for (int n = 0; n < countOfEstimates && n < periods; n++)
			{
				int slot = rbDescendingDate.Checked ? n : periods - 1 - n;
				fpSpread1.Sheets[0].Columns[3 + slot * 2].Visible = checkBoxEst.Checked;
				fpSpread1.Sheets[0].Columns[3 + slot * 2 + 1].Visible = checkBoxEst.Checked;
			}
		}
	}
}
