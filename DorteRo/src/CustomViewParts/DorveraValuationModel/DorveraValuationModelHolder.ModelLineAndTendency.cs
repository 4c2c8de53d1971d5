/*
 * Loads company, closing-price and consensus series for the selected cell into the top chart, then
 * draws a model earnings line from forward EPS estimates and a growth rate. correctTopView fills
 * the data series and the shared threshold commomPlusMin, then calls CorrectModelLineFromTop. For
 * tkrFakeCell, that method resets the table arrays, reads estimates and growth inputs from
 * requestManager into shared fields, and calls FillModelEarningsTendency.
 * FillModelEarningsTendency draws line12 through DoFillTendencyLine, updates the header, refreshes
 * the valuation table and warns when the forward estimate is missing or not positive. The fields
 * commomPlusMin, Month12Plus, GrowthRate, FiscalDays and endOfCurrentFY carry state between these
 * steps, so they must be set before DoFillTendencyLine runs. Plotted earnings lines hold values
 * multiplied by ten, and line12 is built on that same scale.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DorteRo.BaseControls;

using FarPoint.Win.Spread;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using DorteRo.commonManagement;

using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Export;

namespace DorteRo.CustomViewParts.DorveraValuationModel
{
	public partial class DorveraValuationModelHolder : BaseHolderControl
	{
        /// <summary>
        /// Rebuilds the top chart for cellName. tkrFakeCell clears and refills every series, while
        /// cmpFakeCell with compareCode "NONE" only hides line3 and retitles. A scratch series
        /// finds the smallest value at or above 0.0001 across company, price and consensus data,
        /// and that minimum is passed as the threshold when the real series are filled. Any
        /// exception is shown in a message box rather than rethrown.
        /// </summary>
        private void correctTopView(string cellName)
        {
            // Month 12 is the fallback when there is no context control or the stored fiscal month
            // end does not validate.
            int fiscalYearEndMonthToInt = 12;

            BaseContextControl contextControl = CommonFunctions.main.executeManager.GetContextControl();
            if (contextControl != null)
            {
                string fiscalYearEndMonth = CommonFunctions.GetFiscalMonthEnd(this);
                if (CommonFunctions.ValidateValue(fiscalYearEndMonth))
                {
                    fiscalYearEndMonthToInt = Convert.ToInt32(fiscalYearEndMonth.Trim());
                }
                else
                {
                    fiscalYearEndMonthToInt = 12;
                }

                DateTime cancalculate = contextControl.LastComplitedFiscalYearDate;
                // f4End is the end of the fiscal year four years after the last completed one; a
                // consensus series whose first date equals it gets that first value replaced by
                // N/A below.
                f4End = CommonFunctions.GetEndOfFiscalYear(cancalculate.AddYears(4), fiscalYearEndMonthToInt);
            }


            // line6 is kept out of the legend on every call, whichever cell is handled.
            line6.ShowInLegend = false;

            try
            {
                // Only tkrFakeCell clears the series; other cells keep the points they already
                // have.
                switch (cellName)
                {
                    case "tkrFakeCell":
                        line1.Clear();
                        line12.Clear();
                        points1.Clear();
                        points2.Clear();
                        line4.Clear();
                        line5.Clear();
                        line6.Clear();
                        line7.Clear();
                        break;
                    case "cmpFakeCell":
                        // With no comparison company, line3 is switched off, the second header
                        // line shows only the ticker, and nothing else is loaded.
                        if (context.compareCode == "NONE")
                        {
                            line3.Active = false;
                            topChart.Header.Lines[1] = context.ticker;
                            return;
                        }
                        break;
                    default:
                        break;
                }
                DataRow[] dataArrDates = null;
                DataRow[] dataArrValues = null;
                int index;
                string dateStr;
                string valueStr;
                Line lineTmp;
                // lineTmp is never added to the chart; it is refilled from each of the three
                // sources only so their Y values can be scanned.
                lineTmp = new Line();

                // minusExist records whether any of the three sources has a value below 0.0001,
                // zero included.
                minusExist = false;
                dataArrDates = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, cellName, "D");
                dataArrValues = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, cellName, "V");
                commomPlusMin = double.NaN;
                double commomPlus = double.NaN;
                CommonFunctions.DisplayCompanyData(lineTmp, dataArrDates, dataArrValues, false);
                // Finds the smallest value at or above 0.0001: for Y values {3.2, -1.0, 0.8},
                // commomPlus becomes 0.8 and minusExist becomes true.
                for (int k = 0; k < lineTmp.YValues.Count; k++)
                {
                    if (lineTmp.YValues[k] >= 0.0001)
                    {
                        if (Double.IsNaN(commomPlus))
                        {
                            commomPlus = lineTmp.YValues[k];
                        }
                        else
                        {
                            commomPlus = Math.Min(commomPlus, lineTmp.YValues[k]);
                        }
                    }
                    else if (lineTmp.YValues[k] < 0.0001)
                    {
                        // Zero and negative values only set the flag and are left out of the
                        // minimum.
                        minusExist = true;
                    }
                }
                // commomPlus stays NaN when no company value reaches 0.0001; it is checked again
                // before line1 is filled.
                if (!Double.IsNaN(commomPlus))
                {
                    commomPlusMin = commomPlus;
                }
                
                DataRow[] priceArrDates = null;
                DataRow[] priceArrValues = null;
                // Closing prices go through the same scan, and their minimum is merged into
                // commomPlusMin.
                priceArrDates = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, cellName, "D");
                priceArrValues = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, cellName, "V");
                double plus1 = double.NaN;
                CommonFunctions.DisplayCompanyData(lineTmp, priceArrDates, priceArrValues, false);
                for (int k = 0; k < lineTmp.YValues.Count; k++)
                {
                    if (lineTmp.YValues[k] >= 0.0001)
                    {
                        if (Double.IsNaN(plus1))
                        {
                            plus1 = lineTmp.YValues[k];
                        }
                        else
                        {
                            plus1 = Math.Min(plus1, lineTmp.YValues[k]);
                        }
                    }
                    else if (lineTmp.YValues[k] < 0.0001)
                    {
                        minusExist = true;
                    }
                }
                // NaN on either side means that source had no value at or above 0.0001, so only
                // the other minimum is kept.
                if (!Double.IsNaN(plus1) && !Double.IsNaN(commomPlusMin))
                {
                    commomPlusMin = Math.Min(plus1, commomPlusMin);
                }
                else if (!Double.IsNaN(plus1) && Double.IsNaN(commomPlusMin))
                {
                    commomPlusMin = plus1;
                }

                double plus2 = double.NaN;
                DataRow[] dataArrDates2 = null;
                DataRow[] dataArrValues2 = null;
                // Consensus data is read here for the scan and is fetched again below if
                // ActivateConsensus returns true.
                dataArrDates2 = requestManager.GetConcensusResponseByKey(keyFirstPart, keyFirstPart, consensusName, cellName, "D");
                dataArrValues2 = requestManager.GetConcensusResponseByKey(keyFirstPart, keyFirstPart, consensusName, cellName, "V");
                // When the value array is not empty and the first date validates and matches f4End
                // in MM/dd/yy form, that first value is set to N/A before display.
                if (dataArrValues2.Length != 0 && CommonFunctions.ValidateDate((string)dataArrDates2[0]["value"]))
                {
                    DateTime Mean_Estimate_Date = Convert.ToDateTime((string)dataArrDates2[0]["value"]);
                    if (String.Compare((string)dataArrDates2[0]["value"], f4End.ToString("MM/dd/yy"), true) == 0)
                    {
                        dataArrValues2[0]["value"] = "N/A";
                    }
                }
                CommonFunctions.DisplayCompanyData(lineTmp, dataArrDates2, dataArrValues2, false);
                for (int k = 0; k < lineTmp.YValues.Count; k++)
                {
                    if (lineTmp.YValues[k] >= 0.0001)
                    {
                        if (Double.IsNaN(plus2))
                        {
                            plus2 = lineTmp.YValues[k];
                        }
                        else
                        {
                            plus2 = Math.Min(plus2, lineTmp.YValues[k]);
                        }
                    }
                    else if (lineTmp.YValues[k] < 0.0001)
                    {
                        minusExist = true;
                    }
                }

                if (!Double.IsNaN(plus2) && !Double.IsNaN(commomPlusMin))
                {
                    commomPlusMin = Math.Min(plus2, commomPlusMin);
                }
                else if (!Double.IsNaN(plus2) && Double.IsNaN(commomPlusMin))
                {
                    commomPlusMin = plus2;
                }

                // When no source has a value below 0.0001, the threshold drops to 0.0001.
                // Otherwise it stays the smallest value at or above 0.0001, or NaN if there is
                // none.
                if (!minusExist)
                {
                    commomPlusMin = 0.0001;
                }

                // These hold the last actual point of line1 and stay empty unless line1 gets
                // points.
                string old_dateStr = string.Empty;
                string old_valueStr = string.Empty;

                if (cellName == "tkrFakeCell")
                {
                    if ((priceArrDates.Length != 0) && (priceArrValues.Length != 0))
                    {
                        // line7 shows closing prices, with commomPlusMin passed as the threshold
                        // argument.
                        CommonFunctions.DisplayCompanyDataOnlyMoreOrEqualZero(line7, priceArrDates, priceArrValues, false, commomPlusMin);
                    }

                    if ((dataArrDates.Length != 0) && (dataArrValues.Length != 0) && !Double.IsNaN(commomPlus))
                    {
                        CommonFunctions.DisplayCompanyData(line1, dataArrDates, dataArrValues, false);
                        // line5 is filled with one tenth of commomPlusMin as the threshold and
                        // then scaled by ten. With commomPlusMin 0.5 the call gets 0.05, and a raw
                        // point of 2.3 is plotted as 23.
                        CommonFunctions.DisplayCompanyDataOnlyMoreOrEqualZero(line5, dataArrDates, dataArrValues, false, commomPlusMin / 10);
                        for (index = 0; index < line5.YValues.Count; index++)
                        {
                            line5.YValues[index] = line5.YValues[index] * 10;
                        }

                        if (line1.XValues.Count > 0)
                        {
                            // The last date is normalized to MM/dd/yy through a DateTime round
                            // trip so it can be compared with consensus dates below.
                            old_dateStr = Convert.ToDateTime(Utils.DateTimeToStr(line1.XValues[line1.XValues.Count - 1])).ToString("MM/dd/yy");
                            old_valueStr = line1.YValues[line1.XValues.Count - 1].ToString();
                        }
                        else
                        {
                            // If line1 got no points the method ends here, so the consensus lines
                            // and CorrectModelLineFromTop are not reached.
                            return;
                        }
                    }
                }

                // Consensus lines are filled only when ActivateConsensus returns true; the arrays
                // are fetched anew and the f4End check is repeated on them.
                bool real_consensus = ActivateConsensus();

                if (real_consensus)
                {
                    dataArrDates2 = requestManager.GetConcensusResponseByKey(keyFirstPart, keyFirstPart, consensusName, cellName, "D");
                    dataArrValues2 = requestManager.GetConcensusResponseByKey(keyFirstPart, keyFirstPart, consensusName, cellName, "V");

                    if (dataArrValues2.Length != 0 && CommonFunctions.ValidateDate((string)dataArrDates2[0]["value"]))
                    {
                        DateTime Mean_Estimate_Date = Convert.ToDateTime((string)dataArrDates2[0]["value"]);
                        if (String.Compare((string)dataArrDates2[0]["value"], f4End.ToString("MM/dd/yy"), true) == 0)
                        {
                            dataArrValues2[0]["value"] = "N/A";
                        }
                    }


                    // plus2 still comes from the first scan, so a consensus set with no value at
                    // or above 0.0001 draws nothing.
                    if ((dataArrDates2.Length != 0) && (dataArrValues2.Length != 0) && !Double.IsNaN(plus2))
                    {
                        switch (cellName)
                        {
                            case "tkrFakeCell":
                                if (CommonFunctions.ValidateDate(old_dateStr))
                                {
                                    DateTime old_oldLastDateTime = Convert.ToDateTime(old_dateStr);

                                    // Joins the consensus line to the actual line. Consensus
                                    // points dated before line1's last date become N/A, and one on
                                    // that same date takes the actual value, so if line1 ends at
                                    // 1.85 both lines meet at 1.85.
                                    for (index = 0; index < dataArrDates2.Length; index++)
                                    {
                                        dateStr = (string)dataArrDates2[index]["value"];
                                        valueStr = (string)dataArrValues2[index]["value"];
                                        // Rows whose date or value fails validation are left
                                        // unchanged.
                                        if (CommonFunctions.ValidateDate(dateStr) && CommonFunctions.ValidateValue(valueStr))
                                        {
                                            DateTime newcomerDate = Convert.ToDateTime(dateStr);
                                            if (DateTime.Compare(old_oldLastDateTime, newcomerDate) > 0)
                                            {
                                                dataArrValues2[index]["value"] = "N/A";
                                            }
                                            else if (DateTime.Compare(old_oldLastDateTime, newcomerDate) == 0)
                                            {
                                                dataArrValues2[index]["value"] = old_valueStr;
                                            }
                                        }
                                    }
                                }

                                // line4 and line6 are the consensus counterparts of line7 and
                                // line5: line6 uses the one-tenth threshold and is then scaled by
                                // ten.
                                CommonFunctions.DisplayCompanyDataOnlyMoreOrEqualZero(line4, dataArrDates2, dataArrValues2, false, commomPlusMin);
                                CommonFunctions.DisplayCompanyDataOnlyMoreOrEqualZero(line6, dataArrDates2, dataArrValues2, false, commomPlusMin / 10);
                                for (index = 0; index < line6.YValues.Count; index++)
                                {
                                    line6.YValues[index] = line6.YValues[index] * 10;
                                }
                                break;
                            case "cmpFakeCell":
                                break;
                            default:
                                break;
                        }
                    }

                }

                // Every cell that gets this far makes this call, but only tkrFakeCell does any
                // work there.
                CorrectModelLineFromTop(cellName);
            }
            catch (Exception s)
            {
                // A failure part way through leaves the series as far as they were filled.
                MessageBox.Show(s.Message);
            }
        }

        /// <summary>
        /// For tkrFakeCell only, resets the valuation table arrays and reads fiscal days, mean
        /// estimates, the forward estimate, the growth rate and the fiscal year end into shared
        /// fields, then draws the tendency line. A field is overwritten only when its response row
        /// exists and parses, so a missing value keeps the InitTableData default or the value from
        /// the previous call.
        /// </summary>
        private void CorrectModelLineFromTop(string cellName)
        {
            DataRow[] dataArr = null;
            if (cellName == "tkrFakeCell")
            {
                InitMET();
                // InitTableData must run before the estimates are stored, since it replaces
                // MeanEstimate, MeanEstimateMostAccurate and ModelEPSF12M with NaN arrays.
                InitTableData();
                RFRateCalculate();
                EQRiskCalculate();
                CSRiskCalculate();

                double value = 0;

                dataArr = requestManager.GetResponseByKey("MET", "FiscalDays", null, cellName, "V");
                if (dataArr.Length != 0 && double.TryParse((string)dataArr[0]["value"], out value))
                {
                    // DoFillTendencyLine uses FiscalDays to place the model value within the
                    // fiscal year.
                    FiscalDays = value;
                }

                string metEstimatekey = "METEstimate";
                BaseContextControl contextControl = mainForm.executeManager.GetContextControl();
                DateTime lastReportedFiscalYearDate = contextControl != null ? contextControl.LastReportedFiscalYearDate : DateTime.MinValue;
                DateTime lastComplitedFiscalYearDate = contextControl != null ? contextControl.LastComplitedFiscalYearDate : DateTime.MinValue;

                // NotRep is true when the last reported and last completed fiscal year dates
                // differ; without a context control both are DateTime.MinValue, so it is false.
                bool NotRep = DateTime.Compare(lastReportedFiscalYearDate, lastComplitedFiscalYearDate) != 0;

                if (NotRep)
                {
                    // In that case the estimates come from a separate key, and the most-accurate
                    // values move one slot later below.
                    metEstimatekey = "METEstimate_NOT_REP";
                }

                // The three estimate requests fill slots 0, 1 and 2 of MeanEstimate and
                // MeanEstimateMostAccurate.
                dataArr = requestManager.GetResponseByKey(metEstimatekey, "MeanEstimate", null, "I3", "V");
                if (dataArr.Length != 0 && double.TryParse((string)dataArr[0]["value"], out value))
                {
                    MeanEstimate[0] = value;
                    MeanEstimateMostAccurate[0] = value;
                    // InitTableData does not reset MeanEstimateHouse, so it is filled only where
                    // it is still NaN and earlier values survive.
                    if (Double.IsNaN(MeanEstimateHouse[0]))
                    {
                        MeanEstimateHouse[0] = value;
                    }
                }

                dataArr = requestManager.GetResponseByKey(metEstimatekey, "MeanEstimate1", null, "J3", "V");
                if (dataArr.Length != 0 && double.TryParse((string)dataArr[0]["value"], out value))
                {
                    MeanEstimate[1] = value;
                    MeanEstimateMostAccurate[1] = value;
                    if (Double.IsNaN(MeanEstimateHouse[1]))
                    {
                        MeanEstimateHouse[1] = value;
                    }
                }

                dataArr = requestManager.GetResponseByKey(metEstimatekey, "MeanEstimate2", null, "K3", "V");
                if (dataArr.Length != 0 && double.TryParse((string)dataArr[0]["value"], out value))
                {
                    MeanEstimate[2] = value;
                    MeanEstimateMostAccurate[2] = value;
                    if (Double.IsNaN(MeanEstimateHouse[2]))
                    {
                        MeanEstimateHouse[2] = value;
                    }
                }

                // When reported, the two most-accurate estimates go to slots 0 and 1. When not
                // reported they go to slots 1 and 2, overwriting the mean values just copied
                // there.
                if (!NotRep)
                {
                    dataArr = requestManager.GetResponseByKey("METEstimateMost", "MeanEstimateMost", null, null, "V");
                    if (dataArr.Length != 0 && double.TryParse((string)dataArr[0]["value"], out value))
                    {
                        MeanEstimateMostAccurate[0] = value;
                    }

                    dataArr = requestManager.GetResponseByKey("METEstimateMost", "MeanEstimateMost1", null, null, "V");
                    if (dataArr.Length != 0 && double.TryParse((string)dataArr[0]["value"], out value))
                    {
                        MeanEstimateMostAccurate[1] = value;
                    }
                }
                else
                {
                    dataArr = requestManager.GetResponseByKey("METEstimateMost", "MeanEstimateMost", null, null, "V");
                    if (dataArr.Length != 0 && double.TryParse((string)dataArr[0]["value"], out value))
                    {
                        MeanEstimateMostAccurate[1] = value;
                    }

                    dataArr = requestManager.GetResponseByKey("METEstimateMost", "MeanEstimateMost1", null, null, "V");
                    if (dataArr.Length != 0 && double.TryParse((string)dataArr[0]["value"], out value))
                    {
                        MeanEstimateMostAccurate[2] = value;
                    }
                }

                // PEIntradadayPartOne keeps its previous value when the row is missing or does not
                // parse.
                dataArr = requestManager.GetResponseByKey("PEIntraday", "PEIntradadayPartOne", null, null, "V");
                if (dataArr.Length != 0 && double.TryParse((string)dataArr[0]["value"], out value))
                {
                    PEIntradadayPartOne = value;
                }

                // Month12Plus ends up true only for a positive parsed estimate, or for an
                // unparsable one when a custom EPS F12M applies. A missing row or a value at or
                // below zero makes it false.
                dataArr = requestManager.GetResponseByKey("METValuation", "12_Month_Forward_Estimate", null, null, "V");
                if (dataArr.Length != 0)
                {
                    value = 0;
                    if (double.TryParse((string)dataArr[0]["value"], out value))
                    {
                        // Non-positive estimates are stored as -0.01, which keeps Month12Plus
                        // false.
                        Month12_Forward_Estimate = (value > 0) ? value : -0.01;
                        Month12Plus = Month12_Forward_Estimate > 0;
                        if (Month12Plus)
                        {
                            // The custom EPS F12M replaces the fetched value only when custom
                            // values exist, this is the first display, the user model is on and
                            // the custom value is a number.
                            if (existsCustomValues
                                && firstDisplay
                                && userModel
                                && !Double.IsNaN(CustomModelEPSF12M))
                            {
                                Month12_Forward_Estimate = CustomModelEPSF12M;
                            }
                            if (Month12Plus)
                            {
                                // ModelEPSF12M[0] and the title text are set only for a positive
                                // or custom estimate; 1.234 gives the title 1.23.
                                ModelEPSF12M[0] = Month12_Forward_Estimate;
                                Month12_Forward_Estimate_ForTitle = Month12_Forward_Estimate.ToString("0.00");
                            }
                        }
                    }
                    else
                    {
                        if (existsCustomValues
                            && firstDisplay
                            && userModel)
                        {
                            if (!Double.IsNaN(CustomModelEPSF12M))
                            {
                                Month12_Forward_Estimate = CustomModelEPSF12M;
                                ModelEPSF12M[0] = Month12_Forward_Estimate;
                                Month12_Forward_Estimate_ForTitle = Month12_Forward_Estimate.ToString("0.00");
                            }
                            else
                            {
                                Month12Plus = false;
                            }
                        }
                        else
                        {
                            Month12Plus = false;
                        }
                    }
                }
                else
                {
                    Month12Plus = false;
                }

                // Growth inputs are read only when Month12Plus holds and
                // GrowthRateLessOrEqualThen75 is already true from earlier state; the flag is
                // recomputed inside this block.
                if (Month12Plus
                    && GrowthRateLessOrEqualThen75
                    )
                {
                    MeanStdDev = 0;
                    dataArr = requestManager.GetResponseByKey("METValuation", "MeanStdDev", null, null, "V");
                    if (dataArr.Length != 0)
                    {
                        // MeanStdDev is set to 0 first, and TryParse writes 0 on failure.
                        double.TryParse((string)dataArr[0]["value"], out MeanStdDev);
                    }

                    value = 0;
                    value = 0;
                    dataArr = requestManager.GetResponseByKey("METValuation", "GREMean", null, cellName, "V");
                    if (dataArr.Length != 0 && double.TryParse((string)dataArr[0]["value"], out value))
                    {
                        GREMean = value;
                        // GREMean is kept as a fraction, and the title shows it as a percentage,
                        // so 0.125 becomes 12.50%.
                        value = value * 100;
                        GrowthRateForTitle = value.ToString("0.00") + "%";
                    }

                    value = 0;
                    // GrowthRate is in percent: the MET value is used when it parses, otherwise
                    // GREMean times 100.
                    dataArr = requestManager.GetResponseByKey("MET", "GrowthRate", null, cellName, "V");
                    if (dataArr.Length != 0)
                    {
                        if (Double.TryParse((string)dataArr[0]["value"], out value))
                        {
                            GrowthRate = value;
                        }
                        else
                        {
                            GrowthRate = GREMean * 100;
                        }
                    }
                    else
                    {
                        GrowthRate = GREMean * 100;
                    }

                    // The flag is computed from the fetched rate before any custom override, so a
                    // custom rate of 75 or more does not clear it.
                    GrowthRateLessOrEqualThen75 = GrowthRate < 75;

                    if (existsCustomValues
                        && firstDisplay
                        && userModel
                        && !Double.IsNaN(CustomGrowthRate))
                    {
                        // The custom growth rate replaces the fetched one under the same
                        // conditions as the custom EPS F12M.
                        GrowthRate = CustomGrowthRate;
                    }

                    dataArr = requestManager.GetResponseByKey("MET", "FYE", null, cellName, "V");
                    if (dataArr.Length != 0)
                    {
                        string strTmp = (string)dataArr[0]["value"];
                        if (strTmp.Trim().Length >= 6)
                        {
                            // The FYE text is read with the year in characters 0-3 and the month
                            // in 4-5; text shorter than six characters after trimming is ignored.
                            strTmp = strTmp.Substring(0, 6);

                            if (CommonFunctions.ValidateDate(strTmp.Substring(4, 2) + "/01/" + strTmp.Substring(0, 4)))
                            {
                                DateTime fye = Convert.ToDateTime(strTmp.Substring(4, 2) + "/01/" + strTmp.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);
                                // endOfCurrentFY becomes the last day of that month, so month 02
                                // of a leap year gives day 29; it stays unchanged when the text
                                // does not validate.
                                endOfCurrentFY = new System.DateTime(fye.Year, fye.Month, System.DateTime.DaysInMonth(fye.Year, fye.Month));
                            }
                        }
                    }
                }
                // Runs whether or not the growth inputs were read, so line12 uses whatever
                // GrowthRate and endOfCurrentFY already hold.
                FillModelEarningsTendency(true);
            }
        }


        /// <summary>
        /// Returns the index of the X value nearest xvalue, assuming XValues ascends. With {10, 20,
        /// 30}, 14 gives 0, 15 gives 0 because ties go to the lower point, 16 gives 1 and 35 gives
        /// 2. Values below the first point give 0, and an empty list gives -1.
        /// </summary>
        public int GetIndex(Steema.TeeChart.Styles.ValueList XValues, double xvalue)
        {
            int index = -1;

            int i;
            for (i = 0; i < XValues.Count; i++)
            {
                if (xvalue <= XValues[i])
                {
                    if (i == 0)
                    {
                        index = i;
                        break;
                    }

                    double dif = XValues[i] - XValues[i - 1];
                    // Between XValues[i-1] and XValues[i], values at or below the midpoint go to
                    // the earlier index.
                    if (xvalue <= (XValues[i - 1] + dif / 2))
                    {
                        index = i - 1;
                        break;
                    }

                    index = i;
                    break;
                }
            }
            // No X value was at or above xvalue, so the last index is the nearest.
            if (index == -1 && XValues.Count > 0)
            {
                index = XValues.Count - 1;
            }
            return index;
        }


        /// <summary>
        /// Rebuilds line12 and its marker series from the current Month12_Forward_Estimate and
        /// GrowthRate, then refreshes the header, the valuation table and the warning. doMessage is
        /// passed on to F12Negative.
        /// </summary>
        private void FillModelEarningsTendency(bool doMessage)
        {
            points1.Clear();
            points2.Clear();
            line12.Clear();

            if (Month12Plus)
            {
                double internal_Month12_Forward_Estimate = Month12_Forward_Estimate;

                // A moveUpDown of 0 keeps the line at the computed model level.
                DoFillTendencyLine(internal_Month12_Forward_Estimate, 0);

                // updateDate is reset on every call and set only when a custom ticker date exists;
                // CorrectHeaderLineOne reads it, so it must be set first.
                updateDate = null;
                if (existsCustomTickerDate)
                {
                    updateDate = lastTickerUpdate.ToString("MMM dd, yyyy");
                }

                // CorrectHeaderLineOne reads this title, so it is set before that call.
                line12.Title = string.Format("Model EPS GR: {0}%", GrowthRate.ToString("0.00"));
                CorrectHeaderLineOne();
                // DoFillTendencyLine can leave line12 empty, for example when fewer than three
                // model points fit; in that case ModelEPSF12M[2] is cleared to NaN.
                if (line12.XValues.Count > 0)
                {
                    line12.Active = true;
                }
                else
                {
                    ModelEPSF12M[2] = Double.NaN;
                }
            }
            else
            {
                // Without a positive forward estimate, the model line and both marker series are
                // hidden and the title falls back to MET.
                line12.Active = false;
                points1.Active = false;
                points2.Active = false;
                line12.Title = "MET";
            }

            // The table is refreshed in both branches, after ModelEPSF12M has been updated.
            FillValuationModelTable(false, false);

            F12Negative(doMessage);
        }




        /// <summary>
        /// Warns that the MET line cannot be drawn when Month12Plus is false, unless doMessage is
        /// false or supressMessage is set.
        /// </summary>
        private void F12Negative(bool doMessage)
        {
            if (!Month12Plus)
            {
                if (doMessage && !supressMessage)
                {
                    MessageBox.Show("MET Line will not display when F12M is negative or N/A.\n\r    Please utilize the 'Arrow Tool' for a positive F12M.", "LANSARO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }


        /// <summary>
        /// Fills line12 with model earnings on the ten-times scale of line5 and line6. The line is
        /// anchored at endOfCurrentFY and moved by GrowthRate per year, back to the chart's first
        /// year and forward to at least two years from today. moveUpDown is added to the anchor
        /// value, and the method also sets ModelEPSF12M[0], ModelEPSF12M[2] and modelMinimum.
        /// </summary>
        private void DoFillTendencyLine(double internal_Month12_Forward_Estimate, double moveUpDown)
        {
            // modelMinimum stays NaN if the method returns before its end.
            modelMinimum = Double.NaN;

            line12.Clear();

            DateTime chartMinDate = DateTime.Now;

            // The start date comes from line5 when it has any point, otherwise from line6 or line7
            // only if it has at least two; with none of these line12 stays empty.
            if (line5.XValues.Count > 0)
            {
                chartMinDate = Utils.DateTime(line5.XValues.Minimum);
            }
            else if (line6.XValues.Count > 1)
            {
                chartMinDate = Utils.DateTime(line6.XValues.Minimum);
            }
            else if (line7.XValues.Count > 1)
            {
                chartMinDate = Utils.DateTime(line7.XValues.Minimum);
            }
            else
            {
                return;
            }


            // добавим текущий х день окончания фин года и F12
            double fourth_y = internal_Month12_Forward_Estimate * (1.0 - GrowthRate / 100 * (FiscalDays / 365)) * 10 + moveUpDown;
   
            // With F12 2.00, GrowthRate 10 and FiscalDays 73, the anchor is 2.00 × (1 − 0.10 ×
            // 0.2) × 10 = 19.6, plotted at endOfCurrentFY.
            line12.Add(endOfCurrentFY, fourth_y);

            int i;

            DateTime oldfourth_x = endOfCurrentFY.AddYears(-1);

            // The backward loop runs numberY + 1 times, one point per year from one year before
            // endOfCurrentFY down to the start year.
            int numberY = oldfourth_x.Year - chartMinDate.Year;

            double oldfourth_y = fourth_y;

            double lastValid_y = fourth_y;

            for (i = 0; i <= numberY; i++)
            {
                // Each step divides by one year of growth, so 19.6 at 10% gives 17.82 and then
                // 16.20.
                oldfourth_y = oldfourth_y / (1.0 + GrowthRate / 100.0);

                // Points are kept while they exceed 0.0001 and reach commomPlusMin. The first
                // value below 95% of commomPlusMin is still added and ends the loop. Values from
                // 95% up to commomPlusMin, or at most 0.0001, end it without a point.
                if (oldfourth_y > 0.0001 && oldfourth_y >= commomPlusMin)
                {
                    line12.Add(oldfourth_x.AddYears(-1 * i), oldfourth_y);

                    lastValid_y = oldfourth_y;
                }
                else if (oldfourth_y > 0.0001 && (oldfourth_y + commomPlusMin / 20) < commomPlusMin)
                {
                    line12.Add(oldfourth_x.AddYears(-1 * i), oldfourth_y);
                    break;
                }
                else
                {
                    break;
                }
            }

            // ModelEPSF12M[0] takes the stored forward estimate rather than the parameter, and [2]
            // adds a full year of growth to it; the forward loop may replace both.
            ModelEPSF12M[0] = Month12_Forward_Estimate;
            ModelEPSF12M[2] = ModelEPSF12M[0] * (1.0 + GrowthRate / 100.0);
            DateTime chartMaxDate = DateTime.Now;
            // The end date prefers line6, then line5, then line7. With none of them the method
            // returns with the backward points kept and modelMinimum still NaN.
            if (line6.XValues.Count > 0)
            {
                chartMaxDate = Utils.DateTime(line6.XValues.Maximum);
            }
            else if (line5.XValues.Count > 0)
            {
                chartMaxDate = Utils.DateTime(line5.XValues.Maximum);
            }
            else if (line7.XValues.Count > 0)
            {
                chartMaxDate = Utils.DateTime(line7.XValues.Maximum);
            }
            else
            {
                return;
            }

            DateTime now = DateTime.Now;
            DateTime chartMaxDate2 = new DateTime(now.Year, now.Month, now.Day);

            // The end is pushed to at least two years from today, counted from today's date
            // without the time.
            if (DateTime.Compare(chartMaxDate, chartMaxDate2.AddYears(2)) < 0)
            {
                chartMaxDate = chartMaxDate2.AddYears(2);
            }


            // The latest X in line12 is the anchor date, since all backward points lie before it;
            // forward points start one year after it.
            oldfourth_x = Utils.DateTime(line12.XValues.Maximum);

            numberY = chartMaxDate.Year - oldfourth_x.Year;
            oldfourth_y = fourth_y;

            // A forward point is added whenever its value exceeds 0.0001, on either side of
            // commomPlusMin × 10. In the example the first is 21.56, one year after
            // endOfCurrentFY.
            for (i = 0; i < numberY; i++)
            {
                oldfourth_y = oldfourth_y * (1.0 + GrowthRate / 100.0);

                if (oldfourth_y > 0.0001 && oldfourth_y >= commomPlusMin * 10)
                {
                    line12.Add(oldfourth_x.AddYears(i + 1), oldfourth_y);
                }
                else if (oldfourth_y > 0.0001 && oldfourth_y < commomPlusMin * 10)
                {
                    line12.Add(oldfourth_x.AddYears(i + 1), oldfourth_y);
                }
                // One extra point dated two years from today is added: from the second forward
                // value when FiscalDays is 183 or more, otherwise from the first. ModelEPSF12M[2]
                // is that point divided by ten, back on the EPS scale; if the loop ends before
                // that step, [2] keeps the value set above.
                if (FiscalDays >= 183 && i == 1)
                {
                    // The second value is pulled back by the rest of the year: with 292 days, 10%
                    // growth and a value of 20.0, the point is 20.0 × (1 − 0.10 × 0.2) = 19.6, and
                    // ModelEPSF12M[2] becomes 1.96.
                    double fV2005 = oldfourth_y * (1.0 - GrowthRate / 100.0 * ((365.0 - FiscalDays) / 365.0));
                                 
                    ModelEPSF12M[0] = internal_Month12_Forward_Estimate;
                 
                    ModelEPSF12M[2] = fV2005 / 10;
                 
                    line12.Add(DateTime.Today.AddYears(2), fV2005);
                }
                if (FiscalDays < 183 && i == 0)
                {
                    // The first value is carried forward by the elapsed part of the year: 21.56
                    // with 73 days and 10% gives 21.56 × 1.02 ≈ 21.99, so ModelEPSF12M[2] is about
                    // 2.20.
                    double fV2005 = oldfourth_y * (1.0 + GrowthRate / 100.0 * (FiscalDays / 365.0));

                    ModelEPSF12M[0] = internal_Month12_Forward_Estimate;

                    ModelEPSF12M[2] = fV2005 / 10;

                    line12.Add(DateTime.Today.AddYears(2), fV2005);
                }
            }

            // A model line with fewer than three points, the extra point included, is dropped.
            if (line12.YValues.Count < 3)
            {
                line12.Clear();
            }

            // modelMinimum is the lowest Y value on the ten-times scale.
            modelMinimum = line12.YValues.Minimum;
        }

        /// <summary>
        /// Sets the second header line to the static title plus line12's title. That is followed by
        /// descriptionOfGrowthRate, or by the update date in parentheses only when the user model
        /// has custom values, updateDate is set and the description is empty.
        /// </summary>
        private void CorrectHeaderLineOne()
        {
            if (!userModel || !existsCustomValues || updateDate == null || descriptionOfGrowthRate != string.Empty)
            {
                topChart.Header.Lines[1] = staticPartOfTitle + "   " + line12.Title + "   " + descriptionOfGrowthRate;
            }
            else
            {
                topChart.Header.Lines[1] = staticPartOfTitle + "   " + line12.Title + "   (" + updateDate + ")";
            }
        }

        /// <summary>
        /// Resets the valuation table arrays to three NaN slots each and FYEMonth to 12. Fresh
        /// arrays are allocated on each call, so references to the earlier arrays do not see later
        /// writes. Fields not listed, such as MeanEstimateHouse and GrowthRate, keep their values.
        /// </summary>
        private void InitTableData()
        {
            RFRate = new double[] { Double.NaN, Double.NaN, Double.NaN };
            EQRisk = new double[] { Double.NaN, Double.NaN, Double.NaN };
            CSRisk = new double[] { Double.NaN, Double.NaN, Double.NaN };
            TDRate = new double[] { Double.NaN, Double.NaN, Double.NaN };

            ActualPE = new double[] { Double.NaN, Double.NaN, Double.NaN };
            ModelPE = new double[] { Double.NaN, Double.NaN, Double.NaN };
            ModelPrice = new double[] { Double.NaN, Double.NaN, Double.NaN };
            ModelEPSF12M = new double[] { Double.NaN, Double.NaN, Double.NaN };
            ModelReturn = new double[] { Double.NaN, Double.NaN, Double.NaN };
            MeanEstimate = new double[] { Double.NaN, Double.NaN, Double.NaN };
            Change = new double[] { Double.NaN, Double.NaN, Double.NaN };
            High = new double[] { Double.NaN, Double.NaN, Double.NaN };
            Low = new double[] { Double.NaN, Double.NaN, Double.NaN };
            Total = new double[] { Double.NaN, Double.NaN, Double.NaN };
            Up = new double[] { Double.NaN, Double.NaN, Double.NaN };
            Down = new double[] { Double.NaN, Double.NaN, Double.NaN };
            MeanEstimateMostAccurate = new double[] { Double.NaN, Double.NaN, Double.NaN };
            PERatio = new double[] { Double.NaN, Double.NaN, Double.NaN };
            FYEMonth = 12;

        }

	}
}
