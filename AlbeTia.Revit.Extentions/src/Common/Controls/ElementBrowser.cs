using Ac.Mui;
using AlbeTia.ElementExtentions;
using AlbeTia.Revit.Extentions.Common.Forms;
using AlbeTia.Utilities.AppDomainUtils;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace AlbeTia.Revit.Extentions.Common.Controls
{
    /// <summary>
    /// Lists the elements of one chosen category in bidBrowser's grid: a check column (captioned
    /// globalCaptionSelected), the controller's columns (Category, Family, Type, parameters named by
    /// the selected-parameters file) and the hidden column AGAElementHid with each row's ElementInfoCS.
    /// </summary>
    public partial class ElementBrowser : UserControl
    {
        public const string ElementColumnName = "AGAElementHid";

        /// <summary>Bits of the flag of the modify Init: the three options of the other Init.</summary>
        public const short FlagEditable = 1, FlagShowSelectedColumn = 2, FlagCheckAll = 4;

        private UIApplication _uiApp;
        private List<Document> _allDocuments;
        private bool _editable;
        private bool _showSelectedColumn = true;
        private bool _checkAll;
        private EventHandler _callbackFill;

        public ElementBrowser(string selectedParametersFile)
        {
            SelectedParametersFile = selectedParametersFile;
            InitializeComponent();
            bidBrowser.dataGridView.DataBindingComplete += dataGridView_DataBindingComplete;
        }

        /// <summary>The file, kept with ApplicationData, that names the parameter columns.</summary>
        public string SelectedParametersFile { get; }

        public global::AlbeTia.Revit.Extentions.Common.Controls.BidBrowser.BidBrowser BidBrowser
        {
            get { return bidBrowser; }
        }

        public Label LabelRowCount
        {
            get { return bidBrowser.labelRowCount; }
        }

        /// <summary>The chosen category's name, empty before Init.</summary>
        public string CategoryName
        {
            get { return SelectCategory?.CategoryName ?? string.Empty; }
        }

        public SelectCategoryModify2 SelectCategory { get; private set; }

        public ElementInfoControler ElementInfoControler { get; private set; }

        /// <summary>The name and caption of the check column.</summary>
        public string SelectedColumnName
        {
            get { return Localization.GetString("globalCaptionSelected"); }
        }

        /// <summary>
        /// Chooses the category and lists its elements. editable lets the user edit parameter cells,
        /// showSelectedColumn shows the check column, checkAll checks every row instead of the
        /// selected elements'. False when there is nothing to list or the user cancels.
        /// </summary>
        public bool Init(UIApplication uiApp, List<Document> allDocuments, List<ElementInfoCS> elements, HashSet<ElementInfoCS> selectedElements,
            SelectCategoryModify2 selectCategory, ElementInfoControler elementInfoControler, bool editable, bool showSelectedColumn, bool checkAll)
        {
            _editable = editable;
            _showSelectedColumn = showSelectedColumn;
            _checkAll = checkAll;
            _callbackFill = null;
            return Init(uiApp, allDocuments, elements, selectedElements, selectCategory, elementInfoControler);
        }

        /// <summary>
        /// The modify form of Init: flag holds FlagEditable, FlagShowSelectedColumn and FlagCheckAll;
        /// callbackFill is called (sender: this browser) each time the table has been filled.
        /// </summary>
        public bool Init(UIApplication uiApp, List<Document> allDocuments, List<ElementInfoCS> elements, HashSet<ElementInfoCS> selectedElements,
            SelectCategoryModify2 selectCategory, ElementInfoControler elementInfoControler, short flag, EventHandler callbackFill)
        {
            _editable = (flag & FlagEditable) != 0;
            _showSelectedColumn = (flag & FlagShowSelectedColumn) != 0;
            _checkAll = (flag & FlagCheckAll) != 0;
            _callbackFill = callbackFill;
            return Init(uiApp, allDocuments, elements, selectedElements, selectCategory, elementInfoControler);
        }

        /// <summary>Lists the elements again with the category and controller chosen before.</summary>
        public bool Init(UIApplication uiApp, List<Document> allDocuments, List<ElementInfoCS> elements, HashSet<ElementInfoCS> selectedElements)
        {
            if (SelectCategory == null || ElementInfoControler == null)
            {
                return false;
            }

            _uiApp = uiApp;
            _allDocuments = allDocuments;
            return Fill(elements, selectedElements);
        }

        private bool Init(UIApplication uiApp, List<Document> allDocuments, List<ElementInfoCS> elements, HashSet<ElementInfoCS> selectedElements,
            SelectCategoryModify2 selectCategory, ElementInfoControler elementInfoControler)
        {
            _uiApp = uiApp;
            _allDocuments = allDocuments;
            SelectCategory = selectCategory;
            ElementInfoControler = elementInfoControler;

            if (elements == null || elements.Count == 0 || !selectCategory.SelectCategory(elements))
            {
                return false;
            }
            return Fill(elements, selectedElements);
        }

        /// <summary>Builds the table of the chosen category's elements and shows it.</summary>
        protected virtual bool Fill(List<ElementInfoCS> elements, HashSet<ElementInfoCS> selectedElements)
        {
            List<ElementInfoCS> listed = (elements ?? new List<ElementInfoCS>()).Where(e => e != null && e.Category == CategoryName).ToList();
            if (listed.Count == 0)
            {
                return false;
            }

            List<string> parameterNames = ReadSelectedParameters();

            DataTable table = new DataTable();
            DataColumn check = table.Columns.Add(SelectedColumnName, typeof(bool));
            check.Caption = SelectedColumnName;
            ElementInfoControler.AddColumns(table, listed, parameterNames);
            table.Columns.Add(ElementColumnName, typeof(object));

            // Read-only columns are opened while the rows are written.
            List<DataColumn> readOnly = table.Columns.Cast<DataColumn>().Where(c => c.ReadOnly).ToList();
            readOnly.ForEach(c => c.ReadOnly = false);
            foreach (ElementInfoCS element in listed)
            {
                DataRow row = table.NewRow();
                row[check] = _checkAll || (selectedElements != null && selectedElements.Contains(element));
                ElementInfoControler.FillRow(row, element, parameterNames);
                row[ElementColumnName] = element;
                table.Rows.Add(row);
            }
            readOnly.ForEach(c => c.ReadOnly = true);
            table.AcceptChanges();

            bidBrowser.DataTable = table;
            bidBrowser.GroupFields = new List<string> { ElementInfoControler.FamilyColumnName, ElementInfoControler.TypeColumnName };
            ApplyColumns();

            _callbackFill?.Invoke(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// The parameter names of the selected-parameters file; when the file is absent it is written
        /// with the controller's defaults, when it cannot be read the defaults are used.
        /// </summary>
        protected virtual List<string> ReadSelectedParameters()
        {
            List<string> defaults = ElementInfoControler.DefaultParameterNames;
            try
            {
                List<string> names = ApplicationData.DeserializeXml(typeof(List<string>), SelectedParametersFile) as List<string>;
                if (names != null)
                {
                    return names;
                }
                ApplicationData.SerializeXml(defaults, SelectedParametersFile);
            }
            catch (Exception)
            {
            }
            return defaults;
        }

        /// <summary>
        /// Takes the edited parameter cells of the changed rows back to their elements, inside the
        /// caller's open transaction. Returns how many parameters were set.
        /// </summary>
        public int UpdateElements()
        {
            DataTable table = bidBrowser.DataTable;
            if (table == null)
            {
                return 0;
            }

            // The grid's edit of the current row is ended first, so that its cells count as changed.
            bidBrowser.dataGridView.EndEdit();
            foreach (DataRow row in table.Rows)
            {
                if (row.HasVersion(DataRowVersion.Proposed))
                {
                    row.EndEdit();
                }
            }
            return ElementInfoControler.UpdateElements(table, ElementColumnName);
        }

        private void dataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            ApplyColumns();
        }

        /// <summary>The check column stays editable; parameter cells only when the browser is editable.</summary>
        private void ApplyColumns()
        {
            DataTable table = bidBrowser.DataTable;
            if (table == null)
            {
                return;
            }

            foreach (DataGridViewColumn column in bidBrowser.dataGridView.Columns)
            {
                if (column.Name == SelectedColumnName)
                {
                    column.ReadOnly = false;
                    column.Visible = _showSelectedColumn;
                }
                else
                {
                    column.ReadOnly = !_editable || !table.Columns.Contains(column.Name) || table.Columns[column.Name].ReadOnly;
                }
            }
        }
    }
}
