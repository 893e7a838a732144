using AlbeTia.ElementExtentions;
using AlbeTia.Licensing;
using AlbeTia.Revit.Extentions.Common.Controls;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AlbeTia.Revit.WallPlus
{
    /// <summary>
    /// The shared workflow of the modify commands: the elements of the category that Action names
    /// (the selected ones, or all of the active document when none is selected) are shown in the
    /// modify dialog, and its edits are written to the model in one transaction named TransactionName.
    /// </summary>
    public class Core
    {
        /// <summary>The category each command's Action modifies.</summary>
        private static readonly Dictionary<string, BuiltInCategory> ActionCategories = new Dictionary<string, BuiltInCategory>
        {
            { "cModifyFrame", BuiltInCategory.OST_Walls },
            { "cModifyStructuralConnections", BuiltInCategory.OST_StructConnections },
            { "cModifyStructuralFramings", BuiltInCategory.OST_StructuralFraming },
        };

        public UIApplication UiApp { get; set; }

        public string Action { get; set; }

        public string TransactionName { get; set; }

        /// <summary>Runs after a successful modify.</summary>
        public System.Action CalledFromCLT { get; set; }

        public Result Result { get; set; } = Result.Cancelled;

        /// <summary>Checks the wall licence, then runs StartProtected.</summary>
        public void Start()
        {
            Licenses.LaunchProtectedTool(delegate
            {
                Licenses.CheckForWallLicense();
                StartProtected();
            });
        }

        /// <summary>
        /// Shows the elements to modify. OK writes the edits and sets Succeeded; Cancel, or no element
        /// to modify, leaves the model unchanged and sets Cancelled.
        /// </summary>
        public void StartProtected()
        {
            Result = Result.Cancelled;
            UIDocument uiDocument = UiApp.ActiveUIDocument;
            Document document = uiDocument.Document;

            List<Element> all = new FilteredElementCollector(document).OfCategory(ActionCategories[Action]).WhereElementIsNotElementType().ToList();
            ICollection<ElementId> selectedIds = uiDocument.Selection.GetElementIds();
            List<Element> selected = all.Where(e => selectedIds.Contains(e.Id)).ToList();
            List<ElementInfoCS> elements = (selected.Count > 0 ? selected : all).Select(e => new ElementInfoCS(e)).ToList();

            using (ModifyElementsForm form = new ModifyElementsForm(Action + "SelectedParameters.xml"))
            {
                if (form.ShowDialog(UiApp, new List<Document> { document }, elements, new HashSet<ElementInfoCS>(selected.Select(e => new ElementInfoCS(e))),
                    new ModifyElementInfoControler(all)) != DialogResult.OK)
                {
                    return;
                }

                using (Transaction transaction = new Transaction(document, TransactionName))
                {
                    transaction.Start();
                    form.ElementBrowser.UpdateElements();
                    transaction.Commit();
                }
            }

            Result = Result.Succeeded;
            CalledFromCLT?.Invoke();
        }

        /// <summary>Lists the parameters of the elements that can be set.</summary>
        private class ModifyElementInfoControler : ElementInfoControler
        {
            private readonly List<string> _parameterNames;

            public ModifyElementInfoControler(IEnumerable<Element> elements)
            {
                _parameterNames = elements.SelectMany(e => e.GetOrderedParameters()).Where(p => !p.IsReadOnly).Select(p => p.Definition.Name).Distinct().ToList();
            }

            public override List<string> DefaultParameterNames
            {
                get { return new List<string>(_parameterNames); }
            }
        }
    }
}
