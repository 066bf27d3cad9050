using System;
using System.Windows.Forms;
using SMS.Windows.Forms;
using Xunit;

public class WizardTests
{
    private class Page : InteriorWizardPage
    {
        public WizardButton Buttons;
        public string Next = "", Back = "";
        public Page(string name, WizardButton buttons) { Name = name; Buttons = buttons; }
        protected override bool OnSetActive() { Wizard.SetWizardButtons(Buttons); return true; }
        protected override string OnWizardNext() { return Next; }
        protected override string OnWizardBack() { return Back; }
    }

    private class Wizard : WizardForm
    {
        public bool Finished;
        protected override void OnClickFinish(object sender, EventArgs e) { Finished = true; }
    }

    [Fact]
    public void ThreePagesWalkedByPageName()
    {
        Page first = new Page("First", WizardButton.Next | WizardButton.Cancel) { Next = "Last" };
        Page middle = new Page("Middle", WizardButton.Back | WizardButton.Next) { Next = null };
        Page last = new Page("Last", WizardButton.Back | WizardButton.Finish) { Back = "Middle" };
        using (Wizard wiz = new Wizard())
        {
            wiz.Controls.AddRange(new Control[] { first, middle, last });
            wiz.Show();
            Action<Page, bool, bool, bool> shows = (page, back, next, finish) =>
            {
                Assert.True(page.Visible);
                Assert.Equal(new[] { back, next, finish }, new[] { wiz.m_backButton.Enabled, wiz.m_nextButton.Enabled, wiz.m_finishButton.Enabled });
            };
            shows(first, false, true, false);
            wiz.m_nextButton.PerformClick();      // "Last": past the middle page
            Assert.False(middle.Visible);
            shows(last, true, false, true);
            wiz.m_backButton.PerformClick();      // "Middle"
            Assert.False(last.Visible);
            shows(middle, true, true, false);
            wiz.m_nextButton.PerformClick();      // null: stays
            shows(middle, true, true, false);
            wiz.m_backButton.PerformClick();      // "": the page before
            shows(first, false, true, false);
            wiz.ActivatePage(2);
            wiz.m_finishButton.PerformClick();
            Assert.True(wiz.Finished);
        }
    }
}
