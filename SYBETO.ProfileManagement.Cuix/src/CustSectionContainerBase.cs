/*
 * Base for containers that load and save a customization section through XmlSerializer and edit
 * the workspaces inside it. Subclasses supply Load, Save and the workspace root. The shared code
 * clones, merges and removes workspaces and maintains the partial menu file list in the section
 * header. Six ContainerUid allocators, seeded from the raw XML by InitializeUidContainers, hand
 * out fresh UIDs whenever copied workspace data is added, so InitializeUidContainers must run
 * before CloneWorkspace, WeldWorkspaces or ReconcileWithExisting. Lookups by name pass their key
 * through the nameRequiredWs and requiredFileName fields to predicate methods given to List.Find,
 * so each lookup sets the field just before searching.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace SYBETO.ProfileManagement.Cuix
{
    public abstract class CustSectionContainerBase
    {
        /// <summary>
        /// Deserialized section that the partial menu methods read and build up. Only the first
        /// CommonItems entry of its header holds the partial menu files.
        /// </summary>
        protected CustSectionType custSection;

        /// <summary>
        /// One allocator per UID prefix. XLS serves names and descriptions, WSCU workspace configs,
        /// WSU workspaces, and WSEU the WSESW, WSPop and WSToolbar entries.
        /// </summary>
        protected ContainerUid uid_WSCU;
        protected ContainerUid uid_WSU;
        protected ContainerUid uid_XLS;
        protected ContainerUid uid_WSPU;
        protected ContainerUid uid_WSTU;
        protected ContainerUid uid_WSEU;

        public abstract bool Load(string fileFN);
        public abstract bool Save(string fileFN);
        /// <summary>
        /// Root holding the WorkspaceConfig and Workspace lists that the editing methods below
        /// search and change.
        /// </summary>
        protected abstract WorkspaceRootType GetWorkspaceRoot();

        /// <summary>
        /// Parses the file as plain XML, separately from the serializer load, to collect the UIDs
        /// already in use under each prefix.
        /// </summary>
        protected void InitializeUidContainers(string fileFN)
        {
            XmlDocument xDoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            xDoc.XmlResolver = null;
            xDoc.Load(fileFN);

            // Prefix, '0' fill and width 4 give UIDs such as WSCU_0001.
            this.uid_WSCU = new ContainerUid("WSCU_", '0', 4);
            this.uid_WSCU.UpdateUidLists(xDoc);

            this.uid_WSU = new ContainerUid("WSU_", '0', 4);
            this.uid_WSU.UpdateUidLists(xDoc);

            this.uid_XLS = new ContainerUid("XLS_", '0', 4);
            this.uid_XLS.UpdateUidLists(xDoc);

            this.uid_WSPU = new ContainerUid("WSPU_", '0', 4);
            this.uid_WSPU.UpdateUidLists(xDoc);

            this.uid_WSTU = new ContainerUid("WSTU_", '0', 4);
            this.uid_WSTU.UpdateUidLists(xDoc);

            this.uid_WSEU = new ContainerUid("WSEU_", '0', 4);
            this.uid_WSEU.UpdateUidLists(xDoc);
        }

        /// <summary>
        /// Pools UIDs from every listed file, so a generated UID is free in all of them. A file
        /// that fails to load throws before any allocator is replaced.
        /// </summary>
        protected void InitializeUidContainers(IList<string> fileFNs)
        {
            List<XmlDocument> xDocs = new List<XmlDocument>();
            XmlDocument xdoc;
            foreach (string fileFN in fileFNs)
            {
                xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.Load(fileFN);
                xDocs.Add(xdoc);
            }

            this.uid_WSCU = new ContainerUid("WSCU_", '0', 4);
            this.uid_WSCU.UpdateUidLists(xDocs);

            this.uid_WSU = new ContainerUid("WSU_", '0', 4);
            this.uid_WSU.UpdateUidLists(xDocs);

            this.uid_XLS = new ContainerUid("XLS_", '0', 4);
            this.uid_XLS.UpdateUidLists(xDocs);

            this.uid_WSPU = new ContainerUid("WSPU_", '0', 4);
            this.uid_WSPU.UpdateUidLists(xDocs);

            this.uid_WSTU = new ContainerUid("WSTU_", '0', 4);
            this.uid_WSTU.UpdateUidLists(xDocs);

            this.uid_WSEU = new ContainerUid("WSEU_", '0', 4);
            this.uid_WSEU.UpdateUidLists(xDocs);
        }

        /// <summary>
        /// Returns true with the deserialized root, or false with default(T) when deserialization
        /// throws. The reader is opened before the try, so a missing or unreadable file throws to
        /// the caller instead of returning false.
        /// </summary>
        protected bool LoadFromCuiFile<T>(string fileFN, out T rootElement)
        {
            rootElement = default(T);

            System.Xml.Serialization.XmlSerializer xSer = XmlSerializerCache.GetInstance().GetSerializer(typeof(T)); // if to directly use new XmlSerializer(typeof(T)) then after creating of approx 10000 instances of class XmlSerializer creation of new instance begins to rise program exception
            TextReader textReader = new StreamReader(fileFN);
            try
            {
                rootElement = (T)xSer.Deserialize(textReader);
                textReader.Close();

                return true;
            }
            catch (Exception ex)
            {
                textReader.Close();
                return false;
            }
        }
        /// <summary>
        /// Variant that builds a new serializer on each call with the ribbon row overrides instead
        /// of taking one from the cache.
        /// </summary>
        protected bool LoadFromCuiFile_old<T>(string fileFN, out T rootElement)
        {
            System.Xml.Serialization.XmlAttributeOverrides xAttrOver = InitAttributeOverrides__RibbonRoot();

            rootElement = default(T);

            System.Xml.Serialization.XmlSerializer xSer = new System.Xml.Serialization.XmlSerializer(typeof(T), xAttrOver);
            TextReader textReader = new StreamReader(fileFN);
            try
            {
                rootElement = (T)xSer.Deserialize(textReader);
                textReader.Close();

                return true;
            }
            catch (Exception ex)
            {
                textReader.Close();
                return false;
            }
        }

        /// <summary>
        /// Serializes to the file and reports a serialization failure as false. The StreamWriter
        /// creates or truncates the file before serializing, so a failure can leave it empty or
        /// partly written. Opening the file happens outside the try and throws to the caller.
        /// </summary>
        protected bool SaveToCuiFile<T>(string fileFN, T rootElement)
        {
            System.Xml.Serialization.XmlSerializer xSer = XmlSerializerCache.GetInstance().GetSerializer(typeof(T)); // if to directly use new XmlSerializer(typeof(T)) then after creating of approx 10000 instances of class XmlSerializer creation of new instance begins to rise program exception
            TextWriter textWriter = new StreamWriter(fileFN);

            try
            {
                xSer.Serialize(textWriter, rootElement);
                textWriter.Close();

                return true;
            }
            catch
            {
                textWriter.Close();
                return false;
            }
        }
        /// <summary>
        /// Same as SaveToCuiFile, but with a new serializer carrying the ribbon row overrides.
        /// </summary>
        protected bool SaveToCuiFile_old<T>(string fileFN, T rootElement)
        {
            System.Xml.Serialization.XmlAttributeOverrides xAttrOver = InitAttributeOverrides__RibbonRoot();

            System.Xml.Serialization.XmlSerializer xSer = new System.Xml.Serialization.XmlSerializer(typeof(T), xAttrOver);
            TextWriter textWriter = new StreamWriter(fileFN);

            try
            {
                xSer.Serialize(textWriter, rootElement);
                textWriter.Close();

                return true;
            }
            catch
            {
                textWriter.Close();
                return false;
            }
        }

        /// <summary>
        /// Builds overrides that let the RibbonRowItem member of RibbonRowType appear as any of
        /// five element names, each mapped to one type. On writing, the serializer picks the
        /// element name from each item's runtime type. On reading, it picks the type from the
        /// element name.
        /// </summary>
        private System.Xml.Serialization.XmlAttributeOverrides InitAttributeOverrides__RibbonRoot()
        {
            System.Xml.Serialization.XmlAttributes xAttrRowItem = new System.Xml.Serialization.XmlAttributes();
            System.Xml.Serialization.XmlElementAttribute xElemAttr_1 = new System.Xml.Serialization.XmlElementAttribute();
            System.Xml.Serialization.XmlElementAttribute xElemAttr_2 = new System.Xml.Serialization.XmlElementAttribute();
            System.Xml.Serialization.XmlElementAttribute xElemAttr_3 = new System.Xml.Serialization.XmlElementAttribute();
            System.Xml.Serialization.XmlElementAttribute xElemAttr_4 = new System.Xml.Serialization.XmlElementAttribute();
            System.Xml.Serialization.XmlElementAttribute xElemAttr_5 = new System.Xml.Serialization.XmlElementAttribute();
            
            xElemAttr_1.ElementName = "RibbonSplitButton";
            xElemAttr_1.Type = typeof(RibbonSplitButtonType);
            xAttrRowItem.XmlElements.Add(xElemAttr_1);
            
            xElemAttr_2.ElementName = "RibbonRowPanel";
            xElemAttr_2.Type = typeof(RibbonRowPanelType);
            xAttrRowItem.XmlElements.Add(xElemAttr_2);
            
            xElemAttr_3.ElementName = "RibbonCommandButton";
            xElemAttr_3.Type = typeof(RibbonCommandButtonType);
            xAttrRowItem.XmlElements.Add(xElemAttr_3);
            
            xElemAttr_4.ElementName = "RibbonToggleButton";
            xElemAttr_4.Type = typeof(RibbonToggleButtonType);
            xAttrRowItem.XmlElements.Add(xElemAttr_4);
            
            xElemAttr_5.ElementName = "RibbonControl";
            xElemAttr_5.Type = typeof(RibbonControlType);
            xAttrRowItem.XmlElements.Add(xElemAttr_5);

            System.Xml.Serialization.XmlAttributeOverrides xAttrOver = new System.Xml.Serialization.XmlAttributeOverrides();
            xAttrOver.Add(typeof(RibbonRowType), "RibbonRowItem", xAttrRowItem);

            return xAttrOver;
        }

        #region -UI-
        /// <summary>
        /// Predicate for List.Find. Compares the name exactly, case included, against
        /// nameRequiredWs, which the caller sets first.
        /// </summary>
        protected bool IsRequiredWorkspace(WorkspaceType ws)
        {
            return ws.Name.Value == this.nameRequiredWs;
        }
        /// <summary>
        /// Case-insensitive match against requiredFileName, so a.cuix and A.CUIX count as the same
        /// file.
        /// </summary>
        protected bool IsFileNameInList(string fileName)
        {
            return this.requiredFileName.ToUpper() == fileName.ToUpper();
        }
        protected bool IsRequiredWorkspaceConfig(WorkspaceConfigType wscfg)
        {
            return wscfg.Name.Value == this.nameRequiredWs;
        }
        /// <summary>
        /// Appends each src name not already in dst, ignoring case. Added names join dst at once,
        /// so repeats inside src are dropped too: dst [a.cuix] with src [A.CUIX, b.cuix, B.cuix]
        /// becomes [a.cuix, b.cuix].
        /// </summary>
        protected void CopyPartialMenuFiles(List<string> src, List<string> dst)
        {
            foreach (string item in src)
            {
                // The predicate reads this field, so it is set for each item before Exists runs.
                this.requiredFileName = item;
                if (!dst.Exists(IsFileNameInList))
                {
                    dst.Add(item);
                }
            }
        }
 
        protected string nameRequiredWs;
        protected string requiredFileName;
        #endregion //-UI-
        
        /// <summary>
        /// Creates any missing link down to the first CommonItems entry, then appends the name
        /// without checking for duplicates.
        /// </summary>
        public void AddPartialMenuFile(string fileN)
        {
            if (this.custSection.Header == null)
            {
                this.custSection.Header = new HeaderType();
            }
            if (this.custSection.Header.CommonConfiguration == null)
            {
                this.custSection.Header.CommonConfiguration = new CommonConfigurationType();
            }
            if (this.custSection.Header.CommonConfiguration.CommonItems == null)
            {
                this.custSection.Header.CommonConfiguration.CommonItems = new List<CommonItemsType>();
            }
            if (this.custSection.Header.CommonConfiguration.CommonItems.Count == 0)
            {
                this.custSection.Header.CommonConfiguration.CommonItems.Add(new CommonItemsType());
            }
            if (this.custSection.Header.CommonConfiguration.CommonItems[0].PartialMenuFile == null)
            {
                this.custSection.Header.CommonConfiguration.CommonItems[0].PartialMenuFile = new List<string>();
            }

            this.custSection.Header.CommonConfiguration.CommonItems[0].PartialMenuFile.Add(fileN);
        }
        public void AddPartialMenuFiles(IList<string> fileNames)
        {
            // Null or empty input returns before any header structure is created.
            if (fileNames == null)
            {
                return;
            }
            if (fileNames.Count == 0)
            {
                return;
            }


            if (this.custSection.Header == null)
            {
                this.custSection.Header = new HeaderType();
            }
            if (this.custSection.Header.CommonConfiguration == null)
            {
                this.custSection.Header.CommonConfiguration = new CommonConfigurationType();
            }
            if (this.custSection.Header.CommonConfiguration.CommonItems == null)
            {
                this.custSection.Header.CommonConfiguration.CommonItems = new List<CommonItemsType>();
            }
            if (this.custSection.Header.CommonConfiguration.CommonItems.Count == 0)
            {
                this.custSection.Header.CommonConfiguration.CommonItems.Add(new CommonItemsType());
            }
            if (this.custSection.Header.CommonConfiguration.CommonItems[0].PartialMenuFile == null)
            {
                this.custSection.Header.CommonConfiguration.CommonItems[0].PartialMenuFile = new List<string>();
            }

            // Unlike AddPartialMenuFile, adds only names not yet present, ignoring case.
            CopyPartialMenuFiles(new List<string>(fileNames), this.custSection.Header.CommonConfiguration.CommonItems[0].PartialMenuFile);
        }
        /// <summary>
        /// Removes the first entry equal to the name, case included. If any link of the header
        /// chain is missing there is nothing to remove, and no link is built.
        /// </summary>
        public void RemovePartialMenuFile(string fileN)
        {
            if (string.IsNullOrEmpty(fileN))
            {
                return;
            }
            if (this.custSection.Header == null)
            {
                return;
            }
            if (this.custSection.Header.CommonConfiguration == null)
            {
                return;
            }
            if (this.custSection.Header.CommonConfiguration.CommonItems == null)
            {
                return;
            }
            if (this.custSection.Header.CommonConfiguration.CommonItems.Count == 0)
            {
                return;
            }
            if (this.custSection.Header.CommonConfiguration.CommonItems[0].PartialMenuFile == null)
            {
                return;
            }

            this.custSection.Header.CommonConfiguration.CommonItems[0].PartialMenuFile.Remove(fileN);
        }
        /// <summary>
        /// Builds the chain before clearing, so GetPartialMenuFiles afterwards returns an empty
        /// list rather than null.
        /// </summary>
        public void ClearPartialMenuFiles()
        {
            if (this.custSection.Header == null)
            {
                this.custSection.Header = new HeaderType();
            }
            if (this.custSection.Header.CommonConfiguration == null)
            {
                this.custSection.Header.CommonConfiguration = new CommonConfigurationType();
            }
            if (this.custSection.Header.CommonConfiguration.CommonItems == null)
            {
                this.custSection.Header.CommonConfiguration.CommonItems = new List<CommonItemsType>();
            }
            if (this.custSection.Header.CommonConfiguration.CommonItems.Count == 0)
            {
                this.custSection.Header.CommonConfiguration.CommonItems.Add(new CommonItemsType());
            }
            if (this.custSection.Header.CommonConfiguration.CommonItems[0].PartialMenuFile == null)
            {
                this.custSection.Header.CommonConfiguration.CommonItems[0].PartialMenuFile = new List<string>();
            }

            this.custSection.Header.CommonConfiguration.CommonItems[0].PartialMenuFile.Clear();
        }
        /// <summary>
        /// Returns null when any link of the chain is missing. Otherwise it returns the live list,
        /// so changes the caller makes to it change the section.
        /// </summary>
        public IList<string> GetPartialMenuFiles()
        {
            if (this.custSection.Header == null)
            {
                return null;
            }
            if (this.custSection.Header.CommonConfiguration == null)
            {
                return null;
            }
            if (this.custSection.Header.CommonConfiguration.CommonItems == null)
            {
                return null;
            }
            if (this.custSection.Header.CommonConfiguration.CommonItems.Count == 0)
            {
                return null;
            }
            if (this.custSection.Header.CommonConfiguration.CommonItems[0].PartialMenuFile == null)
            {
                return null;
            }

            return this.custSection.Header.CommonConfiguration.CommonItems[0].PartialMenuFile;
        }

        /// <summary>
        /// Gives a copied config and workspace fresh UIDs so they do not repeat those of their
        /// source. Name, WSESWRoot, WSPopRoot and WSToolbarRoot are read without null checks, so
        /// both objects must carry them. The description is optional.
        /// </summary>
        public void ReconcileWithExisting(WorkspaceConfigType wsCfg, WorkspaceType ws)
        {
            // Each call takes the lowest free number of its prefix, so the order of these calls
            // decides which object gets which number.
            wsCfg.UID = uid_WSCU.GenerateUid();
            wsCfg.Name.UID = this.uid_XLS.GenerateUid();
            ws.UID = uid_WSU.GenerateUid();

            if (ws.Description != null)
            {
                ws.Description.UID = this.uid_XLS.GenerateUid();
            }
            
            ws.Name.UID = this.uid_XLS.GenerateUid();

            // Each entry takes the next free WSEU number, and WSESW names also take XLS numbers.
            foreach (WSESWType wsesw in ws.WSESWRoot.WSESW)
            {
                wsesw.UID = this.uid_WSEU.GenerateUid();
                wsesw.Name.UID = this.uid_XLS.GenerateUid();
            }
            foreach (WSPopType wspop in ws.WSPopRoot.WSPop)
            {
                wspop.UID = this.uid_WSEU.GenerateUid();
            }
            foreach (WSToolbarType wstb in ws.WSToolbarRoot.WSToolbar)
            {
                wstb.UID = this.uid_WSEU.GenerateUid();
            }
        }
        /// <summary>
        /// Copies the named workspace and its config under dstName and appends both. Returns false
        /// when either one is missing from the section.
        /// </summary>
        public bool CloneWorkspace(string srcName, string dstName)
        {
            // Key read by the two predicate methods during the Find calls below.
            nameRequiredWs = srcName;

            WorkspaceRootType wsRoot = GetWorkspaceRoot();
            
            WorkspaceConfigType wscfg = wsRoot.WorkspaceConfigRoot.WorkspaceConfig.Find(IsRequiredWorkspaceConfig);
            WorkspaceType ws = wsRoot.Workspace.Find(IsRequiredWorkspace);

            if (wscfg == null || ws == null)
            {
                return false;
            }

            WorkspaceConfigType c_wscfg = (WorkspaceConfigType)wscfg.Clone();
            WorkspaceType c_ws = (WorkspaceType)ws.Clone();

            
            // Reconciling before the copies join the lists keeps them from sharing UIDs with their
            // source.
            ReconcileWithExisting(c_wscfg, c_ws);

            // The rename changes only Name.Value, so the name UIDs assigned just above stay.
            c_wscfg.Name.Value = dstName;
            c_ws.Name.Value = dstName;

            wsRoot.WorkspaceConfigRoot.WorkspaceConfig.Add(c_wscfg);
            wsRoot.Workspace.Add(c_ws);

            return true;
        }
        /// <summary>
        /// Merges workspace srcWsName1 of src1 with srcWsName2 of src2 into a new workspace in this
        /// container. Clones of src1's workspace and config form the base, and src2 contributes its
        /// elements. src2's config is fetched but not used. The result goes to the front of both
        /// lists.
        /// </summary>
        public bool WeldWorkspaces(CustSectionContainerBase src1, CustSectionContainerBase src2, string srcWsName1, string srcWsName2, string dstName)
        {
            WorkspaceRootType dstWsRoot = GetWorkspaceRoot();

            WorkspaceConfigType src1_wscfg = src1.GetWorkspaceConfig__ByName(srcWsName1);
            WorkspaceType src1_ws = src1.GetWorkspace__ByName(srcWsName1);

            WorkspaceConfigType src2_wscfg = src2.GetWorkspaceConfig__ByName(srcWsName2);
            WorkspaceType src2_ws = src2.GetWorkspace__ByName(srcWsName2);

            // Only the workspaces are checked; src1's config is cloned below without a null check.
            if (src1_ws == null || src2_ws == null)
            {
                return false;
            }

            WorkspaceConfigType dst_wscfg = (WorkspaceConfigType)src1_wscfg.Clone();
            WorkspaceType dst_ws = (WorkspaceType)src1_ws.Clone();
            dst_wscfg.Name.Value = dstName;
            dst_ws.Name.Value = dstName;

            string dstDescription1;
 
            // Each side is labelled by its description, or by its name when the description is
            // missing or empty.
            if (src1_ws.Description == null || string.IsNullOrEmpty(src1_ws.Description.Value))
            {
                dstDescription1 = src1_ws.Name.Value;
            }
            else
            {
                dstDescription1 = src1_ws.Description.Value;
            }

            string dstDescription2;

            if (src2_ws.Description == null || string.IsNullOrEmpty(src2_ws.Description.Value))
            {
                dstDescription2 = src2_ws.Name.Value;
            }
            else
            {
                dstDescription2 = src2_ws.Description.Value;
            }

            // Example: labels Drafting and 3D give "Drafting inkl. 3D". The description keeps the
            // base's UID when it already has one, and ReconcileWithExisting assigns another
            // anyway.
            if (!string.IsNullOrEmpty(dstDescription1) && !string.IsNullOrEmpty(dstDescription2) && dstDescription1.Length > 0 && dstDescription2.Length > 0)
            {
                if (dst_ws.Description == null)
                {
                    dst_ws.Description = new DescriptionType();
                    dst_ws.Description.UID = this.uid_XLS.GenerateUid();
                }
                dst_ws.Description.Value = dstDescription1 + " inkl. " + dstDescription2;
            }

            // Each root follows the same rule. If the base lacks it, a clone of src2's root is
            // taken. If both have it, clones of src2's items are appended. If src2 lacks it, the
            // base's root stays as it is.
            if (dst_ws.WSESWRoot == null && src2_ws.WSESWRoot != null)
            {
                dst_ws.WSESWRoot = (WSESWRootType)src2_ws.WSESWRoot.Clone();
            }
            else if (dst_ws.WSESWRoot != null && src2_ws.WSESWRoot != null)
            {
                if (dst_ws.WSESWRoot.WSESW == null)
                {
                    dst_ws.WSESWRoot.WSESW = new List<WSESWType>();
                }

                foreach (WSESWType i in src2_ws.WSESWRoot.WSESW)
                {
                    dst_ws.WSESWRoot.WSESW.Add(i.Clone() as WSESWType);
                }
            }

            if (dst_ws.WSPopRoot == null && src2_ws.WSPopRoot != null)
            {
                dst_ws.WSPopRoot = (WSPopRootType)src2_ws.WSPopRoot.Clone();
            }
            else if (dst_ws.WSPopRoot != null && src2_ws.WSPopRoot != null)
            {
                if (dst_ws.WSPopRoot.WSPop == null)
                {
                    dst_ws.WSPopRoot.WSPop = new List<WSPopType>();
                }

                foreach (WSPopType i in src2_ws.WSPopRoot.WSPop)
                {
                    dst_ws.WSPopRoot.WSPop.Add(i.Clone() as WSPopType);
                }
            }

            // When neither workspace has one an empty root is set, so the
            // merged workspace always has a quick access toolbar root. The same happens for
            // ribbons below.
            if (dst_ws.WSQuickAccessToolbarRoot == null && src2_ws.WSQuickAccessToolbarRoot != null)
            {
                dst_ws.WSQuickAccessToolbarRoot = (WSQuickAccessToolbarRootType)src2_ws.WSQuickAccessToolbarRoot.Clone();
            }
            else if (dst_ws.WSQuickAccessToolbarRoot != null && src2_ws.WSQuickAccessToolbarRoot != null)
            {
                if (dst_ws.WSQuickAccessToolbarRoot.WSQuickAccessToolbarReference == null)
                {
                    dst_ws.WSQuickAccessToolbarRoot.WSQuickAccessToolbarReference = new List<WSQuickAccessToolbarReferenceType>();
                }

                foreach (WSQuickAccessToolbarReferenceType i in src2_ws.WSQuickAccessToolbarRoot.WSQuickAccessToolbarReference)
                {
                    dst_ws.WSQuickAccessToolbarRoot.WSQuickAccessToolbarReference.Add(i.Clone() as WSQuickAccessToolbarReferenceType);
                }
            }
            else if (dst_ws.WSQuickAccessToolbarRoot == null)
            {
                dst_ws.WSQuickAccessToolbarRoot = new WSQuickAccessToolbarRootType();
            }

            if (dst_ws.WSRibbonRoot == null && src2_ws.WSRibbonRoot != null)
            {
                dst_ws.WSRibbonRoot = (WSRibbonRootType)src2_ws.WSRibbonRoot.Clone();
            }
            else if (dst_ws.WSRibbonRoot != null && src2_ws.WSRibbonRoot != null)
            {
                if (dst_ws.WSRibbonRoot.WSRibbonTabSourceReference == null)
                {
                    dst_ws.WSRibbonRoot.WSRibbonTabSourceReference = new List<WSRibbonTabSourceReferenceType>();
                }

                foreach (WSRibbonTabSourceReferenceType i in src2_ws.WSRibbonRoot.WSRibbonTabSourceReference)
                {
                    dst_ws.WSRibbonRoot.WSRibbonTabSourceReference.Add(i.Clone() as WSRibbonTabSourceReferenceType);
                }
            }
            else if (dst_ws.WSRibbonRoot == null)
            {
                dst_ws.WSRibbonRoot = new WSRibbonRootType();
            }

            // Unlike the quick access toolbar and ribbon roots, no empty toolbar root is created
            // when both workspaces lack one.
            if (dst_ws.WSToolbarRoot == null && src2_ws.WSToolbarRoot != null)
            {
                dst_ws.WSToolbarRoot = (WSToolbarRootType)src2_ws.WSToolbarRoot.Clone();
            }
            else if (dst_ws.WSToolbarRoot != null && src2_ws.WSToolbarRoot != null)
            {
                if (dst_ws.WSToolbarRoot.WSToolbar == null)
                {
                    dst_ws.WSToolbarRoot.WSToolbar = new List<WSToolbarType>();
                }

                foreach (WSToolbarType i in src2_ws.WSToolbarRoot.WSToolbar)
                {
                    dst_ws.WSToolbarRoot.WSToolbar.Add(i.Clone() as WSToolbarType);
                }
            }

            ReconcileWithExisting(dst_wscfg, dst_ws);

            // Inserting at 0 puts the merged workspace ahead of the existing ones in both lists.
            dstWsRoot.WorkspaceConfigRoot.WorkspaceConfig.Insert(0, dst_wscfg);
            dstWsRoot.Workspace.Insert(0, dst_ws);

            return true;
        }
        /// <summary>
        /// Variant taking the description from the caller. It differs in two further ways: when
        /// both workspaces have a WSESW root, src2's items are not appended, and a toolbar is
        /// reordered before reconciling.
        /// </summary>
        public bool WeldWorkspaces(CustSectionContainerBase src1, CustSectionContainerBase src2, string srcWsName1, string srcWsName2, string dstName, string dstDescription)
        {
            WorkspaceRootType dstWsRoot = GetWorkspaceRoot();

            WorkspaceConfigType src1_wscfg = src1.GetWorkspaceConfig__ByName(srcWsName1);
            WorkspaceType src1_ws = src1.GetWorkspace__ByName(srcWsName1);

            WorkspaceConfigType src2_wscfg = src2.GetWorkspaceConfig__ByName(srcWsName2);
            WorkspaceType src2_ws = src2.GetWorkspace__ByName(srcWsName2);

            if (src1_ws == null || src2_ws == null)
            {
                return false;
            }

            WorkspaceConfigType dst_wscfg = (WorkspaceConfigType)src1_wscfg.Clone();
            WorkspaceType dst_ws = (WorkspaceType)src1_ws.Clone();
            dst_wscfg.Name.Value = dstName;
            dst_ws.Name.Value = dstName;

            // Any description from src1 is replaced. The UID taken here is overwritten later by
            // ReconcileWithExisting, which takes another.
            dst_ws.Description = new DescriptionType();
            dst_ws.Description.UID = this.uid_XLS.GenerateUid();
            dst_ws.Description.Value = dstDescription;

            if (dst_ws.WSESWRoot == null && src2_ws.WSESWRoot != null)
            {
                dst_ws.WSESWRoot = (WSESWRootType)src2_ws.WSESWRoot.Clone();
            }
            else if (dst_ws.WSESWRoot != null && src2_ws.WSESWRoot != null)
            {
                if (dst_ws.WSESWRoot.WSESW == null)
                {
                    dst_ws.WSESWRoot.WSESW = new List<WSESWType>();
                }
            }

            // Exceptions from these loops, such as a null WSESWRoot or CommandName, are caught and
            // ignored, and the merge continues.
            try
            {
                // Value kept when src2 has no ribbon entry.
                string kbSize = "yes";
                // Keeps the Display of the last entry named RIBBON or _RIBBON, compared
                // case-insensitively.
                foreach (WSESWType wsesw in src2_ws.WSESWRoot.WSESW)
                {
                    if (wsesw.CommandName.ToUpper() == "_RIBBON" || wsesw.CommandName.ToUpper() == "RIBBON")
                    {
                        kbSize = wsesw.Display;
                    }
                }
                // Writes that value into the first such entry. Both loops act on src2's own WSESW
                // list, not on the merged workspace. Example: RIBBON with no and _RIBBON with yes
                // leaves both set to yes.
                foreach (WSESWType wsesw in src2_ws.WSESWRoot.WSESW)
                {
                    if (wsesw.CommandName.ToUpper() == "_RIBBON" || wsesw.CommandName.ToUpper() == "RIBBON")
                    {
                        wsesw.Display = kbSize;
                        break;
                    }
                }
            }
            catch (Exception exc)
            { 
            }

            if (dst_ws.WSPopRoot == null && src2_ws.WSPopRoot != null)
            {
                dst_ws.WSPopRoot = (WSPopRootType)src2_ws.WSPopRoot.Clone();
            }
            else if (dst_ws.WSPopRoot != null && src2_ws.WSPopRoot != null)
            {
                if (dst_ws.WSPopRoot.WSPop == null)
                {
                    dst_ws.WSPopRoot.WSPop = new List<WSPopType>();
                }

                foreach (WSPopType i in src2_ws.WSPopRoot.WSPop)
                {
                    dst_ws.WSPopRoot.WSPop.Add(i.Clone() as WSPopType);
                }
            }

            if (dst_ws.WSQuickAccessToolbarRoot == null && src2_ws.WSQuickAccessToolbarRoot != null)
            {
                dst_ws.WSQuickAccessToolbarRoot = (WSQuickAccessToolbarRootType)src2_ws.WSQuickAccessToolbarRoot.Clone();
            }
            else if (dst_ws.WSQuickAccessToolbarRoot != null && src2_ws.WSQuickAccessToolbarRoot != null)
            {
                if (dst_ws.WSQuickAccessToolbarRoot.WSQuickAccessToolbarReference == null)
                {
                    dst_ws.WSQuickAccessToolbarRoot.WSQuickAccessToolbarReference = new List<WSQuickAccessToolbarReferenceType>();
                }

                foreach (WSQuickAccessToolbarReferenceType i in src2_ws.WSQuickAccessToolbarRoot.WSQuickAccessToolbarReference)
                {
                    dst_ws.WSQuickAccessToolbarRoot.WSQuickAccessToolbarReference.Add(i.Clone() as WSQuickAccessToolbarReferenceType);
                }
            }
            else if (dst_ws.WSQuickAccessToolbarRoot == null)
            {
                dst_ws.WSQuickAccessToolbarRoot = new WSQuickAccessToolbarRootType();
            }

            if (dst_ws.WSRibbonRoot == null && src2_ws.WSRibbonRoot != null)
            {
                dst_ws.WSRibbonRoot = (WSRibbonRootType)src2_ws.WSRibbonRoot.Clone();
            }
            else if (dst_ws.WSRibbonRoot != null && src2_ws.WSRibbonRoot != null)
            {
                if (dst_ws.WSRibbonRoot.WSRibbonTabSourceReference == null)
                {
                    dst_ws.WSRibbonRoot.WSRibbonTabSourceReference = new List<WSRibbonTabSourceReferenceType>();
                }

                foreach (WSRibbonTabSourceReferenceType i in src2_ws.WSRibbonRoot.WSRibbonTabSourceReference)
                {
                    dst_ws.WSRibbonRoot.WSRibbonTabSourceReference.Add(i.Clone() as WSRibbonTabSourceReferenceType);
                }
            }
            else if (dst_ws.WSRibbonRoot == null)
            {
                dst_ws.WSRibbonRoot = new WSRibbonRootType();
            }

            if (dst_ws.WSToolbarRoot == null && src2_ws.WSToolbarRoot != null)
            {
                dst_ws.WSToolbarRoot = (WSToolbarRootType)src2_ws.WSToolbarRoot.Clone();
            }
            else if (dst_ws.WSToolbarRoot != null && src2_ws.WSToolbarRoot != null)
            {
                if (dst_ws.WSToolbarRoot.WSToolbar == null)
                {
                    dst_ws.WSToolbarRoot.WSToolbar = new List<WSToolbarType>();
                }

                foreach (WSToolbarType i in src2_ws.WSToolbarRoot.WSToolbar)
                {
                    dst_ws.WSToolbarRoot.WSToolbar.Add(i.Clone() as WSToolbarType);
                }
            }

            // Looks for the first toolbar whose pUID starts with "ID_QATWSU_". If it is not
            // already first, it is moved to the front. A null WSToolbar list throws here.
            if (dst_ws.WSToolbarRoot != null)
            {
                WSToolbarType qat_wstb = null;
                int index = 0;

                foreach (WSToolbarType wstb in dst_ws.WSToolbarRoot.WSToolbar)
                {
                    if (wstb.pUID.StartsWith("ID_QATWSU_"))
                    {
                        qat_wstb = wstb;
                        break;
                    }

                    index++;
                }

                // When nothing matches, the loop ends with index equal to the count and qat_wstb
                // null, so nothing moves. A match already at position 0 also stays put.
                if (index > 0 && qat_wstb != null)
                {
                    dst_ws.WSToolbarRoot.WSToolbar.RemoveAt(index);
                    dst_ws.WSToolbarRoot.WSToolbar.Insert(0, qat_wstb);
                }
            }


            // Runs after the toolbar reordering.
            ReconcileWithExisting(dst_wscfg, dst_ws);

            dstWsRoot.WorkspaceConfigRoot.WorkspaceConfig.Insert(0, dst_wscfg);
            dstWsRoot.Workspace.Insert(0, dst_ws);

            return true;
        }

        /// <summary>
        /// Removes the named workspace and its config. Returns false when either list holds one
        /// entry or fewer, so the last workspace cannot be removed this way.
        /// </summary>
        public bool RemoveWorkspace(string name)
        {
            WorkspaceRootType wsRoot = GetWorkspaceRoot();

            int count_wscfg = wsRoot.WorkspaceConfigRoot.WorkspaceConfig.Count;
            int count_ws = wsRoot.Workspace.Count;

            if (count_wscfg <= 1 || count_ws <= 1)
            {
                return false;
            }

            // Set only after the count check, so a refused call leaves the previous key in place.
            nameRequiredWs = name;

            // A name missing from either list gives -1, and RemoveAt then throws
            // ArgumentOutOfRangeException.
            int index_wscfg = wsRoot.WorkspaceConfigRoot.WorkspaceConfig.FindIndex(IsRequiredWorkspaceConfig);
            int index_ws = wsRoot.Workspace.FindIndex(IsRequiredWorkspace);

            wsRoot.WorkspaceConfigRoot.WorkspaceConfig.RemoveAt(index_wscfg);
            wsRoot.Workspace.RemoveAt(index_ws);

            // True only if each list shrank by exactly one.
            if (count_wscfg - 1 == wsRoot.WorkspaceConfigRoot.WorkspaceConfig.Count && count_ws - 1 == wsRoot.Workspace.Count)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the live config with the exact name. Returns null when none matches or the
        /// lookup throws, for example on a missing root. Exceptions from GetWorkspaceRoot itself
        /// are raised outside the try and reach the caller.
        /// </summary>
        public WorkspaceConfigType GetWorkspaceConfig__ByName(string name)
        {
            WorkspaceRootType wsRoot = GetWorkspaceRoot();

            this.nameRequiredWs = name;

            try
            {
                return wsRoot.WorkspaceConfigRoot.WorkspaceConfig.Find(IsRequiredWorkspaceConfig);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Workspace counterpart of GetWorkspaceConfig__ByName, with the same null rules.
        /// </summary>
        public WorkspaceType GetWorkspace__ByName(string name)
        {
            WorkspaceRootType wsRoot = GetWorkspaceRoot();

            this.nameRequiredWs = name;

            try
            {
                return wsRoot.Workspace.Find(IsRequiredWorkspace);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the live list, not a copy, so callers edit the section through it. Returns null
        /// if the list is unset or reading it throws.
        /// </summary>
        public List<WorkspaceConfigType> GetWorkspaceConfigList()
        {
            WorkspaceRootType wsRoot = GetWorkspaceRoot();
            
            try
            {
                return wsRoot.WorkspaceConfigRoot.WorkspaceConfig;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Same live-list behaviour for the workspaces.
        /// </summary>
        public List<WorkspaceType> GetWorkspaceList()
        {
            WorkspaceRootType wsRoot = GetWorkspaceRoot();

            try
            {
                return wsRoot.Workspace;
            }
            catch
            {
                return null;
            }
        }
    }
}
