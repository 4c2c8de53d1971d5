/*
 * Computes regression figures for the valuation charts and handles editing in the spreadsheet. A
 * chart line's Y values are fitted with a straight line, and the resulting intercept and slope are
 * stored in A and B. A separate growth figure, growthB, is compounded into a yearly percentage
 * using how often the line's points are spaced. The spreadsheet handlers collect edited cells as
 * they change, rebuild the user model on each committed change, and set the grid back to read-only
 * when a combo closes.
 */
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using DorteRo.BaseControls;
using DorteRo.commonManagement;

using FarPoint.Win.Spread.CellType;

namespace DorteRo.CustomViewParts.DorveraValuationModel
{
    public partial class DorveraValuationModelHolder : BaseHolderControl
    {
        #region "General Functions"

        private enum ZvmMode { modeZVM, modeMIG };
        public enum TypeOfEstimate { tesConcencus, tesMostAccurate, tesInHouse };
        #endregion

        #region "ZVM Tab"

        private enum RelativeTopState { hrvAbsolute, hrvRelative, hrvBenchmark };

        #endregion
        #region "Private Functions"
        /// <summary>
        /// Runs the linear regression over the whole series, using a period equal to the point
        /// count, so each call yields a single value. If a call fails, A or B keeps its previous
        /// value.
        /// </summary>
        private void CorrectParamsLinearRegression(Line line)
        {
            int startIdx = 0;
            int endIdx = line.YValues.Count - 1;

            double[] inReal = line.YValues.Value;
            int Length = line.YValues.Count;
            int outBegIdx = 0;
            int outNbElement = 0;

            double[] OutRealA = new double[line.YValues.Count];

            TicTacTec.TA.Library.Core.RetCode returnValue = TicTacTec.TA.Library.Core.LinearRegIntercept(
                startIdx, endIdx, inReal, Length, out outBegIdx, out outNbElement, OutRealA);
            if (returnValue == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                // Index 0 is the only output, because the period covers every point.
                A = OutRealA[0];
            }

            double[] OutRealB = new double[line.YValues.Count];
            returnValue = TicTacTec.TA.Library.Core.LinearRegSlope(
                startIdx, endIdx, inReal, Length, out outBegIdx, out outNbElement, OutRealB);
            if (returnValue == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                B = OutRealB[0];
            }
        }

        // Conver growth B to %

        private void ConvertSlopeToPersent(Line lineLinearRegr)
        {
            // With fewer than two points there is no spacing to measure, so slope and the flag
            // keep their previous values.
            if (lineLinearRegr.XValues.Count >= 2)
            {
                var fr = DorteRo.commonManagement.CommonFunctions.GetIntervalScale(lineLinearRegr);

                // Periods per year. A frequency with no matching case leaves 1, so the growth is
                // treated as already yearly.
                int power = 1;
                switch (fr)
                {
                    case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily:
                        power = 260;
                        break;
                    case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly:
                        power = 52;
                        break;
                    case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly:
                        power = 12;
                        break;
                    case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.quarterly:
                        power = 4;
                        break;
                    case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.annual:
                        power = 1;
                        break;
                }

                // Compounds per-period growth over a year. Example: monthly growthB 0.01 gives
                // (1.01^12 − 1) × 100 ≈ 12.68.
                slope = (Math.Pow(1 + growthB, power) - 1) * 100;
                    GrowthRateLessOrEqualThen75 = slope <= 75 ? true : false;
            }
        }//ConvertSlopeToPersent

        private void fpSpread1_ComboCloseUp(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Closing the combo ends editing, then focus moves off the grid and ends on
            // modelManageUserControl1.
            startEdit = false;
            fpSpread1.ResumeLayout(true);

            fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
            fpSpread1.Sheets[0].ClearSelection();
            topChart.Select();
            modelManageUserControl1.Select();
        }

        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Cells are collected only while an editor control is active.
            if (e.EditingControl != null)
            {
                CollectDataFromEditCells();
            }
        }

        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // Every committed cell change rebuilds the user model.
            SetUserModel();
        }
        #endregion
    }
}
