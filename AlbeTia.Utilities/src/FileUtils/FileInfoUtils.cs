/*
 * Thin wrappers that read and set a file's creation and last-write times by passing the path
 * straight to the System.IO.File method of the same name; the times are local times, as those
 * methods use.
 */
using System;
using System.IO;

namespace AlbeTia.Utilities.FileUtils
{
    public class FileInfoUtils
    {
        public static DateTime GetCreationTime(String path)
        {
            return File.GetCreationTime(path);
        }

        public static void SetCreationTime(String path, DateTime creationTime)
        {
            File.SetCreationTime(path, creationTime);
        }

        public static DateTime GetLastWriteTime(String path)
        {
            return File.GetLastWriteTime(path);
        }

        public static void SetLastWriteTime(String path, DateTime lastWriteTime)
        {
            File.SetLastWriteTime(path, lastWriteTime);
        }
    }
}
