/*
 * Custom FarPoint Spread cell types that draw graphics in place of plain text. GradientCellType
 * fills the cell with a two-part horizontal color gradient and writes the cell text, boxed, inside
 * one of up to ten equal segments chosen by ActivePart. RankCellType paints five colored blocks
 * and writes a value of "1" to "5" in the matching block. ScoreCellType writes a title on the left
 * and hands the value to a new ScoreButtonCellType, which paints it as a button in a square at the
 * right edge. Each PaintCell scales the font by zoomFactor when that factor is not 1.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;

namespace DorteRo.KeyStats.DorveraAlphaScores
{
	#region Gradient CellType

	/// <summary>
	/// Cell type that draws a gradient bar and marks one segment of it with the cell text inside a
	/// black box.
	/// </summary>
	public class GradientCellType : TextCellType
	{

		#region Miembros de datos

		private System.Drawing.Color topColor = System.Drawing.Color.DarkGreen;
		private System.Drawing.Color bottomColor = System.Drawing.Color.DarkRed;
		private System.Drawing.Color middleColor = System.Drawing.Color.FromArgb(246, 234, 0);

		/// <summary>
		/// Number of segments the cell is split into; PaintCell divides the cell width by it, so it
		/// must be positive, and values above 10 are rescaled to 10.
		/// </summary>
		private int maxParts = 10;
		/// <summary>
		/// One-based index of the segment that holds the text and the box.
		/// </summary>
		private int activePart = 1;

		#endregion

		#region Propiedades

		public System.Drawing.Color TopColor
		{
			get
			{
				return this.topColor;
			}
			set
			{
				topColor = value;
			}
		}

		public System.Drawing.Color BottomColor
		{
			get
			{
				return this.bottomColor;
			}
			set
			{
				bottomColor = value;
			}
		}

		public System.Drawing.Color MiddleColor
		{
			get
			{
				return this.middleColor;
			}
			set
			{
				this.middleColor = value;
			}
		}

		public int MaxParts
		{
			get
			{
				return this.maxParts;
			}
			set
			{
				this.maxParts = value;
			}
		}

		public int ActivePart
		{
			get
			{
				return this.activePart;
			}
			set
			{
				this.activePart = value;
			}
		}

		#endregion

		#region Método personalizador de celda

		public override void PaintCell(Graphics g,
										Rectangle r,
										Appearance appearance,
										object value,
										bool isSelected,
										bool isLocked,
										float zoomFactor)
		{
			// Splits the cell at its midpoint; r2 starts 2 px left of the midpoint and is 2 px
			// wider, so it overlaps r1. For a width of 100, r1 covers 0 to 50 and r2 covers 48 to
			// 100.
			Rectangle r1 = new Rectangle(r.X, r.Y, r.Width / 2, r.Height);
			Rectangle r2 = new Rectangle(r.X + (r.Width / 2) - 2, r.Y, (r.Width / 2) + 2, r.Height);

			Brush br1 = new LinearGradientBrush(r1, topColor, middleColor, LinearGradientMode.Horizontal);
			Brush br2 = new LinearGradientBrush(r2,
													middleColor,
													bottomColor,
													LinearGradientMode.Horizontal);
			Brush br3 = new LinearGradientBrush(r2,
													middleColor,
													middleColor,
													LinearGradientMode.Horizontal);
			// A 4 px strip centered on the midpoint, filled with the solid middle color; it is
			// filled last so it sits on top of the seam where the two gradients meet.
			Rectangle r3 = new Rectangle((r.X + (r.Width / 2)) - 2, r.Y, 4, r.Height);

			Brush br = new SolidBrush(appearance.ForeColor);

			g.FillRectangle(br1, r1);
			g.FillRectangle(br2, r2);
			g.FillRectangle(br3, r3);

			StringFormat sf = new StringFormat();
			sf.LineAlignment = StringAlignment.Center;

			// Get the value of the cell.
			string cellText = string.Empty;
			if (value != null)
			{
				if (value is string)
				{
					cellText = (string)value;
				}
				else
				{
					cellText = value.ToString();
				}
			}

            // Works on local copies so that rescaling never changes the MaxParts and ActivePart
            // properties.
            int maxPts = maxParts;
            int activePt = activePart;

			sf.Alignment = StringAlignment.Center;

			// Caps the display at ten segments and maps ActivePart onto that range in proportion
			// to MaxParts.
			if (maxParts > 10)
			{
			    maxPts = 10;

				if (activePt > 0)
				{
                    // Example: ActivePart 37 with MaxParts 40 gives (36*10)/40+1 = 10, so the last
                    // of ten segments is marked. Values are scaled by MaxParts.
                    activePt = ((activePt - 1) * 10 / maxParts) + 1;
				}
				else
				{
                    // A non-positive ActivePart becomes 0.
                    activePt = 0;
				}
			}

			SizeF textSize = g.MeasureString(cellText, appearance.Font);
			Font textFont = appearance.Font;
			// Segment width uses integer division: a width of 200 with 10 segments gives 20, so
			// ActivePart 3 places the text and box at r.X + 40.
			int widthBox = r.Width / maxPts;

			// Builds a scaled font so that the text grows and shrinks with the sheet zoom.
			if (zoomFactor != 1f)
			{
				float textSz = textFont.Size * zoomFactor;
				textFont = new Font(textFont.FontFamily, textSz, textFont.Style);
			}

			// The text is centered, both ways, inside the active segment's rectangle.
			g.DrawString(cellText, textFont, br, new RectangleF(r.X + (widthBox * (activePt - 1)),
									r.Y, widthBox, r.Height), sf);

			g.DrawRectangle(new Pen(Brushes.Black), new Rectangle(r.X + (widthBox * (activePt - 1)), r.Y + 1,
									widthBox, r.Height - 2));

			br1.Dispose();
			br2.Dispose();
			br.Dispose();
		}

		#endregion
	}

	#endregion

	#region Rank CellType

	/// <summary>
	/// Cell type that shows a rank from 1 to 5 as white text on one of five colored blocks.
	/// </summary>
	public class RankCellType : TextCellType
	{

		#region Miembros de datos

		private System.Drawing.Color color1 = System.Drawing.Color.LimeGreen;
		private System.Drawing.Color color2 = System.Drawing.Color.DarkGreen;
        private System.Drawing.Color color3 = System.Drawing.Color.DarkOrange;
        private System.Drawing.Color color4 = System.Drawing.Color.DarkRed;
		private System.Drawing.Color color5 = System.Drawing.Color.Red;

		#endregion

		#region Método personalizador de celda

		public override void PaintCell(Graphics g,
										Rectangle r,
										Appearance appearance,
										object value,
										bool isSelected,
										bool isLocked,
										float zoomFactor)
		{

			// Each block is a fifth of the width minus 2 px, leaving 2 px gaps. A width of 100
			// gives blocks 18 wide at offsets 0, 20, 40, 60 and 80.
			int rWidth = r.Width / 5 - 2;

			Rectangle r1 = new Rectangle(r.X, r.Y, rWidth, r.Height);
			Rectangle r2 = new Rectangle(r.X + rWidth + 2, r.Y, rWidth, r.Height);
			Rectangle r3 = new Rectangle(r.X + ((rWidth + 2) * 2), r.Y, rWidth, r.Height);
			Rectangle r4 = new Rectangle(r.X + ((rWidth + 2) * 3), r.Y, rWidth, r.Height);
			Rectangle r5 = new Rectangle(r.X + ((rWidth + 2) * 4), r.Y, rWidth, r.Height);

			// The whole cell is painted white first, so the gaps between the blocks show white.
			SolidBrush sb = new SolidBrush(System.Drawing.Color.White);
			g.FillRectangle(sb, r);
			sb.Dispose();

			sb = new SolidBrush(color1);
			g.FillRectangle(sb, r1);
			sb.Dispose();

			sb = new SolidBrush(color2);
			g.FillRectangle(sb, r2);
			sb.Dispose();

			sb = new SolidBrush(color3);
			g.FillRectangle(sb, r3);
			sb.Dispose();

			sb = new SolidBrush(color4);
			g.FillRectangle(sb, r4);
			sb.Dispose();

			sb = new SolidBrush(color5);
			g.FillRectangle(sb, r5);
			sb.Dispose();

			StringFormat sf = new StringFormat();
			sf.LineAlignment = StringAlignment.Center;
			sf.Alignment = StringAlignment.Center;

			// Get the value of the cell.
			string cellText = string.Empty;
			// A null value leaves the text empty.
			if (value is string)
			{
				cellText = (string)value;
			}
			else if (value != null)
			{
				cellText = value.ToString();
			}

			Font textFont = appearance.Font;
			if (zoomFactor != 1f)
			{
				float textSz = textFont.Size * zoomFactor;
				textFont = new Font(textFont.FontFamily, textSz, textFont.Style);
			}

			// White text, so it contrasts with the colored block it is drawn on.
			Brush br = new SolidBrush(System.Drawing.Color.White);
			RectangleF rf = RectangleF.Empty;

			// Only the exact strings "1" to "5" choose a block; any other text leaves rf as
			// RectangleF.Empty.
			switch (cellText)
			{
				case "1":
					rf = new RectangleF(r1.X, r1.Y, r1.Width, r1.Height);
					break;
				case "2":
					rf = new RectangleF(r2.X, r2.Y, r2.Width, r2.Height);
					break;
				case "3":
					rf = new RectangleF(r3.X, r3.Y, r3.Width, r3.Height);
					break;
				case "4":
					rf = new RectangleF(r4.X, r4.Y, r4.Width, r4.Height);
					break;
				case "5":
					rf = new RectangleF(r5.X, r5.Y, r5.Width, r5.Height);
					break;
			}

			g.DrawString(cellText, textFont, br, rf, sf);

			br.Dispose();
		}

		#endregion
	}
	#endregion

	#region Score CellType

	#region Score Button CellType

	/// <summary>
	/// Button cell type that always paints its content centered, whatever alignment the caller's
	/// appearance holds.
	/// </summary>
	public class ScoreButtonCellType : ButtonCellType
	{

		#region Método personalizador de celda

		public override void PaintCell(Graphics g,
										Rectangle r,
										Appearance appearance,
										object value,
										bool isSelected,
										bool isLocked,
										float zoomFactor)
		{

			// Saves the caller's alignment and restores it after the base paint, so the forced
			// centering is not left on the appearance object that was passed in.
			CellHorizontalAlignment hAlign = appearance.HorizontalAlignment;
			appearance.HorizontalAlignment = CellHorizontalAlignment.Center;

			base.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);

			appearance.HorizontalAlignment = hAlign;
		}

		#endregion
	}

	#endregion

	#region Score CellType

	/// <summary>
	/// Cell type that draws a colored title on the left and the cell value as a button in a square
	/// at the right edge.
	/// </summary>
	public class ScoreCellType : TextCellType
	{

		#region Miembros de datos

		private System.Drawing.Color titleColor = System.Drawing.Color.Green;
		/// <summary>
		/// Exposed as ItIsLongTitle; when true, PaintCell draws LongTitle aligned to the near edge,
		/// otherwise ShortTitle centered.
		/// </summary>
		private bool wideTitle = true;
		private string longTitle = string.Empty;
		private string shortTitle = string.Empty;

		#endregion

		#region Propiedades

		public System.Drawing.Color TitleColor
		{
			get
			{
				return this.titleColor;
			}
			set
			{
				this.titleColor = value;
			}
		}

		public bool ItIsLongTitle
		{
			get
			{
				return this.wideTitle;
			}
			set
			{
				this.wideTitle = value;
			}
		}

		public string LongTitle
		{
			get
			{
				return this.longTitle;
			}
			set
			{
				this.longTitle = value;
			}
		}

		public string ShortTitle
		{
			get
			{
				return this.shortTitle;
			}
			set
			{
				this.shortTitle = value;
			}
		}

		#endregion

		#region Método personalizador de celda

		public override void PaintCell(Graphics g,
										Rectangle r,
										Appearance appearance,
										object value,
										bool isSelected,
										bool isLocked,
										float zoomFactor)
		{
			// The right-hand square has a side equal to the cell height, and the title gets the
			// remaining width. A 120x20 cell gives a title area 100 wide and a 20x20 button at r.X
			// + 101.
			Rectangle r1 = new Rectangle(r.X, r.Y, r.Width - r.Height, r.Height);
			Rectangle r2 = new Rectangle(r.X + r.Width - r.Height + 1, r.Y, r.Height, r.Height);

			// Clears the whole cell to white before the title and the button are drawn on it.
			SolidBrush sb = new SolidBrush(System.Drawing.Color.White);
			g.FillRectangle(sb, r);
			sb.Dispose();

			StringFormat sf = new StringFormat();
			sf.LineAlignment = StringAlignment.Center;

			sf.Alignment = (wideTitle) ? StringAlignment.Near : StringAlignment.Center;

			string title;

			if (wideTitle)
			{
				title = longTitle;
			}
			else
			{
				title = shortTitle;
			}

			Font titleFont = appearance.Font;
			if (zoomFactor != 1f)
			{
				float titleSz = titleFont.Size * zoomFactor;
				titleFont = new Font(titleFont.FontFamily, titleSz, titleFont.Style);
			}

			Brush titleBr = new SolidBrush(titleColor);
			RectangleF titleRect = RectangleF.Empty;
			titleRect = new RectangleF(r1.X, r1.Y, r1.Width, r1.Height);

			g.DrawString(title, titleFont, titleBr, titleRect, sf);

			titleBr.Dispose();

			// Get the value of the cell.
			string cellText = string.Empty;
			// A null value leaves the text empty.
			if (value is string)
			{
				cellText = (string)value;
			}
			else if (value != null)
			{
				cellText = value.ToString();
			}

			// Ahora ya tenemos lo que vamos a mostrar. Procede a pintarlo
			ScoreButtonCellType button = new ScoreButtonCellType();
			button.Text = cellText;
			// Paint it
			button.PaintCell(g, r2, appearance, cellText, isSelected, isLocked, zoomFactor);
		}

		#endregion
	}

	#endregion

	#endregion
}
