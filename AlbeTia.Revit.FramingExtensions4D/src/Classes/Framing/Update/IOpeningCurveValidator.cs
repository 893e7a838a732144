using Autodesk.Revit.DB;

namespace AlbeTia.Revit.FramingExtensions4D.Classes.Framing.Update
{
    /// <summary>
    /// Decides whether an opening curve is taken into account when framing.
    /// </summary>
    public interface IOpeningCurveValidator
    {
        bool IsCurveValidForFrame(Curve curve);
    }
}
