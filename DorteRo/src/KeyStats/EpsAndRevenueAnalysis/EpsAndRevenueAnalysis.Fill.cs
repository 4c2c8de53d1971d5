using System;
using System.Data;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.KeyStats.EpsAndRevenueAnalysis {
	public partial class EpsAndRevenueAnalysis: BaseHolderControl {
		/// <summary>
		/// The growth and margin table needs no raw time series; all its figures come with the
		/// "EpsAndRevenueTable" description.
		/// </summary>
		private string FormatLocalRawTSRequest(string initStateKey) {
			return null;
		}

		/// <summary>
		/// Writes each response row to the cell its tkrCell names (ResponseGrid).
		/// </summary>
		private void FillSpread(DataRow[] response) {
			ClearSpread();
			fpSpread1.SuspendLayout();
			ResponseGrid.Fill(fpSpread1, response);
			fpSpread1.ResumeLayout(true);
		}
	}
}
