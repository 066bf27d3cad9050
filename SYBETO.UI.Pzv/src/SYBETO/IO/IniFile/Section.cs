/*
 * Holds one ini section as an ordered list of entries; entries with the key ";" carry a raw
 * comment line in Value. Lookups scan the list from the start and ignore case. AddString appends
 * without checks, while SetValue updates an existing key or inserts a new one. GetLines turns the
 * entries back into text lines, and the typed getters parse values and fall back to 0 or false.
 */
using System;
using System.Collections.Generic;

namespace SYBETO.IO.IniFile
{
    public class Section
    {
		public string Name;

        /// <summary>
        /// A list rather than a dictionary keeps file order and lets duplicate keys and comment
        /// lines sit among the entries.
        /// </summary>
        private List<KeyValuePair> dictionary;

        public Section()
        {
            this.Initialize();
            this.Name = "";
        }

        public Section(string Name)
        {
            this.Initialize();
            this.Name = Name;
        }

        private void Initialize()
        {
            this.dictionary = new List<KeyValuePair>();
        }


        /// <summary>
        /// Uses current-culture, case-insensitive comparison and returns the first match, so later
        /// duplicates added through AddString can't be reached by key; gives null when nothing
        /// matches.
        /// </summary>
        private KeyValuePair FindKey(string Key)
        {
            foreach (KeyValuePair kvp in this.dictionary)
                if (kvp.Key.Equals(Key, StringComparison.CurrentCultureIgnoreCase))
                    return kvp;

            return null;
        }

        public string GetValue(string Key)
        {
            KeyValuePair kvp = this.FindKey(Key);
            if (kvp != null)
                return kvp.Value;

            // Callers can't tell a missing key from an empty value.
            return "";
        }

        public void SetValue(string Key, string Value)
        {
            KeyValuePair kvp = this.FindKey(Key);
            if (kvp != null)
            {
                kvp.Value = Value;
                return;
            }

            // A new key goes right after the last non-comment entry, keeping trailing comments at
            // the end; e.g. entries [a, b, ;] get the new key at index 2. If the list is empty or
            // holds only comments, the key is appended.
            for (int i = this.dictionary.Count - 1; i >= 0; i--)
            {
                if (this.dictionary[i].Key != ";")
                {
                    this.dictionary.Insert(i + 1, new KeyValuePair(Key, Value));
                    return;
                }
            }

            this.dictionary.Add(new KeyValuePair(Key, Value));
        }

        /// <summary>
        /// Removes only the first matching entry.
        /// </summary>
        public void RemoveValue(string Key)
        {
            KeyValuePair kvp = this.FindKey(Key);
            if (kvp != null)
                this.dictionary.Remove(kvp);
        }

        public void RemoveAllValues()
        {
            dictionary.Clear();
        }

        public bool HasKey(string Key)
        {
            return !(this.FindKey(Key) == null);
        }

        /// <summary>
        /// Appends with no duplicate check, keeping entries in the order they are added.
        /// </summary>
        internal void AddString(string Key, string Value)
        {
            this.dictionary.Add(new KeyValuePair(Key, Value));
        }

        /// <summary>
        /// Comment entries are written as stored; other entries are written as "Key=Value" with no
        /// trimming.
        /// </summary>
        public string[] GetLines()
        {
            string[] lines = new string[this.dictionary.Count];

            for (int i = 0; i < this.dictionary.Count; i++)
            {
                KeyValuePair kvp = this.dictionary[i];
                if (kvp.Key == ";")
                    lines[i] = kvp.Value;
                else
                    lines[i] = kvp.Key + "=" + kvp.Value;
            }

            return lines;
        }

        /// <summary>
        /// Two passes: count the non-comment entries, then fill an array of exactly that size.
        /// </summary>
        public string[] GetKeys()
        {
            int count = 0;
            for (int i = 0; i < this.dictionary.Count; i++)
            {
                KeyValuePair kvp = this.dictionary[i];
                if (kvp.Key != ";")
                    count++;
            }
            string[] lines = new string[count];

            int j = 0;
            for (int i = 0; i < this.dictionary.Count; i++)
            {
                KeyValuePair kvp = this.dictionary[i];
                if (kvp.Key != ";")
                {
                    lines[j] = kvp.Key;
                    j++;
                }
            }

            return lines;
        }

        public void SetIntValue(string Key, int Value)
        {
            this.SetValue(Key, Value.ToString());
        }

        public int GetIntValue(string Key)
        {
            int Value = 0;
            // TryParse leaves 0 on failure, so a missing or non-numeric value reads as 0.
            int.TryParse(this.GetValue(Key), out Value);
            return Value;
        }

        public void SetDoubleValue(string Key, double Value)
        {
            this.SetValue(Key, Value.ToString());
        }

        public double GetDoubleValue(string Key)
        {
            double Value = 0.0;
            double.TryParse(this.GetValue(Key), out Value);
            return Value;
        }

        public void SetBoolValue(string Key, bool Value)
        {
            if (Value) this.SetIntValue(Key, 1);
            else this.SetIntValue(Key, 0);
        }

        /// <summary>
        /// Accepts "true" or "false" in any case; otherwise any nonzero integer is true, so "1"
        /// gives true while "yes" or "0" gives false.
        /// </summary>
        public bool GetBoolValue(string Key)
        {
            bool Value = false;
            string stringValue = this.GetValue(Key);
            if (string.IsNullOrEmpty(stringValue))
                return false;

            if (!bool.TryParse(stringValue, out Value))
            {
                int Value01 = 0;
                int.TryParse(stringValue, out Value01);
                Value = Value01 != 0;
            }

            return Value;
        }

        /// <summary>
        /// A mutable private type, so SetValue can change Value in place; it is unrelated to the
        /// generic KeyValuePair struct.
        /// </summary>
        private class KeyValuePair
        {
            public string Key;
            public string Value;
            public KeyValuePair(string Key, string Value)
            {
                this.Key = Key;
                this.Value = Value;
            }
        }
    }
}
