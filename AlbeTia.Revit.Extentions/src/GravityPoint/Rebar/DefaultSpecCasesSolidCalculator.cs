/*
 * Adapts the base calculator so that it works with the document's currently active view.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace AlbeTia.Revit.Extentions.GravityPoint.Rebar;

public class DefaultSpecCasesSolidCalculator : NoSolidRebarMassBase
{
    public DefaultSpecCasesSolidCalculator(Document doc) : base(doc, true) { }

    /// <summary>
    /// The as cast yields null when the active view isn't a View3D.
    /// </summary>
    protected override View3D GetView() => new UIDocument(_doc).ActiveView as View3D;
}
