// Stand-in for the Revit API (Autodesk.Revit.DB geometry): points, vectors, planes and curves.
// Only the members that the add-ins call are here.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    /// <summary>A point or vector in feet, as Revit keeps them.</summary>
    public partial class XYZ
    {
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public double DistanceTo(XYZ source) => Math.Sqrt((X - source.X) * (X - source.X) + (Y - source.Y) * (Y - source.Y) + (Z - source.Z) * (Z - source.Z));

        /// <summary>Revit's default tolerance for comparing points.</summary>
        public bool IsAlmostEqualTo(XYZ source) => IsAlmostEqualTo(source, 1.0e-9);
        public bool IsAlmostEqualTo(XYZ source, double tolerance) =>
            Math.Abs(X - source.X) <= tolerance && Math.Abs(Y - source.Y) <= tolerance && Math.Abs(Z - source.Z) <= tolerance;

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F9}, {1:F9}, {2:F9})", X, Y, Z);
    }

    public partial class Plane
    {
    }

    public abstract partial class Curve
    {
        /// <summary>Index 0 is the start of a bound curve, 1 its end.</summary>
        public abstract XYZ GetEndPoint(int index);
    }

    public partial class Line : Curve
    {
        private readonly XYZ _start;
        private readonly XYZ _end;

        private Line(XYZ start, XYZ end) { _start = start; _end = end; }

        /// <summary>Revit refuses a line shorter than its short-curve tolerance.</summary>
        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            if (endpoint1.DistanceTo(endpoint2) < 1.0 / 32 / 12)
                throw new ArgumentException("Curve length is too small for Revit's tolerance.");
            return new Line(endpoint1, endpoint2);
        }

        public override XYZ GetEndPoint(int index)
        {
            if (index == 0) return _start;
            if (index == 1) return _end;
            throw new ArgumentOutOfRangeException(nameof(index));
        }
    }
}
