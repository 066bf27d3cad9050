// Stands in for the CAD program's side of the managers (the ARX modules hosted SYBETO.UI.Manager's
// DlgMain* controls): creates a manager by name, sets it up as the host did and answers the menu
// items that the host implements by saying what it would do.
using System;
using System.IO;
using System.Windows.Forms;
using SYBETO.UI.Manager;

namespace CadHost
{
    public static class ManagerHost
    {
        /// <summary>The manager names the host knows, as given on its command line.</summary>
        public static readonly string[] Names =
            { "Park", "House", "PLS", "PLLeg", "PZVLeg", "PLine", "Hatch", "ShLine", "Detail", "Cmd" };

        /// <summary>
        /// Creates the manager as the host did. The manager reads its files (DlgMain<Name>.ini,
        /// .xml, .fav, DlgMain<Name>_de.msg) from the current directory, so that is set to the
        /// folder holding them, the host's own. Null for an unknown name.
        /// </summary>
        public static DlgMain Create(string name)
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            switch (name.ToLowerInvariant())
            {
                case "park": return new DlgMainPark();
                case "house": return new DlgMainHouse();
                case "pls": return new DlgMainPLS();
                case "plleg": return new DlgMainPLLeg();
                case "pzvleg": return new DlgMainPZVLeg();
                case "pline": return new DlgMainPLine();
                case "hatch": return new DlgMainHatch();
                case "shline": return new DlgMainShLine();
                case "detail": return new DlgMainDetail();
                case "cmd": return new DlgMainCmd();
            }
            return null;
        }

        /// <summary>
        /// Opens the library folder (when given) and subscribes the host to the menu items whose
        /// action the host carries out; say receives what the host would do.
        /// </summary>
        public static void Connect(DlgMain dlg, string libraryFolder, Action<string> say, Action exit)
        {
            if (!string.IsNullOrEmpty(libraryFolder))
                dlg.SetSelectedFolder(Path.GetFullPath(libraryFolder));

            Func<string> element = () =>
            {
                string file = dlg.GetSelectedFileName();
                return string.IsNullOrEmpty(file) ? "(no element selected)" : file;
            };
            dlg.mnuElementUse.Click += (s, e) => say("Use: would insert " + element() + " into the drawing");
            dlg.mnuElementX1.Click += (s, e) => say("X1: would run the manager's first element command on " + element());
            dlg.mnuElementX2.Click += (s, e) => say("X2: would run the manager's second element command on " + element());
            dlg.mnuEditX1.Click += (s, e) => say("EditX1: would run edit command 1 on " + element());
            dlg.mnuEditX2.Click += (s, e) => say("EditX2: would run edit command 2 on " + element());
            dlg.mnuEditX3.Click += (s, e) => say("EditX3: would run edit command 3 on " + element());
            dlg.mnuEditX4.Click += (s, e) => say("EditX4: would run edit command 4 on " + element());
            dlg.mnuElementNew.Click += (s, e) => say("New: would start the new-element wizard in " + dlg.GetSelectedFolder());
            dlg.mnuElementOpen.Click += (s, e) => say("Open: would open " + element() + " in the drawing editor");
            dlg.mnuElementExit.Click += (s, e) => { say("Exit: closes the manager"); exit(); };
            // The command panel's buttons carry the same captions as Use and X1; the host hooked them.
            dlg.btnUse.Click += (s, e) => dlg.mnuElementUse.PerformClick();
            dlg.btnMisc.Click += (s, e) => dlg.mnuElementX1.PerformClick();
        }
    }
}
