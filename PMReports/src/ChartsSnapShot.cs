/*
 * Holds the snapshot-report charts. It reuses the shared chart-list XML logic of its base class
 * under the element names SnapShotCharts and SnapshotChart.
 */
using System.Xml;

namespace PMReports
{
	/// <summary>
	/// Summary description for ChartsSnapShot.
	/// </summary>
	public class ChartsSnapShot: ChartsBase
	{
		
		public ChartsSnapShot():base()
		{
		}

		

		public ChartsSnapShot(ChartsBase cb):base(cb)
		{
		}

		public override bool WriteXmlReport(XmlWriter writer)
		{
			return WriteXmlReport(writer, "SnapShotCharts", "SnapshotChart");
		}

		

		/// <summary>
		/// The element names must match those passed in WriteXmlReport, or saved snapshots will not
		/// load. A missing element or any exception yields null.
		/// </summary>
		public static ChartsSnapShot CreateFromXml(XmlNode node)
		{
			try
			{
				XmlNode xmlChrs = node.SelectSingleNode("SnapShotCharts");
				if(xmlChrs == null)
					return null;

				ChartsBase chrts = new ChartsSnapShot();
				if(!CreateChartFromXml(xmlChrs, "SnapshotChart", ref chrts))
					return null;

				return (ChartsSnapShot)chrts;
			}
			catch
			{
			}
			return null;

		}
	}
}
