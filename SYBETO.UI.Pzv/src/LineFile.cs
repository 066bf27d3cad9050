/*
 * Holds a text file in memory as a list of trimmed lines that can be read, changed, inserted or
 * removed by zero-based index and written back. Refresh reloads the list from FileName, and Flush
 * overwrites the file with the current list using the same encoding. Edits only touch memory until
 * Flush is called.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Specialized;

namespace SYBETO.UI.Pzv
{
    //------------------------
    // Class LineFile
    //------------------------
    public class LineFile
    {
        /// <summary>
        /// An empty name makes both Refresh and Flush return false without touching the disk.
        /// </summary>
        public string FileName;
        StringCollection lines;
        Encoding encoding;

        //------------------------
        public LineFile()
        {
            Initialize();
        }

        //------------------------
        public LineFile(string fileName)
        {
            Initialize();
            FileName = fileName;
            Refresh();
        }

        //------------------------
        public LineFile(string fileName, Encoding encoding)
        {
            Initialize();
            FileName = fileName;
            this.encoding = encoding;
            Refresh();
        }

        //------------------------
        void Initialize()
        {
            FileName = "";
            lines = new StringCollection();
            // Used for both reading and writing unless the two-argument constructor replaces it.
            encoding = Encoding.Default;
        }

        //------------------------
        public void ClearContent()
        {
            lines.Clear();
        }

        //------------------------
        public void Dispose()
        {
            lines.Clear();
            lines = null;
        }

        //------------------------
        public bool Refresh()
        {
            // The list is cleared before the checks, so a missing file leaves the content empty
            // and returns false.
            lines.Clear();
            if (string.IsNullOrEmpty(FileName))
            {
                return false;
            }
            if (!File.Exists(FileName))
            {
                return false;
            }
            TextReader txtReader = new StreamReader(FileName, encoding);
            string lineText = null;
            while ((lineText = txtReader.ReadLine()) != null)
            {
                // Leading and trailing whitespace is removed, so a later Flush does not reproduce
                // the original indentation.
                lineText = lineText.Trim();
                lines.Add(lineText);
            }
            txtReader.Close();
            txtReader.Dispose();
            txtReader = null;
            return true;
        }

        //------------------------
        public bool Flush()
        {
            if (string.IsNullOrEmpty(FileName))
            {
                return false;
            }
            TextWriter txtWriter = null;
            try
            {
                // Only opening the file is guarded; if it cannot be created, false is returned.
                // The second argument false replaces the file instead of appending to it.
                txtWriter = new StreamWriter(FileName, false, encoding);
            }
            catch
            {
                return false;
            }
            for (int i = 0; i < lines.Count; i++)
            {
                // WriteLine ends every line, including the last, with a line break.
                txtWriter.WriteLine(lines[i]);
            }
            txtWriter.Close();
            txtWriter.Dispose();
            txtWriter = null;
            return true;
        }

        //------------------------
        public int GetLineCount()
        {
            return lines.Count;
        }

        //------------------------
        public string GetLine(int lineNr)
        {
            if (lineNr >= 0 && lineNr < lines.Count)
            {
                return lines[lineNr];
            }
            // An out-of-range index gives an empty string rather than an exception, so it cannot
            // be told apart from an existing empty line.
            return "";
        }

        //------------------------
        public void SetLine(int lineNr, string lineText)
        {
            // Negative indexes are ignored. Beyond the end the list is padded with empty lines:
            // with 2 lines, SetLine(4, "x") adds indexes 2 to 4 and then sets index 4, giving 5
            // lines.
            if (lineNr >= 0)
            {
                while (lineNr >= lines.Count)
                {
                    lines.Add("");
                }
                lines[lineNr] = lineText;
            }
        }

        //------------------------
        public void InsertLine(int lineNr, string lineText)
        {
            if (lineNr >= 0)
            {
                // Pads only up to the index, which Insert then accepts as the end position: with 2
                // lines, InsertLine(4, "x") adds indexes 2 and 3 and appends "x" as the fifth
                // line.
                while (lineNr > lines.Count)
                {
                    lines.Add("");
                }
                lines.Insert(lineNr, lineText);
            }
        }

        //------------------------
        public void RemoveLine(int lineNr)
        {
            // No range check here; StringCollection.RemoveAt throws ArgumentOutOfRangeException
            // for an invalid index.
            lines.RemoveAt(lineNr);
        }

        //------------------------
        public void AddLine(string lineText)
        {
            lines.Add(lineText);
        }

        //------------------------
        public void RemoveAllLines()
        {
            lines.Clear();
        }
    }
}
