using System.Windows.Forms;

namespace ExplorerControls
{
	/// <summary>
	/// A column of an ExpList; ColumnType says which property of the items it shows.
	/// </summary>
	public class ExpListColumn : ColumnHeader
	{
		private ExpListColumnType columnType = ExpListColumnType.Name;
		private ExpList expList;

		public ExpListColumnType ColumnType
		{
			get { return columnType; }
			set { columnType = value; }
		}

		public ExpList ExpList
		{
			get { return expList; }
			set { expList = value; }
		}
	}
}
