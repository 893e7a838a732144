/*
 * Runs the WallPlus modify commands on the model in Models/wallplus.xml. Through Execute, every
 * command is expected to stop at the licence check, so the tests go past it by calling
 * cModifyFrame.Start or Core.StartProtected directly. RunDialog records which elements the
 * ModifyElementsForm lists and then lets the test answer it. Each test then checks the stud
 * spacing stored in the model and the names of the transactions recorded in document.Committed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlbeTia.ElementExtentions;
using AlbeTia.Revit.WallPlus;
using AlbeTia.Revit.WallPlus.Commands;
using AlbeTia.Tests.Helpers;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace AlbeTia.Tests
{
    /// <summary>The modify commands of AlbeTia.Revit.WallPlus on tests/Models/wallplus.xml (wall 11 and a door are selected).</summary>
    [Collection("AppDomainData")]
    public class WallPlusTests : TemporaryAppData
    {
        /// <summary>
        /// A new instance is made for every test, so each one opens the model again with nothing
        /// committed yet.
        /// </summary>
        private readonly UIApplication uiApp = new UIApplication();
        private readonly Document document;

        public WallPlusTests()
        {
            uiApp.OpenAndActivateDocument(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Models", "wallplus.xml"));
            document = uiApp.ActiveUIDocument.Document;
        }

        /// <summary>
        /// Reads back the stored Stud Spacing; walls 10 and 11 hold 0.6 before any edit.
        /// </summary>
        private double StudSpacing(long id) => document.GetElement(new ElementId(id)).LookupParameter("Stud Spacing").AsDouble();

        /// <summary>Runs start, answers the modify dialog with answer and returns the ids of the elements it listed.</summary>
        private static List<long> RunDialog(Action start, Action<ModifyElementsForm> answer)
        {
            // Filled by the window handler before answer runs, so it lists what the dialog showed
            // even if the answer closes the dialog.
            var listed = new List<long>();
            ModalCloser.Run(start, form =>
            {
                var dialog = (ModifyElementsForm)form;
                // Read from the DataTable behind the grid, which gives the listed elements
                // whatever the grid's sorting or row order.
                listed.AddRange(dialog.ElementBrowser.BidBrowser.DataTable.Rows.Cast<DataRow>().Select(r => ((ElementInfoCS)r["AGAElementHid"]).Element.Id.Value));
                answer(dialog);
            });
            return listed;
        }

        /// <summary>Types a new stud spacing into the first row, as a user does, and clicks the button.</summary>
        private static void EditAndClick(ModifyElementsForm dialog, string button)
        {
            // Only the first row is edited; in the Ok test that row is wall 11, the one selected
            // element the dialog lists.
            DataGridView grid = dialog.ElementBrowser.BidBrowser.DataGridView;
            grid.CurrentCell = grid.Rows[0].Cells["Stud Spacing"];
            // true selects the whole cell text, so the text set next replaces the old value and is
            // not added to it.
            grid.BeginEdit(true);
            // Written in the current culture, as a user would type it, so the grid parses it with
            // the same decimal separator.
            grid.EditingControl.Text = 0.4.ToString(CultureInfo.CurrentCulture);
            ((Button)dialog.Controls.Find(button, true).Single()).PerformClick();
        }

        [Fact]
        public void Execute_EachCommand_IsRefusedByTheLicenceAndLeavesTheModelUnchanged()
        {
            // Each command gets its own message and result; the loop expects the same refusal from
            // all three.
            foreach (IExternalCommand command in new IExternalCommand[] { new cModifyFrame(), new cModifyStructuralConnections(), new cModifyStructuralFramings() })
            {
                string message = string.Empty;
                Result result = Result.Succeeded;
                List<string> shown = ModalCloser.Run(() => result = command.Execute(new ExternalCommandData(uiApp), ref message, new ElementSet()));

                Assert.Equal(Result.Cancelled, result);
                Assert.Equal(new[] { "Warning" }, shown);
            }
            // Checked once after all three commands, so none of them may have committed any
            // transaction.
            Assert.Empty(document.Committed);
        }

        [Fact]
        public void ModifyFrame_Ok_WritesTheSelectedWallsEditInOneNamedTransactionAndRunsCalledFromClt()
        {
            bool calledFromClt = false;
            Result result = Result.Failed;

            // The second argument is expected to run only after OK has been clicked, which
            // calledFromClt records.
            List<long> listed = RunDialog(() => result = cModifyFrame.Start(uiApp, () => calledFromClt = true, false), d => EditAndClick(d, "buttonOk"));

            // Of the selected elements only wall 11 is listed; the door is not.
            Assert.Equal(new long[] { 11 }, listed);
            Assert.Equal(Result.Succeeded, result);
            Assert.Equal(0.4, StudSpacing(11));
            // Wall 10 was not selected, so it keeps its 0.6.
            Assert.Equal(0.6, StudSpacing(10));
            // All the edits go into one transaction that carries this name.
            Assert.Equal(new[] { "Change Framing Parameters" }, document.Committed);
            Assert.True(calledFromClt);
        }

        [Fact]
        public void ModifyFrame_Cancel_LeavesTheModelUnchanged()
        {
            bool calledFromClt = false;
            Result result = Result.Failed;

            // The same edit is typed in, but Cancel closes the dialog and nothing is written.
            RunDialog(() => result = cModifyFrame.Start(uiApp, () => calledFromClt = true, false), d => EditAndClick(d, "buttonCancel"));

            Assert.Equal(Result.Cancelled, result);
            Assert.Equal(0.6, StudSpacing(11));
            // No transaction is committed, and the action after OK does not run.
            Assert.Empty(document.Committed);
            Assert.False(calledFromClt);
        }

        [Theory]
        [InlineData("cModifyStructuralConnections", new long[] { 30, 31 })]
        [InlineData("cModifyStructuralFramings", new long[] { 40 })]
        public void StartProtected_OtherCommands_ListAllElementsOfTheirOwnCategoryWhenNoneIsSelected(string action, long[] expected)
        {
            // Action chooses the command by name, and the same name is used for the transaction.
            var core = new Core { UiApp = uiApp, Action = action, TransactionName = action };

            // The dialog is closed without an answer, which is expected to end as Cancelled.
            List<long> listed = RunDialog(core.StartProtected, d => d.Close());

            // Neither selected element belongs to these categories, so every element of the
            // category is listed; the ids are sorted because the listing order is not checked.
            Assert.Equal(expected, listed.OrderBy(id => id));
            Assert.Equal(Result.Cancelled, core.Result);
        }
    }
}
