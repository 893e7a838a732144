/*
 * Runs the structural-connection action by building a Core with the UI application, an action key
 * and a localized transaction name, then calling Start.
 */
namespace AlbeTia.Revit.WallPlus
{
    using AlbeTia.Revit.FramingDimensioning;
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.UI;
    using System;
    using System.Windows.Forms;
    using Ac.Mui;

    /// <summary>
    /// In manual transaction mode Revit opens no transaction for the command itself.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class cModifyStructuralConnections : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Core core = new Core() { UiApp = commandData.Application, Action = "cModifyStructuralConnections", TransactionName = Localization.GetString("cModifyStructuralConnections") };
            core.Start();
            // Result is read only after Start returns, so it reflects this run.
            return core.Result;
        }
    }
}
