using System;

namespace SYBETO.UI.Manager
{
	/// <summary>
	/// Properties of command files: the general fields of PropertiesMain, nothing of its own. The
	/// descriptions sit in the folder's Cmd.ini under [Cmd].
	/// </summary>
	public class PropertiesCmd : PropertiesMain
	{
		public PropertiesCmd(DlgMain dlgMain) : base(dlgMain)
		{
		}
		internal override void InitAttributes()
		{
			base.InitAttributes();

			iniFileName = "Cmd.ini";
			sectionDescKey = "Cmd";
		}
	}
}
