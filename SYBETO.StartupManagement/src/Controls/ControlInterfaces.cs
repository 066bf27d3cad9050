/*
 * Declares the contracts that the startup UI controls share. Events use a sender/EventArgs
 * signature. A version-container control exposes its container, current profile and workspace. A
 * grid selects entries by index, and a description box raises a change event.
 */
using System;
using SYBETO.ProfileManagement.PersistentUnits;

namespace SYBETO.StartupManagement.Controls
{
    #region StartupControl1

    public delegate void StartupControlDelegate(Object sender, EventArgs e);

    public interface IStartupControl
    {
        event StartupControlDelegate analyzeStartupArgs;
    }
    #endregion

    #region VersionContainerControl


    public delegate void XCadVersionContainerControlD (Object sender, EventArgs e);
    
    public interface IXCadVersionContainerControl
    {
        /// <summary>
        /// Read-write, unlike CurrentProfile and CurrentWorkspace, which implementers only expose
        /// for reading.
        /// </summary>
        XCadVersionContainer VersionContainer
        {
            get;
            set;
        }
        XCadProfile CurrentProfile { get; }
        XCadWorkspace CurrentWorkspace { get; }
        /// <summary>
        /// Its parameters match XCadVersionContainerControlD, so it can be subscribed directly to
        /// such an event.
        /// </summary>
        void OnXMessage(Object sender, EventArgs e);
        /// <summary>
        /// raised for each action asked for by a button or menu item; the XMessageEA names it
        /// </summary>
        event XCadVersionContainerControlD vccMessage;
    }
    // Interface for VersionContainerCadGrid
    public interface IXCadVersionContainerGrid
    {
        XCadProfile SetCurrentProfileIndex(int index);
        /// <summary>
        /// An unset GridNames value equals NotDefined, the enum's first member.
        /// </summary>
        XCadWorkspace SetCurrentWorkspaceIndex(int index, GridNames focusedGrid);
    }

    // interface for VersionContainerDescriptionBox 
    public interface IXCadVersionContainerDescription
    {
        string ExtendedDescriptionHeader { get; }
        string ExtendedDescription { get; }
        event XCadVersionContainerControlD extendedDescriptionExchanged;
    }
    public enum GridNames { NotDefined, Versions, Profiles, Workspaces, EnterpriseWorkspaces }
    #endregion
}
