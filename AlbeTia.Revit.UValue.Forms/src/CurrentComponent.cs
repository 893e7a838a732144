using System;
using System.IO;

namespace AlbeTia.Revit.UValue
{
    /// <summary>
    /// The installed U-value component. Its library (the materials data) ships in the "Library"
    /// folder beside the assembly (where it was loaded from, also when the host shadow-copies it);
    /// without that folder the component counts as not installed.
    /// </summary>
    public static class CurrentComponent
    {
        public static InstalledComponent InstalledComponent
        {
            get
            {
                string location = Path.Combine(Path.GetDirectoryName(new Uri(typeof(CurrentComponent).Assembly.CodeBase).LocalPath), "Library");
                return Directory.Exists(location) ? new InstalledComponent(location) : null;
            }
        }
    }

    public class InstalledComponent
    {
        public InstalledComponent(string libraryLocation)
        {
            LibraryLocation = libraryLocation;
        }

        public string LibraryLocation { get; }
    }
}
