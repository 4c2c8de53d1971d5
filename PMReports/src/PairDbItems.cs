/*
 * Pairs an item as it was recorded in a report with its counterpart in the current system. Each
 * query forwards to one of the two. Most queries try the current-system item first and fall back
 * to the report item, while ToString and ItemNumber prefer the report item. Several checks consult
 * only the current-system item and return a fixed default when it is null.
 */
using System;
using System.Xml;

namespace PMReports
{
	/// <summary>
	/// Summary description for PairDbItems.
	/// </summary>
	[System.Serializable]
	public class PairDbItems
	{
		public ItemInDb ReportItem;
		public ItemInDb CurrentSystemItem;

		public PairDbItems(ItemInDb itmReport, ItemInDb itmCurrent)
		{
			ReportItem = itmReport;
			CurrentSystemItem = itmCurrent;
		}

		/// <summary>
		/// Both slots refer to the same instance.
		/// </summary>
		public PairDbItems(ItemInDb itmCurrent)
		{
			ReportItem = itmCurrent;
			CurrentSystemItem = itmCurrent;
		}

		/// <summary>
		/// Prefers the report item, which is the reverse of the lookup order most other queries
		/// use.
		/// </summary>
		public override string ToString()
		{
			if(ReportItem != null)
				return ReportItem.ToString();

			if(CurrentSystemItem != null)
				return CurrentSystemItem.ToString();

			return "";
		}

		public bool IsCompanyName()
		{
			if(CurrentSystemItem != null)
				return CurrentSystemItem.IsCompanyName();
			
			if(ReportItem != null)
				return ReportItem.IsCompanyName();

			return false;
		}
		

		/// <summary>
		/// When both items are null, the relative type is "N" and the result is false.
		/// </summary>
		public bool IsAllowRelative(out string sRelativeType)
		{
			if(CurrentSystemItem != null)
				return CurrentSystemItem.IsAllowRelative(out sRelativeType);
			
			if(ReportItem != null)
				return ReportItem.IsAllowRelative(out sRelativeType);

			sRelativeType = "N";
			return false;
		}

		/// <summary>
		/// Both bounds are -9999 when neither item is set; otherwise the chosen item overwrites
		/// them.
		/// </summary>
		public void GetLowHiRanges(out double low, out double hi)
		{
			low = hi = -9999;

			if(CurrentSystemItem != null)
			{	
				CurrentSystemItem.GetLowHiRanges(out low, out hi);
				return;
			}
			
			if(ReportItem != null)
			{
				ReportItem.GetLowHiRanges(out low, out hi);
				return;
			}

		}
		
		public bool IsSectorIndustry()
		{
			if(CurrentSystemItem != null)
				return CurrentSystemItem.IsSectorIndustry();
			
			if(ReportItem != null)
				return ReportItem.IsSectorIndustry();

			return false;

		}

		public bool IsYYYYMMDD()
		{
			if(CurrentSystemItem != null)
				return CurrentSystemItem.IsYYYYMMDD();
			
			if(ReportItem != null)
				return ReportItem.IsYYYYMMDD();

			return false;

		}


		public bool IsNoAggItem()
		{
			if(CurrentSystemItem != null)
				return CurrentSystemItem.IsNoAggItem();
			
			if(ReportItem != null)
				return ReportItem.IsNoAggItem();

			return false;

		}


		/// <summary>
		/// This check and the ones after it consult only the current-system item; they do not fall
		/// back to the report item.
		/// </summary>
		public bool IsTicker()
		{
			if(CurrentSystemItem != null)
				return CurrentSystemItem.IsTicker();

			return false;

		}
		
		public bool IsPrice()
		{
			if(CurrentSystemItem != null)
				return CurrentSystemItem.IsPrice();

			return false;

		}
		
		public bool IsPortfolioItem()
		{
			if(CurrentSystemItem != null)
				return CurrentSystemItem.IsPortfolioItem();

			return false;

		}


		/// <summary>
		/// CurrentSystemItem can be dereferenced here because IsPortfolioItem returns true only
		/// when it is non-null. The result is true only when its number is a defined member of the
		/// portfolio-items enum.
		/// </summary>
		public bool IsExtractablePortfolioItem()
		{
			if(!IsPortfolioItem())
				return false;
			
			return Enum.IsDefined(typeof(TickerData.PORTFOLIO_ITEMS), CurrentSystemItem.ItemNumber);
		}

		


		public bool IsBeta()
		{
			if(CurrentSystemItem != null)
				return CurrentSystemItem.IsBeta();

			return false;

		}
	
		/// <summary>
		/// Defaults to true when there is no current-system item, unlike the other checks, which
		/// default to false.
		/// </summary>
		public bool IsNotCustomDatabaseItem()
		{
			if(CurrentSystemItem != null)
				return CurrentSystemItem.IsNotCustomDatabaseItem();


			return true;

		}

		public bool IsCalcWithPortfolio()
		{
			if(CurrentSystemItem != null)
				return CurrentSystemItem.IsCalcWithPortfolio();

			return false;

		}
	
		public bool WriteXmlReport(XmlWriter writer)
		{
			if(CurrentSystemItem != null)
				return CurrentSystemItem.WriteXmlReport(writer);
			
			if(ReportItem != null)
				return ReportItem.WriteXmlReport(writer);

			return false;
		}

		/// <summary>
		/// With no current-system item, the out flags stay at licensed true and moving false, and
		/// the expression is empty.
		/// </summary>
		public string ItemExpression(out bool bLicensItem, out bool bMovingItem)
		{
			bLicensItem = true;
			bMovingItem = false;

			if(CurrentSystemItem != null)
				return CurrentSystemItem.ItemExpression(out bLicensItem, out bMovingItem);

			return "";
		}

		/// <summary>
		/// Returns -1 when both items are null.
		/// </summary>
		public int ItemNumber
		{
			get
			{
				if(ReportItem != null)
					return ReportItem.ItemNumber;
				
				if(CurrentSystemItem != null)
					return CurrentSystemItem.ItemNumber;


				return -1;
			}
		}

		public bool IsDatabaseItem()
		{
			if(CurrentSystemItem != null)
				return CurrentSystemItem.IsDatabaseItem();

			return false;
		}

	}
}
