/*
 * Shows and edits the properties of a hatch item whose description is stored in a text file as a
 * line of the form "*NAME, description", and fetches layer names through ARXCallHatch. SetCShItem
 * sets the ini path and item name, opens the item as a LineFile and reads every property.
 * ReadItemDescription records in hatchLineNr the line it found, and SaveItemDescription later
 * rewrites that same line, so the read must come before any save. GetHatchName and
 * GetHatchDescription split such a line at its first comma and are used by both the readers and
 * the writer.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using SYBETO.IO.IniFile;
using ExplorerControls;
using SYBETO.UI.Pzv;

namespace SYBETO.UI.Manager
{
	/// <summary>
	/// Summary description for PropertiesHatch.
	/// </summary>
	public class PropertiesHatch : PropertiesMain
	{		
		/// <summary>
		/// Line-based handle on the selected item's file; null until SetCShItem receives a non-null
		/// item.
		/// </summary>
		protected LineFile lineFile;		
		/// <summary>
		/// Index of the line the last parameterless ReadItemDescription took its text from, or 0
		/// when no line matched; SaveItemDescription writes back to this index.
		/// </summary>
		protected int hatchLineNr;

		public PropertiesHatch(DlgMain dlgMain)
		{
			this.dlgMain = dlgMain;
			// InitAttributes runs before CreatePropertyBag so the ini name and key are set when
			// the bag is built.
			InitAttributes();
			CreatePropertyBag();
		}
		internal override void InitAttributes()
		{
			base.InitAttributes();
			
			iniFileName = "Hatch.ini";
			sectionDescKey = "NoKey";
		}
		internal override void CreatePropertyBag()
		{
			base.CreatePropertyBag();

			PropertySpec layerProp = new PropertySpec(dlgMain.msg.propLayer, typeof(String), dlgMain.msg.propSectionGeneral, dlgMain.msg.propLayerDesc, "", 
				typeof(LayerNameEditor), typeof(System.ComponentModel.StringConverter));
			layerProp.Attributes = new Attribute[] {ReadOnlyAttribute.Yes};
			propBag.Properties.Add(layerProp);

			PropertySpec defaultLayerProp = new PropertySpec(dlgMain.msg.propDefaultLayer, typeof(String), dlgMain.msg.propSectionFolder, dlgMain.msg.propDefaultLayerDesc, "", 
				typeof(DefaultLayerNameEditor), typeof(System.ComponentModel.StringConverter));
			defaultLayerProp.Attributes = new Attribute[] {ReadOnlyAttribute.Yes};
			propBag.Properties.Add(defaultLayerProp);
			
			// Assigned after both properties are added so the grid shows the complete bag.
			dlgMain.ctrlDockingManager.ctrlPropertyPanel.ctrlPropertyGrid.SelectedObject = propBag;
		}
		public override void SetCShItem(CShItem cshItem)
		{
			this.cshItem = cshItem;

			if(cshItem != null)
			{
				// A file gets the ini of its folder and its name without extension; a folder gets
				// its own ini and an empty item name. If the path is neither, the ini path and
				// item name keep their earlier values, and the LineFile is still opened.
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
				lineFile = new LineFile(cshItem.Path);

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
			hatchLineNr = 0;

			if(lineFile != null)
			{				
				for(int lineNr = 0;lineNr < lineFile.GetLineCount();lineNr++)
				{
					string hatchDescription = GetHatchDescription(lineFile.GetLine(lineNr));
					// A hatch line with blank text after the comma also gives "", so the search
					// moves on past it.
					if(hatchDescription != "")
					{
						hatchLineNr = lineNr;
						// The line text stores line breaks as the two-character markers /r and /n,
						// which are turned back into CR and LF here. Example: "*A, one/r/ntwo"
						// gives "one", CR LF, "two".
						hatchDescription = hatchDescription.Replace("/r", "\r"); 
						hatchDescription = hatchDescription.Replace("/n", "\n"); 
						return hatchDescription;
					}
				}
			}
			return "";
		}
		/// <summary>
		/// Runs the same search on any item path but uses a local LineFile, so this item's lineFile
		/// and hatchLineNr stay unchanged.
		/// </summary>
		internal override string ReadItemDescription(string itemPath)
		{
			LineFile lineFile = new LineFile(itemPath);
			if(lineFile != null)
			{				
				for(int lineNr = 0;lineNr < lineFile.GetLineCount();lineNr++)
				{
					string hatchDescription = GetHatchDescription(lineFile.GetLine(lineNr));
					if(hatchDescription != "")
					{
						hatchDescription = hatchDescription.Replace("/r", "\r"); 
						hatchDescription = hatchDescription.Replace("/n", "\n"); 
						return hatchDescription;
					}
				}
			}
			return "";
		}
		protected override void SaveItemDescription(string pDescription)
		{
			if(lineFile != null && cshItem != null)
			{
				string msgMain = dlgMain.msg.msgPropertyDescChanged1 + itemName + dlgMain.msg.msgPropertyDescChanged2 + " " + dlgMain.msg.msgSaveChanges;
					
				// Do you want to save the properties data?
				if(MessageBox.Show(msgMain, dlgMain.msg.msgProductName, 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{	
					// If the stored line no longer starts with "*" and holds a comma, the name is
					// empty and nothing is written, even though the user answered Yes.
					string hatchName = GetHatchName(lineFile.GetLine(hatchLineNr));
					if(hatchName != "")
					{
						// Line: Hatch_01 = *RTA_VERB_A, Schraffur Rote Taste + Anzeige
						pDescription = pDescription.Replace("\r", "/r");
						pDescription = pDescription.Replace("\n", "/n");
						
						// The line is rebuilt from the trimmed name and the escaped text, so any
						// leading spaces of the old line are lost. Example: name "*A" and text "x"
						// CR LF "y" give "*A, x/r/ny".
						string setLine = hatchName + ", " + pDescription;
						lineFile.SetLine(hatchLineNr, setLine);
						lineFile.Flush();
					}
				}
			}
		}
		internal override bool GetLayerName(string blockPath, StringBuilder sb, int sCount)
		{
			try
			{
				// Any exception from the call is swallowed and reported as false.
				return ARXCallHatch.Manager_CB_GetLayerName(blockPath, sb, sCount);
			}
			catch
			{
			}
			return false;
		}
		internal override bool GetLayerControlName(StringBuilder sb, int sCount)
		{
			try
			{
				// On success the name in sb also becomes the cached current layer name. A null
				// cshItem throws inside the try and so yields false.
				if(ARXCallHatch.Manager_CB_GetLayerControlName(cshItem.Path, sb, sCount))
				{
					_currentLayerName = sb.ToString();
					return true;
				}
			}
			catch
			{
			}
			return false;
		}
		internal override bool GetDefaultLayerControlName(StringBuilder sb, int sCount)
		{
			try
			{
				// Asks for the layer of a DefaultLayer.xxx path in the ini folder instead of an
				// item path, and on success caches the result as the default layer name.
				if(ARXCallHatch.Manager_CB_GetLayerControlName(Path.Combine(iniFilePath, "DefaultLayer.xxx"), sb, sCount))
				{
					_defaultLayerName = sb.ToString();
					return true;
				}
			}
			catch
			{
			}
			return false;
		}
		internal static string GetHatchName(string hatchLine)
		{
			string hatchDescription = hatchLine.Trim();
			if(hatchDescription.StartsWith("*"))
			{
				// Example: "  *RTA_VERB_A, Schraffur" trims to a string starting with "*", the
				// comma is at index 11, and the name is "*RTA_VERB_A", asterisk included.
				int sepPos = hatchDescription.IndexOf(',');
				if(sepPos > 0)
				{
					string hatchName = hatchDescription.Substring(0, sepPos);
					return hatchName;
				}
			}
			return "";
		}
		internal static string GetHatchDescription(string hatchLine)
		{
			string hatchDescription = hatchLine.Trim();
			if(hatchDescription.StartsWith("*"))
			{
				int sepPos = hatchDescription.IndexOf(',');
				if(sepPos > 0)
				{
					// Only the first comma splits the line, so any later commas stay in the
					// description, which is then trimmed at both ends.
					hatchDescription = hatchDescription.Substring(sepPos + 1);
					hatchDescription = hatchDescription.Trim();
					return hatchDescription;
				}
			}
			return "";
		}
	}
}
