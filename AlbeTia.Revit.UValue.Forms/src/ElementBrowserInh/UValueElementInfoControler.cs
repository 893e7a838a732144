using AlbeTia.ElementExtentions;
using AlbeTia.Revit.Extentions.Common.Controls;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace AlbeTia.Revit.UValue.ElementBrowserInh
{
    /// <summary>
    /// The browser's columns plus the U-value column, read from each wall's U-value parameter,
    /// whether or not the selected-parameters file names it.
    /// </summary>
    public class UValueElementInfoControler : ElementInfoControler
    {
        public override void AddColumns(DataTable table, IList<ElementInfoCS> elements, IList<string> parameterNames)
        {
            base.AddColumns(table, elements, WithUValue(parameterNames));
        }

        public override void FillRow(DataRow row, ElementInfoCS element, IList<string> parameterNames)
        {
            base.FillRow(row, element, WithUValue(parameterNames));
        }

        private static IList<string> WithUValue(IList<string> parameterNames)
        {
            string uValue = GlobalParameters.GlobalParameters.UValue_ParameterName;
            return parameterNames.Contains(uValue) ? parameterNames : parameterNames.Concat(new[] { uValue }).ToList();
        }
    }
}
