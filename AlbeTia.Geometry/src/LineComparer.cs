/*
 * Lets hashed collections compare Revit lines: equality defers to LineUtils.AreLinesEqual, and the
 * hash is built from both endpoints' text.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace AlbeTia.Geometry
{
    /// <summary>
    /// 2 lines are equal if LineUtils.AreLinesEqual says so
    /// </summary>
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                // Concatenates endpoint 0's text, then endpoint 1's, and hashes the joined string.
                return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch { }
            // Reached only if reading an endpoint throws.
            return obj.GetHashCode();
        }
    }
}
