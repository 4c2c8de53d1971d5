using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZBaseWrapper
{
	/// <summary>
	/// Raster operations of BitBlt.
	/// </summary>
	public enum TernaryRasterOperations
	{
		SRCCOPY = 0x00CC0020
	}

	/// <summary>
	/// The gdi32 calls of the suite, used to copy a window into a bitmap: GetDC, CreateCompatibleDC,
	/// CreateCompatibleBitmap, SelectObject, BitBlt, then Image.FromHbitmap. On Windows they go to
	/// the system. Elsewhere (Mono) a device context is this program's window handle, the bitmap
	/// handle is the native image of a managed Bitmap (which Mono's Image.FromHbitmap copies), and
	/// BitBlt draws the window's control into it.
	/// </summary>
	public static class PlatformInvokeGDI32
	{
		private static readonly Dictionary<IntPtr, IntPtr> selectedBitmaps = new Dictionary<IntPtr, IntPtr>();
		private static readonly Dictionary<IntPtr, Bitmap> bitmaps = new Dictionary<IntPtr, Bitmap>();
		private static readonly Dictionary<IntPtr, IntPtr> memoryDCs = new Dictionary<IntPtr, IntPtr>();
		private static int lastMemoryDC = 0;

		public static IntPtr CreateCompatibleDC(IntPtr hdc)
		{
			if(PlatformInvokeUSER32.IsWindows)
			{
				return NativeCreateCompatibleDC(hdc);
			}
			lock(bitmaps)
			{
				IntPtr memoryDC = new IntPtr(--lastMemoryDC);
				memoryDCs[memoryDC] = hdc;
				return memoryDC;
			}
		}

		public static IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight)
		{
			if(PlatformInvokeUSER32.IsWindows)
			{
				return NativeCreateCompatibleBitmap(hdc, nWidth, nHeight);
			}
			if(nWidth <= 0 || nHeight <= 0)
			{
				return IntPtr.Zero;
			}
			Bitmap bitmap = new Bitmap(nWidth, nHeight);
			IntPtr handle = (IntPtr)typeof(Image).GetField("nativeObject", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bitmap);
			lock(bitmaps)
			{
				bitmaps[handle] = bitmap;
			}
			return handle;
		}

		public static IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj)
		{
			if(PlatformInvokeUSER32.IsWindows)
			{
				return NativeSelectObject(hdc, hgdiobj);
			}
			lock(bitmaps)
			{
				IntPtr previous;
				selectedBitmaps.TryGetValue(hdc, out previous);
				selectedBitmaps[hdc] = hgdiobj;
				return previous;
			}
		}

		/// <summary>
		/// Off Windows: copies the control whose handle is hdcSrc (from GetDC) into the bitmap
		/// selected into hdcDest, at (nXDest, nYDest). Only SRCCOPY is done.
		/// </summary>
		public static bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop)
		{
			if(PlatformInvokeUSER32.IsWindows)
			{
				return NativeBitBlt(hdcDest, nXDest, nYDest, nWidth, nHeight, hdcSrc, nXSrc, nYSrc, dwRop);
			}
			Bitmap target;
			lock(bitmaps)
			{
				IntPtr selected;
				if(!selectedBitmaps.TryGetValue(hdcDest, out selected) || !bitmaps.TryGetValue(selected, out target))
				{
					return false;
				}
			}
			Control source = Control.FromHandle(hdcSrc);
			if(source == null || dwRop != (int)TernaryRasterOperations.SRCCOPY)
			{
				return false;
			}
			using(Bitmap picture = new Bitmap(Math.Max(1, source.Width), Math.Max(1, source.Height)))
			{
				using(Graphics graphics = Graphics.FromImage(picture))
				{
					DrawWithChildren(source, graphics, Point.Empty);
				}
				using(Graphics graphics = Graphics.FromImage(target))
				{
					graphics.DrawImage(picture, new Rectangle(nXDest, nYDest, nWidth, nHeight), new Rectangle(nXSrc, nYSrc, nWidth, nHeight), GraphicsUnit.Pixel);
				}
			}
			return true;
		}

		// Mono's DrawToBitmap draws the control alone, so its visible children are drawn over it,
		// the bottom of the z-order first, as the screen shows them.
		static void DrawWithChildren(Control control, Graphics graphics, Point origin)
		{
			using(Bitmap own = new Bitmap(Math.Max(1, control.Width), Math.Max(1, control.Height)))
			{
				control.DrawToBitmap(own, new Rectangle(0, 0, own.Width, own.Height));
				graphics.DrawImage(own, origin);
			}
			for(int i = control.Controls.Count - 1; i >= 0; i--)
			{
				Control child = control.Controls[i];
				if(child.Visible)
				{
					DrawWithChildren(child, graphics, new Point(origin.X + child.Left, origin.Y + child.Top));
				}
			}
		}

		public static bool DeleteDC(IntPtr hdc)
		{
			if(PlatformInvokeUSER32.IsWindows)
			{
				return NativeDeleteDC(hdc);
			}
			lock(bitmaps)
			{
				selectedBitmaps.Remove(hdc);
				return memoryDCs.Remove(hdc);
			}
		}

		public static bool DeleteObject(IntPtr hObject)
		{
			if(PlatformInvokeUSER32.IsWindows)
			{
				return NativeDeleteObject(hObject);
			}
			Bitmap bitmap;
			lock(bitmaps)
			{
				if(!bitmaps.TryGetValue(hObject, out bitmap))
				{
					return false;
				}
				bitmaps.Remove(hObject);
			}
			bitmap.Dispose();
			return true;
		}

		[DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
		private static extern IntPtr NativeCreateCompatibleDC(IntPtr hdc);

		[DllImport("gdi32.dll", EntryPoint = "CreateCompatibleBitmap")]
		private static extern IntPtr NativeCreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);

		[DllImport("gdi32.dll", EntryPoint = "SelectObject")]
		private static extern IntPtr NativeSelectObject(IntPtr hdc, IntPtr hgdiobj);

		[DllImport("gdi32.dll", EntryPoint = "BitBlt")]
		private static extern bool NativeBitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

		[DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
		private static extern bool NativeDeleteDC(IntPtr hdc);

		[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
		private static extern bool NativeDeleteObject(IntPtr hObject);
	}
}
