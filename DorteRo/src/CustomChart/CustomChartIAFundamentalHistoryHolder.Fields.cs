using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;
using DorteRo.Constants;

namespace DorteRo.CustomChart
{
	/// <summary>
	/// Fields of the holder that its pieces use: the designer controls created in InitializeComponent
	/// and the state the drawing code keeps between calls.
	/// </summary>
	public partial class CustomChartIAFundamentalHistoryHolder : BaseCustomChartHolderControl
	{
	}
}
