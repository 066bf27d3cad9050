// Replaces the docking library's Darwen.Windows.Forms.Controls.Docking.Serialization (not served by NuGet): the
// layout of a DockingManagerControl written to and read back from an XML file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Darwen.Windows.Forms.Controls.Docking.Serialization
{
    /// <summary>
    /// The file holds one Panel element per panel (side, index, Dimension, Tabbed) with one Control element per docked
    /// control (Title, Cancelled). Reading it back matches the controls by title, so a control absent from the file
    /// keeps its place and state, and a title the manager no longer has is skipped.
    /// </summary>
    public static class DockingControlsPersister
    {
        public static void Serialize(DockingManagerControl manager, string fileName)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("DockingLayout");
            doc.AppendChild(root);
            foreach (DockingType type in Enum.GetValues(typeof(DockingType)))
            {
                List<DockingPanel> panels = manager.PanelsOf(type);
                for (int i = 0; i < panels.Count; i++)
                {
                    XmlElement panel = doc.CreateElement("Panel");
                    panel.SetAttribute("Side", type.ToString());
                    panel.SetAttribute("Index", i.ToString(CultureInfo.InvariantCulture));
                    panel.SetAttribute("Dimension", panels[i].Dimension.ToString(CultureInfo.InvariantCulture));
                    panel.SetAttribute("Tabbed", panels[i].Tabbed ? "true" : "false");
                    foreach (IDockingControl docked in panels[i].DockedControls)
                    {
                        XmlElement control = doc.CreateElement("Control");
                        control.SetAttribute("Title", docked.Title);
                        control.SetAttribute("Cancelled", docked.Cancelled ? "true" : "false");
                        panel.AppendChild(control);
                    }
                    root.AppendChild(panel);
                }
            }
            doc.Save(fileName);
        }

        /// <summary>
        /// Without a file (the first start) the layout stays as built.
        /// </summary>
        public static void Deserialize(DockingManagerControl manager, string fileName)
        {
            if (!File.Exists(fileName))
                return;
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            foreach (XmlElement element in doc.DocumentElement.SelectNodes("Panel"))
            {
                DockingType type = (DockingType)Enum.Parse(typeof(DockingType), element.GetAttribute("Side"));
                int index = int.Parse(element.GetAttribute("Index"), CultureInfo.InvariantCulture);
                List<DockingPanel> panels = manager.PanelsOf(type);
                if (index >= panels.Count)
                    continue;
                DockingPanel panel = panels[index];
                panel.Tabbed = element.GetAttribute("Tabbed") == "true";
                panel.Dimension = int.Parse(element.GetAttribute("Dimension"), CultureInfo.InvariantCulture);
                foreach (XmlElement saved in element.SelectNodes("Control"))
                {
                    DockingControl control = Find(manager, saved.GetAttribute("Title"));
                    if (control == null)
                        continue;
                    if (control.Panel != panel)
                        control.Panel.MoveTo(control, panel);
                    control.Cancelled = saved.GetAttribute("Cancelled") == "true";
                }
            }
        }

        private static DockingControl Find(DockingManagerControl manager, string title)
        {
            foreach (IDockingControl control in manager.DockingControls)
                if (control.Title == title)
                    return (DockingControl)control;
            return null;
        }
    }
}
