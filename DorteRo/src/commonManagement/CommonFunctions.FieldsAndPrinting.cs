/*
 * Holds application-wide static state (data and login URLs, lookup tables, the main and status
 * forms, a session id, counters and chart-point values) plus three output helpers. MergeDocuments
 * joins PDF files into one bookmarked file through the Debenu PDF library. PrintTableTo draws the
 * first sheet of a FarPoint spread onto a Graphics, starting from the columns in view.
 * Panel_Resize scales and centres a spread and its title label inside a panel according to the
 * panel's height measured against startH. The helpers share no state with each other, while the
 * static fields are read and replaced by other parts of the application.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using System.Drawing.Imaging;
using System.Collections.Generic;
 
using System.Diagnostics;
using Microsoft.Win32;
using System.Data.SQLite;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Microsoft.VisualBasic.FileIO;
using FarPoint.Win.Spread;
using FarPoint.CalcEngine;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinDock;
using DebenuPDFLibraryDLL1113;
using Microsoft.Web.WebView2.Core;
using DorteRo.Constants;
using DorteRo.commonGUI;


namespace DorteRo.commonManagement
{
    public partial class CommonFunctions
    {
		#region Static fields

		/// <summary>
		/// Picks the street-consensus data URL when the StreetConsensus setting is on, otherwise
		/// the standard data URL; being a static initializer, it is evaluated once, when the class
		/// is first used.
		/// </summary>
		public static string URLDATA = 	(Properties.Settings.Default.StreetConsensus ? SettingsURLs.Default.URL_Data_STREET : SettingsURLs.Default.URL_Data);
		public static string URLLOGIN = SettingsURLs.Default.URL_Login;

		public static Hashtable MIndustry = new Hashtable();
		public static Hashtable XIndustry = new Hashtable();
		public static Hashtable XSector = new Hashtable();
		public static Hashtable GSector = new Hashtable();

		public static Hashtable PeerDescription = new Hashtable();

		public static Hashtable EtfAssetsType = new Hashtable();
		public static Hashtable EtfInvestmentStrategies = new Hashtable();
		public static Hashtable EtfRegion = new Hashtable();
		public static Hashtable stockOvlDescription = new Hashtable();
	
		/// <summary>
		/// Main form and status form shared across the application; ConsolidatedRequestManager
		/// reuses fstat for web requests and creates a new one from main when the current one has
		/// been disposed.
		/// </summary>
		public static MainForm	main = null;
		public static FormStatus	fstat = null;

		/// <summary>
		/// A new GUID in "N" format (32 hex digits, no hyphens), prefixed with TEST in the test
		/// environment, so each run of the program gets its own id.
		/// </summary>
		public static string sesionID = (Properties.Settings.Default.TEnvironment) ? "TEST"+System.Guid.NewGuid().ToString("N") : System.Guid.NewGuid().ToString("N");
		public static string nameOfDownloadXlsFile = string.Empty;

		public static Palette commonPalete = new Palette();
		public static Palette commonReportPalete = new Palette("lightDefault", true);

		public static bool optionsNeedUpgrade = false;
		public static string optionsNeedUpgradeFromVersion = "";

		public static string userType = "Common";

		public static string versionPart = "";

		public static bool userNeedSecureLogin = false;
		public static string lastShapShotDateInSharedZPMDB = null;
		public static string firstShapShotDateInSharedZPMDB = null;

		public static string windowsUser = "____";

		public static Hashtable SatelitePrograms = new Hashtable(20);

		public static System.Collections.Generic.Dictionary<string, string> licensesList = new System.Collections.Generic.Dictionary<string, string>();
		public static string codeOfNFM = string.Empty;

		public static bool restartForNewUser = false;

		public static int countOfExcNT3 = 0;
		public static int countOfExcNT4 = 0;

		public static bool existNewPoint = false;
		public static int countOfNewPoints = 0;

		public static DateTime pointTimeNextFirst = DateTime.Now;
		public static double pointValueFirst = 0;
		public static DateTime pointTimeNextSecond = DateTime.Now;
		public static double pointValueSecond = 0;

		public static Rectangle selectedRectangle = Rectangle.Empty;
		public static int selectedIndex = -1 ;
		#endregion

		#region Enumerations

		public enum ViewMode	{ 	vmEps 					= 0, 
      														vmSales 				= 1, 
      														vmConsolidated 	= 2,
            												vmNFM 				= 3};


		public enum TypeOfUniverseList	{	individualCompanies	= 0,
												mutualFunds				= 1,
												exchangeTradedFunds	= 2,
												none					= 3,
												mixList				= 4,
												composite			= 5,
												history				= 6,
												individualCompaniesCND	= 7};

		public enum WhatAndHowToClear
		{
			// temp folder and all from %user%/Local Settings/TEMP/ztmp*
			All
			,AllTemp
			// Agreggate (Mapping and Metrics)
			,Agreggate
			//  % User %\AppData %\Roaming\Dorvera\{user}\Temp Request.xml,	Response.xml
			,RequestResponce
			// remove if exist lstTemp.txt (for PortMonitor)
			,LstTxtTemp
			,AllByCachTime
		}

		#endregion

		#region Performance

		/// <summary>
		/// Merges the PDFs in aFiles, in order, into the first one loaded and saves the result to
		/// sFileMergePath. Each file gets a top-level bookmark titled by the matching entry in
		/// aBookmarks, or an empty title once aBookmarks runs out. On failure it returns false with
		/// sError naming the failed step or holding the exception text; a saved file that is then
		/// missing gives false with sError left empty.
		/// </summary>
		public static bool MergeDocuments(System.Collections.Specialized.StringCollection aFiles, System.Collections.Specialized.StringCollection aBookmarks, string sFileMergePath, bool bDelete, bool bShow, out string sError)
		{

			int iMainIndex = -1, iSubIndex = -1;

			int iResult = 0;

			sError = "";
      		string location = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			
			try
			{
        // The library DLL is loaded from the folder of the running assembly, not from the working
        // directory.
        DebenuPDFLibraryDLL1113.PDFLibrary objPDFLibrary = new DebenuPDFLibraryDLL1113.PDFLibrary(location + "\\DebenuPDFLibraryDLL1113.dll");

        if (objPDFLibrary == null)
        {
          sError = "Cannot Load DebenuPDF Library " + location + "\\DebenuPDFLibraryDLL1113.dll";
          return false;
        }

				// Verify DLL license key
				iResult = objPDFLibrary.UnlockKey(DEBENU_KEY);
				// Library calls return 1 on success; a failed unlock ends the merge before any
				// file is loaded.
				if (iResult != 1)
				{
					sError = "Cannot Unlock DebenuPDF Library";
					return false;
				}

				bool bFirst;


					int iPageInsert = 0;

					int iOutline;

					string sOutline = "";
					int iCurBookmark = 0;

					foreach (string sFile in aFiles)
					{
						//	Load the source document
						iResult = objPDFLibrary.LoadFromFile(sFile, "");
						if (iResult != 1)
						{
							sError = "Cannot Load File " + sFile;
							return false;
						}

						// The first file loaded becomes the main document, and every later file is
						// merged into it; iMainIndex stays -1 until then.
						bFirst = iMainIndex == -1;

						// Index of the document just loaded, kept so it can be merged after the
						// main document is selected again.
						iSubIndex = objPDFLibrary.SelectedDocument();

						if (iCurBookmark < aBookmarks.Count)
						{
							sOutline = aBookmarks[iCurBookmark++];
						}
						else
						{
							sOutline = "";
						}

						if (!bFirst)
						{
							//	Select the main document
							iResult = objPDFLibrary.SelectDocument(iMainIndex);
							if (iResult != 1)
							{
								sError = "Cannot Select Main Document";
							}

							//	Perform the merge operation
							iResult = objPDFLibrary.MergeDocument(iSubIndex);
							if (iResult != 1)
							{
								sError = "Cannot Merge Document " + sFile;
								return false;
							}
						}
						else
						{
							iMainIndex = iSubIndex;
						}

						// The bookmark points at the first page this file takes in the merged
						// result, because iPageInsert holds the page count before the merge: a
						// 3-page first file gets page 1, then a 2-page second file gets page 4 and
						// the count becomes 5.
						iOutline = objPDFLibrary.NewOutline(0, sOutline, iPageInsert + 1, 0);
						// Bookmarks are drawn in blue (RGB 0, 0, 255) and, per the style flag,
						// bold.
						objPDFLibrary.SetOutlineColor(iOutline, 0, 0, 255);
						objPDFLibrary.SetOutlineStyle(iOutline, 0, 1);  // Italic = 0, Bold= 1

						iPageInsert = objPDFLibrary.PageCount();
					}




				objPDFLibrary.SetPageMode(1);

				//	Save the newly merged document
				iResult = objPDFLibrary.SaveToFile(sFileMergePath);
				if (iResult != 1)
				{
					sError = "Cannot Save File " + sFileMergePath;
					return false;
				}

				//Check the merged file exist.
				//If it's not existed, return false.
				if (!File.Exists(sFileMergePath)) return false;

				//Delete source files.
				if(bDelete)
				{
					// Paths are compared lowercased so the merged file is not deleted when it also
					// appears in aFiles; only source files that still exist are removed.
					sFileMergePath = sFileMergePath.ToLower();
					foreach(string sFile in aFiles)
					{
						if(sFile.ToLower() != sFileMergePath)
						{
							if (File.Exists(sFile))
							{
								File.Delete(sFile);
							}
						}
					}
				}

				//Open the merged file.
				if(bShow)
				{
					// Starts a process with the merged file path as its file name and does not
					// wait for it to finish.
					ProcessStartInfo procInfo = new ProcessStartInfo(sFileMergePath);
					Process proc = new Process();
					proc.StartInfo = procInfo;
					proc.Start();
				}

				return true;
			}
			catch(Exception e)
			{
				// Any exception, from a library call, file deletion or process start, becomes a
				// false result with the full exception text in sError.
				sError = e.ToString();
				iResult = 0;
				return false;
			}

		}

        /// <summary>
        /// Draws the first sheet of spread into newPlace on graphics. When the sheet spans more
        /// than one column page, non-frozen columns scrolled out of view to the left are hidden for
        /// the draw, so the output starts at the viewport, and are shown again afterwards.
        /// </summary>
        static public void PrintTableTo(FpSpread spread, Graphics graphics, Rectangle newPlace)
        {
            int countPage = 1;

            int[] arrPageBreaks = spread.GetOwnerPrintColumnPageBreaks(graphics, newPlace, 0, true);

            if (arrPageBreaks.Length > 0)
            {
                List<int> invisibleColumnsIndex = new List<int>();
                // Takes the column count and subtracts the non-frozen columns that fit on the
                // first page, so with 40 columns, 2 frozen and a first break at 12 this gives 30;
                // it is then lowered to the viewport's left column if higher.
                int columnForPrint = spread.Sheets[0].ColumnCount - (arrPageBreaks[0] - spread.Sheets[0].FrozenColumnCount);

                int leftViewColumn = spread.GetViewportLeftColumn(0);
                // Columns at or right of the viewport's first column are never hidden, so what the
                // user sees is kept in the printout.
                if (columnForPrint > leftViewColumn) columnForPrint = leftViewColumn;
                for (int iCol = spread.Sheets[0].FrozenColumnCount; iCol < columnForPrint; iCol++)
                {
                    // Only columns that are visible now are hidden and recorded, so the restore
                    // loop does not reveal columns that were already hidden.
                    if (spread.Sheets[0].Columns[iCol].Visible == true)
                    {
                        spread.Sheets[0].Columns[iCol].Visible = false;
                        invisibleColumnsIndex.Add(iCol);
                    }
                }
                arrPageBreaks = spread.GetOwnerPrintColumnPageBreaks(graphics, newPlace, 0, true);
                // The page count is recomputed after hiding columns and is passed as the page
                // argument of OwnerPrintDraw.
                countPage = spread.GetOwnerPrintPageCount(graphics, newPlace, 0);

                spread.OwnerPrintDraw(graphics, newPlace, 0, countPage);

                foreach (int idxCol in invisibleColumnsIndex)
                {
                    spread.Sheets[0].Columns[idxCol].Visible = true;
                }

                // Leaves the active cell at row 0 of the first non-frozen column this call did not
                // hide.
                spread.Sheets[0].SetActiveCell(0, columnForPrint);
            }
            else
            {
                // With no column page breaks the sheet is drawn as page 1.
                spread.OwnerPrintDraw(graphics, newPlace, 0, countPage);
            }

        }

		/// <summary>
		/// Sizes the spread from its content, scaled by the panel height against startH. It fits
		/// the spread inside the panel minus the given margins, centres it with topLabel above it,
		/// scales the zoom and label font by the same factor, and scrolls so the last column is
		/// shown. editTime forces the scroll-bar policies even for a spread that is part of a
		/// report.
		/// </summary>
		static public void Panel_Resize(BaseControls.BaseHolderControl holder, FpSpread spread, System.Windows.Forms.Panel parentPanel, Label topLabel, HScrollBar hScrollBarRightChart, int topBottomMinMargin, int leftRightMinMargin, bool editTime = false)
        {

			int spredWidht = 0;
			int spredHeight = 0;

			for (int i = 0; i < spread.Sheets[0].ColumnCount; i++)
			{
                spredWidht += (int)spread.Sheets[0].Columns[i].Width;
            }
			
            for (int i = 0; i < spread.Sheets[0].RowCount; i++)
			{
                // Rows are counted at a fixed 15 pixels each, whatever their real height; 13 is
                // then added to both sums.
                spredHeight += 15;
            }
            
            spredHeight += 13;
			spredWidht += 13;

			int labelHeight = topLabel.Height;

			Rectangle levelRect = ((Control)spread).Bounds;
			Rectangle parentRect = parentPanel.ClientRectangle;

			double factor = 1;
			double dlt = 0;

			// Relative change of panel height against startH, with shrinking limited to 10%, so
			// the factor lies between 0.9 and the 3.99 cap. With startH 400, a 1200-pixel panel
			// gives dlt 2 and factor 3; a 2400-pixel panel gives factor 6, which is capped to
			// 3.99.
			dlt = (parentRect.Height - startH) / startH;
			if (dlt < -0.1) dlt = -0.1;
			
			factor = factor + dlt;

			if(factor > 4) factor = 3.99;
			else if (factor < 0.1) factor = 0.1;
			
			// set size
			spredWidht     = (int) (spredWidht  * factor);
			spredHeight    = (int) (spredHeight * factor);

			// When the scaled width does not fit in the panel width minus leftRightMinMargin, the
			// spread takes that space less a further 50 pixels; the height is capped the same way
			// after also reserving the label height.
			if((parentRect.Width - leftRightMinMargin) < spredWidht) levelRect.Width = parentRect.Width - leftRightMinMargin - 50;
			else levelRect.Width = spredWidht;

			if((parentRect.Height - (topBottomMinMargin + labelHeight )) < spredHeight) levelRect.Height = parentRect.Height - (topBottomMinMargin + labelHeight );
			else 
				levelRect.Height = spredHeight;

			((Control)spread).Bounds = levelRect;

			// set factor
			spread.AllowUserZoom = true;
			// User zoom is turned on only while ZoomFactor is set, so it ends up off.
			spread.ZoomFactor = (float)factor;
			spread.AllowUserZoom = false;

			// set font size for dinamick labal depending height of main form
			float fontSize = spread.Sheets[0].Cells[0,0].Font.Size * (float)factor;
			// The label font is the first cell's font size times the same factor, and the label
			// height is 14 pixels times the factor.
			topLabel.Font = new Font("Arial", fontSize, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte("0", 16));

			topLabel.Height = (int)(14 * factor);

			((Control)spread).Left = (parentRect.Width  - ((Control)spread).Width) / 2 ;

			((Control)spread).Top = (parentRect.Height - ((Control)spread).Height - topLabel.Height - 5) / 2 + topLabel.Height + 5; 
			
			// The label goes 5 pixels above the spread, which is centred with it as one block, but
			// never above the panel's top edge.
			int newTop = ((Control)spread).Top - topLabel.Height - 5 ;
			if (newTop <= 0) newTop = 0;
			topLabel.Top = newTop;

			topLabel.Left = (parentRect.Width  - topLabel.Width) / 2;

			// A visible right-chart scroll bar overrides the computed height, so the spread ends
			// 13 pixels below that bar's top.
			if(hScrollBarRightChart != null && hScrollBarRightChart.Visible)
			{
				((Control)spread).Height = hScrollBarRightChart.Top + 13  - ((Control)spread).Top;
			}

			//Bug 3649: Latest: No up/down arrows or scrollbars display on the Balance Sheet report.
			if (holder.whoI != BaseControls.BaseHolderControl.whoIam.partOfReport || editTime)
			{
				//Bug 3669: Financials in windows: No cell to the right of the current date
				spread.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
				spread.VerticalScrollBarPolicy = ScrollBarPolicy.Always;
			}
			//Bug 3580: Financials in windows: No vertical scroll bar display also no arrows
			spread.Sheets[0].SetActiveCell(0, spread.Sheets[0].ColumnCount - 1, true);
			// Activating the first cell of the last column and showing it at the right scrolls the
			// view so the rightmost columns are on screen.
			spread.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Right);
        }
		#endregion
	}

}
