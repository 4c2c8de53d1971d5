/*
 * Keeps shared chart settings (palette name, bar colour, one-colour flag and pie grouping text)
 * plus a SortedList of ChartItem objects keyed by chart number. Settings are written and read back
 * as XML attributes of a container element. The protected WriteXmlReport overload and
 * CreateChartFromXml also write and read one child element per chart, using element names that
 * subclasses such as ChartsDiv supply. The base CreateFromXml and WriteXmlReport handle the
 * settings only.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Collections;
using System.Globalization;

namespace PMReports
{
	public class ChartsBase
	{
        public const string COMBINE_GR_DEFAULT = "3.5";

        public bool BarsOneColor = false;
 
        /// <summary>
        /// Defaults are no palette, separate bar colours, the menu-highlight bar colour and empty
        /// grouping text, which makes PieGrSectorsGrValue return -1.
        /// </summary>
        public ChartsBase()
            : this(SectorDescr.PALETTE.NONE, false, SystemColors.MenuHighlight, "")
		{
		}
		public String ColorPalette = "";
		/// <summary>
		/// Keys are int chart numbers, and the list keeps them in ascending order. SortedList.Add
		/// throws on a key that is already present.
		/// </summary>
		public System.Collections.SortedList Charts = new SortedList();
        protected string m_PieGrSectorsGr = "";
        public Color BarsColor = Color.Empty;

        public ChartsBase(SectorDescr.PALETTE palette, bool barsOneColor, Color barsColor, string sPieGrSectorsGr)
        { 
            ColorPalette = SectorDescr.PaletteToString(palette);
            BarsOneColor = barsOneColor;
            BarsColor = barsColor;
            m_PieGrSectorsGr = sPieGrSectorsGr;
        }
		/// <summary>
		/// Copies only the settings; the new object starts with an empty Charts list.
		/// </summary>
		public ChartsBase(ChartsBase cb)
		{
			ColorPalette = cb.ColorPalette;
			BarsOneColor = cb.BarsOneColor;
            BarsColor = cb.BarsColor;
            m_PieGrSectorsGr = cb.m_PieGrSectorsGr;
		}

		public int ChartsCount
		{
			get
			{
				if (Charts == null)
					return 0;
				return Charts.Count;
			}
		}
        public string PieGrSectorsGr
        {
            get { return m_PieGrSectorsGr; }
            set { m_PieGrSectorsGr = value; }
        }

		public void ClearCharts()
		{
			Charts.Clear();
		}

		public void AddChart(ChartItem chrt)
		{
			// The new key is the count plus one. With charts 1 and 2 the next key is 3, but if
			// that key is already present, Add throws.
			Charts.Add((Charts.Count + 1), chrt);
		}

        /// <summary>
        /// Returns -1 when the grouping text is empty or not a float; "3.5" parses to 3.5. Parsing
        /// reads a dot as the decimal point first, then falls back to the current culture.
        /// </summary>
        public float PieGrSectorsGrValue
        {
            get
            {
                if (m_PieGrSectorsGr == "")
                    return -1;
                float f = 0; 
                if (float.TryParse(m_PieGrSectorsGr, NumberStyles.Float, CultureInfo.InvariantCulture, out f)
                    || float.TryParse(m_PieGrSectorsGr, out f))
                    return f;
                return -1; 
            }
        }

		public SectorDescr.PALETTE ChartsPalette
		{
			get
			{
				return SectorDescr.StringToPalette(ColorPalette);
			}
			set
			{
				ColorPalette = SectorDescr.PaletteToString(value);
			}
		
		}

		public Color LightColor
		{
			get
			{
				// White and Empty are returned unchanged; any other colour is lightened with
				// ControlPaint.Light.
				if (BarsColor == Color.White || BarsColor == Color.Empty)
					return BarsColor;

				return ControlPaint.Light(BarsColor);
			}
		}

		/// <summary>
		/// The base version writes only the settings inside a "Charts" element, with no chart
		/// items.
		/// </summary>
		public virtual bool WriteXmlReport(XmlWriter writer)
		{
			writer.WriteStartElement("Charts");
			bool bRes = WriteXmlChartSettings(writer);
			writer.WriteEndElement ();
			return bRes;
		}

		/// <summary>
		/// Must run right after WriteStartElement, because attributes have to come before any child
		/// element. The colour is stored as an ARGB int, which FillFromXml turns back into a colour
		/// with Color.FromArgb.
		/// </summary>
		protected bool WriteXmlChartSettings(XmlWriter writer)
		{
			try
			{
                writer.WriteAttributeString("ColorPalette", ColorPalette);
                writer.WriteStartAttribute("BarsOneColor");
                writer.WriteValue(BarsOneColor);
                writer.WriteEndAttribute();
                writer.WriteStartAttribute("BarsColor");
                writer.WriteValue(BarsColor.ToArgb());
                writer.WriteEndAttribute();

                // The attribute is left out when the text is empty; FillFromXml then resets the
                // text to "", so an empty value survives a save and load.
                if (m_PieGrSectorsGr != "")
                    writer.WriteAttributeString("PieGrSectorsGr", m_PieGrSectorsGr);

                return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Files older than version 2 may use the "SnapShotCharts" name instead. Returns null when
		/// neither element exists or the settings fail to parse. Chart items are not loaded here.
		/// </summary>
		public static ChartsBase CreateFromXml(XmlNode node, int nVersion)
		{
			XmlNode nodeCharts = node.SelectSingleNode("Charts");

			if(nodeCharts == null && nVersion < 2)
				nodeCharts = node.SelectSingleNode("SnapShotCharts");
			
			if (nodeCharts == null)
					return null;

			ChartsBase ssc = new ChartsBase ();

			if (ssc.FillFromXml(nodeCharts))
				return ssc;

			return null;

		}

		/// <summary>
		/// Reads the bar style flags, fills the settings, then replaces Charts with one ChartItem
		/// per child named sChart. Parse errors in the flags or chart numbers are not caught here;
		/// ChartsDiv.CreateFromXml catches them.
		/// </summary>
		protected static bool CreateChartFromXml(XmlNode nodeCharts, String sChart, ref ChartsBase ssc)
		{
			XmlAttribute nodeAttr;

			bool bBarsCylinder = false;
			bool bBarsHorizintal = false;
			
			nodeAttr = (XmlAttribute)nodeCharts.Attributes.GetNamedItem("BarsCylinder");
			if (nodeAttr != null)
				bBarsCylinder = bool.Parse(nodeAttr.Value);
			nodeAttr = (XmlAttribute)nodeCharts.Attributes.GetNamedItem("BarsHorisontal");
			if (nodeAttr != null)
				bBarsHorizintal = bool.Parse(nodeAttr.Value);
			
			if (!ssc.FillFromXml(nodeCharts))
				return false ;

			XmlNodeList  listSnapShotCharts = nodeCharts.SelectNodes (sChart);

		
			// Clearing happens only after the settings parsed, so a settings failure leaves the
			// existing charts in place.
			ssc.Charts.Clear ();

			foreach (XmlNode nodeChart in listSnapShotCharts)
			{
				ChartItem pi = ChartItem.CreateFromXmlReport(nodeChart, bBarsCylinder, bBarsHorizintal );
				 nodeAttr = (XmlAttribute)nodeChart.Attributes.GetNamedItem("ChartNumber");
				int nIndex = 0;
				// A missing ChartNumber uses the count plus one. A repeated number makes Add
				// throw.
				if (nodeAttr != null)
					nIndex = int.Parse(nodeAttr.Value);
				else
					nIndex = ssc.Charts.Count + 1;
				ssc.Charts.Add(nIndex, pi);
			}
			return true;
		}
			
		/// <summary>
		/// Attributes that are missing keep their current values, except PieGrSectorsGr, which
		/// resets to "". A parse error returns false and can leave earlier fields already changed.
		/// </summary>
		protected bool FillFromXml (XmlNode nodeCharts)
		{
			try
			{
				XmlAttribute nodeAttr = (XmlAttribute)nodeCharts.Attributes.GetNamedItem("ColorPalette");
				if(nodeAttr != null)
					ColorPalette = nodeAttr.Value;

				nodeAttr = (XmlAttribute)nodeCharts.Attributes.GetNamedItem("BarsOneColor");
				if(nodeAttr != null)
					BarsOneColor = bool.Parse(nodeAttr.Value);
                nodeAttr = (XmlAttribute)nodeCharts.Attributes.GetNamedItem("BarsColor");
                if (nodeAttr != null)
                {
                    int i = int.Parse(nodeAttr.Value);
                    BarsColor = Color.FromArgb(i);
                }
                nodeAttr = (XmlAttribute)nodeCharts.Attributes.GetNamedItem("PieGrSectorsGr");
                if (nodeAttr != null)
                    m_PieGrSectorsGr = nodeAttr.Value.ToString();
                else
                    m_PieGrSectorsGr = "";
				return true;
			}
			catch
			{
				return false;
			}
		}
		
		
		/// <summary>
		/// Charts are numbered 1, 2, ... in key order, so stored keys 2 and 7 are written back as 1
		/// and 2. If the settings fail, the element is closed before returning false.
		/// </summary>
		protected bool WriteXmlReport (XmlWriter writer, String sCharts, String sChart)
		{
			try
			{
				writer.WriteStartElement(sCharts);

						if ( !WriteXmlChartSettings(writer))
						{
							writer.WriteEndElement();
							return false;
						}

						writer.WriteAttributeString ("Count", Charts.Count.ToString());
			
						int nIntChart = 0;

						foreach (DictionaryEntry chr in Charts)
						{
							ChartItem snapchrt = (ChartItem)chr.Value;
							nIntChart += 1;
							writer.WriteStartElement(sChart);
							writer.WriteAttributeString ("ChartNumber", nIntChart.ToString());
							snapchrt.WriteXmlReport(writer);
							writer.WriteEndElement();
						}
			
				writer.WriteEndElement ();

				return true ;
			}
			catch
			{
				return false ;
			}
	
		}
	}
}
