/*
 * Drives the U-value forms through their real windows on the model in Models/uvalue.xml: a test
 * opens ModifyForm or ExportDataForm modally, and ModalCloser hands it each window as it appears.
 * The grid's context menu is opened on a chosen cell selection and one of its commands is clicked,
 * much as a right click would. The tests then read the wall's UValue parameter back from the
 * document, or read the exported gbXML file. Settings go to the temporary AppData folder set up by
 * the base class, and a final test checks that each command stops at the licence check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using AlbeTia.ElementExtentions;
using AlbeTia.Revit.Extentions.Common.Controls;
using AlbeTia.Revit.UValue.Commands;
using AlbeTia.Revit.UValue.ExportData;
using AlbeTia.Revit.UValue.Forms;
using AlbeTia.Tests.Helpers;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace AlbeTia.Tests
{
    /// <summary>
    /// The U-value forms started as the commands start them once the licence check has passed
    /// (the stand-in licence agent refuses, so past the check is reached only this way).
    /// </summary>
    [Collection("AppDomainData")]
    public class UValueTests : TemporaryAppData
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test opens its own copy of the model
        /// and starts from unchanged walls.
        /// </summary>
        private readonly UIApplication uiApp = new UIApplication();
        private readonly Document document;
        private readonly List<Document> documents;
        private readonly List<ElementInfoCS> walls;
        private readonly HashSet<ElementInfoCS> selected;

        public UValueTests()
        {
            uiApp.OpenAndActivateDocument(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Models", "uvalue.xml"));
            document = uiApp.ActiveUIDocument.Document;
            documents = new List<Document> { document };
            // Walls 20, 21 and 22 of the model, wrapped as the forms expect; only wall 20 goes
            // into selected.
            walls = new long[] { 20, 21, 22 }.Select(id => new ElementInfoCS(document.GetElement(new ElementId(id)))).ToList();
            selected = new HashSet<ElementInfoCS>(walls.Take(1));
        }

        /// <summary>
        /// Reads the stored U-value back from the model; a wall that was never calculated reads 0.
        /// </summary>
        private double UValue(long id) => document.GetElement(new ElementId(id)).LookupParameter("UValue").AsDouble();

        /// <summary>Shows ModifyForm as cModifyUValue does; use works its browser, other windows go to onOther.</summary>
        private void ShowModifyForm(Action<ElementBrowser> use, Action<Form> onOther = null)
        {
            // An assertion that fails inside the posted delegate is caught there and stored here,
            // because ShowDialog does not pass it on.
            Exception failure = null;
            using (var form = new ModifyForm(uiApp, documents, walls, selected))
            {
                // ModalCloser only sees the form once ShowDialog makes it visible, and it hands
                // each later window either to the branch below or to onOther.
                ModalCloser.Run(() => form.ShowDialog(uiApp, documents, walls, selected), shown =>
                {
                    // Only windows other than ModifyForm go to onOther; when no handler is given
                    // they are closed, so an unexpected message box does not block the test.
                    if (shown != form) { (onOther ?? (f => f.Close()))(shown); return; }
                    // Posted, so that a window the menu opens is answered by the next ticks.
                    form.BeginInvoke((Action)(() =>
                    {
                        // Controls.Find with true also searches nested controls, and Single fails
                        // the test unless exactly one ElementBrowser has that name; the finally
                        // ensures the form closes even after a failure so ShowDialog can return.
                        try { use(shown.Controls.Find("elementBrowser2", true).OfType<ElementBrowser>().Single()); }
                        catch (Exception e) { failure = e; }
                        finally { form.Close(); }
                    }));
                });
            }
            // Rethrown after the form is disposed, keeping the original stack trace of the failed
            // assertion.
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>Selects the cells of the columns in the walls' rows and opens the grid menu, as a right click does.</summary>
        private static ToolStripItemCollection OpenMenu(ElementBrowser browser, string[] columns, params long[] ids)
        {
            // Rows are matched through the ElementInfoCS held in the AGAElementHid cell, so the
            // selection follows element ids and not row positions.
            DataGridView grid = browser.BidBrowser.DataGridView;
            // Clears any earlier selection first, so a second call in the same test does not add
            // to the cells chosen before.
            grid.ClearSelection();
            foreach (DataGridViewRow row in grid.Rows)
                if (ids.Contains(((ElementInfoCS)row.Cells["AGAElementHid"].Value).Element.Id.Value))
                    foreach (string column in columns) row.Cells[column].Selected = true;
            // Showing the menu raises its Opening event with the current selection, and closing it
            // at once leaves the items in that state for the caller to read or click.
            browser.BidBrowser.GridContextMenu.Show(grid, Point.Empty);
            browser.BidBrowser.GridContextMenu.Close();
            return browser.BidBrowser.GridContextMenu.Items;
        }

        private static void Click(ToolStripItemCollection menu, string name)
        {
            // Checked first, so a disabled item fails here instead of the click doing nothing and
            // the U-value assertions failing later for no visible reason.
            Assert.True(menu[name].Enabled);
            menu[name].PerformClick();
        }

        [Fact]
        public void Calculate_FromGridMenu_WritesHandComputedU_AndLeavesWallWithUnknownMaterial()
        {
            ShowModifyForm(browser => Click(OpenMenu(browser, new[] { "UValue" }, 20, 21), "commandCalculateUValue"));

            // 250 mm brick (0.77), 100 mm mineral wool (0.035), 15 mm plaster (0.57): 1 / (0.13 + 3.20813 + 0.04).
            Assert.Equal(0.296021, UValue(20), 6);
            // Wall 21 has a material the default data does not list, so it is left at 0 while wall
            // 20 is still calculated.
            Assert.Equal(0, UValue(21));
        }

        [Fact]
        public void Calculate_MaterialsDataLockedByAnotherProgram_ShowsTheErrorAndLeavesWall()
        {
            var captions = new List<string>();
            // FileShare.None keeps Materials.csv locked for the whole dialog, so the calculation
            // cannot read the material data while the form is open.
            using (File.Open(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Library", "Metric", "Materials.csv"), FileMode.Open, FileAccess.Read, FileShare.None))
                ShowModifyForm(browser => Click(OpenMenu(browser, new[] { "UValue" }, 20), "commandCalculateUValue"), other => { captions.Add(other.Text); other.Close(); });

            // The single extra window is the error message, and the wall keeps the 0 it had
            // before.
            Assert.Equal(new[] { "AlbeTia U-Value" }, captions);
            Assert.Equal(0, UValue(20));
        }

        [Fact]
        public void GridMenu_EnabledOnlyWhenSelectedCellsLieInUValueColumnAlone()
        {
            var enabled = new List<bool>();
            ShowModifyForm(browser =>
            {
                // Three selections on wall 20: the UValue column alone, UValue together with Type,
                // and Type alone.
                foreach (string[] columns in new[] { new[] { "UValue" }, new[] { "UValue", "Type" }, new[] { "Type" } })
                {
                    ToolStripItemCollection menu = OpenMenu(browser, columns, 20);
                    enabled.Add(menu["commandCalculateUValue"].Enabled && menu["commandConfigureUValue"].Enabled);
                }
            });

            // Both commands are expected to be enabled only for the first selection, the one that
            // lies wholly in the UValue column.
            Assert.Equal(new[] { true, false, false }, enabled);
        }

        [Fact]
        public void Configure_SavesChosenFolder_RecalculatesWithIt_AndFallsBackToDefaultWhenGone()
        {
            // Under appData, so the base class deletes it even when an assertion below fails
            // before the explicit delete.
            string folder = Path.Combine(appData, "materials");
            Directory.CreateDirectory(folder);
            // A semicolon-separated file with a header row and the two materials that wall 21
            // needs.
            File.WriteAllLines(Path.Combine(folder, "Materials.csv"), new[] { "Material;Conductivity", "Masonry - Brick;0.77", "Clay Render;1.0" });

            // Here the menu opens the settings window as a second modal window, which the posted
            // delegate lets the next timer ticks hand to this answer.
            ShowModifyForm(browser => Click(OpenMenu(browser, new[] { "UValue" }, 21), "commandConfigureUValue"), settings =>
            {
                // The path is typed into the box, as a user may do instead of browsing.
                settings.Controls.Find("textBoxDirectoryPath", true)[0].Text = folder;
                ((Button)settings.Controls.Find("buttonOk", true)[0]).PerformClick();
            });

            // Traced: 0.25 / 0.77 = 0.324675 and 0.02 / 1.0 = 0.02, so 1 / (0.13 + 0.324675 + 0.02
            // + 0.04) = 1 / 0.514675 ≈ 1.9430; wall 21 is now calculated from the chosen folder.
            Assert.Equal(1 / (0.13 + 0.25 / 0.77 + 0.02 / 1.0 + 0.04), UValue(21), 6);
            // A new LoadSettingsForm reads the saved settings again, which shows the folder was
            // written to the settings file and not just kept in memory.
            Assert.Equal(folder, new LoadSettingsForm().saveSettings.Path);
            Directory.Delete(folder, true);
            // Once the saved folder is gone, the default is the Library/Metric folder next to the
            // test assembly.
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Library", "Metric"), new LoadSettingsForm().saveSettings.Path);
        }

        [Fact]
        public void Configure_SettingsFileCannotBeWritten_WarnsThenOpensOnTheDefaultFolder()
        {
            // A directory created at the settings file's own path makes any write of that file
            // fail.
            Directory.CreateDirectory(AlbeTia.Utilities.AppDomainUtils.ApplicationData.GetFileName("MaterialsDataLoadConfiguration.xml", false));
            string shownPath = null;
            // LoadSettingsForm is shown directly here, not through ModifyForm, and every window it
            // opens is closed after its caption is recorded.
            List<string> captions = ModalCloser.Run(() =>
            {
                using (var form = new LoadSettingsForm()) form.ShowDialog();
            }, shown =>
            {
                if (shown is LoadSettingsForm) shownPath = shown.Controls.Find("textBoxDirectoryPath", true)[0].Text;
                shown.Close();
            });

            // The warning about the failed write comes first, before the settings form itself.
            Assert.Equal("AlbeTia U-Value", captions[0]);
            // Despite the failed write, the form opens on the default materials folder.
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Library", "Metric"), shownPath);
        }

        [Fact]
        public void Export_WritesCheckedWallsOnly()
        {
            // The output file lies in the temporary AppData folder, which the base class removes
            // afterwards.
            string file = Path.Combine(appData, "export.xml");
            using (var form = new ExportDataForm(uiApp))
            {
                ModalCloser.Run(() => form.ShowDialog(documents, walls, selected), shown =>
                {
                    // The OK click is posted so this handler returns and the save dialog it opens
                    // can be answered by a later tick.
                    if (shown == form) { form.BeginInvoke((Action)(() => form.buttonOk.PerformClick())); return; }
                    // The save dialog (a managed form under Mono): the file name typed in, then Save.
                    shown.Controls.OfType<ComboBox>().Single(c => c.Text == string.Empty).Text = file;
                    shown.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                });
            }

            gbXML written;
            using (var reader = File.OpenText(file))
                written = (gbXML)new XmlSerializer(typeof(gbXML)).Deserialize(reader);
            // Only wall 20 is selected, so exactly one construction must have been written.
            ConstructionData wall = Assert.Single(written.list);
            // No U-value has been calculated in this test, so 0 is exported.
            Assert.Equal(("Walls", "Basic Wall", "Brick 250 Insulated", 0.0), (wall.Category, wall.Family, wall.Type, wall.UValue.Value));
            // Thickness is rounded to six places so tiny differences from unit conversion do not
            // break the text comparison, and the invariant format keeps the decimal point the same
            // in every culture.
            Assert.Equal(new[] { "Masonry - Brick:0.25:0.77", "Insulation - Mineral Wool:0.1:0.035", "Plaster:0.015:0.57" },
                wall.Layers.Select(l => FormattableString.Invariant($"{l.Material}:{Math.Round(l.Thickness, 6)}:{l.Conductivity}")));
        }

        [Fact]
        public void Commands_RefusedByLicence_OpenNoForm()
        {
            // Both commands go through Execute, which runs the licence check before any form is
            // created.
            foreach (IExternalCommand command in new IExternalCommand[] { new cModifyUValue(), new cExportConstructionData() })
            {
                Result result = Result.Succeeded;
                List<string> shown = ModalCloser.Run(() =>
                {
                    string message = string.Empty;
                    // A new ExternalCommandData and an empty ElementSet on every pass; only the
                    // returned Result and the windows shown are checked.
                    result = command.Execute(new ExternalCommandData(uiApp), ref message, new ElementSet());
                });

                Assert.Equal(new[] { "Warning" }, shown);
                Assert.Equal(Result.Cancelled, result);
            }
        }
    }
}
