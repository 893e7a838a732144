/*
 * Hosts an element browser grid and adds two context-menu commands that run the U-value
 * calculation or configuration on the elements behind the selected grid cells. ShowDialog
 * initializes the browser with windows and doors excluded from category selection, then shows the
 * form; Load inserts the menu items, hooks grid events, loads the model's category, family and
 * type list and tints matching rows. Each time the grid menu opens, RetrieveSelectedRow rebuilds
 * _selectedElementsInGrid and enables the commands, and the click handlers pass that list to
 * Configurator or Calculator and then call FilterData to rebuild the grid. Static fields carry the
 * window position and size from one opening to the next.
 */
using Ac.Mui;
using AlbeTia.ElementExtentions;
using AlbeTia.Revit.Extentions.Common.Controls;
using AlbeTia.Revit.Extentions.Common.Controls.BidBrowser;
using AlbeTia.Revit.Extentions.Common.Forms;
using AlbeTia.Revit.Extentions.Utilities;
using AlbeTia.Revit.UValue.ElementBrowserInh;
using AlbeTia.Revit.UValue.UValue;
using AlbeTia.Revit.UValue.Utils;
using AlbeTia.Utilities;
using AppDomainUtils = AlbeTia.Utilities.AppDomainUtils;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace AlbeTia.Revit.UValue.Forms
{
    public partial class ModifyForm : System.Windows.Forms.Form, IF1Help
    {
        private UIApplication _uiApp;
        private Document _document;
        private UIDocument _uidoc;

        private ToolStripMenuItem commandCalculateUValue;
        private ToolStripMenuItem commandConfigureUValue;
        /// <summary>
        /// Replaced by RetrieveSelectedRow only when the selection is a single U-value column; the
        /// menu click handlers read it as it was left by the last menu opening.
        /// </summary>
        private List<Element> _selectedElementsInGrid = null;
        /// <summary>
        /// Set in ModifyForm_Load; while it is null or empty SetColors does nothing.
        /// </summary>
        private List<ElementCategoryFamilyType> _modelElements = null;
        private List<Document> _allDocuments;

        /// <summary>
        /// Static, so every instance in the process shares these; locationX of zero is read by
        /// SetPosition as "no saved position".
        /// </summary>
        static int locationX = 0;
        static int locationY = 0;
        static int formHeight = 0;
        static int formWidth = 0;
        #region Constructor
        /// <summary>
        /// The localization calls inside the try may fail silently, leaving the designer's "OK" and
        /// "Cancel" texts in place.
        /// </summary>
        public ModifyForm()
        {
            InitializeComponent();

            Localization.SetControlsText(this);
            Localization.SetControlText(this.elementBrowser2.bidBrowser);

            try
            {
                buttonOk.Text = Localization.GetString("buttonOk");
                buttonCancel.Text = Localization.GetString("buttonCancel");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the application and the document list so FilterData can later re-initialize the
        /// browser; the element lists are given again to ShowDialog.
        /// </summary>
        public ModifyForm(UIApplication uiApp,
             List<Document> allDocuments,
             List<ElementInfoCS> elements,
             HashSet<ElementInfoCS> selectedElements) : this()
        {
            _allDocuments = allDocuments;
            _uiApp = uiApp;
            // Taken from the active UI document at construction time, so later commands act on the
            // document that was active when the form was created.
            _document = uiApp.ActiveUIDocument.Document;
            _uidoc = new UIDocument(_document);
        }

        public DialogResult ShowDialog(UIApplication uiApp, List<Document> allDocuments, List<ElementInfoCS> elements, HashSet<ElementInfoCS> selectedElements)
        {
            List<long> excludedCategories = new List<long>(new long[] { (long)BuiltInCategory.OST_Windows, (long)BuiltInCategory.OST_Doors });

            SelectCategoryInh selectCategory = new SelectCategoryInh(uiApp);
            selectCategory.ExcludeCategories = excludedCategories;

            UValueElementInfoControler elementInfoControler = new UValueElementInfoControler();

            // When Init returns false there is nothing to show, and Cancel is returned without the
            // form ever being displayed.
            if (this.elementBrowser2.Init(uiApp, allDocuments, elements, selectedElements, selectCategory, elementInfoControler, false, true, false) == false)
            {
                // No data to show
                return DialogResult.Cancel;
            }

            try
            {
                this.elementBrowser2.LabelRowCount.Text = Localization.GetString("labelNumberOfElements");
            }
            catch
            {
            }

            // Show the Form
            return this.ShowDialog();
        }

        private void ModifyForm_Load(object sender, System.EventArgs e)
        {
            // Appends the browser's category name to the localized title set in
            // InitializeComponent.
            this.Text = this.Text + this.elementBrowser2.CategoryName;

            SetPosition();

            try
            {
                this.elementBrowser2.bidBrowser.btGeneric1.Visible = false;
                this.elementBrowser2.bidBrowser.btGeneric1.Enabled = false;
            }
            catch
            {
            }

            // Insert UValue command into context menu for DataGridView
            int index = GetFirstMenuSeparatorIndex(this.elementBrowser2.BidBrowser.GridContextMenu.Items);

            // The separator goes in at the first existing separator's index and pushes that one
            // down. Configure, inserted later at index + 1, then pushes Calculate down; with a
            // separator at 3 the result is new separator 3, Configure 4, Calculate 5, old
            // separator 6.
            this.elementBrowser2.BidBrowser.GridContextMenu.Items.Insert(index, new ToolStripSeparator());

            this.commandCalculateUValue = new ToolStripMenuItem();
            this.commandCalculateUValue.Name = "commandCalculateUValue";
            this.commandCalculateUValue.Size = new System.Drawing.Size(203, 22);
            this.commandCalculateUValue.Text = Localization.GetString("commandCalculateUValue");
            this.commandCalculateUValue.Click += new System.EventHandler(this.miCalculateUValuel_Click);

            this.elementBrowser2.BidBrowser.GridContextMenu.Items.Insert(index + 1, this.commandCalculateUValue);

            this.commandConfigureUValue = new ToolStripMenuItem();
            this.commandConfigureUValue.Name = "commandConfigureUValue";
            this.commandConfigureUValue.Size = new System.Drawing.Size(203, 22);
            this.commandConfigureUValue.Text = Localization.GetString("commandConfigureUValue");
            this.commandConfigureUValue.Click += new System.EventHandler(this.miConfigureUValue_Click);

            this.elementBrowser2.BidBrowser.GridContextMenu.Items.Insert(index + 1, this.commandConfigureUValue);

            // Enabling the commands is decided each time the menu opens, from the cells selected
            // at that moment.
            this.elementBrowser2.BidBrowser.cmGrid.Opening += new CancelEventHandler(cmGrid_Opening);

            // Sorting or rebinding the grid recreates or reorders rows, so the tint is applied
            // again after either.
            this.elementBrowser2.bidBrowser.dataGridView.Sorted += dataGridView_Sorted;
            this.elementBrowser2.bidBrowser.dataGridView.DataSourceChanged += dataGridView_DataSourceChanged;

            // Loaded before the first SetColors call, which would otherwise return at its null
            // check.
            _modelElements = ElementGetter.GetAllModelCategoriesFamiliesAndTypes(_uiApp);

            SetColors();
        }

        /// <summary>
        /// Returns the index of the first separator, or 0 when the collection has none, in which
        /// case the new items go to the top of the menu.
        /// </summary>
        internal int GetFirstMenuSeparatorIndex (ToolStripItemCollection toolStripItemCollection)
        {
            // Always put as last menu item but just before separator 
            for (int i = 0; i < toolStripItemCollection.Count; i++)
            {
                if (toolStripItemCollection[i] is ToolStripSeparator)
                {
                    return i;
                }
            }

            return 0;
        }

        private void dataGridView_DataSourceChanged(object sender, EventArgs e)
        {
            SetColors();
        }

        private void dataGridView_Sorted(object sender, EventArgs e)
        {
            SetColors();
        }

        private void cmGrid_Opening(object sender, CancelEventArgs e)
        {
            if (this.commandCalculateUValue != null && this.commandConfigureUValue != null)
            {
                // Calling RetrieveSelectedRow here also refreshes _selectedElementsInGrid for the
                // click handlers.
                bool isEnabled = RetrieveSelectedRow();
                this.commandCalculateUValue.Enabled = isEnabled;
                this.commandConfigureUValue.Enabled = isEnabled;
            }
        }

        private void miConfigureUValue_Click(object sender, System.EventArgs e)
        {
            // With an empty or null list nothing happens, so a stale disabled state never reaches
            // Configurator.
            if (_selectedElementsInGrid != null && _selectedElementsInGrid.Count > 0)
            {
                // If Configure throws, its message is shown and the grid is not refreshed.
                try
                {
                    Configurator.Configure(_selectedElementsInGrid, _document);

                    FilterData();
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message, CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same flow as miConfigureUValue_Click, but runs Calculator.Calculate with the document
        /// passed first.
        /// </summary>
        private void miCalculateUValuel_Click(object sender, System.EventArgs e)
        {
            if (_selectedElementsInGrid != null && _selectedElementsInGrid.Count > 0)
            {
                // If Calculate throws, its message is shown and the grid is not refreshed.
                try
                {
                    Calculator.Calculate(_document, _selectedElementsInGrid);
                    FilterData();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Rebuilds the browser after a command so changed values show, yet keeps the same rows
        /// visible. Rows currently shown in the grid become the selection set, and every row of the
        /// underlying DataTable becomes the element list; after Init, rows not in the selection set
        /// are filtered out.
        /// </summary>
        private void FilterData()
        {
            HashSet<ElementInfoCS> selectedElements = new HashSet<ElementInfoCS>();

            foreach (DataGridViewRow dataGridViewRow in this.elementBrowser2.BidBrowser.DataGridView.Rows)
            {
                ElementInfoCS eic = dataGridViewRow.Cells["AGAElementHid"].Value as ElementInfoCS;
                // A grid row whose cell holds no ElementInfoCS adds null to the set, and the set
                // keeps at most one null.
                selectedElements.Add(eic);
            }

            List<ElementInfoCS> elements = new List<ElementInfoCS>();

            for (int i = 0; i < this.elementBrowser2.BidBrowser.DataTable.Rows.Count; i++)
            {
                ElementInfoCS eic = this.elementBrowser2.BidBrowser.DataTable.Rows[i]["AGAElementHid"] as ElementInfoCS;
                elements.Add(eic);
            }
            this.elementBrowser2.Init(_uiApp, _allDocuments, elements, selectedElements);

            // Instead of all elements, show only those were processed
            this.elementBrowser2.BidBrowser.FilterRows(delegate (object row)
            {
                return selectedElements.Contains((ElementInfoCS)((DataRow)row)["AGAElementHid"]);
            }
            );
        }

        /// <summary>
        /// Returns true only when all selected cells sit in one column whose name equals
        /// UValue_ParameterName ignoring case, at least one selected row carries an element, and
        /// Utils.FilterElements keeps at least one of them. Example: U-value cells selected in
        /// three rows, two with elements, yields a list of two and true if the filter keeps either.
        /// </summary>
        private bool RetrieveSelectedRow()
        {
            bool canExecute = false;

            // Distinct owning columns of all selected cells; zero selected cells gives an empty
            // sequence, which matches neither branch and returns false.
            IEnumerable<DataGridViewColumn> columns = this.elementBrowser2.BidBrowser.dataGridView.SelectedCells.Cast<DataGridViewCell>().Select(cell => cell.OwningColumn).Distinct();

            // Must select only one column of type UValue
            if (columns.Count() > 1)
            {
                canExecute = false;
            }
            else if (columns.Count() == 1 && columns.First().Name.ToLower().Equals(GlobalParameters.GlobalParameters.UValue_ParameterName.ToLower()))
            {
                _selectedElementsInGrid = new List<Element>();
                canExecute = true;

                // Distinct so a row is added once even if several of its cells are selected.
                IEnumerable<DataGridViewRow> rows = this.elementBrowser2.BidBrowser.dataGridView.SelectedCells.Cast<DataGridViewCell>().Select(cell => cell.OwningRow).Distinct();

                // Must be at least one row
                if (rows.Count() < 1)
                {
                    canExecute = false;
                }
                else
                {
                    // Process all rows
                    canExecute = true;
                    foreach (DataGridViewRow dataGridViewRow in rows)
                    {
                        ElementInfoCS eic = dataGridViewRow.Cells["AGAElementHid"].Value as ElementInfoCS;

                        // Rows without an ElementInfoCS or without an Element are skipped, not
                        // counted.
                        if (eic != null && eic.Element != null)
                        {
                            _selectedElementsInGrid.Add(eic.Element);
                        }
                    }

                    if (_selectedElementsInGrid.Count > 0)
                    {
                        // Filter only wall and panel-wall instances
                        if (AlbeTia.Revit.UValue.UValue.Utils.FilterElements(_selectedElementsInGrid).Count == 0)
                        {
                            _selectedElementsInGrid.Clear();
                            canExecute = false;
                        }
                    }
                    else
                    {
                        canExecute = false;
                    }
                }
            }
        
            return canExecute;
        }

        /// <summary>
        /// Saves position and size into the static fields so the next ModifyForm opens where this
        /// one closed.
        /// </summary>
        private void ModifyForm_FormClosing(object sender, System.EventArgs e)
        {
            locationX = this.Location.X;
            locationY = this.Location.Y;
            formHeight = this.Height;
            formWidth = this.Width;
        }

        private void SetPosition()
        {
            // A saved X of zero counts as nothing saved, so a form closed at the screen's left
            // edge reopens at (100, 100) with its designer size; size is restored only together
            // with a saved location.
            if (locationX != 0)
            {
                this.Location = new System.Drawing.Point(locationX, locationY);
                this.Size = new System.Drawing.Size(formWidth, formHeight);
            }
            else
            {
                this.Location = new System.Drawing.Point(100, 100);
            }
        }

        /// <summary>
        /// Raised by the HelpRequested event hooked in InitializeComponent, usually on F1.
        /// </summary>
        public void OpenHelp(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            AppDomainUtils.ConfigAppDomain.ShowHelp();
        }

        /// <summary>
        /// Tints a row light yellow-green (opaque RGB 220, 231, 163) when its element's category,
        /// family and type all match, ignoring case, an entry from _modelElements. Rows that do not
        /// match, lack the hidden element column or have an empty category, family or type are left
        /// with whatever style they already have.
        /// </summary>
        private void SetColors()
        {
            if (_modelElements != null && _modelElements.Count > 0 && this.elementBrowser2 != null && this.elementBrowser2.bidBrowser != null && this.elementBrowser2.bidBrowser.dataGridView != null && this.elementBrowser2.bidBrowser.dataGridView.Rows.Count > 0)
            {
                // It is necessary to process all except groped columns
                foreach (DataGridViewRow dataGridViewRow in this.elementBrowser2.bidBrowser.DataGridView.Rows)
                {
                    if(this.elementBrowser2.bidBrowser.dataGridView.Columns.Contains("AGAElementHid"))
                    {
                        bool isElementInCurrentModel = false;

                        if (dataGridViewRow.Cells["AGAElementHid"].Value is ElementInfoCS)
                        {
                            ElementInfoCS eic = dataGridViewRow.Cells["AGAElementHid"].Value as ElementInfoCS;
                            if (eic != null && !string.IsNullOrEmpty(eic.Category) && !string.IsNullOrEmpty(eic.Family) && !string.IsNullOrEmpty(eic.Type))
                            {
                                // The search runs through the whole list even after a match; any
                                // one match is enough.
                                for (int i = 0; i < _modelElements.Count; i++)
                                {
                                    if (_modelElements[i] != null)
                                    {
                                        if (eic.Category.ToLower().Equals(_modelElements[i].elementCategory.ToLower()) && eic.Family.ToLower().Equals(_modelElements[i].familyName.ToLower()) && eic.Type.ToLower().Equals(_modelElements[i].familyType.ToLower()))
                                        {
                                            isElementInCurrentModel = true;
                                        }
                                    }
                                }
                            }
                        }

                        if (isElementInCurrentModel)
                        {
                            foreach (DataGridViewCell dataGridViewCell in dataGridViewRow.Cells)
                            {
                                // Cells in grouping columns keep their own style; only the
                                // remaining cells of the row are tinted.
                                if (!this.elementBrowser2.bidBrowser.GroupFields.Contains(dataGridViewCell.OwningColumn.Name))
                                {
                                    dataGridViewCell.Style.BackColor = System.Drawing.Color.FromArgb(255, 220, 231, 163);
                                }
                            }
                        }
                    }                   
                }
            }
        }


        #endregion Constructor
    }
}
