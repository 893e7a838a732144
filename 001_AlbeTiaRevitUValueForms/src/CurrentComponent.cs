using System.IO;

namespace AlbeTia.Revit.UValue
{
    /// <summary>
    /// The installed U-value component. Its library (the materials data) ships in the "Library"
    /// folder beside the assembly; without that folder the component counts as not installed.
    /// </summary>
    public static class CurrentComponent
    {
        public static InstalledComponent InstalledComponent
        {
            get
            {
                string location = Path.Combine(Path.GetDirectoryName(typeof(CurrentComponent).Assembly.Location), "Library");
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
