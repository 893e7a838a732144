/*
 * User control whose OrderedMeasureDetails element is made both a drag source and a drop target
 * through the GongSolutions drag-and-drop attached properties. This lets items be dragged and
 * dropped within that same element.
 */
using System.Windows.Controls;
using GongSolutions.Wpf.DragDrop;
using AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
	/// <summary>
	/// Interaction logic for MeasureRuleCommonSettingsView.xaml
	/// </summary>
	public partial class MeasureRuleCommonSettingsView : UserControl
	{
        public MeasureRuleCommonSettingsView()
        {
            InitializeComponent();

            GongSolutions.Wpf.DragDrop.DragDrop.SetIsDragSource(OrderedMeasureDetails, true);
            GongSolutions.Wpf.DragDrop.DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
        }
    }
}
