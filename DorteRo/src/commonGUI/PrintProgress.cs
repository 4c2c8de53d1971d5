/*
 * Shows a small modal progress dialog that prints report views one after another as soon as it is
 * first shown. The Shown handler calls Run, which picks one of three sources in this order: an
 * external request of tickers and view GUIDs, a report package, or a single report file with one
 * ticker. Every source ends in PrintView, which points the main window's context control at a
 * ticker, displays the view by GUID and prints the holder it produced. The Cancel button only sets
 * a flag, and the loops check it between views.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using DorteRo.BaseControls;
using DorteRo.commonManagement;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// Prints a report: for each ticker, each view of the report definition (*.repdef, its
	/// ActionDescription/ContextDescription elements) is shown in the main window and printed.
	/// The sources are a report file and a ticker, a report package (reportPackageManager with
	/// its external report and ticker lists), or an external request (tickersExternal and
	/// reportsExternal: view GUIDs separated by ';' or ',').
	/// </summary>
	public class PrintProgress : System.Windows.Forms.Form
	{
		public MainForm mainForm = null;
		public ReportPackageManager reportPackageManager = null;
		public bool printCurrentView = false;
		public string documentName = string.Empty;
		public bool externalPrintRequest = false;
		public string tickersExternal = null;
		public string reportsExternal = null;
		public StringCollection combainFileNames = null;
		public StringCollection combainTickers = null;
		public bool combineToOnePdf = false;

		private string reportDefinitionPath;
		private string ticker;
		private bool fromReportFile;
		private bool fromPackage;
		private bool preview;
		private bool addCompanyInfo;
		private bool closeWhenDone;
		private bool canceled = false;

		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// The shorter overloads print without package, preview or company info, and close the
		/// dialog when printing ends.
		/// </summary>
		public PrintProgress(string reportDefinitionPath, string ticker, bool fromReportFile)
			: this(reportDefinitionPath, ticker, fromReportFile, false, false, false, true)
		{
		}

		public PrintProgress(string reportDefinitionPath, string ticker, bool fromReportFile, bool fromPackage, bool preview, bool addCompanyInfo)
			: this(reportDefinitionPath, ticker, fromReportFile, fromPackage, preview, addCompanyInfo, true)
		{
		}

		public PrintProgress(string reportDefinitionPath, string ticker, bool fromReportFile, bool fromPackage, bool preview, bool addCompanyInfo, bool closeWhenDone)
		{
			this.reportDefinitionPath = reportDefinitionPath;
			this.ticker = ticker;
			this.fromReportFile = fromReportFile;
			this.fromPackage = fromPackage;
			this.preview = preview;
			this.addCompanyInfo = addCompanyInfo;
			this.closeWhenDone = closeWhenDone;
			InitializeComponent();
		}

		/// <summary>
		/// Splits on ';', ',', tab and line breaks, drops empty pieces and trims the rest, while
		/// null gives an empty collection. For example "A; B,,C" gives A, B, C, but "A; ;B" keeps a
		/// middle entry of spaces that trims to an empty string.
		/// </summary>
		private static StringCollection Split(string list)
		{
			StringCollection result = new StringCollection();
			if (list != null)
			{
				foreach (string item in list.Split(new char[] { ';', ',', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
				{
					result.Add(item.Trim());
				}
			}
			return result;
		}

		/// <summary>
		/// The views of a report definition, in document order.
		/// </summary>
		public static ActionDescription[] ReadReportDefinition(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			XmlNodeList nodes = doc.GetElementsByTagName("ActionDescription");
			ActionDescription[] result = new ActionDescription[nodes.Count];
			for (int i = 0; i < nodes.Count; i++)
			{
				result[i] = ActionDescription.FromString(nodes[i].OuterXml);
			}
			return result;
		}

		private void PrintView(ActionDescription ad, string forTicker)
		{
			BaseContextControl contextControl = mainForm.executeManager.GetContextControl();
			if (contextControl == null || ad == null)
			{
				return;
			}
			// A null or empty ticker leaves the current context alone. Otherwise the ticker is set
			// and the context is copied into the global context before the view is displayed, so
			// the view is built for that ticker.
			if (forTicker != null && forTicker.Length > 0)
			{
				contextControl.SetTicker(forTicker);
				contextControl.context.CopyTo(mainForm.executeManager.globalContext);
			}
			mainForm.executeManager.DisplayContextByGuid(ad.mainGUID, false);
			// Prints whatever holder lastHolder refers to after the display call; with none, this
			// view is skipped.
			BaseHolderControl holder = mainForm.executeManager.lastHolder;
			if (holder != null)
			{
				holder.Print(addCompanyInfo);
			}
		}

		private void RunReport(string path, StringCollection tickers)
		{
			// A missing or empty path prints nothing and reports no error.
			if (path == null || path.Length == 0 || !File.Exists(path))
			{
				return;
			}
			ActionDescription[] views = ReadReportDefinition(path);
			foreach (string forTicker in tickers)
			{
				foreach (ActionDescription ad in views)
				{
					if (canceled)
					{
						return;
					}
					labelStatus.Text = string.Format("{0}: {1}", forTicker, ad.title);
					progressBar.PerformStep();
					// Handles pending messages, including a Cancel click, before the blocking
					// print of this view.
					Application.DoEvents();
					PrintView(ad, forTicker);
				}
			}
		}

		private void Run()
		{
			if (mainForm == null)
			{
				mainForm = CommonFunctions.main;
			}
			if (externalPrintRequest)
			{
				StringCollection tickers = Split(tickersExternal);
				StringCollection guids = Split(reportsExternal);
				// Math.Max keeps the maximum at least 1 when either list is empty. A GUID that
				// GetActionByGUID does not resolve is skipped without a step.
				progressBar.Maximum = Math.Max(1, tickers.Count * guids.Count);
				foreach (string forTicker in tickers)
				{
					foreach (string guid in guids)
					{
						if (canceled)
						{
							return;
						}
						ActionDescription ad = mainForm.executeManager.GetActionByGUID(guid);
						if (ad == null)
						{
							continue;
						}
						labelStatus.Text = string.Format("{0}: {1}", forTicker, ad.title);
						progressBar.PerformStep();
						Application.DoEvents();
						PrintView(ad, forTicker);
					}
				}
				return;
			}
			if (fromPackage && reportPackageManager != null)
			{
				StringCollection tickers = new StringCollection();
				StringCollection reports = new StringCollection();
				reportPackageManager.GetCompaundTickersList(tickers);
				reportPackageManager.GetCompaundReportsList(reports);
				progressBar.Maximum = Math.Max(1, tickers.Count * reports.Count * 4);
				foreach (string report in reports)
				{
					RunReport(report, tickers);
				}
				return;
			}
			// A single report runs for the constructor's ticker, which may be null or empty; in
			// that case PrintView keeps the current ticker.
			StringCollection single = new StringCollection();
			single.Add(ticker);
			progressBar.Maximum = 4;
			RunReport(reportDefinitionPath, single);
		}

		private void PrintProgress_Shown(object sender, EventArgs e)
		{
			try
			{
				Run();
			}
			catch (Exception ex)
			{
				CommonFunctions.ExceptionReport(ex, "Print report " + reportDefinitionPath);
				MessageBox.Show("The report could not be printed:\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			// The dialog closes unless closeWhenDone is false, in which case it stays open with a
			// Close button. A cancel always closes it.
			if (closeWhenDone || canceled)
			{
				Close();
			}
			else
			{
				labelStatus.Text = "Done.";
				buttonCancel.Text = "Close";
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			canceled = true;
			Close();
		}

		private void InitializeComponent()
		{
			this.labelStatus = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelStatus
			// 
			this.labelStatus.Location = new System.Drawing.Point(12, 12);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(360, 20);
			this.labelStatus.Text = "Preparing...";
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 40);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(360, 16);
			this.progressBar.Step = 1;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(297, 66);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// PrintProgress
			// 
			this.ClientSize = new System.Drawing.Size(384, 100);
			this.Controls.Add(this.labelStatus);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PrintProgress";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Print";
			this.Shown += new System.EventHandler(this.PrintProgress_Shown);
			this.ResumeLayout(false);
		}
	}
}
