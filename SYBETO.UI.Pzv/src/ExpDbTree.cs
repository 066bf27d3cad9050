/*
 * Lists the hierarchies of a database in the combobox and builds the tree of the chosen hierarchy
 * from a single joined query. Each node carries its paragraph Id in Name and its sort number in
 * Tag. The drag handlers act only when this instance is the data explorer's main tree, so other
 * instances serve only as drag sources. A dropped node is held in fields until a position is
 * chosen from ctxMnuInsNode. InsertDroppedNode then writes the move or import through accessDb,
 * rebuilds the tree and reselects the node, while dropped list items are assigned to the target at
 * once. FillComboBox (or OpenDb) must run before SelectHierarchyNr, because the number lookup uses
 * the lists it fills.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ExplorerControls;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// Gliederungsbaum einer PZV-Datenbank: oben die Auswahl der Hierarchie (Tabelle Beschreibung),
    /// darunter die Gliederungspunkte der gewählten Hierarchie (PZV über PZV_Symbol), verschachtelt
    /// nach PZV_Parent_Id und geordnet nach PZV_Sort.
    /// Knoten: Name = Id des Gliederungspunktes, Tag = PZV_Sort; der Wurzelknoten trägt die
    /// Beschreibung der Hierarchie und die Id "".
    /// Ziehen und Ablegen im Hauptbaum: Gliederungspunkte verschieben (MoveParagraphRef), aus dem
    /// Importbaum übernehmen (ImportParagraphToParagraph) und Planzeichen aus der Liste einem
    /// Gliederungspunkt zuordnen (CopySymbolToParagraph, ImportSymbolToParagraph). Wohin ein
    /// Gliederungspunkt kommt (davor, dahinter, als Unterpunkt), fragt das Menü ctxMnuInsNode.
    /// </summary>
    public class ExpDbTree : UserControl
    {
        /// <summary>
        /// Owner that supplies accessDb, the message texts, the database paths and dataExplorer;
        /// every database call goes through it.
        /// </summary>
        private DlgMain dlgMain;
        internal ComboBox cbHierarchy;
        internal TreeView tvEx;
        internal TreeNode rootNode;
        /// <summary>
        /// Number of the hierarchy whose tree is built. SelectHierarchyNr rebuilds only when this
        /// differs, so OpenDb resets it to 0 to force a rebuild for the next nonzero number.
        /// </summary>
        internal int selectedHierarchyNr = 0;
        /// <summary>
        /// Rows loaded by the last BuildTree. They are released with Cleanup before the next build,
        /// and FindDbTableTreeRow may append rows for nodes added later.
        /// </summary>
        internal DataTableEx dbTableTree;
        /// <summary>
        /// Position menu for a dropped paragraph, assigned from outside. If it is null, a drop onto
        /// a non-root node is stored but never carried out.
        /// </summary>
        internal ContextMenuStrip ctxMnuInsNode;

        // Datenbank des Baumes und die Hierarchie-Nummern in der Reihenfolge der Auswahlliste
        private string dbPath = "";
        /// <summary>
        /// Hierarchy numbers at the same index as the combobox items, which is how a selected index
        /// is turned into a number.
        /// </summary>
        private System.Collections.Generic.List<int> hierarchyNrs = new System.Collections.Generic.List<int>();
        /// <summary>
        /// Hierarchy descriptions at the same index, used as the root node's text.
        /// </summary>
        internal System.Collections.Generic.List<string> hierarchyDescs = new System.Collections.Generic.List<string>();

        // Der abgelegte Knoten und das Ziel, bis im Menü ctxMnuInsNode die Position gewählt ist
        private TreeNode dropSourceNode;
        /// <summary>
        /// Both fields are cleared by InsertDroppedNode before use. A menu that is closed without a
        /// choice leaves them until the next drop overwrites them.
        /// </summary>
        private TreeNode dropTargetNode;

        // Der zuletzt gewählte Gliederungspunkt
        private string lastSelectedId = "";

        /// <summary>
        /// Builds the combobox and the tree in code; no data is loaded until OpenDb or FillComboBox
        /// is called.
        /// </summary>
        public ExpDbTree(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;

            this.cbHierarchy = new ComboBox();
            this.cbHierarchy.Dock = DockStyle.Top;
            this.cbHierarchy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbHierarchy.SelectedIndexChanged += new EventHandler(cbHierarchy_SelectedIndexChanged);

            this.tvEx = new TreeView();
            this.tvEx.Dock = DockStyle.Fill;
            this.tvEx.HideSelection = false;
            this.tvEx.AllowDrop = true;
            this.tvEx.ItemDrag += new ItemDragEventHandler(tvEx_ItemDrag);
            // DragEnter shares the DragOver handler so that the effect is already set when the
            // cursor first enters the tree.
            this.tvEx.DragEnter += new DragEventHandler(tvEx_DragOver);
            this.tvEx.DragOver += new DragEventHandler(tvEx_DragOver);
            this.tvEx.DragDrop += new DragEventHandler(tvEx_DragDrop);
            this.tvEx.NodeMouseClick += new TreeNodeMouseClickEventHandler(tvEx_NodeMouseClick);
            // Keeps the Name of every newly selected node so that GetSelectedParagraphId can still
            // answer after the tree is disposed.
            this.tvEx.AfterSelect += delegate(object sender, TreeViewEventArgs e) { this.lastSelectedId = (e.Node == null) ? "" : e.Node.Name; };

            // The fill-docked tree is added before the top-docked combobox, so the tree takes only
            // the space below the combobox instead of lying underneath it.
            this.Controls.Add(this.tvEx);
            this.Controls.Add(this.cbHierarchy);
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            // Das Kontextmenü gilt für den Baum
            base.OnContextMenuStripChanged(e);
            // Passes the context menu set on the control on to the tree.
            this.tvEx.ContextMenuStrip = this.ContextMenuStrip;
        }

        #region Datenbank und Hierarchie

        /// <summary>
        /// Resets the state, fills the list and selects the first hierarchy the database reports.
        /// If that number is not in the list, SelectHierarchyNr returns false and the tree is not
        /// rebuilt.
        /// </summary>
        internal void OpenDb(string dbPath)
        {
            this.dbPath = dbPath;
            this.selectedHierarchyNr = 0;
            FillComboBox(dbPath);
            SelectHierarchyNr(dlgMain.accessDb.GetFirstHierarchyNr(dbPath));
        }

        /// <summary>
        /// Füllt die Auswahlliste mit den Hierarchien der Datenbank
        /// </summary>
        internal void FillComboBox(string dbPath)
        {
            // Clearing the items sets the combobox index to -1; the change handler ignores
            // negative indexes.
            this.dbPath = dbPath;
            this.cbHierarchy.Items.Clear();
            this.hierarchyNrs.Clear();
            this.hierarchyDescs.Clear();

            // Ordered by Id, so list index order matches Id order. If the query yields no table,
            // all three lists stay empty.
            DataTableEx dataTbl = dlgMain.accessDb.CreateDataTable(dbPath, "SELECT * FROM Beschreibung ORDER BY Id;", "Beschreibung", true);
            if (dataTbl != null)
            {
                foreach (DataRow row in dataTbl.Rows)
                {
                    this.hierarchyNrs.Add(Convert.ToInt32(row["Id"]));
                    this.hierarchyDescs.Add(row["Beschreibung"].ToString());
                    // The combobox shows the library name, while the tree root later shows the
                    // description.
                    this.cbHierarchy.Items.Add(row["Bibliotheksname"].ToString());
                }
                dataTbl.Cleanup();
            }
        }

        /// <summary>
        /// Wählt die Hierarchie mit der angegebenen Nummer und baut ihren Baum auf
        /// </summary>
        internal bool SelectHierarchyNr(int hierarchyNr)
        {
            // An unknown number leaves both the combobox and the tree untouched.
            int index = this.hierarchyNrs.IndexOf(hierarchyNr);
            if (index < 0)
            {
                return false;
            }
            // Setting SelectedIndex raises the change handler, which reenters this method.
            // Example: selecting number 3 at index 2 sets the index; the handler calls
            // SelectHierarchyNr(3), which sets selectedHierarchyNr and builds the tree. Back in
            // the outer call the numbers now match, so the tree is not built a second time.
            if (this.cbHierarchy.SelectedIndex != index)
            {
                this.cbHierarchy.SelectedIndex = index;
            }
            if (this.selectedHierarchyNr != hierarchyNr)
            {
                this.selectedHierarchyNr = hierarchyNr;
                BuildTree(this.dbPath, hierarchyNr);
            }
            return true;
        }

        private void cbHierarchy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Renaming an entry keeps its number, so the tree is only rebuilt for another hierarchy
            int index = this.cbHierarchy.SelectedIndex;
            // Guards against index -1 after Items.Clear and against a combobox that is out of step
            // with the lists.
            if (index >= 0 && index < this.hierarchyNrs.Count)
            {
                SelectHierarchyNr(this.hierarchyNrs[index]);
            }
        }

        /// <summary>
        /// Baut den Baum der Gliederungspunkte einer Hierarchie auf
        /// </summary>
        internal void BuildTree(string dbPath, int hierarchyNr)
        {
            this.dbPath = dbPath;
            this.tvEx.BeginUpdate();
            this.tvEx.Nodes.Clear();

            // The root has Name "" and Tag "0", so GetSortNr(root) is 0 and a child dropped onto
            // the root gets sort number 1.
            int index = this.hierarchyNrs.IndexOf(hierarchyNr);
            this.rootNode = new TreeNode(index >= 0 ? this.hierarchyDescs[index] : "", 2, 2);
            this.rootNode.Name = "";
            this.rootNode.Tag = "0";
            this.tvEx.Nodes.Add(this.rootNode);

            // Releases the table of the previous build before a new one is loaded.
            if (this.dbTableTree != null)
            {
                this.dbTableTree.Cleanup();
                this.dbTableTree = null;
            }

            // Without a connection the tree holds only the root.
            DbConnection dbCon = dlgMain.accessDb.CreateConnection(dbPath);
            if (dbCon != null)
            {
                try
                {
                    DbCommand command = dbCon.CreateCommand();
                    // DISTINCT collapses symbol links that give identical paragraph rows. The
                    // single "?" placeholder is filled positionally by AddParameters.
                    command.CommandText =
                        "SELECT DISTINCT PZV.Id, PZV.Paragraph, PZV.ParagraphName, PZV_Symbol.PZV_Parent_Id, PZV_Symbol.PZV_Sort " +
                        "FROM PZV INNER JOIN PZV_Symbol ON PZV.Id = PZV_Symbol.PZV_Id " +
                        "WHERE PZV_Symbol.Hierarchy = ? " +
                        "ORDER BY PZV_Symbol.PZV_Sort;";
                    AccessDb.AddParameters(command, hierarchyNr);

                    this.dbTableTree = new DataTableEx("PZV");
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        this.dbTableTree.Load(reader);
                    }

                    // Die Eltern stehen in der Sortierung vor ihren Kindern; ein unbekannter
                    // Elternpunkt hängt den Knoten an die Wurzel.
                    foreach (DataRow row in this.dbTableTree.Rows)
                    {
                        string id = row["Id"].ToString();
                        // Image indexes 0 and 1 are the normal and selected images of paragraph
                        // nodes; the root uses 2 for both.
                        TreeNode node = new TreeNode(row["Paragraph"].ToString() + " " + row["ParagraphName"].ToString(), 0, 1);
                        node.Name = id;
                        node.Tag = row["PZV_Sort"].ToString();

                        TreeNode parentNode = this.rootNode;
                        string parentId = row["PZV_Parent_Id"].ToString();
                        if (parentId != "")
                        {
                            // Find searches the whole subtree by Name, so a parent is found only
                            // if it was added in an earlier row.
                            TreeNode[] found = this.rootNode.Nodes.Find(parentId, true);
                            if (found.Length > 0)
                            {
                                parentNode = found[0];
                            }
                        }
                        parentNode.Nodes.Add(node);
                    }
                }
                catch (Exception exc)
                {
                    // On an error the rows loaded so far stay in the tree, and the connection is
                    // still closed below.
                    MessageBox.Show(exc.Message, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                dbCon.Close();
                dbCon.Dispose();
            }

            this.rootNode.Expand();
            this.tvEx.EndUpdate();
            // Selecting the root raises AfterSelect, which resets lastSelectedId to "".
            this.tvEx.SelectedNode = this.rootNode;
        }

        /// <summary>
        /// Nummeriert die Tags (PZV_Sort) der Knoten in der angezeigten Reihenfolge neu, beginnend mit 1
        /// </summary>
        internal void RenumberNodeTags()
        {
            // Numbers in pre-order from 1. Example: with A (children A1 and A2) and B under the
            // root, the tags become A=1, A1=2, A2=3, B=4. Only the tags change; the database is
            // not touched.
            if (this.rootNode != null)
            {
                int sortNr = 0;
                RenumberNodeTags(this.rootNode, ref sortNr);
            }
        }

        /// <summary>
        /// sortNr is passed by reference so the count continues across the subtrees.
        /// </summary>
        private void RenumberNodeTags(TreeNode parentNode, ref int sortNr)
        {
            foreach (TreeNode node in parentNode.Nodes)
            {
                sortNr++;
                node.Tag = sortNr.ToString();
                RenumberNodeTags(node, ref sortNr);
            }
        }

        /// <summary>
        /// Liefert die Zeile des Gliederungspunktes aus der Tabelle des Baumes
        /// </summary>
        internal DataRow FindDbTableTreeRow(string paragraphId)
        {
            // Linear search by Id. Returns null if no table is loaded, the Id is "", or no node
            // with that Id exists.
            if (this.dbTableTree != null)
            {
                foreach (DataRow row in this.dbTableTree.Rows)
                {
                    if (row["Id"].ToString() == paragraphId)
                    {
                        return row;
                    }
                }
                // Ein seit dem Aufbau angelegter Punkt (nur sein Knoten wurde eingefügt) kommt hinzu
                TreeNode[] found = (this.rootNode == null || paragraphId == "") ? new TreeNode[0] : this.rootNode.Nodes.Find(paragraphId, true);
                // Builds the row from the node: paragraph number and name come from the database,
                // the parent is the node's parent (Name "" for top-level points), and the sort
                // number comes from the tag.
                if (found.Length > 0)
                {
                    DataRow row = this.dbTableTree.NewRow();
                    row["Id"] = paragraphId;
                    row["Paragraph"] = dlgMain.accessDb.GetParagraphNr(this.dbPath, paragraphId);
                    row["ParagraphName"] = dlgMain.accessDb.GetParagraphName(this.dbPath, paragraphId);
                    row["PZV_Parent_Id"] = found[0].Parent.Name;
                    row["PZV_Sort"] = GetSortNr(found[0]);
                    this.dbTableTree.Rows.Add(row);
                    return row;
                }
            }
            return null;
        }

        #endregion Datenbank und Hierarchie

        #region Auswahl

        internal string GetSelectedParagraphId()
        {
            // Beim Schließen (DlgMain sichert das Layout erst, wenn der Baum schon entsorgt ist)
            // gilt der zuletzt gewählte Punkt
            if (this.tvEx.IsDisposed)
            {
                return this.lastSelectedId;
            }
            TreeNode node = this.tvEx.SelectedNode;
            // Returns "" for the root and when nothing is selected.
            return (node == null) ? "" : node.Name;
        }

        internal string GetSelectedParagraphNr()
        {
            string paragraphId = GetSelectedParagraphId();
            // Looks up the number in the database each time; returns "" for the root.
            return (paragraphId == "") ? "" : dlgMain.accessDb.GetParagraphNr(this.dbPath, paragraphId);
        }

        internal string GetSelectedParagraphName()
        {
            string paragraphId = GetSelectedParagraphId();
            return (paragraphId == "") ? "" : dlgMain.accessDb.GetParagraphName(this.dbPath, paragraphId);
        }

        internal string GetSelectedParagraphSort()
        {
            TreeNode node = this.tvEx.SelectedNode;
            // Reads the tag of the live selection: "0" for the root and when nothing is selected.
            return (node == null || node.Tag == null) ? "0" : node.Tag.ToString();
        }

        internal string GetSelectedParentId()
        {
            TreeNode node = this.tvEx.SelectedNode;
            // Returns "" for both top-level points (the root's Name) and the root itself (no
            // parent).
            return (node == null || node.Parent == null) ? "" : node.Parent.Name;
        }

        internal void SetSelectedParagraph(string paragraphId)
        {
            if (this.rootNode == null)
            {
                return;
            }
            // Falls back to the root when the Id is null, "" or not found. EnsureVisible expands
            // the ancestors so the node can be seen.
            TreeNode node = this.rootNode;
            if (paragraphId != null && paragraphId != "")
            {
                TreeNode[] found = this.rootNode.Nodes.Find(paragraphId, true);
                if (found.Length > 0)
                {
                    node = found[0];
                }
            }
            this.tvEx.SelectedNode = node;
            node.EnsureVisible();
        }

        private void tvEx_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The context menu works on the node clicked with the right button
            if (e.Button == MouseButtons.Right)
            {
                this.tvEx.SelectedNode = e.Node;
            }
        }

        #endregion Auswahl

        #region Ziehen und Ablegen

        /// <summary>
        /// A missing or non-numeric tag gives 0, since TryParse sets its output to 0 on failure.
        /// </summary>
        private static int GetSortNr(TreeNode node)
        {
            int sortNr = 0;
            if (node != null && node.Tag != null)
            {
                int.TryParse(node.Tag.ToString(), out sortNr);
            }
            return sortNr;
        }

        /// <summary>
        /// Letzte Sortiernummer des Knotens und seiner Unterpunkte (die Nummern sind fortlaufend)
        /// </summary>
        private static int GetLastSortNr(TreeNode node)
        {
            // Highest tag in the subtree. Example: A=5 with children 6 and 7, where 7 has child 8,
            // gives 8.
            int lastSortNr = GetSortNr(node);
            foreach (TreeNode child in node.Nodes)
            {
                lastSortNr = Math.Max(lastSortNr, GetLastSortNr(child));
            }
            return lastSortNr;
        }

        private bool IsMainTree()
        {
            // True only for the instance shown as the data explorer's main paragraph tree.
            return dlgMain.dataExplorer != null && dlgMain.dataExplorer.tvPzvData == this;
        }

        private void tvEx_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode node = e.Item as TreeNode;
            // The root cannot be dragged.
            if (node != null && node != this.rootNode)
            {
                this.tvEx.DoDragDrop(node, DragDropEffects.Move | DragDropEffects.Copy);
            }
        }

        private void tvEx_DragOver(object sender, DragEventArgs e)
        {
            // Starts at None so that every early return refuses the drop.
            e.Effect = DragDropEffects.None;
            if (!IsMainTree() || this.dbPath == "")
            {
                return;
            }
            TreeNode target = this.tvEx.GetNodeAt(this.tvEx.PointToClient(new Point(e.X, e.Y)));
            if (target == null)
            {
                return;
            }
            TreeNode source = e.Data.GetData(typeof(TreeNode)) as TreeNode;
            if (source != null)
            {
                // A node from this tree is moved; a node from another tree (the import tree) is
                // copied, and may also be dropped onto the root.
                e.Effect = (source.TreeView == this.tvEx) ? DragDropEffects.Move : DragDropEffects.Copy;
            }
            else if (e.Data.GetDataPresent(typeof(ExpListItem)) && target != this.rootNode)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void tvEx_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode target = this.tvEx.GetNodeAt(this.tvEx.PointToClient(new Point(e.X, e.Y)));
            if (target == null || !IsMainTree())
            {
                return;
            }

            TreeNode source = e.Data.GetData(typeof(TreeNode)) as TreeNode;
            if (source != null)
            {
                // Verschieben auf sich selbst oder einen eigenen Unterpunkt ist nicht möglich
                if (source.TreeView == this.tvEx)
                {
                    // Walks up from the target. Dropping onto the node itself returns silently;
                    // dropping onto one of its descendants shows the message first.
                    for (TreeNode node = target; node != null; node = node.Parent)
                    {
                        if (node == source)
                        {
                            if (target != source)
                            {
                                MessageBox.Show(dlgMain.msg.msgDoNotMoveToChild, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            return;
                        }
                    }
                }
                this.dropSourceNode = source;
                this.dropTargetNode = target;
                // The root has no siblings, so a drop there is inserted as a child at once without
                // the menu.
                if (target == this.rootNode)
                {
                    InsertDroppedNode(InsertPosition.Child);
                }
                else if (this.ctxMnuInsNode != null)
                {
                    // The menu item handlers below finish the drop by calling InsertDroppedNode.
                    this.ctxMnuInsNode.Show(this.tvEx, this.tvEx.PointToClient(new Point(e.X, e.Y)));
                }
                return;
            }

            ExpListItem item = e.Data.GetData(typeof(ExpListItem)) as ExpListItem;
            if (item != null && item.ExpList != null && target != this.rootNode)
            {
                DropSymbols(item, target);
            }
        }

        /// <summary>
        /// Null entries are skipped, so connections that failed to open can be passed as well.
        /// </summary>
        private static void CloseConnections(params DbConnection[] connections)
        {
            foreach (DbConnection dbCon in connections)
            {
                if (dbCon != null)
                {
                    dbCon.Close();
                    dbCon.Dispose();
                }
            }
        }

        private enum InsertPosition { Before, After, Child };

        internal void ctxMnuInsNode_Before_Click(object sender, EventArgs e)
        {
            InsertDroppedNode(InsertPosition.Before);
        }

        internal void ctxMnuInsNode_After_Click(object sender, EventArgs e)
        {
            InsertDroppedNode(InsertPosition.After);
        }

        internal void ctxMnuInsNode_Child_Click(object sender, EventArgs e)
        {
            InsertDroppedNode(InsertPosition.Child);
        }

        /// <summary>
        /// Verschiebt den abgelegten Gliederungspunkt (samt Unterpunkten) bzw. importiert ihn aus
        /// dem Importbaum an die gewählte Position
        /// </summary>
        private void InsertDroppedNode(InsertPosition position)
        {
            // The pending drop is taken and cleared first, so one drop is carried out at most
            // once.
            TreeNode source = this.dropSourceNode;
            TreeNode target = this.dropTargetNode;
            this.dropSourceNode = null;
            this.dropTargetNode = null;
            if (source == null || target == null)
            {
                return;
            }
            if (target == this.rootNode)
            {
                // The root has no parent, so Before and After would need target.Parent; the root
                // therefore always takes a child.
                position = InsertPosition.Child;
            }

            string newParentId;
            int newSortNr;
            // Example: a target with sort 5 and children 6 and 7. Before gives the target's parent
            // and sort 5, After gives the same parent and sort 8 (past the target's subtree),
            // Child gives the target as parent and sort 6.
            switch (position)
            {
                case InsertPosition.Before:
                    newParentId = target.Parent.Name;
                    newSortNr = GetSortNr(target);
                    break;
                case InsertPosition.After:
                    newParentId = target.Parent.Name;
                    newSortNr = GetLastSortNr(target) + 1;
                    break;
                default:
                    newParentId = target.Name;
                    newSortNr = GetSortNr(target) + 1;
                    break;
            }

            bool modified = false;
            string selectId = source.Name;
            if (source.TreeView == this.tvEx)
            {
                // The source's range from its own sort number to its last descendant's is passed,
                // so the whole subtree moves. The result tells whether anything changed.
                modified = dlgMain.accessDb.MoveParagraphRef(this.dbPath, this.selectedHierarchyNr, source.Name,
                                                             GetSortNr(source), GetLastSortNr(source), newParentId, newSortNr);
            }
            else
            {
                // Beim Import wird gefragt, ob die Ids übernommen oder neu erzeugt werden
                FrmSymbolCopyDel dlgImport = new FrmSymbolCopyDel(dlgMain, FrmSymbolCopyDel.CopyDelMode.Import);
                if (dlgImport.ShowDialog(this) != DialogResult.OK)
                {
                    // On cancel nothing is rebuilt; the pending drop is already cleared.
                    return;
                }
                bool createNewIds = dlgImport.rbComplete.Checked;

                // System and data database connections for both the import source and the target.
                DbConnection sysConSrc = dlgMain.accessDb.CreateConnection(dlgMain.dbSysImportPath);
                DbConnection dbConSrc = dlgMain.accessDb.CreateConnection(dlgMain.dbImportPath);
                DbConnection sysConDst = dlgMain.accessDb.CreateConnection(dlgMain.dbSysPath);
                DbConnection dbConDst = dlgMain.accessDb.CreateConnection(this.dbPath);
                string dirSrc = Path.GetDirectoryName(dlgMain.dbImportPath);
                string dirDst = Path.GetDirectoryName(this.dbPath);
                int importHierarchyNr = dlgMain.dataExplorer.GetImportHierarchyNr();

                // selectId becomes the new Id, or "" on failure, in which case
                // SetSelectedParagraph falls back to the root.
                selectId = ImportNode(source, importHierarchyNr, createNewIds, newParentId, newSortNr,
                                      sysConSrc, dbConSrc, dirSrc, sysConDst, dbConDst, dirDst, ref modified);

                CloseConnections(sysConSrc, dbConSrc, sysConDst, dbConDst);
                // After all inserts, the stored sort numbers of the target hierarchy are
                // renumbered.
                dlgMain.accessDb.RenumberHierarchy(this.dbPath, this.selectedHierarchyNr);
            }

            // The tree is rebuilt even when nothing changed; the dropped point, or the root, is
            // then selected.
            BuildTree(this.dbPath, this.selectedHierarchyNr);
            SetSelectedParagraph(selectId);

            if (modified)
            {
                // bekanntgeben das sich DWG geändert hat
                try
                {
                    // Informs the host that the database changed; any exception from this call is
                    // ignored.
                    ARXCallPzv.Pzv_CB_DbModified();
                }
                catch   // läuft nicht unter AcadApp
                {
                }
            }
        }

        /// <summary>
        /// Importiert einen Gliederungspunkt mit seinen Planzeichen und danach seine Unterpunkte;
        /// liefert die Id des importierten Punktes
        /// </summary>
        private string ImportNode(TreeNode source, int importHierarchyNr, bool createNewIds, string parentId, int sortNr,
                                  DbConnection sysConSrc, DbConnection dbConSrc, string dirSrc,
                                  DbConnection sysConDst, DbConnection dbConDst, string dirDst, ref bool modified)
        {
            // An empty result means the import failed. In that case the children are not imported
            // and "" is returned.
            string uid = dlgMain.accessDb.ImportParagraphToParagraph(sysConSrc, dbConSrc, dirSrc, sysConDst, dbConDst, dirDst,
                                                                     source.Name, importHierarchyNr, createNewIds, true,
                                                                     parentId, this.selectedHierarchyNr, sortNr);
            if (uid != "")
            {
                modified = true;
                // Children are numbered on from the parent's number. Example: a parent at 10 gives
                // children 11 and 12. A failed child gives its number back, and each child numbers
                // its own children from its own number.
                int childSortNr = sortNr;
                foreach (TreeNode child in source.Nodes)
                {
                    childSortNr++;
                    if (ImportNode(child, importHierarchyNr, createNewIds, uid, childSortNr,
                                   sysConSrc, dbConSrc, dirSrc, sysConDst, dbConDst, dirDst, ref modified) == "")
                    {
                        childSortNr--;
                    }
                }
            }
            return uid;
        }

        /// <summary>
        /// Ordnet die aus der Liste gezogenen Planzeichen dem Gliederungspunkt zu: aus der eigenen
        /// Datenbank als Referenz oder neues Planzeichen, aus der Importdatenbank mit ihren Daten
        /// </summary>
        private void DropSymbols(ExpListItem item, TreeNode target)
        {
            ExpList expList = item.ExpList;
            // The list's Tag holds the path of the database it shows.
            string sourceDb = (expList.Tag == null) ? "" : expList.Tag.ToString();
            // Treated as an import only when the list shows the import database and that is not
            // the target database.
            bool fromImport = (sourceDb != "" && sourceDb == dlgMain.dbImportPath && sourceDb != this.dbPath);

            FrmSymbolCopyDel dlgCopy = new FrmSymbolCopyDel(dlgMain, fromImport ? FrmSymbolCopyDel.CopyDelMode.Import
                                                                                 : FrmSymbolCopyDel.CopyDelMode.Copy);
            if (dlgCopy.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            bool createNew = dlgCopy.rbComplete.Checked;

            string paragraphId = target.Name;
            string parentId = target.Parent.Name;
            // The target's Id, parent Id and sort number are passed unchanged for every symbol.
            int paragraphSort = GetSortNr(target);

            System.Collections.Generic.List<ExpListItem> items = new System.Collections.Generic.List<ExpListItem>();
            foreach (ListViewItem selected in expList.SelectedItems)
            {
                if (selected is ExpListItem)
                {
                    items.Add((ExpListItem)selected);
                }
            }
            // Every selected item is dropped, plus the dragged item if it was not selected,
            // without duplicates.
            if (!items.Contains(item))
            {
                items.Add(item);
            }

            bool modified = false;
            DbConnection dbConDst = dlgMain.accessDb.CreateConnection(this.dbPath);
            if (fromImport)
            {
                DbConnection sysConSrc = dlgMain.accessDb.CreateConnection(dlgMain.dbSysImportPath);
                DbConnection dbConSrc = dlgMain.accessDb.CreateConnection(dlgMain.dbImportPath);
                DbConnection sysConDst = dlgMain.accessDb.CreateConnection(dlgMain.dbSysPath);
                foreach (ExpListItem symbol in items)
                {
                    // Items without a Tag (the symbol Id) are skipped. The result counts toward
                    // modified only when it succeeds.
                    if (symbol.Tag != null &&
                        dlgMain.accessDb.ImportSymbolToParagraph(sysConSrc, dbConSrc, Path.GetDirectoryName(dlgMain.dbImportPath),
                                                                 sysConDst, dbConDst, Path.GetDirectoryName(this.dbPath),
                                                                 symbol.Tag.ToString(), "0", createNew, true,
                                                                 paragraphId, this.selectedHierarchyNr, parentId, paragraphSort))
                    {
                        modified = true;
                    }
                }
                CloseConnections(sysConSrc, dbConSrc, sysConDst);
            }
            else
            {
                foreach (ExpListItem symbol in items)
                {
                    if (symbol.Tag != null &&
                        dlgMain.accessDb.CopySymbolToParagraph(dbConDst, symbol.Tag.ToString(), createNew,
                                                               paragraphId, this.selectedHierarchyNr, parentId, paragraphSort))
                    {
                        modified = true;
                    }
                }
            }
            // The target connection is used on both paths and is closed here.
            CloseConnections(dbConDst);

            if (modified)
            {
                // Die Liste des Ziels zeigen
                SetSelectedParagraph(paragraphId);
                // Selects the target and refills the explorer list with its symbols, so the added
                // symbols are shown.
                dlgMain.dataExplorer.AddFilesFromDb(this.dbPath, paragraphId, this.selectedHierarchyNr);

                // bekanntgeben das sich DWG geändert hat
                try
                {
                    ARXCallPzv.Pzv_CB_DbModified();
                }
                catch   // läuft nicht unter AcadApp
                {
                }
            }
        }

        #endregion Ziehen und Ablegen
    }
}
