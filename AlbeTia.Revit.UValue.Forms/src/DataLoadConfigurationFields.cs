namespace AlbeTia.Revit.UValue
{
    /// <summary>
    /// The materials-data folder chosen in LoadSettingsForm, kept in MaterialsDataLoadConfiguration.xml.
    /// </summary>
    public class DataLoadConfigurationFields
    {
        public string Path { get; set; }

        public DataLoadConfigurationFields()
        {
        }

        public DataLoadConfigurationFields(string path)
        {
            Path = path;
        }
    }
}
