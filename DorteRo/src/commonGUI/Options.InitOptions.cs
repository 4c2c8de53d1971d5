/*
 * Fills the options form from stored settings, lets the user pick a home page action, and places
 * the chart frequency cursors. InitOptions reads Settings.Default and AdditionalServices.Default
 * into radio buttons, check boxes, colour labels, directory boxes and hot-key title boxes. It
 * resolves stored GUIDs through parent.executeManager into ActionDescription objects held in form
 * fields. homeButton_Click writes the same executeElementInd and executeMainGUID fields from an
 * ICAmap dialog choice. InitFrequensy turns the saved daily and weekly end strings into x
 * positions on the 0 to 10 scale whose labels InitOptions adds, and spans three colour bands
 * around them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.Properties;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;

namespace DorteRo.commonGUI
{
	public partial class Options : Form
	{
        private void folderBrowserDialog1_HelpRequest(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Builds an ICAmap dialog, fills its two explorer bars through the parent's navigation
		/// manager, runs Init and shows it modally. Only an OK result with a key that resolves to
		/// an action changes the home page text, executeElementInd, executeMainGUID and enables
		/// okUltraButton. Cancel or an unknown key leaves all of them as they were.
		/// </summary>
		private void homeButton_Click(object sender, EventArgs e)
		{
			ICAmap icaMap = new ICAmap();
			parent.navigationManagerForStockTickers.CreateSideNavigation(icaMap.leftUltraExplorerBar,
				icaMap.rightUltraExplorerBar, true, false, false, false, false);
			icaMap.Init();
			if (icaMap.ShowDialog() == DialogResult.OK)
			{
				Cursor = Cursors.WaitCursor;
				// A null result is handled by skipping the update, so an unmatched key changes
				// nothing.
				ActionDescription action = parent.executeManager.GetActionByKey(icaMap.key);
				if (action != null)
				{
					homePageTextBox.Text = action.title;
					executeElementInd = action.executeElementInd;
					executeMainGUID = action.mainGUID;
					okUltraButton.Enabled = true;
				}
				Cursor = Cursors.Default;
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// on both the OK and the cancel path.
			icaMap.Dispose();
			icaMap = null;
		}

		private void Options_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Copies every stored option into its control while initTime is true, so handlers that
		/// check that flag can tell loading from user edits.
		/// </summary>
		public void InitOptions()
		{
			try
			{
				// initTime stays true while controls are filled. The finally block resets it even
				// if a step throws.
				initTime = true;
				ActionDescription action = parent.executeManager.GetActionByGUID(Settings.Default.HomePageMainGUID);
				// GetActionByGUID returns null when no action matches the saved home page GUID, as
				// the hot-key checks below assume. The saved home page is then kept as it is.
				if (action != null)
				{
					homePageTextBox.Text = action.title;
					executeElementInd = action.executeElementInd;
					executeMainGUID = action.mainGUID;
				}
				else
				{
					// homePageTextBox is not written on this path, so it keeps whatever text it
					// already held.
					executeElementInd = Settings.Default.HomePage;
					executeMainGUID = Settings.Default.HomePageMainGUID;
				}
				BaseContextControl baseContextControl = null;
				// The cast throws if the management panel is empty or its first control is not a
				// BaseContextControl. The finally block still clears initTime in that case.
				baseContextControl = (BaseContextControl)parent.managementPanel.Controls[0];
				// A HistoryIndex of -1 disables the history button.
				historyButton.Enabled = parent.executeManager.HistoryIndex != -1;
				// The stored integer is cast to the enum. Only onRight selects rbTopRight; onTop
				// and any other value select rbTop.
				switch ((BaseHolderControl.ActionbuttonsOnPage)Settings.Default.ActionbuttonsOnPage)
				{
					case BaseHolderControl.ActionbuttonsOnPage.onTop:
						rbTop.Checked = true;
						break;
					case BaseHolderControl.ActionbuttonsOnPage.onRight:
						rbTopRight.Checked = true;
						break;
					default:
						rbTop.Checked = true;
						break;
				}
				// The comparison is ordinal and case-sensitive, so a home page GUID that differs
				// from the standard one only in letter case still selects rbCustom.
				if (string.CompareOrdinal(Settings.Default.HomePageMainGUID, Settings.Default.StandartHomePageGUID) != 0)
					rbCustom.Checked = true;
				else
					rbStandart.Checked = true;
				// A false setting selects the ratio method and a true setting selects the index
				// method.
				if (AdditionalServices.Default.IndexRelativeChartMethodology == false)
					radioButtonRelativeRatio.Checked = true;
				else
					radioButtonRelativeIndex.Checked = true;
				checkBoxVewImageAndTextInNavToolBar.Checked = Settings.Default.NavigationToolBarShowImages;
				CorrectView();
				// Only the exact string "lightDefault" selects the light palette. Any other value,
				// such as "Light" or an empty string, selects dark and overwrites the setting in
				// memory with "darkDefault". The common palette is reinitialised to match before
				// CorrectCommonPalette runs.
				if (Settings.Default.CurrentBasePalette == "lightDefault")
				{
					radioButtonLight.Checked = true;
					Settings.Default.CurrentBasePalette = "lightDefault";
					commonManagement.CommonFunctions.commonPalete.InitPalette("lightDefault", false);
					CorrectCommonPalette();
				}
				else
				{
					radioButtonDark.Checked = true;
					Settings.Default.CurrentBasePalette = "darkDefault";
					commonManagement.CommonFunctions.commonPalete.InitPalette("darkDefault", false);
					CorrectCommonPalette();
				}
				checkBoxGradient.Checked = AdditionalServices.Default.ShowChartsGradient; //03/06/2016 New Gradient Chart
				checkBoxPrintStatistic.Checked = Settings.Default.PrintStatistic;
				// Each label shows its stored chart colour as its text colour.
				perfPriceCompareColorlabel.ForeColor = Settings.Default.perfPriceCompareColor;
				perfPriceColorlabel.ForeColor = Settings.Default.perfPriceColor;
				fundMetricAbsColorlabel.ForeColor = Settings.Default.fundMetricAbsColor;
				fundMetricGrColorlabel.ForeColor = Settings.Default.fundMetricGrColor;
				fundCompareGrColorlabel.ForeColor = Settings.Default.fundCompareGrColor;
				relPriceColorlabel.ForeColor = Settings.Default.relPriceColor;
				relMericColorlabel.ForeColor = Settings.Default.relMericColor;
				valMetricColorlabel.ForeColor = Settings.Default.valMetricColor;
				valCompareColorlabel.ForeColor = Settings.Default.valCompareColor;
				tvMetriclabel.ForeColor = Settings.Default.MainTickerActualColor;
				tvMetricComparelabel.ForeColor = Settings.Default.CompareActualColor;
				tvRelativelabel.ForeColor = Settings.Default.RelativeColor;
				taPricelabel.ForeColor = Settings.Default.taPriceColor;
				taOverlayIlabel.ForeColor = Settings.Default.taOverlayIColor;
				taOverlayIIlabel.ForeColor = Settings.Default.taOverlayIIColor;
				taOverlayIIIlabel.ForeColor = Settings.Default.taOverlayI2Color;
				taOverlayIVlabel.ForeColor = Settings.Default.taOverlayII2Color;
				ovMeanMedianRegTrendLabel.ForeColor = Settings.Default.ovMeanMedianRegTrendColor;

				// All seven colour panels take the general back colour, and then
				// CorrectCommonPalette runs again after they are set.
				panelFC.BackColor = Settings.Default.GeneralBackColor;
				panelPC.BackColor = Settings.Default.GeneralBackColor;
				panelRC.BackColor = Settings.Default.GeneralBackColor;
				panelTA.BackColor = Settings.Default.GeneralBackColor;
				panelTVC.BackColor = Settings.Default.GeneralBackColor;
				panelVC.BackColor = Settings.Default.GeneralBackColor;
				panelMeanMedian.BackColor = Settings.Default.GeneralBackColor;
				CorrectCommonPalette();
				HeaderFont = Settings.Default.HeaderFont;
				FooterFont = Settings.Default.FooterFont;
				// The text boxes show the Font.ToString() form of each font.
				fontHeadertextBox.Text = HeaderFont.ToString();
				fontFootertextBox.Text = FooterFont.ToString();
				standardHeaderAndFooter = Settings.Default.StandardHeaderAndFooter;
				// Standard mode blanks the boxes but leaves the stored titles untouched.
				if (standardHeaderAndFooter)
				{
					headertextBox.Text = string.Empty;
					footertextBox.Text = string.Empty;
				}
				else
				{
					headertextBox.Text = Settings.Default.HeaderTitle;
					footertextBox.Text = Settings.Default.FooterTitle;
				}
				HFStandardradioButton.Checked = standardHeaderAndFooter;
				HFCustomradioButton.Checked = !standardHeaderAndFooter;
				// Both boxes are enabled when either stored title is non-empty, whatever the
				// standard flag is. For example, standard mode with a stored header of "Q1" gives
				// empty but enabled boxes.
				headertextBox.Enabled = Settings.Default.HeaderTitle.Length > 0 || Settings.Default.FooterTitle.Length > 0;
				footertextBox.Enabled = Settings.Default.HeaderTitle.Length > 0 || Settings.Default.FooterTitle.Length > 0;
				// When TEnvironment is true, the TE-suffixed set of directory settings is shown
				// instead of the normal set.
				if (!Settings.Default.TEnvironment)
				{
					textBoxPortfolioStationDir.Text = Settings.Default.PortfolioStationDir;
					textBoxPSImportDir.Text = Settings.Default.PSImportDir;
					textBoxTextPortfoliosDir.Text = Settings.Default.TextPortfoliosDir;
					textBoxInputDir.Text = Settings.Default.InputDir;
					textBoxOutputDir.Text = Settings.Default.OutputDir;
					textBoxReportsDir.Text = Settings.Default.PAReportsDir;
					textBoxZRSReportsDir.Text = Settings.Default.ZRSReportsDir;
					textBoxChartBookDir.Text = Settings.Default.SharedPitchBookDir;
				}
				else
				{
					textBoxPortfolioStationDir.Text = Settings.Default.PortfolioStationDirTE;
					textBoxPSImportDir.Text = Settings.Default.PSImportDirTE;
					textBoxTextPortfoliosDir.Text = Settings.Default.TextPortfoliosDirTE;
					textBoxInputDir.Text = Settings.Default.InputDirTE;
					textBoxOutputDir.Text = Settings.Default.OutputDirTE;
					textBoxReportsDir.Text = Settings.Default.PAReportsDirTE;
					textBoxZRSReportsDir.Text = Settings.Default.ZRSReportsDirTE;
					textBoxChartBookDir.Text = Settings.Default.SharedPitchBookDirTE;
				}
				// The Advent path is shared by both environments.
				textBoxAxysDir.Text = Settings.Default.AdventPath;
				if (Settings.Default.DorveraResearchDeliveryOnlyMainTicker)
					radioButtonOnlyMainTicker.Checked = true;
				else
					radioButtonAllList.Checked = true;
				//Financial Indicators TAB

				itIsLoadTime = false;
				// Positions 0 to 10 carry the period labels. InitFrequensy uses these same x
				// values, so for example x = 7 lines up with "5 Year".
				tChartFI.Axes.Bottom.Labels.Items.Add(0, "1 Day");
				tChartFI.Axes.Bottom.Labels.Items.Add(1, "1 Month");
				tChartFI.Axes.Bottom.Labels.Items.Add(2, "3 Month");
				tChartFI.Axes.Bottom.Labels.Items.Add(3, "6 Month");
				tChartFI.Axes.Bottom.Labels.Items.Add(4, "1 Year");
				tChartFI.Axes.Bottom.Labels.Items.Add(5, "2 Year");
				tChartFI.Axes.Bottom.Labels.Items.Add(6, "3 Year");
				tChartFI.Axes.Bottom.Labels.Items.Add(7, "5 Year");
				tChartFI.Axes.Bottom.Labels.Items.Add(8, "10 Year");
				tChartFI.Axes.Bottom.Labels.Items.Add(9, "15 Year");
				tChartFI.Axes.Bottom.Labels.Items.Add(10, "More");
				radioButtonPricePlusDividends.Checked = Settings.Default.ShowPricePlusDividends;
				// Price-only is always the opposite of the price-plus-dividends choice.
				radioButtonPriceOnly.Checked = !radioButtonPricePlusDividends.Checked;
				cbShowPriceToPerShare.Checked = Settings.Default.ShowPriceToPerShareScale;
				checkBoxShowEps.Checked = Settings.Default.ShowEPSActualAndEstimateLine;
				checkBoxSaveLastSession.Checked = Settings.Default.SaveLastSession;
				// The portfolio monitor flag only controls visibility. checkBoxSingle still
				// receives its stored value when it is hidden.
				bool portfMonitorIsOn = ConstantsHolder.PortfolioMonitorIsOn;
				label31.Visible = portfMonitorIsOn;
				pictureBox5.Visible = portfMonitorIsOn;
				checkBoxCustomVariables.Checked = AdditionalServices.Default.CustomVariables;
				checkBoxSingle.Checked = AdditionalServices.Default.PortfolioDatabaseBELRIVEXSingle;
				checkBoxSingle.Visible = portfMonitorIsOn;
				checkBoxLineCaptions.Checked = AdditionalServices.Default.ShowLineCaptions;
				checkBoxStreetConsencus.Checked = Settings.Default.StreetConsensus;
				checkBoxExel97_2003.Checked = AdditionalServices.Default.Exel97_2003;
				checkBoxHideWhenMinimized.Checked = Settings.Default.HideWhenMinimized;
				cbShowRecessionShading.Checked = AdditionalServices.Default.ShowRecessionShading;
				cbClipChartsRegionByMinMax.Checked = Settings.Default.ClipChartsRegionByMinMax;
				checkBoxShowEstimates.Checked = AdditionalServices.Default.ShowEstimates;  //28/06/2016 Estimates
				checkBoxPrintPageNumbers.Checked = AdditionalServices.Default.PrintPageNumbers;
				// A non-empty sharing directory shows its box and browse button and checks
				// sharing. With an empty one, the controls are hidden and checkBoxSharing is left
				// as it was.
				if (Settings.Default.DirectotyOfSharingArea.Length > 0)
				{
					textBoxSharingAreaDir.Text = Settings.Default.DirectotyOfSharingArea;
					textBoxSharingAreaDir.Visible = true;
					buttonFindShareArea.Visible = true;
					checkBoxSharing.Checked = true;
				}
				else
				{
					textBoxSharingAreaDir.Visible = false;
					buttonFindShareArea.Visible = false;
					textBoxSharingAreaDir.Text = string.Empty;
				}
				checkBoxCompanyOverviewEPS10.Checked = AdditionalServices.Default.CompanyOverviewDisplayEPS10;
				//27/10/2020 Company Overview Date Range
                switch (AdditionalServices.Default.MaximumHistoryFromZPMDB)
                {
                    // Only 1, 2 and 3 select a fixed year range. Any other stored value, including
                    // 0 or a negative number, selects the maximum range.
                    case 1:
                        radioButton1year.Checked = true;
                        break;
                    case 2:
                        radioButton2Years.Checked = true;
                        break;
                    case 3:
                        radioButton3Year.Checked = true;
                        break;
                    default:
                        radioButtonMax.Checked = true;
                        break;
                }
				//30/09/2021 Hot Key Functions
				hotKeyF1GUID = parent.executeManager.GetActionByGUID(AdditionalServices.Default.HotButtonF1);
				// Each field holds the resolved ActionDescription, or null when the stored GUID
				// matches no action.
				hotKeyF2GUID = parent.executeManager.GetActionByGUID(AdditionalServices.Default.HotButtonF2);
				hotKeyF3GUID = parent.executeManager.GetActionByGUID(AdditionalServices.Default.HotButtonF3);
				hotKeyF4GUID = parent.executeManager.GetActionByGUID(AdditionalServices.Default.HotButtonF4);
				hotKeyF5GUID = parent.executeManager.GetActionByGUID(AdditionalServices.Default.HotButtonF5);
				hotKeyF6GUID = parent.executeManager.GetActionByGUID(AdditionalServices.Default.HotButtonF6);
				hotKeyF7GUID = parent.executeManager.GetActionByGUID(AdditionalServices.Default.HotButtonF7);
				hotKeyF8GUID = parent.executeManager.GetActionByGUID(AdditionalServices.Default.HotButtonF8);
				hotKeyF9GUID = parent.executeManager.GetActionByGUID(AdditionalServices.Default.HotButtonF9);
				hotKeyF10GUID = parent.executeManager.GetActionByGUID(AdditionalServices.Default.HotButtonF10);
				hotKeyF11GUID = parent.executeManager.GetActionByGUID(AdditionalServices.Default.HotButtonF11);
				hotKeyF12GUID = parent.executeManager.GetActionByGUID(AdditionalServices.Default.HotButtonF12);
				// A hot key whose action is null shows an empty title.
				userBoxF1.Text = hotKeyF1GUID != null ? hotKeyF1GUID.title : "";
				userBoxF2.Text = hotKeyF2GUID != null ? hotKeyF2GUID.title : "";
				userBoxF3.Text = hotKeyF3GUID != null ? hotKeyF3GUID.title : "";
				userBoxF4.Text = hotKeyF4GUID != null ? hotKeyF4GUID.title : "";
				userBoxF5.Text = hotKeyF5GUID != null ? hotKeyF5GUID.title : "";
				userBoxF6.Text = hotKeyF6GUID != null ? hotKeyF6GUID.title : "";
				userBoxF7.Text = hotKeyF7GUID != null ? hotKeyF7GUID.title : "";
				userBoxF8.Text = hotKeyF8GUID != null ? hotKeyF8GUID.title : "";
				userBoxF9.Text = hotKeyF9GUID != null ? hotKeyF9GUID.title : "";
				userBoxF10.Text = hotKeyF10GUID != null ? hotKeyF10GUID.title : "";
				userBoxF11.Text = hotKeyF11GUID != null ? hotKeyF11GUID.title : "";
				userBoxF12.Text = hotKeyF12GUID != null ? hotKeyF12GUID.title : "";
			}
			finally
			{
				// Clearing initTime here means a half-finished load still returns the form to
				// normal edit handling.
				initTime = false;
			}
		}

		/// <summary>
		/// Marks the frequency view as shown and maps the saved end periods to cursor positions.
		/// The strings are upper-cased first, so "year5" and "YEAR5" both give 7. An unknown daily
		/// value falls back to 6, which is "3 Year".
		/// </summary>
		private void InitFrequensy()
		{
			frequensyWasDisplay = true;
			string day = Settings.Default.DailyFrequencyEnd.ToUpper();
			switch (day)
			{
				case "MONTH1":
					cursorTool1.XValue = 1;
					break;
				case "MONTH3":
					cursorTool1.XValue = 2;
					break;
				case "MONTH6":
					cursorTool1.XValue = 3;
					break;
				case "YEAR1":
					cursorTool1.XValue = 4;
					break;
				case "YEAR2":
					cursorTool1.XValue = 5;
					break;
				case "YEAR3":
					cursorTool1.XValue = 6;
					break;
				case "YEAR5":
					cursorTool1.XValue = 7;
					break;
				case "YEAR10":
					cursorTool1.XValue = 8;
					break;
				default:
					cursorTool1.XValue = 6;
					break;
			}
			// The weekly list has no MONTH1 case, so "MONTH1" and any unknown value fall to the
			// default of 8, which is "10 Year".
			switch (Settings.Default.WeeklyFrequencyEnd.ToUpper())
			{
				case "MONTH3":
					cursorTool2.XValue = 2;
					break;
				case "MONTH6":
					cursorTool2.XValue = 3;
					break;
				case "YEAR1":
					cursorTool2.XValue = 4;
					break;
				case "YEAR2":
					cursorTool2.XValue = 5;
					break;
				case "YEAR3":
					cursorTool2.XValue = 6;
					break;
				case "YEAR5":
					cursorTool2.XValue = 7;
					break;
				case "YEAR10":
					cursorTool2.XValue = 8;
					break;
				default:
					cursorTool2.XValue = 8;
					break;
			}
			// Both cursors are drawn in the same light green.
			cursorTool1.Pen.Color = Color.FromArgb(128, 255, 128);
			cursorTool2.Pen.Color = Color.FromArgb(128, 255, 128);
			// Three bands cover the scale from 0 to the daily cursor, then to the weekly cursor,
			// then to 10. For example, a daily value of 4 and a weekly value of 8 give bands of 0
			// to 4, 4 to 8 and 8 to 10.
			colorBand1.Start = 0;
			colorBand1.End = cursorTool1.XValue;
			colorBand2.Start = cursorTool1.XValue;
			colorBand2.End = cursorTool2.XValue;
			colorBand3.Start = cursorTool2.XValue;
			colorBand3.End = 10;
			SetTitlesOnThePlace();
		}
	}
}
