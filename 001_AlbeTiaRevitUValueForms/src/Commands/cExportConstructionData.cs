using AlbeTia.ElementExtentions;
using AlbeTia.Licensing;
using AlbeTia.Revit.UValue.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AlbeTia.Revit.UValue.Commands
{
    /// <summary>
    /// Opens ExportDataForm on the active document's elements, once the U-value licence is checked.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class cExportConstructionData : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;
            Result result = Result.Cancelled;

            Licenses.LaunchProtectedTool(delegate
            {
                Licenses.CheckForUValueLicense();

                List<Document> allDocuments = new List<Document> { uiApp.ActiveUIDocument.Document };
                List<ElementInfoCS> elementInfos = cModifyUValue.GetElements(uiApp);
                HashSet<ElementInfoCS> selectedElements = cModifyUValue.GetSelectedElements(uiApp, elementInfos);

                using (ExportDataForm exportDataForm = new ExportDataForm(uiApp))
                {
                    if (exportDataForm.ShowDialog(allDocuments, elementInfos, selectedElements) == DialogResult.OK)
                    {
                        result = Result.Succeeded;
                    }
                }
            });
            return result;
        }
    }
}
