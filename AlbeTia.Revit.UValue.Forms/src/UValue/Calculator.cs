using Ac.Mui;
using AlbeTia.Revit.Extentions.Utilities;
using AlbeTia.Utilities.AppDomainUtils;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace AlbeTia.Revit.UValue.UValue
{
    /// <summary>
    /// Works out the walls' U-values from the layers of their types (EN ISO 6946):
    /// U = 1 / (Rsi + sum of d / lambda + Rse), in W/(m²·K).
    /// </summary>
    public static class Calculator
    {
        /// <summary>Surface resistances of a wall, in m²·K/W.</summary>
        private const double Rsi = 0.13;
        private const double Rse = 0.04;

        /// <summary>Revit holds lengths in feet.</summary>
        internal const double MetresPerFoot = 0.3048;

        /// <summary>The materials data in a library folder: one "material;conductivity" line each, after a header line.</summary>
        internal const string MaterialsFileName = "Materials.csv";

        /// <summary>
        /// Writes the U-value of each wall with layers to its U-value parameter, all in one
        /// transaction. A wall with a layer whose material has no conductivity in the data, or
        /// without a U-value parameter, is left unchanged.
        /// </summary>
        public static void Calculate(Document document, List<Element> elements)
        {
            Dictionary<string, double> conductivities = ReadConductivities(GetMaterialsFolder());

            using (Transaction transaction = new Transaction(document, Localization.GetString("commandCalculateUValue")))
            {
                transaction.Start();
                foreach (Element element in Utils.FilterElements(elements))
                {
                    Parameter parameter = element.LookupParameter(GlobalParameters.GlobalParameters.UValue_ParameterName);
                    double? uValue = CalculateUValue((Wall)element, document, conductivities);
                    if (parameter != null && !parameter.IsReadOnly && uValue.HasValue)
                    {
                        parameter.Set(uValue.Value);
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>Null when a layer's material has no conductivity in the data.</summary>
        internal static double? CalculateUValue(Wall wall, Document document, Dictionary<string, double> conductivities)
        {
            double resistance = Rsi + Rse;
            foreach (CompoundStructureLayer layer in wall.WallType.GetCompoundStructure().GetLayers())
            {
                Material material = document.GetElement(layer.MaterialId) as Material;
                double conductivity;
                if (material == null || !conductivities.TryGetValue(material.Name, out conductivity) || conductivity <= 0)
                {
                    return null;
                }
                resistance += layer.Width * MetresPerFoot / conductivity;
            }
            return 1 / resistance;
        }

        /// <summary>
        /// The folder saved in MaterialsDataLoadConfiguration.xml while it exists, else the
        /// "Metric" folder of the installed library.
        /// </summary>
        internal static string GetMaterialsFolder()
        {
            DataLoadConfigurationFields settings = ApplicationData.DeserializeXml(typeof(DataLoadConfigurationFields), "MaterialsDataLoadConfiguration.xml", true) as DataLoadConfigurationFields;
            if (settings != null && Directory.Exists(settings.Path))
            {
                return settings.Path;
            }
            return Path.Combine(LibraryUtilities.GetInstalledLibraryLocation(CurrentComponent.InstalledComponent?.LibraryLocation), "Metric");
        }

        /// <summary>Thermal conductivity in W/(m·K) by material name, ignoring case; empty when the folder has no data.</summary>
        internal static Dictionary<string, double> ReadConductivities(string folder)
        {
            Dictionary<string, double> conductivities = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
            string file = Path.Combine(folder, MaterialsFileName);
            if (!File.Exists(file))
            {
                return conductivities;
            }

            string[] lines = File.ReadAllLines(file);
            for (int i = 1; i < lines.Length; i++)
            {
                string[] fields = lines[i].Split(';');
                double conductivity;
                if (fields.Length == 2 && double.TryParse(fields[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out conductivity))
                {
                    conductivities[fields[0].Trim()] = conductivity;
                }
            }
            return conductivities;
        }
    }
}
