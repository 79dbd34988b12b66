// Stand-in for the COM interop assembly IWshRuntimeLibrary ("Windows Script Host Object Model").
// Only shortcuts are used (WshShellClass.CreateShortcut, IWshShortcut): Save writes the shortcut as a small
// text file in the freedesktop .desktop format at the given path (the name keeps its ".lnk").
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShellClass
    {
        public virtual object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }
    }

    class WshShortcut : IWshShortcut
    {
        readonly string path;
        public WshShortcut(string path) { this.path = path; }
        public string TargetPath { get; set; }
        public string Description { get; set; }
        public string IconLocation { get; set; }

        public void Save()
        {
            File.WriteAllText(path, "[Desktop Entry]\nType=Application\nName=" + Path.GetFileNameWithoutExtension(path) +
                "\nComment=" + Description + "\nExec=mono \"" + TargetPath + "\"\nIcon=" + IconLocation + "\n");
        }
    }
}
