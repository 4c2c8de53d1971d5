/*
 * Describes one column of a snapshot grid: two header lines, cell alignment, widths, a format and
 * the item pair that supplies the data. WriteXmlReport saves a SnapShotColumn element, and
 * CreateFromXmlReport rebuilds one from it. Loading resolves the saved item twice, once against
 * the report's configuration and once against the current system's, and keeps both in a
 * PairDbItems. The parsed configuration lists are cached in two static lists keyed by
 * configuration name and shared by every column for the life of the process.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Xml;
using FarPoint.Win.Spread;

namespace PMReports
{
	/// <summary>
	/// Summary description for SnapShotColumn.
	/// </summary>
	/// 

	[Serializable]
	public class SnapShotColumn
	{
		public int Number;
		public string Line1 = "";
		public string Line2 = "";
		public PairDbItems PairItem;
		public CellHorizontalAlignment HorAligment = CellHorizontalAlignment.Center;
		public bool Visible = true;
		/// <summary>
		/// Width from the column's own layout; always written on save.
		/// </summary>
		private float m_OriginalColWidth;
		/// <summary>
		/// Width set by the report. Negative means unset, so ColWidth falls back to the original
		/// width.
		/// </summary>
		private float m_RepColWidth = -1;
		public int RequestFieldNumber = -1;
		public FormatTypeItem Format;
		public SnapShotColumn(int nNumber, string sLine1, string sLine2, PairDbItems pitm, CellHorizontalAlignment hora, FormatTypeItem frm)
		{
			Number = nNumber;
			Line1 = sLine1;
			Line2 = sLine2;
			PairItem = pitm;
			HorAligment = hora;
			Format = frm;
	}


		/// <summary>
		/// Example: with RepColWidth -1 and OriginalColWidth 80, this returns 80; with RepColWidth
		/// 45, it returns 45.
		/// </summary>
		public float ColWidth
		{
			get
			{
				if(m_RepColWidth <0)
					return m_OriginalColWidth;
				
				return m_RepColWidth;
			}
		}

		public float OriginalColWidth
		{
			set{m_OriginalColWidth = value;}
			get{return m_OriginalColWidth;}
		}

		public float RepColWidth
		{
			set{m_RepColWidth = value;}
			get{return m_RepColWidth;}
		}

		/// <summary>
		/// Requires a strictly positive width, the same test WriteXmlReport uses to decide whether
		/// to write RepColWidth.
		/// </summary>
		public bool HasReportWidth
		{
			get{return m_RepColWidth > 0;}
		}
	
		

		/// <summary>
		/// Two separate caches, because the two search methods open the configuration with
		/// different flags.
		/// </summary>
		private static SortedList m_Items = new SortedList();
		private static SortedList m_ItemsCurrentAccountSystem = new SortedList();

		/// <summary>
		/// Without a Format, a company-name column counts as coming from the portfolio.
		/// </summary>
		public bool IsFromPortfolio(bool bCompanyName)
		{
			if(Format == null)
				return bCompanyName;
			
			return Format.FromPortfolio;
		}
		/// <summary>
		/// The result depends only on Format; a null Format gives false.
		/// </summary>
		public bool IsRelativeToBenchmark(bool bCompanyName)
		{
			if(Format == null)
				return false;
			
			return Format.Relative;
		}
		/// <summary>
		/// Line2 and RepColWidth are omitted when empty or unset; on load, their absence gives ""
		/// and -1. Any exception makes the method return false.
		/// </summary>
		public bool WriteXmlReport(XmlWriter writer)
		{
			try
			{

				writer.WriteStartElement("SnapShotColumn");

				writer.WriteAttributeString("ColNumber", Number.ToString());
				writer.WriteAttributeString("Line1", Line1);
				if(Line2 != String.Empty)
				{
					writer.WriteAttributeString("Line2", Line2);
				}
				// Alignment is written as its integer value, which CreateFromXmlReport casts back.
				writer.WriteStartAttribute("HorAligment"); writer.WriteValue((int)HorAligment); writer.WriteEndAttribute();
				// WriteValue formats floats culture-invariantly, which matches the
				// InvariantCulture parsing on load.
				writer.WriteStartAttribute("ColWidth"); writer.WriteValue(m_OriginalColWidth); writer.WriteEndAttribute();
				if(m_RepColWidth > 0)
				{
					writer.WriteStartAttribute("RepColWidth"); writer.WriteValue(m_RepColWidth); writer.WriteEndAttribute();
				}

				// The company-name flag changes how the format is written, so it is computed from
				// the pair before the format.
				bool bCompanyName = (PairItem != null && PairItem.IsCompanyName());

				if(Format != null)
					Format.WriteXmlReport(writer, bCompanyName);


				
				if(PairItem != null)
					PairItem.WriteXmlReport(writer);
				

				writer.WriteEndElement();
	
				return true;
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Returns itm unchanged when its configuration file cannot be opened. A failed load is not
		/// cached, so the next call tries again.
		/// </summary>
		public static ItemInDb SearchItemCurrentAccountSystem(ItemInDb itm)
		{
			
			if(itm == null)
				return null;

			ArrayList itmHeaderInList;

			if(!m_ItemsCurrentAccountSystem.ContainsKey(itm.Config))
			{
				itmHeaderInList = new ArrayList();
				// Loads the configuration file named by itm.Config from the command directory. The
				// flags depend on the item's source.
				if(!DbItems.OpenCfg(CommonFunctions.commandDir + "\\" + itm.Config, itm.ItemSource, itmHeaderInList, false, 
					(itm.ItemSource == ItemInDb.ITEM_SOURCE.BELRIVEX), (itm.ItemSource == ItemInDb.ITEM_SOURCE.PORTF)))
					return itm;//Item from other system which haven't config
				
				m_ItemsCurrentAccountSystem.Add(itm.Config, itmHeaderInList);
			}
			else
				itmHeaderInList = (ArrayList)m_ItemsCurrentAccountSystem[itm.Config];



			return DbItems.SearchItem(itmHeaderInList, itm);
		}




		/// <summary>
		/// Never returns null for a non-null itm: it falls back to itm both when the configuration
		/// cannot be opened and when no match is found.
		/// </summary>
		public static ItemInDb SearchItem(ItemInDb itm)
		{
			
			if(itm == null)
				return null;

			ArrayList itmHeaderInList;

			if(!m_Items.ContainsKey(itm.Config))
			{
				itmHeaderInList = new ArrayList();
				if(!DbItems.OpenCfg(CommonFunctions.commandDir + "\\" + itm.Config, itm.ItemSource, itmHeaderInList, true, false, false))
					return itm;
				
				m_Items.Add(itm.Config, itmHeaderInList);
			}
			else
				itmHeaderInList = (ArrayList)m_Items[itm.Config];



			ItemInDb itmFinded = DbItems.SearchItem(itmHeaderInList, itm);

			if(itmFinded != null)
				return itmFinded;
					





			return itm;
		}

		/// <summary>
		/// A missing or non-integer ColNumber yields null. Other attributes fall back to Center
		/// alignment, a width of 60, empty header lines and an unset report width.
		/// </summary>
		public static SnapShotColumn CreateFromXmlReport(XmlNode col)
		{
			CellHorizontalAlignment hor = CellHorizontalAlignment.Center;
			float width = 60;
			hor = CellHorizontalAlignment.Center;

			ItemInDb cfgParentItem = ItemInDb.CreateFromXmlReport(col);

			// Because SearchItem falls back to its argument, this is null only when no item could
			// be read from the column node.
			ItemInDb cfgItem = SearchItem(cfgParentItem);
			if(cfgItem == null)
				return null;

			

			ItemInDb itmCurrentAccSystem = 
				 SearchItemCurrentAccountSystem(cfgParentItem);

			XmlAttribute attr = (XmlAttribute)col.Attributes.GetNamedItem("ColNumber");
			if(attr == null)
				return null;

			int nColNumber;
			if(!int.TryParse(attr.Value, out nColNumber))
				return null;

			string sLine1 = "";
			string sLine2 = "";
			attr = (XmlAttribute)col.Attributes.GetNamedItem("Line1");
			if(attr != null)
				sLine1 = attr.Value;
			
			attr = (XmlAttribute)col.Attributes.GetNamedItem("Line2");
			if(attr != null)
				sLine2 = attr.Value;

			attr = (XmlAttribute)col.Attributes.GetNamedItem("HorAligment");
			if(attr != null)
			{
				int nHor;
				if(int.TryParse(attr.Value, out nHor))
					hor = (CellHorizontalAlignment)nHor;
			}

			attr = (XmlAttribute)col.Attributes.GetNamedItem("RepColWidth");
			float repWidth = -1;
			if(attr != null)
			{
				float fl;
				if(float.TryParse(attr.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out fl))
					repWidth = fl;
			}

			attr = (XmlAttribute)col.Attributes.GetNamedItem("ColWidth");
			if(attr != null)
			{
				float fl;
				if(float.TryParse(attr.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out fl))
					width = fl;
			}


			// The pair must exist before the format is parsed, because parsing depends on whether
			// the item is a company name, and that check prefers the current-system item.
			PairDbItems pr = new PairDbItems(cfgItem, itmCurrentAccSystem);
			FormatTypeItem frmItem = FormatTypeItem.CreateFromXmlReport(col, pr.IsCompanyName());
			SnapShotColumn cl = new SnapShotColumn(nColNumber, sLine1, sLine2, pr, hor, frmItem);
			cl.RepColWidth = repWidth;
			cl.OriginalColWidth = width;

			return cl;
		}
	}
}
