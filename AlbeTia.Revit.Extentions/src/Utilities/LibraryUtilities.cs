using System;
using System.IO;

namespace AlbeTia.Revit.Extentions.Utilities
{
    public static class LibraryUtilities
    {
        /// <summary>
        /// The folder of the installed library: the installer's location with its environment
        /// variables expanded, or, when none is recorded, the folder this add-in is installed in.
        /// </summary>
        public static string GetInstalledLibraryLocation(string libraryLocation)
        {
            if (!string.IsNullOrEmpty(libraryLocation))
            {
                return Environment.ExpandEnvironmentVariables(libraryLocation);
            }
            return Path.GetDirectoryName(typeof(LibraryUtilities).Assembly.Location);
        }
    }
}
