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

        private void HidePanels()
        {
            // The flag is raised only while the panels are hidden, so VisibleChanged handlers can
            // tell a programmatic hide from other visibility changes.
            itIsTimeForPanelsHide = true;
            panelTechical.Visible = false;
            panelAddLine.Visible = false;
            itIsTimeForPanelsHide = false;
        }

		// Joined from CustomChartEmbededHolder (CustomChartEmbededHolder.6.Designer.cs)

		// Joined from CustomChartEmbededHolder (CustomChartEmbededHolder.6.Designer.cs)

        private void displayIntervalChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!colorLineRight.Active && !colorLineLeft.Active)
            {
                ClearIntervalChange();
            }
            if (dataIsDisplayed)
            {
                displayDataToolStripMenuItem.Text = "Display Data";
                dataIsDisplayed = false;
                colorLineCursor.Active = dataIsDisplayed;
                colorLineHoriz.Active = dataIsDisplayed;
                cursorTool1.Active = dataIsDisplayed;
                InitTitles();
                RestoreSeriesTitles();
            }
            InitIntervalChangeView(sender, e);
        }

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

        private StringBuilder CreateTechOvrAndIndDescription()
        {
            StringBuilder sMainDescript = new StringBuilder();
            // The format argument has no placeholder and is ignored; only the root tag is written.
            sMainDescript.AppendFormat("<rootOvrAndInd>", 1);

            sMainDescript.AppendFormat("<holderVersion>{0}</holderVersion>", holderVersion);

            sMainDescript.AppendFormat("<display ");
            // A null title is written as a single space. The restore trims it to empty and reads
            // it back as null.
            if (currentTechnicalTitle != null)
            {
                // substitute main ticker of saved tecnical indicators as MainTicker  
                if (currentTechnicalTitle.IndexOf(context.ticker) != -1)
                {
                    sMainDescript.AppendFormat("currentTechnicalTitle=\"{0}\" ", currentTechnicalTitle.Replace(context.ticker, "MainTicker").Trim());
                }
                else
                {
                    sMainDescript.AppendFormat("currentTechnicalTitle=\"{0}\" ", currentTechnicalTitle);
                }
            }
            else
            {
                sMainDescript.AppendFormat("currentTechnicalTitle=\"{0}\" ", " ");
            }
            sMainDescript.Append("/> ");


            sMainDescript.Append("<overlayFirst ");
            // Each block stores the combo index and every parameter's range, step and value. The
            // restore reads all of these attribute names without null checks, so renaming one here
            // breaks restoring for older and newer strings alike.
            sMainDescript.AppendFormat("SelectedIndex=\"{0}\" ", firstOverlayCB.SelectedIndex);
            sMainDescript.AppendFormat("firstOvrPrm1DecimalPlaces=\"{0}\" ", firstOvrPrm1.DecimalPlaces);
            sMainDescript.AppendFormat("firstOvrPrm1Maximum=\"{0}\" ", firstOvrPrm1.Maximum);
            sMainDescript.AppendFormat("firstOvrPrm1Minimum=\"{0}\" ", firstOvrPrm1.Minimum);
            sMainDescript.AppendFormat("firstOvrPrm1Increment=\"{0}\" ", firstOvrPrm1.Increment);
            sMainDescript.AppendFormat("firstOvrPrm1Value=\"{0}\" ", firstOvrPrm1.Value);

            sMainDescript.AppendFormat("firstOvrPrm2DecimalPlaces=\"{0}\" ", firstOvrPrm2.DecimalPlaces);
            sMainDescript.AppendFormat("firstOvrPrm2Maximum=\"{0}\" ", firstOvrPrm2.Maximum);
            sMainDescript.AppendFormat("firstOvrPrm2Minimum=\"{0}\" ", firstOvrPrm2.Minimum);
            sMainDescript.AppendFormat("firstOvrPrm2Increment=\"{0}\" ", firstOvrPrm2.Increment);
            sMainDescript.AppendFormat("firstOvrPrm2Value=\"{0}\" ", firstOvrPrm2.Value);

            sMainDescript.AppendFormat("firstOvrPrm3DecimalPlaces=\"{0}\" ", firstOvrPrm3.DecimalPlaces);
            sMainDescript.AppendFormat("firstOvrPrm3Maximum=\"{0}\" ", firstOvrPrm3.Maximum);
            sMainDescript.AppendFormat("firstOvrPrm3Minimum=\"{0}\" ", firstOvrPrm3.Minimum);
            sMainDescript.AppendFormat("firstOvrPrm3Increment=\"{0}\" ", firstOvrPrm3.Increment);
            sMainDescript.AppendFormat("firstOvrPrm3Value=\"{0}\" ", firstOvrPrm3.Value);
            sMainDescript.Append("/> ");

            sMainDescript.Append("<overlaySecond ");
            sMainDescript.AppendFormat("SelectedIndex=\"{0}\" ", secondOverlayCB.SelectedIndex);
            sMainDescript.AppendFormat("secondOvrPrm1DecimalPlaces=\"{0}\" ", secondOvrPrm1.DecimalPlaces);
            sMainDescript.AppendFormat("secondOvrPrm1Maximum=\"{0}\" ", secondOvrPrm1.Maximum);
            sMainDescript.AppendFormat("secondOvrPrm1Minimum=\"{0}\" ", secondOvrPrm1.Minimum);
            sMainDescript.AppendFormat("secondOvrPrm1Increment=\"{0}\" ", secondOvrPrm1.Increment);
            sMainDescript.AppendFormat("secondOvrPrm1Value=\"{0}\" ", secondOvrPrm1.Value);

            sMainDescript.AppendFormat("secondOvrPrm2DecimalPlaces=\"{0}\" ", secondOvrPrm2.DecimalPlaces);
            sMainDescript.AppendFormat("secondOvrPrm2Maximum=\"{0}\" ", secondOvrPrm2.Maximum);
            sMainDescript.AppendFormat("secondOvrPrm2Minimum=\"{0}\" ", secondOvrPrm2.Minimum);
            sMainDescript.AppendFormat("secondOvrPrm2Increment=\"{0}\" ", secondOvrPrm2.Increment);
            sMainDescript.AppendFormat("secondOvrPrm2Value=\"{0}\" ", secondOvrPrm2.Value);

            sMainDescript.AppendFormat("secondOvrPrm3DecimalPlaces=\"{0}\" ", secondOvrPrm3.DecimalPlaces);
            sMainDescript.AppendFormat("secondOvrPrm3Maximum=\"{0}\" ", secondOvrPrm3.Maximum);
            sMainDescript.AppendFormat("secondOvrPrm3Minimum=\"{0}\" ", secondOvrPrm3.Minimum);
            sMainDescript.AppendFormat("secondOvrPrm3Increment=\"{0}\" ", secondOvrPrm3.Increment);
            sMainDescript.AppendFormat("secondOvrPrm3Value=\"{0}\" ", secondOvrPrm3.Value);
            sMainDescript.Append("/> ");

            sMainDescript.Append("<indicatorFirst ");
            sMainDescript.AppendFormat("SelectedIndex=\"{0}\" ", firstIndCB.SelectedIndex);
            sMainDescript.AppendFormat("firstIndPrm1DecimalPlaces=\"{0}\" ", firstIndPrm1.DecimalPlaces);
            sMainDescript.AppendFormat("firstIndPrm1Maximum=\"{0}\" ", firstIndPrm1.Maximum);
            sMainDescript.AppendFormat("firstIndPrm1Minimum=\"{0}\" ", firstIndPrm1.Minimum);
            sMainDescript.AppendFormat("firstIndPrm1Increment=\"{0}\" ", firstIndPrm1.Increment);
            sMainDescript.AppendFormat("firstIndPrm1Value=\"{0}\" ", firstIndPrm1.Value);

            sMainDescript.AppendFormat("firstIndPrm2DecimalPlaces=\"{0}\" ", firstIndPrm2.DecimalPlaces);
            sMainDescript.AppendFormat("firstIndPrm2Maximum=\"{0}\" ", firstIndPrm2.Maximum);
            sMainDescript.AppendFormat("firstIndPrm2Minimum=\"{0}\" ", firstIndPrm2.Minimum);
            sMainDescript.AppendFormat("firstIndPrm2Increment=\"{0}\" ", firstIndPrm2.Increment);
            sMainDescript.AppendFormat("firstIndPrm2Value=\"{0}\" ", firstIndPrm2.Value);

            sMainDescript.AppendFormat("firstIndPrm3DecimalPlaces=\"{0}\" ", firstIndPrm3.DecimalPlaces);
            sMainDescript.AppendFormat("firstIndPrm3Maximum=\"{0}\" ", firstIndPrm3.Maximum);
            sMainDescript.AppendFormat("firstIndPrm3Minimum=\"{0}\" ", firstIndPrm3.Minimum);
            sMainDescript.AppendFormat("firstIndPrm3Increment=\"{0}\" ", firstIndPrm3.Increment);
            sMainDescript.AppendFormat("firstIndPrm3Value=\"{0}\" ", firstIndPrm3.Value);
            sMainDescript.Append("/> ");

            sMainDescript.Append("<indicatorSecond ");
            sMainDescript.AppendFormat("SelectedIndex=\"{0}\" ", secondIndCB.SelectedIndex);
            sMainDescript.AppendFormat("secondIndPrm1DecimalPlaces=\"{0}\" ", secondIndPrm1.DecimalPlaces);
            sMainDescript.AppendFormat("secondIndPrm1Maximum=\"{0}\" ", secondIndPrm1.Maximum);
            sMainDescript.AppendFormat("secondIndPrm1Minimum=\"{0}\" ", secondIndPrm1.Minimum);
            sMainDescript.AppendFormat("secondIndPrm1Increment=\"{0}\" ", secondIndPrm1.Increment);
            sMainDescript.AppendFormat("secondIndPrm1Value=\"{0}\" ", secondIndPrm1.Value);

            sMainDescript.AppendFormat("secondIndPrm2DecimalPlaces=\"{0}\" ", secondIndPrm2.DecimalPlaces);
            sMainDescript.AppendFormat("secondIndPrm2Maximum=\"{0}\" ", secondIndPrm2.Maximum);
            sMainDescript.AppendFormat("secondIndPrm2Minimum=\"{0}\" ", secondIndPrm2.Minimum);
            sMainDescript.AppendFormat("secondIndPrm2Increment=\"{0}\" ", secondIndPrm2.Increment);
            sMainDescript.AppendFormat("secondIndPrm2Value=\"{0}\" ", secondIndPrm2.Value);

            sMainDescript.AppendFormat("secondIndPrm3DecimalPlaces=\"{0}\" ", secondIndPrm3.DecimalPlaces);
            sMainDescript.AppendFormat("secondIndPrm3Maximum=\"{0}\" ", secondIndPrm3.Maximum);
            sMainDescript.AppendFormat("secondIndPrm3Minimum=\"{0}\" ", secondIndPrm3.Minimum);
            sMainDescript.AppendFormat("secondIndPrm3Increment=\"{0}\" ", secondIndPrm3.Increment);
            sMainDescript.AppendFormat("secondIndPrm3Value=\"{0}\" ", secondIndPrm3.Value);
            sMainDescript.Append("/> ");


            // The result must parse as one XML element; SetRestoringTechOvrAndIndSettings loads it
            // with LoadXml.
            sMainDescript.Append("</rootOvrAndInd> ");

            return sMainDescript;
        }

	}
}
