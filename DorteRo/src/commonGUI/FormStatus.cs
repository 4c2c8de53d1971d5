/*
 * Runs one web request per Init and StartRequest cycle behind a small borderless wait form, and
 * keeps the response in memory until it is written to a file. Init stores the target URL, user,
 * client, data, P1, P2 and flags, and clears the shared buffers. StartRequest then builds either a
 * parameter string for a fixed endpoint or a plain download URL, and can log and record that
 * request. It runs AsyncWebRequest and blocks on a ManualResetEvent until it is signalled or the
 * timeout expires. DoClose ends each request, and also runs on FormClosing: it writes the buffered
 * response to the response file, appends the memory log to a transaction log, and resets the main
 * window's status bar.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.IO;
using DorteRo.commonManagement;
using DorteRo.Constants;

namespace DorteRo.commonGUI
{
    public class FormStatus : Form
    { 
        /// <summary>
        /// Init sets this to 0; StartRequest sets it to -1 when the request returned no content or
        /// an exception was caught.
        /// </summary>
        public int status;
        string nameURL;
        string userName;        
		string TS_client;
		string collData;
        string respFilePath;
        string P1 = "";
        string P2 = "";
        bool addResultToLog = true;
        bool makeOnlyDownload;
        bool doRecordRequest;

        /// <summary>
        /// Collects the response text during StartRequest; DoClose writes all of it to
        /// respFilePath.
        /// </summary>
        public StringBuilder responseFromWebToMemory;
        StreamWriter responseFromWebToFile = null;
        StringBuilder resultForEncode = null;
        StringBuilder memoryLog = null;
        StreamWriter transactionLog = null;
        StreamWriter recordLog = null;
        /// <summary>
        /// The exception handler in StartRequest sets this so DoClose writes the transaction log
        /// even when the TransactionLog setting is off; Init clears it.
        /// </summary>
        bool forseWriteMemoryLog = false;
		
		/// <summary>
		/// Static, so every instance shares it; the last constructor call with a MainForm, or the
		/// fallback in StartRequest, decides which window is used.
		/// </summary>
		public static MainForm main;		
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        public Label label2;
        public ProgressBar progressBar;
        private Label labelPage;

        public FormStatus()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Allocates the three buffers up front; the parameterless constructor leaves them null,
        /// and Init allocates them on its first call.
        /// </summary>
        public FormStatus(MainForm in_main)
        {
            InitializeComponent();                           
            main = in_main;
            responseFromWebToMemory = new StringBuilder(1024000);
            memoryLog = new StringBuilder(1024000); 
            resultForEncode = new StringBuilder(3000);
        }
        /// <summary>
        /// Must run before each StartRequest: it resets status and clears the buffers so text from
        /// an earlier request does not carry over.
        /// </summary>
        public void Init(string sUrl, string sUser, string sClient, 
                         string sData, string sP1, string sP2, string sResponseFile,
                         bool onlyDownload, bool doRecord, bool inAddResultToLog)
        {
            addResultToLog = inAddResultToLog;

            nameURL = sUrl;
            userName = sUser;
            TS_client = sClient;
            collData = sData;
            P1 = sP1;
            P2 = sP2;
            respFilePath = sResponseFile;
            status = 0;
            if (responseFromWebToMemory == null)
            { 
                responseFromWebToMemory = new StringBuilder(1024000);
            }
            if(memoryLog == null)
            { 
                memoryLog = new StringBuilder(1024000);
            }
            if (resultForEncode == null)
            { 
                resultForEncode = new StringBuilder(3000);
            }
            
            responseFromWebToMemory.Clear();
            memoryLog.Clear();
            resultForEncode.Clear();
            forseWriteMemoryLog = false;
            makeOnlyDownload = onlyDownload;
            doRecordRequest = doRecord;
        }
        /// <summary>
        /// Spaces become '+', letters and digits are kept, and every other character becomes '%'
        /// plus the uppercase hex of its code, so "a b&amp;" becomes "a+b%26". It reuses the shared
        /// resultForEncode buffer, so each call clears the text of the previous one before building
        /// its own.
        /// </summary>
        public string URLEncode(string source)
        {
            resultForEncode.Clear();

            char[] symbols = source.ToCharArray();
            foreach (char ch in symbols)
            {
                if (ch == ' ')
                {
                    resultForEncode.Append('+');
                }
                else
                {
                    if (Char.IsLetterOrDigit(ch))
                    {
                        resultForEncode.Append(ch);
                    }
                    else
                    { 
                        // Codes that give a single hex digit get a leading zero, so a tab (9)
                        // becomes "%09" rather than "%9".
                        if (ch <= 16)
                        {
                            resultForEncode.AppendFormat("%0{0}", ((int)ch).ToString("X"));
                        }
                        else
                        {
                            resultForEncode.AppendFormat("%{0}", ((int)ch).ToString("X"));
                        }
                    }
                }
            }
            return resultForEncode.ToString(); 
        }
        private void FormStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            DoClose();
        }
        /// <summary>
        /// Does nothing when executeManager reports the last request. Failures while writing the
        /// response file or the log are caught and ignored, so closing always goes on to reset the
        /// status bar.
        /// </summary>
        private void DoClose()
        {
            DateTime start = DateTime.Now;

            if (CommonFunctions.main.executeManager.ItIsLastRequest)
                return;
			
			if(responseFromWebToMemory != null)
			{
				try
				{
					// Opening a StreamWriter on a path overwrites that file with the buffered
					// response.
					using (responseFromWebToFile = new StreamWriter(respFilePath))
					{
						responseFromWebToFile.Write(responseFromWebToMemory.ToString());
					}
				}
				catch (System.ComponentModel.Win32Exception)
				{
				}
                catch (Exception)
                {
                }
            }
			
			if ( forseWriteMemoryLog || DorteRo.Properties.Settings.Default.TransactionLog)
			{
                string logName = string.Format("{0}\\Temp\\TransactionLog.log", ConstantsHolder.userRootDir);
                try
                {
                    // The true argument appends, so each request adds to the same
                    // TransactionLog.log under the user's Temp folder.
                    using (transactionLog = new StreamWriter(logName, true))
                    {
                        transactionLog.Write(memoryLog.ToString());
                        transactionLog.Close();
                    }
                }
				catch (Exception)
                {
				}
			}
            // Touches the status bar panels only while the main window exists, is not being
            // disposed and is visible.
            if (main != null && !main.IsDisposed && 
                              !main.Disposing && main.Visible)
            {
                main.mainUltraStatusBar.Panels["Progress"].Visible = false;
                main.mainUltraStatusBar.Panels["Progress"].ProgressBarInfo.Value = 0;
                main.mainUltraStatusBar.Panels["Desc"].Text = "";
            }
            TimeSpan RequestDuration = DateTime.Now - start;
        }
        //********************** CORE OF REQUEST ****************
        public void StartRequest()
        {
            Random rnd = new Random();

            if (main == null) main = CommonFunctions.main;
            try
            {
                // The form is shown only when the main window is visible and
                // paramsToPortfolioMonitor is null; otherwise it runs with zero opacity and is
                // never shown.
                if (main.Visible && ConstantsHolder.paramsToPortfolioMonitor == null)
                {
                    Opacity = 100.0;

                    Left = main.Left + ((main.Width - Width) / 2);
                    Top = main.Top + ((main.Height - Height) / 2);
                    Show();
                    TopMost = true;

                    // No real progress is known, so the bar jumps to a random value from 20 to 84,
                    // since the upper bound of Next is exclusive.
                    int pos = rnd.Next(20, 85);
                    progressBar.Value = pos;
                    progressBar.Refresh();
                    // Lets the form paint before the thread blocks on the request below.
                    System.Windows.Forms.Application.DoEvents();
                }
                else
                {
                    Opacity = 0.0;
                    TopMost = false;
                }

                try
                {
                    // An existing response file is emptied first; if DoClose later returns early
                    // on the last request, the file stays empty.
                    if (File.Exists(respFilePath))
                    {
                        File.WriteAllText(respFilePath, "");
                    }

                    if (main != null && main.Visible && main.showProgress)
                    {
                        main.mainUltraStatusBar.Panels["Progress"].Visible = true; 
                        // Seeded with the current second; the shown value lies between 5 and a
                        // third of the panel's maximum.
                        Random rndL = new Random(DateTime.Now.Second);
                        int progressValueL = rndL.Next(5, main.mainUltraStatusBar.Panels["Progress"].ProgressBarInfo.Maximum / 3);
                        main.mainUltraStatusBar.Panels["Progress"].ProgressBarInfo.Value = progressValueL;
                        main.mainUltraStatusBar.Panels["Desc"].Text = "Please wait while the data is being populated.";
                    }

                    string nUrl = null;
                    string postDataParams = null;
                    // Normal mode posts to the fixed endpoint under nameURL; download mode fetches
                    // nameURL itself or a path under it, with no parameters.
                    if (!makeOnlyDownload)
                    {
                        string abstractCollData = null; 
                        abstractCollData = "zrs/ZrsIsEx.dll";
                        if (nameURL[nameURL.Length - 1] != '/')
                        {
                            nUrl = nameURL + "/" + abstractCollData;
                        }
                        else
                        {
                            nUrl = nameURL + abstractCollData;
                        }
                        // User, Data, P1 and P2 pass through URLEncode before being joined into a
                        // query-style string.
                        postDataParams = "MfcISAPICommand=zrs" + "&User=" + URLEncode(userName) + "&Client=" + TS_client;
                        postDataParams = postDataParams + "&Data=" + URLEncode(collData);
                        postDataParams = postDataParams + "&P1=" + URLEncode(P1) + "&P2=" + URLEncode(P2);
                    }
                    else
                    {
                        postDataParams = string.Empty;
                        // A non-empty collData is treated as a relative path under nameURL; a null
                        // or empty one downloads nameURL itself.
                        if (collData != null && collData.Length > 0)
                        {
                            if (nameURL[nameURL.Length - 1] != '/')
                            {
                                nUrl = nameURL + "/" + collData;
                            }
                            else
                            {
                                nUrl = nameURL + collData;
                            }
                        }
                        else
                        {
                            nUrl = nameURL;
                        }
                    }
				
				    if ( DorteRo.Properties.Settings.Default.TransactionLog == true )
				    {
					    // The request is logged before its response is appended, so each entry in
					    // the transaction log pairs a request with its response.
					    string logEntry = string.Format(" \r\nREQUEST - nUrl: {0}. Parameters: {1}. \r\n\r\nRESPONSE:\r\n\r\n", nUrl, postDataParams);
                        memoryLog.Append(logEntry);
				    }

                    // Appends one tab-separated line: the response file name, then the URL, with
                    // "?" and the parameters when there are any. Responses saved to .txt files are
                    // not recorded.
                    if (doRecordRequest  && (Path.GetExtension(respFilePath) != ".txt"))
                    {
                        string recordFile = string.Format("{0}\\Temp\\RequestsRecordCache.cch", ConstantsHolder.userRootDir);
                        using (recordLog = new StreamWriter(recordFile, true))
                        {
                            if (postDataParams.Length > 0)
                            {
                                recordLog.WriteLine(string.Format("{0}\t{1}?{2}", Path.GetFileName(respFilePath), nUrl, postDataParams));
                            }
                            else
                            {
                                recordLog.WriteLine(string.Format("{0}\t{1}", Path.GetFileName(respFilePath), nUrl));
                            }
                            recordLog.Close();
                        }
                    }

                    // On the last request nothing is sent; DoClose is called directly.
                    if (main.executeManager.ItIsLastRequest == false)
                    {
                        Cursor = Cursors.WaitCursor;
                        StepPerformance currentStep = null;
                        currentStep = StatisticsManager.currentAction.AddStep("\t\t\t" + "Async Web Request:" + collData);
                        CommonFunctions.RequestsReport(StatisticsManager.currentAction.actionName, collData);

                        ManualResetEvent manualResetEvent = null;
                        try
                        {
                            manualResetEvent = new ManualResetEvent(false);
                            AsyncWebRequest asyncWebRequest = new AsyncWebRequest();
                            asyncWebRequest.Start(nUrl, postDataParams, manualResetEvent);
                            // WaitOne returns after the timeout even if the request has not
                            // finished; the content is read anyway, and a null result sets status
                            // to -1.
                            manualResetEvent.WaitOne(ConstantsHolder.commonTimeOut);

                            string responceString = asyncWebRequest.sringContent;
                            if (responceString != null)
                            {
                                responseFromWebToMemory.Append(responceString);
                            }
                            else
                            {
                                status = -1;
                            }
                            // Responses of 50000 characters or more go to the response file but
                            // are left out of the memory log.
                            if (responceString != null && responceString.Length < 50000)
                            {
                               memoryLog.Append(responceString);
                            }
                            Cursor = Cursors.Default;
                            currentStep.FinishStep();
                            // DoClose runs while the event is still open; the finally block then
                            // closes it.
                            DoClose();
                        }
                        finally
                        {
                            manualResetEvent.Close();
                        }
                    }
                    else
				    {
					    DoClose();
				    }
			    }
			    catch (Exception Ex)
			    {
                    // The exception text goes into the memory log, and the flag forces DoClose to
                    // write that log out.
                    memoryLog.Append(Ex.ToString());
                    forseWriteMemoryLog = true;
                    status = -1;
                    DoClose();
                }
            }
            finally
            {
                // Uses the same condition as the show branch, so only a form that was shown gets
                // hidden here.
                if (main.Visible && ConstantsHolder.paramsToPortfolioMonitor == null)
                {
                    progressBar.Value = 99;
                    progressBar.Refresh();
                    this.Hide();
                    this.TopMost = false;
                }            
            }           
        }
        private void FormStatus_Shown(object sender, EventArgs e)
        {
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.progressBar = new ProgressBar();
            this.labelPage = new Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox1
            //
            groupBox1.BackgroundImageLayout = ImageLayout.Center;
            groupBox1.Controls.Add(this.label2);
            groupBox1.Controls.Add(this.progressBar);
            groupBox1.Controls.Add(this.labelPage);
            groupBox1.Location = new System.Drawing.Point(8, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(344, 95);
            groupBox1.TabIndex = 15;
            groupBox1.TabStop = false;
            //
            // label2
            //
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.SystemColors.Control;
            label2.Location = new System.Drawing.Point(7, 19);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(54, 13);
            label2.TabIndex = 16;
            label2.Text = "Loading...";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar
            //
            progressBar.Location = new System.Drawing.Point(10, 35);
            progressBar.MarqueeAnimationSpeed = 10;
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(325, 10);
            progressBar.TabIndex = 15;
            progressBar.Value = 40;
            // 
            // labelPage
            // 
            labelPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            labelPage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelPage.ForeColor = System.Drawing.Color.Maroon;
            labelPage.Location = new System.Drawing.Point(30, 58);
            labelPage.Name = "labelPage";
            labelPage.Size = new System.Drawing.Size(288, 23);
            labelPage.TabIndex = 14;
            labelPage.Text = "Please wait while the data is being populated.";
            labelPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            labelPage.UseWaitCursor = true;
            //
            // FormStatus
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(360, 107);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormStatus";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Online Download Status...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStatus_FormClosing);
            this.Shown += new System.EventHandler(this.FormStatus_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
