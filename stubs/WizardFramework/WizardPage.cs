// Replacement for the wizard framework SMS.Windows.Forms (WizardPage, InteriorWizardPage, ExteriorWizardPage),
// which NuGet does not serve. Written from the pages of SYBETO.UI.Manager/SYBETO.UI.Pzv: only the members they use.
// An interior page has a white header (title, subtitle, picture, separator) and on its left a list of the
// wizard's tasks with their solved marks; an exterior page (start/finish) has a watermark picture and a title.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SMS.Windows.Forms
{
    public class WizardPage : UserControl
    {
        public WizardPage()
        {
            this.Size = new Size(WizardForm.PageWidth, WizardForm.PageHeight);
        }

        /// <summary>The wizard the page is shown in.</summary>
        protected WizardForm Wizard
        {
            get { return this.Parent as WizardForm; }
        }

        /// <summary>Called before the page is shown; false keeps it from being shown. Sets the default buttons.</summary>
        protected internal virtual bool OnSetActive()
        {
            if (Wizard != null)
                Wizard.SetDefaultButtons(this);
            return true;
        }

        /// <summary>Called once the page is shown.</summary>
        protected internal virtual void OnSetVisible()
        {
        }

        /// <summary>Name of the page after this one: "" for the next page, null to stay.</summary>
        protected internal virtual string OnWizardNext()
        {
            return "";
        }

        /// <summary>Name of the page before this one: "" for the previous page, null to stay.</summary>
        protected internal virtual string OnWizardBack()
        {
            return "";
        }

        /// <summary>Refreshes the page's texts (language); the pages override it.</summary>
        public virtual void UpdateMsgText()
        {
        }
    }

    public class InteriorWizardPage : WizardPage
    {
        public Panel m_headerPanel = new Panel();
        public Label m_titleLabel = new Label();
        public Label m_subtitleLabel = new Label();
        public PictureBox m_headerPicture = new PictureBox();
        public Label m_headerSeparator = new Label();
        private readonly ListBox m_taskList = new ListBox();
        private string[] m_taskNames = new string[0];
        private bool[] m_taskSolved = new bool[0];

        public InteriorWizardPage()
        {
            int width = WizardForm.PageWidth;
            m_headerPanel.BackColor = SystemColors.Window;
            m_headerPanel.Bounds = new Rectangle(0, 0, width, 58);
            m_titleLabel.BackColor = m_subtitleLabel.BackColor = SystemColors.Window;
            m_titleLabel.Font = new Font(this.Font, FontStyle.Bold);
            m_titleLabel.Bounds = new Rectangle(16, 8, width - 80, 16);
            m_subtitleLabel.Bounds = new Rectangle(32, 26, width - 96, 30);
            m_headerPicture.BackColor = SystemColors.Window;
            m_headerPicture.Bounds = new Rectangle(width - 56, 5, 48, 48);
            m_headerPicture.SizeMode = PictureBoxSizeMode.CenterImage;
            m_headerSeparator.BorderStyle = BorderStyle.Fixed3D;
            m_headerSeparator.Bounds = new Rectangle(0, 58, width, 2);
            m_taskList.Bounds = new Rectangle(4, 66, 146, WizardForm.PageHeight - 70);
            m_taskList.SelectionMode = SelectionMode.None;
            m_taskList.BorderStyle = BorderStyle.None;
            m_taskList.BackColor = SystemColors.Control;
            m_headerPanel.Anchor = m_headerSeparator.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_headerPicture.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Controls.AddRange(new Control[] { m_headerPicture, m_subtitleLabel, m_titleLabel, m_headerSeparator, m_headerPanel, m_taskList });
        }

        /// <summary>Sets how many tasks the list holds (numbered up to n); known names and states are kept.</summary>
        public void SetNumberOfTasks(int n)
        {
            Array.Resize(ref m_taskNames, n + 1);
            Array.Resize(ref m_taskSolved, n + 1);
            ShowTasks();
        }

        public void SetTaskName(int taskNr, string name)
        {
            if (taskNr >= 0 && taskNr < m_taskNames.Length)
                m_taskNames[taskNr] = name;
            ShowTasks();
        }

        public void UpdateTaskStatus(int taskNr, bool bSolved)
        {
            if (taskNr >= 0 && taskNr < m_taskSolved.Length)
                m_taskSolved[taskNr] = bSolved;
            ShowTasks();
        }

        public bool GetTaskStatus(int taskNr)
        {
            return taskNr >= 0 && taskNr < m_taskSolved.Length && m_taskSolved[taskNr];
        }

        private void ShowTasks()
        {
            m_taskList.BeginUpdate();
            m_taskList.Items.Clear();
            for (int i = 0; i < m_taskNames.Length; i++)
                if (m_taskNames[i] != null)
                    m_taskList.Items.Add((m_taskSolved[i] ? "\u2713 " : "\u2022 ") + m_taskNames[i]);
            m_taskList.EndUpdate();
        }
    }

    public class ExteriorWizardPage : WizardPage
    {
        public PictureBox m_watermarkPicture = new PictureBox();
        public Label m_titleLabel = new Label();

        public ExteriorWizardPage()
        {
            this.BackColor = SystemColors.Window;
            m_watermarkPicture.Bounds = new Rectangle(0, 0, 164, WizardForm.PageHeight);
            m_titleLabel.Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold);
            m_titleLabel.Bounds = new Rectangle(170, 8, WizardForm.PageWidth - 178, 48);
            this.Controls.AddRange(new Control[] { m_titleLabel, m_watermarkPicture });
        }
    }
}
