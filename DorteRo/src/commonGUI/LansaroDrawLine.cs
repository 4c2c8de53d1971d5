/*
 * Extends the chart's line-drawing tool so that its lines can be written to an XML string and
 * rebuilt from one. GetDescription walks Lines and writes each entry's kind and end points.
 * RestoreFromDescription empties Lines and builds a new item for each child of the root element.
 * Both methods read the shared holder. When its scale is nonzero, Y values are shifted down by the
 * sum of its two deltas on the way out and shifted back on the way in, so a string holds Y values
 * with that offset removed.
 */
using System;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart;
using DorteRo.BaseControls;

using System.Xml;
using System.Text;

namespace DorteRo.commonGUI
{
    public class LansaroDrawLine : DrawLine
    {
        /// <summary>
        /// Supplies the scale and the two deltas for the Y shift. It must be assigned before lines
        /// with Y values are written or read.
        /// </summary>
        public BaseHolderControl holder;

        public LansaroDrawLine()
            :
            base()
        {
        }

        public LansaroDrawLine(Steema.TeeChart.Chart c)
            :
            base(c)
        {
        }

        #region methods that are used by external code:      
        /// <summary>
        /// This builds the XML form of all lines, one LansaroDrawLineItem element per entry in
        /// Lines. holder must be set before the call, because the scale adjustment reads it. Every
        /// entry in Lines is cast to LansaroDrawLineItem.
        /// </summary>
        public string GetDescription()
        {
            //<LansaroDrawLineData>
            //    <LansaroDrawLineItem>
            //        <TypeOfDrawLine>
            //            free/horiz/vert/regression
            //        </TypeOfDrawLine>
            //        <StartX>
            //            123456789
            //        </StartX>
            //        <StartY>
            //            123456789, mit Skalenanpassung
            //        </StartY>
            //        <EndX>
            //            123456789
            //        </EndX>
            //        <EndY>
            //            987654321, mit Skalenanpassung
            //        </EndY>
            //    </LansaroDrawLineItem>
            //</LansaroDrawLineData>

            StringBuilder sb = new StringBuilder();
            sb.Append("<LansaroDrawLineData>");

            // An empty Lines gives just the empty root element, and holder is then not read at
            // all.
            for (int i = 0; i < Lines.Count; i++)
            {
                sb.Append("<LansaroDrawLineItem>");
                // The enum member's name, such as horiz, is written, and RestoreFromDescription
                // parses that name back.
                sb.AppendFormat("<TypeOfDrawLine>{0}</TypeOfDrawLine>", ((LansaroDrawLineItem)Lines[i]).typeOfDrawLine.ToString());
                sb.AppendFormat("<StartX>{0}</StartX>", Lines[i].StartPos.X.ToString());
                // With a nonzero scale, commonDeltaPanelOne 5 and standardDelta 2, a StartPos.Y of
                // 100 is stored as 93. With a zero scale, 100 is stored unchanged.
                double startY = (int)holder.GetScale() == 0 ? Lines[i].StartPos.Y : (Lines[i].StartPos.Y - holder.commonDeltaPanelOne - holder.standardDelta);  // Skalenanpassung              
                sb.AppendFormat("<StartY>{0}</StartY>", startY.ToString());
                sb.AppendFormat("<EndX>{0}</EndX>", Lines[i].EndPos.X.ToString());
                double endY = (int)holder.GetScale() == 0 ? Lines[i].EndPos.Y : (Lines[i].EndPos.Y - holder.commonDeltaPanelOne - holder.standardDelta);  // Skalenanpassung              
                sb.AppendFormat("<EndY>{0}</EndY>", endY.ToString());
                sb.Append("</LansaroDrawLineItem>");
            }

            sb.Append("</LansaroDrawLineData>");

            return sb.ToString();
        }

        public void RestoreFromDescription(string description)
        {
            // Lines is emptied first, so a null description, a root with another name or a failed
            // parse all leave no lines.
            Lines.Clear();

            if (description != null)
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(description);

                    // Only a root element named LansaroDrawLineData is accepted. Any other root
                    // yields no lines and raises no error.
                    XmlNodeList lansaroDrawLineDataNode = doc.SelectNodes("LansaroDrawLineData");
                    if (lansaroDrawLineDataNode.Count > 0)
                    {
                        XmlNode primaryNode = lansaroDrawLineDataNode[0];
                        if (primaryNode.HasChildNodes)
                        {
                            // Every child node of the root is taken as one item, whatever its
                            // name.
                            for (int i = 0; i < primaryNode.ChildNodes.Count; i++)
                            {
                                // Passing this tool as owner gives the item this tool's pen color
                                // for its handles.
                                LansaroDrawLineItem item = new LansaroDrawLineItem(this);
                                XmlNode lansaroDrawLineItemNode = primaryNode.ChildNodes[i];

                                XmlNode typeOfDrawLineNode = lansaroDrawLineItemNode.SelectSingleNode("TypeOfDrawLine");
                                // A missing or empty type leaves the field at its default, free.
                                if (typeOfDrawLineNode != null && typeOfDrawLineNode.InnerText.Trim().Length > 0)
                                {
                                    // A text that is not a member name becomes regression. The
                                    // match is case-sensitive, and a number such as 1 is not
                                    // accepted as a name.
                                    item.typeOfDrawLine = Enum.IsDefined(typeof(LansaroDrawLineItem.TypeOfDrawLine), typeOfDrawLineNode.InnerText.Trim()) ? (LansaroDrawLineItem.TypeOfDrawLine)Enum.Parse(typeof(LansaroDrawLineItem.TypeOfDrawLine), typeOfDrawLineNode.InnerText.Trim()) : LansaroDrawLineItem.TypeOfDrawLine.regression;
                                }

                                // NaN marks a value that was not found. StartPos is set only when
                                // both X and the shifted Y were read; otherwise the item keeps its
                                // constructed start.
                                double x1 = Double.NaN;
                                double y1 = Double.NaN;
                                XmlNode startXNode = lansaroDrawLineItemNode.SelectSingleNode("StartX");
                                if (startXNode != null && startXNode.InnerText.Trim().Length > 0)
                                {
                                    x1 = Convert.ToDouble(startXNode.InnerText.Trim());
                                }
                                XmlNode startYNode = lansaroDrawLineItemNode.SelectSingleNode("StartY");
                                double y1new = Double.NaN;
                                if (startYNode != null && startYNode.InnerText.Trim().Length > 0)
                                {
                                    y1 = Convert.ToDouble(startYNode.InnerText.Trim());
                                    if (!Double.IsNaN(y1))
                                    {
                                        // This reverses the write-side shift. A stored 93 with
                                        // deltas 5 and 2 gives 100 again, provided holder's values
                                        // have not changed since the string was written.
                                        y1new = (int)holder.GetScale() == 0 ? y1 : (y1 + holder.commonDeltaPanelOne + holder.standardDelta);    // Skalenanpassung
                                    }
                                }
                                if (!Double.IsNaN(x1) && !Double.IsNaN(y1new))
                                {
                                    item.StartPos = new PointDouble(x1, y1new);
                                }

                                // The end point follows the same rules as the start point.
                                double x2 = Double.NaN;
                                double y2 = Double.NaN;
                                XmlNode endXNode = lansaroDrawLineItemNode.SelectSingleNode("EndX");
                                if (endXNode != null && endXNode.InnerText.Trim().Length > 0)
                                {
                                    x2 = Convert.ToDouble(endXNode.InnerText.Trim());
                                }
                                XmlNode endYNode = lansaroDrawLineItemNode.SelectSingleNode("EndY");
                                double y2new = Double.NaN;
                                if (endYNode != null && endYNode.InnerText.Trim().Length > 0)
                                {
                                    y2 = Convert.ToDouble(endYNode.InnerText.Trim());
                                    if (!Double.IsNaN(y2))
                                    {
                                        y2new = (int)holder.GetScale() == 0 ? y2 : (y2 + holder.commonDeltaPanelOne + holder.standardDelta);    // Skalenanpassung
                                    }
                                }
                                if (!Double.IsNaN(x2) && !Double.IsNaN(y2new))
                                {
                                    item.EndPos = new PointDouble(x2, y2new);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // A malformed document or number throws out of the loop. Clearing here
                    // discards anything added before the failure, so a restore gives either every
                    // line or none.
                    Lines.Clear();
                }
            }
        }
        #endregion
    }
}
