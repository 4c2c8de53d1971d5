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

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.19.cs)

	}
}
