#pragma warning disable IDE0044

using System;
using DorteRo.commonManagement;
using System.Drawing;
using System.Windows.Forms;

namespace DorteRo.MFKeyCenter
{
    partial class MFKeyCenterHolderControl : DorteRo.BaseControls.BaseHolderControl
    {
        private void tabControlOverview_VisibleChanged(object sender, EventArgs e)
        {
            labelOverview.Top = 0;
            labelOverview.Left = tabControlOverview.Left;
            if (tabControlOverview.Width == panelSpreadFFPad.Width)
            {
                labelOverview.Width = tabControlOverview.Width;
            }
            else
            {
                labelOverview.Width = tabControlOverview.Width - 16;
            }

            panelButtons.Top = tabControlOverview.Top;
            panelButtons.Left = tabControlOverview.Left;
            panelButtons.Width = tabControlOverview.Width;

            labelOverview.Visible = tabControlOverview.Visible;
            panelButtons.Visible = tabControlOverview.Visible;
            if (panelButtons.Visible)
            {
                panelButtons.BringToFront();
                buttonFundObjectives_Click(sender, e);
            }
        }

        private void CorrectFont(Button button)
        {
            if (button.FlatStyle == FlatStyle.Standard)
            {
                button.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular,
                                            GraphicsUnit.Point, 0);
            }
            else
            {
                button.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            }

        }

        private void buttonFundObjectives_Click(object sender, EventArgs e)
        {
            panelButtons.Left = tabControlOverview.Left;
            panelButtons.Width = tabControlOverview.Width;
            buttonFundObjectives.FlatStyle = FlatStyle.Flat;
            buttonHoldings.FlatStyle = FlatStyle.Standard;
            buttonStyleAnalysis.FlatStyle = FlatStyle.Standard;
            buttonRiskAnalysis.FlatStyle = FlatStyle.Standard;
            buttonSnapShotAndRatings.FlatStyle = FlatStyle.Standard;
            SetFont();
            tabControlOverview.SelectedTab = tabPageFundObjectives;

            if (fpSpreadFundObjectives.Sheets[0].ActiveRowIndex < 3)
            {
                fpSpreadFundObjectives.Sheets[0].ActiveRowIndex = 3;
            }
        }

        private void SetFont()
        {
            CorrectFont(buttonFundObjectives);
            CorrectFont(buttonHoldings);
            CorrectFont(buttonStyleAnalysis);
            CorrectFont(buttonRiskAnalysis);
            CorrectFont(buttonSnapShotAndRatings);
        }

        private void buttonHoldings_Click(object sender, EventArgs e)
        {
            panelButtons.Left = tabControlOverview.Left;
            panelButtons.Width = tabControlOverview.Width;
            buttonFundObjectives.FlatStyle = FlatStyle.Standard;
            buttonHoldings.FlatStyle = FlatStyle.Flat;
            buttonStyleAnalysis.FlatStyle = FlatStyle.Standard;
            buttonRiskAnalysis.FlatStyle = FlatStyle.Standard;
            buttonSnapShotAndRatings.FlatStyle = FlatStyle.Standard;
            SetFont();
            tabControlOverview.SelectedTab = tabPageHoldingsOverview;

            if (fpSpreadHoldingsOverview.Sheets[0].ActiveRowIndex < 3)
            {
                fpSpreadHoldingsOverview.Sheets[0].ActiveRowIndex = 3;
            }
        }

        private void buttonStyleAnalysis_Click(object sender, EventArgs e)
        {
            panelButtons.Left = tabControlOverview.Left;
            panelButtons.Width = tabControlOverview.Width;
            buttonFundObjectives.FlatStyle = FlatStyle.Standard;
            buttonHoldings.FlatStyle = FlatStyle.Standard;
            buttonStyleAnalysis.FlatStyle = FlatStyle.Flat;
            buttonRiskAnalysis.FlatStyle = FlatStyle.Standard;
            buttonSnapShotAndRatings.FlatStyle = FlatStyle.Standard;
            SetFont();
            tabControlOverview.SelectedTab = tabPageStyleAnalysis;

            if (fpSpreadStyleAnalysisOverview.Sheets[0].ActiveRowIndex < 3)
            {
                fpSpreadStyleAnalysisOverview.Sheets[0].ActiveRowIndex = 3;
            }
        }

        private void buttonRiskAnalysis_Click(object sender, EventArgs e)
        {
            panelButtons.Left = tabControlOverview.Left;
            panelButtons.Width = tabControlOverview.Width;
            buttonFundObjectives.FlatStyle = FlatStyle.Standard;
            buttonHoldings.FlatStyle = FlatStyle.Standard;
            buttonStyleAnalysis.FlatStyle = FlatStyle.Standard;
            buttonRiskAnalysis.FlatStyle = FlatStyle.Flat;
            buttonSnapShotAndRatings.FlatStyle = FlatStyle.Standard;
            SetFont();
            tabControlOverview.SelectedTab = tabPageRiskAnalysis;

            if (fpSpreadRiskAnalysisOverview.Sheets[0].ActiveRowIndex < 3)
            {
                fpSpreadRiskAnalysisOverview.Sheets[0].ActiveRowIndex = 3;
            }
        }

        private void fpSpreadRiskAnalysisOverview_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            ShowDetails(fpSpreadRiskAnalysisOverview, e);
        }

        private void fpSpreadFundObjectives_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            ShowDetails(fpSpreadFundObjectives, e);
        }

        private void fpSpreadHoldingsOverview_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            ShowDetails(fpSpreadHoldingsOverview, e);
        }

        private void fpSpreadStyleAnalysisOverview_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            ShowDetails(fpSpreadStyleAnalysisOverview, e);
        }

        private void fpSpreadRiskAnalysisOverview_MouseMove(object sender, MouseEventArgs e)
        {
            SetCursor(fpSpreadRiskAnalysisOverview, e, toolTip8, 4);
        }

        private void fpSpreadStyleAnalysisOverview_MouseMove(object sender, MouseEventArgs e)
        {
            SetCursor(fpSpreadStyleAnalysisOverview, e, toolTip7, 4);
        }

        private void fpSpreadHoldingsOverview_MouseMove(object sender, MouseEventArgs e)
        {
            SetCursor(fpSpreadHoldingsOverview, e, toolTip6, 4);
        }

        private void fpSpreadFundObjectives_MouseMove(object sender, MouseEventArgs e)
        {
            SetCursor(fpSpreadFundObjectives, e, toolTip5, 4);
        }


        private void SetCursor(FarPoint.Win.Spread.FpSpread spread, MouseEventArgs e, ToolTip toolTip, int fromRow)
        {
            int col = 0, row = 0;
            FarPoint.Win.Spread.Model.CellRange cell = spread.GetCellFromPixel(0, 0, e.X, e.Y);
            col = cell.Column;
            row = cell.Row;
            if ((col == 1) && (row >= fromRow))
            {
                spread.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
                if (col == 1)
                {
                    toolTip.Active = true;
                }
            }
            else
            {
                spread.SetCursor(FarPoint.Win.Spread.CursorType.Normal, defaultCursor);
                toolTip.Active = false;
            }
        }


        private void ShowDetails(FarPoint.Win.Spread.FpSpread spread, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if ((e.Row > 3) && (e.Column == 1))
            {
                DoShowDettails(spread, e);
            }
        }

        private void DoShowDettails(FarPoint.Win.Spread.FpSpread spread, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            string mfTicker = (string)spread.Sheets[0].Cells[e.Row, 2].Value;

            MutualFundDetails mfd = new MutualFundDetails();
            mfd.mainForm = mainForm;
            mfd.context = context.Clone();
            mfd.context.mainMFTicker = mfTicker;
            mfd.action = this.action.Clone();
            mfd.ShowDialog();
        }

        private void toolTip5_Draw(object sender, DrawToolTipEventArgs e)
        {
            commonManagement.CommonFunctions.DrawToolTip(e);
        }

        private void toolTip6_Draw(object sender, DrawToolTipEventArgs e)
        {
            commonManagement.CommonFunctions.DrawToolTip(e);
        }

        private void toolTip7_Draw(object sender, DrawToolTipEventArgs e)
        {
            commonManagement.CommonFunctions.DrawToolTip(e);
        }
        private void toolTip8_Draw(object sender, DrawToolTipEventArgs e)
        {
            commonManagement.CommonFunctions.DrawToolTip(e);
        }

        private void fpSpreadFundVsFundReturns_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            if (fpSpreadFundVsFundReturns.Visible)
            {
                if (e.Range.Row < 3)
                {
                    fpSpreadFundVsFundReturns.Sheets[0].ActiveRowIndex = 3;
                }

                fpSpreadStyleAnalysisOverview.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadStyleAnalysisOverview.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadRiskAnalysisOverview.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadRiskAnalysisOverview.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadHoldingsOverview.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadHoldingsOverview.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadFundObjectives.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadFundObjectives.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadFundVsFundRecentReturns.Sheets[0].ActiveRowIndex = e.Range.Row + 2;
                fpSpreadFundVsFundRecentReturns.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadSnapShotAndRatings.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadSnapShotAndRatings.ShowActiveCell(
                   FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
            }
        }

        private void fpSpreadFundVsFundRecentReturns_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            if (fpSpreadFundVsFundRecentReturns.Visible)
            {
                if (e.Range.Row < 5)
                {
                    fpSpreadFundVsFundRecentReturns.Sheets[0].ActiveRowIndex = 5;
                }

                fpSpreadStyleAnalysisOverview.Sheets[0].ActiveRowIndex = e.Range.Row - 2;
                fpSpreadStyleAnalysisOverview.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadRiskAnalysisOverview.Sheets[0].ActiveRowIndex = e.Range.Row - 2;
                fpSpreadRiskAnalysisOverview.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadHoldingsOverview.Sheets[0].ActiveRowIndex = e.Range.Row - 2;
                fpSpreadHoldingsOverview.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadFundObjectives.Sheets[0].ActiveRowIndex = e.Range.Row - 2;
                fpSpreadFundObjectives.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadFundVsFundReturns.Sheets[0].ActiveRowIndex = e.Range.Row - 2;
                fpSpreadFundVsFundReturns.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadSnapShotAndRatings.Sheets[0].ActiveRowIndex = e.Range.Row - 2;
                fpSpreadSnapShotAndRatings.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
            }

        }

        private void fpSpreadFundObjectives_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            if (tabControlOverview.SelectedTab == tabPageFundObjectives)
            {
                if (e.Range.Row < 3)
                {
                    fpSpreadFundObjectives.Sheets[0].ActiveRowIndex = 3;
                }

                fpSpreadStyleAnalysisOverview.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadStyleAnalysisOverview.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadRiskAnalysisOverview.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadRiskAnalysisOverview.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadHoldingsOverview.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadHoldingsOverview.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadFundVsFundReturns.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadFundVsFundReturns.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadFundVsFundRecentReturns.Sheets[0].ActiveRowIndex = e.Range.Row + 2;
                fpSpreadFundVsFundRecentReturns.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadSnapShotAndRatings.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadSnapShotAndRatings.ShowActiveCell(
                   FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
            }
                
        }

        private void fpSpreadHoldingsOverview_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            if (tabControlOverview.SelectedTab == tabPageHoldingsOverview)
            {
                if (e.Range.Row < 3)
                {
                    fpSpreadHoldingsOverview.Sheets[0].ActiveRowIndex = 3;
                }

                fpSpreadStyleAnalysisOverview.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadStyleAnalysisOverview.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadRiskAnalysisOverview.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadRiskAnalysisOverview.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadFundObjectives.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadFundObjectives.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadFundVsFundReturns.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadFundVsFundReturns.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadFundVsFundRecentReturns.Sheets[0].ActiveRowIndex = e.Range.Row + 2;
                fpSpreadFundVsFundRecentReturns.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadSnapShotAndRatings.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadSnapShotAndRatings.ShowActiveCell(
                   FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
            }
        }

        private void fpSpreadStyleAnalysisOverview_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            if (tabControlOverview.SelectedTab == tabPageStyleAnalysis)
            {
                if (e.Range.Row < 3)
                {
                    fpSpreadStyleAnalysisOverview.Sheets[0].ActiveRowIndex = 3;
                }

                fpSpreadHoldingsOverview.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadHoldingsOverview.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadRiskAnalysisOverview.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadRiskAnalysisOverview.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadFundObjectives.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadFundObjectives.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadFundVsFundReturns.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadFundVsFundReturns.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadFundVsFundRecentReturns.Sheets[0].ActiveRowIndex = e.Range.Row + 2;
                fpSpreadFundVsFundRecentReturns.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadSnapShotAndRatings.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadSnapShotAndRatings.ShowActiveCell(
                   FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
            }
        }

        private void fpSpreadRiskAnalysisOverview_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            if (tabControlOverview.SelectedTab == tabPageRiskAnalysis)
            {
                if (e.Range.Row < 3)
                {
                    fpSpreadRiskAnalysisOverview.Sheets[0].ActiveRowIndex = 3;
                }

                fpSpreadHoldingsOverview.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadHoldingsOverview.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadStyleAnalysisOverview.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadStyleAnalysisOverview.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadFundObjectives.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadFundObjectives.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadFundVsFundReturns.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadFundVsFundReturns.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadFundVsFundRecentReturns.Sheets[0].ActiveRowIndex = e.Range.Row + 2;
                fpSpreadFundVsFundRecentReturns.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadSnapShotAndRatings.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadSnapShotAndRatings.ShowActiveCell(
                   FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
            }

        }

        private void tabControlOverview_Selected(object sender, TabControlEventArgs e)
        {

        }

        private void buttonSnapShotAndRatings_Click(object sender, EventArgs e)
        {
            panelButtons.Left = tabControlOverview.Left;
            panelButtons.Width = tabControlOverview.Width;
            buttonFundObjectives.FlatStyle = FlatStyle.Standard;
            buttonHoldings.FlatStyle = FlatStyle.Standard;
            buttonStyleAnalysis.FlatStyle = FlatStyle.Standard;
            buttonRiskAnalysis.FlatStyle = FlatStyle.Standard;
            buttonSnapShotAndRatings.FlatStyle = FlatStyle.Flat;
            SetFont();
            tabControlOverview.SelectedTab = tabPageSnapShotsAndRatings;

            if (fpSpreadSnapShotAndRatings.Sheets[0].ActiveRowIndex < 3)
            {
                fpSpreadSnapShotAndRatings.Sheets[0].ActiveRowIndex = 3;
            }
        }

        private void fpSpreadSnapShotAndRatings_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            ShowDetails(fpSpreadSnapShotAndRatings, e);
        }

        private void fpSpreadSnapShotAndRatings_MouseMove(object sender, MouseEventArgs e)
        {
            SetCursor(fpSpreadSnapShotAndRatings, e, toolTip9, 4);
        }

        private void toolTip9_Draw(object sender, DrawToolTipEventArgs e)
        {
            commonManagement.CommonFunctions.DrawToolTip(e);
        }

        private void fpSpreadSnapShotAndRatings_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            if (tabControlOverview.SelectedTab == tabPageSnapShotsAndRatings)
            {
                if (e.Range.Row < 3)
                {
                    fpSpreadSnapShotAndRatings.Sheets[0].ActiveRowIndex = 3;
                }

                fpSpreadHoldingsOverview.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadHoldingsOverview.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadStyleAnalysisOverview.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadStyleAnalysisOverview.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadFundObjectives.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadFundObjectives.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadFundVsFundReturns.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadFundVsFundReturns.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadFundVsFundRecentReturns.Sheets[0].ActiveRowIndex = e.Range.Row + 2;
                fpSpreadFundVsFundRecentReturns.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);

                fpSpreadRiskAnalysisOverview.Sheets[0].ActiveRowIndex = e.Range.Row;
                fpSpreadRiskAnalysisOverview.ShowActiveCell(
                    FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
            }
        }

        private void fpSpreadClassFemilyInfo_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if ((e.Row > 5) && (e.Column == 1) && (this.mfCenterStatus != MFCenterStatus.mfcDetails))
            {
                DoShowDettails(fpSpreadClassFemilyInfo, e);
            }
        }

        private void toolTip10_Draw(object sender, DrawToolTipEventArgs e)
        {
            commonManagement.CommonFunctions.DrawToolTip(e);
        }

        private void fpSpreadClassFemilyInfo_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.mfCenterStatus != MFCenterStatus.mfcDetails)
            {
                SetCursor(fpSpreadClassFemilyInfo, e, toolTip10, 6);
            }
        }

        public enum MFCenterStatus
        {
            mfcNormal = 0,
            mfcDetails = 1
        }
    }
}
