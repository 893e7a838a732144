/*
 * Runs the export through cModifyUValue.Start, which checks the licence, gathers the active
 * document, its typed elements and the current selection, and turns the form's dialog result into
 * the command's result.
 */
using AlbeTia.ElementExtentions;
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
            return cModifyUValue.Start(commandData.Application, delegate (List<Document> allDocuments, List<ElementInfoCS> elementInfos, HashSet<ElementInfoCS> selectedElements)
            {
                // The using block disposes the form once ShowDialog returns, whichever way it was
                // closed.
                using (ExportDataForm exportDataForm = new ExportDataForm(commandData.Application))
                {
                    // Start reports Succeeded only when this returns OK; any other dialog result
                    // leaves the command Cancelled.
                    return exportDataForm.ShowDialog(allDocuments, elementInfos, selectedElements);
                }
            });
        }
    }
}
