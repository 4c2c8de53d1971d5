/*
 * Handles the menus, the chart buttons and the loading of reporting-item surprise data for the
 * holder control. FillNFMInfo downloads the list of items for the current ticker into the combo
 * box. When the user commits a choice, GetDataBySelectedItem and DoGetNFMData download that item's
 * rows and fill two "elm" tables: this control's request manager and the one inside
 * technicalLevelHolder1. Both holders then redraw from those tables. A shared counter in
 * CommonFunctions counts failed server calls, and once it exceeds one both loaders stop before
 * sending a request. CommonFunctions.codeOfNFM keeps the last chosen item so that a reloaded list
 * can select it again.
 */
namespace DorteRo.KeyStats.Surprise.NFMSurprise
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinToolbars;
    using Microsoft.VisualBasic.FileIO;
    using PriceActions.Technical;
    using Steema.TeeChart.Drawing;
    using BaseControls;
    using commonGUI;
    using commonManagement;
    using Constants;
    using KeyStatsCommon;
    using Properties;

    public partial class NFMSurpriseHolderControl : BaseHolderControl
    {
        #region Логика

        /// <summary>
        /// Делает запрос по введенному тикеру, для каждого контрола свой способ загрузки
        /// </summary>
        private void DoLocalRequest(string key)
        {
            // The wait cursor covers the whole request and is set back to the default at the end.
            // A report host shows the context by itself, while a custom view gets the request
            // passed on.
            Cursor = Cursors.WaitCursor;
            if (whoI == whoIam.partOfReport)
            {
                // A key longer than ten characters is treated as a GUID and shorter keys as a
                // ticker. For example, "MSFT" goes to DisplayContext.
                if (key.Length > 10)
                    mainForm.DisplayContextByGuid(key);
                else
                    mainForm.DisplayContext(key);
            }
            else if (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime)
            {
                // The custom view gets the current visibility of the four panels along with the
                // key, so it can repeat the same layout.
                var customView = customHolder;
                if (customView != null)
                {
                    var lTop = leftTopPanel.Visible;
                    var rTop = rightTopPanel.Visible;
                    var lBot = leftBottomPanel.Visible;
                    var rBot = rightBottomPanel.Visible;
                    customView.DoLocalRequest(this, key, lTop, rTop, lBot, rBot);
                }
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Изменение заголовка и видимости nfm
        /// </summary>
        private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The table label always follows the menu check. Each chart header is changed only
            // while the bottom panel holding that chart is visible, so a hidden chart keeps its
            // old header state.
            tableLabel.Visible = headerToolStripMenuItem.Checked;
            if (leftBottomPanel.Visible)
                earningsSurpriseDollartChart.Header.Visible = headerToolStripMenuItem.Checked;
            if (rightBottomPanel.Visible)
                earningsSurprisePersenttChart.Header.Visible = headerToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Изменение угла метки на чарте
        /// </summary>
        private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The angle is set only on charts whose panel is visible. Checked gives 90 degrees,
            // and unchecked gives 0, which is horizontal.
            if (leftBottomPanel.Visible)
                earningsSurpriseDollartChart.Axes.Bottom.Labels.Angle = bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
            if (rightBottomPanel.Visible)
                earningsSurprisePersenttChart.Axes.Bottom.Labels.Angle = bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
        }

        /// <summary>
        /// Отображения видимости элементов контекстного меню
        /// </summary>
        private void contextMenuStripChart_Opening(object sender, CancelEventArgs e)
        {
            // This runs before the cancel below, so the label-angle item is hidden whenever
            // neither bottom chart panel is shown, even on a menu that does not open.
            bottomLegend90ToolStripMenuItem.Visible = rightBottomPanel.Visible || leftBottomPanel.Visible;
            // The chart context menu opens only when the control is part of a report. Every other
            // host gets the opening cancelled.
            if (whoI != whoIam.partOfReport)
            {
                e.Cancel = true;
                return;
            }
            // The direction is corrected only when the sender really is a ContextMenuStrip.
            var ctrl = sender as ContextMenuStrip;
            if (ctrl != null)
                ctrl.CorrectDropDownDirection();
            // The "View" item is found by its exact text, so renaming it in the designer stops its
            // checks from being synchronised.
            for (var i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                if (contextMenuStripChart.Items[i].Text == "View")
                {
                    contextMenuStripChart.Items[i].Visible = whoI == whoIam.partOfReport;
                    if (whoI == whoIam.partOfReport)
                    {
                        // The menu checks start false and are then read from the visible charts.
                        // If both bottom panels are visible, the right (percent) chart is read
                        // second and its state wins.
                        var isVisibleHeader = false;
                        var is90 = false;
                        if (leftBottomPanel.Visible)
                        {
                            isVisibleHeader = earningsSurpriseDollartChart.Header.Visible;
                            is90 = earningsSurpriseDollartChart.Axes.Bottom.Labels.Angle == 90;
                        }
                        // The first two drop-down items of "View" must be ToolStripMenuItems, or
                        // the casts below throw. They receive the header state and the 90-degree
                        // state in that order.
                        if (rightBottomPanel.Visible)
                        {
                            isVisibleHeader = earningsSurprisePersenttChart.Header.Visible;
                            is90 = earningsSurprisePersenttChart.Axes.Bottom.Labels.Angle == 90;
                        }
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[0]).Checked = isVisibleHeader;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[1]).Checked = is90;
                    }
                }
            }
        }

        private void earningsSurprisePersenttChart_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        #endregion

        #region Events

        private void ToolbarsManager_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            // Passing true invalidates the chart and its child controls, so the area left by the
            // toolbar element is repainted.
            technicalLevelHolder1.topChart.Invalidate(true);
        }

        private void technicalLevelHolder1_Load(object sender, EventArgs e)
        {
        }

        #region ChartButtonsStaff

        private void buttonTLZoom_Click(object sender, EventArgs e)
        {
            // The image index also stores the button's state. At 3 the button collapses the second
            // panel of both split containers and switches to 4. Any other value restores both
            // panels and switches back to 3.
            if (buttonTLZoom.ImageIndex == 3)
            {
                buttonTLZoom.ImageIndex = 4;
                splitContainer2.Panel2Collapsed = true;
                splitContainer1.Panel2Collapsed = true;
                // The tooltip is changed together with the image, so the tooltip text always
                // matches the next action of the button.
                toolTipDisplay.SetToolTip(buttonTLZoom, inMode);
            }
            else
            {
                buttonTLZoom.ImageIndex = 3;
                splitContainer2.Panel2Collapsed = false;
                splitContainer1.Panel2Collapsed = false;
                toolTipDisplay.SetToolTip(buttonTLZoom, outMode);
            }
        }

        #endregion
        #endregion

        private void toolTipDisplay_Draw(object sender, DrawToolTipEventArgs e)
        {
            // The tooltip is owner-drawn, and the drawing is handed to the shared helper.
            CommonFunctions.DrawToolTip(e);
        }

        #region Инфа nfm

        /// <summary>
        /// Изменения данных по выбранному Элементу отчетности
        /// </summary>
        private void comboBoxNFM_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The order matters. The data must first be loaded into both "elm" tables, then the
            // technical holder and this control fill from them, and only then are the two surprise
            // charts rescaled and given their resize and paint handlers.
            GetDataBySelectedItem();
            technicalLevelHolder1.FillDataByKeys();
            technicalLevelHolder1.FillPointsMSG();
            FillDataByKeys();
            CorrectOnlyVerticalScalingAndSetResizeAndBeforePaintEvents(earningsSurprisePersenttChart);
            CorrectOnlyVerticalScalingAndSetResizeAndBeforePaintEvents(earningsSurpriseDollartChart);
        }

        /// <summary>
        /// Получить данные по выбранному пункту
        /// </summary>
        private void GetDataBySelectedItem()
        {
            // With nothing selected, nothing is loaded and the previous tables and titles stay as
            // they are.
            if (comboBoxNFM.SelectedItem != null)
            {
                string code = (string)((DataRowView)comboBoxNFM.SelectedItem)["ColumnCode"];
                // The code is stored in brackets in shared state. FillNFMInfo later looks for the
                // code at index 1 of this string to reselect the same item. For example, "[X12]"
                // holds "X12" starting at index 1.
                CommonFunctions.codeOfNFM = "[" + code + "]";
                string name = (string)((DataRowView)comboBoxNFM.SelectedItem)["ColumnName"];
                // The table label and both chart titles are renamed before the download, so they
                // show the new item even when the request fails.
                tableLabel.Text = @"Surprise: " + name;
                ((TextShape)earningsSurprisePersenttChart.Header).Lines[0] = @"Surprise (%): " + name;
                ((TextShape)earningsSurpriseDollartChart.Header).Lines[0] = @"Surprise: " + name;
                // The bare code is passed on. DoGetNFMData wraps it in brackets again when it
                // builds the URL.
                DoGetNFMData(code, name);
            }
        }

        /// <summary>
        /// Получить NFM данные, заполение dataset
        /// </summary>
        private void DoGetNFMData(string code, string name)
        {
            // The path is reset and both holders are cleared before any request. If the counter
            // check below returns early, the control is left empty with a null raw-data path.
            pathToNFMrawdata = null;
            ClearData();
            technicalLevelHolder1.ClearData();
            technicalLevelHolder1.ItIsNFMSurp = true;
            technicalLevelHolder1.showEpsSurp = true;

            WebRequest webRequest = null;
            WebResponse response = null;
            var nfmText = new StringCollection();

            // The counter is shared with FillNFMInfo. After two failed calls, both methods skip
            // the server.
            if (CommonFunctions.countOfExcNT3 > 1)
                return;

            try
            {
                var url = string.Format(SettingsURLs.Default.NFM_ItemDataURL, context.ticker, ("[" + code + "]"));
                CommonFunctions.WebLogReport(url, null, "FillNFMInfo");
                webRequest = WebRequest.Create(url);
                // The timeout is in milliseconds, so 30000 means 30 seconds. The request uses the
                // Windows credentials of the current user, including for the proxy.
                webRequest.Timeout = 30000;
                webRequest.UseDefaultCredentials = true;
                webRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
                response = webRequest.GetResponse();
                CommonFunctions.WebLogReport(null, response, "FillNFMInfo");
                // The stream is read in blocks of at most 8192 bytes. The buffer is 100 bytes
                // larger than that, but only the first count bytes are decoded. ASCII decoding
                // turns each byte into one character, so splitting the data into blocks never
                // breaks a character. Any byte above 127 becomes '?'.
                var bufferSize = 8192;
                var sb = new StringBuilder();
                var buffer = new Byte[bufferSize + 100];
                var stream = response.GetResponseStream();

                string chunk = null;
                var count = 0;
                do
                {
                    //now read the stream into a buffer
                    count = stream.Read(buffer, 0, bufferSize);
                    // A read of zero bytes marks the end of the stream and ends the loop.
                    if (count != 0)
                    {
                        // convert from bytes to text 
                        chunk = Encoding.ASCII.GetString(buffer, 0, count);
                        //save information that was read
                        sb.Append(chunk);
                    }
                } while (count > 0);

                response.Close();

                var srtResponse = sb.ToString();
                // Lines are split only on CRLF, and empty lines are dropped. A response that uses
                // bare LF would stay as one line and produce no data rows.
                var lines = srtResponse.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                for (var i = 0; i < lines.Length; i++)
                    nfmText.Add(lines[i]);
            }
            catch (Exception exception)
            {
                // A failure raises the shared counter, closes any response already received and
                // reports the error. The method then goes on with whatever lines were collected,
                // which is usually none.
                CommonFunctions.countOfExcNT3++;
                if (response != null)
                    response.Close();
                CommonFunctions.ExceptionReport(exception, "FillNFMInfo. Server NT3");
            }

            //path to NFM Rawdata
            pathToNFMrawdata = string.Format("{0}\\Temp\\responseForNFMSurprise{1}_{2}_{3}.rsp", ConstantsHolder.userRootDir, context.ticker, CustomViewsDesign.CleanUpName(name), code);
            if (nfmText.Count > 0)
            {
                var nfmLines = new string[nfmText.Count];
                nfmText.CopyTo(nfmLines, 0);

                // A failure to write the copy is ignored, and parsing goes on from memory.
                try { System.IO.File.WriteAllLines(pathToNFMrawdata, nfmLines); }
                catch { }

                // Both holders are cleared again just before they are filled, and the NFM-surprise
                // flag is set once more on the technical holder.
                ClearData();
                technicalLevelHolder1.ItIsNFMSurp = true;
                technicalLevelHolder1.ClearData();

                DataRow newRow = null;
                DataRow newRow2 = null;
                DataRow newRow3 = null;
                // Loading into this control's "elm" table happens between BeginLoadData and
                // EndLoadData, which pauses notifications, index upkeep and constraint checks
                // while the rows are added.
                var dTable = requestManager.responseStorageDoc.Tables["elm"];
                dTable.BeginLoadData();

                // Index 0 is the header line and is skipped. Each later line starts with a row
                // label, followed by one value per period.
                for (var i = 1; i < nfmText.Count; i++)
                {
                    var line = nfmText[i];
                    var fields = GetCommaDelimiterFields(line);

                    if (fields != null && fields.Length >= 2)
                    {
                        var j = 0;
                        // Columns are walked from last to first, and each becomes a row dated
                        // "#j". For example, the line "Reported,1.10,0.95" adds "#2" with the
                        // value 0.95 and then "#1" with the value 1.10, both named Reported with
                        // cell C4.
                        for (j = fields.Length - 1; j > 0; j--)
                        {
                            newRow = dTable.NewRow();
                            newRow["date"] = "#" + j;
                            newRow["type"] = "V";
                            newRow["grpKey"] = "SurpriseNFM";
                            newRow["value"] = String.Copy(fields[j]);

                            // The row is added before the label is checked. A label that matches
                            // no case still leaves a row that has a value but no name, format or
                            // cell.
                            dTable.Rows.Add(newRow);
                            // The label match ignores case. Each continue moves on to the next
                            // column, and each case sets the display format and the report cell
                            // for its row.
                            switch (fields[0].ToLower())
                            {
                                case "period":
                                    newRow["frm"] = "Month/Year";
                                    newRow["name"] = "Period";
                                    newRow["tkrCell"] = "C1";
                                    continue;
                                case "est.consensus":
                                    newRow["frm"] = "#.00";
                                    newRow["name"] = "EstConsensus";
                                    newRow["tkrCell"] = "C3";
                                    continue;
                                case "reported":
                                    newRow["frm"] = "#.00";
                                    newRow["name"] = "Reported";
                                    newRow["tkrCell"] = "C4";
                                    continue;
                                case "surprise":
                                    newRow["frm"] = "#.00";
                                    newRow["name"] = "SurpriseDollar";
                                    newRow["tkrCell"] = "C5";
                                    continue;
                                case "surprise %":
                                    newRow["frm"] = "0.00%";
                                    newRow["name"] = "SurprisePers";
                                    newRow["tkrCell"] = "C6";
                                    continue;
                                case "date reported":
                                    newRow["frm"] = "reported";
                                    newRow["name"] = "ReportDate";
                                    newRow["tkrCell"] = "C7";
                                    continue;
                                case "# estimates":
                                    newRow["frm"] = "#0";
                                    newRow["name"] = "#Estimates(AnalystsInConsensus)";
                                    newRow["tkrCell"] = "C10";
                                    continue;
                            }
                        }
                    }
                }

                // AcceptChanges marks all the new rows as unchanged before loading ends.
                dTable.AcceptChanges();
                dTable.EndLoadData();

                newRow = null;
                // The same lines are parsed a second time into the technical holder's own "elm"
                // table. This pass uses only four labels, and every row goes to the fake cell.
                dTable = technicalLevelHolder1.requestManager.responseStorageDoc.Tables["elm"];
                dTable.BeginLoadData();

                // As in the first pass, the header line is skipped and columns are walked from
                // last to first.
                for (var i = 1; i < nfmText.Count; i++)
                {
                    var line = nfmText[i];
                    var fields = GetCommaDelimiterFields(line);

                    if (fields != null && fields.Length >= 2)
                    {
                        var j = 0;
                        for (j = fields.Length - 1; j > 0; j--)
                        {
                            switch (fields[0].ToLower())
                            {
                                case "surprise %":
                                    newRow = dTable.NewRow();
                                    newRow["frm"] = "#0.00%";
                                    newRow["name"] = "SurprisePers";
                                    newRow["tkrCell"] = "tkrFakeCell";
                                    newRow["date"] = "#" + j;
                                    newRow["type"] = "V";
                                    newRow["grpKey"] = "SurpriseNFM";

                                    // Values that fail validation are stored as "N/A" instead of
                                    // the raw text, so the series keeps one row for every period.
                                    if (CommonFunctions.ValidateValue(fields[j]))
                                        newRow["value"] = String.Copy(fields[j]);
                                    else
                                        newRow["value"] = "N/A";

                                    dTable.Rows.Add(newRow);
                                    continue;
                                // Each report date becomes three date rows of type "D", one for
                                // each of the series SurprisePers, EstNFM and ActNFM. This way
                                // every value series gets a date for every period.
                                case "date reported":
                                    newRow = dTable.NewRow();
                                    newRow["frm"] = "";
                                    newRow["name"] = "SurprisePers";
                                    newRow["tkrCell"] = "tkrFakeCell";
                                    newRow["date"] = "#" + j;
                                    newRow["type"] = "D";
                                    newRow["grpKey"] = "SurpriseNFM";

                                    // Valid dates are parsed with Convert.ToDateTime, which
                                    // follows the current culture, and written in MM/dd/yy form.
                                    if (CommonFunctions.ValidateDate(fields[j]))
                                        newRow["value"] = String.Copy(Convert.ToDateTime(fields[j]).ToString("MM/dd/yy"));
                                    else
                                        newRow["value"] = "N/A";

                                    dTable.Rows.Add(newRow);

                                    newRow2 = dTable.NewRow();
                                    newRow2["frm"] = "";
                                    newRow2["name"] = "EstNFM";
                                    newRow2["tkrCell"] = "tkrFakeCell";
                                    newRow2["date"] = "#" + j;
                                    newRow2["type"] = "D";
                                    newRow2["grpKey"] = "SurpriseNFM";

                                    if (CommonFunctions.ValidateDate(fields[j]))
                                        newRow2["value"] = String.Copy(Convert.ToDateTime(fields[j]).ToString("MM/dd/yy"));
                                    else
                                        newRow2["value"] = "N/A";

                                    dTable.Rows.Add(newRow2);

                                    newRow3 = dTable.NewRow();
                                    newRow3["frm"] = "";
                                    newRow3["name"] = "ActNFM";
                                    newRow3["tkrCell"] = "tkrFakeCell";
                                    newRow3["date"] = "#" + j;
                                    newRow3["type"] = "D";
                                    newRow3["grpKey"] = "SurpriseNFM";

                                    if (CommonFunctions.ValidateDate(fields[j]))
                                        newRow3["value"] = String.Copy(Convert.ToDateTime(fields[j]).ToString("MM/dd/yy"));
                                    else
                                        newRow3["value"] = "N/A";

                                    dTable.Rows.Add(newRow3);
                                    continue;
                                // The consensus estimate becomes the EstNFM value series, and the
                                // reported figure below becomes the ActNFM series. Both are
                                // validated the same way as the surprise percentage.
                                case "est.consensus":
                                    newRow = dTable.NewRow();
                                    newRow["frm"] = "#0.00%";
                                    newRow["name"] = "EstNFM";
                                    newRow["tkrCell"] = "tkrFakeCell";
                                    newRow["date"] = "#" + j;
                                    newRow["type"] = "V";
                                    newRow["grpKey"] = "SurpriseNFM";

                                    if (CommonFunctions.ValidateValue(fields[j]))
                                        newRow["value"] = String.Copy(fields[j]);
                                    else
                                        newRow["value"] = "N/A";

                                    dTable.Rows.Add(newRow);
                                    continue;
                                case "reported":
                                    newRow = dTable.NewRow();
                                    newRow["frm"] = "#0.00%";
                                    newRow["name"] = "ActNFM";
                                    newRow["tkrCell"] = "tkrFakeCell";
                                    newRow["date"] = "#" + j;
                                    newRow["type"] = "V";
                                    newRow["grpKey"] = "SurpriseNFM";

                                    if (CommonFunctions.ValidateValue(fields[j]))
                                        newRow["value"] = String.Copy(fields[j]);
                                    else
                                        newRow["value"] = "N/A";

                                    dTable.Rows.Add(newRow);
                                    continue;
                            }
                        }
                    }
                }
                dTable.AcceptChanges();
                dTable.EndLoadData();
            }
            else
                System.IO.File.WriteAllText(pathToNFMrawdata, "EMPTY");
        }

        /// <summary>
        /// Заполнить combobox nfm
        /// </summary>
        private void FillNFMInfo()
        {
            // The list of items for the current ticker is downloaded the same way as the item
            // data, with the same 30-second timeout, the same block reading and the same shared
            // failure counter.
            WebRequest webRequest = null;
            WebResponse response = null;
            var nfmText = new StringCollection();

            if (CommonFunctions.countOfExcNT3 > 1)
                return;

            try
            {
                var url = string.Format(SettingsURLs.Default.NFM_ListOfItemsCodeUrl, context.ticker);
                CommonFunctions.WebLogReport(url, null, "FillNFMInfo");
                webRequest = WebRequest.Create(url);
                webRequest.Timeout = 30000;
                webRequest.UseDefaultCredentials = true;
                webRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
                response = webRequest.GetResponse();
                CommonFunctions.WebLogReport(null, response, "FillNFMInfo");
                var bufferSize = 8192;
                var sb = new StringBuilder();
                var buffer = new Byte[bufferSize + 100];
                var stream = response.GetResponseStream();

                string chunk = null;
                var count = 0;
                do
                {
                    //now read the stream into a buffer
                    count = stream.Read(buffer, 0, bufferSize);
                    if (count != 0)
                    {
                        // convert from bytes to text 
                        chunk = Encoding.ASCII.GetString(buffer, 0, count);
                        //save information that was read
                        sb.Append(chunk);
                    }
                } while (count > 0);

                response.Close();

                var srtResponse = sb.ToString();
                var lines = srtResponse.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                for (var i = 0; i < lines.Length; i++)
                    nfmText.Add(lines[i]);
            }

            catch (Exception exception)
            {
                // A failed list request raises the same counter that DoGetNFMData checks. Two
                // failures stop both methods from calling the server again.
                CommonFunctions.countOfExcNT3++;
                if (response != null)
                    response.Close();
                CommonFunctions.ExceptionReport(exception, "FillNFMInfo");
            }

            // When no lines arrived, the combo box keeps its previous items.
            if (nfmText.Count > 0)
            {
                var start = 0;
                System.Drawing.Graphics gr = null;
                try
                {
                    // A Graphics object for this control is used to measure the width of each item
                    // name. The finally block disposes of it even if parsing throws.
                    gr = this.CreateGraphics();
                    // The first line is a header and is removed before copying, so the array has
                    // one slot less than the original count.
                    var fields = new string[nfmText.Count - 1];
                    nfmText.RemoveAt(0);
                    nfmText.CopyTo(fields, 0);
                    comboBoxNFM.BeginUpdate();
                    // Any palette other than "lightDefault" gives the combo box a dark background
                    // with yellow text. The light palette gives grey with green text.
                    comboBoxNFM.BackColor = Settings.Default.CurrentBasePalette != "lightDefault" ? Color.FromArgb(0, 0, 30) : Color.FromArgb(188, 188, 188);
                    comboBoxNFM.ForeColor = Settings.Default.CurrentBasePalette != "lightDefault" ? Color.Yellow : Color.Green;
                    dataTableNFM.BeginLoadData();
                    dataTableNFM.Rows.Clear();
                    var selectedIndex = 0;
                    for (var i = 0; i < fields.Length; i++)
                    {
                        // The code is the text between the first '[' and the first ']'. The name
                        // starts three characters after ']' and loses its last character. For
                        // example, [A1],"Net Sales" gives the code A1 and the name Net Sales. A
                        // line without both brackets makes Substring throw.
                        var indx1 = fields[i].IndexOf("[");
                        var indx2 = fields[i].IndexOf("]");
                        var code = fields[i].Substring(indx1 + 1, indx2 - indx1 - 1);
                        var value = fields[i].Substring(indx2 + 3);

                        var row = dataTableNFM.NewRow();
                        row["ColumnCode"] = code;
                        row["ColumnName"] = value.Substring(0, value.Length - 1).CorrectUpperLow();
                        // start keeps the widest name in pixels, measured in the combo box font.
                        start = (int)Math.Max(start, gr.MeasureString((string)row["ColumnName"], comboBoxNFM.Font).Width);
                        dataTableNFM.Rows.Add(row);

                        // The item stored by the last selection is found when its code comes right
                        // after the opening bracket of codeOfNFM. If nothing matches, the
                        // selection falls back to the first item.
                        if (CommonFunctions.codeOfNFM != string.Empty &&
                            CommonFunctions.codeOfNFM.IndexOf(code) == 1)
                        {
                            selectedIndex = i;
                        }
                    }
                    dataTableNFM.EndLoadData();
                    dataTableNFM.AcceptChanges();
                    // The drop-down is made 50 pixels wider than the longest name.
                    comboBoxNFM.DropDownWidth = start + 50;
                    comboBoxNFM.EndUpdate();
                    // A selection is set only when there are rows. A selection made in code does
                    // not raise SelectionChangeCommitted, so the item's data is not loaded by this
                    // step.
                    if (dataTableNFM.Rows.Count > 0)
                    {
                        comboBoxNFM.SelectedIndex = selectedIndex;
                    }
                }
                finally
                {
                    if (gr != null)
                    {
                        gr.Dispose();
                    }
                }

            }
        }

        #endregion
    }
}
