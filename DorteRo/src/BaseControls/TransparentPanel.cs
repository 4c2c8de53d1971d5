/*
 * A Windows Forms panel that adds one extended window style bit when its handle is created and
 * paints its client area in its background colour.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DorteRo.BaseControls
{
	public class TransparentPanel : System.Windows.Forms.Panel	{
//-----------------------------------------------------------------------------
		public TransparentPanel()
		{
		}
//-----------------------------------------------------------------------------
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// OR keeps any extended style bits the base panel already set.
				cp.ExStyle |= 0x20;
				return cp;
			}
		}
//-----------------------------------------------------------------------------
		protected override void OnPaint(PaintEventArgs e)
		{
			using (SolidBrush brush = new SolidBrush(this.BackColor))
			{
				// Covers the whole client rectangle on every paint.
				e.Graphics.FillRectangle(brush, this.ClientRectangle);
			}
		}
//-----------------------------------------------------------------------------
	}
}
