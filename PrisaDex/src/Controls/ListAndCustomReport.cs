/*
 * Shows a single-group monitor grid that can be extended with columns taken from the custom report
 * file named in settings. ReloadCustomReport writes every ticker to a temp list and runs an
 * external tool with the report, list and results paths. When the tool exits in time, it refills
 * the data manager's custom report dictionary from the results. PrepareReportAndView reads the
 * report's column definitions and adds a grid column and a sort-box entry for each one. It
 * remembers the report path, so it rebuilds only when that path changes. Init must run first,
 * because both methods dereference main.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Collections.Specialized;
using System.Drawing;
using PrisaDex.Management;
using PrisaDex.Constants;
using PrisaDex.Properties;
using System.Data;

namespace PrisaDex.Controls
{
    /// <summary>
    /// The title button over the grid names the report that expanded the view.
    /// </summary>
    public class ListAndCustomReport : UserControl
    {
        /// <summary>
        /// Set only by Init; it stays null until then.
        /// </summary>
        public FormNew main = null;
        /// <summary>
        /// Path of the report whose columns are currently built. It starts empty, so the first
        /// PrepareReportAndView call always rebuilds.
        /// </summary>
        public string pathToLastCustomReportDescription = String.Empty;
        /// <summary>
        /// Trimmed definition lines from the report file. Entries from index 2 onward are treated
        /// as column definitions.
        /// </summary>
        public StringCollection columnsDescription = new StringCollection();
        /// <summary>
        /// Format field of each accepted column, kept in the order the columns were added, so entry
        /// i belongs to the i-th custom column.
        /// </summary>
        public StringCollection columnsFormat = new StringCollection();

        public ListAndCustomReport()
        {
            InitializeComponent();
            monitorWindowListAndCustom.monitorWindowStyle = FormNew.Style.SingleGroup;
            monitorWindowListAndCustom.parentControl = this;
        }

        public void Init(FormNew in_main)
        {
            this.main = in_main;
            monitorWindowListAndCustom.mainform = main;
            monitorWindowListAndCustom.monitorPartCustomReportExtention.mainForm = in_main;
            // The spread fills its host and starts with no rows.
            monitorWindowListAndCustom.monitorPartCustomReportExtention.fpSpread1.Dock = DockStyle.Fill;
            monitorWindowListAndCustom.monitorPartCustomReportExtention.fpSpread1_Sheet1.RowCount = 0;
    }

        public void ReloadCustomReport()
        {
            // A missing report is reported and the method returns, leaving the dictionary and the
            // force flag as they were.
            if (File.Exists(Settings.Default.LastCustomReport) == false)
            {
                CommonFunctions.ExceptionReport(new Exception("Report: " + Settings.Default.LastCustomReport + " not exist."), "Try Reload Custom Report.");
                return;
            }
            string reportName = Path.GetFileNameWithoutExtension(Settings.Default.LastCustomReport);
            // Names the temp files after the report. A report named Growth gives
            // <root>\Temp\Growth.lst, with the .txt raw list and .rqs results derived from it
            // below.
            string tempListPath = String.Format("{0}\\Temp\\{1}.lst", ConstantsHolder.userRootDir, reportName);

            string tempListPathRaw = Path.ChangeExtension(tempListPath, ".txt");
            string tempListPathResults = Path.ChangeExtension(tempListPath, ".rqs");
            bool forceReload = true;
            bool tempListExist = File.Exists(tempListPath);
            if (tempListExist == true)
            {
                FileInfo fi = new FileInfo(tempListPath);
                DateTime fileModTime = fi.LastWriteTime;
                // Decides whether the list is stale. With UpdateCustomReportEveryHour = 2, a list
                // written 130 minutes ago gives 130 >= 120, so it reloads; a setting of 0 makes
                // any age stale.
                forceReload = (DateTime.Now.Subtract(fileModTime).TotalMinutes >= 60 * Settings.Default.UpdateCustomReportEveryHour);
            }
            // The tool runs when the list is missing, when it is stale, or when main's force flag
            // is set.
            if ((tempListExist == false) || (forceReload == true) || (main.foreceReloadCustomReport == true))
            {
                StringCollection tickers = main.dataManager.GetListAllTickersByType(CommonFunctions.TypeOfUniverseList.all);
                StringBuilder fileStream = new StringBuilder();

                for (int i = 0; i < tickers.Count; i++)
                {
                    // Each ticker is followed by "\n\r".
                    fileStream.AppendFormat("{0}\n\r", tickers[i]);
                }
                using (StreamWriter sw = new StreamWriter(tempListPathRaw))
                {
                    sw.Write(fileStream.ToString());
                }
                //Write all tickers in raw file
                string args = Settings.Default.LastCustomReport + "," + tempListPathRaw + "," + tempListPathResults;
                // The tool's path is built from commandDir, and its arguments join three paths
                // with commas, so a comma inside a path would split it.
                System.Diagnostics.ProcessStartInfo start = null;

                // Arguments are comma-separated as report file, ticker list, results file. Mono
                // reads backslashes in the program path and arguments as escapes, so the paths go
                // with the system's separator.
                start = new System.Diagnostics.ProcessStartInfo(String.Format("{0}\\RwRptQr.exe", ConstantsHolder.commandDir).Replace('\\', Path.DirectorySeparatorChar), args.Replace('\\', Path.DirectorySeparatorChar));
                Process CustomReportProcess = new Process();

                start.Verb = "open";
                CustomReportProcess.StartInfo = start;
                CustomReportProcess.Start();
                // Waits at most ten seconds, and the results file is read only when the tool has
                // exited.
                if (CustomReportProcess.WaitForExit(10000))
                {
                    // The dictionary is cleared only after the tool exits. On a timeout the old
                    // contents and the force flag stay, so a forced reload is tried again on the
                    // next call.
                    main.dataManager.customReportDictionary.Clear();
                    CommonFunctions.ReloadCustomReport(tempListPathResults, tempListPath, main.dataManager.customReportDictionary);
                    main.foreceReloadCustomReport = false;
                }
            }
        }

        public void PrepareReportAndView()
        {
            // The comparison ignores case, so a setting differing only in case counts as the same
            // report and nothing is rebuilt.
            bool reportNotChange = String.Compare(this.pathToLastCustomReportDescription, Settings.Default.LastCustomReport, StringComparison.OrdinalIgnoreCase) == 0;
            if (reportNotChange != true)
            {
                // The report name is shown upper-cased, for example "GROWTH".
                buttonTitle.Text = "Expanded by : \"" + Path.GetFileNameWithoutExtension(Settings.Default.LastCustomReport).ToUpper() + "\" custom report.";
                buttonTitle.BackColor = System.Drawing.Color.LightSteelBlue;
                monitorWindowListAndCustom.customColumnsPartSort.Clear();
                columnsDescription.Clear();
                columnsFormat.Clear();
                for (int i = main.sortCheckedListBox.Items.Count - 1; i > ConstantsHolder.maxIndexForSortBox; i--)
                {
                    main.sortCheckedListBox.Items.RemoveAt(i);
                }
                // When no sort item is checked, "%Chg" is made an active column and the only
                // checked sort item.
                if (main.sortCheckedListBox.CheckedIndices.Count == 0)
                {
                    for (int i = 0; i < main.activeColumnsCheckedListBox.Items.Count; i++)
                    {
                        if (String.CompareOrdinal((string)main.activeColumnsCheckedListBox.Items[i], "%Chg") == 0)
                        {
                            main.activeColumnsCheckedListBox.SetItemChecked(i, true);
                        }
                    }

                    for (int i = 0; i < main.sortCheckedListBox.Items.Count; i++)
                    {
                        if (String.CompareOrdinal((string)main.sortCheckedListBox.Items[i], "%Chg") == 0)
                        {
                            main.sortCheckedListBox.SetItemCheckState(i, CheckState.Checked);

                        }
                        else
                        {
                            main.sortCheckedListBox.SetItemCheckState(i, CheckState.Unchecked);
                        }
                    }
                }
                monitorWindowListAndCustom.monitorPartCustomReportExtention.fpSpread1.SuspendLayout();
                // Resets the column count to the built-in count, dropping any custom columns from
                // an earlier report.
                monitorWindowListAndCustom.monitorPartCustomReportExtention.fpSpread1_Sheet1.ColumnCount = ConstantsHolder.countOfColumnInMonitorPart;
                monitorWindowListAndCustom.InitPartsView(monitorWindowListAndCustom.monitorPartCustomReportExtention);
                // When no definitions load, the path is not stored, so the next call tries again;
                // layout is still resumed below.
                if (LoadColumnsDefinition(columnsDescription))
                {
                    this.pathToLastCustomReportDescription = Settings.Default.LastCustomReport;
                    string[] columnDesription = null;
                    // Custom columns are inserted after the built-in ones and then move right one
                    // at a time.
                    int selectedItemsIndex = ConstantsHolder.countOfColumnInMonitorPart;
                    Graphics g = null;
                    try
                    {
                        g = this.CreateGraphics();
                        // The first two definition lines are skipped.
                        for (int customColumnIndex = 2; customColumnIndex < columnsDescription.Count; customColumnIndex++)
                        {
                            columnDesription = columnsDescription[customColumnIndex].Split('_');
                            // Only lines with exactly nine '_'-separated fields become columns.
                            // Others are skipped without using a grid position. Fields 2, 4 and 5
                            // give the caption, alignment and format.
                            if (columnDesription.Length == 9)
                            {

                                DataColumn gridColumn = new DataColumn();
                                // The column name is the definition's index in columnsDescription,
                                // so the first column is named "2" and skipped lines leave gaps in
                                // the names.
                                gridColumn.ColumnName = customColumnIndex.ToString();
                                gridColumn.Caption = columnDesription[2].Replace("\n\n", " ");
                                gridColumn.AllowDBNull = false;
                                // A format without 'A' makes a Double column with default -1.
                                // Otherwise the column keeps its default type and gets a space as
                                // its default.
                                if(columnDesription[5].IndexOf('A') == -1)
                                {
                                    gridColumn.DataType = typeof(System.Double);
                                    gridColumn.DefaultValue = -1;
                                }
                                else
                                {
                                    gridColumn.DefaultValue = " ";
                                }
                                
                                columnsFormat.Add(columnDesription[5]);

                                
                                monitorWindowListAndCustom.customColumnsPartSort.Add(gridColumn);
                                monitorWindowListAndCustom.monitorPartCustomReportExtention.fpSpread1_Sheet1.Columns.Add(selectedItemsIndex, 1);
                                FarPoint.Win.Spread.Column column = monitorWindowListAndCustom.monitorPartCustomReportExtention.fpSpread1_Sheet1.Columns[selectedItemsIndex];
                                column.Label = gridColumn.Caption;

                                // Alignment codes are 0 for left, 1 for right and 2 for center.
                                // Any other value leaves the spread's default alignment.
                                switch (columnDesription[4])
                                {
                                    case "0":
                                        {
                                            column.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                                            break;
                                        }
                                    case "1":
                                        {
                                            column.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                            break;
                                        }
                                    case "2":
                                        {
                                            column.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                                            break;
                                        }
                                }

                                column.ShowSortIndicator = true;
                                column.SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.Ascending;
                                column.ForeColor = System.Drawing.Color.White;
                                column.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
                                // The label is added to the sort box so the user can sort by this
                                // column.
                                main.sortCheckedListBox.Items.Add(column.Label);

                                float textWidth = g.MeasureString(column.Label, new System.Drawing.Font("Arial", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)))).Width;
                                // The width is the label measured in Arial 9 with a floor of 90. A
                                // 60-wide label gives 90, and a 120-wide label gives 135.
                                column.Width = (textWidth < 90) ? 90 : (textWidth + 15);
                                column.Resizable = false;
                                // The sort indicator stays enabled but is cleared, so no arrow
                                // shows until a sort is applied.
                                column.SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
                                selectedItemsIndex++;

                            }
                        }
                    }
                    finally
                    {
                        // The graphics object is released even when building a column throws.
                        if (g != null)
                        {
                            g.Dispose();
                        }
                    }
                    // Each built-in column is shown or hidden by whether the active-column item at
                    // the same index is checked.
                    for (int i = 0; i < main.activeColumnsCheckedListBox.Items.Count; i++)
                    {
                        string header = (string)main.activeColumnsCheckedListBox.Items[i];
                        if (main.activeColumnsCheckedListBox.CheckedItems.Contains(header))
                        {
                            monitorWindowListAndCustom.SetVisibleForColumn(i, true);
                        }
                        else
                        {
                            monitorWindowListAndCustom.SetVisibleForColumn(i, false);
                        }
                    }
                    monitorWindowListAndCustom.monitorPartCustomReportExtention.fpSpread1.Sheets[0].ZoomFactor = Settings.Default.Zoom;
                }
                // Layout resumes whether or not definitions loaded, matching the suspend above.
                monitorWindowListAndCustom.monitorPartCustomReportExtention.fpSpread1.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Reads the whole report and splits it on "\r\n", so a file using bare "\n" becomes a
        /// single line. Lines longer than one character that start with two spaces are kept,
        /// trimmed, and make the result true. The collection is cleared only when the file exists.
        /// </summary>
        private bool LoadColumnsDefinition(StringCollection columnsDescription)
        {
            bool result = false;
            if (File.Exists(Settings.Default.LastCustomReport))
            {
                columnsDescription.Clear();
                string content = null;
                using (StreamReader customReportStream = new StreamReader(Settings.Default.LastCustomReport))
                {
                    content = customReportStream.ReadToEnd();
                }
                if (content != null)
                {
                    string[] seps = new string[] { "\r\n" };
                    string[] desription = content.Split(seps, StringSplitOptions.None);
                    for (int i = 0; i < desription.Length; i++)
                    {
                        if (desription[i].Length > 1)
                        {
                            if ((desription[i][0] == ' ') && (desription[i][1] == ' '))
                            {
                                columnsDescription.Add(desription[i].Trim());
                                result = true;
                            }
                        }
                    }
                }
            }
            return result;
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid this control hosts. Its custom report spread receives the extra columns.
        /// </summary>
        public MonitorWindowSingleGroup monitorWindowListAndCustom;

        #region Designer Stuff
        private System.Windows.Forms.Panel panelTitlePad;
        public System.Windows.Forms.Button buttonTitle;

        /// <summary>
        /// The monitor is added before the title panel, so WinForms docks the 23-pixel Top panel
        /// first and the Fill monitor takes the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTitlePad = new System.Windows.Forms.Panel();
            this.buttonTitle = new System.Windows.Forms.Button();
            this.monitorWindowListAndCustom = new PrisaDex.Controls.MonitorWindowSingleGroup();
            this.panelTitlePad.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitlePad
            // 
            this.panelTitlePad.Controls.Add(this.buttonTitle);
            this.panelTitlePad.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitlePad.Location = new System.Drawing.Point(0, 0);
            this.panelTitlePad.Name = "panelTitlePad";
            this.panelTitlePad.Size = new System.Drawing.Size(902, 23);
            this.panelTitlePad.TabIndex = 1;
            // 
            // buttonTitle
            // 
            this.buttonTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTitle.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.buttonTitle.FlatAppearance.BorderSize = 0;
            this.buttonTitle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
            this.buttonTitle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSteelBlue;
            this.buttonTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTitle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonTitle.Location = new System.Drawing.Point(0, 0);
            this.buttonTitle.Name = "buttonTitle";
            this.buttonTitle.Size = new System.Drawing.Size(902, 23);
            this.buttonTitle.TabIndex = 0;
            this.buttonTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonTitle.UseVisualStyleBackColor = false;
            // 
            // monitorWindowListAndCustom
            // 
            this.monitorWindowListAndCustom.AutoScroll = true;
            this.monitorWindowListAndCustom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.monitorWindowListAndCustom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.monitorWindowListAndCustom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monitorWindowListAndCustom.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monitorWindowListAndCustom.Location = new System.Drawing.Point(0, 23);
            this.monitorWindowListAndCustom.Name = "monitorWindowListAndCustom";
            this.monitorWindowListAndCustom.Size = new System.Drawing.Size(902, 443);
            this.monitorWindowListAndCustom.TabIndex = 0;
            // 
            // ListAndCustomReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.monitorWindowListAndCustom);
            this.Controls.Add(this.panelTitlePad);
            this.Name = "ListAndCustomReport";
            this.Size = new System.Drawing.Size(902, 466);
            this.panelTitlePad.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
