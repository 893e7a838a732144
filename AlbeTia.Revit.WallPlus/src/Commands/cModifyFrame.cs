/*
 * Runs the framing-change action by building a Core that holds the UI application, an action key
 * and a localized transaction name, then returns the Result that Core holds after it runs. Execute
 * hands off to the static Start, which other callers can use to pass a callback or to choose
 * StartProtected over Start.
 */
using Ac.Mui;
using AlbeTia.Revit.FramingDimensioning;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Windows.Forms;

namespace AlbeTia.Revit.WallPlus.Commands
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class cModifyFrame : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // With the default arguments, a run from Revit has no CLT callback and always goes
            // through core.Start.
            return Start(commandData.Application);
        }

        public static Result Start(UIApplication uiApp, Action calledFromCLT = null, bool checkForLicence = true)
        {
            Core core = new Core() { UiApp = uiApp, Action = "cModifyFrame", TransactionName = Localization.GetString("cChangeFramingParametersDEBUG") };
            core.CalledFromCLT = calledFromCLT;
            if (checkForLicence)
            {
                core.Start();
            }
            else
            {
                core.StartProtected();
            }
            return core.Result;
        }
    }
}
