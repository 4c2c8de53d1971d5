/*
 * Exercises static helpers of CommonFunctions in three areas. These are checking tickers against
 * the shared indexesTable, picking a ticker-list type from a file extension, and validating a list
 * file line by line against that type.
 */
using System;
using System.Data;
using System.IO;
using Xunit;
using ZBaseWrapper.CommonParts;

namespace Tests.ZBaseWrapper
{
	public class CommonFunctionsTests
	{

		[Fact]
		public void ValidateTickerAcceptsAnyTickerOfTheIndexesTable()
		{
			DataTable indexes = new DataTable("IndexesDescription");
			indexes.Columns.Add("Ticker");
			indexes.Columns.Add("Name");
			indexes.Rows.Add("S&P 500", "S&P 500 Index");
			// indexesTable is static and shared by every test, so it is saved here and restored in
			// the finally block.
			DataTable saved = CommonFunctions.indexesTable;
			try
			{
				Assert.False(CommonFunctions.ValidateTicker("S&P 500"));
				CommonFunctions.indexesTable = indexes;
				Assert.True(CommonFunctions.ValidateTicker("S&P 500"));
				// The correction trims the input and matches regardless of case, returning the
				// ticker as it is stored in the table.
				Assert.Equal("S&P 500", CommonFunctions.TryCorrectTicker(" s&p 500 "));
			}
			finally
			{
				CommonFunctions.indexesTable = saved;
			}
		}

		[Fact]
		public void GetTypeOfListGoesByExtension()
		{
			Assert.Equal(CommonFunctions.TypeOfTickerList.Tickers, CommonFunctions.GetTypeOfList(@"C:\Ports\list.txt"));
			// Extension matching ignores case and works with both Windows and Unix style paths. A
			// null path gives Undefined rather than throwing.
			Assert.Equal(CommonFunctions.TypeOfTickerList.TickersAndShares, CommonFunctions.GetTypeOfList("/tmp/list.TXS"));
			Assert.Equal(CommonFunctions.TypeOfTickerList.TickersAndWeight, CommonFunctions.GetTypeOfList("list.txw"));
			Assert.Equal(CommonFunctions.TypeOfTickerList.binaryAxysPF, CommonFunctions.GetTypeOfList("account.cli"));
			Assert.Equal(CommonFunctions.TypeOfTickerList.Undefined, CommonFunctions.GetTypeOfList("list.csv"));
			Assert.Equal(CommonFunctions.TypeOfTickerList.Undefined, CommonFunctions.GetTypeOfList(null));
		}

		[Fact]
		public void ItIsValidTickersListChecksEveryLineAgainstTheType()
		{
			string dir = Path.Combine(Path.GetTempPath(), "zbw_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try
			{
				string good = Path.Combine(dir, "good.txs");
				// txs lines hold a ticker, a tab and a share count, and trailing blank lines do
				// not make the file invalid. The following all give false: a non-numeric count, a
				// second column in a txt file, a file with only a blank line, and a missing file.
				File.WriteAllText(good, "IBM\t100\r\nMSFT\t250\r\n\r\n");
				string badShares = Path.Combine(dir, "bad.txs");
				File.WriteAllText(badShares, "IBM\t100\r\nMSFT\tmany\r\n");
				string twoColumnsAsTickers = Path.Combine(dir, "two.txt");
				File.WriteAllText(twoColumnsAsTickers, "IBM\t100\r\n");
				string empty = Path.Combine(dir, "empty.txw");
				File.WriteAllText(empty, "\r\n");

				Assert.True(CommonFunctions.ItIsValidTickersList(good));
				Assert.False(CommonFunctions.ItIsValidTickersList(badShares));
				Assert.False(CommonFunctions.ItIsValidTickersList(twoColumnsAsTickers));
				Assert.False(CommonFunctions.ItIsValidTickersList(empty));
				Assert.False(CommonFunctions.ItIsValidTickersList(Path.Combine(dir, "missing.txt")));
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}
	}
}
