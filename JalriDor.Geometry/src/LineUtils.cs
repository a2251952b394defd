using Autodesk.Revit.DB;

namespace JalriDor.Geometry
{
    public class LineUtils
    {
        /// <summary>
        /// True when start matches start and end matches end, so a reversed line is not equal.
        /// </summary>
        public static bool AreLinesEqual(Line line1, Line line2)
        {
            return CurveUtils.GetEndPoint(line1, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 0))
                && CurveUtils.GetEndPoint(line1, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 1));
        }
    }
}
