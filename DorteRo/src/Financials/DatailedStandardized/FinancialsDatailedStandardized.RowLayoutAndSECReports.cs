/*
 * Lays out and fills the financial grid fpSpread1 and fetches its data over HTTP.
 * FillRowCommonSizeValue writes a percentage into the column next to a period's value.
 * SetRowsAndColsSize fits row heights and column widths to the control, and SetRowsCollor stripes
 * the rows; all of them treat rows 0 to 2 as header rows and data as starting at row 3.
 * GetFiscalQuoterAndDate turns a period-end date into a year-and-quarter label. DoGetData and
 * DoGetEstimateData download CRLF-separated text lines and share the failure counter
 * CommonFunctions.countOfExcNT3, and GoToSECReport downloads a page and hands its text to
 * mainForm.OpenIExplore.
 */
using System;
using FarPoint.Win.Spread;
using System.IO;
using System.Collections.Specialized;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Financials;
using System.Drawing.Printing;
using FarPoint.Win.Spread.Model;
using System.Data;
using FarPoint.Win;
using System.Net;
using FarPoint.Win.Spread.CellType;
using System.Text;

namespace DorteRo.Financials.DatailedStandardized
{
    public partial class FinancialsDatailedStandardized : BaseHolderControl
    {
        /// <summary>
        /// Maps data row k to sheet row 3 + k and period in_n to column 3 + n * 2 + 1, the column
        /// just after that period's value column. Bold styling is read from dataA or dataQ at index
        /// k + 1, so those lists are offset by one from k.
        /// </summary>
        private void FillRowCommonSizeValue(int k, int in_n, string valueAll, string valuePart, int max)           
        {
            int n = in_n;

            // A max other than -1 reverses the period order: with max 5 and in_n 1, n is 4 and the
            // target column is 3 + 8 + 1 = 12.
            if (max != -1)
            {
                n = max - in_n;
            }

            // The whole column is shown or hidden on every call, following whether rbNoneChange is
            // checked.
            fpSpread1.Sheets[0].Columns[3 + n * 2 + 1].Visible = !this.rbNoneChange.Checked;

            // Cleared first so the cell ends up empty whenever no percentage can be computed
            // below.
            fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = string.Empty;

            fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].HorizontalAlignment = CellHorizontalAlignment.Right;
            fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].VerticalAlignment = CellVerticalAlignment.Center;

            bool typeOfFontIsBold = this.rbAnnual.Checked ? dataContainer.dataA[k + 1].typeOfFontIsBold : dataContainer.dataQ[k + 1].typeOfFontIsBold;

            if (typeOfFontIsBold)
            {
                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Font = new System.Drawing.Font("Arial", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
            else
            {
                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Font = new System.Drawing.Font("Arial", 8.25F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }

            if (CommonFunctions.ValidateValue(valueAll) && CommonFunctions.ValidateValue(valuePart))
            {
                double percValue = CommonFunctions.CalculationOfSizeOfPart(System.Convert.ToDouble(valueAll), System.Convert.ToDouble(valuePart));

                // A result of 99999 from CalculationOfSizeOfPart leaves the cell empty; any other
                // value is written with one decimal, so 12.34 shows as 12.3.
                if (percValue != 99999d)
                {
                    fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = percValue.ToString("#0.0");
                }
                else
                {
                    fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = string.Empty;
                }
            }
            else
            {
                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = string.Empty;
            }

        }


        /// <summary>
        /// resumeLayout both wraps the work in SuspendLayout and ResumeLayout and decides how a
        /// hidden column is recognised: by Visible when false, by a zero Width when true.
        /// </summary>
        private void SetRowsAndColsSize(bool resumeLayout)
        {
            // With only the three header rows there are no data rows, and returning here also
            // keeps the row-height division below from dividing by zero.
            if (fpSpread1.Sheets[0].RowCount == 3) { return; }

            if (resumeLayout)
            {
                fpSpread1.SuspendLayout();
            }

            int minHeight = 20;

            int height = this.fpSpread1.ClientRectangle.Height - 14;

            // The 41 pixels are the two 20-pixel header rows plus the 1-pixel row 2 set below. For
            // example, a client height of 455 leaves 441, and with 13 rows (10 data rows) each
            // data row gets (441 - 41) / 10 = 40.
            int rowHeight = ((height - (20 + 20 + 1)) / (fpSpread1.Sheets[0].RowCount - 3));

            // Data rows never shrink below 20 pixels; when they would, the vertical scrollbar is
            // allowed instead of fitting every row into view.
            if (rowHeight < minHeight) { rowHeight = minHeight; fpSpread1.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded; }
            else { fpSpread1.VerticalScrollBarPolicy = ScrollBarPolicy.Never; }

            for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
            {
                if (i > 2) { fpSpread1.Sheets[0].Rows[i].Height = rowHeight; }
                else if (i < 2) { fpSpread1.Sheets[0].Rows[i].Height = 20; }
                else { fpSpread1.Sheets[0].Rows[i].Height = 1; }
            }

            // Columns 0 to 2 keep their widths. Even columns with a header in row 0 get 54 pixels
            // when the header text is longer than four characters and 45 otherwise; every other
            // column gets 70.
            for (int i = 3; i < fpSpread1.Sheets[0].ColumnCount; i++)
            {
                int nCollWidth;

                if (i % 2 == 0 && fpSpread1.Sheets[0].Cells[0, i].Value != null)
                {
                    if (((string)fpSpread1.Sheets[0].Cells[0, i].Value).Length > 4) { nCollWidth = 54; }
                    else { nCollWidth = 45; }
                }
                else { nCollWidth = 70; }

                // Without layout suspension, a column with Visible false is collapsed to width 0.
                if (!resumeLayout)
                {
                    if (fpSpread1.Sheets[0].Columns[i].Visible)
                    {
                        fpSpread1.Sheets[0].Columns[i].Width = nCollWidth;
                    }
                    else 
                    {
                        fpSpread1.Sheets[0].Columns[i].Width = 0;
                    }
               }
                else
                {
                    // Here a column counts as hidden when its width is already 0, so a column
                    // collapsed earlier stays collapsed.
                    if (fpSpread1.Sheets[0].Columns[i].Width > 0)
                    {
                        fpSpread1.Sheets[0].Columns[i].Width = nCollWidth;
                    }
                    else 
                    {
                        fpSpread1.Sheets[0].Columns[i].Width = 0;
                    }
               }

            }


            if (resumeLayout)
            {
                fpSpread1.ResumeLayout(true);
            }

        }
        
        /// <summary>
        /// Colours every column of each row from row 3 on. colorA starts equal to colorB, so the
        /// first data row is white and the rows then alternate with light gray: rows 3, 5 and 7 are
        /// white, and rows 4 and 6 are gray.
        /// </summary>
        private void SetRowsCollor()
        {
            // To paint with collors

            System.Drawing.Color colorA = System.Drawing.Color.FromArgb(235, 235, 235);
            System.Drawing.Color colorB = System.Drawing.Color.FromArgb(235, 235, 235);
            System.Drawing.Color colorC = System.Drawing.Color.White;

            for (int i = 3; i < fpSpread1.Sheets[0].RowCount; i++)
            {
                if (object.Equals(colorA, colorB)) { colorA = colorC; }
                else { colorA = colorB; }

                for (int j = 0; j < fpSpread1.Sheets[0].ColumnCount; j++)
                {
                    fpSpread1.Sheets[0].Cells[i, j].BackColor = colorA;
                }
            }
        }


        /// <summary>
        /// Always writes date into quoterDate[1], so the array needs at least two elements. Writes
        /// a label into quoterDate[0] only when date falls exactly on a computed quarter-end day;
        /// otherwise quoterDate[0] keeps what the caller passed. lastFiscalMonth must be 1 to 12 or
        /// DaysInMonth throws.
        /// </summary>
        public void GetFiscalQuoterAndDate(ref string[] quoterDate, string date, int lastFiscalMonth, DateTime LastComplitedFiscalYearDate)
        {
            int nStartYear = LastComplitedFiscalYearDate.Year;

            DateTime dtSelectedDate = System.Convert.ToDateTime(date);

            // Quarter-end months count forward from the fiscal year end, with a remainder of 0
            // mapped to 12. With lastFiscalMonth 9, Q1, Q2, Q3 and Q4 end in months 12, 3, 6 and
            // 9.
            int firsQuaterStMonth = (lastFiscalMonth + 3) % 12 == 0 ? 12 : (lastFiscalMonth + 3) % 12;
            int secQuaterSndMonth = (lastFiscalMonth + 6) % 12 == 0 ? 12 : (lastFiscalMonth + 6) % 12;
            int thirdQWuaterTrdMonth = (lastFiscalMonth + 9) % 12 == 0 ? 12 : (lastFiscalMonth + 9) % 12;
            int FourthQuaterFourthMonth = lastFiscalMonth;

            // firstDate is the last day of the fiscal year after the last completed one; the other
            // three dates step back 3, 6 and 9 months from it.
            DateTime firstDate = new DateTime(nStartYear + 1, FourthQuaterFourthMonth, DateTime.DaysInMonth(nStartYear + 1, FourthQuaterFourthMonth));
            DateTime secondDate = firstDate.AddMonths(-3);
            DateTime thirdDate = firstDate.AddMonths(-6);
            DateTime fourthDate = firstDate.AddMonths(-9);

            // AddMonths keeps the day where it can, so each date is pushed to its month's last
            // day. Stepping back six months from the 30th of September lands on the 30th of March,
            // which is then moved to the 31st.
            secondDate = new DateTime(secondDate.Year, secondDate.Month, DateTime.DaysInMonth(secondDate.Year, secondDate.Month));
            thirdDate = new DateTime(thirdDate.Year, thirdDate.Month, DateTime.DaysInMonth(thirdDate.Year, thirdDate.Month));
            fourthDate = new DateTime(fourthDate.Year, fourthDate.Month, DateTime.DaysInMonth(fourthDate.Year, fourthDate.Month));

            // The quarter comes only from the selected month; if that month is not a quarter-end
            // month, quarter stays null and the label is the year alone.
            string quarter = null;
            if (dtSelectedDate.Month == firsQuaterStMonth) { quarter = " Q1"; }
            if (dtSelectedDate.Month == secQuaterSndMonth) { quarter = " Q2"; }
            if (dtSelectedDate.Month == thirdQWuaterTrdMonth) { quarter = " Q3"; }
            if (dtSelectedDate.Month == FourthQuaterFourthMonth) { quarter = " Q4"; }

            bool lIsGetResult = false;

            quoterDate[1] = date;

            // Each pass compares the four dates with dtSelectedDate exactly, time included, so a
            // date that is not a month end never matches and the loop runs until a year bound
            // stops it. The label year is always that of firstDate, even when an earlier quarter
            // matches. With the fiscal year ending in month 9, a match on the December date reads
            // as the following year plus " Q1".
            while (lIsGetResult == false)
            {
                if (DateTime.Compare(firstDate, dtSelectedDate) == 0)
                {
                    quoterDate[0] = firstDate.ToString("yyyy") + quarter;
                    lIsGetResult = true;
                }
                else if (DateTime.Compare(secondDate, dtSelectedDate) == 0)
                {
                    quoterDate[0] = firstDate.ToString("yyyy") + quarter;
                    lIsGetResult = true;
                }
                else if (DateTime.Compare(thirdDate, dtSelectedDate) == 0)
                {
                    quoterDate[0] = firstDate.ToString("yyyy") + quarter;
                    lIsGetResult = true;
                }
                else if (DateTime.Compare(fourthDate, dtSelectedDate) == 0)
                {
                    quoterDate[0] = firstDate.ToString("yyyy") + quarter;
                    lIsGetResult = true;
                }
                else if (DateTime.Compare(startAEst, dtSelectedDate) > 0)
                {
                    firstDate = firstDate.AddYears(-1);
                    secondDate = secondDate.AddYears(-1);
                    thirdDate = thirdDate.AddYears(-1);
                    fourthDate = fourthDate.AddYears(-1);

                    firstDate = new DateTime(firstDate.Year, firstDate.Month, DateTime.DaysInMonth(firstDate.Year, firstDate.Month));
                    secondDate = new DateTime(secondDate.Year, secondDate.Month, DateTime.DaysInMonth(secondDate.Year, secondDate.Month));
                    thirdDate = new DateTime(thirdDate.Year, thirdDate.Month, DateTime.DaysInMonth(thirdDate.Year, thirdDate.Month));
                    fourthDate = new DateTime(fourthDate.Year, fourthDate.Month, DateTime.DaysInMonth(fourthDate.Year, fourthDate.Month));

                    // Stepping back stops below 1950 by returning with quoterDate[0] unchanged.
                    if (firstDate.Year < 1950)
                    {
                        return;
                    }
                }
                else if (DateTime.Compare(startAEst, dtSelectedDate) <= 0)
                {
                    firstDate = firstDate.AddYears(1);
                    secondDate = secondDate.AddYears(1);
                    thirdDate = thirdDate.AddYears(1);
                    fourthDate = fourthDate.AddYears(1);

                    firstDate = new DateTime(firstDate.Year, firstDate.Month, DateTime.DaysInMonth(firstDate.Year, firstDate.Month));
                    secondDate = new DateTime(secondDate.Year, secondDate.Month, DateTime.DaysInMonth(secondDate.Year, secondDate.Month));
                    thirdDate = new DateTime(thirdDate.Year, thirdDate.Month, DateTime.DaysInMonth(thirdDate.Year, thirdDate.Month));
                    fourthDate = new DateTime(fourthDate.Year, fourthDate.Month, DateTime.DaysInMonth(fourthDate.Year, fourthDate.Month));

                    // Stepping forward stops once firstDate passes the year of endEst, again
                    // leaving quoterDate[0] unchanged.
                    if (firstDate.Year > endEst.Year) { break; }
                }
            }
        }

        /// <summary>
        /// Builds the request from the Financials_Datailed_Standardized_SEC_URL format, filling in
        /// ticker, formType, date, period and restated as 1 or 0, in that order. Unlike the two
        /// data fetches, this method neither checks nor raises countOfExcNT3.
        /// </summary>
        private void GoToSECReport(string ticker, string date, int formType, string period, bool restated)
        {
            WebRequest webRequest = null;
            WebResponse myResponse = null;
            string response = null;

            try
            {
                string requestStr = string.Format(SettingsURLs.Default.Financials_Datailed_Standardized_SEC_URL, new Object[] { ticker, formType, date, period, restated ? 1 : 0 });
                CommonFunctions.WebLogReport(requestStr, null, "Do Get Data");

                webRequest = WebRequest.Create(requestStr);
                // Timeout is in milliseconds: two seconds here, against 10 and 30 seconds for the
                // data fetches.
                webRequest.Timeout = 2000;
                webRequest.UseDefaultCredentials = true;
                webRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;

                myResponse = webRequest.GetResponse();

                CommonFunctions.WebLogReport(null, myResponse, "Do Get Data Financials_Datailed_Standardized_SEC");

                // The body is read in blocks of up to 8192 bytes until Read returns 0; the extra
                // 100 buffer bytes are never filled. Each block is decoded as ASCII, which turns
                // any byte above 127 into '?'.
                int countBytes = 8192;

                StringBuilder resources = new StringBuilder();
                Byte[] buffer = new byte[countBytes + 100];

                Stream stream = myResponse.GetResponseStream();
                string chunk = null;
                int count = 0;
                do
                {
                    count = stream.Read(buffer, 0, countBytes);
                    if (count != 0)
                    {
                        chunk = Encoding.ASCII.GetString(buffer, 0, count);
                        resources.Append(chunk);


                    }
                }
                while (count > 0);

                myResponse.Close();
                response = resources.ToString();
            }
            catch (Exception ex)
            {
                // On any failure the error is reported and response stays null, so no page is
                // opened.
                if (myResponse != null)
                {
                    myResponse.Close();
                }

                CommonFunctions.ExceptionReport(ex, "Do Get Data Financials_Datailed_Standardized_SEC");
            }

            if (response != null)
                mainForm.OpenIExplore(response);
        }

        /// <summary>
        /// Returns the response lines for ticker, formType and restated (sent as 1 or 0), split on
        /// CRLF with empty lines dropped; a lone LF stays inside a line. The result is empty when
        /// the server is marked inactive or the request fails.
        /// </summary>
        private StringCollection DoGetData(string ticker, int formType, bool restated)
        {
            WebRequest webRequest = null;
            WebResponse myResponse = null;
            StringCollection stringCollection = new StringCollection();

            // countOfExcNT3 lives in CommonFunctions and is raised by every failed fetch here or
            // in DoGetEstimateData. Once it exceeds 1, for example after two failures, calls
            // return an empty collection without sending a request.
            if (CommonFunctions.countOfExcNT3 > 1) // Server is inactive
            {
                return stringCollection;
            }

            try
            {
                string requestStr = string.Format(SettingsURLs.Default.Financials_Datailed_Standardized_URL, ticker, formType, restated ? 1 : 0);

                CommonFunctions.WebLogReport(requestStr, null, "Do Get Data Financials_Datailed_Standardized");

                webRequest = WebRequest.Create(requestStr);
                webRequest.Timeout = 10000;
                webRequest.UseDefaultCredentials = true;
                webRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;

                myResponse = webRequest.GetResponse();

                CommonFunctions.WebLogReport(null, myResponse, "Do Get Data Financials_Datailed_Standardized");

                int countBytes = 8192;

                StringBuilder resources = new StringBuilder();
                Byte[] buffer = new byte[countBytes + 100];

                Stream stream = myResponse.GetResponseStream();
                string chunk = null;
                int count = 0;
                do
                {
                    count = stream.Read(buffer, 0, countBytes);
                    if (count != 0)
                    {
                        chunk = Encoding.ASCII.GetString(buffer, 0, count);
                        resources.Append(chunk);
                    }
                }
                while (count > 0);

                myResponse.Close();
                string response = resources.ToString();

                // Lines are added only after the whole body has been read, so a failure during the
                // read leaves the collection empty rather than partly filled.
                string[] dataValues = response.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                for (int t = 0; t < dataValues.Length; t++)
                {
                    stringCollection.Add(dataValues[t]);
                }
            }
            catch (Exception ex)
            {
                // Each failure counts toward the inactive-server limit checked at the top.
                CommonFunctions.countOfExcNT3++;

                if (myResponse != null)
                {
                    myResponse.Close();
                }

                CommonFunctions.ExceptionReport(ex, "Do Get Data Financials_Datailed_Standardized. Server NT3");
            }

            return stringCollection;
        }

        /// <summary>
        /// Does the same fetch and split as DoGetData against the estimate URL. It formats the URL
        /// with ticker and formType only, uses a 30-second timeout and counts failures toward the
        /// same shared counter.
        /// </summary>
        private StringCollection DoGetEstimateData(string ticker, int formType)
        {
            WebRequest webRequest = null;
            WebResponse myResponse = null;
            StringCollection stringCollection = new StringCollection();

            if (CommonFunctions.countOfExcNT3 > 1) // Server is inactive
            {
                return stringCollection;
            }

            try
            {
                string requestStr = string.Format(SettingsURLs.Default.Financials_Datailed_Standardized_Estimate_URL, ticker, formType);
                CommonFunctions.WebLogReport(requestStr, null, "Do Get Estimate Data Financials_Datailed_Standardized");

                webRequest = WebRequest.Create(requestStr);
                webRequest.Timeout = 30000;
                webRequest.UseDefaultCredentials = true;
                webRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;

                myResponse = webRequest.GetResponse();

                CommonFunctions.WebLogReport(null, myResponse, "Do Get Estimate  Data Financials_Datailed_Standardized");

                int countBytes = 8192;

                StringBuilder resources = new StringBuilder();
                Byte[] buffer = new byte[countBytes + 100];

                Stream stream = myResponse.GetResponseStream();
                string chunk = null;
                int count = 0;
                do
                {
                    count = stream.Read(buffer, 0, countBytes);
                    if (count != 0)
                    {
                        chunk = Encoding.ASCII.GetString(buffer, 0, count);
                        resources.Append(chunk);
                    }
                }
                while (count > 0);

                myResponse.Close();
                string response = resources.ToString();

                string[] dataValues = response.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                for (int t = 0; t < dataValues.Length; t++)
                {
                    stringCollection.Add(dataValues[t]);
                }

            }
            catch (Exception ex)
            {
                CommonFunctions.countOfExcNT3++;

                if (myResponse != null)
                {
                    myResponse.Close();
                }

                CommonFunctions.ExceptionReport(ex, "Do Get Estimate  Data Financials_Datailed_Standardized. Server NT3");
            }
            return stringCollection;
        }
        

    }
}
