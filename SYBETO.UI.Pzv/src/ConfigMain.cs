/*
 * Holds the application's persisted settings in public and internal fields and moves them to and
 * from an INI file with the sections "config" and "search". The constructor opens the file and
 * reads it at once, so the fields reflect the file right after construction. WriteConfigToIniFile
 * stores the fields back and flushes the file. Five toolbars share parallel arrays indexed 0 to 4,
 * and each slot is stored as Hide, Row, PosX and PosY keys prefixed with the toolbar's name.
 * Search folders are stored as a count plus one numbered key per folder.
 */
using System;
using System.IO;
using SYBETO.IO.IniFile;
namespace SYBETO.UI.Pzv
{
	public class ConfigMain
	{
		IniFile	iniFile;
		public ConfigMain(string filename)
		{
			iniFile=new IniFile(filename);
			ReadConfigFromIniFile();
		}
		public void ReadConfigFromIniFile()
		{
			selectedParagraph		= iniFile.GetValue("config", "SelectedParagraph");
			selectedSymbol			= iniFile.GetValue("config", "SelectedSymbol");
			selectedTab				= iniFile.GetValue("config", "SelectedTab");
			dbPath					= iniFile.GetValue("config","DbPath");
			// Four recent-file slots, keys RecentFile_0 to RecentFile_3, matching the length of
			// recentFile.
			for(int i=0;i<4;i++)
				recentFile[i]		= iniFile.GetValue("config","RecentFile_"+i.ToString());
			mnuHide					= iniFile.GetBoolValue("config","mnuHide");
			// Indexes 0 to 4 stand for the File, Element, Edit, Show and Help toolbars, in the
			// same order as in WriteConfigToIniFile.
			tbHide[0]				= iniFile.GetBoolValue("config","tbFileHide");
			tbRow[0]				= iniFile.GetIntValue("config","tbFileRow");
			tbPosX[0]				= iniFile.GetIntValue("config","tbFilePosX");
			tbPosY[0]				= iniFile.GetIntValue("config","tbFilePosY");
			tbHide[1]				= iniFile.GetBoolValue("config","tbElementHide");
			tbRow[1]				= iniFile.GetIntValue("config","tbElementRow");
			tbPosX[1]				= iniFile.GetIntValue("config","tbElementPosX");
			tbPosY[1]				= iniFile.GetIntValue("config","tbElementPosY");
			tbHide[2]				= iniFile.GetBoolValue("config","tbEditHide");
			tbRow[2]				= iniFile.GetIntValue("config","tbEditRow");
			tbPosX[2]				= iniFile.GetIntValue("config","tbEditPosX");
			tbPosY[2]				= iniFile.GetIntValue("config","tbEditPosY");
			tbHide[3]				= iniFile.GetBoolValue("config","tbShowHide");
			tbRow[3]				= iniFile.GetIntValue("config","tbShowRow");
			tbPosX[3]				= iniFile.GetIntValue("config","tbShowPosX");
			tbPosY[3]				= iniFile.GetIntValue("config","tbShowPosY");
			tbHide[4]				= iniFile.GetBoolValue("config","tbHelpHide");
			tbRow[4]				= iniFile.GetIntValue("config","tbHelpRow");
			tbPosX[4]				= iniFile.GetIntValue("config","tbHelpPosX");
			tbPosY[4]				= iniFile.GetIntValue("config","tbHelpPosY");
			listMode				= iniFile.GetValue("config","ListMode");
			thumbSize				= iniFile.GetIntValue("config","ThumbSize");
			bgColor					= iniFile.GetIntValue("config","bgColor");
			// The four search options are read only when the section exists; otherwise the field
			// defaults stay, so all three flags remain true and the pattern stays empty.
			if(iniFile.HasSection("search"))
			{
				searchPattern		= iniFile.GetValue("search","SearchPattern");
				searchSubFolders	= iniFile.GetBoolValue("search","SearchSubFolders");
				searchFileName		= iniFile.GetBoolValue("search","SearchFileName");
				searchDescription	= iniFile.GetBoolValue("search","SearchDescription");
			}
			int dirAnz				= iniFile.GetIntValue("search","SearchDirAnz");
			// A count of zero or less leaves searchFolders null. Otherwise each folder that no
			// longer exists becomes an empty string, so every other folder keeps its index: with
			// SearchDirAnz 3 and the SearchDir1 folder deleted, the array is { dir0, "", dir2 }.
			if(dirAnz>0)
			{
				searchFolders		= new string[dirAnz]; 
				for(int i=0;i<dirAnz;i++)
				{
					string key		= "SearchDir"+i;
					string	dir		= iniFile.GetValue("search",key);
					if(Directory.Exists(dir))
						searchFolders[i]	= dir;
					else
						searchFolders[i]	= "";
				}
			}
			else
				searchFolders		= null;
		}
		public void WriteConfigToIniFile()
		{
			iniFile.Refresh();
			iniFile.SetValue("config", "SelectedParagraph",selectedParagraph);
			iniFile.SetValue("config","SelectedSymbol",selectedSymbol);
			iniFile.SetValue("config","SelectedTab",selectedTab);
			iniFile.SetValue("config","DbPath",dbPath);
			for(int i=0;i<4;i++)
				iniFile.SetValue("config","RecentFile_"+i.ToString(),recentFile[i]);
			iniFile.SetBoolValue("config","mnuHide",mnuHide);
			iniFile.SetBoolValue("config","tbFileHide",tbHide[0]);
			iniFile.SetIntValue("config","tbFileRow",tbRow[0]);
			iniFile.SetIntValue("config","tbFilePosX",tbPosX[0]);
			iniFile.SetIntValue("config","tbFilePosY",tbPosY[0]);
			iniFile.SetBoolValue("config","tbElementHide",tbHide[1]);
			iniFile.SetIntValue("config","tbElementRow",tbRow[1]);
			iniFile.SetIntValue("config","tbElementPosX",tbPosX[1]);
			iniFile.SetIntValue("config","tbElementPosY",tbPosY[1]);
			iniFile.SetBoolValue("config","tbEditHide",tbHide[2]);
			iniFile.SetIntValue("config","tbEditRow",tbRow[2]);
			iniFile.SetIntValue("config","tbEditPosX",tbPosX[2]);
			iniFile.SetIntValue("config","tbEditPosY",tbPosY[2]);
			iniFile.SetBoolValue("config","tbShowHide",tbHide[3]);
			iniFile.SetIntValue("config","tbShowRow",tbRow[3]);
			iniFile.SetIntValue("config","tbShowPosX",tbPosX[3]);
			iniFile.SetIntValue("config","tbShowPosY",tbPosY[3]);
			iniFile.SetBoolValue("config","tbHelpHide",tbHide[4]);
			iniFile.SetIntValue("config","tbHelpRow",tbRow[4]);
			iniFile.SetIntValue("config","tbHelpPosX",tbPosX[4]);
			iniFile.SetIntValue("config","tbHelpPosY",tbPosY[4]);
			iniFile.SetValue("config","ListMode",listMode);
			iniFile.SetIntValue("config","ThumbSize",thumbSize);
			iniFile.SetIntValue("config","bgColor",bgColor);
			// Clearing the section first drops numbered keys beyond the new count, e.g. going from
			// three folders to one leaves no SearchDir1 or SearchDir2 behind.
			iniFile.ClearSection("search");
			// A null or empty list writes neither SearchDirAnz nor any SearchDir key.
			if(searchFolders!=null && searchFolders.Length>0)
			{
				iniFile.SetIntValue("search","SearchDirAnz",searchFolders.Length);
				for(int i=0;i<searchFolders.Length;i++)
				{
					string key	= "SearchDir"+i;
					iniFile.SetValue("search",key,searchFolders[i]);
				}
			}
			iniFile.SetValue("search","SearchPattern",searchPattern);
			iniFile.SetBoolValue("search","SearchSubFolders",searchSubFolders);
			iniFile.SetBoolValue("search","SearchFileName",searchFileName);
			iniFile.SetBoolValue("search","SearchDescription",searchDescription);
			iniFile.Flush();
		}
		public string		selectedParagraph	= "";
		public string		selectedSymbol		= "";
		public string		selectedTab			= "";
		internal string		dbPath				= "";
		/// <summary>
		/// Length 4 matches the recent-file loops in both reading and writing.
		/// </summary>
		internal string[]	recentFile			= new string[4];
		internal bool		mnuHide;
		/// <summary>
		/// The four toolbar arrays are parallel: the same index belongs to the same toolbar in all
		/// of them.
		/// </summary>
		internal bool[]		tbHide				= new Boolean[5];
		internal int[]		tbRow				= new int[5];
		internal int[]		tbPosX				= new int[5];
		internal int[]		tbPosY				= new int[5];
		/// <summary>
		/// These defaults hold until ReadConfigFromIniFile assigns the field, which the constructor
		/// does for every config key.
		/// </summary>
		internal string		listMode			= "Thumbnails";
		internal int		thumbSize			= 4;
		internal int		bgColor;
		internal string[]	searchFolders;
		internal string		searchPattern		= "";
		internal bool		searchSubFolders	= true;
		internal bool		searchFileName		= true;
		internal bool		searchDescription	= true;
	}
}
