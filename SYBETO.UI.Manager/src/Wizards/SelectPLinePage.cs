/*
 * Wizard page where the user picks a production line, showing a selected-line label with select
 * and reset buttons. The constructor keeps the owning DlgWiz, builds the controls, then fills
 * their captions from the wizard's message set, so InitializeComponent must run before
 * UpdateMsgText. Whether a line counts as chosen is read from lblSelectedLine.Visible: Back
 * reports that state to the parent dialog, and Next only advances when the label is visible,
 * otherwise staying on the page.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SMS.Windows.Forms;
using SMS.Data;
using SMS.Data.Cache;
using SYBETO.App;
using SYBETO.App.Srv;
using SYBETO.App.Cfg;
using SYBETO.App.Srv.Cfg;
using SYBETO.App.Dc;
using SYBETO.App.Cfg.Report;
using SYBETO.App.Srv.QueryService;
using SYBETO.Manage.DataAccess.Db;
using SYBETO.Manage.DataAccess.Map;


namespace SYBETO.UI.Manager.Wizards
{
    /// <summary>
	/// Wizard page for selecting a production line.
	/// </summary>
	internal class SelectPLinePage : InteriorWizardPage
	{
        #region Private
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Owning wizard passed in at construction; its msg object supplies every caption on this
        /// page.
        /// </summary>
        private DlgWiz dlgWiz;
        #endregion
        #region Protected
        #endregion
        #region Public
        #region Globals


        #endregion
        #region Interface Control
        internal System.Windows.Forms.Label lblSelectedLine;
        internal System.Windows.Forms.Button btnSelectLine;
        internal System.Windows.Forms.Button btnResetLine;
        #endregion
        #region Construct
        /// <summary>
        /// Production line selection page
        /// </summary>
        public SelectPLinePage(DlgWiz dlgWiz) : base()
		{
            this.dlgWiz = dlgWiz;
            
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Must follow InitializeComponent, since the labels and buttons it writes to are
            // created there.
            UpdateMsgText();
		}
        #endregion
        #region Destruct
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose; the base class is
			// disposed in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion
        #region Implentation
        #region Initialzation
        #region Custom initialization methods and procedures
        /// <summary>
        /// Re-applies all captions, including the inherited header title and subtitle, so it can be
        /// called again whenever the message set changes.
        /// </summary>
        public override void UpdateMsgText()
        {
            m_titleLabel.Text = dlgWiz.msg.lblWizPagePLineTitle;
            m_subtitleLabel.Text = dlgWiz.msg.lblWizPagePLineSubtitle;

            lblSelectedLine.Text = dlgWiz.msg.lblWizPagePLineSelectedLine;
            btnSelectLine.Text = dlgWiz.msg.btnWizPagePLineSelectLine;
            btnResetLine.Text = dlgWiz.msg.btnWizPagePLineResetLine;
        }
        #endregion
        #region AEIS generated
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSelectedLine = new System.Windows.Forms.Label();
            this.btnSelectLine = new System.Windows.Forms.Button();
            this.btnResetLine = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSelectedLine
            // 
            this.lblSelectedLine.Location = new System.Drawing.Point(172, 137);
            this.lblSelectedLine.Name = "lblSelectedLine";
            this.lblSelectedLine.Size = new System.Drawing.Size(304, 23);
            this.lblSelectedLine.TabIndex = 6;
            // 
            // btnSelectLine
            // 
            this.btnSelectLine.AutoSize = true;
            this.btnSelectLine.Location = new System.Drawing.Point(172, 214);
            this.btnSelectLine.Name = "btnSelectLine";
            this.btnSelectLine.Size = new System.Drawing.Size(104, 23);
            this.btnSelectLine.TabIndex = 8;
            this.btnSelectLine.UseVisualStyleBackColor = true;
            // 
            // btnResetLine
            // 
            this.btnResetLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetLine.AutoSize = true;
            this.btnResetLine.Location = new System.Drawing.Point(375, 214);
            this.btnResetLine.Name = "btnResetLine";
            this.btnResetLine.Size = new System.Drawing.Size(101, 23);
            this.btnResetLine.TabIndex = 9;
            this.btnResetLine.UseVisualStyleBackColor = true;
            // 
            // SelectPLinePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnResetLine);
            this.Controls.Add(this.btnSelectLine);
            this.Controls.Add(this.lblSelectedLine);
            this.Name = "SelectPLinePage";
            this.Controls.SetChildIndex(this.lblSelectedLine, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            this.Controls.SetChildIndex(this.btnSelectLine, 0);
            this.Controls.SetChildIndex(this.btnResetLine, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
        #region Services

        #region UI events
        #endregion
        #region Record Navigation

        #region Wizard related methods and procedures
        /// <summary>
        /// Runs when the page becomes current; if the base refuses activation the page reports
        /// false and the button state is left as it was.
        /// </summary>
        protected override bool OnSetActive()
        {
            // This method gets called when the user arrives at this page.
            if (!base.OnSetActive()) {
                return false;
            }
            // Back and Next are both enabled here; Next still checks the selection itself before
            // moving on.
            this.Wizard.SetWizardButtons(
                SMS.Windows.Forms.WizardButton.Back |
                SMS.Windows.Forms.WizardButton.Next);
            return true;
        }
        /// <summary>
        /// Going back is never blocked: the task status is updated with whatever selection state
        /// the label shows, then the base picks the target page.
        /// </summary>
        protected override string OnWizardBack()
        {
            //to keep task status UI updated
            DlgWiz parentDialog = (DlgWiz)this.Parent;
            // The parent is cast rather than tested with as, so a parent of another type throws; a
            // page not yet placed has a null parent and skips the update.
            if (parentDialog != null) {
                parentDialog.UpdateTaskStatus(this, lblSelectedLine.Visible);
            }

            //don't forget the return value is important to navigate
            //else the automatic event binding won't occur
            return base.OnWizardBack();
        }

        /// <summary>
        /// Advances only when a line is shown as selected; for example, with the label hidden the
        /// method returns null and the wizard stays on this page.
        /// </summary>
        protected override string OnWizardNext()
        {
            DlgWiz parentDialog = (DlgWiz)this.Parent;
            if ((parentDialog !=null)
                && lblSelectedLine.Visible) {
                // Marks this page's task as complete before handing navigation to the base.
                parentDialog.UpdateTaskStatus(this, true);
                

                //don't forget the return value is important to navigate
                //else the automatic event binding won't occur
                return base.OnWizardNext();
            } else {
                // A null page name tells the wizard not to move.
                return null;//not to move to the next page
            }
        }
        #endregion

        #endregion
        #region Record traversal
        #endregion
        #region Cut, copy, paste, delete, keyboard, menu, menu bar events
        #endregion
        #region Row-level business rules
        #endregion
        #region Print Business Rules
        #endregion
        #region Additional Business Rules
        #endregion
        #region Document Manager Events
        #endregion
        #region Miscellaneous
        #endregion
        #endregion
        #endregion
        #endregion
        #region Publish
        #endregion

    }
}
