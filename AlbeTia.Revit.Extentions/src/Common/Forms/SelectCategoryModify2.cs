using Ac.Mui;
using AlbeTia.ElementExtentions;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AlbeTia.Revit.Extentions.Common.Forms
{
    /// <summary>
    /// The category choice of the element browser: the categories present among the given elements,
    /// less ExcludeCategories (BuiltInCategory values). A single category is taken as it is; when
    /// more are offered this dialog lists them. A subclass narrows the choice by overriding IsOffered.
    /// </summary>
    public partial class SelectCategoryModify2 : Form
    {
        public SelectCategoryModify2(UIApplication uiApp)
        {
            InitializeComponent();
            Localization.SetControlsText(this);
        }

        public List<long> ExcludeCategories { get; set; } = new List<long>();

        /// <summary>The name of the chosen category, null before a choice.</summary>
        public string CategoryName { get; protected set; }

        /// <summary>Whether elements of this category may be chosen.</summary>
        public virtual bool IsOffered(Autodesk.Revit.DB.Category category)
        {
            return ExcludeCategories == null || !ExcludeCategories.Contains(category.Id.Value);
        }

        /// <summary>The names of the offered categories present among the elements, sorted.</summary>
        public virtual List<string> GetCategories(IEnumerable<ElementInfoCS> elements)
        {
            return elements.Where(e => e.Element.Category != null && IsOffered(e.Element.Category))
                .Select(e => e.Category).Distinct().OrderBy(n => n, StringComparer.CurrentCulture).ToList();
        }

        /// <summary>
        /// Chooses the category: false when none is offered or the user cancels the list.
        /// </summary>
        public virtual bool SelectCategory(IEnumerable<ElementInfoCS> elements)
        {
            List<string> categories = GetCategories(elements);
            CategoryName = null;

            if (categories.Count == 1)
            {
                CategoryName = categories[0];
            }
            else if (categories.Count > 1)
            {
                listBoxCategories.Items.Clear();
                listBoxCategories.Items.AddRange(categories.ToArray());
                listBoxCategories.SelectedIndex = 0;

                if (ShowDialog() == DialogResult.OK && listBoxCategories.SelectedItem != null)
                {
                    CategoryName = (string)listBoxCategories.SelectedItem;
                }
            }

            return CategoryName != null;
        }

        private void listBoxCategories_DoubleClick(object sender, EventArgs e)
        {
            if (listBoxCategories.SelectedItem != null)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
