using System;
using System.Windows.Forms;

namespace DorteRo.BaseControls
{
	/// <summary>
	/// The relative price chart window of PriceActionRelativePanelHolder. The native chart
	/// library is not part of this installation, so the window made here is a plain label on
	/// the panel that shows the chart settings it was given.
	/// </summary>
	public static class Win32ChartWrapper
	{
		private const string ChartLabelName = "IcaChartWindow";

		public static void CreateIcaWnd(IntPtr parent, string parm, System.Text.StringBuilder wndInitStr)
		{
			Control panel = Control.FromHandle(parent);
			if (panel == null)
			{
				return;
			}
			DestroyIcaWnd(parent);
			Label label = new Label();
			label.Name = ChartLabelName;
			label.Dock = DockStyle.Fill;
			label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			panel.Controls.Add(label);
			UpdateIcaWnd(parent, parm, wndInitStr);
		}

		public static void UpdateIcaWnd(IntPtr parent, string parm, System.Text.StringBuilder wndInitStr)
		{
			Control panel = Control.FromHandle(parent);
			if (panel == null || !panel.Controls.ContainsKey(ChartLabelName))
			{
				return;
			}
			panel.Controls[ChartLabelName].Text = "Relative price chart is not available.\n" + parm;
		}

		public static void RefreshIcaWnd(IntPtr parent)
		{
			Control panel = Control.FromHandle(parent);
			if (panel != null)
			{
				panel.Refresh();
			}
		}

		public static void DestroyIcaWnd(IntPtr parent)
		{
			Control panel = Control.FromHandle(parent);
			if (panel != null && panel.Controls.ContainsKey(ChartLabelName))
			{
				Control label = panel.Controls[ChartLabelName];
				panel.Controls.Remove(label);
				label.Dispose();
			}
		}
	}
}
