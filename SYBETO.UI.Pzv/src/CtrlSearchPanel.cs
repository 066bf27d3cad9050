/*
 * Builds its controls in code and takes their captions from dlgMain.msg. A search first writes the
 * pattern and both check boxes back to dlgMain.configMain, then empties or creates the
 * search-results favorites tab, runs one parameterised query over the open database and adds one
 * favorite per row, resolving each picture to a file beside the database. Afterwards the results
 * panel is activated and the number found is shown in a message box.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// Suche in der geöffneten Datenbank: Planzeichen, deren Bildname (PICTURE) oder Beschreibung
    /// den Suchtext enthält, kommen in den Favoritenordner der Suchergebnisse. Die Einstellungen
    /// stehen in ConfigMain (Abschnitt "search").
    /// </summary>
    public class CtrlSearchPanel : UserControl
    {
        private DlgMain dlgMain;
        private Label lblSearchPattern;
        private TextBox txtSearchPattern;
        private CheckBox chkSearchFileName;
        private CheckBox chkSearchDescription;
        private Button btnStartSearch;

        public CtrlSearchPanel(DlgMain dlgMain)
        {
            this.dlgMain = dlgMain;

            this.lblSearchPattern = new Label();
            this.lblSearchPattern.Location = new Point(8, 8);
            this.lblSearchPattern.Size = new Size(270, 18);
            this.txtSearchPattern = new TextBox();
            this.txtSearchPattern.Location = new Point(8, 28);
            this.txtSearchPattern.Size = new Size(270, 20);
            this.txtSearchPattern.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.chkSearchFileName = new CheckBox();
            this.chkSearchFileName.Location = new Point(8, 56);
            this.chkSearchFileName.Size = new Size(270, 20);
            this.chkSearchDescription = new CheckBox();
            this.chkSearchDescription.Location = new Point(8, 78);
            this.chkSearchDescription.Size = new Size(270, 20);
            this.btnStartSearch = new Button();
            this.btnStartSearch.Location = new Point(8, 106);
            this.btnStartSearch.Size = new Size(150, 23);
            this.btnStartSearch.Click += new EventHandler(btnStartSearch_Click);

            this.Controls.AddRange(new Control[] { lblSearchPattern, txtSearchPattern, chkSearchFileName, chkSearchDescription, btnStartSearch });
            this.Size = new Size(290, 369);
            UpdateMsgText();
        }

        internal void UpdateMsgText()
        {
            this.lblSearchPattern.Text = dlgMain.msg.lblSearchPattern;
            this.chkSearchFileName.Text = dlgMain.msg.chkSearchFileName;
            this.chkSearchDescription.Text = dlgMain.msg.chkSearchDescription;
            this.btnStartSearch.Text = dlgMain.msg.btnStartSearch;
        }

        /// <summary>
        /// Übernimmt die gespeicherten Sucheinstellungen
        /// </summary>
        internal void LoadSearchConfig()
        {
            // Reads back what btnStartSearch_Click stored, so the last pattern and options
            // reappear; the constructor does not call it.
            this.txtSearchPattern.Text = dlgMain.configMain.searchPattern;
            this.chkSearchFileName.Checked = dlgMain.configMain.searchFileName;
            this.chkSearchDescription.Checked = dlgMain.configMain.searchDescription;
        }

        private void btnStartSearch_Click(object sender, EventArgs e)
        {
            // Stored before the checks below, so the settings are remembered even when the search
            // is then skipped.
            dlgMain.configMain.searchPattern = this.txtSearchPattern.Text;
            dlgMain.configMain.searchFileName = this.chkSearchFileName.Checked;
            dlgMain.configMain.searchDescription = this.chkSearchDescription.Checked;

            // Trimmed only for searching; for example "  oak " is saved as typed but searched as
            // "oak".
            string pattern = this.txtSearchPattern.Text.Trim();
            // Returns silently, with no message and no change to the results tab, when the trimmed
            // pattern is empty, dbPath is empty or neither field is chosen.
            if (pattern == "" || dlgMain.dbPath == "" || (!this.chkSearchFileName.Checked && !this.chkSearchDescription.Checked))
            {
                return;
            }

            // The tab is found by its localized caption; an existing one is emptied and, if not
            // visible, AddFavoritesTab is called again with that caption, otherwise a new tab is
            // created.
            Favorites favorites = dlgMain.favoritesCollection.GetFavorites(dlgMain.msg.ctrlSearchResults);
            if (favorites == null)
            {
                favorites = dlgMain.favoritesCollection.AddFavoritesTab(dlgMain.msg.ctrlSearchResults, false);
            }
            else
            {
                favorites.RemoveAllItems(dlgMain);
                if (!favorites.IsVisible(dlgMain))
                {
                    dlgMain.favoritesCollection.AddFavoritesTab(dlgMain.msg.ctrlSearchResults, false);
                }
            }

            // Counts added rows; it stays 0 when no connection is created or the query throws
            // before any row, and the finish message still appears.
            int found = 0;
            this.Cursor = Cursors.WaitCursor;
            DbConnection dbCon = dlgMain.accessDb.CreateConnection(dlgMain.dbPath);
            if (dbCon != null)
            {
                try
                {
                    DbCommand command = dbCon.CreateCommand();
                    // The four ? markers are positional, so the values must be added in this
                    // order: file-name flag, pattern, description flag, pattern. A flag of 0
                    // switches its LIKE branch off; with only the description checked and "oak",
                    // the condition becomes (0 = 1 AND ...) OR (1 = 1 AND Beschreibung LIKE
                    // '%oak%'). Only symbols with a PICTURE graphic row can be found.
                    command.CommandText =
                        "SELECT Planzeichen.Id, Planzeichen.Beschreibung, Planzeichengrafik.Attributwert " +
                        "FROM Planzeichen INNER JOIN Planzeichengrafik ON Planzeichen.Id = Planzeichengrafik.Planzeichen_Id " +
                        "WHERE Planzeichengrafik.AttributName = 'PICTURE' AND " +
                        "((? = 1 AND Planzeichengrafik.Attributwert LIKE ?) OR (? = 1 AND Planzeichen.Beschreibung LIKE ?)) " +
                        "ORDER BY Planzeichen.Beschreibung;";
                    // The surrounding % wildcards make this a substring match: "oak" becomes
                    // "%oak%".
                    string like = "%" + pattern + "%";
                    AccessDb.AddParameters(command, this.chkSearchFileName.Checked ? 1 : 0, like, this.chkSearchDescription.Checked ? 1 : 0, like);
                    // Picture files are looked up in the folder that holds the database file.
                    string dirPath = Path.GetDirectoryName(dlgMain.dbPath);
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // the picture as the list shows it: .sld, else .jpg, else the library's dummy slide
                            string filePath = Path.Combine(dirPath, reader["Attributwert"].ToString() + ".sld");
                            if (!File.Exists(filePath))
                                filePath = Path.Combine(dirPath, reader["Attributwert"].ToString() + ".jpg");
                            if (!File.Exists(filePath))
                                filePath = Path.Combine(dirPath, "dummy.sld");
                            // A symbol joined to several PICTURE rows yields several favorites,
                            // each counted in found.
                            favorites.AddItem(filePath, reader["Id"].ToString(), reader["Beschreibung"].ToString());
                            found++;
                        }
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Runs after the catch, so the connection is released whether or not the query
                // threw; items added before an exception stay in the tab.
                dbCon.Close();
                dbCon.Dispose();
            }
            // Reset before the message box, so the wait cursor does not stay while the result is
            // shown.
            this.Cursor = Cursors.Default;

            // Activated even when nothing was found or the query failed.
            dlgMain.dataExplorer.SetActiveElementsPanel(dlgMain.msg.ctrlSearchResults);
            MessageBox.Show(dlgMain.msg.msgSearchFinish + "\n" + found.ToString() + " " + dlgMain.msg.msgSearchResult,
                            dlgMain.msg.msgProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
