using System.Resources;

namespace AlbeTia.Revit.FramingExtensions4D.Strings
{
    /// <summary>
    /// Strongly typed access to the texts in Resources.resx (in the UI culture, English by default).
    /// </summary>
    public class Resources
    {
        private static ResourceManager resourceMan;

        private static ResourceManager ResourceManager =>
            resourceMan ??= new ResourceManager("AlbeTia.Revit.FramingExtensions4D.Strings.Resources", typeof(Resources).Assembly);

        public static string NewItemMultiSelectWindowButton => ResourceManager.GetString("NewItemMultiSelectWindowButton");

        public static string DeleteItemMultiSelectWindowButton => ResourceManager.GetString("DeleteItemMultiSelectWindowButton");
    }
}
