using Autodesk.Revit.DB;

namespace AlbeTia.ElementUtils {
    /// <summary>
    /// Информация о необходимом смещении размеров
    /// </summary>
    public struct ShiftDimensionLineItem {
        /// <summary>
        /// направление размерной линии
        /// </summary>
        public XYZ _dimVec;
        /// <summary>
        /// плоскость размерной линии
        /// </summary>
        public Plane _dimPlane;
        /// <summary>
        /// направление от размерной линии к элементу
        /// </summary>
        public XYZ _elementToDimVec;
        /// <summary>
        /// направление вектора смещения
        /// </summary>
        public XYZ _shiftVec;
        /// <summary>
        /// Дистанция смещения размерной линии
        /// </summary>
        public double _distanceToShift;
        /// <summary>
        /// Реальный вылет размерной линии
        /// </summary>
        public double _realOffset;
        /// <summary>
        /// Необходимый вылет размерной линии
        /// </summary>
        public double _neededOffset;
    }
}
