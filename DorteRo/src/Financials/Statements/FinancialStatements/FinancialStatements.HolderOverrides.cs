/*
 * Implements the financial statements holder's overrides for saving and restoring the view's
 * options, describing view state as XML, printing, copying and exporting its two grids, and
 * starting a display or refresh. UpdatePresentation copies the current radio-button and combo
 * choices into BaseHolderControl's shared fields and persists them. RestorePresentation loads the
 * saved layout, lets those shared values win once financialStatementsHaveCommonSettings is set,
 * and writes the result back to the controls while notChangePiriods is held true. Print starts a
 * PrintDocument whose PrintPage handler lays out the title grid and body grid on the first page
 * and draws them through PrintTo. Those three methods share the fields printAll, pageNumber,
 * countOfPages, placeTitle, placeBody and restore, so PrintTo behaves differently during a full
 * print than when called directly.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart;
using System.Data;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Drawing.Drawing2D;
using System.Xml;
using System.Drawing.Printing;

using DorteRo.Constants;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;

namespace DorteRo.Financials.Statements.FinancialStatements
{
	public partial class FinancialStatements : BaseHolderControl
	{
		/// <summary>
		/// Reads the on-screen choices. Ticker and drawings are always sent as empty strings from
		/// here.
		/// </summary>
		public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
		{
			bool financiAlannual            = rbAnnual.Checked;
			bool financialChange            = rbChange.Checked;
			bool financialDescending        = rbDescendingDate.Checked;
			double financialindexHistory    = comboBoxHistory.SelectedIndex;
			bool financialCommon            = rbCommonSize.Checked;
			bool financialChange4           = rbChangeQ4.Checked;
			bool financialHide              = rbNoneChange.Checked;
			bool financialTausands          = rbThousands.Checked;
			bool financialChartVal          = rbChartValue.Checked;
			bool financialPerShare          = rbPerShare.Checked;
			string financialTicker          = String.Empty;
			string financialDrawings        = String.Empty;

			// Once this is set, RestorePresentation takes the BaseHolderControl values below over
			// whatever the saved layout held.
			financialStatementsHaveCommonSettings         = true;
			BaseHolderControl.financiAlannual             = financiAlannual;
			BaseHolderControl.financialChange             = financialChange;
			BaseHolderControl.financialDescending         = financialDescending;
			BaseHolderControl.financialindexHistory       = financialindexHistory;
			BaseHolderControl.financialCommon             = financialCommon;
			BaseHolderControl.financialChange4            = financialChange4;
			BaseHolderControl.financialHide               = financialHide;
			BaseHolderControl.financialTausands           = financialTausands;
			BaseHolderControl.financialChartVal           = financialChartVal;
			BaseHolderControl.financialTicker             = financialTicker;
			BaseHolderControl.financialDrawings           = financialDrawings;
			BaseHolderControl.financialPerShare           = financialPerShare;

			UpdateCurrentPresentationLayout(parentGUID, financiAlannual, financialChange, financialDescending, financialChange4, financialHide, 
				financialTausands, financialChartVal, financialCommon, financialPerShare, financialTicker, financialindexHistory, panel1_mainChartMax, 
				1, false, false, false, false, false, financialDrawings, false);

			// A main container saves its whole layout. Any other holder saves only its limits,
			// keyed by the current action.
			if (holderIsMainContainer)
				SaveCurrentPresentationLayout();
			else
				SaveCurrentLimits(action);
		}

		public override void RestorePresentation(string parentGUID, bool holderIsMainContainer, DataTable commonCollector, bool onlyDrawings)
		{
			// Held true while the controls below are set, and cleared again at the end of the
			// method.
			notChangePiriods = true;

			if (holderIsMainContainer)
				LoadSavedPresentationLayout();
			else
				LoadSavedLimits(action);

			// Starting values passed by ref. They stay in effect for any value
			// RestoreCurrentPresentationLayout does not overwrite.
			bool financiAlannual            = true;
			bool financialChange            = true;
			bool financialDescending        = true;
			bool financialChange4           = false;
			bool financialHide              = false;
			bool financialCommon            = false;
			bool financialTausands          = false;
			bool financialChartVal          = true;
			bool financialPerShare          = false;
			double financialindexHistory    = comboBoxHistory.SelectedIndex;

			bool primary            = false;
			bool secondary          = false;

			string financialTicker    = string.Empty;
			string financialDrawings  = string.Empty;

			bool arrangeView          = false;
			bool arrangeManagement    = false;
			bool arrangeSplitters     = false;
			
			// financialTicker is passed by value, so a ticker restored by this call does not come
			// back into the local.
			RestoreCurrentPresentationLayout(parentGUID, ref financiAlannual, ref financialChange, ref financialDescending, ref financialChange4, ref financialHide, 
				ref financialTausands, ref financialChartVal, ref financialCommon, ref financialPerShare, financialTicker, ref financialindexHistory, ref panel1_mainChartMax, 
				1, true, ref primary, ref secondary, ref arrangeView, ref arrangeManagement, ref arrangeSplitters, ref financialDrawings);

			if (financialStatementsHaveCommonSettings)
			{
				financiAlannual           = BaseHolderControl.financiAlannual;
				financialChange           = BaseHolderControl.financialChange;
				financialDescending       = BaseHolderControl.financialDescending;
				financialindexHistory     = BaseHolderControl.financialindexHistory;
				financialCommon           = BaseHolderControl.financialCommon;
				financialChange4          = BaseHolderControl.financialChange4;
				financialHide             = BaseHolderControl.financialHide;
				financialTausands         = BaseHolderControl.financialTausands;
				financialChartVal         = BaseHolderControl.financialChartVal;
				financialTicker           = BaseHolderControl.financialTicker;
				financialDrawings         = BaseHolderControl.financialDrawings;
				financialPerShare         = BaseHolderControl.financialPerShare;
			}

			rbAnnual.Checked                = financiAlannual;
			rbQuarterly.Checked             = !financiAlannual;
			rbDescendingDate.Checked        = financialDescending;
			rbAscendingDates.Checked        = !financialDescending;
			// A negative stored index (for example -1) falls back to the default period count:
			// index 5 for annual, 3 for quarterly.
			comboBoxHistory.SelectedIndex   = (int)financialindexHistory >= 0 ? (int)financialindexHistory : (rbAnnual.Checked ? 5 : 3);

			rbChange.Checked     = financialChange;
			rbChangeQ4.Checked   = financialChange4;
			rbNoneChange.Checked = financialHide;

			// Common size was requested but the option is hidden, so a change option is chosen
			// instead. For annual the choice lands on rbChangeQ4, which the annual branch further
			// down then moves to rbChange.
			if (financialCommon && !rbCommonSize.Visible)
			{
				if (rbAnnual.Checked)
					rbChangeQ4.Checked = true;
				else
					rbChange.Checked = true;
			}
			else
				rbCommonSize.Checked = financialCommon;
			// Guarantees that one of the four comparison options is checked, with rbChange as the
			// default.
			if (!rbNoneChange.Checked && !rbChange.Checked && !rbChangeQ4.Checked && !rbCommonSize.Checked)
				rbChange.Checked = true;

			rbThousands.Checked = financialTausands;
			rbMillions.Checked  = !financialTausands;
			rbChartValue.Checked = financialChartVal;
			rbChartDiff.Checked  = !financialChartVal;
			rbPerShare.Checked = financialPerShare;
			rbAggregate.Checked  = !financialPerShare;
			// Per-share values disable the thousands/millions choice. Each rbFake button is raised
			// above its real button while that button is disabled, and lowered behind it
			// otherwise.
			rbThousands.Enabled = !rbPerShare.Checked;
			rbMillions.Enabled = !rbPerShare.Checked;
			if (!rbThousands.Enabled)
				rbFakeThousands.BringToFront();
			else
				rbFakeThousands.SendToBack();
			if (!rbMillions.Enabled)
				rbFakeMillions.BringToFront();
			else
				rbFakeMillions.SendToBack();

			// The change label follows the period. The Q4 option exists only for quarterly data,
			// so on annual data a checked Q4 choice becomes a plain change.
			if (rbAnnual.Checked)
			{
				rbChange.Text = "% Y/Y [Y-1]";

				rbChangeQ4.Visible = false;
				if (rbChangeQ4.Checked)
					rbChange.Checked = true;
			}
			else
			{
				rbChange.Text = "% Q/Q [Q-1]";

				rbChangeQ4.Visible = true;
			}
			// With no change shown, only the value chart is allowed.
			if (rbNoneChange.Checked)
			{
				rbChartValue.Checked = true;
				rbChartDiff.Enabled  = false;
			}
			else
				rbChartDiff.Enabled = true;

			notChangePiriods = false;
		}

		/// <summary>
		/// Builds an OutRequest fragment holding history, annual, change and descending. History is
		/// the text of the selected combo item, so comboBoxHistory must have a selection. The
		/// booleans are written as "True"/"False", which Convert.ToBoolean reads back in
		/// RestoreCurrentViewStateFromDescription.
		/// </summary>
		public override string CreateDescriptionOfCurrentViewState()
		{
			bool financiAlannual            = rbAnnual.Checked;
			bool financialChange            = rbChange.Checked;
			bool financialDescending        = rbDescendingDate.Checked;
			string financialHistory         = (string)comboBoxHistory.Items[comboBoxHistory.SelectedIndex];

			StringBuilder result = new StringBuilder();

			result.Append("<OutRequest>");
			result.AppendFormat("<history>{0}</history>",    financialHistory);
			result.AppendFormat("<annual>{0}</annual>",      financiAlannual.ToString());
			result.AppendFormat("<change>{0}</change>",      financialChange.ToString());
			result.AppendFormat("<descending>{0}</descending>", financialDescending.ToString());
			result.Append("</OutRequest>");

			return result.ToString();
		}

		/// <summary>
		/// Applies each OutRequest element only when it is present and not blank. Annual is applied
		/// before history because SetFiscalHistoryByHistoryInterval picks its default from
		/// rbAnnual.
		/// </summary>
		public override void RestoreCurrentViewStateFromDescription(XmlNode description)
		{
			if (description == null)
				return;

			notChangePiriods = true;

			bool financiAlannual            = rbAnnual.Checked;
			bool financialChange            = rbChange.Checked;
			bool financialDescending        = rbDescendingDate.Checked;
			string financialHistory         = (string)comboBoxHistory.Items[comboBoxHistory.SelectedIndex];

			XmlNode node = null;
			node = description.SelectSingleNode("OutRequest/annual");
			if (node != null && node.InnerText.Trim() != String.Empty)
			{
				// Convert.ToBoolean throws a FormatException for any text other than true/false
				// (case-insensitive).
				financiAlannual = Convert.ToBoolean(node.InnerText);
				rbAnnual.Checked    =  financiAlannual;
				rbQuarterly.Checked = !financiAlannual;
			}

			node = description.SelectSingleNode("OutRequest/history");
			if (node != null && node.InnerText.Trim() != String.Empty)
			{
				financialHistory = node.InnerText.Trim();
				// With no usable history node, the current combo text is passed instead. If that
				// text is not one of the known keys, the combo falls back to its period default.
				SetFiscalHistoryByHistoryInterval(financialHistory);
			}
			else 
				SetFiscalHistoryByHistoryInterval(financialHistory);
			node = description.SelectSingleNode("OutRequest/change");
			if (node != null && node.InnerText.Trim() != String.Empty)
			{
				financialChange = Convert.ToBoolean(node.InnerText);
				rbChange.Checked    =  financialChange;
				// A false change value selects common size rather than one of the other comparison
				// options.
				rbCommonSize.Checked = !financialChange;
			}
			node = description.SelectSingleNode("OutRequest/descending");
			if (node != null && node.InnerText.Trim() != String.Empty)
			{
				financialDescending = Convert.ToBoolean(node.InnerText);
				rbDescendingDate.Checked    =  financialDescending;
				rbAscendingDates.Checked    = !financialDescending;
			}
			notChangePiriods = false;
		}

		public override void StartEdit()
		{
			groupBoxManage.Visible = true;
			// DoEvents lets the management box show and lay out before the caller continues.
			System.Windows.Forms.Application.DoEvents();
		}

		public override void EndEdit()
		{
			groupBoxManage.Visible = false;
		}

		/// <summary>
		/// Clears the grid first, then builds new request objects for the action's init key.
		/// </summary>
		public override void InitState(ActionDescription ad)
		{
			string command = ad.initStateKey;
			ClearSpread();
			InitRequests(command);
		}

		/// <summary>
		/// Replaces both the request manager and the data container. Raw requests are collected
		/// only when FormatLocalRawTSRequest returns a non-empty string.
		/// </summary>
		void InitRequests(string initStateKey)
		{
			requestManager = null;
			dataContainer = null;

			requestManager = new KeyStatsCommonRequest();
			requestManager.mainForm = mainForm;
			requestManager.aggregateType = KeyStatsCommonRequest.AggregateType.atValue;

			dataContainer = new StatmentDocumentDataContainer();

			string request = null;
			request = FormatLocalRawTSRequest(initStateKey);
			if (request != null && request.Length > 0)
				requestManager.CollectRawTSRequestFromXML(request);
		}

		public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
		{
			clipboardSelection.holder = this;
			clipboardSelection.Init();
			// Only the first view flag is true, and it is labelled "Table".
			clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
		}

		/// <summary>
		/// Reports only the top-left region as present. PrintTo and CopyToClipBoard likewise act
		/// only on topLeft.
		/// </summary>
		public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
		{
			topLeft     = true;
			topRight    = false;
			bottomLeft  = false;
			bottomRight = false;
		}

		/// <summary>
		/// The original grid bounds are kept so the finally block can undo the resizing done while
		/// pages are drawn.
		/// </summary>
		public override void Print(bool in_addCompanyInfo)
		{
			Rectangle origSpread  = fpSpread1.Bounds;
			Rectangle origSpreadT = fpSpreadTitle.Bounds;

			Bitmap copyMemoryImage = null;
			pi = null;
			try
			{
				// Captures the control as a bitmap and shows it on imagePanel in front of the
				// grids. The user sees a still image while the grids are resized for paper, and
				// the image is removed in finally.
				System.IntPtr h =  this.Handle;
				ZBaseWrapper.SIZE sz;
				sz.cx = this.Width;
				sz.cy = this.Height;
				copyMemoryImage = DorteRo.commonManagement.CommonFunctions.GetImageFromHandle(h, sz);
				imagePanel.BackgroundImage = copyMemoryImage;
				imagePanel.BringToFront();

				// Empty placements make the first PrintPage call compute the layout and the page
				// count.
				placeTitle = Rectangle.Empty;
				placeBody  = Rectangle.Empty;

				try
				{
					// printAll tells PrintTo to use the placement computed by PrintPage. It is
					// cleared in finally.
					printAll = true;
					pageNumber = 1;
					countOfPages = 1;
					restore = false;
					PrintDocument printDoc = new PrintDocument();
					printDoc.PrintPage += new PrintPageEventHandler(PrintPage);

					pi = new PrintInfo();
					// Uses a clone of the main form's printer settings when they exist. Otherwise
					// the default page is set to landscape.
					if (mainForm.printerSettings != null)
						printDoc.PrinterSettings = (PrinterSettings)mainForm.printerSettings.Clone();
					else
						printDoc.DefaultPageSettings.Landscape = true; 

					pi.Orientation = printDoc.DefaultPageSettings.Landscape ? PrintOrientation.Landscape : PrintOrientation.Portrait;
					pi.ShowColumnHeaders = false;
					pi.ShowRowHeaders = false;
					pi.ShowBorder = false;

					// When PDFs are combined, every document gets the same generic name. Otherwise
					// the action's title is used.
					printDoc.DocumentName = mainForm.combineToOnePdf ? "document" : action.title;
				    printDoc.Print();

					printDoc.PrintPage -= new PrintPageEventHandler(PrintPage);
					printDoc.Dispose();
					printDoc = null;
				}
				catch (Exception e)
				{
					DorteRo.commonManagement.CommonFunctions.ExceptionReport(e, "Try Print Financial Statements");
					MessageBox.Show(e.Message);
				}
			}
			finally
			{
				// Puts the grids back to their screen bounds and sizes, whether printing succeeded
				// or not.
				printAll = false;
				Cursor = Cursors.Default;
				fpSpread1.Bounds  = origSpread;
				fpSpreadTitle.Bounds = origSpreadT;
				SetRowsAndColsSize(fpSpread1, true);
				fpSpreadTitle_Resize(null, null);
				placeTitle = Rectangle.Empty;
				placeBody  = Rectangle.Empty;

				imagePanel.SendToBack();
				imagePanel.BackgroundImage = null;
				copyMemoryImage = null;
			}
		}

		/// <summary>
		/// Draws one printed page: the date at top right, the grids, a footer, a page number and a
		/// frame around the margins.
		/// </summary>
		public override void PrintPage(object sender, PrintPageEventArgs ev)
		{			
			// Top line
			float yPos = 0f;
			// Example: MarginBounds Top 100 and Height 900 give topMargin 101, grid top 117 (two
			// 8-unit lines lower) and grid height 900 - 3 - 56 = 841, which leaves room for the
			// footer.
			float leftMargin  = ev.MarginBounds.Left + 1;
			float topMargin   = ev.MarginBounds.Top  + 1;
			float lineHeight  = 8;

			StringFormat strFormat = new StringFormat();
			strFormat.Alignment = StringAlignment.Far;

			Font printFont = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);

			ev.Graphics.DrawString(DateTime.Now.ToString("MMM dd, yyyy"), printFont, 
					   Brushes.Black, leftMargin + ev.MarginBounds.Width, topMargin, strFormat);

			Rectangle place = new Rectangle();
			yPos = topMargin + (lineHeight*2);
			place = new Rectangle((int)leftMargin, (int)yPos, ev.MarginBounds.Width - 2, (int)(ev.MarginBounds.Height - 3 - (lineHeight * 7)));

			// Layout is computed only on the first page and kept in placeTitle/placeBody for the
			// rest.
			if (placeTitle == Rectangle.Empty)
			{
				placeTitle = place;
				placeBody  = place;

				int all = fpSpreadTitle.Height + fpSpread1.Height;
				int delta = 0;
				// A body narrower than the area is centred. Example: area width 1000 and grid
				// width 800 give delta 100, so both grids start 100 units in.
				if (fpSpread1.Width < place.Width)
				{
					delta = (place.Width - fpSpread1.Width) / 2;
					placeBody.X = place.Left + delta;
					placeBody.Width = fpSpread1.Width;

					placeTitle.X = place.Left + delta;
					placeTitle.Width = fpSpreadTitle.Width;
				}
				else
				{
					placeBody.X = place.Left;
					placeBody.Width = place.Width;

					placeTitle.X = place.Left;
					placeTitle.Width = place.Width;
				}

				// Grids that fit are centred vertically with the body directly under the title.
				// Taller grids keep the title's height, and the body takes the rest and spreads
				// over several pages.
				if (all < place.Height)
				{
					delta = (place.Height - all) / 2;
					placeTitle.Y = place.Top + delta;
					placeTitle.Height = fpSpreadTitle.Height;

					placeBody.Y = placeTitle.Y + placeTitle.Height;
					placeBody.Height = fpSpread1.Height;
				}
				else
				{
					placeTitle.Height = fpSpreadTitle.Height;
					placeBody.Height = place.Height - fpSpreadTitle.Height;

					placeTitle.Y = place.Top;
					placeBody.Y = placeTitle.Y + placeTitle.Height + 1;
				}
				fpSpreadTitle.Width = placeTitle.Width;
				fpSpreadTitle.Height = placeTitle.Height;
				fpSpread1.Bounds  = placeBody;

				fpSpreadTitle_Resize(null, null);
				SetRowsAndColsSize(fpSpread1, true);

				fpSpreadTitle.SetPrintInfo(pi, 0);
				fpSpread1.SetPrintInfo(pi, 0);

				// The page count comes from how many pages the body grid needs at placeBody's
				// size.
				countOfPages = fpSpread1.GetOwnerPrintPageCount(ev.Graphics, placeBody, 0);
			}
			
			// While printAll is set, PrintTo draws at placeTitle/placeBody, and place is only used
			// when it computes its own layout.
			PrintTo(ev.Graphics, place, true, false, false, false);
			
			string footer = null;
			// The footer is either the fixed standard line or the FooterTitle from user settings.
			if (DorteRo.Properties.Settings.Default.StandardHeaderAndFooter)
				footer = "Copyright © 2007-2025 Northwind Analytics, Inc. All Rights reserved.";
			else
				footer = DorteRo.Properties.Settings.Default.FooterTitle;
			strFormat.Alignment = StringAlignment.Near;
			ev.Graphics.DrawString(footer, printFont, 
						   Brushes.Black, leftMargin, topMargin + ev.MarginBounds.Height - lineHeight - 2, strFormat);
			string pageLine = String.Format("Page {0}", pageNumber);
			strFormat.Alignment = StringAlignment.Far;
			ev.Graphics.DrawString(pageLine, printFont, 
						   Brushes.Black, leftMargin + ev.MarginBounds.Width - 2, topMargin + ev.MarginBounds.Height - lineHeight - 2, strFormat);

			Pen blackPen = new Pen(Color.Black);

			// The frame sits 10 units outside the margins on each side where the margin is wider
			// than 10. The width follows the left margin's test and the height follows the top
			// margin's.
			Rectangle rr = new Rectangle(ev.MarginBounds.Left  > 10 ? ev.MarginBounds.Left - 10 : ev.MarginBounds.Left,
											ev.MarginBounds.Top   > 10 ? ev.MarginBounds.Top  - 10 : ev.MarginBounds.Top,
											ev.MarginBounds.Left  > 10 ? ev.MarginBounds.Width  + 20 : ev.MarginBounds.Width, 
											ev.MarginBounds.Top   > 10 ? ev.MarginBounds.Height + 20 : ev.MarginBounds.Height);
			ev.Graphics.DrawRectangle(blackPen, rr);
			blackPen.Dispose();
			// Example: with countOfPages 3, printing page 3 raises pageNumber to 4, which ends the
			// document.
			pageNumber++;
			if (pageNumber > countOfPages)
				ev.HasMorePages = false;
			else
				ev.HasMorePages = true;
		}

		/// <summary>
		/// The first three rows and columns of the title sheet are made white for output and set
		/// back to light grey in finally.
		/// </summary>
		public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			// Set light-grey colors for corners
			Color borderBackGroundColor = Color.FromArgb(235, 235, 241);

			int i, j;
			for (i = 0; i < 3; i++)
				for (j = 0; j < 3; j++)
					fpSpreadTitle.Sheets[0].Cells[i, j].BackColor = Color.White;

			// Outside a full print, restore starts false and is set only if the management box is
			// hidden below.
			if (!printAll)
			{
				Rectangle placeL = Rectangle.Empty;
				Rectangle placeH = Rectangle.Empty;
				restore = false;
			}

			try
			{		
				StringFormat format = new StringFormat();
				format.Alignment    = StringAlignment.Center;
				format.FormatFlags  = StringFormatFlags.LineLimit;
			
				if (!printAll)
				{
					// Hiding the management box resizes the grids for capture. restore records
					// that it has to be shown again.
					if (groupBoxManage.Visible)
					{
						groupBoxManage.Visible = false;
						panelManagement_Resize(null, null);
						Application.DoEvents();
						restore = true;
					}

					placeTitle = place;
					placeBody  = place;

					// Same placement rules as in PrintPage, but computed on every call from the
					// given place.
					int all = fpSpreadTitle.Height + fpSpread1.Height;
					double koef1 = (double)fpSpreadTitle.Height / (double)all;
					double koef2 =  (double)fpSpread1.Height    / (double)all;

					int delta = 0;
					if (fpSpread1.Width < place.Width)
					{
						delta = (place.Width - fpSpread1.Width) / 2;
						placeBody.X = place.Left + delta;
						placeBody.Width = fpSpread1.Width;

						placeTitle.X = place.Left + delta;
						placeTitle.Width = fpSpreadTitle.Width;
					}
					else
					{
						placeBody.X = place.Left;
						placeBody.Width = place.Width;


						placeTitle.X = place.Left;
						placeTitle.Width = place.Width;
					}

					// As in PrintPage, grids taller than the target keep the title's height and
					// the body takes the rest.
					if (all < place.Height)
					{
						delta = (place.Height - all) / 2;
						placeTitle.Y = place.Top + delta;
						placeTitle.Height = fpSpreadTitle.Height;

						placeBody.Y = placeTitle.Y + placeTitle.Height;
						placeBody.Height = fpSpread1.Height;
					}
					else
					{
						placeTitle.Height = fpSpreadTitle.Height;
						placeBody.Height = place.Height - fpSpreadTitle.Height;

						placeTitle.Y = place.Top;
						placeBody.Y = placeTitle.Y + placeTitle.Height + 1;
					}

					// Outside a full print, the first page of the body grid is always drawn.
					pageNumber = 1;


					// A fresh PrintInfo without headers or border. Orientation is set only on the
					// PrintInfo used by Print.
					PrintInfo pii = new PrintInfo();
					pii.ShowColumnHeaders = false;
					pii.ShowRowHeaders = false;
					pii.ShowBorder = false;

					fpSpreadTitle.SetPrintInfo(pii, 0);
					fpSpread1.SetPrintInfo(pii, 0);
				}

				if (topLeft)
				{
					// The title is always drawn from its first page. The body page follows
					// pageNumber, which PrintPage increases.
					fpSpreadTitle.OwnerPrintDraw(graphics, placeTitle, 0, 1);
					fpSpread1.OwnerPrintDraw(graphics, placeBody, 0, pageNumber);
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				// During a full print the colours and the management box are restored only on the
				// last page. PrintPage calls this method before it increments, so pageNumber
				// equals countOfPages on that page.
				if (!printAll || (pageNumber == countOfPages))
				{
					for (i = 0; i < 3; i++)
						for (j = 0; j < 3; j++)
							fpSpreadTitle.Sheets[0].Cells[i, j].BackColor = borderBackGroundColor;

					if (restore)
					{
						restore = false;
						groupBoxManage.Visible = true;
						panelManagement_Resize(null, null);
						Application.DoEvents();
					}
				}
			}
		}

		/// <summary>
		/// With no collector, a new CSV is written and handed to Excel. With a collector, rows are
		/// appended to the caller's writer. Exceptions are caught, and nothing is reported.
		/// </summary>
		public override void ExportDataToExcel(StreamWriter exportWriterCollector)
		{
			try
			{			
				if (exportWriterCollector == null)
				{
					// The file name combines the init key, ticker, compare code, compare ticker
					// and the current tick count, so repeated exports get distinct names.
					string file = String.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv", 
						  ConstantsHolder.userRootDir,
						  action.initStateKey, context.ticker, context.compareCode, context.compareTicker,
						  DateTime.Now.Ticks.ToString());
					
					// ASCIIEncoding writes characters outside ASCII as '?'.
					Encoding enc = new ASCIIEncoding();
					StringBuilder sb = new StringBuilder();

					// Spaces are stripped from the file name, because the ticker or compare
					// values can contain them.
					file = Path.Combine(Path.GetDirectoryName(file), Path.GetFileName(file).Replace(" ", ""));

					// The file is opened in append mode, and the using block closes it before
					// Excel is started on it.
					using (StreamWriter exportWriter = new StreamWriter(file, true, enc))
					{
						CollectDataToExcel(exportWriter);
					}

					CallExcelWithExportData(file);
				}
				else
				{
					CollectDataToExcel(exportWriterCollector);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes the title grid and then the body grid to the same writer, so the title rows come
		/// first.
		/// </summary>
		void CollectDataToExcel(StreamWriter exportWriter)
		{
			ExportTableDataToExcel(exportWriter, null, fpSpreadTitle, true, false);
			ExportTableDataToExcel(exportWriter, null, fpSpread1, true, false);
		}

		public override void CopyToClipBoard()
		{
			// Shows the clipboard dialog modally for this action, without a header, and disposes
			// it when the dialog closes.
			ClipBoard clipBoard = new ClipBoard(action);
			InitClipboardSelection(clipBoard.clipboardSelection);
			clipBoard.WithHeader = false;
			clipBoard.ShowDialog();
			clipBoard.Dispose();
		}

		public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			if (topLeft)
			{
				// The management box is hidden for the capture and then returned to its previous
				// visibility, not simply shown.
				bool manageWasVisible = groupBoxManage.Visible;
				groupBoxManage.Visible = false;
				panelManagement_Resize(null, null);

				IntPtr hw = rightPanel.Handle;
				// Scroll bars are turned off so they are not captured in the bitmap. Both are set
				// back to AsNeeded afterwards.
				fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
				fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
				// Refresh and DoEvents repaint the grid without scroll bars before rightPanel is
				// copied.
				fpSpread1.Refresh();
				Application.DoEvents();
				DorteRo.commonManagement.CommonFunctions.CopyToClipboard(hw, (int)rightPanel.Width, (int)rightPanel.Height, true);
				fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
				fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
				fpSpread1.Refresh();
				groupBoxManage.Visible = manageWasVisible;
				panelManagement_Resize(null, null);
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Stores the action before DoDisplay runs. The "FinancialRatiosTable" key turns off both
		/// series and relabels the menu item "As Line".
		/// </summary>
		public override void Display(ActionDescription ad)
		{
			action = ad;

			defaultFlowIsBar = (ad.initStateKey == "FinancialRatiosTable");

			if (defaultFlowIsBar)
			{
				bar1.Active = false;
				line1.Active = false;
				barToolStripMenuItem.Text = "As Line";
			}

			DoDisplay();
		}

		/// <summary>
		/// Sets the period default first (index 5 annual, 3 quarterly), so null or unknown text
		/// keeps that default. Matching is case-insensitive: "Year10" becomes "year10" and selects
		/// index 4, and "def" also selects 4.
		/// </summary>
		void SetFiscalHistoryByHistoryInterval(string histInterval)
		{
			if (rbAnnual.Checked)
				comboBoxHistory.SelectedIndex = 5;
			else
				comboBoxHistory.SelectedIndex = 3;

			if (histInterval == null)
				return;
			string his = histInterval.ToLower();
			switch (his)
			{
				case "year1":
					comboBoxHistory.SelectedIndex = 0;
					break;

				case "year2":
					comboBoxHistory.SelectedIndex = 1;
					break;

				case "year3":
					comboBoxHistory.SelectedIndex = 2;
					break;

				case "year5":
					comboBoxHistory.SelectedIndex = 3;
					break;

				case "year10":
					comboBoxHistory.SelectedIndex = 4;
					break;

				case "year15":
					comboBoxHistory.SelectedIndex = 5;
					break;

				case "year20":
					comboBoxHistory.SelectedIndex = 6;
					break;

				case "year25":
					comboBoxHistory.SelectedIndex = 7;
					break;

				case "max":
					comboBoxHistory.SelectedIndex = 8;
					break;

				case "def":
					comboBoxHistory.SelectedIndex = 4;
					break;
			}
		}

		/// <summary>
		/// With putToHistory, the action is added to history and timed as a performance step, and
		/// both the step and the action are finished after DoDisplay. The ratio-table handling is
		/// the same as in Display.
		/// </summary>
		public override void RefreshByContext(bool putToHistory)
		{
			StepPerformance sp = null;
			if (putToHistory)
			{
				mainForm.executeManager.AddHistory(action, context);
				StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
				sp = StatisticsManager.currentAction.AddStep("Refresh By Context");
			}

			defaultFlowIsBar = (action.initStateKey == "FinancialRatiosTable");

			if (defaultFlowIsBar)
			{
				bar1.Active = false;
				line1.Active = false;
				barToolStripMenuItem.Text = "As Line";
			}

			DoDisplay();

			if (putToHistory)
			{
				sp.FinishStep();
				StatisticsManager.currentAction.FinishAction();
			}
		}
	}
}
