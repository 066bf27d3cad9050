using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace SYBETO.ProfileManagement.PersistentUnits
{
    /// <summary>
    /// Launch information container module
    /// </summary>
    public class StartupInfoSettings
    {
        private static StartupInfoSettings instance;

        private List<StartupInfoEntryType> entries;
        private XmlSerializer serializer;

        private StartupInfoRootType strtRoot;

        private StartupInfoSettings()
        {
        }

        /// <summary>
        /// Get instance
        /// </summary>
        /// <returns>StartupInfoSettings</returns>
        public static StartupInfoSettings GetInstance()
        {
            if (instance == null)
            {
                instance = new StartupInfoSettings();

                instance.entries = new List<StartupInfoEntryType>();
                instance.serializer = new XmlSerializer(typeof(StartupInfoRootType));

                instance.Load();
            }
            return instance;
        }

        /// <summary>
        /// Load file
        /// </summary>
        private void Load()
        {
            string fileName = LandcadSettings.GetInstance().UserRoot + "\\" + Environment.UserName + "\\StartupInfo.xml";

            if (!File.Exists(fileName))
            { return; }

            strtRoot = null;

            TextReader tr = new StreamReader(fileName);

            try
            {
                strtRoot = (StartupInfoRootType)serializer.Deserialize(tr);
                tr.Close();
                entries.AddRange(strtRoot.StartupInfoEntry);
            }
            catch
            {
                tr.Close();
            }
        }

        /// <summary>
        /// Save file
        /// </summary>
        public void Save()
        {
            string fileName = LandcadSettings.GetInstance().UserRoot + "\\" + Environment.UserName + "\\StartupInfo.xml";

            TextWriter tr = new StreamWriter(fileName);

            strtRoot = new StartupInfoRootType();
            strtRoot.StartupInfoEntry = (StartupInfoEntryType[])Array.CreateInstance(typeof(StartupInfoEntryType), entries.Count);
            entries.CopyTo(strtRoot.StartupInfoEntry);

            try
            {
                serializer.Serialize(tr, strtRoot);
                tr.Close();
            }
            catch
            {
                tr.Close();
            }
        }

        /// <summary>
        /// Add new entry
        /// </summary>
        /// <param name="xCadVersionName">Version name</param>
        /// <param name="xCadProfileName">Profile name</param>
        /// <returns>Unique key</returns>
        public string AddNewEntry(string xCadVersionName, string xCadProfileName)
        {
            StartupInfoEntryType sieNew = new StartupInfoEntryType();

            sieNew.XCadVersionName = xCadVersionName;
            sieNew.XCadProfileName = xCadProfileName;
            sieNew.StartupKey = GenerateKey();
            entries.Add(sieNew);

            Save();

            return sieNew.StartupKey;
        }

        /// <summary>
        /// Delete entry with givin sartup key
        /// </summary>
        /// <param name="startupKey">Startup key</param>
        public void DeleteEntry(string startupKey)
        {
            int removeIndex = 0;
            foreach (StartupInfoEntryType sie in entries)
            {
                if (sie.StartupKey == startupKey)
                    break;
                removeIndex++;
            }

            if (removeIndex < entries.Count)
            {
                entries.RemoveAt(removeIndex);
                Save();
            }
        }

        /// <summary>
        /// Gets startup key for profile
        /// </summary>
        /// <param name="xCadVersionName">Xcad version name</param>
        /// <param name="xCadProfileName">Xcad user profile name</param>
        /// <returns>Unique key</returns>
        public string GetStartupKey(string xCadVersionName, string xCadProfileName)
        {
            foreach (StartupInfoEntryType sie in entries)
            {
                // Profile names are registry key names, which ignore letter case (Mono lower-cases them).
                if ((sie.XCadVersionName == xCadVersionName) &&
                    string.Equals(sie.XCadProfileName, xCadProfileName, StringComparison.OrdinalIgnoreCase))
                    return sie.StartupKey;
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets a startup information entry
        /// </summary>
        /// <param name="startupKey">Startup information entry unique key</param>
        /// <returns>Startup information entry</returns>
        public StartupInfoEntryType GetEntry(string startupKey)
        {
            foreach (StartupInfoEntryType sie in entries)
            {
                if (sie.StartupKey == startupKey)
                    return sie;              
            }
            return null;
        }

        /// <summary>
        /// Generates unique key
        /// </summary>
        /// <returns></returns>
        private string GenerateKey()
        {
            int minIndex = 1;

            entries.Sort(CompareBySK_Ascending);

            foreach (StartupInfoEntryType sie in entries)
            {
                int sikey = int.Parse(sie.StartupKey);
                if (sikey == minIndex)
                    minIndex++;
                else
                    return minIndex.ToString();
            }

            return minIndex.ToString();
        }

        /// <summary>
        /// Compare to entry by value of startup key with ascending sorting
        /// </summary>
        /// <param name="x">First Xcad startup entrty</param>
        /// <param name="y">Second Xcad startup entrty</param>
        /// <returns>Compare result</returns>
        private int CompareBySK_Ascending(StartupInfoEntryType x, StartupInfoEntryType y)
        {
            if ((x == null) && (y != null))
            {
                return -1;
            }
            if ((x != null) && (y == null))
            {
                return 1;
            }

            int countX, countY;

            int.TryParse(x.StartupKey, out countX);
            int.TryParse(y.StartupKey, out countY);

            if (countX == countY)
            { return 0; }

            if (countX < countY)
            {
                return -1;
            }
            else if (countX > countY)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Compare to entry by value of startup key with descending sorting
        /// </summary>
        /// <param name="x">First Xcad startup entrty</param>
        /// <param name="y">Second Xcad startup entrty</param>
        /// <returns>Compare result</returns>
        private int CompareBySK_Descending(StartupInfoEntryType x, StartupInfoEntryType y)
        {
            if ((x == null) && (y != null))
            {
                return -1;
            }
            if ((x != null) && (y == null))
            {
                return 1;
            }

            int countX, countY;

            int.TryParse(x.StartupKey, out countX);
            int.TryParse(y.StartupKey, out countY);

            if (countX == countY)
            { return 0; }

            if (countX < countY)
            {
                return 1;
            }
            else if (countX > countY)
            {
                return -1;
            }

            return 0;
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/XMLSchema.xsd")]
    [System.Xml.Serialization.XmlRootAttribute("StartupInfoRoot", Namespace = "http://tempuri.org/XMLSchema.xsd", IsNullable = false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class StartupInfoRootType {

        private StartupInfoEntryType[] startupInfoEntryField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StartupInfoEntry")]
        public StartupInfoEntryType[] StartupInfoEntry {
            get {
                return this.startupInfoEntryField;
            }
            set {
                this.startupInfoEntryField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/XMLSchema.xsd")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class StartupInfoEntryType {

        private string startupKeyField;

        private string xCadVersionNameField;

        private string xCadProfileNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StartupKey {
            get {
                return this.startupKeyField;
            }
            set {
                this.startupKeyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string XCadVersionName {
            get {
                return this.xCadVersionNameField;
            }
            set {
                this.xCadVersionNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string XCadProfileName {
            get {
                return this.xCadProfileNameField;
            }
            set {
                this.xCadProfileNameField = value;
            }
        }
    }
}
