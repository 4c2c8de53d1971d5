using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ZBaseWrapper
{
	/// <summary>
	/// The user32 (and mpr) calls of the suite. On Windows they go to the system; elsewhere
	/// (Mono) they work on this program's own windows through WinForms, and a window of another
	/// process counts as unknown.
	/// </summary>
	public static class PlatformInvokeUSER32
	{
		public const int SM_CXVSCROLL = 2;
		public const int SM_CYHSCROLL = 3;
		public const int WM_CLOSE = 0x0010;

		private const int SW_SHOWMINIMIZED = 2;
		private const int SW_SHOWMAXIMIZED = 3;
		private const int SW_MINIMIZE = 6;
		private const int ERROR_INVALID_WINDOW_HANDLE = 1400;
		private const int ERROR_NOT_CONNECTED = 2250;
		private const int GR_USEROBJECTS = 1;

		public enum SystemMetric
		{
			SM_CXVSCROLL = 2,
			SM_CYHSCROLL = 3
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct POINT
		{
			public int x;
			public int y;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct WINDOWPLACEMENT
		{
			public int length;
			public int flags;
			public int showCmd;
			public POINT ptMinPosition;
			public POINT ptMaxPosition;
			public RECT rcNormalPosition;
		}

		internal static bool IsWindows
		{
			get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
		}

		/// <summary>
		/// Only the scroll bar sizes are asked for: SM_CXVSCROLL and SM_CYHSCROLL. Any other index gives 0
		/// off Windows.
		/// </summary>
		public static int GetSystemMetrics(int index)
		{
			if(IsWindows)
			{
				return NativeGetSystemMetrics(index);
			}
			switch(index)
			{
				case SM_CXVSCROLL:
					return SystemInformation.VerticalScrollBarWidth;
				case SM_CYHSCROLL:
					return SystemInformation.HorizontalScrollBarHeight;
			}
			return 0;
		}

		/// <summary>
		/// The number of user objects (window handles) this process holds; off Windows, the
		/// created controls of its open forms.
		/// </summary>
		public static int GetGuiResourcesUserCount()
		{
			if(IsWindows)
			{
				return NativeGetGuiResources(System.Diagnostics.Process.GetCurrentProcess().Handle, GR_USEROBJECTS);
			}
			int count = 0;
			foreach(Form form in Application.OpenForms)
			{
				count += CountHandles(form);
			}
			return count;
		}

		public static bool SetForegroundWindow(IntPtr hWnd)
		{
			if(IsWindows)
			{
				return NativeSetForegroundWindow(hWnd);
			}
			Form form = FormOf(hWnd);
			if(form == null)
			{
				return false;
			}
			form.Activate();
			return true;
		}

		public static bool BringWindowToTop(IntPtr hWnd)
		{
			if(IsWindows)
			{
				return NativeBringWindowToTop(hWnd);
			}
			Form form = FormOf(hWnd);
			if(form == null)
			{
				return false;
			}
			form.BringToFront();
			return true;
		}

		public static bool IsIconic(IntPtr hWnd)
		{
			if(IsWindows)
			{
				return NativeIsIconic(hWnd);
			}
			Form form = FormOf(hWnd);
			return form != null && form.WindowState == FormWindowState.Minimized;
		}

		public static bool SetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT lpwndpl)
		{
			if(IsWindows)
			{
				return NativeSetWindowPlacement(hWnd, ref lpwndpl);
			}
			Form form = FormOf(hWnd);
			if(form == null)
			{
				return false;
			}
			switch(lpwndpl.showCmd)
			{
				case SW_SHOWMAXIMIZED:
					form.WindowState = FormWindowState.Maximized;
					break;
				case SW_SHOWMINIMIZED:
				case SW_MINIMIZE:
					form.WindowState = FormWindowState.Minimized;
					break;
				default:
					form.WindowState = FormWindowState.Normal;
					break;
			}
			return true;
		}

		/// <summary>
		/// Posts a message to a window. Off Windows only WM_CLOSE to a form of this process is
		/// carried out (the form closes once its queue gets there). A window that cannot be reached
		/// throws a Win32Exception (invalid window handle).
		/// </summary>
		public static bool PostMessage(HandleRef hWnd, int msg, IntPtr wParam, IntPtr lParam)
		{
			if(IsWindows)
			{
				if(!NativePostMessage(hWnd, msg, wParam, lParam))
				{
					throw new Win32Exception(Marshal.GetLastWin32Error());
				}
				return true;
			}
			Form form = FormOf(hWnd.Handle);
			if(form == null || msg != WM_CLOSE)
			{
				throw new Win32Exception(ERROR_INVALID_WINDOW_HANDLE);
			}
			form.BeginInvoke(new MethodInvoker(form.Close));
			return true;
		}

		/// <summary>
		/// A device context for a window. Off Windows it is the window handle itself, which
		/// PlatformInvokeGDI32 reads back.
		/// </summary>
		public static IntPtr GetDC(IntPtr hWnd)
		{
			if(IsWindows)
			{
				return NativeGetDC(hWnd);
			}
			return hWnd;
		}

		public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
		{
			if(IsWindows)
			{
				return NativeReleaseDC(hWnd, hDC);
			}
			return 1;
		}

		/// <summary>
		/// The network name of a mapped drive ("Z:"), written into remoteName; 0 when found. Off
		/// Windows no drive is mapped, so it gives ERROR_NOT_CONNECTED.
		/// </summary>
		public static int WNetGetConnection(string localName, StringBuilder remoteName, ref int length)
		{
			if(IsWindows)
			{
				return NativeWNetGetConnection(localName, remoteName, ref length);
			}
			return ERROR_NOT_CONNECTED;
		}

		private static Form FormOf(IntPtr hWnd)
		{
			if(hWnd == IntPtr.Zero)
			{
				return null;
			}
			Control control = Control.FromHandle(hWnd);
			return control == null ? null : control.FindForm();
		}

		private static int CountHandles(Control control)
		{
			int count = control.IsHandleCreated ? 1 : 0;
			foreach(Control child in control.Controls)
			{
				count += CountHandles(child);
			}
			return count;
		}

		[DllImport("user32.dll", EntryPoint = "GetSystemMetrics")]
		private static extern int NativeGetSystemMetrics(int nIndex);

		[DllImport("user32.dll", EntryPoint = "GetGuiResources")]
		private static extern int NativeGetGuiResources(IntPtr hProcess, int uiFlags);

		[DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
		private static extern bool NativeSetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll", EntryPoint = "BringWindowToTop")]
		private static extern bool NativeBringWindowToTop(IntPtr hWnd);

		[DllImport("user32.dll", EntryPoint = "IsIconic")]
		private static extern bool NativeIsIconic(IntPtr hWnd);

		[DllImport("user32.dll", EntryPoint = "SetWindowPlacement")]
		private static extern bool NativeSetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT lpwndpl);

		[DllImport("user32.dll", EntryPoint = "PostMessage", SetLastError = true, CharSet = CharSet.Auto)]
		private static extern bool NativePostMessage(HandleRef hWnd, int msg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll", EntryPoint = "GetDC")]
		private static extern IntPtr NativeGetDC(IntPtr hWnd);

		[DllImport("user32.dll", EntryPoint = "ReleaseDC")]
		private static extern int NativeReleaseDC(IntPtr hWnd, IntPtr hDC);

		[DllImport("mpr.dll", EntryPoint = "WNetGetConnection", CharSet = CharSet.Auto)]
		private static extern int NativeWNetGetConnection(string localName, StringBuilder remoteName, ref int length);
	}
}
