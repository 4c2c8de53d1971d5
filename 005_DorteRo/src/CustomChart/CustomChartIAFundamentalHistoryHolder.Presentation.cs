using System;
using System.Windows.Forms;

namespace DorteRo.CustomChart
{
	public partial class CustomChartIAFundamentalHistoryHolder
	{
	}
}
