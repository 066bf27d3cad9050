using System;
using System.Data;
using System.Drawing;
using System.IO;
using SYBETO.ReportPrinting;
using ExplorerControls;

#if SYBETO_UI_PZV
using SYBETO.UI.Manager;
namespace SYBETO.UI.Pzv { // the same report, built once more for the plan-symbol manager's own DlgMain
#else
namespace SYBETO.UI.Manager {
#endif
	
	/// <summary>
	/// Builds the printed report for the active file panel: a heading, a rule, then one block per
	/// file that exists on disk.
	/// </summary>
	class RptMain : IReportMaker {
		DlgMain dlgMain;
        FrmReport frmReport;

		public RptMain(DlgMain dlgMain, FrmReport frmReport) {
			this.dlgMain = dlgMain;
            this.frmReport = frmReport;
		}
		
		public void MakeDocument(ReportDocument reportDocument) {
#if SYBETO_UI_PZV
			string tabName = dlgMain.dataExplorer.GetActiveElementsPanelName();
			
			ExpList lv = dlgMain.dataExplorer.GetActiveElementsListView();
#else
			string tabName = dlgMain.fileExplorer.GetActiveElementsPanelName();
			
			ExpList lv = dlgMain.fileExplorer.GetActiveElementsListView();
#endif
			
			TextStyle.ResetStyles();
			
			ReportBuilder builder = new ReportBuilder(reportDocument);
			builder.StartLinearLayout(Direction.Vertical);
			
			builder.AddText(tabName, TextStyle.Heading1);
			builder.AddHorizontalLine();

            TextStyle blueUnderlinedStyle = new TextStyle(TextStyle.Normal);
            blueUnderlinedStyle.Underline = true;
            TextStyle blackBoldStyle = new TextStyle(TextStyle.Normal);
            blackBoldStyle.Bold = true;
            TextStyle redStyle = new TextStyle(TextStyle.Normal);
            redStyle.Brush = Brushes.Red;
			
			if (lv != null) {
				foreach(ExpListItem expListItem in lv.Items) {
					
					// Entries whose path is not an existing file, such as folders, are skipped.
					if(File.Exists(expListItem.CShItem.Path)) {
						// Only selected items are printed unless the show-all option is chosen.
						if(expListItem.Selected || frmReport.rbShowAll.Checked) {
				  			// Add a box, then a Image
						 	LinearSections section2 = new LinearSections(Direction.Horizontal);
                            builder.StartContainer(section2);
							// Keeps the thumbnail and its text on one page.
							section2.KeepTogether = true;
							section2.MarginTop = 0.1f;

							SectionBox sectionBox1 = new SectionBox();
                            if (frmReport.chkShowImages.Checked)
                            {
                                // Without a thumbnail the box still takes one scale unit square,
                                // so the text column keeps its indent.
                                sectionBox1.Width = reportDocument.GetScale();
                                sectionBox1.Height = reportDocument.GetScale();

                                sectionBox1.HorizontalAlignment = HorizontalAlignment.Left;
                                Image tbimage = expListItem.GetThumbnail();
                                if (tbimage != null)
                                {
                                    // Thumbnail pixels are taken as 96 per inch and then scaled; a
                                    // 192 x 96 pixel image becomes 2 x 1 times the scale.
                                    sectionBox1.Width = tbimage.Width / 96f * reportDocument.GetScale();
                                    sectionBox1.Height = tbimage.Height / 96f * reportDocument.GetScale();

                                    SectionImage sectionImage = new SectionImage(expListItem.GetThumbnail());
                                    sectionBox1.AddSection(sectionImage);
                                }
                            }

							// set links to properties
#if SYBETO_UI_PZV
							dlgMain.propertiesMain.SetExpListItem(expListItem);
#else
							dlgMain.propertiesMain.SetCShItem(expListItem.CShItem);
#endif

							
							// Add all checked data columns into a textblock
							string propString = "";
							// Each checked property gives one line, in the order of the checked
							// list; with no property checked the text block is empty.
							foreach (string propName in frmReport.chkListBox.CheckedItems) {
								if (frmReport.chkShowPropNames.Checked) {
									propString += propName + ": " + dlgMain.propertiesMain.GetPropertyValue(propName) + "\n";
								}
								else {
									propString += dlgMain.propertiesMain.GetPropertyValue(propName) + "\n";
								}
							}
							SectionText section1 = new SectionText (propString, TextStyle.Normal);
							section1.HorizontalAlignment = HorizontalAlignment.Left;
							section1.KeepTogether = true;
							section1.MarginLeft = 0.1f;
							
							
                            if (frmReport.chkShowImages.Checked)
                            {
                                // The box is added before the text, so the image sits left of the
                                // properties.
                                section2.AddSection(sectionBox1);
                            }
							section2.AddSection (section1);
							
                            builder.FinishContainer();
						}
					}
				}
			}

			builder.FinishLinearLayout ();
		}

        /// <summary>
        /// Builds a table with image, path and creation time for every item in the list, whether or
        /// not it is selected; a null list gives an empty table.
        /// </summary>
        public static DataView GetDataView(string tabName, ExpList lvList)
        {
            // Create and populate a Table
            DataTable table = new DataTable(tabName);

            table.Columns.Add("Image", typeof(Bitmap));
            table.Columns.Add("Path", typeof(string));
            table.Columns.Add("Created", typeof(DateTime));

            if (lvList != null)
            {
                foreach (ExpListItem expListItem in lvList.Items)
                {
                    table.Rows.Add(
                            expListItem.GetThumbnail(),
                            expListItem.CShItem.Path,
                            expListItem.CShItem.CreationTime);
                }
            }

            // Return the default view of the DataTable.
            DataView view = table.DefaultView;
            return view;
        }
    }
}
