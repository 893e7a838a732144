/*
 * Shows a modal element browser in which the user ticks elements and then writes their
 * construction data to an XML file. Each ShowDialog overload first initialises the embedded
 * browser with a category selector and a UValueElementInfoControler, and the form is never shown
 * if that initialisation fails. On Load the form fetches every category, family and type of the
 * current model. It then colours the grid rows whose category, family and type all occur there and
 * unticks the others, repeating this after every sort or data-source change. OK serialises the
 * construction data of the ticked rows, and the last position and size are kept in static fields
 * for the next instance.
 */
using AlbeTia.ElementExtentions;
using AlbeTia.Licensing;
using AlbeTia.Revit.UValue.ExportData;
using AlbeTia.Revit.UValue.GlobalParameters;
using AlbeTia.Revit.UValue.UValue;
using AlbeTia.Revit.UValue.Utils;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using AlbeTia.Revit.Extentions.Common.Forms;
using AlbeTia.Utilities;
using AppDomainUtils = AlbeTia.Utilities.AppDomainUtils;
using AlbeTia.Revit.UValue.ElementBrowserInh;
using AlbeTia.Revit.UValue;

namespace AlbeTia.Revit.UValue.Forms
{
    public class ExportDataForm : Form, Revit.Extentions.Utilities.IF1Help

    {
        /// <summary>
        /// Read by the Load handler to fetch the model's categories and by OK to reach the active
        /// document, so it must be set before the form is shown, either through the property or the
        /// second constructor.
        /// </summary>
        private UIApplication _uiApp;
        /// <summary>
        /// Holds every category/family/type triple of the current model and is filled once on Load;
        /// SetColors does nothing while it is null or empty.
        /// </summary>
        private System.Collections.Generic.List<ElementCategoryFamilyType> _modelElements;

        public UIApplication uiApp
        {
            get { return _uiApp; }
            set { _uiApp = value; }
        }

        /// <summary>
        /// The controls exist before localisation runs. The explicit button captions then override
        /// whatever SetControlsText assigned, and if a lookup throws, the remaining designer text
        /// "OK" or "Cancel" stays.
        /// </summary>
        public ExportDataForm()
        {

            InitializeComponent();

            Ac.Mui.Localization.SetControlsText(this);

            Ac.Mui.Localization.SetControlText(elementBrowser2.bidBrowser);

            // Localizacija vec inicializirana
            try
            {
                buttonOk.Text = Ac.Mui.Localization.GetString("buttonOk");
                buttonCancel.Text = Ac.Mui.Localization.GetString("buttonCancel");
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Chains to the parameterless constructor, so layout and localisation are finished before
        /// the application is stored.
        /// </summary>
        public ExportDataForm(UIApplication uiApp)
            : this()
        {
            this.uiApp = uiApp;
        }

        #region DialogShow. IzaberiCategoriju, PripremiListu, IzaberiListu

        /// <summary>
        /// bez callback ForModify
        /// PRvo se poziva SelecCategoryExport da se izabere kategorija, pa onda
        /// elementBrowser2.Init (preko posebne procedure)
        /// Ovde idu elementi koji dobijaju U vrednost
        /// </summary>
        /// 
        // prihvata sve kategorije
        public DialogResult ShowDialog(System.Collections.Generic.List<Document> allDocuments,
            System.Collections.Generic.List<ElementInfoCS> elements, System.Collections.Generic.HashSet<ElementInfoCS> selectedElements)
        {
            // In the export variant the selector is built on the stored uiApp, and Init receives
            // fixed values for its boolean flags.
            SelectCategoryForExport selectCategory = new SelectCategoryForExport(uiApp);

            UValueElementInfoControler elementInfoControler = new UValueElementInfoControler();

            // If Init reports failure, Cancel is returned without ever displaying the form, so
            // callers only need to test for OK.
            if (!elementBrowser2.Init(uiApp, allDocuments, elements, selectedElements,
                    selectCategory, elementInfoControler, false, true,false))
            {
                return DialogResult.Cancel;
            }
            // localisation
            // ovo ne moze da se definise izvana posto se ne parsira pravilno pravougaona zagrada
            try
            {
                // This is set only after Init has succeeded; if the lookup fails, the browser's
                // own label text stays.
                elementBrowser2.LabelRowCount.Text = Ac.Mui.Localization.GetString("labelNumberOfElements");

            }
            catch (System.Exception)
            {
            }
            
            // Runs the modal loop. Load fires from here, and that is where the model list and the
            // row colours are prepared.
            return ShowDialog();
        }

        /// <summary>
        /// sa callback ForModify
        /// PRvo se poziva SelectCategoryInhWall da se izabere kategorija, pa onda elementBrowser2.Init
        /// </summary>
        /// 
        // Ovde se zadaje callfunkcija
        // Koristi se samo za Modify, ne za Export

        public DialogResult ShowDialog(Autodesk.Revit.UI.UIApplication uiApp, System.Collections.Generic.List<Document> allDocuments, 
            System.Collections.Generic.List<ElementInfoCS> elements, 
            System.Collections.Generic.HashSet<ElementInfoCS> selectedElements,
            short flag, System.EventHandler callback, System.EventHandler callbackFill)
        {
            // In the modify variant the selector and Init use the uiApp argument, while Load and
            // OK still read the field, so the property must hold an application as well. The flag
            // and callbackFill are passed to Init unchanged.
            SelectCategoryInhWall selectCategory = new SelectCategoryInhWall(uiApp);

            UValueElementInfoControler elementInfoControler = new UValueElementInfoControler();
            if (!elementBrowser2.Init(uiApp, allDocuments, elements, selectedElements, selectCategory,
                elementInfoControler, flag, callbackFill))
            {
                return DialogResult.Cancel;
            }
            return ShowDialog();
        }

        #endregion
        #region LoadForm

        private void ExportDataForm_Load(object sender, System.EventArgs e)
        {
            #region obrise se dugme za brisanje svih filtera

            // The browser's generic button is hidden and disabled; if that control cannot be
            // reached, the exception is ignored and loading continues.
            try
            {
                //Obrise se select dugme
                elementBrowser2.bidBrowser.btGeneric1.Visible = false;
                elementBrowser2.bidBrowser.btGeneric1.Enabled = false;
            }
            catch (System.Exception)
            {
            }

            #endregion

            // CategoryName is available here because Init ran before the modal loop started.
            this.Text = this.Text + elementBrowser2.CategoryName; // string should be "Export Construction Data for " 

            // This is fetched once per showing, and every later SetColors call compares grid rows
            // against this list.
            _modelElements = AlbeTia.Revit.UValue.Utils.ElementGetter.GetAllModelCategoriesFamiliesAndTypes(_uiApp);

            // Because of custom colour fill
            elementBrowser2.bidBrowser.dataGridView.Sorted += dataGridView_Sorted;
            // Hooked only after the list is filled, so each re-sort or rebinding re-applies the
            // fill and the unticking to the rows now in the grid.
            elementBrowser2.bidBrowser.dataGridView.DataSourceChanged += dataGridView_DataSourceChanged;

            // SetColors is also called directly because the grid may already hold rows before
            // these handlers were attached.
            SetPosition();
            SetColors();

        }

        #endregion

        #region FormEvents AND FormRelated

        /// <summary>
        /// Setting cell colors (for units and u-vals if it is not the unmodifyable item).
        /// </summary>
        void dataGridView_DataSourceChanged(object sender, System.EventArgs e)
        {
            SetColors();
        }

        void dataGridView_Sorted(object sender, System.EventArgs e)
        {
            SetColors();
        }

        #endregion

        #region ClassOps

        /// <summary>
        /// Showing save files dialog. After selecting a path it saves the element
        /// data to the selected location. 
        /// </summary>
        public void buttonOk_Click(object sender, System.EventArgs e)
        {

            var saveFile = new System.Windows.Forms.SaveFileDialog();

            //Filter
            saveFile.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            // FilterIndex is 1-based, so 1 selects the XML entry; RestoreDirectory puts the
            // working directory back once the dialog closes.
            saveFile.FilterIndex = 1;
            saveFile.RestoreDirectory = true;

            if (saveFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Rows are read from the browser's underlying DataTable rather than from the
                // grid's rows, so the order shown in the view does not matter.
                System.Collections.Generic.List<Element> elements = new System.Collections.Generic.List<Element>();

                //Selected Data

                for (int i = 0; i < this.elementBrowser2.BidBrowser.DataTable.Rows.Count; i++)
                {
                    // The Selected column is cast straight to bool, and the hidden AGAElementHid
                    // column is expected to hold that row's ElementInfoCS.
                    if ((bool)this.elementBrowser2.BidBrowser.DataTable.Rows[i][GlobalParameters.GlobalParameters.Selected_ColumnName])
                    {
                        ElementInfoCS elementInfo = this.elementBrowser2.BidBrowser.DataTable.Rows[i]["AGAElementHid"] as ElementInfoCS;
                        elements.Add(elementInfo.Element);
                    }
                }

                try
                {
                    gbXML exportData = new gbXML();
                    // Construction data for the picked elements is built from the active UI
                    // document.
                    exportData.list = AlbeTia.Revit.UValue.UValue.Utils.GetConstructionData(elements, _uiApp.ActiveUIDocument.Document);

                    // The serializer is built from the runtime type of the gbXML object, so its
                    // public members decide the XML layout.
                    XmlSerializer dataSerializer = new XmlSerializer(exportData.GetType());

                    try
                    {
                        // FileMode.Create truncates an existing file, and FileShare.None keeps
                        // other handles off the file while the XML is written.
                        using (Stream stream = (new FileStream(saveFile.FileName, FileMode.Create, FileAccess.Write, FileShare.None)))
                        {
                            dataSerializer.Serialize(stream, exportData);
                        }

                        // Setting DialogResult on a modal form closes it, and this line is reached
                        // only after the stream was written and disposed.
                        this.DialogResult = DialogResult.OK;
                    }
                    catch (System.Exception exp)
                    {
                        // On a write failure the message is shown and the form stays open, so the
                        // user can choose another file.
                        System.Windows.Forms.MessageBox.Show(exp.Message, CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        
                        return;
                    }
                }
                catch (System.Exception exp)
                {
                    // Errors from building the data or the serializer land here, and the form
                    // stays open in this case too.
                    System.Windows.Forms.MessageBox.Show(exp.Message, CurrentPackage.Package.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                

            }
        }

        /// <summary>
        /// Setting the background color of all the elements in the datagrid
        /// </summary>
        private void SetColors()
        {
            // Every guard must pass; with an empty model list or an empty grid, no row is coloured
            // or unticked.
            if (_modelElements != null && _modelElements.Count > 0 && elementBrowser2 != null &&
                elementBrowser2.bidBrowser != null && elementBrowser2.bidBrowser.dataGridView != null
                && elementBrowser2.bidBrowser.dataGridView.Rows.Count > 0)
            {
                foreach (DataGridViewRow dataGridViewRow in elementBrowser2.bidBrowser.DataGridView.Rows)
                {
                    if (elementBrowser2.bidBrowser.dataGridView.Columns.Contains("AGAElementHid"))
                    {

                        bool isElementInCurrentModel = false;
                        // The type test skips rows whose hidden cell is empty or holds another
                        // type; such rows count as not in the model and are unticked below.
                        if (dataGridViewRow.Cells["AGAElementHid"].Value is ElementInfoCS)
                        {
                            ElementInfoCS eInfo = dataGridViewRow.Cells["AGAElementHid"].Value as ElementInfoCS;

                            // A row needs a non-empty category, family and type, otherwise it is
                            // treated as absent from the model.
                            if (eInfo != null && !string.IsNullOrEmpty(eInfo.Category) && !string.IsNullOrEmpty(eInfo.Family) && !string.IsNullOrEmpty(eInfo.Type))
                            {
                                // Matching lowers both sides before comparing. For example, a row
                                // with Walls / Basic Wall / Generic 200 matches a model entry
                                // walls / basic wall / GENERIC 200, but any other difference in
                                // spelling or spacing does not match.
                                for (int i = 0; i < _modelElements.Count; i++)
                                {

                                    // Eliminise se puno elemenata

                                    if (_modelElements[i] != null && eInfo.Category.ToLower().Equals(_modelElements[i].elementCategory.ToLower()) &&
                                        eInfo.Family.ToLower().Equals(_modelElements[i].familyName.ToLower()) &&
                                        eInfo.Type.ToLower().Equals(_modelElements[i].familyType.ToLower()))
                                    {
                                        isElementInCurrentModel = true;
                                    }
                                }
                            }
                        }

                        if (isElementInCurrentModel)
                        {
                            // Every cell of a matched row gets the fill except those in columns
                            // listed in GroupFields, which are left untouched.
                            foreach (DataGridViewCell dataGridViewCell in dataGridViewRow.Cells)
                            {
                                //If the fields are not already in group fields
                                if (!elementBrowser2.bidBrowser.GroupFields.Contains(dataGridViewCell.OwningColumn.Name))
                                {
                                    // Bez obzira na ime kolone boja
                                    dataGridViewCell.Style.BackColor = System.Drawing.Color.FromArgb(255, 220, 231, 163);//0xdcE7a3)
                                }
                            }
                            // Matched rows skip the untick step below.
                            continue;
                        }

                        // ovo je jedino bitno
                        try
                        {
                            // Rows not found in the current model are unticked through the column
                            // named by the localised Selected caption. If that caption or column
                            // cannot be used, the error is ignored.
                            if (elementBrowser2.bidBrowser.dataGridView.Columns.Contains(Ac.Mui.Localization.GetString("globalCaptionSelected")))
                               dataGridViewRow.Cells[Ac.Mui.Localization.GetString("globalCaptionSelected")].Value = false;
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The default close function of the form. It sets the dialog result to Cancel and closes the form .
        /// </summary>
        public void buttonClose_Click(object sender, System.EventArgs e)
        {
            // DialogResult is set explicitly before closing, so the caller of ShowDialog receives
            // Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Stores the location and size of the form when it is closed, so that it can be
        /// opened at the same place next time.
        /// </summary>
        private void ExportDataForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The values go into static fields, so they outlive this instance and are shared by
            // every ExportDataForm in the process.
            locationX = this.Location.X;
            locationY = this.Location.Y;

            //NEKO reseno (dvostruko koriscenje dal ova formaotvorena AutoSize vs saveLocation 
            formHeight = this.Height;
            formWidth = this.Width;
        }

        /// <summary>
        /// Brings the form to the previously closed location.
        /// </summary>
        private void SetPosition()
        {
            // X = 0 is read as "nothing stored yet". A form last closed at X 0 reopens at (100,
            // 100) with its designer size, while one closed at (250, 80) with a size of 900×450
            // reopens there at that size.
            if (locationX != 0)
            {
                Location = new System.Drawing.Point(locationX, locationY);
                Size = new System.Drawing.Size(formWidth, formHeight);
            }
            else
            {
                Location = new System.Drawing.Point(100, 100);
            }

        }

        #endregion

        #region Help

        public void OpenHelp(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // F1, raised as HelpRequested, is routed to the shared ShowHelp call.
            AppDomainUtils.ConfigAppDomain.ShowHelp();
        }

        #endregion

        #region Variables declarations
        /// <summary>
        /// Holds the last closed position; it stays zero until a form of this type has been closed
        /// once in this process.
        /// </summary>
        private static int locationX;
        private static int locationY;

        #region Size of the form
        /// <summary>
        /// Holds the last closed size, which is applied only together with a stored position.
        /// </summary>
        private static int formHeight;
        private static int formWidth;
        #endregion

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components;
        public Button buttonOk;
        public Button buttonCancel;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanelSuper;
        public ElementBorwserINH elementBrowser2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The browser is created with the file name MaterialsExportSelectedParameters.xml. The
        /// OK/Cancel panel is placed inside the browser's own tableLayoutPanel4 at column 4, row 0,
        /// so the buttons appear within the browser rather than in the form's outer panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelSuper = new TableLayoutPanel();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.elementBrowser2 = new ElementBorwserINH("MaterialsExportSelectedParameters.xml");
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelSuper.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelSuper
            // 
            this.tableLayoutPanelSuper.Dock = DockStyle.Fill;
            this.tableLayoutPanelSuper.Padding = new Padding(8, 8, 8, 4);
            this.tableLayoutPanelSuper.AutoSize = true;
            this.tableLayoutPanelSuper.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSuper.ColumnCount = 1;
            this.tableLayoutPanelSuper.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelSuper.Controls.Add(this.elementBrowser2, 0, 0);
            this.tableLayoutPanelSuper.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelSuper.Name = "tableLayoutPanelSuper";
            this.tableLayoutPanelSuper.RowCount = 1;
            this.tableLayoutPanelSuper.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelSuper.Size = new System.Drawing.Size(1140, 415);
            this.tableLayoutPanelSuper.TabIndex = 10;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(3, 3);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(87, 3);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.buttonOk, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(712, 399);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(168, 30);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // elementBrowser2
            // 
            this.elementBrowser2.Dock = DockStyle.Fill;
            this.elementBrowser2.Location = new System.Drawing.Point(12, 12);
            this.elementBrowser2.bidBrowser.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel1, 4, 0);
            this.elementBrowser2.Margin = new Padding(0);
            this.elementBrowser2.Name = "elementBrowser2";
            this.elementBrowser2.Size = new System.Drawing.Size(868, 419);
            this.elementBrowser2.TabIndex = 4;
            // 
            // ExportDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 438);
            this.Controls.Add(this.tableLayoutPanelSuper);
            this.MinimumSize = new System.Drawing.Size(215, 125);
            this.Name = "ExportConstructionDataForm";
            this.ShowIcon = false;
            this.Text = Ac.Mui.Localization.GetString("ExportConstructionDataForm");
            this.Load += new System.EventHandler(this.ExportDataForm_Load);
            this.HelpRequested += new HelpEventHandler(this.OpenHelp);
            this.FormClosing += new FormClosingEventHandler(this.ExportDataForm_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanelSuper.ResumeLayout(false);
            this.tableLayoutPanelSuper.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
