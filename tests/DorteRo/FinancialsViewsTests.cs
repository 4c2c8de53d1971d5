using System;
using System.Data;
using System.Reflection;
using System.Xml;
using DorteRo;
using DorteRo.Financials.DividendAnalysis;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.ReportsElements.Header;
using Xunit;

namespace Tests.DorteRo
{
    // The views of the Financial Statements, Market and Research Delivery tabs: the navigation items
    // the statement views switch between, the dividend history request and the report header.
    public class FinancialsViewsTests
    {
        static readonly Assembly Program = typeof(KeyStatsCommonRequest).Assembly;

        static DataTable NavigationElements()
        {
            DataSet navigation = new DataSet();
            navigation.ReadXmlSchema(Program.GetManifestResourceStream("DorteRo.commonManagement.Navigation.xsd"));
            navigation.ReadXml(Program.GetManifestResourceStream("DorteRo.commonManagement.Navigation.xml"));
            return navigation.Tables["element"];
        }

        // The statement views' tab buttons open their neighbours by main GUID, and each view picks
        // its statement by the item's initStateKey: every GUID must name the item of that statement.
        [Theory]
        [InlineData("Named0e53a223dc643798977ed27d25b224c", "IncomeStatementTableHolder", "IncomeStatementTable")]
        [InlineData("Named4413f3bd51b44838776dc4dbe3e5bc1", "BalanceSheetTableHolder", "BalanceSheetTable")]
        [InlineData("Name11c026b7ad1b4b3fb566052981f9cae5", "CashFlowAnalysisTableHolder", "CashFlowAnalysisTable")]
        [InlineData("Name4ad709e37846489f81cb59d208d9c2c1", "FinancialRatiosTableHolder", "FinancialRatiosTable")]
        [InlineData("Name1b627327b10b4ff6a34e320c32523fd4", "ValuationRatiosTableHolder", "ValuationRatiosTable")]
        [InlineData("Name1ee227f8488a4fb2a9cf28108fbaf288", "EPSReconciliationHolder", null)]
        [InlineData("Namebf86f0de134d4ae9b8a71f575036bd8b", "IncomeStatementTableDetailedHolder", "IncomeStatementTableDetailed")]
        [InlineData("Name58eaa5511d6c4776b99af4a281d49f45", "BalanceSheetTableDetailedHolder", "BalanceSheetTableDetailed")]
        [InlineData("Name236cc9e9f86a4880bbc196aa1303a2bc", "CashFlowAnalysisTableDetailedHolder", "CashFlowAnalysisTableDetailed")]
        public void StatementButtonsFindTheItemOfTheirStatement(string mainGUID, string keyOfHolder, string initStateKey)
        {
            DataRow[] items = NavigationElements().Select("mainGUID='" + mainGUID + "'");
            Assert.Single(items);
            Assert.Equal(keyOfHolder, items[0]["keyOfHolder"]);
            if (initStateKey != null)
            {
                Assert.Equal(initStateKey, items[0]["initStateKey"]);
            }
        }

        // The dividend view collects its six history series (dividends, ex-dates, yield, payout,
        // free cash flow per share, daily dividend) under the item's initStateKey, which is the key
        // its request descriptions and its table read the answers by.
        [Fact]
        public void DividendAnalysisCollectsItsHistorySeriesUnderTheItemKey()
        {
            DataRow item = NavigationElements().Select("keyOfHolder='DividendAnalysisHolder'")[0];
            ActionDescription action = new ActionDescription();
            action.keyOfHolder = (string)item["keyOfHolder"];
            action.initStateKey = (string)item["initStateKey"];

            DividendAnalysisHolder holder = new DividendAnalysisHolder();
            holder.context = new ContextBase();
            holder.context.ticker = "ALPH";
            holder.context.compareCode = "NONE";
            holder.InitState(action);

            KeyStatsCommonRequest requestManager = (KeyStatsCommonRequest)typeof(DividendAnalysisHolder)
                .GetField("requestManager", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(holder);
            DataSet rawRequests = (DataSet)typeof(KeyStatsCommonRequest)
                .GetField("rawTimeSeriesRequestStorageDoc", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(requestManager);
            DataTable lines = rawRequests.Tables["elm"];
            foreach (string series in new[] { "Dividend", "ExDate", "DivYield", "Payout", "FCFPerShare", "DailyDividend" })
            {
                Assert.NotEmpty(lines.Select("grpKey='" + action.initStateKey + "' AND name='" + series + "'"));
            }
        }

        [Fact]
        public void ReportHeaderTitleSurvivesTheViewDescription()
        {
            Header header = new Header();
            header.HeaderText = "Q1 & Q2 Review";
            XmlDocument description = new XmlDocument();
            description.LoadXml(header.CreateDescriptionOfCurrentViewState());

            Header restored = new Header();
            restored.RestoreCurrentViewStateFromDescription(description);
            Assert.Equal("Q1 & Q2 Review", restored.HeaderText);
        }
    }
}
