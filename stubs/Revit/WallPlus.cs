// Stand-in for the Revit API (Autodesk.Revit.DB): what the modify commands of AlbeTia.Revit.WallPlus
// call beyond the core, collecting the elements of one category.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class FilteredElementCollector
    {
        public FilteredElementCollector OfCategory(BuiltInCategory category)
        {
            _elements = _elements.Where(e => e.Category != null && e.Category.Id.Value == (long)category);
            return this;
        }
    }
}
