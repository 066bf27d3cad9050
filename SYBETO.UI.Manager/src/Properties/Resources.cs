/*
 * Creates the ResourceManager for the embedded Resources set on first access and reuses it
 * afterwards. The one image is read from that set and cast to Bitmap.
 */
namespace SYBETO.UI.Manager.Properties
{
	using System.Drawing;
	using System.Resources;

	/// <summary>
	/// Typed access to the images in Resources.resx.
	/// </summary>
	internal class Resources
	{
		private static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new ResourceManager("SYBETO.UI.Manager.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static Bitmap WSLC2011_164x312
		{
			// GetObject returns null for a missing entry, and the cast lets that null through.
			get { return (Bitmap)ResourceManager.GetObject("WSLC2011_164x312"); }
		}
	}
}
