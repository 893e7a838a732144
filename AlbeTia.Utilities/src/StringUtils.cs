using System;
using System.IO;
using System.Linq;

namespace AlbeTia.Utilities
{
    public class StringUtils
    {
        /// <summary>
        /// Trims the name and replaces each character that a file name may not hold with '_';
        /// folder separators are kept, so "a\b.xml" stays a file in a subfolder.
        /// </summary>
        public static String PrepareFileName(String fileName)
        {
            char[] invalid = Path.GetInvalidFileNameChars().Concat(new[] { '<', '>', ':', '"', '|', '?', '*' })
                .Where(c => c != '\\' && c != '/').ToArray();
            char[] chars = fileName.Trim().ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (invalid.Contains(chars[i]))
                    chars[i] = '_';
            }
            return new String(chars);
        }
    }
}
