/*
 * Runs a multi-page wizard that creates or edits a legend layout kept in a .wpl file in INI
 * format. The constructors take buttons from specific pages, build the key list and then the field
 * list, and the second constructor also loads a file through SetWplFilePath. ReadFields fills
 * version, border sizes, text size and each field's row, column and settings from that file, or
 * from the message file, or from ten built-in defaults. The Finish click runs SaveDescription,
 * which writes the folder description to the report ini and then all settings and the grid
 * positions of the selected fields back to the .wpl. fields and fieldKeys are shared by reading,
 * adding and saving, and fieldKeys only grows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using SMS.Windows.Forms;

using SYBETO.IO.IniFile;
using System.IO;

namespace SYBETO.UI.Manager.Wizards
{
    // ****** Wizard for "Pflanzenliste" ******

    public class DlgWizPLLeg : DlgWiz
    {
        // controls
        public Button btnSelectFields;
        /// <summary>
        /// These buttons are taken from controls on the select, arrange, test and preview pages in
        /// the constructors, so other code can reach them through this dialog.
        /// </summary>
        public Button btnPickSymbolFrame;
        public Button btnPickHatchFrame;

        // files
        protected IniFile wplFile;

        // version
        internal string releaseNr = "1.0";
        /// <summary>
        /// Filled by UpdateSaveDate just before saving, or read back from Version/Date when a file
        /// is loaded.
        /// </summary>
        internal string saveDate = "";

        // border
        internal string borderHatchX = "2.0";
        /// <summary>
        /// Border sizes are held as strings. They keep these defaults until ReadFields with readAll
        /// replaces them with the values in the file, and SaveDescription writes them to General
        /// unchanged.
        /// </summary>
        internal string borderHatchY = "1.0";
        internal string borderBlockX = "3.0";
        internal string borderBlockY = "3.0";

        // text size
        internal string textSize = "0.35";

        // keys
        internal string keyPLLegCount = "$*Count*$";
        /// <summary>
        /// Together with keyPLLegCount above, these strings name both the entries in the General
        /// section that hold display names and the per-field sections that hold prefix, suffix and
        /// position.
        /// </summary>
        internal string keyPLLegPicture = "$*Picture*$";
        internal string keyPLLegPosition = "$*Position*$";
        internal string keyPLLegName = "$*Kurztext*$";
        internal string keyPLLegQuality = "$*Qualitaet*$";
        internal string keyPLLegPrize = "$*Preis*$";
        internal string keyPLLegSort = "$*Pflanzart*$";
        internal string keyPLLegType = "$*Pflanztyp*$";
        internal string keyPLLegDensity = "$*PflanzenQm*$";
        internal string keyPLLegShort = "$*Kuerzel*$";

        /// <summary>
        /// Every key the wizard knows. InitFieldKeys starts it with the ten built-in keys, and
        /// AddField and ReadFields append keys they have not seen before. No code here removes an
        /// entry, so later ReadFields calls also cover keys that were added earlier.
        /// </summary>
        internal List<string> fieldKeys;

        // fields
        internal string fieldPLLegCount = "[Anzahl]";
        /// <summary>
        /// Default display names. They are paired with the keys only when no file is available in
        /// ReadFields.
        /// </summary>
        internal string fieldPLLegPicture = "[Symbolik]";
        internal string fieldPLLegPosition = "[Position]";
        internal string fieldPLLegName = "[Pflanzenname]";
        internal string fieldPLLegQuality = "[Qualität]";
        internal string fieldPLLegPrize = "[Einzelpreis]";
        internal string fieldPLLegSort = "[Pflanzungsart]";
        internal string fieldPLLegType = "[Pflanzentyp]";
        internal string fieldPLLegDensity = "[Pflanzdichte]";
        internal string fieldPLLegShort = "[Kürzel]";

        /// <summary>
        /// Rebuilt from scratch on every ReadFields call. Fields follow the order of fieldKeys, and
        /// keys found only in Row sections are appended after them.
        /// </summary>
        internal List<PLLegField> fields;

        /// <summary>
        /// Number of Row_n sections. It is read from General/Rows and raised by UpdateRowCount
        /// before saving.
        /// </summary>
        internal int rowCount;

        /// <summary>
        /// The page casts rely on wizPages already being filled when this body runs. InitFieldKeys
        /// must run before InitFields, because ReadFields loops over fieldKeys.
        /// </summary>
        public DlgWizPLLeg()
        {
            btnSelectFields = ((SelectPLLegPage)wizPages[SELECTPLLEG]).btnSelectFields;
            btnPickSymbolFrame = ((RearrangePLLegPage)wizPages[ARRANGEPLLEG]).dlgFrame.btnPickSymbolFrame;
            btnPickHatchFrame = ((RearrangePLLegPage)wizPages[ARRANGEPLLEG]).dlgFrame.btnPickHatchFrame;
            btnTestElements = ((TestPage)wizPages[TEST]).btnTestElements;
            btnPreview = ((PreviewPage)wizPages[PREVIEW]).btnPreview;
            InitFieldKeys();
            InitFields();
        }

        /// <summary>
        /// Same setup as the parameterless constructor, then the given .wpl path is loaded or, if
        /// the file is missing, the default fields are used.
        /// </summary>
        public DlgWizPLLeg(string wplPath)
        {
            btnSelectFields = ((SelectPLLegPage)wizPages[SELECTPLLEG]).btnSelectFields;
            btnPickSymbolFrame = ((RearrangePLLegPage)wizPages[ARRANGEPLLEG]).dlgFrame.btnPickSymbolFrame;
            btnPickHatchFrame = ((RearrangePLLegPage)wizPages[ARRANGEPLLEG]).dlgFrame.btnPickHatchFrame;
            InitFieldKeys();
            InitFields();
            SetWplFilePath(wplPath);
        }

        /// <summary>
        /// If the file exists, the folder, the name and the description shown on the name page come
        /// from the path and the file. For a path ending in Plans\Legend.wpl this gives the folder
        /// Plans and the name Legend. Otherwise wplFile becomes null, and ReadFields falls back to
        /// the ten default fields.
        /// </summary>
        public void SetWplFilePath(string wplPath)
        {
            // set wpl file
            wplFile = new IniFile(wplPath);

            if (File.Exists(wplPath))
            {
                wplFile = new IniFile(wplPath);

                SetFolderName(Path.GetDirectoryName(wplPath));
                SetElementName(Path.GetFileNameWithoutExtension(wplPath));
                // Must follow the assignment of wplFile, because ReadElementDescription reads from
                // wplFile.
                SetElementDescription(ReadElementDescription());
            }
            else
            {
                wplFile = null;
            }

            // read fields
            ReadFields(wplFile, true);
        }

        // name & description //

        public override void SetWizardName()
        {
            // Identifies this wizard to the base class.
            wizardName = "PLLegWiz";
        }

        protected override void InitFileNames()
        {
            // wizardExt is what SaveDescription uses to build the output file name.
            msgFileName = "DlgWizPLLeg_de.msg";
            iniFileName = "Report.ini";
            wizardExt = ".wpl";
        }

        protected override void SetWizardPageNumbers()
        {
            // Indices into wizPages. FINISH has to stay the highest, because the page count is
            // derived from it.
            START = 0;
            FOLDER = 1;
            NAME = 2;
            SELECTPLLEG = 3;
            ARRANGEPLLEG = 4;
            TEST = 5;
            PREVIEW = 6;
            FINISH = 7;
        }

        protected override void CreateWizardPages()
        {
            // With FINISH = 7 this gives 8 pages, indices 0 through 7.
            nrOfPages = FINISH + 1; // cumulate pages

            wizPages = new WizardPage[nrOfPages];
            wizPages[START] = new StartPage(this);
            wizPages[FOLDER] = new FolderPage(this);
            wizPages[NAME] = new NamePLLegPage(this);
            wizPages[SELECTPLLEG] = new SelectPLLegPage(this);
            wizPages[ARRANGEPLLEG] = new RearrangePLLegPage(this);
            wizPages[TEST] = new TestPage(this);
            wizPages[PREVIEW] = new PreviewPage(this);
            wizPages[FINISH] = new FinishPage(this);

            // add pages to form
            Controls.AddRange(wizPages);

            // show start page
            hasStartPage = true;

            // show finish page
            hasFinishPage = true;
        }

        /// <summary>
        /// Along with the base messages, this rebuilds the field list from the message file when no
        /// .wpl is loaded.
        /// </summary>
        internal override void UpdateMsgText()
        {
            // update base message
            base.UpdateMsgText();

            // update ini file messages
            if (wplFile == null)
            {
                // readAll is false, so only display names from the message file's General section
                // replace the keys. No layout or border values are read, and any earlier selection
                // in fields is discarded.
                ReadFields(msg.msgFile, false);
            }
        }

        // fields //

        internal void InitFieldKeys()
        {
            // The order here sets the order of fields built by ReadFields.
            fieldKeys = new List<string>();
            fieldKeys.Add(keyPLLegCount);
            fieldKeys.Add(keyPLLegPicture);
            fieldKeys.Add(keyPLLegPosition);
            fieldKeys.Add(keyPLLegName);
            fieldKeys.Add(keyPLLegQuality);
            fieldKeys.Add(keyPLLegPrize);
            fieldKeys.Add(keyPLLegSort);
            fieldKeys.Add(keyPLLegType);
            fieldKeys.Add(keyPLLegDensity);
            fieldKeys.Add(keyPLLegShort);
        }

        /// <summary>
        /// Creates the list before reading, because ReadFields returns at once while fields is
        /// null.
        /// </summary>
        internal void InitFields()
        {
            fields = new List<PLLegField>();
            ReadFields(wplFile, true);
        }

        /// <summary>
        /// The element name lives only in the name page's text box, with no separate field.
        /// </summary>
        public override void SetElementName(string elementName)
        {
            ((NamePLLegPage)wizPages[NAME]).txtName.Text = elementName;
        }

        public override string GetElementName()
        {
            // Strips any directory part and the extension from the typed text, so "Legend.wpl"
            // becomes "Legend", and writes the result back into the text box.
            string elementName = Path.GetFileNameWithoutExtension(((NamePLLegPage)wizPages[NAME]).txtName.Text);
            SetElementName(elementName);
            return elementName;
        }

        public override void SetElementDescription(string elementDesc)
        {
            ((NamePLLegPage)wizPages[NAME]).txtNameDesc.Text = elementDesc;
        }

        public override string GetElementDescription()
        {
            return ((NamePLLegPage)wizPages[NAME]).txtNameDesc.Text;
        }

        /// <summary>
        /// double.ToString uses the current culture, so the decimal separator stored depends on the
        /// machine's settings.
        /// </summary>
        public void SetBlockHeight(double blockHeight)
        {
            borderBlockY = blockHeight.ToString();
        }

        public void SetBlockHeight(string blockHeight)
        {
            borderBlockY = blockHeight;
        }

        public string GetBlockHeight()
        {
            return borderBlockY;
        }

        public void SetBlockWidth(double blockWidth)
        {
            borderBlockX = blockWidth.ToString();
        }

        public void SetBlockWidth(string blockWidth)
        {
            borderBlockX = blockWidth;
        }

        public string GetBlockWidth()
        {
            return borderBlockX;
        }

        public void SetHatchHeight(double hatchHeight)
        {
            borderHatchY = hatchHeight.ToString();
        }

        public void SetHatchHeight(string hatchHeight)
        {
            borderHatchY = hatchHeight;
        }

        public string GetHatchHeight()
        {
            return borderHatchY;
        }

        public void SetHatchWidth(double hatchWidth)
        {
            borderHatchX = hatchWidth.ToString();
        }

        public void SetHatchWidth(string hatchWidth)
        {
            borderHatchX = hatchWidth;
        }

        public string GetHatchWidth()
        {
            return borderHatchX;
        }

        /// <summary>
        /// Keys that are already known are ignored. A new field uses its key as its display name,
        /// starts unselected, and is also handed to the selection page so it appears there.
        /// </summary>
        public void AddField(string newFieldName)
        {
            if (!fieldKeys.Contains(newFieldName))
            {
                fieldKeys.Add(newFieldName);
                PLLegField newField = new PLLegField(newFieldName, newFieldName);
                newField.selected = false;
                fields.Add(newField);
                ((SelectPLLegPage)wizPages[SELECTPLLEG]).AddField(newField);
            }
        }

        // save //

        public override void SaveDescription()
        {
            // folder

            string folderDesc;

            // iniFile is the base class's report ini. The folder description is written only when
            // that file is available.
            if (iniFile != null)
            {
                // folder description
                folderDesc = GetFolderDescription();

                // Path
                iniFile.Refresh();
                // Stores the folder description under section Path, key Text.
                iniFile.SetValue("Path", "Text", folderDesc);
                iniFile.Flush();
            }

            // name //

            // wpl file
            string folderName = GetFolderName();
            string elementName = GetElementName();
            // Builds the output path from the folder and element name. The element "Legend" in
            // folder Plans becomes Plans\Legend.wpl.
            string wplFileName = Path.Combine(folderName, elementName);
            wplFileName = Path.ChangeExtension(wplFileName, wizardExt);
            // Replaces any previously loaded instance. Everything below writes to this new file
            // object.
            wplFile = new IniFile(wplFileName);

            // sections

            // Version
            UpdateSaveDate();
            wplFile.SetValue("Version", "Release", releaseNr);
            wplFile.SetValue("Version", "Date", saveDate);
            // Description

            // get element description
            string elementDesc = GetElementDescription();

            // save element description
            string[] delimStr = new string[] { "\r\n", "\n" };
            // Empty lines are dropped, so blank lines inside a description are lost. Stale
            // Description_n entries with a higher n than this save writes stay in the file but are
            // not read back, as the entry after the last written line is cleared.
            string[] strPart = elementDesc.Split(delimStr, StringSplitOptions.RemoveEmptyEntries);

            // For example, "A\r\n\r\nB" is written as Description_1 = A, Description_2 = B and
            // Description_3 as an empty entry.
            for (int i = 0; i < strPart.Length; i++)
            {
                wplFile.SetValue("Description", "Description_" + (i + 1).ToString(), strPart[i]);
            }
            // The empty entry after the last line is what stops the read loop in
            // ReadElementDescription.
            wplFile.SetValue("Description", "Description_" + (strPart.Length + 1).ToString(), "");

            // General
            wplFile.SetValue("General", "BorderBlockX", borderBlockX);
            wplFile.SetValue("General", "BorderBlockY", borderBlockY);
            wplFile.SetValue("General", "BorderHatchX", borderHatchX);
            wplFile.SetValue("General", "BorderHatchY", borderHatchY);
            wplFile.SetValue("General", "Textsize", textSize);

            // set field references
            UpdateRowCount();
            // UpdateRowCount only raises rowCount. Fields at rows 0 and 2 with rowCount 0 give
            // Rows = 3.
            wplFile.SetIntValue("General", "Rows", rowCount);

            // Only keys starting with "$*" get a display name entry in General. Other keys are
            // stored only through their Row section and their own section.
            foreach (PLLegField field in fields)
            {
                // save field entry
                if (field.fieldKey.StartsWith("$*")) { wplFile.SetValue("General", field.fieldKey, field.fieldName); };

                // save field values
                if (field.selected)
                {
                    // Each Row_n section maps a field key to its column index. ReadFields reads
                    // these sections back to restore selection and position.
                    string section = "Row_" + field.idxTop;
                    wplFile.SetIntValue(section, field.fieldKey, field.idxLeft);

                    wplFile.SetValue(field.fieldKey, "Prefix", field.prefix);
                    wplFile.SetValue(field.fieldKey, "Suffix", field.suffix);
                    wplFile.SetValue(field.fieldKey, "GroupNo", field.groupNo);
                    wplFile.SetValue(field.fieldKey, "CritNo", field.critNo);
                    wplFile.SetIntValue(field.fieldKey, "Justification", field.justification);

                    // Converts the grid cell to coordinates with a 133 by 43 cell and an offset of
                    // 3. Column 2, row 1 gives left 269 and top 46.
                    field.left = (field.idxLeft * 133) + 3;
                    field.top = (field.idxTop * 43) + 3;
                    wplFile.SetIntValue(field.fieldKey, "Left", field.left);
                    wplFile.SetIntValue(field.fieldKey, "Top", field.top);
                }
            }

            // save changes
            wplFile.Flush();
        }

        // file //

        internal void ReadFields(IniFile iniFile, bool readAll)
        {
            // skip if fields are not initialized
            if (fields == null) { return; }

            // init fields
            fields.Clear();
            // Starts at zero and stays zero unless readAll reads Rows. Without that value the row
            // loop below does nothing.
            rowCount = 0;

            // read fields if ini file is available
            if (iniFile != null)
            {
                // readAll is false for the message file, where only display names are wanted.
                if (readAll)
                {
                    releaseNr = iniFile.GetValue("Version", "Release");
                    saveDate = iniFile.GetValue("Version", "Date");

                    borderBlockX = iniFile.GetValue("General", "BorderBlockX");
                    borderBlockY = iniFile.GetValue("General", "BorderBlockY");
                    borderHatchX = iniFile.GetValue("General", "BorderHatchX");
                    borderHatchY = iniFile.GetValue("General", "BorderHatchY");

                    textSize = iniFile.GetValue("General", "Textsize");

                    rowCount = iniFile.GetIntValue("General", "Rows");
                }

                foreach (string fieldKey in fieldKeys)
                {
                    // get key
                    string fieldName = iniFile.GetValue("General", fieldKey); ;
                    // An empty entry falls back to the key itself as the display name.
                    if (fieldName == "")
                    {
                        fieldName = fieldKey;
                    }
                    PLLegField field = new PLLegField(fieldKey, fieldName);

                    // get values
                    if (readAll)
                    {
                        field.prefix = iniFile.GetValue(fieldKey, "Prefix");
                        field.suffix = iniFile.GetValue(fieldKey, "Suffix");
                        field.groupNo = iniFile.GetValue(fieldKey, "GroupNo");
                        field.critNo = iniFile.GetValue(fieldKey, "CritNo");
                        field.justification = iniFile.GetIntValue(fieldKey, "Justification");
                        field.left = iniFile.GetIntValue(fieldKey, "Left");
                        field.top = iniFile.GetIntValue(fieldKey, "Top");
                        // With no row layout, every field starts selected. Otherwise all fields
                        // start unselected, and only those named in a Row section are selected
                        // below.
                        field.selected = (rowCount == 0);
                    }
                    fields.Add(field);
                }

                // add fields
                for (int row = 0; row < rowCount; row++)
                {
                    string section = "Row_" + row;

                    if (iniFile.HasSection(section))
                    {
                        string[] fieldLabels = iniFile.FindSection(section).GetKeys();

                        foreach (string fieldLabel in fieldLabels)
                        {
                            // A key that appears only in a row section becomes a new field with
                            // its key as its name. It is also appended to fieldKeys, so later
                            // ReadFields calls read it in the first loop too.
                            if (!fieldKeys.Contains(fieldLabel))
                            {
                                // create new field

                                // start data
                                fieldKeys.Add(fieldLabel);
                                string fieldName = fieldLabel;
                                PLLegField field = new PLLegField(fieldLabel, fieldName);
                                field.idxTop = row;
                                field.idxLeft = iniFile.GetIntValue(section, fieldLabel);
                                field.selected = true;

                                // get values
                                field.prefix = iniFile.GetValue(fieldLabel, "Prefix");
                                field.suffix = iniFile.GetValue(fieldLabel, "Suffix");
                                field.groupNo = iniFile.GetValue(fieldLabel, "GroupNo");
                                field.critNo = iniFile.GetValue(fieldLabel, "CritNo");
                                field.justification = iniFile.GetIntValue(fieldLabel, "Justification");
                                field.left = iniFile.GetIntValue(fieldLabel, "Left");
                                field.top = iniFile.GetIntValue(fieldLabel, "Top");

                                // add to list
                                fields.Add(field);
                            }
                            else
                            {
                                // add reference to existing field
                                foreach (PLLegField field in fields)
                                {
                                    // If one key appears in several rows, later rows overwrite
                                    // earlier ones, so the field keeps the highest row's position.
                                    if (field.fieldKey == fieldLabel)
                                    {
                                        field.idxTop = row;
                                        field.idxLeft = iniFile.GetIntValue(section, fieldLabel);
                                        field.selected = true;
                                    }

                                }
                            }
                        }
                    }

                }
            }
            else
            {
                // No file: the ten built-in keys are paired with their default names, with no
                // layout values set.
                fields.Add(new PLLegField(keyPLLegCount, fieldPLLegCount));
                fields.Add(new PLLegField(keyPLLegPicture, fieldPLLegPicture));
                fields.Add(new PLLegField(keyPLLegPosition, fieldPLLegPosition));
                fields.Add(new PLLegField(keyPLLegName, fieldPLLegName));
                fields.Add(new PLLegField(keyPLLegQuality, fieldPLLegQuality));
                fields.Add(new PLLegField(keyPLLegPrize, fieldPLLegPrize));
                fields.Add(new PLLegField(keyPLLegSort, fieldPLLegSort));
                fields.Add(new PLLegField(keyPLLegType, fieldPLLegType));
                fields.Add(new PLLegField(keyPLLegDensity, fieldPLLegDensity));
                fields.Add(new PLLegField(keyPLLegShort, fieldPLLegShort));
            }
        }

        /// <summary>
        /// Joins Description_1, Description_2 and so on with "\r\n" until the first entry that
        /// reads as an empty string. Entries A, B and then an empty entry give "A\r\nB". With no
        /// file loaded, the result is an empty string.
        /// </summary>
        protected string ReadElementDescription()
        {
            string elementDesc = "";

            // read element description if ini file is available
            if (wplFile != null)
            {
                // first description line
                int lineCount = 1;
                string elementDescLine = wplFile.GetValue("Description", "Description_" + lineCount.ToString());

                while (elementDescLine != "")
                {
                    if (lineCount == 1)
                    {
                        elementDesc = elementDescLine;
                    }
                    else
                    {
                        elementDesc = elementDesc + "\r\n" + elementDescLine;
                    }

                    lineCount++;
                    elementDescLine = wplFile.GetValue("Description", "Description_" + lineCount.ToString());
                }
            }

            return elementDesc;
        }

        /// <summary>
        /// Writes Description_n entries from the given text, the same way SaveDescription does, but
        /// only when a file is loaded. It writes no closing empty entry and does not flush.
        /// </summary>
        protected void SaveElementDescription(string pDescription)
        {
            // save element description if ini file is available
            if (wplFile != null)
            {
                // save element description
                string[] delimStr = new string[] { "\r\n", "\n" };
                string[] strPart = pDescription.Split(delimStr, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < strPart.Length; i++)
                {
                    wplFile.SetValue("Description", "Description_" + (i + 1).ToString(), strPart[i]);
                }
            }
        }

        /// <summary>
        /// A loaded .wpl counts as a valid element path. Otherwise the base class's check decides.
        /// </summary>
        internal override bool CheckElementFilePath()
        {
            return ((wplFile != null) || (base.CheckElementFilePath()));
        }

        /// <summary>
        /// Sets rowCount to one more than the largest idxTop when that is higher, and never lowers
        /// it.
        /// </summary>
        internal void UpdateRowCount()
        {
            foreach (PLLegField field in fields)
            {
                if (field.idxTop >= rowCount) { rowCount = field.idxTop + 1; };
            }
        }

        /// <summary>
        /// Builds the year followed by a two-digit month and day, padding single digits with a
        /// zero: month 3 and day 7 become "0307" after the year.
        /// </summary>
        internal void UpdateSaveDate()
        {
            DateTime dtActual = DateTime.Now;
            saveDate = dtActual.Year.ToString();
            if (dtActual.Month.ToString().Length < 2) { saveDate += "0"; };
            saveDate += dtActual.Month.ToString();
            if (dtActual.Day.ToString().Length < 2) { saveDate += "0"; };
            saveDate += dtActual.Day.ToString();
        }

        /// <summary>
        /// Finishing the wizard means writing the .wpl file and the folder description.
        /// </summary>
        protected override void OnClickFinish(object sender, EventArgs e)
        {
            // save description
            SaveDescription();
        }

        // help //

        internal override void btnHelp_Click(object sender, EventArgs e)
        {
            // Any exception from the help call is caught and reported in a message box titled with
            // the product name.
            try
            {
                // help key
                ARXCallPLLeg.Manager_CB_GetHelp("wizard");
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("HelpKey [PLLegMan] - 'wizard' not found.", 
                    msg.msgProductName, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);
            }
        }
    }
}
