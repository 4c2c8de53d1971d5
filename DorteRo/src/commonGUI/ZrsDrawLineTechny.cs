/*
 * Provides a chart line-drawing tool whose lines can be saved to and loaded from an XML string,
 * plus a line item that records its drawing type and draws enlarged handles. GetDescription writes
 * each line's type and endpoints. RestoreFromDescription reads them back. Both methods shift Y
 * values by the same holder offsets in opposite directions, so a save followed by a restore gives
 * back the original positions. Both use the holder field, which must be assigned before either is
 * called.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

using DorteRo;
using DorteRo.BaseControls;

namespace DorteRo.commonGUI
{
	/// <summary> Draw Line Tool. Allows free/vertical/horizontal manual drawing. </summary>
	public class ZrsDrawLineTechny : DrawLine
	{
		/// <summary>
		/// Supplies the scale mode and the two Y offsets used when saving and loading; neither
		/// method checks it for null.
		/// </summary>
		public BaseHolderControl holder;

		/// <summary> Constructors </summary>
		///
		public ZrsDrawLineTechny()
			: base()
		{
		}

		public ZrsDrawLineTechny(Chart c)
			: base(c)
		{
		}

		/// <summary>
		/// Each line is cast to ZrsDrawLineItemTechny, so every entry in Lines must be of that
		/// type.
		/// </summary>
		public String GetDescription()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("<ZrsDrawLineData>");
				
			for (int i = 0; i < Lines.Count; ++i)
			{
				sb.Append("<ZrsDrawLineItemTechny>");
				sb.AppendFormat("<TypeOfDrawLine>{0}</TypeOfDrawLine>",((ZrsDrawLineItemTechny)Lines[i]).typeOfDrawLine.ToString());
				sb.AppendFormat("<StartX>{0}</StartX>",Lines[i].StartPos.X.ToString());
				// When the scale is nonzero, both offsets are removed; with commonDeltaPanelOne
				// 10, standardDelta 5 and StartPos.Y 100, the saved StartY is 85.
				double Ysp = (int)holder.GetScale()==0?Lines[i].StartPos.Y:(Lines[i].StartPos.Y - holder.commonDeltaPanelOne-holder.standardDelta);
				sb.AppendFormat("<StartY>{0}</StartY>",Ysp.ToString());
				sb.AppendFormat("<EndX>{0}</EndX>",Lines[i].EndPos.X.ToString());
				double Yex = (int)holder.GetScale()==0?Lines[i].EndPos.Y:(Lines[i].EndPos.Y - holder.commonDeltaPanelOne-holder.standardDelta);
				sb.AppendFormat("<EndY>{0}</EndY>",Yex.ToString());
				sb.Append("</ZrsDrawLineItemTechny>");
			}
			
			sb.Append("</ZrsDrawLineData>");

			return sb.ToString();
		}

		/// <summary>
		/// Any existing lines are discarded first; if parsing fails anywhere, the catch clears
		/// Lines again, so no partial result is kept.
		/// </summary>
		public void RestoreFromDescription(String description)
		{
			Lines.Clear();
			if(description!=null)
			{
				try
				{
					//
					// load doc in dom
					//
					System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
					// With no resolver, the document cannot load external entities or DTDs.
					doc.XmlResolver = null;
					doc.LoadXml(description);
					
					//
					// load nodes
					//
					System.Xml.XmlNodeList parentNodes = doc.SelectNodes("ZrsDrawLineData");
					if(parentNodes.Count > 0)
					{
						System.Xml.XmlNode parentNode = parentNodes[0];
						//
						if(parentNode.HasChildNodes)
						{
							for(int i = 0;i < parentNode.ChildNodes.Count;++i)
							{
								ZrsDrawLineItemTechny pShape = new ZrsDrawLineItemTechny(this);
								//
								System.Xml.XmlNode childNode = parentNode.ChildNodes[i];
								// type of drawline
								System.Xml.XmlNode nodeParam = childNode.SelectSingleNode("TypeOfDrawLine");
								if(nodeParam != null)
								{
									if(nodeParam.InnerText.Trim().Length > 0)
									{
										// Any text that is not a TypeOfDrawLine name maps to regression.
										string typeText = nodeParam.InnerText.Trim();
										// Enum.IsDefined is case-sensitive, so "Free" is not
										// matched.
										pShape.typeOfDrawLine = Enum.IsDefined(typeof(ZrsDrawLineItemTechny.TypeOfDrawLine), typeText)?(ZrsDrawLineItemTechny.TypeOfDrawLine)Enum.Parse(typeof(ZrsDrawLineItemTechny.TypeOfDrawLine), typeText):ZrsDrawLineItemTechny.TypeOfDrawLine.regression;
									}
								}

								// start
								double X_startpos = double.NaN;
								double Y_startpos = double.NaN;
								nodeParam = childNode.SelectSingleNode("StartX");
								if(nodeParam != null)
								{
									if(nodeParam.InnerText.Trim().Length > 0)
									{
										X_startpos = Convert.ToDouble(nodeParam.InnerText.Trim());
									}
								}
								nodeParam = childNode.SelectSingleNode("StartY");
								double Y_pstartpos = double.NaN;
								if(nodeParam != null)
								{
									if(nodeParam.InnerText.Trim().Length > 0)
									{
										Y_startpos = Convert.ToDouble(nodeParam.InnerText.Trim());
										if(!double.IsNaN(Y_startpos))
										{
											// This is the reverse of the shift in GetDescription:
											// a saved 85 with offsets 10 and 5 becomes 100 again.
											Y_pstartpos = (int)holder.GetScale()==0?Y_startpos:(Y_startpos + holder.commonDeltaPanelOne+holder.standardDelta);
										}
									}
								}
								// The start point is set only when both coordinates are present
								// and numeric; otherwise the item keeps its default StartPos.
								if(!double.IsNaN(X_startpos) && !double.IsNaN(Y_pstartpos))
								{
									pShape.StartPos = new PointDouble(X_startpos,Y_pstartpos);
								}

								// end
								X_startpos = double.NaN;
								Y_startpos = double.NaN;
								nodeParam = childNode.SelectSingleNode("EndX");
								if(nodeParam != null)
								{
									if(nodeParam.InnerText.Trim().Length > 0)
									{
										X_startpos = Convert.ToDouble(nodeParam.InnerText.Trim());
									}
								}
								nodeParam = childNode.SelectSingleNode("EndY");
								Y_pstartpos = double.NaN;
								if(nodeParam != null)
								{
									if(nodeParam.InnerText.Trim().Length > 0)
									{
										Y_startpos = Convert.ToDouble(nodeParam.InnerText.Trim());
										if(!double.IsNaN(Y_startpos))
										{
											Y_pstartpos = (int)holder.GetScale()==0?Y_startpos:(Y_startpos + holder.commonDeltaPanelOne+holder.standardDelta);
										}
									}
								}
								if(!double.IsNaN(X_startpos) && !double.IsNaN(Y_pstartpos))
								{
									pShape.EndPos = new PointDouble(X_startpos,Y_pstartpos);
								}
							}//for loop
						}//if hasChildren
					}//if parent node count
				}
				catch(Exception)
				{
					Lines.Clear();
				}
			}
		}
	}


	/// <summary> Allows storing the information required to create specific Lines </summary>
	public class ZrsDrawLineItemTechny : DrawLineItem
	{
		/// <summary>
		/// On load, unknown type text maps to regression instead of failing.
		/// </summary>
		public enum TypeOfDrawLine
		{
			free,
			vert,
			horiz,
			regression
		}

		public TypeOfDrawLine typeOfDrawLine = TypeOfDrawLine.free;

		/// <summary>
		/// Fill colour for the handles; red unless the owner constructor replaces it.
		/// </summary>
		private Color color = Color.Red;

		public PointDouble initStart = PointDouble.Empty;

		public PointDouble initEnd = PointDouble.Empty;

		/// <summary> Constructors </summary>
		public ZrsDrawLineItemTechny()
			: base()
		{
		}

		public ZrsDrawLineItemTechny(DrawLine owner)
			: base(owner)
		{
			// Handles take the owning tool's current pen colour at construction; later pen changes
			// do not update them.
			color = owner.Pen.Color;
		}

		public void DrawHandles()
		{
			// Ensure we don't draw outside of chart rectangle.
			System.Drawing.SolidBrush handleBrush = null;
			try
			{
				System.Drawing.Rectangle chartRectRect = Pen.Chart.ChartRect;
				System.Drawing.Rectangle eHandle = EndHandle;
				System.Drawing.Rectangle end = new System.Drawing.Rectangle(eHandle.X, eHandle.Y, eHandle.Width, eHandle.Height);
				// Together with the size change below, this grows each handle by 2 pixels on every
				// side, so a 6x6 handle becomes 10x10 around the same centre.
				end.Offset(-2, -2);
				end.Width += 4;
				end.Height += 4;
				
				System.Drawing.Rectangle sHandle = StartHandle;
				System.Drawing.Rectangle start = new System.Drawing.Rectangle(sHandle.X, sHandle.Y, sHandle.Width, sHandle.Height);
				start.Offset(-2, -2);
				start.Width += 4;
				start.Height += 4;

				handleBrush = new System.Drawing.SolidBrush(color);
				// A handle is drawn only if it overlaps the chart rectangle at least partly;
				// handles wholly outside it are skipped.
				if (System.Drawing.Rectangle.Intersect(chartRectRect, end) != System.Drawing.Rectangle.Empty)
				{
					// Draws the outline first, then fills the same area with the handle brush.
					Pen.Chart.Graphics3D.Rectangle(end.Left, end.Top, end.Right, end.Bottom);
					Pen.Chart.Graphics3D.FillRectangle(handleBrush, end.X, end.Y, end.Width, end.Height);
				}
				if (System.Drawing.Rectangle.Intersect(chartRectRect, start) != System.Drawing.Rectangle.Empty)
				{
					Pen.Chart.Graphics3D.Rectangle(start.Left, start.Top, start.Right, start.Bottom);
					Pen.Chart.Graphics3D.FillRectangle(handleBrush, start.X, start.Y, start.Width, start.Height);
				}
				// The brush is disposed on the normal path here and in the catch if drawing
				// throws; errors are swallowed, so a failed draw leaves handles missing without
				// reporting anything.
				handleBrush.Dispose();
				handleBrush = null;
			}
			catch (Exception)
			{
				if (handleBrush != null)
				{
					handleBrush.Dispose();
				}
			}
		}
	}
}
