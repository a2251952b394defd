/*
 * Checks that LineComparer, used with Distinct, treats two bound lines with the same start and end
 * points as equal, but a reversed line as different.
 */
using System.Linq;
using Autodesk.Revit.DB;
using JalriDor.Geometry;
using Xunit;

namespace JalriDor.Tests
{
    public class LineComparerTests
    {
        [Fact]
        public void DistinctDropsALineWithTheSameEndPointsAndKeepsTheReversedOne()
        {
            XYZ a = new XYZ(0, 0, 0);
            XYZ b = new XYZ(1, 2, 0);
            Line line = Line.CreateBound(a, b);
            Line reversed = Line.CreateBound(b, a);

            // The duplicate line is built from fresh XYZ objects, so Distinct drops it because of
            // matching coordinates, not shared references.
            var lines = new[] { line, Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 0)), reversed }
                .Distinct(new LineComparer()).ToList();

            Assert.Equal(new[] { line, reversed }, lines);
            Assert.False(new LineComparer().Equals(line, reversed));
        }
    }
}
