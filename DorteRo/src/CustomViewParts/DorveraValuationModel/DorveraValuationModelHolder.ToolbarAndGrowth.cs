/*
 * Handles the valuation model view's toolbar commands, chart series visibility, the one-year EPS
 * lag shift, and the search for a growth rate implied by the market price.
 * ToolbarsManager_ToolClick dispatches each toolbar key to the growth setters, the lag toggle,
 * short context menus, zoom, or the quarterly and annual frequency toggles. The frequency toggles
 * redisplay the data and then restore a log scale that was active before the click. Both growth
 * searches step a growth rate until the model P/E matches the ratio of close price to the 12-month
 * forward estimate, then push the result into the model. The lag toggle keeps its on/off state in
 * itIsLagging and mirrors it in the chart header and the tool's tooltip.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DorteRo.commonManagement;
using DorteRo.CustomViewParts;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonGUI;
using DorteRo.PriceActions;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Series = Steema.TeeChart.Styles.Series;

namespace DorteRo.CustomViewParts.DorveraValuationModel
{
    public partial class DorveraValuationModelHolder : BaseHolderControl
    {
        private void DisplayCorrectPresentation()
        {
            // Legend entries are listed per series; the lines below only decide which series are
            // active and so shown.
            topChart.Legend.LegendStyle = LegendStyles.Series;

            // Only the hrvAbsolute state has a preset, so in any other state the series keep their
            // current Active flags before the empty-data checks below.
            switch (holderTopState)
            {
                case RelativeTopState.hrvAbsolute:
                    line7.Active = true;
                    line1.Active = false;
                    line12.Active = true;
                    line5.Active = true;
                    line6.Active = true;
                    line4.Active = false;
                    line3.Active = false;
                    break;
            }

            // Each series with no Y values is switched off whatever the preset said, so an empty
            // series never takes part in the legend or the axes.
            if (line12.YValues.Count == 0)
            {
                line12.Active = false;
            }

            if (line1.YValues.Count == 0)
            {
                line1.Active = false;
            }

            if (line5.YValues.Count == 0)
            {
                line5.Active = false;
            }

            if (line6.YValues.Count == 0)
            {
                line6.Active = false;
            }

            // When line5 has been switched off but line6 still has data, line6 is put into the
            // legend so the pair is still represented there.
            if (!line5.Active && line6.Active)
            {
                line6.ShowInLegend = true;
            }

            if (line3.YValues.Count == 0)
            {
                line3.Active = false;
            }

            if (line4.YValues.Count == 0)
            {
                line4.Active = false;
            }

            if (line7.YValues.Count == 0)
            {
                line7.Active = false;
            }
        }

        /// <summary>
        /// Returns needConsensusLine unchanged; FormatLocalRawTSRequest sets that flag, so this
        /// reflects the last request built.
        /// </summary>
        private bool ActivateConsensus()
        {
            if (needConsensusLine)
            {
                return true;
            }

            return false;
        }

        private void MoveAllByYear()
        {
            topChart.ResumeLayout();
            int i = 0;

            // delta is one year in chart X units. On the switch to lagging it is negated, so the
            // series move one year earlier; switching back moves them one year later again.
            double delta = Utils.GetDateTimeStep(DateTimeSteps.OneYear);
            if (!itIsLagging)
            {
                delta *= -1;
                itIsLagging = true;
                // The header suffix is appended on the switch on and removed by exact text match
                // on the switch off, so both strings must stay identical.
                topChart.Header.Lines[0] += " ( EPS Lagged 1 Year )";
            }
            else
            {
                itIsLagging = false;
                topChart.Header.Lines[0] = topChart.Header.Lines[0].Replace(" ( EPS Lagged 1 Year )", "");
            }

            // Only the line series are shifted here; the table is refilled from the shifted data
            // before the point series are handled.
            for (i = 0; i < line12.XValues.Count; i++)
            {
                line12.XValues[i] += delta;
            }

            for (i = 0; i < line1.XValues.Count; i++)
            {
                line1.XValues[i] += delta;
            }

            for (i = 0; i < line4.XValues.Count; i++)
            {
                line4.XValues[i] += delta;
            }

            for (i = 0; i < line5.XValues.Count; i++)
            {
                line5.XValues[i] += delta;
            }

            for (i = 0; i < line6.XValues.Count; i++)
            {
                line6.XValues[i] += delta;
            }

            FillValuationModelTable(true, true);

            // The two point series are moved only on the switch to lagging, when delta is
            // negative.
            if (delta < 0)
            {
                for (i = 0; i < points2.XValues.Count; i++)
                {
                    points2.XValues[i] += delta;
                }

                if (dataIsDisplayed)
                {
                    // Reads points2.YValues[0] and XValues[0], so points2 must hold at least one
                    // point whenever dataIsDisplayed is true. The date is printed as MM/dd/yy.
                    points2.Title = "Model Price: " + FormatValueByStateByLog(points2.YValues[0]) + "  " +
                        Convert.ToDateTime(Utils.DateTimeToStr(points2.XValues[0])).ToString("MM/dd/yy");
                }

                for (i = 0; i < points1.XValues.Count; i++)
                {
                    points1.XValues[i] += delta;
                }
            }

            topChart.ResumeLayout(true);

            // The tooltip describes what the next click will do: it offers "Off" while lagging is
            // on and "On" while it is off.
            var tool = ToolbarsManager.Toolbars[0].Tools["Lagging"];
            if (itIsLagging)
            {
                tool.SharedProps.ToolTipText = "EPS Lagged 1 Year Off  ";
            }
            else
            {
                tool.SharedProps.ToolTipText = "EPS Lagged 1 Year On  ";
            }
        }

        private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The scale is captured before any action runs, because redisplay and zoom can leave
            // the chart on a linear scale; RestoreLogScale uses this flag afterwards.
            bool isLogScale = GetScale() == TypeOfScale.isLogarithmic10;

			switch (e.Tool.Key)
			{
                case "LS":
					// Calculate Least Squares Growth button
					SetLeastSquaresGrowth();
					break;
				case "MIGZVM":
					// Market Implied Growth button
					SetMarketImpliedGrowth();
					break;
                case "Lagging":
                    // Lagging button
                    DoLagging();
			        break;
				case "3":
					ShowMore(sender, e);	// Show >> menu
					break;
				case "Zoom":
					// Zoom only applies when the holder sits inside a custom view that has a
					// holder; otherwise the click does nothing.
					if (whoI == whoIam.partOfCustomView && customHolder != null)
					{
						customHolder.DoZoom(this);
						CorrectButtonsCaptionsOnToolBar();
						RestoreLogScale(isLogScale);
					}
					break;
				case "ChartZoom":
					displayShortContMenu(ShortMenu.ChartZoom, topChart, e.Tool);
					break;
				case "History":
					displayShortContMenu(ShortMenu.History, topChart, e.Tool);
					break;
				case "Frequency":
					displayShortContMenu(ShortMenu.Frequency, topChart, e.Tool);
					break;
				case "Data":
					displayShortContMenu(ShortMenu.Data, topChart, e.Tool);
					break;
				case "Scale":
					displayShortContMenu(ShortMenu.Scale, topChart, e.Tool);
					break;
                case "Q":
                    // The tool's current image is the toggle's state. If it shows the quarterly
                    // icon, the view switches to quarterly and the icon and tooltip change to the
                    // way back, chosen from originalLine.
                    if ((int)ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.AppearancesSmall.Appearance.Image == (int)ToolImageEnum.ToQuarterlyFrequency)
                    {
                        frequencyMain = KeyStatsCommonRequest.Frequency.quarterly;
                        frequencyCompare = KeyStatsCommonRequest.Frequency.quarterly;

                        int image = (int)ToolImageEnum.ToTrailingTwelveMonthFrequency;

                        string frequencyTip = string.Empty;
                        switch (originalLine)
                        {
                            case KeyStatsCommonRequest.OriginalLine.Annual:
                                image = (int)ToolImageEnum.ToAnnualFrequency;
                                frequencyTip = "Annual";
                                break;
                            case KeyStatsCommonRequest.OriginalLine.MM:
                                image = (int)ToolImageEnum.ToMovingMeanFrequency;
                                frequencyTip = "Moving Mean";
                                break;
                            case KeyStatsCommonRequest.OriginalLine.TTM:
                                image = (int)ToolImageEnum.ToTrailingTwelveMonthFrequency;
                                frequencyTip = "TTM";
                                break;
                            // Any other originalLine value falls back to the TTM icon and tooltip,
                            // the same as TTM itself.
                            default:
                                image = (int)ToolImageEnum.ToTrailingTwelveMonthFrequency;
                                frequencyTip = "TTM";
                                break;
                        }

                        ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.AppearancesSmall.Appearance.Image = image;
                        ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.ToolTipText = frequencyTip;
                    }
                    else
                    {
                        // Reverting sets both the main and the compare frequency back to
                        // frequencyOriginal and restores the quarterly icon, so the next click
                        // switches to quarterly again.
                        frequencyMain = frequencyOriginal;
                        frequencyCompare = frequencyOriginal;
                        ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.ToolTipText = "Quarterly";
                        ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.AppearancesSmall.Appearance.Image = (int)ToolImageEnum.ToQuarterlyFrequency;
                    }

                    DoDisplay();
                    RestoreLogScale(isLogScale);
                    break;
                case "Y":
                    // Works the same way as the "Q" toggle: the annual icon means annual data is
                    // offered next. Clicking it switches to annual, and the icon changes to the
                    // one for going back to the original frequency.
                    if ((int)ToolbarsManager.Toolbars[0].Tools["Y"].SharedProps.AppearancesSmall.Appearance.Image == (int)ToolImageEnum.ToAnnualFrequency)
                    {
                        frequencyMain = KeyStatsCommonRequest.Frequency.annual;
                        frequencyCompare = KeyStatsCommonRequest.Frequency.annual;
                        ToolbarsManager.Toolbars[0].Tools["Y"].SharedProps.AppearancesSmall.Appearance.Image = (int)ToolImageEnum.ToTrailingTwelveMonthFrequency;
                        ToolbarsManager.Toolbars[0].Tools["Y"].SharedProps.ToolTipText = "Dysplay Data By History Interval";
                    }
                    else
                    {
                        frequencyMain = frequencyOriginal;
                        frequencyCompare = frequencyOriginal;
                        ToolbarsManager.Toolbars[0].Tools["Y"].SharedProps.ToolTipText = "Display Annual Data";
                        ToolbarsManager.Toolbars[0].Tools["Y"].SharedProps.AppearancesSmall.Appearance.Image = (int)ToolImageEnum.ToAnnualFrequency;
                    }

                    DoDisplay();
                    RestoreLogScale(isLogScale);
                    break;
			}
        }

        /// <summary>
        /// Sums (1 + g/100) / (1 + TDRateEx) raised to the powers 1 through 17. For example, g = 10
        /// and TDRateEx = 0.10 give a ratio of 1 and a result of 17. A NaN TDRateEx makes the
        /// result NaN.
        /// </summary>
        private double GetModelPEEx(double GrowthRateEx)
        {
            double ModelPE = 0;
            double y = 0;
            double rg = GrowthRateEx / 100;

            y = 1 + rg;

            double x = 0;
            x = 1 + TDRateEx;

            double ratio = 0;
            ratio = y / x;

            for (int i = 1; i <= 17; i++)
            {
                ModelPE += Math.Pow(ratio, i);
            }

            return ModelPE;
        }

        private double SetMarketImpliedGrowthEx()
        {
            // PriceClose here holds the 12-month forward estimate. -0.01 marks it as not yet
            // valid.
            double PriceClose = -0.01;
            bool leftBranch = true;
            bool result = true;
            double GrowthRateEx = 0;
            RFRateEx = double.NaN;
            EQRiskEx = double.NaN;
            CSRiskEx = double.NaN;
            TDRateEx = double.NaN;
            ModelEPSF12MEx = double.NaN;

            DataRow[] rows = null;
            double digit = 0;

            // CSRiskEx is fixed at 0, so the discount rate is the risk-free rate plus the equity
            // risk premium only.
            CSRiskEx = 0;

            rows = requestManager.GetResponseByKey("METValuation", "RFRateAAA", null, null, "V");
            if (rows.Length != 0)
            {
                if (double.TryParse((string)rows[0]["value"], out digit))
                {
                    // Stored values are scaled by 100 and divided back below. For example, 0.03
                    // and 0.05 give RFRateEx = 3, EQRiskEx = 5 and TDRateEx = 0.08.
                    RFRateEx = digit * 100;
                }
            }

            rows = requestManager.GetResponseByKey("METValuation", "EQRisk", null, null, "V");
            if (rows.Length != 0)
            {
                if (double.TryParse((string)rows[0]["value"], out digit))
                {
                    EQRiskEx = digit * 100;
                }
            }

            // If either lookup was missing or failed to parse, its value is still NaN, so TDRateEx
            // becomes NaN and the search below is skipped by the IsNaN check.
            TDRateEx = RFRateEx / 100 + EQRiskEx / 100 + CSRiskEx / 100;

            rows = requestManager.GetResponseByKey("METValuation", "12_Month_Forward_Estimate", null, null, "V");
            if (rows.Length != 0)
            {
                digit = 0;
                if (double.TryParse((string)rows[0]["value"], out digit))
                {
                    // A forward estimate of zero or less is treated as missing. It leaves result
                    // false, so the method returns a growth rate of 0.
                    PriceClose = (digit > 0) ? digit : -0.01;

                    if (PriceClose > 0)
                    {
                        ModelEPSF12MEx = PriceClose;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }

            if (result)
            {
                if (leftBranch)
                {
                    double meanStdDev = 0;
                    rows = requestManager.GetResponseByKey("METValuation", "MeanStdDev", null, null, "V");
                    if (rows.Length != 0)
                    {
                        double.TryParse((string)rows[0]["value"], out meanStdDev);
                    }

                    digit = 0;
                    double groswMeanRatesEst = 0;

                    digit = 0;
                    rows = requestManager.GetResponseByKey("METValuation", "GREMean", null, "tkrFakeCell", "V");
                    if (rows.Length != 0)
                    {
                        if (double.TryParse((string)rows[0]["value"], out digit))
                        {
                            groswMeanRatesEst = digit;
                        }
                    }

                    digit = 0;
                    // The stored growth rate is used when present and parseable. Otherwise the
                    // GREMean estimate, multiplied by 100 to give a percentage, is used instead.
                    rows = requestManager.GetResponseByKey("MET", "GrowthRate", null, "tkrFakeCell", "V");
                    if (rows.Length != 0)
                    {
                        if (double.TryParse((string)rows[0]["value"], out digit))
                        {
                            GrowthRateEx = digit;
                        }
                        else
                        {
                            GrowthRateEx = groswMeanRatesEst * 100;
                        }
                    }
                    else
                    {
                        GrowthRateEx = groswMeanRatesEst * 100;
                    }

                    leftBranch = (GrowthRateEx < 75);

                    rows = requestManager.GetResponseByKey("METValuation", "PriceClose", null, null, "V");

                    if (rows.Length != 0 && ModelEPSF12MEx > 0)
                    {
                        if (double.TryParse((string)rows[0]["value"], out digit))
                        {
                            // The search runs only when the close price parses, the forward
                            // estimate is positive and the model P/E at the starting growth rate
                            // is a number.
                            if (!double.IsNaN(GetModelPEEx(GrowthRateEx)))
                            {
                                // Here we try to find GrowthRate when we know PriceClose
                                // Calculation maybe not smooth with arithmetic min and max bounds
                                // Bisection algorithm (or other non-linear optimisation algorythm) may work better.

                                double ratio = digit / PriceClose;

                                // The target is the close price divided by the forward estimate.
                                // Two probe steps of 0.01 below the start choose the direction. If
                                // the lower probe is closer to the target, the walk goes down;
                                // otherwise it goes up.
                                bool firstMove = false;
                                double modelPE1 = 0;
                                double modelPE2 = 0;

                                GrowthRateEx -= 0.01;
                                modelPE1 = GetModelPEEx(GrowthRateEx);
                                GrowthRateEx -= 0.01;
                                modelPE2 = GetModelPEEx(GrowthRateEx);

                                if (Math.Abs(ratio - modelPE1) > Math.Abs(ratio - modelPE2))
                                {
                                    firstMove = false;
                                }
                                else
                                {
                                    firstMove = true;
                                }

                                bool cycle = true;
                                double ratioDiff1 = Math.Abs(ratio - GetModelPEEx(GrowthRateEx));
                                double ratioDiff2 = 0;
                                // Each loop step moves the growth rate by 0.0001 percentage
                                // points.
                                double currentMove = firstMove == true ? 0.0001 : -0.0001;

                                // The walk stops when the model P/E is within 0.0001 of the
                                // target, or one step after the gap starts to grow. In the second
                                // case that last step is undone, so the closest rate tried is
                                // kept.
                                while (cycle)
                                {
                                    GrowthRateEx += currentMove;
                                    ratioDiff2 = Math.Abs(ratio - GetModelPEEx(GrowthRateEx));
                                    if (ratioDiff2 < 0.0001)
                                    {
                                        cycle = false;
                                    }
                                    else if (ratioDiff1 < ratioDiff2)
                                    {
                                        GrowthRateEx -= currentMove;
                                        cycle = false;
                                    }
                                    else
                                    {
                                        ratioDiff1 = ratioDiff2;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return GrowthRateEx;
        }

        private void SetMarketImpliedGrowth()
        {
            // When GrowthRateLessOrEqualThen75 is false, the model definition is first restored to
            // its defaults and redisplayed, so the search starts from a fresh model rather than a
            // modified one.
            if (GrowthRateLessOrEqualThen75 == false)
            {
                itIsLagging = true;

                this.modelHasBeenModified = false;

                this.firstDisplay = true;

                descriptionOfGrowthRate = string.Empty;

                this.RestoreValuationModelDefinition(true);
                this.userModel = this.existsCustomValues;
                this.DoDisplay();
            }

            // Refreshes the model's current values before the price lookup, so ModelEPSF12M and
            // ModelPE below reflect the model as it is now.
            UpdateByCurrentValues();

            double PriceClose = 0;
            DataRow[] rows = requestManager.GetResponseByKey("METValuation", "PriceClose", null, null, "V");

            // Needs a close price row and positive ModelEPSF12M[0] and [2]. Without them the
            // growth rate, its description and the model are left unchanged.
            if (rows.Length != 0 && ModelEPSF12M[0] > 0 && ModelEPSF12M[2] > 0)
            {
                if (double.TryParse((string)rows[0]["value"], out PriceClose) && !double.IsNaN(ModelPE[0]))
                {
                    // Here we try to find GrowthRate when we know PriceClose
                    // Calculation maybe not smooth with arithmetic min and max bounds
                    // Bisection algorithm (or other non-linear optimisation algorythm) may work better.

                    double ratio = PriceClose / Month12_Forward_Estimate;

                    // Uses the same direction probe and 0.0001 walk as SetMarketImpliedGrowthEx.
                    // Here the field GrowthRate is changed in place, and GetModelPE is called
                    // after each change, with the target ratio being the close price over
                    // Month12_Forward_Estimate.
                    bool firstMove = false;
                    double modelPE1 = 0;
                    double modelPE2 = 0;

                    this.GrowthRate -= 0.01;
                    modelPE1 = GetModelPE();
                    this.GrowthRate -= 0.01;
                    modelPE2 = GetModelPE();

                    if (Math.Abs(ratio - modelPE1) > Math.Abs(ratio - modelPE2))
                    {
                        firstMove = false;
                    }
                    else
                    {
                        firstMove = true;
                    }

                    bool cycle = true;
                    double ratioDiff1 = Math.Abs(ratio - GetModelPE());
                    double ratioDiff2 = 0;
                    double currentMove = firstMove == true ? 0.0001 : -0.0001;

                    while (cycle)
                    {
                        GrowthRate += currentMove;
                        ratioDiff2 = Math.Abs(ratio - GetModelPE());
                        if (ratioDiff2 < 0.0001)
                        {
                            cycle = false;
                        }
                        else if (ratioDiff1 < ratioDiff2)
                        {
                            GrowthRate -= currentMove;
                            cycle = false;
                        }
                        else
                        {
                            ratioDiff1 = ratioDiff2;
                        }
                    }
                }

                // Reached even when the price does not parse or ModelPE[0] is NaN, so the model is
                // then relabelled and updated with its unchanged growth rate.
                descriptionOfGrowthRate = "(Market Implied Growth)";
                this.UpdateModelByNewDefinitions(true);
            }
        }

	    private void SetLeastSquaresGrowth()
        {
            // Calc linear regression
			CalculateAndDisplayLinearRegression(line1);
			
            // GrowthRate = slope
            if (slope != -999999)
            {
                // The regression slope over line1 becomes the growth rate. When the slope equals
                // -999999, the growth rate and description stay as they were.
                GrowthRate = slope;
                descriptionOfGrowthRate = "(Least Squares Growth)";
				UpdateModelByNewDefinitions(true);
            }
        }

        public void ShowMore(object sender, EventArgs e)
        {
            ZrsLocalMap ElementSelect = null;
            ElementSelect = new ZrsLocalMap();
            // Builds the selection tree from the first three characters of action.path, so that
            // path must be at least three characters long.
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(ElementSelect.leftUltraExplorerBar, action.path.Substring(0, 3), true, whoI == whoIam.partOfCustomView, true);
            ElementSelect.Init();
            ElementSelect.currentKey = action.executeElementInd;
            if (ElementSelect.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only an OK result triggers a request for the chosen key. The dialog is disposed
                // in every case.
                DoLocalRequest(ElementSelect.key);
            }
            ElementSelect.Dispose();
            ElementSelect = null;
        }

        private void DoLagging()
        {
            // Shifts the series first, then refreshes the presentation so the moved data is drawn.
            MoveAllByYear();

            UpdatePresentation(string.Empty, true);
        }

        private void RestoreLogScale(bool returnToLogScale)
        {
            if (returnToLogScale)
            {
	            // Sets linear and then logarithmic base 10, so the chart ends on a log scale after
	            // passing through linear. This is done only when the caller saw a log scale before
	            // its action.
	            SetScale(topChart, TypeOfScale.isLinear, true, true, true, false, 1);
                SetScale(topChart, TypeOfScale.isLogarithmic10, true, true, true, false, 1);
            }
        }

        private void ClearLabelsFromAxes()
        {
            // Axis labels and increments are cleared only when every one of the seven line series
            // is inactive, which leaves no stale labels on an empty chart.
            if (!line1.Active &&
                !line12.Active &&
                !line5.Active &&
                !line6.Active &&
                !line3.Active &&
                !line4.Active &&
                !line7.Active)
            {
                topChart.Axes.Left.Labels.Items.Clear();
                topChart.Axes.Right.Labels.Items.Clear();

                topChart.Axes.Left.Increment = 0;
                topChart.Axes.Right.Increment = 0;
                topChart.Invalidate();
            }
        }

        private void CorrectButtonsCaptionsOnToolBar()
        {
            // The company button is always disabled here, while benchmark and relative are
            // enabled.
            ToolbarsManager.Toolbars[0].Tools["company"].SharedProps.Enabled = false;
            ToolbarsManager.Toolbars[0].Tools["benchmark"].SharedProps.Enabled = true;
            ToolbarsManager.Toolbars[0].Tools["relative"].SharedProps.Enabled = true;

            bool isActiveZoom = false;
            // Zoom is offered only inside a custom view, or its design-time form, whose holder
            // shows at least one other pane.
            if ((whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime) && customHolder != null
                    && (customHolder.topRightVisible || customHolder.bottomLeftVisible || customHolder.bottomRightVisible))
                isActiveZoom = true;

            this.ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = isActiveZoom;
            // While maximized, the icon and tooltip offer full screen; otherwise they offer
            // compact mode.
            this.ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = viewState == ViewState.isMaximized ? (int)ToolImageEnum.Zoom : (int)ToolImageEnum.UnZoom;
            this.ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = viewState == ViewState.isMaximized ? "View full screen" : "Switch to compact mode";
            if (whoI == whoIam.partOfReport)
            {
                this.ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
            }

            // -1 means the minimum toolbar width has not been measured yet. It is recorded once,
            // as the current width plus 10.
            if (minimumToolBarSize == -1)
            {
                minimumToolBarSize = this.ToolbarsManager.Toolbars[0].Width + 10;
            }   
        }

        private void SetToolbarOnPlace()
        {
            // Reports always dock the toolbar on top and return early, skipping CorrectAxesLebels.
            if (this.whoI == whoIam.partOfReport)
            {
                this.ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                return;
            }

            // The user setting chooses top or right; any other value docks on the right.
            switch ((BaseHolderControl.ActionbuttonsOnPage)Properties.Settings.Default.ActionbuttonsOnPage)
            {
                case ActionbuttonsOnPage.onTop:
                    ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                    break;
                case ActionbuttonsOnPage.onRight:
                    ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
                    break;
                default:
                    ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
                    break;
            }

            this.CorrectAxesLebels();
        }

        private void DoLocalRequest(string key)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // Reports hand the key to the main form, and custom views hand it to their holder. In
            // any other role only the cursor changes.
            if (whoI == whoIam.partOfReport)
            {
                // point to mainForm
                mainForm.DisplayContext(key);
            }
            else if (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime)
            {
                if (this.customHolder != null)
                {
                    customHolder.DoLocalRequest(this, key, true, false, false, false);
                }
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private string FormatLocalRawTSRequest(string initStateKey)
        {
            string[] st0 = null;
            string[] sr0 = null;

            // The flag is reset on every call. Only the "DorveraValuationModel" key fills the code
            // and name arrays and sets the flag and a TTM original line; for any other key, null
            // arrays are passed on.
            needConsensusLine = false;
            if (initStateKey == "DorveraValuationModel")
            {
                st0 = new string[] {"901", "740", "8"};
                sr0 = new string[] {"PriceClose", initStateKey, consensusName};
                needConsensusLine = true;
                originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
            }

            return overlaysWrapper.PrepareRawTSRequest(st0, sr0, initStateKey, context, null);
        }

        public void setBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            SetBaseDate dialog = new SetBaseDate();
            // The picker starts at the current base date and is limited to the minDate to maxDate
            // range.
            dialog.dateTimePickerFrom.Value = baseDate;
            dialog.dateTimePickerFrom.MinDate = minDate;
            dialog.dateTimePickerFrom.MaxDate = maxDate;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Only the date part is kept, and the view is redisplayed with the new base date.
                this.baseDate = dialog.dateTimePickerFrom.Value.Date;
                this.DoDisplay();
            }
        }

        private void SetSetingsByDaysIntervalFrequency(int countOfDays)
        {
            // The history period is set first, and the main frequency is then derived from
            // context.HistoryPeriod.
            SetHistoryPeriod(countOfDays);
            frequencyMain = CommonFunctions.GetFrequencyByInterval(this.context.HistoryPeriod);
        }
    }
}
