using AlbeTia.CommonControls.UI.TreeConfiguration.Classes;
using AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using AlbeTia.Wpf.Extensions.EventsHandlers.WeakAction;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// Fluent builder for add/remove tabs. Each setter returns the same instance so that calls can
    /// be chained before Build.
    /// </summary>
    public class AddRemoveConfigurationTabBuilder
    {
        private string _tagName;
        private string _displayName;
        /// <summary>
        /// Default 2D picture, kept unless SetTabInnerImage overrides it. This is a full file path,
        /// not a stem, because these tabs have no hover swapping.
        /// </summary>
        private string _tabInnerImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\" +
             "Tabs\\CNC\\SidingNailing_Tab_2D.png";
        /// <summary>
        /// No setter exists for this field, so built tabs always get false, and no setter exists
        /// for the group-box name, so it stays null.
        /// </summary>
        private bool _tabOutterImageVisible;
        private string _groupBoxDisplayName;
        private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private object _dataContext;

        /// <summary>
        /// Each call returns a fresh builder, so state from one built tab never carries into the
        /// next.
        /// </summary>
        public static AddRemoveConfigurationTabBuilder InitNew()
        {
            return new AddRemoveConfigurationTabBuilder();
        }

        /// <summary>
        /// Set Tag Name
        /// </summary>
        /// <param name="tagName">Tag Name</param>
        /// <returns>AddRemoveConfigurationTabBuilder</returns>
        public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
        {
            _tagName = tagName;
            return this;
        }

        /// <summary>
        /// Set Display Name
        /// </summary>
        /// <param name="displayName">display name</param>
        /// <returns>AddRemoveConfigurationTabBuilder</returns>
        public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
        {
            _displayName = displayName;
            return this;
        }

        /// <summary>
        /// Set inner tab image of this tab
        /// </summary>
        /// <param name="tabInnerImage">tab Image</param>
        /// <returns>AddRemoveConfigurationTabBuilder</returns>
        public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
        {
            _tabInnerImage = tabInnerImage;
            return this;
        }

        /// <summary>
        /// Set action that should perform when user clicks Add button on this tab
        /// </summary>
        /// <param name="action">action to complete</param>
        /// <returns>AddRemoveConfigurationTabBuilder</returns>
        public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _addTabAction = action;
            return this;
        }

        /// <summary>
        /// Set action that should perform when user clicks Remove button on this tab
        /// </summary>
        /// <param name="action">action to complete</param>
        /// <returns>AddRemoveConfigurationTabBuilder</returns>
        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _removeTabAction = action;
            return this;
        }

        /// <summary>
        /// Set data context
        /// </summary>
        /// <param name="dataContext">dataContext</param>
        /// <returns>AddRemoveConfigurationTabBuilder</returns>
        public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }

        /// <summary>
        /// Build new Cnc configuration tab with add and remove 
        /// </summary>
        /// <returns>Tree view tab provider</returns>
        public TreeViewTabProviderWithAddRemove Build()
        {
            // Each call creates a new tab from the current fields, so one builder can produce
            // several identical tabs. Unset values stay null.
            return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
            {
                TAG = _tagName,
                DisplayName = _displayName,
                TabInnerImage = _tabInnerImage,
                TabOutterImageVisible = _tabOutterImageVisible,
                GroupBoxDisplayName = _groupBoxDisplayName,
                Data = _dataContext
            };
        }
    }
}
