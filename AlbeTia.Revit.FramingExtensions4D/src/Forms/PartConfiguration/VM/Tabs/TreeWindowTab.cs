/*
 * A tab that sets only the TAG and display name the caller passes, without the hover image logic
 * of MouseMoveChangeImageTabBase.
 */
using AlbeTia.CommonControls.UI.TreeConfiguration.Classes;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class TreeWindowTab : TreeViewTabProviderBase
    {
        public TreeWindowTab(string displayName, string tag)
        {
            this.TAG = tag;
            this.DisplayName = displayName;
        }
    }
}
