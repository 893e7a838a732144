using System;

namespace AlbeTia.Utilities.FileUtils
{
    public class FileNameUtils
    {
        /// <summary>
        /// A temporary file name beside the given file: "C:\a\data.xml" gives "C:\a\data.xml.tmp".
        /// </summary>
        public static String GetFileTempName(String fullPath)
        {
            return fullPath + ".tmp";
        }
    }
}
