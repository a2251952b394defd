using Autodesk.Revit.DB;

namespace JalriDor.Geometry
{
    public class CurveUtils
    {
        /// <summary>
        /// End point of the curve by index: 0 is the start, 1 the end.
        /// </summary>
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            return curve.GetEndPoint(index);
        }
    }
}
