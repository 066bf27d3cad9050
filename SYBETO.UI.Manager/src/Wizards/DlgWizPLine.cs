/*
 * Sets up the base wizard for pattern lines. It numbers nine page slots, builds one page for each
 * slot, and the constructor then takes the action buttons off those pages so that other code can
 * reach them. The constructor reads wizPages by slot number, so the numbering and
 * CreateWizardPages must already have run before its body does.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace SYBETO.UI.Manager.Wizards
{
	/// <summary>
	/// Wizard for a new pattern line (.plm): the pattern's drawing elements and the base line the
	/// pattern is oriented on (SelectPLinePage, messages of "PLineWiz").
	/// </summary>
	public class DlgWizPLine : DlgWiz
	{
		/// <summary>
		/// These two buttons are public so outside code can react when the base line is picked or
		/// cleared; SetLineSelected keeps exactly one of them enabled.
		/// </summary>
		public Button btnSelectLine;
		public Button btnResetLine;

		public DlgWizPLine()
		{
			btnSelectLayer = ((LayerPage)wizPages[LAYER]).btnSelectLayer;
			btnSelectLine = ((SelectPLinePage)wizPages[SELECTPLINE]).btnSelectLine;
			btnResetLine = ((SelectPLinePage)wizPages[SELECTPLINE]).btnResetLine;
			btnSelectElements = ((SelectPage)wizPages[SELECT]).btnSelectElements;
			btnResetElements = ((SelectPage)wizPages[SELECT]).btnResetElements;
			btnTestElements = ((TestPage)wizPages[TEST]).btnTestElements;
			btnPreview = ((PreviewPage)wizPages[PREVIEW]).btnPreview;
			// Starts with no base line: the label is hidden, Select is enabled and Reset is
			// disabled.
			SetLineSelected(false);
		}

		public override void SetWizardName()
		{
			wizardName = "PLineWiz";
		}

		protected override void InitFileNames()
		{
			msgFileName = "DlgWizPLine_de.msg";
			iniFileName = "Plm.ini";
			wizardExt = ".plm";
		}

		protected override void SetWizardPageNumbers()
		{
			START = 0;
			FOLDER = 1;
			NAME = 2;
			LAYER = 3;
			SELECT = 4;
			SELECTPLINE = 5;
			TEST = 6;
			PREVIEW = 7;
			FINISH = 8;
		}

		protected override void CreateWizardPages()
		{
			// FINISH is the last slot, so FINISH + 1 is the array length, 9 here. A new page needs
			// its own number in SetWizardPageNumbers, with FINISH moved past it.
			nrOfPages = FINISH + 1;
			wizPages = new SMS.Windows.Forms.WizardPage[nrOfPages];

			wizPages[START] = new StartPage(this);
			wizPages[FOLDER] = new FolderPage(this);
			wizPages[NAME] = new NamePage(this);
			wizPages[LAYER] = new LayerPage(this);
			wizPages[SELECT] = new SelectPage(this);
			wizPages[SELECTPLINE] = new SelectPLinePage(this);
			wizPages[TEST] = new TestPage(this);
			wizPages[PREVIEW] = new PreviewPage(this);
			wizPages[FINISH] = new FinishPage(this);
			Controls.AddRange(wizPages);

			hasStartPage = true;
			hasFinishPage = true;
		}

		/// <summary>The host reports the picked base line; the page goes on only with one.</summary>
		public void SetLineSelected(bool bSelected)
		{
			((SelectPLinePage)wizPages[SELECTPLINE]).lblSelectedLine.Visible = bSelected;
			((SelectPLinePage)wizPages[SELECTPLINE]).btnSelectLine.Enabled = !bSelected;
			((SelectPLinePage)wizPages[SELECTPLINE]).btnResetLine.Enabled = bSelected;
		}

		/// <summary>
		/// Any exception from the module call, such as Plineman.arx not being loaded, is treated
		/// the same as finding no layer.
		/// </summary>
		internal override bool GetLayerName(string blockPath, StringBuilder sb, int sCount)
		{
			try
			{
				return ARXCallPLine.Manager_CB_GetLayerName(blockPath, sb, sCount);
			}
			catch
			{
			}
			return false;
		}

		internal override void SetDefaultLayer()
		{
			SetElementLayer(ReadDefaultLayer());
		}

		protected override void OnClickFinish(object sender, EventArgs e)
		{
		}

		internal override void btnHelp_Click(object sender, System.EventArgs e)
		{
			try
			{
				ARXCallPLine.Manager_CB_GetHelp("wizard");
			}
			catch
			{
				// This fixed message appears only when the help call throws.
				MessageBox.Show("HelpKey [PLineMan] - 'wizard' not found.", msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
