/*
 * Represents one drawn line of the LansaroDrawLine tool, tagged with a kind and carrying its own
 * color. DrawHandles paints enlarged filled markers at the line's two end points, but only where
 * they overlap the chart area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart;
using DorteRo.BaseControls;


namespace DorteRo.commonGUI
{
    public class LansaroDrawLineItem : DrawLineItem
    {
        /// <summary>
        /// The kinds are stored by name in the XML description. Regression is also the fallback for
        /// unrecognised names.
        /// </summary>
        public enum TypeOfDrawLine
        {
            free = 0,
            vert = 1,
            horiz = 2,
            regression = 3,
        }

        public TypeOfDrawLine typeOfDrawLine;
        /// <summary>
        /// This is the handle fill color. It stays red unless the owner constructor replaces it
        /// with the owner's pen color.
        /// </summary>
        private Color color = Color.Red;
        public PointDouble initStart = PointDouble.Empty;
        public PointDouble initEnd = PointDouble.Empty;


        public LansaroDrawLineItem()
            :
            base()
        {
        }

        public LansaroDrawLineItem(DrawLine owner)
            :
            base(owner)
        {
            color = owner.Pen.Color;
        }

        public void DrawHandles()
        {
            SolidBrush br = null;
            try
            {
                Rectangle chartRect = Pen.Chart.ChartRect;

                Rectangle rectEnd = EndHandle;
                // Each handle is grown by 2 pixels on every side. For example, a 6x6 handle at
                // (10,10) becomes 10x10 at (8,8).
                Rectangle endXin10 = new Rectangle(rectEnd.X, rectEnd.Y, rectEnd.Width, rectEnd.Height);
                endXin10.Offset(-2, -2);
                endXin10.Width += 4;
                endXin10.Height += 4;

                Rectangle rectStart = StartHandle;
                Rectangle startXin10 = new Rectangle(rectStart.X, rectStart.Y, rectStart.Width, rectStart.Height);
                startXin10.Offset(-2, -2);
                startXin10.Width += 4;
                startXin10.Height += 4;

                br = new SolidBrush(color);
                // A marker is drawn only if it overlaps the chart rectangle, so handles lying
                // outside it are skipped.
                if (Rectangle.Intersect(chartRect, endXin10) != Rectangle.Empty)
                {
                    // The outline is drawn first, then the fill. The outline call takes right and
                    // bottom, while the fill call takes width and height.
                    Pen.Chart.Graphics3D.Rectangle(endXin10.Left, endXin10.Top, endXin10.Right, endXin10.Bottom);
                    Pen.Chart.Graphics3D.FillRectangle(br, endXin10.X, endXin10.Y, endXin10.Width, endXin10.Height);
                }
                if (Rectangle.Intersect(chartRect, startXin10) != Rectangle.Empty)
                {
                    Pen.Chart.Graphics3D.Rectangle(startXin10.Left, startXin10.Top, startXin10.Right, startXin10.Bottom);
                    Pen.Chart.Graphics3D.FillRectangle(br, startXin10.X, startXin10.Y, startXin10.Width, startXin10.Height);
                }

                br.Dispose();
                br = null;
            }
            catch (Exception)
            {
                // Any drawing error is swallowed here, but the brush is still disposed. The null
                // check skips a brush that was never created or was already disposed.
                if (br != null)
                {
                    br.Dispose();
                }
            }
        }


    }
}
