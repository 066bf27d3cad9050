/*
 * Maps a PLS text file chosen in the explorer onto property-grid entries. SetCShItem loads the
 * file into a LineFile and caches the name, the short name, the description and the layer and link
 * values. The grid reads these through GetPropertyValue and writes them back through
 * SetPropertyValue. Data sits in keyed lines: "HDN=" holds the name, "HDA=" holds the short name,
 * and consecutive "HDD=" lines following the HDA line hold the description. Each save asks a
 * Yes/No question first. Only on Yes is the line edited and Flush called.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel.Design;
using Microsoft.Win32;
using SYBETO.UI.DockingControls;      // my C#-tools to implement docking controls
using ExplorerControls;             // my C#-tools to implement Explorer
using ReportPrintLib;               // my C#-tools to create a report an print it
using WizardDialogLib;              // my C#-tools to create wizard dialog boxes
using SYBETO.ARXCallWrapper;          // ARXCallWrapper.dll - Class-library to use an AutoCAD-Managed-ARX application with Windows Forms
using SYBETO.UI.Pzv;

namespace SYBETO.UI.Manager
{
    public class PropertiesPLS : PropertiesMain
    {
        #region Class-level member variables

        /// <summary>
        /// Created in SetCShItem and null until then; while null, the PLS readers return "" and the
        /// save methods write nothing.
        /// </summary>
        protected LineFile lineFile;
        protected string _plsName;          // Name of the Pflanzschema e.g.   "25A_1305126110"
        protected string _plsShortName;     // Short Name of the Pflanzschema e.g.   "25A_1305126110,160"

        #endregion

        #region Constructor and initialization code

        public PropertiesPLS(DlgMain dlgMain)
        {
            // dlgMain is set first because CreatePropertyBag reads dlgMain.msg and
            // dlgMain.ctrlDockingManager.
            this.dlgMain = dlgMain;

            InitAttributes();
            CreatePropertyBag();
        }

        internal override void InitAttributes()
        {
            base.InitAttributes();

            // Names the ini file located through SetIniFilePath; both PLS name fields start empty,
            // which is what the grid shows until an item is selected.
            iniFileName = "PflanzSchema.ini";
            sectionDescKey = "NoKey";
            _plsName = "";
            _plsShortName = "";
        }

        internal override void CreatePropertyBag()
        {
            base.CreatePropertyBag();
            // Both entries are plain strings in the general section with an empty default; their
            // display names are the keys compared in GetPropertyValue and SetPropertyValue.
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.propName, typeof(string), dlgMain.msg.propSectionGeneral, dlgMain.msg.propNameDesc, ""));
            propBag.Properties.Add(new PropertySpec(dlgMain.msg.propShortName, typeof(string), dlgMain.msg.propSectionGeneral, dlgMain.msg.propShortNameDesc, ""));
            // Assigning SelectedObject makes the shared grid show this bag in place of whatever it
            // showed before.
            dlgMain.ctrlDockingManager.ctrlPropertyPanel.ctrlPropertyGrid.SelectedObject = propBag;
        }

        #endregion

        #region Get and Set Properties

        internal override object GetPropertyValue(string propertyName)
        {
            // The base resolves its own properties first; only a null from it falls through to the
            // two PLS names, and any other name yields "" rather than null.
            object propertyValue = base.GetPropertyValue(propertyName);
            if (propertyValue != null)
            {
                return propertyValue;
            }
            else
            {
                if (propertyName == dlgMain.msg.propName)
                {
                    return _plsName;
                }
                else if (propertyName == dlgMain.msg.propShortName)
                {
                    return _plsShortName;
                }
                else
                {
                    return "";
                }
            }
        }

        internal override bool SetPropertyValue(string propertyName, object propertyValue)
        {
            // A true result from the base means the base handled the property. For the two PLS
            // names, the field is updated before the save prompt, so answering No keeps the new
            // value in memory but not in the file. true is returned even when the value is
            // unchanged; false is returned only for names neither level knows.
            if (base.SetPropertyValue(propertyName, propertyValue))
            {
                return true;
            }
            if (propertyName == dlgMain.msg.propName)
            {
                if (_plsName != (string)propertyValue)
                {
                    _plsName = (string)propertyValue;
                    SavePLSName(_plsName);
                }
                return true;
            }
            else if (propertyName == dlgMain.msg.propShortName)
            {
                if (_plsShortName != (string)propertyValue)
                {
                    _plsShortName = (string)propertyValue;
                    SavePLSShortName(_plsShortName);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region Handle Properties

        // get the properties of the selected item from a file or a folder from the ExplorerControl
        public override void SetCShItem(CShItem cshItem)
        {
            this.cshItem = cshItem;

            if (cshItem != null)
            {
                // For a file, the ini path is its folder and itemName is its name without
                // extension; for a folder, itemName is empty.
                if (File.Exists(cshItem.Path))  // file ?
                {
                    SetIniFilePath(Path.GetDirectoryName(cshItem.Path));
                    itemName = Path.GetFileNameWithoutExtension(cshItem.Path);
                }
                else if (Directory.Exists(cshItem.Path))    // folder ?
                {
                    SetIniFilePath(cshItem.Path);
                    itemName = "";
                }

                lineFile = new LineFile(cshItem.Path);

                // The PLS values are read first, then the common ones; these cached fields are
                // what the grid displays.
                _plsName = ReadPLSName();
                _plsShortName = ReadPLSShortName();
                _description = ReadItemDescription();
                _currentLayerName = ReadLayerName();
                _hyperLink1 = ReadItemLink(1);
                _hyperLink2 = ReadItemLink(2);
                _folderDescription = ReadFolderDescription();
                _defaultLayerName = ReadDefaultLayerName();
            }
        }

        // get and save PLSName e.g. "HDN=11A10  18G115"
        protected virtual string ReadPLSName()
        {
            // Returns the text after the first trimmed line starting with "HDN=", e.g. "  HDN=25A"
            // gives "25A"; inner spacing is kept, and "" comes back when nothing matches or no
            // file is loaded.
            if (lineFile != null)
            {
                string line;

                for (int i = 0; i < lineFile.GetLineCount(); i++)
                {
                    line = lineFile.GetLine(i).Trim();
                    if (line.StartsWith("HDN="))
                    {
                        line = line.Remove(0, 4);
                        return line;
                    }
                }
            }

            return "";
        }

        protected virtual void SavePLSName(string plsName)
        {
            if (lineFile != null)
            {
                string msg = dlgMain.msg.msgPropertyDescChanged1 + $"{itemName}" + dlgMain.msg.msgPropertyDescChanged2 + " " + dlgMain.msg.msgSaveChanges;
                if (MessageBox.Show(msg, dlgMain.msg.msgProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Only the first matching line is replaced, and the file is flushed at once; a
                    // file without such a line is left as it is, since no new line is added.
                    for (int i = 0; i < lineFile.GetLineCount(); i++)
                    {
                        if (lineFile.GetLine(i).StartsWith("HDN="))
                        {
                            lineFile.SetLine(i, "HDN=" + plsName);
                            lineFile.Flush();
                            return;
                        }
                    }
                }
            }
        }

        // get and save PLSShortName e.g. "HDA=11A10  18G115"
        protected virtual string ReadPLSShortName()
        {
            if (lineFile != null)
            {
                string line;

                // Same scan as ReadPLSName, keyed on "HDA=" instead.
                for (int i = 0; i < lineFile.GetLineCount(); i++)
                {
                    line = lineFile.GetLine(i).Trim();
                    if (line.StartsWith("HDA="))
                    {
                        line = line.Remove(0, 4);
                        return line;
                    }
                }
            }

            return "";
        }

        protected virtual void SavePLSShortName(string plsName)
        {
            if (lineFile != null)
            {
                string msg = dlgMain.msg.msgPropertyDescChanged1 + $"{itemName}" + dlgMain.msg.msgPropertyDescChanged2 + " " + dlgMain.msg.msgSaveChanges;
                if (MessageBox.Show(msg, dlgMain.msg.msgProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    for (int i = 0; i < lineFile.GetLineCount(); i++)
                    {
                        // Same single-line replace as SavePLSName, keyed on "HDA=".
                        if (lineFile.GetLine(i).StartsWith("HDA="))
                        {
                            lineFile.SetLine(i, "HDA=" + plsName);
                            lineFile.Flush();
                            return;
                        }
                    }
                }
            }
        }

        protected override string ReadItemDescription()
        {
            string desc = "";
            if (lineFile != null)
            {
                List<string> list = GetPLSDescription(lineFile);
                // Joins the HDD texts with "\n", e.g. "HDD=Oak" and "HDD=Row 2" give "Oak\nRow 2";
                // the first element gets no separator, and no HDD lines give "".
                for (int i = 0; i < list.Count; i++)
                {
                    if (i == 0)
                    {
                        desc += list[i];
                    }
                    else
                    {
                        desc += "\n" + list[i];     // "\n" recorded from a text file result in "\r\n"
                    }
                }
            }
            return desc;
        }

        internal override string ReadItemDescription(string itemPath)
        {
            string desc = "";
            // Reads any file through its own LineFile, leaving the cached lineFile and the current
            // selection untouched.
            LineFile lFile = new LineFile(itemPath);
            if (lFile != null)
            {
                List<string> list = GetPLSDescription(lFile);
                for (int i = 0; i < list.Count; i++)
                {
                    if (i == 0)
                    {
                        desc += list[i];
                    }
                    else
                    {
                        desc += "\n" + list[i];     // "\n" recorded from a text file result in "\r\n"
                    }
                }
            }
            return desc;
        }

        protected override void SaveItemDescription(string pDescription)
        {
            if (lineFile != null && cshItem != null)
            {
                string msg = dlgMain.msg.msgPropertyDescChanged1 + $"{itemName}" + dlgMain.msg.msgPropertyDescChanged2 + " " + dlgMain.msg.msgSaveChanges;
                if (MessageBox.Show(msg, dlgMain.msg.msgProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The description block is taken to start on the line right after the first
                    // "HDA=" line; if HDA is the last line or is missing, nothing is written.
                    for (int lineNr = 0; lineNr < lineFile.GetLineCount(); lineNr++)
                    {
                        string line = lineFile.GetLine(lineNr).Trim();
                        if (line.StartsWith("HDA="))
                        {
                            lineNr++;
                            if (lineNr < lineFile.GetLineCount())
                            {
                                SetPLSDescription(lineNr, pDescription);
                            }
                            return;
                        }
                    }
                }
            }
        }

        internal void SetPLSDescription(int lineNr, string pDescription)
        {
            // Carriage returns are dropped so "\r\n" and "\n" split alike; an empty description
            // still yields one element and so writes one "HDD=" line.
            pDescription = pDescription.Replace("\r", "");
            string[] strArr = pDescription.Split(new string[] { "\n" }, System.StringSplitOptions.None);
            // Existing "HDD=" lines are overwritten in order, and extra lines are inserted.
            // Surplus old "HDD=" lines after the new text are removed below.
            for (int i = 0; i < strArr.Length; i++)
            {
                string line = lineFile.GetLine(lineNr).Trim();
                if (line.StartsWith("HDD="))
                {
                    // "HDD=Designation Text"
                    lineFile.SetLine(lineNr, "HDD=" + strArr[i]);
                }
                else
                {
                    // Insert line
                    lineFile.InsertLine(lineNr, "HDD=" + strArr[i]);
                }
                lineNr++;
            }
            while (lineFile.GetLine(lineNr).Trim().StartsWith("HDD="))
            {
                lineFile.RemoveLine(lineNr);
            }
            // A single Flush after all edits writes the file once.
            lineFile.Flush();
        }

        /// <summary>
        /// Collects HDD text from anywhere in the file, in file order, not only the block after
        /// HDA; the parameter shadows the field so the path-based overload can pass its own file.
        /// </summary>
        internal List<string> GetPLSDescription(LineFile lineFile)
        {
            List<string> list = new List<string>();
            if (lineFile != null)
            {
                for (int i = 0; i < lineFile.GetLineCount(); i++)
                {
                    string line = lineFile.GetLine(i).Trim();
                    if (line.StartsWith("HDD="))
                    {
                        // Remove(0, 4) strips the four-character key; since the line was trimmed,
                        // trailing spaces of the text are lost.
                        list.Add(line.Remove(0, 4));
                    }
                }
            }
            return list;
        }


        #endregion

        #region POPO (Plain Old CLR Object), properties getter and setter

        // Name of the Pflanzschema e.g.   "25A_1305126110"
        public string PLSName
        {
            get
            {
                return _plsName;
            }

            // Sets only the field, with no prompt and no write to the file, unlike
            // SetPropertyValue.
            set
            {
                _plsName = value;
            }
        }

        // Short Name of the Pflanzschema e.g.   "25A_1305126110,160"
        public string PLSShortName
        {
            get
            {
                return _plsShortName;
            }

            // Like PLSName, this changes the cached value only.
            set
            {
                _plsShortName = value;
            }
        }

        #endregion

    }
}
