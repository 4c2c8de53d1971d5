/*
 * Stores the chart set under a "DivCharts" element with "DivChart" children by passing those names
 * to the base class XML helpers. Loading returns null when the element is missing or any exception
 * occurs.
 */
using System.Xml;

namespace PMReports
{
	public class ChartsDiv : ChartsBase
	{
		public ChartsDiv() : base ()
		{
		}

		public ChartsDiv(ChartsBase cb):base (cb)
		{
		}
		public override bool WriteXmlReport(XmlWriter writer)
		{
			return WriteXmlReport (writer, "DivCharts", "DivChart");
		}
		public static ChartsDiv CreateFromXml (XmlNode node)
		{
			try
			{

				XmlNode nodeCharts = node.SelectSingleNode ("DivCharts"); 
				if (nodeCharts == null) 
							return null;


				ChartsBase  ssc = new ChartsDiv (); 
				if (!CreateChartFromXml(nodeCharts, "DivChart", ref ssc))
						return null ; 

				return (ChartsDiv)ssc;
			}
			catch 
			{
				return null;
			}
		}
	}
}
