// Stand-in for the Revit API (Autodesk.Revit.DB): walls, wall types with the layers of their
// compound structure, and materials, read from and written to the model file. A wall type lists its
// layers from exterior to interior: <element id=".." class="WallType" category="Walls" family=".."
// name=".."><layer width=".." material=".."/></element>, width in feet (Revit's internal unit),
// material the id of a <element class="Material" category="Materials" name=".."/>.
// FilteredElementCollector gathers a document's element types or instances.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Wall : Element
    {
        public WallType WallType => Document.GetElement(GetTypeId()) as WallType;
    }

    public partial class WallType : ElementType
    {
        private CompoundStructure _structure;

        /// <summary>Null for a wall type without layers, as Revit gives for curtain walls.</summary>
        public CompoundStructure GetCompoundStructure() => _structure;

        protected internal override void Read(XElement xml)
        {
            base.Read(xml);
            List<CompoundStructureLayer> layers = xml.Elements("layer").Select(l => new CompoundStructureLayer(
                double.Parse((string)l.Attribute("width"), CultureInfo.InvariantCulture),
                new ElementId(long.Parse((string)l.Attribute("material") ?? "-1", CultureInfo.InvariantCulture)))).ToList();
            _structure = layers.Count > 0 ? new CompoundStructure(layers) : null;
        }

        protected internal override void Write(XElement xml)
        {
            base.Write(xml);
            foreach (CompoundStructureLayer layer in _structure?.GetLayers() ?? new List<CompoundStructureLayer>())
                xml.Add(new XElement("layer", new XAttribute("width", layer.Width.ToString("R", CultureInfo.InvariantCulture)),
                    new XAttribute("material", layer.MaterialId)));
        }
    }

    public partial class CompoundStructure
    {
        private readonly List<CompoundStructureLayer> _layers;
        internal CompoundStructure(List<CompoundStructureLayer> layers) { _layers = layers; }

        /// <summary>A copy of the layers, exterior first.</summary>
        public IList<CompoundStructureLayer> GetLayers() => _layers.Select(l => new CompoundStructureLayer(l.Width, l.MaterialId)).ToList();
    }

    public partial class CompoundStructureLayer
    {
        internal CompoundStructureLayer(double width, ElementId materialId) { Width = width; MaterialId = materialId; }
        public double Width { get; }
        public ElementId MaterialId { get; }
    }

    public partial class Material : Element
    {
    }

    public partial class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document) { _elements = document.Elements; }

        public FilteredElementCollector WhereElementIsElementType() { _elements = _elements.Where(e => e is ElementType); return this; }
        public FilteredElementCollector WhereElementIsNotElementType() { _elements = _elements.Where(e => !(e is ElementType)); return this; }

        public IEnumerator<Element> GetEnumerator() => _elements.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
