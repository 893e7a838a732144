using System;
using System.IO;

namespace AlbeTia.Utilities.FileUtils
{
    public class InputOutputUtilities
    {
        public static Boolean DirectoryExists(String path)
        {
            return Directory.Exists(path);
        }

        public static void CreateDirectory(String path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// A missing file is not an error.
        /// </summary>
        public static void DeleteFile(String path)
        {
            if (File.Exists(path))
                File.Delete(path);
        }

        /// <summary>
        /// Overwrites the destination when it exists.
        /// </summary>
        public static void CopyFile(String sourcePath, String destinationPath)
        {
            File.Copy(sourcePath, destinationPath, true);
        }
    }
}
