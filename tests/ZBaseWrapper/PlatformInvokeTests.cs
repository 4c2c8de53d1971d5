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
				// A view is a control over controls: its children are in the picture too.
				Panel child = new Panel();
				child.BackColor = Color.Blue;
				child.Bounds = new Rectangle(20, 0, 20, 30);
				panel.Controls.Add(child);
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
					Assert.Equal(Color.Red.ToArgb(), picture.GetPixel(10, 15).ToArgb());
					Assert.Equal(Color.Blue.ToArgb(), picture.GetPixel(30, 15).ToArgb());
				}
			}
		}

		[Fact]
		public void BringingBackAProgramWindowRestoresOwnFormsAndLeavesOthersAlone()
		{
			// The sequence DorteRo runs before handing focus to a program it started (MainForm.4.cs).
			PlatformInvokeUSER32.WINDOWPLACEMENT placement = new PlatformInvokeUSER32.WINDOWPLACEMENT();
			placement.length = System.Runtime.InteropServices.Marshal.SizeOf(typeof(PlatformInvokeUSER32.WINDOWPLACEMENT));
			placement.showCmd = 3; // SW_SHOWMAXIMIZED
			using(Form form = new Form())
			{
				form.Show();
				Application.DoEvents();
				// (Xvfb has no window manager, so the maximized state is not read back here.)
				Assert.True(PlatformInvokeUSER32.SetWindowPlacement(form.Handle, ref placement));
				Assert.False(PlatformInvokeUSER32.IsIconic(form.Handle));
				Assert.True(PlatformInvokeUSER32.SetForegroundWindow(form.Handle));
				Assert.True(PlatformInvokeUSER32.GetGuiResourcesUserCount() > 0);
			}
			// A window of another process (or none: MainWindowHandle of a program without a window).
			Assert.False(PlatformInvokeUSER32.IsIconic(IntPtr.Zero));
			Assert.False(PlatformInvokeUSER32.SetWindowPlacement(IntPtr.Zero, ref placement));
			Assert.False(PlatformInvokeUSER32.SetForegroundWindow(IntPtr.Zero));
		}
	}
}
