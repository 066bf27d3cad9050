/*
 * Wizard page with a slide-or-bitmap choice, a preview button and a 144-pixel drawing canvas;
 * slide is selected at start. Leaving the page records the preview task in the wizard: false when
 * going Back, true when going Next.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv.Wizards
{
    /// <summary>
    /// Page for the preview of the new symbol: slide or raster image, made by the host on
    /// btnPreview and shown in pbPreview (DlgWiz.SetPreviewFile). It counts as step 6 in the
    /// wizard's task status.
    /// </summary>
    class PreviewPage : SMS.Windows.Forms.InteriorWizardPage
    {
        internal GroupBox gbPreview;
        internal RadioButton rbPreviewSlide;
        internal RadioButton rbPreviewBmp;
        internal Button btnPreview;
        internal DrawingCanvas pbPreview;
        private DlgWiz dlgWiz;

        public PreviewPage(DlgWiz dlgWiz)
        {
            this.dlgWiz = dlgWiz;
            InitializeComponent();

            // Must follow InitializeComponent, because UpdateMsgText writes the texts of the group
            // box, the radio buttons and the button created there.
            this.UpdateMsgText();
        }

        public override void UpdateMsgText()
        {
            this.Name = dlgWiz.msg.lblWizPagePreviewTitle;
            m_titleLabel.Text = dlgWiz.msg.lblWizPagePreviewTitle;
            m_subtitleLabel.Text = dlgWiz.msg.lblWizPagePreviewSubtitle;

            gbPreview.Text = dlgWiz.msg.lblWizPagePreviewGroup;
            rbPreviewSlide.Text = dlgWiz.msg.lblWizPagePreviewSlide;
            rbPreviewBmp.Text = dlgWiz.msg.lblWizPagePreviewBmp;
            btnPreview.Text = dlgWiz.msg.btnWizPagePreview;
        }

        private void InitializeComponent()
        {
            this.gbPreview = new GroupBox();
            this.rbPreviewSlide = new RadioButton();
            this.rbPreviewBmp = new RadioButton();
            this.btnPreview = new Button();
            this.pbPreview = new DrawingCanvas();
            this.SuspendLayout();
            this.gbPreview.Location = new Point(172, 80);
            this.gbPreview.Size = new Size(150, 70);
            this.rbPreviewSlide.Location = new Point(10, 18);
            this.rbPreviewSlide.Size = new Size(135, 20);
            this.rbPreviewSlide.Checked = true;
            this.rbPreviewBmp.Location = new Point(10, 42);
            this.rbPreviewBmp.Size = new Size(135, 20);
            this.gbPreview.Controls.Add(this.rbPreviewSlide);
            this.gbPreview.Controls.Add(this.rbPreviewBmp);
            this.btnPreview.AutoSize = true;
            this.btnPreview.Location = new Point(172, 160);
            this.btnPreview.Size = new Size(150, 23);
            this.btnPreview.Name = "btnPreview";
            this.pbPreview.Location = new Point(332, 80);
            this.pbPreview.Size = new Size(144, 144);
            this.pbPreview.Name = "pbPreview";
            this.Controls.Add(this.gbPreview);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.pbPreview);
            this.Name = "PreviewPage";
            this.ResumeLayout(false);
        }

        #region WizardMethods
        protected override bool OnSetActive()
        {
            if (!base.OnSetActive())
                return false;

            base.Wizard.SetWizardButtons(SMS.Windows.Forms.WizardButton.Back | SMS.Windows.Forms.WizardButton.Next);
            return true;
        }

        protected override string OnWizardBack()
        {
            // Clears the step when going back, even if an earlier Next had set it.
            dlgWiz.UpdateTaskStatus(DlgWiz.TASK_PREVIEW, false);

            return base.OnWizardBack();
        }

        protected override string OnWizardNext()
        {
            // The step is marked done before the base call returns.
            dlgWiz.UpdateTaskStatus(DlgWiz.TASK_PREVIEW, true);

            return base.OnWizardNext();
        }
        #endregion WizardMethods
    }
}
