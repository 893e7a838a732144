using Autodesk.Revit.DB;

namespace AlbeTia.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// 2 lines are equal if their start points and their end points coincide, in that order.
        /// </summary>
        public static bool AreLinesEqual(Line x, Line y)
        {
            if (x == null || y == null)
                return ReferenceEquals(x, y);
            return CurveUtils.GetEndPoint(x, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 0))
                && CurveUtils.GetEndPoint(x, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 1));
        }
    }
}
