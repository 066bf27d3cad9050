using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using SYBETO.StartupManagement.Controls;

namespace SYBETO.StartupManagement
{
    /// <summary>
    /// The main form of the message loop: shown at start, it asks for the command line to be
    /// analysed once it is on screen, and hides (never closes) after its display time.
    /// </summary>
    public partial class SplashForm : Form, IStartupControl, ISplashForm
    {
        public SplashForm()
        {
            InitializeComponent();
        }

        public event StartupControlDelegate analyzeStartupArgs;

        private void SplashForm_Shown(object sender, EventArgs e)
        {
            analyzeStartupArgs(this, EventArgs.Empty);
        }

        /// <summary>
        /// Keeps the splash on screen for displayTime milliseconds, then hides it.
        /// </summary>
        public void ShowWithTimer(int displayTime)
        {
            Show();
            Refresh();
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < displayTime)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Hide();
        }

        public void SetStatusInfo(string newStatusInfo)
        {
            lbl_Status.Text = newStatusInfo;
            lbl_Status.Refresh();
        }
    }
}
