using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Collections.Specialized;
using DorteRo.MFKeyCenter;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using FarPoint.Win.Spread;
using Steema.TeeChart;
using Steema.TeeChart.Styles;

namespace DorteRo.CustomChart
{
    /// <summary>
    /// Members the fund-vs-fund chart has in the same form as the mutual-fund center and the other
    /// custom charts of the same family.
    /// </summary>
    public partial class FoundVsFound
    {
		// As in MFKeyCenterHolderControl

		private void FillSpreadsRow(DataRow[] response, FpSpread spread, int rowToWrite)
		{
			string cellText = null;
			string format = null;
			string serverFormat = null;
			int column = -1;
			int row = -1;
			string tickerCell = string.Empty;
			string transformKey = string.Empty;
			string name = string.Empty;
			for (int i = 0; i < response.Length; i++)
			{
				tickerCell = (string)response[i]["tkrCell"];
				if (tickerCell == "")
				{
					continue;
				}
				cellText = (string)response[i]["value"];
				serverFormat = (string)response[i]["srvFrm"];
				format = (string)response[i]["frm"];
				transformKey = (string)response[i]["trnsf"];
				name = (string)response[i]["name"];
				// Empty values and any value containing "ERROR" (any case) become "N/A". Such
				// cells skip Transform and keep a null cellValue, so the cell is written as empty,
				// not as the text "N/A".
				if (cellText.Length == 0 || cellText.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
				{
					format = "";
					cellText = "N/A";
				}
				else if (format == "" || format == null)
				{
					switch (serverFormat)
					{
					// Server format codes map to "#0" for 1, "#0.0" for 2 and no formatting for 3.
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
				row = rowToWrite;
				// The column comes from the first letter of tkrCell, so "A…" is column 0 and "C…"
				// is column 2. Any other first character gives -1.
				column = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(tickerCell[0]);
				if (cellText.IndexOf("N/A", StringComparison.OrdinalIgnoreCase) == -1 && transformKey.Length != 0)
				{
					cellText = Transform(row, column, cellText, transformKey);
				}
				string cellValue = null;
				// A .NET "%" format multiplies by 100, so percent values are divided by 100 first.
				// For example, 12.5 with "0.0%" becomes 0.125 and prints as "12.5%".
				bool isPercent = format.IndexOf('%') != -1;
				if (cellText.IndexOf("N/A") == -1)
				{
					if (name == "MFName")
					{
						// Fund names are cut to 28 characters.
						if (cellText.Length > 28)
						{
							cellValue = cellText.Substring(0, 28);
						}
						else
						{
							cellValue = cellText;
						}
					}
					else if (format.Length != 0)
					{
						if (CommonFunctions.ValidateValue(cellText))
						{
							cellValue = ((!isPercent) ? Convert.ToDouble(cellText).ToString(format) : (Convert.ToDouble(cellText) / 100.0).ToString(format));
						}
						else
						{
							cellValue = "";
						}
					}
					else
					{
						cellValue = cellText;
					}
				}
				spread.Sheets[0].Cells[row, column].Value = cellValue;
			}
		}

		// As in MFMainChartHolder
		private void SetLabelType(Label labelType, string selectedType)
		{
			switch (selectedType)
			{
			case "GSECT":
				labelType.Text = "G Sector:";
				return;
			case "SECT":
				labelType.Text = "Sector:";
				return;
			case "MIND":
				labelType.Text = "Industry:";
				return;
			case "XIND":
				labelType.Text = "SubIndustry:";
				return;
			case "ETFTKR":
				labelType.Text = "ETF Ticker:";
				return;
			case "MFTKR":
				labelType.Text = "MF Ticker:";
				return;
			case "TKR":
				labelType.Text = "Ticker:";
				return;
			case "Economic":
				labelType.Text = "Economic:";
				return;
			}
			// Any type not listed, including null, is labelled as indices.
			labelType.Text = "Indices:";
		}

		// As in CustomChartEmbededHolder

        /// <summary>
        /// The fund-vs-fund view keeps no chart settings file of its own: the funds come from the
        /// mutual-fund center each time it is opened.
        /// </summary>
        private new void SaveCurrentChartsSetings(string path)
        {
        }

        /// <summary>
        /// Transformation keys of the fund-vs-fund sheets are not used: values are shown as
        /// the server formatted them.
        /// </summary>
        private string Transform(int row, int col, string svalue, string transformKey)
        {
            return svalue;
        }

        /// <summary>
        /// Hides the panel used to add a fund line.
        /// </summary>
        protected override void HidePanels()
        {
            panelAddLine.Visible = false;
        }

        /// <summary>
        /// Gives each fund line its base name back as title.
        /// </summary>
        protected override void RestoreSeriesTitles()
        {
            foreach (KeyValuePair<string, Series> kvSeries in dictOfMainSeries)
                kvSeries.Value.Title = GetBaseName(kvSeries.Key);
        }
    }
}
