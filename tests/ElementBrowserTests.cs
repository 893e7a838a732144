using AlbeTia.ElementExtentions;
using AlbeTia.Revit.Extentions.Common.Controls;
using AlbeTia.Revit.Extentions.Common.Forms;
using AlbeTia.Tests.Helpers;
using AlbeTia.Utilities.AppDomainUtils;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlbeTia.Tests
{
    [Collection("AppDomainData")]
    public class ElementBrowserTests : TemporaryAppData
    {
        private const string ParametersFile = "browserTestsSelectedParameters.xml";

        private class CommentsControler : ElementInfoControler
        {
            public override List<string> DefaultParameterNames => new List<string> { "Comments", "Area" };
        }

        private readonly UIApplication uiApp = new UIApplication();
        private readonly List<ElementInfoCS> elements;

        public ElementBrowserTests()
        {
            uiApp.OpenAndActivateDocument(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Models", "browser.xml"));
            Document document = uiApp.ActiveUIDocument.Document;
            elements = new long[] { 11, 12, 21, 31 }.Select(id => new ElementInfoCS(document.GetElement(new ElementId(id)))).ToList();
        }

        private ElementBrowser Init(HashSet<ElementInfoCS> selected, short flag, params long[] excluded)
        {
            var browser = new ElementBrowser(ParametersFile);
            var select = new SelectCategoryModify2(uiApp) { ExcludeCategories = excluded.ToList() };
            Assert.True(browser.Init(uiApp, new List<Document> { uiApp.ActiveUIDocument.Document }, elements, selected, select, new CommentsControler(), flag, null));
            return browser;
        }

        private static List<string> Column(DataTable table, string name) => table.Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToList();

        [Fact]
        public void Init_CategoryChosenInDialog_ListsItsElementsAlone()
        {
            var browser = new ElementBrowser(ParametersFile);
            List<string> captions = ModalCloser.Run(() => Assert.True(browser.Init(uiApp, null, elements, new HashSet<ElementInfoCS>(),
                new SelectCategoryModify2(uiApp), new CommentsControler(), false, true, false)), form =>
                {
                    var list = (ListBox)form.Controls.Find("listBoxCategories", true)[0];
                    Assert.Equal(new[] { "Floors", "Walls", "Windows" }, list.Items.Cast<string>());
                    list.SelectedItem = "Walls";
                    form.DialogResult = DialogResult.OK;
                });

            Assert.Single(captions);
            Assert.Equal("Walls", browser.CategoryName);
            DataTable table = browser.BidBrowser.DataTable;
            Assert.Equal(new[] { "Walls", "Walls" }, Column(table, "Category"));
            Assert.Equal(new[] { "Basic Wall", "Basic Wall" }, Column(table, "Family"));
            Assert.Equal(new[] { "north", "south" }, Column(table, "Comments"));
            Assert.Equal(elements.Take(2), table.Rows.Cast<DataRow>().Select(r => r[ElementBrowser.ElementColumnName]));
            // The defaults of the controller were written to the absent selected-parameters file.
            Assert.Equal(new[] { "Comments", "Area" }, (List<string>)ApplicationData.DeserializeXml(typeof(List<string>), ParametersFile));
        }

        [Fact]
        public void SelectCategory_ExcludedCategoriesAreNotOffered_SingleOneTakenWithoutDialog()
        {
            var select = new SelectCategoryModify2(uiApp) { ExcludeCategories = new List<long> { (long)BuiltInCategory.OST_Windows } };
            Assert.Equal(new[] { "Floors", "Walls" }, select.GetCategories(elements));

            select.ExcludeCategories.Add((long)BuiltInCategory.OST_Floors);
            Assert.Empty(ModalCloser.Run(() => Assert.True(select.SelectCategory(elements))));
            Assert.Equal("Walls", select.CategoryName);
        }

        [Fact]
        public void Init_NothingToList_ReturnsFalse()
        {
            var browser = new ElementBrowser(ParametersFile);
            Assert.False(browser.Init(uiApp, null, new List<ElementInfoCS>(), null, new SelectCategoryModify2(uiApp), new CommentsControler(), false, true, false));
            // Every category excluded: none is offered.
            Assert.False(browser.Init(uiApp, null, elements, null, new SelectCategoryModify2(uiApp) { ExcludeCategories = elements.Select(e => e.Element.Category.Id.Value).ToList() },
                new CommentsControler(), false, true, false));
        }

        [Fact]
        public void CheckColumn_FollowsSelectedElements()
        {
            // The selection is made of infos of its own, as a command builds it apart from the list.
            var selected = new HashSet<ElementInfoCS> { new ElementInfoCS(elements[1].Element) };
            ElementBrowser browser = Init(selected, ElementBrowser.FlagShowSelectedColumn, (long)BuiltInCategory.OST_Floors, (long)BuiltInCategory.OST_Windows);

            // AlbeTia.Revit.UValue.Forms reads the table by its GlobalParameters.Selected_ColumnName,
            // which is this English text.
            Assert.Equal("Selected", browser.SelectedColumnName);
            Assert.Equal(new[] { "False", "True" }, Column(browser.BidBrowser.DataTable, browser.SelectedColumnName));
        }

        [Fact]
        public void FilterRows_InHostForm_HidesRowsButKeepsTable()
        {
            ElementBrowser browser = Init(null, ElementBrowser.FlagShowSelectedColumn, (long)BuiltInCategory.OST_Floors, (long)BuiltInCategory.OST_Windows);
            using (var form = new Form())
            {
                var okPanel = new Panel();
                browser.Dock = DockStyle.Fill;
                browser.bidBrowser.tableLayoutPanel4.Controls.Add(okPanel, 4, 0);
                form.Controls.Add(browser);
                form.Show();

                DataGridView grid = browser.BidBrowser.DataGridView;
                Assert.Equal(2, grid.Rows.Count);
                Assert.False(grid.Columns[ElementBrowser.ElementColumnName].Visible);
                Assert.IsType<ToolStripSeparator>(browser.BidBrowser.GridContextMenu.Items.Cast<ToolStripItem>().Last());

                browser.BidBrowser.FilterRows(row => (string)((DataRow)row)["Comments"] == "south");

                Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                Assert.Equal("south", grid.Rows[0].Cells["Comments"].Value);
                Assert.Equal(2, browser.BidBrowser.DataTable.Rows.Count);
            }
        }

        [Fact]
        public void UpdateElements_EditedCellReachesElement_ReadOnlyParameterIsNot()
        {
            ElementBrowser browser = Init(null, ElementBrowser.FlagEditable, (long)BuiltInCategory.OST_Floors, (long)BuiltInCategory.OST_Windows);
            DataGridView grid = browser.BidBrowser.DataGridView;
            using (var form = new Form())
            {
                form.Controls.Add(browser);
                form.Show();
                Assert.True(grid.Columns["Area"].ReadOnly);
                Assert.False(grid.Columns["Comments"].ReadOnly);
                // The current row keeps its edit open; "Show all" must not drop it.
                grid.Rows[0].Cells["Comments"].Value = "edited";
                browser.BidBrowser.btGeneric1.PerformClick();

                using (var transaction = new Transaction(uiApp.ActiveUIDocument.Document, "Modify"))
                {
                    transaction.Start();
                    Assert.Equal(1, browser.UpdateElements());
                    Assert.False(browser.ElementInfoControler.SetParameterValue(elements[1], "Area", 1.0));
                    transaction.Commit();
                }
            }

            Assert.Equal("edited", elements[0].Element.LookupParameter("Comments").AsString());
            Assert.Equal("south", elements[1].Element.LookupParameter("Comments").AsString());
            Assert.Equal(12.5, elements[1].Element.LookupParameter("Area").AsDouble());
        }
    }
}
