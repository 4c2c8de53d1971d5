/*
 * Edits and prints report definitions that are kept as XML files. The report is held as a list of
 * Element XML strings, one per page, kept parallel to the items of a list box on the pad.
 * LoadReport fills both lists from a file, AddCurrentView appends the view shown in the main
 * window, and ReportAsString writes them back with a title and an orientation. reportWasChanged is
 * set by every edit and cleared by load and save, and both the Print command and the closing
 * prompt depend on it. Printing writes unsaved work to a temporary file and passes its path to
 * PrintProgress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Properties;
using Infragistics.Win.UltraWinToolbars;

namespace DorteRo.commonGUI
{
    /// <summary>
    /// The report designer: a report definition (*.repdef) is a list of pages, each with the
    /// views (ActionDescription and ContextDescription) printed on it:
    /// &lt;ReportDefinition&gt;&lt;Title/&gt;&lt;Orientation/&gt;&lt;Pages&gt;&lt;Page&gt;&lt;Element&gt;...&lt;/Element&gt;&lt;/Page&gt;&lt;/Pages&gt;&lt;/ReportDefinition&gt;.
    /// The pad lists the views of the report; "Add / ZRS Element" takes the view shown in the
    /// main window; Print runs the report for the ticker of the tool bar.
    /// </summary>
    public partial class ReportDesigner : System.Windows.Forms.Form
    {
        #region Fields of the designer
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel ReportDesigner_Fill_Panel;
        private Infragistics.Win.UltraWinDock.AutoHideControl _ReportDesignerAutoHideControl;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ReportDesignerUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ReportDesignerUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ReportDesignerUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _ReportDesignerUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportDesigner_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportDesigner_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportDesigner_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportDesigner_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.ComboBox cbPageLayout;
        private System.Windows.Forms.ComboBox comboBoxCompare;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ImageList imageListToolBar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.Panel panelBottomFiller;
        private System.Windows.Forms.Panel panelCompare;
        private System.Windows.Forms.Panel panelFiller;
        private System.Windows.Forms.Panel panelLeftToolBox;
        private System.Windows.Forms.Panel panelReportPad;
        private System.Windows.Forms.Panel panelReportsPreview;
        private System.Windows.Forms.Panel panelToolbar;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private DorteRo.BaseControls.TickerControl tickerControl;
        private System.Windows.Forms.Timer timerPrint;
        private System.Windows.Forms.Timer timerReportPreview;
        private System.Windows.Forms.ToolTip toolTip1;
        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBarZrsElements;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar ultraStatusBar;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        #endregion

        /// <summary>
        /// Filled from CommonFunctions.main on load when the caller leaves it null.
        /// </summary>
        public MainForm mainForm = null;
        /// <summary>
        /// The file of the report; set by the caller to open it.
        /// </summary>
        public string reportDescriptionPath = null;
        public bool reportWasChanged = false;
        /// <summary>
        /// When true, the report is opened from pathFromChartBook, and the first save always asks
        /// for a new file.
        /// </summary>
        public bool fromChartBook = false;
        public string pathFromChartBook = null;

        private ListBox listBoxElements;
        /// <summary>
        /// Element XML strings in pad order. Index i here always matches item i of listBoxElements,
        /// which Delete Item relies on.
        /// </summary>
        private List<string> elements = new List<string>();
        private string reportTitle = string.Empty;

        /// <summary>
        /// The pad list box is created here rather than in InitializeComponent, and it fills
        /// panelReportPad.
        /// </summary>
        public ReportDesigner()
        {
            InitializeComponent();
            listBoxElements = new ListBox();
            listBoxElements.Dock = DockStyle.Fill;
            listBoxElements.Name = "listBoxElements";
            panelReportPad.Controls.Add(listBoxElements);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region report definition
        /// <summary>
        /// Wraps a view's action and context XML in an Element with fixed Header, OutRequest and
        /// View children. Both strings are inserted as they are, without escaping.
        /// </summary>
        private static string Element(string actionXml, string contextXml)
        {
            return string.Format("<Element>{0}{1}<Header>EMPTY</Header><OutRequest></OutRequest><View></View></Element>", actionXml, contextXml);
        }

        /// <summary>
        /// The report definition of a pitch book description (ChartBooksManagement format): one
        /// page per view.
        /// </summary>
        public string ConvertChartBookDescToReportDesc(string chartBookDescription)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(chartBookDescription);
            XmlNode book = doc.SelectSingleNode("ChartBook");
            StringBuilder sb = new StringBuilder();
            sb.Append("<ReportDefinition>");
            XmlNode title = book.SelectSingleNode("Title");
            XmlNode orientation = book.SelectSingleNode("Orientation");
            // A missing Title gives an empty title and a missing Orientation gives Portrait. Inner
            // XML is copied rather than text, so any markup inside them is kept.
            sb.AppendFormat("<Title>{0}</Title>", title == null ? string.Empty : title.InnerXml);
            sb.AppendFormat("<Orientation>{0}</Orientation>", orientation == null ? "Portrait" : orientation.InnerXml);
            sb.Append("<Pages>");
            // Each Items/Item becomes its own page holding one Element, so a book of three items
            // gives three pages. A missing Action or Context leaves that part empty.
            foreach (XmlNode item in book.SelectNodes("Items/Item"))
            {
                XmlNode action = item.SelectSingleNode("Action");
                XmlNode context = item.SelectSingleNode("Context");
                sb.Append("<Page>");
                sb.Append(Element(action == null ? string.Empty : action.InnerXml, context == null ? string.Empty : context.InnerXml));
                sb.Append("</Page>");
            }
            sb.Append("</Pages>");
            sb.Append("</ReportDefinition>");
            return sb.ToString();
        }

        /// <summary>
        /// Small pictures of the pages of a report for the report package preview.
        /// </summary>
        public static List<Bitmap> GetPreviewFormDescription(string path, bool byTemplate)
        {
            List<Bitmap> result = new List<Bitmap>();
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            foreach (XmlNode page in doc.GetElementsByTagName("Page"))
            {
                // One 133 by 172 white bitmap per Page element. The gray border is drawn at 132 by
                // 171 so its right and bottom edges land on the last pixel column and row.
                Bitmap bitmap = new Bitmap(133, 172);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.White);
                    graphics.DrawRectangle(Pens.Gray, 0, 0, 132, 171);
                    // Titles are stacked 42 pixels apart from y = 6, each limited to a 125 by 40
                    // box. Titles at 6, 48, 90 and 132 fit, while a fifth at 174 falls below the
                    // bitmap and is not seen.
                    int y = 6;
                    foreach (XmlNode title in page.SelectNodes(".//ActionDescription/title"))
                    {
                        // Stored titles carry the word "ampersand" in place of "&" (see
                        // AddCurrentView), so it is turned back for display.
                        graphics.DrawString(title.InnerText.Replace("ampersand", "&"), SystemFonts.DefaultFont, Brushes.Black, new RectangleF(4, y, 125, 40));
                        y += 42;
                    }
                }
                // The bitmaps are created here and belong to the caller, which has to dispose
                // them.
                result.Add(bitmap);
            }
            return result;
        }

        private void LoadReport(string path)
        {
            // Both lists are cleared together to keep them aligned.
            elements.Clear();
            listBoxElements.Items.Clear();
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode title = doc.SelectSingleNode("ReportDefinition/Title");
            // Without a Title element, the file name without its extension serves as the title.
            reportTitle = title == null ? Path.GetFileNameWithoutExtension(path) : title.InnerText;
            // Every Element in the file is taken, whatever page it sits on. A page holding two
            // elements therefore comes back as two entries and is saved as two pages.
            foreach (XmlNode element in doc.GetElementsByTagName("Element"))
            {
                elements.Add(element.OuterXml);
                XmlNode elementTitle = element.SelectSingleNode(".//ActionDescription/title");
                listBoxElements.Items.Add(elementTitle == null ? "View" : elementTitle.InnerText.Replace("ampersand", "&"));
            }
            // Remembering the path makes later saves write back to this file, unless fromChartBook
            // still forces the save dialog.
            reportDescriptionPath = path;
            reportWasChanged = false;
            this.Text = "Interactive Report Designer - " + reportTitle;
        }

        private string ReportAsString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<ReportDefinition>");
            // The title is escaped for XML, while element strings are written as stored. Empty
            // page layout text falls back to Portrait.
            sb.AppendFormat("<Title>{0}</Title>", System.Security.SecurityElement.Escape(reportTitle));
            sb.AppendFormat("<Orientation>{0}</Orientation>", cbPageLayout.Text.Length > 0 ? cbPageLayout.Text : "Portrait");
            sb.Append("<Pages>");
            foreach (string element in elements)
            {
                sb.Append("<Page>").Append(element).Append("</Page>");
            }
            sb.Append("</Pages>");
            sb.Append("</ReportDefinition>");
            return sb.ToString();
        }

        private void SaveReport()
        {
            // A new report, or one opened from a chart book, asks for a file, starting in the test
            // or normal reports folder according to the TEnvironment setting. The chosen file name
            // becomes the title and the chart book link is dropped, so later saves go straight to
            // the file.
            if (reportDescriptionPath == null || fromChartBook)
            {
                saveFileDialog.InitialDirectory = Settings.Default.TEnvironment ? Settings.Default.ZRSReportsDirTE : Settings.Default.ZRSReportsDir;
                if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
                {
                    // Cancelling the dialog writes nothing and leaves reportWasChanged set.
                    return;
                }
                reportDescriptionPath = saveFileDialog.FileName;
                reportTitle = Path.GetFileNameWithoutExtension(reportDescriptionPath);
                fromChartBook = false;
            }
            using (StreamWriter writer = new StreamWriter(reportDescriptionPath))
            {
                writer.Write(ReportAsString());
            }
            reportWasChanged = false;
        }

        private void AddCurrentView()
        {
            if (mainForm == null)
            {
                return;
            }
            BaseContextControl contextControl = mainForm.executeManager.GetContextControl();
            // Nothing is added unless a context control shows a holder with an action.
            if (contextControl == null || contextControl.holder == null || contextControl.holder.action == null)
            {
                return;
            }
            // Every "&" in the action and context XML is replaced by the word "ampersand" before
            // storing. LoadReport and the preview turn it back only for displayed titles.
            elements.Add(Element(contextControl.holder.action.AsString().Replace("&", "ampersand"), contextControl.context.AsString().Replace("&", "ampersand")));
            listBoxElements.Items.Add(contextControl.holder.action.title);
            reportWasChanged = true;
        }

        private void PrintReport()
        {
            // Unsaved or changed work is written to "Report Designer.repdef" in the Temp folder
            // under userRootDir, overwriting the previous one. This makes the printout match what
            // is on screen without saving the report itself.
            if (reportWasChanged || reportDescriptionPath == null)
            {
                string path = string.Format("{0}\\Temp\\{1}.repdef", DorteRo.Constants.ConstantsHolder.userRootDir, "Report Designer");
                using (StreamWriter writer = new StreamWriter(path))
                {
                    writer.Write(ReportAsString());
                }
                RunPrint(path);
            }
            else
            {
                RunPrint(reportDescriptionPath);
            }
        }

        private void RunPrint(string path)
        {
            // A non-blank ticker in the tool bar wins; otherwise the ticker of the main window's
            // current context is used.
            string ticker = tickerControl.Ticker.Trim().Length > 0 ? tickerControl.Ticker.Trim() : mainForm.executeManager.GetContextControl().context.ticker;
            // Prints as a report file, without company info, and closes the progress dialog when
            // done. ShowDialog blocks until printing finishes, and the dialog is disposed right
            // after.
            PrintProgress printProgress = new PrintProgress(path, ticker, true, false, false, false, true);
            printProgress.mainForm = mainForm;
            printProgress.ShowDialog(this);
            printProgress.Dispose();
        }
        #endregion

        #region handlers
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                // New resets the list, path and title, but leaves the page layout as it is.
                case "New":
                    elements.Clear();
                    listBoxElements.Items.Clear();
                    reportDescriptionPath = null;
                    reportTitle = "New Report";
                    reportWasChanged = false;
                    break;
                case "Open":
                    openFileDialog.InitialDirectory = Settings.Default.TEnvironment ? Settings.Default.ZRSReportsDirTE : Settings.Default.ZRSReportsDir;
                    if (openFileDialog.ShowDialog(this) == DialogResult.OK && File.Exists(openFileDialog.FileName))
                    {
                        LoadReport(openFileDialog.FileName);
                    }
                    break;
                case "Save":
                    SaveReport();
                    break;
                case "Print":
                    PrintReport();
                    break;
                case "DeleteReport":
                    // Deletes only an existing saved file, and only after a Yes, then reruns this
                    // handler with the New tool to clear the designer.
                    if (reportDescriptionPath != null && File.Exists(reportDescriptionPath)
                        && MessageBox.Show("Delete this report?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        File.Delete(reportDescriptionPath);
                        ultraToolbarsManager1_ToolClick(sender, new ToolClickEventArgs(ultraToolbarsManager1.Tools["New"], null));
                    }
                    break;
                case "ZRSElement":
                    AddCurrentView();
                    break;
                case "Delete Item":
                    if (listBoxElements.SelectedIndex >= 0)
                    {
                        // The element is removed first, while SelectedIndex still points at the
                        // item. Removing the list box item first would change SelectedIndex before
                        // the element is looked up.
                        elements.RemoveAt(listBoxElements.SelectedIndex);
                        listBoxElements.Items.RemoveAt(listBoxElements.SelectedIndex);
                        reportWasChanged = true;
                    }
                    break;
                case "Help":
                    if (mainForm != null)
                    {
                        // The help URL template gets "ReportDesigner" as its first argument.
                        mainForm.HelpInformationOpenIExplore(string.Format(SettingsURLs.Default.Help_URL, "ReportDesigner"));
                    }
                    break;
                case "Close":
                    Close();
                    break;
            }
        }

        private void ultraToolbarsManager1_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e) { }
        private void ultraToolbarsManager1_BeforeToolActivate(object sender, CancelableToolEventArgs e) { }
        private void ultraToolbarsManager1_AfterToolDropdown(object sender, ToolDropdownEventArgs e) { }
        private void ultraToolbarsManager1_AfterToolDeactivate(object sender, ToolEventArgs e) { }
        private void ultraToolbarsManager1_AfterToolActivate(object sender, ToolEventArgs e) { }

        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }

        private void timerReportPreview_Tick(object sender, EventArgs e)
        {
            // Stops on the first tick, so the timer fires once per start.
            timerReportPreview.Stop();
        }

        private void panelReportPad_MouseClick(object sender, MouseEventArgs e) { }
        private void panelReportPad_Scroll(object sender, ScrollEventArgs e) { }
        private void comboBoxCompare_SelectedIndexChanged(object sender, EventArgs e) { }

        private void cbPageLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Page layout is written into the report, so changing it counts as an edit.
            reportWasChanged = true;
        }

        private void ReportDesigner_Load(object sender, EventArgs e)
        {
            if (mainForm == null)
            {
                mainForm = CommonFunctions.main;
            }
            // A chart book launch loads pathFromChartBook. LoadReport then stores that path too,
            // but fromChartBook keeps the first save asking for a file.
            string path = fromChartBook ? pathFromChartBook : reportDescriptionPath;
            if (path != null && File.Exists(path))
            {
                LoadReport(path);
            }
        }

        private void ReportDesigner_Shown(object sender, EventArgs e) { }
        private void ReportDesigner_ResizeBegin(object sender, EventArgs e) { }
        private void ReportDesigner_ResizeEnd(object sender, EventArgs e) { }
        private void ReportDesigner_SizeChanged(object sender, EventArgs e) { }
        private void ReportDesigner_Resize(object sender, EventArgs e) { }

        private void ReportDesigner_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes through the same FormClosing check, so unsaved changes still prompt.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void ReportDesigner_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closes with the UserClosing reason prompt; reasons such as Windows shutdown or
            // an application exit call skip the prompt. Cancel keeps the form open, Yes saves
            // first, and No closes without saving.
            if (reportWasChanged && e.CloseReason == CloseReason.UserClosing)
            {
                DialogResult answer = MessageBox.Show("Save the changes of the report?", this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (answer == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else if (answer == DialogResult.Yes)
                {
                    SaveReport();
                }
            }
        }
        #endregion
    }
}
