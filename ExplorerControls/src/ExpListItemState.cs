/*
 * Two item states; Normal is zero, so it is the default.
 */
namespace ExplorerControls
{
	public enum ExpListItemState
	{
		Normal = 0,
		Cut = 1
	}
}
