/*
 * Binds an object to one named CAD profile key in the registry, finds that profile's main cui or
 * cuix menu file and loads the menu's workspaces into a binding list. SetBinding must succeed
 * before the other operations, since they read the rk, name, xCadVersion and cuiLocation fields it
 * fills; DestroyBinding clears them again. Switching IsLandcadProfile creates or deletes a
 * per-user support folder copied from a library folder. It lets the subclass rewrite its registry
 * values, re-reads the menu and workspaces, and adds or removes a startup entry with desktop and
 * program-menu shortcuts. FromModelToView and FromViewToModel move the view fields to and from the
 * model and cascade to every workspace.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using Microsoft.Win32;
using SYBETO.ProfileManagement.Common;
using SYBETO.ProfileManagement.Cuix;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace SYBETO.ProfileManagement.PersistentUnits
{
	public abstract class XCadProfile : IViewXCad
	{
		#region Fields
		// For giving external diagnostic info.
		protected string validationInfo = null;
		// Directory (folder) for holding the files of landcad (override) profile.
		protected DirectoryInfo diProfileLc = null;
		// Profile key for xCad.
		protected RegistryKey rk = null;
		// Name of profile.
		protected string name = null;
		// Physical path of a cui(x) file.
		protected string cuiLocation = null;
		// xCad's version. 
		protected XCadVersion xCadVersion = null;
		// Workspaces' list.
		protected BindingList<XCadWorkspace> workspaces = new BindingList<XCadWorkspace>();
		// Workspaces' list stored in enterprise cuix file (if it exists).
		protected BindingList<XCadWorkspace> enterpriseWorkspaces = null;
		// Index of xCad's current workspace.
		protected int wsCurrentIndex = 0;
		/// <summary>
		/// Set true only at the end of a successful SetBinding and cleared by DestroyBinding;
		/// CloneProfile returns null while it is false, and its name check ignores profiles where
		/// it is false.
		/// </summary>
		protected bool exists = false;
		/// <summary>
		/// Toolbar ids that SetBindingWithLC writes under the profile's Toolbars subkey; null or an
		/// empty list means none are written.
		/// </summary>
		protected IList<string> toolbarUIDs = null;
		// View elements.
		protected string viewName = null;
		/// <summary>
		/// Pending value for IsLandcadProfile; FromViewToModel applies it, which may create or
		/// delete the per-user folder.
		/// </summary>
		protected bool viewIsLandcadProfile = false;
		#endregion

		#region Properties

		public string ValidationInfo
		{
			get
			{
				return validationInfo;
			}
		}

		protected RegistryKey RkXCadVersion
		{
			get
			{
				return xCadVersion.Rk;
			}
		}

		public abstract string EnterpriseCuiLocation
		{
			get;
			set;
		}

		internal RegistryKey Rk
		{
			get
			{
				return rk;
			}
			set
			{
				rk = value;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
		}

		public string CuiLocation
		{
			get
			{
				return cuiLocation;
			}
		}

		public XCadVersion XCadVersion
		{
			get
			{
				return xCadVersion;
			}
		}

		public BindingList<XCadWorkspace> Workspaces
		{
			get
			{
				return workspaces;
			}
		}

		public BindingList<XCadWorkspace> EnterpriseWorkspaces
		{
			get
			{
				return enterpriseWorkspaces;
			}
		}

		/// <summary>
		/// Not range-checked here; DestroyBinding resets it to 0.
		/// </summary>
		public virtual int WsCurrentIndex
		{
			get
			{
				return wsCurrentIndex;
			}
			set
			{
				wsCurrentIndex = value;
			}
		}

		public bool Exists
		{
			get
			{
				return exists;
			}
		}

		/// <summary>
		/// True only when the per-user folder path computed by InitDiProfileLc exists on disk;
		/// before a successful SetBinding diProfileLc is null and this is false.
		/// </summary>
		public bool IsLandcadProfile
		{
			get
			{
				if(diProfileLc == null)
				{
					return false;
				}
				else
				{
					return diProfileLc.Exists;
				}
			}
			set
			{
				// Assigning the current value does nothing; otherwise true builds the per-user
				// folder, registry changes and shortcuts, and false tears them down.
				if(IsLandcadProfile == value)
				{
					return;
				}
				if(value == true)
				{
					SetBindingWithLC();
				}
				else if(value == false)
				{
					DestroyBindingWithLC();
				}
			}
		}

		public IList<string> ToolbarUIDs
		{
			get
			{
				return toolbarUIDs;
			}
			set
			{
				toolbarUIDs = value;
			}
		}
		#endregion
		#region Constructors

		public XCadProfile()
		{
			exists = false;
		}
		#endregion
		#region Methods

		/// <summary>
		/// Binds to the named profile under the version's profile key, opened writable. Returns
		/// false when the key is missing, when the subclass check fails, or when the menu file
		/// cannot be found; by then the earlier binding is already gone. On success the workspaces
		/// are loaded from the menu file, exists turns true, xCadVersion is stored and the per-user
		/// folder path is computed.
		/// </summary>
		public bool SetBinding(string name, XCadVersion xCadVersion)
		{
			LandcadSettings ls = LandcadSettings.GetInstance();

			// Clears any earlier binding first, which also deletes the old profile's per-user
			// folder, shortcuts and startup entry if it had them.
			DestroyBinding();
			rk = xCadVersion.Rk.OpenSubKey(ls.ProfileKey).OpenSubKey(name, true);
			if(rk == null)
			{
				return false;
			}

			this.name = name;
			// Lets the subclass reject a profile key whose values it cannot use; it runs after rk
			// and name are set.
			if(exists == false && !IsRkValid())
			{
				return false;
			}
			CuiLocationFromRk();
			try
			{
				// CuiLocationFromRk leaves an empty string or "." when nothing was found, and
				// File.Exists is false for both, so unresolved menus are reported here too; the
				// catch reports any exception the same way.
				if(!File.Exists(cuiLocation))
				{
					validationInfo = "NotExists.MenuFile|" + MainMenuNameFromRk();
					return false;
				}
			}
			catch(Exception)
			{
				validationInfo = "NotExists.MenuFile|" + MainMenuNameFromRk();
				return false;
			}
			// Any diagnostic already in validationInfo makes binding fail; nothing in this class
			// clears the field.
			if(!string.IsNullOrEmpty(validationInfo))
			{
				return false;
			}
			FillWorkspaces();
			exists = true;
			// xCadVersion is stored only on success, so a failed call leaves it null from
			// DestroyBinding.
			this.xCadVersion = xCadVersion;
			InitDiProfileLc();
			return true;
		}

		/// <summary>
		/// Resets the fields the binding set (exists, rk, name, cuiLocation, xCadVersion, the
		/// workspace list and index) but keeps validationInfo, diProfileLc, toolbarUIDs and the
		/// enterprise list. The folder, shortcut and startup-entry cleanup runs first because it
		/// needs xCadVersion and name before they are cleared.
		/// </summary>
		public void DestroyBinding()
		{
			if(IsLandcadProfile)
			{
				StartupInfoSettings sis = StartupInfoSettings.GetInstance();
				string startupKey = sis.GetStartupKey(xCadVersion.Name, name);

				DeleteShortcut(Environment.SpecialFolder.DesktopDirectory, string.Empty, startupKey);
				DeleteShortcut(Environment.SpecialFolder.Programs, LandcadSettings.GetInstance().ProgGroupName, startupKey);
				sis.DeleteEntry(startupKey);
				diProfileLc.Delete(true);
			}

			exists = false;
			rk = null;
			name = string.Empty;
			cuiLocation = string.Empty;
			xCadVersion = null;
			workspaces.Clear();
			wsCurrentIndex = 0;
		}

		/// <summary>
		/// Builds the per-user folder path from UserRoot, the user name, a Support segment and each
		/// segment of rk's path after the first one equal, ignoring case, to either of the two
		/// product names tested. It skips PROFILES segments and cleans each name with
		/// ReplaceSpecialSymbols. Example: a key ending &lt;product&gt;\V1\P:1\Profiles\Work for
		/// user U gives UserRoot\U\Support\V1\P_1\Work. Only the path is set; the folder is not
		/// created, and when UserRoot is missing diProfileLc keeps its previous value.
		/// </summary>
		protected virtual void InitDiProfileLc()
		{
			LandcadSettings ls = LandcadSettings.GetInstance();
			if(!Directory.Exists(ls.UserRoot))
			{
				return;
			}
			string diName = @"\" + Environment.UserName + @"\Support";
			string[] names = rk.Name.Split(@"\".ToCharArray());
			bool nextNode = false;
			foreach(string n in names)
			{
				if((n.ToUpper() == "AUTOCAD" || n.ToUpper() == "BRICSCAD") && !nextNode)
				{
					nextNode = true;
					continue;
				}
				if(nextNode)
				{
					if(n.ToUpper() != "PROFILES")
					{
						diName += @"\";

						string tmp = ReplaceSpecialSymbols(n);
						diName += tmp;
					}
				}
			}
			diProfileLc = new DirectoryInfo(ls.UserRoot + diName);
		}

		/// <summary>
		/// Does nothing when the settings are empty. Otherwise it creates the per-user folder and
		/// copies in every file of the first library folder named CUI_ plus the version's Vk
		/// without its first character; for a Vk of "XABC" that is CUI_ABC. Then the subclass
		/// points the registry at the folder and the menu and workspaces are re-read.
		/// </summary>
		protected void SetBindingWithLC()
		{
			LandcadSettings ls = LandcadSettings.GetInstance();
			if(ls.IsEmpty)
			{
				return;
			}

			diProfileLc.Create();
			diProfileLc.Refresh();
			DirectoryInfo diLib = new DirectoryInfo(ls.LibraryRoot);
			try
			{
				DirectoryInfo[] diCmn = diLib.GetDirectories("CUI_" + xCadVersion.Vk.Remove(0, 1));
				DirectoryInfo di = diCmn[0];
				FileInfo[] fis = di.GetFiles();
				foreach(FileInfo fi in fis)
				{
					fi.CopyTo(diProfileLc.FullName + @"\" + fi.Name, true);
				}
			}
			catch(Exception ex)
			{
				LogManager.NewLogEntry(ex.Message);
				diProfileLc.Delete(true);
				return;
			}
			SetBindingWithLCInRk();
			CuiLocationFromRk();
			FillWorkspaces();

			StartupInfoSettings sis = StartupInfoSettings.GetInstance();
			// The startup entry key is passed to both shortcuts, which launch this program with
			// the argument sk:<key>.
			string startupKey = sis.AddNewEntry(xCadVersion.Name, name);
			CreateShortuct(Environment.SpecialFolder.DesktopDirectory, string.Empty, startupKey);
			CreateShortuct(Environment.SpecialFolder.Programs, ls.ProgGroupName, startupKey);

			// Each listed toolbar id gets the same fixed value under the profile's Toolbars
			// subkey, which is created when missing.
			if(toolbarUIDs != null && toolbarUIDs.Count > 0)
			{
				RegistryKey rkToolbar = rk.OpenSubKey("Toolbars", true);
				if(rkToolbar == null)
				{
					rkToolbar = rk.CreateSubKey("Toolbars");
				}
				if(rkToolbar != null)
				{
					foreach(string toolbarUid in toolbarUIDs)
					{
						rkToolbar.SetValue(toolbarUid, "hide float 100 200 1");
					}
				}
			}
		}

		protected void SetToolbarsVisibility(bool isVisible)
		{
		}

		/// <summary>
		/// Reverses SetBindingWithLC when the per-user folder exists. It deletes the folder, lets
		/// the subclass restore its registry values, re-reads the menu and workspaces, and removes
		/// both shortcuts and the startup entry.
		/// </summary>
		protected void DestroyBindingWithLC()
		{
			LandcadSettings ls = LandcadSettings.GetInstance();
			if(IsLandcadProfile == false)
			{
				return;
			}
			if(diProfileLc.Exists)
			{
				diProfileLc.Delete(true);
				// DirectoryInfo caches Exists; Refresh makes IsLandcadProfile see the deletion and
				// return false.
				diProfileLc.Refresh();
			}
			DestroyBindingWithLCInRk();
			CuiLocationFromRk();
			FillWorkspaces();
			StartupInfoSettings sis = StartupInfoSettings.GetInstance();
			string startupKey = sis.GetStartupKey(xCadVersion.Name, name);
			DeleteShortcut(Environment.SpecialFolder.DesktopDirectory, string.Empty, startupKey);
			DeleteShortcut(Environment.SpecialFolder.Programs, ls.ProgGroupName, startupKey);
			sis.DeleteEntry(startupKey);
		}

		/// <summary>
		/// Copies this profile's registry key, under the same profile key, to a new name and
		/// returns a new object of the same concrete type bound to it. Returns null when this
		/// profile is unbound, when a bound profile of the version already has that name (compared
		/// ignoring case), or when the copy or the new binding fails.
		/// </summary>
		public XCadProfile CloneProfile(string destinationProfileName)
		{
			if(exists == false)
			{
				return null;
			}
			LandcadSettings ls = LandcadSettings.GetInstance();
			foreach(XCadProfile xp in xCadVersion.Profiles)
			{
				if(xp.exists && xp.name.ToUpper() == destinationProfileName.ToUpper())
				{
					// Because the name for destination profile already exists.
					return null;
				}
			}
			
			RKTools rkt = new RKTools();
			if(!rkt.CopyKey(xCadVersion.Rk.OpenSubKey(ls.ProfileKey, true), name, destinationProfileName))
			{
				return null;
			}
			// Activator.CreateInstance needs the concrete subclass to have a public parameterless
			// constructor.
			XCadProfile newXCadProfile = (XCadProfile)Activator.CreateInstance(this.GetType());
			if(!newXCadProfile.SetBinding(destinationProfileName, xCadVersion))
			{
				return null;
			}
			return newXCadProfile;
		}

		/// <summary>
		/// Removes &lt;, &gt;, \, /, *, ? and double quotes, and turns each colon into an
		/// underscore, before the name is used as a folder segment; for example "A:B*C" becomes
		/// "A_BC".
		/// </summary>
		protected string ReplaceSpecialSymbols(string value)
		{
			string tmp = value;
			string[] specialSymbols = { "<", ">", @"\", "/", ":", "*", "?", "\"" };
			foreach(string symbol in specialSymbols)
			{
				string symbolReplacement = string.Empty;
				switch(symbol)
				{
					case ":":
						symbolReplacement = "_";
						break;
					default:
						break;
				}
				tmp = tmp.Replace(symbol, symbolReplacement);
			}
			return tmp;
		}

		/// <summary>
		/// Version label for the first shortcut name tried; subclasses may override it, while the
		/// numbered retry names use xCadVersion.Name directly.
		/// </summary>
		protected virtual string GetVersionNameForShortcut()
		{
			return xCadVersion.Name;
		}

		/// <summary>
		/// Creates a shortcut that starts this program with sk:&lt;startupKey&gt;, in the special
		/// folder or in a subfolder of it. With an empty application location it sends
		/// XCadExeNotFound to the general manager instead. A missing subfolder is created; a
		/// missing special folder, or a failed create, means no shortcut.
		/// </summary>
		protected void CreateShortuct(Environment.SpecialFolder specialFolder, string subFolderPath, string startupKey)
		{
			LandcadSettings ls = LandcadSettings.GetInstance();
			if(xCadVersion.AppLocation == string.Empty)
			{
				xCadVersion.XcvContainer.GeneralManager.OnXMessage(this, new XMessageEA(XMessageKeys.XCadExeNotFound));
				return;
			}
			string specialFolderPath = Environment.GetFolderPath(specialFolder);
			// A special folder the system does not have (Programs under Mono) gets no shortcut.
			if(specialFolderPath == string.Empty)
			{
				return;
			}
			specialFolderPath = string.IsNullOrEmpty(subFolderPath) ? specialFolderPath : specialFolderPath + @"\" + subFolderPath;
			DirectoryInfo diSf = new DirectoryInfo(specialFolderPath);
			if(!diSf.Exists && !string.IsNullOrEmpty(subFolderPath))
			{
				try
				{
					diSf.Create();
					diSf.Refresh();
				}
				catch
				{
					return;
				}
			}
			else if(!diSf.Exists && string.IsNullOrEmpty(subFolderPath))
			{
				return;
			}
			// Must be checked a new name for new shortcut (if it exists).
			bool exists = true;
			string lnkName = string.Empty;
			int countOfWhile = 0;
			while(exists)
			{
				if(lnkName != string.Empty)
				{
					lnkName = "(" + countOfWhile + ")" + name + " (" + xCadVersion.Name +").lnk";
				}
				else
				{
					lnkName = name + " (" + GetVersionNameForShortcut() + ").lnk";
				}
				countOfWhile++;
				exists = File.Exists(diSf.FullName + @"\" + lnkName);
			}
			// The icon stays empty when no icon file is configured; otherwise it is taken from the
			// program's startup folder.
			string iconLocation = string.IsNullOrEmpty(ls.WslcIconFileName) ? string.Empty : Application.StartupPath + @"\" + ls.WslcIconFileName;
			ShortcutTools.CreateShortcut(diSf.FullName + @"\" + lnkName, Application.ExecutablePath, "sk:" + startupKey, iconLocation, "");
		}

		/// <summary>
		/// Hands the folder, this program's path and the sk:&lt;startupKey&gt; argument to
		/// ShortcutTools.DeleteShortcut; when the folder does not exist there is nothing to delete.
		/// </summary>
		protected void DeleteShortcut(Environment.SpecialFolder specialFolder, string subFolderPath, string startupKey)
		{
			string specialFolderPath = Environment.GetFolderPath(specialFolder);
			specialFolderPath = string.IsNullOrEmpty(subFolderPath) ? specialFolderPath : specialFolderPath + @"\" + subFolderPath;
			DirectoryInfo diSf = new DirectoryInfo(specialFolderPath);
			if(!diSf.Exists)
			{
				return;
			}
			ShortcutTools.DeleteShortcut(Application.ExecutablePath, "sk:" + startupKey, diSf);
		}

		/// <summary>
		/// Same folder resolution as DeleteShortcut, then hands the new name to
		/// ShortcutTools.RenameShortcut.
		/// </summary>
		protected void RenameShortcut(Environment.SpecialFolder specialFolder, string subFolderPath, string startupKey, string newName)
		{
			string specialFolderPath = Environment.GetFolderPath(specialFolder);
			specialFolderPath = string.IsNullOrEmpty(subFolderPath) ? specialFolderPath : specialFolderPath + @"\" + subFolderPath;
			DirectoryInfo diSf = new DirectoryInfo(specialFolderPath);
			if(!diSf.Exists)
			{
				return;
			}
			ShortcutTools.RenameShortcut(Application.ExecutablePath, "sk:" + startupKey, diSf, newName);
		}

		/// <summary>
		/// Deletes the profile's whole registry subtree and then unbinds, which also removes any
		/// per-user folder, shortcuts and startup entry. It returns true whenever no exception is
		/// thrown.
		/// </summary>
		public bool RemoveProfile()
		{
			LandcadSettings ls = LandcadSettings.GetInstance();
			XCadVersion xCadVersion = this.xCadVersion;
			xCadVersion.Rk.OpenSubKey(ls.ProfileKey, true).DeleteSubKeyTree(name);
			DestroyBinding();

			return true;
		}

		/// <summary>
		/// Called after the per-user folder is filled and before the menu location is re-read.
		/// </summary>
		protected abstract void SetBindingWithLCInRk();

		protected abstract void DestroyBindingWithLCInRk();

		public abstract bool RenameProfile(string newProfileName);

		protected abstract bool IsRkValid();

		protected abstract void RefreshSearchPathList();

		protected abstract void ReplaceInSearchPathList(string oldValue, string newValue);

		/// <summary>
		/// Resolves cuiLocation from the main menu value. A value containing a backslash is taken
		/// as a path; otherwise each support search path is tried in order with the name appended.
		/// Example: menu "main" with search paths "C:\a\" and "C:\b" tries C:\a\main.CUIX,
		/// C:\a\main.CUI, then the same under C:\b. If no search path matches, cuiLocation ends as
		/// "."; an unresolved full path leaves it empty.
		/// </summary>
		protected virtual void CuiLocationFromRk()
		{
			string cuiName = MainMenuNameFromRk();
			if(cuiName.Contains(@"\"))
			{
				cuiLocation = cuiName;
				CheckCuiLocation();
			}
			else if(!(cuiName.Contains(@"\")))
			{
				string[] rkSeachPaths = SupportSearchPathsFromRk();
				foreach(string rkSearchPath in rkSeachPaths)
				{
					string path = rkSearchPath.TrimEnd(@"\".ToCharArray());
					cuiLocation = path + @"\" + cuiName;
					if(CheckCuiLocation())
					{
						return;
					}
				}
				cuiLocation = ".";
			}
		}

		/// <summary>
		/// Reads the main menu value from the profile's general configuration subkey; both names
		/// come from the settings.
		/// </summary>
		protected virtual string MainMenuNameFromRk()
		{
			LandcadSettings ls = LandcadSettings.GetInstance();
			return (string)(rk.OpenSubKey(ls.GenCfgKey).GetValue(ls.MainMenuKey));
		}

		protected abstract string[] SupportSearchPathsFromRk();

		/// <summary>
		/// Returns true when a menu file exists, and may rewrite cuiLocation to the full path;
		/// otherwise it sets cuiLocation empty and returns false. The extension test ignores case.
		/// With no extension, .CUIX is tried before .CUI, and any other extension fails.
		/// </summary>
		protected bool CheckCuiLocation()
		{
			FileInfo fi = new FileInfo(cuiLocation);
			if(fi.Extension.ToUpper() == ".CUIX" ||
				 fi.Extension.ToUpper() == ".CUI")
			{
				if(fi.Exists)
				{
					return true;
				}
				else
				{
					cuiLocation = string.Empty;
					return false;
				}
			}
			else if(fi.Extension == string.Empty)
			{
				fi = new FileInfo(cuiLocation + ".CUIX");
				if(fi.Exists)
				{
					cuiLocation = fi.FullName;
					return true;
				}
				else
				{
					fi = new FileInfo(cuiLocation + ".CUI");
					if(fi.Exists)
					{
						cuiLocation = fi.FullName;
						return true;
					}
					else
					{
						cuiLocation = string.Empty;
						return false;
					}
				}
			}
			else
			{
				cuiLocation = string.Empty;
				return false;
			}
		}

		/// <summary>
		/// Replaces the list with one bound XCadWorkspace per workspace in the menu file, in file
		/// order; the list stays empty when the container returns null. Because it is a
		/// BindingList, bound views see the clear and each add.
		/// </summary>
		protected virtual void FillWorkspaces()
		{
			workspaces.Clear();
			CustSectionContainerBase cs = CustSectionContainerFactory.CreateContainer(cuiLocation);
			cs.Load(cuiLocation);
			List<WorkspaceType> wss = cs.GetWorkspaceList();
			if(wss == null)
			{
				return;
			}
			foreach(WorkspaceType ws in wss)
			{
				XCadWorkspace xw = new XCadWorkspace();
				xw.SetBinding(ws, this);
				workspaces.Add(xw);
			}
		}

		public abstract void WeldWithLandcadWorkspace(XCadWorkspace ws, string dstName);

		/// <summary>
		/// Copies workspace srcName to dstName in the menu file and appends the new workspace to
		/// the list only if the file saves. Nothing happens when no listed workspace has srcName or
		/// the container refuses the clone.
		/// </summary>
		public virtual void CloneWorkspace(string srcName, string dstName)
		{
			XCadWorkspace src = null;
			XCadWorkspace dst = null;
			foreach(XCadWorkspace ws in workspaces)
			{
				if(ws.Name == srcName)
				{
					src = ws;
					break;
				}
			}
			if(src == null || src.Exists == false)
			{
				return;
			}
			CustSectionContainerBase cs = CustSectionContainerFactory.CreateContainer(cuiLocation);
			cs.Load(cuiLocation);
			if(!cs.CloneWorkspace(srcName, dstName))
			{
				return;
			}
			dst = new XCadWorkspace();
			dst.SetBinding(cs.GetWorkspace__ByName(dstName), this);
			if(dst != null)
			{
				if(cs.Save(cuiLocation))
				{
					workspaces.Add(dst);
				}
			}
		}

		/// <summary>
		/// Removes the named workspace from the menu file and, only after the save succeeds, from
		/// the list at the index of the first entry with that name.
		/// </summary>
		public virtual void RemoveWorkspace(string name)
		{
			CustSectionContainerBase cs = CustSectionContainerFactory.CreateContainer(cuiLocation);
			cs.Load(cuiLocation);
			if(!cs.RemoveWorkspace(name))
			{
				return;
			}
			if(cs.Save(cuiLocation))
			{
				int index = FindWorkspaceIndex__ByName(name);
				workspaces.RemoveAt(index);
			}
		}

		/// <summary>
		/// Applies the pending flag through IsLandcadProfile first. If the flag did not change,
		/// each workspace pushes its view values to the model. If it changed, the setter may have
		/// reloaded the workspaces from another menu file, so each workspace instead refreshes its
		/// view from the model.
		/// </summary>
		public void FromViewToModel()
		{
			bool x = (IsLandcadProfile != viewIsLandcadProfile);
			IsLandcadProfile = viewIsLandcadProfile;

			if(x == false)
			{
				if(workspaces != null)
				{
					foreach(XCadWorkspace w in workspaces)
					{
						w.FromViewToModel();
					}
				}
				if(enterpriseWorkspaces != null)
				{
					foreach(XCadWorkspace w in enterpriseWorkspaces)
					{
						w.FromViewToModel();
					}
				}
			}
			else if(x == true)
			{
				if(workspaces != null)
				{
					foreach(XCadWorkspace w in workspaces)
					{
						w.FromModelToView();
					}
				}
				if(enterpriseWorkspaces != null)
				{
					foreach(XCadWorkspace w in enterpriseWorkspaces)
					{
						w.FromModelToView();
					}
				}
			}
		}

		/// <summary>
		/// Copies the name and flag into the view fields, then refreshes every workspace in both
		/// lists; a null enterprise list is skipped.
		/// </summary>
		public void FromModelToView()
		{
			viewName = Name;
			viewIsLandcadProfile = IsLandcadProfile;

			if(workspaces != null)
			{
				foreach(XCadWorkspace w in workspaces)
				{
					w.FromModelToView();
				}
			}
			if(enterpriseWorkspaces != null)
			{
				foreach(XCadWorkspace w in enterpriseWorkspaces)
				{
					w.FromModelToView();
				}
			}
		}

		public string ViewName
		{
			get
			{
				return viewName;
			}
			set
			{
				viewName = value;
			}
		}

		public bool ViewIsLandcadProfile
		{
			get
			{
				return viewIsLandcadProfile;
			}
			set
			{
				viewIsLandcadProfile = value;
			}
		}

		/// <summary>
		/// Runs the registry, menu, workspace and shortcut steps of DestroyBindingWithLC without
		/// the IsLandcadProfile check and without deleting the per-user folder.
		/// </summary>
		public void PerformForLandcadClone()
		{
			DestroyBindingWithLCInRk();
			CuiLocationFromRk();
			FillWorkspaces();
			StartupInfoSettings sis = StartupInfoSettings.GetInstance();
			string startupKey = sis.GetStartupKey(xCadVersion.Name, name);
			DeleteShortcut(Environment.SpecialFolder.DesktopDirectory, string.Empty, startupKey);
			DeleteShortcut(Environment.SpecialFolder.Programs, LandcadSettings.GetInstance().ProgGroupName, startupKey);
			sis.DeleteEntry(startupKey);
		}

		/// <summary>
		/// Zero-based index of the first workspace with exactly this name (case-sensitive), or -1
		/// when none matches; with names A, B, B the name B gives 1.
		/// </summary>
		public int FindWorkspaceIndex__ByName(string name)
		{
			int ind = -1;
			int result = -1;
			foreach(XCadWorkspace ws in workspaces)
			{
				ind++;
				if(ws.Name == name)
				{
					result = ind;
					break;
				}
			}
			return result;
		}

		public XCadWorkspace FindWorkspace__ByName(string name)
		{
			foreach(XCadWorkspace ws in workspaces)
			{
				if(ws.Name == name)
				{
					return ws;
				}
			}
			return null;
		}

		/// <summary>
		/// The pattern is a .NET regular expression matched anywhere in the name, not anchored; an
		/// invalid pattern throws from the Regex constructor.
		/// </summary>
		public IList<XCadWorkspace> FindWorkspaces__ByPatternOfName(string pattern)
		{
			List<XCadWorkspace> list = new List<XCadWorkspace>();
			if(workspaces == null)
			{
				return list;
			}
			Regex rg = new Regex(pattern);
			foreach(XCadWorkspace ws in workspaces)
			{
				if(rg.IsMatch(ws.Name))
				{
					list.Add(ws);
				}
			}
			return list;
		}

		/// <summary>
		/// Returns null when there is no enterprise list or no exact, case-sensitive match.
		/// </summary>
		public XCadWorkspace FindEnterpriseWorkspace__ByName(string name)
		{
			if(enterpriseWorkspaces == null)
			{
				return null;
			}
			foreach(XCadWorkspace ws in enterpriseWorkspaces)
			{
				if(ws.Name == name)
				{
					return ws;
				}
			}
			return null;
		}

		public IList<XCadWorkspace> FindEnterpriseWorkspaces__ByPatternOfName(string pattern)
		{
			List<XCadWorkspace> list = new List<XCadWorkspace>();
			if(enterpriseWorkspaces == null)
			{
				return list;
			}
			Regex rg = new Regex(pattern);
			foreach(XCadWorkspace ws in enterpriseWorkspaces)
			{
				if(rg.IsMatch(ws.Name))
				{
					list.Add(ws);
				}
			}
			return list;
		}

		/// <summary>
		/// Recreates both shortcuts for the existing startup entry; does nothing unless the
		/// per-user folder exists. The old shortcuts are deleted first so the new ones get the
		/// plain name rather than a numbered one.
		/// </summary>
		public void UpdateStartupInfo()
		{
			if(!IsLandcadProfile)
			{
				return;
			}
			StartupInfoSettings sis = StartupInfoSettings.GetInstance();
			string startupKey = sis.GetStartupKey(xCadVersion.Name, name);
			DeleteShortcut(Environment.SpecialFolder.DesktopDirectory, string.Empty, startupKey);
			DeleteShortcut(Environment.SpecialFolder.Programs, LandcadSettings.GetInstance().ProgGroupName, startupKey);

			CreateShortuct(Environment.SpecialFolder.DesktopDirectory, string.Empty, startupKey);
			CreateShortuct(Environment.SpecialFolder.Programs, LandcadSettings.GetInstance().ProgGroupName, startupKey);
		}

		#endregion
	}
}
