/*
 * Writes a two-colour slide and draws it through ImageSLD into a black 96x96 bitmap. It counts
 * pure green and pure blue pixels, and the file is deleted even if an assertion fails.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;

namespace ExplorerControls.Tests
{
	public class ImageSLDTests
	{
		[Fact]
		public void RendersSlideVectorsInTheirAciColourOnTheBackground()
		{
			string path = Path.Combine(Path.GetTempPath(), "ImageSLDTests_" + Guid.NewGuid().ToString("N") + ".sld");
			try
			{
				// Colour 3 (green): a diagonal from (10,10) to (90,90); colour 5 (blue): a vertical
				// line from (10,10) to (10,50).
				SlideFile.Write(path, 100, 100, 0xFF03, 10, 10, 90, 90, 0xFF05, 10, 10, 10, 50);
				Image img = new Bitmap(96, 96);
				Color bg = Color.Black;

				// The image is passed by reference, so it is read back through img afterwards.
				new ImageSLD(ref path, ref img, ref bg);

				Bitmap bmp = (Bitmap)img;
				int green = 0, blue = 0;
				for (int x = 0; x < 96; x++)
					for (int y = 0; y < 96; y++)
					{
						int argb = bmp.GetPixel(x, y).ToArgb();
						if (argb == Color.FromArgb(0, 255, 0).ToArgb()) green++;
						if (argb == Color.FromArgb(0, 0, 255).ToArgb()) blue++;
					}
				// The diagonal spans about 77 pixels and the vertical line about 38, so the
				// thresholds leave a margin for how the lines are rasterised.
				Assert.True(green > 60, "green pixels: " + green);
				Assert.True(blue > 30, "blue pixels: " + blue);
				// (90,90) lies past the scaled end of both lines, so it keeps the background.
				Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(90, 90).ToArgb());
				bmp.Dispose();
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
