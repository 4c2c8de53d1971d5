/*
 * Applies color palettes to a four-series chart control, exports its data as CSV, and prints it or
 * copies it to the clipboard. The palette is the report palette when the element sits in a report,
 * either directly or inside a custom view whose holder is in a report. SetThemesAndColorPalette
 * colors the toolbar, panels and list boxes, then hands the palette to NewSetPaletteToChart, which
 * may call NewShowHideGradient. To print, PrintInternal lays out the view, builds the header and
 * footer with PreperePrintContext, and starts a PrintDocument whose PrintPage handler resizes
 * topChart and calls PrintTo. The saveSize field tells PrintTo whether PrintPage resized the chart
 * and holds the size to restore.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Text;
using System.IO;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo;
using Infragistics.Win;
using System.Linq;

namespace DorteRo.CustomViewParts.FourLineChartEx
{ 
	/// <summary>
	/// Four line chart element
	/// </summary>
	public partial class FourLineChartEx : BaseHolderControl {

		/// <summary>
		/// SetThemesAndColorPalette
		/// </summary>
		public override void SetThemesAndColorPalette() {
			// Starts with the normal back color and switches to the report palette's back color
			// only in a report context.
			Color backColor = CommonFunctions.commonPalete.backColor;
			// The customHolder check runs only when whoI is partOfCustomView, so a null
			// customHolder is not touched in the other cases.
			if (whoI == whoIam.partOfReport || (whoI == whoIam.partOfCustomView && this.customHolder.whoI == whoIam.partOfReport)) {
				backColor = CommonFunctions.commonReportPalete.backColor;
			}
			//set theme
			for(int i = 0; i < ToolbarsManager.Tools.Count; i++) {
				ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColor = backColor;
				ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
				if (ToolbarsManager.Tools[i].InstanceProps != null) {
					ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColor = backColor;
					ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
				}
			}
			ToolbarsManager.Appearance.BackColor = backColor;
			topPanel.BackColor = backColor;
			panelImage.BackColor = backColor;
			// Uses the same test as the back color above, so the chart palette and the surrounding
			// panels always match.
			Palette palette = (whoI == whoIam.partOfReport || (whoI == whoIam.partOfCustomView && this.customHolder.whoI == whoIam.partOfReport))?
				CommonFunctions.commonReportPalete: CommonFunctions.commonPalete;
			//topChart
			this.NewSetPaletteToChart(topChart, palette, false);
			listBoxInfo1.BackColor = backColor;
			listBoxInfo2.BackColor = backColor;
			listBoxInfo3.BackColor = backColor;
			listBoxInfo4.BackColor = backColor;
			listBoxInfo1.ForeColor = palette.labels;
			listBoxInfo2.ForeColor = palette.labels;
			listBoxInfo3.ForeColor = palette.labels;
			listBoxInfo4.ForeColor = palette.labels;
			// Series 2, 5, 8 and 11 copy the brush color of series 1, 4, 7 and 10, so each pair
			// draws in one color.
			line2.Brush.Color = line1.Brush.Color;
			line5.Brush.Color = line4.Brush.Color;
			line8.Brush.Color = line7.Brush.Color;
			line11.Brush.Color = line10.Brush.Color;
			//marks
			line14.Marks.Font.Brush.Color = palette.labels;
			line15.Marks.Font.Brush.Color = palette.labels;
			line16.Marks.Font.Brush.Color = palette.labels;
			line17.Marks.Font.Brush.Color = palette.labels;
			line18.Marks.Font.Brush.Color = palette.labels;
			line19.Marks.Font.Brush.Color = palette.labels;
			line20.Marks.Font.Brush.Color = palette.labels;
			line21.Marks.Font.Brush.Color = palette.labels;
			line22.Marks.Font.Brush.Color = palette.labels;
			line23.Marks.Font.Brush.Color = palette.labels;
			line24.Marks.Font.Brush.Color = palette.labels;
			line25.Marks.Font.Brush.Color = palette.labels;
		}

		/// <summary>
		/// NewSetPaletteToChart
		/// </summary>
		public void NewSetPaletteToChart(Steema.TeeChart.TChart topChart, Palette palette, 
			bool chartBorderIsVisible)
		{
			// The test is a case-sensitive substring match on the axis title, so any axis titled
			// with "Indicators" keeps its own colors.
			for (int t=0; t<topChart.Axes.Count; t++)
			{
			// we can't use axisType here!!! - there is many axisys for datetime and etc...        
				if (topChart.Axes[t].Title.Text.IndexOf("Indicators") == -1)
				{
					topChart.Axes[t].AxisPen.Color = palette.mainTicks;
					topChart.Axes[t].Labels.Font.Brush.Color = palette.labels;
					topChart.Axes[t].Grid.Color = palette.grid;
					topChart.Axes[t].MinorTicks.Color = palette.mainTicks;
					topChart.Axes[t].Ticks.Color = palette.mainTicks;
					topChart.Axes[t].Ticks.Color = palette.mainTicks;
				}
			}
			// Chart, header, legend and panel all take the palette back color, so the chart blends
			// into the control around it.
			topChart.BackColor = palette.backColor;
			topChart.Axes.Depth.Labels.Font.Brush.Color = palette.labels;
			topChart.Header.Brush.Color = palette.backColor;
			topChart.Header.Font.Brush.Color = palette.header;
			topChart.Legend.Brush.Color = palette.backColor;
			topChart.Legend.Font.Brush.Color = palette.backColor;

			topChart.Panel.Brush.Color = palette.backColor;
			topChart.Panel.Color = palette.backColor;

			// The panel border is drawn one pixel wide in the palette's border color only when the
			// caller asks for it.
			if (chartBorderIsVisible) {
				topChart.Panel.Pen.Visible = true;
				topChart.Panel.Pen.Width = 1;
				topChart.Panel.Pen.Color = palette.border;
			} else {
				topChart.Panel.Pen.Visible = false;
			}
			//Create Gradient effect on the chart background.  Uses a gradiant from 
			//a lighter color (toward top of the chart) to the main color specified in the
			//Front panel above.  Based loosely on similar appearance styles in various other
			//popular applications.
			if (!ConstantsHolder.ignoreGradientForChartExport && 
				whoI != whoIam.partOfReport &&
				whoI != whoIam.partOfReportOnEditTime) {
				// The gradient always uses the common palette, not the palette passed in, so its
				// colors do not follow the report palette.
				this.NewShowHideGradient(topChart, CommonFunctions.commonPalete);
			} else {
				// Both gradients are switched off here so a gradient shown earlier does not stay
				// on for a report or an export.
				topChart.Panel.Brush.Gradient.Visible = false;
			    topChart.Legend.Brush.Gradient.Visible = false;
			}
		}

		/// <summary>
		/// NewShowHideGradient
		/// </summary>
		public  void NewShowHideGradient(Steema.TeeChart.TChart topChart, 
			Palette palette) {
			// The user setting and the report check both have to allow it; otherwise both
			// gradients are turned off in the else branch.
			if (AdditionalServices.Default.ShowChartsGradient && whoI != whoIam.partOfReport) {
				topChart.Panel.Brush.Gradient.Visible = true;
				topChart.Panel.Brush.Gradient.UseMiddle = true;
				// The name must match "darkDefault" exactly. That palette gets a black to blue to
				// black panel gradient and a dark two-color legend gradient.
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
					topChart.Panel.Brush.Gradient.GammaCorrection = false;
					topChart.Panel.Brush.Gradient.Transparency = 0;
				}
				else
				{
					// Other palettes get a grey to white panel gradient with no legend gradient.
					// The last two assignments come after the earlier ones, so gamma correction
					// ends off and transparency ends at 0.
					topChart.Panel.Brush.Gradient.StartColor = Color.FromArgb(168, 168, 168);
					topChart.Panel.Brush.Gradient.MiddleColor = Color.FromArgb(255, 255, 255);//White
					topChart.Panel.Brush.Gradient.EndColor = Color.FromArgb(255, 255, 255);//White
					topChart.Panel.Brush.Gradient.GammaCorrection = true;
					topChart.Panel.Brush.Gradient.Transparency = 12;
					topChart.Legend.Brush.Gradient.Visible = false;
					topChart.Panel.Brush.Gradient.GammaCorrection = false;
					topChart.Panel.Brush.Gradient.Transparency = 0;
				}
			} else {
				topChart.Panel.Brush.Gradient.Visible = false;
			    topChart.Legend.Brush.Gradient.Visible = false;
			}
		}

		/// <summary>
		/// Export Data element to Excel
		/// </summary>
		public override void ExportDataToExcel(StreamWriter exportWriterCollector) {
			// When data is on show, the display-data menu handler runs first with a null sender
			// and null arguments, so that handler must accept nulls.
			if (this.dataIsDisplayed) {
				this.displayDataToolStripMenuItem_Clicked(null, null);
			}
			// A null writer means a standalone export. A CSV file is created in the user's Temp
			// folder, named from the action key, ticker, compare code, compare ticker and the
			// current tick count, so repeated exports get distinct names.
			if (exportWriterCollector == null) {	
				//create export file to temp
				String fileName = String.Format(@"{0}\Temp\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv", ConstantsHolder.userRootDir,
					action.initStateKey, context.ticker, context.compareCode, context.compareTicker, System.DateTime.Now.Ticks.ToString());
				// ASCIIEncoding writes any non-ASCII character as '?'. The writer opens in append
				// mode.
				Encoding enc = new ASCIIEncoding();
				StringBuilder sf = new StringBuilder();
				// Spaces are removed from the file name only, not from the user root directory.
				fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileName(fileName).Replace(" ", string.Empty));
				// The using block closes the file before it is handed to CallExcelWithExportData.
				using (var exportWriter = new StreamWriter(fileName, true, enc)) { 
					AddDataToExcel(exportWriter);
				}	
				CallExcelWithExportData(fileName);
			} else {
				// A collecting writer belongs to the caller, which keeps it open for other
				// elements; it is not disposed here.
				AddDataToExcel(exportWriterCollector);
			}
		}
		/// <summary>
		/// Copies each visible label's text into its series title so the export headers match the
		/// screen. It then writes series 1 to 4, each followed by its info list lines, with a blank
		/// line before blocks 3 and 4 but not before block 2.
		/// </summary>
		private void AddDataToExcel(StreamWriter exportWriter) {
			int i = 0;
			//new chart
			line1.Title = labelLine1.Text;
			line4.Title = labelLine4.Text;
			line7.Title = labelLine7.Text;
			line10.Title = labelLine10.Text;
			this.ExportSeriesDataToExcel(exportWriter, line1, null, false, 1);            
			for(i = 0; i < listBoxInfo1.Items.Count; i++) {
				exportWriter.WriteLine(listBoxInfo1.Items[i].ToString());
			}
			this.ExportSeriesDataToExcel(exportWriter, line4, null, false, 2);            
			for(i = 0; i < listBoxInfo2.Items.Count; i++) {
				exportWriter.WriteLine(listBoxInfo2.Items[i].ToString());
			}
			exportWriter.WriteLine();
			this.ExportSeriesDataToExcel(exportWriter, line7, null, false, 3);            
			for(i = 0; i < listBoxInfo3.Items.Count; i++) {
				exportWriter.WriteLine(listBoxInfo3.Items[i].ToString());
			}
			exportWriter.WriteLine();
			this.ExportSeriesDataToExcel(exportWriter, line10, null, false, 4);            
			for(i = 0; i < listBoxInfo4.Items.Count; i++) {
				exportWriter.WriteLine(listBoxInfo4.Items[i].ToString());
			}
		}

		/// <summary>
		/// InitClipboardSelection
		/// </summary>
		public override void InitClipboardSelection(ClipboardSelection clipboardSelection) {
			// The holder must be set before Init. InitView enables only the first option, labelled
			// "Chart", which matches DoCopyToClipBoard copying only the top-left chart.
			clipboardSelection.holder = this;
			clipboardSelection.Init();
			clipboardSelection.InitView(true,false,false,false,"Chart", "","","");
		}

		/// <summary>
		/// Print
		/// </summary>
		public override void Print(bool addCompanyInfo) {
			// The addCompanyInfo argument is not used; false is always passed on, and saveSize is
			// cleared afterwards.
			PrintInternal(false);
			saveSize = Size.Empty;
		}

		/// <summary>
		/// PrintInternal
		/// </summary>
		public void PrintInternal(bool in_addCompanyInfo) {
			// Clearing saveSize first makes any PrintTo call outside PrintPage use the narrowed
			// layout. The info position is fixed both before and after CorrectDisplay because the
			// display correction can move it.
			saveSize = Size.Empty;
			try { 
				Cursor = Cursors.WaitCursor;
				CorrectPositionOfInfo();
				topChart.Invalidate();
                CorrectDisplay();
				CorrectPositionOfInfo();
				PreperePrintContext();
				PrintDocument printDocument = new PrintDocument();
				printDocument.PrintPage += new PrintPageEventHandler(PrintPage);
				if (mainForm.printerSettings != null)
				{
					// A clone is used so later changes to this document's settings do not alter
					// the shared printer settings. Without saved settings the page defaults to
					// landscape.
					printDocument.PrinterSettings = (PrinterSettings)mainForm.printerSettings.Clone();
				}
				else
				{
					printDocument.DefaultPageSettings.Landscape = true;
				}
				// Inside a custom view the document takes the custom holder's title. When all
				// output is combined into one PDF, the generic name "document" is used.
				if (whoI == whoIam.partOfCustomView && this.customHolder != null) {
					printDocument.DocumentName = (!mainForm.combineToOnePdf)? this.customHolder.action.title : "document";
				} else {
					printDocument.DocumentName = (!mainForm.combineToOnePdf)? this.action.title : "document";
				}
				printDocument.Print();
				// The handler is detached and the document disposed only on success; the catch
				// block resets saveSize and shows the error, and the cursor is restored either
				// way.
				printDocument.PrintPage -= new PrintPageEventHandler(PrintPage);
				printDocument.Dispose();
				printDocument = null;
				saveSize = Size.Empty;
			} catch (System.Exception exception) {
				saveSize = Size.Empty;
				CommonFunctions.ExceptionReport(exception, "LANSARO");
				System.Windows.Forms.MessageBox.Show(exception.Message);
			}
			this.Cursor = Cursors.Default;
		}
		//PreperePrintContext
		public override void PreperePrintContext() {
			// Builds exactly two entries, header first and footer second; PrintPage reads them by
			// index 0 and 1, so the order matters.
			this.printContext.Clear();
			DorteRo.Properties.Settings.Default.Reload();
			DorteRo.BaseControls.BaseContextControl holder = mainForm.executeManager.GetContextControl();
			string company = string.Empty;
			// When the standard header and footer are off, the user's HeaderTitle is used;
			// otherwise the title of the current context control's holder action is used. A '-' in
			// executeElementInd blanks the header.
			company = (!Properties.Settings.Default.StandardHeaderAndFooter)? Properties.Settings.Default.HeaderTitle : holder.holder.action.title;
			if	(holder.holder.action.executeElementInd.IndexOf('-') != -1) {
				company = String.Empty;
			}
			PrintContextElement pce = new PrintContextElement(company);
			pce.elementFont = Properties.Settings.Default.HeaderFont;
			this.printContext.Add(pce);
			// The footer is the user's FooterTitle, or a fixed notice string when the standard
			// header and footer are on.
			string change = (!Properties.Settings.Default.StandardHeaderAndFooter)? Properties.Settings.Default.FooterTitle : "Copyright © 2007-2025 Example Analytics, Inc. All Rights reserved.";
			pce = new PrintContextElement(change);
			pce.elementFont = Properties.Settings.Default.FooterFont;
			this.printContext.Add(pce);
		}
		//PrintPage
		public override void PrintPage(object sender, PrintPageEventArgs ev) {
			// Lays out one page in page units with 22-unit margins. The header is centred near the
			// top, the chart sits below it, and the footer and page number sit at the bottom.
			float yposition = 0;
			float offsetLeft = 22F;
			float offsetTop = 22F;
			float fontHeight = 8F;
			PrintContextElement pce = null;
			if (currentPrintContextIndex < this.printContext.Count && this.printContext.Count > 0) {
				int i = 0;
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;
				pce = (PrintContextElement)this.printContext[i];
				fontHeight = pce.elementFont.GetHeight(ev.Graphics);
				// The x position is an estimate: half the printable width minus a quarter of the
				// font height per character. For a page width of 1100, a font height of 16 and 20
				// characters: (1100 - 44) / 2 - 16 * 20 / 4 = 448.
				ev.Graphics.DrawString((string)pce.value, pce.elementFont, System.Drawing.Brushes.Black, (ev.PageBounds.Width - 2 * offsetLeft)/2 - fontHeight * ((string)pce.value).Length/4 , offsetTop + 2, sf);
				sf.Alignment = StringAlignment.Far;
				Font pceFont = new Font(pce.elementFont.FontFamily, pce.elementFont.Size);
				// The date is drawn far-aligned at page width minus 44 minus four font heights, in
				// "MMM dd, yyyy" format.
				ev.Graphics.DrawString(System.DateTime.Now.ToString("MMM dd, yyyy"), pceFont, System.Drawing.Brushes.Black, ev.PageBounds.Width - 2 * offsetLeft - fontHeight * 4, offsetTop + 2, sf);
                
                RectangleF bounds;
                bounds = new RectangleF();
                yposition = offsetTop + (fontHeight * 2);
                // The chart area is inset 5 units from the left margin and starts two font heights
                // below the top margin. On a 1100 x 850 page with a font height of 16 it is 1031
                // wide and 850 - 44 - 112 = 694 high.
                Rectangle inplace = new Rectangle((int)offsetLeft + 5, 
                        (int)yposition, 
                        (int)(ev.PageBounds.Width-2*offsetLeft-25),
                        (int)(ev.PageBounds.Height-2*offsetTop-fontHeight * 7));
                // The chart is resized to the print area so it lays out at print size. The
                // non-empty saveSize tells PrintTo to skip the width narrowing and to restore this
                // size afterwards.
                saveSize = new Size(this.topChart.ClientSize.Width, this.topChart.ClientSize.Height);
                this.topChart.ClientSize = new Size((int)inplace.Width, inplace.Height); 
                this.PrintTo(ev.Graphics, inplace, true, false, false, false);
                
                // Lets pending window messages run after the chart was resized and drawn.
                Application.DoEvents();
                i++;
                // The footer lands at page height minus top margin minus three font heights plus
                // 2. On the 850-high example: 850 - 22 - 48 + 2 = 782.
                yposition += (ev.PageBounds.Height-2*offsetTop-fontHeight * 5 + 2);
                pce = (PrintContextElement)this.printContext[i];
                sf.Alignment = StringAlignment.Near;
                ev.Graphics.DrawString((string)pce.value, pce.elementFont, System.Drawing.Brushes.Black, offsetLeft + 2, yposition, sf);
                sf.Alignment = StringAlignment.Far;
                // The page number is fixed because HasMorePages is always false.
                ev.Graphics.DrawString("Page 1", pce.elementFont, System.Drawing.Brushes.Black, offsetLeft + ev.PageBounds.Width - 2 * offsetLeft - 50, yposition, sf);

                //chart boundbars
                Pen pen = new Pen(System.Drawing.Color.Black);
                // The frame around the whole print area is 20 units smaller than the space inside
                // the margins.
                Rectangle rect = new Rectangle((int)offsetLeft, 
                    (int)offsetTop, 
                    (int)(ev.PageBounds.Width - 2 * offsetLeft - 20), 
                    (int)(ev.PageBounds.Height - 2 * offsetTop - 20));
                ev.Graphics.DrawRectangle(pen, rect);
                pen.Dispose();
			}
			ev.HasMorePages = false;
		}
		//PrintTo
		public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight) {
	    // Half of this height, 403, is the threshold below which the info list images are shrunk
	    // by the factor 0.571.
	    int m_weeklyChartHeightVal = 806;
		//avoid divide by zero exception
		try {
			StringFormat sf = new StringFormat();   
			sf.Alignment = StringAlignment.Center;
			sf.FormatFlags = StringFormatFlags.LineLimit;
			int count = 1;

			Pen pen = new Pen(labelLine1.BackColor, labelLine1.Height);
			Point screenPoint = Point.Empty;
			Point basePoint = Point.Empty;
			//calc koeff
			float k = (float)place.Height/ (float)topChart.Height;
			float m = (float)place.Width/ (float)topChart.Width;
			Rectangle rplace = place;
			// Outside PrintPage, the chart area is narrowed by half the scaled width of the first
			// visible info list. For a 200-wide list and m = 1.289 that removes 128 units, leaving
			// room for the list image drawn at the right edge.
			if (saveSize == Size.Empty) {
				if (labelLine1.Visible) {
					rplace.Width = rplace.Width - (int)(listBoxInfo1.ClientRectangle.Width * m / 2F);
				} else if (labelLine4.Visible) {
					rplace.Width = rplace.Width - (int)(listBoxInfo2.ClientRectangle.Width * m / 2F);
				} else if (labelLine7.Visible) {
					rplace.Width = rplace.Width - (int)(listBoxInfo3.ClientRectangle.Width * m / 2F);
				} else if (labelLine10.Visible) {
					rplace.Width = rplace.Width - (int)(listBoxInfo4.ClientRectangle.Width * m / 2F);
				}
			}
			// The chart is drawn into the narrowed rectangle. Labels and list images are then
			// overlaid using the full place and the scale factors.
			this.topChart.Chart.Draw(graphics, rplace);
			//additional info
			Rectangle rect = Rectangle.Empty;
			double resizeKoef = 1; 
			resizeKoef = (rplace.Height < (m_weeklyChartHeightVal/2))? 0.571 : 1; //pictures are not beautiful on small sizes, so they are scaled down
			float fontSize = labelLine1.Font.SizeInPoints;
			if (labelLine1.Visible)
			{
				// "&&" is replaced with "&" because a WinForms label shows a doubled ampersand as
				// one. The text is raised by half the font size in points.
				screenPoint = new Point(place.X + (int)(labelLine1.Left * m), 
					place.Y + (int)(labelLine1.Top * k)); 
				basePoint = new Point(place.X + (int)(labelLine1.Left * m) + (int)(labelLine1.Width * m),
					place.Y + (int)(labelLine1.Top * k));
				graphics.DrawString(labelLine1.Text.Replace("&&", "&"), 
					labelLine1.Font,
					System.Drawing.Brushes.Black, new RectangleF(new PointF(
					place.X + (int)(labelLine1.Left * m), 
					place.Y + (int)(labelLine1.Top * k) - fontSize/2), 
					new SizeF(labelLine1.Width * m,  labelLine1.Height * k)), 
					sf);
				if (listBoxInfo1.Items.Count > 0) {
					// The bitmap covers every item (Items.Count * ItemHeight), not only the
					// visible part. It is placed against the right edge of place at 90 percent
					// scale, with its bottom at the label's top. For 5 items of height 13 with
					// resizeKoef 0.571, the height becomes 37, and with k = 1.388 the image is
					// drawn about 46 high.
					Bitmap b = new Bitmap(listBoxInfo1.ClientRectangle.Width, listBoxInfo1.Items.Count * listBoxInfo1.ItemHeight);
					rect = new Rectangle(0, 0, listBoxInfo1.ClientRectangle.Width, listBoxInfo1.Items.Count * listBoxInfo1.ItemHeight);
					listBoxInfo1.DrawToBitmap(b, rect);
					int kx = place.X + place.Width - (int)(rect.Width * m * 0.9);
					rect.Height = (int)(rect.Height * resizeKoef);
					graphics.DrawImage(b, kx, (int)(basePoint.Y - rect.Height * k), (int)(rect.Width * m * 0.9), (int)(rect.Height * k * 0.9));
					b.Dispose();
				}
				count++;
			}
			// Series 2, 3 and 4 repeat the same label-and-list overlay with their own label and
			// list box.
			if (labelLine4.Visible)
			{
				screenPoint = new Point(place.X + (int)(labelLine4.Left * m), 
					place.Y + (int)(labelLine4.Top * k)); 
				basePoint = new Point(place.X + (int)(labelLine4.Left * m) + (int)(labelLine4.Width * m),
					place.Y + (int)(labelLine4.Top * k));
				graphics.DrawString(labelLine4.Text.Replace("&&", "&"), 
					labelLine1.Font,
					System.Drawing.Brushes.Black, new RectangleF(new PointF(
					place.X + (int)(labelLine4.Left * m), 
					place.Y + (int)(labelLine4.Top * k) - fontSize/2), 
					new SizeF(labelLine4.Width * m,  labelLine4.Height * k)), 
					sf);
				if (listBoxInfo2.Items.Count > 0) {
					Bitmap b = new Bitmap(listBoxInfo2.ClientRectangle.Width, listBoxInfo2.Items.Count * listBoxInfo2.ItemHeight);
					rect = new Rectangle(0, 0, listBoxInfo2.ClientRectangle.Width, listBoxInfo2.Items.Count * listBoxInfo2.ItemHeight);
					listBoxInfo2.DrawToBitmap(b, rect);
					int kx = place.X + place.Width - (int)(rect.Width * m * 0.9);
					rect.Height = (int)(rect.Height * resizeKoef);
					graphics.DrawImage(b, kx, (int)(basePoint.Y - rect.Height * k), (int)(rect.Width * m * 0.9), (int)(rect.Height * k * 0.9));
					b.Dispose();
				}
			}
			if (labelLine7.Visible)
			{
				screenPoint = new Point(place.X + (int)(labelLine7.Left * m), 
					place.Y + (int)(labelLine7.Top * k)); 
				basePoint = new Point(place.X + (int)(labelLine7.Left * m) + (int)(labelLine7.Width * m),
					place.Y + (int)(labelLine7.Top * k));
				graphics.DrawString(labelLine7.Text.Replace("&&", "&"), 
					labelLine1.Font,
					System.Drawing.Brushes.Black, new RectangleF(new PointF(
					place.X + (int)(labelLine7.Left * m), 
					place.Y + (int)(labelLine7.Top * k) - fontSize/2), 
					new SizeF(labelLine7.Width * m,  labelLine7.Height * k)), 
					sf);   
				if (listBoxInfo3.Items.Count > 0) {
					Bitmap b = new Bitmap(listBoxInfo3.ClientRectangle.Width, listBoxInfo3.Items.Count * listBoxInfo3.ItemHeight);
					rect = new Rectangle(0, 0, listBoxInfo3.ClientRectangle.Width, listBoxInfo3.Items.Count * listBoxInfo3.ItemHeight);
					listBoxInfo3.DrawToBitmap(b, rect);
					int kx = place.X + place.Width - (int)(rect.Width * m * 0.9);
					rect.Height = (int)(rect.Height * resizeKoef);
					graphics.DrawImage(b, kx, (int)(basePoint.Y - rect.Height * k), (int)(rect.Width * m * 0.9), (int)(rect.Height * k * 0.9));
					b.Dispose();
				}
			}
			if (labelLine10.Visible)
			{
				screenPoint = new Point(place.X + (int)(labelLine10.Left * m), 
					place.Y + (int)(labelLine10.Top * k)); 
				basePoint = new Point(place.X + (int)(labelLine10.Left * m) + (int)(labelLine10.Width * m),
					place.Y + (int)(labelLine10.Top * k));
				graphics.DrawString(labelLine10.Text.Replace("&&", "&"), 
					labelLine10.Font,
					System.Drawing.Brushes.Black, new RectangleF(new PointF(
					place.X + (int)(labelLine10.Left * m), 
					place.Y + (int)(labelLine10.Top * k) - fontSize/2), 
					new SizeF(labelLine10.Width * m,  labelLine10.Height * k)), 
					sf);            
				if (listBoxInfo4.Items.Count > 0) {
					Bitmap b = new Bitmap(listBoxInfo4.ClientRectangle.Width, listBoxInfo4.Items.Count * listBoxInfo4.ItemHeight);
					rect = new Rectangle(0, 0, listBoxInfo4.ClientRectangle.Width, listBoxInfo4.Items.Count * listBoxInfo4.ItemHeight);
					listBoxInfo4.DrawToBitmap(b, rect);
					int kx = place.X + place.Width - (int)(rect.Width * m * 0.9);
					rect.Height = (int)(rect.Height * resizeKoef);
					graphics.DrawImage(b, kx, (int)(basePoint.Y - rect.Height * k), (int)(rect.Width * m * 0.9), (int)(rect.Height * k * 0.9));
					b.Dispose();
				}
			}
			pen.Dispose();
			// The chart size saved by PrintPage is restored only on success; errors are reported
			// and not rethrown.
			if (saveSize != Size.Empty) {
				this.topChart.ClientSize = saveSize;
			}
			} catch (System.Exception exception) {
				CommonFunctions.ExceptionReport(exception, "Print 4-Panel");
			}
		}
		/// <summary>
		/// StartEdit
		/// </summary>
		public override void StartEdit() {
			// Edit mode hides the live panel and shows the facade panel and the toolbar; EndEdit
			// switches them back in reverse order.
			this.panelControl.Visible = false;
			this.facadePanelControl.Visible = true;
			this.ToolbarsManager.Visible = true;        }

		/// <summary>
		/// EndEdit
		/// </summary>
		public override void EndEdit() {
			this.ToolbarsManager.Visible = false;
			// Lets the toolbar disappear before the panels are switched.
			Application.DoEvents();
			this.facadePanelControl.Visible = false;
			this.panelControl.Visible = true;
		}

		//CopyToClipBoard
		public override void CopyToClipBoard() {
			// Copies only the top-left chart, which is the only chart this control has.
			CopyToClipBoard(true, false ,false ,false);
		}

		/// <summary>
		/// Only the topLeft flag does anything; the chart's window handle and its size are passed
		/// to the shared clipboard helper.
		/// </summary>
		public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight) {
			IntPtr chartHandle = IntPtr.Zero;
			if (topLeft) {
				chartHandle = this.topChart.Handle;
				CommonFunctions.CopyToClipboard(this.topChart.Handle, this.topChart.Width, this.topChart.Height, true);
			}
		}

		/// <summary>
		/// Invoked from creator of element to provide informatio about element
		/// </summary>
		public override void Display(ActionDescription ad) {
			// The action is stored first, then chart settings are loaded and the history interval
			// restored before DoDisplay renders.
			this.action = ad;
			LoadCurrentChartsSetings();
			RestoreHistoryInterval();
			this.DoDisplay();
		}

		/// <summary>
		/// SetHistoryInterval
		/// </summary>
		public override void SetHistoryInterval(bool setBaseDate) {
			// setBaseDate is not used; the saved interval is always restored.
			RestoreHistoryInterval();
		}
	}
}
