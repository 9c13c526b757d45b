/*
 * Declares user32.dll imports for taking the desktop window's handle, borrowing its device context
 * (returned with ReleaseDC) and reading its screen bounds, with handles passed as int.
 */
using System.Runtime.InteropServices;


namespace SpriteTracerRebirth
{
	internal class User32
	{
		
		[DllImport("user32.dll")]
		public static extern int GetDesktopWindow();
		
		[DllImport("user32.dll")]
		public static extern int GetWindowDC(int hWnd);
		
		[DllImport("user32.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int ReleaseDC(int hWnd, int hDC);
		
		
		[DllImport("user32.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int GetWindowRect(int hWnd, ref RECT rect);
		
		/// <summary>
		/// Field order must match the Win32 RECT that GetWindowRect fills; width is right minus
		/// left.
		/// </summary>
		public struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}
	}
}
