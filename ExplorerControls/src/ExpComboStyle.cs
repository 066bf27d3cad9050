/*
 * Two combo display modes; DropDownList shares CurrentFolder's value.
 */
namespace ExplorerControls
{
	public enum ExpComboStyle
	{
		CurrentFolder = 0,
		AllFolders = 1,
		DropDownList = CurrentFolder
	}
}
