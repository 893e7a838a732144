using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;

namespace AlbeTia.Revit.UValue.Utils
{
    /// <summary>Category, family and type names of one element type.</summary>
    public class ElementCategoryFamilyType
    {
        public string elementCategory;
        public string familyName;
        public string familyType;
    }

    public static class ElementGetter
    {
        /// <summary>
        /// The category, family and type names of the active document's element types, so the
        /// forms can mark the rows whose type the current model holds.
        /// </summary>
        public static List<ElementCategoryFamilyType> GetAllModelCategoriesFamiliesAndTypes(UIApplication uiApp)
        {
            List<ElementCategoryFamilyType> list = new List<ElementCategoryFamilyType>();
            foreach (Element element in new FilteredElementCollector(uiApp.ActiveUIDocument.Document).WhereElementIsElementType())
            {
                ElementType elementType = element as ElementType;
                if (elementType != null && elementType.Category != null)
                {
                    list.Add(new ElementCategoryFamilyType { elementCategory = elementType.Category.Name, familyName = elementType.FamilyName ?? string.Empty, familyType = elementType.Name ?? string.Empty });
                }
            }
            return list;
        }
    }
}
