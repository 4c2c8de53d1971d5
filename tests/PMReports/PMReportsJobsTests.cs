using System;
using System.Linq;
using System.Windows.Forms;
using PMReports;
using Xunit;

namespace Tests.PMReports
{
	// The settings dialogs SolbeTix opens from Management (Reports Appearance; Weight, Price, Cash & Returns).
	[Collection("PMReports")]
	public class PMReportsJobsTests
	{
		[Fact]
		public void SettingsDialogsShowTheirSaveAndCloseButtons()
		{
			CommonFunctions.PATH_TO_STAGING = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
			CommonFunctions.GetCommandDir();
			foreach (Form dialog in new Form[] { new SettingsDlg(), new WeightPriceCashReturnsDlg() })
			{
				using (dialog)
				{
					dialog.Show();
					Application.DoEvents();
					foreach (string name in new[] { "cmdSave", "cmdClose" })
					{
						Control button = dialog.Controls[name];
						Assert.True(button.Bottom <= dialog.ClientSize.Height, dialog.GetType().Name + "." + name + " ends at " + button.Bottom + " below " + dialog.ClientSize.Height);
					}
				}
			}
		}

		// Diversification over an account with snapshots on 09/30, 10/30 and 11/30: the month end 10/31
		// holds the 10/30 snapshot (the newest on or before it), not a copy of the 09/30 one.
		[Fact]
		public void DiversificationMonthEndTakesTheNewestSnapshotBeforeIt()
		{
			string accounts = "<AccountsInformation>";
			foreach (string[] snap in new[] { new[] { "2026-09-30", "ALPH" }, new[] { "2026-10-30", "BRVX" }, new[] { "2026-11-30", "CNDR" } })
			{
				accounts += "<Account><Name></Name><Code>CUSTOM</Code><HistoryInYears>-1</HistoryInYears><CompaundAccountInformation>"
					+ "<MembershipOfPotfolio><DateOfSnapShot>" + snap[0] + "</DateOfSnapShot><PortfolioCode>ACC3</PortfolioCode></MembershipOfPotfolio>"
					+ "<AccountContext><PortfolioDailySnapShot><DateOfSnapShot>" + snap[0] + "</DateOfSnapShot><PortfolioCode>ACC3</PortfolioCode><Ticker>" + snap[1]
					+ "</Ticker><Shares>10</Shares><Price>0</Price></PortfolioDailySnapShot></AccountContext></CompaundAccountInformation></Account>";
			}
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml(accounts + "</AccountsInformation>");
			PortfolioDataHistDiv portfolio = new PortfolioDataHistDiv(PortfolioDataBase.PORTFOLIO_TYPE.TEXT, WEIGHT_CALC.PVW);
			portfolio.SetDates(new DateTime(2026, 9, 30), new DateTime(2026, 11, 30), "M");
			Assert.True(portfolio.PortfolioDescription(doc.DocumentElement, false));
			Assert.Equal(new[] { "BRVX" }, ((PortfolioDataBase)portfolio.PeriodPortfolios[new DateTime(2026, 10, 31)]).AllTickers().Cast<string>());
		}
	}
}
