using Ac.Mui;
using AlbeTia.ElementExtentions;
using AlbeTia.Revit.Extentions.Common.Controls;
using AlbeTia.Revit.Extentions.Common.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AlbeTia.Revit.WallPlus
{
    /// <summary>
    /// The modify dialog of Core: the element browser with editable parameter cells, and OK and
    /// Cancel in the browser's toolbar row.
    /// </summary>
    public class ModifyElementsForm : Form
    {
        private ElementBrowser elementBrowser;
        private FlowLayoutPanel panelButtons;
        private Button buttonOk;
        private Button buttonCancel;

        public ModifyElementsForm(string selectedParametersFile)
        {
            elementBrowser = new ElementBrowser(selectedParametersFile) { Name = "elementBrowser", Dock = DockStyle.Fill };
            buttonOk = new Button { Name = "buttonOk", Text = "OK", DialogResult = DialogResult.OK };
            buttonCancel = new Button { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
            panelButtons = new FlowLayoutPanel { Name = "panelButtons", AutoSize = true, Anchor = AnchorStyles.Right };
            panelButtons.Controls.Add(buttonOk);
            panelButtons.Controls.Add(buttonCancel);
            elementBrowser.bidBrowser.tableLayoutPanel4.Controls.Add(panelButtons, 4, 0);

            Name = "ModifyElementsForm";
            ClientSize = new System.Drawing.Size(892, 438);
            ShowIcon = false;
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            Controls.Add(elementBrowser);

            Localization.SetControlsText(this);
        }

        public ElementBrowser ElementBrowser
        {
            get { return elementBrowser; }
        }

        /// <summary>Lists the elements and shows the dialog; Cancel when there is nothing to list.</summary>
        public DialogResult ShowDialog(UIApplication uiApp, List<Document> allDocuments, List<ElementInfoCS> elements, HashSet<ElementInfoCS> selectedElements, ElementInfoControler elementInfoControler)
        {
            if (!elementBrowser.Init(uiApp, allDocuments, elements, selectedElements, new SelectCategoryModify2(uiApp), elementInfoControler, true, true, false))
            {
                return DialogResult.Cancel;
            }

            // The title's text ends in a lead-in such as "Modify " for the category name.
            Text = Text + elementBrowser.CategoryName;
            return ShowDialog();
        }
    }
}
