/*
 * Builds a fixed-layout modal dialog in code: a bold title strip on top, an OK button at the
 * bottom, and two chart holders stacked in a horizontal split between them. The chart holders and
 * title label are public, so the caller fills them before showing the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorteRo.CustomChart
{
	/// <summary>
	/// Drill-down dialog of a ratio: its parts charted as performance (top) and as values
	/// (bottom), under a title naming the ratio.
	/// </summary>
	public class DetailsPresentation : Form
	{
		public Label labelTitle;
		public CustomChartPriceActionHolder drillDownHolderPerformance;
		public CustomChartPriceActionHolder drillDownHolderAbsolute;
		private SplitContainer splitContainerCharts;
		private Button buttonOK;

		public DetailsPresentation()
		{
			labelTitle = new Label();
			drillDownHolderPerformance = new CustomChartPriceActionHolder();
			drillDownHolderAbsolute = new CustomChartPriceActionHolder();
			splitContainerCharts = new SplitContainer();
			buttonOK = new Button();

			labelTitle.Dock = DockStyle.Top;
			labelTitle.Height = 24;
			labelTitle.Font = new Font(labelTitle.Font, FontStyle.Bold);

			splitContainerCharts.Dock = DockStyle.Fill;
			splitContainerCharts.Orientation = Orientation.Horizontal;
			drillDownHolderPerformance.Dock = DockStyle.Fill;
			drillDownHolderAbsolute.Dock = DockStyle.Fill;
			splitContainerCharts.Panel1.Controls.Add(drillDownHolderPerformance);
			splitContainerCharts.Panel2.Controls.Add(drillDownHolderAbsolute);

			buttonOK.Text = "OK";
			buttonOK.Dock = DockStyle.Bottom;
			buttonOK.DialogResult = DialogResult.OK;

			// The fill container is added first so that docking places it last, where it takes
			// only the space left between the title above and the button below. Changing this
			// order can make the charts run under the title or the button.
			Controls.Add(splitContainerCharts);
			Controls.Add(labelTitle);
			Controls.Add(buttonOK);
			// With DialogResult set on the button, clicking it closes the dialog when shown
			// modally, and as AcceptButton the Enter key does the same.
			AcceptButton = buttonOK;
			Size = new Size(800, 700);
			StartPosition = FormStartPosition.CenterParent;
			Text = "Details";
		}
	}
}
