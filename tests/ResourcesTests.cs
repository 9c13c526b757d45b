/*
 * Reads every static non-public Resources property by reflection, requiring each Bitmap to load
 * and each byte array to load as a 32 by 32 cursor, then pins both totals.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SpriteTracerRebirth.Properties;
using Xunit;

namespace SpriteTracerRebirth.Tests
{
	public class ResourcesTests
	{
		[Fact]
		public void EveryImageAndCursorIsReadFromTheAssembly()
		{
			int images = 0, cursors = 0;
			foreach (PropertyInfo property in typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic))
			{
				if (property.PropertyType == typeof(Bitmap))
				{
					Assert.IsType<Bitmap>(property.GetValue(null));
					images++;
				}
				else if (property.PropertyType == typeof(byte[]))
				{
					using (Cursor cursor = new Cursor(new MemoryStream((byte[])property.GetValue(null))))
						Assert.Equal(new Size(32, 32), cursor.Size);
					cursors++;
				}
			}
			// Adding or removing a resource changes these counts.
			Assert.Equal(41, images);
			Assert.Equal(2, cursors);
		}
	}
}
