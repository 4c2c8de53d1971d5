using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DorteRo;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.PriceActions;
using DorteRo.commonManagement;
using Xunit;

namespace Tests.DorteRo
{
    // The key stats, custom view and financial views: their embedded request descriptions and
    // the picture they are printed from.
    public class DorteRoViewsTests
    {
        static readonly Assembly Program = typeof(KeyStatsCommonRequest).Assembly;

        [Theory]
        [InlineData("DorteRo.KeyStats.KeyStatsCenter.KeyStatsCenterRequestDescription.xml", "KeyStatsCenter")]
        [InlineData("DorteRo.KeyStats.Tearsheet.CompanyDataTearsheet.xml", "CompanyData")]
        [InlineData("DorteRo.KeyStats.Revenue.EstimateRevenue.xml", "EstimateRevenue")]
        [InlineData("DorteRo.KeyStats.EarningsPerShare.EstimateEPS.xml", "EstimateEPS")]
        [InlineData("DorteRo.CustomViewParts.KeyStatistics.KeyStatistics.xml", "KeyStatistics")]
        [InlineData("DorteRo.Financials.DuPontAnalysis.DuPontAnalysisDescription.xml", "DuPontAnalysis")]
        [InlineData("DorteRo.KeyStats.DorveraConsensusSummary.DataDescriptionForZCS_TwoYearsEqual.xml", "ConsensusSummaryTwo")]
        [InlineData("DorteRo.KeyStats.EpsAndRevenueAnalysis.DataDescription.xml", "EpsAndRevenueTable")]
        [InlineData("DorteRo.KeyStats.Surprise.EPSSurprise.SurpriseHelperRequest.xml", "SurpriseDBCM")]
        [InlineData("DorteRo.Financials.DividendAnalysis.DividendHelperDescription.xml", "DividendAnalysisTable")]
        public void RequestDescriptionsLoadThroughTheRequestManager(string resource, string requestKey)
        {
            KeyStatsCommonRequest requestManager = new KeyStatsCommonRequest();
            int lines = requestManager.AddRequest(resource);
            Assert.True(lines > 0, resource);

            // Every line names its request key, so the view finds its rows by that key.
            DataSet description = new DataSet();
            description.ReadXmlSchema(Program.GetManifestResourceStream("DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonHeaderRequestDescription.xsd"));
            description.ReadXml(Program.GetManifestResourceStream(resource));
            Assert.Equal(lines, description.Tables["elm"].Select("grpKey='" + requestKey + "'").Length);
        }

        [Theory]
        [InlineData("DorteRo.KeyStats.ReturnOnCapital.ReturnOnCapital_ROCItemsRequestDescription.xml", "ReturnOnCapital", 3)]
        [InlineData("DorteRo.KeyStats.Surprise.EPSSurprise.KeyStatsSurpriseEPSSurpriseRequestDescription.xml", "Surprise", 6)]
        [InlineData("DorteRo.Financials.DividendAnalysis.DBCMAdditionalTSDataDescription.xml", "DividendAnalysisTable", 3)]
        [InlineData("DorteRo.KeyStats.EstimateRevisions.NetIncomeQuoterlyRequestDescription.xml", "QuarterlySummaryEstimates", 2)]
        public void TimeSeriesDescriptionsCollectThroughTheRequestManager(string resource, string requestKey, int expectedLines)
        {
            KeyStatsCommonRequest requestManager = new KeyStatsCommonRequest();
            Assert.Equal(expectedLines, requestManager.CollectRawTSRequest(resource));

            // Time-series lines are value lines ("D" lines are skipped when the keys are built)
            // under the key the view reads its series by.
            DataSet description = new DataSet();
            description.ReadXmlSchema(Program.GetManifestResourceStream("DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonHeaderRequestDescription.xsd"));
            description.ReadXml(Program.GetManifestResourceStream(resource));
            Assert.Equal(expectedLines, description.Tables["elm"].Select("grpKey='" + requestKey + "' AND type='V'").Length);
        }

        // The overlay rows (the time series the key ratios tile asks for) leave "type" unset; read
        // back with the request description every column must be text, as the time-series request
        // casts each one to string (Mono gives no default to an element that is not written).
        // The picture a view is printed and copied from (GetImageFromHandle): a control with the
        // controls over it, as on screen.
        [Fact]
        public void ViewPictureShowsTheControlsOfTheView()
        {
            using (Form form = new Form())
            {
                Panel view = new Panel { BackColor = Color.Red, Size = new Size(40, 30) };
                view.Controls.Add(new Panel { BackColor = Color.Blue, Bounds = new Rectangle(20, 0, 20, 30) });
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();
                global::ZBaseWrapper.SIZE size;
                size.cx = 40;
                size.cy = 30;
                using (Bitmap picture = CommonFunctions.GetImageFromHandle(view.Handle, size))
                {
                    Assert.Equal(Color.Red.ToArgb(), picture.GetPixel(10, 15).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), picture.GetPixel(30, 15).ToArgb());
                }
            }
        }

        // A view's description copied as chart books and saved charts copy it keeps text with
        // markup characters.
        [Fact]
        public void ActionDescriptionCopyKeepsMarkupCharacters()
        {
            ActionDescription action = new ActionDescription();
            action.title = "P/E < 15";
            action.groupName = "Oil & Gas";
            ActionDescription copy = action.Clone();
            Assert.Equal("P/E < 15", copy.title);
            Assert.Equal("Oil & Gas", copy.groupName);
        }

        // A context written for a saved chart reads back with its composite name and ETF ticker.
        [Fact]
        public void ContextReadBackKeepsCompositeNameAndEtfTicker()
        {
            ContextBase context = new ContextBase();
            context.compareCompositeName = "Oil & Gas";
            context.mainETFTicker = "BRVX";
            ContextBase back = ContextBase.FromString(context.AsString());
            Assert.Equal("Oil & Gas", back.compareCompositeName);
            Assert.Equal("BRVX", back.mainETFTicker);
        }

        [Fact]
        public void OverlayRequestRowsReadBackWithEveryColumnSet()
        {
            ContextBase context = new ContextBase();
            context.ticker = "ALPH";
            context.compareCode = "NONE";
            string xml = new OverlaysWrapper().PrepareRawTSRequest(new[] { "707" }, new[] { "PtoFCF" }, "PtoFCF", context, null);

            DataSet request = new DataSet();
            request.ReadXmlSchema(Program.GetManifestResourceStream("DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonHeaderRequestDescription.xsd"));
            request.ReadXml(new StringReader(xml), XmlReadMode.IgnoreSchema);
            DataRow row = request.Tables["elm"].Rows[0];
            Assert.Equal("707", row["item"]);
            foreach (DataColumn column in row.Table.Columns)
            {
                Assert.IsType<string>(row[column]);
            }
        }

        // Research Delivery's daily market and economic news report: the browser asks for the news
        // report's own address (its setting, as the other research reports), not the address of the
        // theme picked in the theme list. WebBrowser has no engine here, so the address is read from
        // the transaction log the holder writes before it navigates.
        [Fact]
        public void DailyNewsReportOpensItsOwnAddress()
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            global::DorteRo.commonGUI.MainForm main = ChartViewsTests.OpenProgram();
            System.Configuration.ApplicationSettingsBase settings = (System.Configuration.ApplicationSettingsBase)Program
                .GetType("DorteRo.Properties.Settings").GetProperty("Default").GetValue(null, null);
            System.Configuration.ApplicationSettingsBase urls = (System.Configuration.ApplicationSettingsBase)Program
                .GetType("DorteRo.SettingsURLs").GetProperty("Default").GetValue(null, null);
            object themes = urls["ThemesListURL"];
            urls["ThemesListURL"] = CommonFunctions.URLDATA + "themes/ThemesList.asp";
            settings["TransactionLog"] = true;
            try
            {
                using (global::DorteRo.BaseControls.BrowserHolder browser = new global::DorteRo.BaseControls.BrowserHolder())
                {
                    browser.mainForm = main;
                    browser.context = new ContextBase();
                    ActionDescription action = new ActionDescription();
                    action.internalParameter = "MarketandEconomicNewsDaily";
                    action.path = "384#388";
                    browser.Display(action);
                }
            }
            finally
            {
                settings["TransactionLog"] = false;
                urls["ThemesListURL"] = themes;
            }

            string log = File.ReadAllText(Path.Combine(global::DorteRo.Constants.ConstantsHolder.userRootDir, "Temp", "TransactionLog.log"));
            string asked = log.Substring(log.IndexOf("Ask for: MarketandEconomicNewsDaily")).Split('\n')[1].Trim();
            Assert.Equal((string)urls["MarketandEconomicNewsDaily"], asked);
            main.Dispose();
            server.Stop();
        }
    }
}
