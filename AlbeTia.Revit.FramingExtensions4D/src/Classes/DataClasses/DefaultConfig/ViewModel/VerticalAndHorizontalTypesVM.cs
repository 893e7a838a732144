/*
 * Pairs one TypeSettingsVM for vertical elements with one for horizontal elements; the constructor
 * creates neither.
 */
namespace AlbeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    public class VerticalAndHorizontalTypesVM
    {
        public TypeSettingsVM VerticalElementsSettings { get; set; }
        public TypeSettingsVM HorizontalElementsSettings { get; set; }

        public VerticalAndHorizontalTypesVM()
        {
        }
    }
}
