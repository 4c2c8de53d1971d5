/*
 * Fills the macro table for the selected series, drags the floating chart panel, and shows one
 * series' details as formatted text. When the aggregation combo box changes, the handler clears
 * the floating chart, runs three Collect steps and then FillSpreadNew. FillSpreadNew asks Quoters
 * for eight quarterly and four annual column headers, then writes one row per series from its
 * quarterly and annual chart lines. The mouse handlers on topChart share the dragingPanel flag and
 * the saved start points to move panelFloatChart within rightPanel. FillDescription builds a
 * rich-text summary from a series' XML record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.Misc;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using DorteRo.commonManagement;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using Line = Steema.TeeChart.Styles.Line;

namespace DorteRo.KeyStats.MacroTableBuilder
{
    public partial class MacroTableBuilder : DorteRo.BaseControls.BaseHolderControl
    {
        /// <summary>
        /// Builds the column headers. It finds the latest final date among the selected series'
        /// quarterly lines and labels eight quarters counting back from it, with Q1name the newest.
        /// It then finds the latest final date among the annual lines and counts four years back
        /// from it, with Year1 the newest. The ref years are written without being read, so their
        /// incoming values have no effect.
        /// </summary>
        public void Quoters(out String Q1name, out String Q2name, out String Q3name, out String Q4name,
                            out String Q5name, out String Q6name, out String Q7name, out String Q8name,
                            ref int Year1, ref int Year2, ref int Year3, ref int Year4)
        {
            int Q1 = 0;
            int Q2 = 0;
            int Q3 = 0;
            int Q4 = 0;
            int Q5 = 0;
            int Q6 = 0;
            int Q7 = 0;
            int Q8 = 0;
            Q1name = null;
            Q2name = null;
            Q3name = null;
            Q4name = null;
            Q5name = null;
            Q6name = null;
            Q7name = null;
            Q8name = null;
            int Q1year = 0;
            int Q2year = 0;
            int Q3year = 0;
            int Q4year = 0;
            int Q5year = 0;
            int Q6year = 0;
            int Q7year = 0;
            int Q8year = 0;
            // Starting at DateTime.MinValue means the first series' last date always replaces it.
            // With no selected economics it stays at January of year 1, so the labels count back
            // into year 0 and below.
            DateTime last_date = DateTime.MinValue;
            for (int j = 0; j < selectedEconomics.Length; j++)
            {
                String l_id = selectedEconomics[j];
                Line data = economicsCollection[l_id + "_QUARTERLY"];
                // Only the last point of each series is compared. The latest of these across all
                // series sets last_date.
                int data_count = data.YValues.Count - 1;
                // TeeChart keeps X values as doubles. This line turns one into a DateTime by
                // formatting it with Utils.DateTimeToStr and parsing the text back.
                DateTime curDate = Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(data.XValues[data_count]));
                // With >= an equal date also replaces last_date, which does not change the result.
                if (DateTime.Compare(curDate, last_date) >= 0)
                {
                    last_date = curDate;
                }
            }
            //-----------------------Вычисление года и квартала последнего имеющегося ряда данных
            if (last_date.Month >= 10)
            {
                //вычисление номера последнего отображаемого квартала.
                Q1 = 4;
                // Months 10–12 are in Q4. Q1..Q4 count down through all of last_date.Year, and
                // Q5..Q8 repeat that for the year before.
                Q2 = 3;
                Q3 = 2;
                Q4 = 1;
                Q5 = 4;
                Q6 = 3;
                Q7 = 2;
                Q8 = 1;
                //вычисление года для каждого отображаемого квартала
                Q1year = last_date.Year;
                Q2year = last_date.Year;
                Q3year = last_date.Year;
                Q4year = last_date.Year;
                Q5year = last_date.Year - 1;
                Q6year = last_date.Year - 1;
                Q7year = last_date.Year - 1;
                Q8year = last_date.Year - 1;
            }

            else if (last_date.Month >= 7)
            {
                //вычисление номера последнего отображаемого квартала.
                Q1 = 3;
                // Months 7–9 are in Q3. For a last date in August 2023 the labels are Q3-2023,
                // Q2-2023, Q1-2023, Q4-2022, Q3-2022, Q2-2022, Q1-2022 and Q4-2021. The year drops
                // by one each time the quarter wraps from 1 to 4.
                Q2 = 2;
                Q3 = 1;
                Q4 = 4;
                Q5 = 3;
                Q6 = 2;
                Q7 = 1;
                Q8 = 4;
                //вычисление года для каждого отображаемого квартала
                Q1year = last_date.Year;
                Q2year = last_date.Year;
                Q3year = last_date.Year;
                Q4year = last_date.Year - 1;
                Q5year = last_date.Year - 1;
                Q6year = last_date.Year - 1;
                Q7year = last_date.Year - 1;
                Q8year = last_date.Year - 2;
            }

            else if (last_date.Month >= 4)
            {
                //вычисление номера последнего отображаемого квартала.
                Q1 = 2;
                // Months 4–6 are in Q2, so the year drops after the second label and again after
                // the sixth.
                Q2 = 1;
                Q3 = 4;
                Q4 = 3;
                Q5 = 2;
                Q6 = 1;
                Q7 = 4;
                Q8 = 3;
                //вычисление года для каждого отображаемого квартала
                Q1year = last_date.Year;
                Q2year = last_date.Year;
                Q3year = last_date.Year - 1;
                Q4year = last_date.Year - 1;
                Q5year = last_date.Year - 1;
                Q6year = last_date.Year - 1;
                Q7year = last_date.Year - 2;
                Q8year = last_date.Year - 2;
            }

            else if (last_date.Month >= 1)
            {
                //вычисление номера последнего отображаемого квартала.
                Q1 = 1;
                // Every valid month is at least 1, so this branch covers January to March. It
                // gives Q1 of the year, then seven quarters going back through the two previous
                // years.
                Q2 = 4;
                Q3 = 3;
                Q4 = 2;
                Q5 = 1;
                Q6 = 4;
                Q7 = 3;
                Q8 = 2;
                //вычисление года для каждого отображаемого квартала
                Q1year = last_date.Year;
                Q2year = last_date.Year - 1;
                Q3year = last_date.Year - 1;
                Q4year = last_date.Year - 1;
                Q5year = last_date.Year - 1;
                Q6year = last_date.Year - 2;
                Q7year = last_date.Year - 2;
                Q8year = last_date.Year - 2;
            }
            //Вычисление последнего доступного ряда с годовыми значениями
            last_date = DateTime.MinValue;
            // This is the same scan as above, over the _ANNUAL lines. last_date is reset first so
            // the quarterly date cannot win.
            for (int j = 0; j < selectedEconomics.Length; j++)
            {
                String l_id = selectedEconomics[j];
                Line data = economicsCollection[l_id + "_ANNUAL"];
                int data_count = data.YValues.Count - 1;
                DateTime curDate = Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(data.XValues[data_count]));
                if (DateTime.Compare(curDate, last_date) >= 0)
                {
                    last_date = curDate;
                }
            }
            //вычисление года для каждого отображаемого ряда данных с годовым периодом
            Year1 = last_date.Year;
            Year2 = last_date.Year - 1;
            Year3 = last_date.Year - 2;
            Year4 = last_date.Year - 3;

            //Формирование строки года, который будет являться заголовком отображаемого квартального ряда данных.
            String nameFormat = "Q{0}-{1}";
            // For example, quarter 3 with year 2023 gives "Q3-2023".
            Q1name = string.Format(nameFormat, Q1, Q1year);
            Q2name = string.Format(nameFormat, Q2, Q2year);
            Q3name = string.Format(nameFormat, Q3, Q3year);
            Q4name = string.Format(nameFormat, Q4, Q4year);
            Q5name = string.Format(nameFormat, Q5, Q5year);
            Q6name = string.Format(nameFormat, Q6, Q6year);
            Q7name = string.Format(nameFormat, Q7, Q7year);
            Q8name = string.Format(nameFormat, Q8, Q8year);
        }

        /// <summary>
        /// Rebuilds sheet 0. Row 1 gets the category and row 3 the headers. From row 4 down there
        /// is one row per series: quarterly values in columns 2–9, annual values in 10–13 and the
        /// last update date in 14. Each row shows that series' own last eight quarterly and last
        /// four annual points. So every quarterly line needs at least eight points and every annual
        /// line at least four.
        /// </summary>
        private void FillSpreadNew()
        {
            DateTime currDate = DateTime.Today;
            int Year1 = currDate.Year;
            int Year2 = Year1 - 1;
            int Year3 = Year1 - 2;
            int Year4 = Year1 - 3;
            int Year5 = Year1 - 4;
            String Q1name = null;
            String Q2name = null;
            String Q3name = null;
            String Q4name = null;
            String Q5name = null;
            String Q6name = null;
            String Q7name = null;
            String Q8name = null;
            int y1year = Year1;
            int y2year = Year1;
            int y3year = Year1;
            int y4year = Year1;
            // Layout stays suspended while the cells are written and is resumed at the end with
            // ResumeLayout(true).
            fpSpread_MacroTable.SuspendLayout();
            DateTime start_time = DateTime.Now;
            // Quoters assigns all eight names and all four years. The y1year..y4year starting
            // values are overwritten.
            Quoters(out Q1name, out Q2name, out Q3name, out Q4name, out Q5name, out Q6name, out Q7name, out Q8name, ref y1year, ref y2year, ref y3year, ref y4year);
            //заполнение заголовков для квартальных и годовых данных
            fpSpread_MacroTable.Sheets[0].Cells.Get(1, 1).Value = selectedCategory;
            // Headers run oldest to newest from left to right. Q8name, the earliest of the eight
            // quarters, goes in column 2 and Q1name, the latest, in column 9.
            fpSpread_MacroTable.Sheets[0].Cells.Get(3, 2).Value = Q8name;
            fpSpread_MacroTable.Sheets[0].Cells.Get(3, 3).Value = Q7name;
            fpSpread_MacroTable.Sheets[0].Cells.Get(3, 4).Value = Q6name;
            fpSpread_MacroTable.Sheets[0].Cells.Get(3, 5).Value = Q5name;
            fpSpread_MacroTable.Sheets[0].Cells.Get(3, 6).Value = Q4name;
            fpSpread_MacroTable.Sheets[0].Cells.Get(3, 7).Value = Q3name;
            fpSpread_MacroTable.Sheets[0].Cells.Get(3, 8).Value = Q2name;
            fpSpread_MacroTable.Sheets[0].Cells.Get(3, 9).Value = Q1name;
            // The year headers come from the y4year..y1year values returned by Quoters, oldest
            // first. The annual values below are always the last four points
            // of each annual series.
            fpSpread_MacroTable.Sheets[0].Cells.Get(3, 10).Value = y4year.ToString();
            fpSpread_MacroTable.Sheets[0].Cells.Get(3, 11).Value = y3year.ToString();
            fpSpread_MacroTable.Sheets[0].Cells.Get(3, 12).Value = y2year.ToString();
            fpSpread_MacroTable.Sheets[0].Cells.Get(3, 13).Value = y1year.ToString();

            //Выделение памяти под вывод необходимого для представления количества строк
            fpSpread_MacroTable.Sheets[0].RowCount = 4 + selectedEconomics.Length;

            // Data rows start at 4, just below header row 3. RowCount was set to 4 plus the series
            // count, so row 4 + i exists for each i.
            int row_index = 4;
            for (int i = 0; i < selectedEconomics.Length; i++)
            {
                row_index = 4 + i;
                String l_id = selectedEconomics[i];
                // selectedEconomicsInfo gives the series' XML record, from which the title and
                // last_updated child nodes are read.
                XmlNode l_econInfo = selectedEconomicsInfo[l_id];
                String title = l_econInfo.SelectSingleNode("title").InnerText;
                String last_update_date = l_econInfo.SelectSingleNode("last_updated").InnerText;
                // Valid last_updated text is rewritten as an abbreviated month, a two-digit day
                // and a four-digit year. Text that fails validation leaves the date cell empty.
                if (CommonFunctions.ValidateDate(last_update_date))
                    last_update_date = Convert.ToDateTime(last_update_date).ToString("MMM dd, yyyy");
                else
                    last_update_date = "";
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 1).Value = title;
                // The series ID is stored in the title cell's Tag, so a row can be traced back to
                // its series.
                fpSpread_MacroTable.Sheets[0].Cells[row_index, 1].Tag = l_id;
                Line qdata = economicsCollection[l_id + "_QUARTERLY"];
                Line ydata = economicsCollection[l_id + "_ANNUAL"];
                // Count-8 through Count-1 are the line's last eight points, oldest first, matching
                // the Q8name..Q1name headers. The format "#0.##" keeps at most two decimals and at
                // least one integer digit: 3.456 becomes "3.46%" and 0.5 becomes "0.5%".
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 2).Value = string.Format("{0}%", qdata.YValues[qdata.YValues.Count - 8].ToString("#0.##"));
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 3).Value = string.Format("{0}%", qdata.YValues[qdata.YValues.Count - 7].ToString("#0.##"));
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 4).Value = string.Format("{0}%", qdata.YValues[qdata.YValues.Count - 6].ToString("#0.##"));
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 5).Value = string.Format("{0}%", qdata.YValues[qdata.YValues.Count - 5].ToString("#0.##"));
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 2).VerticalAlignment = CellVerticalAlignment.Center;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 2).HorizontalAlignment = CellHorizontalAlignment.Right;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 3).VerticalAlignment = CellVerticalAlignment.Center;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 3).HorizontalAlignment = CellHorizontalAlignment.Right;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 4).VerticalAlignment = CellVerticalAlignment.Center;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 4).HorizontalAlignment = CellHorizontalAlignment.Right;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 5).VerticalAlignment = CellVerticalAlignment.Center;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 5).HorizontalAlignment = CellHorizontalAlignment.Right;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 6).Value = string.Format("{0}%", qdata.YValues[qdata.YValues.Count - 4].ToString("#0.##"));
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 7).Value = string.Format("{0}%", qdata.YValues[qdata.YValues.Count - 3].ToString("#0.##"));
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 8).Value = string.Format("{0}%", qdata.YValues[qdata.YValues.Count - 2].ToString("#0.##"));
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 9).Value = string.Format("{0}%", qdata.YValues[qdata.YValues.Count - 1].ToString("#0.##"));
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 6).VerticalAlignment = CellVerticalAlignment.Center;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 6).HorizontalAlignment = CellHorizontalAlignment.Right;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 7).VerticalAlignment = CellVerticalAlignment.Center;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 7).HorizontalAlignment = CellHorizontalAlignment.Right;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 8).VerticalAlignment = CellVerticalAlignment.Center;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 8).HorizontalAlignment = CellHorizontalAlignment.Right;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 9).VerticalAlignment = CellVerticalAlignment.Center;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 9).HorizontalAlignment = CellHorizontalAlignment.Right;

                // The annual line's last four points go under the y4year..y1year headers, oldest
                // first.
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 10).Value = string.Format("{0}%", ydata.YValues[ydata.YValues.Count - 4].ToString("#0.##"));
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 11).Value = string.Format("{0}%", ydata.YValues[ydata.YValues.Count - 3].ToString("#0.##"));
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 12).Value = string.Format("{0}%", ydata.YValues[ydata.YValues.Count - 2].ToString("#0.##"));
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 13).Value = string.Format("{0}%", ydata.YValues[ydata.YValues.Count - 1].ToString("#0.##"));
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 10).VerticalAlignment = CellVerticalAlignment.Center;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 10).HorizontalAlignment = CellHorizontalAlignment.Right;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 11).VerticalAlignment = CellVerticalAlignment.Center;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 11).HorizontalAlignment = CellHorizontalAlignment.Right;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 12).VerticalAlignment = CellVerticalAlignment.Center;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 12).HorizontalAlignment = CellHorizontalAlignment.Right;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 13).VerticalAlignment = CellVerticalAlignment.Center;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 13).HorizontalAlignment = CellHorizontalAlignment.Right;
                // The formatted update date, or an empty string, is centred in column 14.
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 14).Value = last_update_date;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 14).VerticalAlignment = CellVerticalAlignment.Center;
                fpSpread_MacroTable.Sheets[0].Cells.Get(row_index, 14).HorizontalAlignment = CellHorizontalAlignment.Center;
            }
            SetRowsCollor(fpSpread_MacroTable);

            // Selects the first data row's title cell and scrolls it into view, then makes the
            // sheet read-only.
            fpSpread_MacroTable.Sheets[0].SetActiveCell(4, 1);
            fpSpread_MacroTable.ShowActiveCell(VerticalPosition.Nearest, HorizontalPosition.Center);
            fpSpread_MacroTable.Sheets[0].OperationMode = OperationMode.ReadOnly;
            fpSpread_MacroTable.ResumeLayout(true);
        }

        /// <summary>
        /// Reloads the table for the current selection. FillSpreadNew reads selectedEconomics,
        /// selectedEconomicsInfo and economicsCollection, so whatever the three Collect calls set
        /// up must be in place before it runs.
        /// </summary>
        private void comboBoxAggFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearFloatChart();

            TimeSpan ts11 = TimeSpan.Zero;
            TimeSpan ts22 = TimeSpan.Zero;
            TimeSpan ts33 = TimeSpan.Zero;
            TimeSpan ts44 = TimeSpan.Zero;
            DateTime start_time = DateTime.Now;

            CollectForSelectedCategoryEconomicsIDs();
            ts11 = DateTime.Now - start_time;
            start_time = DateTime.Now;

            CollectInfoAboutSelectedEconomics();
            ts22 = DateTime.Now - start_time;
            start_time = DateTime.Now;

            CollectDataDictionaryBySelectedEconomics();
            ts33 = DateTime.Now - start_time;
            start_time = DateTime.Now;

            FillSpreadNew();
            ts44 = DateTime.Now - start_time;
            start_time = DateTime.Now;
        }

        private void topChart_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A left press starts a drag. The cursor is converted through screen coordinates into
        /// rightPanel's client coordinates, so the start and later positions are compared in one
        /// frame wherever topChart sits.
        /// </summary>
        private void topChart_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                dragingPanel = true;
                topChart.Cursor = Cursors.SizeAll;
                cursorPositionStart = rightPanel.PointToClient(topChart.PointToScreen(new Point(e.X, e.Y)));
                // The panel's position when the drag starts. Each move adds the cursor's total
                // offset to it instead of adding up small steps.
                dragPositionStart = new Point(panelFloatChart.Left, panelFloatChart.Top);
            }
            else
            {
                // Any other button cancels a drag in progress.
                dragingPanel = false;
                topChart.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// While dragging, places the panel at its start position plus the cursor's total offset.
        /// For example, a panel starting at (100, 50) with the cursor moved from (200, 120) to
        /// (180, 60) gets Left 80 and Top −10, which is then clamped to 0.
        /// </summary>
        private void topChart_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragingPanel)
            {
                cursorPositionEnd = rightPanel.PointToClient(topChart.PointToScreen(new Point(e.X, e.Y)));
                panelFloatChart.SuspendLayout();
                //Перетаскивание панели по горизонтали.
                Int32 horDelta = dragPositionStart.X + cursorPositionEnd.X - cursorPositionStart.X;
                // Left is kept at 0 or more; no right-hand limit is applied.
                if (horDelta > 0)
                    panelFloatChart.Left = horDelta;
                else
                    panelFloatChart.Left = 0;

                //Перетаскивание панели по вертикали.
                Int32 vertDelta = dragPositionStart.Y + cursorPositionEnd.Y - cursorPositionStart.Y;
                // Top is kept between 0 and rightPanel.Height − panelFloatChart.Height, so a panel
                // that fits stays fully inside rightPanel vertically. For example, heights of 400
                // and 150 cap Top at 250.
                if (vertDelta < rightPanel.Height - panelFloatChart.Height)
                {
                    if (vertDelta > 0)
                        panelFloatChart.Top = vertDelta;
                    else
                        panelFloatChart.Top = 0;
                }
                else
                    panelFloatChart.Top = rightPanel.Height - panelFloatChart.Height;
                panelFloatChart.ResumeLayout(true);
            }

        }

        /// <summary>
        /// Releasing any button ends the drag and restores the default cursor.
        /// </summary>
        private void topChart_MouseUp(object sender, MouseEventArgs e)
        {
            dragingPanel = false;
            topChart.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows a series' XML record as RTF in richTextBoxDescription. A null or empty ID clears
        /// the box. A record lookup that yields null leaves the box as it was.
        /// </summary>
        private void FillDescription(String id)
        {
            if ((id != null) && (id.Length > 0))
            {
                XmlNode atomRecord = selectedEconomicsInfo[id];
                if (atomRecord != null)
                {
                    // The date is formatted the same way as in the table's last-update column, and
                    // text that fails validation shows as empty.
                    String last_update_date = atomRecord.SelectSingleNode("last_updated").InnerText;
                    if (CommonFunctions.ValidateDate(last_update_date))
                        last_update_date = Convert.ToDateTime(last_update_date).ToString("MMM dd, yyyy");
                    else
                        last_update_date = "";

                    // \b and \b0 switch bold on and off around each label, and \par starts a new
                    // line. Node text is inserted into the RTF string as it stands, and every
                    // named child node must exist, since a missing node makes InnerText fail.
                    richTextBoxDescription.Rtf =
                                @"{\rtf1\ansi " +
                                @"\b Title: \b0 " + atomRecord.SelectSingleNode("title").InnerText +
                                @"\par \b Symbol: \b0 " + atomRecord.SelectSingleNode("id").InnerText +
                                @"\par \b Frequency: \b0 " + atomRecord.SelectSingleNode("frequency").InnerText +
                                @"\par \b Units: \b0 " + atomRecord.SelectSingleNode("units").InnerText +
                                @"\par \b Seasonal Adjustment: \b0 " + atomRecord.SelectSingleNode("seasonal_adjustment").InnerText +
                                @"\par \b Last Update Date: \b0 " + last_update_date +
                                @"\par \b Definition: \b0 " + atomRecord.SelectSingleNode("notes").InnerText + "}";
                }
            }
            else
                richTextBoxDescription.Text = string.Empty;
        }
    }
}
