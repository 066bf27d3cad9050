namespace SYBETO.UI.Manager
{
    using System.Windows.Forms;

    public class CtrlSearchPanel : UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Panel panelSearchTop;
        private Panel panelSearchBottom;
        private Panel panelSearchCenter;
        internal ListView lvSearch;
        private Button btnAddSearchFolder;
        private Button btnRemoveSearchFolder;
        private CheckBox chkSearchSubFolders;
        private CheckBox chkSearchFileName;
        private CheckBox chkSearchDescription;
        private Label lblSearchPattern;
        private TextBox txtSearchPattern;
        private Button btnStartSearch;
        private FolderBrowserDialog folderBrowserDlg;

        private DlgMain dlgMain;
        private bool stopSearch;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelSearchTop = new System.Windows.Forms.Panel();
            this.btnRemoveSearchFolder = new System.Windows.Forms.Button();
            this.btnAddSearchFolder = new System.Windows.Forms.Button();
            this.panelSearchBottom = new System.Windows.Forms.Panel();
            this.lblSearchPattern = new System.Windows.Forms.Label();
            this.txtSearchPattern = new System.Windows.Forms.TextBox();
            this.chkSearchSubFolders = new System.Windows.Forms.CheckBox();
            this.chkSearchFileName = new System.Windows.Forms.CheckBox();
            this.chkSearchDescription = new System.Windows.Forms.CheckBox();
            this.btnStartSearch = new System.Windows.Forms.Button();
            this.panelSearchCenter = new System.Windows.Forms.Panel();
            this.lvSearch = new System.Windows.Forms.ListView();
            this.folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.panelSearchTop.SuspendLayout();
            this.panelSearchBottom.SuspendLayout();
            this.panelSearchCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSearchTop
            // 
            this.panelSearchTop.Controls.Add(this.btnRemoveSearchFolder);
            this.panelSearchTop.Controls.Add(this.btnAddSearchFolder);
            this.panelSearchTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSearchTop.Location = new System.Drawing.Point(0, 0);
            this.panelSearchTop.Name = "panelSearchTop";
            this.panelSearchTop.Size = new System.Drawing.Size(250, 48);
            this.panelSearchTop.TabIndex = 0;
            // 
            // btnRemoveSearchFolder
            // 
            this.btnRemoveSearchFolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRemoveSearchFolder.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRemoveSearchFolder.Location = new System.Drawing.Point(0, 23);
            this.btnRemoveSearchFolder.Name = "btnRemoveSearchFolder";
            this.btnRemoveSearchFolder.Size = new System.Drawing.Size(250, 23);
            this.btnRemoveSearchFolder.TabIndex = 1;
            this.btnRemoveSearchFolder.Text = "Suchverzeichnis entfernen";
            this.btnRemoveSearchFolder.UseVisualStyleBackColor = true;
            this.btnRemoveSearchFolder.Click += new System.EventHandler(this.btnRemoveSearchFolder_Click);
            // 
            // btnAddSearchFolder
            // 
            this.btnAddSearchFolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAddSearchFolder.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddSearchFolder.Location = new System.Drawing.Point(0, 0);
            this.btnAddSearchFolder.Name = "btnAddSearchFolder";
            this.btnAddSearchFolder.Size = new System.Drawing.Size(250, 23);
            this.btnAddSearchFolder.TabIndex = 0;
            this.btnAddSearchFolder.Text = "Suchverzeichnis hinzufügen";
            this.btnAddSearchFolder.UseVisualStyleBackColor = true;
            this.btnAddSearchFolder.Click += new System.EventHandler(this.btnAddSearchFolder_Click);
            // 
            // panelSearchBottom
            // 
            this.panelSearchBottom.Controls.Add(this.lblSearchPattern);
            this.panelSearchBottom.Controls.Add(this.txtSearchPattern);
            this.panelSearchBottom.Controls.Add(this.chkSearchSubFolders);
            this.panelSearchBottom.Controls.Add(this.chkSearchFileName);
            this.panelSearchBottom.Controls.Add(this.chkSearchDescription);
            this.panelSearchBottom.Controls.Add(this.btnStartSearch);
            this.panelSearchBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSearchBottom.Location = new System.Drawing.Point(0, 231);
            this.panelSearchBottom.Name = "panelSearchBottom";
            this.panelSearchBottom.Size = new System.Drawing.Size(250, 123);
            this.panelSearchBottom.TabIndex = 1;
            // 
            // lblSearchPattern
            // 
            this.lblSearchPattern.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSearchPattern.Location = new System.Drawing.Point(0, 8);
            this.lblSearchPattern.Name = "lblSearchPattern";
            this.lblSearchPattern.Size = new System.Drawing.Size(250, 21);
            this.lblSearchPattern.TabIndex = 2;
            this.lblSearchPattern.Text = "Suchen nach:";
            // 
            // txtSearchPattern
            // 
            this.txtSearchPattern.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtSearchPattern.Location = new System.Drawing.Point(0, 29);
            this.txtSearchPattern.Name = "txtSearchPattern";
            this.txtSearchPattern.Size = new System.Drawing.Size(250, 20);
            this.txtSearchPattern.TabIndex = 3;
            // 
            // chkSearchSubFolders
            // 
            this.chkSearchSubFolders.AutoSize = true;
            this.chkSearchSubFolders.Checked = true;
            this.chkSearchSubFolders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSearchSubFolders.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkSearchSubFolders.Location = new System.Drawing.Point(0, 49);
            this.chkSearchSubFolders.Name = "chkSearchSubFolders";
            this.chkSearchSubFolders.Size = new System.Drawing.Size(250, 17);
            this.chkSearchSubFolders.TabIndex = 5;
            this.chkSearchSubFolders.Text = "Unterordner durchsuchen";
            this.chkSearchSubFolders.UseVisualStyleBackColor = true;
            this.chkSearchSubFolders.CheckedChanged += new System.EventHandler(this.chkSearchSubFolders_CheckedChanged);
            // 
            // chkSearchFileName
            // 
            this.chkSearchFileName.AutoSize = true;
            this.chkSearchFileName.Checked = true;
            this.chkSearchFileName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSearchFileName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkSearchFileName.Location = new System.Drawing.Point(0, 66);
            this.chkSearchFileName.Name = "chkSearchFileName";
            this.chkSearchFileName.Size = new System.Drawing.Size(250, 17);
            this.chkSearchFileName.TabIndex = 0;
            this.chkSearchFileName.Text = "In Dateinamen suchen";
            this.chkSearchFileName.UseVisualStyleBackColor = true;
            this.chkSearchFileName.CheckedChanged += new System.EventHandler(this.chkSearchFileName_CheckedChanged);
            // 
            // chkSearchDescription
            // 
            this.chkSearchDescription.AutoSize = true;
            this.chkSearchDescription.Checked = true;
            this.chkSearchDescription.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSearchDescription.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkSearchDescription.Location = new System.Drawing.Point(0, 83);
            this.chkSearchDescription.Name = "chkSearchDescription";
            this.chkSearchDescription.Size = new System.Drawing.Size(250, 17);
            this.chkSearchDescription.TabIndex = 1;
            this.chkSearchDescription.Text = "In Beschreibung suchen";
            this.chkSearchDescription.UseVisualStyleBackColor = true;
            this.chkSearchDescription.CheckedChanged += new System.EventHandler(this.chkSearchDescription_CheckedChanged);
            // 
            // btnStartSearch
            // 
            this.btnStartSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnStartSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnStartSearch.Location = new System.Drawing.Point(0, 100);
            this.btnStartSearch.Name = "btnStartSearch";
            this.btnStartSearch.Size = new System.Drawing.Size(250, 23);
            this.btnStartSearch.TabIndex = 4;
            this.btnStartSearch.Text = "Suche starten";
            this.btnStartSearch.UseVisualStyleBackColor = true;
            this.btnStartSearch.Click += new System.EventHandler(this.btnStartSearch_Click);
            // 
            // panelSearchCenter
            // 
            this.panelSearchCenter.Controls.Add(this.lvSearch);
            this.panelSearchCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSearchCenter.Location = new System.Drawing.Point(0, 48);
            this.panelSearchCenter.Name = "panelSearchCenter";
            this.panelSearchCenter.Size = new System.Drawing.Size(250, 183);
            this.panelSearchCenter.TabIndex = 2;
            // 
            // lvSearch
            // 
            this.lvSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSearch.Location = new System.Drawing.Point(0, 0);
            this.lvSearch.Name = "lvSearch";
            this.lvSearch.Size = new System.Drawing.Size(250, 183);
            this.lvSearch.TabIndex = 0;
            this.lvSearch.UseCompatibleStateImageBehavior = false;
            // 
            // CtrlSearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelSearchCenter);
            this.Controls.Add(this.panelSearchBottom);
            this.Controls.Add(this.panelSearchTop);
            this.Name = "CtrlSearchPanel";
            this.Size = new System.Drawing.Size(250, 354);
            this.panelSearchTop.ResumeLayout(false);
            this.panelSearchBottom.ResumeLayout(false);
            this.panelSearchBottom.PerformLayout();
            this.panelSearchCenter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public CtrlSearchPanel(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;

            // Dieser Aufruf ist für den Designer erforderlich.
            this.InitializeComponent();

            lvSearch.View = View.Details;
            lvSearch.Columns.Add(dlgMain.msg.lvSearch);
            lvSearch.Columns[0].Width = 600;
            lvSearch.ShowItemToolTips = true;

            UpdateComponentText();
        }

        internal void UpdateComponentText()
        {
            btnAddSearchFolder.Text = dlgMain.msg.btnAddSearchFolder;
            btnRemoveSearchFolder.Text = dlgMain.msg.btnRemoveSearchFolder;
            if (lvSearch.Columns.Count > 0)
            {
                lvSearch.Columns[0].Text = dlgMain.msg.lvSearch;
            }
            lblSearchPattern.Text = dlgMain.msg.lblSearchPattern;
            chkSearchSubFolders.Text = dlgMain.msg.chkSearchSubFolders;
            chkSearchFileName.Text = dlgMain.msg.chkSearchFileName;
            chkSearchDescription.Text = dlgMain.msg.chkSearchDescription;
            btnStartSearch.Text = dlgMain.msg.btnStartSearch;
        }

        internal void UpdateButtons()
        {
            if (lvSearch.Items.Count > 0)
            {
                btnRemoveSearchFolder.Enabled = true;
                btnStartSearch.Enabled = true;
            }
            else
            {
                btnRemoveSearchFolder.Enabled = false;
                btnStartSearch.Enabled = false;
            }
        }

        internal void LoadSearchConfig()
        {
            lvSearch.Items.Clear();

            if (dlgMain.configMain.searchFolders != null)
            {
                int numItems = dlgMain.configMain.searchFolders.Length;

                if (numItems > 0)
                {
                    for (int i = 0; i < numItems; i++)
                    {
                        if (dlgMain.configMain.searchFolders[i] != null && dlgMain.configMain.searchFolders[i] != "")
                        {
                            lvSearch.Items.Add(dlgMain.configMain.searchFolders[i]);
                        }
                    }
                }
            }

            txtSearchPattern.Text = dlgMain.configMain.searchPattern;
            chkSearchSubFolders.Checked = dlgMain.configMain.searchSubFolders;
            chkSearchFileName.Checked = dlgMain.configMain.searchFileName;
            chkSearchDescription.Checked = dlgMain.configMain.searchDescription;

            UpdateButtons();
        }

        internal void SaveSearchConfig()
        {
            int numItems = lvSearch.Items.Count;

            if (numItems > 0)
            {
                dlgMain.configMain.searchFolders = new string[numItems];
                for (int i = 0; i < numItems; i++)
                {
                    dlgMain.configMain.searchFolders[i] = lvSearch.Items[i].Text;
                }
            }
            else
            {
                dlgMain.configMain.searchFolders = null;
            }

            dlgMain.configMain.searchPattern = txtSearchPattern.Text;
            dlgMain.configMain.searchSubFolders = chkSearchSubFolders.Checked;
            dlgMain.configMain.searchFileName = chkSearchFileName.Checked;
            dlgMain.configMain.searchDescription = chkSearchDescription.Checked;
        }

        private void btnAddSearchFolder_Click(object sender, System.EventArgs e)
        {
            folderBrowserDlg.Description = dlgMain.msg.btnAddSearchFolder;
            folderBrowserDlg.ShowNewFolderButton = false;
            folderBrowserDlg.SelectedPath = dlgMain.GetSelectedFolder();
            DialogResult res = folderBrowserDlg.ShowDialog();
            if (res != DialogResult.Cancel)
            {
                ListViewItem item = new ListViewItem(folderBrowserDlg.SelectedPath);
                item.ToolTipText = folderBrowserDlg.SelectedPath;
                lvSearch.Items.Add(item);
                SaveSearchConfig();
            }
            UpdateButtons();
        }

        private void btnRemoveSearchFolder_Click(object sender, System.EventArgs e)
        {
            foreach (ListViewItem item in lvSearch.SelectedItems)
            {
                lvSearch.Items.Remove(item);
                SaveSearchConfig();
            }
            UpdateButtons();
        }

        private void chkSearchSubFolders_CheckedChanged(object sender, System.EventArgs e)
        {
            dlgMain.configMain.searchSubFolders = chkSearchSubFolders.Checked;
        }

        private void chkSearchFileName_CheckedChanged(object sender, System.EventArgs e)
        {
            dlgMain.configMain.searchFileName = chkSearchFileName.Checked;
        }

        private void chkSearchDescription_CheckedChanged(object sender, System.EventArgs e)
        {
            dlgMain.configMain.searchDescription = chkSearchDescription.Checked;
        }

        private void btnStartSearch_Click(object sender, System.EventArgs e)
        {
            btnAddSearchFolder.Enabled = false;
            btnRemoveSearchFolder.Enabled = false;
            btnStartSearch.Enabled = false;
            Cursor = Cursors.WaitCursor;
            dlgMain.Cursor = Cursors.WaitCursor;
            stopSearch = false;

            SaveSearchConfig();

            Favorites foundFavorites = dlgMain.favoritesCollection.GetFavorites(dlgMain.msg.ctrlSearchResults);
            if (foundFavorites != null)
            {
                foundFavorites.RemoveAllItems(dlgMain);
            }
            else
            {
                foundFavorites = dlgMain.favoritesCollection.AddFavoritesTab(dlgMain.msg.ctrlSearchResults, false);
            }
            dlgMain.fileExplorer.SetActiveElementsPanel(dlgMain.msg.ctrlSearchResults);

            foreach (ListViewItem item in lvSearch.Items)
            {
                SearchFolder(item.Text);
            }

            dlgMain.Cursor = Cursors.Default;
            Cursor = Cursors.Default;
            btnAddSearchFolder.Enabled = true;
            btnRemoveSearchFolder.Enabled = true;
            btnStartSearch.Enabled = true;
            {
                string msgText = "";
                {
                    int resultItems = 0;
                    if (foundFavorites != null) resultItems = foundFavorites.strFavoritesNames.Count;
                    if (stopSearch)
                    {
                        msgText = dlgMain.msg.msgSearchAbort + "\n\n" + resultItems.ToString() + " " + dlgMain.msg.msgSearchResult;
                    }
                    else
                    {
                        msgText = dlgMain.msg.msgSearchFinish + "\n\n" + resultItems.ToString() + " " + dlgMain.msg.msgSearchResult;
                    }
                    MessageBox.Show(msgText, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dlgMain.fileExplorer.SetActiveElementsPanel(dlgMain.msg.ctrlSearchResults);
                }
            }
        }

        /// <summary>
        /// Durchsucht einen Ordner rekursiv
        /// </summary>
        /// <param name="folderName">Vollständiger Pfadname des oberen Ordners</param>
        protected void SearchFolder(string folderName)
        {
            Application.DoEvents();
            if (ARXCall.GetAsyncKeyState(27) == -32767) stopSearch = true;     // Escape Taste abfragen...

            if (stopSearch) return;

            bool searchSubFolders = chkSearchSubFolders.Checked;
            bool searchFileName = chkSearchFileName.Checked;
            bool searchDescription = chkSearchDescription.Checked;

            bool searchBeginOfString = false;  // z.B. "Text*"
            bool searchEndOfString = false;  // z.B. "*.dwg"

            string searchPattern = txtSearchPattern.Text.ToLower();

            if (searchPattern == "")
            {
                searchDescription = false;
            }

            if (!searchPattern.StartsWith("*") && searchPattern.EndsWith("*"))
            {
                searchBeginOfString = true;
            }
            if (searchPattern.StartsWith("*") && !searchPattern.EndsWith("*"))
            {
                searchEndOfString = true;
            }
            if (searchPattern.StartsWith("*") || searchPattern.EndsWith("*"))
            {
                searchPattern = searchPattern.Trim('*');
            }

            System.IO.DirectoryInfo currentDir = new System.IO.DirectoryInfo(folderName);

            System.IO.DirectoryInfo[] subDirs;
            System.IO.FileInfo[] files;
            try
            {
                subDirs = currentDir.GetDirectories();
                files = currentDir.GetFiles();
            }
            catch (System.IO.IOException)
            {
                return;
            }
            catch (System.UnauthorizedAccessException)
            {
                return;
            }

            foreach (System.IO.DirectoryInfo dir in subDirs)
            {
                if (searchSubFolders)
                {
                    SearchFolder(dir.FullName);
                }
            }

            foreach (System.IO.FileInfo file in files)
            {
                Application.DoEvents();
                if (ARXCall.GetAsyncKeyState(27) == -32767) stopSearch = true;    // Escape Taste abfragen...
                if (stopSearch) break;

                string fileName = System.IO.Path.GetFileName(file.Name).ToLower();

                bool isFileTypeSupported = false;

                foreach (string fileType in dlgMain.fileTypes)
                {
                    if (fileName.EndsWith(fileType, System.StringComparison.CurrentCultureIgnoreCase) == true)
                    {
                        isFileTypeSupported = true;
                        break;
                    }
                }

                if (isFileTypeSupported)
                {
                    if (searchFileName)
                    {
                        // Leermuster --> Alles anzeigen
                        if ((searchPattern == "") ||
                            ((searchBeginOfString) && fileName.StartsWith(searchPattern)) ||
                            ((searchEndOfString) && fileName.EndsWith(searchPattern)) ||
                            (!searchBeginOfString && !searchEndOfString && fileName.Contains(searchPattern)))
                        {
                            CreateSearchResults(file.FullName);
                            continue;
                        }
                    }

                    if (searchDescription)
                    {
                        //  UserProperty durchsuchen
                        string itemDescription = dlgMain.propertiesMain.ReadItemDescription(file.FullName).ToLower();
                        if ((searchBeginOfString && itemDescription.StartsWith(searchPattern)) ||
                            (searchEndOfString && itemDescription.EndsWith(searchPattern)) ||
                            (!searchBeginOfString && !searchEndOfString && itemDescription.Contains(searchPattern)))
                        {
                            CreateSearchResults(file.FullName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Erzeugt einen Eintrag in die Suchliste
        /// </summary>
        protected void CreateSearchResults(string pathName)
        {
            if (pathName != "")
            {
                Favorites foundFavorites = dlgMain.favoritesCollection.AddFavoritesTab(dlgMain.msg.ctrlSearchResults, false);
                if (foundFavorites != null)
                {
                    foundFavorites.AddItem(pathName);
                }
            }
        }
    }
}
