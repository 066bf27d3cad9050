// Replacement for the wizard framework SMS.Windows.Forms (WizardForm, WizardButton), which NuGet does not serve.
// Written from its callers in SYBETO.UI.Manager/SYBETO.UI.Pzv (Wizards/DlgWiz*.cs and the pages): only the members they use.
// The form shows its pages one at a time above a row of Help, Back, Next, Finish and Cancel buttons.
// A page's OnWizardNext/OnWizardBack answer which page comes next: null stays, "" takes the neighbour
// in that direction (skipping pages whose OnSetActive refuses), any other string the page of that Name.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SMS.Windows.Forms
{
    [Flags]
    public enum WizardButton { Back = 1, Next = 2, Finish = 4, DisabledFinish = 8, Cancel = 16, Help = 32 }

    public class WizardForm : Form
    {
        internal const int PageWidth = 497, PageHeight = 313, BandHeight = 48;

        public Button m_helpButton = new Button();
        public Button m_backButton = new Button();
        public Button m_nextButton = new Button();
        public Button m_finishButton = new Button();
        public Button m_cancelButton = new Button();
        private readonly List<WizardPage> m_pages = new List<WizardPage>();
        private WizardPage m_current;

        public WizardForm()
        {
            this.ClientSize = new Size(PageWidth, PageHeight + BandHeight);
            Label separator = new Label();
            separator.BorderStyle = BorderStyle.Fixed3D;
            separator.Bounds = new Rectangle(0, PageHeight, PageWidth, 2);
            separator.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            this.Controls.Add(separator);
            Button[] buttons = { m_helpButton, m_backButton, m_nextButton, m_finishButton, m_cancelButton };
            string[] texts = { "Help", "< Back", "Next >", "Finish", "Cancel" };
            int[] lefts = { 8, PageWidth - 320, PageWidth - 245, PageWidth - 164, PageWidth - 83 };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Text = texts[i];
                buttons[i].Bounds = new Rectangle(lefts[i], PageHeight + 13, 75, 23);
                buttons[i].Anchor = i == 0 ? AnchorStyles.Left | AnchorStyles.Bottom : AnchorStyles.Right | AnchorStyles.Bottom;
                this.Controls.Add(buttons[i]);
            }
            m_backButton.Click += delegate { if (m_current != null) Move(m_current.OnWizardBack(), -1); };
            m_nextButton.Click += delegate { if (m_current != null) Move(m_current.OnWizardNext(), +1); };
            m_finishButton.Click += delegate(object sender, EventArgs e) { OnClickFinish(sender, e); };
            m_cancelButton.Click += delegate { End(DialogResult.Cancel); };
            this.AcceptButton = m_nextButton;
        }

        /// <summary>Enables Back, Next and Finish as the flags say (DisabledFinish leaves Finish disabled);
        /// Cancel and Help stay available on every page.</summary>
        public void SetWizardButtons(WizardButton buttons)
        {
            m_backButton.Enabled = (buttons & WizardButton.Back) != 0;
            m_nextButton.Enabled = (buttons & WizardButton.Next) != 0;
            m_finishButton.Enabled = (buttons & WizardButton.Finish) != 0;
        }

        // The same call with the flags under the other name of the framework (RALBETO pages).
        public void SetWizardButtons(RALBETO.Windows.Forms.WizardButton buttons)
        {
            SetWizardButtons((WizardButton)buttons);
        }

        /// <summary>Shows the page at this index (in the order the pages were added), if it accepts.</summary>
        public void ActivatePage(int index)
        {
            Activate(m_pages[index]);
        }

        /// <summary>The Finish button: the wizard ends with OK (a modeless top-level window closes).</summary>
        protected virtual void OnClickFinish(object sender, EventArgs e)
        {
            End(DialogResult.OK);
        }

        private void End(DialogResult result)
        {
            this.DialogResult = result;
            if (this.TopLevel && !this.Modal && this.IsHandleCreated)
                this.BeginInvoke(new MethodInvoker(this.Close));
        }

        private void Move(string target, int step)
        {
            if (target == null)
                return;
            if (target.Length == 0)
            {
                for (int i = m_pages.IndexOf(m_current) + step; i >= 0 && i < m_pages.Count; i += step)
                    if (Activate(m_pages[i]))
                        return;
                return;
            }
            WizardPage page = m_pages.Find(p => p.Name == target);
            if (page != null)
                Activate(page);
        }

        // The buttons of a page that sets none itself: Back unless first, Next unless last, Finish on the last.
        internal void SetDefaultButtons(WizardPage page)
        {
            int index = m_pages.IndexOf(page);
            SetWizardButtons((index > 0 ? WizardButton.Back : 0) | (index < m_pages.Count - 1 ? WizardButton.Next : WizardButton.Finish));
        }

        private bool Activate(WizardPage page)
        {
            if (!page.OnSetActive())
                return false;
            foreach (WizardPage p in m_pages)
                if (p != page)
                    p.Visible = false;
            m_current = page;
            page.Visible = true;
            page.OnSetVisible();
            return true;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            WizardPage page = e.Control as WizardPage;
            if (page == null)
                return;
            page.Visible = false;
            page.Bounds = new Rectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height - BandHeight);
            page.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            m_pages.Add(page);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            m_pages.Remove(e.Control as WizardPage);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            for (int i = 0; m_current == null && i < m_pages.Count; i++)
                Activate(m_pages[i]);
        }
    }
}
