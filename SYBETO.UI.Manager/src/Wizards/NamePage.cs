namespace SYBETO.UI.Manager.Wizards
{
	/// <summary>
	/// The name page of the wizards is the one the legend wizard uses (name and description, the
	/// name checked for uniqueness on Next).
	/// </summary>
	internal class NamePage : NamePLLegPage
	{
		public NamePage(DlgWiz dlgWiz) : base(dlgWiz)
		{
		}
	}
}
