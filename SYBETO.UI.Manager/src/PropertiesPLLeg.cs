/*
 * Shows and edits the properties of a report item whose description is stored in the item file
 * itself, as numbered keys Description_1, Description_2 and so on. SetCShItem sets the ini path
 * and item name, opens the item as an IniFile and reads every property. SaveItemDescription writes
 * the lines back through that same handle after the user confirms.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using SYBETO.IO.IniFile;
using ExplorerControls;

namespace SYBETO.UI.Manager
{
	/// <summary>
	/// Summary description for PropertiesPLLeg.
	/// </summary>
	public class PropertiesPLLeg : PropertiesMain
	{		
		/// <summary>
		/// Ini handle on the item file itself, separate from Report.ini; null until SetCShItem
		/// receives a non-null item.
		/// </summary>
		protected SYBETO.IO.IniFile.IniFile wplFile;

		public PropertiesPLLeg(DlgMain dlgMain)
		{
			this.dlgMain = dlgMain;
			InitAttributes();
			CreatePropertyBag();
		}
		internal override void InitAttributes()
		{
			base.InitAttributes();
			
			iniFileName = "Report.ini";
			sectionDescKey = "Description";
		}
		internal override void CreatePropertyBag()
		{
			base.CreatePropertyBag();
			dlgMain.ctrlDockingManager.ctrlPropertyPanel.ctrlPropertyGrid.SelectedObject = propBag;
		}
		public override void SetCShItem(CShItem cshItem)
		{
			this.cshItem = cshItem;

			if(cshItem != null)
			{
				if(File.Exists(cshItem.Path))
				{
					SetIniFilePath(Path.GetDirectoryName(cshItem.Path));
					itemName = Path.GetFileNameWithoutExtension(cshItem.Path);
				}
				else if(Directory.Exists(cshItem.Path))
				{
					SetIniFilePath(cshItem.Path);
					itemName = "";
				}

				// IOHandle
				wplFile = new IniFile(cshItem.Path);

				// Read Description
				_description = ReadItemDescription();
				_currentLayerName = ReadLayerName();
				_hyperLink1 = ReadItemLink(1);
				_hyperLink2 = ReadItemLink(2);
				_folderDescription = ReadFolderDescription();
				_defaultLayerName = ReadDefaultLayerName();			
			}
		}
		protected override string ReadItemDescription()
		{
			string desc = "";

			if(wplFile != null)
			{				
				int descNr = 1;
				string descLine = wplFile.GetValue(sectionDescKey, "Description_"+descNr.ToString());
				// Reading stops at the first empty value, so a gap hides any later keys. Example:
				// Description_1 "A", Description_2 "B" and an empty Description_3 give "A" CR LF
				// "B".
				while(descLine != "")
				{
					if(descNr == 1)
					{
						desc = descLine;
					}
					else
					{
						desc = desc + "\r\n" + descLine;
					}
					descNr++;
					descLine = wplFile.GetValue(sectionDescKey, "Description_"+descNr.ToString());
				}
			}
			return desc;
		}
		internal override string ReadItemDescription(string itemPath)
		{
			string desc = "";

			IniFile wplFile = new IniFile(itemPath);
			if(wplFile != null)
			{				
				int descNr = 1;
				string descLine = wplFile.GetValue(sectionDescKey, "Description_"+descNr.ToString());
				while(descLine != "")
				{
					if(descNr == 1)
					{
						desc = descLine;
					}
					else
					{
						// This overload joins the lines with LF only, while the parameterless one
						// uses CR LF.
						desc = desc + "\n" + descLine;
					}
					descNr++;
					descLine = wplFile.GetValue(sectionDescKey, "Description_"+descNr.ToString());
				}
			}
			return desc;
		}
		protected override void SaveItemDescription(string pDescription)
		{
			if(wplFile != null && cshItem != null)
			{
				string msgMain = dlgMain.msg.msgPropertyDescChanged1 + itemName + dlgMain.msg.msgPropertyDescChanged2 + " " + dlgMain.msg.msgSaveChanges;
				
				// Do you want to save the properties data?
				if(MessageBox.Show(msgMain, dlgMain.msg.msgProductName, 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// CR LF is listed first so it is matched as a single break and leaves no stray
					// CR in a line.
					string[] splitChars = new string[]{"\r\n", "\n"};
					// Empty entries are dropped, so blank lines are lost: "A" CR LF CR LF "B" is
					// saved as keys 1 and 2. An empty text only writes an empty Description_1,
					// which reads back as an empty description.
					string[] pDescArray = pDescription.Split(splitChars, StringSplitOptions.RemoveEmptyEntries);
					
					// Keys up to the new line count are written and the next key is emptied, so
					// higher numbered keys from a longer earlier text are no longer read.
					for(int lineNr = 0; lineNr < pDescArray.Length; lineNr++)
					{
						wplFile.SetValue(sectionDescKey, "Description_"+(lineNr+1).ToString(), pDescArray[lineNr]);
					}
					wplFile.SetValue(sectionDescKey, "Description_"+(pDescArray.Length+1).ToString(), "");
					wplFile.Flush();
				}
			}
		}
	}
}
