/*
 * Applies the current color palette to this holder's toolbar, top panel and chart series, and
 * reports the narrowest width the holder needs. When the holder is part of a report, the report
 * palette supplies the background and chart palette; the label and series colors always come from
 * the common palette.
 */
using System.Drawing;
using System.Windows.Forms;
using DorteRo.commonManagement;
using DorteRo.BaseControls;
using Infragistics.Win;

namespace DorteRo.PriceActions.Technical
{
	public partial class TechnicalAnalisisHolder : BaseHolderControl
	{
		public override void SetThemesAndColorPalette()
		{
			Color c = CommonFunctions.commonPalete.backColor;
			// A report-embedded holder takes the report background instead of the common one.
			if(this.whoI == whoIam.partOfReport)
			{
				c = CommonFunctions.commonReportPalete.backColor;
			}

			for (int x = 0; x < ToolbarsManager.Tools.Count; x++)
			{
				ToolbarsManager.Tools[x].SharedProps.AppearancesSmall.Appearance.BackColor = c;
				ToolbarsManager.Tools[x].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = c;
				// A tool may have no InstanceProps, so its appearance is set only when present.
				if (ToolbarsManager.Tools[x].InstanceProps != null)
				{
					ToolbarsManager.Tools[x].InstanceProps.AppearancesSmall.Appearance.BackColor = c;
					ToolbarsManager.Tools[x].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = c;
				}
			}

			ToolbarsManager.Appearance.BackColor = c;
			topPanel.BackColor = c;
			label2.ForeColor = CommonFunctions.commonPalete.taPriceColor;


			line1.Color = CommonFunctions.commonPalete.taPriceColor;
			candle1.Brush.Color = CommonFunctions.commonPalete.taPriceColor;
			candle2.Brush.Color = CommonFunctions.commonPalete.taPriceColor;

			line2.Color = CommonFunctions.commonPalete.taOverlayIColor;
			line3.Color = CommonFunctions.commonPalete.taOverlayIColor;
			line4.Color = CommonFunctions.commonPalete.taOverlayIColor;
			points1.Pointer.Brush.Color = CommonFunctions.commonPalete.taOverlayIColor;

			line5.Color = CommonFunctions.commonPalete.taOverlayIIColor;
			line6.Color = CommonFunctions.commonPalete.taOverlayIIColor;
			line7.Color = CommonFunctions.commonPalete.taOverlayIIColor;
			points2.Pointer.Brush.Color = CommonFunctions.commonPalete.taOverlayIIColor;

			// Both candle series get identical high-low pen and up/down close colors.
			candle2.HighLowPen.Color = CommonFunctions.commonPalete.taHiLoColor;
			candle1.HighLowPen.Color = CommonFunctions.commonPalete.taHiLoColor;
			candle2.UpCloseColor = CommonFunctions.commonPalete.taUpCloseColor;
			candle1.UpCloseColor = CommonFunctions.commonPalete.taUpCloseColor;
			candle2.DownCloseColor = CommonFunctions.commonPalete.taDownCloseColor;
			candle1.DownCloseColor = CommonFunctions.commonPalete.taDownCloseColor;

			// Repeats the report check to pick which palette topChart gets.
			SetPaletteToChart(topChart, this.whoI != whoIam.partOfReport ? CommonFunctions.commonPalete :
				CommonFunctions.commonReportPalete, false);
		}

		public override int GetMinimumDimention()
		{
			// Requires at least one toolbar; a 300-pixel-wide first toolbar gives 310.
			return this.ToolbarsManager.Toolbars[0].Width + 10;
		}
	}
}
