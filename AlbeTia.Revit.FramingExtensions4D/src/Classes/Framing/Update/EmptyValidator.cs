/*
 * Implements the opening-curve validator check by accepting every curve, null included, without
 * inspecting it.
 */
using Autodesk.Revit.DB;

namespace AlbeTia.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class EmptyValidator : IOpeningCurveValidator
    {
        public bool IsCurveValidForFrame(Curve curve)
        {
            return true;
        }
    }
}
