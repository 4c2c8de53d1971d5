/*
 * Writes the choices made on the Options form into two settings stores,
 * Properties.Settings.Default and AdditionalServices.Default, and then refreshes the parts of the
 * running application that depend on them. SaveOptions reads each control, keeps a few old values
 * so it can tell what changed, and clears caches or custom views only when a relevant setting
 * really changed. Along the way it calls CorrectConsistencyOfCommonDirectories, which rebuilds
 * every working-directory path from the shared-area folder. Both stores are saved only after all
 * assignments are done, and a readable color report is then written to CustomColors.txt.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

using DorteRo.Constants;
using DorteRo.commonManagement;
using DorteRo.CustomChart;
using System.Drawing.Imaging;
using Infragistics.Win.UltraWinStatusBar;
using System.IO.Compression;

using Infragistics.Win;
#endregion

namespace DorteRo.commonGUI
{
	public partial class Options : System.Windows.Forms.Form
	{
		/// <summary>
		/// Copies every control value into the settings, saves both stores, refreshes the toolbar,
		/// ini files and navigation, and then writes the color report. When manualFromGuid is true,
		/// the new shared folder and the Single flag are also copied into their Last...
		/// counterparts.
		/// </summary>
		public void SaveOptions(bool manualFromGuid)
		{
			// The wait cursor stays on through the saves and the file write, and is set back to
			// the default at the end of the method.
			this.Cursor = Cursors.WaitCursor;

			Properties.Settings.Default.HomePage				= this.executeElementInd;
			Properties.Settings.Default.HomePageMainGUID		= this.executeMainGUID;
			this.SetActionsButtonsPlace();

			// Colors are read from the ForeColor of each sample label (the back color from the
			// panel), so those labels hold the chosen colors; the same labels are used again for
			// the text report below.
			Properties.Settings.Default.GeneralBackColor = this.panelTVC.BackColor;

			Properties.Settings.Default.perfPriceCompareColor	= this.perfPriceCompareColorlabel.ForeColor;
			Properties.Settings.Default.perfPriceColor			= this.perfPriceColorlabel.ForeColor;

			Properties.Settings.Default.fundMetricAbsColor	= this.fundMetricAbsColorlabel.ForeColor;
			Properties.Settings.Default.fundMetricGrColor	= this.fundMetricGrColorlabel.ForeColor;
			Properties.Settings.Default.fundCompareGrColor	= this.fundCompareGrColorlabel.ForeColor;

			Properties.Settings.Default.relPriceColor	= this.relPriceColorlabel.ForeColor;
			Properties.Settings.Default.relMericColor	= this.relMericColorlabel.ForeColor;

			Properties.Settings.Default.valMetricColor	= this.valMetricColorlabel.ForeColor;
			Properties.Settings.Default.valCompareColor	= this.valCompareColorlabel.ForeColor;

			Properties.Settings.Default.MainTickerActualColor	= this.tvMetriclabel.ForeColor;
			Properties.Settings.Default.MainTickerEstimateColor	= this.tvMetriclabel.ForeColor;
			Properties.Settings.Default.CompareActualColor		= this.tvMetricComparelabel.ForeColor;
			Properties.Settings.Default.CompareEstimateColor	= this.tvMetricComparelabel.ForeColor;
			Properties.Settings.Default.RelativeColor			= this.tvRelativelabel.ForeColor;

			Properties.Settings.Default.taPriceColor			= this.taPricelabel.ForeColor;
			Properties.Settings.Default.taOverlayIColor			= this.taOverlayIlabel.ForeColor;
			Properties.Settings.Default.taOverlayIIColor		= this.taOverlayIIlabel.ForeColor;
			Properties.Settings.Default.taOverlayI2Color		= this.taOverlayIIIlabel.ForeColor;
			Properties.Settings.Default.taOverlayII2Color		= this.taOverlayIVlabel.ForeColor;
			Properties.Settings.Default.ovMeanMedianRegTrendColor	= this.ovMeanMedianRegTrendLabel.ForeColor;

			// Both branches store the palette name, call InitPalette with false, and then call
			// CorrectCommonPalette, so the correction always runs after the base palette is
			// loaded.
			if (this.radioButtonLight.Checked)
			{
				Properties.Settings.Default.CurrentBasePalette = "lightDefault";
				CommonFunctions.commonPalete.InitPalette("lightDefault", false);
				CorrectCommonPalette();
			}
			else
			{
				Properties.Settings.Default.CurrentBasePalette = "darkDefault";
				CommonFunctions.commonPalete.InitPalette("darkDefault", false);
				CorrectCommonPalette();
			}

			// Relative chart calculation mode, normalized or ratio:
			if (this.radioButtonRelativeRatio.Checked)
				AdditionalServices.Default.IndexRelativeChartMethodology = false;
			else
				AdditionalServices.Default.IndexRelativeChartMethodology = true;

			Properties.Settings.Default.StandardHeaderAndFooter	= this.standardHeaderAndFooter;
			AdditionalServices.Default.ShowChartsGradient		= this.checkBoxGradient.Checked;
			Properties.Settings.Default.PrintStatistic			= this.checkBoxPrintStatistic.Checked;

			// With the standard header and footer, any custom titles are cleared; otherwise the
			// text box contents are stored with surrounding whitespace trimmed.
			if (this.standardHeaderAndFooter)
			{
				Properties.Settings.Default.HeaderTitle = string.Empty;
				Properties.Settings.Default.FooterTitle = string.Empty;
			}
			else
			{
				Properties.Settings.Default.HeaderTitle = this.headertextBox.Text.Trim();
				Properties.Settings.Default.FooterTitle = this.footertextBox.Text.Trim();
			}

			AdditionalServices.Default.CustomVariables = this.checkBoxCustomVariables.Checked;

			// This case-insensitive comparison must run before the new folder is stored a few
			// lines below; otherwise it would compare the value with itself and never see a
			// change. RefreshCustomViews therefore runs while the setting still holds the previous
			// path.
			if(	string.Compare(Properties.Settings.Default.DirectotyOfSharingArea,
						this.textBoxSharingAreaDir.Text,true)!=0)
				CommonFunctions.main.RefreshCustomViews();

			AdditionalServices.Default.PortfolioDatabaseBELRIVEXSingle = this.checkBoxSingle.Checked;
			Properties.Settings.Default.DirectotyOfSharingArea = this.textBoxSharingAreaDir.Text;

			if (manualFromGuid )
			{
				Properties.Settings.Default.LastDirectotyOfSharingArea = Properties.Settings.Default.DirectotyOfSharingArea;
				AdditionalServices.Default.LastPortfolioDatabaseBELRIVEXSingle = AdditionalServices.Default.PortfolioDatabaseBELRIVEXSingle;
			}

			// Runs after DirectotyOfSharingArea is updated so that the derived directories follow
			// the new folder. It passes false because both stores are saved together further down.
			CorrectConsistencyOfCommonDirectories(false);

			Properties.Settings.Default.AdventPath = this.textBoxAxysDir.Text;

			Properties.Settings.Default.NavigationToolBarShowImages	= this.checkBoxVewImageAndTextInNavToolBar.Checked;

			if (this.radioButtonOnlyMainTicker.Checked)
				Properties.Settings.Default.DorveraResearchDeliveryOnlyMainTicker = true;
			else
				Properties.Settings.Default.DorveraResearchDeliveryOnlyMainTicker = false;

			// This starting value is replaced by the combined comparison further down.
			bool frequencyDiffer = false;
			// The slider values are read only when the frequency panel was shown; otherwise both
			// FrequencyEnd settings keep their current values.
			if (frequensyWasDisplay)
			{
				// The daily slider position becomes an int and is mapped to a period code. For
				// example, 1 gives MONTH1 and 4 gives YEAR1, and any value other than 1 to 7,
				// including 8, gives YEAR10.
				int newValueDaily = ((int)cursorTool1.XValue);
				switch (newValueDaily)
				{
					case 1:  // 1 - 1 Month
						Properties.Settings.Default.DailyFrequencyEnd = "MONTH1";
						break;						
					case 2:  // 2 - 3 Months
						Properties.Settings.Default.DailyFrequencyEnd = "MONTH3";
						break;						
					case 3:  // 3 - 6 Months
						Properties.Settings.Default.DailyFrequencyEnd = "MONTH6";
						break;						
					case 4: // 4 - 1 Year
						Properties.Settings.Default.DailyFrequencyEnd = "YEAR1";
						break;						
					case 5: // 5 - 2 Years
						Properties.Settings.Default.DailyFrequencyEnd = "YEAR2";
						break;
					case 6: // 6 - 3 Years
						Properties.Settings.Default.DailyFrequencyEnd = "YEAR3";
						break;						
					case 7: // 7 - 5 Years
						Properties.Settings.Default.DailyFrequencyEnd = "YEAR5";
						break;
					default:
						// 8 - 10 Years
						Properties.Settings.Default.DailyFrequencyEnd = "YEAR10";
						break;
				}

				// The weekly slider maps positions 2 to 8 to MONTH3 through YEAR10. Any other
				// position, including 1, falls to the default branch and is stored as YEAR10.
				int newValueWeek = ((int)cursorTool2.XValue);
				switch (newValueWeek)
				{
						
					case 2: // 2 - 3 Months
						Properties.Settings.Default.WeeklyFrequencyEnd = "MONTH3";
						break;
					case 3: // 3 - 6 Months
						Properties.Settings.Default.WeeklyFrequencyEnd = "MONTH6";
						break;
					case 4: // 4 - 1 Year
						Properties.Settings.Default.WeeklyFrequencyEnd = "YEAR1";
						break;
					case 5: // 5 - 2 Years
						Properties.Settings.Default.WeeklyFrequencyEnd = "YEAR2";
						break;
					case 6: // 6 - 3 Years
						Properties.Settings.Default.WeeklyFrequencyEnd = "YEAR3";
						break;
					case 7: // 7 - 5 Years
						Properties.Settings.Default.WeeklyFrequencyEnd = "YEAR5";
						break;
					case 8: // 8 - 10 Years
						Properties.Settings.Default.WeeklyFrequencyEnd = "YEAR10";
						break;
					default:
						Properties.Settings.Default.WeeklyFrequencyEnd = "YEAR10";
						break;
				}
			}

			// The old flag is captured before it is overwritten, so the change check below can
			// compare old and new values.
			bool oldShowPricePlusDividends = Properties.Settings.Default.ShowPricePlusDividends;
			Properties.Settings.Default.ShowPricePlusDividends = this.radioButtonPricePlusDividends.Checked;

			// A change in the daily end, the weekly end or the price-plus-dividends mode counts as
			// a difference. The end values are compared with oldDFE and oldWFE, which are form
			// fields.
			frequencyDiffer = (this.oldDFE != Properties.Settings.Default.DailyFrequencyEnd)  ||
				(this.oldWFE != Properties.Settings.Default.WeeklyFrequencyEnd) ||
				!(oldShowPricePlusDividends == Properties.Settings.Default.ShowPricePlusDividends);

			// Calls the clear-temp-directory button handler directly with a null sender and null
			// arguments, so that handler must keep working without them.
			if (frequencyDiffer)
				this.clearTempDirButton_Click( null, null );

			Properties.Settings.Default.ShowPriceToPerShareScale = this.cbShowPriceToPerShare.Checked;

			Properties.Settings.Default.ShowEPSActualAndEstimateLine = this.checkBoxShowEps.Checked;
			Properties.Settings.Default.ClipChartsRegionByMinMax = this.cbClipChartsRegionByMinMax.Checked;
			Properties.Settings.Default.SaveLastSession	= this.checkBoxSaveLastSession.Checked;
			Properties.Settings.Default.HideWhenMinimized = this.checkBoxHideWhenMinimized.Checked;
			// The tray icon's visibility follows the checkbox at once, without waiting for the
			// next minimize.
			CommonFunctions.main.notifyIconZRS.Visible = this.checkBoxHideWhenMinimized.Checked;

			// The old StreetConsensus value is compared before the assignment below, so ClearCash
			// runs only when the option is actually toggled.
			if( Properties.Settings.Default.StreetConsensus != this.checkBoxStreetConsencus.Checked )
				this.ClearCash();

			Properties.Settings.Default.StreetConsensus = this.checkBoxStreetConsencus.Checked;
			AdditionalServices.Default.ShowLineCaptions = this.checkBoxLineCaptions.Checked;

			// The data URL depends on two flags. Street consensus uses URL_Data_STREET in either
			// environment; otherwise the TE environment uses URL_DataTE and the normal one uses
			// URL_Data.
			if( !Properties.Settings.Default.TEnvironment )
				CommonFunctions.URLDATA = Properties.Settings.Default.StreetConsensus ? SettingsURLs.Default.URL_Data_STREET : SettingsURLs.Default.URL_Data;
			else
				CommonFunctions.URLDATA = Properties.Settings.Default.StreetConsensus ? SettingsURLs.Default.URL_Data_STREET : SettingsURLs.Default.URL_DataTE;

			AdditionalServices.Default.Exel97_2003 = this.checkBoxExel97_2003.Checked;
			
			AdditionalServices.Default.PrintPageNumbers	= checkBoxPrintPageNumbers.Checked;

			AdditionalServices.Default.LANSAROAccountComposites = checkBoxZRSAccountComposites.Checked;
			AdditionalServices.Default.ShowRecessionShading = this.cbShowRecessionShading.Checked;
			AdditionalServices.Default.ShowEstimates = this.checkBoxShowEstimates.Checked;
			AdditionalServices.Default.CompanyOverviewDisplayEPS10 = this.checkBoxCompanyOverviewEPS10.Checked;

			// The embedded chart flag is the inverse of the overview option: when EPS10 display is
			// off, only EPS is shown.
			CustomChartEmbededHolder.displayOnlyEPS = !AdditionalServices.Default.CompanyOverviewDisplayEPS10;
			
			// Each radio button is checked in turn, so the last one checked sets the value. 0
			// stands for the maximum history, and if none is checked the value stays 1.
			int maxHistoryYears = 1;
			if( this.radioButton1year.Checked )
				maxHistoryYears = 1;
			if( this.radioButton2Years.Checked )
				maxHistoryYears = 2;
			if( this.radioButton3Year.Checked )
				maxHistoryYears = 3;
			if( this.radioButtonMax.Checked )
				maxHistoryYears = 0;

			AdditionalServices.Default.MaximumHistoryFromZPMDB			= maxHistoryYears;

			// An unassigned hot key is stored as an empty string instead of a GUID.
			AdditionalServices.Default.HotButtonF1				= this.hotKeyF1GUID!=null ? this.hotKeyF1GUID.mainGUID : "";

			AdditionalServices.Default.HotButtonF2				= this.hotKeyF2GUID!=null ? this.hotKeyF2GUID.mainGUID : "";
			AdditionalServices.Default.HotButtonF3				= this.hotKeyF3GUID!=null ? this.hotKeyF3GUID.mainGUID : "";
			AdditionalServices.Default.HotButtonF4				= this.hotKeyF4GUID!=null ? this.hotKeyF4GUID.mainGUID : "";
			AdditionalServices.Default.HotButtonF5				= this.hotKeyF5GUID!=null ? this.hotKeyF5GUID.mainGUID : "";
			AdditionalServices.Default.HotButtonF6				= this.hotKeyF6GUID!=null ? this.hotKeyF6GUID.mainGUID : "";
			AdditionalServices.Default.HotButtonF7				= this.hotKeyF7GUID!=null ? this.hotKeyF7GUID.mainGUID : "";
			AdditionalServices.Default.HotButtonF8				= this.hotKeyF8GUID!=null ? this.hotKeyF8GUID.mainGUID : "";
			AdditionalServices.Default.HotButtonF9				= this.hotKeyF9GUID!=null ? this.hotKeyF9GUID.mainGUID : "";
			AdditionalServices.Default.HotButtonF10				= this.hotKeyF10GUID!=null ? this.hotKeyF10GUID.mainGUID : "";
			AdditionalServices.Default.HotButtonF11				= this.hotKeyF11GUID!=null ? this.hotKeyF11GUID.mainGUID : "";
			AdditionalServices.Default.HotButtonF12				= this.hotKeyF12GUID!=null ? this.hotKeyF12GUID.mainGUID : "";

			// Both stores are saved only after every assignment, including the directory paths
			// derived above, so all related values are persisted together.
			AdditionalServices.Default.Save();
			Properties.Settings.Default.Save();

			// The toolbar style, ini files and navigation are refreshed only after both saves have
			// run.
			parent.SetToolDisplayStyle();
			
			CommonFunctions.UpdateIniFiles( null, null, null );

			CommonFunctions.main.InitNavigation( null );

			// The report goes to CustomColors.txt in the user command directory. File.Delete does
			// not fail when the file is absent, so OpenOrCreate then always starts from an empty
			// file, and FileShare.Read lets other readers open it while it is being written.
			string filePathName = string.Format( "{0}\\CustomColors.txt", Constants.ConstantsHolder.userCommandDir );
			try
			{
				System.IO.File.Delete( filePathName );
				using( FileStream fs = new FileStream( filePathName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read ) )
				using( StreamWriter txtStream = new StreamWriter( fs ) )
				{
					txtStream.WriteLine( "COLORS" );
					txtStream.WriteLine( "------" );
					
					txtStream.WriteLine( "" );
					txtStream.WriteLine( "GENERAL:" );
					txtStream.WriteLine( "" );
					// Each color line shows the RGB parts. For example, pure red is written as
					// "Back Color =  [ R=255, G=0, B=0 ].", and alpha is not included.
					txtStream.WriteLine( string.Format( "Back Color =  [ R={0}, G={1}, B={2} ].", this.panelTVC.BackColor.R, this.panelTVC.BackColor.G, this.panelTVC.BackColor.B ) );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( "Top VIEW CHARTS:" );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( string.Format( "Metric Color =  [ R={0}, G={1}, B={2} ].", this.tvMetriclabel.ForeColor.R, this.tvMetriclabel.ForeColor.G, this.tvMetriclabel.ForeColor.B ) );
					txtStream.WriteLine( string.Format( "Metric Compare Color =  [ R={0}, G={1}, B={2} ].", this.tvMetricComparelabel.ForeColor.R, this.tvMetricComparelabel.ForeColor.G, this.tvMetricComparelabel.ForeColor.B ) );
					txtStream.WriteLine( string.Format( "Relative Color =  [ R={0}, G={1}, B={2} ].", this.tvRelativelabel.ForeColor.R, this.tvRelativelabel.ForeColor.G, this.tvRelativelabel.ForeColor.B ) );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( "PERFORMANCE CHARTS:" );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( string.Format( "Price Color = [ R={0}, G={1}, B={2} ].", this.perfPriceColorlabel.ForeColor.R, this.perfPriceColorlabel.ForeColor.G, this.perfPriceColorlabel.ForeColor.B ) );
					txtStream.WriteLine( string.Format( "Price Compare Color =  [ R={0}, G={1}, B={2} ].", this.perfPriceCompareColorlabel.ForeColor.R, this.perfPriceCompareColorlabel.ForeColor.G, this.perfPriceCompareColorlabel.ForeColor.B ) );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( "FUNDAMENTAL CHARTS:" );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( string.Format( "Metric Abs Color =  [ R={0}, G={1}, B={2} ].", this.fundMetricAbsColorlabel.ForeColor.R, this.fundMetricAbsColorlabel.ForeColor.G, this.fundMetricAbsColorlabel.ForeColor.B ) );
					txtStream.WriteLine( string.Format( "Metric Grw Color =  [ R={0}, G={1}, B={2} ].", this.fundMetricGrColorlabel.ForeColor.R, this.fundMetricGrColorlabel.ForeColor.G, this.fundMetricGrColorlabel.ForeColor.B ) );
					txtStream.WriteLine( string.Format( "Compare Grw Color =  [ R={0}, G={1}, B={2} ].", this.fundCompareGrColorlabel.ForeColor.R, this.fundCompareGrColorlabel.ForeColor.G, this.fundCompareGrColorlabel.ForeColor.B ) );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( "RELATIVE CHARTS:" );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( string.Format( "Price Color =  [ R={0}, G={1}, B={2} ].", this.relPriceColorlabel.ForeColor.R, this.relPriceColorlabel.ForeColor.G, this.relPriceColorlabel.ForeColor.B ) );
					txtStream.WriteLine( string.Format( "Meric Color =  [ R={0}, G={1}, B={2} ].", this.relMericColorlabel.ForeColor.R, this.relMericColorlabel.ForeColor.G, this.relMericColorlabel.ForeColor.B ) );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( "VALUATION CHARTS:" );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( string.Format( "Metric Color =  [ R={0}, G={1}, B={2} ].", this.valMetricColorlabel.ForeColor.R, this.valMetricColorlabel.ForeColor.G, this.valMetricColorlabel.ForeColor.B ) );
					txtStream.WriteLine( string.Format( "Compare Color =  [ R={0}, G={1}, B={2} ].", this.valCompareColorlabel.ForeColor.R, this.valCompareColorlabel.ForeColor.G, this.valCompareColorlabel.ForeColor.B ) );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( "TECHNICAL ANALYSIS CHARTS:" );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( string.Format( "Price Color =  [ R={0}, G={1}, B={2} ].", this.taPricelabel.ForeColor.R, this.taPricelabel.ForeColor.G, this.taPricelabel.ForeColor.B ) );
					txtStream.WriteLine( string.Format( "Overlay I Color =  [ R={0}, G={1}, B={2} ].", this.taOverlayIlabel.ForeColor.R, this.taOverlayIlabel.ForeColor.G, this.taOverlayIlabel.ForeColor.B ) );
					txtStream.WriteLine( string.Format( "Overlay II Color =  [ R={0}, G={1}, B={2} ].", this.taOverlayIIlabel.ForeColor.R, this.taOverlayIIlabel.ForeColor.G, this.taOverlayIIlabel.ForeColor.B ) );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( "MEAN MEDIAN REGRESION TRENDLINES" );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( string.Format( "Price Color =  [ R={0}, G={1}, B={2} ].", this.ovMeanMedianRegTrendLabel.ForeColor.R, this.ovMeanMedianRegTrendLabel.ForeColor.G, this.ovMeanMedianRegTrendLabel.ForeColor.B ) );
					txtStream.WriteLine( "" );
					txtStream.WriteLine( "" );
					// The explicit Flush writes the buffer before the using blocks dispose the
					// writer and the stream.
					txtStream.Flush();
				}
			}
			catch ( System.Exception ) 
			{ }
			// Any exception from deleting or writing the report is caught and ignored above, so a
			// failed report still reaches this cursor reset.
			this.Cursor = Cursors.Default;
		}
		
		/// <summary>
		/// Rebuilds the ten working-directory settings from DirectotyOfSharingArea, using the plain
		/// or the TE-suffixed set according to TEnvironment, and saves the settings only when
		/// saveProperties is true. With an empty shared folder every path goes under the user root,
		/// except that the output folder goes under rootDir and the shared pitch book path is
		/// empty. With a shared folder set, most paths go under that folder, while the output,
		/// local and Dorvera pitch book paths stay under the user root.
		/// </summary>
		public static void CorrectConsistencyOfCommonDirectories(bool saveProperties)
		{
			// Only an exactly empty string takes this branch; any other value, even whitespace, is
			// treated as a shared folder path.
			if(Properties.Settings.Default.DirectotyOfSharingArea == string.Empty)
			{
				if( !Properties.Settings.Default.TEnvironment )
				{
					// Portfolio station and text portfolios both resolve to the same Ports folder.
					// For example, if userRootDir is C:\U, both become C:\U\Ports.
					Properties.Settings.Default.PortfolioStationDir		= string.Format("{0}\\Ports", ConstantsHolder.userRootDir);
					Properties.Settings.Default.PSImportDir				= string.Format("{0}\\PsImport",ConstantsHolder.userRootDir);
					Properties.Settings.Default.TextPortfoliosDir		= string.Format("{0}\\Ports", ConstantsHolder.userRootDir);
					Properties.Settings.Default.InputDir				= string.Format("{0}\\Inputs",ConstantsHolder.userRootDir);
					Properties.Settings.Default.OutputDir				= string.Format("{0}\\Output",ConstantsHolder.rootDir);
					Properties.Settings.Default.PAReportsDir			= string.Format("{0}\\PAReport",ConstantsHolder.userRootDir);
					Properties.Settings.Default.LANSAROReportsDir			= string.Format("{0}\\LANSAROReport",ConstantsHolder.userRootDir);
					// Without a shared area there is no shared pitch book location, so the path is
					// left empty.
					Properties.Settings.Default.SharedPitchBookDir		= string.Empty;
					Properties.Settings.Default.LocalPitchBookDir		= string.Format("{0}\\LocalPitchBooks",ConstantsHolder.userRootDir);
					Properties.Settings.Default.DorveraPitchBookDir		= string.Format("{0}\\DorveraPitchBooks",ConstantsHolder.userRootDir);
				}
				else
				{
					// The TE branch fills the same paths as the plain branch, but into the
					// TE-suffixed settings, and leaves the plain settings unchanged.
					Properties.Settings.Default.PortfolioStationDirTE	= string.Format("{0}\\Ports", ConstantsHolder.userRootDir);
					Properties.Settings.Default.PSImportDirTE			= string.Format("{0}\\PsImport",ConstantsHolder.userRootDir);
					Properties.Settings.Default.TextPortfoliosDirTE		= string.Format("{0}\\Ports", ConstantsHolder.userRootDir);
					Properties.Settings.Default.InputDirTE				= string.Format("{0}\\Inputs",ConstantsHolder.userRootDir);
					Properties.Settings.Default.OutputDirTE				= string.Format("{0}\\Output",ConstantsHolder.rootDir);
					Properties.Settings.Default.PAReportsDirTE			= string.Format("{0}\\PAReport",ConstantsHolder.userRootDir);
					Properties.Settings.Default.LANSAROReportsDirTE			= string.Format("{0}\\LANSAROReport",ConstantsHolder.userRootDir);
					Properties.Settings.Default.SharedPitchBookDirTE	= string.Empty;
					Properties.Settings.Default.LocalPitchBookDirTE		= string.Format("{0}\\LocalPitchBooks",ConstantsHolder.userRootDir);
					Properties.Settings.Default.DorveraPitchBookDirTE		= string.Format("{0}\\DorveraPitchBooks",ConstantsHolder.userRootDir);
				}
			}
			else
			{
				if( !Properties.Settings.Default.TEnvironment )
				{
					// With a shared folder of S:\Team, this gives S:\Team\Ports, and the same base
					// is used for import, inputs, reports and the shared pitch books.
					Properties.Settings.Default.PortfolioStationDir		= string.Format("{0}\\Ports",Properties.Settings.Default.DirectotyOfSharingArea);
					Properties.Settings.Default.PSImportDir				= string.Format("{0}\\PsImport",Properties.Settings.Default.DirectotyOfSharingArea);
					Properties.Settings.Default.TextPortfoliosDir		= string.Format("{0}\\Ports",Properties.Settings.Default.DirectotyOfSharingArea);
					Properties.Settings.Default.InputDir				= string.Format("{0}\\Inputs", Properties.Settings.Default.DirectotyOfSharingArea);
					// Output moves to the user root when a shared area is set, while the
					// empty-folder branch uses rootDir.
					Properties.Settings.Default.OutputDir				= string.Format("{0}\\Output",ConstantsHolder.userRootDir);
					Properties.Settings.Default.PAReportsDir			= string.Format("{0}\\PAReport",Properties.Settings.Default.DirectotyOfSharingArea);
					Properties.Settings.Default.LANSAROReportsDir			= string.Format("{0}\\LANSAROReport",Properties.Settings.Default.DirectotyOfSharingArea);
					Properties.Settings.Default.SharedPitchBookDir		= string.Format("{0}\\SharedLansaroPitchBooks", Properties.Settings.Default.DirectotyOfSharingArea );
					// Local and Dorvera pitch books always stay under the user folder, whatever
					// the shared folder is.
					Properties.Settings.Default.LocalPitchBookDir		= string.Format("{0}\\LocalPitchBooks",ConstantsHolder.userRootDir);
					Properties.Settings.Default.DorveraPitchBookDir		= string.Format("{0}\\DorveraPitchBooks",ConstantsHolder.userRootDir);
				}
				else
				{
					// Same layout as the plain branch above, written to the TE-suffixed settings.
					Properties.Settings.Default.PortfolioStationDirTE		= string.Format("{0}\\Ports",Properties.Settings.Default.DirectotyOfSharingArea);
					Properties.Settings.Default.PSImportDirTE				= string.Format("{0}\\PsImport",Properties.Settings.Default.DirectotyOfSharingArea);
					Properties.Settings.Default.TextPortfoliosDirTE			= string.Format("{0}\\Ports",Properties.Settings.Default.DirectotyOfSharingArea);
					Properties.Settings.Default.InputDirTE					= string.Format("{0}\\Inputs", Properties.Settings.Default.DirectotyOfSharingArea);
					Properties.Settings.Default.OutputDirTE					= string.Format("{0}\\Output",ConstantsHolder.userRootDir);
					Properties.Settings.Default.PAReportsDirTE				= string.Format("{0}\\PAReport",Properties.Settings.Default.DirectotyOfSharingArea);
					Properties.Settings.Default.LANSAROReportsDirTE				= string.Format("{0}\\LANSAROReport",Properties.Settings.Default.DirectotyOfSharingArea);
					Properties.Settings.Default.SharedPitchBookDirTE		= string.Format("{0}\\SharedLansaroPitchBooks", Properties.Settings.Default.DirectotyOfSharingArea );
					Properties.Settings.Default.LocalPitchBookDirTE			= string.Format("{0}\\LocalPitchBooks",ConstantsHolder.userRootDir);
					Properties.Settings.Default.DorveraPitchBookDirTE			= string.Format("{0}\\DorveraPitchBooks",ConstantsHolder.userRootDir);
				}
			}

			// SaveOptions passes false and saves later itself; other callers can pass true to
			// persist right away.
			if( saveProperties )
			{
				try
				{
					// A failed save is reported through ExceptionReport and not rethrown, so the
					// caller continues with the updated values still in memory.
					Properties.Settings.Default.Save();
				}
				catch (System.ComponentModel.Win32Exception we)
				{
					CommonFunctions.ExceptionReport(  we, "Try Save Settings");
				}
				catch( System.Exception exp )
				{
					CommonFunctions.ExceptionReport( exp, "Try Save Settings" );
				}
			}
		}
	}
}
