/*
 * Sets the vertical clipping range of whichever of the four chart panels was last clicked, and
 * keeps each panel's data-category picker in step with its line context. The range comes either
 * from a standard-deviation spread of the panel's visible points or from a min/max dialog. Both
 * clipping paths pick the panel from numberOfClickedPanel, store the result in that panel's
 * panelN_mainChartMin/Max fields, pass it to UpdateCurrentLimits and SaveCurrentLimits with a key
 * built from the panel's context, and then call DoDisplay. The picker handlers map entries 1 to 5
 * to a kind of series, ask SetLineNCategory to apply the choice and, when it fails, set the picker
 * back to the context's current state. The loadTime flag is raised around programmatic selection
 * changes so that the CompliteChoiceLine methods ignore them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;

using Steema.TeeChart;
using DorteRo.BaseControls;
using DorteRo.CustomViewParts.FourLineChartEx;
using DorteRo.commonGUI;
using DorteRo.commonManagement;

using System.Linq;

namespace DorteRo.CustomViewParts.FourLineChartEx
{
	public partial class FourLineChartEx : BaseHolderControl
	{
		/// <summary>
		/// Computes a clip range for the clicked panel from the spread of its visible values;
		/// StDev1 is passed unchanged to ZrsDrawings.CalculateStdDrv. Panels 1 to 4 use line1,
		/// line4, line7 and line10, with contextLine1 to contextLine4 and actLine1 to actLine4. Any
		/// other panel number leaves every limit untouched and skips the redraw.
		/// </summary>
		private void SetNewClipping(bool StDev1 = true)
		{
			string calculationsString = string.Empty;

			double[] stdSpread = null;

            string strStatis = String.Empty;
            // Scratch series that holds only the points passing the filter below, so the
            // statistics cover the visible part of the main line while the chart's own series is
            // left as it is.
            Steema.TeeChart.Styles.Line dopLines = new Steema.TeeChart.Styles.Line();
            Steema.TeeChart.Tools.SeriesStats stats = new Steema.TeeChart.Tools.SeriesStats();

            // The statistics tool is attached to topChart only for the length of this call and is
            // removed again at the end.
            topChart.Tools.Add(stats);

            double currenDelta = 0;
			TypeOfScale curTypeOfScale = TypeOfScale.isLinear;
            string key = null;
            // Picks the clicked panel's delta and scale type; both are used only when the scale is
            // not linear.
            switch (numberOfClickedPanel)
            {
                case 1:
                    currenDelta = commonDeltaPanelOne;
                    curTypeOfScale = typeOfScale;
                    break;
                case 2:
                    currenDelta = commonDeltaPanelTwo;
                    curTypeOfScale = panel2_TypeOfScale;
                    break;
                case 3:
                    currenDelta = commonDeltaPanelThree;
                    curTypeOfScale = panel3_TypeOfScale;
                    break;
                case 4:
                    currenDelta = commonDeltaPanelFour;
                    curTypeOfScale = panel4_TypeOfScale;
                    break;
            }

			bool retDisplay = false;
			switch (numberOfClickedPanel)
			{
				case 1:
					{
						// Copies each point whose Y value is not negative and lies within the
						// current vertical axis minimum and maximum. For example, with an axis of
						// 10 to 50, points at -2, 5 and 60 are left out, while points at 10 and 50
						// are kept.
						for (int idx = 0; idx < this.line1.Count; idx++)
						{
							if (this.line1.YValues[idx] >= 0 && this.line1.YValues[idx] <= this.line1.GetVertAxis.Maximum && this.line1.YValues[idx] >= this.line1.GetVertAxis.Minimum)
							{
								dopLines.Add(this.line1.XValues[idx], this.line1.YValues[idx]);
							}
						}

						if (curTypeOfScale != TypeOfScale.isLinear)
						{
							// Only non-linear panels pass through UpdateLineByDelta, with both the
							// panel delta and standardDelta negated; on a linear panel the copied
							// values are used as they are.
							UpdateLineByDelta(dopLines, (-1) * currenDelta, (-1) * standardDelta);
						}

						stats.Series = dopLines;

						// If reading Statistics throws, the method returns at once, leaving the
						// panel's limits unchanged and the chart not redrawn.
						try
						{
							strStatis = stats.Statistics;
						}
						catch (Exception e)
						{
							return;
						}

						// CalculateStdDrv receives the full line, the filtered copy and the
						// statistics text; element 0 of its result becomes the panel minimum and
						// element 1 the maximum.
						stdSpread = ZrsDrawings.CalculateStdDrv(line1, dopLines, strStatis, StDev1);

						panel1_mainChartMin = stdSpread[0];
						panel1_mainChartMax = stdSpread[1];

						// The limits key is the ticker, except for an industry context, where it
						// is the industry type and analysis code joined by an underscore; for
						// example, type "X" with code "12" gives "X_12".
						key = contextLine1.ticker;

						if (contextLine1.internalState == ContextBase.InternalState.industry)
						{
							key = contextLine1.typeOfMainIndustry + "_" + contextLine1.mainIndustryAnalysisCode;
						}

						// The new range, the panel number and actLine1 go to UpdateCurrentLimits,
						// and then SaveCurrentLimits is called on the same actLine1; the
						// calculations string passed here is always empty.
						UpdateCurrentLimits(calculationsString, key, panel1_mainChartMin, panel1_mainChartMax, 1, this.actLine1);
						SaveCurrentLimits(this.actLine1);

						retDisplay = true;
					}
					break;
				case 2:
					{
						// Same steps as panel 1, applied to line4, contextLine2 and actLine2.
						for (int idx = 0; idx < this.line4.Count; idx++)
						{
							if (this.line4.YValues[idx] >= 0 && this.line4.YValues[idx] <= this.line4.GetVertAxis.Maximum && this.line4.YValues[idx] >= this.line4.GetVertAxis.Minimum)
							{
								dopLines.Add(this.line4.XValues[idx], this.line4.YValues[idx]);
							}
						}

						if (curTypeOfScale != TypeOfScale.isLinear)
						{
							UpdateLineByDelta(dopLines, (-1) * currenDelta, (-1) * standardDelta);
						}
						stats.Series = dopLines;

						strStatis = String.Empty;
						try
						{
							strStatis = stats.Statistics;
						}
						catch (Exception e)
						{
							return;
						}

						stdSpread = ZrsDrawings.CalculateStdDrv(line4, dopLines, strStatis, StDev1);

						panel2_mainChartMin = stdSpread[0];
						panel2_mainChartMax = stdSpread[1];

						key = contextLine2.ticker;

						if (contextLine2.internalState == ContextBase.InternalState.industry)
						{
							key = contextLine2.typeOfMainIndustry + "_" + contextLine2.mainIndustryAnalysisCode;
						}

						UpdateCurrentLimits(calculationsString, key, panel2_mainChartMin, panel2_mainChartMax, 2, this.actLine2);
						SaveCurrentLimits(this.actLine2);

						retDisplay = true;
					}
					break;
				case 3:
					{
						// Same steps as panel 1, applied to line7, contextLine3 and actLine3.
						for (int idx = 0; idx < this.line7.Count; idx++)
						{
							if (this.line7.YValues[idx] >= 0 && this.line7.YValues[idx] <= this.line7.GetVertAxis.Maximum && this.line7.YValues[idx] >= this.line7.GetVertAxis.Minimum)
							{
								dopLines.Add(this.line7.XValues[idx], this.line7.YValues[idx]);
							}
						}

						if (curTypeOfScale != TypeOfScale.isLinear)
						{
							UpdateLineByDelta(dopLines, (-1) * currenDelta, (-1) * standardDelta);
						}
						stats.Series = dopLines;

						strStatis = String.Empty;
						try
						{
							strStatis = stats.Statistics;
						}
						catch (Exception e)
						{
							return;
						}

						stdSpread = ZrsDrawings.CalculateStdDrv(line7, dopLines, strStatis, StDev1);

						panel3_mainChartMin = stdSpread[0];
						panel3_mainChartMax = stdSpread[1];

						key = contextLine3.ticker;

						if (contextLine3.internalState == ContextBase.InternalState.industry)
						{
							key = contextLine3.typeOfMainIndustry + "_" + contextLine3.mainIndustryAnalysisCode;
						}

						UpdateCurrentLimits(calculationsString, key, panel3_mainChartMin, panel3_mainChartMax, 3, this.actLine3);
						this.SaveCurrentLimits(this.actLine3);

						retDisplay = true;
					}
					break;
				case 4:
					{
						// Same steps as panel 1, applied to line10, contextLine4 and actLine4.
						for (int idx = 0; idx < this.line10.Count; idx++)
						{
							if (this.line10.YValues[idx] >= 0 && this.line10.YValues[idx] <= this.line10.GetVertAxis.Maximum && this.line10.YValues[idx] >= this.line10.GetVertAxis.Minimum)
							{
								dopLines.Add(this.line10.XValues[idx], this.line10.YValues[idx]);
							}
						}

						if (curTypeOfScale != TypeOfScale.isLinear)
						{
							UpdateLineByDelta(dopLines, (-1) * currenDelta, (-1) * standardDelta);
						}
						stats.Series = dopLines;
						strStatis = String.Empty;
						try
						{
							strStatis = stats.Statistics;
						}
						catch (Exception e)
						{
							return;
						}

						stdSpread = ZrsDrawings.CalculateStdDrv(line10, dopLines, strStatis, StDev1);

						panel4_mainChartMin = stdSpread[0];
						panel4_mainChartMax = stdSpread[1];

						key = contextLine4.ticker;

						if (contextLine4.internalState == ContextBase.InternalState.industry)
						{
							key = contextLine4.typeOfMainIndustry + "_" + contextLine4.mainIndustryAnalysisCode;
						}

						UpdateCurrentLimits(calculationsString, key, panel4_mainChartMin, panel4_mainChartMax, 4, this.actLine4);
						this.SaveCurrentLimits(this.actLine4);

						retDisplay = true;
					}
					break;
			}

			// Redraws only when one of the four panel cases ran to its end.
			if (retDisplay)
			{
				this.DoDisplay();
			}

            // Detaches the temporary statistics tool once the limits are stored.
            topChart.Tools.Remove(stats);
        }

		/// <summary>
		/// Lets the user type the clip range of the clicked panel. The dialog is seeded with the
		/// panel's stored range, or else the range saved on its actLine, or else the extent of the
		/// main line and its companion line. A range shown in percent is multiplied by 100 for the
		/// dialog and divided by 100 again when it is read back.
		/// </summary>
		private void clipingCustomToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ChartClipMinMax chartClipMinMax = new ChartClipMinMax();

			double currenDelta = 0;

			double maxGrid = 0;
			double minGrid = 0;
			double maxGridDouble = 0;
			double minGridDouble = 0;

			double minSpread = 0;
			double maxSpread = 0;

			bool isPercent = false;

			TypeOfScale curTypeOfScale = TypeOfScale.isLinear;

			switch (numberOfClickedPanel)
			{
				case 1:
					currenDelta = commonDeltaPanelOne;
					curTypeOfScale = typeOfScale;
					break;
				case 2:
					currenDelta = commonDeltaPanelTwo;
					curTypeOfScale = panel2_TypeOfScale;
					break;
				case 3:
					currenDelta = commonDeltaPanelThree;
					curTypeOfScale = panel3_TypeOfScale;
					break;
				case 4:
					currenDelta = commonDeltaPanelFour;
					curTypeOfScale = panel4_TypeOfScale;
					break;
			}

			//Setting delta
			if (curTypeOfScale != TypeOfScale.isLinear)
			{
				// Offset subtracted from the data extremes when no stored range exists. On a
				// non-linear scale it is the panel delta plus standardDelta (for example, 5 plus 1
				// gives 6); on a linear scale it is zero.
				maxGrid = currenDelta + standardDelta;
				minGrid = currenDelta + standardDelta;
			}
			else
			{
				maxGrid = 0;
				minGrid = 0;
			}

			// Set only when the user confirms the dialog, so a cancelled dialog causes no redraw.
			bool retDisplay = false;
			switch (numberOfClickedPanel)
			{
				case 1:
					{
						// The axis counts as a percentage axis when its label format string
						// contains a percent sign; the dialog then shows and accepts values scaled
						// by 100.
						isPercent = ((line1.GetVertAxis.Labels.ValueFormat).IndexOf("%") != -1);

						minSpread = panel1_mainChartMin;
						maxSpread = panel1_mainChartMax;

						// A stored range of exactly 0 and 0 is treated as not set, so the values
						// saved on actLine1 are tried next.
						if (minSpread == 0 && maxSpread == 0)
						{
							minSpread = actLine1.mainChartMin;
							maxSpread = actLine1.mainChartMax;
						}

						// With no range found anywhere, the seed comes from the data: the main
						// line's largest and smallest Y values minus the grid offset. For example,
						// with an offset of 6, a maximum of 16 and a minimum of 8 give 10 and 2,
						// or 1000 and 200 on a percentage axis.
						if (minSpread == 0 && maxSpread == 0)
						{
							maxGridDouble = (this.line1.YValues.Maximum - maxGrid);
							minGridDouble = (this.line1.YValues.Minimum - minGrid);

							if (isPercent)
							{
								maxGridDouble = maxGridDouble * 100;
								minGridDouble = minGridDouble * 100;
							}

							maxSpread = maxGridDouble;
							minSpread = minGridDouble;

							// When the companion series is active and has points, its extent,
							// offset and scaled the same way, widens the range so that the dialog
							// starts out covering both lines.
							if (line2.Active && line2.XValues.Count > 0)
							{
								maxGridDouble = (this.line2.YValues.Maximum - maxGrid);
								minGridDouble = (this.line2.YValues.Minimum - minGrid);

								if (isPercent)
								{
									maxGridDouble = maxGridDouble * 100;
									minGridDouble = minGridDouble * 100;
								}

								minSpread = Math.Min(minSpread, minGridDouble);
								maxSpread = Math.Max(maxSpread, maxGridDouble);
							}
						}
						else
						{
							// A stored range is kept in unscaled units, so only the percentage
							// scaling is applied here; for example, 0.05 to 0.25 is shown as 5 to
							// 25.
							if (isPercent)
							{
								minSpread = minSpread * 100;
								maxSpread = maxSpread * 100;
							}
						}

						chartClipMinMax.ItIsPersent = isPercent;
						chartClipMinMax.SetMinMax(minSpread, maxSpread);
						// Nothing changes when the dialog closes with any result other than OK.
						if (chartClipMinMax.ShowDialog() == DialogResult.OK)
						{
							// The dialog values are decimals; on a percentage axis they are
							// divided by 100 back into stored units, so 12.5 becomes 0.125.
							if (isPercent)
							{
								panel1_mainChartMin = (double)chartClipMinMax.nmMin.Value / 100;
								panel1_mainChartMax = (double)chartClipMinMax.nmMax.Value / 100;
							}
							else
							{
								panel1_mainChartMin = (double)chartClipMinMax.nmMin.Value;
								panel1_mainChartMax = (double)chartClipMinMax.nmMax.Value;
							}

							string calculationsString = string.Empty;

							// Same key rule as in SetNewClipping: the ticker, or the industry type
							// and analysis code joined by an underscore.
							string key = contextLine1.ticker;

							if (contextLine1.internalState == ContextBase.InternalState.industry)
							{
								key = contextLine1.typeOfMainIndustry + "_" + contextLine1.mainIndustryAnalysisCode;
							}

							UpdateCurrentLimits(calculationsString, key, panel1_mainChartMin, panel1_mainChartMax, 1, this.actLine1);
							SaveCurrentLimits(this.actLine1);

							retDisplay = true;
						}
					}
					break;
				case 2:
					{
						// Same steps as panel 1, for line4 with companion line5, contextLine2 and
						// actLine2.
						isPercent = ((line4.GetVertAxis.Labels.ValueFormat).IndexOf("%") != -1);

						minSpread = panel2_mainChartMin;
						maxSpread = panel2_mainChartMax;

						if (minSpread == 0 && maxSpread == 0)
						{
							minSpread = actLine2.mainChartMin;
							maxSpread = actLine2.mainChartMax;
						}

						if (minSpread == 0 && maxSpread == 0)
						{
							maxGridDouble = (this.line4.YValues.Maximum - maxGrid);
							minGridDouble = (this.line4.YValues.Minimum - minGrid);

							if (isPercent)
							{
								maxGridDouble = maxGridDouble * 100;
								minGridDouble = minGridDouble * 100;
							}

							maxSpread = maxGridDouble;
							minSpread = minGridDouble;

							if (line5.Active && line5.XValues.Count > 0)
							{
								maxGridDouble = (this.line5.YValues.Maximum - maxGrid);
								minGridDouble = (this.line5.YValues.Minimum - minGrid);

								if (isPercent)
								{
									maxGridDouble = maxGridDouble * 100;
									minGridDouble = minGridDouble * 100;
								}

								minSpread = Math.Min(minSpread, minGridDouble);
								maxSpread = Math.Max(maxSpread, maxGridDouble);
							}
						}
						else
						{
							if (isPercent)
							{
								minSpread = minSpread * 100;
								maxSpread = maxSpread * 100;
							}
						}

						chartClipMinMax.SetMinMax(minSpread, maxSpread);
						chartClipMinMax.ItIsPersent = isPercent;
						if (chartClipMinMax.ShowDialog() == DialogResult.OK)
						{
							if (isPercent)
							{
								panel2_mainChartMin = (double)chartClipMinMax.nmMin.Value / 100;
								panel2_mainChartMax = (double)chartClipMinMax.nmMax.Value / 100;
							}
							else
							{
								panel2_mainChartMin = (double)chartClipMinMax.nmMin.Value;
								panel2_mainChartMax = (double)chartClipMinMax.nmMax.Value;
							}

							string calculationsString = string.Empty;

							string key = contextLine2.ticker;

							if (contextLine2.internalState == ContextBase.InternalState.industry)
							{
								key = contextLine2.typeOfMainIndustry + "_" + contextLine2.mainIndustryAnalysisCode;
							}

							UpdateCurrentLimits(calculationsString, key, panel2_mainChartMin, panel2_mainChartMax, 2, this.actLine2);
							SaveCurrentLimits(this.actLine2);

							retDisplay = true;
						}
					}
					break;
				case 3:
					{

						// Same steps as panel 1, for line7 with companion line8, contextLine3 and
						// actLine3.
						isPercent = ((line7.GetVertAxis.Labels.ValueFormat).IndexOf("%") != -1);

						minSpread = panel3_mainChartMin;
						maxSpread = panel3_mainChartMax;

						if (minSpread == 0 && maxSpread == 0)
						{
							minSpread = actLine3.mainChartMin;
							maxSpread = actLine3.mainChartMax;
						}

						if (minSpread == 0 && maxSpread == 0)
						{
							maxGridDouble = (this.line7.YValues.Maximum - maxGrid);
							minGridDouble = (this.line7.YValues.Minimum - minGrid);

							if (isPercent)
							{
								maxGridDouble = maxGridDouble * 100;
								minGridDouble = minGridDouble * 100;
							}

							maxSpread = maxGridDouble;
							minSpread = minGridDouble;

							if (line8.Active && line8.XValues.Count > 0)
							{
								maxGridDouble = (this.line8.YValues.Maximum - maxGrid);
								minGridDouble = (this.line8.YValues.Minimum - minGrid);

								if (isPercent)
								{
									maxGridDouble = maxGridDouble * 100;
									minGridDouble = minGridDouble * 100;
								}

								minSpread = Math.Min(minSpread, minGridDouble);
								maxSpread = Math.Max(maxSpread, maxGridDouble);
							}
						}
						else
						{
							if (isPercent)
							{
								minSpread = minSpread * 100;
								maxSpread = maxSpread * 100;
							}
						}
						chartClipMinMax.SetMinMax(minSpread, maxSpread);
						chartClipMinMax.ItIsPersent = isPercent;
						if (chartClipMinMax.ShowDialog() == DialogResult.OK)
						{
							if (isPercent)
							{
								panel3_mainChartMin = (double)chartClipMinMax.nmMin.Value / 100;
								panel3_mainChartMax = (double)chartClipMinMax.nmMax.Value / 100;
							}
							else
							{
								panel3_mainChartMin = (double)chartClipMinMax.nmMin.Value;
								panel3_mainChartMax = (double)chartClipMinMax.nmMax.Value;
							}

							string calculationsString = string.Empty;

							string key = contextLine3.ticker;

							if (contextLine3.internalState == ContextBase.InternalState.industry)
							{
								key = contextLine3.typeOfMainIndustry + "_" + contextLine3.mainIndustryAnalysisCode;
							}

							UpdateCurrentLimits(calculationsString, key, panel3_mainChartMin, panel3_mainChartMax, 3, this.actLine3);
							SaveCurrentLimits(this.actLine3);

							retDisplay = true;
						}
					}
					break;
				case 4:
					{
						// Same steps as panel 1, for line10 with companion line11, contextLine4
						// and actLine4.
						isPercent = ((line10.GetVertAxis.Labels.ValueFormat).IndexOf("%") != -1);

						minSpread = panel4_mainChartMin;
						maxSpread = panel4_mainChartMax;

						if (minSpread == 0 && maxSpread == 0)
						{
							minSpread = actLine4.mainChartMin;
							maxSpread = actLine4.mainChartMax;
						}

						if (minSpread == 0 && maxSpread == 0)
						{
							maxGridDouble = (this.line10.YValues.Maximum - maxGrid);
							minGridDouble = (this.line10.YValues.Minimum - minGrid);

							if (isPercent)
							{
								maxGridDouble = maxGridDouble * 100;
								minGridDouble = minGridDouble * 100;
							}

							maxSpread = maxGridDouble;
							minSpread = minGridDouble;

							if (line11.Active && line11.XValues.Count > 0)
							{
								maxGridDouble = (this.line11.YValues.Maximum - maxGrid);
								minGridDouble = (this.line11.YValues.Minimum - minGrid);

								if (isPercent)
								{
									maxGridDouble = maxGridDouble * 100;
									minGridDouble = minGridDouble * 100;
								}

								minSpread = Math.Min(minSpread, minGridDouble);
								maxSpread = Math.Max(maxSpread, maxGridDouble);
							}
						}
						else
						{
							if (isPercent)
							{
								minSpread = minSpread * 100;
								maxSpread = maxSpread * 100;
							}
						}
						chartClipMinMax.SetMinMax(minSpread, maxSpread);
						chartClipMinMax.ItIsPersent = isPercent;
						if (chartClipMinMax.ShowDialog() == DialogResult.OK)
						{
							if (isPercent)
							{
								panel4_mainChartMin = (double)chartClipMinMax.nmMin.Value / 100;
								panel4_mainChartMax = (double)chartClipMinMax.nmMax.Value / 100;
							}
							else
							{
								panel4_mainChartMin = (double)chartClipMinMax.nmMin.Value;
								panel4_mainChartMax = (double)chartClipMinMax.nmMax.Value;
							}

							string calculationsString = string.Empty;

							string key = contextLine4.ticker;

							if (contextLine4.internalState == ContextBase.InternalState.industry)
							{
								key = contextLine4.typeOfMainIndustry + "_" + contextLine4.mainIndustryAnalysisCode;
							}

							UpdateCurrentLimits(calculationsString, key, panel4_mainChartMin, panel4_mainChartMax, 4, this.actLine4);
							SaveCurrentLimits(this.actLine4);

							retDisplay = true;
						}
					}
					break;
			}

			if (retDisplay)
			{
				this.DoDisplay();
			}
		}

		/// <summary>
		/// Selects the picker entry that matches a context state: stockTicker gives 1, economic 2,
		/// indices 3, tickerETF 4 and tickerMF 5. Any other state leaves the selection as it is.
		/// loadTime is held true during the change, so a change handler that reaches
		/// CompliteChoiceLine does nothing.
		/// </summary>
		private void RestoreFacadeLine(ComboBox facadeComboBox, ContextBase.InternalState internalState)
		{
			this.loadTime = true;
			switch (internalState)
			{
				case ContextBase.InternalState.stockTicker:
					facadeComboBox.SelectedIndex = 1;
					break;
				case ContextBase.InternalState.economic:
					facadeComboBox.SelectedIndex = 2;
					break;
				case ContextBase.InternalState.indices:
					facadeComboBox.SelectedIndex = 3;
					break;
				case ContextBase.InternalState.tickerETF:
					facadeComboBox.SelectedIndex = 4;
					break;
				case ContextBase.InternalState.tickerMF:
					facadeComboBox.SelectedIndex = 5;
					break;
			}
			this.loadTime = false;
		}
		/// <summary>
		/// Applies a new category choice for panel 1. It acts only when enableChoice is true and no
		/// programmatic selection change is in progress.
		/// </summary>
		private void CompliteChoiceLine1(bool enableChoice)
		{
			if (enableChoice && !this.loadTime)
			{
				// When SetLine1Category returns false, comboBoxLine1 is set to entry 1 if no
				// actLine1 exists yet. The facade picker is then reset to the category of
				// contextLine1, which undoes the user's pick.
				if (!SetLine1Category())
				{
					if (actLine1 == null)
					{
						this.comboBoxLine1.SelectedIndex = 1; //If not entered data
					}
					RestoreFacadeLine(facadeComboBoxLine1, contextLine1.internalState);
					return;
				}

				// On success, panel 1 becomes the clicked panel, which decides the panel that
				// later clipping commands work on.
				this.numberOfClickedPanel = 1;
				TypeOfScale tscale;
				// Only the exact text "LOG" selects a base-10 logarithmic scale; any other value,
				// including other letter case, gives a linear scale.
				if (this.actLine1.mainChartScale == "LOG")
					tscale = TypeOfScale.isLogarithmic10;
				else
					tscale = TypeOfScale.isLinear;

				// A scale change is not applied here: the new scale is stored as the delayed scale
				// and flagged, and only when it differs from the panel's current scale.
				if (typeOfScale != tscale)
				{
					panel1_typeOfScaleDelayed = tscale;
					panel1_afterScaleClick = true;
				}

				DoDisplay();
				// Resetting comboBoxLine1 to entry 1 is wrapped in loadTime so that any handler
				// guarded by that flag ignores the change.
				this.loadTime = true;
				this.comboBoxLine1.SelectedIndex = 1;
				this.loadTime = false;
			}
		}

		/// <summary>
		/// Puts a snapshot of the chart in front while pending window messages are processed, then
		/// hides it and invalidates topChart so that the chart repaints.
		/// </summary>
		private void ForceRePaint()
		{
			// Runs first so that pictureBox holds a fresh capture before panelImage is brought
			// forward.
			SetGateImage();

			panelImage.BringToFront();
			// Processes the queued window messages while panelImage sits in front of the chart.
			Application.DoEvents();
			panelImage.SendToBack();

			topChart.Invalidate();
		}
		private void SetGateImage()
		{
			// Captures topChart's area from the screen through its handle; when the capture
			// returns null, pictureBox keeps its previous image.
			Bitmap ImgBackward = CommonFunctions.GetBitmapFromScreen(topChart.Handle, topChart.Width, topChart.Height);
			if (ImgBackward != null)
			{
				this.pictureBox.Image = ImgBackward;
			}
		}
		/// <summary>
		/// Same as CompliteChoiceLine1 for panel 2, comparing against panel2_TypeOfScale and using
		/// contextLine2 and actLine2.
		/// </summary>
		private void CompliteChoiceLine2(bool enableChoice)
		{
			if (enableChoice && !this.loadTime)
			{
				if (!SetLine2Category())
				{
					if (actLine2 == null)
					{
						this.comboBoxLine2.SelectedIndex = 1; //If not entered data
					}
					RestoreFacadeLine(facadeComboBoxLine2, contextLine2.internalState);
					return;
				}

				this.numberOfClickedPanel = 2;
				TypeOfScale tscale;
				if (this.actLine2.mainChartScale == "LOG")
					tscale = TypeOfScale.isLogarithmic10;
				else
					tscale = TypeOfScale.isLinear;

				if (panel2_TypeOfScale != tscale)
				{
					panel2_typeOfScaleDelayed = tscale;
					panel2_afterScaleClick = true;
				}

				DoDisplay();
				this.loadTime = true;
				this.comboBoxLine2.SelectedIndex = 1;
				this.loadTime = false;
			}
		}

		/// <summary>
		/// Same as CompliteChoiceLine1 for panel 3, comparing against panel3_TypeOfScale and using
		/// contextLine3 and actLine3.
		/// </summary>
		private void CompliteChoiceLine3(bool enableChoice)
		{
			if (enableChoice && !this.loadTime)
			{
				if (!SetLine3Category())
				{
					if (actLine3 == null)
					{
						this.comboBoxLine3.SelectedIndex = 1; //If not entered data
					}
					RestoreFacadeLine(facadeComboBoxLine3, contextLine3.internalState);
					return;
				}

				this.numberOfClickedPanel = 3;
				TypeOfScale tscale;
				if (this.actLine3.mainChartScale == "LOG")
					tscale = TypeOfScale.isLogarithmic10;
				else
					tscale = TypeOfScale.isLinear;

				if (panel3_TypeOfScale != tscale)
				{
					panel3_typeOfScaleDelayed = tscale;
					panel3_afterScaleClick = true;
				}

				DoDisplay();
				this.loadTime = true;
				this.comboBoxLine3.SelectedIndex = 1;
				this.loadTime = false;
			}
		}

		/// <summary>
		/// Same as CompliteChoiceLine1 for panel 4, comparing against panel4_TypeOfScale and using
		/// contextLine4 and actLine4.
		/// </summary>
		private void CompliteChoiceLine4(bool enableChoice)
		{
			if (enableChoice && !this.loadTime)
			{
				if (!SetLine4Category())
				{
					if (actLine4 == null)
					{
						this.comboBoxLine4.SelectedIndex = 1; //If not entered data
					}
					RestoreFacadeLine(facadeComboBoxLine4, contextLine4.internalState);
					return;
				}

				this.numberOfClickedPanel = 4;
				TypeOfScale tscale;
				if (this.actLine4.mainChartScale == "LOG")
					tscale = TypeOfScale.isLogarithmic10;
				else
					tscale = TypeOfScale.isLinear;

				if (panel4_TypeOfScale != tscale)
				{
					panel4_typeOfScaleDelayed = tscale;
					panel4_afterScaleClick = true;
				}

				DoDisplay();
				this.loadTime = true;
				this.comboBoxLine4.SelectedIndex = 1;
				this.loadTime = false;
			}
		}

		/// <summary>
		/// Reacts to the panel 1 category picker. Entry 0 means no category: it disables the
		/// panel's button and display combo box, clears custom work, and sets comboBoxLine1 to 0.
		/// Entries 1 to 5 check the matching radio button and then run CompliteChoiceLine1.
		/// </summary>
		private void facadeComboBoxLine1_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool enableControls = (facadeComboBoxLine1.SelectedIndex != 0);
			bool enableDisplayItems = (!this.facadeCheckBoxRelative1.Checked);

			facadeButtonLine1.Enabled = enableControls;
			// The relative check box is offered only when the shared context has a comparison code
			// other than "NONE" and a non-empty comparison ticker.
			facadeCheckBoxRelative1.Enabled = enableControls && (context.compareCode != "NONE" && context.compareTicker.Length != 0);

			// The display combo box is enabled only when a category is chosen and relative display
			// is off.
			comboBoxDisplay_1.Enabled = enableControls && enableDisplayItems;

			switch (facadeComboBoxLine1.SelectedIndex)
			{
				case 0:
					ClearCustomizeWork();
					// SelectedIndex is 0 here, so comboBoxLine1 is also set to its first entry.
					this.comboBoxLine1.SelectedIndex = facadeComboBoxLine1.SelectedIndex;
					break;
				case 1:
					companyRB_1.Checked = true;
					CompliteChoiceLine1(enableControls);
					break;
				case 2:
					economicsRB_1.Checked = true;
					CompliteChoiceLine1(enableControls);
					break;
				case 3:
					indicesRB_1.Checked = true;
					CompliteChoiceLine1(enableControls);
					break;
				case 4:
					etfRB_1.Checked = true;
					CompliteChoiceLine1(enableControls);
					break;
				case 5:
					mfRB_1.Checked = true;
					CompliteChoiceLine1(enableControls);
					break;
			}
			// Toolbar captions are refreshed after every selection, including entry 0 and failed
			// choices.
			CorrectButtonsCaptionsOnToolBar();
		}

		/// <summary>
		/// Same as the panel 1 handler, using the panel 2 controls and CompliteChoiceLine2.
		/// </summary>
		private void facadeComboBoxLine2_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool enableControls = (facadeComboBoxLine2.SelectedIndex != 0);
			bool enableDisplayItems = (!this.facadeCheckBoxRelative2.Checked);

			facadeButtonLine2.Enabled = enableControls;
			facadeCheckBoxRelative2.Enabled = enableControls && (context.compareCode != "NONE" && context.compareTicker.Length != 0);

			comboBoxDisplay_2.Enabled = enableControls && enableDisplayItems;

			switch (facadeComboBoxLine2.SelectedIndex)
			{
				case 0:
					ClearCustomizeWork();
					this.comboBoxLine2.SelectedIndex = facadeComboBoxLine2.SelectedIndex;
					break;
				case 1:
					companyRB_2.Checked = true;
					CompliteChoiceLine2(enableControls);
					break;
				case 2:
					economicsRB_2.Checked = true;
					CompliteChoiceLine2(enableControls);
					break;
				case 3:
					indicesRB_2.Checked = true;
					CompliteChoiceLine2(enableControls);
					break;
				case 4:
					etfRB_2.Checked = true;
					CompliteChoiceLine2(enableControls);
					break;
				case 5:
					mfRB_2.Checked = true;
					CompliteChoiceLine2(enableControls);
					break;
			}
			CorrectButtonsCaptionsOnToolBar();
		}

		/// <summary>
		/// Same as the panel 1 handler, using the panel 3 controls and CompliteChoiceLine3.
		/// </summary>
		private void facadeComboBoxLine3_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool enableControls = (facadeComboBoxLine3.SelectedIndex != 0);
			bool enableDisplayItems = (!this.facadeCheckBoxRelative3.Checked);

			facadeButtonLine3.Enabled = enableControls;
			facadeCheckBoxRelative3.Enabled = enableControls && (context.compareCode != "NONE" && context.compareTicker.Length != 0);

			comboBoxDisplay_3.Enabled = enableControls && enableDisplayItems;

			switch (facadeComboBoxLine3.SelectedIndex)
			{
				case 0:
					ClearCustomizeWork();
					this.comboBoxLine3.SelectedIndex = facadeComboBoxLine3.SelectedIndex;
					break;
				case 1:
					companyRB_3.Checked = true;
					CompliteChoiceLine3(enableControls);
					break;
				case 2:
					economicsRB_3.Checked = true;
					CompliteChoiceLine3(enableControls);
					break;
				case 3:
					indicesRB_3.Checked = true;
					CompliteChoiceLine3(enableControls);
					break;
				case 4:
					etfRB_3.Checked = true;
					CompliteChoiceLine3(enableControls);
					break;
				case 5:
					mfRB_3.Checked = true;
					CompliteChoiceLine3(enableControls);
					break;
			}
			CorrectButtonsCaptionsOnToolBar();
		}

		/// <summary>
		/// Same as the panel 1 handler, using the panel 4 controls and CompliteChoiceLine4.
		/// </summary>
		private void facadeComboBoxLine4_SelectedIndexChanged(object sender, EventArgs e)
		{

			bool enableControls = (facadeComboBoxLine4.SelectedIndex != 0);
			bool enableDisplayItems = (!this.facadeCheckBoxRelative4.Checked);

			facadeButtonLine4.Enabled = enableControls;
			facadeCheckBoxRelative4.Enabled = enableControls && (context.compareCode != "NONE" && context.compareTicker.Length != 0);

			comboBoxDisplay_4.Enabled = enableControls && enableDisplayItems;

			switch (facadeComboBoxLine4.SelectedIndex)
			{
				case 0:
					ClearCustomizeWork();
					this.comboBoxLine4.SelectedIndex = facadeComboBoxLine4.SelectedIndex;
					break;
				case 1:
					companyRB_4.Checked = true;
					CompliteChoiceLine4(enableControls);
					break;
				case 2:
					economicsRB_4.Checked = true;
					CompliteChoiceLine4(enableControls);
					break;
				case 3:
					indicesRB_4.Checked = true;
					CompliteChoiceLine4(enableControls);
					break;
				case 4:
					etfRB_4.Checked = true;
					CompliteChoiceLine4(enableControls);
					break;
				case 5:
					mfRB_4.Checked = true;
					CompliteChoiceLine4(enableControls);
					break;
			}
			CorrectButtonsCaptionsOnToolBar();
		}

		/// <summary>
		/// The facade buttons forward to the per-line button handlers, passing the same sender and
		/// arguments.
		/// </summary>
		private void facadeButtonLine1_Click(object sender, EventArgs e)
		{
			this.buttonLine1_Click(sender, e);
		}

		private void facadeButtonLine2_Click(object sender, EventArgs e)
		{
			this.buttonLine2_Click(sender, e);
		}

		private void facadeButtonLine3_Click(object sender, EventArgs e)
		{
			this.buttonLine3_Click(sender, e);
		}

		private void facadeButtonLine4_Click(object sender, EventArgs e)
		{
			this.buttonLine4_Click(sender, e);
		}

		/// <summary>
		/// Binds comboBoxDisplay to relTable when relative is true and to absTable otherwise,
		/// showing the Name column and returning the ID column as the value; both tables need these
		/// columns.
		/// </summary>
		private void AssighntTableToPresentation(ComboBox comboBoxDisplay, bool relative, System.Data.DataTable absTable, System.Data.DataTable relTable)
		{
			if (relative)
			{
				comboBoxDisplay.DataSource = relTable;
			}
			else
			{
				comboBoxDisplay.DataSource = absTable;
			}
			comboBoxDisplay.DisplayMember = "Name";
			comboBoxDisplay.ValueMember = "ID";

			// The drop-down width starts from its current value, so this method never narrows it.
			float maxWidth = comboBoxDisplay.DropDownWidth;
			System.Drawing.Graphics myGraphics = null;
			try
			{
				// A Graphics object from this control measures each item's Name in the combo box's
				// font; the finally block disposes it even if a measurement throws.
				myGraphics = this.CreateGraphics();
				for (int i = 0; i < comboBoxDisplay.Items.Count; i++)
				{
					// Each item is a DataRowView of the bound table, and its Name cell is cast to
					// string.
					string itemName = (string)((System.Data.DataRowView)(comboBoxDisplay.Items[i]))["Name"];
					maxWidth = System.Math.Max(maxWidth, myGraphics.MeasureString(itemName, comboBoxDisplay.Font).Width);
				}
			}
			finally
			{
				if (myGraphics != null)
				{
					myGraphics.Dispose();
				}
			}
			// Adds 30 pixels of margin to the widest measure. For example, a widest name of 142.6
			// gives 172.6, which is truncated to 172 by the cast to int.
			maxWidth = maxWidth + 30;
			comboBoxDisplay.DropDownWidth = (int)maxWidth;
		}
	}
}
