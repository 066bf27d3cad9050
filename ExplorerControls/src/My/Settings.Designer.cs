namespace ExplorerControls.My
{
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
	internal sealed class MySettings : System.Configuration.ApplicationSettingsBase
	{
		private static MySettings defaultInstance = (MySettings)System.Configuration.SettingsBase.Synchronized(new MySettings());
		public static MySettings Default
		{
			get
			{
				return defaultInstance;
			}
		}
	}
	[Microsoft.VisualBasic.HideModuleName]
	[System.Diagnostics.DebuggerNonUserCode]
	[Microsoft.VisualBasic.CompilerServices.StandardModule]
	internal sealed class MySettingsProperty
	{
		[System.ComponentModel.Design.HelpKeyword("My.Settings")]
		internal static MySettings Settings
		{
			get
			{
				return MySettings.Default;
			}
		}
	}
}
