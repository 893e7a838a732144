using Ac.Mui;

namespace AlbeTia.Revit.UValue.GlobalParameters
{
    /// <summary>
    /// Names shared by the U-value forms and the U-value logic.
    /// </summary>
    public static class GlobalParameters
    {
        /// <summary>
        /// The walls' parameter that holds the U-value in W/(m²·K); the browser names its grid
        /// column after it.
        /// </summary>
        public const string UValue_ParameterName = "UValue";

        /// <summary>
        /// The browser's check column, named by the same text the browser captions it with.
        /// </summary>
        public static string Selected_ColumnName
        {
            get { return Localization.GetString("globalCaptionSelected"); }
        }
    }
}
