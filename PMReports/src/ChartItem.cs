/*
 * Describes one chart in a report and saves it to or loads it from XML. The numeric ItemNumber
 * decides everything else: the classification properties and ChartType map it to a chart family, a
 * data dimension and a portfolio/benchmark role. Display flags (cylinder, horizontal, 3D, legend,
 * transparent) sit beside it, and comparison charts are forced to vertical bars. WriteXmlReport
 * emits a Chart element with these values as attributes, and CreateFromXmlReport reads the same
 * attributes back. Scatter axis items are attached through SetScatter and are written only for
 * charts whose category name is Scatter.
 */
using System;
using System.Xml;

namespace PMReports
{
	/// <summary>
	/// Summary description for ChartItem.
	/// </summary>

	[System.Serializable]
	public class ChartItem : ItemInDb
	{
		/// <summary>
		/// Broad chart family. It is never stored; ChartType derives it from ItemNumber each time
		/// it is read.
		/// </summary>
		public enum TYPE
		{
			NONE = -1,
			PIE = 1,
			BAR = 2,
			DIFF = 3,
			COMP = 4,
			SCATTER = 5,
			STACKED_AREA = 6,
			STACKED_BAR = 7
		};

		/// <summary>
		/// These values are stored in ItemNumber and persisted as the ItemNumber attribute, so
		/// renumbering changes the meaning of saved reports. A new value must also be added to the
		/// switches and comparisons below, or ChartType returns NONE for it and UnivercityType
		/// returns an empty string.
		/// </summary>
		public enum CHAR_ITEM_NUMBER
		{
			NONE = -1,
			PIE_CORE_PORT = 1,
			PIE_CORE_BENCH = 2,
			BAR_CORE_PORT = 3,
			BAR_CORE_BENCH=4,

			SECT_DIFF = 5,
			SECT_COMP = 6,
			ASSET_COMP = 7,

			SCATTER_PORT = 8,
			SCATTER_BENCH = 9,

			PIE_ASSET_PORT=10,
			BAR_ASSET_PORT=11,
			PIE_ASSET_BENCH=12,
			BAR_ASSET_BENCH=13,

			PIE_SECTOR_PORT=14,
			PIE_SECTOR_BENCH=15,
			BAR_SECTOR_PORT=16,
			BAR_SECTOR_BENCH=17,

			CORE_COMP = 18,
			ASSET_DIFF = 19,
			CORE_DIFF = 20,

			STACKED_AREA_PORT = 21,
			STACKED_AREA_BENCH = 22,

			STACKED_BAR_PORT = 23,
			STACKED_BAR_BENCH = 24
		};

		


		/// <summary>
		/// Used by CreateFromXmlReport, which sets the category and long name after construction;
		/// the short name starts empty.
		/// </summary>
		protected ChartItem(int nItemNumber)
			:base(nItemNumber, ItemInDb.ITEM_SOURCE.CHART, "")
		{
		}

		public ChartItem(ItemCategory ct, string sLongName, string sShortName, int nItemNumber)
			:base(ct, sLongName, sShortName, nItemNumber, ItemInDb.ITEM_SOURCE.CHART)
		{
		}

		/// <summary>
		/// Copies the display flags straight into the fields, so the BarsHorisontal setter is
		/// bypassed. Transparent is not copied and keeps its default of false.
		/// </summary>
		public ChartItem(ChartItem chrt)
			:base(chrt.ItemCategory, chrt.LongName, chrt.ShortName, chrt.ItemNumber, ItemInDb.ITEM_SOURCE.CHART)
		{
			
			barsCylinder = chrt.barsCylinder;
			barsHorisontal = chrt.barsHorisontal;
			bars3D = chrt.bars3D;
			Legend = chrt.Legend;
		}

		/// <summary>
		/// Horizontal is forced off when the source is a comparison chart. ItemNumber is copied
		/// from the source, so this matches the rule the BarsHorisontal setter applies later.
		/// </summary>
		public ChartItem(ChartItem chrt, bool bCyl, bool bHor, bool b3D, bool bLegend)
			:base(chrt.ItemCategory, chrt.LongName, chrt.ShortName, chrt.ItemNumber, ItemInDb.ITEM_SOURCE.CHART)
		{
			
			barsCylinder = bCyl;
			bars3D = b3D;
			Legend = bLegend;
			if(chrt.Comparison)
				barsHorisontal = false;
			else 
				barsHorisontal = bHor;
		}

		/// <summary>
		/// Same as the previous constructor, plus the transparency flag.
		/// </summary>
		public ChartItem(ChartItem chrt, bool bCyl, bool bHor, bool b3D, bool bLegend, bool bTransparent)
			:base(chrt.ItemCategory, chrt.LongName, chrt.ShortName, chrt.ItemNumber, ItemInDb.ITEM_SOURCE.CHART)
		{
			
			barsCylinder = bCyl;
			bars3D = b3D;
			Legend = bLegend;
			if(chrt.Comparison)
				barsHorisontal = false;
			else 
				barsHorisontal = bHor;
			
			Transparent = bTransparent;
		}

		
		

		protected bool barsCylinder;
		public bool BarsCylinder
		{
			set{barsCylinder = value;}
			get{return barsCylinder;}
		}

		/// <summary>
		/// Backing field for ShowLegend; CreateFromXmlReport assigns it directly.
		/// </summary>
		protected bool Legend;

		public bool ShowLegend
		{
			set{Legend = value;}
			get{return Legend;}
		}

		protected bool barsHorisontal;
		public bool BarsHorisontal
		{
			// Comparison charts always stay vertical: any value assigned here becomes false when
			// ItemNumber is 6, 7 or 18. This relies on ItemNumber being set before the setter
			// runs.
			set
			{
				if(Comparison)
					barsHorisontal = false;
				else
					barsHorisontal = value;
			}
			get{return barsHorisontal;}
		}

		/// <summary>
		/// Defaults to true for items built without a source chart to copy from.
		/// </summary>
		protected bool bars3D = true;
		public bool Bars3D
		{
			set{bars3D = value;}
			get{return bars3D;}
		}

		/// <summary>
		/// True for the three comparison numbers: 6, 7 and 18.
		/// </summary>
		public bool Comparison
		{
			get
			{
				return ItemNumber == (int)CHAR_ITEM_NUMBER.ASSET_COMP ||
					ItemNumber == (int)CHAR_ITEM_NUMBER.SECT_COMP ||
					ItemNumber == (int)CHAR_ITEM_NUMBER.CORE_COMP;
			}
		}
		public bool Diff
		{
			get
			{
				return ItemNumber == (int)CHAR_ITEM_NUMBER.SECT_DIFF ||
					ItemNumber == (int)CHAR_ITEM_NUMBER.ASSET_DIFF ||
					ItemNumber == (int)CHAR_ITEM_NUMBER.CORE_DIFF;
			}
		}

		/// <summary>
		/// Sector, Asset and Core group the numbers by data dimension. The scatter numbers (8, 9)
		/// and the stacked numbers (21–24) fall in none of the three groups, so all three
		/// properties report false for them.
		/// </summary>
		public bool Sector
		{
			get
			{
				return ItemNumber == (int)CHAR_ITEM_NUMBER.SECT_DIFF ||
					ItemNumber == (int)CHAR_ITEM_NUMBER.BAR_SECTOR_BENCH ||
					ItemNumber == (int)CHAR_ITEM_NUMBER.BAR_SECTOR_PORT ||
					ItemNumber == (int)CHAR_ITEM_NUMBER.SECT_COMP ||
					ItemNumber == (int)CHAR_ITEM_NUMBER.PIE_SECTOR_BENCH ||
					ItemNumber == (int)CHAR_ITEM_NUMBER.PIE_SECTOR_PORT;
			}
		}
		public bool Asset
		{
			get
			{
				return ItemNumber == (int)CHAR_ITEM_NUMBER.ASSET_DIFF ||
					ItemNumber == (int)CHAR_ITEM_NUMBER.BAR_ASSET_BENCH ||
					ItemNumber == (int)CHAR_ITEM_NUMBER.BAR_ASSET_PORT ||
					ItemNumber == (int)CHAR_ITEM_NUMBER.ASSET_COMP ||
					ItemNumber == (int)CHAR_ITEM_NUMBER.PIE_ASSET_BENCH ||
					ItemNumber == (int)CHAR_ITEM_NUMBER.PIE_ASSET_PORT;
			}
		}
		public bool Core
		{
			get
			{
				return ItemNumber == (int)CHAR_ITEM_NUMBER.CORE_DIFF ||
					ItemNumber == (int)CHAR_ITEM_NUMBER.BAR_CORE_BENCH ||
					ItemNumber == (int)CHAR_ITEM_NUMBER.BAR_CORE_PORT ||
					ItemNumber == (int)CHAR_ITEM_NUMBER.CORE_COMP ||
					ItemNumber == (int)CHAR_ITEM_NUMBER.PIE_CORE_BENCH ||
					ItemNumber == (int)CHAR_ITEM_NUMBER.PIE_CORE_PORT;
			}
		}



		/// <summary>
		/// An ItemNumber with no matching enum member reaches no case and falls through to NONE.
		/// Example: 12 (PIE_ASSET_BENCH) returns PIE, and 99 returns NONE.
		/// </summary>
		public TYPE ChartType
		{
			get
			{
				switch((CHAR_ITEM_NUMBER)ItemNumber)
				{
					case CHAR_ITEM_NUMBER.NONE:
						return TYPE.NONE;

					case CHAR_ITEM_NUMBER.PIE_CORE_PORT:
					case CHAR_ITEM_NUMBER.PIE_CORE_BENCH:

					case CHAR_ITEM_NUMBER.PIE_ASSET_PORT:
					case CHAR_ITEM_NUMBER.PIE_ASSET_BENCH:

					case CHAR_ITEM_NUMBER.PIE_SECTOR_PORT:
					case CHAR_ITEM_NUMBER.PIE_SECTOR_BENCH:
						return TYPE.PIE;

					case CHAR_ITEM_NUMBER.BAR_CORE_PORT:
					case CHAR_ITEM_NUMBER.BAR_CORE_BENCH:

					case CHAR_ITEM_NUMBER.BAR_ASSET_PORT:
					case CHAR_ITEM_NUMBER.BAR_ASSET_BENCH:

					case CHAR_ITEM_NUMBER.BAR_SECTOR_PORT:
					case CHAR_ITEM_NUMBER.BAR_SECTOR_BENCH:
						return TYPE.BAR;

					case CHAR_ITEM_NUMBER.SCATTER_PORT:
					case CHAR_ITEM_NUMBER.SCATTER_BENCH:
						return TYPE.SCATTER;

					case CHAR_ITEM_NUMBER.SECT_COMP:
					case CHAR_ITEM_NUMBER.ASSET_COMP:
					case CHAR_ITEM_NUMBER.CORE_COMP:
						return TYPE.COMP;

					case CHAR_ITEM_NUMBER.SECT_DIFF:
					case CHAR_ITEM_NUMBER.ASSET_DIFF:
					case CHAR_ITEM_NUMBER.CORE_DIFF:
						return TYPE.DIFF;

					case CHAR_ITEM_NUMBER.STACKED_AREA_PORT:
					case CHAR_ITEM_NUMBER.STACKED_AREA_BENCH:
						return TYPE.STACKED_AREA;

					case CHAR_ITEM_NUMBER.STACKED_BAR_PORT:
					case CHAR_ITEM_NUMBER.STACKED_BAR_BENCH:
						return TYPE.STACKED_BAR;
	
				}
				return TYPE.NONE;
			}
		}

		/// <summary>
		/// Anything drawn with bars counts here, including comparison, difference and stacked-bar
		/// charts. For example, 19 (ASSET_DIFF) maps to DIFF, so this returns true.
		/// </summary>
		public bool Bar
		{
			get
			{
				return ChartType == TYPE.BAR || ChartType == TYPE.COMP || ChartType == TYPE.DIFF  || ChartType == TYPE.STACKED_BAR;
			}
		}
		public bool Area
		{
			get
			{
				return ChartType == TYPE.STACKED_AREA;
			}
		}

		/// <summary>
		/// Defined as the complement of Bar and Area, so SCATTER and NONE items also report true.
		/// </summary>
		public bool Pie
		{
			get
			{
				return !Bar && !Area;
			}
		}


		/// <summary>
		/// True only for the six plain bar numbers 3, 4, 11, 13, 16 and 17. STACKED_BAR is a
		/// separate ChartType, so the stacked numbers already fail the first test.
		/// </summary>
		public bool OnePorfolioBar
		{
			get 
			{
				return ChartType == TYPE.BAR && 
					(CHAR_ITEM_NUMBER)ItemNumber != CHAR_ITEM_NUMBER.STACKED_BAR_BENCH &&
					(CHAR_ITEM_NUMBER)ItemNumber != CHAR_ITEM_NUMBER.STACKED_BAR_PORT;
			}
		}

		/// <summary>
		/// True only when the two charts are the portfolio and benchmark bars of the same
		/// dimension, in either order. Examples: 11 with 13 gives true; 11 with 11 gives false; 3
		/// with 13 gives false.
		/// </summary>
		public bool IsSameTypeOneBar(ChartItem cho)
		{
			if(!OnePorfolioBar || !cho.OnePorfolioBar)
				return false;
			
			CHAR_ITEM_NUMBER itmNum = (CHAR_ITEM_NUMBER)this.ItemNumber;
			CHAR_ITEM_NUMBER chItmNum = (CHAR_ITEM_NUMBER)cho.ItemNumber;

			if( (itmNum == CHAR_ITEM_NUMBER.BAR_CORE_PORT && chItmNum == CHAR_ITEM_NUMBER.BAR_CORE_BENCH) ||
				(chItmNum == CHAR_ITEM_NUMBER.BAR_CORE_PORT && itmNum == CHAR_ITEM_NUMBER.BAR_CORE_BENCH) ||

				(itmNum == CHAR_ITEM_NUMBER.BAR_ASSET_PORT && chItmNum == CHAR_ITEM_NUMBER.BAR_ASSET_BENCH) ||
				(chItmNum == CHAR_ITEM_NUMBER.BAR_ASSET_PORT && itmNum == CHAR_ITEM_NUMBER.BAR_ASSET_BENCH) ||

				(itmNum == CHAR_ITEM_NUMBER.BAR_SECTOR_PORT && chItmNum == CHAR_ITEM_NUMBER.BAR_SECTOR_BENCH) ||
				(chItmNum == CHAR_ITEM_NUMBER.BAR_SECTOR_PORT && itmNum == CHAR_ITEM_NUMBER.BAR_SECTOR_BENCH))
				return true;

			return false;
		}


		/// <summary>
		/// Gives the data-universe role written as the UniversityType attribute. Comparison and
		/// difference charts use both portfolio and benchmark. Stacked numbers and NONE return an
		/// empty string.
		/// </summary>
		public string UnivercityType()
		{
			switch((CHAR_ITEM_NUMBER)ItemNumber)
			{
				case CHAR_ITEM_NUMBER.PIE_CORE_PORT:
				case CHAR_ITEM_NUMBER.BAR_CORE_PORT:
				case CHAR_ITEM_NUMBER.SCATTER_PORT:

				case CHAR_ITEM_NUMBER.PIE_ASSET_PORT:
				case CHAR_ITEM_NUMBER.BAR_ASSET_PORT:

				case CHAR_ITEM_NUMBER.PIE_SECTOR_PORT:
				case CHAR_ITEM_NUMBER.BAR_SECTOR_PORT:
					return "Portfolio";
				
				case CHAR_ITEM_NUMBER.PIE_CORE_BENCH:
				case CHAR_ITEM_NUMBER.BAR_CORE_BENCH:
				case CHAR_ITEM_NUMBER.SCATTER_BENCH:

				case CHAR_ITEM_NUMBER.PIE_ASSET_BENCH:
				case CHAR_ITEM_NUMBER.BAR_ASSET_BENCH:

				case CHAR_ITEM_NUMBER.PIE_SECTOR_BENCH:
				case CHAR_ITEM_NUMBER.BAR_SECTOR_BENCH:
					return "Benchmark";

				case CHAR_ITEM_NUMBER.SECT_DIFF:
				case CHAR_ITEM_NUMBER.SECT_COMP:

				case CHAR_ITEM_NUMBER.ASSET_COMP:
				case CHAR_ITEM_NUMBER.CORE_COMP:

				case CHAR_ITEM_NUMBER.ASSET_DIFF:
				case CHAR_ITEM_NUMBER.CORE_DIFF:
					return "PortfolioAndBenchmark";
			}

			return "";
		}

		/// <summary>
		/// Set only through SetScatter, and written only when all three are non-null.
		/// </summary>
		protected ItemInDb ScatterY;
		protected ItemInDb ScatterX;
		protected ItemInDb ScatterSize;

		public void SetScatter(ItemInDb scatterY, ItemInDb scatterX, ItemInDb scatterSize)
		{
			// The gate uses the category name rather than ItemNumber, so a scatter-numbered item
			// with another category ignores the call.
			if(!IsScatter())
				return;

			ScatterY = scatterY;
			ScatterX = scatterX;
			ScatterSize = scatterSize;
		}

		/// <summary>
		/// CategoryName is written as the ChartType attribute and restored from it on load, so this
		/// test still holds after a save and reload.
		/// </summary>
		public bool IsScatter()
		{
			return CategoryName == "Scatter";
		}
		public bool Transparent=false;

		/// <summary>
		/// Writes one Chart element. WriteValue renders booleans as lowercase true/false, which
		/// bool.Parse in CreateFromXmlReport accepts. Any exception is swallowed and the method
		/// returns false, leaving whatever was already written in the writer.
		/// </summary>
		public override bool WriteXmlReport(XmlWriter writer)
		{
			try
			{

				writer.WriteStartElement("Chart");

				writer.WriteAttributeString("ChartType", CategoryName);
				writer.WriteAttributeString("ChartSubType", LongName);
				writer.WriteAttributeString("ItemNumber", ItemNumber.ToString());

				writer.WriteAttributeString("UniversityType", UnivercityType());

				writer.WriteStartAttribute("BarsCylinder"); writer.WriteValue(BarsCylinder); writer.WriteEndAttribute();
				writer.WriteStartAttribute("BarsHorisontal"); writer.WriteValue(BarsHorisontal); writer.WriteEndAttribute();
				writer.WriteStartAttribute("Bars3D"); writer.WriteValue(Bars3D); writer.WriteEndAttribute();
				writer.WriteStartAttribute("Legend"); writer.WriteValue(ShowLegend); writer.WriteEndAttribute();
				
				// Written only when true; a missing attribute reads back as the default of false.
				if(Transparent)
				{
					writer.WriteStartAttribute("Transparent"); writer.WriteValue(Transparent); writer.WriteEndAttribute();
				}

				// All three axis items must be present, or no scatter children are written at all.
				// Each child element wraps that item's own XML.
				if(IsScatter() && 
					ScatterY != null &&
					ScatterX != null &&
					ScatterSize != null)
				{
					writer.WriteStartElement("AxysY");
						ScatterY.WriteXmlReport(writer);
					writer.WriteEndElement();

					writer.WriteStartElement("AxysX");
						ScatterX.WriteXmlReport(writer);
					writer.WriteEndElement();

					writer.WriteStartElement("PlotSize");
						ScatterSize.WriteXmlReport(writer);
					writer.WriteEndElement();
				}

				writer.WriteEndElement();
	
				return true;
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Reads the Chart child of node. ItemNumber (which must parse as an int), ChartType and
		/// ChartSubType are required, and a missing one yields null. The two bool arguments are
		/// defaults that matching attributes override. A malformed boolean makes bool.Parse throw,
		/// which is caught, so the method returns null.
		/// </summary>
		public static ChartItem CreateFromXmlReport(XmlNode node, bool barCylinder, bool barHorisontal)
		{
			try
			{
				XmlNode chart = node.SelectSingleNode("Chart");
				if(chart == null)
					return null;

				XmlAttribute attrib;
				attrib = (XmlAttribute)chart.Attributes.GetNamedItem("ItemNumber");
				if(attrib == null)
					return null;

				int nItemNumber;
				if(!int.TryParse(attrib.Value, out nItemNumber))
					return null;

				// ItemNumber must be set first so that the BarsHorisontal setter below can apply
				// the comparison rule.
				ChartItem itmReport = new ChartItem(nItemNumber);

				attrib = (XmlAttribute)chart.Attributes.GetNamedItem("ChartType");
				if(attrib == null)
					return null;
				itmReport.CategoryName = attrib.Value;

				attrib = (XmlAttribute)chart.Attributes.GetNamedItem("ChartSubType");
				if(attrib == null)
					return null;
				itmReport.LongName = attrib.Value;


				// Defaults are applied first and attributes override them afterwards. For example,
				// barHorisontal true on item 18 still leaves the flag false.
				itmReport.BarsCylinder = barCylinder;
				itmReport.BarsHorisontal = barHorisontal;

				attrib = (XmlAttribute)chart.Attributes.GetNamedItem("BarsCylinder");
				if(attrib != null)
					itmReport.BarsCylinder = bool.Parse(attrib.Value);

				attrib = (XmlAttribute)chart.Attributes.GetNamedItem("BarsHorisontal");
				if(attrib != null)
					itmReport.BarsHorisontal = bool.Parse(attrib.Value);

				attrib = (XmlAttribute)chart.Attributes.GetNamedItem("Bars3D");
				if(attrib != null)
					itmReport.Bars3D = bool.Parse(attrib.Value);

				attrib = (XmlAttribute)chart.Attributes.GetNamedItem("Legend");
				if(attrib != null)
					itmReport.Legend = bool.Parse(attrib.Value);

				attrib = (XmlAttribute)chart.Attributes.GetNamedItem("Transparent");
				if(attrib != null)
					itmReport.Transparent = bool.Parse(attrib.Value);

				return itmReport;
			}
			catch
			{
			}
			return null;
		}
	
	}

}
