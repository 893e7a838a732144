using System.Globalization;
using System.Resources;

namespace AlbeTia.Utilities.Properties
{
    /// <summary>
    /// Strongly-typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("AlbeTia.Utilities.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Default product folder under %AppData%.
        /// </summary>
        internal static string ApplicationData_ProductE74
        {
            get { return ResourceManager.GetString("ApplicationData_ProductE74", Culture); }
        }

        /// <summary>
        /// Default sub-product folder under the product folder.
        /// </summary>
        internal static string ApplicationData_SubProductE74
        {
            get { return ResourceManager.GetString("ApplicationData_SubProductE74", Culture); }
        }
    }
}
