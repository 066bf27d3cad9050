/*
 * Holds the manager window's settings in fields and moves them to and from an INI file. The
 * constructor opens the file and reads it at once, so the fields hold file values as soon as the
 * object exists. Callers change the fields, then call WriteConfigToIniFile, which writes every
 * value back under the same keys and flushes. The four toolbar arrays share one index: 0 Element,
 * 1 Edit, 2 Show, 3 Help.
 */
using System.IO;
using SYBETO.IO.IniFile;

namespace SYBETO.UI.Manager {
    public class ConfigMain {

        // Werte aus der Datei:
        public string selectedDir = "";
        public string selectedFile = "";
        public string selectedTab = "";
		
        internal bool mnuHide = false;
        /// <summary>
        /// The length of four matches the four key groups in both methods, so adding a toolbar
        /// needs longer arrays and new keys in the read and write methods alike.
        /// </summary>
        internal bool [] tbHide = new bool [4]; 
        internal int [] tbRow = new int [4];
        internal int [] tbPosX = new int [4];
        internal int [] tbPosY = new int [4];

        /// <summary>
        /// The "config" keys are read without a section check, so these initial values are replaced
        /// during construction; only the search fields keep their initializers, when the file has
        /// no "search" section.
        /// </summary>
        internal string listMode = "Thumbnails";
        internal int thumbSize = 4;
        internal int bgColor = 0;
		
        /// <summary>
        /// This is null when no positive folder count is stored. Otherwise its length equals the
        /// stored count, and entry i comes from key SearchDir i.
        /// </summary>
        internal string [] searchFolders;
        internal string searchPattern = "";
        internal bool searchSubFolders = true;
        internal bool searchFileName = true;
        internal bool searchDescription = true;

        IniFile iniFile;

		/// <summary>
		/// The fields are filled before the constructor returns, so no separate read call is needed
		/// after construction.
		/// </summary>
		public ConfigMain(string filename)
		{
			iniFile = new IniFile(filename);
			ReadConfigFromIniFile();
		}

        public void ReadConfigFromIniFile()
        {
            selectedDir = iniFile.GetValue("config", "SelectedDir");
            selectedFile = iniFile.GetValue("config", "SelectedFile");
            selectedTab = iniFile.GetValue("config", "SelectedTab");
			
            mnuHide = iniFile.GetBoolValue("config", "mnuHide");
            tbHide[0] = iniFile.GetBoolValue("config", "tbElementHide");
            tbRow[0] = iniFile.GetIntValue("config", "tbElementRow");
            tbPosX[0] = iniFile.GetIntValue("config", "tbElementPosX");
            tbPosY[0] = iniFile.GetIntValue("config", "tbElementPosY");

            tbHide[1] = iniFile.GetBoolValue("config", "tbEditHide");
            tbRow[1] = iniFile.GetIntValue("config", "tbEditRow");
            tbPosX[1] = iniFile.GetIntValue("config", "tbEditPosX");
            tbPosY[1] = iniFile.GetIntValue("config", "tbEditPosY");

            tbHide[2] = iniFile.GetBoolValue("config", "tbShowHide");
            tbRow[2] = iniFile.GetIntValue("config", "tbShowRow");
            tbPosX[2] = iniFile.GetIntValue("config", "tbShowPosX");
            tbPosY[2] = iniFile.GetIntValue("config", "tbShowPosY");

            tbHide[3] = iniFile.GetBoolValue("config", "tbHelpHide");
            tbRow[3] = iniFile.GetIntValue("config", "tbHelpRow");
            tbPosX[3] = iniFile.GetIntValue("config", "tbHelpPosX");
            tbPosY[3] = iniFile.GetIntValue("config", "tbHelpPosY");
			
            listMode = iniFile.GetValue("config", "ListMode");
            thumbSize = iniFile.GetIntValue("config", "ThumbSize");
            bgColor = iniFile.GetIntValue("config", "bgColor");
			
            // Read in the search configuration
            if (iniFile.HasSection("search"))
            {
                searchPattern = iniFile.GetValue("search", "SearchPattern");
                searchSubFolders = iniFile.GetBoolValue("search", "SearchSubFolders");
                searchFileName = iniFile.GetBoolValue("search", "SearchFileName");
                searchDescription = iniFile.GetBoolValue("search", "SearchDescription");
            }

            // Read in the number of saved directories
            int cnt = iniFile.GetIntValue("search", "SearchDirAnz");
            // The count is read even when the "search" section is missing. With SearchDirAnz=3 the
            // loop reads SearchDir0, SearchDir1 and SearchDir2; zero or a negative count leaves
            // the array null.
            if (cnt > 0)
            {
                searchFolders = new string[cnt];
                for (int i = 0; i < cnt; i++)
                {
                    string s = "SearchDir" + i;
                    string dir = iniFile.GetValue("search", s);
                    // A folder missing on disk becomes an empty string rather than being dropped,
                    // so later indexes keep their positions and the array length still equals the
                    // count.
                    if (Directory.Exists(dir))
                        searchFolders[i] = dir;
                    else
                        searchFolders[i] = "";
                }
            }
            else
                searchFolders = null;


        }

		/// <summary>
		/// The key names here must match those in ReadConfigFromIniFile, or a saved value is not
		/// found on the next read.
		/// </summary>
		public void WriteConfigToIniFile()
		{
			iniFile.Refresh();
			
			iniFile.SetValue("config", "SelectedDir", selectedDir);
			iniFile.SetValue("config", "SelectedFile", selectedFile);
			iniFile.SetValue("config", "SelectedTab", selectedTab);
			iniFile.SetBoolValue("config", "mnuHide", mnuHide);

			iniFile.SetBoolValue("config", "tbElementHide", tbHide[0]);
			iniFile.SetIntValue("config", "tbElementRow", tbRow[0]);
			iniFile.SetIntValue("config", "tbElementPosX", tbPosX[0]);
			iniFile.SetIntValue("config", "tbElementPosY", tbPosY[0]);

			iniFile.SetBoolValue("config", "tbEditHide", tbHide[1]);
			iniFile.SetIntValue("config", "tbEditRow", tbRow[1]);
			iniFile.SetIntValue("config", "tbEditPosX", tbPosX[1]);
			iniFile.SetIntValue("config", "tbEditPosY", tbPosY[1]);

			iniFile.SetBoolValue("config", "tbShowHide", tbHide[2]);
			iniFile.SetIntValue("config", "tbShowRow", tbRow[2]);
			iniFile.SetIntValue("config", "tbShowPosX", tbPosX[2]);
			iniFile.SetIntValue("config", "tbShowPosY", tbPosY[2]);

			iniFile.SetBoolValue("config", "tbHelpHide", tbHide[3]);
			iniFile.SetIntValue("config", "tbHelpRow", tbRow[3]);
			iniFile.SetIntValue("config", "tbHelpPosX", tbPosX[3]);
			iniFile.SetIntValue("config", "tbHelpPosY", tbPosY[3]);

			iniFile.SetValue("config", "ListMode", listMode);
			iniFile.SetIntValue("config", "ThumbSize", thumbSize);
			iniFile.SetIntValue("config", "bgColor", bgColor);
			
            // Saving of search folders
            // First clear all possible values in the section search
            iniFile.ClearSection("search");

            // The section was cleared just before, so SearchDir keys left over from a longer
            // earlier list are gone. A null or empty list writes no count key.
            if (searchFolders != null && searchFolders.Length > 0)
            {
                iniFile.SetIntValue("search", "SearchDirAnz", searchFolders.Length);
                for (int i = 0; i < searchFolders.Length; i++)
                {
                    string s = "SearchDir" + i;
                    iniFile.SetValue("search", s, searchFolders[i]);
                }
            }

            // These keys are written after the clear whether or not any folders exist, so a saved
            // file always has a "search" section for the next read.
            iniFile.SetValue("search", "SearchPattern", searchPattern);
            iniFile.SetBoolValue("search", "SearchSubFolders", searchSubFolders);
            iniFile.SetBoolValue("search", "SearchFileName", searchFileName);
            iniFile.SetBoolValue("search", "SearchDescription", searchDescription);

            // Flush is the final call, made only after both sections have been fully set.
            iniFile.Flush();
        }
	}
}
