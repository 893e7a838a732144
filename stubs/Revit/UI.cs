// Stand-in for the Revit API (Autodesk.Revit.UI and Autodesk.Revit.Attributes): the host's side that
// opens a model file and hands it to a command. Only the members that the add-ins call are here.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Manual }
    public enum RegenerationOption { Manual }

    [AttributeUsage(AttributeTargets.Class)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode) { Mode = mode; }
        public TransactionMode Mode { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class RegenerationAttribute : Attribute
    {
        public RegenerationAttribute(RegenerationOption option) { Option = option; }
        public RegenerationOption Option { get; }
    }
}

namespace Autodesk.Revit.DB
{
    public partial class ElementSet
    {
    }
}

namespace Autodesk.Revit.UI
{
    public enum Result { Failed = -1, Succeeded = 0, Cancelled = 1 }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public partial class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application) { Application = application; }
        public UIApplication Application { get; }
    }

    public partial class UIApplication
    {
        public UIDocument ActiveUIDocument { get; private set; }

        /// <summary>Opens a model file (see <see cref="Document"/>) and makes it the active document.</summary>
        public UIDocument OpenAndActivateDocument(string path)
        {
            ActiveUIDocument = new UIDocument(Document.Load(path));
            return ActiveUIDocument;
        }
    }

    public partial class UIDocument
    {
        public UIDocument(Document document) { Document = document; Selection = new Selection.Selection(document); }
        public Document Document { get; }
        public Selection.Selection Selection { get; }
    }

    public enum TaskDialogResult { None = 0, Ok = 1, Cancel = 2, Close = 8 }

    /// <summary>Revit's message dialog; the stand-in writes the message to the console.</summary>
    public partial class TaskDialog
    {
        public static TaskDialogResult Show(string title, string mainInstruction)
        {
            Console.WriteLine(title + ": " + mainInstruction);
            return TaskDialogResult.Close;
        }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public partial class Selection
    {
        private readonly Document _document;
        internal Selection(Document document) { _document = document; }

        public ICollection<ElementId> GetElementIds() => _document.Selection.ToList();
    }
}
