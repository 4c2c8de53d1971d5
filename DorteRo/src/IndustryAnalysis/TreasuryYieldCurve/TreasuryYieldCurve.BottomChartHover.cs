/*
 * Re-applies the last recorded mouse-move position to the bottom chart's cursor on hover,
 * restoring the context menu's items and look and driving cursorTool1_Change with a built event
 * and then lastEvent.
 */
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using DorteRo.BaseControls;


namespace DorteRo.IndustryAnalysis.TreasuryYieldCurve
{
	public partial class TreasuryYieldCurve : BaseHolderControl
	{
		private void bottomChart_MouseHover(object sender, EventArgs e)
		{
			if (this.cursorTool1.FollowMouse)
			{
				if (this.efromMove != null)
				{
					Rectangle rect = this.bottomChart.Bounds;
					if (rect.Contains(new Point(efromMove.X, efromMove.Y)))
					{
						Rectangle sbounds = this.bottomChart.Legend.ShapeBounds;
						// Hovering over the legend leaves the cursor and menu unchanged.
						if (sbounds.Contains(new Point(efromMove.X, efromMove.Y)))
						{
							return;
						}

						this.contextMenuStripChart.Opacity = 100;
						this.contextMenuStripChart.DropShadowEnabled = false;
						// Each item is made visible again, so the menu shows its full list.
						for (int i = 0; i < this.contextMenuStripChart.Items.Count; i++)
						{
							this.contextMenuStripChart.Items[i].Visible = true;
						}

						this.mouseIsDown = true;
						cursorTool1.FollowMouse = true;
						cursorTool1.Series = line1;
						cursorTool1.XValue = line1.XScreenToValue(efromMove.Location.X);
						CursorChangeEventArgs e2 = new CursorChangeEventArgs();
						e2.XValue = line1.XScreenToValue(bottomChart.PointToScreen(efromMove.Location).X);
						e2.x = efromMove.Location.X;
						cursorTool1_Change(null, e2);
						// lastEvent is passed after e2, so its values are the last ones the
						// handler receives.
						cursorTool1_Change(null, lastEvent);
						Application.DoEvents();
					}
				}
			}
		}
	}
}
