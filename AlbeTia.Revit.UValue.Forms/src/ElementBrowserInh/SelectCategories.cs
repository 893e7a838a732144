/*
 * Three category choosers for the U-value forms: the first two keep the base rule of offering
 * every category not in ExcludeCategories, and the third overrides IsOffered.
 */
using AlbeTia.Revit.Extentions.Common.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace AlbeTia.Revit.UValue.ElementBrowserInh
{
    /// <summary>Any category of the elements less ExcludeCategories.</summary>
    public class SelectCategoryInh : SelectCategoryModify2
    {
        public SelectCategoryInh(UIApplication uiApp) : base(uiApp)
        {
        }
    }

    /// <summary>Every category of the elements.</summary>
    public class SelectCategoryForExport : SelectCategoryModify2
    {
        public SelectCategoryForExport(UIApplication uiApp) : base(uiApp)
        {
        }
    }

    /// <summary>Walls only.</summary>
    public class SelectCategoryInhWall : SelectCategoryModify2
    {
        public SelectCategoryInhWall(UIApplication uiApp) : base(uiApp)
        {
        }

        public override bool IsOffered(Category category)
        {
            // Compares the id with the built-in wall category, so ExcludeCategories plays no part
            // here and only walls reach the list.
            return category.Id.Value == (long)BuiltInCategory.OST_Walls;
        }
    }
}
