/*
 * Checks User32 calls against the live desktop: its rectangle must equal the primary screen
 * bounds, an invalid handle must fail, and a window DC must release once, only through its own
 * window.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SpriteTracerRebirth.Tests
{
	public class User32Tests
	{
		[Fact]
		public void DesktopBoundsAreTheScreenAndNoWindowHasNone()
		{
			int desktop = User32.GetDesktopWindow();
			Assert.NotEqual(0, desktop);
			User32.RECT rect = new User32.RECT();
			Assert.NotEqual(0, User32.GetWindowRect(desktop, ref rect));
			Rectangle screen = Screen.PrimaryScreen.Bounds;
			Assert.Equal(new[] { 0, 0, screen.Width, screen.Height }, new[] { rect.left, rect.top, rect.right, rect.bottom });
			Assert.Equal(0, User32.GetWindowRect(int.MaxValue, ref rect));
		}

		[Fact]
		public void AWindowDCIsReleasedOnceAndOnlyWithItsOwnWindow()
		{
			int desktop = User32.GetDesktopWindow();
			int dc = User32.GetWindowDC(desktop);
			Assert.NotEqual(0, dc);
			// A wrong window returns 0 and leaves the context held for the next release.
			Assert.Equal(0, User32.ReleaseDC(desktop + 1, dc));
			Assert.Equal(1, User32.ReleaseDC(desktop, dc));
			Assert.Equal(0, User32.ReleaseDC(desktop, dc));
		}
	}
}
