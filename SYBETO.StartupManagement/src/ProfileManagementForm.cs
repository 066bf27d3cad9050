/*
 * Hosts the version container control and relays it to the general manager. Events of the control
 * are raised again as this form's vccMessage, and the menu and button commands raise the same
 * event with their own message keys. Profile and workspace access passes straight through to the
 * control. Loading the form applies the settings to the control and to the update menu, and
 * closing it writes them back. The update-frequency submenu is built once from the enum, and its
 * check marks follow the manager's CheckingUpdates value.
 */
using System;
using System.Windows.Forms;
using SYBETO.ProfileManagement.PersistentUnits;
using SYBETO.StartupManagement.Controls;

namespace SYBETO.StartupManagement
{
    /// <summary>
    /// The profile manager window: hosts the version container control, passes its messages on
    /// and adds the application commands (apply, cancel, update check, settings, help, exit).
    /// </summary>
    public partial class ProfileManagementForm : Form, ISettingsManager
    {
        /// <summary>
        /// Source of the CheckingUpdates value and the ResetSettings command used by the menu; null
        /// until Gm is set.
        /// </summary>
        private GeneralManager gm;

        public ProfileManagementForm()
        {
            InitializeComponent();

            // Both handlers must be attached before VersionContainer is set, because binding the
            // grids raises the control's events.
            vcc.vccMessage += new XCadVersionContainerControlD(vcc_vccMessage);
            vcc.extendedDescriptionExchanged += new XCadVersionContainerControlD(vcc_extendedDescriptionExchanged);

            // One item per EventFrequencies value. The Tag keeps the value, so the shared click
            // handler and UpdateCheckingUpdatesItems read it back without parsing the caption.
            foreach (EventFrequencies frequency in Enum.GetValues(typeof(EventFrequencies)))
            {
                ToolStripMenuItem item = new ToolStripMenuItem(frequency.ToString());
                item.Tag = frequency;
                item.Click += new EventHandler(mnuItem_Frequency_Click);
                mnuItem_CheckingUpdates.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Messages of the control and of this form's commands, for the general manager.
        /// </summary>
        public event XCadVersionContainerControlD vccMessage;

        public XCadVersionContainer VersionContainer
        {
            get { return vcc.VersionContainer; }
            set { vcc.VersionContainer = value; }
        }

        public GeneralManager Gm
        {
            get { return gm; }
            // Refreshes the check marks at once, since until a manager is present
            // UpdateCheckingUpdatesItems leaves them unchanged.
            set
            {
                gm = value;
                UpdateCheckingUpdatesItems();
            }
        }

        public XCadProfile CurrentProfile
        {
            get { return vcc.CurrentProfile; }
        }

        public XCadWorkspace CurrentWorkspace
        {
            get { return vcc.CurrentWorkspace; }
        }

        public XCadProfile SetCurrentProfileIndex(int index)
        {
            return vcc.SetCurrentProfileIndex(index);
        }

        public XCadWorkspace SetCurrentWorkspaceIndex(int index, GridNames focusedGrid)
        {
            return vcc.SetCurrentWorkspaceIndex(index, focusedGrid);
        }

        #region ISettingsManager Members

        public void ApplySettings()
        {
            vcc.ApplySettings();
            UpdateCheckingUpdatesItems();
        }

        public void UpdateSettings()
        {
            vcc.UpdateSettings();
        }

        #endregion

        private void SendXMessage(XMessageKeys msgKey)
        {
            vccMessage(this, new XMessageEA(msgKey));
        }

        private void UpdateCheckingUpdatesItems()
        {
            // Only the item whose Tag equals the manager's value ends up checked; every other item
            // is cleared.
            if (gm == null) return;
            foreach (ToolStripMenuItem item in mnuItem_CheckingUpdates.DropDownItems)
            {
                item.Checked = ((EventFrequencies)item.Tag == gm.CheckingUpdates);
            }
        }

        private void vcc_vccMessage(object sender, EventArgs e)
        {
            // Passes the original sender on, so receivers see the control rather than this form.
            vccMessage(sender, e);
        }

        private void vcc_extendedDescriptionExchanged(object sender, EventArgs e)
        {
            // The texts are read from the control only after it signals a change, then fill the
            // header and body labels of the bottom panel.
            lbl_DescriptionHeader.Text = vcc.ExtendedDescriptionHeader;
            lbl_Description.Text = vcc.ExtendedDescription;
        }

        private void ProfileManagementForm_Load(object sender, EventArgs e)
        {
            ApplySettings();
        }

        private void ProfileManagementForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Writes the control's current state back into the settings before the window goes
            // away.
            UpdateSettings();
        }

        private void Apply_Click(object sender, EventArgs e)
        {
            SendXMessage(XMessageKeys.XCadSettingsControlApply);
            // Event handlers run synchronously, so the receivers have handled the message before
            // this refresh redraws the control.
            vcc.Refresh();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            SendXMessage(XMessageKeys.XCadSettingsControlCancel);
            vcc.Refresh();
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            SendXMessage(XMessageKeys.XCadProfileManagementExit);
        }

        private void mnuItem_CheckUpdateNow_Click(object sender, EventArgs e)
        {
            SendXMessage(XMessageKeys.CheckingUpdateCalling);
        }

        private void mnuItem_Frequency_Click(object sender, EventArgs e)
        {
            // The clicked item's Tag carries the chosen frequency. The marks are then redrawn from
            // the manager's stored value rather than toggled locally.
            gm.CheckingUpdates = (EventFrequencies)(sender as ToolStripMenuItem).Tag;
            UpdateCheckingUpdatesItems();
        }

        private void mnuItem_ResetSettings_Click(object sender, EventArgs e)
        {
            gm.ResetSettings();
        }

        private void mnuItem_Help_Click(object sender, EventArgs e)
        {
            SendXMessage(XMessageKeys.HelpInfoCalling);
        }

        private void mnuItem_About_Click(object sender, EventArgs e)
        {
            SendXMessage(XMessageKeys.AboutInfoCalling);
        }
    }
}
