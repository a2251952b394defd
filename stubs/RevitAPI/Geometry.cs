// Stand-in for the Revit API (Autodesk.Revit.DB): points and bound lines. Not Revit; only what
// the libraries call.
namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; private set; }
        public double Y { get; private set; }
        public double Z { get; private set; }

        /// <summary>
        /// True when every coordinate differs by less than 1e-9.
        /// </summary>
        public bool IsAlmostEqualTo(XYZ source)
        {
            return System.Math.Abs(X - source.X) < 1e-9
                && System.Math.Abs(Y - source.Y) < 1e-9
                && System.Math.Abs(Z - source.Z) < 1e-9;
        }

        public override string ToString()
        {
            return "(" + X + ", " + Y + ", " + Z + ")";
        }
    }

    public class Curve
    {
        private XYZ[] endPoints;

        protected Curve(XYZ start, XYZ end)
        {
            endPoints = new XYZ[] { start, end };
        }

        /// <summary>
        /// Index 0 is the start, 1 the end.
        /// </summary>
        public XYZ GetEndPoint(int index)
        {
            return endPoints[index];
        }
    }

    public class Line : Curve
    {
        private Line(XYZ start, XYZ end) : base(start, end)
        {
        }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            return new Line(endpoint1, endpoint2);
        }
    }
}
