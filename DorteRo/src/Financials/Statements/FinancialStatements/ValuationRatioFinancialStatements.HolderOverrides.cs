/*
 * Backs the valuation-ratio statement view with its holder overrides: presentation settings, an
 * XML view-state fragment, printing, CSV export, clipboard copy and data loading. DoDisplay
 * rebuilds the request manager and data container through InitRequests, asks the web server for
 * the context ticker's series, and fills the date and value arrays of each quarterly (dataQ) and
 * annual (dataA) item before handing off to correctTopView. Presentation choices are mirrored into
 * static BaseHolderControl fields, so any holder that reads them sees the last values written.
 * Print, PrintPage and PrintTo share placeTitle, placeBody, pageNumber, countOfPages, printAll and
 * pi, so they must run in that order during a print job.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using FarPoint.CalcEngine;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.UndoRedo;

using DorteRo.Constants;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.Financials.Statements.FinancialStatements
{
	public partial class ValuationRatioFinancialStatements : BaseHolderControl
	{
		/// <summary>
		/// Reads the current annual, show-difference, date-order, history and chart-value choices
		/// and copies them into the shared static fields. It then passes them to
		/// UpdateCurrentPresentationLayout, with false for every flag this view does not use.
		/// Finally it saves the full layout when the holder is the main container, and otherwise
		/// only the limits keyed by the current action.
		/// </summary>
		public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
		{
			bool annual = this.rbAnnual.Checked;
			bool hide = !this.checkBoxShowDiff.Checked;
			bool viewDescending = this.rbDescendingDate.Checked;
			// The history choice is carried as a double because the layout methods take it that
			// way; RestorePresentation casts it back to an int index.
			double histInterval = this.comboBoxHistory.SelectedIndex;
			string ticker = string.Empty;
			string drawings = string.Empty;
			bool showVal = this.rbChartValue.Checked;

			// Raising this flag makes RestorePresentation prefer these static values over what the
			// stored layout returns.
			BaseHolderControl.financialStatementsHaveCommonSettings = true;
			BaseHolderControl.financiAlannual = annual;
			BaseHolderControl.financialDescending = viewDescending;
			BaseHolderControl.financialindexHistory = histInterval;
			BaseHolderControl.financialHide = hide;
			BaseHolderControl.financialChartVal = showVal;
			BaseHolderControl.financialTicker = ticker;
			BaseHolderControl.financialDrawings = drawings;

			UpdateCurrentPresentationLayout(parentGUID, annual, hide, viewDescending, false, false, false, false, false, false, 
								ticker, histInterval, this.panel1_mainChartMax, 1, false, false, false, false, false, drawings, false);

			if (holderIsMainContainer)
				SaveCurrentPresentationLayout();
			else
				SaveCurrentLimits(action);
		}
		/// <summary>
		/// notChangePiriods is raised before any control is touched and cleared only at the end, so
		/// it brackets all the programmatic changes below. commonCollector and onlyDrawings are not
		/// read here.
		/// </summary>
		public override void RestorePresentation(string parentGUID, bool holderIsMainContainer, DataTable commonCollector, bool onlyDrawings)
		{
			notChangePiriods = true;

			if (holderIsMainContainer)
				LoadSavedPresentationLayout();
			else
				LoadSavedLimits(action);

			// These are the start values passed by ref; whatever RestoreCurrentPresentationLayout
			// leaves in them is what the controls receive, unless the shared statics override
			// them.
			bool annual = true;
			bool hide = false;
			bool viewDescending = true;
			bool showVal = true;
			bool indexed = false;
			bool separate = false;
			bool showVolume = false;
			bool withoutTA = false;
			bool compareVal = false;
			bool processChart = false;
			bool topping = false;
			// History starts from the combo's current index, so if nothing overrides it the
			// selection stays the same.
			double histInterval = this.comboBoxHistory.SelectedIndex;
			string ticker = string.Empty;
			string drawings = string.Empty;
			bool withoutBreaks = false;
			bool withoutVerticalLinesAndHRBars = false;
			bool withTooltips = false;

			RestoreCurrentPresentationLayout(
				parentGUID,
				ref annual, ref hide, ref viewDescending, ref showVal, ref indexed, ref separate, ref showVolume,
				ref withoutTA, ref withoutBreaks, ticker, ref histInterval, ref this.panel1_mainChartMax, 1, true,
				ref compareVal, ref processChart, ref withTooltips, ref withoutVerticalLinesAndHRBars, ref topping, ref drawings);

			// When the shared-settings flag is set, the static values win over the restored layout
			// for annual, order, history, hide, chart value, ticker and drawings.
			if (BaseHolderControl.financialStatementsHaveCommonSettings)
			{
				annual = BaseHolderControl.financiAlannual;
				viewDescending = BaseHolderControl.financialDescending;
				histInterval = BaseHolderControl.financialindexHistory;
				hide = BaseHolderControl.financialHide;
				showVal = BaseHolderControl.financialChartVal;
				ticker = BaseHolderControl.financialTicker;
				drawings = BaseHolderControl.financialDrawings;
			}

			this.rbAnnual.Checked = annual;
			this.rbQuarterly.Checked = !annual;
			this.checkBoxShowDiff.Checked = !hide;
			// With differences hidden, the chart is forced to show values and the difference
			// option is disabled, so it cannot be chosen.
			if (!hide)
			{
				this.rbChartValue.Checked = showVal;
				this.rbChartDiff.Checked = !showVal;
				this.rbChartDiff.Enabled = true;
			}
			else
			{
				this.rbChartValue.Checked = true;
				this.rbChartDiff.Enabled = false;
			}
			this.rbDescendingDate.Checked = viewDescending;
			this.rbAscendingDates.Checked = !viewDescending;
			// The double is truncated back to an index; for example 5.0 selects item 5.
			this.comboBoxHistory.SelectedIndex = (int)histInterval;

			notChangePiriods = false;
		}

		/// <summary>
		/// Builds an XML fragment with root OutRequest and four children. The history element holds
		/// the display text of the selected combo item, and the booleans are written as "True" or
		/// "False", which Convert.ToBoolean reads back in RestoreCurrentViewStateFromDescription.
		/// Example:
		/// &lt;OutRequest&gt;&lt;history&gt;…&lt;/history&gt;&lt;annual&gt;True&lt;/annual&gt;&lt;change&gt;False&lt;/change&gt;&lt;descending&gt;True&lt;/descending&gt;&lt;/OutRequest&gt;.
		/// </summary>
		public override string CreateDescriptionOfCurrentViewState()
		{
			bool annual = this.rbAnnual.Checked;
			bool change = this.rbChange.Checked;
			bool viewDescending = this.rbDescendingDate.Checked;
			string histInterval = (string)this.comboBoxHistory.Items[this.comboBoxHistory.SelectedIndex];

			System.Text.StringBuilder description = new System.Text.StringBuilder();
			description.Append("<OutRequest>");
			description.AppendFormat("<history>{0}</history>", histInterval);
			description.AppendFormat("<annual>{0}</annual>", annual.ToString());
			description.AppendFormat("<change>{0}</change>", change.ToString());
			description.AppendFormat("<descending>{0}</descending>", viewDescending.ToString());
			description.Append("</OutRequest>");
			return description.ToString();
		}

		/// <summary>
		/// A null description returns before the flag is raised. Each element is applied only when
		/// it exists and is not blank; otherwise its control keeps its current state. The XPath is
		/// relative, so the node passed must be the parent of OutRequest.
		/// </summary>
		public override void RestoreCurrentViewStateFromDescription(System.Xml.XmlNode description)
		{
			if (description == null) return;

			notChangePiriods = true;

			bool annual = this.rbAnnual.Checked;
			bool change = this.rbChange.Checked;
			bool viewDescending = this.rbDescendingDate.Checked;
			string histInterval = (string)this.comboBoxHistory.Items[this.comboBoxHistory.SelectedIndex];

			XmlNode xmlNode = null;

			// History is handled before annual, so the default index chosen inside
			// SetFiscalHistoryByHistoryInterval follows the annual state as it was before this
			// description changes it. When the element is missing, the current combo text is
			// re-applied through the same mapping.
			xmlNode = description.SelectSingleNode("OutRequest/history");
			if (xmlNode != null && xmlNode.InnerText.Trim() != String.Empty)
			{
				histInterval = xmlNode.InnerText.Trim();
				this.SetFiscalHistoryByHistoryInterval(histInterval);
			}
			else
				this.SetFiscalHistoryByHistoryInterval(histInterval);

			xmlNode = description.SelectSingleNode("OutRequest/annual");
			if (xmlNode != null && xmlNode.InnerText.Trim() != String.Empty)
			{
				// Convert.ToBoolean accepts "True" or "False" in any letter case; any other text
				// throws a FormatException out of this method.
				annual = System.Convert.ToBoolean(xmlNode.InnerText);
				this.rbAnnual.Checked = annual;
				this.rbQuarterly.Checked = !annual;
			}

			xmlNode = description.SelectSingleNode("OutRequest/change");
			if (xmlNode != null && xmlNode.InnerText.Trim() != String.Empty)
			{
				change = System.Convert.ToBoolean(xmlNode.InnerText);
				this.rbChange.Checked = change;
				this.rbCommonSize.Checked = !change;
			}

			xmlNode = description.SelectSingleNode("OutRequest/descending");
			if (xmlNode != null && xmlNode.InnerText.Trim() != String.Empty)
			{
				viewDescending = System.Convert.ToBoolean(xmlNode.InnerText);
				this.rbDescendingDate.Checked = viewDescending;
				this.rbAscendingDates.Checked = !viewDescending;
			}

			notChangePiriods = false;
		}
		
		/// <summary>
		/// DoEvents processes pending messages so the management box paints at once.
		/// </summary>
		public override void StartEdit()
		{
			this.groupBoxManage.Visible = true;
			Application.DoEvents();
		}

		public override void EndEdit()
		{
			this.groupBoxManage.Visible = false;
		}

		/// <summary>
		/// Clears the spread before rebuilding the request state for the action's key.
		/// </summary>
		public override void InitState(ActionDescription ad)
		{
			string initStateKey = ad.initStateKey;
			this.ClearSpread();
			this.InitRequests(initStateKey);
		}
		/// <summary>
		/// Rebuilds all request state from scratch. It drops the old manager and container, lays
		/// out the tabs for the key, creates a manager that aggregates by value, and creates an
		/// empty data container. It then loads the raw time-series request XML, but only when that
		/// XML is non-null and non-empty. DoDisplay calls this on every display, so no earlier
		/// responses carry over.
		/// </summary>
		private void InitRequests(string initStateKey)
		{
			this.requestManager = null;
			this.dataContainer = null;
			this.InitTabsView(initStateKey);

			this.requestManager = new KeyStatsCommonRequest();
			this.requestManager.mainForm = this.mainForm;
			this.requestManager.aggregateType = KeyStatsCommonRequest.AggregateType.atValue;

			this.dataContainer = new StatmentDocumentDataContainer();

			string rawTSRequestAsXML = null;
			rawTSRequestAsXML = this.FormatLocalRawTSRequest(initStateKey);
			if ((rawTSRequestAsXML != null) && (rawTSRequestAsXML.Length != 0)) this.requestManager.CollectRawTSRequestFromXML(rawTSRequestAsXML);
		}

		/// <summary>
		/// Only the first of the four areas is enabled, labelled "Table", which matches
		/// GetCurrentViewLayout reporting only the top-left area. Init runs before InitView.
		/// </summary>
		public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
		{
			clipboardSelection.holder = this;
			clipboardSelection.Init();
			clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
		}

		/// <summary>
		/// The view has a single area, and PrintTo and the area-based CopyToClipBoard act only when
		/// topLeft is true.
		/// </summary>
		public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
		{
			topLeft = true;
			topRight = false;
			bottomLeft = false;
			bottomRight = false;
		}

		/// <summary>
		/// Takes a bitmap of the control and shows it on imagePanel in front, so the screen stays
		/// still while the spreads are resized for paper. It resets placeTitle and placeBody to
		/// empty so that the first PrintPage computes the page layout. The finally block restores
		/// the bounds, sizes and panel order whether printing succeeded or not.
		/// </summary>
		public override void Print(bool in_addCompanyInfo)
		{
			ZBaseWrapper.SIZE size = new ZBaseWrapper.SIZE();
			IntPtr hdl;
			Rectangle prevBounds = this.fpSpread1.Bounds;
			Rectangle prevBoundsTitle = this.fpSpreadTitle.Bounds;
			Bitmap memImage = null;
			this.pi = null;
			try
			{
				hdl = this.Handle;
				size.cx = this.Width;
				size.cy = this.Height;
				memImage = CommonFunctions.GetImageFromHandle(hdl, size);
				this.imagePanel.BackgroundImage = memImage;
				this.imagePanel.BringToFront();
				this.placeTitle = new Rectangle();
				this.placeBody = new Rectangle();
				try
				{
					this.printAll = true;
					this.pageNumber = 1;
					this.countOfPages = 1;
					this.restore = false;

					System.Drawing.Printing.PrintDocument pdoc = new System.Drawing.Printing.PrintDocument();
					pdoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintPage);
					this.pi = new PrintInfo();
					// The printer settings are cloned so changes made through pdoc do not alter
					// the main form's copy. Without stored settings the page defaults to
					// landscape.
					if (this.mainForm.printerSettings != null)
						pdoc.PrinterSettings = (System.Drawing.Printing.PrinterSettings)this.mainForm.printerSettings.Clone();
					else
						pdoc.DefaultPageSettings.Landscape = true;
					// The spread orientation follows whatever orientation the page settings ended
					// up with.
					this.pi.Orientation = (pdoc.DefaultPageSettings.Landscape) ? FarPoint.Win.Spread.PrintOrientation.Landscape : FarPoint.Win.Spread.PrintOrientation.Portrait;
					this.pi.ShowColumnHeaders = false;
					this.pi.ShowRowHeaders = false;
					this.pi.ShowBorder = false;
					// When output is combined into one PDF the generic name "document" is used
					// instead of the action title.
					pdoc.DocumentName = (!mainForm.combineToOnePdf) ? action.title : "document";
					// PrintDocument.Print raises PrintPage once per page until HasMorePages is
					// false, and only then returns.
					pdoc.Print();
					pdoc.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(this.PrintPage);
					pdoc.Dispose();
					pdoc = null;
				}
				catch (Exception exc)
				{
					// Errors are reported and shown to the user; the outer finally still restores
					// the control.
					CommonFunctions.ExceptionReport(exc, "Try Print Financial Valuation Ratio");
					MessageBox.Show(exc.Message);
				}
			}
			finally
			{
				this.printAll = false;
				this.Cursor = Cursors.Default;
				this.fpSpread1.Bounds = prevBounds;
				this.fpSpreadTitle.Bounds = prevBoundsTitle;
				// The row and column sizes and the title layout are recomputed for the restored
				// on-screen bounds.
				FinancialStatements.SetRowsAndColsSize(fpSpread1, true);
				fpSpreadTitle_Resize(null, null);
				this.placeTitle = new Rectangle();
				this.placeBody = new Rectangle();
				this.imagePanel.SendToBack();
				this.imagePanel.BackgroundImage = null;
				memImage = null;
			}
		}
		/// <summary>
		/// Draws one page: the date at top right, the table area through PrintTo, then the footer,
		/// page number and border. On the first call it also fits both spreads to the page and
		/// counts the pages.
		/// </summary>
		public override void PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
		{
			float coordY = 0;
			float coordX = ev.MarginBounds.Left + 1;
			float margin = 8;
			StringFormat sformat = new StringFormat();
			sformat.Alignment = StringAlignment.Far;
			Font font = new Font("Arial", System.Convert.ToSingle(8.25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			ev.Graphics.DrawString(System.DateTime.Now.ToString("MMM dd, yyyy"),
									font, Brushes.Black, coordX + ev.MarginBounds.Width, ev.MarginBounds.Top + 1, sformat);
			Rectangle place = new Rectangle();
			// The content box starts two margins (16) below the top and leaves 3 plus seven
			// margins (59) for header and footer. Example: MarginBounds (100,100,650,900) gives
			// place (101,117,648,841).
			coordY = ev.MarginBounds.Top + 1 + margin * 2;
			place = new Rectangle(
				System.Convert.ToInt32(coordX),
				System.Convert.ToInt32(coordY),
				ev.MarginBounds.Width - 2,
				System.Convert.ToInt32(ev.MarginBounds.Height - 3 - margin * 7));

			// An empty rectangle marks the first page; Print clears placeTitle beforehand, so the
			// layout is computed once per job.
			if (this.placeTitle == new Rectangle())
			{
				this.placeTitle = place;
				this.placeBody = place;
				int heightInPage = this.fpSpreadTitle.Height + this.fpSpread1.Height;
				int widthShift = 0;

				// Float horizontal
				if (this.fpSpread1.Width < place.Width)
				{
					// Narrow spreads are centred: with place width 648 and body width 500 the
					// shift is 74, so body and title both start at X 175, and the title keeps its
					// own width.
					widthShift = (place.Width - this.fpSpread1.Width) / 2;
					this.placeBody.X = place.Left + widthShift;
					this.placeBody.Width = this.fpSpread1.Width;
					this.placeTitle.X = place.Left + widthShift;
					this.placeTitle.Width = this.fpSpreadTitle.Width;
				}
				else
				{
					this.placeBody.X = place.Left;
					this.placeBody.Width = place.Width;
					this.placeTitle.X = place.Left;
					this.placeTitle.Width = place.Width;
				}

				// Float vertical
				if (heightInPage < place.Height)
				{
					// widthShift is reused here for the vertical offset. With height 841, title 60
					// and body 400, the shift is 190, giving title Y 307 and body Y 367. When the
					// spreads do not fit, the body takes the height left below the title, with a
					// 1-pixel gap.
					widthShift = (place.Height - heightInPage) / 2;
					this.placeTitle.Y = place.Top + widthShift;
					this.placeTitle.Height = this.fpSpreadTitle.Height;
					this.placeBody.Y = this.placeTitle.Y + this.placeTitle.Height;
					this.placeBody.Height = this.fpSpread1.Height;
				}
				else
				{
					this.placeTitle.Height = this.fpSpreadTitle.Height;
					this.placeBody.Height = place.Height - this.fpSpreadTitle.Height;
					this.placeTitle.Y = place.Top;
					this.placeBody.Y = this.placeTitle.Y + this.placeTitle.Height + 1;
				}

				// The spreads are resized to their print placement so the page count below is
				// measured at print size; Print's finally restores the screen bounds.
				this.fpSpreadTitle.Width = placeTitle.Width;
				this.fpSpreadTitle.Height = placeTitle.Height;
				this.fpSpread1.Bounds = placeBody;
				this.fpSpreadTitle_Resize(null, null);
				FinancialStatements.SetRowsAndColsSize(fpSpread1, true);
				this.fpSpreadTitle.SetPrintInfo(this.pi, 0);
				this.fpSpread1.SetPrintInfo(this.pi, 0);
				// Pages are counted from the body spread alone; the title is drawn with page 1 on
				// every page.
				this.countOfPages = fpSpread1.GetOwnerPrintPageCount(ev.Graphics, this.placeBody, 0);
			}
			// printAll is true during Print, so PrintTo uses the placement computed above and
			// draws the body page given by pageNumber.
			PrintTo(ev.Graphics, place, true, false, false, false);

			// Print footer line
			string footerLine = (DorteRo.Properties.Settings.Default.StandardHeaderAndFooter) ? "Copyright © 2007-2025 DorteRo, Inc. All Rights reserved." : DorteRo.Properties.Settings.Default.FooterTitle;
			sformat.Alignment = StringAlignment.Near;
			ev.Graphics.DrawString(footerLine,
									font, Brushes.Black, coordX, (ev.MarginBounds.Top + 1) + ev.MarginBounds.Height - margin - 2, sformat);

			string s_pageNumber = string.Format("Page {0}", pageNumber);
			sformat.Alignment = StringAlignment.Far;
			ev.Graphics.DrawString(s_pageNumber,
									font, Brushes.Black, coordX + ev.MarginBounds.Width - 2, (ev.MarginBounds.Top + 1) + ev.MarginBounds.Height - margin - 2, sformat);

			Pen pen = new Pen(Color.Black);
			// The border sits 10 units outside the margins on each side where the margin is more
			// than 10; for example Left 100 gives X 90 and width plus 20.
			Rectangle rect = new Rectangle((ev.MarginBounds.Left > 10) ? ev.MarginBounds.Left - 10 : ev.MarginBounds.Left, (ev.MarginBounds.Top > 10) ? ev.MarginBounds.Top - 10 : ev.MarginBounds.Top, (ev.MarginBounds.Left > 10) ? ev.MarginBounds.Width + 20 : ev.MarginBounds.Width, (ev.MarginBounds.Top > 10) ? ev.MarginBounds.Height + 20 : ev.MarginBounds.Height);
			ev.Graphics.DrawRectangle(pen, rect);
			pen.Dispose();

			// The counter advances after drawing: with two pages, page 1 leaves pageNumber at 2
			// (more pages), and page 2 leaves it at 3, which stops the job.
			pageNumber++;
			if (this.pageNumber > this.countOfPages) ev.HasMorePages = false;
			else ev.HasMorePages = true;
		}
		/// <summary>
		/// Serves two callers. During Print (printAll true) it only draws the current page at the
		/// placement set by PrintPage. Otherwise it hides the management box, fits both spreads
		/// into place, and draws page 1. In both cases the title's top-left 3×3 cells are drawn
		/// white and get their header colour back afterwards.
		/// </summary>
		public override void PrintTo(System.Drawing.Graphics graphics, System.Drawing.Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			Color headerColor = Color.FromArgb(235, 235, 241);
			int rowCount = 0;
			int colCount = 0;

			rowCount = 0; // Title
			// The title sheet must have at least three rows and three columns, or these indexers
			// fail before the try block.
			for (rowCount = 0; rowCount < 3; rowCount++)
			{
				for (colCount = 0; colCount < 3; colCount++)
					this.fpSpreadTitle.Sheets[0].Cells[rowCount, colCount].BackColor = Color.White;
			}

			if (printAll == false)
			{
				Rectangle oldPlaceTitle = new Rectangle();
				Rectangle oldPlaceBody = new Rectangle();
				this.restore = false;
			}

			try
			{
				StringFormat sformat = new StringFormat();
				sformat.Alignment = StringAlignment.Center;
				sformat.FormatFlags = StringFormatFlags.LineLimit;
				if (printAll == false)
				{
					// The management box is hidden so it stays out of the drawn area; restore
					// tells the finally block to show it again.
					if (this.groupBoxManage.Visible)
					{
						// Clean area
						this.groupBoxManage.Visible = false;
						panelManagement_Resize(null, null);
						Application.DoEvents();
						this.restore = true;
					}

					this.placeTitle = place;
					this.placeBody = place;
					int heightInPage = this.fpSpreadTitle.Height + this.fpSpread1.Height;
					double coef1 = (double)fpSpreadTitle.Height / (double)heightInPage;
					double coef2 = (double)fpSpread1.Height / (double)heightInPage;
					int widthShift = 0;

					// Float horizontal
					if (this.fpSpread1.Width < place.Width)
					{
						widthShift = (place.Width - this.fpSpread1.Width) / 2;
						this.placeBody.X = place.Left + widthShift;
						this.placeBody.Width = this.fpSpread1.Width;
						this.placeTitle.X = place.Left + widthShift;
						this.placeTitle.Width = this.fpSpreadTitle.Width;
					}
					else
					{
						this.placeBody.X = place.Left;
						this.placeBody.Width = place.Width;
						this.placeTitle.X = place.Left;
						this.placeTitle.Width = place.Width;
					}

					// Float vertical
					if (heightInPage < place.Height)
					{
						widthShift = (place.Height - heightInPage) / 2;
						this.placeTitle.Y = place.Top + widthShift;
						this.placeTitle.Height = this.fpSpreadTitle.Height;
						this.placeBody.Y = this.placeTitle.Y + this.placeTitle.Height;
						this.placeBody.Height = this.fpSpread1.Height;
					}
					else
					{
						this.placeTitle.Height = this.fpSpreadTitle.Height;
						this.placeBody.Height = place.Height - this.fpSpreadTitle.Height;
						this.placeTitle.Y = place.Top;
						this.placeBody.Y = this.placeTitle.Y + this.placeTitle.Height + 1;
					}
					// Outside a print job a plain print info without headers or border is used,
					// and drawing always starts at page 1.
					this.pageNumber = 1;
					PrintInfo tempPrintInfo = new PrintInfo();
					tempPrintInfo.ShowColumnHeaders = false;
					tempPrintInfo.ShowRowHeaders = false;
					tempPrintInfo.ShowBorder = false;
					this.fpSpreadTitle.SetPrintInfo(tempPrintInfo, 0);
					this.fpSpread1.SetPrintInfo(tempPrintInfo, 0);
				}

				if (topLeft)
				{
					this.fpSpreadTitle.OwnerPrintDraw(graphics, this.placeTitle, 0, 1);
					this.fpSpread1.OwnerPrintDraw(graphics, this.placeBody, 0, this.pageNumber);
				}
			}
			catch (Exception)
			{
				return;
			}
			finally
			{
				// During Print the header colour and management box are restored only on the last
				// page. PrintPage increments pageNumber after this call, so pageNumber equals
				// countOfPages exactly when the last page is drawn.
				if (!printAll || (this.pageNumber == this.countOfPages))
				{

					rowCount = 0;
					for (rowCount = 0; rowCount < 3; rowCount++)
					{
						for (colCount = 0; colCount < 3; colCount++)
							this.fpSpreadTitle.Sheets[0].Cells[rowCount, colCount].BackColor = headerColor;
					}

					if (this.restore)
					{
						this.restore = false;
						this.groupBoxManage.Visible = true;
						this.panelManagement_Resize(null, null);
						Application.DoEvents();
					}
				}
			}
		}

		/// <summary>
		/// With no writer it creates a CSV under the user's Temp folder, named from the key,
		/// tickers and current Ticks, opens it for append with ASCII encoding (non-ASCII characters
		/// become '?'), writes it and opens it in Excel. With a writer it only appends to the
		/// caller's stream. Any exception is ignored without notice.
		/// </summary>
		public override void ExportDataToExcel(StreamWriter exportWriterCollector)
		{
			try
			{
				if (exportWriterCollector == null)
				{
					string path = ConstantsHolder.userRootDir + "\\Temp\\exportDataToExcel_" + action.initStateKey + "_" +
								  context.ticker + "_" + context.compareCode + "_" + context.compareTicker + "_" + System.DateTime.Now.Ticks.ToString() + ".csv";
					System.Text.Encoding encoding = new System.Text.ASCIIEncoding();
					System.Text.StringBuilder text = new System.Text.StringBuilder();
					// Spaces are removed only from the file name, not from the directory part.
					path = Path.Combine(Path.GetDirectoryName(path), Path.GetFileName(path).Replace(" ", ""));

					using (StreamWriter exportWriter = new StreamWriter(path, true, encoding))
					{
						CollectDataToExcel(exportWriter);
					}

					CallExcelWithExportData(path);
				}
				else CollectDataToExcel(exportWriterCollector);
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Writes the title spread first and then the body, with the same export flags.
		/// </summary>
		private void CollectDataToExcel(StreamWriter exportWriter)
		{
			this.ExportTableDataToExcel(exportWriter, null, this.fpSpreadTitle, true, false);
			this.ExportTableDataToExcel(exportWriter, null, this.fpSpread1, true, false);
		}

		/// <summary>
		/// Opens the clipboard dialog modally without a header and disposes of it after it closes.
		/// </summary>
		public override void CopyToClipBoard()
		{
			DorteRo.commonGUI.ClipBoard clipBoard = new DorteRo.commonGUI.ClipBoard(action);
			this.InitClipboardSelection(clipBoard.clipboardSelection);
			clipBoard.WithHeader = false;//not show header
			clipBoard.ShowDialog();
			clipBoard.Dispose();
		}
		/// <summary>
		/// Copies a screen image of the right panel. The management box and scroll bars are hidden,
		/// and Refresh plus DoEvents repaint the panel before the capture. Afterwards the scroll
		/// bars return to AsNeeded and the box returns to its earlier visibility.
		/// </summary>
		public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			if (topLeft)
			{
				bool manageWasVisible = this.groupBoxManage.Visible;
				this.groupBoxManage.Visible = false;
				panelManagement_Resize(null, null);
				IntPtr hdlParent = this.rightPanel.Handle;
				this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
				this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
				this.fpSpread1.Refresh();
				Application.DoEvents();
				CommonFunctions.CopyToClipboard(hdlParent, rightPanel.Width, rightPanel.Height, true);
				this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
				this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
				this.fpSpread1.Refresh();
				this.groupBoxManage.Visible = manageWasVisible;
				panelManagement_Resize(null, null);
				Application.DoEvents();
			}
		}

		/// <summary>
		/// The action must be stored first because DoDisplay reads its initStateKey and title.
		/// </summary>
		public override void Display(ActionDescription ad)
		{
			this.action = ad;
			this.DoDisplay();
		}
		/// <summary>
		/// Sets a default first (index 5 for annual, 3 for quarterly), so a null or unmatched text
		/// keeps that default. Matching ignores letter case: "Year5" selects 3. Both "def" and
		/// "year10" select 4, and index 7 is never chosen here.
		/// </summary>
		private void SetFiscalHistoryByHistoryInterval(string histInterval)
		{
			if (this.rbAnnual.Checked) this.comboBoxHistory.SelectedIndex = 5;
			else this.comboBoxHistory.SelectedIndex = 3;
			if (histInterval == null) return;

			string hi = histInterval.ToLower();
			switch (hi)
			{
				case "year1":
					this.comboBoxHistory.SelectedIndex = 0;
					break;
				case "year2":
					this.comboBoxHistory.SelectedIndex = 1;
					break;
				case "year3":
					this.comboBoxHistory.SelectedIndex = 2;
					break;
				case "year5":
					this.comboBoxHistory.SelectedIndex = 3;
					break;
				case "def":
					this.comboBoxHistory.SelectedIndex = 4;
					break;
				case "year10":
					this.comboBoxHistory.SelectedIndex = 4;
					break;
				case "year15":
					this.comboBoxHistory.SelectedIndex = 5;
					break;
				case "year20":
					this.comboBoxHistory.SelectedIndex = 6;
					break;
				case "max":
					this.comboBoxHistory.SelectedIndex = 8;
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// With putToHistory it records the action in history and times the redisplay as a
		/// performance step, finishing the step and the action after DoDisplay returns; without it,
		/// it only redisplays.
		/// </summary>
		public override void RefreshByContext(bool putToHistory)
		{
			StepPerformance step = null;

			if (putToHistory)
			{
				this.mainForm.executeManager.AddHistory(action, this.context);
				StatisticsManager.SetActionPrformance(this.mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
				step = StatisticsManager.currentAction.AddStep("Refresh By Context");
			}

			this.DoDisplay();

			if (putToHistory)
			{
				step.FinishStep();
				StatisticsManager.currentAction.FinishAction();
			}
		}
		/// <summary>
		/// Hides the buttons when the holder is embedded in a custom view or report. It then
		/// rebuilds the request state, clears chart and spread, and resets firstValidIndex to -1.
		/// Data is requested for the context ticker at monthly frequency; if the request fails the
		/// view stays cleared.
		/// </summary>
		public override void DoDisplay()
		{
			if (this.whoI == whoIam.partOfCustomViewOnDesignTime || this.whoI == whoIam.partOfCustomView || this.whoI == whoIam.partOfReport || this.whoI == whoIam.partOfReportOnEditTime)
			{
				this.panelButtons.Visible = false;
			}

			KeyStatsCommonRequest.Frequency period = KeyStatsCommonRequest.Frequency.monthly;
			this.InitRequests(action.initStateKey);
			this.ClearFloatChart();
			this.ClearSpread();
			this.firstValidIndex = -1;
			string list = "NONE";
			string priceType = string.Empty;

			if (this.requestManager.TS_RequestToWebServer(this.context.ticker, "TKR", list, priceType, action.initStateKey, period, period, period))
			{
				string bDate = null;
				string val = "N/A";
				string dataName = null;

				// dataQ is addressed with keys 1 to Count, hence i + 1. Until a valid base date is
				// found, each item keeps its full response. The base date is the last element of
				// the first non-empty date array, if that element is a valid date. Once it is set,
				// every later item is trimmed by ClearDataByBaseDate before its response is read.
				int i = 0;
				for (i = 0; i < this.dataContainer.dataQ.Count; i++)
				{
					dataName = this.dataContainer.dataQ[i + 1].dataName;

					if (bDate == null)
					{
						this.dataContainer.dataQ[i + 1].responseDate = this.requestManager.GetResponseByKey(action.initStateKey, dataName, null, null, "D");
						this.dataContainer.dataQ[i + 1].responseValue = this.requestManager.GetResponseByKey(action.initStateKey, dataName, null, null, "V");

						if (this.dataContainer.dataQ[i + 1].responseDate.Length != 0)
						{
							bDate = (string)this.dataContainer.dataQ[i + 1].responseDate[this.dataContainer.dataQ[i + 1].responseDate.Length - 1]["value"];
							if (CommonFunctions.ValidateDate(bDate))
							{
								this.baseDate = Convert.ToDateTime(bDate);
								this.firstValidIndex = i;
							}
							else
								bDate = null;
						}
						else
							bDate = null;
					}
					else
					{
						this.requestManager.ClearDataByBaseDate(this.baseDate, action.initStateKey, dataName, null);
						this.dataContainer.dataQ[i + 1].responseDate = this.requestManager.GetResponseByKey(action.initStateKey, dataName, null, null, "D");
						this.dataContainer.dataQ[i + 1].responseValue = this.requestManager.GetResponseByKey(action.initStateKey, dataName, null, null, "V");
					}
					// Walking backwards fills each "N/A" with the nearest real value at a higher
					// index: [1.2, N/A, N/A, 3.4] becomes [1.2, 3.4, 3.4, 3.4]. Trailing N/A
					// entries stay, because val starts as "N/A".
					val = "N/A";
					for (int j = this.dataContainer.dataQ[i + 1].responseValue.Length - 1; j >= 0; j--)
					{
						if (((string)this.dataContainer.dataQ[i + 1].responseValue[j]["value"] == "N/A") && (val != "N/A"))
							this.dataContainer.dataQ[i + 1].responseValue[j]["value"] = val;
						else
							val = (string)this.dataContainer.dataQ[i + 1].responseValue[j]["value"];
					}
				}

				// Annual items never set the base date; they are trimmed only if the quarterly
				// loop found one.
				i = 0;
				for (i = 0; i < this.dataContainer.dataA.Count; i++)
				{
					dataName = this.dataContainer.dataA[i + 1].dataName;

					if (bDate == null)
					{
						this.dataContainer.dataA[i + 1].responseDate = this.requestManager.GetResponseByKey(action.initStateKey, dataName, null, null, "D");
						this.dataContainer.dataA[i + 1].responseValue = this.requestManager.GetResponseByKey(action.initStateKey, dataName, null, null, "V");
					}
					else
					{
						this.requestManager.ClearDataByBaseDate(this.baseDate, action.initStateKey, dataName, null);
						this.dataContainer.dataA[i + 1].responseDate = this.requestManager.GetResponseByKey(action.initStateKey, dataName, null, null, "D");
						this.dataContainer.dataA[i + 1].responseValue = this.requestManager.GetResponseByKey(action.initStateKey, dataName, null, null, "V");
					}
					val = "N/A";
					for (int j = this.dataContainer.dataA[i + 1].responseValue.Length - 1; j >= 0; j--)
					{
						if (((string)this.dataContainer.dataA[i + 1].responseValue[j]["value"] == "N/A") && (val != "N/A"))
							this.dataContainer.dataA[i + 1].responseValue[j]["value"] = val;
						else
							val = (string)this.dataContainer.dataA[i + 1].responseValue[j]["value"];
					}
				}

				FillDataByKeys();
			}
		}
		private void FillDataByKeys()
		{
			this.correctTopView("tkrFakeCell");
		}
		/// <summary>
		/// For each quarterly item it keeps only the entries whose date is valid and is labelled Q1
		/// to Q4 by GetFiscalQuoterAndDate. Index 0 is also kept when its date is valid, whatever
		/// its label. The date and value arrays are then rebuilt from the kept indexes, skipping
		/// indexes past the end of the value array.
		/// </summary>
		private void PrepareQuoterlyData()
		{
			int i = 0;
			int j = 0;
			int istart = 0;
			int iend = 0;

			BaseContextControl cont = this.mainForm.executeManager.GetContextControl();
			DateTime dt = cont.LastComplitedFiscalYearDate;
			DateTime lastComplitedFiscalQuoterDate = cont.LastComplitedFiscalQuoterDate;
			string evalDate = cont.LastReportDate;

			for (i = 0; i < this.dataContainer.dataQ.Count; i++)
			{
				List<int> mapIndexes = new List<int>();
				List<System.Data.DataRow> listDate = new List<System.Data.DataRow>();
				List<System.Data.DataRow> listValue = new List<System.Data.DataRow>();

				istart = 0;
				iend = this.dataContainer.dataQ[i + 1].responseDate.Length - 1;
				// One two-slot array is reused and cleared before each call, which fills it by ref
				// with the label and the date.
				string[] fiscalQuoterAndDate = new string[2];
				for (j = istart; j <= iend; j++)
				{
					string quoterDate = (string)this.dataContainer.dataQ[i + 1].responseDate[j]["value"];
					if (CommonFunctions.ValidateDate(quoterDate))
					{
						fiscalQuoterAndDate[0] = string.Empty;
						fiscalQuoterAndDate[1] = string.Empty;

						GetFiscalQuoterAndDate(ref fiscalQuoterAndDate, quoterDate, this.lastFiscalMonth, dt);
						if ((fiscalQuoterAndDate[0] != string.Empty) && fiscalQuoterAndDate[1] != string.Empty)
						{
							if ((fiscalQuoterAndDate[0].IndexOf("Q1") != -1) ||
								(fiscalQuoterAndDate[0].IndexOf("Q2") != -1) ||
								(fiscalQuoterAndDate[0].IndexOf("Q3") != -1) ||
								(fiscalQuoterAndDate[0].IndexOf("Q4") != -1) || j == 0)
								mapIndexes.Add(j);
						}
						else if (j == 0) mapIndexes.Add(j);
					}
				}

				istart = 0;
				iend = mapIndexes.Count - 1;
				listDate.Clear();
				listValue.Clear();
				// An item with no values keeps its original date array untouched.
				if (this.dataContainer.dataQ[i + 1].responseValue.Length != 0)
				{
					for (j = istart; j <= iend; j++)
					{
						if (mapIndexes[j] < this.dataContainer.dataQ[i + 1].responseValue.Length)
						{
							listDate.Add(this.dataContainer.dataQ[i + 1].responseDate[mapIndexes[j]]);
							listValue.Add(this.dataContainer.dataQ[i + 1].responseValue[mapIndexes[j]]);
						}
					}

					this.dataContainer.dataQ[i + 1].responseDate = listDate.ToArray();
					this.dataContainer.dataQ[i + 1].responseValue = listValue.ToArray();
				}
			}
		}

	}
}
