/*
 * Shows EPS and Sales surprise data in four quadrants, each pair being a price chart in a
 * technical level holder beside a spread table, laid out by three split containers. InitState or
 * RefreshByContext builds a new request manager through InitRequests, then DoDisplay runs the web
 * requests, fills both spreads for the current page and redraws both chart holders. Four quadrant
 * flags drive InitView, view-state text, clipboard capture and printing. Excel export fills pages
 * 4 to 1 through FillSpread, then refills the page that was showing.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.PriceActions.Technical;
using CommonPalete = DorteRo.commonManagement.CommonFunctions;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;
using FarPoint.CalcEngine;


namespace DorteRo.KeyStats.Surprise.ConsolidatedSurprise
{
    /// <summary>
    /// Consolidated Surprise (EPS + Sales).
    /// </summary>
    public partial class ConsolidatedSurpriseHolderControl : BaseHolderControl
    {
        #region Public commands
        #region QuickTicket members

        /// <summary>
        /// Recolours the whole control from the shared palette. When the control is part of a
        /// report, the report palette replaces the normal one. Both chart holders are recoloured
        /// through their own SetThemesAndColorPalette, so they follow the same mode.
        /// </summary>
        public override void SetThemesAndColorPalette()
        {
            // Set splitter container back color
            if ((whoI == whoIam.partOfReport) || (CommonPalete.commonPalete.paletteName == "lightDefault"))
            {
                // Report mode and the "lightDefault" palette share the LightSteelBlue splitter
                // colour. Every other palette gets WhiteSmoke.
                splitContainer1.BackColor = Color.LightSteelBlue;
                splitContainer2.BackColor = Color.LightSteelBlue;
                splitContainer3.BackColor = Color.LightSteelBlue;
            }
            else
            {
                splitContainer1.BackColor = Color.WhiteSmoke;
                splitContainer2.BackColor = Color.WhiteSmoke;
                splitContainer3.BackColor = Color.WhiteSmoke;
            }

            // Set main containers
            Color mainControlBackColor = CommonPalete.commonPalete.backColor;
            // These are the normal-palette defaults. The report branch below overwrites all three,
            // so later code reads only these locals.
            Color mainLabelsColor = CommonPalete.commonPalete.spreadLabelsColor;
            Color mainTextColor = CommonPalete.commonPalete.spreadBodyForeColor;
            if (whoI == whoIam.partOfReport)
            {
                mainControlBackColor = CommonPalete.commonReportPalete.backColor;
                mainLabelsColor = CommonPalete.commonReportPalete.spreadLabelsColor;
                mainTextColor = CommonPalete.commonReportPalete.spreadBodyForeColor;
            }
            // i and j walk spread rows and columns, and k walks toolbar tools. The same variables
            // are reused for both spreads.
            int i = 0, j = 0, k = 0;

            // Up left spread
            fpSpread1.Sheets[0].GrayAreaBackColor = mainControlBackColor;
            // Grid lines take the background colour, so the cell grid blends into the panel.
            fpSpread1.Sheets[0].VerticalGridLine = new GridLine(GridLineType.Flat, mainControlBackColor);
            fpSpread1.Sheets[0].HorizontalGridLine = new GridLine(GridLineType.Flat, mainControlBackColor);
            for (i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
            {
                for (j = 0; j < fpSpread1.Sheets[0].ColumnCount; j++)
                {
                    // Rows 0 and 1 are the header rows and column 0 holds the row captions, so
                    // they get the label colour. Every other cell gets the body text colour. For
                    // example, cell [1,3] is a label and cell [2,3] is body text.
                    if ((i == 0) || (i == 1) || (j == 0))
                    {
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = mainLabelsColor;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = mainTextColor;
                    }
                    fpSpread1.Sheets[0].Cells[i, j].BackColor = mainControlBackColor;
                }
            }

            // Up right spread
            fpSpread2.Sheets[0].GrayAreaBackColor = mainControlBackColor;
            // The second spread is styled cell by cell with the same header rule as the first.
            fpSpread2.Sheets[0].VerticalGridLine = new GridLine(GridLineType.Flat, mainControlBackColor);
            fpSpread2.Sheets[0].HorizontalGridLine = new GridLine(GridLineType.Flat, mainControlBackColor);
            for (i = 0; i < fpSpread2.Sheets[0].RowCount; i++)
            {
                for (j = 0; j < fpSpread2.Sheets[0].ColumnCount; j++)
                {
                    if ((i == 0) || (i == 1) || (j == 0))
                    {
                        fpSpread2.Sheets[0].Cells[i, j].ForeColor = mainLabelsColor;
                    }
                    else
                    {
                        fpSpread2.Sheets[0].Cells[i, j].ForeColor = mainTextColor;
                    }
                    fpSpread2.Sheets[0].Cells[i, j].BackColor = mainControlBackColor;
                }
            }

            // Each tool's shared appearance is set. Instance appearance exists only for tools
            // placed on a toolbar, so it is set only when InstanceProps is not null.
            for (k = 0; k < ToolbarsManager.Tools.Count; k++)
            {
                ToolbarsManager.Tools[k].SharedProps.AppearancesSmall.Appearance.BackColor = mainControlBackColor;
                ToolbarsManager.Tools[k].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = mainControlBackColor;
                if (ToolbarsManager.Tools[k].InstanceProps != null)
                {
                    ToolbarsManager.Tools[k].InstanceProps.AppearancesSmall.Appearance.BackColor = mainControlBackColor;
                    ToolbarsManager.Tools[k].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = mainControlBackColor;
                }
            }
            ToolbarsManager.Appearance.BackColor = mainControlBackColor;

            // The chart holders style themselves. Only their hosting panels and titles are
            // coloured here.
            technicalLevelHolder1.SetThemesAndColorPalette();
            technicalLevelHolder2.SetThemesAndColorPalette();
            leftTopPanel.BackColor = mainControlBackColor;
            leftBottomPanel.BackColor = mainControlBackColor;
            rightTopPanel.BackColor = mainControlBackColor;
            rightBottomPanel.BackColor = mainControlBackColor;

            tableLabel.ForeColor = mainLabelsColor;
            priceChartLabel.ForeColor = mainLabelsColor;

            tableLabel2.ForeColor = mainLabelsColor;
            priceChartLabel2.ForeColor = mainLabelsColor;
        }

        /// <summary>
        /// The minimum size is the first toolbar's width plus a 10-pixel margin. For example, a
        /// 300-pixel toolbar gives 310.
        /// </summary>
        public override int GetMinimumDimention()
        {
            return ToolbarsManager.Toolbars[0].Width + 10;
        }

        /// <summary>
        /// Writes the visible quadrants as XML that RestoreCurrentViewStateFromDescription can read
        /// back. With the bottom-left quadrant hidden the result is
        /// &lt;OutRequest&gt;&lt;viewId&gt;PAZEL:True,True,False,True&lt;/viewId&gt;&lt;/OutRequest&gt;.
        /// </summary>
        public override string CreateDescriptionOfCurrentViewState()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<OutRequest>");
            bool topLeft = true, topRight = true, bottomLeft = true, bottomRight = true;
            // The flags come from panel visibility, not from the split containers' collapse state.
            GetCurrentViewLayout(ref topLeft, ref topRight, ref bottomLeft, ref bottomRight);
            // Booleans format as "True" or "False", which is the form Convert.ToBoolean reads back
            // when the view is restored.
            string viewLayoutDescription = string.Format("PAZEL:{0},{1},{2},{3}", new object[] { topLeft, topRight, bottomLeft, bottomRight });
            builder.AppendFormat("<viewId>{0}</viewId>", viewLayoutDescription);
            builder.Append("</OutRequest>");
            return builder.ToString();
        }

        /// <summary>
        /// Restores the quadrant layout and, optionally, a palette from a description shaped like
        /// the one CreateDescriptionOfCurrentViewState writes. A null description changes nothing,
        /// not even viewId.
        /// </summary>
        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
        {
            if (description == null)
            {
                return;
            }

            // Load view description
            viewId = string.Empty;
            XmlNode node = null;
            bool p = true, a = true, z = true, el = true;
            // A missing or blank viewId node falls through to the show-everything branch.
            node = description.SelectSingleNode("OutRequest/viewId");
            if ((node != null) && (node.InnerText.Trim() != string.Empty))
            {
                viewId = node.InnerText.Trim();

                // Set desc view
                string[] vids = viewId.Substring(6).Split(new char[] { ',' });
                p = Convert.ToBoolean(vids[0]);
                a = Convert.ToBoolean(vids[1]);
                z = Convert.ToBoolean(vids[2]);
                el = Convert.ToBoolean(vids[3]);
                InitView(p, a, z, el);
            }
            else
            {
                // By default - show everything
                InitView(true, true, true, true);
            }

            // Load palette
            node = description.SelectSingleNode("OutRequest/paletteName");
            // The palette node is optional. When it is present, a new Palette is built from its
            // name and kept in paletteForExternalRequest. The control's current colours are not
            // changed here.
            if ((node != null) && (node.InnerText.Trim() != string.Empty))
            {
                string palName = node.InnerText.Trim();
                paletteForExternalRequest = new Palette();
                paletteForExternalRequest.InitPalette(palName, true);
            }
        }

        /// <summary>
        /// Applies the current sizes of the three split containers for this parent. The layout is
        /// saved only when this holder is the main container.
        /// </summary>
        public override void UpdateSplitersLayout(string parentGUID, bool holderIsMainContainer)
        {
            UpdateCurrentSplitersLayout(parentGUID, splitContainer1, splitContainer2, splitContainer3, null);
            if (holderIsMainContainer)
            {
                SaveCurrentSplitersLayout();
            }
        }

        /// <summary>
        /// This reverses the save order: for a main container the saved layout is loaded first, and
        /// then the three split containers are restored for this parent.
        /// </summary>
        public override void RestoreSplitersLayout(string parentGUID, bool holderIsMainContainer, DataTable commonCollector)
        {
            if (holderIsMainContainer)
            {
                LoadSavedSplitersLayout();
            }
            RestoreCurrentSplitersLayout(parentGUID, splitContainer1, splitContainer2, splitContainer3, null);
        }

        /// <summary>
        /// With no collector, the export goes to a new CSV file under the user Temp folder and
        /// Excel is called on it. With a collector, the rows are appended to the caller's writer
        /// and no file is created.
        /// </summary>
        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            if (exportWriterCollector == null)
            {
                // The ticks are added so that each export gets its own file name. Spaces are then
                // removed from the file name, not from the user root folder.
                string fileName = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv", new object[] { ConstantsHolder.userRootDir, action.initStateKey, context.ticker, context.compareCode, context.compareTicker, DateTime.Now.Ticks.ToString() });

                Encoding coding = new ASCIIEncoding();
                StringBuilder stb = new StringBuilder();
                // Spaces are removed only from the file-name part. For example, a ticker "AB C"
                // appears as "ABC" in the file name, while a space in the user root folder is
                // kept.
                fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileName(fileName).Replace(" ", ""));
                // The writer is opened in append mode with ASCII encoding. It is closed by the
                // using block before Excel is called, so the file is complete when it opens.
                using (StreamWriter writer = new StreamWriter(fileName, true, (Encoding)coding))
                {
                    CollectDataToExcel(writer);
                }
                // Call Excel
                CallExcelWithExportData(fileName);
            }

            else
            {
                CollectDataToExcel(exportWriterCollector);
            }
        }

        /// <summary>
        /// Builds the export table row by row. There is one StringBuilder per fpSpread1 row, and
        /// every page of both spreads is appended side by side into that row's builder.
        /// </summary>
        private void CollectDataToExcel(StreamWriter exportWriter)
        {
            // Header
            exportWriter.WriteLine();
            exportWriter.WriteLine(tableLabel.Text);
            exportWriter.WriteLine();

            // The row count is taken from fpSpread1 only, so both spreads are appended as if they
            // had this many rows.
            StringBuilder[] sb = new StringBuilder[fpSpread1.Sheets[0].RowCount];
            int i = 0;
            for (i = 0; i < sb.Length; i++)
            {
                sb[i] = new StringBuilder();
            }

            // The shown page is remembered because the loop below refills both spreads with every
            // page.
            int shownPageNumber = currentPageNumber;

            // Pages go from 4 down to 1. Only the first pass, page 4, passes true to
            // AccomulateTableData. EPS is appended before Sales on each page, so a row reads EPS
            // p4, Sales p4, EPS p3 and so on.
            for (i = 4; i >= 1; i--)
            {
                FillSpread(i, "EPS", fpSpread1);
                AccomulateTableData(fpSpread1, sb, (i == 4));

                FillSpread(i, "Sales", fpSpread2);
                AccomulateTableData(fpSpread2, sb, (i == 4));
            }

            // Refilling the remembered page puts the screen back to what the user had before the
            // export.
            FillSpread(shownPageNumber, "EPS", fpSpread1);
            FillSpread(shownPageNumber, "Sales", fpSpread2);

            for (i = 0; i < sb.Length; i++)
            {
                exportWriter.WriteLine(sb[i]);
            }
        }

        /// <summary>
        /// Maps four quadrant flags onto the three split containers. splitContainer1 splits top
        /// from bottom, splitContainer2 splits the top pair and splitContainer3 splits the bottom
        /// pair.
        /// </summary>
        public override void InitView(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            // Every panel is expanded first, so collapses from an earlier call do not carry over.
            splitContainer1.Panel1Collapsed = false;
            splitContainer1.Panel2Collapsed = false;
            splitContainer2.Panel1Collapsed = false;
            splitContainer2.Panel2Collapsed = false;
            splitContainer3.Panel1Collapsed = false;
            splitContainer3.Panel2Collapsed = false;

            // If all four flags are false, nothing is collapsed and every quadrant shows, which
            // matches the default in RestoreCurrentViewStateFromDescription.
            if (topLeft || topRight || bottomLeft || bottomRight)
            {
                // Switch off whole up part
                if ((topLeft == false) && (topRight == false))
                {
                    // With both top flags false, the whole top half is collapsed instead of both
                    // inner panels. For example, (false, false, true, true) collapses only
                    // splitContainer1.Panel1.
                    splitContainer1.Panel1Collapsed = true;
                }

                else
                {
                    if (!topLeft)
                    {
                        splitContainer2.Panel1Collapsed = true;
                    }
                    if (!topRight)
                    {
                        splitContainer2.Panel2Collapsed = true;
                    }
                }

                // Switch off whole bottom part
                if ((bottomLeft == false) && (bottomRight == false))
                {
                    // The bottom half follows the same rule: both bottom flags false collapses
                    // splitContainer1.Panel2, otherwise only the missing inner side is collapsed.
                    splitContainer1.Panel2Collapsed = true;
                }

                else
                {
                    if (!bottomLeft)
                    {
                        splitContainer3.Panel1Collapsed = true;
                    }
                    if (!bottomRight)
                    {
                        splitContainer3.Panel2Collapsed = true;
                    }
                }
            }
        }

        
        /// <summary>
        /// Reads the quadrant flags back from the collapse state, the reverse of InitView. A
        /// collapsed outer half reports both of its quadrants as hidden, whatever its inner
        /// container says.
        /// </summary>
        public override void GetView(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            if (splitContainer1.Panel1Collapsed)
            {
                topLeft = false;
                topRight = false;
            }
            else
            {
                topLeft = (!splitContainer2.Panel1Collapsed);
                topRight = (!splitContainer2.Panel2Collapsed);
            }
            if (splitContainer1.Panel2Collapsed)
            {
                bottomLeft = false;
                bottomRight = false;
            }
            else
            {
                bottomLeft = (!splitContainer3.Panel1Collapsed);
                bottomRight = (!splitContainer3.Panel2Collapsed);
            }
        }

        /// <summary>
        /// Sets up both chart holders from the action found by its GUID, then builds requests and
        /// titles for this control. If ad is null, the current action is kept and actionKey stays
        /// empty.
        /// </summary>
        public override void InitState(ActionDescription ad)
        {
            ActionDescription myad = CommonFunctions.main.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");

            // Init subordinate controls
            technicalLevelHolder1.action = myad.Clone();
            // Each holder gets Clone() results for its action and context. compareCode is set to
            // "NONE" on the holder's clone, not on this control's context.
            technicalLevelHolder1.context = context.Clone();
            technicalLevelHolder1.context.compareCode = "NONE";
            technicalLevelHolder1.InitState(myad);
            technicalLevelHolder1.mainForm = this.mainForm;

            // Init subordinate controls - # 2
            technicalLevelHolder2.action = myad.Clone();
            technicalLevelHolder2.context = context.Clone();
            technicalLevelHolder2.context.compareCode = "NONE";
            technicalLevelHolder2.InitState(myad);
            technicalLevelHolder2.mainForm = this.mainForm;

            string actionKey = string.Empty;
            if (ad != null)
            {
                action = ad;
                actionKey = ad.initStateKey;
            }

            // Call InitRequests
            InitRequests(actionKey);

            // Only the "ConsolidatedSurprise" key sets titles and menu checks. Holder 1 shows only
            // the EPS surprise and holder 2 shows only the Sales surprise.
            if (actionKey == "ConsolidatedSurprise")
            {
                // EPS
                this.priceChartLabel.Text = "EPS Surprise % Effect on Price";
                this.tableLabel.Text = "Earnings Surprise";
                technicalLevelHolder1.showEpsSurp = true;
                technicalLevelHolder1.showSalesSurp = false;
                technicalLevelHolder1.showInsider = false;
                technicalLevelHolder1.ePSSurpriseToolStripMenuItem.Checked = true;
                technicalLevelHolder1.salesSurpriseToolStripMenuItem.Checked = false;
                technicalLevelHolder1.insiderTradersMenuItem.Checked = false;

                // Sales
                this.priceChartLabel2.Text = "Sales Surprise % Effect on Price";
                this.tableLabel2.Text = "Sales Surprise";
                technicalLevelHolder2.showEpsSurp = false;
                technicalLevelHolder2.showSalesSurp = true;
                technicalLevelHolder2.showInsider = false;
                technicalLevelHolder2.ePSSurpriseToolStripMenuItem.Checked = false;
                technicalLevelHolder2.insiderTradersMenuItem.Checked = false;
                technicalLevelHolder2.salesSurpriseToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Replaces the request manager with a new one. The daily-price description is collected
        /// first, then the helper request and the consolidated description are added.
        /// </summary>
        private void InitRequests(string initStateKey)
        {
            requestManager = null;
            requestManager = new KeyStatsCommonRequest();
            requestManager.mainForm = mainForm;
            requestManager.CollectRawTSRequest("DorteRo.KeyStats.Surprise.EPSSurprise.KeyStatsSurpriseEPSSurpriseRequestDescriptionDailyPrice.xml");

            if (initStateKey == "ConsolidatedSurprise")
            {
                requestManager.AddRequest("DorteRo.KeyStats.Surprise.ConsolidatedSurprise.ConsolidatedSurpriseHelperRequest.xml");
                requestManager.CollectRawTSRequest("DorteRo.KeyStats.Surprise.ConsolidatedSurprise.ConsolidatedSurpriseRequestDescription.xml");
            }
            else
            {
                requestManager.AddRequest("DorteRo.KeyStats.Surprise.ConsolidatedSurprise.ConsolidatedSurpriseHelperRequest.xml");
                requestManager.CollectRawTSRequest("DorteRo.KeyStats.Surprise.ConsolidatedSurprise.ConsolidatedSurpriseRequestDescription.xml");
            }
            // Both chart holders build their own requests with the "PricePerformance" key,
            // whatever key this control received.
            technicalLevelHolder1.InitRequests("PricePerformance");
            technicalLevelHolder2.InitRequests("PricePerformance");
        }

        /// <summary>
        /// Only the page scroll bar is shown again when editing starts. The toolbar hidden by
        /// EndEdit stays hidden.
        /// </summary>
        public override void StartEdit()
        {
            hScrollBarPageManagement.Visible = true;
        }

        public override void EndEdit()
        {
            ToolbarsManager.Visible = false;
            hScrollBarPageManagement.Visible = false;
        }

        /// <summary>
        /// Like InitState, but it takes the action directly, rebuilds the holders from the GUID
        /// action without rebuilding this control's requests, and then displays at once.
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            // mainForm is handed to both holders before their InitState runs.
            this.technicalLevelHolder1.mainForm = this.mainForm;
            this.technicalLevelHolder2.mainForm = this.mainForm;
            this.action = ad;
            ActionDescription myad = CommonFunctions.main.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");

            // Init subordinate controls - # 1
            this.technicalLevelHolder1.action = myad.Clone();
            this.technicalLevelHolder1.context = context.Clone();
            this.technicalLevelHolder1.context.compareCode = "NONE";
            this.technicalLevelHolder1.InitState(myad);

            // Init subordinate controls - # 2
            this.technicalLevelHolder2.action = myad.Clone();
            this.technicalLevelHolder2.context = context.Clone();
            this.technicalLevelHolder2.context.compareCode = "NONE";
            this.technicalLevelHolder2.InitState(myad);

            // Do Display
            DoDisplay();
        }

        /// <summary>
        /// Reports visible quadrants to the clipboard dialog. Their captions follow the quadrant
        /// order: top-left chart, top-right table, bottom-left chart, bottom-right table.
        /// </summary>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            bool topLeft = leftTopPanel.Visible;
            bool topRight = rightTopPanel.Visible;
            bool bottomLeft = leftBottomPanel.Visible;
            bool bottomRight = rightBottomPanel.Visible;
            clipboardSelection.InitView(topLeft, topRight, bottomLeft, bottomRight, "Chart", "Table", "Chart", "Table");
        }

        /// <summary>
        /// Visibility is read from the four hosting panels, so a quadrant inside a collapsed split
        /// half reads as hidden.
        /// </summary>
        public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            topLeft = leftTopPanel.Visible;
            topRight = rightTopPanel.Visible;
            bottomLeft = leftBottomPanel.Visible;
            bottomRight = rightBottomPanel.Visible;
        }

        /// <summary>
        /// The clipboard dialog is shown modally and disposed once it closes. Copying itself goes
        /// through DoCopyToClipBoard.
        /// </summary>
        public override void CopyToClipBoard()
        {
            ClipBoard clipBoard = new ClipBoard(action);
            InitClipboardSelection(clipBoard.clipboardSelection);
            clipBoard.ShowDialog();
            clipBoard.Dispose();
        }

        /// <summary>
        /// Copies each selected quadrant panel to the clipboard in order: top-left, top-right,
        /// bottom-left, bottom-right.
        /// </summary>
        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            IntPtr controlHandle = IntPtr.Zero;
            if (topLeft)
            {
                controlHandle = leftTopPanel.Handle;
                CommonFunctions.CopyToClipboard(controlHandle, leftTopPanel.Width, leftTopPanel.Height, true);
            }

            if (topRight)
            {
                controlHandle = rightTopPanel.Handle;
                // The page scroll bar sits in the top-right panel, so it is hidden during capture
                // to keep it out of the image. Afterwards it is made visible whether or not it was
                // visible before.
                hScrollBarPageManagement.Visible = false;
                CommonFunctions.CopyToClipboard(controlHandle, rightTopPanel.Width, rightTopPanel.Height, true);
                hScrollBarPageManagement.Visible = true;
            }

            if (bottomLeft)
            {
                controlHandle = leftBottomPanel.Handle;
                CommonFunctions.CopyToClipboard(controlHandle, leftBottomPanel.Width, leftBottomPanel.Height, true);
            }

            if (bottomRight)
            {
                controlHandle = rightBottomPanel.Handle;
                CommonFunctions.CopyToClipboard(controlHandle, rightBottomPanel.Width, rightBottomPanel.Height, true);
            }
        }

        /// <summary>
        /// Draws the selected quadrants onto graphics inside place. Each quadrant is its title plus
        /// either a chart drawn by its holder or a spread drawn through OwnerPrintDraw for sheet 0,
        /// page 1. Any exception is swallowed, so printing can stop part way without notice.
        /// </summary>
        public override void PrintTo(System.Drawing.Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            try
            {
                Rectangle otherPlace = Rectangle.Empty, otherPlacePanel = Rectangle.Empty;
                StringFormat stringFormatTitle = new StringFormat();
                stringFormatTitle.Alignment = StringAlignment.Center;
                stringFormatTitle.FormatFlags = StringFormatFlags.LineLimit;
                // Column headers, row headers and the border are turned off, so only cell content
                // prints. The same PrintInfo goes to both spreads.
                PrintInfo pi = new PrintInfo();
                pi.ShowColumnHeaders = false;
                pi.ShowRowHeaders = false;
                pi.ShowBorder = false;
                fpSpread1.SetPrintInfo(pi, 0);
                fpSpread2.SetPrintInfo(pi, 0);

                // Check - if top left only
                if (topLeft && (!topRight) && (!bottomLeft) && (!bottomRight))
                {
                    graphics.DrawString(priceChartLabel.Text, tableLabel.Font, Brushes.Black, new RectangleF(new PointF(place.X + priceChartLabel.Left, place.Y + priceChartLabel.Top), new SizeF(priceChartLabel.Width, priceChartLabel.Height)), stringFormatTitle);
                    otherPlacePanel = new Rectangle(new Point(place.X + pricePanel.Left, place.Y + pricePanel.Top), new Size(pricePanel.Width, pricePanel.Height));
                    this.technicalLevelHolder1.PrintTo(graphics, otherPlacePanel, true, false, false, false);
                }
                // Check - if top right only
                else if ((!topLeft) && (topRight) && (!bottomLeft) && (!bottomRight))
                {
                    graphics.DrawString(tableLabel.Text, tableLabel.Font, Brushes.Black, new RectangleF(new PointF(place.X + tableLabel.Left, place.Y + tableLabel.Top), new SizeF(tableLabel.Width, tableLabel.Height)), stringFormatTitle);
                    otherPlacePanel = new Rectangle(new Point(place.X + fpSpread1.Left, place.Y + fpSpread1.Top), new Size(fpSpread1.Width, fpSpread1.Height));
                    fpSpread1.OwnerPrintDraw(graphics, otherPlacePanel, 0, 1);
                }

                // Check - if bottom left only
                else if ((!topLeft) && (!topRight) && (bottomLeft) && (!bottomRight))
                {
                    graphics.DrawString(priceChartLabel2.Text, tableLabel2.Font, Brushes.Black, new RectangleF(new PointF(place.X + priceChartLabel2.Left, place.Y + priceChartLabel2.Top), new SizeF(priceChartLabel2.Width, priceChartLabel2.Height)), stringFormatTitle);
                    otherPlacePanel = new Rectangle(new Point(place.X + pricePanel2.Left, place.Y + pricePanel2.Top), new Size(pricePanel2.Width, pricePanel2.Height));
                    this.technicalLevelHolder2.PrintTo(graphics, otherPlacePanel, true, false, false, false);
                }

                // Check - if bottom right only
                else if ((!topLeft) && (!topRight) && (!bottomLeft) && (bottomRight))
                {
                    graphics.DrawString(tableLabel2.Text, tableLabel2.Font, Brushes.Black, new RectangleF(new PointF(place.X + tableLabel2.Left, place.Y + tableLabel2.Top), new SizeF(tableLabel2.Width, tableLabel2.Height)), stringFormatTitle);
                    otherPlacePanel = new Rectangle(new Point(place.X + fpSpread2.Left, place.Y + fpSpread2.Top), new Size(fpSpread2.Width, fpSpread2.Height));
                    fpSpread2.OwnerPrintDraw(graphics, otherPlacePanel, 0, 1);
                }

                // In other cases - print every requested part in its place
                else
                {
                    // for upper pair
                    if (topLeft)
                    {
                        otherPlace = new Rectangle(place.X, place.Y, this.splitContainer2.Panel1.Width, this.splitContainer2.Panel1.Height);
                        graphics.DrawString(priceChartLabel.Text, tableLabel.Font, Brushes.Black, new RectangleF(new PointF(otherPlace.X + priceChartLabel.Left, otherPlace.Y + priceChartLabel.Top), new SizeF(priceChartLabel.Width, priceChartLabel.Height)), stringFormatTitle);
                        otherPlacePanel = new Rectangle(new Point(otherPlace.X + pricePanel.Left, otherPlace.Y + pricePanel.Top), new Size(pricePanel.Width, pricePanel.Height));
                        this.technicalLevelHolder1.PrintTo(graphics, otherPlacePanel, true, false, false, false);
                    }

                    if (topRight)
                    {
                        otherPlace = new Rectangle(place.X + 2 + this.splitContainer2.Panel1.Width, place.Y, this.splitContainer2.Panel2.Width, this.splitContainer2.Panel2.Height);
                        graphics.DrawString(tableLabel.Text, tableLabel.Font, Brushes.Black, new RectangleF(new PointF(otherPlace.X + tableLabel.Left, otherPlace.Y + tableLabel.Top), new SizeF(tableLabel.Width, tableLabel.Height)), stringFormatTitle);
                        otherPlacePanel = new Rectangle(new Point(otherPlace.X + fpSpread1.Left, otherPlace.Y + fpSpread1.Top), new Size(fpSpread1.Width, fpSpread1.Height));
                        fpSpread1.OwnerPrintDraw(graphics, otherPlacePanel, 0, 1);
                    }

                    // for lower pair
                    if (bottomLeft)
                    {
                        // The bottom pair starts below the whole top container: place.Y + 2 +
                        // splitContainer2.Height.
                        otherPlace = new Rectangle(place.X, place.Y + 2 + this.splitContainer2.Height, this.splitContainer3.Panel1.Width, this.splitContainer3.Panel1.Height);
                        graphics.DrawString(priceChartLabel2.Text, tableLabel.Font, Brushes.Black, new RectangleF(new PointF(otherPlace.X + priceChartLabel2.Left, otherPlace.Y + priceChartLabel2.Top), new SizeF(priceChartLabel2.Width, priceChartLabel2.Height)), stringFormatTitle);
                        otherPlacePanel = new Rectangle(new Point(otherPlace.X + pricePanel2.Left, otherPlace.Y + pricePanel2.Top), new Size(pricePanel2.Width, pricePanel2.Height));
                        this.technicalLevelHolder2.PrintTo(graphics, otherPlacePanel, true, false, false, false);
                    }

                    if (bottomRight)
                    {
                        otherPlace = new Rectangle(place.X + 2 + this.splitContainer3.Panel1.Width, place.Y + 2 + this.splitContainer2.Height, this.splitContainer3.Panel2.Width, this.splitContainer3.Panel2.Height);
                        graphics.DrawString(tableLabel2.Text, tableLabel2.Font, Brushes.Black, new RectangleF(new PointF(otherPlace.X + tableLabel2.Left, otherPlace.Y + tableLabel2.Top), new SizeF(tableLabel2.Width, tableLabel2.Height)), stringFormatTitle);
                        otherPlacePanel = new Rectangle(new Point(otherPlace.X + fpSpread2.Left, otherPlace.Y + fpSpread2.Top), new Size(fpSpread2.Width, fpSpread2.Height));
                        fpSpread2.OwnerPrintDraw(graphics, otherPlacePanel, 0, 1);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        
        /// <summary>
        /// Reloads the view for a new context and starts again at page 1. History and statistics
        /// are recorded only when putToHistory is true.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            // Set current page number
            currentPageNumber = 1;

            StepPerformance sp = null;
            if (putToHistory)    // oterwise we come here from RestoreState
            {
                mainForm.executeManager.AddHistory(action, context);
                // Record statistic information about active action
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                // sp stays null unless putToHistory is true. The second check on the same flag is
                // what keeps FinishStep from running on a null step.
                sp = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }

            // Init - subordinate control 1
            technicalLevelHolder1.context = context.Clone();
            technicalLevelHolder1.context.compareCode = "NONE";

            // Init - subordinate control 2
            technicalLevelHolder2.context = context.Clone();
            technicalLevelHolder2.context.compareCode = "NONE";
            InitRequests(action.initStateKey);
            DoDisplay();

            if (putToHistory)
            {
                sp.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }

        // Do Display 
        public override void DoDisplay()
        {
            CorrectButtonsCaptionsOnToolBar();
            this.BringToFront();
            // The wait cursor covers the requests and the holders' displays. It is reset to the
            // default only at the end, so an exception on the way would leave it showing.
            this.Cursor = Cursors.WaitCursor;

            // For part one
            if (requestManager.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, context.compareCode, context.compareTicker, action.initStateKey, null))
            {
                if (requestManager.TS_RequestToWebServer(context.ticker, "TKR", context.compareCode, context.compareTicker, action.initStateKey, KeyStatsCommonRequest.Frequency.byDef, KeyStatsCommonRequest.Frequency.byDef, KeyStatsCommonRequest.Frequency.byDef))
                {
                    FillDataByKeys();
                }
            }
            splitContainer1_Resize(null, null);

            // Holder 2 is displayed before holder 1, and each holder is then resized through its
            // own handler.
            technicalLevelHolder2.DoDisplay();
            technicalLevelHolder1.DoDisplay();
            technicalLevelHolder2.TechnicalLevelHolder_Resize(null, null);
            technicalLevelHolder1.TechnicalLevelHolder_Resize(null, null);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Both holders are cleared before the base class clears this control.
        /// </summary>
        public override void Clear()
        {
            technicalLevelHolder1.Clear();
            technicalLevelHolder2.Clear();
            base.Clear();
        }
        #endregion
        #endregion

        #region Smoke&Mirrors

        /// <summary>
        /// Prepares the paged data, then shows the current page in both spreads.
        /// PrepereDataForPagePresentation must run first so the pages exist before FillSpread reads
        /// them.
        /// </summary>
        private void FillDataByKeys()
        {
            PrepereDataForPagePresentation();
            // The scroll bar runs opposite to the page number. Page 1 gives value 4 and page 4
            // gives value 1.
            hScrollBarPageManagement.Value = 5 - currentPageNumber;
            FillSpread(currentPageNumber, "EPS", fpSpread1);
            FillSpread(currentPageNumber, "Sales", fpSpread2);
        }

        private void ConsolidatedSurpriseHolderControl_SizeChanged(object sender, EventArgs e)
        {
        }

        private void fpSpread1_Resize(object sender, EventArgs e)
        {
            // The spread's size is adjusted with a 10-pixel margin on each axis. The resize flags
            // decide whether height, width or both follow the content.
            CommonFunctions.AdjustSpreadHScrollSizeByHorizontalOrVertical(fpSpread1, 10, 10, resizeSpreadByHeight, resizeSpreadByWidth);
        }

        #region Clear Spreads
        /// <summary>
        /// Resets the header and data block of a spread to empty text with palette colours and
        /// header fonts. Layout is suspended so that all the cell changes are applied in one pass.
        /// </summary>
        private void ClearSpread(FpSpread fpSpread)
        {
            fpSpread.SuspendLayout();

            Color mainControlBackColor = CommonPalete.commonPalete.backColor;
            Color mainLabelsColor = CommonPalete.commonPalete.spreadLabelsColor;
            Color mainTextColor = CommonPalete.commonPalete.spreadBodyForeColor;
            if (whoI == whoIam.partOfReport)
            {
                mainControlBackColor = CommonPalete.commonReportPalete.backColor;
                mainLabelsColor = CommonPalete.commonReportPalete.spreadLabelsColor;
                mainTextColor = CommonPalete.commonReportPalete.spreadBodyForeColor;
            }
            string emptyText = string.Empty;

            // Rows 0 to 8 and columns 2 to 8 are reset. Columns 0 and 1 keep their captions and
            // values.
            for (int i = 0; i < 9; i++)
            {
                for (int j = 2; j < 9; j++)
                {
                    // Row 0 is set to bold Arial 9 and row 1 to bold, underlined Arial 9, both in
                    // the label colour. The other rows get the body text colour.
                    if (i == 0)
                    {
                        fpSpread.Sheets[0].Cells[i, j].Font = new Font("Arial", 9.0f, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
                        fpSpread.Sheets[0].Cells[i, j].ForeColor = mainLabelsColor;
                    }
                    else if (i == 1)
                    {
                        fpSpread.Sheets[0].Cells[i, j].Font = new Font("Arial", 9f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((System.Byte)(0)));
                        fpSpread.Sheets[0].Cells[i, j].ForeColor = mainLabelsColor;
                    }
                    else
                    {
                        fpSpread.Sheets[0].Cells[i, j].ForeColor = mainTextColor;
                    }
                    fpSpread.Sheets[0].Cells[i, j].BackColor = mainControlBackColor;
                    fpSpread.Sheets[0].Cells[i, j].Value = emptyText;
                }
            }

            // ResumeLayout(true) forces one layout pass now that all the cells have been changed.
            fpSpread.ResumeLayout(true);
        }
        #endregion
        #endregion
    }
}
