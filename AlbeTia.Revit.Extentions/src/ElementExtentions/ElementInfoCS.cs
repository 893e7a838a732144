using Autodesk.Revit.DB;

namespace AlbeTia.ElementExtentions
{
    /// <summary>
    /// One element as the element browser lists it: the element, its document and the texts of its
    /// category, family and type. Two infos are equal when they name the same element of the same
    /// document, so a selection built apart from the list still finds its rows.
    /// </summary>
    public class ElementInfoCS
    {
        public ElementInfoCS(Element element)
        {
            Element = element;
            Document = element.Document;
            Category = element.Category != null ? element.Category.Name : string.Empty;

            // A type is its own family and type; an instance takes them from its type.
            ElementType type = element as ElementType ?? Document?.GetElement(element.GetTypeId()) as ElementType;
            Family = type != null ? type.FamilyName ?? string.Empty : string.Empty;
            Type = type != null ? type.Name ?? string.Empty : string.Empty;
        }

        public Element Element { get; }
        public Document Document { get; }
        public string Category { get; }
        public string Family { get; }
        public string Type { get; }

        public override bool Equals(object obj)
        {
            ElementInfoCS other = obj as ElementInfoCS;
            return other != null && other.Document == Document && other.Element.Id == Element.Id;
        }

        public override int GetHashCode()
        {
            return Element.Id.GetHashCode();
        }
    }
}
