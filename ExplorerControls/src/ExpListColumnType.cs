/*
 * Column kinds for a list view: built-in file properties, three custom kinds, and None.
 */
using System;

namespace ExplorerControls
{
	public enum ExpListColumnType
	{
		None = 0,
		Name = 1,
		Size = 2,
		Type = 3,
		Modified = 4,
		Created = 5,
		Path = 6,
		CustomText = 7,
		CustomDate = 8,
		CustomNumeric = 9,
		/// <summary>
		/// The aliases below reuse the values above, so both names compare equal.
		/// </summary>
		ColumnName = Name,
		ColumnSize = Size,
		ColumnType = Type,
		ColumnLastModified = Modified,
		ColumnCreated = Created,
		ColumnPath = Path,
		DateModified = Modified,
		DateCreated = Created
	}
}
