/*
 * Loads an INI-style text file into memory and lets callers read and change values by section and
 * key, then writes the whole model back with Flush. Refresh sorts each line into the header
 * comments, a new Section, or the current Section's entries. Flush rebuilds the file from these
 * two collections. Section names are compared case-insensitively with the current culture.
 * FindSection creates any section it cannot find, so most getters and setters here add an empty
 * section for an unknown name. The encoding is Encoding.GetEncoding(0) unless the caller passes
 * one.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;


namespace SYBETO.IO.IniFile
{
	public class IniFile
	{
		public string FileName;

		/// <summary>
		/// Lines read before the first section header; Flush writes them ahead of all sections.
		/// </summary>
		private System.Collections.Specialized.StringCollection comments;
		public System.Collections.Specialized.StringCollection Comments {
            get { return comments; }
        }
		/// <summary>
		/// Prefixes that mark a line inside a section as a comment; lines before any header go to
		/// comments without this check.
		/// </summary>
		private System.Collections.Specialized.StringCollection commentChars;
		public System.Collections.Specialized.StringCollection CommentChars {
            get { return commentChars; }
        }
		/// <summary>
		/// Sections kept in file order; duplicate headers in the file become separate entries,
		/// because Refresh does not merge them.
		/// </summary>
		private List<Section> sections;

		public Section[] GetSections()
		{
			Section[] secArray = new Section[sections.Count];
			int i = 0;
			foreach (Section sec in sections) {
				secArray[i] = sec;
				i++;
			}

			return secArray;
		}

		public string[] GetSectionNames()
		{
			string[] names = new string[sections.Count];
			int i = 0;
			foreach (Section sec in sections) {
				names[i] = sec.Name;
				i++;
			}
			return names;
		}

		private Encoding encoding;

		public IniFile() {
			Initialize();
		}

		/// <summary>
		/// Reads the file at once; a missing file leaves an empty model but keeps FileName, so a
		/// later Flush creates the file.
		/// </summary>
		public IniFile(string fileName) {
			Initialize();
			FileName = fileName;
			Refresh();
		}

		public IniFile(string fileName, Encoding encoding) {
			Initialize();
            FileName = fileName;
            this.encoding = encoding;
            Refresh();
		}

		private void Initialize()
		{
			FileName = "";
			commentChars = new System.Collections.Specialized.StringCollection();
			commentChars.AddRange(new string[] {
				";",
				"//",
				"#"
			});
			comments = new System.Collections.Specialized.StringCollection();
			sections = new List<Section>();
			encoding = Encoding.GetEncoding(0);
		}

        public void ClearContent()
        {
            comments.Clear();
            sections.Clear();
        }

		/// <summary>
		/// Clears every section with a matching name, not only the first, since duplicates can
		/// exist.
		/// </summary>
		public void ClearSection(string Name)
		{
			for (int i = 0; i < sections.Count; i++) {
				if (sections[i].Name.Equals(Name, StringComparison.CurrentCultureIgnoreCase)) {
					sections[i].RemoveAllValues();
				}
			}
		}

		///<summary>
		///Clears out the underlying component
		///</summary>
		public void Dispose()
		{
			// After this, comments and sections are null, so any further call on this object
			// throws NullReferenceException.
			comments.Clear();
			comments = null;
			sections.Clear();
			sections = null;
		}
		///<summary>
		///Reinitializes the IniFile by reading it in again, discarding any unsaved changes.
		///</summary>
		public bool Refresh()
		{
			// Clearing comes before the checks, so a false return leaves an empty model rather
			// than stale data.
			comments.Clear();
			sections.Clear();
            
			//Make sure we have a file.
			if (string.IsNullOrEmpty(this.FileName)) {
				return false;
			}
			//If the file doesn't exist, there is nothing to read
			if (!File.Exists(this.FileName)) {
				return false;
			}

			//Start reading...
			TextReader txtReader = new StreamReader(FileName, encoding);
            
            	string tempLine = null;
			Section tempSec = null;
			while ((tempLine = txtReader.ReadLine()) != null) {
				tempLine = tempLine.Trim();
				// Short lines, blank ones included, are kept verbatim as comments so Flush can
				// reproduce them; "a=1" has length 3 and is parsed, while "a=" is stored as a
				// comment.
				if (tempLine.Length < 3) {
					if (tempSec == null) {
						comments.Add(tempLine);
					} else {
						tempSec.AddString(";", tempLine);
					}
				} else if (tempLine[0] == '[' && tempLine[tempLine.Length - 1] == ']') {
					// A section is stored only when the next header arrives, which is why the last
					// one is added after the loop.
					if (tempSec != null) {
						sections.Add(tempSec);
					}
					tempSec = new Section(tempLine.Substring(1, tempLine.Length - 2));
				} else if (tempSec == null) {
					comments.Add(tempLine);
				} else {
					bool isComment = false;
					for (int i = 0; i < commentChars.Count; i++) {
						if (tempLine.StartsWith(commentChars[i])) {
							tempSec.AddString(";", tempLine);
							isComment = true;
							break;
						}
					}
					if (!isComment) {
						// j < 1 covers both a missing '=' (-1) and an empty key (0), and both are
						// kept as comment lines. Only the first '=' splits, so "w = a=b" gives key
						// "w" and value "a=b".
						int j = tempLine.IndexOf('=');
						if (j < 1) {
							tempSec.AddString(";", tempLine);
						} else {
							string key = tempLine.Substring(0, j).Trim();
							string value = tempLine.Substring(j + 1).Trim();

							tempSec.AddString(key, value);
						}
					}
				}
			}
			if (tempSec != null) {
                sections.Add(tempSec);
            }

			txtReader.Close();
			txtReader.Dispose();
			txtReader = null;

			return true;
		}

		/// <summary>
		///Writes the inifile in memory back out to disk.  Does NOT call Refresh.
		///</summary>
		public bool Flush()
		{
			if (string.IsNullOrEmpty(this.FileName)) {
				return false;
			}
			TextWriter txtWriter = null;
			try {
				// Only a failure to open is caught; the file is overwritten, and write errors
				// propagate to the caller.
				txtWriter = new StreamWriter(FileName, false, encoding);
			} catch {
				return false;
			}
			
			for (int i = 0; i < comments.Count; i++) {
				txtWriter.WriteLine(comments[i]);
			}
			for (int i = 0; i < sections.Count; i++) {
				txtWriter.WriteLine("[" + sections[i].Name + "]");
				string[] lines = sections[i].GetLines();
				for (int j = 0; j < lines.Length; j++) {
					txtWriter.WriteLine(lines[j]);
				}
			}
			txtWriter.Close();
            txtWriter.Dispose();
            txtWriter = null;

			return true;
		}

		public bool HasSection(string Name)
		{
			for (int i = 0; i < sections.Count; i++) {
				if (sections[i].Name.Equals(Name, StringComparison.CurrentCultureIgnoreCase)) {
					return true;
				}
			}
			return false;
		}

		public Section FindSection(string Name)
		{
			for (int i = 0; i < sections.Count; i++) {
				if (sections[i].Name.Equals(Name, StringComparison.CurrentCultureIgnoreCase)) {
					return sections[i];
				}
			}
			// An unknown name is appended as an empty section, so a later Flush writes its header.
			Section sec = new Section(Name);
			sections.Add(sec);
			return sec;
		}

		public string GetValue(string Section, string Key)
		{
            return this.FindSection(Section).GetValue(Key);
		}

		public string GetValue(string Section, string Key, string defaultValue, bool displayWarning)
		{
            string value = this.FindSection(Section).GetValue(Key);
            // An empty value counts as missing; the warning shows the default that is returned.
            if (value != "")
                return value;
            else
            {
                if (displayWarning)
                {
                    MessageBox.Show(Key + " = " + defaultValue, "Message not found",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return defaultValue;
            }
		}

		/// <summary>
		/// Returns 0 when found and 1 when missing. On a miss outValue is left as passed, so it
		/// acts as the default and appears in the warning.
		/// </summary>
		public int GetValue(string Section, string Key, ref string outValue, bool displayWarning)
		{
            string value = this.FindSection(Section).GetValue(Key);
            if (value != "")
            {
				// The two characters backslash and n become a line break, so "A\nB" in the file
				// yields two lines.
				outValue = value.Replace("\\n", "\n");
                return 0;
            }
            else
            {
                if (displayWarning)
                {
                    MessageBox.Show(Key + " = " + outValue, "Message not found",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return 1;
            }

		}

		public void RemoveValue(string Section, string Key)
		{
			// Checking first stops FindSection from creating a section just to remove a key from
			// it.
			if (this.HasSection(Section))
            this.FindSection(Section).RemoveValue(Key);
		}

		public void SetValue(string Section, string Key, string Value)
		{
			this.FindSection(Section).SetValue(Key, Value);
		}

		public int GetIntValue(string Section, string Key)
		{
			return this.FindSection(Section).GetIntValue(Key);
		}

		public void SetIntValue(string Section, string Key, int Value)
		{
            this.FindSection(Section).SetIntValue(Key, Value);
		}

		public double GetDoubleValue(string Section, string Key)
		{
            return this.FindSection(Section).GetDoubleValue(Key);
		}

		public void SetDoubleValue(string Section, string Key, double Value)
		{
            this.FindSection(Section).SetDoubleValue(Key, Value);
		}

		public bool GetBoolValue(string Section, string Key)
		{
			return this.FindSection(Section).GetBoolValue(Key);
		}

		public void SetBoolValue(string Section, string Key, bool Value)
		{
			this.FindSection(Section).SetBoolValue(Key, Value);
		}
	}
}
