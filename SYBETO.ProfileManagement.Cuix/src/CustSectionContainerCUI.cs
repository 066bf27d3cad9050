/*
 * Reads and writes a customization section to files whose extension is .CUI in any letter case,
 * through generic base-class helpers. The section read by Load is kept in custSection, which Save
 * needs before it will write.
 */
using System.IO;
using System.Xml.Serialization;

namespace SYBETO.ProfileManagement.Cuix
{
	public class CustSectionContainerCUI : CustSectionContainerBase
	{
		protected override WorkspaceRootType GetWorkspaceRoot()
		{
			return custSection.Header.WorkspaceRoot;
		}

		public override bool Load(string fileFN)
		{
			FileInfo fileInfo = new FileInfo(fileFN);

			if (!fileInfo.Exists || fileInfo.Extension.ToUpper() != ".CUI")
			{
				return false;
			}

			if( LoadFromCuiFile<CustSectionType>(fileFN, out custSection))
			{
				// UID containers are set up only after a successful read, so a failed load never
				// reaches this call.
				InitializeUidContainers(fileFN);
				return true;
			}

			return false;
		}

		public override bool Save( string fileFN)
		{
			if (custSection == null)
			{
				return false;
			}

			FileInfo fileInfo = new FileInfo(fileFN);

			if (fileInfo.Extension.ToUpper() != ".CUI")
			{
				return false;
			}

			return SaveToCuiFile<CustSectionType>(fileInfo.FullName, custSection);

		}
	}

}
