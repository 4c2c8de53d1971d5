using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;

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
		/// Writes each response row to the cell its tkrCell names: a column letter and a row
		/// number, so "C6" is column 2 of row 5. The number format is the row's frm, or by its
		/// server format "1" whole numbers, "2" one decimal, anything else as sent. Unknown
		/// values show "N/A".
		/// </summary>
		private void FillSpread(DataRow[] response) {
			ClearSpread();
			if (response == null) {
				return;
			}
			fpSpread1.SuspendLayout();
			foreach (DataRow row in response) {
				string key = row["tkrCell"] as string;
				if (string.IsNullOrEmpty(key) || key.Length < 2) {
					continue;
				}
				int col = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(char.ToUpperInvariant(key[0]));
				int line;
				if (col < 0 || !int.TryParse(key.Substring(1), out line) || line < 1) {
					continue;
				}
				string value = row["value"] as string ?? string.Empty;
				string format = row["frm"] as string ?? string.Empty;
				if (format.Length == 0 || format == "Aw") {
					string serverFormat = row["srvFrm"] as string ?? string.Empty;
					format = serverFormat == "1" ? "#,##0" : serverFormat == "2" ? "#,##0.0" : string.Empty;
				}
				string text;
				if (value.Length == 0 || value.IndexOf("N/A") != -1 || value.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1) {
					text = "N/A";
				} else if (format.Length != 0 && CommonFunctions.ValidateValue(value)) {
					text = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture).ToString(format);
				} else {
					text = value;
				}
				if (fpSpread1.Sheets[0].RowCount < line) {
					fpSpread1.Sheets[0].RowCount = line;
				}
				if (fpSpread1.Sheets[0].ColumnCount <= col) {
					fpSpread1.Sheets[0].ColumnCount = col + 1;
				}
				fpSpread1.Sheets[0].Cells[line - 1, col].Value = text;
			}
			fpSpread1.ResumeLayout(true);
		}
	}
}
