using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using SYBETO.ProfileManagement.Common;

namespace SYBETO.ProfileManagement.Cuix
{
	/// <summary>
	/// Container for a CUIX file, a zip archive of XML parts; loading and saving accept only paths
	/// whose extension is ".CUIX", compared case-insensitively. Load unpacks the archive into a
	/// temporary folder and recognises each part by its root element (CustSection, WorkspaceRoot,
	/// MenuGroup, RibbonRoot). Save unpacks the loaded archive again, writes the parts over their
	/// files and zips the whole folder, so entries that are not parsed (images and the like) are
	/// kept. The temporary folders are removed afterwards.
	/// </summary>
	public class CustSectionContainerCUIX : CustSectionContainerBase
	{
		private string archiveFN;
		private string custSectionFN;
		private WorkspaceRootType workspaceRoot;
		private string workspaceRootFN;
		private MenuGroupType menuGroup;
		private string menuGroupFN;
		private RibbonRootType ribbonRoot;
		private string ribbonRootFN;

		protected override WorkspaceRootType GetWorkspaceRoot()
		{
			if (workspaceRoot == null && custSection != null && custSection.Header != null)
			{
				return custSection.Header.WorkspaceRoot;
			}

			return workspaceRoot;
		}

		public override bool Load(string fileFN)
		{
			FileInfo fileInfo = new FileInfo(fileFN);

			if (!fileInfo.Exists || fileInfo.Extension.ToUpper() != ".CUIX")
			{
				return false;
			}

			DirectoryInfo tempDi = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
			DirectoryInfo di = ZipTools.UploadFromArchive(fileInfo.FullName, tempDi.FullName);

			List<string> xmlFNs = new List<string>();
			CustSectionType cs = null;
			WorkspaceRootType wsRoot = null;
			MenuGroupType mg = null;
			RibbonRootType rr = null;
			string csFN = null, wsRootFN = null, mgFN = null, rrFN = null;
			bool ok = true;

			foreach (FileInfo part in di.GetFiles("*", SearchOption.AllDirectories))
			{
				string rootName = GetRootElementName(part.FullName);
				if (rootName == null)
				{
					continue;
				}

				xmlFNs.Add(part.FullName);
				string partFN = part.FullName.Substring(di.FullName.Length);

				switch (rootName)
				{
					case "CustSection":
						ok &= LoadFromCuiFile<CustSectionType>(part.FullName, out cs);
						csFN = partFN;
						break;
					case "WorkspaceRoot":
						ok &= LoadFromCuiFile<WorkspaceRootType>(part.FullName, out wsRoot);
						wsRootFN = partFN;
						break;
					case "MenuGroup":
						ok &= LoadFromCuiFile<MenuGroupType>(part.FullName, out mg);
						mgFN = partFN;
						break;
					case "RibbonRoot":
						ok &= LoadFromCuiFile<RibbonRootType>(part.FullName, out rr);
						rrFN = partFN;
						break;
				}
			}

			// As with CUI files, nothing is kept and the UID containers stay untouched unless every
			// known part parsed and the section part is there.
			if (ok && cs != null)
			{
				InitializeUidContainers(xmlFNs);
			}
			tempDi.Delete(true);
			if (!ok || cs == null)
			{
				return false;
			}

			this.archiveFN = fileInfo.FullName;
			this.custSection = cs;
			this.custSectionFN = csFN;
			this.workspaceRoot = wsRoot;
			this.workspaceRootFN = wsRootFN;
			this.menuGroup = mg;
			this.menuGroupFN = mgFN;
			this.ribbonRoot = rr;
			this.ribbonRootFN = rrFN;
			return true;
		}

		public override bool Save(string fileFN)
		{
			// Nothing has been loaded, so there is nothing to write.
			if (custSection == null)
			{
				return false;
			}

			FileInfo fileInfo = new FileInfo(fileFN);

			if (fileInfo.Extension.ToUpper() != ".CUIX")
			{
				return false;
			}

			DirectoryInfo tempDi = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
			try
			{
				DirectoryInfo di = ZipTools.UploadFromArchive(archiveFN, tempDi.FullName);

				bool ok = SaveToCuiFile<CustSectionType>(di.FullName + custSectionFN, custSection);
				ok = ok && (workspaceRoot == null || SaveToCuiFile<WorkspaceRootType>(di.FullName + workspaceRootFN, workspaceRoot));
				ok = ok && (menuGroup == null || SaveToCuiFile<MenuGroupType>(di.FullName + menuGroupFN, menuGroup));
				ok = ok && (ribbonRoot == null || SaveToCuiFile<RibbonRootType>(di.FullName + ribbonRootFN, ribbonRoot));
				if (!ok)
				{
					return false;
				}

				FileInfo archFi = ZipTools.CreateArchive(di.FullName, fileInfo.FullName);
				return archFi != null && archFi.Exists;
			}
			finally
			{
				tempDi.Delete(true);
			}
		}

		/// <summary>
		/// Returns null for a part that is not XML.
		/// </summary>
		private static string GetRootElementName(string fileFN)
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Ignore;
			settings.XmlResolver = null;
			try
			{
				using (XmlReader reader = XmlReader.Create(fileFN, settings))
				{
					reader.MoveToContent();
					return reader.LocalName;
				}
			}
			catch (XmlException)
			{
				return null;
			}
		}
	}
}
