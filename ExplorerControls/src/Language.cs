using System;

namespace ExplorerControls
{
	/// <summary>
	/// Explicit values; changing them alters any stored integer.
	/// </summary>
	public enum Language
	{
		English = 0,
		Deutsch = 1,
		OperatingSystem = 2
	}
}
