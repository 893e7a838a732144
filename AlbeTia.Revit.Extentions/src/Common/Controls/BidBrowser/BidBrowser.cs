using Ac.Mui;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AlbeTia.Revit.Extentions.Common.Controls.BidBrowser
{
    /// <summary>
    /// A grid over a DataTable with a toolbar row (tableLayoutPanel4; host forms put their OK/Cancel
    /// panel in its column 4) and a context menu. Rows are ordered by GroupFields, whose cells keep
    /// their own colour, and FilterRows shows only the rows a predicate accepts.
    /// </summary>
    public partial class BidBrowser : UserControl
    {
        /// <summary>Hidden column of the table that tells whether the current filter shows the row.</summary>
        public const string VisibleColumnName = "AGAVisibleHid";

        private static readonly Color GroupColor = Color.FromArgb(255, 235, 235, 235);

        private DataTable _dataTable;
        private DataView _dataView;
        private List<string> _groupFields = new List<string>();

        public BidBrowser()
        {
            InitializeComponent();
            Localization.SetControlsText(this);
            foreach (ToolStripItem item in cmGrid.Items)
            {
                if (!(item is ToolStripSeparator))
                {
                    item.Text = Localization.GetString(item.Name);
                }
            }
        }

        public DataGridView DataGridView
        {
            get { return dataGridView; }
        }

        public ContextMenuStrip GridContextMenu
        {
            get { return cmGrid; }
        }

        /// <summary>The table the grid shows; setting it shows all its rows.</summary>
        public DataTable DataTable
        {
            get { return _dataTable; }
            set
            {
                _dataTable = value;
                if (_dataTable != null && !_dataTable.Columns.Contains(VisibleColumnName))
                {
                    _dataTable.Columns.Add(VisibleColumnName, typeof(bool));
                }
                _dataView = _dataTable == null ? null : new DataView(_dataTable);
                FilterRows(null);
                dataGridView.DataSource = _dataView;
                ApplyColumns();
            }
        }

        /// <summary>The names of the columns the rows are grouped (ordered) by.</summary>
        public List<string> GroupFields
        {
            get { return _groupFields; }
            set
            {
                _groupFields = value ?? new List<string>();
                ApplyColumns();
            }
        }

        /// <summary>Shows only the rows of DataTable (DataRow) for which the predicate is true; null shows all.</summary>
        public void FilterRows(Predicate<object> predicate)
        {
            if (_dataView == null)
            {
                return;
            }

            foreach (DataRow row in _dataTable.Rows)
            {
                // The filter column is not an edit of the row; a row whose edit is still open (Proposed) is edited.
                bool unchanged = row.RowState == DataRowState.Unchanged && !row.HasVersion(DataRowVersion.Proposed);
                row[VisibleColumnName] = predicate == null || predicate(row);
                if (unchanged)
                {
                    row.AcceptChanges();
                }
            }
            _dataView.RowFilter = "[" + VisibleColumnName + "] = true";
            UpdateRowCount();
        }

        /// <summary>Hidden columns (named AGA...Hid) stay out of sight; grouped columns are ordered and coloured.</summary>
        protected virtual void ApplyColumns()
        {
            if (_dataView == null)
            {
                return;
            }

            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                column.Visible = !(column.Name.StartsWith("AGA") && column.Name.EndsWith("Hid"));
                column.DefaultCellStyle.BackColor = _groupFields.Contains(column.Name) ? GroupColor : Color.Empty;
            }

            _dataView.Sort = string.Join(", ", _groupFields.Where(f => _dataTable.Columns.Contains(f)).Select(f => "[" + f + "]"));
            UpdateRowCount();
        }

        protected virtual void UpdateRowCount()
        {
            labelRowCountValue.Text = _dataView == null ? string.Empty : _dataView.Count + " / " + _dataTable.Rows.Count;
        }

        private void dataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            ApplyColumns();
        }

        private void btGeneric1_Click(object sender, EventArgs e)
        {
            FilterRows(null);
        }

        private void miShowAllRows_Click(object sender, EventArgs e)
        {
            FilterRows(null);
        }

        private void miCheckSelected_Click(object sender, EventArgs e)
        {
            CheckSelectedRows(true);
        }

        private void miUncheckSelected_Click(object sender, EventArgs e)
        {
            CheckSelectedRows(false);
        }

        /// <summary>Sets the bool check column of the rows that hold a selected cell.</summary>
        private void CheckSelectedRows(bool value)
        {
            DataColumn check = _dataTable?.Columns.Cast<DataColumn>().FirstOrDefault(c => c.DataType == typeof(bool) && c.ColumnName != VisibleColumnName);
            if (check == null)
            {
                return;
            }

            dataGridView.EndEdit();
            foreach (DataGridViewRow row in dataGridView.SelectedCells.Cast<DataGridViewCell>().Select(c => c.OwningRow).Distinct())
            {
                DataRowView view = row.DataBoundItem as DataRowView;
                if (view != null)
                {
                    view.Row[check] = value;
                }
            }
        }
    }
}
