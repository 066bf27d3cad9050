/*
 * Keeps the entries of one ini-file section in insertion order as key/value pairs, where the key
 * ';' marks a comment line whose value is the raw text. Lookups scan the list case-insensitively,
 * and the typed helpers convert values through the string accessors.
 */
using System;
using System.Collections.Generic;

namespace SYBETO.IO.IniFile
{
  public class Section
  {// Stores Settings of a given *.ini file [section]
    public string Name;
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
    /// This is a linear scan using current-culture ignore-case comparison, and the first match
    /// wins. Duplicates added through AddString are therefore shadowed by the earlier entry.
    /// </summary>
    private KeyValuePair FindKey(string Key)
    {
      foreach (KeyValuePair kvp in dictionary)
      {
        if (kvp.Key.Equals(Key, StringComparison.CurrentCultureIgnoreCase))
          return kvp;
      }
      return null;
    }
    public string GetValue(string Key)
    {
      KeyValuePair kvp = this.FindKey(Key);
      if (kvp != null)
        return kvp.Value;
      // An absent key yields an empty string, not null.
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
      // A new key goes after the last non-comment entry so that trailing comments stay last. For
      // example, [a, b, ;c] stops at i=1 and gives [a, b, new, ;c]. An empty or comments-only list
      // appends the new key.
      for (int i = dictionary.Count - 1; i >= 0; i--)
      {
        if (dictionary[i].Key != ";")
        {
          dictionary.Insert(i + 1, new KeyValuePair(Key, Value));
          return;
        }
      }
      dictionary.Add(new KeyValuePair(Key, Value));
    }
    public void RemoveValue(string Key)
    {
      KeyValuePair kvp = this.FindKey(Key);
      if (kvp != null)
        dictionary.Remove(kvp);
    }
    public void RemoveAllValues()
    {
      dictionary.Clear();
    }
    public bool HasKey(string Key)
    {
      return (this.FindKey(Key) != null);
    }
    /// <summary>
    /// Appends without a lookup, so it can store comment entries and duplicate keys.
    /// </summary>
    internal void AddString(string Key, string Value)
    {
      dictionary.Add(new KeyValuePair(Key, Value));
    }
    public string[] GetLines()
    {
      string[] items = new string[dictionary.Count];
      for (int i = 0; i < dictionary.Count; i++)
      {
        KeyValuePair kvp = dictionary[i];
        // Comment entries emit their stored text alone; other entries emit Key=Value.
        if (kvp.Key == ";")
          items[i] = kvp.Value;
        else
          items[i] = kvp.Key + "=" + kvp.Value;
      }
      return items;
    }
    public string[] GetKeys()
    {
      // The first pass counts non-comment entries to size the array; the second pass fills it.
      int count = 0;
      for (int i = 0; i < dictionary.Count; i++)
      {
        KeyValuePair kvp = dictionary[i];
        if (kvp.Key != ";")
          count++;
      }
      string[] items = new string[count];
      int j = 0;
      for (int i = 0; i < dictionary.Count; i++)
      {
        KeyValuePair kvp = dictionary[i];
        if (kvp.Key != ";")
        {
          items[j] = kvp.Key;
          j++;
        }
      }
      return items;
    }
    // Helper functions
    public void SetIntValue(string Key, int Value)
    {
      this.SetValue(Key, Value.ToString());
    }
    public int GetIntValue(string Key)
    {
      int Value;
      // If parsing fails, TryParse leaves 0.
      int.TryParse(this.GetValue(Key), out Value);
      return Value;
    }
    public void SetDoubleValue(string Key, double Value)
    {
      // ToString and TryParse both use the current culture, so a value round-trips only under the
      // same culture.
      this.SetValue(Key, Value.ToString());
    }
    public double GetDoubleValue(string Key)
    {
      double Value;
      double.TryParse(this.GetValue(Key), out Value);
      return Value;
    }
    public void SetBoolValue(string Key, bool Value)
    {
      if (Value) this.SetIntValue(Key, 1);
      else this.SetIntValue(Key, 0);
    }
    public bool GetBoolValue(string Key)
    {
      bool Value = false;
      string Text = this.GetValue(Key);
      if (string.IsNullOrEmpty(Text))
        return false;
      // bool.TryParse accepts 'true' or 'false' in any case. Any other text is read as an integer,
      // and any nonzero value counts as true. Text such as 'yes' parses to 0 and gives false.
      if (!bool.TryParse(Text, out Value))
      {
        int i = 0;
        int.TryParse(Text, out i);
        Value = (i != 0);
      }
      return Value;
    }
    public bool GetBoolValue(string Key, bool Default)
    {
      bool Value = Default;
      string Text = this.GetValue(Key);
      // Only an empty or absent value returns Default. Non-empty text that cannot be parsed gives
      // false even when Default is true.
      if (string.IsNullOrEmpty(Text))
        return Default;
      if (!bool.TryParse(Text, out Value))
      {
        int i = 0;
        int.TryParse(Text, out i);
        Value = (i != 0);
      }
      return Value;
    }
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
