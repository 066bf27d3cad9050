using System;

namespace SYBETO.UI.Manager
{
	/// <summary>
	/// Properties of command files: the general fields of PropertiesMain, nothing of its own.
	/// </summary>
	public class PropertiesCmd : PropertiesMain
	{
		public PropertiesCmd(DlgMain dlgMain) : base(dlgMain)
		{
		}
	}
}
