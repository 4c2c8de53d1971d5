/*
 * Holds the Options form handlers for chart panel gradients, a full settings reset with relaunch,
 * shared-directory setup, a temporary print theme, overlay color pickers and F1–F12 hot keys.
 * Shared-directory setup runs from the browse handler through a read/write probe into
 * InitSharedDirectory, which creates each target folder with DoCopyFromTo and fills the form's
 * directory text boxes. SaveColorsBeforePrint and RestoreColorsAfterPrint must be called as a
 * pair, in that order. They share the startChangeColor, needFinishChangeColor, restoreColor and
 * restoreGradient flags and the saved color fields. File and directory failures are passed to
 * CommonFunctions.ExceptionReport, often with a message box, and are not rethrown.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Configuration;
using System.Collections.Generic;
using System.Windows.Forms;

using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;

using Steema.TeeChart;
using Steema.TeeChart.Drawing;

namespace DorteRo.commonGUI
{
	public partial class Options : System.Windows.Forms.Form
	{
        #region Left Gradient

        /// <summary>
        /// Applies the gradient checkbox to the chart's panel and legend. When it is checked, the
        /// scheme depends on the palette name: the dark scheme uses black–blue–black on the panel
        /// plus a legend gradient, and the light scheme uses grey–white–white with the legend
        /// gradient hidden. When it is unchecked, only visibility is switched off and the colors
        /// are kept.
        /// </summary>
        public void ShowHideGradient(Steema.TeeChart.TChart topChart, Palette palette)
		{
			if (checkBoxGradient.Checked)
			{
				topChart.Panel.Brush.Gradient.Visible = true;
				topChart.Panel.Brush.Gradient.UseMiddle = true;
				// Only an exact, case-sensitive match on "darkDefault" picks the dark scheme;
				// every other palette name, including null, gets the light scheme.
				if (palette.paletteName == "darkDefault")
				{
					topChart.Panel.Brush.Gradient.StartColor = Color.FromArgb(0, 0, 0);
					topChart.Panel.Brush.Gradient.MiddleColor = Color.FromArgb(0, 0, 166);
					topChart.Panel.Brush.Gradient.EndColor = Color.FromArgb(0, 0, 0);
					topChart.Legend.Brush.Color = Color.FromArgb(0, 0, 107);
					topChart.Legend.Brush.Gradient.Visible = true;
					topChart.Legend.Brush.Gradient.UseMiddle = false;
					topChart.Legend.Brush.Gradient.StartColor = Color.FromArgb(0, 0, 23);
					topChart.Legend.Brush.Gradient.EndColor = Color.FromArgb(0, 0, 15);
					// The dark panel turns gamma correction off and is fully opaque, while the
					// light branch below turns gamma on with transparency 12.
					topChart.Panel.Brush.Gradient.GammaCorrection = false; 
					topChart.Panel.Brush.Gradient.Transparency = 0;
				}
				else
				{
					topChart.Panel.Brush.Gradient.StartColor = Color.FromArgb(168, 168, 168);
					topChart.Panel.Brush.Gradient.MiddleColor = Color.FromArgb(255, 255, 255);
					topChart.Panel.Brush.Gradient.EndColor = Color.FromArgb(255, 255, 255);
					topChart.Panel.Brush.Gradient.GammaCorrection = true; 
					topChart.Panel.Brush.Gradient.Transparency = 12;
					topChart.Legend.Brush.Gradient.Visible = false;
				}
			}
			else
			{
				topChart.Panel.Brush.Gradient.Visible = false;
				topChart.Legend.Brush.Gradient.Visible = false;
			}//else
		}//ShowHideGradient

		#endregion

        #region Clear Configurations
        
        /// <summary>
        /// After a Yes, this closes the satellite programs, deletes three XML files from the
        /// reports folder and removes per-user config folders at both local and roaming levels. It
        /// then runs AllButton_Click, launches the executable in ConstantsHolder.commandDir and
        /// kills this process. Any exception before the launch is reported, the cursor is reset and
        /// the application keeps running.
        /// </summary>
        private void buttonResetAllSettings_Click(object sender, EventArgs e)
		{
			try
			{
				if (MessageBox.Show("This option requires restarting the Application." +
					"\n\tDo you want to continue?", "Dorvera Research System", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
				{
                    this.Cursor = Cursors.WaitCursor;							
				
					CommonFunctions.main.ClearSatelitePrograms();

					// Blocks the UI thread for two seconds between closing the satellite programs
					// and the file deletions.
					System.Threading.Thread.Sleep(2000);
					
					// The XML files are found through the text box's current contents, so an
					// edited but unsaved reports path is the one that gets cleaned.
					string reportsDir= textBoxReportsDir.Text;					
					string filePath = reportsDir + @"\CompanySettings.xml";
					DeleteFile(filePath, "Reset All Settings");

					filePath = reportsDir + @"\HistReports.xml";
					DeleteFile(filePath, "Reset All Settings");

					filePath = reportsDir + @"\CurrReports.xml";
					DeleteFile(filePath, "Reset All Settings");

					string path = String.Empty;
					try
					{
						// The user.config path comes from the configuration object, or from the
						// exception's Filename when the file cannot be parsed, so a corrupt config
						// can still be located and removed.
						Configuration configurationCore = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
						path = configurationCore.FilePath;
					}
					catch (ConfigurationErrorsException cee)
					{
						if (cee.Filename.Length > 0)
						{
							path = cee.Filename;
						}
					}
					// Passing false trims three path levels, so every sibling application folder
					// under the same parent is cleared, not only this application's.
					ClearConfigsFiles(path, false);

					string path1 = String.Empty;
					try
					{
						Configuration configurationRoaming = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoaming);
						path1 = configurationRoaming.FilePath;
					}
					catch (ConfigurationErrorsException cee)
					{
						if (cee.Filename.Length > 0)
						{
							path1 = cee.Filename;
						}
					}
					ClearConfigsFiles(path1, false);

                    // Called with null sender and arguments, so that handler must not read them.
                    AllButton_Click(null, null);

                    try
                    {
						// On a successful start, the tray icon is hidden and the process is killed
						// outright, so nothing after this point runs, including the cursor reset
						// and normal form-closing handlers. If Start throws Win32Exception, the
						// error is reported and this process stays alive with its settings already
						// deleted.
						string exePath = Path.Combine(ConstantsHolder.commandDir, "ZRS51.exe");
						ProcessStartInfo startInfo = new ProcessStartInfo(exePath);
						Process process = new Process();

						startInfo.Verb = "open";
						process.StartInfo = startInfo;
						process.Start();
					
						CommonFunctions.main.notifyIconZRS.Visible = false;
						Process.GetCurrentProcess().Kill();
                    }
                    catch(System.ComponentModel.Win32Exception w32e)
                    {
                        CommonFunctions.ExceptionReport(w32e, "Reset All Settings");
                    } 
				}
			}									
			catch(Exception ex)
			{
				CommonFunctions.ExceptionReport(ex, "Reset All Settings");
			}
            this.Cursor = Cursors.Default;
		}

		public static void ClearConfigsFiles(string path, bool onlyZRSCore)
		{		
			if (path != null)
			{
				// Each Substring drops the last backslash-separated segment: first the file name,
				// then its containing folder.
				path = path.Substring(0, path.LastIndexOf('\\'));
				path = path.Substring(0, path.LastIndexOf('\\'));
				if (!onlyZRSCore)
				{
					path = path.Substring(0, path.LastIndexOf('\\'));
				}

				if (Directory.Exists(path))
				{
					// Files two levels down are deleted one by one first, with each failure
					// reported separately. The recursive Directory.Delete then removes whatever
					// remains, and if it fails the error is reported and the loop moves on to the
					// next subfolder.
					string[] cl = Directory.GetDirectories(path);
					
					for (int c = 0; c < cl.Length; c++)
					{//Application version 
						string[] appDirs =  Directory.GetDirectories(cl[c]);					
						for (int a = 0; a < appDirs.Length; a++)
						{//Application config file
							string[] cfDirs =  Directory.GetFiles(appDirs[a]);
							for(int f = 0; f < cfDirs.Length; f++)
							{
								DeleteFile(cfDirs[f], "Reset All Settings");
							}
						}

						try
						{
							Directory.Delete(cl[c], true);
						}
						catch(Exception e)
						{
							CommonFunctions.ExceptionReport(e, "Reset All Settings");
						}
					}
				}
			}			
		}
		#endregion

		#region Sharing Directories
		
		/// <summary>
		/// A missing file is ignored, and any delete failure is reported under the given context
		/// label but not rethrown, so callers always continue to their next step.
		/// </summary>
		private static void DeleteFile(string filePath, string comment)
		{
			try
			{
				if (File.Exists(filePath))
				{
					File.Delete(filePath);
				}
			}
			catch(Exception e)
			{
				CommonFunctions.ExceptionReport(e, comment);
			}
		}

		/// <summary>
		/// Checking shows the sharing path controls and, outside initTime, opens the folder browser
		/// at once. Unchecking hides them, clears the stored path and switches the form back to
		/// single mode via checkBoxSingle.
		/// </summary>
		private void checkBoxSharing_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBoxSharing.Checked)
			{
				textBoxSharingAreaDir.Visible = true;
				buttonFindShareArea.Visible = true;
				if(!initTime)
				{
					buttonFindShareArea_Click(sender, e);
				}
			}
			else
			{			
				textBoxSharingAreaDir.Visible = false;
				buttonFindShareArea.Visible = false;
				textBoxSharingAreaDir.Text = String.Empty;
				checkBoxSingle.Checked = true;
			}
		}

		#endregion

		#region Sharing Directories

		/// <summary>
		/// The browser starts at the current sharing path. The chosen folder must pass CheckAbility
		/// and then the read/write probe before InitSharedDirectory runs, and a cancel or a failed
		/// check leaves all settings unchanged.
		/// </summary>
		private void buttonFindShareArea_Click(object sender, System.EventArgs e)
		{
			folderBrowserDialog1.Description = "\n\rSharing Directory...";
			folderBrowserDialog1.SelectedPath = textBoxSharingAreaDir.Text;
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{	
				if(CommonFunctions.CheckAbility(folderBrowserDialog1.SelectedPath))
				{	
					if(DoTestReadWrite(folderBrowserDialog1.SelectedPath))
					{
						InitSharedDirectory(folderBrowserDialog1.SelectedPath);
					}					
				}
			}
		}

		/// <summary>
		/// Probes access by writing one character to "&lt;dir&gt;\&lt;processId&gt;.txt", reading
		/// it back and deleting it. For example, process 4120 uses "4120.txt", so two running
		/// instances never use the same probe name. An existing file with that name is overwritten.
		/// A missing folder or any I/O exception shows a warning and returns false.
		/// </summary>
		private bool DoTestReadWrite(string selectedPath)
		{
			bool ret = true;
			try
			{
                if (System.IO.Directory.Exists(selectedPath))
                {
                    string fileName = System.Diagnostics.Process.GetCurrentProcess().Id.ToString();
                    using (StreamWriter sw = new StreamWriter(selectedPath + @"\" + fileName + ".txt"))
                    {
                        sw.Write(".");
                    }

                    using (StreamReader sr = new StreamReader(selectedPath + @"\" + fileName + ".txt"))
                    {
                        sr.ReadToEnd();
                    }

                    File.Delete(selectedPath + @"\" + fileName + ".txt");
                }
                else
                {
                    MessageBox.Show("Directory Not Exist: " + selectedPath + ".", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ret = false;
                }
			}			
			catch(Exception e)
			{					
				CommonFunctions.ExceptionReport(e, "Test Shared Directories");
				MessageBox.Show("User does not have right access privileges for: " + selectedPath + ".", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);				
                ret = false;
			}
			return ret;
		}

		/// <summary>
		/// Strips one trailing backslash ("S:\Share\" becomes "S:\Share") and then builds the
		/// shared tree as a chain in which each DoCopyFromTo must succeed before the next folder is
		/// attempted. A failed step leaves later folders uncreated and their text boxes unchanged.
		/// After the chain, the sharing path is recorded whether or not every step succeeded.
		/// </summary>
		public void InitSharedDirectory(string newSharedRootDir_In)
		{
			string newSharedRootDir = String.Empty;
			if (!newSharedRootDir_In.EndsWith(@"\"))
			{
				newSharedRootDir = newSharedRootDir_In;
			}
			else
			{
				newSharedRootDir = newSharedRootDir_In.Substring(0, newSharedRootDir_In.Length - 1);
			}

			try
			{
				// A null source makes DoCopyFromTo copy from the template folder under
				// ConstantsHolder.userRootDir.
				string sourceDir = null;
                if (!File.Exists(newSharedRootDir + @"\SharedPortfolioMonitorData\PortfoliosAdminDB.s3db"))
                {
                    // The portfolio database folder is seeded only when its .s3db file is missing.
                    // The text box set here is overwritten by the Ports path if the chain reaches
                    // that step.
                    if (DoCopyFromTo(sourceDir, "BELRIVEX_UserData", newSharedRootDir + @"\SharedPortfolioMonitorData"))
                    {
                        textBoxPortfolioStationDir.Text = newSharedRootDir + @"\SharedPortfolioMonitorData";
                    }
                }

                // Before each lookup in the current directory map, sourceDir is reset to null, so
                // a missing key falls back to the template instead of reusing the previous folder.
                Dictionary<string, string> dirs = CommonFunctions.Get50Directories();

                sourceDir = null;
                if (dirs.ContainsKey("PSImport"))
                {
                    sourceDir = dirs["PSImport"];
                }
				if(DoCopyFromTo(sourceDir, "PSImport", newSharedRootDir + @"\PSImport"))
				{					
					textBoxPSImportDir.Text = newSharedRootDir + @"\PSImport";

                    sourceDir = null;
                    if (dirs.ContainsKey("SharedZrsPitchBooks"))
                    {
                        sourceDir = dirs["SharedZrsPitchBooks"];
                    }
					if(DoCopyFromTo(sourceDir, "DorveraPitchBooks", newSharedRootDir + @"\SharedLansaroPitchBooks"))
					{						
						textBoxChartBookDir.Text = newSharedRootDir + @"\SharedLansaroPitchBooks";

						string m_SharedCustomViewsDir = newSharedRootDir + @"\SharedCustomViews";
						if (!System.IO.Directory.Exists(m_SharedCustomViewsDir))
						{
							System.IO.Directory.CreateDirectory(m_SharedCustomViewsDir);
						}
	
                        sourceDir = null;
                        if (dirs.ContainsKey("ZRSReport"))
                        {
                            sourceDir = dirs["ZRSReport"];
                        }
                        if(DoCopyFromTo(sourceDir, "ZRSReport", newSharedRootDir + @"\ZRSReport"))
						{							
							textBoxZRSReportsDir.Text = newSharedRootDir + @"\ZRSReport";

                            sourceDir = null;
                            if (dirs.ContainsKey("Ports"))
                            {
                                sourceDir = dirs["Ports"];
                            }
                            if(DoCopyFromTo(sourceDir, "Ports", newSharedRootDir + @"\Ports"))
							{								
								textBoxTextPortfoliosDir.Text = newSharedRootDir + @"\Ports";
								textBoxPortfolioStationDir.Text = newSharedRootDir + @"\Ports";
                                // The working-portfolios XML is carried over from the old
                                // portfolio station folder when that folder differs from the Ports
                                // source, including when there is no Ports key. A failed copy is
                                // ignored without any report.
                                if (dirs.ContainsKey("PortfolioStationDir") && sourceDir != dirs["PortfolioStationDir"])
                                {
                                    sourceDir = dirs["PortfolioStationDir"];
                                    try
                                    {
                                        File.Copy(sourceDir + @"\" + "ZRSWorkingPortfolios.xml", textBoxPortfolioStationDir.Text + @"\" + "ZRSWorkingPortfolios.xml", true);    							
                                    }
                                    catch (Exception)
                                    {}
                                }

                                sourceDir = null;
                                if (dirs.ContainsKey("Inputs"))
                                {
                                    sourceDir = dirs["Inputs"];
                                }
                                if(DoCopyFromTo(sourceDir, "Inputs", newSharedRootDir + @"\Inputs"))
								{									
									textBoxInputDir.Text = newSharedRootDir + @"\Inputs";

                                    sourceDir = null;
                                    if (dirs.ContainsKey("PAReport"))
                                    {
                                        sourceDir = dirs["PAReport"];
                                    }
                                    if(DoCopyFromTo(sourceDir, "PAReport", newSharedRootDir + @"\PAReport"))
									{										
										textBoxReportsDir.Text = newSharedRootDir + @"\PAReport";
									}
								}

                                // PerfImport is attempted whenever the Ports step succeeded,
                                // whatever the result of Inputs. Its return value is unused and no
                                // text box shows its path.
                                sourceDir = null;
                                if (dirs.ContainsKey("PerfImport"))
                                {
                                    sourceDir = dirs["PerfImport"];
                                }
                                DoCopyFromTo(sourceDir, "PerfImport", newSharedRootDir + @"\PerfImport");
                            }							
						}								
					}					
				}
				
				textBoxSharingAreaDir.Text = newSharedRootDir;
				// Runs only when no exception escaped the chain. DoCopyFromTo handles its own
				// errors, so a partly built tree still reaches here.
				CommonFunctions.CheckAndComplitteSharedAreaAndUsersDirs(newSharedRootDir);

				// The first and last snapshot dates are refreshed from the parent's portfolio
				// database manager once the shared area is in place.
				CommonFunctions.lastShapShotDateInSharedZPMDB = parent.belrivexPortfoliosDatabaseManager.GetLastShapShotDate();
				CommonFunctions.firstShapShotDateInSharedZPMDB = parent.belrivexPortfoliosDatabaseManager.GetFirstShapShotDate();
			}
			catch(Exception e)
			{				
				CommonFunctions.ExceptionReport(e, "Init Shared Directory");
				MessageBox.Show("User does not have right access privileges for: " + folderBrowserDialog1.SelectedPath + ".", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);				
			}
		}

		/// <summary>
		/// Acts only when the destination does not exist yet. It creates the destination and copies
		/// the top-level files, not subfolders, from fullSourcePath when that folder exists, and
		/// otherwise from userRootDir\sourceDirName. An existing destination is left as is and
		/// still returns true, even if it is empty. The method returns false only after an
		/// exception, with a warning shown.
		/// </summary>
		private bool DoCopyFromTo(string fullSourcePath, string sourceDirName, string selectedPath)
		{
			bool ret = true;
			try
			{
				if(!Directory.Exists(selectedPath))
				{
					Directory.CreateDirectory(selectedPath);
					if ((fullSourcePath == null) ||
						(fullSourcePath != null && !Directory.Exists(fullSourcePath)))
					{
						string[] fileList = Directory.GetFiles(ConstantsHolder.userRootDir + @"\" + sourceDirName);
						foreach(string file in fileList)
						{
							File.Copy(file, selectedPath + @"\" + Path.GetFileName(file), true);
						}
					}
					else
					{
						string[] fileList = Directory.GetFiles(fullSourcePath);
						foreach(string file in fileList)
						{
							File.Copy(file, selectedPath + @"\" + Path.GetFileName(file), true);
						}
					}					
				}						
			}			
			catch(Exception e)
			{					
				CommonFunctions.ExceptionReport(e, "Fill Shared Directory");
				MessageBox.Show("User does not have right access privileges for: " + selectedPath + ".", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);				
				ret = false;
			}
			return ret;
		}

		#endregion

		#region buttonPrintWhiteTheme

		/// <summary>
		/// Switches the form to the light theme without a gradient for printing and records which
		/// of the two it changed. While startChangeColor is set, repeated calls do nothing until
		/// RestoreColorsAfterPrint runs. Example: starting from dark with a gradient, SaveColors
		/// runs once and both restore flags become true. Starting from light without a gradient,
		/// the flags are cleared so the restore does nothing. With NoHolder true, the header and
		/// holder refresh is skipped.
		/// </summary>
		public void SaveColorsBeforePrint(bool NoHolder)
		{
			if(!startChangeColor)
			{
				startChangeColor = true;

				restoreColor = false;
				restoreGradient = false;

				// Label colors are captured before the light radio button changes, so they hold
				// the colors in effect before printing.
				if(!radioButtonLight.Checked)
				{	
					SaveColors();
					radioButtonLight.Checked = true;
					restoreColor = true;
				}

				if(checkBoxGradient.Checked)
				{
					// Skipping this call when colors were already saved keeps the first snapshot
					// from being replaced by values taken after the theme switch.
					if(!restoreColor)
					{
						SaveColors();
					}
					checkBoxGradient.Checked = false;
					restoreGradient = true;
				}						

				if(restoreColor || restoreGradient)
				{
					needFinishChangeColor = true;
					SaveOptions(false);
					if(!NoHolder)
					{
						((KeyStatsContextControl)parent.executeManager.GetContextControl()).HeaderControl.SetColorHeader();
						((KeyStatsContextControl)parent.executeManager.GetContextControl()).holder.SetThemesAndColorPalette();	
					}
				}
				else
				{
					startChangeColor = false;
					needFinishChangeColor = false;
				}
			}			
		}//SaveColorsBeforePrint
		
		/// <summary>
		/// Undoes SaveColorsBeforePrint only when that call actually changed something. The radio
		/// button and checkbox are reset first and the saved label colors are written last, so the
		/// saved values win. The finally block clears all four flags even if a refresh throws, so
		/// the next print can start again.
		/// </summary>
		public void RestoreColorsAfterPrint(bool NoHolder)
		{	
			if(needFinishChangeColor && startChangeColor)
			{
				try
				{
					if(restoreColor)
					{
						// Restoring always checks radioButtonDark, whichever non-light option was
						// selected before printing.
						radioButtonDark.Checked = true;
					}

					if(restoreGradient)
					{
						checkBoxGradient.Checked = true;
					}

					if(restoreColor || restoreGradient)
					{
						RestoreColors();
						SaveOptions(false);						
						if(!NoHolder)
						{
							((KeyStatsContextControl)parent.executeManager.GetContextControl()).HeaderControl.SetColorHeader();
							((KeyStatsContextControl)parent.executeManager.GetContextControl()).holder.SetThemesAndColorPalette();	
							((KeyStatsContextControl)parent.executeManager.GetContextControl()).holder.RefreshByContext(false);
						}
					}						
				}				
				finally
				{
					restoreColor = false;
					restoreGradient = false;
					startChangeColor = false;
					needFinishChangeColor = false;
				}				
			}			
		}
	
		/// <summary>
		/// Copies the current label fore colors into fields for RestoreColors. Each actual/estimate
		/// pair reads the same label, so both fields of a pair hold the same color.
		/// GeneralBackColor is captured here only, and RestoreColors does not write it back.
		/// </summary>
		private void SaveColors()
		{
			GeneralBackColor = panelTVC.BackColor;
			
			perfPriceCompareColor = perfPriceCompareColorlabel.ForeColor;
			perfPriceColor = perfPriceColorlabel.ForeColor;
			
			fundMetricAbsColor = fundMetricAbsColorlabel.ForeColor;
			fundMetricGrColor = fundMetricGrColorlabel.ForeColor;
			fundCompareGrColor = fundCompareGrColorlabel.ForeColor;
			
			relPriceColor = relPriceColorlabel.ForeColor;
			relMericColor = relMericColorlabel.ForeColor;
			
			valMetricColor = valMetricColorlabel.ForeColor;
			valCompareColor = valCompareColorlabel.ForeColor;

			MainTickerActualColor = tvMetriclabel.ForeColor;
			MainTickerEstimateColor = tvMetriclabel.ForeColor;
			CompareActualColor = tvMetricComparelabel.ForeColor;
			CompareEstimateColor = tvMetricComparelabel.ForeColor;
			RelativeColor = tvRelativelabel.ForeColor;
			

			taPriceColor = taPricelabel.ForeColor;
			
			taOverlayIColor = taOverlayIlabel.ForeColor;
			taOverlayIIColor = taOverlayIIlabel.ForeColor;
			// The I2 and II2 fields hold the third and fourth overlay labels, and RestoreColors
			// uses the same pairing.
			taOverlayI2Color = taOverlayIIIlabel.ForeColor;
			taOverlayII2Color = taOverlayIVlabel.ForeColor;

			ovMeanMedianRegTrendColor = ovMeanMedianRegTrendLabel.ForeColor;
		}
		
		/// <summary>
		/// Writes the saved colors back onto their labels. tvMetriclabel and tvMetricComparelabel
		/// are each assigned twice, and the second value is the one kept.
		/// </summary>
		private void RestoreColors()
		{
			perfPriceCompareColorlabel.ForeColor = perfPriceCompareColor;
			perfPriceColorlabel.ForeColor = perfPriceColor;
			
			fundMetricAbsColorlabel.ForeColor = fundMetricAbsColor;
			fundMetricGrColorlabel.ForeColor = fundMetricGrColor;
			fundCompareGrColorlabel.ForeColor = fundCompareGrColor;
			
			relPriceColorlabel.ForeColor = relPriceColor;
			relMericColorlabel.ForeColor = relMericColor;
			
			valMetricColorlabel.ForeColor = valMetricColor;
			valCompareColorlabel.ForeColor = valCompareColor;

			tvMetriclabel.ForeColor = MainTickerActualColor;
			tvMetriclabel.ForeColor = MainTickerEstimateColor; 
			tvMetricComparelabel.ForeColor = CompareActualColor;
			tvMetricComparelabel.ForeColor = CompareEstimateColor;
			tvRelativelabel.ForeColor = RelativeColor;
			
			taPricelabel.ForeColor = taPriceColor;
			
			taOverlayIlabel.ForeColor = taOverlayIColor;
			taOverlayIIlabel.ForeColor = taOverlayIIColor;
			taOverlayIIIlabel.ForeColor = taOverlayI2Color;
			taOverlayIVlabel.ForeColor = taOverlayII2Color;

			ovMeanMedianRegTrendLabel.ForeColor = ovMeanMedianRegTrendColor;
		}

		#endregion

		#region taOverlayIColorButton

		/// <summary>
		/// Each color picker opens on the label's current color, and only OK writes the new color
		/// to the label.
		/// </summary>
		private void taOverlayIVColorButton_Click(object sender, System.EventArgs e)
		{
			colorDialog.Color = taOverlayIVlabel.ForeColor;
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				taOverlayIVlabel.ForeColor = colorDialog.Color;				
			}
		}

		private void taOverlayIIIColorButton_Click(object sender, System.EventArgs e)
		{
			colorDialog.Color = taOverlayIIIlabel.ForeColor;
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				taOverlayIIIlabel.ForeColor = colorDialog.Color;				
			}
		}

		private void ovMeanMedianRegTrend_Click(object sender, System.EventArgs e)
		{
			colorDialog.Color = ovMeanMedianRegTrendLabel.ForeColor;
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				ovMeanMedianRegTrendLabel.ForeColor = colorDialog.Color;				
			}
		}

		#endregion

		#region Hot Keys		

		/// <summary>
		/// Shows the ICAmap chooser with side navigation from the stock-ticker navigation manager.
		/// On OK, it looks up the action for the chosen key. It returns null on cancel or when the
		/// lookup finds nothing, and it always disposes the dialog.
		/// </summary>
		ActionDescription GetAction()
		{
			ActionDescription a = null;
			
			ICAmap pfForm = new ICAmap();

			parent.navigationManagerForStockTickers.CreateSideNavigation(pfForm.leftUltraExplorerBar, pfForm.rightUltraExplorerBar, true, false, false, false, false);			
            pfForm.Init();
			if (pfForm.ShowDialog() == DialogResult.OK)
			{		
				this.Cursor = Cursors.WaitCursor;
								
				a = parent.executeManager.GetActionByKey(pfForm.key);
				
				this.Cursor = Cursors.Default;
			}
			pfForm.Dispose();
			pfForm = null;

			return a;
		}

		/// <summary>
		/// The F-key handlers store the chosen action and show its title. A null result keeps the
		/// existing assignment.
		/// </summary>
		private void buttonF1_Click(object sender, System.EventArgs e)
		{
			ActionDescription tmp = GetAction();
			if (tmp != null)
			{
				hotKeyF1GUID = tmp;
				userBoxF1.Text = hotKeyF1GUID.title;
			}			
		}

		private void buttonF2_Click(object sender, System.EventArgs e)
		{
			ActionDescription tmp = GetAction();
			if (tmp != null)
			{
				hotKeyF2GUID = tmp;
				userBoxF2.Text = hotKeyF2GUID.title;			
			}			
		}

		private void buttonF3_Click(object sender, System.EventArgs e)
		{
			ActionDescription tmp = GetAction();
			if (tmp != null)
			{
				hotKeyF3GUID = tmp;
				userBoxF3.Text = hotKeyF3GUID.title;		
			}			
		}

		private void buttonF4_Click(object sender, System.EventArgs e)
		{
			ActionDescription tmp = GetAction();
			if (tmp != null)
			{
				hotKeyF4GUID = tmp;
				userBoxF4.Text = hotKeyF4GUID.title;
			}		
		}

		private void buttonF5_Click(object sender, System.EventArgs e)
		{
			ActionDescription tmp = GetAction();
			if (tmp != null)
			{
				hotKeyF5GUID = tmp;
				userBoxF5.Text = hotKeyF5GUID.title;			
			}		
		}

		private void buttonF6_Click(object sender, System.EventArgs e)
		{
			ActionDescription tmp = GetAction();
			if (tmp != null)
			{
				hotKeyF6GUID = tmp;
				userBoxF6.Text = hotKeyF6GUID.title;			
			}		
		}

		private void buttonF7_Click(object sender, System.EventArgs e)
		{
			ActionDescription tmp = GetAction();
			if (tmp != null)
			{
				hotKeyF7GUID = tmp;
				userBoxF7.Text = hotKeyF7GUID.title;			
			}		
		}

		private void buttonF8_Click(object sender, System.EventArgs e)
		{
			ActionDescription tmp = GetAction();
			if (tmp != null)
			{
				hotKeyF8GUID = tmp;
				userBoxF8.Text = hotKeyF8GUID.title;			
			}
		}

		private void buttonF9_Click(object sender, System.EventArgs e)
		{
			ActionDescription tmp = GetAction();
			if (tmp != null)
			{
				hotKeyF9GUID = tmp;
				userBoxF9.Text = hotKeyF9GUID.title;			
			}		
		}

		private void buttonF10_Click(object sender, System.EventArgs e)
		{
			ActionDescription tmp = GetAction();
			if (tmp != null)
			{
				hotKeyF10GUID = tmp;
				userBoxF10.Text = hotKeyF10GUID.title;			
			}		
		}

		private void buttonF11_Click(object sender, System.EventArgs e)
		{
			ActionDescription tmp = GetAction();
			if (tmp != null)
			{
				hotKeyF11GUID = tmp;
				userBoxF11.Text = hotKeyF11GUID.title;			
			}		
		}

		/// <summary>
		/// This handler fills the F12 slot and its text box.
		/// </summary>
		private void buttonF15_Click(object sender, System.EventArgs e)
		{
			ActionDescription tmp = GetAction();
			if (tmp != null)
			{
				hotKeyF12GUID = tmp;
				userBoxF12.Text = hotKeyF12GUID.title;			
			}		
		}

		/// <summary>
		/// Resets all twelve slots, F1 to F12, to null with empty text, the same as running every
		/// single-key clear handler.
		/// </summary>
		private void buttonClearAllHot_Click(object sender, System.EventArgs e)
		{
			hotKeyF1GUID = null;
			userBoxF1.Text =  String.Empty;

			hotKeyF2GUID = null;
			userBoxF2.Text =  String.Empty;

			hotKeyF3GUID = null;
			userBoxF3.Text =  String.Empty;

			hotKeyF4GUID = null;
			userBoxF4.Text =  String.Empty;

			hotKeyF5GUID = null;
			userBoxF5.Text =  String.Empty;	

			hotKeyF6GUID = null;
			userBoxF6.Text =  String.Empty;

			hotKeyF7GUID = null;
			userBoxF7.Text =  String.Empty;

			hotKeyF8GUID = null;
			userBoxF8.Text =  String.Empty;

			hotKeyF9GUID = null;
			userBoxF9.Text =  String.Empty;

			hotKeyF10GUID = null;
			userBoxF10.Text =  String.Empty;

			hotKeyF11GUID = null;
			userBoxF11.Text =  String.Empty;

			hotKeyF12GUID = null;
			userBoxF12.Text =  String.Empty;
		}
		
		/// <summary>
		/// Each clear handler empties one slot, and the form treats a null slot as unassigned.
		/// </summary>
		private void buttonClearF1_Click(object sender, System.EventArgs e)
		{
			hotKeyF1GUID = null;
			userBoxF1.Text = String.Empty;
		}

		private void buttonClearF2_Click(object sender, System.EventArgs e)
		{
			hotKeyF2GUID = null;
			userBoxF2.Text = String.Empty;			
		}

		private void buttonClearF3_Click(object sender, System.EventArgs e)
		{
			hotKeyF3GUID = null;
			userBoxF3.Text = String.Empty;		
		}

		private void buttonClearF4_Click(object sender, System.EventArgs e)
		{
			hotKeyF4GUID = null;
			userBoxF4.Text = String.Empty;
		}

		private void buttonClearF5_Click(object sender, System.EventArgs e)
		{
			hotKeyF5GUID = null;
			userBoxF5.Text = String.Empty;			
		}

		private void buttonClearF6_Click(object sender, System.EventArgs e)
		{
			hotKeyF6GUID = null;
			userBoxF6.Text = String.Empty;			
		}

		private void buttonClearF7_Click(object sender, System.EventArgs e)
		{
			hotKeyF7GUID = null;
			userBoxF7.Text = String.Empty;			
		}

		private void buttonClearF8_Click(object sender, System.EventArgs e)
		{
			hotKeyF8GUID = null;
			userBoxF8.Text = String.Empty;			
		}

		private void buttonClearF9_Click(object sender, System.EventArgs e)
		{
			hotKeyF9GUID = null;
			userBoxF9.Text = String.Empty;			
		}

		private void buttonClearF10_Click(object sender, System.EventArgs e)
		{
			hotKeyF10GUID = null;
			userBoxF10.Text = String.Empty;			
		}

		private void buttonClearF11_Click(object sender, System.EventArgs e)
		{
			hotKeyF11GUID = null;
			userBoxF11.Text = String.Empty;			
		}

		private void buttonClearF12_Click(object sender, System.EventArgs e)
		{
			hotKeyF12GUID = null;
			userBoxF12.Text = String.Empty;			
		}

		#endregion		
	}//Options
}//DorteRo.commonGUI
