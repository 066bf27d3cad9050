using System;
using System.Drawing;

namespace ExplorerControls
{
	/// <summary>
	/// The 256 AutoCAD colour indexes (ACI) as RGB colours, indexed by the colour number of a
	/// slide's colour record. 0 (ByBlock) is black, 1-9 are the fixed colours, 10-249 are 24 hues
	/// in steps of 15 degrees with 5 shades each in a full and a pale tone, 250-255 are greys.
	/// </summary>
	public class CsDrawColorTable
	{
		public static Color[] drawColor = CreateTable();

		private static Color[] CreateTable()
		{
			Color[] table = new Color[256];
			table[0] = Color.FromArgb(0, 0, 0);
			table[1] = Color.FromArgb(255, 0, 0);
			table[2] = Color.FromArgb(255, 255, 0);
			table[3] = Color.FromArgb(0, 255, 0);
			table[4] = Color.FromArgb(0, 255, 255);
			table[5] = Color.FromArgb(0, 0, 255);
			table[6] = Color.FromArgb(255, 0, 255);
			table[7] = Color.FromArgb(255, 255, 255);
			table[8] = Color.FromArgb(65, 65, 65);
			table[9] = Color.FromArgb(128, 128, 128);
			int[] shade = { 255, 189, 129, 104, 79 };
			for (int i = 10; i < 250; i++)
			{
				double hue = ((i - 10) / 10) * 15.0;
				int v = shade[(i % 10) / 2];
				// Odd indexes are the pale tone: the weakest channel is two thirds of the strongest.
				double s = (i % 2 == 0) ? 1.0 : 1.0 / 3.0;
				table[i] = FromHsv(hue, s, v);
			}
			int[] grey = { 51, 80, 105, 130, 190, 255 };
			for (int i = 250; i < 256; i++)
				table[i] = Color.FromArgb(grey[i - 250], grey[i - 250], grey[i - 250]);
			return table;
		}

		private static Color FromHsv(double hue, double s, int v)
		{
			double min = v * (1.0 - s);
			int sector = (int)(hue / 60.0);
			double f = hue / 60.0 - sector;
			int max = v;
			int lo = (int)Math.Round(min);
			int rise = (int)(min + (v - min) * f);
			int fall = (int)(min + (v - min) * (1.0 - f));
			switch (sector)
			{
				case 0: return Color.FromArgb(max, rise, lo);
				case 1: return Color.FromArgb(fall, max, lo);
				case 2: return Color.FromArgb(lo, max, rise);
				case 3: return Color.FromArgb(lo, fall, max);
				case 4: return Color.FromArgb(rise, lo, max);
				default: return Color.FromArgb(max, lo, fall);
			}
		}
	}
}
