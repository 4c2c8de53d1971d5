using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using DorteRo.Financials.DuPontAnalysis.DuPontAnalysis;
using DorteRo;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.PriceActions;
using DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity;
using DorteRo.ReportsElements.Footer;
using Xunit;

namespace Tests.DorteRo
{
    // The key stats, custom view and financial views: their embedded request descriptions, the
    // header line of the company tile, the surprise records and the report footer.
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

        [Theory]
        [InlineData("DorteRo.Financials.Statements.IncomeStatementDescription.xml")]
        [InlineData("DorteRo.Financials.Statements.BalanceSheetDescription.xml")]
        [InlineData("DorteRo.Financials.Statements.CashFlowAnalysisDescription.xml")]
        [InlineData("DorteRo.Financials.Statements.FinancialRatiosDescription.xml")]
        [InlineData("DorteRo.Financials.Statements.ValuationRatiosDescription.xml")]
        public void StatementDescriptionsHaveEveryNodeTheStatementViewsRead(string resource)
        {
            XmlDocument statement = new XmlDocument();
            statement.Load(Program.GetManifestResourceStream(resource));
            Assert.NotNull(statement.SelectSingleNode("Statement/Calculation/CommonSize"));
            XmlNodeList lines = statement.SelectNodes("Statement/Lines/Line");
            Assert.NotEmpty(lines);
            foreach (XmlNode line in lines)
            {
                foreach (string node in new[] { "Index", "Title", "Type", "TypeOfFont", "BaseForCommonSize", "RequestEqual" })
                {
                    Assert.NotNull(line.SelectSingleNode(node));
                }
                foreach (string context in new[] { "ContextQ", "ContextA" })
                {
                    foreach (string node in new[] { "DB", "Item", "Format", "DoTTMAverage", "PerShareCalculate", "ItIsMillions" })
                    {
                        Assert.NotNull(line.SelectSingleNode(context + "/" + node));
                    }
                }
            }
        }

        [Fact]
        public void DuPontRatiosMultiplyToReturnOnEquity()
        {
            DataTable table = new DataTable();
            foreach (string column in new[] { "name", "value", "frm", "srvFrm", "tkrCell" })
                table.Columns.Add(column, typeof(string));
            DataRow[] rows =
            {
                table.Rows.Add("NetIncome", "50", "#,##0", "1", "B1"),
                table.Rows.Add("Sales", "500", "#,##0", "1", "B2"),
                table.Rows.Add("TotalAssets", "1000", "#,##0", "1", "B3"),
                table.Rows.Add("BookValuePerShare", "4", "#0.00", "2", "B4"),
                table.Rows.Add("SharesOutstanding", "100", "#,##0", "1", "B5"),
            };
            DoPontAnalysis dupont = new DoPontAnalysis();
            dupont.FillData(rows);
            // 10% margin x 0.5 turnover x 2.5 multiplier (1000 / (4 x 100)) = 12.5% = 50 / 400.
            Assert.Equal(new[] { "50", "500", "1,000", "4.00", "100", "10.0", "0.50", "2.50", "12.5" }, dupont.Values);

            // A missing input leaves the ratios it feeds "N/A".
            dupont.FillData(new[] { rows[0], rows[1] });
            Assert.Equal("10.0", dupont.Values[5]);
            Assert.Equal("N/A", dupont.Values[8]);
        }

        [Fact]
        public void CompanyHeaderShowsKnownValuesAndSkipsUnknownOnes()
        {
            DataTable table = new DataTable();
            table.Columns.Add("name", typeof(string));
            table.Columns.Add("value", typeof(string));
            DataRow[] rows = { table.Rows.Add("Last", "101.25"), table.Rows.Add("Net", "N/A"), table.Rows.Add("Volume", "ERROR: no data") };

            KeyStatsCommonHeaderHolderControlEx header = new KeyStatsCommonHeaderHolderControlEx();
            header.Ticker = "ALPH";
            header.FillData(rows);
            Assert.Equal("ALPH   Last 101.25", header.HeaderText);
        }

        [Fact]
        public void SurpriseRecordsSplitAtCommasOutsideQuotes()
        {
            SurpriseActivity activity = (SurpriseActivity)FormatterServices.GetUninitializedObject(typeof(SurpriseActivity));
            MethodInfo split = typeof(SurpriseActivity).GetMethod("GetCommaDelimiterFields", BindingFlags.Instance | BindingFlags.NonPublic);
            string[] fields = (string[])split.Invoke(activity, new object[] { "ALPH,\"Alpha, Inc.\",1.12,," });
            Assert.Equal(new[] { "ALPH", "Alpha, Inc.", "1.12", "", "" }, fields);
        }

        [Fact]
        public void FooterTextSurvivesTheViewDescription()
        {
            Footer footer = new Footer();
            footer.FooterText = "Research & Analysis";
            XmlDocument description = new XmlDocument();
            description.LoadXml(footer.CreateDescriptionOfCurrentViewState());

            Footer restored = new Footer();
            restored.RestoreCurrentViewStateFromDescription(description);
            Assert.Equal("Research & Analysis", restored.FooterText);
        }
    }
}
