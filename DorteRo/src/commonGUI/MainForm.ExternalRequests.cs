/*
 * Handles requests that other processes leave as files, turning each request into a change of the
 * displayed context, a chart export, a print run or a report edit. AnswerForExternalRequest drains
 * the queue held by alertForExternalRequestsWatcher, parses each XML request into a new
 * ContextBase, and passes it to ExportChartContextByGuidNew. The handlers that take a
 * FileSystemEventArgs read a short plain-text request file line by line. RedirectToHomePage and
 * HandelBELRIVEXExternalRequest then follow the same order: set the ticker on the context control,
 * pick a navigation mode, call InitNavigation, rebuild tickersList, set the comparison, Save,
 * RefreshByContext, and finally switch the view. The print and edit handlers open modal dialogs
 * and then bring a registered satellite process window to the front.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

using DorteRo.BaseControls;
using DorteRo.commonManagement;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.FormattedLinkLabel;

using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.commonGUI 
{
	public partial class MainForm : System.Windows.Forms.Form 
	{
		#region Code for Alert's mechanism

		/// <summary>
		/// Processes every queued request file until the queue is empty. A file that cannot be
		/// read, parsed or deleted is reported through CommonFunctions.ExceptionReport and skipped.
		/// Because it has already been dequeued, it is not retried. An exception thrown later, for
		/// example by the export, leaves the method with the remaining entries still queued, and
		/// the finally block still runs.
		/// </summary>
		public void AnswerForExternalRequest()
		{
			// Holds the execute manager's current element index so the finally block can put it
			// back, whatever the processed requests changed.
			string saveExecuteElementInd = null;
			
			try
			{
				saveExecuteElementInd = executeManager.currentExecuteElementInd;

				// Check is there any requests in queue 
				while (alertForExternalRequestsWatcher.requestQueue.Count > 0)
				{
					// Get Request file name from queue
					alertForExternalRequestsWatcher.Current = (string)alertForExternalRequestsWatcher.requestQueue.Dequeue();
				
					// Check if request file exists
					if (System.IO.File.Exists(alertForExternalRequestsWatcher.Current))
					{
						//********** Load XML description of request to XmlDocument *****

						// Process Request 
						int documentByteMaxLength = 1024 * 16; 
						// A single Read call fills this buffer with at most 16 × 1024 = 16384
						// bytes, and only the count that Read returns is decoded to text below.
						int byteDocumentRead = 0;
						byte[] documentByteArray = new byte[documentByteMaxLength];
					
						string requestDoc = null;
						System.Xml.XmlDocument requestXmlDoc = new System.Xml.XmlDocument();
						// With a null resolver, LoadXml fetches no external resources, such as a
						// referenced DTD, while parsing the request.
						requestXmlDoc.XmlResolver = null;
						StringBuilder resultStrBilder = new StringBuilder();


						try
						{
							// FileShare.Read lets other readers open the file at the same time but
							// refuses writers while the bytes are read.
							using (System.IO.FileStream requestFileStream = new System.IO.FileStream(alertForExternalRequestsWatcher.Current, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
							{
								byteDocumentRead = requestFileStream.Read(documentByteArray, 0, documentByteMaxLength);
							}
						}
						catch(Exception exc)
						{
							CommonFunctions.ExceptionReport(exc, "AnswerForExternalRequest");
							// The request has already been dequeued, so the file stays on disk but
							// this loop does not see it again.
							continue;
						}


						// Convert byte array that contains request description to string
						requestDoc = System.Text.Encoding.UTF8.GetString(documentByteArray, 0, byteDocumentRead);

						// Bytes that are not well-formed XML, including a document cut off at the
						// buffer limit, fail here and the request is skipped.
						try
						{
							// Load XML descriptopn of request to XmlDocuemnt 
							requestXmlDoc.LoadXml(requestDoc);
						}
						catch(Exception exc)
						{
							CommonFunctions.ExceptionReport(exc, "AnswerForExternalRequest");
							continue;
						}

						// Delete Request file 
						try
						{
							// The file is deleted only after it has parsed. If the delete fails,
							// the parsed request is dropped rather than executed.
							System.IO.File.Delete(alertForExternalRequestsWatcher.Current);
						}
						catch(Exception exc)
						{
							CommonFunctions.ExceptionReport(exc, "AnswerForExternalRequest");
							continue;
						}
						
						//Get request file name without extension
						string requestFileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(alertForExternalRequestsWatcher.Current);

						//********** Get from XmlDocument the request information and request execution *********

						// Get Id of Context
						System.Xml.XmlNode requestItemNode = requestXmlDoc.SelectSingleNode("OutRequest/id");
						// A request without a non-empty OutRequest/id is silently ignored, and its
						// file has already been deleted by this point.
						if(requestItemNode != null && requestItemNode.InnerText.Length > 0)
						{
							//********** Request are passed with explicity parameters ***********
							ContextBase runningContext = executeManager.GetContextControl().context;
							
							// Missing optional fields below fall back to the values in the running
							// context, so a request can state only what differs from the current
							// view.
							string contextId = requestItemNode.InnerText.Trim();

							// Get ticker
							string ticker = String.Empty;
							// The three comparison tickers start empty and are filled only by the
							// matching TKR, MFTKR or ETFTKR branch, so only one of them is set per
							// request.
							string compareCode = String.Empty;
							string compareTicker = String.Empty;
							string compareMFTicker = String.Empty;
							string compareETFTicker = String.Empty;

							// A blank or missing ticker element reuses runningContext.ticker.
							requestItemNode = requestXmlDoc.SelectSingleNode("OutRequest/ticker");
							if(requestItemNode != null && requestItemNode.InnerText.Trim() != String.Empty)
							{
								ticker = requestItemNode.InnerText.Trim();
							}
							else
							{
								// If there is no ticker, use the last ticker processed
								ticker = runningContext.ticker;
							}

							// Get Compare Code
							requestItemNode = requestXmlDoc.SelectSingleNode("OutRequest/compareCode");
							// The comparison code is trimmed and upper-cased before matching. For
							// example, " peergroup " becomes "PEERGROUP" and is stored as
							// "PeerGroup", while an unknown value such as "abc" becomes "MIND". If
							// the element is missing or blank, the running context's compareCode
							// is kept and all three comparison tickers stay empty.
							if(requestItemNode != null && requestItemNode.InnerText.Trim() != String.Empty)
							{
								compareCode = requestItemNode.InnerText.Trim().ToUpper();

								switch (compareCode) 
								{
									case "NONE":	// Nothing to do
                                        break;	
									case "MIND":	// Nothing to do
                                        break;	
									case "XIND":	// Nothing to do	
                                        break;	
									case "SECT":    // Nothing to do
                                        break;
									case "GSECT":    // Nothing to do
                                        break;
									// This is the only code that is rewritten to a mixed-case
									// spelling; all other recognised codes keep their upper-case
									// form.
									case "PEERGROUP":
										compareCode = "PeerGroup";
                                        break;
                                    case "SP500":   // Nothing to do
                                        break;
                                    case "SP500MW": // Nothing to do
                                        break;
                                    // The TKR, MFTKR and ETFTKR branches all read the same
                                    // OutRequest/compareTicker element, but each stores it in its
                                    // own field and falls back to the matching field of the
                                    // running context.
                                    case "TKR":				    
										requestItemNode = requestXmlDoc.SelectSingleNode("OutRequest/compareTicker");
										if(requestItemNode != null && requestItemNode.InnerText.Trim() != String.Empty)
										{
											compareTicker = requestItemNode.InnerText.Trim();
										}
										else
										{
											// If there is no compareTicker, use the last compareTicker processed
											compareTicker = runningContext.compareTicker;
										}
										break;
									case "MFTKR":				    
                                        requestItemNode = requestXmlDoc.SelectSingleNode("OutRequest/compareTicker");
                                        if (requestItemNode != null && requestItemNode.InnerText.Trim() != String.Empty)
                                        {
                                            compareMFTicker = requestItemNode.InnerText.Trim();
                                        }
                                        else
                                        {
                                            // If there is no compareTicker, use the last compareTicker processed
                                            compareMFTicker = runningContext.compareMFTicker;
                                        }
                                        break;
                                    case "ETFTKR":
                                        requestItemNode = requestXmlDoc.SelectSingleNode("OutRequest/compareTicker");
                                        if (requestItemNode != null && requestItemNode.InnerText.Trim() != String.Empty)
                                        {
                                            compareETFTicker = requestItemNode.InnerText.Trim();
                                        }
                                        else
                                        {
                                            // If there is no compareTicker, use the last compareTicker processed
                                            compareETFTicker = runningContext.compareETFTicker;
                                        }
                                        break;
                                    // Any unrecognised code is replaced by "MIND" instead of being
                                    // passed through.
                                    default:
									    compareCode = "MIND";	// Nothing to do
									    break;	
								}
							}
							else
							{
								// If there is no compareCode, use the last compareCode processed
								compareCode = runningContext.compareCode;
							}

							// Get Out File 
							requestItemNode = requestXmlDoc.SelectSingleNode("OutRequest/outFile");
							// When the request names a non-blank output file, it is exported with
							// the document unchanged. Otherwise, the else branch first writes an
							// outFile value and exports with gradients switched off.
							if(requestItemNode != null && requestItemNode.InnerText.Trim() != String.Empty)
							{
								// A fresh ContextBase carries only these five values, so the
								// export does not depend on the rest of the running context's
								// state.
								ContextBase context = new ContextBase();
								context.ticker = ticker;
								context.compareCode = compareCode;
								context.compareTicker = compareTicker;
								context.compareMFTicker = compareMFTicker;
								context.compareETFTicker = compareETFTicker;

                                ExportChartContextByGuidNew(contextId, context, requestXmlDoc);
							}
							else
							{
								// Prepare request document & load request description to executeManager
								requestItemNode = requestXmlDoc.SelectSingleNode("OutRequest");
								// SelectSingleNode from the document returns the root element only
								// when it is OutRequest, so requests with another root are not
								// exported in this branch.
								if(requestItemNode != null)
								{
									// A blank outFile element is filled in; a missing one is added.
									XmlNode outFileNode = requestXmlDoc.SelectSingleNode("OutRequest/outFile");
									if (outFileNode == null)
									{
										// This creates an element with no namespace and appends it
										// under the root, which the check above has shown to be
										// OutRequest.
										outFileNode = requestXmlDoc.CreateNode("element", "outFile", "");
										requestXmlDoc.DocumentElement.AppendChild(outFileNode);
									}
									// The output name is taken from the request file's name. For
									// example, a request file C:\q\abc123.xml gives an outFile of
									// "abc123".
									outFileNode.InnerText = requestFileNameWithoutExtension;
									
									ContextBase context = new ContextBase();
									context.ticker = ticker;
									context.compareCode = compareCode;
									context.compareTicker = compareTicker;
									context.compareMFTicker = compareMFTicker;
									context.compareETFTicker = compareETFTicker;

									try
									{
										// The flag is global, so the try/finally resets it even
										// when the export throws. Otherwise later exports would
										// also skip gradients.
										ConstantsHolder.ignoreGradientForChartExport = true;
										ExportChartContextByGuidNew(contextId, context, requestXmlDoc);
									}
									finally
									{
										ConstantsHolder.ignoreGradientForChartExport = false;
									}
								}
							}
						}
					}
				}
			}
			finally
			{
				// These run whether the loop finished or threw: Current is cleared, export is
				// reset, and the saved element index is restored.
				alertForExternalRequestsWatcher.Current = null;
				export = false;
				executeManager.currentExecuteElementInd = saveExecuteElementInd;
				saveExecuteElementInd = null;
			}
		}
		#endregion // End of Code for Alert's mechanism


		#region V2.0 External Request on Screening service

		/// <summary>
		/// Reads a request file whose second line is the main ticker and whose third line is the
		/// path to a ticker-list file. It retargets the context control to that ticker and list,
		/// then shows the matching home view. If reading fails, redirectStart is cleared and the
		/// method returns; the finally block always sets TopMost to false. Any other exception is
		/// shown in a message box.
		/// </summary>
		private void RedirectToHomePage(System.IO.FileSystemEventArgs e)
		{
			try
			{
				ShowZRS();

				// A minimized main form is maximized so that the requested view is visible.
				if (this.WindowState == FormWindowState.Minimized)
				{
					this.WindowState = FormWindowState.Maximized;
				}

				// Both fields are reset so that values from an earlier request cannot be used when
				// this file is missing or short.
				screeningMainTicker = null;
				screeningPathToTickersList = null;

				#region Read the ticker symbol and the full path to file with list of ticker symbols

				if (System.IO.File.Exists(e.FullPath))
				{
					string outStr = null;

					try
					{
						// Read the ticker symbol of main company and the full path to file with list of ticker symbols
						using (System.IO.StreamReader requestFileReader = new System.IO.StreamReader(e.FullPath))
						{
							// The first line is read and discarded; the method goes on only if
							// there is a second line.
							outStr = requestFileReader.ReadLine();
							if (outStr != null)
							{
								outStr = requestFileReader.ReadLine(); // ticker of the main company
								if (outStr != null)
								{
									screeningMainTicker = outStr;

									outStr = requestFileReader.ReadLine(); // full path to file with list of tickers

									if (outStr != null)
									{
										screeningPathToTickersList = outStr;
									}
								}
							}
						}
					}
					catch (System.Exception)
					{
						redirectStart = false;
						return;
					}

					// Delete the request file after proceeding
					try
					{
						// The request file is removed once its lines are read; a failed delete is
						// ignored and processing continues.
						System.IO.File.Delete(e.FullPath);
					}
					catch (System.Exception)
					{
					}
				}

				#endregion

				#region Read the file with list of ticker symbols and implement a redirect

				// The redirect happens only when a list path was read and that file exists.
				// Otherwise the method only restores the window.
				if (screeningPathToTickersList != null && System.IO.File.Exists(screeningPathToTickersList))
				{

					// Both flags depend on marker substrings in the list file's name without its
					// extension, compared after ToUpper, so the match ignores case.
					bool isDorveraResearchDelivery = System.IO.Path.GetFileNameWithoutExtension(screeningPathToTickersList).ToUpper().Contains("ZACKSRESEARCHDELIVERY");
					bool isBELRIVEXComposite = System.IO.Path.GetFileNameWithoutExtension(screeningPathToTickersList).ToUpper().Contains("ZPMACCOUNTASCOMPOSITE");

					BaseContextControl contextControl = executeManager.GetContextControl();

					if (contextControl != null)
					{
						contextControl.context.ticker = screeningMainTicker;

						// Each lookup returning a non-empty string means the ticker is known in
						// that category. These results drive both the navigation mode and the
						// comparison settings below.
						string companyName = CommonFunctions.GetCompanyName(screeningMainTicker, false);
						string MFName = CommonFunctions.GetMFName(screeningMainTicker);
						string ETFName = CommonFunctions.GetEtfName(screeningMainTicker);

						string compositeName = CommonFunctions.GetCompositeNameByTicker(screeningMainTicker);
						string psCompositeName = CommonFunctions.GetPSCompositeNameByTicker(screeningMainTicker);

						// if the ticker of main company does not refer to any company then we should add it to "PortfolioStudio Composites" list
						if (isBELRIVEXComposite)
						{
							// The next block add composites into the Composites list
							using (System.IO.StreamReader requestFileReader = new System.IO.StreamReader(screeningPathToTickersList))
							{
								// In the composite case, the list file's first line is skipped.
								// The main ticker is registered as a composite only when a second
								// line exists.
								string outStr = requestFileReader.ReadLine();  // file with the ticker of main Company

								// Second hit represents ticker list
								outStr = requestFileReader.ReadLine();
								if (outStr != null)
								{
									// Single quotes are doubled as the DataTable filter syntax
									// requires. For example, ticker O'X gives the filter
									// PSAccountTicker='#O''X', so a row is added only when no
									// "#"-prefixed entry exists yet.
									System.Data.DataRow[] rowArrayPSA = this.dataTablePSComposites.Select(" PSAccountTicker='#" + screeningMainTicker.Replace("'", "''") + "' ");
									if (rowArrayPSA.Length == 0)
									{
										System.Data.DataRow dataRow = this.dataTablePSComposites.NewRow();
										dataRow["PSAccount"] = screeningMainTicker;
										dataRow["PSAccountTicker"] = "#" + screeningMainTicker;
										this.dataTablePSComposites.Rows.Add(dataRow);
										// AcceptChanges marks the new row as unchanged, so it does
										// not show up as a pending change of the table.
										this.dataTablePSComposites.AcceptChanges();
									}
								}
							}
						}


						// The mode is chosen in this order: mutual fund, but only when AllowMF is
						// set; then ETF; then composite of either kind; then stock. The choice is
						// also written to the settings.
						if (MFName != String.Empty && Properties.Settings.Default.AllowMF)
						{
							contextControl.context.mainMFTicker = screeningMainTicker;
							this.navigationMode = NavigationMode.MFTickers;
							Properties.Settings.Default.MainFormNavigationMode = NavigationMode.MFTickers.ToString();
						}
						else
						{
							if (ETFName != String.Empty)
							{
								contextControl.context.mainETFTicker = screeningMainTicker;
								this.navigationMode = NavigationMode.ETFTickers;
								Properties.Settings.Default.MainFormNavigationMode = NavigationMode.ETFTickers.ToString();
							}
							else
							{
								if (compositeName != String.Empty || psCompositeName != String.Empty)
								{
									this.navigationMode = NavigationMode.Composites;
									Properties.Settings.Default.MainFormNavigationMode = NavigationMode.Composites.ToString();
								}
								else
								{
									this.navigationMode = NavigationMode.StockTickers;
									Properties.Settings.Default.MainFormNavigationMode = NavigationMode.StockTickers.ToString();
								}
							}
						}

						// InitNavigation runs after navigationMode is set, so it is initialised
						// for the mode just chosen.
						InitNavigation(null);

						contextControl.context.tickersList.Clear();
						// The context's ticker list is rebuilt from the list file. For a
						// composite, only its first line is taken.
						FillTickerList(isBELRIVEXComposite);

						// The screening list is copied into an array before being cleared below,
						// so the context keeps its own entries.
						string[] tickerListForScreening = new string[this.screeningTickersList.Count];
						this.screeningTickersList.CopyTo(tickerListForScreening, 0);
						contextControl.context.tickersList.AddRange(tickerListForScreening);


						// Composites whose aggregate code is "ETF", and PS composites, compare
						// against TKR "SP5M". Companies compare against "ZI" + code + "M"; for
						// example, a code of "12" gives "ZI12M". In all other cases the comparison
						// is left unchanged.
						if (compositeName != String.Empty)
						{
							string designation = CommonFunctions.GetAggCompositeCodeByTicker(screeningMainTicker);
							if (designation == "ETF")
							{
								contextControl.context.compareCode = "TKR";
								contextControl.context.compareTicker = "SP5M";
							}
						}
						else
						{
							if (psCompositeName != String.Empty)
							{
								contextControl.context.compareCode = "TKR";
								contextControl.context.compareTicker = "SP5M";
							}
							else
							{
								if (companyName != String.Empty)
								{
									contextControl.context.compareCode = "TKR";
									string mindCode = CommonFunctions.GetMIndByTicker(screeningMainTicker, this.dataTableFull);
									contextControl.context.compareTicker = "ZI" + mindCode + "M";
								}
							}
						}

						// The context is saved before RefreshByContext so that the refresh works
						// from the stored values.
						contextControl.context.Save();

						this.screeningTickersList.Clear();

						contextControl.RefreshByContext();
						((KeyStatsContextControl)contextControl).tickerCBListControl.TestTicker();
					}

					////////////////////////////////////////////////////////////////////////////////////////////////
					// View switcher for Portfolio Studio integration:
					////////////////////////////////////////////////////////////////////////////////////////////////
					// *** Research Delivery
					if (isDorveraResearchDelivery)
					{
						// The flag is raised only while this one view is displayed, and the
						// finally block lowers it even if the display throws.
						try
						{
							ConstantsHolder.itIsExternalRequestOnResearchDelivery = true;
							DisplayContextByGuid("Name303fb5722de24ae0997dd1e827075116");
						}
						finally
						{
							ConstantsHolder.itIsExternalRequestOnResearchDelivery = false;
						}
					}
					else
					{
						// Mutual fund and ETF modes open the home-page GUIDs stored in the
						// settings. Every other mode redraws the current view with the new
						// context.
						if (this.navigationMode == NavigationMode.MFTickers)
						{
							this.DisplayContextByGuid(Properties.Settings.Default.MFHomePageMainGUID);
						}
						else
						{
							if (this.navigationMode == NavigationMode.ETFTickers)
							{
								this.DisplayContextByGuid(Properties.Settings.Default.ETFHomePageMainGUID);
							}
							else
							{
								this.RefreshCurrentView();
							}
						}
					}

					((KeyStatsContextControl)contextControl).tickerCBListControl.tickersCBL.Focus();
				}
				#endregion
			}
			catch (Exception exep)
			{
				// Any uncaught failure during the redirect is shown to the user as the full
				// exception text.
				MessageBox.Show(exep.ToString());
			}
			finally
			{
				// Runs on every exit path, including the early return after a failed read.
				this.TopMost = false;
			}
		}

		/// <summary>
		/// Rebuilds screeningTickersList with one entry per line of the list file, keeping blank
		/// lines as empty strings. When the file is missing, the list is left empty. When the flag
		/// is set, reading stops after the first line, so the list holds at most one ticker.
		/// </summary>
		private void FillTickerList(bool itIsBELRIVEXComposite)
		{
			this.screeningTickersList.Clear();

			if (System.IO.File.Exists(screeningPathToTickersList))
			{
				using (System.IO.StreamReader requestFileReader = new System.IO.StreamReader(screeningPathToTickersList))
				{
					string outStr = null;
					while ((outStr = requestFileReader.ReadLine()) != null)
					{
						this.screeningTickersList.Add(outStr);
						if (itIsBELRIVEXComposite)
						{
							return; // we need only first hit, BELRIVEX knows about composite holdings and will sent it via next alert file
						}
					}
				}
			}
		}
		#endregion

		#region External Request on Print Researh Company Report 

		/// <summary>
		/// Reads a request whose first line holds report chart GUIDs and whose second line holds
		/// tickers, then runs PrintProgress modally with them. If either line is missing or empty,
		/// nothing is printed and the request file is left in place. The finally block clears
		/// externalPrintStart and then brings a registered satellite process window to the front.
		/// </summary>
		private void PrintZRSCompanyReportsByExternalRequest(System.IO.FileSystemEventArgs e)
		{
			try
			{
				ShowZRS();

				if (this.WindowState == FormWindowState.Minimized)
				{
					this.WindowState = FormWindowState.Maximized;
				}

				#region Read the reports' category and the list of tickers to print and implement a printing procedure

				if (System.IO.File.Exists(e.FullPath))
				{
					string reportChartGuidsStr = null;
					string tickersStr = null;

					try
					{
						// Read the reports' category and the list of tickers to print
						using (System.IO.StreamReader requestFileReader = new System.IO.StreamReader(e.FullPath))
						{
                            // The first hit represents reportChartGuidsStr
                            reportChartGuidsStr = requestFileReader.ReadLine();

                            tickersStr = requestFileReader.ReadLine(); 
						}
					}
					catch (System.Exception)
					{
						// Returning here still runs the finally block, so the start flag is
						// cleared and the satellite window is raised.
						return;
					}

                    
                    if (reportChartGuidsStr != null && reportChartGuidsStr.Length > 0 
                        && tickersStr != null && tickersStr.Length > 0)
                    {
                        try
                        {
                            PrintProgress printDialog = new PrintProgress(String.Empty, String.Empty, false, true, false, true);
                            printDialog.mainForm = ConstantsHolder.mainForm;
                            printDialog.tickersExternal = tickersStr;
                            printDialog.reportsExternal = reportChartGuidsStr;
                            printDialog.externalPrintRequest = true;
                            // ShowDialog blocks until printing is closed, so the request file is
                            // deleted only afterwards.
                            printDialog.ShowDialog();

                            // Delete the request file after proceeding
                            try
                            {
                                System.IO.File.Delete(e.FullPath);
                            }
                            catch (System.Exception)
                            {
                            }
                        }
                        catch (System.Exception)
                        {
                        }
                    }
				}
				#endregion
			}
			catch (Exception exep)
			{
				MessageBox.Show(exep.ToString());
			}
			finally
			{
				this.externalPrintStart = false;

				System.Diagnostics.Process portfolioStationProcess = null;


				// A registered process that has already exited is removed from SatelitePrograms,
				// so only a live process window is restored.
				if (CommonFunctions.SatelitePrograms.ContainsKey("SolbeTix"))
				{
					portfolioStationProcess = (System.Diagnostics.Process)CommonFunctions.SatelitePrograms["SolbeTix"];
					if (portfolioStationProcess != null && portfolioStationProcess.HasExited)
					{
						portfolioStationProcess = null;
						CommonFunctions.SatelitePrograms.Remove("SolbeTix");
					}
				}

				if (portfolioStationProcess != null)
				{
					if (ZBaseWrapper.PlatformInvokeUSER32.IsIconic(portfolioStationProcess.MainWindowHandle))
					{
						ZBaseWrapper.PlatformInvokeUSER32.WINDOWPLACEMENT placement = new ZBaseWrapper.PlatformInvokeUSER32.WINDOWPLACEMENT();
						// SetWindowPlacement requires the length field to equal the structure's
						// size.
						placement.length = System.Runtime.InteropServices.Marshal.SizeOf(typeof(ZBaseWrapper.PlatformInvokeUSER32.WINDOWPLACEMENT));
						placement.showCmd = 3; // SW_SHOWMAXIMIZED
						ZBaseWrapper.PlatformInvokeUSER32.SetWindowPlacement(portfolioStationProcess.MainWindowHandle, ref placement);
					}
					// The window is raised whether or not it was minimized.
					ZBaseWrapper.PlatformInvokeUSER32.SetForegroundWindow(portfolioStationProcess.MainWindowHandle);
				}
			}
		}
		#endregion

		#region External Request on Editing Researh Company Report 

		/// <summary>
		/// Reads a report description path from the first line of the request and opens
		/// ReportDesigner on it modally. The request file is deleted only after the designer
		/// closes, and any failure while designing is swallowed. The finally block clears
		/// externalEditReportStart and raises the satellite process registered under a different
		/// key from the print handler.
		/// </summary>
		private void EditReportZRSCompanyReportsByExternalRequest(System.IO.FileSystemEventArgs e)
		{
			try
			{
				ShowZRS();

				if (this.WindowState == FormWindowState.Minimized)
				{
					this.WindowState = FormWindowState.Maximized;
				}

				#region Request Full Path to Research Delivery Report

				if (System.IO.File.Exists(e.FullPath))
				{
					string reportFullPathStr = null;

                    try
                    {
                        // Read the Research Delivery company report full path 
						using (System.IO.StreamReader requestFileReader = new System.IO.StreamReader(e.FullPath))
                        {
                            // The first hit represents reportFullPathStr
                            reportFullPathStr = requestFileReader.ReadLine();
                        }
                    }
                    catch (System.Exception)
                    {
                        return;
                    }


					// An empty or missing first line leaves the request file on disk and opens
					// nothing.
					if (reportFullPathStr != null && reportFullPathStr.Length > 0)
					{
						try 
						{
							ReportDesigner reportDesigner = new ReportDesigner();
							reportDesigner.mainForm = CommonFunctions.main;
							reportDesigner.reportDescriptionPath = reportFullPathStr;
							reportDesigner.ShowDialog();

							// Delete the request file after proceeding
							try
							{
								System.IO.File.Delete(e.FullPath);
							}
							catch(System.Exception)
							{}
						}
						catch(System.Exception)
						{}
					}
				}
				#endregion
			}
			catch (Exception exep)
			{
				MessageBox.Show(exep.ToString());
			}
			finally
			{
				this.externalEditReportStart = false;

				System.Diagnostics.Process rdsProcess = null;

				// This uses the same exited-process cleanup and window restore as the print
				// handler, but for this key.
				if (CommonFunctions.SatelitePrograms.ContainsKey("ZrsPortfolioStation"))
				{
					rdsProcess = (System.Diagnostics.Process)CommonFunctions.SatelitePrograms["ZrsPortfolioStation"];
					if (rdsProcess != null && rdsProcess.HasExited)
					{
						rdsProcess = null;
						CommonFunctions.SatelitePrograms.Remove("ZrsPortfolioStation");
					}
				}

				if (rdsProcess != null)
				{
					if (ZBaseWrapper.PlatformInvokeUSER32.IsIconic(rdsProcess.MainWindowHandle))
					{
						ZBaseWrapper.PlatformInvokeUSER32.WINDOWPLACEMENT placement = new ZBaseWrapper.PlatformInvokeUSER32.WINDOWPLACEMENT();
						placement.length = System.Runtime.InteropServices.Marshal.SizeOf(typeof(ZBaseWrapper.PlatformInvokeUSER32.WINDOWPLACEMENT));
						placement.showCmd = 3; // SW_SHOWMAXIMIZED
						ZBaseWrapper.PlatformInvokeUSER32.SetWindowPlacement(rdsProcess.MainWindowHandle, ref placement);
					}
					ZBaseWrapper.PlatformInvokeUSER32.SetForegroundWindow(rdsProcess.MainWindowHandle);
				}
			}
		}
		#endregion

		#region V3.0 External Request on Dorvera Portfolio Monitor 

		/// <summary>
		/// Reads a request whose first line is a security ticker and whose second line is a view
		/// name. It points the context at that single ticker and then acts on the view name. The
		/// name either selects a view, reloads PS composites, prints a named report (PRINT_ prefix)
		/// or prints a chart book (PITCHBOOK_ prefix). The finally block clears TopMost and
		/// externalBELRIVEXRequestStart; a read failure also clears redirectStart.
		/// </summary>
		private void HandelBELRIVEXExternalRequest(System.IO.FileSystemEventArgs e)
		{
			try
			{
				ShowZRS();

				if (this.WindowState == FormWindowState.Minimized)
				{
					this.WindowState = FormWindowState.Maximized;
				}

				string securityTicker = null;
				string viewName = null;

				#region Read the external request from BELRIVEX

				if (System.IO.File.Exists(e.FullPath))
				{
					string extRequestStr = null;

					try
					{
						// Read the security ticker and the name of the view to show
						using (System.IO.StreamReader requestFileReader = new System.IO.StreamReader(e.FullPath))
						{
							extRequestStr = requestFileReader.ReadLine();
							if (extRequestStr != null)
							{
								securityTicker = extRequestStr;
								extRequestStr = requestFileReader.ReadLine();
								if (extRequestStr != null)
								{
									viewName = extRequestStr;
								}
							}
						}
					}
					catch (System.Exception)
					{
						redirectStart = false;
						return;
					}

					// Delete the request file after proceeding
					try
					{
						System.IO.File.Delete(e.FullPath);
					}
					catch (System.Exception)
					{
					}
				}

				#endregion

				// A non-null view name means both lines were read, so securityTicker is not null
				// here either.
				if (viewName != null)
				{

					BaseContextControl contextControl = executeManager.GetContextControl();

					// An empty ticker skips the context update, but the view switch below still
					// runs with the current context.
					if (contextControl != null && securityTicker.Length > 0)
					{
						this.screeningTickersList.Clear();

						contextControl.context.ticker = securityTicker;

						string companyName = CommonFunctions.GetCompanyName(securityTicker, false);
						string MFName = CommonFunctions.GetMFName(securityTicker);
						string ETFName = CommonFunctions.GetEtfName(securityTicker);

						string compositeName = CommonFunctions.GetCompositeNameByTicker(securityTicker);
						string psCompositeName = CommonFunctions.GetPSCompositeNameByTicker(securityTicker);

						// The order matches the redirect handler, except that only the composite
						// name, and not the PS composite name, selects Composites mode.
						if (MFName != String.Empty && Properties.Settings.Default.AllowMF)
						{
							contextControl.context.mainMFTicker = securityTicker;
							this.navigationMode = NavigationMode.MFTickers;
							Properties.Settings.Default.MainFormNavigationMode = NavigationMode.MFTickers.ToString();
						}
						else
						{
							if (ETFName != String.Empty)
							{
								contextControl.context.mainETFTicker = securityTicker;
								this.navigationMode = NavigationMode.ETFTickers;
								Properties.Settings.Default.MainFormNavigationMode = NavigationMode.ETFTickers.ToString();
							}
							else
							{
								if (compositeName != string.Empty)
								{
									this.navigationMode = NavigationMode.Composites;
									Properties.Settings.Default.MainFormNavigationMode = NavigationMode.Composites.ToString();
								}
								else
								{
									this.navigationMode = NavigationMode.StockTickers;
									Properties.Settings.Default.MainFormNavigationMode = NavigationMode.StockTickers.ToString();
								}
							}
						}

						InitNavigation(null);

						contextControl.context.tickersList.Clear();

						// Unlike the screening redirect, the ticker list becomes just the
						// requested ticker.
						string[] tickerListForScreening = new string[] { securityTicker };
						contextControl.context.tickersList.AddRange(tickerListForScreening);


						if (compositeName != string.Empty)
						{
							string designation = CommonFunctions.GetAggCompositeCodeByTicker(securityTicker);
							if (designation == "ETF")
							{
								contextControl.context.compareCode = "TKR";
								contextControl.context.compareTicker = "SP5M";
							}
						}
						else
						{
							if (psCompositeName != string.Empty)
							{
								contextControl.context.compareCode = "TKR";
								contextControl.context.compareTicker = "SP5M";
							}
							else
							{
								if (companyName != String.Empty)
								{
									// These lookups now test the existing comparison ticker rather
									// than the security. A company keeps a "NONE" comparison or a
									// composite comparison, and only otherwise switches to TKR
									// with the "ZI" + code + "M" ticker.
									compositeName = CommonFunctions.GetCompositeNameByTicker(contextControl.context.compareTicker);
									psCompositeName = CommonFunctions.GetPSCompositeNameByTicker(contextControl.context.compareTicker);

									if (contextControl.context.compareCode != "NONE" && compositeName == String.Empty && psCompositeName == String.Empty)
									{
										contextControl.context.compareCode = "TKR";
										string mindCode = CommonFunctions.GetMIndByTicker(securityTicker, this.dataTableFull);
										contextControl.context.compareTicker = "ZI" + mindCode + "M";
									}
								}
							}
						}
						
						contextControl.context.Save();

						contextControl.RefreshByContext();

						((KeyStatsContextControl)contextControl).tickerCBListControl.TestTicker();
					}


					// The view name is matched after ToUpper, so "Security Analysis" and "SECURITY
					// ANALYSIS" select the same case.
					switch (viewName.ToUpper())
					{
						case "RELOADAFTERUPLOAD":
						{
							// PS composite data is refilled only when a shared library path is
							// set, the monitor is on, and that database is not locked.
							if (ConstantsHolder.sharedPortfoliosLibrary.Length > 0 && ConstantsHolder.PortfolioMonitorIsOn && !CommonFunctions.DatabaseIsLocked(ConstantsHolder.sharedPortfoliosLibrary))
							{
								CommonFunctions.FillPSCompositesData(this.dataTablePSComposites);
							}
							break;
						}
						// In every named view case, mutual fund and ETF modes go to their home
						// pages. Security and company analysis otherwise redraw the current view,
						// and the remaining cases open their own fixed GUID.
						case "SECURITY ANALYSIS":
						{
							// *** 5x12
							if (this.navigationMode == NavigationMode.MFTickers)
							{
								this.DisplayContextByGuid(Properties.Settings.Default.MFHomePageMainGUID);
							}
							else
							{
								if (this.navigationMode == NavigationMode.ETFTickers)
								{
									this.DisplayContextByGuid(Properties.Settings.Default.ETFHomePageMainGUID);
								}
								else
								{
									this.RefreshCurrentView();
								}
							}
							break;
						}
						case "COMPANY ANALYSIS":
						{
							// *** 5x12
							if (this.navigationMode == NavigationMode.MFTickers)
							{
								this.DisplayContextByGuid(Properties.Settings.Default.MFHomePageMainGUID);
							}
							else
							{
								if (this.navigationMode == NavigationMode.ETFTickers)
								{
									this.DisplayContextByGuid(Properties.Settings.Default.ETFHomePageMainGUID);
								}
								else
								{
									this.RefreshCurrentView();
								}
							}
							break;
						}
						case "CONSENSUS FORECAST":
						{
							// *** 5x12
							if (this.navigationMode == NavigationMode.MFTickers)
							{
								this.DisplayContextByGuid(Properties.Settings.Default.MFHomePageMainGUID);
							}
							else
							{
								if (this.navigationMode == NavigationMode.ETFTickers)
								{
									this.DisplayContextByGuid(Properties.Settings.Default.ETFHomePageMainGUID);
								}
								else
								{
									this.DisplayContextByGuid("Namee8101a9c3f124b1696b63223d18fe052"); // V3.0 @ CONSENSUS FORECAST
								}
							}
							break;
						}
						case "COMPARATIVE FORECASTS":
						{
							// *** 5x12
							if (this.navigationMode == NavigationMode.MFTickers)
							{
								this.DisplayContextByGuid(Properties.Settings.Default.MFHomePageMainGUID);
							}
							else
							{
								if (this.navigationMode == NavigationMode.ETFTickers)
								{
									this.DisplayContextByGuid(Properties.Settings.Default.ETFHomePageMainGUID);
								}
								else
								{
									this.DisplayContextByGuid("Name8baee818341a4d7785a6cbf1b7420455"); // V3.0 @ COMPARATIVE FORECASTS
								}
							}
							break;
						}
						case "INDUSTRY SALES":
						{
							// *** 5x12
							if (this.navigationMode == NavigationMode.MFTickers)
							{
								this.DisplayContextByGuid(Properties.Settings.Default.MFHomePageMainGUID);
							}
							else
							{
								if (this.navigationMode == NavigationMode.ETFTickers)
								{
									this.DisplayContextByGuid(Properties.Settings.Default.ETFHomePageMainGUID);
								}
								else
								{
									this.DisplayContextByGuid("Nameb64bc500f5ad4e3d8128b207329b1318"); // V3.0 @ INDUSTRY SALES
								}
							}
							break;
						}
						case "RESEARCH DIGEST REPORTS":
						{
							// *** 5x12
							if (this.navigationMode == NavigationMode.MFTickers)
							{
								this.DisplayContextByGuid(Properties.Settings.Default.MFHomePageMainGUID);
							}
							else
							{
								if (this.navigationMode == NavigationMode.ETFTickers)
								{
									this.DisplayContextByGuid(Properties.Settings.Default.ETFHomePageMainGUID);
								}
								else
								{
									this.DisplayContextByGuid("Name0cd38c8250a44481b1b7278c1dbf1f37"); // V3.0 @ RESEARCH DIGEST REPORTS
								}
							}
							break;
						}
						case "DORVERA INDEPENDENT RESEARCH":
						{
							// *** 5x12
							if (this.navigationMode == NavigationMode.MFTickers)
							{
								this.DisplayContextByGuid(Properties.Settings.Default.MFHomePageMainGUID);
							}
							else
							{
								if (this.navigationMode == NavigationMode.ETFTickers)
								{
									this.DisplayContextByGuid(Properties.Settings.Default.ETFHomePageMainGUID);
								}
								else
								{
									this.DisplayContextByGuid("Namec8ec6962f9df4339abc6ff61455c6bad"); // V3.0 @ DORVERA INDEPENDENT RESEARCH
								}
							}
							break;
						}
						case "RESEARCH DELIVERY":
						{
							// *** 5x12
							if (this.navigationMode == NavigationMode.MFTickers)
							{
								this.DisplayContextByGuid(Properties.Settings.Default.MFHomePageMainGUID);
							}
							else
							{
								if (this.navigationMode == NavigationMode.ETFTickers)
								{
									this.DisplayContextByGuid(Properties.Settings.Default.ETFHomePageMainGUID);
								}
								else
								{
									this.DisplayContextByGuid("Name303fb5722de24ae0997dd1e827075116"); // V3.0 @ RESEARCH DELIVERY
								}
							}
							break;
						}
						default:
						{
							#region Print Reports

							// IndexOf equal to 0 means the upper-cased name begins with the
							// prefix. The report name is cut from the original text, so
							// "Print_Summary" becomes "Summary.repdef".
							if (viewName.ToUpper().IndexOf("PRINT_") == 0)
							{
								string reportName = viewName.Substring("PRINT_".Length, viewName.Length - "PRINT_".Length) + ".repdef";

								string dir = null;

								// The reports folder comes from ZRSReportsDir, or from
								// ZRSReportsDirTE when TEnvironment is set.
								if (!Properties.Settings.Default.TEnvironment)
								{
									dir = Properties.Settings.Default.ZRSReportsDir;	// reports
								}
								else
								{
									dir = Properties.Settings.Default.ZRSReportsDirTE;	// TEreports
								}

								// Both paths are normalised by GetFullPath, and printing happens
								// only when the result still lies under the reports folder. For
								// example, dir C:\R with the name "..\x" resolves to C:\x.repdef,
								// which fails the StartsWith check, so nothing is printed.
								string reportsBasePath = System.IO.Path.GetFullPath(dir + "\\");
								string reportFullPath = System.IO.Path.GetFullPath(dir + "\\" + reportName);

								if (reportFullPath.StartsWith(reportsBasePath, StringComparison.OrdinalIgnoreCase))
								{
									// The print run takes a separate string holding the context's
									// current ticker as its ticker list.
									string requiredTickerList = string.Copy(executeManager.GetContextControl().context.ticker);

									PrintProgress printDialog = new PrintProgress(dir + "\\" + reportName, requiredTickerList, true);
									printDialog.mainForm = this;
									printDialog.ShowDialog();
								}
							}
							#endregion
							#region Print PitchBooks

							else if (viewName.ToUpper().IndexOf("PITCHBOOK_") == 0)
							{
								// The text after PITCHBOOK_ must split on ';' into exactly four
								// fields: name, type letter, sequence and number. For example,
								// "PITCHBOOK_A;S;5;7" gives "A", 'S', 5 and 7. Any other field
								// count does nothing. A non-numeric or empty field throws, and the
								// outer catch shows the exception.
								string chartsAndDependsStr = viewName.Substring("PITCHBOOK_".Length, viewName.Length - "PITCHBOOK_".Length);

								string[] splittedString = chartsAndDependsStr.Split(new char[] { ';' });

								if (splittedString.Length == 4)
								{
									string chartBookName = splittedString[0];
									char chartBookType = splittedString[1][0];
									long chartBookSequence = Convert.ToInt64(splittedString[2]);
									long chartBookName2SqlServerNumber = Convert.ToInt64(splittedString[3]);

									System.Data.DataSet dataSet = null;

									// The type letter selects the local, shared or other chart
									// book data set. Any other letter leaves dataSet null.
									switch (chartBookType)
									{
										case 'U':
											dataSet = this.dataSetLocalChartBooks;
											break;
										case 'S':
											dataSet = this.dataSetSharedChartBooks;
											break;
										case 'Z':
											dataSet = this.dataSetDorveraChartBooks;
											break;
									}

									string chartBookStr = String.Empty;
									string chartBookDesc = null;
									// CreateDescription fills chartBookStr and chartBookDesc
									// through ref. When the description stays null, no report is
									// built or printed.
									ChartBooksManagement.CreateDescription(ref chartBookStr, ref chartBookDesc, chartBookSequence, chartBookName2SqlServerNumber,
										dataSet, true);

									Options optionsEditor = null;

									try
									{
										optionsEditor = new DorteRo.commonGUI.Options();
										optionsEditor.parent = this;
										optionsEditor.InitOptions();
										// Colours are saved before printing and restored in the
										// finally block, so the user's settings come back even if
										// printing throws.
										optionsEditor.SaveColorsBeforePrint(true);

										if (chartBookDesc != null)
										{
											// Create the Report definition
											ReportDesigner reportDesigner = new ReportDesigner();
											reportDesigner.mainForm = this;
											string reportDefStr = reportDesigner.ConvertChartBookDescToReportDesc(chartBookDesc);

											// Save this report definition in a temp location
											string reportDefPathStr = ConstantsHolder.userRootDir + String.Format("\\Temp\\Pitch Book {0}.repdef", chartBookStr);
											// The generated definition is written under the user's
											// Temp folder and named after the chart book string; a
											// file with the same name is overwritten.
											using (StreamWriter writeReportDefFile = new StreamWriter(reportDefPathStr))
											{
												writeReportDefFile.Write(reportDefStr);
											}

											string requiredTickerList = string.Copy(executeManager.GetContextControl().context.ticker);

											// Add this definition into the Print Progress list
											PrintProgress printDialog = new PrintProgress(reportDefPathStr, requiredTickerList, true, false, false, false, true);
											printDialog.mainForm = this;
											printDialog.ShowDialog();
										}
									}
									finally
									{
										optionsEditor.RestoreColorsAfterPrint(true);
										optionsEditor.Dispose();
										optionsEditor = null;
										// After the options editor is disposed,
										// CommonFunctions.ClearMemory is called once the chart
										// book print run is over.
										CommonFunctions.ClearMemory();
									}
								}
							}
							#endregion

							break;
						}
					}

					((KeyStatsContextControl)contextControl).tickerCBListControl.tickersCBL.Focus();
				}
			}
			catch (Exception exep)
			{
				MessageBox.Show(exep.ToString());
			}
			finally
			{
				// Both run on every exit path, so a later request of this kind is not blocked by a
				// stale flag.
				this.TopMost = false;
				this.externalBELRIVEXRequestStart = false;
			}
		}

		/// <summary>
		/// The Group_CustomViews group is shown or hidden only when its container holds at least
		/// one control. The toolbar's MainTabInfoTool visibility is always set to the given value.
		/// </summary>
		private void ChangeCustomViewsTabVisible(bool value)
		{
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup customViewsGroup = this.leftNavigatorUltraExplorerBar.Groups["Group_CustomViews"];
			if (customViewsGroup != null && customViewsGroup.Container.Controls.Count > 0)
			{
				customViewsGroup.Visible = value;
			}

            this.mainUltraToolbarsManager.Tools["MainTabInfoTool"].SharedProps.Visible = value;
        }

        #endregion // V3.0
	}
}
