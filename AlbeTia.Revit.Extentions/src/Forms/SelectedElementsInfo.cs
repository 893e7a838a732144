/*
 * Holds placement data for one Revit element (its id, insertion point and host, plus optional
 * facing and hand orientation and a rotation) in properties that can be read back or overwritten
 * later.
 */
using Autodesk.Revit.DB;

namespace AlbeTia.Revit.Extentions.Forms
{
    public class SelectedElementsInfo
    {
        private ElementId _id;
        private XYZ _insertionPoint;
        /// <summary>
        /// Keeps a reference to the host Element itself rather than its id.
        /// </summary>
        private Element _host;
        private XYZ _facingOrientation;
        private XYZ _handOrientation;
        private double _rotation;

        public XYZ HandOrientation { get => _handOrientation; set => _handOrientation = value; }
        public XYZ FacingOrientation { get => _facingOrientation; set => _facingOrientation = value; }
        public double Rotation { get => _rotation; set => _rotation = value; }
        public Element Host { get => _host; set => _host = value; }

        /// <summary>
        /// With this constructor, facing and hand orientation stay null and rotation stays 0, so
        /// readers must not assume those properties were set.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
        }
        /// <summary>
        /// Rotation comes between facing and hand orientation in this parameter list.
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

        public XYZ InsertionPoint { get => _insertionPoint; set => _insertionPoint = value; }

        public ElementId Id { get => _id; set => _id = value; }
    }
}
