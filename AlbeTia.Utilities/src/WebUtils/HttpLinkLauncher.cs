using System;
using System.Diagnostics;

namespace AlbeTia.Utilities.WebUtils
{
    public class HttpLinkLauncher
    {
        /// <summary>
        /// Opens the address in the user's default browser.
        /// </summary>
        public static void OpenLink(String url)
        {
            Process.Start(url);
        }
    }
}
