using Autodesk.Revit.DB;

namespace AlbeTia.Geometry
{
    public static class CurveUtils
    {
        /// <summary>
        /// Start (0) or end (1) of the curve; any other index throws.
        /// </summary>
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            return curve.GetEndPoint(index);
        }
    }
}
