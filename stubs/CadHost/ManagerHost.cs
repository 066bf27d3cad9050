// Stands in for the CAD program's side of the managers (the ARX modules hosted SYBETO.UI.Manager's
// DlgMain* controls): creates a manager by name, sets it up as the host did and answers the menu
// items that the host implements by saying what it would do. It also gives the callbacks what the
// CAD window would: a drawing window to drop elements onto and the keys pressed (Esc).
using System;
using System.IO;
using System.Runtime.InteropServices;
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
            // The legend manager makes new (New), saves (X1) and saves as (Open) by itself; the host does not.
            bool legend = dlg is DlgMainPZVLeg;
            dlg.mnuElementX1.Click += (s, e) => { if (!legend) say("X1: would run the manager's first element command on " + element()); };
            dlg.mnuElementX2.Click += (s, e) => say("X2: would run the manager's second element command on " + element());
            dlg.mnuEditX1.Click += (s, e) => say("EditX1: would run edit command 1 on " + element());
            dlg.mnuEditX2.Click += (s, e) => say("EditX2: would run edit command 2 on " + element());
            dlg.mnuEditX3.Click += (s, e) => say("EditX3: would run edit command 3 on " + element());
            dlg.mnuEditX4.Click += (s, e) => say("EditX4: would run edit command 4 on " + element());
            dlg.mnuElementNew.Click += (s, e) =>
            {
                // The manager's wizard, modal over it in the selected folder; the new element is listed after.
                SYBETO.UI.Manager.Wizards.DlgWiz wiz = WizardHost.Create(dlg.GetType().Name.Substring("DlgMain".Length));
                if (wiz == null)
                {
                    if (!legend) say("New: this manager has no wizard");
                    return;
                }
                using (wiz)
                    if (WizardHost.Run(wiz, dlg.FindForm(), dlg.GetSelectedFolder(), say) == DialogResult.OK)
                        dlg.RefreshSelectedFolder();
            };
            dlg.mnuElementOpen.Click += (s, e) => { if (!legend) say("Open: would open " + element() + " in the drawing editor"); };
            dlg.mnuElementExit.Click += (s, e) => { say("Exit: closes the manager"); exit(); };
            // The command panel's buttons carry the same captions as Use, X1 and Exit; the host hooked them.
            dlg.btnUse.Click += (s, e) => dlg.mnuElementUse.PerformClick();
            dlg.btnMisc.Click += (s, e) => dlg.mnuElementX1.PerformClick();
            dlg.btnClose.Click += (s, e) => dlg.mnuElementExit.PerformClick();
            // The keys pressed in the host's window reach the system key state the manager asks
            // for (GetAsyncKeyState in the user32 stand-in): Esc aborts a search.
            if (!escFilterAdded)
            {
                Application.AddMessageFilter(new KeyFilter());
                escFilterAdded = true;
            }

            // The drawing: a window beside the manager onto which elements are dropped. The
            // callbacks name it as the document window and report the window under the pointer.
            Form window = dlg.FindForm();
            if (window != null)
            {
                Label drawing = new Label();
                drawing.Text = "Zeichnung";
                drawing.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                drawing.BackColor = System.Drawing.Color.White;
                drawing.BorderStyle = BorderStyle.FixedSingle;
                drawing.Dock = DockStyle.Right;
                drawing.Width = 160;
                window.Controls.Add(drawing);
                Environment.SetEnvironmentVariable("CADHOST_DOCUMENT_WINDOW", "0x" + drawing.Handle.ToString("x"));
                windowQuery = () =>
                {
                    Control under = window.GetChildAtPoint(window.PointToClient(Cursor.Position));
                    return under != null ? under.Handle : IntPtr.Zero;
                };
                CadHost_SetWindowQuery(windowQuery);
            }
        }

        static bool escFilterAdded;

        [DllImport("user32.dll")]
        static extern void CadHost_KeyPressed(int vKey);

        delegate IntPtr WindowQuery();
        static WindowQuery windowQuery;   // kept alive while the native side holds it

        [DllImport("user32.dll")]
        static extern void CadHost_SetWindowQuery(WindowQuery query);

        class KeyFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg == 0x0100 /* WM_KEYDOWN */)
                    CadHost_KeyPressed((int)m.WParam);
                return false;
            }
        }
    }
}
