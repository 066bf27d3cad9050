/*
 * Wraps one workspace entry from a cui or cuix menu file together with the profile that owns it.
 * SetBinding copies the entry's name and description, using an empty description when the entry
 * has none, and marks it as existing. FromModelToView copies those values into the editable view
 * fields, while FromViewToModel does nothing, so edits to ViewName or ViewDescription are not
 * written back here.
 */
using SYBETO.ProfileManagement.Cuix;

namespace SYBETO.ProfileManagement.PersistentUnits
{
	public class XCadWorkspace : IViewXCad
	{
		#region Fields
		WorkspaceConfigType wsc = null;
		WorkspaceType ws = null;
		string name = null;
		string description = null;
		protected bool exists = false;
		// View elements
		string viewName = null;
		string viewDescription = null;
		XCadProfile xCadProfile = null;
		#endregion Fields

		#region Properties

		public string Name
		{
			get
			{
				return name;
			}
		}

		public string Description
		{
			get
			{
				return description;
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

		public string ViewDescription
		{
			get
			{
				return viewDescription;
			}
			set
			{
				viewDescription = value;
			}
		}

		public bool Exists
		{
			get
			{
				return exists;
			}
		}

		public XCadProfile XCadProfile
		{
			get
			{
				return xCadProfile;
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Clears the name, the config reference and exists, but keeps ws, description and the
		/// owning profile.
		/// </summary>
		public void DestroyBinding()
		{
			wsc = null;
			name = string.Empty;
			exists = false;
		}

		public bool SetBinding(WorkspaceType ws, XCadProfile xCadProfile)
		{
			DestroyBinding();
			this.ws = ws;
			name = ws.Name.Value;
			description = ws.Description == null ? string.Empty : ws.Description.Value;
			exists = true;
			this.xCadProfile = xCadProfile;
			return true;
		}

		public void FromViewToModel()
		{
		}

		public void FromModelToView()
		{
			viewName = name;
			viewDescription = description;
		}

		#endregion Methods
	}
}
