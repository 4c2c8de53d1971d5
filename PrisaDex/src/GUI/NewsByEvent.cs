/*
 * Window showing one ticker's company news page in a browser. On Load it builds the address from
 * NewsPanelofMonitor and the URL-encoded ticker, so the caller must set ticker before showing it.
 */
using System;
using System.Windows.Forms;
using PrisaDex.Management;

namespace PrisaDex.GUI
{
    /// <summary>
    /// The company news of one ticker (the news panel page of the ticker) in a window of its own.
    /// </summary>
    public class NewsByEvent : Form
    {
        public string ticker;
        private WebBrowser webBrowserNews;

        public NewsByEvent()
        {
            InitializeComponent();
        }

        private void NewsByEvent_Load(object sender, EventArgs e)
        {
            try
            {
                webBrowserNews.Navigate(new Uri(string.Format(SettingsURLs.Default.NewsPanelofMonitor, CommonFunctions.URLEncode(ticker))));
            }
            catch (Exception ex)
            {
                // A failure here, such as a badly formed address, is reported with the ticker
                // instead of leaving Load.
                CommonFunctions.ExceptionReport(ex, "Company News: " + ticker);
            }
        }

        private void InitializeComponent()
        {
            this.webBrowserNews = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowserNews
            // 
            this.webBrowserNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserNews.Name = "webBrowserNews";
            this.webBrowserNews.TabIndex = 0;
            // 
            // NewsByEvent
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.webBrowserNews);
            this.Name = "NewsByEvent";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Company News";
            this.Load += new System.EventHandler(this.NewsByEvent_Load);
            this.ResumeLayout(false);
        }
    }
}
