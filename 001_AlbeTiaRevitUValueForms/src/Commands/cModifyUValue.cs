using AlbeTia.ElementExtentions;
using AlbeTia.Licensing;
using AlbeTia.Revit.UValue.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AlbeTia.Revit.UValue.Commands
{
    /// <summary>
    /// Opens ModifyForm on the active document's elements, once the U-value licence is checked.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class cModifyUValue : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;
            Result result = Result.Cancelled;

            Licenses.LaunchProtectedTool(delegate
            {
                Licenses.CheckForUValueLicense();

                List<Document> allDocuments = new List<Document> { uiApp.ActiveUIDocument.Document };
                List<ElementInfoCS> elementInfos = GetElements(uiApp);
                HashSet<ElementInfoCS> selectedElements = GetSelectedElements(uiApp, elementInfos);

                using (ModifyForm modifyForm = new ModifyForm(uiApp, allDocuments, elementInfos, selectedElements))
                {
                    if (modifyForm.ShowDialog(uiApp, allDocuments, elementInfos, selectedElements) == DialogResult.OK)
                    {
                        result = Result.Succeeded;
                    }
                }
            });
            return result;
        }

        /// <summary>The active document's model elements: those that have a type.</summary>
        internal static List<ElementInfoCS> GetElements(UIApplication uiApp)
        {
            return new FilteredElementCollector(uiApp.ActiveUIDocument.Document).WhereElementIsNotElementType()
                .Where(e => e.GetTypeId() != ElementId.InvalidElementId)
                .Select(e => new ElementInfoCS(e)).ToList();
        }

        /// <summary>The elements of the current selection.</summary>
        internal static HashSet<ElementInfoCS> GetSelectedElements(UIApplication uiApp, List<ElementInfoCS> elementInfos)
        {
            ICollection<ElementId> ids = uiApp.ActiveUIDocument.Selection.GetElementIds();
            return new HashSet<ElementInfoCS>(elementInfos.Where(e => ids.Contains(e.Element.Id)));
        }
    }
}
