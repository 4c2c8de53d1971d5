/*
 * Handles user input for a view that shows surprise activity in one of four grids (consolidated,
 * EPS, sales and NFM), one grid per view mode. A click on a grid cell does one of three things: it
 * navigates the main form to another context through DoLocalRequest, it re-sorts the grid through
 * FillSpread, or it expands or collapses the NFM rows. The date buttons and the date picker share
 * the pressPrev, pressNext and setActualData flags. ValueChanged reads these flags to snap the
 * picker to a date that has activity, through GetPrevActivity or GetNextActivity, and then calls
 * DoDisplay. The mode radio buttons show one grid, hide the others and rescale it with
 * ResizeSpread. PriCalc turns price and surprise figures into a letter grade.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win;
using Microsoft.Win32;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Properties;


namespace DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity
{
    public partial class SurpriseActivity : BaseHolderControl
    {
        #region private consts

        /// <summary>
        /// Column index that spread_CellClick treats as the navigable ticker column in every mode
        /// except NFM.
        /// </summary>
        private const int firstColumnColor = 1;

        #endregion private consts

        #region public event handlers

        /// <summary>
        /// Grid rows are handled by position: row 2 holds the NFM expand and collapse buttons, row
        /// 3 is the sortable header, and rows after 3 hold data. Every path that does not navigate
        /// sets e.Cancel, so the click never selects the cell.
        /// </summary>
        private void spread_CellClick(object sender, CellClickEventArgs e)
        {
            // A report part that is not in edit time ignores all clicks.
            if (whoI == whoIam.partOfReport && !this.editTime)
            {
                e.Cancel = true;
                return;
            }

            var fpSpread = sender as FpSpread;

            if (fpSpread == null)
            {
                return;
            }

            var column = e.Column;
            var row = e.Row;
            // Outside NFM mode, clicking a single-span cell in column 1 of a data row navigates to
            // the ticker shown in that cell. This does not apply when the control is hosted in a
            // report or a custom view.
            if (viewMode != CommonFunctions.ViewMode.vmNFM && row > 3 && column == firstColumnColor && fpSpread.Sheets[0].Cells[row, column].ColumnSpan == 1 &&
                whoI != whoIam.partOfReport && whoI != whoIam.partOfCustomView && whoI != whoIam.partOfCustomViewOnDesignTime)
            {
                // An empty ticker cell cancels the click instead of navigating.
                if ((string) fpSpread.Sheets[0].Cells[row, column].Value != string.Empty)
                {
                    mainForm.executeManager.AddHistory(action, context);
                    // Clears the active row of the consolidated grid before leaving this view, so
                    // no row is highlighted when the view is shown again.
                    fpSpread_Consolidated.Sheets[0].ActiveRowIndex = -1;
                    DoLocalRequest("Name7698897631d14429922c33a0d878b0ec",
                        (string) fpSpread.Sheets[0].Cells[row, column].Value);

                    // codeOfNFM is cleared after every navigation, so a value left by an earlier
                    // NFM click cannot leak into later requests.
                    CommonFunctions.codeOfNFM = string.Empty;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else if (viewMode == CommonFunctions.ViewMode.vmNFM && row > 3 && column == 5 && fpSpread.Sheets[0].Cells[row, column].ColumnSpan == 1 && whoI != whoIam.partOfReport && whoI != whoIam.partOfCustomView && whoI != whoIam.partOfCustomViewOnDesignTime)
            {
                // In NFM mode, navigation happens only when column 5 is not empty and the text in
                // column 3 of the same row contains 'q' in either case.
                if ((string)fpSpread.Sheets[0].Cells[row, column].Value != string.Empty && ((string)fpSpread.Sheets[0].Cells[row, 3].Value).ToLower().IndexOf('q') != -1)
                {
                    mainForm.executeManager.AddHistory(action, context);
                    fpSpread_Consolidated.Sheets[0].ActiveRowIndex = -1;
                    // The request runs only when column 1 carries a string Tag that contains "]".
                    // That Tag is published through codeOfNFM only while DoLocalRequest runs, and
                    // is reset just below.
                    if (fpSpread.Sheets[0].Cells[row, 1].Tag != null && fpSpread.Sheets[0].Cells[row, 1].Tag is string && ((string)(fpSpread.Sheets[0].Cells[row, 1].Tag)).IndexOf("]") != -1)
                    {
                        string urlBC = (string)fpSpread.Sheets[0].Cells[row, 1].Tag;

                        CommonFunctions.codeOfNFM = urlBC;
                        DoLocalRequest("Nameb1317d071d604c37b75628f43e4ad796", (string)fpSpread.Sheets[0].Cells[row, 1].Value);
                    }
                    CommonFunctions.codeOfNFM = string.Empty;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else if (row == 3)
            {
                // In NFM mode, only header columns 0 to 2 can be sorted. Clicks on any other
                // header cell are cancelled.
                if (viewMode == CommonFunctions.ViewMode.vmNFM && (column != 0 && column != 1 && column != 2))
                {
                    e.Cancel = true;
                    return;
                }

                fpSpread.Sheets[0].ActiveRowIndex = -1;
                e.Cancel = true;
                // FillSpread reads sortByColumn. byClick is true only during this call and is
                // reset in finally even if the fill throws.
                sortByColumn = column;
                try
                {
                    byClick = true;
                    FillSpread(companysEPSActivity);
                }
                finally
                {
                    byClick = false;
                    fpSpread_Consolidated.Sheets[0].ActiveRowIndex = -1;
                }
            }
            else if (row == 2)
            {
                // Row 2 acts only in NFM mode: column 0 expands all groups, column 2 collapses all
                // of them, and any other column does nothing.
                if (viewMode != CommonFunctions.ViewMode.vmNFM)
                {
                    e.Cancel = true;
                    return;
                }
                if (column == 0)
                {
                    ExpandAll();
                }
                if (column == 2)
                {
                    CollapsAll();
                }
                fpSpread.Sheets[0].ActiveRowIndex = -1;
                e.Cancel = true;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Points the shared context at the trimmed ticker and picks the navigation mode: mutual
        /// fund if a fund name exists and AllowMF is set, else ETF if an ETF name exists, else
        /// stock. The mode is also saved as a setting string. The target page is then shown: the
        /// fund or ETF home page in those modes, otherwise the page given by key.
        /// </summary>
        private void DoLocalRequest(string key, string in_ticker)
        {
            var ticker = in_ticker.Trim();
            var mf = CommonFunctions.main;
            if (mf != null)
            {
                var context_control = mf.executeManager.GetContextControl();
                if (context_control != null)
                {
                    // The cast below requires the context control to be a KeyStatsContextControl;
                    // any other type throws InvalidCastException.
                    context_control.context.ticker = ticker;
                    ((KeyStatsCommon.KeyStatsContextControl)context_control).tickerCBListControl.Ticker = ticker;

                    var companyName = CommonFunctions.GetCompanyName(ticker, false);
                    var mfName = CommonFunctions.GetMFName(ticker);
                    var etfName = CommonFunctions.GetEtfName(ticker);

                    if (mfName != string.Empty && Properties.Settings.Default.AllowMF)
                    {
                        context_control.context.mainMFTicker = ticker;
                        mf.navigationMode = MainForm.NavigationMode.MFTickers;
                        Properties.Settings.Default.MainFormNavigationMode = MainForm.NavigationMode.MFTickers.ToString();
                    }
                    else if (etfName != string.Empty)
                    {
                        context_control.context.mainETFTicker = ticker;
                        mf.navigationMode = MainForm.NavigationMode.ETFTickers;
                        Properties.Settings.Default.MainFormNavigationMode = MainForm.NavigationMode.ETFTickers.ToString();
                    }
                    else
                    {
                        mf.navigationMode = MainForm.NavigationMode.StockTickers;
                        Properties.Settings.Default.MainFormNavigationMode = MainForm.NavigationMode.StockTickers.ToString();
                    }

                    mf.InitNavigation(null);

                    // A known company also becomes the comparison target. For example, an index of
                    // 42 from GetMIndByTicker gives compareTicker "ZI42M".
                    if (companyName != string.Empty)
                    {
                        context_control.context.compareCode = "TKR";
                        var mindex = CommonFunctions.GetMIndByTicker(ticker, mf.dataTableFull);
                        context_control.context.compareTicker = "ZI" + mindex + "M";
                    }
                    // The context is saved and refreshed before the page switch below, so the page
                    // that opens reads the new ticker.
                    context_control.context.Save();
                    context_control.RefreshByContext();
                }
                // When no context control exists, the mode is not changed above, so the page
                // chosen here follows whatever mode was already set.
                if (mf.navigationMode == MainForm.NavigationMode.MFTickers)
                {
                    mf.DisplayContextByGuid(Settings.Default.MFHomePageMainGUID);
                }else if (mf.navigationMode == MainForm.NavigationMode.ETFTickers)
                {
                    mf.DisplayContextByGuid(Settings.Default.ETFHomePageMainGUID);
                }
                else
                {
                    mf.DisplayContextByGuid(key);
                }
            }
        }

        /// <summary>
        /// When the mouse leaves a grid, any selection is cleared and the default cursor is
        /// restored.
        /// </summary>
        private void spread_MouseLeave(object sender, EventArgs e)
        {
            FpSpread fpSpread = sender as FpSpread;

            if (fpSpread == null)
            {
                return;
            }

            fpSpread.Sheets[0].ClearSelection();
            fpSpread.SetCursor(CursorType.Normal, defaultCursor);
        }

        /// <summary>
        /// Double clicks are always cancelled, so cells never enter edit mode.
        /// </summary>
        private void spread_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// pressNext blocks re-entry while the step runs. It also tells
        /// dateTimePickerSurprise_ValueChanged to look for the next date with activity rather than
        /// the previous one.
        /// </summary>
        private void buttonNextDate_Click(object sender, EventArgs e)
        {
            if (pressNext)
            {
                return;
            }
            try
            {
                pressPrev = false;
                pressNext = true;
                dateTimePickerSurprise.Value = this.dateTimePickerSurprise.Value.AddDays(1);
            }
            finally
            {
                // Next stays enabled only while the picker is strictly before maxEnabledDate. Both
                // flags are cleared even if the value change throws.
                buttonNextDate.Enabled =
                    DateTime.Compare(dateTimePickerSurprise.Value, maxEnabledDate) < 0;
                pressNext = false;
                pressPrev = false;
            }
        }

        /// <summary>
        /// Mirror of buttonNextDate_Click: it steps back one day and lets ValueChanged find the
        /// previous date with activity.
        /// </summary>
        private void buttonPrevDate_Click(object sender, EventArgs e)
        {
            if (pressPrev)
            {
                return;
            }
            try
            {
                pressPrev = true;
                pressNext = false;
                dateTimePickerSurprise.Value = this.dateTimePickerSurprise.Value.AddDays(-1);
            }
            finally
            {
                // Prev stays enabled only while the picker is strictly after minEnabledDate.
                buttonPrevDate.Enabled =
                    DateTime.Compare(dateTimePickerSurprise.Value, minEnabledDate) > 0;
                pressNext = false;
                pressPrev = false;
            }
        }

        /// <summary>
        /// Ignored during construction and while setActualData is set, that is, while code writes a
        /// snapped date or the calendar drop-down is open. This keeps the snapping in
        /// GetPrevActivity and GetNextActivity from running again on its own write.
        /// </summary>
        private void dateTimePickerSurprise_ValueChanged(object sender, EventArgs e)
        {
            if (createTime || setActualData)
            {
                return;
            }
            CheckDatesInterval();
            if (pressPrev)
            {
                GetPrevActivity();
            }
            else if (pressNext)
            {
                GetNextActivity();
            }
            // Resetting prevSortByColumn to -1 makes DoDisplay treat the sort as not yet applied
            // for the new date.
            prevSortByColumn = -1;
            DoDisplay();
        }

        /// <summary>
        /// A date after maxEnabledDate is moved to today, and a date before minEnabledDate is moved
        /// to minEnabledDate.
        /// </summary>
        private void CheckDatesInterval()
        {
            if (DateTime.Compare(dateTimePickerSurprise.Value, maxEnabledDate) > 0)
            {
                dateTimePickerSurprise.Value = DateTime.Today;
            }

            if (DateTime.Compare(dateTimePickerSurprise.Value, minEnabledDate) < 0)
            {
                dateTimePickerSurprise.Value = minEnabledDate;
            }
        }

        /// <summary>
        /// Snaps the picker to the selected date or the nearest earlier date that has activity.
        /// From today onward, listDatesOfFutureActivity is searched first for the latest key not
        /// after the selected day. For example, with keys for days 10, 14 and 20 of a month and day
        /// 15 selected, day 14 is chosen. The keys are fixed-width yyyyMMdd strings, so their
        /// string order matches their date order.
        /// </summary>
        private void GetPrevActivity()
        {
            var selectedDate = dateTimePickerSurprise.Value;
            var newDate = dateTimePickerSurprise.Value;
            string futureDate = null;

            if (DateTime.Compare(selectedDate, DateTime.Today) >= 0)
            {
                var dateKey = dateTimePickerSurprise.Value.ToString(("yyyyMMdd"));
                if (listDatesOfFutureActivity != null && listDatesOfFutureActivity.Count > 0)
                {
                    var filteredDates = listDatesOfFutureActivity.Where(date => String.Compare(date, dateKey) <= 0)
                                                                 .OrderByDescending(date => date);
                   
                    var arr = filteredDates.ToArray();
                    if (arr.Length > 0)
                        futureDate = arr[0];
                }
            }


            currentEPSActivity = null;

            currentEPSActivity = CommonFunctions.GetEPSSurpriseByDateEx(newDate, itIsBNRISurprise, viewMode);
            // The backward lookup runs only when neither the exact date nor a future key has
            // activity. It moves newDate through ref to the date it found.
            if (currentEPSActivity == null && futureDate == null)
            {
                currentEPSActivity = CommonFunctions.GetCurrentOrPrevEPSSurpriseActivityEx(newDate,
                    ref newDate, itIsBNRISurprise, viewMode);
            }
            // If nothing is found, the picker is left on the date it was stepped to.
            if (currentEPSActivity != null || futureDate != null)
            {
                try
                {
                    // setActualData suppresses the ValueChanged call that the assignment below
                    // would otherwise trigger.
                    setActualData = true;
                    // The key is parsed in its yyyyMMdd form. If parsing fails, newDate
                    // keeps the date from the lookup.
                    if (futureDate != null && DateTime.TryParseExact(futureDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dt))
                    {
                        newDate = dt;
                    }
                    
                    dateTimePickerSurprise.Value = newDate;
                }
                finally
                {
                    setActualData = false;
                }
            }
        }

        /// <summary>
        /// Mirror of GetPrevActivity that looks forward. From today onward, it takes the earliest
        /// future key on or after the selected day; with keys for days 10, 14 and 20 and day 15
        /// selected, that is day 20.
        /// </summary>
        private void GetNextActivity()
        {
            var selectedDate = dateTimePickerSurprise.Value;
            var newDate = dateTimePickerSurprise.Value;

            string futureDate = null;

            if (DateTime.Compare(selectedDate, DateTime.Today) >= 0)
            {
                var dateKey = dateTimePickerSurprise.Value.ToString(("yyyyMMdd"));
                if (listDatesOfFutureActivity != null)
                {
                    var filteredDates = listDatesOfFutureActivity.Where(date => String.Compare(date, dateKey) >= 0)
                                                                 .OrderBy(date => date);

                    var itemsList = filteredDates.ToArray();
                    if (itemsList.Length > 0)
                    {
                        futureDate = itemsList[0];

                        // If the first key does not parse as yyyyMMdd and a second key exists, the
                        // second key is used instead.
                        if (!DateTime.TryParseExact(futureDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dt) && itemsList.Length > 1)
                            futureDate = itemsList[1];
                    }
                }
            }

            currentEPSActivity = null;

            currentEPSActivity = CommonFunctions.GetEPSSurpriseByDateEx(newDate, itIsBNRISurprise, viewMode);
            // The forward lookup runs only when neither a future key nor an exact-date activity
            // was found. It moves newDate through ref.
            if (futureDate == null && currentEPSActivity == null)
            {
                currentEPSActivity = CommonFunctions.GetCurrentOrNextEPSSurpriseActivityEx(newDate,
                    ref newDate, itIsBNRISurprise, viewMode);
            }
            if (currentEPSActivity != null || futureDate != null)
            {
                try
                {
                    setActualData = true;
                    if (futureDate != null && DateTime.TryParseExact(futureDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var dt))
                    {
                        newDate = dt;
                    }

                    dateTimePickerSurprise.Value = newDate;
                }
                finally
                {
                    setActualData = false;
                }
            }
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonFunctions.main.PrintCurrentView(null);
        } 

        /// <summary>
        /// While the calendar is open, setActualData keeps ValueChanged from reloading on every
        /// date the user browses.
        /// </summary>
        private void dateTimePickerSurprise_DropDown(object sender, EventArgs e)
        {
            setActualData = true;
        }

        /// <summary>
        /// When the calendar closes, the chosen date is clamped to the allowed range and snapped to
        /// the nearest date with activity at or before it, and then the view is redrawn once.
        /// </summary>
        private void dateTimePickerSurprise_CloseUp(object sender, EventArgs e)
        {
            setActualData = false;
            CheckDatesInterval();
            GetPrevActivity();
            DoDisplay();
        }

        /// <summary>
        /// Mono's picker raises no CloseUp: its calendar gives the focus back to the picker when it
        /// closes, so a pending drop-down is closed up here.
        /// </summary>
        private void dateTimePickerSurprise_GotFocus(object sender, EventArgs e)
        {
            if (setActualData)
            {
                // CloseUp clears setActualData, so later focus events do nothing until the next
                // drop-down.
                dateTimePickerSurprise_CloseUp(sender, e);
            }
        }

        private void rightPanel_SizeChanged(object sender, EventArgs e)
        {
            ResizeSpread();
        }

        /// <summary>
        /// Scales the visible grid to fit the area below panelManagement. Each mode has its own
        /// design width plus 15. The zoom works out to panel width divided by design width, clamped
        /// to the range 0.1 to 1.0, and the grid is then centred. For example, a 1000-pixel panel
        /// in consolidated mode (1698 + 15 = 1713) gives a zoom of about 0.584 and a grid about
        /// 1000 pixels wide. A panel wider than the design width keeps zoom 1 and leaves margins on
        /// both sides.
        /// </summary>
        private void ResizeSpread()
        {
            var idealWidthControl = 1698;
            var idealHeightControl = 0;
            var currentBounds = fpSpread_Consolidated.Bounds;
            switch (viewMode)
            {
                case CommonFunctions.ViewMode.vmNFM:
                    idealWidthControl = 1790;
                    currentBounds = fpSpread_NFM.Bounds;

                    for (var i = 0; i < fpSpread_NFM.Sheets[0].RowCount; i++)
                    {
                        idealHeightControl += (int)fpSpread_NFM.Sheets[0].Rows[i].Height;
                    }
                    break;
                case CommonFunctions.ViewMode.vmConsolidated:
                    idealWidthControl = 1698;
                    currentBounds = fpSpread_Consolidated.Bounds;

                    for (var i = 0; i < fpSpread_Consolidated.Sheets[0].RowCount; i++)
                    {
                        idealHeightControl += (int)fpSpread_Consolidated.Sheets[0].Rows[i].Height;
                    }
                    break;
                case CommonFunctions.ViewMode.vmEps:
                    idealWidthControl = 1980;
                    currentBounds = fpSpread_EPS_Guide.Bounds;

                    for (var i = 0; i < fpSpread_EPS_Guide.Sheets[0].RowCount; i++)
                    {
                        idealHeightControl += (int)fpSpread_EPS_Guide.Sheets[0].Rows[i].Height;
                    }
                    break;
                case CommonFunctions.ViewMode.vmSales:
                    idealWidthControl = 1980;
                    currentBounds = fpSpread_Sales_Guide.Bounds;

                    for (var i = 0; i < fpSpread_Sales_Guide.Sheets[0].RowCount; i++)
                    {
                        idealHeightControl += (int)fpSpread_Sales_Guide.Sheets[0].Rows[i].Height;
                    }
                    break;
            }

            idealWidthControl += 15;

            var previewRectangle =
                           new Rectangle(0, panelManagement.Height + 1, rightPanel.Width, rightPanel.Height - panelManagement.Height - 1);

            var zoomCoeff = 1.0;
            double zoomCoeffGorizont = 0;

            zoomCoeffGorizont = (previewRectangle.Width - idealWidthControl) * 1.0 / idealWidthControl;
            if (zoomCoeffGorizont > 0)
            {
                zoomCoeff = zoomCoeff + zoomCoeffGorizont;
            } else if (zoomCoeffGorizont < 0) {
                zoomCoeff = zoomCoeff + zoomCoeffGorizont;
            }
            if (zoomCoeff > 4)
                zoomCoeff = 3.99;

            else if (zoomCoeff < 0.1)
                zoomCoeff = 0.1;

            if (zoomCoeff > 1)
                zoomCoeff = 1.0;

            idealWidthControl = (int)(idealWidthControl * zoomCoeff);

            currentBounds.Width = previewRectangle.Width < idealWidthControl
                ? previewRectangle.Width
                : idealWidthControl;
            currentBounds.Height = previewRectangle.Height ;

            switch (viewMode)
            {
                case CommonFunctions.ViewMode.vmNFM:
                    fpSpread_NFM.Bounds = currentBounds;

                    // ZoomFactor is written with AllowUserZoom briefly turned on, and then turned
                    // off again so the user cannot change the zoom. The same is done for each grid
                    // below.
                    fpSpread_NFM.AllowUserZoom = true;
                    fpSpread_NFM.ZoomFactor = (float) zoomCoeff;
                    fpSpread_NFM.AllowUserZoom = false;

                    fpSpread_NFM.Left = (previewRectangle.Width - fpSpread_NFM.Width) / 2;
                    fpSpread_NFM.Top = panelManagement.Height + 1;
                    break;
                case CommonFunctions.ViewMode.vmConsolidated:
                    fpSpread_Consolidated.Bounds = currentBounds;

                    fpSpread_Consolidated.AllowUserZoom = true;
                    fpSpread_Consolidated.ZoomFactor = (float)zoomCoeff;
                    fpSpread_Consolidated.AllowUserZoom = false;

                    fpSpread_Consolidated.Left = (previewRectangle.Width - fpSpread_Consolidated.Width) / 2;
                    fpSpread_Consolidated.Top = panelManagement.Height + 1;
                    break;
                case CommonFunctions.ViewMode.vmEps:
                    fpSpread_EPS_Guide.Bounds = currentBounds;

                    fpSpread_EPS_Guide.AllowUserZoom = true;
                    fpSpread_EPS_Guide.ZoomFactor = (float)zoomCoeff;
                    fpSpread_EPS_Guide.AllowUserZoom = false;

                    fpSpread_EPS_Guide.Left = (previewRectangle.Width - fpSpread_EPS_Guide.Width) / 2;
                    fpSpread_EPS_Guide.Top = panelManagement.Height + 1;
                    break;
                case CommonFunctions.ViewMode.vmSales:
                    fpSpread_Sales_Guide.Bounds = currentBounds;

                    fpSpread_Sales_Guide.AllowUserZoom = true;
                    fpSpread_Sales_Guide.ZoomFactor = (float)zoomCoeff;
                    fpSpread_Sales_Guide.AllowUserZoom = false;

                    fpSpread_Sales_Guide.Left = (previewRectangle.Width - fpSpread_Sales_Guide.Width) / 2;
                    fpSpread_Sales_Guide.Top = panelManagement.Height + 1;
                    break;
            }
        }

        /// <summary>
        /// Keeps the date navigation pad horizontally centred in the title pad.
        /// </summary>
        private void panelTitlePad_Resize(object sender, EventArgs e)
        {
            panelDateNavigationPad.Left = (panelTitlePad.Width - panelDateNavigationPad.Width) / 2;
        }

        /// <summary>
        /// Grades a row from A to E. The 5-day price change is banded as above 10, above 5, above
        /// 0, above -5, or -5 and below. Within each band, the EPS surprise is split at -20, -10,
        /// 10 and 20 to give a grade from 1 to 5. For any non-NaN price change and EPS surprise,
        /// one branch sets the grade, and NaN in either input returns an empty string.
        /// </summary>
        private string PriCalc(double dPriceChg5D, double dEpsSurp, double dSlsSurp, int nDorveraRank)
        {
            int nPri = -1;
            if (Double.IsNaN(dPriceChg5D) || Double.IsNaN(dEpsSurp))
            {
                return string.Empty;
            }

            if (dPriceChg5D > 10)
            {
                if (dEpsSurp < -20)     
                    nPri = 5;
                if (dEpsSurp >= -20 && dEpsSurp < -10)
                    nPri = 5;
                if (dEpsSurp >= -10 && dEpsSurp < 10)
                    nPri = 3;
                if (dEpsSurp >= 10 && dEpsSurp < 20)
                    nPri = 3;
                if (dEpsSurp >= 20)     
                    nPri = 2;
            }
            if (dPriceChg5D > 5 && dPriceChg5D <= 10)
            {
                if (dEpsSurp < -20)     
                    nPri = 5;
                if (dEpsSurp >= -20 && dEpsSurp < -10)   
                    nPri = 4;
                if (dEpsSurp >= -10 && dEpsSurp < 10)   
                    nPri = 3;
                if (dEpsSurp >= 10 && dEpsSurp < 20)    
                    nPri = 3;
                if (dEpsSurp >= 20)     
                    nPri = 2;
            }
            if (dPriceChg5D > 0 && dPriceChg5D <= 5)
            {
                if (dEpsSurp < -20)     
                    nPri = 4;
                if (dEpsSurp >= -20 && dEpsSurp < -10)  
                    nPri = 4;
                if (dEpsSurp >= -10 && dEpsSurp < 10)  
                    nPri = 3;
                if (dEpsSurp >= 10 && dEpsSurp < 20)   
                    nPri = 2;
                if (dEpsSurp >= 20)     
                    nPri = 2;
            }
            if (dPriceChg5D > -5 && dPriceChg5D <= 0)
            {
                if (dEpsSurp < -20)     
                    nPri = 4;
                if (dEpsSurp >= -20 && dEpsSurp < -10)  
                    nPri = 3;
                if (dEpsSurp >= -10 && dEpsSurp < 10)  
                    nPri = 3;
                if (dEpsSurp >= 10 && dEpsSurp < 20)   
                    nPri = 2;
                if (dEpsSurp >= 20)     
                    nPri = 1;
            }
            if (dPriceChg5D <= -5)
            {
                if (dEpsSurp < -20)     
                    nPri = 4;
                if (dEpsSurp >= -20 && dEpsSurp < -10)   
                    nPri = 3;
                if (dEpsSurp >= -10 && dEpsSurp < 10)   
                    nPri = 3;
                if (dEpsSurp >= 10 && dEpsSurp < 20)    
                    nPri = 1;
                if (dEpsSurp >= 20)     
                    nPri = 1;
            }
            // Grades 1 and 2 are decided by the sales surprise alone: above 4.9999 gives 1 (A),
            // anything else, including NaN, gives 2 (B). For example, a price change of 3 with an
            // EPS surprise of 25 gives grade 2, and a sales surprise of 6 then makes it A.
            if (nPri == 1 || nPri == 2)
            {
                if (dSlsSurp > 4.9999)  
                    nPri = 1;
                else
                    nPri = 2;
            }

            // A rank of 999 leaves grades 4 and 5 as they are. Any other rank decides between
            // them: rank 2 or better gives 5 (E), a worse rank gives 4 (D). For example, a price
            // change of 12 with an EPS surprise of -15 gives grade 5, and rank 3 turns it into D.
            if (nDorveraRank != 999)
            {
                if (nPri == 5 || nPri == 4)
                {
                    if (nDorveraRank <= 2)     
                        nPri = 5;
                    else
                        nPri = 4;
                }
            }

            switch (nPri)
            {
                case 1:
                    return "A";
                case 2:
                    return "B";
                case 3:
                    return "C";
                case 4:
                    return "D";
                case 5:
                    return "E";
                default:
                    return "";
            }
        }
        #endregion

        private void exportDataToExelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportDataToExcel(null);
        }

        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyToClipBoard();
        }

        private void panelDateNavigationPad_Paint(object sender, PaintEventArgs e)
        {

        }

        private void rbSurpriseBNRI_CheckedChanged(object sender, EventArgs e)
        {
            if (fromDisplay)
                return;
        }

        private void rbSurpriseStreet_CheckedChanged(object sender, EventArgs e)
        {
            if (fromDisplay)
                return;
        }

        private void panelTitlePad_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// fromDisplay skips changes made while the view is being filled. Checking the box selects
        /// street consensus, which clears itIsBNRISurprise. The cached activity is dropped so
        /// Display loads it again for the other source.
        /// </summary>
        private void checkBoxStreetConsencus_CheckedChanged(object sender, EventArgs e)
        {
            if (fromDisplay)
                return;
            itIsBNRISurprise = !checkBoxStreetConsencus.Checked;
            currentEPSActivity = null;
            Display(null);
        }
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }

        /// <summary>
        /// Leaving NFM mode drops the cached activity, so DoDisplay does not reuse the data loaded
        /// for NFM. During a restore, fromRestore skips the redraw. Only the EPS grid stays
        /// visible, and the resize call fits it to the panel.
        /// </summary>
        private void rbEPS_CheckedChanged(object sender, EventArgs e)
        {
            if (rbEPS.Checked)
            {
                if (viewMode == CommonFunctions.ViewMode.vmNFM)
                {
                    currentEPSActivity = null;
                }
                viewMode = CommonFunctions.ViewMode.vmEps;
                if (!this.fromRestore)
                    DoDisplay();
                fpSpread_EPS_Guide.BringToFront();
                fpSpread_Consolidated.Visible = false;
                fpSpread_Sales_Guide.Visible = false;
                fpSpread_EPS_Guide.Visible = true;
                fpSpread_NFM.Visible = false;
                rightPanel_SizeChanged(null, null);
            }
        }

        /// <summary>
        /// Same steps as rbEPS_CheckedChanged, for the sales grid.
        /// </summary>
        private void rbSales_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSales.Checked)
            {
                if (viewMode == CommonFunctions.ViewMode.vmNFM)
                {
                    currentEPSActivity = null;
                }
                viewMode = CommonFunctions.ViewMode.vmSales;
                if (!this.fromRestore)
                    DoDisplay();

                fpSpread_Sales_Guide.BringToFront();
                fpSpread_Consolidated.Visible = false;
                fpSpread_Sales_Guide.Visible = true;
                fpSpread_EPS_Guide.Visible = false;
                fpSpread_NFM.Visible = false;

                rightPanel_SizeChanged(null, null);
            }
        }

        /// <summary>
        /// Same steps as rbEPS_CheckedChanged, for the consolidated grid. Outside a restore,
        /// DoDisplay runs both before and after the grid is shown and resized.
        /// </summary>
        private void rbConsolidated_CheckedChanged(object sender, EventArgs e)
        {
            if (rbConsolidated.Checked)
            {
                if (viewMode == CommonFunctions.ViewMode.vmNFM)
                {
                    currentEPSActivity = null;
                }
                viewMode = CommonFunctions.ViewMode.vmConsolidated;
                if (!this.fromRestore)
                    DoDisplay();
                fpSpread_Consolidated.BringToFront();
                fpSpread_Consolidated.Visible = true;
                fpSpread_Sales_Guide.Visible = false;
                fpSpread_EPS_Guide.Visible = false;
                fpSpread_NFM.Visible = false;
                rightPanel_SizeChanged(null, null);
                if (!this.fromRestore)
                    DoDisplay();
            }
        }

        /// <summary>
        /// Entering NFM mode from any other mode drops the cached activity. checkDateNFM is true
        /// only during the first DoDisplay and is cleared in finally even if that call throws.
        /// </summary>
        private void rbNFM_CheckedChanged(object sender, EventArgs e)
        {
            if (rbNFM.Checked)
            {
                if (viewMode != CommonFunctions.ViewMode.vmNFM)
                {
                    currentEPSActivity = null;
                }
                viewMode = CommonFunctions.ViewMode.vmNFM;

                try
                {

                    if (!this.fromRestore)
                    {
                        checkDateNFM = true;
                        DoDisplay();
                    }
                }
                finally
                {

                    checkDateNFM = false;
                }
                fpSpread_NFM.BringToFront();
                fpSpread_NFM.Visible = true;
                fpSpread_Consolidated.Visible = false;
                fpSpread_Sales_Guide.Visible = false;
                fpSpread_EPS_Guide.Visible = false;
                rightPanel_SizeChanged(null, null);
                if (!this.fromRestore)
                    DoDisplay();
            }
        }
        /// <summary>
        /// fromIndexChanged skips selection changes made by code. A user change rebuilds the filter
        /// and redraws the view.
        /// </summary>
        private void comboBoxAggFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (fromIndexChanged)
                return;
            ApplayFilter();
            comboBoxAggFilter.Refresh();
        }
        /// <summary>
        /// timeRestoreFilter skips the rebuild while a saved filter is being restored. Otherwise
        /// the filter is prepared before DoDisplay, so the redraw uses it.
        /// </summary>
        private void ApplayFilter()
        {
            if (timeRestoreFilter)
                return;
            PrepareFilter(false);

            DoDisplay();
        }
    }
}
