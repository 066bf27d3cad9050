/*
 * Defines the event arguments that carry a message key, plus an optional payload, to
 * IGeneralManager.OnXMessage, and the set of keys they use. The profile sends XCadExeNotFound this
 * way when the application location is empty.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using SYBETO.ProfileManagement.Common;

namespace SYBETO.ProfileManagement.PersistentUnits
{
	public class XMessageEA : EventArgs
	{
		private XMessageKeys msgKey;
		/// <summary>
		/// Optional payload; the constructor does not set it, so it is null unless assigned.
		/// </summary>
		private object args;

		public XMessageEA(XMessageKeys msgKey)
		{
			this.msgKey = msgKey;
		}

		public XMessageKeys MsgKey
		{
			get
			{
				return msgKey;
			}
		}

		public object Args
		{
			get
			{
				return args;
			}
			set
			{
				args = value;
			}
		}
	}

	/// <summary>
	/// Values start at 1, so the default value 0 of an unset XMessageKeys matches no named key.
	/// </summary>
	public enum XMessageKeys
	{
		InvalidArg = 1, 
		XCadExeNotFound, 
		NotImplementedMethod, 
		ApplyExchanges,
		ResetExchanges, 
		Exit, 
		StartWithCurrentProfile, 
		ProfileIsNotRemoved, 
		ProfileIsNotRemoved_IsLandcadProfile, 
		CreateNewProfile, 
		DeleteCurrentProfile, 
		RenameProfile, 
		CreateNewWorkspace, 
		DeleteCurrentWorkspace, 
		SetWorkspaceAsCurrent, 
		WeldWithLandcadWorkspace, 
		DisplayAboutInfo, 
		DisplayHelpInfo, 
		CheckingUpdate, 
		UpdateStartupInfo, 
		DisplayValidationOfProfile,
		XCadProfileManagementEnter,
		// The names GeneralManager and XCadVersionContainerControl use for the same messages.
		InvalidArgs = InvalidArg, XCadProfileManagementExit = Exit, XCadSettingsControlApply = ApplyExchanges, XCadSettingsControlCancel = ResetExchanges,
		XCadProfileCreateNew = CreateNewProfile, XCadProfileRename = RenameProfile, XCadProfileUpdateStartupInfo = UpdateStartupInfo,
		/// <summary>
		/// An alias shares its target's value, so a switch on MsgKey cannot list a name and its
		/// alias as separate case labels.
		/// </summary>
		XCadProfileDeleteCurrent = DeleteCurrentProfile, DeleteProfile = DeleteCurrentProfile,
		XCadProfileStartWithCurrentProfile = StartWithCurrentProfile,
		XCadProfileCheckValidation = DisplayValidationOfProfile, ValidateProfile = DisplayValidationOfProfile,
		XCadWorkspaceDeleteCurrent = DeleteCurrentWorkspace, DeleteWorkspace = DeleteCurrentWorkspace,
		XCadWorkspaceSetAsCurrent = SetWorkspaceAsCurrent, SetCurrentWorkspace = SetWorkspaceAsCurrent,
		XCadWorkspaceWeldWithLandcadCurrent = WeldWithLandcadWorkspace,
		HelpInfoCalling = DisplayHelpInfo, AboutInfoCalling = DisplayAboutInfo, CheckingUpdateCalling = CheckingUpdate
	}
}
