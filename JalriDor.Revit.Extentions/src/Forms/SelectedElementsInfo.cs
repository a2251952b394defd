/*
 * Holds the Revit data captured for one selected element: its id, insertion point and host, plus
 * optional facing and hand orientation and a rotation value. Either constructor fills the fields,
 * and every property then reads or replaces its field directly, with no validation and no link
 * between values.
 */
using Autodesk.Revit.DB;


namespace JalriDor.Revit.Extentions.Forms 
{
    public class SelectedElementsInfo
    {
        ElementId _id;
        XYZ _insertionPoint;
        XYZ _facingOrientation;
        XYZ _handOrientation;
        double _rotation;
        Element _host;

        public XYZ HandOrientation
        {
            get { return _handOrientation; }
            set { _handOrientation = value; }
        }

        public XYZ FacingOrientation
        {
            get { return _facingOrientation; }
            set { _facingOrientation = value; }
        }

        public double Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        public Element Host
        {
            get { return _host; }
            set { _host = value; }
        }

        /// <summary>
        /// FacingOrientation and HandOrientation stay null and Rotation stays 0 with this overload,
        /// so code reading them must set them first or allow for null.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
        }
        /// <summary>
        /// Stores each argument as given, keeping the XYZ and Element references rather than
        /// copies.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, XYZ facing, double rotation, XYZ handOrientation)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation = facing;
            _rotation = rotation;
            _handOrientation = handOrientation;
        }

        public XYZ InsertionPoint
        {
            get { return _insertionPoint; }
            set { _insertionPoint = value; }
        }

        public ElementId Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }

}
