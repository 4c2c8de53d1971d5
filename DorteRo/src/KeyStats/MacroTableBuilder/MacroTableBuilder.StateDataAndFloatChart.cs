/*
 * Supplies the macro table view's printing, clipboard copy, CSV export, data loading and the
 * floating chart that opens from a table row. Display downloads three text files, loads two of
 * them as XML (series information and category structure) and fills the category combo box, then
 * keeps the third as raw text that CollectDataDictionaryBySelectedEconomics parses into one chart
 * series per ID. Print, PrintPage and PrintTo share the fields printAll, pi, placeBody, pageNumber
 * and countOfPages: Print sets them, PrintPage computes the layout for each page, and PrintTo
 * draws into placeBody. Mouse handlers highlight column 1 of rows after the fourth and open the
 * floating chart for the clicked row, placed beside or above it.
 */
#pragma warning disable CA1416

using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;

namespace DorteRo.KeyStats.MacroTableBuilder
{
    public partial class MacroTableBuilder : BaseHolderControl
    {
        /// <summary>
        /// Keeps the action description, which later supplies the print document name and the
        /// export file key, and then calls ClearSpread.
        /// </summary>
        public override void InitState(ActionDescription ad)
        {
            this.action = ad;
            string initStateKey = ad.initStateKey;
            ClearSpread();
        }

        /// <summary>
        /// Ties the selection to this holder and offers one view: only the first of the four view
        /// flags is true, and only it gets a label.
        /// </summary>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
        }

        /// <summary>
        /// Only the top-left area exists in this view, so CopyToClipBoard(bool, ...) and PrintTo
        /// act only when topLeft is true.
        /// </summary>
        public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            topLeft = true;
            topRight = false;
            bottomLeft = false;
            bottomRight = false;
        }

        /// <summary>
        /// A bitmap of the current window is shown on imagePanel in front of everything while
        /// rightPanel is undocked and resized to a fixed page-shaped rectangle for printing.
        /// PrintDocument.Print raises PrintPage once per page until HasMorePages is false. The
        /// finally block runs whether printing worked or threw: it docks rightPanel again, repeats
        /// the resize logic and removes the snapshot.
        /// </summary>
        public override void Print(bool in_addCompanyInfo)
        {
            Rectangle placeForPrint = Rectangle.Empty;
            Rectangle pageProportions = new Rectangle(0, 0, 902, 692);
            Bitmap img = null;
            // The print info field is rebuilt on every print; PrintPage passes it to the spread on
            // each page.
            pi = null;
            try
            {
                IntPtr hWnd = this.Handle;
                ZBaseWrapper.SIZE size;
                size.cx = Width;
                size.cy = Height;
                img = CommonFunctions.GetImageFromHandle(hWnd, size);
                imagePanel.BackgroundImage = img;
                imagePanel.BringToFront();
                rightPanel.Dock = DockStyle.None;
                rightPanel.Bounds = pageProportions;

                placeBody = Rectangle.Empty;

                try
                {
                    // printAll tells PrintTo to draw into the placeBody computed by PrintPage
                    // instead of computing its own; pageNumber and countOfPages drive the page
                    // loop.
                    printAll = true;
                    pageNumber = 1;
                    countOfPages = 1;
                    restore = false;

                    System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                    pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintPage);


                    pi = new FarPoint.Win.Spread.PrintInfo();
                    // A clone of the saved printer settings is used, so changes made to this
                    // document do not touch the shared object; with no saved settings, printing
                    // defaults to landscape.
                    if (mainForm.printerSettings != null)
                    {
                        pd.PrinterSettings = (System.Drawing.Printing.PrinterSettings)mainForm.printerSettings.Clone();
                    }
                    else
                    {
                        pd.DefaultPageSettings.Landscape = true;
                    }
                    // The spread's print orientation follows the page settings chosen above, so
                    // table and page agree.
                    pi.Orientation = pd.DefaultPageSettings.Landscape
                                         ? FarPoint.Win.Spread.PrintOrientation.Landscape
                                         : FarPoint.Win.Spread.PrintOrientation.Portrait;
                    pi.ShowColumnHeaders = false;
                    pi.ShowRowHeaders = false;
                    pi.ShowBorder = false;
                    // When pages are combined into one PDF, every print gets the same generic
                    // document name; otherwise the action title is used.
                    pd.DocumentName = (mainForm.combineToOnePdf) ? "document" : action.title;
                    pd.Print();

                    // The handler is detached before the document is disposed.
                    pd.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(PrintPage);
                    pd.Dispose();
                    pd = null;
                }

                catch (Exception ex)
                {
                    // The error is reported and shown to the user; the finally block still
                    // restores the panels.
                    CommonFunctions.ExceptionReport(ex, "Try Print Surprise Activity");
                    MessageBox.Show(ex.Message);
                }
            }
            finally
            {
                printAll = false;
                this.Cursor = Cursors.Default;
                rightPanel.Dock = DockStyle.Fill;
                // Passing nulls is enough because the handler only calls ResizeSpread, which
                // recomputes zoom and bounds for the docked size.
                rightPanel_SizeChanged(null, null);
                placeBody = Rectangle.Empty;
                imagePanel.SendToBack();
                imagePanel.BackgroundImage = null;
                img = null;                
            }
        }

        /// <summary>
        /// Draws one page: the date at the top right, the spread body, footer text at the bottom
        /// left, the page number at the bottom right, and a frame around the margins. Despite its
        /// name, bodyBottom is the top margin plus one. With margins at left 50, top 50, width 1000
        /// and height 700: bodyLeft is 51, bodyBottom 51, bodyTop 67, and placeForPrint is (51, 67,
        /// 998, 641).
        /// </summary>
        public override void PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            float bodyTop = 0;
            float bodyLeft = ev.MarginBounds.Left + 1;
            float bodyBottom = ev.MarginBounds.Top + 1;
            float heightOfAux = 8;

            FpSpread spread = fpSpread_MacroTable;
            StringFormat firstSF = new StringFormat();
            firstSF.Alignment = StringAlignment.Far;

            Font footerFont = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point,
                                           ((byte)(0)));
            ev.Graphics.DrawString(DateTime.Now.ToString("MMM dd, yyyy"), footerFont, Brushes.Black,
                                   bodyLeft + ev.MarginBounds.Width, bodyBottom, firstSF);

            bodyTop = bodyBottom + heightOfAux * 2f;
            Rectangle placeForPrint = new Rectangle((int)bodyLeft, (int)bodyTop, ev.MarginBounds.Width - 2, (int)(ev.MarginBounds.Height - 3 - heightOfAux * 7f));
            placeBody = placeForPrint;
            int offsetOfX = 0;
            // A spread narrower than the print area is centred. In the example above, a spread 800
            // wide gives an offset of (998 - 800) / 2 = 99, so placeBody starts at X 150 with
            // width 800.
            if (spread.Width < placeForPrint.Width)
            {
                offsetOfX = (placeForPrint.Width - spread.Width) / 2;
                placeBody.X = placeForPrint.Left + offsetOfX;
                placeBody.Width = spread.Width;
            }
            else
            {
                placeBody.X = placeForPrint.Left;
                placeBody.Width = placeForPrint.Width;
            }
            spread.Bounds = placeBody;
            spread.SetPrintInfo(pi, 0);
            // The page count is recalculated on every page from the spread's own pagination of
            // placeForPrint.
            countOfPages = spread.GetOwnerPrintPageCount(ev.Graphics, placeForPrint, 0);
            // With printAll true, PrintTo skips its own layout and draws page pageNumber into the
            // placeBody set above.
            PrintTo(ev.Graphics, placeForPrint, true, false, false, false);

            // The settings choose between a fixed standard notice and a user-defined footer title.
            string footerText = DorteRo.Properties.Settings.Default.StandardHeaderAndFooter ? @"Copyright © 2007-2025 Northwind Analytics, Inc. All Rights reserved." : DorteRo.Properties.Settings.Default.FooterTitle;
            firstSF.Alignment = StringAlignment.Near;
            ev.Graphics.DrawString(footerText, footerFont, Brushes.Black, bodyLeft, bodyBottom + ev.MarginBounds.Height - heightOfAux - 2f, firstSF);
            string footerPageNumberText = string.Format("Page {0}", pageNumber);
            firstSF.Alignment = StringAlignment.Far;
            ev.Graphics.DrawString(footerPageNumberText, footerFont, Brushes.Black, bodyLeft + ev.MarginBounds.Width - 2f, bodyBottom + ev.MarginBounds.Height - heightOfAux - 2f, firstSF);
            Pen pen = new Pen(Color.Black);
            // The frame extends 10 units beyond a margin only when that margin is larger than 10;
            // otherwise it lies on the margin. The width and height grow by 20 only when the left
            // and top margins allow it.
            Rectangle frameRectangle = new Rectangle(ev.MarginBounds.Left > 10 ? ev.MarginBounds.Left - 10 : ev.MarginBounds.Left, ev.MarginBounds.Top > 10 ? ev.MarginBounds.Top - 10 : ev.MarginBounds.Top,
                                        ev.MarginBounds.Left > 10 ? ev.MarginBounds.Width + 20 : ev.MarginBounds.Width, ev.MarginBounds.Top > 10 ? ev.MarginBounds.Height + 20 : ev.MarginBounds.Height);
            ev.Graphics.DrawRectangle(pen, frameRectangle);
            pen.Dispose();

            // Advances to the next page. With three pages, HasMorePages is true after pages 1 and
            // 2 (pageNumber 2 and 3), and false after page 3 (pageNumber 4 > 3).
            pageNumber++;
            if (pageNumber > countOfPages)
            {
                ev.HasMorePages = false;
            }
            else
            {
                ev.HasMorePages = true;
            }
        }

        /// <summary>
        /// When printAll is false, this is a one-off draw into place: placeBody is computed here,
        /// pageNumber is reset to 1 and a local print info without headers or border is applied.
        /// When printAll is true, it uses the layout and page number that PrintPage prepared.
        /// </summary>
        public override void PrintTo(Graphics graphics, Rectangle place,
            bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            Color bppKgcolor = Color.FromArgb(235, 235, 241);
            if (!printAll)
            {
                Rectangle oldPlace = Rectangle.Empty;
                Rectangle oldPlaceBody = Rectangle.Empty;
                restore = false;

            }
            try
            {
                FpSpread spread = fpSpread_MacroTable;
                StringFormat firstSF = new StringFormat();
                firstSF.Alignment = StringAlignment.Center;

                firstSF.FormatFlags = StringFormatFlags.LineLimit;

                if (!printAll)
                {

                    placeBody = place;
                    int offsetOfXY = 0;

                    // Centres horizontally as PrintPage does; placeBody keeps place's Y, and its
                    // height is reduced to the spread height when the spread is shorter.
                    if (spread.Width < place.Width)
                    {
                        offsetOfXY = (place.Width - spread.Width) / 2;
                        placeBody.X = place.Left + offsetOfXY;
                        placeBody.Width = fpSpread_MacroTable.Width;
                    }
                    else
                    {
                        placeBody.X = place.Left;
                        placeBody.Width = place.Width;
                    }

                    if (spread.Height < place.Height)
                    {
                        offsetOfXY = (place.Height - spread.Height) / 2;
                        placeBody.Height = spread.Height;
                    }



                    pageNumber = 1;

                    // This local print info hides the field of the same name, so the field that
                    // Print set up is not changed here.
                    PrintInfo pi = new PrintInfo();
                    pi.ShowColumnHeaders = false;
                    pi.ShowRowHeaders = false;
                    pi.ShowBorder = false;
                    fpSpread_MacroTable.SetPrintInfo(pi, 0);
                }
                if (topLeft)
                {

                    // Draws the current page of sheet 0; any exception from the drawing is caught
                    // below and not reported.
                    spread.OwnerPrintDraw(graphics, placeBody, 0, pageNumber);
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (!printAll || pageNumber == countOfPages)
                {
                    if (restore)
                    {
                        restore = false;
                        Application.DoEvents();
                    }
                }
            }
        }

        /// <summary>
        /// The export content comes from the base class's table export of the macro spread, written
        /// to the given writer.
        /// </summary>
        private void CollectDataToExcel(StreamWriter exportWriter)
        {
            base.ExportTableDataToExcel(exportWriter, null, fpSpread_MacroTable, true, false);
        }

        /// <summary>
        /// Opens the clipboard dialog modally, set up by InitClipboardSelection and without a
        /// header, and disposes it after the dialog closes.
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
        /// Both scroll bars are turned off and the spread is refreshed, with DoEvents letting the
        /// repaint finish, before the window is captured at the spread's size. Afterwards only the
        /// vertical bar is set back to AsNeeded; the horizontal policy stays Never.
        /// </summary>
        public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            if (topLeft)
            {
                IntPtr hWnd = fpSpread_MacroTable.Handle;
                FpSpread spread = fpSpread_MacroTable;
                spread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                spread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                spread.Refresh();
                System.Windows.Forms.Application.DoEvents();
                CommonFunctions.CopyToClipboard(hWnd, spread.Width, spread.Height, true);
                spread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
                spread.Refresh();
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// The download and load order matters: the category list must exist before
        /// CollectForSelectedCategoryEconomicsIDs reads the combo selection. downloadFlag holds the
        /// result of the last file step that ran. If the structure file is missing, the flag keeps
        /// the result of the information step, and the data file is downloaded here only when the
        /// flag is true. The three Collect steps run either way.
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            bool downloadFlag = false;
            string tailName = "EconomicSeriesInformation.txt";
            string file = ConstantsHolder.commandDir + "\\" + tailName;
            string urlDest = SettingsURLs.Default.Downloads + "/downloads";
            CommonFunctions.DownloadFile(urlDest, tailName, file, 4000, "Economic Series Information", false);
            if (File.Exists(file))
            {
                try
                {
                    string content = File.ReadAllText(file);
                    // A file that fails to read or parse leaves downloadFlag false, and
                    // docInformation keeps whatever it held before.
                    docInformation.LoadXml(content);
                    downloadFlag = true;
                }
                catch (Exception ex)
                {
                    downloadFlag = false;
                }
            }
            tailName = "EconomicCategorysStructure.txt";
            file = ConstantsHolder.commandDir + "\\" + tailName;
            urlDest = SettingsURLs.Default.Downloads + "/downloads";
            CommonFunctions.DownloadFile(urlDest, tailName, file, 4000, "Economic Categorys Structure", false);
            if (File.Exists(file))
            {
                try
                {
                    string content = File.ReadAllText(file);
                    docStructure.LoadXml(content);
                    XmlNodeList categorys = docStructure.SelectNodes("root/category");
                    comboBoxAggFilter.Items.Clear();
                    string[] items = new string[categorys.Count];
                    for (int i = 0; i < categorys.Count; i++)
                    {
                        // Each category's name is the text of its first child's first child. With
                        // no categories, setting SelectedIndex to 0 throws, and the catch turns
                        // that into downloadFlag false.
                        comboBoxAggFilter.Items.Add(categorys[i].ChildNodes[0].ChildNodes[0].Value);
                    }
                    comboBoxAggFilter.SelectedIndex = 0;
                    downloadFlag = true;
                }
                catch (Exception ex)
                {
                    downloadFlag = false;
                }
            }
            if (downloadFlag)
            {
                downloadFlag = DowoadEconomicsData();
            }
            // Data flows from the selected category's IDs, to their series information, to their
            // parsed chart series; each step reads the fields set by the one before.
            CollectForSelectedCategoryEconomicsIDs();
            CollectInfoAboutSelectedEconomics();
            CollectDataDictionaryBySelectedEconomics();
            byClick = false;
            if (ad != null)
            {
                action = ad;
            }
            DoDisplay();
        }

        /// <summary>
        /// Returns true only if the file exists after the download attempt and reads without error.
        /// Otherwise economicsData keeps its previous value, which may be null.
        /// </summary>
        private bool DowoadEconomicsData()
        {
            bool downloadFlag = false;
            string tailName = "EconomicsData.txt";
            string file = ConstantsHolder.commandDir + "\\" + tailName;
            string urlDest = SettingsURLs.Default.Downloads + "/downloads";
            CommonFunctions.DownloadFile(urlDest, tailName, file, 4000, "Economic Data", false);
            if (File.Exists(file))
            {
                try
                {
                    economicsData = File.ReadAllText(file);
                    downloadFlag = true;
                }
                catch (Exception ex)
                {
                    downloadFlag = false;
                }
            }
            return downloadFlag;
        }

        /// <summary>
        /// A combo index of -1, or an index past the end of the category list (for which
        /// XmlNodeList's indexer returns null), gives an empty ID list. Otherwise the IDs are the
        /// text of the first child of each child of the category's last child, in document order.
        /// </summary>
        private void CollectForSelectedCategoryEconomicsIDs()
        {
            selectedCategoryIndex = comboBoxAggFilter.SelectedIndex;
            XmlNodeList categorys = docStructure.SelectNodes("root/category");
            if (selectedCategoryIndex < 0 || categorys[selectedCategoryIndex] == null)
            {
                selectedEconomics = new string[0];
                return;
            }
            selectedCategory = categorys[selectedCategoryIndex].ChildNodes[0].ChildNodes[0].Value;
            int countEconomics = categorys[selectedCategoryIndex].LastChild.ChildNodes.Count;
            XmlNodeList nodeEconomics = categorys[selectedCategoryIndex].LastChild.ChildNodes;
            selectedEconomics = new string[countEconomics];
            for (int i = 0; i < countEconomics; i++)
            {
                selectedEconomics[i] = nodeEconomics[i].FirstChild.Value;
            }
        }

        /// <summary>
        /// Keeps the series element for each selected ID. If several series share an ID, only the
        /// first in document order is stored; IDs with no series are simply absent.
        /// </summary>
        private void CollectInfoAboutSelectedEconomics()
        {
            selectedEconomicsInfo.Clear();
            XmlNodeList seriesInformation = docInformation.SelectNodes("seriesInformation/series");
            for (int i=0; i < seriesInformation.Count; i++)
            {
                string econID = seriesInformation[i].FirstChild.FirstChild.Value;
                if (selectedEconomics.Contains(econID))
                {
                    if (!selectedEconomicsInfo.ContainsKey(econID))
                    {
                        selectedEconomicsInfo.Add(econID, seriesInformation[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the ID-to-series map from economicsData. It fetches the data file first if
        /// nothing has been loaded yet; if that fails too, the text is treated as empty and the map
        /// stays empty.
        /// </summary>
        private void CollectDataDictionaryBySelectedEconomics()
        {
            StepPerformance SP70 = StatisticsManager.currentAction.AddStep("\t\tCollect result from FRED Request");
            if (economicsData == null)
            {
                DowoadEconomicsData();
            }

            economicsCollection.Clear();
            string[] records = (economicsData ?? string.Empty).Split('|');

            // Records are separated by '|' and hold an ID followed by value/date pairs. For
            // example, "X,1.5,d1,2.0,d2" gives ID X with points (d1, 1.5) and (d2, 2.0). Values
            // are parsed with the invariant culture and dates with the current culture.
            for (int i = 0; i < records.Length; i++)
            {
                int code = records[i].IndexOf(',');
                if (code != -1)
                {
                    string stats = records[i].Substring(code + 1);
                    string econID = records[i].Substring(0, code);
                    string[] splitStats = stats.Split(',');
                    int countOfRecords = 0, j;
                    try
                    {
                        Line pr1 = new Line();
                        // The loop needs both members of a pair, so a trailing value without a
                        // date is skipped.
                        for (j = 0; j < splitStats.Length - 1; )
                        {
                            pr1.Add(Convert.ToDateTime(splitStats[j + 1]), Convert.ToDouble(splitStats[j], CultureInfo.InvariantCulture));
                            j = j + 2;
                            countOfRecords++;
                        }
                       
                        // A parse error anywhere in a record, or a failing Add, drops that whole
                        // record and leaves the other records unaffected; records without a comma
                        // are skipped.
                        economicsCollection.Add(econID, pr1);
                    } 
                    catch(Exception ex)
                    {
                    }
                }
               
            }
            SP70.FinishStep();
        }
        private void CorrectMaxDateByFuture()
        {
            // Moves maxEnabledDate to the latest key in futureActivity. The keys are sorted as
            // strings, so for keys that begin with yyyyMMdd the last one in the list is the latest
            // date. An empty or null dictionary leaves maxEnabledDate unchanged.
            if (futureActivity != null && futureActivity.Count > 0)
            {
                listDatesOfFutureActivity = futureActivity.Keys.ToList();
                listDatesOfFutureActivity.Sort();
                string lastFurureDate = listDatesOfFutureActivity[listDatesOfFutureActivity.Count - 1];
                if (lastFurureDate.Length >= 8)
                {
                    DateTime date;
                    // Keys are expected to begin with yyyyMMdd and are rearranged to MM/dd/yyyy,
                    // e.g. "20250314" becomes "03/14/2025"; TryParse reads it with the invariant
                    // culture, and a key that does not parse leaves maxEnabledDate unchanged.
                    string d = lastFurureDate.Substring(4, 2) + "/" + lastFurureDate.Substring(6, 2) + "/" + lastFurureDate.Substring(0, 4);
                    if (DateTime.TryParse(d, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    {
                        maxEnabledDate = date;
                    }
                }
            }
        }
        /// <summary>
        /// The history entry and the timing step are created only when putToHistory is true, which
        /// is also the only case in which allDone is non-null and finished.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            byClick = false;
            StepPerformance allDone = null;
            if (putToHistory)
            {
                mainForm.executeManager.AddHistory(action, context);
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                allDone = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }
            DoDisplay();
            if (putToHistory)
            {
                allDone.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }

        /// <summary>
        /// Shows the wait cursor, then rebuilds the table through FillDataByKeys, correctTopView
        /// and finally FillSpreadNew.
        /// </summary>
        public override void DoDisplay()
        {
            this.Cursor = Cursors.WaitCursor;
            ClearSpread();

            FillDataByKeys();
        }

        private void FillDataByKeys()
        {
            correctTopView("tkrFakeCell");
        }

        private void correctTopView(string cellName)
        {
            FillSpreadNew();
        }

        private void ClearSpread()
        {
            switch (viewMode)
            {
                case CommonFunctions.ViewMode.vmConsolidated:
                    break;
            }
        }

        /// <summary>
        /// Stripes rows from index 4 on. Rows whose column-1 cell spans 4 columns repeat the
        /// current colour without advancing it; the others alternate, starting with the light
        /// colour. For example, rows 4 (normal), 5 (spanning), 6 and 7 (normal) become light,
        /// light, white and light. Rows 0 to 3 are left as they are.
        /// </summary>
        private void SetRowsCollor(FpSpread spread)
        {
            Color currentColor = Color.White;

            Color lightColor = Color.FromArgb(235, 235, 235);
            Color darkColor = Color.White;

            int row = 0;

            int alternat = 4;
            for (; alternat < spread.Sheets[0].RowCount; alternat++)
            {
                if (spread.Sheets[0].Cells[alternat, 1].ColumnSpan == 4)
                {
                    spread.Sheets[0].Rows[alternat].BackColor = currentColor;
                }
                else
                {

                    if (Object.Equals(currentColor, darkColor))
                    {
                        currentColor = lightColor;

                    }
                    else
                    {
                        currentColor = darkColor;
                    }
                    spread.Sheets[0].Rows[alternat].BackColor = currentColor;
                }
            }
        }

        /// <summary>
        /// Tracks the pointer over column 1 in rows after the fourth: it selects the whole row
        /// under the pointer and colours that cell blue, after resetting every column-1 cell to
        /// black.
        /// </summary>
        private void spread_MouseMove(object sender, MouseEventArgs e)
        {
            FpSpread spread = sender as FpSpread;
            if (spread == null)
                return;
            int col = 0;
            int row = 0;
            int cellRight = 0;
            cellRight = (int)(spread.Sheets[0].Columns[1].Width * spread.ZoomFactor - 2);
            int mex = e.X;
            int mey = e.Y;
            bool limit = false;
            // A pointer whose X lies between the width of column 0 and cellRight (column 1's width
            // times the zoom, minus 2) is moved to cellRight for the hit test. In that band the
            // hand cursor and a tooltip with the cell text appear.
            if (mex > (int)spread.Sheets[0].Columns[0].Width && mex < cellRight)
            {
                limit = true;
                mex = cellRight;
            }
            CellRange cell = spread.GetCellFromPixel(0, 0, mex, mey);
            col = cell.Column;
            row = cell.Row;
            if ((col == 1) && (row > 3))
            {
                spread.Sheets[0].ActiveRowIndex = row;
                spread.Sheets[0].AddSelection(row, 0, 1, spread.Sheets[0].ColumnCount);

                if (limit)
                {
                    spread.SetCursor(FarPoint.Win.Spread.CursorType.Normal, Cursors.Hand);
                    toolTip1.SetToolTip(spread, (string)spread.Sheets[0].Cells[row, col].Value);
                    toolTip1.ShowAlways = true;
                }
                else
                {
                    spread.SetCursor(FarPoint.Win.Spread.CursorType.Normal, defaultCursor);
                    toolTip1.ShowAlways = false;
                    toolTip1.RemoveAll();
                }
                for (int i = 0; i < spread.Sheets[0].RowCount; i++)
                {
                    spread.Sheets[0].Cells[i, 1].ForeColor = Color.Black;
                }
                spread.Sheets[0].Cells[row, 1].ForeColor = Color.Blue;
            }
            else
            {
                spread.SetCursor(FarPoint.Win.Spread.CursorType.Normal, defaultCursor);
                for (int i = 0; i < spread.Sheets[0].RowCount; i++)
                {
                    spread.Sheets[0].Cells[i, 1].ForeColor = Color.Black;
                }
                spread.SetCursor(FarPoint.Win.Spread.CursorType.Normal, defaultCursor);
                toolTip1.ShowAlways = false;
                toolTip1.RemoveAll();
            }
        }

        /// <summary>
        /// Only a non-empty column-1 cell in a row after the fourth opens the chart. The series ID
        /// comes from the cell's Tag and the display name from its Value; all other clicks are
        /// cancelled.
        /// </summary>
        private void spread_CellClick(object sender, CellClickEventArgs e)
        {
            int col = e.Column;
            int row = e.Row;

            if ((col == 1) && (row > 3))
            {
                if ((string)(fpSpread_MacroTable_Sheet1.Cells[row, col].Value) != string.Empty)
                {
                    string econID = (string)fpSpread_MacroTable.Sheets[0].Cells[row, col].Tag;
                    string econName = (string)fpSpread_MacroTable_Sheet1.Cells[row, col].Value;
                    InitFloatChart(row, col, e, econID, econName);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The panel is hidden and DoEvents repaints before it is moved and filled. On success,
        /// line1 is activated and the bottom axis shows the last twenty years up to now.
        /// </summary>
        private void InitFloatChart(int row, int col, CellClickEventArgs e, string econID, string econName)
        {
            floatChartIsDisplayed = false;
            panelFloatChart.Visible = false;
            Application.DoEvents();
            MoveFloatChart(row, e);

            if (FillFloatChart(econID, econName) == true)
            {
                line1.Active = true;
                topChart.Axes.Bottom.SetMinMax(DateTime.Now.AddYears(-20), DateTime.Now);
                panelFloatChart.BringToFront();
                panelFloatChart.Visible = true;
                floatChartIsDisplayed = true;
                topChart.Invalidate();
                Application.DoEvents();
            }

        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            ClearFloatChart();
        }

        /// <summary>
        /// Horizontally, the panel goes to the right of column 1 when it fits within the spread's
        /// client width; otherwise it is centred, and never left of 0. Vertically, fromTop adds the
        /// title pad height, each earlier row's height plus 1, and the spread's Top. The panel goes
        /// above the row if there is room, else below it, else it is centred in rightPanel.
        /// Example: a pad of 30, spread Top 0 and ten rows of 20 before row 10 give fromTop 240; a
        /// 200-high panel then gets Top 40.
        /// </summary>
        private void MoveFloatChart(int row, CellClickEventArgs e)
        {
            System.Drawing.Rectangle spreadBounds = fpSpread_MacroTable.ClientRectangle;

            int xFor = 0;
            int cellRight = (int)(fpSpread_MacroTable.Sheets[0].Columns[0].Width + fpSpread_MacroTable.Sheets[0].Columns[1].Width);


            if (panelFloatChart.Width + cellRight <= spreadBounds.Width)
            {
                xFor = cellRight;
            }
            else
            {
                xFor = (spreadBounds.Width - panelFloatChart.Width) / 2;
            }

            panelFloatChart.Left = xFor < 0 ? 0 : xFor;

            int fromTop = panelTitlePad.Height;
            int yFor = 0;
            for (int i = 0; i < row; i++)
            {
                fromTop += ((int)fpSpread_MacroTable.Sheets[0].Rows[i].Height + 1);
            }
            fromTop += fpSpread_MacroTable.Top;

            yFor = spreadBounds.Height - fromTop - (int)fpSpread_MacroTable.Sheets[0].Rows[row].Height;
            int above = 0;
            if (fromTop >= panelFloatChart.Height)
            {
                panelFloatChart.Top = fromTop - panelFloatChart.Height;
            }
            else
            {
                if (yFor >= panelFloatChart.Height)
                {
                    panelFloatChart.Top = fromTop + (int)fpSpread_MacroTable.Sheets[0].Rows[row].Height;
                }
                else
                {
                    above = (rightPanel.Height - panelFloatChart.Height) / 2;
                    panelFloatChart.Top = above < 0 ? 0 : above;
                }
            }
        }

        /// <summary>
        /// Hides the panel, empties both series and returns the bottom axis to automatic scaling.
        /// It is used by the close button and at the start of FillFloatChart.
        /// </summary>
        private void ClearFloatChart()
        {
            floatChartIsDisplayed = false;
            panelFloatChart.Visible = false;
            panelFloatChart.SendToBack();

            line1.Clear();
            bar1.Clear();
            topChart.Axes.Bottom.Automatic = true;
        }

        /// <summary>
        /// Needs a current selection, which MouseMove creates by selecting the hovered row, and
        /// that row must come after the fourth. It returns false when there is no selection, the
        /// row is too high or the ID has no parsed series. Points are copied from the stored series
        /// into line1, which stays inactive until InitFloatChart turns it on.
        /// </summary>
        private bool FillFloatChart(string econID, string econName)
        {
            bool collect = false;
            ClearFloatChart();

            CellRange cr = fpSpread_MacroTable.Sheets[0].GetSelection(0);
            if (cr == null)
            {
                return collect;
            }
            int row = cr.Row;
            if (row > 3)
            {
                topChart.Header.Lines[0] = econName;
                line1.Clear();
                Line economic;
                if (!economicsCollection.TryGetValue(econID, out economic))
                {
                    return collect;
                }
                for (int z = 0; z < economic.XValues.Count; z++)
                {
                    line1.Add(economic.XValues[z], economic.YValues[z]);
                }
                bar1.Clear();
                line1.Active = false;
                bar1.Active = false;
                line1.Title = string.Empty;
                FillDescription(econID);
                collect = true;
            }
            return collect;
        }

        /// <summary>
        /// Clearing the selection here means FillFloatChart finds none until the pointer moves over
        /// a row again.
        /// </summary>
        private void spread_MouseLeave(object sender, System.EventArgs e)
        {
            FpSpread spread = sender as FpSpread;
            if (spread == null)
                return;
            spread.Sheets[0].ClearSelection();
            spread.SetCursor(FarPoint.Win.Spread.CursorType.Normal, defaultCursor);

        }

        /// <summary>
        /// Double clicks are cancelled so they do nothing in the table.
        /// </summary>
        private void spread_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            e.Cancel = true;
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonFunctions.main.PrintCurrentView(null);
        }

        private void rightPanel_SizeChanged(object sender, EventArgs e)
        {
            ResizeSpread();
        }

        /// <summary>
        /// Scales the spread to the panel width. The coefficient works out to width / 1514, limited
        /// to between 0.1 and 3.99, and is used both for the bounds and as the zoom factor. A panel
        /// 757 wide gives 0.5, width 757 and Left 0. A panel 7000 wide gives about 4.62, which is
        /// clamped to 3.99, so width 6040 and Left (7000 - 6040) / 2 = 480.
        /// </summary>
        private void ResizeSpread()
        {
            int i = 0;
            int colWidth = 1514;
            int contentHeight = 0;
            System.Drawing.Rectangle spreadBounds = fpSpread_MacroTable.Bounds;
            for (i = 0; i < fpSpread_MacroTable.Sheets[0].RowCount; i++)
            {
                contentHeight += (int)fpSpread_MacroTable.Sheets[0].Rows[i].Height;
            }
            System.Drawing.Rectangle propotions = new System.Drawing.Rectangle(0, 0, rightPanel.Width, rightPanel.Height);
            double coefficient = 1.00;
            double delta = 0.00;
            delta = ((double)propotions.Width - (double)colWidth) / colWidth;
            if (delta > 0)
            {
                coefficient += delta;
            }
            else if (delta < 0)
            {
                coefficient += delta;
            }
            if (coefficient > 4)
            {
                coefficient = 3.99;
            }
            else if (coefficient < 0.1)
            {
                coefficient = 0.1;
            }
            colWidth = (int)(colWidth * coefficient);

            if (propotions.Width < colWidth)
            {
                spreadBounds.Width = propotions.Width;
            }
            else
            {
                spreadBounds.Width = colWidth;
            }

            spreadBounds.Height = propotions.Height;
            fpSpread_MacroTable.Bounds = spreadBounds;

            // User zoom is switched on only while the zoom factor is assigned and is off again
            // afterwards.
            fpSpread_MacroTable.AllowUserZoom = true;
            fpSpread_MacroTable.ZoomFactor = (float)coefficient;
            fpSpread_MacroTable.AllowUserZoom = false;

            fpSpread_MacroTable.Left = (propotions.Width - fpSpread_MacroTable.Width) / 2;
            fpSpread_MacroTable.Top = 0;
        }

        private void exportDataToExelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportDataToExcel(null);
        }

        /// <summary>
        /// With no writer passed in, the table is written to a new CSV file under the user's Temp
        /// folder, named with the action key, "MacroTable", two empty parts and the ticks, and then
        /// handed to CallExcelWithExportData. With a writer passed in, the rows go into the
        /// caller's writer, which the caller owns. Any exception ends the export silently.
        /// </summary>
        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            try
            {
                if (exportWriterCollector == null)
                {
                    // Ticks in the name make every export a new file, and spaces are removed from
                    // the file name before the file is opened.
                    string fileNameExport = String.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv", DorteRo.Constants.ConstantsHolder.userRootDir, action.initStateKey, "MacroTable", "", "", DateTime.Now.Ticks.ToString());
                    // ASCII encoding writes every non-ASCII character as '?'.
                    Encoding enc = new ASCIIEncoding();
                    StringBuilder s = new StringBuilder();
                    fileNameExport = Path.Combine(Path.GetDirectoryName(fileNameExport), Path.GetFileName(fileNameExport).Replace(" ", ""));
                    using (StreamWriter exportWriter = new StreamWriter(fileNameExport, true, enc))
                    {
                        CollectDataToExcel(exportWriter);
                    }

                    CallExcelWithExportData(fileNameExport);
                }
                else
                {
                    CollectDataToExcel(exportWriterCollector);
                }
            }
            catch (Exception ex)
            {
            }

        }

        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyToClipBoard();
        }

        /// <summary>
        /// Tooltip and combo box items are owner-drawn through shared helpers, so their look
        /// matches the rest of the application.
        /// </summary>
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }

        private void comboBoxAggFilter_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonFunctions.DrawItem(((ComboBox)sender), e);
        }

    }
}
