/*
 * Checks that LineComparer treats two lines as equal only when their start and end points match in
 * the same order, and that equal lines give equal hash codes, so a reversed copy of a line stays
 * distinct.
 */
using System.Linq;
using AlbeTia.Geometry;
using Autodesk.Revit.DB;
using Xunit;

namespace AlbeTia.Tests
{
    public class GeometryTests
    {
        [Fact]
        public void LineComparer_LinesWithTheSameEndPointsInOrderAreEqual()
        {
            var comparer = new LineComparer();
            Line line = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0));
            Line same = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0));
            Line reversed = Line.CreateBound(new XYZ(10, 0, 0), new XYZ(0, 0, 0));

            Assert.True(comparer.Equals(line, same));
            Assert.Equal(comparer.GetHashCode(line), comparer.GetHashCode(same));
            Assert.False(comparer.Equals(line, reversed));
            // Distinct folds same into line but keeps reversed, so three lines become 2.
            Assert.Equal(2, new[] { line, same, reversed }.Distinct(comparer).Count());
        }
    }
}
