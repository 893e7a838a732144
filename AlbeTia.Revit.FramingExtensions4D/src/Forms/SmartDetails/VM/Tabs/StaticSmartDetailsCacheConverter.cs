/*
 * A WPF multi-value converter, also usable directly as a markup extension, reads the first bound
 * value as a SelectCategory and returns the family types offered for that category. Each list
 * starts with a localized "none" entry. When SmartDetailsToolType.IsSmartDetails() is true,
 * work-plane-based and curve-based symbols are kept. Otherwise point-based rules apply, with
 * separate cases for fabrication ductwork and fittings. Both paths read cached elements from
 * SmartDetailsCacheController, using the document held in DetailSettings. A static helper maps a
 * type's family placement to a DetailPlacementType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using AlbeTia.ElementUtils;
using AlbeTia.Revit.FramingExtensions4D.Classes.Utils;
using AlbeTia.Revit.FramingExtensions4D.Classes.WorkShop.VM;
using AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;
using AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.Model;
using AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class StaticSmartDetailsCacheConverter : MarkupExtension, IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // The value is parsed through its string form, so either the enum or its name
                // works. A null entry or an empty array throws, and the catch turns that into a
                // null result.
                if (Enum.TryParse(values[0].ToString(), out SelectCategory selectedCategory))
                {
                    if (SmartDetailsGlobalSettings.SmartDetailsToolType.IsSmartDetails())
                    {
                        return GetValidTypes(selectedCategory);
                    }
                    else
                    {
                        return GetPointBasedTypes(selectedCategory);
                    }
                }                
            }
            catch
            {
            }
            
            // Reached when parsing fails or when either branch throws, because the catch swallows
            // every exception. In both cases the binding receives null.
            return null;
        }

        private List<ElementAndIdAndName> GetValidTypes(SelectCategory selectedCategory)
        {
            var allValidTypes = SmartDetailsCacheController.GetNonFilteredElementsByCategory(
                DetailSettings.doc, selectedCategory.ToBuiltinCategories(), true);
            // The "none" entry has no element and InvalidElementId, and it always sits at index 0.
            // The list is therefore never empty, even when no type matches.
            var filteredTypes = new List<ElementAndIdAndName>
            {
                new(null, ElementId.InvalidElementId, Ac.Mui.Localization.GetString("cNone"))
            };
            // The clauses are grouped as (A && B) || (C && D), so a symbol passes if its family is
            // work-plane based or curve based. A null Family makes the ?. comparison false, and
            // that symbol is dropped.
            filteredTypes.AddRange(allValidTypes.Where(fs => fs.Elem is FamilySymbol pointSymbol 
                                                             && pointSymbol.Family?.FamilyPlacementType == FamilyPlacementType.WorkPlaneBased
                                                             || fs.Elem is FamilySymbol lineSymbol 
                                                             && lineSymbol.Family?.FamilyPlacementType == FamilyPlacementType.CurveBased));
            return filteredTypes;
        }

        private List<ElementAndIdAndName> GetPointBasedTypes(SelectCategory selectedCategory)
        {
            var allValidTypes = SmartDetailsCacheController.GetNonFilteredElementsByCategory(
                DetailSettings.doc, selectedCategory.ToBuiltinCategories(), true);
            
            // The default rule keeps only family symbols whose family is work-plane based.
            Func<ElementAndIdAndName, bool> filterFunction = fs => fs.Elem is FamilySymbol familySymbol
                                                                   && familySymbol.Family.FamilyPlacementType == FamilyPlacementType.WorkPlaneBased;
            if (selectedCategory == SelectCategory.FabricationDuctwork)
            {
                // Fabrication ductwork keeps every cached element, including elements that are not
                // family symbols.
                filterFunction = _ => true;
            }

            // This check runs after the ductwork one, so a category that passes both tests ends up
            // with the fitting filter. Fittings need one-level-based families whose part type,
            // read by PartTypeUtils, passes IsValidFittingPartType.
            if (selectedCategory.IsFitting())
            {
                filterFunction = fs => fs.Elem is FamilySymbol familySymbol && familySymbol.Family.FamilyPlacementType == FamilyPlacementType.OneLevelBased && SmartDetailSupportedCategories.IsValidFittingPartType(PartTypeUtils.GetPartType(familySymbol));
            }

            var filteredTypes = new List<ElementAndIdAndName>
            {
                new(null, ElementId.InvalidElementId, Ac.Mui.Localization.GetString("cNone"))
            };
            
            filteredTypes.AddRange(allValidTypes.Where(filterFunction));
            return filteredTypes;
        }

        /// <summary>
        /// Returns LineBased for curve-based families and PointBased for work-plane-based ones. Any
        /// other placement, a null Family, or a type that is not a FamilySymbol gives Undefined.
        /// </summary>
        public static DetailPlacementType GetDetailPlacementType(ElementType fs)
        {
            if (fs is FamilySymbol detailSymbol)
            {
                FamilyPlacementType? placementType = detailSymbol.Family?.FamilyPlacementType;
                if (placementType == FamilyPlacementType.CurveBased)
                {
                    return DetailPlacementType.LineBased;
                }
                else if (placementType == FamilyPlacementType.WorkPlaneBased)
                {
                    return DetailPlacementType.PointBased;
                }
                else
                {
                    return DetailPlacementType.Undefined;
                }
            }

            return DetailPlacementType.Undefined;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns null for every input, so nothing is converted back to the bound sources.
            return null;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Returning the instance lets XAML use the class directly as a converter markup
            // extension, with no resource declaration.
            return this;
        }
    }
}
