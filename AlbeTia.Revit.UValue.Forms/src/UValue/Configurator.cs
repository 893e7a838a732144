using AlbeTia.Revit.UValue.Forms;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AlbeTia.Revit.UValue.UValue
{
    public static class Configurator
    {
        /// <summary>
        /// Lets the user choose the materials-data folder; when one is saved, the walls are
        /// recalculated with its data.
        /// </summary>
        public static void Configure(List<Element> elements, Document document)
        {
            using (LoadSettingsForm loadSettingsForm = new LoadSettingsForm())
            {
                if (loadSettingsForm.ShowDialog() == DialogResult.OK)
                {
                    Calculator.Calculate(document, elements);
                }
            }
        }
    }
}
