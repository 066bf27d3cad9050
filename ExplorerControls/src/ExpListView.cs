/*
 * List view modes; Symbols and Thumbnails alias LargeIcon and Thumbnail.
 */
using System.Collections.Generic;

namespace ExplorerControls
{
	public enum ExpListView
	{
		LargeIcon = 0,
		Details = 1,
		SmallIcon = 2,
		List = 3,
		Tile = 4,
		Thumbnail = 5,
		Symbols = LargeIcon,
		Thumbnails = Thumbnail
	}
}
