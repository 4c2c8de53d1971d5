/*
 * Shows a table of financial ratios for the current ticker and handles saving and restoring its
 * settings, printing, Excel export and clipboard copy. DoDisplay builds a fresh request manager
 * and data container, sends one request to the web server, and copies the date ("D") and value
 * ("V") responses into every quarterly and annual series before the top view is filled.
 * Presentation state goes both into the shared financial* fields, so financial statement holders
 * can reuse it, and into saved layouts or limits. Printing works in two stages: Print sets up a
 * PrintDocument, and PrintPage and PrintTo share the placeTitle, placeBody, pageNumber,
 * countOfPages, printAll and restore fields to lay out and draw the title and body spreads page by
 * page.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using System.IO;
using FarPoint.Win.Spread;
using System.DirectoryServices;
using System.Xml;
using System.Data;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

using Infragistics.Win.Misc;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;

using ZBaseWrapper;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.Financials.Statements.FinancialRatioStatements
{
    /// <summary>
    /// view class
    /// </summary>
    public partial class FinancialRatioStatements : BaseHolderControl
    {
        /// <summary>
        /// Reads the current radio buttons and history combo, copies them into the shared
        /// financial* fields (with the flag that marks them as valid), and then stores them in the
        /// presentation layout or in the action's limits. Ticker and drawings are always passed as
        /// empty strings here.
        /// </summary>
        public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
        {
            bool annual = rbAnnual.Checked;
            // The value is the inverse of the checkbox: a checked "show diff" box is stored as
            // showDiffAsColumn = false.
            bool showDiffAsColumn = !checkBoxShowDiff.Checked;
            bool descending = rbDescendingDate.Checked;
            // The selected combo index is stored as a double because the layout methods pass
            // history as a double. It is -1 when nothing is selected.
            double indexHistory = (double)(comboBoxHistory.SelectedIndex);
            string ticker = string.Empty;
            string drawings = string.Empty;

            bool chartValue = rbChartValue.Checked;

            financialStatementsHaveCommonSettings = true;
            financiAlannual = annual;
            financialDescending = descending;
            financialindexHistory = indexHistory;
            financialHide = showDiffAsColumn;
            financialChartVal = chartValue;
            financialTicker = ticker;
            financialDrawings = drawings;

            // The trailing flags are passed as false and the chart slot as 1. Only the annual,
            // diff, order, chart-value, history and ticker settings carry real values.
            UpdateCurrentPresentationLayout(parentGUID, annual, showDiffAsColumn, descending, chartValue, false, false,
                false, false, false, ticker, indexHistory, panel1_mainChartMax, 1, false, false, false,
                false, false, drawings, false);

            // A holder that is the main container persists to the saved presentation layout. An
            // embedded holder saves limits keyed by its action instead.
            if (holderIsMainContainer)
            {
                SaveCurrentPresentationLayout();
            }
            else
            {
                SaveCurrentLimits(action);
            }
        }

        /// <summary>
        /// Loads the saved layout or limits, fills the local defaults from them, and lets the
        /// shared financial* fields override them when they are set. It then pushes the result into
        /// the controls. notChangePiriods stays true while the controls are being set and goes back
        /// to false only at the end.
        /// </summary>
        public override void RestorePresentation(string parentGUID, bool holderIsMainContainer, DataTable commonCollector, bool onlyDrawings)
        {
            notChangePiriods = true;

            if (holderIsMainContainer)
            {
                LoadSavedPresentationLayout();
            }
            else
            {
                LoadSavedLimits(action);
            }

            bool annual = true;
            bool showDiffAsColumn = false;
            bool descending = true;
            bool chartValue = true;
            bool showColumnAsColumn = false;
            bool showColumnAsPoint = false;
            bool showColumnValues = false;
            bool showColumnAsArea = false;
            bool showColumnScaledValues = false;
            // The current combo index is the starting value. If the restore leaves it negative, a
            // default is chosen further down.
            double indexHistory = (double)(comboBoxHistory.SelectedIndex);
            bool mainChartBar1Checked = false;
            bool mainChartLine1Checked = false;
            string ticker = string.Empty;
            string drawings = string.Empty;
            bool mainCurCloseChecked = false;
            bool mainCurLineChecked = false;
            bool mainScaleValuesChecked = false;

            RestoreCurrentPresentationLayout(parentGUID, ref annual, ref showDiffAsColumn, ref descending, ref chartValue,
                ref showColumnAsColumn, ref showColumnAsPoint, ref showColumnValues, ref showColumnAsArea, ref showColumnScaledValues,
                ticker, ref indexHistory, ref panel1_mainChartMax, 1, true, ref mainChartBar1Checked, ref mainChartLine1Checked,
                ref mainCurCloseChecked, ref mainCurLineChecked, ref mainScaleValuesChecked, ref drawings);

            // Settings shared across financial statements win over the values just restored from
            // this holder's own layout.
            if (financialStatementsHaveCommonSettings)
            {
                annual = financiAlannual;
                descending = financialDescending;
                indexHistory = financialindexHistory;
                showDiffAsColumn = financialHide;
                chartValue = financialChartVal;
                ticker = financialTicker;
                drawings = financialDrawings;
            }

            rbAnnual.Checked = annual;
            rbQuarterly.Checked = !annual;
            // Mirrors the inversion in UpdatePresentation: showDiffAsColumn = true unchecks the
            // box.
            checkBoxShowDiff.Checked = !showDiffAsColumn;
            // When diffs are not shown as a column, the chart radios follow the saved choice.
            // Otherwise the value chart is forced on and the diff radio is disabled, so only value
            // charts remain selectable.
            if (!showDiffAsColumn)
            {
                rbChartValue.Checked = chartValue;
                rbChartDiff.Checked = !chartValue;
            }
            else
            {
                rbChartValue.Checked = true;
                rbChartDiff.Enabled = false;
            }

            rbDescendingDate.Checked = descending;
            rbAscendingDates.Checked = !descending;

            // A negative history index falls back to 5 for annual data and 3 for quarterly, the
            // same defaults that SetFiscalHistoryByHistoryInterval uses. For example, an index of
            // -1 with Annual checked selects 5.
            comboBoxHistory.SelectedIndex = (int)indexHistory >= 0 ? (int)indexHistory :
                rbAnnual.Checked ? 5 : 3;
            notChangePiriods = false;
        }

        /// <summary>
        /// Writes the view state as a small XML fragment, for example
        /// &lt;OutRequest&gt;&lt;history&gt;10
        /// Years&lt;/history&gt;&lt;annual&gt;True&lt;/annual&gt;&lt;change&gt;False&lt;/change&gt;&lt;descending&gt;True&lt;/descending&gt;&lt;/OutRequest&gt;.
        /// The history element holds the combo's display text, and the booleans use bool.ToString
        /// casing.
        /// </summary>
        public override string CreateDescriptionOfCurrentViewState()
        {
            bool annual = rbAnnual.Checked;
            bool change = rbChange.Checked;
            bool descending = rbDescendingDate.Checked;
            string history = (string)(comboBoxHistory.Items[comboBoxHistory.SelectedIndex]);

            StringBuilder descOfView = new StringBuilder();

            descOfView.Append("<OutRequest>");
            descOfView.AppendFormat("<history>{0}</history>", history);
            descOfView.AppendFormat("<annual>{0}</annual>", annual.ToString());
            descOfView.AppendFormat("<change>{0}</change>", change.ToString());
            descOfView.AppendFormat("<descending>{0}</descending>", descending.ToString());
            descOfView.Append("</OutRequest>");

            return descOfView.ToString();
        }

        /// <summary>
        /// Applies an OutRequest fragment to the controls. A missing or blank element leaves that
        /// control as it is. A null description returns before notChangePiriods is touched.
        /// </summary>
        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
        {
            if (description == null)
                return;
            notChangePiriods = true;

            bool annual = rbAnnual.Checked;
            bool change = rbChange.Checked;
            bool descending = rbDescendingDate.Checked;
            string history = (string)(comboBoxHistory.Items[comboBoxHistory.SelectedIndex]);

            XmlNode node = null;

            // Annual must be applied before history, because SetFiscalHistoryByHistoryInterval
            // picks its default index from rbAnnual.Checked.
            node = description.SelectSingleNode("OutRequest/annual");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                // Convert.ToBoolean accepts only "True" or "False", in any letter case, and throws
                // FormatException on any other non-blank text.
                annual = Convert.ToBoolean(node.InnerText);
                rbAnnual.Checked = annual;
                rbQuarterly.Checked = !annual;
            }

            node = description.SelectSingleNode("OutRequest/history");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                // The history text is mapped through the key table in
                // SetFiscalHistoryByHistoryInterval. Display text from
                // CreateDescriptionOfCurrentViewState matches none of those keys, so the default
                // index for annual or quarterly data is used.
                history = node.InnerText.Trim();
                SetFiscalHistoryByHistoryInterval(history);
            }
            else
            {
                // Without a history element, the current combo text is passed on, and in practice
                // this resets the index to the annual or quarterly default.
                SetFiscalHistoryByHistoryInterval(history);
            }

            node = description.SelectSingleNode("OutRequest/change");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                change = Convert.ToBoolean(node.InnerText);
                rbChange.Checked = change;
                rbCommonSize.Checked = !change;
            }

            node = description.SelectSingleNode("OutRequest/descending");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                descending = Convert.ToBoolean(node.InnerText);
                rbDescendingDate.Checked = descending;
                rbAscendingDates.Checked = !descending;
            }

            notChangePiriods = false;
        }

        /// <summary>
        /// DoEvents lets the management box paint before the method returns.
        /// </summary>
        public override void StartEdit()
        {
            groupBoxManage.Visible = true;
            Application.DoEvents();
        }

        public override void EndEdit()
        {
            groupBoxManage.Visible = false;
        }

        /// <summary>
        /// Clears the spread before the request objects are rebuilt for the action's key.
        /// </summary>
        public override void InitState(ActionDescription ad)
        {
            string initStateKey = ad.initStateKey;

            ClearSpread();
            InitRequests(initStateKey);
        }

        /// <summary>
        /// Throws away the old request manager and data container, then builds new ones.
        /// InitTabsView runs first, between the two steps, so it sees both as null. The raw
        /// time-series request is collected only when FormatLocalRawTSRequest returns non-empty
        /// XML.
        /// </summary>
        private void InitRequests(string initStateKey)
        {
            requestManager = null;
            dataContainer = null;

            InitTabsView(initStateKey);

            requestManager = new KeyStatsCommonRequest();
            requestManager.mainForm = mainForm;
            // Responses are aggregated as plain values.
            requestManager.aggregateType = KeyStatsCommonRequest.AggregateType.atValue;
            dataContainer = new StatmentDocumentDataContainer();

            string request = null;

            request = FormatLocalRawTSRequest(initStateKey);
            if (request != null && request.Length > 0)
            {
                requestManager.CollectRawTSRequestFromXML(request);
            }
        }

        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            // Sets the clipboard dialog to offer only the "Table" choice, matching the single
            // top-left quadrant reported by GetCurrentViewLayout.
            clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
        }

        /// <summary>
        /// The view has content only in the top-left quadrant, so the other three are always
        /// reported empty.
        /// </summary>
        public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            topLeft = true;
            topRight = false;
            bottomLeft = false;
            bottomRight = false;
        }

        /// <summary>
        /// Takes a snapshot of the control into imagePanel and brings it to the front, so the
        /// screen shows a still image while the spreads are resized for printing. The inner catch
        /// reports print errors and shows them to the user. The outer finally always restores the
        /// bounds, sizes, title layout and panel order, whether or not printing succeeded.
        /// </summary>
        public override void Print(bool in_addCompanyInfo)
        {
            Rectangle oldBoundsForTable = fpSpread1.Bounds;
            Rectangle oldBoundsForTitle = fpSpreadTitle.Bounds;
            Bitmap bmp = null;
            pi = null;
            try
            {
                IntPtr roundHandle = Handle;
                SIZE size;
                size.cx = this.Width;
                size.cy = this.Height;
                bmp = CommonFunctions.GetImageFromHandle(roundHandle, size);
                this.imagePanel.BackgroundImage = bmp;
                imagePanel.BringToFront();

                // Empty rectangles tell the first PrintPage call to compute the layout.
                placeTitle = Rectangle.Empty;
                placeBody = Rectangle.Empty;

                try
                {
                    // printAll switches PrintTo into page mode, where it reuses the rectangles and
                    // page number set by PrintPage instead of computing its own.
                    printAll = true;
                    pageNumber = 1;
                    countOfPages = 1;
                    restore = false;

                    PrintDocument printDocument1 = new PrintDocument();
                    printDocument1.PrintPage += new PrintPageEventHandler(PrintPage);
                    pi = new PrintInfo();
                    // A copy of the main form's printer settings is used when they exist.
                    // Otherwise the default page is set to landscape. The orientation of the
                    // PrintInfo follows whichever page setting results.
                    if (mainForm.printerSettings != null)
                    {
                        printDocument1.PrinterSettings = (PrinterSettings)mainForm.printerSettings.Clone();
                    }
                    else
                    {
                        printDocument1.DefaultPageSettings.Landscape = true;
                    }

                    pi.Orientation = printDocument1.DefaultPageSettings.Landscape ? PrintOrientation.Landscape : PrintOrientation.Portrait;
                    pi.ShowColumnHeaders = false;
                    pi.ShowRowHeaders = false;
                    pi.ShowBorder = false;

                    // When output is combined into one PDF, a generic document name is used
                    // instead of the action title.
                    printDocument1.DocumentName = mainForm.combineToOnePdf ? "document" : this.action.title;

                    printDocument1.Print();
                    printDocument1.PrintPage -= new PrintPageEventHandler(PrintPage);
                    printDocument1.Dispose();
                    printDocument1 = null;
                }
                catch (Exception exc)
                {
                    CommonFunctions.ExceptionReport(exc, "Try Print Financial Ratio Statements");
                    MessageBox.Show(exc.Message);
                }
            }
            finally
            {
                printAll = false;
                this.Cursor = Cursors.Default;
                fpSpread1.Bounds = oldBoundsForTable;
                fpSpreadTitle.Bounds = oldBoundsForTitle;
                FinancialStatements.FinancialStatements.SetRowsAndColsSize(fpSpread1, true);
                fpSpreadTitle_Resize(null, null);
                placeTitle = Rectangle.Empty;
                placeBody = Rectangle.Empty;
                imagePanel.SendToBack();
                imagePanel.BackgroundImage = null;
                bmp = null;
            }
        }

        /// <summary>
        /// Handles one printed page. It draws the date at the top right, the body through PrintTo,
        /// the footer and page number at the bottom, and a border. The first call computes the
        /// layout and page count, and every later call reuses them.
        /// </summary>
        public override void PrintPage(object sender, PrintPageEventArgs ev)
        {
            float y = 0;
            float leftMargin = ev.MarginBounds.Left + 1;
            float topMargin = ev.MarginBounds.Top + 1;
            float fontSizeBottom = 8;

            StringFormat formatForDate = new StringFormat();
            formatForDate.Alignment = StringAlignment.Far;
            Font fontForSmallText = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            string dateStr = DateTime.Now.ToString("MMM dd, yyyy");
            ev.Graphics.DrawString(dateStr, fontForSmallText, Brushes.Black, leftMargin + ev.MarginBounds.Width, topMargin, formatForDate);

            Rectangle place;
            place = new Rectangle();
            y = topMargin + (fontSizeBottom * 2);

            // The drawing area starts two small-font lines below the top margin and leaves space
            // equal to seven small-font heights plus 3 pixels at the bottom for the footer.
            place = new Rectangle((int)leftMargin, (int)y, ev.MarginBounds.Width - 2, (int)(ev.MarginBounds.Height - 3 - (fontSizeBottom * 7)));

            // The layout runs only once per print job. Print resets the rectangles to Empty, so
            // each new job computes them again.
            if (placeTitle == Rectangle.Empty)
            {

                placeTitle = place;
                placeBody = place;

                int allHeights = fpSpreadTitle.Height + fpSpread1.Height;
                int addition = 0;

                // A spread narrower than the area is centred. For example, an area 1000 wide and a
                // spread 800 wide give addition = 100, so both rectangles start at Left + 100. The
                // title keeps its own width.
                if (fpSpread1.Width < place.Width)
                {
                    addition = (place.Width - fpSpread1.Width) / 2;
                    placeBody.X = place.Left + addition;
                    placeBody.Width = fpSpread1.Width;
                    placeTitle.X = place.Left + addition;
                    placeTitle.Width = fpSpreadTitle.Width;
                }
                else
                {
                    placeBody.X = place.Left;
                    placeBody.Width = place.Width;
                    placeTitle.X = place.Left;
                    placeTitle.Width = place.Width;
                }

                // When both spreads fit, they are centred as a block. For example, a title of 50
                // and a body of 400 in an area of 700 give addition = 125: the title starts at Top
                // + 125 and the body at Top + 175. Otherwise the title goes at the top and the
                // body fills the remaining height, one pixel below the title.
                if (allHeights < place.Height)
                {
                    addition = (place.Height - allHeights) / 2;
                    placeTitle.Y = place.Top + addition;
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

                // The title spread is resized to its slot, and the body gets the full body
                // rectangle, before rows and columns are resized, so that the page count is
                // measured at print size.
                fpSpreadTitle.Width = placeTitle.Width;
                fpSpreadTitle.Height = placeTitle.Height;
                fpSpread1.Bounds = placeBody;

                fpSpreadTitle_Resize(null, null);

                FinancialStatements.FinancialStatements.SetRowsAndColsSize(fpSpread1, true);

                fpSpreadTitle.SetPrintInfo(pi, 0);
                fpSpread1.SetPrintInfo(pi, 0);

                // The number of pages comes from how many pages the body spread needs inside
                // placeBody. This value ends the print loop further down.
                countOfPages = fpSpread1.GetOwnerPrintPageCount(ev.Graphics, placeBody, 0);
            }

            PrintTo(ev.Graphics, place, true, false, false, false);

            // A settings flag chooses between a fixed standard notice and the user's own footer
            // title.
            string footerText = Properties.Settings.Default.StandardHeaderAndFooter
                ? "Copyright © 2007-2025 DorteRo, Inc. All Rights reserved."
                : Properties.Settings.Default.FooterTitle;
            formatForDate.Alignment = StringAlignment.Near;
            ev.Graphics.DrawString(footerText, fontForSmallText, Brushes.Black, leftMargin, topMargin + ev.MarginBounds.Height - fontSizeBottom - 2, formatForDate);

            string pageStr = string.Format("Page {0}", pageNumber);
            formatForDate.Alignment = StringAlignment.Far;
            ev.Graphics.DrawString(pageStr, fontForSmallText, Brushes.Black, leftMargin + ev.MarginBounds.Width - 2, topMargin + ev.MarginBounds.Height - fontSizeBottom - 2, formatForDate);

            Pen blackPen = new Pen(Color.Black);
            // The border is drawn 10 pixels outside the margin bounds on each side where the
            // margin is wider than 10. Otherwise it sits on the margin edge.
            Rectangle border = new Rectangle(ev.MarginBounds.Left > 10 ? ev.MarginBounds.Left - 10 : ev.MarginBounds.Left,
                ev.MarginBounds.Top > 10 ? ev.MarginBounds.Top - 10 : ev.MarginBounds.Top,
                ev.MarginBounds.Left > 10 ? ev.MarginBounds.Width + 2 * 10 : ev.MarginBounds.Width,
                ev.MarginBounds.Top > 10 ? ev.MarginBounds.Height + 2 * 10 : ev.MarginBounds.Height);
            ev.Graphics.DrawRectangle(blackPen, border);

            blackPen.Dispose();

            // The page number advances after drawing. With countOfPages = 3, the third call sets
            // it to 4 and printing stops.
            pageNumber++;
            if (pageNumber > ((countOfPages)))
            {
                ev.HasMorePages = false;

            }
            else
            {
                ev.HasMorePages = true;
            }
        }

        /// <summary>
        /// Draws the title spread and the current page of the body spread into place. When printAll
        /// is false, it also computes its own centred layout and hides the management box for the
        /// duration of the drawing.
        /// </summary>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            // This light colour is written back to the 3x3 title cells once drawing is finished.
            // The cells are white while drawing.
            Color oldColorForHolder = Color.FromArgb(235, 235, 241);

            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    fpSpreadTitle.Sheets[0].Cells[i, j].BackColor = Color.White;
                }
            }

            if (!printAll)
            {
                Rectangle centerrect = Rectangle.Empty;
                Rectangle place0 = Rectangle.Empty;
                restore = false;
            }

            try
            {
                StringFormat centerformat = new StringFormat();
                centerformat.Alignment = StringAlignment.Center;
                centerformat.FormatFlags = StringFormatFlags.LineLimit;

                // Outside a print job, PrintTo is self-contained: it computes the rectangles the
                // same way PrintPage does and always draws body page 1.
                if (!printAll)
                {
                    // The management box is hidden only if it was visible, and restore records
                    // that it must be shown again in finally.
                    if (groupBoxManage.Visible)
                    {
                        groupBoxManage.Visible = false;
                        panelManagement_Resize(null, null);
                        Application.DoEvents();
                        restore = true;
                    }

                    placeTitle = place;
                    placeBody = place;

                    int allHeights = fpSpreadTitle.Height + fpSpread1.Height;
                    double part1 = ((double)fpSpreadTitle.Height) / ((double)allHeights);
                    double part2 = ((double)fpSpread1.Height) / ((double)allHeights);

                    int addition = 0;

                    if (fpSpread1.Width < place.Width)
                    {
                        addition = (place.Width - fpSpread1.Width) / 2;
                        placeBody.X = place.Left + addition;
                        placeBody.Width = fpSpread1.Width;
                        placeTitle.X = place.Left + addition;
                        placeTitle.Width = fpSpreadTitle.Width;
                    }
                    else
                    {
                        placeBody.X = place.Left;
                        placeBody.Width = place.Width;
                        placeTitle.X = place.Left;
                        placeTitle.Width = place.Width;
                    }
                    if (allHeights < place.Height)
                    {
                        addition = (place.Height - allHeights) / 2;
                        placeTitle.Y = place.Top + addition;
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

                    pageNumber = 1;
                    PrintInfo pi = new PrintInfo();
                    pi.ShowColumnHeaders = false;
                    pi.ShowRowHeaders = false;
                    pi.ShowBorder = false;

                    fpSpreadTitle.SetPrintInfo(pi, 0);
                    fpSpread1.SetPrintInfo(pi, 0);
                }
                // The title spread always prints its first page. The body prints pageNumber, which
                // PrintPage advances during a print job.
                if (topLeft)
                {
                    fpSpreadTitle.OwnerPrintDraw(graphics, placeTitle, 0, 1);
                    fpSpread1.OwnerPrintDraw(graphics, placeBody, 0, pageNumber);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // During a print job, colours and the management box are restored only on the last
                // page, so earlier pages keep the white print look.
                if (!printAll || (pageNumber == countOfPages))
                {
                    for (int i = 0; i < 3; i++)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            fpSpreadTitle.Sheets[0].Cells[i, j].BackColor = oldColorForHolder;
                        }
                    }
                    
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
        /// With no writer given, the tables are written to a new CSV in the user's Temp folder and
        /// then opened in Excel. With a writer given, they are appended to that shared stream, and
        /// the caller is left to open it. Any exception is ignored.
        /// </summary>
        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            try
            {
                if (exportWriterCollector == null)
                {
                    // The file name joins the state key, ticker, compare code, compare ticker and
                    // the current tick count, so each export gets its own file.
                    string exportFile = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv", ConstantsHolder.userRootDir,
                        action.initStateKey, context.ticker,
                        context.compareCode, context.compareTicker, DateTime.Now.Ticks.ToString());

                    System.Text.Encoding encoding = new System.Text.ASCIIEncoding();
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    // Spaces are stripped from the file name only. The directory part keeps its
                    // spaces.
                    exportFile = Path.Combine(Path.GetDirectoryName(exportFile), Path.GetFileName(exportFile).Replace(" ", ""));

                    // The writer uses ASCII encoding and append mode, and it is closed before
                    // Excel is opened on the file.
                    using (StreamWriter exportWriter = new StreamWriter(exportFile, true, encoding))
                    {
                        CollectDataToExcel(exportWriter);

                    }

                    CallExcelWithExportData(exportFile);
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
        /// Writes the title spread first and the data spread after it, so the title rows come first
        /// in the CSV.
        /// </summary>
        private void CollectDataToExcel(StreamWriter exportWriter)
        {
            ExportTableDataToExcel(exportWriter, null, this.fpSpreadTitle, true, false);
            ExportTableDataToExcel(exportWriter, null, this.fpSpread1, true, false);
        }

        /// <summary>
        /// Opens a modal clipboard dialog without headers and disposes it after it closes.
        /// </summary>
        public override void CopyToClipBoard()
        {
            ClipBoard cb = new ClipBoard(action);
            InitClipboardSelection(cb.clipboardSelection);
            cb.WithHeader = false;
            cb.ShowDialog();
            cb.Dispose();
        }

        /// <summary>
        /// Only the top-left quadrant holds content. Scrollbars are removed so the captured image
        /// shows no scrollbar, then the horizontal policy is set back to AsNeeded and the vertical
        /// policy and the management box go back to their previous state.
        /// </summary>
        public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            if (!topLeft)
            {
                return;
            }

            bool manageWasVisible = groupBoxManage.Visible;
            ScrollBarPolicy oldVerticalPolicy = fpSpread1.VerticalScrollBarPolicy;

            groupBoxManage.Visible = false;
            panelManagement_Resize(null, null);

            // The capture takes the right panel's window, so only the table area is copied.
            IntPtr roundHandle = rightPanel.Handle;

            fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            fpSpread1.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
            fpSpread1.Refresh();
            // DoEvents lets the spread repaint without scrollbars before the window is captured.
            Application.DoEvents();

            CommonFunctions.CopyToClipboard(roundHandle, rightPanel.Width, rightPanel.Height, true);

            fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            fpSpread1.VerticalScrollBarPolicy = oldVerticalPolicy;
            fpSpread1.Refresh();

            groupBoxManage.Visible = manageWasVisible;
            panelManagement_Resize(null, null);
            Application.DoEvents();
        }

        /// <summary>
        /// Stores the action. For the "FinancialRatiosTable" key, both chart series are switched
        /// off and the menu item reads "As Line" before the data loads.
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
        /// Sets a default index first: 5 for annual, 3 for quarterly. It then overrides that index
        /// when the lower-cased key is one of the known keys. A null or unknown key keeps the
        /// default. For example, "Year20" selects index 6.
        /// </summary>
        private void SetFiscalHistoryByHistoryInterval(string histInterval)
        {
            if (rbAnnual.Checked)
            {
                comboBoxHistory.SelectedIndex = 5;
            }
            else
            {
                comboBoxHistory.SelectedIndex = 3;
            }

            if (histInterval == null)
                return;

            string histInt = histInterval.ToLower();

            switch (histInt)
            {
                // "def" selects the same index as "year10".
                case "def":
                    comboBoxHistory.SelectedIndex = 4;
                    break;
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
            }
        }

        /// <summary>
        /// When putToHistory is set, the action is added to navigation history and the refresh is
        /// timed as a statistics step. Otherwise it only redisplays.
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
            
            // Applies the same chart defaults as Display, because the action key can differ after
            // a context change.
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

        /// <summary>
        /// Rebuilds the requests, clears the chart and spread, and queries the server for the
        /// context ticker with monthly frequency and no exclusion. If the query succeeds, every
        /// series gets its response, and the table is filled.
        /// </summary>
        public override void DoDisplay()
        {
            // The button panel is hidden whenever the holder is embedded in a custom view or
            // report, in either design or run mode.
            if (whoI == whoIam.partOfCustomViewOnDesignTime || whoI == whoIam.partOfCustomView ||
                whoI == whoIam.partOfReport || whoI == whoIam.partOfReportOnEditTime)
            {
                panelButtons.Visible = false;
            }
            firstValidIndex = -1;
            KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.monthly;

            InitRequests(action.initStateKey);

            ClearFloatChart();
            ClearSpread();

            string excludeKey = "NONE";
            string excludeValue = string.Empty;

            if (requestManager.TS_RequestToWebServer(context.ticker, "TKR",
                excludeKey, excludeValue, action.initStateKey, frequency, frequency, frequency))
            {
                string dataKey = null;

                // The series collections are read with keys 1 to Count, so the key is i + 1.
                // firstValidIndex records the zero-based position of the first series that has any
                // dates. It is checked across the quarterly series first and then the annual ones.
                for (int i = 0; i < dataContainer.dataQ.Count; i++)
                {
                    dataKey = dataContainer.dataQ[i + 1].dataName;
                    dataContainer.dataQ[i + 1].responseDate = requestManager.GetResponseByKey(action.initStateKey, dataKey, null, null, "D");
                    dataContainer.dataQ[i + 1].responseValue = requestManager.GetResponseByKey(action.initStateKey, dataKey, null, null, "V");
                    if (firstValidIndex == -1 && dataContainer.dataQ[i + 1].responseDate.Length > 0)
                    {
                        firstValidIndex = i;
                    }
                }

                for (int i = 0; i < dataContainer.dataA.Count; i++)
                {
                    dataKey = dataContainer.dataA[i + 1].dataName;
                    dataContainer.dataA[i + 1].responseDate = requestManager.GetResponseByKey(action.initStateKey, dataKey, null, null, "D");
                    dataContainer.dataA[i + 1].responseValue = requestManager.GetResponseByKey(action.initStateKey, dataKey, null, null, "V");
                    if (firstValidIndex == -1 && dataContainer.dataA[i + 1].responseDate.Length > 0)
                    {
                        firstValidIndex = i;
                    }
                }

                this.FillDataByKeys();
            }
        }

        /// <summary>
        /// Filling the table goes through correctTopView with a fixed cell key.
        /// </summary>
        private void FillDataByKeys()
        {
            correctTopView("tkrFakeCell");
        }

        /// <summary>
        /// Filters each quarterly series to rows whose date is valid and maps to a fiscal quarter
        /// label Q1 to Q4. Dates and values are then rebuilt from the kept row positions. A series
        /// with no values is left unchanged.
        /// </summary>
        private void PrepareQuoterlyData()
        {
            int j = 0;
            int i = 0;
            int minIndex = 0;
            int maxIndex = 0;

            BaseContextControl ctx = mainForm.executeManager.GetContextControl();
            DateTime lastFiscalYearDate = ctx.LastComplitedFiscalYearDate;
            DateTime LastComplitedFiscalQuoterDate = ctx.LastComplitedFiscalQuoterDate;
            string lastReportDate = ctx.LastReportDate;

            for (j = 0; j < dataContainer.dataQ.Count; j++)
            {
                List<int> indeces = new List<int>();
                List<DataRow> newdates = new List<DataRow>();
                List<DataRow> newvalues = new List<DataRow>();

                minIndex = 0;
                maxIndex = dataContainer.dataQ[j + 1].responseDate.Length - 1;

                string[] quoterAndDate = new string[2];

                bool lastAdded = false;
                for (i = minIndex; i <= maxIndex; i++)
                {
                    string date = (string)dataContainer.dataQ[j + 1].responseDate[i]["value"];
                    if (!CommonFunctions.ValidateDate(date))
                    {
                        continue;
                    }
                    quoterAndDate[0] = string.Empty;
                    quoterAndDate[1] = string.Empty;

                    // The helper fills slot 0 with the fiscal quarter label and slot 1 with the
                    // date. If either slot stays empty, the row is skipped.
                    FinancialStatements.FinancialStatements.GetFiscalQuoterAndDate(ref quoterAndDate, date, lastFiscalMonth, lastFiscalYearDate);

                    if (quoterAndDate[0] == string.Empty || quoterAndDate[1] == string.Empty)
                    {
                        continue;
                    }

                    if (!(quoterAndDate[0].IndexOf("Q1") != -1 || quoterAndDate[0].IndexOf("Q2") != -1 ||
                        quoterAndDate[0].IndexOf("Q3") != -1 || quoterAndDate[0].IndexOf("Q4") != -1))
                    {
                        continue;
                    }

                    // Until a row has been kept, a valid last report date drops rows dated after
                    // it. Once one row is kept, the rest are kept without this check. For example,
                    // with a last report date of 2024-06-30 and dates 2024-09-30, 2024-06-30,
                    // 2024-03-31, the first is dropped and the other two are kept. An invalid last
                    // report date keeps every quarter row.
                    if (!lastAdded && CommonFunctions.ValidateDate(lastReportDate))
                    {
                        DateTime lastReport = Convert.ToDateTime(lastReportDate);
                        DateTime quoter = Convert.ToDateTime(date);
                        if (DateTime.Compare(lastReport, quoter) >= 0)
                        {
                            indeces.Add(i);
                            lastAdded = true;
                        }
                    }
                    else
                    {
                        indeces.Add(i);
                        lastAdded = true;
                    }
                }

                minIndex = 0;
                maxIndex = indeces.Count - 1;

                newdates.Clear();
                newvalues.Clear();

                if (dataContainer.dataQ[j + 1].responseValue.Length > 0)
                {
                    for (i = minIndex; i <= maxIndex; i++)
                    {
                        // Kept positions beyond the end of the value array are skipped, so the
                        // rebuilt date and value arrays stay the same length.
                        if (indeces[i] < dataContainer.dataQ[j + 1].responseValue.Length)
                        {
                            newdates.Add(dataContainer.dataQ[j + 1].responseDate[indeces[i]]);
                            newvalues.Add(dataContainer.dataQ[j + 1].responseValue[indeces[i]]);
                        }
                    }

                    dataContainer.dataQ[j + 1].responseDate = newdates.ToArray();
                    dataContainer.dataQ[j + 1].responseValue = newvalues.ToArray();
                }
            }
        }
    }
}
