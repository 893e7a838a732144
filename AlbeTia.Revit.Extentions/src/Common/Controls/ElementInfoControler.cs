using AlbeTia.ElementExtentions;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace AlbeTia.Revit.Extentions.Common.Controls
{
    /// <summary>
    /// Fills the element browser's columns from the elements' parameters (Category, Family, Type and
    /// one column per parameter name, named after the parameter) and takes edited cells back to the
    /// parameters. A subclass adds its own columns by overriding AddColumns and FillRow, or names
    /// other parameters by overriding DefaultParameterNames.
    /// </summary>
    public class ElementInfoControler
    {
        public const string CategoryColumnName = "Category";
        public const string FamilyColumnName = "Family";
        public const string TypeColumnName = "Type";

        /// <summary>
        /// The parameters listed when the browser's selected-parameters file does not exist yet;
        /// the browser writes them to that file.
        /// </summary>
        public virtual List<string> DefaultParameterNames
        {
            get { return new List<string>(); }
        }

        /// <summary>
        /// Adds Category, Family, Type and a column per parameter name, typed after the parameter's
        /// storage on the first element that has it. A column is read-only when no element can set it.
        /// </summary>
        public virtual void AddColumns(DataTable table, IList<ElementInfoCS> elements, IList<string> parameterNames)
        {
            foreach (string name in new[] { CategoryColumnName, FamilyColumnName, TypeColumnName })
            {
                table.Columns.Add(name, typeof(string)).ReadOnly = true;
            }

            foreach (string name in parameterNames)
            {
                if (table.Columns.Contains(name))
                {
                    continue;
                }

                List<Parameter> parameters = elements.Select(e => e.Element.LookupParameter(name)).Where(p => p != null).ToList();
                Parameter first = parameters.FirstOrDefault();
                DataColumn column = table.Columns.Add(name, first != null ? ColumnType(first.StorageType) : typeof(string));
                column.ReadOnly = parameters.All(p => p.IsReadOnly);
            }
        }

        /// <summary>Writes one element's texts and parameter values into its row.</summary>
        public virtual void FillRow(DataRow row, ElementInfoCS element, IList<string> parameterNames)
        {
            row[CategoryColumnName] = element.Category;
            row[FamilyColumnName] = element.Family;
            row[TypeColumnName] = element.Type;

            foreach (string name in parameterNames)
            {
                row[name] = GetParameterValue(element.Element, name) ?? DBNull.Value;
            }
        }

        /// <summary>The parameter's value as its column holds it, or null when the element lacks it.</summary>
        public virtual object GetParameterValue(Element element, string parameterName)
        {
            Parameter parameter = element.LookupParameter(parameterName);
            if (parameter == null || !parameter.HasValue)
            {
                return null;
            }

            switch (parameter.StorageType)
            {
                case StorageType.Double: return parameter.AsDouble();
                case StorageType.Integer: return parameter.AsInteger();
                case StorageType.ElementId: return parameter.AsElementId().Value;
                default: return parameter.AsString();
            }
        }

        /// <summary>
        /// Takes an edited cell back to the element's parameter of the same name. The caller holds
        /// the open transaction. Returns false when the element lacks the parameter, it is read-only
        /// or the value does not fit its storage.
        /// </summary>
        public virtual bool SetParameterValue(ElementInfoCS element, string parameterName, object value)
        {
            Parameter parameter = element.Element.LookupParameter(parameterName);
            if (parameter == null || parameter.IsReadOnly || value == null || value is DBNull)
            {
                return false;
            }

            try
            {
                switch (parameter.StorageType)
                {
                    case StorageType.Double: return parameter.Set(Convert.ToDouble(value));
                    case StorageType.Integer: return parameter.Set(Convert.ToInt32(value));
                    case StorageType.ElementId: return parameter.Set(new ElementId(Convert.ToInt64(value)));
                    case StorageType.String: return parameter.Set(Convert.ToString(value));
                    default: return false;
                }
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Takes every edited parameter cell of the table's changed rows back to its element (the
        /// row's element sits in the column elementColumnName). Returns how many parameters were set.
        /// </summary>
        public virtual int UpdateElements(DataTable table, string elementColumnName)
        {
            int count = 0;
            foreach (DataRow row in table.Rows)
            {
                ElementInfoCS element = row[elementColumnName] as ElementInfoCS;
                if (row.RowState != DataRowState.Modified || element == null)
                {
                    continue;
                }

                foreach (DataColumn column in table.Columns)
                {
                    if (element.Element.LookupParameter(column.ColumnName) != null
                        && !Equals(row[column, DataRowVersion.Original], row[column, DataRowVersion.Current])
                        && SetParameterValue(element, column.ColumnName, row[column]))
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        private static Type ColumnType(StorageType storageType)
        {
            switch (storageType)
            {
                case StorageType.Double: return typeof(double);
                case StorageType.Integer: return typeof(int);
                case StorageType.ElementId: return typeof(long);
                default: return typeof(string);
            }
        }
    }
}
