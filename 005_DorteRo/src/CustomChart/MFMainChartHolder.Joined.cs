using System;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Drawing.Drawing2D;
using System.Text;
using DorteRo.CustomChart;
using DorteRo.BaseControls;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using DorteRo.commonGUI;
using DorteRo.Constants;
using FarPoint.Win;
using FarPoint.Win.Spread;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Data;
using DorteRo.commonManagement;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Infragistics.Win.UltraWinEditors;
using FarPoint.Win.Spread.CellType;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Themes;
using Steema.TeeChart.Tools;
using DorteRo.KeyStats;
using DorteRo.Properties;
using Steema.TeeChart;
using DorteRo.KeyStats.KeyStatsCommon;
using ZBaseWrapper.CommonParts.LANSAROTextBox;
using ZBaseWrapper;
using DorteRo.MFKeyCenter;

namespace DorteRo.CustomChart
{
	/// <summary>
	/// Members this holder calls that stand in a sibling holder of the same family; joined here.
	/// </summary>
	public partial class MFMainChartHolder
	{
		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.19.cs)

		// Joined from CustomChartEmbededHolder (CustomChartEmbededHolder.6.Designer.cs)

		// Joined from CustomChartEmbededHolder (CustomChartEmbededHolder.6.Designer.cs)

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.19.cs)

        private void SaveChartSettingsAs()
        {
            // Files default to the Inputs folder of the shared area when one is configured, and to
            // the Inputs folder of the user root otherwise.
            if (DorteRo.Properties.Settings.Default.DirectotyOfSharingArea.Length > 0)
            {
                saveFileDialog.InitialDirectory = String.Format("{0}\\Inputs", DorteRo.Properties.Settings.Default.DirectotyOfSharingArea);
            }
            else
            {
                saveFileDialog.InitialDirectory = DorteRo.Constants.ConstantsHolder.userRootDir + "\\Inputs";
            }

            // Nothing is saved or changed when the dialog is cancelled.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.SaveCurrentChartsSetings(saveFileDialog.FileName);
                this.InitTitles();
                topChart.Refresh();
                // The changed flag is cleared only after a save into the chosen file.
                chartWasChanged = false;
            }
        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.19.cs)

	}
}
