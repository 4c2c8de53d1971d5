using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;


namespace PMReports
{
	#region classes for Categories for all kind of Items
	[Serializable]
		public class ItemCategory
	{
		private string m_SupperCategoryName = "";
		private string m_CategoryName = "";
		private string m_SubCategoryName = "";
		private int m_GroupId = -1;
		public ItemCategory( int nGroupId, string sSupperCategoryName,
			string sCategoryName, string sSubCategoryName )
		{
			m_SupperCategoryName = sSupperCategoryName;
			m_CategoryName = sCategoryName;
			m_SubCategoryName = sSubCategoryName;
			m_GroupId = nGroupId;
		}
        public ItemCategory(string sCategoryName)
        {
            m_CategoryName = sCategoryName;
        }
		/// <summary>
		/// Level is 2 for a sub-category, 1 for a category, 0 for a super-category, and -1 when all
		/// three are empty.
		/// </summary>
		public int Level
		{
			get
			{
				if( m_SubCategoryName != "" )
					return 2;
				if( m_CategoryName != "" )
					return 1;
				if( m_SupperCategoryName != "" )
					return 0;
				return -1;
			}
		}
		/// <summary>
		/// The name is the deepest non-empty level.
		/// </summary>
		public string Name
		{
			get
			{
				if( m_SubCategoryName != "" )
					return m_SubCategoryName;
				if( m_CategoryName != "" )
					return m_CategoryName;
				if( m_SupperCategoryName != "" )
					return m_SupperCategoryName;
				return "";
			}
		}
	}




	/*
	 *	General class for any item that could be in a Snapshot report
	 *	so we could deal with this item consistently and data could be common
	 *  to all reports
	 *	Could be taken from BELRIVEXLong.TXT file, from CCFG or portfolio ( for Price reports )
	 */
	[Serializable]
		public class ItemInDb
	{
		public ItemCategory	ItemCategory = null;
		public string		LongName = "";
		protected string	ShortName = "";
		public int			ItemNumber = -1;
		public string		ItemType = "I";
		public readonly string		Format = "0";
		private string		Freq = "X";
		private int			Periods = 0;
		public string		Descr = "";
		public string		DefAgg = "";
		public ITEM_SOURCE	ItemSource = ITEM_SOURCE.BELRIVEX;
		protected string		ConfigFile = "";		//Item Configuration file e.g. CCFG.CFG
		private string		AggWeight = "";
		public string		AvgTypeOrRangeRule = "";
		public const string DBZPM_CFG = "DBZPM.CFG";
		protected string		ItemVisible = "Y";
		protected string		AllowRelative = "N";
		public string ToolTip = "";
		private static string CurrentDbForExpression = "DBZPM";

		//	ItemNumber - monster column or other like CCFG items but unique for each source
		//	ItemSource - where is this item from - BELRIVEX/CCFG
		//	ItemType - be aware - monster codes may be the same for T/I/R/C
		public ItemInDb( ItemCategory ct, string sLongName, string sShortName, int nItemNumber, ITEM_SOURCE ItmSource )
		{
			ItemCategory = ct;
			LongName = sLongName;
			ShortName = sShortName;
			ItemNumber = nItemNumber;
			ItemSource = ItmSource;
			ConfigFile = "";
		}

		// constructor for BELRIVEX Global Items
		public ItemInDb( int nItemNumber, ITEM_SOURCE ItmSource, string sConfig, string sAverageType )
			: this( nItemNumber, ItmSource, sConfig )
		{
			AvgTypeOrRangeRule = sAverageType;
		}
		public ItemInDb( int nItemNumber, ITEM_SOURCE ItmSource, string sConfig )
		{
			ItemNumber = nItemNumber;
			ItemSource = ItmSource;
			ConfigFile = sConfig.ToUpper(); // default config 
		}


		// constructor for BELRIVEX/CCFG Items
		public ItemInDb( ItemCategory ct, string sLongName, string sShortName, int nItemNumber, string sType, string sFormat, 
			string sFreq, int nPeriods, string sDescr, string sDefAgg, string sAggWeight, string sAverageType, 
			ITEM_SOURCE ItmSource, string sConfig, string sVisible, string sRelativeType, string sToolTip )
		{
			ItemCategory = ct;
			LongName = sLongName;
			ShortName = sShortName;
			ItemNumber = nItemNumber;
			ItemType = sType;
			ToolTip = sToolTip;

			Format = sFormat.Replace( "\"", "");
			if( Format == "Aw" ) Format = "Text"; //hack for old config files
			if( Format == "MM" ) Format = "#0"; 
			if( Format == "Date" ) Format = "Date"; //hack for new reports

            // Percent formats lose their "#" and "," and gain one leading "#"; for example
            // "#,##0.0%" becomes "#0.0%".
            if (Format.Contains("%"))
            {
                Format = Format.Replace("#", "");
                Format = Format.Replace(",", "");
                Format = "#" + Format;
            }

			Freq = sFreq;
			Periods = nPeriods;
			Descr = sDescr;
			DefAgg = sDefAgg;
			ItemSource = ItmSource;
			ConfigFile = Path.GetFileName( sConfig ).ToUpper();
			AggWeight = sAggWeight;
			AvgTypeOrRangeRule = sAverageType;
			ItemVisible = sVisible;
			AllowRelative = sRelativeType;

		}


		public string Config
		{
			get
			{
				return ConfigFile;
			}
			set
			{
				ConfigFile = value.ToUpper();
			}
		}

		public static string CurrentServerDb
		{
			set
			{
				CurrentDbForExpression = value.ToUpper();
			}
		}

		/// <summary>
		/// The database key is the config file name up to its first dot, so "CCFG.CFG" gives
		/// "CCFG". BELRIVEX items and calculated items that use the portfolio always map to DBZPM.
		/// </summary>
		private string ServerDb //used in Expression to form database key
		{
			get
			{

				// for Line Price package Dorvera_All and Line Price cfgs are combined in
				// one Data file in Dorvera_ALL.ldt but in CCFG's are pointed as seperate databases
				// DBZPM and DORVERA_ALL - expression should point to the right data file and keep cfgs as they are
				if( IsDBZPMItem()
					|| IsCalcWithPortfolio() )
				{
					return "DBZPM";
				}
				int index = ConfigFile.IndexOf('.');
				if( index > 0 )
					return ConfigFile.Substring(0, index);
				return ConfigFile;
			}
		}

		/// <summary>
		/// The rule has the form "low | high"; for example "250 | 395" gives 250 and 395. A side
		/// that is empty or unreadable stays at -9999, and with no "|" only low is set.
		/// </summary>
		public void GetLowHiRanges( out double low, out double hi )
		{
			low = hi = -9999;
			if( AvgTypeOrRangeRule.Trim() == "" )
				return;
			int n = AvgTypeOrRangeRule.IndexOf( '|' );
			// 250 | 395
			string sLowRange = "";
			string sHiRange = "";
			if( n != -1 )
			{
				sLowRange = AvgTypeOrRangeRule.Substring( 0, n ).Trim();
				sHiRange = AvgTypeOrRangeRule.Substring( n + 1 ).Trim();
				if( sLowRange != "" )
					double.TryParse( sLowRange, out low );
				if( sHiRange != "" )
					double.TryParse( sHiRange, out hi );
			}
			else
			{
				sLowRange = AvgTypeOrRangeRule.Trim();
				double.TryParse( sLowRange, out low );
			}
		}

		private bool IsMovingItem()
		{
			return ItemType == "C" && Descr.Contains( "MOVING" ); 
		}

		/// <summary>
		/// A "[DB]" switch is written only when the database changes, and the static field is
		/// updated. Items must therefore be turned into expressions in the order they are sent.
		/// </summary>
		public string ItemExpression( out bool bLicensItem, out bool bMovingItem )
		{
			string sRe = "";
			string sdb_for_expression = ServerDb;
			bLicensItem = true;
			bMovingItem = false;
			if( CurrentDbForExpression != sdb_for_expression )
			{
				sRe = "\t[DB]" + sdb_for_expression;
				CurrentDbForExpression = sdb_for_expression;
			}
			bool bDbBelrivex = IsDBZPMItem();
			if( ItemType == "C" && !bDbBelrivex )
			{
				return sRe + "\t[C]" + Descr;
			}			
			if( bDbBelrivex )
			{
				// A hidden BELRIVEX item counts as licensed only if the user is licensed for its
				// number.
				if( ItemVisible == "N" && !SnapShotReport.IsLicensedByUser( ItemNumber ) )
				{
					bLicensItem = false;
				}
				if( IsMovingItem() )
				{
					bMovingItem = true;
				}

			}
			return sRe + "\t[I]" +
				ItemNumber.ToString();
		}

		public bool IsDBZPMItem()
		{
			return( ItemSource == ITEM_SOURCE.BELRIVEX );
		}

		public bool IsDatabaseItem()
		{
			return ( IsDBZPMItem() ||
					 IsCalcWithPortfolio() ||
					 ItemSource == ITEM_SOURCE.CCFG_DB );
		}

		public bool IsNotCustomDatabaseItem() // used in SnapShotView.Utility::GetCalcItemDescription
		{
			return ( IsDBZPMItem() ||
					 IsCalcWithPortfolio() );
		}

		public bool IsCalcWithPortfolio()
		{
			return ( ItemSource == ITEM_SOURCE.PORTF && ItemType == "C" && Descr.Contains("@") );
		}

		public bool IsPortfolioItem()
		{
			return( ItemSource == ITEM_SOURCE.PORTF && !IsCalcWithPortfolio() );
		}

		public bool IsDatabaseOrPortfItem()
		{
			return ( IsDatabaseItem() || IsPortfolioItem() );
		}

		public bool IsChart()
		{
			return ( ItemSource == ITEM_SOURCE.CHART );
		}

		public bool IsCompanyName()
		{
			return ( ItemNumber == 3 && IsDBZPMItem() );
		}

		public bool IsAllowRelative( out string sRelativeType )
		{
			sRelativeType = AllowRelative;
			return( AllowRelative == "D" || AllowRelative == "S" );
		}

		public bool IsTicker()
		{
			return ( ItemNumber == 1 && IsDBZPMItem() );
		}

		public bool IsNoAggItem()
		{
			return( IsSectorIndustry() ||
					IsDBZPMItem() &&
					( ItemNumber == 158 ||
					  ItemNumber == 167 ||
					  ItemNumber == 185 ) );

		}

		public bool IsSectorIndustry()
		{
			return( ItemNumber >= 181 && ItemNumber <= 184 && IsDBZPMItem() );
		}

		public bool IsPrice()
		{
			return( ItemNumber == 5 && IsDBZPMItem() );
		}

		public bool IsBeta()
		{
			return( ItemNumber == 188 && IsDBZPMItem() );
		}

		public bool IsYYYYMMDD()
		{
			return( ( ItemNumber == 334 || ItemNumber == 335 || ItemNumber == 352) && IsDBZPMItem() );
		}

		public bool IsWeight()
		{
			return( ItemSource == ITEM_SOURCE.PORTF && ItemNumber == 5001 );
		}

		public bool IsNumeric()
		{
			return( Format != "Text" && Format != "Date" );
		}

		public override bool Equals(object obj)
		{
			// If parameter is null return false.
			if( ( Object )obj == null || GetType() != obj.GetType() )
			{
				return false;
			}

			// BELRIVEX, portfolio and chart items are equal by source and number; other sources must
			// also have the same config file.
			if( (ItemSource == ((ItemInDb)obj).ItemSource)
				&&
				(ItemNumber == ((ItemInDb)obj).ItemNumber) )
			{
				if( IsDBZPMItem() || IsPortfolioItem()  || IsChart() )
					return true;
				return (ConfigFile == ((ItemInDb)obj).ConfigFile );
			}
			return false;

		}

		/// <summary>
		/// Config file is left out of the hash so that items equal under Equals always hash the
		/// same.
		/// </summary>
		public override int GetHashCode()
		{
			return ItemNumber.GetHashCode() + ItemSource.GetHashCode();
		}
		public string CategoryName
		{
			get
			{
				if( ItemCategory != null ) return ItemCategory.Name;
				return "";
			}
			set
			{
				// The setter only creates a category when none exists; an existing category's name
				// is not changed.
				if( ItemCategory == null )
				{
					ItemCategory = new ItemCategory( value );
				}
			}
		}
		public override string ToString()
		{
			return LongName;
		}
		public string Header1
		{
			get
			{
				// A short name of the form "Top_Bottom" splits into two header lines at the first
				// "_" or newline.
				int nIndex = ShortName.IndexOfAny( new char[] { '_', '\n' } );
				if( nIndex > 0 ) return ShortName.Substring( 0, nIndex );
				if( nIndex == 0 ) return "";
				return ShortName;
			}
		}
		public string Header2
		{
			get
			{
				int nIndex = ShortName.IndexOfAny( new char[] { '_', '\n' } );
				if( nIndex >= 0 ) return ShortName.Substring( nIndex + 1 );
				return "";
			}
		}
		public virtual bool WriteXmlReport( XmlWriter writer )
		{
			try
			{
				writer.WriteStartElement( "Item" );
				if( ItemSource == ITEM_SOURCE.BELRIVEX )
				{
					writer.WriteAttributeString( "Type", "DbItem" );
				}
				else if( ItemSource == ITEM_SOURCE.CCFG_DB )
				{
					writer.WriteAttributeString( "Type", "CCFGItem" );
				}
				else if( ItemSource == ITEM_SOURCE.PORTF )
				{
					writer.WriteAttributeString( "Type", "PortfolioItem" );
				}
				else
				{ // portfolio Group items are not part of Snapshot report !
					// Sources other than BELRIVEX, CCFG_DB and PORTF are not saved, and the element
					// is closed empty.
					writer.WriteEndElement();
					return false;
				}
				writer.WriteAttributeString( "Config", ConfigFile );
				writer.WriteAttributeString( "ItemNumber", ItemNumber.ToString() );
				writer.WriteEndElement();
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static ItemInDb CreateFromXmlReport( XmlNode node )
		{
			try
			{
				XmlNode nodeItem = node.SelectSingleNode( "Item" );
				if( nodeItem == null ) return null;
				XmlAttribute attr = (XmlAttribute)nodeItem.Attributes.GetNamedItem( "Type" );
				if( attr == null ) return null;
				// An unknown Type value falls back to BELRIVEX rather than failing.
				ITEM_SOURCE item_source = ITEM_SOURCE.BELRIVEX;
				if( attr.Value == "DbItem" )
				{
					item_source = ITEM_SOURCE.BELRIVEX;
				}
				else if( attr.Value == "PortfolioItem" )
				{
					item_source = ITEM_SOURCE.PORTF;
				}
				else if( attr.Value == "CCFGItem" )
				{
					item_source = ITEM_SOURCE.CCFG_DB;
				}
				attr = (XmlAttribute)nodeItem.Attributes.GetNamedItem( "Config" );
				if( attr == null ) return null;
				string sConfig = attr.Value.ToUpper();
				attr = (XmlAttribute)nodeItem.Attributes.GetNamedItem( "ItemNumber" );
				if( attr == null ) return null;
				int nItemNumber = 0;
				if( !int.TryParse( attr.Value, out nItemNumber ) ) return null;
				return new ItemInDb( nItemNumber, item_source, sConfig );
			}
			catch
			{
				return null;
			}
		}

		public enum ITEM_SOURCE
		{
			NA = -1,
			BELRIVEX = 1,
			CHART = 2,
			PORTF = 3,
			CCFG_DB = 4,
		}
	}
	#endregion
}
