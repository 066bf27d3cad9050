using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using System.Windows.Forms;
using System.Collections.Specialized;

namespace SYBETO.IO.IniFile
{
    /**
     *\brief Verarbeitet alle Klassen innhalb der gesamten INI-Datei
    */
    public class IniFile
    {
        public string FileName;
        private StringCollection comments;
        private StringCollection commentChars;
        private List<Section> sections;
        private Encoding encoding;

        /// <summary>
        /// Access to comments at the beginning of the file.
        /// </summary>
        public StringCollection Comments
        {
            get
            {
                return comments;
            }
        }

        /// <summary>
        /// Access to comment chars at the beginning of the comment lines.
        /// </summary>
        public StringCollection CommentChars
        {
            get
            {
                return commentChars;
            }
        }

        /// <summary>
        /// Returns all sections as array.
        /// </summary>
        public Section[] GetSections()
        {
            // Copies the list into a new array, so callers can't add or remove sections through
            // the result; the Section objects are shared, so changes to one still reach this file.
            Section[] ret = new Section[sections.Count];
            int i = 0;
            foreach (Section s in sections)
            {
                ret[i] = s;
                i++;
            }
            return ret;
        }

        /// <summary>
        /// Returns the names of all existing sections.
        /// </summary>
        /// <returns></returns>
        public string[] GetSectionNames()
        {
            // Names come out in file order. Duplicate section headers in the file give duplicate
            // names here, because Refresh adds every header as its own section.
            string[] ret = new string[sections.Count];
            int i = 0;
            foreach (Section s in sections)
            {
                ret[i] = s.Name;
                i++;
            }
            return ret;
        }

        /// <summary>
        /// Init without file name.
        /// </summary>
        public IniFile()
        {
            Initialize();
        }

        /// <summary>
        /// Init with filename and refresh it.
        /// </summary>
        /// <param name="fileName"></param>
        public IniFile(string fileName)
        {
            Initialize();

            // Initialize local data.
            FileName = fileName;

            // Force refresh.
            Refresh();
        }

        /// <summary>
        /// Init with filename and refresh it with specified codingpage.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="encoding">The encoding to be used.</param>
        public IniFile(string fileName, Encoding encoding)
        {
            Initialize();

            // Initialize local data.
            FileName = fileName;
            this.encoding = encoding;

            // Force refresh.
            Refresh();
        }

        /// <summary>
        /// Inits the local vars.
        /// </summary>
        private void Initialize()
        {
            // Init members.
            FileName = "";
            commentChars = new StringCollection();
            // Only lines inside a section are tested against these prefixes. Lines before the
            // first section are kept as file comments whatever they start with.
            commentChars.AddRange(new string[] { ";", "//", "#" });	// Microsoft IniFile uses only ';'.
            comments = new StringCollection();
            sections = new List<Section>();
            // Encoding.GetEncoding(0) is the system's ANSI code page. The same encoding is used
            // for reading and writing, so a file saved by another program in a different encoding
            // may not read back correctly.
            encoding = Encoding.GetEncoding(0);	// Default ANSI codepage. Some say UTF-8 should be the default.
        }

        /// <summary>
        /// Clear all comments and sections from the inifile object.
        /// Does not flush.
        /// </summary>
        public void ClearContent()
        {
            comments.Clear();
            sections.Clear();
        }

        /// <summary>
        /// Make a section empty.
        /// Does not flush.
        /// </summary>
        /// <param name="Name">Name of the section.</param>
        public void ClearSection(string Name)
        {
            for (int i = 0; i < sections.Count; i++)
            {
                if (sections[i].Name.Equals(Name, StringComparison.CurrentCultureIgnoreCase))
                {
                    sections[i].RemoveAllValues();
                }
            }
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
            // After this call both collections are null, so any further use of this object,
            // Refresh and Flush included, throws NullReferenceException.
            comments.Clear();
            comments = null;
            sections.Clear();
            sections = null;
        }

        /// <summary>
        /// Reloads the whole file.
        /// </summary>
        public bool Refresh()
        {
            // Clear current content.
            comments.Clear();
            // The old content is dropped before the file checks. A missing file or empty FileName
            // therefore leaves the object empty, not unchanged.
            sections.Clear();

            if (string.IsNullOrEmpty(FileName))
            {
                return (false);
            }

            // Does file exist?
            if (!File.Exists(FileName))
            {
                return (false);
            }

            // Open file.
            TextReader reader = new StreamReader(FileName, encoding);

            string Line = null;
            Section currentSection = null;

            while ((Line = reader.ReadLine()) != null)
            {
                Line = Line.Trim();

                // Any trimmed line shorter than three characters counts as a comment, so "[a]" is
                // the shortest section header. A short key/value pair such as "a=" becomes a
                // comment too, and is written back as a comment line under ";" by Flush.
                if (Line.Length < 3)	// Line with a few characters: It is a comment.
                {
                    if (currentSection == null)
                    {
                        comments.Add(Line);	// Comment at file beginning.
                    }
                    else
                    {
                        currentSection.AddString(";", Line);	// Comment within a section.
                    }
                }
                else if (Line[0] == '[' && Line[Line.Length - 1] == ']') // Found section.
                {
                    // Add current section to section list.
                    if (currentSection != null)
                    {
                        // A section is added to the list only when the next header appears, or
                        // after the loop ends. This keeps the sections in file order.
                        sections.Add(currentSection);
                    }

                    // Create new section with its name.
                    currentSection = new Section(Line.Substring(1, Line.Length - 2));
                }
                else
                {
                    // Before a section: Line is a comment.
                    if (currentSection == null)
                    {
                        comments.Add(Line);
                        continue;
                    }

                    // Is line a comment with any comment char.
                    bool isComment = false;
                    for (int i = 0; i < commentChars.Count; i++)
                    {
                        if (Line.StartsWith(commentChars[i]))
                        {
                            currentSection.AddString(";", Line);
                            isComment = true;
                            break;
                        }
                    }

                    if (isComment)
                    {
                        continue;
                    }

                    // Find '=' char within the string.
                    int pos = Line.IndexOf('=');

                    // pos == 0 means a line such as "=value" with an empty key, and it is kept as
                    // a comment rather than a value. Only the first '=' splits the line, so the
                    // value may itself contain '='.
                    if (pos < 1)
                    {
                        currentSection.AddString(";", Line);  // Line with no '=' is a comment.
                        continue;
                    }

                    // Not a comment: Get key/value pair.
                    string name = Line.Substring(0, pos).Trim();
                    string val = Line.Substring(pos + 1).Trim();

                    currentSection.AddString(name, val);

                }// Line loop.
            }

            // Anything left open?
            if (currentSection != null)
            {
                sections.Add(currentSection);
            }

            // Close file.
            reader.Close();
            reader.Dispose();
            reader = null;

            return (true);
        }

        /// <summary>
        /// Flushes rest buffers to disk, if neccessary.
        /// </summary>
        public bool Flush()
        {
            // Anything to do?
            if (string.IsNullOrEmpty(FileName))
            {
                return (false);
            }

            // Open file for writing.
            TextWriter writer = null;

            try
            {
                // The file is truncated as soon as this succeeds. If a later write throws, the
                // file is left partly written and the writer is not closed.
                writer = new StreamWriter(FileName, false, encoding);
            }
            catch
            {
                return (false);	// Can not write file.
            }

            // Write comments first.
            for (int i = 0; i < comments.Count; i++)
            {
                // File-level comments are written as they are, while comments inside a section are
                // written from the section's own lines. Because Refresh trims each line,
                // indentation is lost after a round trip.
                writer.WriteLine(comments[i]);
            }

            // Write sections and contents.
            for (int i = 0; i < sections.Count; i++)
            {
                // Names are written exactly as held. Sections are matched case-insensitively, so
                // two names that differ only in case are never created through FindSection.
                writer.WriteLine("[" + sections[i].Name + "]");

                // Write section content.
                string[] lines = sections[i].GetLines();
                for (int j = 0; j < lines.Length; j++)
                {
                    writer.WriteLine(lines[j]);
                }
            }

            // Close writer and exit.
            writer.Close();
            writer.Dispose();
            writer = null;
            return (true);
        }

        /// <summary>
        /// Determines, if a section with specified name exists.
        /// </summary>
        /// <param name="Name">Name of section.</param>
        public bool HasSection(string Name)
        {
            for (int i = 0; i < sections.Count; i++)
            {
                if (sections[i].Name.Equals(Name, StringComparison.CurrentCultureIgnoreCase))
                {
                    return (true);
                }
            }
            return (false);
        }

        /// <summary>
        /// Gets a specified section by its name.
        /// Adds a new section with the specified name, if it does not exist.
        /// </summary>
        /// <param name="Name">Name of section.</param>
        public Section FindSection(string Name)
        {
            // This lookup has a side effect: it never returns null, and asking for a missing
            // section adds an empty one, which Flush will then write. Use HasSection for a check
            // that leaves the file unchanged.
            int i;
            for (i = 0; i < sections.Count; i++)
            {
                if (sections[i].Name.Equals(Name, StringComparison.CurrentCultureIgnoreCase))
                {
                    return (sections[i]);
                }
            }

            // Make sure a new section is created.
            Section newsct = new Section(Name);
            sections.Add(newsct);
            return newsct;
        }

        /// <summary>
        /// Get a value from the section with the specified name.
        /// Key and section name are not case sensitive.
        /// </summary>
        /// <param name="Section">Name of section.</param>
        /// <param name="Key">Key name.</param>
        public string GetValue(string Section, string Key)
        {
            // Reading a missing section adds it as an empty section, which is written on the next
            // Flush.
            return (FindSection(Section).GetValue(Key));
        }

        /// <summary>
        /// Get a value from the section with the specified name.
        /// Key and section name are not case sensitive.
        /// If key was not found, takes the default value and display optionally a warning.
        /// </summary>
        /// <param name="Section">Name of section.</param>
        /// <param name="Key">Key name.</param>
        /// <param name="defaultValue">Default value to take if key was not found.</param>
        /// <param name="displayWarning">Output a warning, if key was not found.</param>
        public string GetValue(string Section, string Key, string defaultValue, bool displayWarning = false)
        {
            string value = FindSection(Section).GetValue(Key);
            // Reads an empty value the same as a missing key, so an empty value also returns the
            // default and shows the warning.
            if (value != "")
            {
                return (value);
            }

            if (displayWarning)
            {
                MessageBox.Show(Key + " = " + defaultValue, "Message not found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return (defaultValue);
        }

        /// <summary>
        /// This method reads a string from a configuration file.
        /// </summary>
        /// <param name="Section">Name of section.</param>
        /// <param name="Key">Key name.</param>
        /// <param name="outValue">String handle for the value.</param>
        /// <param name="displayWarning">if set to <c>true</c> [display warning].</param>
        /// <returns>int value type</returns>
        public int GetValue(string Section, string Key, ref string outValue, bool displayWarning)
        {
            string value = FindSection(Section).GetValue(Key);
            if (value != "")
            {
                // Turns the two-character sequence "\n" stored in the file into a real line break.
                // Returns 0 when found and 1 when missing; on 1, outValue keeps what the caller
                // passed in.
                outValue = value.Replace("\\n", "\n");
                return (0);
            }

            if (displayWarning)
            {
                MessageBox.Show(Key + " = " + outValue, "Message not found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return (1);
        }

        /// <summary>
        /// This Metode Remove a value from the inifile
        /// </summary>
        /// <param name="Section">Name of section.</param>
        /// <param name="Key">Key name.</param>
        public void RemoveValue(string Section, string Key)
        {
            // Checks first so that removing a value never adds the section as FindSection would.
            if (HasSection(Section))
            {
                FindSection(Section).RemoveValue(Key);
            }
        }

        /// <summary>
        /// Sets a value in the specified section.
        /// Key and section name are not case sensitive.
        /// Used apostrophes in the values work.
        /// </summary>
        /// <param name="Section">Name of section.</param>
        /// <param name="Key">Key name.</param>
        /// <param name="Value">Value to set.</param>
        public void SetValue(string Section, string Key, string Value)
        {
            FindSection(Section).SetValue(Key, Value);
        }

        /// <summary>
        /// Gets a value from the specified section and tries to convert it to an int.
        /// If conversion fails, returns 0.
        /// </summary>
        /// <param name="Section">Name of section.</param>
        /// <param name="Key">Key name.</param>
        /// <returns>value as int.</returns>
        public int GetIntValue(string Section, string Key)
        {
            return (FindSection(Section).GetIntValue(Key));
        }

        /// <summary>
        /// Sets an int value to the specified section and key.
        /// </summary>
        /// <param name="Section">Name of section.</param>
        /// <param name="Key">Key name.</param>
        /// <param name="Value">Integer value to set.</param>
        public void SetIntValue(string Section, string Key, int Value)
        {
            FindSection(Section).SetIntValue(Key, Value);
        }

        /// <summary>
        /// Gets a value from the specified section and tries to convert it to a double.
        /// If conversion fails, returns 0.
        /// </summary>
        /// <param name="Section">Name of section.</param>
        /// <param name="Key">Key name.</param>
        /// <returns>Value as double.</returns>
        public double GetDoubleValue(string Section, string Key)
        {
            return (FindSection(Section).GetDoubleValue(Key));
        }

        /// <summary>
        /// Sets a double value to the specified section and key.
        /// </summary>
        /// <param name="Section">Name of section.</param>
        /// <param name="Key">Key name.</param>
        /// <param name="Value">Double value to set.</param>
        public void SetDoubleValue(string Section, string Key, double Value)
        {
            FindSection(Section).SetDoubleValue(Key, Value);
        }

        /// <summary>
        /// Get a bool value from the specified section.
        /// </summary>
        /// <param name="Section">Name of section.</param>
        /// <param name="Key">Key name.</param>
        /// <returns>Value as bool.</returns>
        public bool GetBoolValue(string Section, string Key)
        {
            return (FindSection(Section).GetBoolValue(Key));
        }

        /// <summary>
        /// Get a bool value from the specified section.
        /// Returns default value, if Key was not found.
        /// </summary>
        /// <param name="Section">Name of section.</param>
        /// <param name="Key">Key name.</param>
        /// <param name="Default">Default value as bool.</param>
        /// <returns>Value as bool.</returns>
        public bool GetBoolValue(string Section, string Key, bool Default)
        {
            return (FindSection(Section).GetBoolValue(Key, Default));
        }

        /// <summary>
        /// Set a bool value to the specified section and key.
        /// </summary>
        /// <param name="Section">Name of section.</param>
        /// <param name="Key">Key name.</param>
        /// <param name="Value">Bool value to set.</param>
        public void SetBoolValue(string Section, string Key, bool Value)
        {
            FindSection(Section).SetBoolValue(Key, Value);
        }

    }// Class IniFile
}
