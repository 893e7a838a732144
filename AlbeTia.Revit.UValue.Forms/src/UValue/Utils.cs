using AlbeTia.ElementExtentions;
using AlbeTia.Revit.UValue.ExportData;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace AlbeTia.Revit.UValue.UValue
{
    public static class Utils
    {
        /// <summary>
        /// Keeps the wall instances whose type has layers, the only elements a U-value is worked
        /// out for.
        /// </summary>
        public static List<Element> FilterElements(List<Element> elements)
        {
            return elements.Where(e => e is Wall wall && wall.WallType?.GetCompoundStructure() != null).ToList();
        }

        /// <summary>
        /// Category, family, type, U-value and layers of each element. Elements without layers
        /// have an empty layer list; a layer whose material is missing from the materials data
        /// has no conductivity.
        /// </summary>
        public static List<ConstructionData> GetConstructionData(List<Element> elements, Document document)
        {
            Dictionary<string, double> conductivities = Calculator.ReadConductivities(Calculator.GetMaterialsFolder());
            List<ConstructionData> list = new List<ConstructionData>();

            foreach (Element element in elements)
            {
                ElementInfoCS info = new ElementInfoCS(element);
                Parameter uValue = element.LookupParameter(GlobalParameters.GlobalParameters.UValue_ParameterName);
                ConstructionData data = new ConstructionData
                {
                    Category = info.Category,
                    Family = info.Family,
                    Type = info.Type,
                    UValue = uValue != null && uValue.HasValue && uValue.StorageType == StorageType.Double ? uValue.AsDouble() : (double?)null
                };

                CompoundStructure structure = (element as Wall)?.WallType?.GetCompoundStructure();
                if (structure != null)
                {
                    foreach (CompoundStructureLayer layer in structure.GetLayers())
                    {
                        Material material = document.GetElement(layer.MaterialId) as Material;
                        double conductivity;
                        data.Layers.Add(new LayerData
                        {
                            Material = material != null ? material.Name : string.Empty,
                            Thickness = layer.Width * Calculator.MetresPerFoot,
                            Conductivity = material != null && conductivities.TryGetValue(material.Name, out conductivity) ? conductivity : (double?)null
                        });
                    }
                }
                list.Add(data);
            }
            return list;
        }
    }
}
