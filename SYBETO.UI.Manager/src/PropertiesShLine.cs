/*
 * Presents the properties of one line-definition file in the property grid: its line type,
 * description, layer and folder defaults. The line type is stored in Lines.ini under section LINES
 * keyed by the file's base name, while the description lives inside the file itself on a line of
 * the form "*type, description". SetCShItem loads all values for a selected file or folder;
 * ReadItemDescription scans the file and records in shLineNr which line SaveItemDescription later
 * overwrites. Layer names come from native calls through ARXCallShLine, with exceptions turned
 * into false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using SYBETO.IO.IniFile;
using ExplorerControls;
using DockingControls;
using SYBETO.UI.Pzv;

namespace SYBETO.UI.Manager
{
    public class PropertiesShLine : PropertiesMain
	{
        /// <summary>
        /// Lines of the selected item's file; null until SetCShItem has run with a non-null item.
        /// </summary>
        protected LineFile	lineFile;
		/// <summary>
		/// Index of the "*" line the description is read from and saved to; -1 means a save appends
		/// a new line.
		/// </summary>
		protected int		shLineNr;
		protected string	_lineType;

		/// <summary>
		/// Attributes are set before the property bag is built and handed to the property grid.
		/// </summary>
		public PropertiesShLine(DlgMain dlgMain)
		{
			this.dlgMain = dlgMain;
			InitAttributes();
			CreatePropertyBag();
		}

		internal override void InitAttributes()
		{
			base.InitAttributes();
			
			iniFileName = "Lines.ini";
			sectionDescKey = "LINES";
			_lineType = "";
		}

		internal override void CreatePropertyBag()
		{
			base.CreatePropertyBag();

			PropertySpec pSpec;

			// General
			pSpec = new PropertySpec(dlgMain.msg.propLayer, typeof(string), dlgMain.msg.propSectionGeneral,
				dlgMain.msg.propLayerDesc, "", typeof(LayerNameEditor), typeof(StringConverter));
			// Both layer entries are shown read-only; the line type added below is the only entry
			// of this subclass without that attribute.
			pSpec.Attributes = new Attribute[] { ReadOnlyAttribute.Yes };
			propBag.Properties.Add(pSpec);

			// Folder
			pSpec = new PropertySpec(dlgMain.msg.propDefaultLayer, typeof(string), dlgMain.msg.propSectionFolder,
				dlgMain.msg.propDefaultLayerDesc, "", typeof(DefaultLayerNameEditor), typeof(StringConverter));
			pSpec.Attributes = new Attribute[] { ReadOnlyAttribute.Yes };
			propBag.Properties.Add(pSpec);

			// ShLine
			propBag.Properties.Add(new PropertySpec(dlgMain.msg.propShLineLineType, typeof(string),
				dlgMain.msg.propSectionGeneral, dlgMain.msg.propShLineLineTypeDesc,
				"", typeof(ShLineTypeEditor), typeof(StringConverter)));

            dlgMain.ctrlDockingManager.ctrlPropertyPanel.ctrlPropertyGrid.SelectedObject = propBag;
		}

		internal override object GetPropertyValue(string propertyName)
		{
			// The base class answers its shared properties first; only a null from it falls
			// through to the line type.
			Object v = base.GetPropertyValue(propertyName);

			if (v != null)
				return v;

			if (propertyName == (dlgMain.msg.propShLineLineType))
				return _lineType;
			
			return "";
		}

		internal override bool SetPropertyValue(string propertyName, object propertyValue)
		{
			if (base.SetPropertyValue(propertyName, propertyValue))
				return true;

			if (propertyName == (dlgMain.msg.propShLineLineType))
			{
				// Only a real change re-reads and saves. The description is re-read for the new
				// type before the save prompt, so it follows the new type even when the user
				// declines to save it.
				if (_lineType != (string)propertyValue)
				{
					_lineType = (string)propertyValue;
					_description = ReadItemDescription();
					SaveLineType(_lineType);
				}
				return true;
			}

			return false;
		}

        public override void SetCShItem(ExplorerControls.CShItem cshItem)
		{
			this.cshItem = cshItem;
			if (cshItem != null)
			{
				if (File.Exists(cshItem.Path))
				{
					SetIniFilePath(Path.GetDirectoryName(cshItem.Path));
					itemName = Path.GetFileNameWithoutExtension(cshItem.Path);
				}
				else if (Directory.Exists(cshItem.Path))
				{
					SetIniFilePath(cshItem.Path);
					itemName = "";
				}

				lineFile = new LineFile(cshItem.Path);

				// The line type is read first because the description and layer lookups below all
				// use _lineType.
				_lineType = ReadLineType();
				_description = ReadItemDescription();
				_currentLayerName = ReadLayerName();
				_hyperLink1 = ReadItemLink(1);
				_hyperLink2 = ReadItemLink(2);

				// Folder
				_folderDescription = ReadFolderDescription();
				_defaultLayerName = ReadDefaultLayerName();
			}
		}

        protected virtual string ReadLineType()
        {
			if (iniFile != null)
				return iniFile.GetValue(sectionDescKey, itemName);

			return "";
		}

		protected virtual void SaveLineType(string pLineType)
		{
			if (iniFile != null && cshItem != null)
			{
				string message = dlgMain.msg.msgPropertyDescChanged1 + itemName +
					dlgMain.msg.msgPropertyDescChanged2 + " " + dlgMain.msg.msgSaveChanges;
                if (MessageBox.Show(message, dlgMain.msg.msgProductName,
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					iniFile.SetValue(sectionDescKey, itemName, pLineType);
					iniFile.Flush();
				}
			}
		}

        protected override string ReadItemDescription()
        {
			string desc;

			// shLineNr is reset so that a later save adds an entry when no matching one exists.
			shLineNr = -1;
			if (lineFile != null)
			{
				for (int i = 0; i < lineFile.GetLineCount(); i++)
				{
					desc = GetShLineDescription(lineFile.GetLine(i), _lineType);
					// A header of the type without a description is kept for the save, unless
					// one with a description follows.
					if (shLineNr < 0 && _lineType != "" &&
						string.Equals(GetShLineType(lineFile.GetLine(i)), _lineType, StringComparison.CurrentCultureIgnoreCase))
						shLineNr = i;
					if (desc != "")
					{
						// Line breaks are stored in the file as the two-character tokens /r and
						// /n; SaveItemDescription writes them the same way.
						desc = desc.Replace(@"/r", "\r");
						desc = desc.Replace(@"/n", "\n");

						shLineNr = i;
						return desc;
					}
				}
			}
			return "";
        }

		/// <summary>
		/// Reads a description for any file path without touching this instance's state: the type
		/// comes from Lines.ini in the file's folder, keyed by its base name, and the first "*"
		/// line of that type with text after the comma wins. With no type stored, the first "*"
		/// line with any description is used.
		/// </summary>
		internal override string ReadItemDescription(string itemPath)
		{
			string shLineFilePath;
			string shLine;

			shLineFilePath = Path.GetDirectoryName(itemPath);
			shLine = Path.GetFileNameWithoutExtension(itemPath);

			string lineType = "";
			IniFile iniFile = new IniFile(shLineFilePath + @"\" + iniFileName);
			if (iniFile != null)
				lineType = iniFile.GetValue(sectionDescKey, shLine);
			
			LineFile shLineFile = new LineFile(itemPath);
			if (shLineFile != null)
			{
				for (int i = 0; i < shLineFile.GetLineCount(); i++)
				{
					string desc = GetShLineDescription(shLineFile.GetLine(i), lineType);
					if (desc != "")
					{
						desc = desc.Replace(@"/r", "\r");
						desc = desc.Replace(@"/n", "\n");
						return desc;
					}
				}
			}
			return "";
		}

		protected override void SaveItemDescription(string pDescription)
		{
			if (lineFile != null && cshItem != null)
			{
				string message = dlgMain.msg.msgPropertyDescChanged1 + itemName +
					dlgMain.msg.msgPropertyDescChanged2 + " " + dlgMain.msg.msgSaveChanges;
                if (MessageBox.Show(message, dlgMain.msg.msgProductName,
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// Nothing is written when no line type is selected, since the saved line must
					// begin with "*type,".
					if (_lineType != "")
					{
						pDescription = pDescription.Replace("\r", @"/r");
						pDescription = pDescription.Replace("\n", @"/n");

						string lineStr;
						// Example: type Dash and description "a\nb" give the line "*Dash, a/nb".
						lineStr = "*" + _lineType + ", " + pDescription;
						// A shLineNr of -1 means no line of this type was found, so the new line
						// goes after the last one.
						if (shLineNr < 0)
							shLineNr = lineFile.GetLineCount();
						lineFile.SetLine(shLineNr, lineStr);
						lineFile.Flush();
					}
				}
			}
		}

		protected override string ReadLayerName()
		{
			string layerName = "";
            StringBuilder sb = new StringBuilder(256);
			// The buffer holds 256 characters and the same size is passed as the limit to the
			// native call.
			if (GetLayerName(cshItem.Path, _lineType, sb, 256))
				layerName = sb.ToString();
			
			return layerName;
		}

        protected override string ReadDefaultLayerName()
        {
            string defaultLayerName = "";

			// The default layer is requested for a DefaultLayer.xxx path in the ini folder with an
			// empty line type.
			string layerFilePath = Path.Combine(iniFilePath, "DefaultLayer.xxx");
			StringBuilder sb = new StringBuilder(256);
			if (GetLayerName(layerFilePath, "", sb, 256))
				defaultLayerName = sb.ToString();
			
			return defaultLayerName;
		}

		internal bool GetLayerName(string blockPath, string lineType, StringBuilder sb, int sCount)
		{
			try
			{
				// Any exception from the native call, including a module that cannot be loaded, is
				// swallowed and reported as false.
				return ARXCallShLine.Manager_CB_GetLayerName(blockPath, lineType, sb, sCount);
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
				string filePath = cshItem.Path;
				if (ARXCallShLine.Manager_CB_GetLayerControlName(filePath, _lineType, sb, sCount))
				{
					// On success the name is also cached in _currentLayerName for the grid.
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
                string filePath = Path.Combine(iniFilePath, "DefaultLayer.xxx");
				if (ARXCallShLine.Manager_CB_GetLayerControlName(filePath, "", sb, sCount))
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

		/// <summary>
		/// Example: "  *Dash , thin" trims to "*Dash , thin", the comma is at 6, and Substring(1,
		/// 5) trims to "Dash". Lines without a leading "*" or without a comma give an empty type.
		/// </summary>
		internal string GetShLineType(string shLine)
		{
			string trimStr = shLine.Trim();
			if (trimStr.StartsWith("*"))
			{
				int pos = trimStr.IndexOf(',');
				if (pos > 0)
				{
					string shLineType = trimStr.Substring(1, pos - 1).Trim();
					return shLineType;
				}
			}

			return "";
		}

		/// <summary>
		/// Example: "*Dash, thin line" with type "dash" yields "thin line"; with type "Dot" it
		/// yields an empty string, which callers treat as no match.
		/// </summary>
		internal string GetShLineDescription(string shLine, string lineType)
		{
			string trimStr = shLine.Trim();

			// The line's whole type is compared case-insensitively; an empty type matches every
			// "*" line.
			if (trimStr.StartsWith("*") && (lineType == "" ||
				string.Equals(GetShLineType(trimStr), lineType, StringComparison.CurrentCultureIgnoreCase)))
			{
				int pos = trimStr.IndexOf(',');
				if (pos > 0)
				{
					string desc = trimStr.Substring(pos + 1).Trim();
					return desc;
				}
			}
			return "";
		}

		/// <summary>
		/// Unlike the parsers above, lines are not trimmed first, so only lines whose very first
		/// character is "*" are returned, unchanged.
		/// </summary>
		internal List<string> GetShLines()
		{
			List<string> lstShLines = new List<string>();
			
			if (lineFile != null)
			{
				for (int i = 0; i < lineFile.GetLineCount(); i++)
				{
					string lineStr = lineFile.GetLine(i);
					if (lineStr.StartsWith("*"))
					{
						lstShLines.Add(lineStr);
					}
				}
			}

			return lstShLines;
		}

		public string LineType
		{
			get { return _lineType; }
			set { _lineType = value; }
		}
	}
}
