/*
 * Reads a text settings file into named sections of key/value lines, lets callers query and change
 * values, and writes everything back. IniContainer.Load walks the file and, at each header line,
 * builds an IniSection that reads its own lines from the same TextReader. IniSection.Read hands
 * back the next header line it stopped on, so Load can continue from it without reading ahead.
 * Lines before the first header go to the container's comments list. Save writes those lines
 * first, then every section in load order. Any lookup through the container creates the named
 * section if it is absent.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace SYBETO.ProfileManagement.Common
{
    /// <summary>
    /// 所有 key-value 放在 [section] ... [section] 中。
    /// *.ini 内容通过 IniSection 类管理。
    /// </summary>
    public class IniSection
    {
        /// <summary>
        /// One line of a section; the key ";" marks a blank or comment line, and Read always stores
        /// such lines with an empty value.
        /// </summary>
        class SectionEntry
        {
            public SectionEntry(string key, string value)
            {
                this.key = key;
                this.value = value;
            }

            public string Key
            {
                get { return key; }
                set { key = value; }
            }

            public string Value
            {
                get { return this.value; }
                set { this.value = value; }
            }

            private string key;
            private string value;
        }

        private List<string> commentChars;
        private string name;
        /// <summary>
        /// Kept in file order so that Write and GetLines reproduce the original line order.
        /// </summary>
        private List<SectionEntry> entries;

        public string Name {
            get {
                return name;
            }
            set {
                name = value;
            }
        }

        public IniSection()
        {
            Initialize();
        }

        public IniSection(string name)
        {
            Initialize();
            this.name = name;
        }

        /// <summary>
        /// With isRawString true, str is a whole header line such as "  [ Main ]  " and only the
        /// bracketed name, "Main", is kept.
        /// </summary>
        public IniSection(string str, bool isRawString)
        {
            Initialize();

            if (isRawString)
            {
                name = SectionNameSeparateFrom(str);
            }
            else
            {
                name = str;
            }
        }

        private void Initialize()
        {
            entries = new List<SectionEntry>(); // for keeping order
            // Read tests these against the untrimmed line, so an indented comment does not match
            // any of them.
            commentChars = new List<string>();
            commentChars.AddRange(new string[] { ";", "//", "#" });
        }

        /// <summary>
        /// Returns the first key that matches, ignoring case under the current culture, or null; if
        /// a key is duplicated, later copies are never reached.
        /// </summary>
        private SectionEntry FindKey(string Key)
        {
            foreach (SectionEntry entry in entries) {
                if (entry.Key.Equals(Key, StringComparison.CurrentCultureIgnoreCase)) {
                    return entry;
                }
            }
            return null;
        }

        /// <summary>
        /// The pattern is an unanchored, case-sensitive regex tested against each key, so "Path"
        /// also matches "PathX" and "MyPath"; keys with empty values are left out, and an invalid
        /// pattern returns an empty list.
        /// </summary>
        public List<string> GetValues(string keyPattern)
        {
            List<string> result = new List<string>();
            try {
                Regex regex = new Regex(keyPattern);
                foreach (SectionEntry entry in entries) {
                    if (regex.IsMatch(entry.Key)) {
                        if (!string.IsNullOrEmpty(entry.Value))
                        {
                            result.Add(entry.Value);
                        }
                    }
                }
            }
            catch (Exception) {
                result.Clear();
            }
            return result;
        }

        /// <summary>
        /// A missing key and a key with an empty value both return String.Empty, so use HasKey to
        /// tell them apart.
        /// </summary>
        public string GetValue(string Key)
        {
            SectionEntry found = FindKey(Key);
            if (found != null) {
                return found.Value;
            }
            return String.Empty;
        }

        /// <summary>
        /// New keys go after the last real key, so blank or comment lines at the end stay at the
        /// end; with entries [a, b, ;, ;] the scan stops at index 1 and the key is inserted at
        /// index 2.
        /// </summary>
        public void SetValue(string Key, string Value)
        {
            SectionEntry found = FindKey(Key);
            if (found != null) {
                found.Value = Value;
            }
            else {
                // insert string before first comment-line
                for (int i = entries.Count - 1; i >= 0; i--) {
                    if (entries[i].Key != ";") {
                        entries.Insert(i + 1, new SectionEntry(Key, Value));
                        return;
                    }
                }
                // append string to end
                entries.Add(new SectionEntry(Key, Value));
            }
        }

        public bool HasKey(string Key)
        {
            return !(FindKey(Key) == null);
        }

        /// <summary>
        /// Appends without checking for an existing key, so duplicates are possible.
        /// </summary>
        internal void AddString(string Key, string Value)
        {
            entries.Add(new SectionEntry(Key, Value));
        }

        /// <summary>
        /// Blank and comment entries yield their stored value, which is empty after Read, instead
        /// of "key=value".
        /// </summary>
        public string[] GetLines()
        {
            string[] Lines = new string[entries.Count];
            for (int i = 0; i < entries.Count; i++) {
                SectionEntry entry = entries[i];
                if (entry.Key == ";") {
                    Lines[i] = entry.Value;
                }
                else {
                    Lines[i] = entry.Key + "=" + entry.Value;
                }
            }

            return Lines;
        }

        /// <summary>
        /// Two passes: the first counts the non-comment entries to size the array, the second fills
        /// it in order.
        /// </summary>
        public string[] GetKeys()
        {
            int counter = 0;
            // count all non-commentary keys
            for (int i = 0; i < entries.Count; i++) {
                SectionEntry entry = entries[i];
                if (entry.Key != ";") {
                    counter++;
                }
            }
            // store them in array
            string[] Keys = new string[counter];
            int k = 0;
            for (int i = 0; i < entries.Count; i++) {
                SectionEntry entry = entries[i];
                if (entry.Key != ";") {
                    Keys[k] = entry.Key;
                    k++;
                }
            }
            return Keys;
        }

        public void SetIntValue(string Key, int Value)
        {
            SetValue(Key, Value.ToString());
        }

        /// <summary>
        /// Parsed with the current culture; a missing, empty or non-numeric value gives 0.
        /// </summary>
        public int GetIntValue(string Key)
        {
            int value = 0;
            int.TryParse(GetValue(Key), out value);

            return value;
        }

        /// <summary>
        /// Written with invariant formatting so that GetDoubleValue can read it back in any
        /// culture.
        /// </summary>
        public void SetDoubleValue(string Key, double Value)
        {
            SetValue(Key, Value.ToString(NumberFormatInfo.InvariantInfo));
        }

        /// <summary>
        /// The invariant format with AllowThousands reads "1,234.5" as 1234.5; a missing or bad
        /// value gives 0.0.
        /// </summary>
        public double GetDoubleValue(string Key)
        {
            NumberFormatInfo fmtInfo = (NumberFormatInfo)NumberFormatInfo.InvariantInfo.Clone();
            (fmtInfo as NumberFormatInfo).NumberDecimalSeparator = ".";
            double value = 0.0;
            double.TryParse(GetValue(Key), NumberStyles.Float | NumberStyles.AllowThousands, fmtInfo, out value);

            return value;
        }

        public void SetBoolValue(string Key, bool Value)
        {
            // bool.ToString writes "True" or "False", which bool.TryParse in GetBoolValue accepts.
            SetValue(Key, Value.ToString());
        }

        public bool GetBoolValue(string Key)
        {
            bool value = false;
            string str = GetValue(Key);
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }

            // some *.ini use "0 and 1" express boolean, 
            // but bool can't convert string("1"), so have this code
            if (!bool.TryParse(str, out value))
            {
                // Any non-zero integer gives true ("2" is true); text that is neither a bool nor
                // an integer gives 0 and so false.
                int iv = 0;
                int.TryParse(str, out iv);
                value = ((iv == 0) ? false : true);
            }
            return value;
        }

        /// <summary>
        /// Called with the header line already consumed; reads until the next header line or end of
        /// input and returns that header line, or null at end, for the caller to handle. Trimmed
        /// lines under 3 characters become blank entries. Lines that hold neither "=" nor a leading
        /// comment mark are dropped.
        /// </summary>
        public string Read(TextReader tr)
        {
            string line = string.Empty;
            string trimedLine = string.Empty;
            bool leave = false;
            bool firstLine = true;

            while (!leave) {

                if (line == null) {
                    leave = true;
                    break;
                }
                trimedLine = line.Trim();

                // line starts as the empty string, so this first pass only does the first real
                // read.
                if (firstLine) {
                    // header-line, skip
                    firstLine = false;
                    line = tr.ReadLine();
                }
                else if (trimedLine.Length < 3 && !firstLine) {
                    // empty-line
                    entries.Add(new SectionEntry(";", string.Empty));
                    line = tr.ReadLine();
                }
                else if (IsSectionHeader(trimedLine)) {
                    // next section found
                    leave = true;
                    break;
                }
                else if (trimedLine.Contains("=")) {
                    // key-value-line
                    string[] s = trimedLine.Split("=".ToCharArray(), 2);
                    // The split is at the first "=" of the trimmed line and neither side is
                    // trimmed, so "a = b" is stored as key "a " and value " b".
                    if (s.Length == 1) {
                        entries.Add(new SectionEntry(s[0], string.Empty));
                    }
                    else if (s.Length > 1) {
                        entries.Add(new SectionEntry(s[0], s[1]));
                    }
                    line = tr.ReadLine();
                }
                else {
                    // comment-line
                    bool found = false;
                    // Only a marker entry with an empty value is stored, so the comment text is
                    // lost.
                    foreach (string commentChar in commentChars) {
                        if (line.StartsWith(commentChar)) {
                            entries.Add(new SectionEntry(";", string.Empty));
                            found = true;
                            break;
                        }
                    }
                    line = tr.ReadLine();
                }
            } // while

            // The header line here is not consumed from the reader's point of view; the caller
            // must process it next.
            return line;
        }

        /// <summary>
        /// A key whose value is empty is written alone, without "=", and blank or comment entries
        /// come out as a lone ";".
        /// </summary>
        public void Write(TextWriter tw)
        {
            string line;

            tw.WriteLine("[" + name + "]");
            foreach (SectionEntry entry in entries) {
                line = entry.Key;
                if (!String.IsNullOrEmpty(entry.Value)) {
                    line += "=" + entry.Value;
                }
                tw.WriteLine(line);
            }
        }

        /// <summary>
        /// Needs one or more letters, digits, underscores or spaces in brackets, after optional
        /// whitespace; text after "]" is not checked, so "[Main] ; note" matches but "[my-sec]"
        /// does not. A null argument makes IsMatch throw, which is caught and returns false.
        /// </summary>
        public static bool IsSectionHeader(string str)
        {
            try
            {
                string pattern = @"^[\s ]{0,}[[][a-zA-Z0-9_\s]{1,}[]][\s]{0,}[/]{0,2}";
                Regex regex = new Regex(pattern);
                return regex.IsMatch(str);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Three passes narrow the text down: the first finds "[ My Sec ]" in the line, the second
        /// drops the brackets to get " My Sec ", and the third trims the outer whitespace to "My
        /// Sec". Inner spaces are kept. If no bracketed name is found, the result is String.Empty.
        /// </summary>
        public static string SectionNameSeparateFrom(string str)
        {
            string pattern = @"[[][a-zA-Z0-9_\s]{1,}[]]";
            Regex regex = new Regex(pattern);
            Match match = regex.Match(str);
            if (!match.Success)
            {
                return string.Empty;
            }

            // For "[A]" the optional group matches nothing and the result is "A".
            pattern = @"[^[]([a-zA-Z0-9_\s]*[^]])?";
            regex = new Regex(pattern);
            Match match2 = regex.Match(match.Value);
            if (!match2.Success)
            {
                return string.Empty;
            }

            pattern = @"[^\s]([a-zA-Z0-9_\s]*[^\s])?";
            regex = new Regex(pattern);
            Match match3 = regex.Match(match2.Value);
            if (!match3.Success)
            {
                return string.Empty;
            }

            return match3.Value;
        }
    }

    /// <summary>
    /// 实现 *.ini 文件管理
    /// </summary>
    public class IniContainer
    {
        private string name;
        public string FileName;
        /// <summary>
        /// Holds only the lines before the first section header, because once a header is seen each
        /// section's Read takes every line up to the next header.
        /// </summary>
        private StringCollection comments;
        private StringCollection commentChars;
        private List<IniSection> sections;
        private Encoding encoding;

        public string Name
        {
            get {
                return name;
            }
            set {
                name = value;
            }
        }

        public StringCollection Comments
        {
            get {
                return comments;
            }
        }

        public StringCollection CommentChars
        {
            get {
                return commentChars;
            }
        }

        /// <summary>
        /// The array is new, but its elements are the container's own section objects, so changes
        /// to them change the container.
        /// </summary>
        public IniSection[] GetSections()
        {
            IniSection[] sectionArray = new IniSection[sections.Count];
            int i = 0;
            foreach (IniSection section in sections) {
                sectionArray[i] = section;
                i++;
            }
            return sectionArray;
        }

        public string[] GetSectionNames()
        {
            string[] sectionArray = new string[sections.Count];
            int i = 0;
            foreach (IniSection section in sections) {
                sectionArray[i] = section.Name;
                i++;
            }
            return sectionArray;
        }

        public IniContainer()
        {
            Initialize();
        }

        private void Initialize()
        {
            commentChars = new StringCollection();
            commentChars.AddRange(new string[] { ";", "//", "#" });
            comments = new StringCollection();
            sections = new List<IniSection>();
            encoding = Encoding.GetEncoding(0); // System Default
        }

        /// <summary>
        /// Sets the lists to null, so any later Load, Save or lookup on this object throws
        /// NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            comments.Clear();
            comments = null;
            sections.Clear();
            sections = null;
        }

        /// <summary>
        /// Clears the current content before the path checks, so a false return still leaves the
        /// container empty. Errors from opening or reading the file are not caught here.
        /// </summary>
        public bool Load(string fileFN)
        {
            comments.Clear();
            sections.Clear();

            if (String.IsNullOrEmpty(fileFN)) {
                return false;
            }
            if (!File.Exists(fileFN)) {
                return false;
            }

            TextReader tr = new StreamReader(fileFN, encoding);
            string line = string.Empty;
            string trimedLine = string.Empty;
            IniSection section = null;
            bool leave = false;

            // line starts empty, so the first pass adds an empty string to comments and Save will
            // write it as a leading blank line.
            while (!leave) {
                if (line == null) {
                    leave = true;
                    break;
                }
                trimedLine = line.Trim();

                // Lines under 3 characters, including blank ones, are kept as comments with their
                // whitespace trimmed.
                if (trimedLine.Length < 3) {
                    // empty-line
                    comments.Add(trimedLine);
                    line = tr.ReadLine();
                }
                else if (IniSection.IsSectionHeader(trimedLine)) {
                    // section-header-line
                    if (section == null) {
                        // Sections with the same name are all kept; lookups find only the first
                        // one.
                        section = new IniSection(trimedLine, true);
                        // Read returns the next header or null, and the loop handles that value
                        // without another ReadLine.
                        line = section.Read(tr);
                        sections.Add(section);
                        section = null;
                    }
                    else {
                        line = tr.ReadLine();
                    }
                }
                else {
                    // comment-line
                    bool found = false;
                    // Lines outside any section that start with none of these marks are skipped
                    // and are not saved again.
                    foreach (string commentChar in commentChars) {
                        if (trimedLine.StartsWith(commentChar)) {
                            comments.Add(trimedLine);
                            found = true;
                            break;
                        }
                    }
                    if (found) {
                        line = tr.ReadLine();
                    }
                    else {
                        line = tr.ReadLine();
                    }
                }
            }

            tr.Close();
            tr.Dispose();
            tr = null;
            return true;
        }

        /// <summary>
        /// Overwrites the file with the container's encoding; only a failure to open the file
        /// returns false, and errors during writing are not caught here.
        /// </summary>
        public bool Save(string fileFN)
        {
            TextWriter tw = null;
            try {
                tw = new StreamWriter(fileFN, false, encoding);
            }
            catch {
                return false;
            }

            // save all comments first
            foreach (string comment in comments) {
                tw.WriteLine(comment);
            }

            // save all sections
            foreach (IniSection section in sections) {
                section.Write(tw);
            }

            // clean-up
            tw.Close();
            tw.Dispose();
            tw = null;
            return true;
        }

        public bool HasSection(string Name)
        {
            for (int i = 0; i < sections.Count; i++) {
                if (sections[i].Name.Equals(Name, System.StringComparison.CurrentCultureIgnoreCase)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Matches names ignoring case; if none matches, an empty section is appended and returned,
        /// so Save will then write it as a bare "[Name]" header.
        /// </summary>
        public IniSection FindSection(string Name)
        {
            for (int i = 0; i < sections.Count; i++) {
                if (sections[i].Name.Equals(Name, StringComparison.CurrentCultureIgnoreCase)) {
                    return sections[i];
                }
            }
            IniSection newSection = new IniSection(Name);
            sections.Add(newSection);
            return newSection;
        }

        /// <summary>
        /// FindSection never returns null, so an unknown sectionName adds an empty section and
        /// yields an empty list.
        /// </summary>
        public IList<string> GetValues(string sectionName, string pattern)
        {
            List<string> result = new List<string>();

            IniSection section = FindSection(sectionName);
            if (section != null) {
                List<string> list = section.GetValues(pattern);
                result.AddRange(list);
            }
            return result;
        }

        /// <summary>
        /// As with all the typed getters below, reading from an unknown section creates it and
        /// returns that type's default.
        /// </summary>
        public string GetValue(string Section, string Key)
        {
            return FindSection(Section).GetValue(Key);
        }

        public void SetValue(string Section, string Key, string Value)
        {
            FindSection(Section).SetValue(Key, Value);
        }

        public int GetIntValue(string Section, string Key)
        {
            return FindSection(Section).GetIntValue(Key);
        }

        public void SetIntValue(string Section, string Key, int Value)
        {
            FindSection(Section).SetIntValue(Key, Value);
        }

        public double GetDoubleValue(string Section, string Key)
        {
            return FindSection(Section).GetDoubleValue(Key);
        }

        public void SetDoubleValue(string Section, string Key, double Value)
        {
            FindSection(Section).SetDoubleValue(Key, Value);
        }

        public bool GetBoolValue(string Section, string Key)
        {
            return FindSection(Section).GetBoolValue(Key);
        }

        public void SetBoolValue(string Section, string Key, bool Value)
        {
            FindSection(Section).SetBoolValue(Key, Value);
        }
    }
}
