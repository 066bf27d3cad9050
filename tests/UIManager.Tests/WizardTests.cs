using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CadHost;
using SMS.Windows.Forms;
using SYBETO.UI.Manager.Wizards;
using Xunit;

// The tests show forms and answer modal dialogs on their own thread; a modal dialog of one test
// disables the windows of another running beside it, so the tests of this assembly run one by one.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UIManager.Tests
{
    public class WizardTests
    {
        /// <summary>
        /// Each wizard, created and connected as the host does, walked from its start page with
        /// Next, doing on each page what the user does there (the host answers the pick buttons),
        /// holds the element's name, description and picked layer, and on Finish writes the folder
        /// description into its folder ini (the detail wizard also the element's description there,
        /// the legend wizard its .wpl file).
        /// </summary>
        [Theory]
        [InlineData("Detail", "0", "Block.ini", "Block.ini", "Neu=Kurz")]
        [InlineData("Hatch", "0", "Hatch.ini", null, null)]
        [InlineData("House", "0", "Building.ini", null, null)]
        [InlineData("Park", "0", "PPL_Line.ini", null, null)]
        [InlineData("PLS", null, "PflanzSchema.ini", null, null)]
        [InlineData("ShLine", "0", "Lines.ini", null, null)]
        [InlineData("PLLeg", null, "Report.ini", "Neu.wpl", "Description_1=Kurz")]
        [InlineData("PLine", "0", "Plm.ini", null, null)]
        [InlineData("Cmd", null, "Cmd.ini", null, null)]
        public void WizardWalkedToFinishWritesItsFolderIni(string kind, string layer, string ini, string file, string fileLine)
        {
            string folder = NewFolder(kind);
            DlgWiz wiz = Open(kind, folder);
            try
            {
                wiz.SetFolderDescription("Ordner");
                for (int page = 0; page < wiz.wizPages.Length - 1; page++)
                {
                    Assert.Same(wiz.wizPages[page], Current(wiz));
                    Fill(wiz, folder);
                    wiz.m_nextButton.PerformClick();
                }
                Assert.True(wiz.m_finishButton.Enabled);
                wiz.m_finishButton.PerformClick();

                Assert.Equal("Neu", wiz.GetElementName());
                Assert.Equal("Kurz", wiz.GetElementDescription());
                if (layer != null)
                    Assert.Equal(layer, wiz.GetElementLayer());
                Assert.Contains("Text=Ordner", File.ReadAllLines(Path.Combine(folder, ini)));
                if (file != null)
                    Assert.Contains(fileLine, File.ReadAllLines(Path.Combine(folder, file)));
                Assert.Equal(DialogResult.OK, wiz.DialogResult);
            }
            finally
            {
                wiz.Dispose();
            }
        }

        /// <summary>
        /// The name page refuses an empty name (its message box is closed) and stays; Back takes
        /// the previous page; Cancel ends the wizard without writing anything.
        /// </summary>
        [Fact]
        public void NamePageRefusesAnEmptyNameBackAndCancel()
        {
            string folder = NewFolder("Refuse");
            DlgWiz wiz = Open("Park", folder);
            try
            {
                wiz.m_nextButton.PerformClick();
                wiz.m_nextButton.PerformClick();
                Assert.IsType<NamePage>(Current(wiz));

                Timer closer = CloseMessageBoxes();
                wiz.m_nextButton.PerformClick();
                closer.Dispose();
                Assert.IsType<NamePage>(Current(wiz));

                wiz.m_backButton.PerformClick();
                Assert.IsType<FolderPage>(Current(wiz));

                wiz.m_cancelButton.PerformClick();
                Assert.Equal(DialogResult.Cancel, wiz.DialogResult);
                Assert.Empty(Directory.GetFiles(folder));
            }
            finally
            {
                wiz.Dispose();
            }
        }

        /// <summary>
        /// Task status: a task is solved once its page is left with Next, every interior page
        /// shows the same status, leaving the legend's field page with Back unsolves it again, and
        /// Finish stays disabled on the finish page until every task is solved.
        /// </summary>
        [Fact]
        public void FinishNeedsEveryTaskSolved()
        {
            string folder = NewFolder("Tasks");
            DlgWiz wiz = Open("PLLeg", folder);
            try
            {
                wiz.m_nextButton.PerformClick();
                Fill(wiz, folder);
                wiz.m_nextButton.PerformClick();
                Assert.True(wiz.IsTaskSolved(1));
                Assert.False(wiz.IsTaskSolved(2));
                Assert.True(((InteriorWizardPage)wiz.wizPages[3]).GetTaskStatus(1));

                Fill(wiz, folder);
                wiz.m_nextButton.PerformClick();
                wiz.m_nextButton.PerformClick();
                Assert.True(wiz.IsTaskSolved(3));
                wiz.m_backButton.PerformClick();
                wiz.m_backButton.PerformClick();
                Assert.IsType<NamePLLegPage>(Current(wiz));
                Assert.False(wiz.IsTaskSolved(3));

                wiz.SetCurrentWizardPage(wiz.wizPages.Length - 1);
                Assert.IsType<FinishPage>(Current(wiz));
                Assert.False(wiz.m_finishButton.Enabled);
            }
            finally
            {
                wiz.Dispose();
            }
        }

        private static string NewFolder(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "uimanager-wizard-" + name);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static DlgWiz Open(string kind, string folder)
        {
            DlgWiz wiz = WizardHost.Create(kind);
            WizardHost.Connect(wiz, folder, s => { });
            wiz.SetCurrentWizardPage(0);
            wiz.Show();
            Application.DoEvents();
            return wiz;
        }

        private static WizardPage Current(DlgWiz wiz)
        {
            return wiz.wizPages.Single(p => p.Visible);
        }

        /// <summary>What the user does on the wizard's current page.</summary>
        private static void Fill(DlgWiz wiz, string folder)
        {
            WizardPage page = Current(wiz);
            if (page is NamePLLegPage)
            {
                wiz.SetElementName("Neu");
                wiz.SetElementDescription("Kurz");
            }
            else if (page is LayerPage || page is LayerHousePage)
                wiz.btnSelectLayer.PerformClick();
            else if (page is SelectPage || page is SelectHatchPage)
                wiz.btnSelectElements.PerformClick();
            else if (page is SelectParkPage)
                ((SelectParkPage)page).cbParkBase.SelectedIndex = 1;
            else if (page is SelectHousePage)
                ((DlgWizHouse)wiz).btnPropertiesHouse.PerformClick();
            else if (page is SelectPLSPage)
                ((DlgWizPLS)wiz).btnSelectPLS.PerformClick();
            else if (page is SelectPLinePage)
                ((DlgWizPLine)wiz).btnSelectLine.PerformClick();
            else if (page is SelectShLinePage)
                (page == wiz.wizPages[4] ? ((DlgWizShLine)wiz).btnSelectStartElement : wiz.btnSelectElements).PerformClick();
            else if (page is SelectCmdPage)
            {
                string lsp = Path.Combine(folder, "hallo.lsp");
                File.WriteAllText(lsp, "(defun c:hallo () (princ))");
                ((SelectCmdPage)page).txtFileName.Text = lsp;
                wiz.btnExtractCmd.PerformClick();
            }
            else if (page is TestPage)
                wiz.btnTestElements.PerformClick();
            else if (page is PreviewPage)
                wiz.btnPreview.PerformClick();
        }

        /// <summary>Closes the message boxes that open while the timer runs.</summary>
        private static Timer CloseMessageBoxes()
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.GetType().Name.Contains("MessageBox"))
                        f.Close();
            };
            timer.Start();
            return timer;
        }
    }
}
