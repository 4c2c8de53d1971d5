/*
 * Paints a spreadsheet text cell with a vertical gradient from TopColor to BottomColor and draws
 * string values centred over it in the appearance's font and fore colour.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace PMReports
{
	class GradientCellType : TextCellType

	{
   
		private Color topColor = SystemColors.ControlLightLight;
		private Color bottomColor = SystemColors.ControlDark;
   
		public Color TopColor
		
		{

			get 
				
			{
				return topColor;
			}
			set
			{
				topColor = value;
			}
		}
   
		public Color BottomColor
		
		{

			get
			{
				return bottomColor;
			}
			set
			{
				bottomColor = value;
			}
		}
   
		public override void PaintCell(Graphics g, Rectangle r, FarPoint.Win.Spread.Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
		{

			// Each paint creates and disposes its own brushes; values that are not strings leave
			// only the gradient, and NoClip lets text extend past the cell rectangle.
			Brush brush = new LinearGradientBrush(r, topColor, bottomColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
			Brush brush1 = new SolidBrush(appearance.ForeColor);

			g.FillRectangle(brush, r);

			StringFormat sf = new StringFormat(StringFormatFlags.NoClip);

			sf.LineAlignment = StringAlignment.Center;
			sf.Alignment = StringAlignment.Center;

			if (value is string)
			{
				g.DrawString((string)(value), appearance.Font, brush1, new RectangleF(r.X, r.Y, r.Width, r.Height), sf);
			}
      
			brush.Dispose();
			brush1.Dispose();
		}
	}
}
