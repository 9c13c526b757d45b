using System;
using System.IO;
using System.Windows.Forms;
using SpriteTracerRebirth.Properties;


namespace SpriteTracerRebirth
{
	internal class Program
	{
		
		/// <summary>
		/// Prints the bounds of a window (the desktop unless a handle is given), gets and
		/// releases its device context, and prints the size of one image and one cursor.
		/// </summary>
		private static void Main(string[] args)
		{
			int hWnd = args.Length > 0 ? int.Parse(args[0]) : User32.GetDesktopWindow();
			User32.RECT rect = new User32.RECT();
			if (User32.GetWindowRect(hWnd, ref rect) != 0)
				Console.WriteLine("Window {0}: left {1}, top {2}, right {3}, bottom {4}", hWnd, rect.left, rect.top, rect.right, rect.bottom);
			else
				Console.WriteLine("Window {0}: no window", hWnd);
			
			int hDC = User32.GetWindowDC(hWnd);
			Console.WriteLine("Device context {0} released: {1}", hDC, User32.ReleaseDC(hWnd, hDC));
			
			Console.WriteLine("Wand image: {0}", Resources.Wand.Size);
			using (Cursor cursor = new Cursor(new MemoryStream(Resources.Paint)))
				Console.WriteLine("Paint cursor: {0}", cursor.Size);
		}
	}
}
