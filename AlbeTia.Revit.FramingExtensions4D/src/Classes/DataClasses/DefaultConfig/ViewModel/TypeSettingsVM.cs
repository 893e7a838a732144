/*
 * Holds five RuleParameterExtended properties that together make up one set of type settings, each
 * with a public getter and setter.
 */
using AlbeTia.Revit.FramingExtensions4D.Forms.RP;

namespace AlbeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    public class TypeSettingsVM
    {
        public RuleParameterExtended SelectedType { get; set; }
        public RuleParameterExtended Width { get; set; }
        public RuleParameterExtended Depth { get; set; }
        public RuleParameterExtended DepthByLayer { get; set; }
        public RuleParameterExtended UseForAll { get; set; }

        /// <summary>
        /// The constructor assigns nothing, so callers must set every property themselves.
        /// </summary>
        public TypeSettingsVM()
        {
        }
    }
}
