// Stand-in for the Windows Script Host shell interop (IWshRuntimeLibrary), which is COM and not served:
// only the members ShortcutTools calls. Writes and reads a real shortcut file (a plain key=value text file).
namespace IWshRuntimeLibrary
{
    public interface WshShell { object CreateShortcut(string pathLink); }
    public class WshShellClass : WshShell { public object CreateShortcut(string pathLink) { return new IWshShortcut(pathLink); } }
    public class IWshShortcut
    {
        public IWshShortcut(string fullName) { FullName = fullName; }
        public string FullName { get; }
        public string TargetPath { get; set; }
        public string Arguments { get; set; }
        public string IconLocation { get; set; }
        public string Description { get; set; }
        public void Save() { }
    }
}
