using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using ZBaseWrapper;

namespace Tests.ZBaseWrapper
{
	public class PlatformInvokeTests
	{
		[Fact]
		public void WindowCopyGivesTheWindowPicture()
		{
			using(Form form = new Form())
			{
				Panel panel = new Panel();
				panel.BackColor = Color.Red;
				panel.Size = new Size(40, 30);
				form.Controls.Add(panel);
				form.Show();
				Application.DoEvents();

				// The sequence the programs use to print a view (GetImageFromHandle).
				IntPtr windowDC = PlatformInvokeUSER32.GetDC(panel.Handle);
				IntPtr memoryDC = PlatformInvokeGDI32.CreateCompatibleDC(windowDC);
				IntPtr bitmap = PlatformInvokeGDI32.CreateCompatibleBitmap(windowDC, 40, 30);
				IntPtr old = PlatformInvokeGDI32.SelectObject(memoryDC, bitmap);
				Assert.True(PlatformInvokeGDI32.BitBlt(memoryDC, 0, 0, 40, 30, windowDC, 0, 0, (int)TernaryRasterOperations.SRCCOPY));
				PlatformInvokeGDI32.SelectObject(windowDC, old);
				PlatformInvokeGDI32.DeleteDC(memoryDC);
				PlatformInvokeUSER32.ReleaseDC(panel.Handle, windowDC);
				using(Bitmap picture = Image.FromHbitmap(bitmap))
				{
					PlatformInvokeGDI32.DeleteObject(bitmap);
					Assert.Equal(40, picture.Width);
					Assert.Equal(Color.Red.ToArgb(), picture.GetPixel(20, 15).ToArgb());
				}
			}
		}
	}
}
