/*
 * Fills the statistics series and paints ticker labels at the right ends of the chart lines.
 * FillStatistics wraps the three AddLine calls in one StartEdit/EndEdit pair on seriesStatistics.
 * It skips all three when the control renders as part of a report and the PrintStatistic setting
 * is off. After each chart paint, topChart_AfterDraw takes the last point of a company line and of
 * a comparison line, spreads the two labels apart when they would overlap, and passes text,
 * colours and positions to CommonFunctions.DrawTickers. Closing the context menu or leaving a
 * toolbar element forces a repaint, so the labels are drawn again.
 */
using System.Drawing;
using System.Windows.Forms;

using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Properties;


namespace DorteRo.KeyStats.KeyStatsCommon
{
    public partial class LiqMargLeverHolder : BaseHolderControl
    {
        public void FillStatistics()
        {
            // In report mode the statistics series is left untouched when printing of statistics
            // is turned off in the settings.
            if (whoI == BaseHolderControl.whoIam.partOfReport && Settings.Default.PrintStatistic == false)
                return;

            // The three AddLine calls sit between StartEdit and EndEdit so the series takes their
            // changes as one batch.
            seriesStatistics.StartEdit();
            this.AddLine1();
            this.AddLine2();
            this.AddLine3();
            seriesStatistics.EndEdit();
        }

        private void ToolbarsManager_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            // Invalidating with true also repaints child controls, which reruns topChart_AfterDraw
            // and redraws the ticker labels.
            this.topChart.Invalidate(true);
        }

        private void contextMenuStripChart_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            this.topChart.Invalidate(true);
        }

        private void topChart_AfterDraw(object sender, Graphics3D g)
        {
            // Handles are refreshed on every paint, even when no line is active.
            this.lansaroDrawings.RefreshHandles();

            if (this.line1.Active || this.line4.Active || this.line2.Active || this.line5.Active)
            {
                string sCompanyPosMarkText = string.Empty;
                string sRelativePosMarkText = string.Empty;
                Color cCompanyColor = Color.Empty;
                Color cRelativeColor = Color.Empty;
                // -1 marks a label for which no point was found; the overlap check below runs only
                // when both labels have a Y position.
                int iCompanyXPos = -1;
                int iCompanyYPos = -1;
                int iRelativeXPos = -1;
                int iRelativeYPos = -1;

                // line4 wins over line1 for the company label, which is placed at the last point
                // of the chosen line and shows ": " plus its formatted value.
                if (this.line4.Active && this.line4.Count > 0)
                {
                    iCompanyXPos = this.line4.CalcXPos(this.line4.YValues.Count - 1);
                    iCompanyYPos = this.line4.CalcYPos(this.line4.YValues.Count - 1);
                    cCompanyColor = this.line4.Brush.Color;

                    sCompanyPosMarkText = ": " + FormatValueByState(this.line4.ValueMarkText(this.line4.YValues.Count - 1));
                }
                else if (this.line1.Active && this.line1.Count > 0)
                {
                    iCompanyXPos = this.line1.CalcXPos(this.line1.YValues.Count - 1);
                    iCompanyYPos = this.line1.CalcYPos(this.line1.YValues.Count - 1);
                    cCompanyColor = this.line1.Brush.Color;

                    sCompanyPosMarkText = ": " + FormatValueByState(this.line1.ValueMarkText(this.line1.YValues.Count - 1));
                }

                // Likewise line5 wins over line2 for the comparison label.
                if (this.line5.Active && this.line5.Count > 0)
                {
                    iRelativeXPos = this.line5.CalcXPos(this.line5.YValues.Count - 1);
                    iRelativeYPos = this.line5.CalcYPos(this.line5.YValues.Count - 1);
                    cRelativeColor = this.line5.Brush.Color;

                    sRelativePosMarkText = ": " + FormatValueByState(this.line5.ValueMarkText(this.line5.YValues.Count - 1));
                }
                else if (this.line2.Active && this.line2.Count > 0)
                {
                    iRelativeXPos = this.line2.CalcXPos(this.line2.YValues.Count - 1);
                    iRelativeYPos = this.line2.CalcYPos(this.line2.YValues.Count - 1);
                    cRelativeColor = this.line2.Brush.Color;

                    sRelativePosMarkText = ": " + FormatValueByState(this.line2.ValueMarkText(this.line2.YValues.Count - 1));
                }

                if (iCompanyYPos != -1 && iRelativeYPos != -1)
                {
                    // Labels closer than 17 pixels vertically are spread apart by moving the lower
                    // one (larger Y) to 18 pixels below the other. For example, company Y 100 and
                    // comparison Y 110 give comparison Y 118; comparison Y 90 and company Y 100
                    // give company Y 108.
                    if (iRelativeYPos >= iCompanyYPos && (iRelativeYPos - iCompanyYPos) < 17)
                        iRelativeYPos = iCompanyYPos + 18;
                    else
                        if (iRelativeYPos < iCompanyYPos && (iCompanyYPos - iRelativeYPos) < 17)
                            iCompanyYPos = iRelativeYPos + 18;
                }

                // Each label is the ticker name followed by the mark text, which stays empty when
                // that side had no point.
                string sCompanyDrawText = this.context.ticker + sCompanyPosMarkText;
                string sRelativeDrawText = this.context.compareTicker + sRelativePosMarkText;

                CommonFunctions.DrawTickers(g,
                                   this.topChart.Chart,
                                   this.ToolbarsManager,
                                   sCompanyDrawText,
                                   sRelativeDrawText,
                                   cCompanyColor,
                                   cRelativeColor,
                                   iCompanyXPos,
                                   iCompanyYPos,
                                   iRelativeXPos,
                                   iRelativeYPos);
            }
        }

        private enum ViewButtonState
        {
            hvBar,
            hvLine
        }
    }
}
