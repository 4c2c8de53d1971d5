/*
 * Implements the holder-control overrides for the surprise activity view: saving and restoring
 * layout and view state, edit mode, printing, clipboard copy, CSV export, display refresh and
 * filter restore. There are four spreads, one for each view mode, and many methods first pick the
 * one that matches viewMode, then read or rewrite its top-left title cell. Printing shares the
 * fields printAll, pageNumber, countOfPages, placeBody and pi. Print sets them up, the print
 * document calls PrintPage once per page, and PrintPage calls PrintTo to draw that page. Display
 * and RefreshByContext reload future activity, move the latest selectable date, pick an activity
 * and then call DoDisplay.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Specialized;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using System.Linq;
using System.Diagnostics;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using DorteRo.Constants;
using Infragistics.Win.UltraWinTabControl;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Infragistics.Shared;

namespace DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity
{
    /// <summary>
    /// Summary description for SurpriseActivity.
    /// </summary>
    public partial class SurpriseActivity : DorteRo.BaseControls.BaseHolderControl
    {
        #region Implementation of behaviour of a section of application
        /// <summary>
        /// Update all presentation
        /// </summary>
        /// <param name="parentGUID"></param>
        /// <param name="holderIsMainContainer"></param>
        public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
        {
            int SortColumn = this.sortByColumn;
            // The stored direction is the padded text " DESC " or " ASC ". Only " DESC " maps to a
            // descending flag, so any other value, including an empty one, is treated as
            // ascending.
            bool AscDirection = this.direction == " DESC " ? false : true;
            string gridPosition = string.Empty;
            // The four radio button states fill the layout flags that RestorePresentation reads
            // back. rbEPS, rbSales, rbConsolidated and rbNFM line up with the ThreeMonths,
            // SixMonths, OneYear and FiveYears flags there.
            this.UpdateCurrentPresentationLayout(parentGUID, AscDirection, false, this.rbEPS.Checked, this.rbSales.Checked, this.rbConsolidated.Checked, this.rbNFM.Checked, false, false, false, "", SortColumn,
                this.panel1_mainChartMax, 1, false, false, false, false, false, gridPosition, false);

            // A holder that is the main container keeps its whole layout. Otherwise only the
            // limits are saved, keyed by the current action.
            if (holderIsMainContainer)
            {
                this.SaveCurrentPresentationLayout();
            }
            else
            {
                this.SaveCurrentLimits(action);
            }
        }

        /// <summary>
        /// Restore all presentation
        /// </summary>
        /// <param name="parentGUID"></param>
        /// <param name="holderIsMainContainer"></param>
        public override void RestorePresentation(string parentGUID, bool holderIsMainContainer, DataTable commonCollector, bool onlyDrawings)
        {
            // The saved layout or limits are loaded first, so the restore call below can fill the
            // local defaults from them.
            if (holderIsMainContainer)
            {
                this.LoadSavedPresentationLayout();
            }
            else
            {
                this.LoadSavedLimits(action);
            }
            // Defaults used when nothing is stored: sort by column 13, descending, with no period
            // flag set.
            double SortColumn = 13d;
            bool AscOrder = false;
            bool ThreeMonths = false;
            bool SixMonths = false;
            bool OneYear = false;
            bool FiveYears = false;
            bool TenYears = false;
            bool SortByQuarter = false;
            bool ShowQByQ = false;
            bool ShowQvsYr = false;
            string filter = string.Empty;
            bool mainChartMax = false;
            bool generalGrid = false;
            bool ssFactorGrid = false;
            string gridPosition = string.Empty;
            bool NFMGrid = false;

            this.RestoreCurrentPresentationLayout(parentGUID, ref AscOrder, ref SortByQuarter, ref ThreeMonths, ref SixMonths, ref OneYear, ref FiveYears, ref TenYears, ref ShowQByQ, ref ShowQvsYr, filter, ref SortColumn,
                ref this.panel1_mainChartMax, 1, true, ref generalGrid, ref ssFactorGrid, ref NFMGrid, ref mainChartMax, ref onlyDrawings, ref gridPosition);
            this.sortByColumn = (int)SortColumn;
            // Turns the restored flag back into the padded direction text that UpdatePresentation
            // and CreateDescriptionOfCurrentViewState use.
            this.direction = (AscOrder == false ? " DESC " : " ASC ");

            try
            {
                // fromRestore is raised while the radio buttons are set and is cleared in finally,
                // even if a setter throws, so other code that reads the flag can tell this restore
                // apart from a user click.
                fromRestore = true;

                // When none of the four restored flags is set, OneYear is forced on.
                // rbConsolidated then ends up checked and the other three buttons unchecked.
                if (ThreeMonths == false && SixMonths == false && OneYear == false && FiveYears == false)
                    OneYear = true;

                this.rbEPS.Checked = ThreeMonths;
                this.rbSales.Checked = SixMonths;
                this.rbConsolidated.Checked = OneYear;
                this.rbNFM.Checked = FiveYears;
            }
            finally
            {
                fromRestore = false;
            }
        }

        public override string CreateDescriptionOfCurrentViewState()
        {
            // Builds a small XML fragment under OutRequest with the date, sort column, direction,
            // street consensus flag and view mode. RestoreCurrentViewStateFromDescription reads
            // back exactly these element names.
            StringBuilder description = new StringBuilder();

            description.Append("<OutRequest>");

            // The date is written in the current culture's short date form. The restore side
            // parses it with Convert.ToDateTime, which also uses the current culture.
            description.AppendFormat("<CurrentDate>{0}</CurrentDate>", dateTimePickerSurprise.Value.ToShortDateString());
            description.AppendFormat("<sortByColumn>{0}</sortByColumn>", this.sortByColumn);
            description.AppendFormat("<direction>{0}</direction>", this.direction);
            description.AppendFormat("<itIsBNRISurprise>{0}</itIsBNRISurprise>", this.itIsBNRISurprise.ToString());
            description.AppendFormat("<viewMode>{0}</viewMode>", this.viewMode.ToString());
            description.Append("</OutRequest>");

            return description.ToString();
        }

        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
        {
            if (description == null) return;
            FpSpread sprd = null;

            // The view mode starts as consolidated. It only changes when a non-blank viewMode
            // element names an enum member, matched without regard to case; Enum.Parse throws on
            // text that names no member.
            viewMode = DorteRo.commonManagement.CommonFunctions.ViewMode.vmConsolidated;
            XmlNode node = null;
            node = description.SelectSingleNode("OutRequest/viewMode");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                string viewModeText = node.InnerText;
                object enumValue = Enum.Parse(typeof(DorteRo.commonManagement.CommonFunctions.ViewMode), viewModeText.Trim(), true);
                if (enumValue != null)
                {
                    viewMode = (DorteRo.commonManagement.CommonFunctions.ViewMode)enumValue;
                }
                else viewMode = DorteRo.commonManagement.CommonFunctions.ViewMode.vmConsolidated;
            }
            else viewMode = DorteRo.commonManagement.CommonFunctions.ViewMode.vmConsolidated;
            // Picks the spread for the restored view mode. Its title cell is rewritten further
            // down when a date element is present.
            switch (viewMode)
            {
                case DorteRo.commonManagement.CommonFunctions.ViewMode.vmNFM:
                    sprd = this.fpSpread_NFM;
                    break;
                case DorteRo.commonManagement.CommonFunctions.ViewMode.vmConsolidated:
                    sprd = this.fpSpread_Consolidated;
                    break;
                case DorteRo.commonManagement.CommonFunctions.ViewMode.vmEps:
                    sprd = this.fpSpread_EPS_Guide;
                    break;
                case DorteRo.commonManagement.CommonFunctions.ViewMode.vmSales:
                    sprd = this.fpSpread_Sales_Guide;
                    break;
            }

            node = description.SelectSingleNode("OutRequest/itIsBNRISurprise");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                // Only the exact text "True", as bool.ToString writes it, turns the flag on. Any
                // other non-blank text turns it off.
                itIsBNRISurprise = node.InnerText == "True";
            }
            node = description.SelectSingleNode("OutRequest/direction");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                // The direction text is kept untrimmed, so the padding written by
                // CreateDescriptionOfCurrentViewState is kept as stored.
                direction = node.InnerText;
            }
            node = description.SelectSingleNode("OutRequest/sortByColumn");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                sortByColumn = Convert.ToInt32(node.InnerText.Trim());
            }

            node = description.SelectSingleNode("OutRequest/CurrentDate");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                // A valid date moves the picker first. Either way the label and the spread title
                // show the picker's value in its custom format, so an invalid date leaves the
                // previous picker value on display.
                if (CommonFunctions.ValidateDate(node.InnerText.Trim()))
                {
                    dateTimePickerSurprise.Value = Convert.ToDateTime(node.InnerText.Trim());
                    labelDisplayDate.Text = dateTimePickerSurprise.Value.ToString(dateTimePickerSurprise.CustomFormat);
                    sprd.Sheets[0].Cells[0, 0].Value = "Surprise Activity (as of " + dateTimePickerSurprise.Value.ToString(dateTimePickerSurprise.CustomFormat) + " )";
                }
                else
                {
                    labelDisplayDate.Text = dateTimePickerSurprise.Value.ToString(dateTimePickerSurprise.CustomFormat);
                    sprd.Sheets[0].Cells[0, 0].Value = "Surprise Activity (as of " + dateTimePickerSurprise.Value.ToString(dateTimePickerSurprise.CustomFormat) + " )";
                }
            }
        }

        public override void StartEdit()
        {
            // Edit mode shows the management panel and drops the date from the active spread's
            // title. EndEdit reverses both steps.
            this.editTime = true;
            this.panelManagement.Visible = true;
            this.labelDisplayDate.Text = this.dateTimePickerSurprise.Value.ToString(this.dateTimePickerSurprise.CustomFormat);
            FpSpread sprd = null;
            switch (this.viewMode)
            {
                case DorteRo.commonManagement.CommonFunctions.ViewMode.vmNFM:
                    sprd = this.fpSpread_NFM;
                    break;
                case DorteRo.commonManagement.CommonFunctions.ViewMode.vmConsolidated:
                    sprd = this.fpSpread_Consolidated;
                    break;
                case DorteRo.commonManagement.CommonFunctions.ViewMode.vmEps:
                    sprd = this.fpSpread_EPS_Guide;
                    break;
                case DorteRo.commonManagement.CommonFunctions.ViewMode.vmSales:
                    sprd = this.fpSpread_Sales_Guide;
                    break;
            }
            sprd.Sheets[0].Cells[0, 0].Value = "Surprise Activity";
            // Pumps pending window messages so the panel and the new title paint before control
            // returns.
            Application.DoEvents();
        }

        public override void EndEdit()
        {
            this.editTime = false;
            this.panelManagement.Visible = false;
            FpSpread sprd = null;
            switch (this.viewMode)
            {
                case DorteRo.commonManagement.CommonFunctions.ViewMode.vmNFM:
                    sprd = this.fpSpread_NFM;
                    break;
                case DorteRo.commonManagement.CommonFunctions.ViewMode.vmConsolidated:
                    sprd = this.fpSpread_Consolidated;
                    break;
                case DorteRo.commonManagement.CommonFunctions.ViewMode.vmEps:
                    sprd = this.fpSpread_EPS_Guide;
                    break;
                case DorteRo.commonManagement.CommonFunctions.ViewMode.vmSales:
                    sprd = this.fpSpread_Sales_Guide;
                    break;
            }
            // Puts the "as of" date back into the active spread's title using the picker's custom
            // format.
            sprd.Sheets[0].Cells[0, 0].Value = "Surprise Activity (as of " + dateTimePickerSurprise.Value.ToString(dateTimePickerSurprise.CustomFormat) + " )";
        }

        public override void InitState(ActionDescription ad)
        {
            // Keeps the action description for later saves, loads and print naming, then clears
            // the spread contents.
            this.action = ad;
            String s = ad.initStateKey;

            ClearSpread();
        }

        private void InitRequestsAndRun(string initStateKey, StringCollection listOfTickers)
        {
            // Builds a fresh request manager for each run, so no requests from an earlier run
            // carry over.
            requestManager = null;
            requestManager = new DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
            requestManager.mainForm = mainForm;
            requestManager.aggregateType = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.AggregateType.atValue;
            string rawRequestString = null;
            rawRequestString = FormatLocalRawTSRequest(initStateKey, listOfTickers);
            // A null or empty request from FormatLocalRawTSRequest means nothing is sent to the
            // web server.
            if (rawRequestString != null && rawRequestString.Length > 0)
            {
                requestManager.AddRequestFromXML(rawRequestString);

                try
                {
                    // The cache refresh flag is forced on only for this request. The finally block
                    // turns it off again even if the request throws.
                    this.mainForm.executeManager.ForceRefreshCach = true;

                    requestManager.RequestToWebServer(
                        DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix,
                        "SurpriseActivity",
                        "NONE",
                        "",
                        "SurpriseActivity",
                        null
                    );
                }
                finally
                {
                    this.mainForm.executeManager.ForceRefreshCach = false;
                }
            }
        }

        #endregion
        #region Implementation of item applicable to clipboard
        /// <summary>
        /// Initialize values in object responsible for specify what to copy in clipboard
        /// </summary>
        /// <param name="clipboardSelection"></param>
        public override void InitClipboardSelection(DorteRo.BaseControls.ClipboardSelection clipboardSelection)
        {
            // The selection is tied to this holder, and only the table view option is enabled.
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
        }

        /// <summary>
        /// Define which quadrants are appropriate to copy in clipboard
        /// </summary>
        /// <param name="topLeft"></param>
        /// <param name="topRight"></param>
        /// <param name="bottomLeft"></param>
        /// <param name="bottomRight"></param>
        public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            // Only the top-left quadrant, which holds the active spread, is offered for copying.
            topLeft = true;
            topRight = false;
            bottomLeft = false;
            bottomRight = false;
        }

        #endregion
        #region Implementation of abstract item of WindowWithButtons

        /// <summary>
        /// Define necessity to print company header
        /// </summary>
        /// <param name="in_addCompanyInfo"></param>
        public override void Print(bool in_addCompanyInfo)
        {
            Rectangle source = Rectangle.Empty;
            // Fixed size the right panel takes while printing. The layout is restored in the
            // finally block below.
            Rectangle frame = new Rectangle(0, 0, 902, 692);
            Bitmap bmp = null;
            pi = null;
            try
            {
                // The active spread's title gets the "as of" date for printing. The NFM view uses
                // its own title text.
                switch (this.viewMode)
                {
                    case DorteRo.commonManagement.CommonFunctions.ViewMode.vmConsolidated:
                        this.fpSpread_Consolidated.Sheets[0].Cells[0, 0].Value = "Surprise Activity (as of " + dateTimePickerSurprise.Value.ToString(dateTimePickerSurprise.CustomFormat) + " )";
                        source = this.fpSpread_Consolidated.Bounds;
                        break;
                    case DorteRo.commonManagement.CommonFunctions.ViewMode.vmEps:
                        this.fpSpread_EPS_Guide.Sheets[0].Cells[0, 0].Value = "Surprise Activity (as of " + dateTimePickerSurprise.Value.ToString(dateTimePickerSurprise.CustomFormat) + " )";
                        source = this.fpSpread_EPS_Guide.Bounds;
                        break;
                    case DorteRo.commonManagement.CommonFunctions.ViewMode.vmSales:
                        this.fpSpread_Sales_Guide.Sheets[0].Cells[0, 0].Value = "Surprise Activity (as of " + dateTimePickerSurprise.Value.ToString(dateTimePickerSurprise.CustomFormat) + " )";
                        source = this.fpSpread_Sales_Guide.Bounds;
                        break;
                    case DorteRo.commonManagement.CommonFunctions.ViewMode.vmNFM:
                        this.fpSpread_NFM.Sheets[0].Cells[0, 0].Value = "Non-Financial Metric Surprise Activity (as of " + dateTimePickerSurprise.Value.ToString(dateTimePickerSurprise.CustomFormat) + " )";
                        source = this.fpSpread_NFM.Bounds;
                        break;
                }

                IntPtr handle = this.Handle;
                ZBaseWrapper.SIZE size = new ZBaseWrapper.SIZE();
                size.cx = Width;
                size.cy = Height;
                // A snapshot of the whole control is set as the image panel's background and
                // brought to the front. It stays there while rightPanel is undocked and resized,
                // and the finally block sends it back and clears it.
                bmp = DorteRo.commonManagement.CommonFunctions.GetImageFromHandle(handle, size);
                this.imagePanel.BackgroundImage = bmp;
                this.imagePanel.BringToFront();
                rightPanel.Dock = DockStyle.None;
                rightPanel.Bounds = frame;
                placeBody = Rectangle.Empty;

                try
                {
                    // printAll tells PrintTo to use the placeBody computed by PrintPage. The page
                    // counter starts at 1; countOfPages starts at 1 and is recomputed on each
                    // page.
                    printAll = true;
                    pageNumber = 1;
                    countOfPages = 1;
                    restore = false;

                    PrintDocument pd = new PrintDocument();
                    pd.PrintPage += new PrintPageEventHandler(PrintPage);
                    pi = new PrintInfo();
                    // A copy of the main form's printer settings is used when one exists, so
                    // changes here do not touch the shared settings. Without them the page
                    // defaults to landscape.
                    if (mainForm.printerSettings != null)
                        pd.PrinterSettings = (PrinterSettings)mainForm.printerSettings.Clone();
                    else
                        pd.DefaultPageSettings.Landscape = true;
                    // The spread's print orientation follows the page orientation chosen above.
                    // Headers and borders are turned off.
                    pi.Orientation = pd.DefaultPageSettings.Landscape == true ? PrintOrientation.Landscape : PrintOrientation.Portrait;
                    pi.ShowColumnHeaders = false;
                    pi.ShowRowHeaders = false;
                    pi.ShowBorder = false;

                    // When output is combined into one PDF, every document gets the generic name
                    // "document" instead of the action title.
                    pd.DocumentName = (mainForm.combineToOnePdf == false ? action.title : "document");
                    pd.Print();
                    pd.PrintPage -= new PrintPageEventHandler(PrintPage);
                    pd.Dispose();
                    pd = null;

                }
                catch (Exception error)
                {
                    DorteRo.commonManagement.CommonFunctions.ExceptionReport(error, "Try Print Surprise Activity");
                    MessageBox.Show(error.Message);
                }
            }
            finally
            {
                // Runs whether printing succeeded or failed: it resets the titles without a date,
                // docks rightPanel to fill again, and calls the size handler so the layout is
                // recomputed.
                printAll = false;
                this.Cursor = Cursors.Default;
                this.fpSpread_Consolidated.Sheets[0].Cells[0, 0].Value = "Surprise Activity";
                switch (this.viewMode)
                {
                    case DorteRo.commonManagement.CommonFunctions.ViewMode.vmConsolidated:
                        this.fpSpread_Consolidated.Sheets[0].Cells[0, 0].Value = "Surprise Activity";
                        break;
                    case DorteRo.commonManagement.CommonFunctions.ViewMode.vmEps:
                        this.fpSpread_EPS_Guide.Sheets[0].Cells[0, 0].Value = "Surprise Activity";
                        break;
                    case DorteRo.commonManagement.CommonFunctions.ViewMode.vmSales:
                        this.fpSpread_Sales_Guide.Sheets[0].Cells[0, 0].Value = "Surprise Activity";
                        break;
                    case DorteRo.commonManagement.CommonFunctions.ViewMode.vmNFM:
                        this.fpSpread_NFM.Sheets[0].Cells[0, 0].Value = "Non-Financial Metric Surprise Activity";
                        break;
                }
                this.rightPanel.Dock = DockStyle.Fill;
                rightPanel_SizeChanged(null, null);
                placeBody = Rectangle.Empty;
                this.imagePanel.SendToBack();
                this.imagePanel.BackgroundImage = null;
                bmp = null;
            }
        }

        /// <summary>
        /// Call function responsible for printing
        /// </summary>
        public override void PrintPage(object sender, PrintPageEventArgs ev)
        {
            // Handles each PrintPage event. It draws the date at the top right, the active
            // spread's current page in the body area, a footer line, the page number, and a frame
            // around the margins.
            float bodyTop = 0;
            float left = ev.MarginBounds.Left + 1;
            float top = ev.MarginBounds.Top + 1;
            float fontSizeFooter = 8.0f;

            FpSpread sp = null;
            switch (this.viewMode)
            {
                case DorteRo.commonManagement.CommonFunctions.ViewMode.vmConsolidated:
                    sp = this.fpSpread_Consolidated;
                    break;
                case DorteRo.commonManagement.CommonFunctions.ViewMode.vmEps:
                    sp = this.fpSpread_EPS_Guide;
                    break;
                case DorteRo.commonManagement.CommonFunctions.ViewMode.vmSales:
                    sp = this.fpSpread_Sales_Guide;
                    break;
                case DorteRo.commonManagement.CommonFunctions.ViewMode.vmNFM:
                    sp = this.fpSpread_NFM;
                    break;
            }

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Far;
            Font f = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point);
            ev.Graphics.DrawString(DateTime.Now.ToString("MMM dd, yyyy"), f, Brushes.Black, (left + ev.MarginBounds.Width), top, sf);

            Rectangle bounds = new Rectangle();
            // The body starts two footer font sizes below the top margin, 16 units. Its height
            // leaves 3 plus seven footer font sizes, 59 units, for the footer.
            bodyTop = top + fontSizeFooter * 2;
            bounds = new Rectangle((int)left, (int)bodyTop, ev.MarginBounds.Width - 2, (int)(ev.MarginBounds.Height - 3 - fontSizeFooter * 7f));
            placeBody = bounds;
            int shift = 0;
            // A spread narrower than the body is centered. For example, with a body width of 750
            // and a spread width of 600, the shift is 75, so the spread is placed at left plus 75
            // with width 600.
            if (sp.Width < bounds.Width)
            {
                shift = (bounds.Width - sp.Width) / 2;
                placeBody.X = bounds.Left + shift;
                placeBody.Width = sp.Width;
            }
            else
            {
                placeBody.X = bounds.Left;
                placeBody.Width = bounds.Width;
            }
            sp.Bounds = placeBody;
            // The page count is recomputed on every page from the spread's print info and the body
            // bounds. PrintTo then draws page pageNumber into placeBody.
            sp.SetPrintInfo(pi, 0);
            countOfPages = sp.GetOwnerPrintPageCount(ev.Graphics, bounds, 0);
            PrintTo(ev.Graphics, bounds, true, false, false, false);

            string footerTitle = (DorteRo.Properties.Settings.Default.StandardHeaderAndFooter == false ? DorteRo.Properties.Settings.Default.FooterTitle : "Copyright © 2007-2025 Northwind Data Services, Inc. All Rights reserved.");
            sf.Alignment = System.Drawing.StringAlignment.Near;
            ev.Graphics.DrawString(footerTitle, f, Brushes.Black, left, top + ev.MarginBounds.Height - fontSizeFooter - 2f, sf);

            String pagenum = string.Format("Page {0}", pageNumber);
            sf.Alignment = System.Drawing.StringAlignment.Far;
            ev.Graphics.DrawString(pagenum, f, Brushes.Black, left + ev.MarginBounds.Width - 2f,
                top + ev.MarginBounds.Height - fontSizeFooter - 2f, sf);

            Pen pen = new Pen(Color.Black);
            // The frame sits 10 units outside the margins on each side, but only on an axis whose
            // margin is larger than 10; otherwise the frame follows the margin exactly.
            Rectangle rect = new Rectangle(
                ev.MarginBounds.Left > 10 ? ev.MarginBounds.Left - 10 : ev.MarginBounds.Left,
                ev.MarginBounds.Top > 10 ? ev.MarginBounds.Top - 10 : ev.MarginBounds.Top,
                ev.MarginBounds.Left > 10 ? ev.MarginBounds.Width + 20 : ev.MarginBounds.Width,
                ev.MarginBounds.Top > 10 ? ev.MarginBounds.Height + 20 : ev.MarginBounds.Height);
            ev.Graphics.DrawRectangle(pen, rect);

            pen.Dispose();
            // Advances to the next page. With 3 pages counted, the counter reaches 4 after page 3,
            // which is greater than 3, so HasMorePages becomes false and printing stops.
            pageNumber++;

            if (pageNumber > countOfPages)
                ev.HasMorePages = false;
            else
                ev.HasMorePages = true;
        }

        /// <summary>
        /// Function responsible for specified clipping region
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="place"></param>
        /// <param name="topLeft"></param>
        /// <param name="topRight"></param>
        /// <param name="bottomLeft"></param>
        /// <param name="bottomRight"></param>
        public override void PrintTo(System.Drawing.Graphics graphics, System.Drawing.Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            Color back0 = Color.FromArgb(235, 235, 241);
            // Called outside a print job (printAll false) to draw page 1 of the active spread into
            // place. During printing it draws the current page into the placeBody that PrintPage
            // set.
            if (printAll == false)
            {
                Rectangle bounds = Rectangle.Empty;
                Rectangle rframe = Rectangle.Empty;
                restore = false;
            }
            try
            {
                FpSpread sp = null;
                switch (this.viewMode)
                {
                    case DorteRo.commonManagement.CommonFunctions.ViewMode.vmNFM:
                        sp = this.fpSpread_NFM;
                        break;
                    case DorteRo.commonManagement.CommonFunctions.ViewMode.vmConsolidated:
                        sp = this.fpSpread_Consolidated;
                        break;
                    case DorteRo.commonManagement.CommonFunctions.ViewMode.vmEps:
                        sp = this.fpSpread_EPS_Guide;
                        break;
                    case DorteRo.commonManagement.CommonFunctions.ViewMode.vmSales:
                        sp = this.fpSpread_Sales_Guide;
                        break;
                }

                StringFormat newStringFormat = new StringFormat();
                newStringFormat.Alignment = StringAlignment.Center;
                newStringFormat.FormatFlags = StringFormatFlags.LineLimit;

                if (printAll == false)
                {
                    placeBody = place;
                    int shift = 0;
                    // Outside print jobs the body is centered horizontally when the spread is
                    // narrower than place, and its height is capped at the spread's height.
                    if (sp.Width < place.Width)
                    {
                        shift = (place.Width - sp.Width) / 2;
                        placeBody.X = place.Left + shift;
                        placeBody.Width = this.fpSpread_Consolidated.Width;
                    }
                    else
                    {
                        placeBody.X = place.Left;
                        placeBody.Width = place.Width;
                    }

                    if (sp.Height < place.Height)
                    {
                        shift = (place.Height - sp.Height) / 2;
                        placeBody.Height = sp.Height;
                    }
                    pageNumber = 1;
                    PrintInfo pi = new PrintInfo();
                    pi.ShowColumnHeaders = false;
                    pi.ShowRowHeaders = false;
                    pi.ShowBorder = false;
                    this.fpSpread_Consolidated.SetPrintInfo(pi, 0);
                }
                // Only the top-left quadrant has content; the other flags draw nothing.
                if (topLeft)
                {
                    sp.OwnerPrintDraw(graphics, this.placeBody, 0, pageNumber);
                }
            }
            catch (Exception er)
            {
                return;
            }
            finally
            {

                // restore is reset, with pending messages pumped, either after a single drawing or
                // after the last page of a print job.
                if (printAll == false || (printAll == true && pageNumber == countOfPages))
                {
                    if (restore == true)
                    {
                        restore = false;

                        Application.DoEvents();
                    }
                }
            }
        }

        #endregion

        #region Interface of action applicable to data

        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            try
            {
                // Without a collector, the active view is written to its own ASCII CSV file under
                // the user root's Temp folder, for example
                // exportDataToExcel_SurpriseActivity_vmEps_ followed by the yyyyMMdd date. The
                // using block closes the file before it is handed to Excel.
                if (exportWriterCollector == null)
                {
                    string fileName = string.Format("{0}\\Temp\\exportDataToExcel_SurpriseActivity_" + viewMode.ToString() + "_" + dateTimePickerSurprise.Value.ToString("yyyyMMdd") + ".csv", ConstantsHolder.userRootDir);

                    Encoding myEncoding = new ASCIIEncoding();
                    StringBuilder allCollector = new StringBuilder();
                    using (StreamWriter exportWriter = new StreamWriter(fileName, false, myEncoding))
                    {
                        CollectDataToExcel(exportWriter);
                    }

                    CallExcelWithExportData(fileName);
                }
                else
                    CollectDataToExcel(exportWriterCollector);
            }
            catch (Exception ex)
            {
            }
        }

        private void CollectDataToExcel(StreamWriter exportWriter)
        {
            FpSpread sprd = null;
            switch (viewMode)
            {
                case DorteRo.commonManagement.CommonFunctions.ViewMode.vmNFM:
                    sprd = this.fpSpread_NFM;
                    break;
                case DorteRo.commonManagement.CommonFunctions.ViewMode.vmConsolidated:
                    sprd = this.fpSpread_Consolidated;
                    break;
                case DorteRo.commonManagement.CommonFunctions.ViewMode.vmEps:
                    sprd = this.fpSpread_EPS_Guide;
                    break;
                case DorteRo.commonManagement.CommonFunctions.ViewMode.vmSales:
                    sprd = this.fpSpread_Sales_Guide;
                    break;
            }
            // The current title is saved so the "as of" suffix can be added for the export and
            // then removed in finally.
            string saveTitle = (string)sprd.Sheets[0].Cells[0, 0].Value;
            try
            {
                sprd.Sheets[0].Cells[0, 0].Value = saveTitle + " (as of " + dateTimePickerSurprise.Value.ToString(dateTimePickerSurprise.CustomFormat) + " )";
                // The NFM view has its own table export routine; the other three views share the
                // general one.
                switch (viewMode)
                {
                    case DorteRo.commonManagement.CommonFunctions.ViewMode.vmNFM:
                        ExportNFMTableDataToExcel(exportWriter, null, sprd, false, true);
                        break;
                    default:
                        ExportTableDataToExcel(exportWriter, null, sprd, false, true);
                        break;
                }
                this.fpSpread_Consolidated.Sheets[0].Cells[0, 0].Value = "Surprise Activity";
            }
            catch (Exception e)
            {
            }
            finally
            {
                sprd.Sheets[0].Cells[0, 0].Value = saveTitle;
            }

        }
        #endregion


        #region Interface of action applicable to annotation
        public override void CopyToClipBoard()
        {
            // Opens the clipboard dialog with the selection settings from InitClipboardSelection.
            // The dialog is disposed after it closes.
            ClipBoard clb = new ClipBoard(this.action);
            InitClipboardSelection(clb.clipboardSelection);
            clb.WithHeader = false;
            clb.ShowDialog();
            clb.Dispose();
        }

        public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            if (topLeft == true)
            {
                IntPtr hClipboardFrame = rightPanel.Handle;

                FpSpread sprd = null;
                switch (viewMode)
                {
                    case DorteRo.commonManagement.CommonFunctions.ViewMode.vmNFM:
                        sprd = this.fpSpread_NFM;
                        break;
                    case DorteRo.commonManagement.CommonFunctions.ViewMode.vmConsolidated:
                        sprd = this.fpSpread_Consolidated;
                        break;
                    case DorteRo.commonManagement.CommonFunctions.ViewMode.vmEps:
                        sprd = this.fpSpread_EPS_Guide;
                        break;
                    case DorteRo.commonManagement.CommonFunctions.ViewMode.vmSales:
                        sprd = this.fpSpread_Sales_Guide;
                        break;
                }
                // The scroll bars are hidden and the message queue is pumped so the repainted
                // spread, without bars, is what gets captured from rightPanel. The AsNeeded policy
                // and a second repaint follow the capture.
                sprd.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                sprd.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                sprd.Refresh();
                Application.DoEvents();
                DorteRo.commonManagement.CommonFunctions.CopyToClipboard(hClipboardFrame, this.rightPanel.Width, rightPanel.Height, true);
                sprd.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
                sprd.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
                sprd.Refresh();
                Application.DoEvents();
            }
        }

        #endregion

        #region Implementation of window behaviour

        /// <summary>
        /// Create map of application process and initialize all windows
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            // Selectable dates run up to today, and CorrectMaxDateByFuture may move the upper
            // bound later. The street consensus flag is the inverse of the stored setting.
            maxEnabledDate = DateTime.Today;
            minEnabledDate = DateTime.MinValue;
            itIsBNRISurprise = !DorteRo.Properties.Settings.Default.StreetConsensus;
            futureActivity = LoadSurpriseActivityFuture(itIsBNRISurprise);
            CorrectMaxDateByFuture();
            try
            {
                // fromDisplay is raised while the checkbox is set to match the setting and is
                // cleared in finally. The two branches cover both values of the flag, so the box
                // always ends up equal to the StreetConsensus setting.
                fromDisplay = true;
                if (itIsBNRISurprise == false)
                {
                    checkBoxStreetConsencus.Checked = true;
                }
                else if (itIsBNRISurprise == true)
                {
                    checkBoxStreetConsencus.Checked = false;
                }
            }
            finally
            {
                fromDisplay = false;
            }
            byClick = false;
            if (ad != null)
                this.action = ad;
            // The next activity is tried first. The previous one is used only when no next
            // activity is found, and then the view is drawn.
            GetNextActivity();
            if (currentEPSActivity == null)
                GetPrevActivity();
            DoDisplay();
        }

        /// <summary>
        /// Move the latest enabled date to the last date of future activity
        /// </summary>
        private void CorrectMaxDateByFuture()
        {
            // The future activity keys are date strings in year, month, day digit order, so
            // sorting them as text also sorts them by date and the last one is the latest. A key
            // like YYYYMMDD is rebuilt as MM/DD/YYYY and parsed with the invariant culture.
            if (futureActivity != null && futureActivity.Count > 0)
            {
                listDatesOfFutureActivity = futureActivity.Keys.ToList();
                listDatesOfFutureActivity.Sort();
                string lastDate = listDatesOfFutureActivity[listDatesOfFutureActivity.Count - 1];
                DateTime lastFutureDate;
                // A last key shorter than 8 characters, or one that does not parse, leaves the
                // upper bound at today.
                if (lastDate.Length >= 8 && DateTime.TryParse(lastDate.Substring(4, 2) + "/" + lastDate.Substring(6, 2) + "/" + lastDate.Substring(0, 4), CultureInfo.InvariantCulture, DateTimeStyles.None, out lastFutureDate))
                    maxEnabledDate = lastFutureDate;
            }
        }

        /// <summary>
        /// Refresh application's section with putting application map in history
        /// </summary>
        /// <param name="putToHistory"></param>
        public override void RefreshByContext(bool putToHistory)
        {
            // Repeats the reload done by Display, but keeps the current action.
            itIsBNRISurprise = !DorteRo.Properties.Settings.Default.StreetConsensus;
            futureActivity = LoadSurpriseActivityFuture(itIsBNRISurprise);
            CorrectMaxDateByFuture();
            byClick = false;
            StepPerformance step = null;
            // When the refresh goes to history, a performance step is opened. It is finished under
            // the same condition, because step is only set on that path.
            if (putToHistory == true)
            {
                this.mainForm.executeManager.AddHistory(action, this.context);
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                step = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }
            GetNextActivity();
            if (currentEPSActivity == null)
                GetPrevActivity();
            DoDisplay();
            if (putToHistory == true)
            {
                step.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }

        public void RestoreFilter()
        {
            try
            {
                // timeRestoreFilter is raised while the combo selection changes and is cleared in
                // finally.
                this.timeRestoreFilter = true;
                DataRow[] dra = null;
                string code = AdditionalServices.Default.SurpriseActivityFilterCode.ToString();
                // The filter table searched depends on which display member the combo box is bound
                // to.
                if (this.comboBoxAggFilter.DisplayMember == "TableFilters.NameOfFilter")
                {
                    dra = this.TableFilters.Select(" Code='" + code + "' ");
                }
                else
                {
                    dra = this.TableFiltersEx.Select(" Code='" + code + "' ");

                }
                // When the stored code exists, the first combo item with that Code is selected; if
                // no item matches, the selection is left as it was. When the code is not found,
                // the first item is selected if there is one.
                if (dra.Length > 0)
                {
                    for (int i = 0; i < this.comboBoxAggFilter.Items.Count; i++)
                    {
                        if (code == (string)(((DataRowView)this.comboBoxAggFilter.Items[i])["Code"]))
                        {
                            this.comboBoxAggFilter.SelectedIndex = i;
                            break;
                        }
                    }

                }
                else
                {
                    if (this.comboBoxAggFilter.Items.Count > 0)
                        this.comboBoxAggFilter.SelectedIndex = 0;
                }
            }
            finally
            {
                this.timeRestoreFilter = false;
            }
        }

        #endregion

    }
}
