using System;
using System.Windows.Forms;
using SYBETO.ProfileManagement.Common;
using SYBETO.ProfileManagement.PersistentUnits;
using SYBETO.ProfileManagement.AutoCAD.PersistentUnits;
using SYBETO.ProfileManagement.Bricscad.PersistentUnits;

namespace SYBETO.StartupManagement
{
    static class Program
    {
        /// <summary>
        /// Starts the launcher: the preparatory actions, the CAD versions of the configured CAD
        /// system, then the splash form, which dispatches the command line.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            GeneralManager gm = new GeneralManager();
            try
            {
                gm.PerformAction(gm, new GmActionEA(GmActionEA.GmActionKeys.PerformPreparatoryActions));
            }
            catch (Exception ex)
            {
                // Empty launcher settings end here, after the message of GeneralManager.ProcException.
                LogManager.ProcException(ex);
                return;
            }

            // The configured install key names the CAD system whose versions are listed.
            XCadVersionContainer versionContainer;
            if (LandcadSettings.GetInstance().CadInstallBaseKey.ToUpper().Contains("BRICSCAD"))
                versionContainer = new VersionContainerBricscad(gm);
            else
                versionContainer = new VersionContainerAutoCAD(gm);
            versionContainer.SetBinding();
            gm.VersionContainer = versionContainer;

            gm.PerformAction(gm, new GmActionEA(GmActionEA.GmActionKeys.RunApplication, args));

            gm.UpdateSettings();
            Settings1.Default.Save();
        }
    }
}
