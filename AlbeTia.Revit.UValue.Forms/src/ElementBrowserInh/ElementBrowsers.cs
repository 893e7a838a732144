using AlbeTia.Revit.Extentions.Common.Controls;

namespace AlbeTia.Revit.UValue.ElementBrowserInh
{
    /// <summary>The element browser of ModifyForm, its columns named by its own selected-parameters file.</summary>
    public class ElementBrowserCalculateUVALUEInh : ElementBrowser
    {
        public ElementBrowserCalculateUVALUEInh(string selectedParametersFile) : base(selectedParametersFile)
        {
        }
    }

    /// <summary>The element browser of ExportDataForm, its columns named by its own selected-parameters file.</summary>
    public class ElementBorwserINH : ElementBrowser
    {
        public ElementBorwserINH(string selectedParametersFile) : base(selectedParametersFile)
        {
        }
    }
}
