/*
 * Holds the settings of one index as public fields set once by the constructor: code, database
 * name, screen definition, weight and HPR item names, a member string and a ticker count.
 */
namespace PMReports
{
	public class IndexDescription
	{
		// dtm related
		public string Code = "";
		public string DbName = "";
		public string SceenDefenition = "";
		public string WeightItem = "";
		public string HPRItem = "";
		
		public string Member = "";      // joint of Dev and PMdev attributes
		public int NumberTickers;       // DevTickers joint with PMDevTickers
		
		public IndexDescription(string sCode, string sDbName, string sSceenDefenition, string WhtItem, string sHPR, string sMember, int numberTickers)
		{
			this.Code = sCode;
			this.DbName = sDbName;
			this.SceenDefenition = sSceenDefenition;
			this.HPRItem = sHPR;
			this.Member = sMember;
			this.WeightItem = WhtItem;
			this.NumberTickers = numberTickers;
		}
	}
}
