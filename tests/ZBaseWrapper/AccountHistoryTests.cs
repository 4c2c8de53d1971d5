/*
 * Checks the AccountHistory control while it sits on a shown Form. Init receives the account's
 * month-end dates newest first, along with a frequency, a sub-frequency, and report and start
 * dates. GetSettings returns the chosen settings through its ref arguments, together with the
 * dates from start to report, oldest first. The tests cover a normal window, a blank report date,
 * a frequency the control cannot show, and an empty history.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Xunit;
using ZBaseWrapper.CommonParts.HistoryTime;

namespace Tests.ZBaseWrapper
{
	public class AccountHistoryTests
	{
		/// <summary>
		/// Month ends before this month, newest first, as the report editors pass the account history.
		/// </summary>
		private static StringCollection MonthEnds(int count)
		{
			StringCollection history = new StringCollection();
			DateTime firstOfMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			for(int i = 1; i <= count; i++)
			{
				// Takes the last day of the month before firstOfMonth shifted back i-1 months. So
				// i=1 gives the end of last month and i=2 the end of the month before, which makes
				// index 0 the newest.
				history.Add(firstOfMonth.AddMonths(-i + 1).AddDays(-1).ToString("yyyy-MM-dd"));
			}
			return history;
		}

		[Fact]
		public void GetSettingsReturnsTheMonthEndsBetweenTheChosenDates()
		{
			StringCollection history = MonthEnds(24);
			// Indices 2 through 11 span ten month ends, hence the count of 10 below, with the
			// start date first and the report date last.
			string reportDate = history[2];
			string startDate = history[11];

			using(Form form = new Form())
			{
				AccountHistory accountHistory = new AccountHistory();
				form.Controls.Add(accountHistory);
				form.Show();
				accountHistory.Init(history, "MONTHLY", "USER DEFINED", reportDate, startDate);

				StringCollection dates = null;
				string frequency = null, subFrequency = null, outReportDate = null, outStartDate = null;
				bool got = accountHistory.GetSettings(ref dates, ref frequency, ref subFrequency, ref outReportDate, ref outStartDate, false);

				Assert.True(got);
				Assert.Equal("MONTHLY", frequency);
				Assert.Equal("USER DEFINED", subFrequency);
				Assert.Equal(reportDate, outReportDate);
				Assert.Equal(startDate, outStartDate);
				Assert.Equal(10, dates.Count);
				Assert.Equal(startDate, dates[0]);
				Assert.Equal(reportDate, dates[dates.Count - 1]);
			}
		}

		[Fact]
		public void InitWithAnInvalidReportDateKeepsTheStartOfTheWindow()
		{
			StringCollection history = MonthEnds(24);
			string startDate = history[11];

			using(Form form = new Form())
			{
				AccountHistory accountHistory = new AccountHistory();
				form.Controls.Add(accountHistory);
				form.Show();
				// With a blank report date, the expected 12 dates match a window running from
				// history[0] through history[11].
				accountHistory.Init(history, "MONTHLY", "USER DEFINED", "", startDate);

				StringCollection dates = null;
				string frequency = null, subFrequency = null, reportDate = null, outStartDate = null;
				Assert.True(accountHistory.GetSettings(ref dates, ref frequency, ref subFrequency, ref reportDate, ref outStartDate, false));
				Assert.Equal(startDate, outStartDate);
				Assert.Equal(12, dates.Count);
			}
		}

		[Fact]
		public void InitWithAFrequencyTheComboLacksUsesTheShownFrequency()
		{
			StringCollection history = MonthEnds(24);

			using(Form form = new Form())
			{
				AccountHistory accountHistory = new AccountHistory();
				form.Controls.Add(accountHistory);
				form.Show();
				// An empty frequency is not one of the combo's entries, so GetSettings reports the
				// frequency the control actually shows, DAILY.
				accountHistory.Init(history, "", "USER DEFINED", history[2], history[11]);

				StringCollection dates = null;
				string frequency = null, subFrequency = null, reportDate = null, startDate = null;
				Assert.True(accountHistory.GetSettings(ref dates, ref frequency, ref subFrequency, ref reportDate, ref startDate, false));
				Assert.Equal("DAILY", frequency);
			}
		}

		[Fact]
		public void GetSettingsWithoutHistoryReturnsNothing()
		{
			using(Form form = new Form())
			{
				AccountHistory accountHistory = new AccountHistory();
				form.Controls.Add(accountHistory);
				form.Show();
				accountHistory.Init(new StringCollection(), "DAILY", "USER DEFINED", "", "");

				// dates is seeded with one entry to show that GetSettings clears it when there is
				// no history. GetSettings then returns false and keeps the frequency passed to
				// Init.
				StringCollection dates = new StringCollection();
				dates.Add("2000-01-31");
				string frequency = null, subFrequency = null, reportDate = null, startDate = null;
				Assert.False(accountHistory.GetSettings(ref dates, ref frequency, ref subFrequency, ref reportDate, ref startDate, false));
				Assert.Empty(dates);
				Assert.Equal("DAILY", frequency);
			}
		}
	}
}
