using AlbeTia.ElementExtentions;
using AlbeTia.Licensing;
using AlbeTia.Revit.UValue.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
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
            return Start(commandData.Application, delegate (List<Document> allDocuments, List<ElementInfoCS> elementInfos, HashSet<ElementInfoCS> selectedElements)
            {
                using (ModifyForm modifyForm = new ModifyForm(commandData.Application, allDocuments, elementInfos, selectedElements))
                {
                    return modifyForm.ShowDialog(commandData.Application, allDocuments, elementInfos, selectedElements);
                }
            });
        }

        /// <summary>
        /// Once the U-value licence is checked, shows a form on the active document's elements, with
        /// that document as the document list and the current selection as the selected elements.
        /// Succeeded when the form ends with OK.
        /// </summary>
        internal static Result Start(UIApplication uiApp, Func<List<Document>, List<ElementInfoCS>, HashSet<ElementInfoCS>, DialogResult> showForm)
        {
            Result result = Result.Cancelled;

            Licenses.LaunchProtectedTool(delegate
            {
                Licenses.CheckForUValueLicense();

                List<Document> allDocuments = new List<Document> { uiApp.ActiveUIDocument.Document };
                List<ElementInfoCS> elementInfos = GetElements(uiApp);
                HashSet<ElementInfoCS> selectedElements = GetSelectedElements(uiApp, elementInfos);

                if (showForm(allDocuments, elementInfos, selectedElements) == DialogResult.OK)
                {
                    result = Result.Succeeded;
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
