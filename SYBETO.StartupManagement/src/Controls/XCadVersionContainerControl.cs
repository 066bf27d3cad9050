/*
 * Shows a container of versions in four linked grids: the selected version's profiles fill the
 * profile grid, and the selected profile's workspaces and enterprise workspaces fill the two lower
 * grids. Toolbar buttons and context menu items do not change the data themselves; each one raises
 * vccMessage with an XMessageKeys value, and the host reads CurrentProfile and CurrentWorkspace to
 * act on it. Whenever a grid panel gains or loses focus, or its current cell moves, a
 * SetAllowVccMessage__ method re-evaluates the state. It enables or disables that grid's actions,
 * sets the selection colour and the extended description text, and records lastFocusedGrid and
 * dgv_W. Column headers, widths, tooltips and menu texts all come from philoMsg lookups, and the
 * splitter positions are kept in Settings1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Collections;

using SYBETO.ProfileManagement.PersistentUnits;

namespace SYBETO.StartupManagement.Controls
{
    public partial class XCadVersionContainerControl : UserControl, IXCadVersionContainerControl, IXCadVersionContainerDescription, IXCadVersionContainerGrid, ISettingsManager
    {
        #region Private fields

        /// <summary>
        /// Source of the localized strings used for headers, column widths, tooltips, menu texts
        /// and extended descriptions. When IsEmpty is true, column building and resource updates
        /// are skipped.
        /// </summary>
        private PhiloMsg philoMsg;
        /// <summary>
        /// Workspace name taken from LandcadSettings.ProfileName. A workspace with this exact name
        /// gets its delete and set-current actions disabled in SetAllowVccMessage__Workspaces.
        /// </summary>
        private string wsTemplateName;
        private GridNames lastFocusedGrid;
        /// <summary>
        /// These four fields hold the name of the first visible column of each grid, as returned by
        /// InitializeDgvColumns. SetCurrentProfileIndex and SetCurrentWorkspaceIndex use them to
        /// pick a cell by row index. They stay empty when no column is visible.
        /// </summary>
        private string versions1stVN;
        private string profiles1stVN;
        private string workspaces1stVN;
        private string enterpriseWorkspaces1stVN;
        private XCadVersionContainer versionContainer;
        /// <summary>
        /// The workspace grid that currently qualifies for workspace actions: dgv_Workspaces,
        /// dgv_EnterpriseWorkspaces, or null when neither panel holds focus with items.
        /// CurrentWorkspace reads its current row from here, so it returns null while this is null.
        /// </summary>
        private DataGridView dgv_W;
        /// <summary>
        /// A single empty list shared by both workspace grids when a profile is not a Landcad
        /// profile. This keeps their DataSource non-null, so the Count == 0 checks in the context
        /// menu handlers return early.
        /// </summary>
        private BindingList<XCadWorkspace> emptyWorkspaces;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor of the control
        /// </summary>
        public XCadVersionContainerControl()
        {
            // The designer call must come first, because the grids and menus it creates are used
            // by every step below.
            InitializeComponent();

            // philoMsg must be set before InitializeDgvColumns and UpdateResources run, because
            // both read their strings from it.
            philoMsg = PhiloMsg.GetInstance();

            // Both workspace grids get columns from the same XCadWorkspace type. Because the
            // lookup keys include the grid name, each grid can still show different headers and
            // widths.
            InitializeDgvColumns(typeof(XCadVersion), dgv_Versions, true, out versions1stVN);
            InitializeDgvColumns(typeof(XCadProfile), dgv_Profiles, true, out profiles1stVN);
            InitializeDgvColumns(typeof(XCadWorkspace), dgv_Workspaces, true, out workspaces1stVN);
            InitializeDgvColumns(typeof(XCadWorkspace), dgv_EnterpriseWorkspaces, true, out enterpriseWorkspaces1stVN);

            UpdateResources();

            LandcadSettings settings = LandcadSettings.GetInstance();
            wsTemplateName = settings.ProfileName;

            // Versions is the starting value, reported until another grid takes focus while it
            // qualifies.
            lastFocusedGrid = GridNames.Versions;

            emptyWorkspaces = new BindingList<XCadWorkspace>();

        }
        #endregion

        #region Public properties
        /// <summary>
        /// Property that indicates the last focused grid
        /// </summary>
        public GridNames LastFocusedGrid
        {
            get { return lastFocusedGrid; }
        }

        /// <summary>
        /// Puts the splitters in the middle of the container.
        /// </summary>
        private void SetInMiddle()
        {
            // Halves each container along its split axis and subtracts 2. For example, a height of
            // 404 gives 404 / 2 - 2 = 200.
            splitContainer1.SplitterDistance = splitContainer1.Height / 2 - 2;
            splitContainer2.SplitterDistance = splitContainer2.Width / 2 - 2;
            splitContainer3.SplitterDistance = splitContainer3.Width / 2 - 2;
        }


        /// <summary>
        /// Gets or sets the versions tree
        /// </summary>
        public XCadVersionContainer VersionContainer
        {
            get { return versionContainer; }
            // Assigning a container converts its model data for display with FromModelToView, then
            // binds only the version grid; the lower grids fill in through the current-cell
            // handlers. Assigning null unbinds all four grids and rebuilds their columns the way
            // the constructor does.
            set
            {
                versionContainer = value;
                if (versionContainer != null)
                {
                    versionContainer.FromModelToView();
                    dgv_Versions.DataSource = versionContainer.Versions;
                }
                else
                {
                    dgv_Workspaces.DataSource = null;
                    dgv_EnterpriseWorkspaces.DataSource = null;
                    dgv_Profiles.DataSource = null;
                    dgv_Versions.DataSource = null;
                    InitializeDgvColumns(typeof(XCadVersion), dgv_Versions, true, out versions1stVN);
                    InitializeDgvColumns(typeof(XCadProfile), dgv_Profiles, true, out profiles1stVN);
                    InitializeDgvColumns(typeof(XCadWorkspace), dgv_Workspaces, true, out workspaces1stVN);
                    InitializeDgvColumns(typeof(XCadWorkspace), dgv_EnterpriseWorkspaces, true, out enterpriseWorkspaces1stVN);
                }
            }
        }


        /// <summary>
        /// Gets the current profile.
        /// </summary>
        public XCadProfile CurrentProfile
        {
            get
            {
                try
                {
                    // A missing current row throws NullReferenceException, which the catch turns
                    // into null. The 'as' cast also gives null when the bound item is not an
                    // XCadProfile.
                    return dgv_Profiles.CurrentRow.DataBoundItem as XCadProfile;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }


        /// <summary>
        /// Gets the current workspace
        /// </summary>
        public XCadWorkspace CurrentWorkspace
        {
            get
            {
                try
                {
                    // Reads from dgv_W rather than a fixed grid. The result therefore depends on
                    // which workspace grid last qualified, and it is null whenever dgv_W is null.
                    return dgv_W.CurrentRow.DataBoundItem as XCadWorkspace;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Consumer of the message passing mechanism
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnXMessage(object sender, EventArgs e)
        {
        }




        /// <summary>
        /// Message passing mechanism
        /// </summary>
        public event XCadVersionContainerControlD vccMessage;


        /// <summary>
        /// Rebinds the profile grid to the Profiles list of the selected version, then refreshes
        /// the Versions focus state. It does nothing while the version grid has no current row.
        /// </summary>
        private void dgv_Versions_CurrentCellChanged(object sender, System.EventArgs e)
        {
            if (dgv_Versions.CurrentRow == null)
            {
                return;
            }

            dgv_Profiles.DataSource = (dgv_Versions.CurrentRow.DataBoundItem as XCadVersion).Profiles;

            SetAllowVccMessage__Versions();

        }

        /// <summary>
        /// Landcad profiles show their own Workspaces and EnterpriseWorkspaces. Any other profile
        /// shows the shared empty list in both grids, so stale workspaces from an earlier profile
        /// do not remain visible.
        /// </summary>
        private void dgv_Profiles_CurrentCellChanged(object sender, System.EventArgs e)
        {

            if (dgv_Profiles.CurrentRow == null || dgv_Profiles.CurrentRow.DataBoundItem == null)
            {
                return;
            }

            if ((dgv_Profiles.CurrentRow.DataBoundItem as XCadProfile).IsLandcadProfile)
            {
                dgv_Workspaces.DataSource = (dgv_Profiles.CurrentRow.DataBoundItem as XCadProfile).Workspaces;
                dgv_EnterpriseWorkspaces.DataSource = (dgv_Profiles.CurrentRow.DataBoundItem as XCadProfile).EnterpriseWorkspaces;
            }
            else
            {
                dgv_Workspaces.DataSource = emptyWorkspaces;
                dgv_EnterpriseWorkspaces.DataSource = emptyWorkspaces;
            }


            SetAllowVccMessage__Profiles();
        }

        /// <summary>
        /// Only the action and focus state is re-evaluated here; this grid has no dependent grid or
        /// description box to refresh.
        /// </summary>
        private void dgv_EnterpriseWorkspaces_CurrentCellChanged(object sender, System.EventArgs e)
        {

            SetAllowVccMessage__EnterpriseWorkspaces();

        }

        private void dgv_Workspaces_CurrentCellChanged(object sender, System.EventArgs e)
        {
            // Under Mono the current row moves while a bound row is removed and has no item yet.
            if (dgv_Workspaces.CurrentRow == null || dgv_Workspaces.CurrentRow.DataBoundItem == null)
            {
                return;
            }

            // The old binding must be cleared first, because adding a second binding for the same
            // "Text" property throws an ArgumentException.
            txtB_WorkspaceDescription.DataBindings.Clear();
            txtB_WorkspaceDescription.DataBindings.Add(
                "Text",
                (dgv_Workspaces.CurrentRow.DataBoundItem as XCadWorkspace),
                "ViewDescription");
            SetAllowVccMessage__Workspaces();
        }


        #endregion

        #region Initialization
        /// <summary>
        /// Scans the Versions object and initializes the dgv_Versions accordingly.
        /// In order to reflect any changes in the Versions type, the dgv_Versions.Columns
        /// initilization should be done dynamically, based on type parameters.
        /// </summary>
        private void InitializeDgvColumns(Type dsType, DataGridView dgv, bool useResx, out string firstVisibleColumn)
        {
            // Starts empty so the out value is defined on every path, including the early return.
            firstVisibleColumn = String.Empty;

            // With useResx false, the grid's existing columns are left untouched.
            if (!useResx)
            {
                return;
            }
            // One column is created for each public property of dsType. Each column is named and
            // bound by the property name, so the grid shows those properties once a list of that
            // type is assigned as DataSource.
            PropertyInfo[] properties = dsType.GetProperties();
            dgv.Columns.Clear();
            foreach (PropertyInfo pinfo in properties)
            {
                // With no strings loaded, every property is skipped, which leaves the grid with no
                // columns after the Clear above.
                if (philoMsg.IsEmpty)
                {
                    continue;
                }

                // Adds a new column in the dgv control
                string headerText = philoMsg.GetString("XCadVersionContainerControl", dgv.Name + "." + pinfo.Name + ".HeaderText");
                // The keys combine the grid name and the property name; for example, dgv_Profiles
                // with property Name looks up "dgv_Profiles.Name.HeaderText". An empty width
                // string falls back to 25 pixels.
                string columnWidth = philoMsg.GetString("XCadVersionContainerControl", dgv.Name + "." + pinfo.Name + ".ColumnWidth");
                int width = int.Parse((columnWidth == "") ? "25" : columnWidth);

                int columnN = -1;
                // Boolean properties get checkbox columns; every other type is shown as text.
                if (pinfo.PropertyType == typeof(bool))
                {
                    columnN = dgv.Columns.Add(new DataGridViewCheckBoxColumn());
                }
                else
                {
                    columnN = dgv.Columns.Add(new DataGridViewTextBoxColumn());
                }


                if (columnN >= 0)
                {
                    dgv.Columns[columnN].Name = pinfo.Name;
                    dgv.Columns[columnN].HeaderText = headerText;
                    // A property with no header text still gets a column, but the column is
                    // hidden. This lets the resource strings decide which properties appear.
                    dgv.Columns[columnN].Visible = (headerText == string.Empty)? false : true ;
                    // Only the first visible column is recorded, in property order, and it becomes
                    // the cell target for the index setters.
                    if (dgv.Columns[columnN].Visible && firstVisibleColumn == string.Empty)
                    {
                        firstVisibleColumn = dgv.Columns[columnN].Name;
                    }
                    dgv.Columns[columnN].DataPropertyName = pinfo.Name;
                    dgv.Columns[columnN].Width = width;

                }
            }
        }


        /// <summary>
        /// Sets tooltips and context menu texts for each action group by looking up items by name,
        /// btn_&lt;action&gt; in the toolbar and cntxMnuItem_&lt;action&gt; in the menu. Names with
        /// no matching item are skipped. For example, ValidationOfProfile has no toolbar button,
        /// and UpdateStartupInfo has no menu item.
        /// </summary>
        private void UpdateResources()
        {
            if (philoMsg.IsEmpty)
            {
                return;
            }

            string[] profileActions = new string[] 
                { "CreateNewProfile", "DeleteProfile", "RenameProfile", "StartWithCurrentProfile", "UpdateStartupInfo", "ValidationOfProfile"  };

            foreach (string s in profileActions)
            {
                string tltpStr = philoMsg.GetString("XCadVersionContainerControl", "Profiles." + s + ".ToolTipText");
                string cntxMnuItemText = philoMsg.GetString("XCadVersionContainerControl", "Profiles.cntxMnuItem_" + s + ".Text");

                ToolStripItem tlstrpItem = toolStrip_Profiles.Items["btn_" + s];
                if (tlstrpItem != null)
                {
                    // The tooltip is always overwritten, even with an empty string, while the menu
                    // text below keeps the designer text when no string is found.
                    tlstrpItem.ToolTipText = tltpStr;
                }
                tlstrpItem = cntxMnuS_Profiles.Items["cntxMnuItem_" + s];
                if (tlstrpItem != null)
                    tlstrpItem.Text = (cntxMnuItemText == string.Empty) ? tlstrpItem.Text : cntxMnuItemText;
            }

            string[] enterpriseWorkspaceActions = new string[] { "WeldWithLandcadWorkspace" };
            foreach (string s in enterpriseWorkspaceActions)
            {
                string tltpStr = philoMsg.GetString("XCadVersionContainerControl", "EnterpriseWorkspaces." + s + ".ToolTipText");
                string cntxMnuItemText = philoMsg.GetString("XCadVersionContainerControl", "EnterpriseWorkspaces.cntxMnuItem_" + s + ".Text");

                ToolStripItem tlstrpItem = toolStrip_EnterpriseWorkspaces.Items["btn_" + s];
                if (tlstrpItem != null)
                {
                    tlstrpItem.ToolTipText = tltpStr;
                }
                tlstrpItem = cntxMnuS_EnterpriseWorkspaces.Items["cntxMnuItem_" + s];
                if (tlstrpItem != null)
                    tlstrpItem.Text = (cntxMnuItemText == string.Empty) ? tlstrpItem.Text : cntxMnuItemText;
            }



            string[] workspaceActions = new string[] { "DeleteWorkspace", "SetWorkspaceAsCurrent" };
            foreach (string s in workspaceActions)
            {
                string tltpStr = philoMsg.GetString("XCadVersionContainerControl", "Workspaces." + s + ".ToolTipText");
                string cntxMnuItemText = philoMsg.GetString("XCadVersionContainerControl", "Workspaces.cntxMnuItem_" + s + ".Text");

                ToolStripItem tlstrpItem = toolStrip_Workspaces.Items["btn_" + s];
                if (tlstrpItem != null)
                {
                    tlstrpItem.ToolTipText = tltpStr;
                }
                tlstrpItem = cntxMnuS_Workspaces.Items["cntxMnuItem_" + s];
                if (tlstrpItem != null)
                    tlstrpItem.Text = (cntxMnuItemText == string.Empty) ? tlstrpItem.Text : cntxMnuItemText;
            }

            // Makes sure the lower half holding the workspace grids is shown.
            splitContainer1.Panel2Collapsed = false;
        }
        #endregion

        #region DataError handler

        private void dgv_Versions_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void dgv_Profiles_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void dgv_Workspaces_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }


        #endregion

        #region Get the focus

        /// <summary>
        /// Enter and Leave both call the same method, because it decides from ContainsFocus whether
        /// the panel is gaining or losing focus.
        /// </summary>
        private void tlp_Versions_Enter(object sender, EventArgs e)
        {
            SetAllowVccMessage__Versions();
        }

        private void tlp_Versions_Leave(object sender, EventArgs e)
        {
            SetAllowVccMessage__Versions();
        }


        private void tlp_Profiles_Enter(object sender, EventArgs e)
        {
            SetAllowVccMessage__Profiles();
        }

        private void tlp_Profiles_Leave(object sender, EventArgs e)
        {
            SetAllowVccMessage__Profiles();
        }

        private void tlp_EnterpriseWorkspaces_Enter(object sender, EventArgs e)
        {
            SetAllowVccMessage__EnterpriseWorkspaces();

        }

        private void tlp_EnterpriseWorkspaces_Leave(object sender, EventArgs e)
        {
            SetAllowVccMessage__EnterpriseWorkspaces();

        }

        private void tlp_Workspaces_Enter(object sender, EventArgs e)
        {
            SetAllowVccMessage__Workspaces();
        }

        private void tlp_Workspaces_Leave(object sender, EventArgs e)
        {
            SetAllowVccMessage__Workspaces();
        }


        /// <summary>
        /// This field and the one below are set by the SetAllowVccMessage__ methods while a grid
        /// panel has focus, and cleared to empty when it loses focus. extendedDescriptionExchanged
        /// is raised after each change.
        /// </summary>
        private string extendedDescriptionHeader;


        public string ExtendedDescriptionHeader
        {
            get { return extendedDescriptionHeader; }
        }

        private string extendedDescription;


        public string ExtendedDescription
        {
            get { return extendedDescription; }
        }

        public event XCadVersionContainerControlD extendedDescriptionExchanged;
        #endregion

        #region Private event handlers
        /// <summary>
        /// The toolbar handlers do no checks of their own, because the SetAllowVccMessage__ methods
        /// already enable each button only when its action applies. Refresh repaints the control
        /// after the host has handled the message.
        /// </summary>
        private void btn_CreateNewProfile_Click(object sender, EventArgs e)
        {

            vccMessage(this, new XMessageEA(XMessageKeys.CreateNewProfile));
            Refresh();

        }

        private void btn_DeleteProfile_Click(object sender, EventArgs e)
        {
            vccMessage(this, new XMessageEA(XMessageKeys.DeleteProfile));
            Refresh();
        }

        private void btn_StartWithCurrentProfile_Click(object sender, EventArgs e)
        {
            vccMessage(this, new XMessageEA(XMessageKeys.StartWithCurrentProfile));
        }

        private void btn_RenameProfile_Click(object sender, EventArgs e)
        {
            vccMessage(this, new XMessageEA(XMessageKeys.RenameProfile));
            Refresh();
        }

        private void btn_DeleteWorkspace_Click(object sender, EventArgs e)
        {
            vccMessage(this, new XMessageEA(XMessageKeys.DeleteWorkspace));
        }

        private void btn_SetWorkspaceAsCurrent_Click(object sender, EventArgs e)
        {
            vccMessage(this, new XMessageEA(XMessageKeys.SetCurrentWorkspace));

        }

        /// <summary>
        /// Sends nothing when the enterprise list is missing or empty. After sending, it
        /// re-evaluates the enterprise state so the button and menu item match the list as the host
        /// left it.
        /// </summary>
        private void btn_WeldWithLandcadWorkspace_Click(object sender, EventArgs e)
        {
            if (dgv_EnterpriseWorkspaces.DataSource == null || (dgv_EnterpriseWorkspaces.DataSource as IList).Count == 0)
            {
                return;
            }
            vccMessage(this, new XMessageEA(XMessageKeys.WeldWithLandcadWorkspace));
            SetAllowVccMessage__EnterpriseWorkspaces();
            this.Refresh();
        }
        /// <summary>
        /// The text box is read-only, so this pulls the bound ViewDescription value back into the
        /// control, discarding any displayed text that differs from the data source.
        /// </summary>
        private void txtB_WorkspaceDescription_Validating(object sender, CancelEventArgs e)
        {
            if (txtB_WorkspaceDescription.DataBindings.Count == 0)
            {
                return;
            }
            (txtB_WorkspaceDescription.DataBindings[0] as Binding).ReadValue();
        }

        #endregion

        /// <summary>
        /// Unlike the toolbar button, the context menu items also check that the profile list has
        /// entries before sending.
        /// </summary>
        private void cntxMnuItem_CreateNewProfile_Click(object sender, EventArgs e)
        {
            if (dgv_Profiles.DataSource == null || (dgv_Profiles.DataSource as IList).Count == 0)
            {
                return;
            }
            vccMessage(this, new XMessageEA(XMessageKeys.CreateNewProfile));
            Refresh();

        }

        private void cntxMnuItem_DeleteProfile_Click(object sender, EventArgs e)
        {
            if (dgv_Profiles.DataSource == null || (dgv_Profiles.DataSource as IList).Count == 0)
            {
                return;
            }

            vccMessage(this, new XMessageEA(XMessageKeys.DeleteProfile));
            Refresh();

        }

        private void cntxMnuItem_StartWithCurrentProfile_Click(object sender, EventArgs e)
        {
            vccMessage(this, new XMessageEA(XMessageKeys.StartWithCurrentProfile));
        }

        private void cntxMnuItem_RenameProfile_Click(object sender, EventArgs e)
        {
            vccMessage(this, new XMessageEA(XMessageKeys.RenameProfile));
        }

        private void cntxMnuItem_WeldWithLandcadWorkspace_Click(object sender, EventArgs e)
        {
            if (dgv_EnterpriseWorkspaces.DataSource == null || (dgv_EnterpriseWorkspaces.DataSource as IList).Count == 0)
            {
                return;
            }
            vccMessage(this, new XMessageEA(XMessageKeys.WeldWithLandcadWorkspace));
            SetAllowVccMessage__EnterpriseWorkspaces();
            this.Refresh();
        }

        private void cntxMnuItem_DeleteWorkspace_Click(object sender, EventArgs e)
        {
            if (dgv_Workspaces.DataSource == null || (dgv_Workspaces.DataSource as IList).Count == 0)
            {
                return;
            }

            // The workspace menu acts only when dgv_W points at dgv_Workspaces. That happens only
            // after SetAllowVccMessage__Workspaces accepted the focus; otherwise CurrentWorkspace
            // would read the wrong grid or get null.
            if (!Object.ReferenceEquals(dgv_W, dgv_Workspaces))
            {
                return;
            }

            vccMessage(this, new XMessageEA(XMessageKeys.DeleteWorkspace));

        }

        private void cntxMnuItem_SetWorkspaceAsCurrent_Click(object sender, EventArgs e)
        {
            if (dgv_Workspaces.DataSource == null || (dgv_Workspaces.DataSource as IList).Count == 0)
            {
                return;
            }

            if (!Object.ReferenceEquals(dgv_W, dgv_Workspaces))
            {
                return;
            }

            vccMessage(this, new XMessageEA(XMessageKeys.SetCurrentWorkspace));
        }

        private void cntxMnuItem_ValidationOfProfile_Click(object sender, EventArgs e)
        {
            vccMessage(this, new XMessageEA(XMessageKeys.ValidateProfile));
        }

        private void btn_UpdateStartupInfo_Click(object sender, EventArgs e)
        {
            vccMessage(this, new XMessageEA(XMessageKeys.UpdateStartupInfo));
        }


        #region Private responsibilities
        /// <summary>
        /// The Versions grid has no actions of its own. With focus, it shows the Highlight
        /// selection colour and its description, and becomes lastFocusedGrid. Without focus, it
        /// goes back to Silver and clears the description; lastFocusedGrid keeps its previous
        /// value.
        /// </summary>
        private void SetAllowVccMessage__Versions()
        {

            if (tlp_Versions.ContainsFocus)
            {
                dgv_Versions.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;

                extendedDescriptionHeader = philoMsg.GetString("XCadVersionContainerControl", "extendedDescription.Versions.Header");
                extendedDescription = philoMsg.GetString("XCadVersionContainerControl", "extendedDescription.Versions.Text");
                extendedDescriptionExchanged(this, EventArgs.Empty);

                lastFocusedGrid = GridNames.Versions;
                return;

            }
            if (!tlp_Versions.ContainsFocus)
            {
                dgv_Versions.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Silver;
                extendedDescriptionHeader = String.Empty;
                extendedDescription = String.Empty;
                extendedDescriptionExchanged(this, EventArgs.Empty);
            }

        }

        private void SetAllowVccMessage__Profiles()
        {
            if (tlp_Profiles.ContainsFocus)
            {
                // With no current row, the method returns before changing any state, so the
                // buttons keep their previous enabled values.
                if (dgv_Profiles.CurrentRow == null)
                {
                    return;
                }

                // For an existing profile, Create is enabled only for non-Landcad profiles, while
                // Delete, Start, Rename and UpdateStartupInfo are enabled only for Landcad
                // profiles. For a profile that does not exist, every action is disabled except
                // validation, which is enabled only in that case.
                if ((dgv_Profiles.CurrentRow.DataBoundItem as XCadProfile).Exists)
                {
                    btn_CreateNewProfile.Enabled = !(dgv_Profiles.CurrentRow.DataBoundItem as XCadProfile).IsLandcadProfile;
                    btn_DeleteProfile.Enabled = (dgv_Profiles.CurrentRow.DataBoundItem as XCadProfile).IsLandcadProfile;
                    btn_StartWithCurrentProfile.Enabled = (dgv_Profiles.CurrentRow.DataBoundItem as XCadProfile).IsLandcadProfile;
                    btn_RenameProfile.Enabled = (dgv_Profiles.CurrentRow.DataBoundItem as XCadProfile).IsLandcadProfile;
                    btn_UpdateStartupInfo.Enabled = (dgv_Profiles.CurrentRow.DataBoundItem as XCadProfile).IsLandcadProfile;

                    cntxMnuItem_CreateNewProfile.Enabled = !(dgv_Profiles.CurrentRow.DataBoundItem as XCadProfile).IsLandcadProfile;
                    cntxMnuItem_DeleteProfile.Enabled = (dgv_Profiles.CurrentRow.DataBoundItem as XCadProfile).IsLandcadProfile;
                    cntxMnuItem_StartWithCurrentProfile.Enabled = (dgv_Profiles.CurrentRow.DataBoundItem as XCadProfile).IsLandcadProfile;
                    cntxMnuItem_RenameProfile.Enabled = (dgv_Profiles.CurrentRow.DataBoundItem as XCadProfile).IsLandcadProfile;
                    cntxMnuItem_ValidationOfProfile.Enabled = false;
                }
                else
                {
                    btn_CreateNewProfile.Enabled = false;
                    btn_DeleteProfile.Enabled = false;
                    btn_StartWithCurrentProfile.Enabled = false;
                    btn_RenameProfile.Enabled = false;
                    btn_UpdateStartupInfo.Enabled = false;

                    cntxMnuItem_CreateNewProfile.Enabled = false;
                    cntxMnuItem_DeleteProfile.Enabled = false;
                    cntxMnuItem_StartWithCurrentProfile.Enabled = false;
                    cntxMnuItem_RenameProfile.Enabled = false;
                    cntxMnuItem_ValidationOfProfile.Enabled = true;
                }
                dgv_Profiles.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;

                extendedDescriptionHeader = philoMsg.GetString("XCadVersionContainerControl", "extendedDescription.Profiles.Header");
                extendedDescription = philoMsg.GetString("XCadVersionContainerControl", "extendedDescription.Profiles.Text");
                extendedDescriptionExchanged(this, EventArgs.Empty);

                lastFocusedGrid = GridNames.Profiles;
                return;
            }

            // Disable the toolbar buttons when the grid does not have the focus.
            if (!tlp_Profiles.ContainsFocus)
            {
                btn_CreateNewProfile.Enabled = false;
                btn_DeleteProfile.Enabled = false;
                btn_StartWithCurrentProfile.Enabled = false;
                btn_RenameProfile.Enabled = false;
                btn_UpdateStartupInfo.Enabled = false;

                cntxMnuItem_CreateNewProfile.Enabled = false;
                cntxMnuItem_DeleteProfile.Enabled = false;
                cntxMnuItem_StartWithCurrentProfile.Enabled = false;
                cntxMnuItem_RenameProfile.Enabled = false;
                cntxMnuItem_ValidationOfProfile.Enabled = false;

                dgv_Profiles.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Silver;
                extendedDescriptionHeader = String.Empty;
                extendedDescription = String.Empty;
                extendedDescriptionExchanged(this, EventArgs.Empty);

            }

        }

        private void SetAllowVccMessage__EnterpriseWorkspaces()
        {
            // The enterprise actions qualify only when the panel holds focus and the bound list
            // has at least one entry. The shared empty list used for non-Landcad profiles
            // therefore always falls through to the disabled branch.
            if (tlp_EnterpriseWorkspaces.ContainsFocus &&
                dgv_EnterpriseWorkspaces.DataSource != null &&
                 (dgv_EnterpriseWorkspaces.DataSource as IList).Count > 0)
            {
                btn_WeldWithLandcadWorkspace.Enabled = true;
                cntxMnuItem_WeldWithLandcadWorkspace.Enabled = true;
                // Makes CurrentWorkspace read from the enterprise grid while this grid is the
                // active one.
                dgv_W = dgv_EnterpriseWorkspaces;
                dgv_EnterpriseWorkspaces.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;


                extendedDescriptionHeader = philoMsg.GetString("XCadVersionContainerControl", "extendedDescription.EnterpriseWorkspaces.Header");
                extendedDescription = philoMsg.GetString("XCadVersionContainerControl", "extendedDescription.EnterpriseWorkspaces.Text");
                extendedDescriptionExchanged(this, EventArgs.Empty);

                lastFocusedGrid = GridNames.EnterpriseWorkspaces;
                return;
            }

            btn_WeldWithLandcadWorkspace.Enabled = false;
            cntxMnuItem_WeldWithLandcadWorkspace.Enabled = false;
            dgv_W = null;
            dgv_EnterpriseWorkspaces.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Silver;
            extendedDescriptionHeader = String.Empty;
            extendedDescription = String.Empty;
            extendedDescriptionExchanged(this, EventArgs.Empty);
        }

        private void SetAllowVccMessage__Workspaces()
        {
            // The workspace actions need focus, a non-empty list, and a current profile that is a
            // Landcad profile; if any of these fails, everything is disabled and dgv_W is cleared.
            if (tlp_Workspaces.ContainsFocus &&
                dgv_Workspaces.DataSource != null &&
               (dgv_Workspaces.DataSource as IList).Count > 0 &&
                CurrentProfile != null &&
                CurrentProfile.IsLandcadProfile)
            {
                // A workspace named like wsTemplateName cannot be deleted or set as current. dgv_W
                // is still set to this grid, so CurrentWorkspace can return it; only its actions
                // are disabled, and its selection colour stays Silver.
                if ((dgv_Workspaces.CurrentRow.DataBoundItem as XCadWorkspace).Name != wsTemplateName)
                {
                    btn_DeleteWorkspace.Enabled = true;
                    btn_SetWorkspaceAsCurrent.Enabled = true;
                    cntxMnuItem_DeleteWorkspace.Enabled = true;
                    cntxMnuItem_SetWorkspaceAsCurrent.Enabled = true;
                    dgv_W = dgv_Workspaces;
                    dgv_Workspaces.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                }
                else
                {
                    btn_DeleteWorkspace.Enabled = false;
                    btn_SetWorkspaceAsCurrent.Enabled = false;
                    cntxMnuItem_DeleteWorkspace.Enabled = false;
                    cntxMnuItem_SetWorkspaceAsCurrent.Enabled = false;
                    dgv_W = dgv_Workspaces;
                    dgv_Workspaces.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Silver;
                }

                extendedDescriptionHeader = philoMsg.GetString("XCadVersionContainerControl", "extendedDescription.Workspaces.Header");
                extendedDescription = philoMsg.GetString("XCadVersionContainerControl", "extendedDescription.Workspaces.Text");
                extendedDescriptionExchanged(this, EventArgs.Empty);

                lastFocusedGrid = GridNames.Workspaces;

                return;
            }

            btn_DeleteWorkspace.Enabled = false;
            btn_SetWorkspaceAsCurrent.Enabled = false;
            cntxMnuItem_DeleteWorkspace.Enabled = false;
            cntxMnuItem_SetWorkspaceAsCurrent.Enabled = false;
            dgv_W = null;
            dgv_Workspaces.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Silver;
            extendedDescriptionHeader = String.Empty;
            extendedDescription = String.Empty;
            extendedDescriptionExchanged(this, EventArgs.Empty);
        }
        #endregion

        #region Switching of the profile and workspace in the tree, at start-up.

        /// <summary>
        /// Moves the profile grid's current cell to the first visible column of the given row. This
        /// raises CurrentCellChanged, which rebinds the workspace grids. An out-of-range index, or
        /// an empty column name, throws and returns null.
        /// </summary>
        public XCadProfile SetCurrentProfileIndex(
            int index)
        {
            try
            {
                dgv_Profiles.CurrentCell =
                    dgv_Profiles.Rows[index].Cells[profiles1stVN];
                return CurrentProfile;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public XCadWorkspace SetCurrentWorkspaceIndex(
            int index,
            GridNames focusedGrid
            )
        {

            // Maps the caller's grid name to the control that should get focus back afterwards. An
            // unknown value leaves src null, and focus is then not moved.
            Control src = null;
            switch (focusedGrid)
            {
                case GridNames.Versions:
                    src = this.dgv_Versions;
                    break;
                case GridNames.Profiles:
                    src = this.dgv_Profiles;
                    break;
                case GridNames.EnterpriseWorkspaces:
                    src = this.dgv_EnterpriseWorkspaces;
                    break;
                case GridNames.Workspaces:
                    src = this.dgv_Workspaces;
                    break;
                default:
                    break;
            }




            try
            {
                // Moving the current cell and calling Focus can run the Enter and Leave handlers,
                // which reassign dgv_W. Saving and restoring it keeps CurrentWorkspace pointing at
                // the same grid as before the call.
                DataGridView temp = dgv_W;
                dgv_Workspaces.CurrentCell =
                    dgv_Workspaces.Rows[index].Cells[workspaces1stVN];
                if (src != null)
                {
                    src.Focus();
                }
                dgv_W = temp;
                // The return value is read from dgv_Workspaces directly, not through dgv_W, so it
                // is the row just selected.
                return dgv_Workspaces.CurrentRow.DataBoundItem as XCadWorkspace;

            }
            catch (Exception)
            {
                return null;
            }

        }
        #endregion

        #region ISettingsManager Members

        /// <summary>
        /// A stored value is applied only when it is above 100; otherwise the current distance is
        /// kept. For example, a stored 0 leaves the designer's 200 for splitContainer1. An
        /// exception from one assignment skips the remaining splitters, because the catch covers
        /// all four.
        /// </summary>
        public void ApplySettings()
        {
            try
            {
                splitContainer1.SplitterDistance = Settings1.Default.HSplit1__Pos > 100 ? Settings1.Default.HSplit1__Pos : splitContainer1.SplitterDistance;
                splitContainer2.SplitterDistance = Settings1.Default.VSplit1__Pos > 100 ? Settings1.Default.VSplit1__Pos : splitContainer2.SplitterDistance;
                splitContainer3.SplitterDistance = Settings1.Default.VSplit2__Pos > 100 ? Settings1.Default.VSplit2__Pos : splitContainer3.SplitterDistance;
                splitContainer4.SplitterDistance = Settings1.Default.HSplit2__Pos > 100 ? Settings1.Default.HSplit2__Pos : splitContainer4.SplitterDistance;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the current splitter distances into the Settings1.Default values that
        /// ApplySettings reads back, using the same pairing of containers and settings.
        /// </summary>
        public void UpdateSettings()
        {
            try
            {
                Settings1.Default.HSplit1__Pos = splitContainer1.SplitterDistance;
                Settings1.Default.VSplit1__Pos = splitContainer2.SplitterDistance;
                Settings1.Default.VSplit2__Pos = splitContainer3.SplitterDistance;
                Settings1.Default.HSplit2__Pos = splitContainer4.SplitterDistance;
            }
            catch (Exception)
            {
            }

        }

        #endregion
    }
}
