using System.Collections.Generic;

namespace AlbeTia.Revit.UValue.ExportData
{
    /// <summary>
    /// The file ExportDataForm writes: the construction data of the checked elements.
    /// </summary>
    public class gbXML
    {
        public List<ConstructionData> list = new List<ConstructionData>();
    }

    /// <summary>One element: U-value in W/(m²·K), layers from exterior to interior.</summary>
    public class ConstructionData
    {
        public string Category;
        public string Family;
        public string Type;
        public double? UValue;
        public List<LayerData> Layers = new List<LayerData>();
    }

    /// <summary>Thickness in metres, thermal conductivity in W/(m·K).</summary>
    public class LayerData
    {
        public string Material;
        public double Thickness;
        public double? Conductivity;
    }
}
