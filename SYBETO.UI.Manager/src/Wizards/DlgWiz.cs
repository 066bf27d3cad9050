/*
 * Base wizard dialog: derived wizards supply the pages and page positions, and this class reads
 * and writes the controls on those pages and tracks which steps are done. The constructor calls
 * overridable hooks in a fixed order. SetWizardName and InitFileNames run first, then the message
 * set is built from msgFileName, then the designer setup runs, then SetWizardPageNumbers and
 * CreateWizardPages. UpdateMsgText runs last, so the pages must exist by then. The pages between
 * an optional start page and an optional finish page are tasks, and each task number equals its
 * page index. Every one of those pages keeps its own copy of every task's solved state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SYBETO.UI.Manager.Wizards
{
    public class DlgWiz : SMS.Windows.Forms.WizardForm
    {
        /// <summary>
        /// Filled by CreateWizardPages. It must hold at least nrOfPages entries, and each must be
        /// the page type that the matching index field below is cast to.
        /// </summary>
        public SMS.Windows.Forms.WizardPage[] wizPages;
        internal int nrOfPages;
        /// <summary>
        /// When set, index 0 is not a task. hasFinishPage does the same for index nrOfPages - 1.
        /// </summary>
        internal bool hasStartPage;
        internal bool hasFinishPage;
        internal bool isFolderChanged;
        internal MsgWiz msg;
        /// <summary>
        /// Must be set by InitFileNames, because the constructor reads it right after that hook
        /// returns.
        /// </summary>
        protected string msgFileName;

        protected string iniFileName;
        protected string iniFilePath;
        protected SYBETO.IO.IniFile.IniFile iniFile;

        public Button btnHelp;
        public Button btnCancel;
        public Button btnFinish;
        public Button btnSelectLayer;
        public Button btnSelectElements;
        public Button btnResetElements;
        public Button btnTestElements;
        public Button btnPreview;
        public Button btnExtractCmd;

        public string wizardName = "";
        internal string wizardExt = "";
        /// <summary>
        /// Page positions in wizPages, set by SetWizardPageNumbers. A position left at its default
        /// of 0 points at the first page, so the casts in the accessors below fail for a wizard
        /// that lacks that page.
        /// </summary>
        protected int START;
        protected int FOLDER;
        protected int NAME;
        protected int LAYER;
        protected int SELECT;
        protected int SELECTCMD;
        protected int SELECTPLINE;
        protected int SELECTSHLINE_START;
        protected int SELECTSHLINE_NEXT;
        protected int SELECTHOUSE;
        protected int SELECTPLS;
        protected int SELECTPLLEG;
        protected int ARRANGEPLLEG;
        protected int SELECTPARK;
        protected int SELECTHATCH;
        protected int TEST;
        protected int PREVIEW;
        protected int FINISH;
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.ImageList imageList;

        public DlgWiz()
        {
            // These virtual calls run before any derived constructor body, so overrides can only
            // rely on field initializers, not on work done in derived constructors.
            this.SetWizardName();

            this.InitFileNames();

            this.msg = new MsgWiz(this, msgFileName);

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.SetWizardPageNumbers();

            this.CreateWizardPages();

            // Exposes the base form's built-in buttons under public names. The help click goes to
            // the overridable btnHelp_Click.
            this.btnHelp = this.m_helpButton;
            this.btnCancel = this.m_cancelButton;
            this.btnFinish = this.m_finishButton;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);

            this.UpdateMsgText();
        }

        public virtual void SetWizardName()
        {
            this.wizardName = "";
        }

        /// <summary>
        /// Loads a different message file, or builds the message set if none exists yet, then
        /// pushes the new texts to the buttons and every page.
        /// </summary>
        public void SetMsgFileName(string msgFileName)
        {
            if (this.msg == null)
                this.msg = new MsgWiz(this, msgFileName);
            else
                this.msg.SetMsgFileName(msgFileName);

            this.UpdateMsgText();
        }

        public void SetCurrentWizardPage(int pageNr)
        {
            // Indices outside the page array are ignored rather than passed on to ActivatePage.
            if(pageNr >= 0 && pageNr < this.wizPages.Length)
                this.ActivatePage(pageNr);
        }

        public virtual void SetFolderName(string folderName)
        {
            FolderPage folderPage = (FolderPage)this.wizPages[this.FOLDER];
            // Set folder name
            folderPage.txtFolder.Text = folderName;

            // The ini path must be switched before the description is read, so the text shown
            // comes from the new folder's ini file and not the previous one.
            this.SetIniFilePath(folderName);
            folderPage.txtFolderDesc.Text = this.ReadPathDescription();
            this.SetDefaultLayer();
        }

        public virtual string GetFolderName()
        {
            FolderPage folderPage = (FolderPage)this.wizPages[this.FOLDER];
            return folderPage.txtFolder.Text;
        }

        public virtual void SetFolderDescription(string folderDesc)
        {
            FolderPage folderPage = (FolderPage)this.wizPages[this.FOLDER];
            folderPage.txtFolderDesc.Text = folderDesc;
        }

        public virtual string GetFolderDescription()
        {
            FolderPage folderPage = (FolderPage)this.wizPages[this.FOLDER];
            return folderPage.txtFolderDesc.Text;
        }

        public virtual void SetElementName(string elementName)
        {
            NamePage namePage = (NamePage)this.wizPages[this.NAME];
            // Set element name
            namePage.txtName.Text = elementName;
        }

        public virtual string GetElementName()
        {
            // GetFileNameWithoutExtension drops both the directory and the last extension. For
            // example, "sub\\tree.dwg" becomes "tree", and "a.b.c" becomes "a.b".
            NamePage namePage = (NamePage)this.wizPages[this.NAME];
            // Get element name
            string elementName = System.IO.Path.GetFileNameWithoutExtension(namePage.txtName.Text);
            // Writes the trimmed name back, so reading the name also normalises what the user
            // sees.
            this.SetElementName(elementName);

            return elementName;
        }

        public virtual void SetElementDescription(string elementDesc)
        {
            NamePage namePage = (NamePage)this.wizPages[this.NAME];
            namePage.txtNameDesc.Text = elementDesc;
        }

        public virtual string GetElementDescription()
        {
            NamePage namePage = (NamePage)this.wizPages[this.NAME];
            return namePage.txtNameDesc.Text;
        }

        public virtual void SetElementLayer(string layerName)
        {
            LayerPage layerPage = (LayerPage)this.wizPages[this.LAYER];
            // An empty layer is shown as the default-layer message text. GetElementLayer maps that
            // text back to "", so the two calls round-trip.
            if(layerName == "")
                layerName = msg.txtWizPageLayerDefaultLayer;

            layerPage.txtSelectedLayer.Text = layerName;
        }

        public virtual string GetElementLayer()
        {
            LayerPage layerPage = (LayerPage)this.wizPages[this.LAYER];
            string selectedLayer = layerPage.txtSelectedLayer.Text;
            if (selectedLayer == msg.txtWizPageLayerDefaultLayer)
                selectedLayer = "";

            return selectedLayer;
        }

        public virtual void SetSelectedElementsCount(int elementsCount)
        {
            SelectPage selectPage = (SelectPage)this.wizPages[this.SELECT];
            selectPage.lblSelectedCount.Text = elementsCount.ToString();
        }

        public virtual int GetSelectedElementsCount()
        {
            try
            {
                SelectPage selectPage = (SelectPage)this.wizPages[this.SELECT];
                // A label that is empty or not numeric makes the conversion throw. The empty catch
                // turns that, or a failed page cast, into a count of 0.
                int count = System.Convert.ToInt32(selectPage.lblSelectedCount.Text);
                return count;
            }
            catch
            {
            }

            return 0;
        }

        public virtual void SetPreviewSlide()
        {
            PreviewPage previewPage = (PreviewPage)this.wizPages[PREVIEW];
            previewPage.rbPreviewSlide.Checked = true;
            previewPage.rbPreviewBmp.Checked = false;
        }

        public virtual void SetPreviewBitmap()
        {
            PreviewPage previewPage = (PreviewPage)this.wizPages[PREVIEW];
            previewPage.rbPreviewSlide.Checked = false;
            previewPage.rbPreviewBmp.Checked = true;
        }

        public virtual int GetPreviewType()
        {
            PreviewPage previewPage = (PreviewPage)this.wizPages[PREVIEW];
            // 0 means slide and 1 means bitmap. If both buttons are checked the later test wins
            // and gives 1. If neither is checked the result is 0.
            int previewType = 0;
            if (previewPage.rbPreviewSlide.Checked)
                previewType = 0;
            if (previewPage.rbPreviewBmp.Checked)
                previewType = 1;

            return previewType;
        }

        public virtual void SetPreviewFile(string filePath)
        {
            PreviewPage previewPage = (PreviewPage)this.wizPages[this.PREVIEW];
            DrawingCanvas pictureCanvas = previewPage.pbPreview;
            // The canvas is cleared first, so a missing file or an unmatched extension leaves it
            // blank instead of showing the previous preview.
            pictureCanvas.Image = null;
            pictureCanvas.Clear();
            if (filePath.Length > 0 && System.IO.File.Exists(filePath))
            {
                // Extension tests are case-sensitive. Slides and drawings match in all-lower or
                // all-upper case. Images match only the lowercase ".jpg", ".tif" and ".png", so
                // "a.PNG" leaves the canvas blank.
                if (filePath.EndsWith(".sld") || filePath.EndsWith(".SLD"))
                {
                    pictureCanvas.ReadSldFile(filePath);
                    pictureCanvas.Refresh();
                }
                if (filePath.EndsWith(".dwg") || filePath.EndsWith(".DWG"))
                {
                    pictureCanvas.ReadDwgFile(filePath);
                    pictureCanvas.Refresh();
                }
                if (filePath.EndsWith(".jpg") || filePath.EndsWith(".tif") || filePath.EndsWith(".png"))
                {
                    pictureCanvas.ReadImgFile(filePath);
                    pictureCanvas.Refresh();
                }
            }
        }

        public virtual void SetRemoveTempVisible(bool bVisible)
        {
            FinishPage finishPage = (FinishPage)this.wizPages[this.FINISH];
            finishPage.chkRemoveTemp.Visible = bVisible;
        }

        public virtual void SetRemoveTempChecked(bool bChecked)
        {
            FinishPage finishPage = (FinishPage)this.wizPages[this.FINISH];
            finishPage.chkRemoveTemp.Checked = bChecked;
        }

        public virtual bool IsRemoveTempChecked()
        {
            FinishPage finishPage = (FinishPage)this.wizPages[this.FINISH];
            return finishPage.chkRemoveTemp.Checked;
        }

        /// <summary>
        /// Writes the folder description into the folder's ini file; a wizard that keeps more there overrides it.
        /// </summary>
        public virtual void SaveDescription()
        {
            if (iniFile != null)
            {
                iniFile.Refresh();
                iniFile.SetValue("Path", "Text", GetFolderDescription());
                iniFile.Flush();
            }
        }

        public bool IsTaskSolved(int pageNr)
        {
            // Index 0 reports false even when the wizard has no start page, and so does any index
            // past the array. The page index is passed as the task number.
            if(pageNr <= 0 || pageNr >= this.wizPages.Length)
                return false;

            return ((SMS.Windows.Forms.InteriorWizardPage)this.wizPages[pageNr]).GetTaskStatus(pageNr);
        }
        /// <summary>
        /// Every task page gets the new state, not just the page with that number, so each page's
        /// task list stays in step.
        /// </summary>
        public void UpdateTaskStatus(int taskNr, bool bSolved)
        {
            // Example: with 6 pages and both a start and a finish page, the task pages are indices
            // 1 to 4.
            int start = this.hasStartPage ? 1 : 0;
            int stop = this.hasFinishPage ? this.nrOfPages - 1 : this.nrOfPages;
            for(int npage = start; npage < stop; npage++)
            {
                ((SMS.Windows.Forms.InteriorWizardPage)this.wizPages[npage]).UpdateTaskStatus(taskNr, bSolved);
            }
        }

        protected virtual void SetWizardPageNumbers()
        {
        }

        protected virtual void CreateWizardPages()
        {
        }

        protected virtual void InitFileNames()
        {
        }

        internal virtual void UpdateMsgText()
        {
            this.m_helpButton.Text = this.msg.btnWizHelp;
            this.m_backButton.Text = this.msg.btnWizBack;
            this.m_nextButton.Text = this.msg.btnWizNext;
            this.m_cancelButton.Text = this.msg.btnWizCancel;
            this.m_finishButton.Text = this.msg.btnWizFinish;

            // Page texts, including titles, are refreshed first, because the loop below copies
            // each task page's title into the task lists.
            for(int npage = 0; npage < this.nrOfPages; npage++)
            {
                this.wizPages[npage].UpdateMsgText();
            }

            int start = this.hasStartPage ? 1 : 0;
            int stop = this.hasFinishPage ? this.nrOfPages - 1 : this.nrOfPages;
            // With 6 pages and both end pages, start is 1, stop is 5, and nrTasks is 4. Task names
            // are stored under numbers 1 to 4, not 0 to 3.
            int nrTasks = stop - start;
            for(int npage = start; npage < stop; npage++)
            {
                ((SMS.Windows.Forms.InteriorWizardPage)this.wizPages[npage]).SetNumberOfTasks(nrTasks);
                for(int taskNr = start; taskNr < stop; taskNr++)
                {
                    ((SMS.Windows.Forms.InteriorWizardPage)this.wizPages[npage]).SetTaskName(taskNr, ((SMS.Windows.Forms.InteriorWizardPage)this.wizPages[taskNr]).m_titleLabel.Text);
                }
            }
        }

        /// <summary>
        /// Checks each task page's own status for its own index. Any unsolved task returns false,
        /// and a wizard with no task pages returns true.
        /// </summary>
        internal bool AreAllTasksSolved()
        {
            int start = this.hasStartPage ? 1 : 0;
            int stop = this.hasFinishPage ? this.nrOfPages - 1 : this.nrOfPages;
            for(int npage = start; npage < stop; npage++)
            {
                if(!((SMS.Windows.Forms.InteriorWizardPage)this.wizPages[npage]).GetTaskStatus(npage))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Finds the page by reference among the task pages. A start page, a finish page or an
        /// unknown page gives false.
        /// </summary>
        internal bool IsTaskSolved(SMS.Windows.Forms.WizardPage wizPage)
        {
            int start = this.hasStartPage ? 1 : 0;
            int stop = this.hasFinishPage ? this.nrOfPages - 1 : this.nrOfPages;
            for(int npage = start; npage < stop; npage++)
            {
                if(this.wizPages[npage] == wizPage)
                    return ((SMS.Windows.Forms.InteriorWizardPage)wizPage).GetTaskStatus(npage);
            }

            return false;
        }

        /// <summary>
        /// Turns a page into its index and broadcasts the state to all task pages. A page that is
        /// not a task page changes nothing.
        /// </summary>
        internal void UpdateTaskStatus(SMS.Windows.Forms.WizardPage wizPage, bool bSolved)
        {
            int start = this.hasStartPage ? 1 : 0;
            int stop = this.hasFinishPage ? this.nrOfPages - 1 : this.nrOfPages;
            for(int npage = start; npage < stop; npage++)
            {
                if(this.wizPages[npage] == wizPage)
                {
                    this.UpdateTaskStatus(npage, bSolved);
                    break;
                }
            }
        }

        internal void SetIniFilePath(string pIniFilePath)
        {
            // A new IniFile is built only when the path changes. Setting the same folder again
            // keeps the existing object.
            if(iniFilePath != pIniFilePath)
            {
                iniFilePath = pIniFilePath;
                // Makes sure there is a separator before the file name is appended. For example,
                // "C:\\Lib" becomes "C:\\Lib\\" followed by iniFileName.
                if(!iniFilePath.EndsWith("\\"))
                    iniFilePath += "\\";
                iniFile = new SYBETO.IO.IniFile.IniFile(iniFilePath + iniFileName);
            }
        }

        internal virtual string ReadPathDescription()
        {
            // Before any folder is set there is no ini file, so the description is empty.
            if(iniFile != null)
            {
                return iniFile.GetValue("Path", "Text");
            }
            return "";
        }

        internal virtual string ReadDefaultLayer()
        {
            string layerName = "";
            // Builds a fixed file name inside the current folder and lets the GetLayerName hook
            // fill a buffer of up to 256 characters. The base hook returns false, so the result
            // here is "".
            string blockPath = System.IO.Path.Combine(this.iniFilePath, "DefaultLayer.xxx");
            System.Text.StringBuilder sb = new System.Text.StringBuilder(256);
            if(this.GetLayerName(blockPath, sb, 256))
                layerName = sb.ToString();

            return layerName;
        }

        internal virtual bool GetLayerName(string blockPath, System.Text.StringBuilder sb, int sCount)
        {
            return false;
        }

        internal virtual void SetDefaultLayer()
        {
        }

        /// <summary>
        /// Each Check method shows a warning box and returns false when its condition fails, and
        /// returns true otherwise.
        /// </summary>
        internal virtual bool CheckFolderName()
        {
            string folderPath = this.GetFolderName();
            if ((folderPath == null) || (folderPath == ""))
            {
                MessageBox.Show(this, msg.msgMissingFolder, msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        internal virtual bool CheckElementName()
        {
            // Get name
            string fileName = this.GetElementName();
            if((fileName == null) || (fileName == ""))
            {
                MessageBox.Show(this, msg.msgMissingName, msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        internal virtual bool CheckElementFilePath()
        {
            // Get folder
            string folderPath = this.GetFolderName();

            // Get name
            string fileName = this.GetElementName();

            // Element path
            string elementPath = System.IO.Path.Combine(folderPath, fileName);
            // The entered name gets the derived wizard's extension, and an existing file with that
            // path is refused so it is not overwritten.
            elementPath = System.IO.Path.ChangeExtension(elementPath, this.wizardExt);

            if(System.IO.File.Exists(elementPath))
            {
                MessageBox.Show(this, msg.msgFileExist, msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        internal virtual bool CheckSelectedElementsCount()
        {
            // Check number of selected 
            int count = this.GetSelectedElementsCount();
            if(count == 0)
            {
                MessageBox.Show(this, msg.msgMissingElements, msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        #region Event handler
        /// <summary>
        /// Empty hook, attached to the help button in the constructor, for derived wizards to
        /// override.
        /// </summary>
        internal virtual void btnHelp_Click(object sender, System.EventArgs e)
        {
        }
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgWiz));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "WSLC2011Icon.png");
            // 
            // DlgWiz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DlgWiz";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
