/*
 * Builds the view model for a settings window whose tree groups tab providers into four nodes, and
 * keeps each tab's images in step with one shared SmartAssembliesSettingsVM. The window view
 * model's constructor hooks change events on the settings and several of their sub-objects, then
 * builds the nodes. Any change, and one explicit call at the end of node setup, walks every tab
 * and calls its RefreshTabImages by reflection. Most providers turn the current settings into an
 * image file name by adding letter codes to a base name, so each combination of options maps to
 * its own picture. TreeNodeInfoVM is a plain holder for a name, a tag and image paths.
 */
using AlbeTia.CommonControls.UI.TreeConfiguration.Classes;
using AlbeTia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using AlbeTia.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using AlbeTia.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using AlbeTia.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using AlbeTia.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB;
using Prism.Events;
using System.ComponentModel;
using System.Windows.Media;

namespace AlbeTia.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Plain data holder: the constructor fills all four values, and the setters only store them
    /// without raising change notifications, so a bound view won't see later edits.
    /// </summary>
    public class TreeNodeInfoVM
    {
        private string _displayName;
        private string _resourceImage;
        private string _previewResourceImage;

        public string PreviewResourceImage
        {
            get { return _previewResourceImage; }
            set { _previewResourceImage = value; }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }
        /// <summary>
        /// Defaults to true, so an entry counts as visible unless a caller turns it off.
        /// </summary>
        bool _isVisible = true;

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public string ResourceImage
        {
            get { return _resourceImage; }
            set { _resourceImage = value; }
        }
        /// <summary>
        /// Starts as an empty string but is always overwritten by the constructor's tag argument,
        /// which may itself be null.
        /// </summary>
        public string TAG = "";

        public TreeNodeInfoVM(string name, string imageResource, string tag, string previewImageResource)
        {
            _displayName = name;
            _resourceImage = imageResource;
            _previewResourceImage = previewImageResource;
            TAG = tag;
        }
    }

    /// <summary>
    /// Root view model of the window; TreeNodes comes from the base class and is filled here in the
    /// order the nodes are added.
    /// </summary>
    public class SmartAssembliesTreeWindowVM : TreeWindowVM
    {
        public Document ProjectDocument { get; set; }
        public SmartAssembliesSettingsVM SAS
        {
            get { return _sas; }
            set { _sas = value; }
        }
        /// <summary>
        /// Replaced by the constructor argument, so this default instance only lasts until
        /// construction finishes.
        /// </summary>
        SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();
        /// <summary>
        /// The settings object goes to the base class and is kept as SAS; the event aggregator,
        /// null by default, is stored on the settings before any handler is attached.
        /// </summary>
        public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas,IEventAggregator eventAggregator=null):base(sas)
        {
                sas._eventAggregator=eventAggregator;
             _sas = sas;
             // Any property change on the settings, their priorities, the main element's
             // visibility, the split-on-equality options, each dimension priority or the note
             // positioning options recomputes the images of every tab.
             _sas.PropertyChanged+=SettingsChangeed;
            // If reading MainElementPriorities.Priorities throws, the exception is swallowed and
            // the remaining subscriptions still run; no other subscription here is guarded this
            // way.
            try
            {
                _sas.MainElementPriorities.Priorities.ItemPropertyChanged+=SettingsChangeed;
            }
            catch { }
             // The visibility object's own SettingsChangeed is attached before this window's
             // handler, so on each change it runs first and both run for the same event.
             _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;
             _sas.VisibilityMainElement.PropertyChanged += SettingsChangeed;
             _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed; 
             // Only the priorities in the list at this moment get the handler; items added later
             // are not hooked.
             _sas.DimesnionPrioritys.Priority.ForEach(x =>x.PropertyChanged += SettingsChangeed);
            _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed ;
            // Runs after all subscriptions; until it fills TreeNodes, a refresh finds no tabs to
            // update.
            InitTreeNodes();
        }
        /// <summary>
        /// Creates the four nodes in the order they are added: the main geometry node holds six
        /// tabs and each of the other three holds one. Each node gets a display name, its tabs, a
        /// tag and a pack URI for its icon.
        /// </summary>
        void InitTreeNodes()
        {
            var commonDimensioningTab = new CommonDimensioningInViewTabProvider();
            var dimensioningRulesTab = new DimensioningRulesTabProvider();
            var nonStandartCutsTab =new NonStandartCutsTabProvider();
            var standartCutsTab = new StandartCutsTabProvider();
            var openingsTab = new OpeningsTabProvider();
            var splitOnEqualityTab = new MeSlitOnEqualityTabProvider();
            var smartDimensioningTab = new SmartDimensioningTabProvider();
            var mainGeometryTabs = new ObservableCollectionEx<ITreeViewTabProvider>() {  commonDimensioningTab, dimensioningRulesTab, nonStandartCutsTab, standartCutsTab, openingsTab, splitOnEqualityTab };
            var mainGeometryNode = new TreeViewNodeProvider("Main Element Geometry",mainGeometryTabs, "MainElementGeometry");
            mainGeometryNode.ImageResourceName = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\MainGeometry.png";
             
            var smartDimensionsTabs = new ObservableCollectionEx<ITreeViewTabProvider>() { smartDimensioningTab  };
            var smartDimensionsNode = new TreeViewNodeProvider("Smart Dimensions", smartDimensionsTabs, "SmartDimensions");
            smartDimensionsNode.ImageResourceName = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\SmartDimensions.png";

             TreeNodes.Add(mainGeometryNode);
             TreeNodes.Add(smartDimensionsNode);
            var dimensionPriorityTab = new DimensionPriorityTabProvider();
            var dimensionPriorityTabs = new ObservableCollectionEx<ITreeViewTabProvider>() { dimensionPriorityTab };
            var dimensionPriorityNode = new TreeViewNodeProvider("Dimensioning Priority & Notes", dimensionPriorityTabs, "DimPriority");
            dimensionPriorityNode.ImageResourceName = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\DimensioningPriority.png";
            TreeNodes.Add(dimensionPriorityNode);
            var notePositioningTab = new NotePositioningTabProvider();
            var notePositioningTabs = new ObservableCollectionEx<ITreeViewTabProvider>() { notePositioningTab };
            var notePositioningNode = new TreeViewNodeProvider("Note Positioning", notePositioningTabs, "DimPriority");
            notePositioningNode.ImageResourceName = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\NotePositioning.png";
            TreeNodes.Add(notePositioningNode);
            // Sets the initial tab images from the current settings; the handler never reads its
            // arguments, so passing nulls is enough.
            SettingsChangeed(null, null);
        }
        /// <summary>
        /// Ignores which property changed and recomputes the images of every tab in every node, so
        /// each change costs one RefreshTabImages call per tab.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            // The outer catch swallows failures while walking the nodes; the inner catch isolates
            // each tab so one failing refresh doesn't stop the rest.
            try
            {            foreach (var node in TreeNodes)
                foreach (var tab in node.TabsProvider)
                    try
                    {
                        // The method is found by name on the tab's runtime type and given the
                        // settings; a tab without a public RefreshTabImages gets null from
                        // GetMethod and is skipped by the null-conditional call.
                        tab.GetType().GetMethod("RefreshTabImages")?.Invoke(tab, new[] { SAS });
                    }
                    catch { }
            }
            catch { }
        }
    }
    /// <summary>
    /// Its side image changes to show the selected dimension priority; the inner image is set only
    /// in the constructor and the refresh never touches it.
    /// </summary>
    public class DimensionPriorityTabProvider : TreeViewTabProviderBase
    {

        public DimensionPriorityTabProvider()
        {
            TAG = "DimensioningPriority";
            this.DisplayName = "Dimensioning Priority and Notes";
            TabOutterImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensionPrioritySide.png";
            TabInnerImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\DimensioningPriority.png";
        }
        /// <summary>
        /// Builds the side image name from the first priority whose IsSelected is true. Example: if
        /// that priority's Item is HorizontalBlocking, the name becomes DimensionPrioritySideHE and
        /// the side image is DimensionPrioritySideHE.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var imageName = "DimensionPrioritySide";
                // If this lookup fails, imageName keeps the base name, so the plain side image is
                // still assigned below.
                try
                {
                    // With no selected priority Find yields null, and the name stays at its base
                    // value.
                    PriorityItemOnOff<DimensionableItemType> selectedPriority = settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected == true);
                    if (selectedPriority != null)
                        switch (selectedPriority.Item)
                        {
                            // None, Trimmers, StandartCuts, NonStandartCuts and any value not
                            // listed add no suffix, so they show the plain side image.
                            case DimensionableItemType.None:
                                break;
                            // Both horizontal kinds share the HE image.
                            case DimensionableItemType.HorizontalBlocking:
                            case DimensionableItemType.HorizontalElement:
                                imageName += ("HE"); break;
                            case DimensionableItemType.OutterOpenings:
                                imageName += ("OO"); break;
                            case DimensionableItemType.HalfHeights:
                                imageName += ("HH"); break;
                            case DimensionableItemType.Trimmers:
                                break;
                            case DimensionableItemType.StandartCuts:
                                break;
                            case DimensionableItemType.NonStandartCuts:
                                break;
                            case DimensionableItemType.TopDownPlate:
                                imageName += ("TD"); break;
                            case DimensionableItemType.PlateConnector:
                                imageName += ("PC"); break;
                            case DimensionableItemType.ServiceCut:
                                imageName += ("SC"); break;
                            case DimensionableItemType.NotchCut:
                                imageName += ("NC"); break;
                            case DimensionableItemType.RoundedBeamCut:
                                imageName += ("RB"); break;
                            case DimensionableItemType.WebStiffener:
                                imageName += ("WS"); break;
                            default:
                                break;
                        }
                }
                catch { }
                TabOutterImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\" + imageName + ".png";
            }
            catch { }
        }
    }
    /// <summary>
    /// Only this tab's inner image follows the settings; the side image set here is never
    /// refreshed.
    /// </summary>
    public class NotePositioningTabProvider : TreeViewTabProviderBase
    {

        public NotePositioningTabProvider()
        {
            TAG = "NotesPositioning";
            this.DisplayName = "Note Positioning";
            TabOutterImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NotePositioningSide.png";
           }
        /// <summary>
        /// Adds one letter for each enabled underline side, always in the order T, B, L, R, and
        /// only while PutNoteUnderlines is on, then C for joined corners. Example: underlines on
        /// with top and left set, plus joined corners, gives NotePositioningTLC.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var imageName = "NotePositioning";
                // With underlines off, the side flags are ignored even when set; only the corner
                // flag can still add a letter.
                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop)
                        imageName += ("T");
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom)
                        imageName += ("B");
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft)
                        imageName += ("L");
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight)
                        imageName += ("R");
                }
                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
                    imageName += ("C");
                imageName += (".png");
                // The refreshed inner image is a relative path, not the pack URI form the
                // constructors use.
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + imageName;
            }
            catch { }
        }
    }

    public class OpeningsSettings
    {
        string CurrentNode = "Main";
        string CurrentTab = "InView";
        public OpeningsSettings()
        {
        }
    }
    public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
    {

        public CommonDimensioningInViewTabProvider()
        {
            TAG = "CommonDimensioningInView";
            this.DisplayName = "Common Dimensioning in View";
            TabOutterImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\CommonDimensioningSide.png";
        }
        /// <summary>
        /// Adds F, S and B, in that order, for each of Front(), Side() and Back() that returns
        /// true. Example: Front and Back true, Side false gives CommonDimensioningFB.png; none true
        /// gives CommonDimensioning.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "CommonDimensioning";

                if (settings.MainElementPriorities.Front())
                    imageName += "F";
                if (settings.MainElementPriorities.Side())
                    imageName += "S";
                if (settings.MainElementPriorities.Back())
                    imageName += "B";
                imageName += (".png");
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + imageName;
            }
            catch { }
        }
    }
    public class DimensioningRulesTabProvider : TreeViewTabProviderBase
    {

        public DimensioningRulesTabProvider()
        {
            TAG = "DimensioningRules";
            this.DisplayName = "Dimensioning Rules";
            TabOutterImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensioningRulesSide.png";
        }
        /// <summary>
        /// Adds TL for the TopLeft rule and NS for TotalMeasurementsAndStandartCuts; any other rule
        /// leaves DimensioningRules.png. The two checks are separate ifs, but one rule value can
        /// match at most one of them.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var imageName = "DimensioningRules";
                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TopLeft)
                    imageName += "TL";
                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TotalMeasurementsAndStandartCuts)
                    imageName += "NS";
                imageName += (".png");
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + imageName;
            }
            catch { }
        }
    }
    public class NonStandartCutsTabProvider : TreeViewTabProviderBase
    {

        public NonStandartCutsTabProvider()
        {
            TAG = "NonStandartCuts";
            this.DisplayName = "NonStandardCuts";
            TabOutterImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NonStandartCutsSide.png";
        }
        /// <summary>
        /// The name is the base, then the rule code (TL, NS or nothing for other rules), then J
        /// when JoinNonStandartCuts is set. Example: TopLeft with joining gives
        /// NonStandartCutsTLJ.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "NonStandartCuts";

                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TopLeft)
                    imageName += ("TL");
                else
                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TotalMeasurementsAndStandartCuts)
                    imageName += ("NS");
                if (settings.JoinNonStandartCuts)
                    imageName += ("J");

                imageName += (".png");
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + imageName;
            }
            catch { }
        }
    }
    public class StandartCutsTabProvider : TreeViewTabProviderBase
    {

        public StandartCutsTabProvider()
        {
            TAG = "StandartCuts";
            this.DisplayName = "StandardCuts";
            TabOutterImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\StandartCutsSide.png";
        }
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "StandartCuts";
                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TopLeft)
                    imageName += ("TL");
                else
                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TotalMeasurementsAndStandartCuts)
                    imageName += ("NS");
                // JoinStandartAndNonStandartCuts wins: when it is set, JALL is added and
                // JoinStandartCuts is not checked. Example: TotalMeasurementsAndStandartCuts with
                // both joins set gives StandartCutsNSJALL.png.
                if (settings.JoinStandartAndNonStandartCuts)
                    imageName += ("JALL");
                else
                if (settings.JoinStandartCuts)
                    imageName += ("J");

                imageName += (".png");
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + imageName;
            }
            catch { }
        }
    }
    public class OpeningsTabProvider : TreeViewTabProviderBase
    {

        public OpeningsTabProvider()
        {
            TAG = "Openings";
            this.DisplayName = "Openings";
            TabOutterImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\OpeningsSide.png";
        }
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "Openings";
                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TopLeft)
                    imageName += ("TL");
                else
                if (settings.PositioningRule == Revit.FramingDimensioning.BusinessLogic.Model.Enumerations.DimensionPositioningRules.TotalMeasurementsAndStandartCuts)
                    imageName += ("NS");
                if (settings.JoinOpeningsInOneLine)
                    imageName += ("J");
                // The name always ends with exactly one of DO or DC: values above 4 pick DO, and 4
                // or less pick DC. Example: TopLeft, joined openings and a value of 5 give
                // OpeningsTLJDO.png; the same with 4 gives OpeningsTLJDC.png.
                if (settings.CutIsOpeningIfBiggerThen > 4)
                    imageName += ("DO");
                else imageName += ("DC");

                imageName += (".png");
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + imageName;
            }
            catch { }
        }
    }
    public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
    {

        public MeSlitOnEqualityTabProvider()
        {
            TAG = "MESlitOnEquality";
            DisplayName = "Split Dimensions on Equality";
            TabOutterImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\JointDimensionsSide.png";
        }
        /// <summary>
        /// Reads only SplitDimensionsOnEquality, adding J to the JointDimensions base when it is
        /// on.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "JointDimensions";
                if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality)
                    imageName += "J";
                imageName += (".png");
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + imageName;
            }
            catch { }
        }
    }
    /// <summary>
    /// Both images are fixed in the constructor, and the display name comes from a localization
    /// lookup by key.
    /// </summary>
    public class SmartDimensioningTabProvider : TreeViewTabProviderBase
    {
        public SmartDimensioningTabProvider()
        {
            TAG = "SmartDimensioningTabTemplate";
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionSmartDimensions");
            TabOutterImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\SmartDimensionsSide.png";
            TabInnerImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\SmartDimensionsBottom.png";
        }
        /// <summary>
        /// Does nothing, so a settings change leaves this tab's images as the constructor set them.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
        }

    }
}
