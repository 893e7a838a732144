namespace AlbeTia.Revit.UValue
{
    /// <summary>
    /// The package the U-value tool ships in; its name captions the tool's messages.
    /// </summary>
    public static class CurrentPackage
    {
        public static Package Package { get; } = new Package("AlbeTia U-Value");
    }

    public class Package
    {
        public Package(string displayName)
        {
            DisplayName = displayName;
        }

        public string DisplayName { get; }
    }
}
