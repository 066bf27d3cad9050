using System;
using System.Reflection;
using System.Windows.Forms;

namespace SYBETO.StartupManagement
{
    /// <summary>
    /// About box: the program name and version.
    /// </summary>
    public partial class StartupManager__AboutBox : Form
    {
        public StartupManager__AboutBox()
        {
            InitializeComponent();
            lbl_Version.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
