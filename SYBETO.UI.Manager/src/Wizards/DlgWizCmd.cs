using System;
using System.Windows.Forms;

namespace SYBETO.UI.Manager.Wizards
{
	/// <summary>
	/// Wizard for a new command element (.cmd): folder, name and the command taken from an
	/// external ARX, Lisp or script file.
	/// </summary>
	public class DlgWizCmd : DlgWiz
	{
		public DlgWizCmd()
		{
			// The host fills the command list when this button is pressed.
			btnExtractCmd = ((SelectCmdPage)wizPages[SELECTCMD]).btnExtractCmd;
		}

		public override void SetWizardName()
		{
			wizardName = "CmdWiz";
		}

		protected override void InitFileNames()
		{
			msgFileName = "DlgWizCmd_de.msg";
			iniFileName = "Cmd.ini";
			wizardExt = ".cmd";
		}

		protected override void SetWizardPageNumbers()
		{
			START = 0;
			FOLDER = 1;
			NAME = 2;
			SELECTCMD = 3;
			FINISH = 4;
		}

		protected override void CreateWizardPages()
		{
			// The page array is sized from the highest index, so FINISH must stay the last page
			// number.
			nrOfPages = FINISH + 1;
			wizPages = new SMS.Windows.Forms.WizardPage[nrOfPages];

			wizPages[START] = new StartPage(this);
			wizPages[FOLDER] = new FolderPage(this);
			wizPages[NAME] = new NamePage(this);
			wizPages[SELECTCMD] = new SelectCmdPage(this);
			wizPages[FINISH] = new FinishPage(this);

			Controls.AddRange(wizPages);

			hasStartPage = true;
			hasFinishPage = true;
		}

		/// <summary>The ARX, Lisp or script file picked on the command page.</summary>
		public string GetCmdFileName()
		{
			return ((SelectCmdPage)wizPages[SELECTCMD]).txtFileName.Text;
		}

		/// <summary>Adds a command the host found in the picked file to the choice.</summary>
		public void AddCmdName(string cmdName)
		{
			SelectCmdPage page = (SelectCmdPage)wizPages[SELECTCMD];
			if (!page.cbCmdName.Items.Contains(cmdName))
				page.cbCmdName.Items.Add(cmdName);
			if (page.cbCmdName.Text == "")
				page.cbCmdName.Text = cmdName;
		}

		public string GetCmdName()
		{
			return ((SelectCmdPage)wizPages[SELECTCMD]).cbCmdName.Text;
		}

		internal override void btnHelp_Click(object sender, System.EventArgs e)
		{
			try
			{
				ARXCallCmd.Manager_CB_GetHelp("wizard");
			}
			catch
			{
				MessageBox.Show("HelpKey [CmdMan] - 'wizard' not found.", msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
