/*
 * Builds the descriptors for the framing settings tree and pushes them onto the live tree tabs;
 * each descriptor holds a caption, a tree icon pack URI, a tag and a preview key. Static factories
 * pick a variant by host (wall, floor, roof) and by configuration type. GetFloorInfo and
 * GetRoofInfo stand alone, GetLogInfo starts from a wall instance, GetSidingInfo builds on
 * GetLogInfo, and GetVerticalSidingInfo and GetBattenInfo build on GetSidingInfo, each overwriting
 * only what differs. The two-argument constructor pulls in a floor or roof template through SetTo.
 * SetTo on a tab collection, SetTabNames and GetPreviewImage then use the chosen Ct and Ft to
 * rename, re-icon, show or hide tabs and to resolve preview keys, with some visibility also read
 * from GLOBAL_STATE and GLOBAL_SETTINGS.OPEN_ALL_TREE at call time.
 */
using Autodesk.Revit.DB.Structure;
using AlbeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using AlbeTia.Revit.FramingExtensions4D.Classes.DataClasses;
using AlbeTia.Revit.FramingExtensions4D.Classes.Mark;
using AlbeTia.Revit.FramingExtensions4D.Classes.Utils;
using AlbeTia.Wpf.Extensions.ObservableCollections;
using System.Linq;
using System.Windows;
using Config = AlbeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using AlbeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using AlbeTia.Revit.FramingExtensions4D.Forms.RP;
using AlbeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using AlbeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using AlbeTia.Wpf.Extensions;
using System;

namespace AlbeTia.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// The field initializers below run for every new instance, so each instance starts with its
    /// own fresh node objects. The parameterless constructor runs after them and patches captions.
    /// Factories that begin with new TreeNodesInfoVM() therefore start from a fully initialised,
    /// captioned set and only overwrite what their variant changes.
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Host type, starting at FloorFrame, so an instance made only through the parameterless
        /// constructor reports FloorFrame until a factory or the two-argument constructor assigns
        /// it. GetPreviewImage reads it only when Ct is Wood, to choose between an empty prefix and
        /// Floor.
        /// </summary>
        private FrameHostType _ft = FrameHostType.FloorFrame;
        /// <summary>
        /// Configuration type chosen by the factories. An instance made only through the
        /// two-argument constructor for WallFrame keeps the enum's default value until a factory
        /// sets it. It selects the prefix in GetPreviewImage and is handed to
        /// StudTypeUtilities.GetEnumName through GetTabName.
        /// </summary>
        private Config.ConfigurationType ct;

        public FrameHostType Ft
        {
            get => _ft;
            set => _ft = value;
        }

        public Config.ConfigurationType Ct
        {
            get => ct;
            set => ct = value;
        }

        /// <summary>
        /// Common settings node. Every factory replaces its preview key outright rather than
        /// prefixing it, e.g. FloorWallFrame, RoofWallFrame, LogWallFrame or SidingWallFrame.
        /// </summary>
        private TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings"), "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png","CommonSettings","WallFrame");

        /// <summary>
        /// The node properties have setters so that SetTo can replace a whole node. After the
        /// two-argument constructor runs for a floor or roof host, each backing field holds the
        /// node that came from the template, not the one created by its initializer.
        /// </summary>
        public TreeNodeInfoVM CommonSettings
        {
            get { return _commonSettings; }
            set
            {
                _commonSettings = value;
            }
        }

        /// <summary>
        /// Main framing node. The parameterless constructor always replaces its fixed English
        /// caption. Its last argument, OpeningFrame, becomes FloorOpeningFrame or RoofOpeningFrame
        /// once the floor and roof factories apply their prefix.
        /// </summary>
        private TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "WallFraming", "OpeningFrame");

        public TreeNodeInfoVM WallFraming
        {
            get { return _wallFraming; }
            set
            {
                _wallFraming = value;
            }
        }

        /// <summary>
        /// The window preview shares the openings' key, which GetFloorInfo/GetRoofInfo prefix with
        /// "Floor"/"Roof".
        /// </summary>
        private TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming"), "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png","WindowFraming","OpeningFrame");

        public TreeNodeInfoVM WindowFraming
        {
            get { return _windowFraming; }
            set
            {
                _windowFraming = value;
            }
        }

        /// <summary>
        /// The door node keeps its own DoorFraming preview key, so GetFloorInfo turns it into
        /// FloorDoorFraming. GetPreviewImage falls back to this node's key for door stud types it
        /// has no specific key for.
        /// </summary>
        private TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming"), "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png","DoorFraming","DoorFraming");

        public TreeNodeInfoVM DoorFraming
        {
            get { return _doorFraming; }
            set
            {
                _doorFraming = value;
            }
        }

        /// <summary>
        /// Opening node. GetPreviewImage handles an OpeningFraming tag exactly like WindowFraming,
        /// building WindowFraming_* keys, and returns this node's preview key only when the lookup
        /// throws.
        /// </summary>
        private TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming"), "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png","OpeningFraming", "OpeningFrame");

        public TreeNodeInfoVM OpeningFraming
        {
            get { return _openingFraming; }
            set
            {
                _openingFraming = value;
            }
        }

        /// <summary>
        /// All four connection nodes (L, T, free end, V) start with the OpeningFrame preview key,
        /// so after prefixing they share one preview such as FloorOpeningFrame. The log, siding and
        /// batten factories replace these keys together.
        /// </summary>
        private TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionLConnection"), "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");

        public TreeNodeInfoVM LConnection
        {
            get { return _lConnection; }
            set
            {
                _lConnection = value;
            }
        }

        private TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionTConnection"), "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");

        public TreeNodeInfoVM TConnection
        {
            get { return _tConnection; }
            set
            {
                _tConnection = value;
            }
        }

        private TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection"), "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");

        public TreeNodeInfoVM FConnection
        {
            get { return _fConnection; }
            set
            {
                _fConnection = value;
            }
        }

        private TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree"), "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");

        public TreeNodeInfoVM VConnection
        {
            get { return _vConnection; }
            set
            {
                _vConnection = value;
            }
        }

        /// <summary>
        /// Ridge node. The floor and roof factories show it with the floor ridge caption,
        /// GetLogInfo hides it, and siding and batten trees show it only when IsRidgeVisible
        /// allows.
        /// </summary>
        private TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud"), "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");

        public TreeNodeInfoVM Ridge
        {
            get { return _ridge; }
            set
            {
                _ridge = value;
            }
        }

        /// <summary>
        /// Primary nogging node. SetTo on a tab collection pushes it onto both the Nogging tab and
        /// any Bridging tab. For steel, the constructor swaps its icon and preview to bridging; for
        /// non-wall hosts, its icon is then taken from the host's folder.
        /// </summary>
        private TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1"), "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");

        public TreeNodeInfoVM Nogging
        {
            get { return _nogging; }
            set
            {
                _nogging = value;
            }
        }

        /// <summary>
        /// Second nogging node. It carries the same Nogging tag as the first and already has the
        /// Bridging preview key, which the floor and roof factories turn into FloorBridging or
        /// RoofBridging. It is pushed onto both the Nogging2 and Bridging2 tabs.
        /// </summary>
        private TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2"), "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Bridging");

        public TreeNodeInfoVM Nogging2
        {
            get { return _nogging2; }
            set
            {
                _nogging2 = value;
            }
        }

        /// <summary>
        /// Vertical nogging node. Several factories recaption it (vertical siding, longitudinal
        /// flooring), and GetBattenInfo restores the globalCaptionVerticalNoggingTree caption at
        /// its end.
        /// </summary>
        private TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree"), "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");

        public TreeNodeInfoVM VerticalNogging
        {
            get { return _verticalNogging; }
            set
            {
                _verticalNogging = value;
            }
        }

        /// <summary>
        /// This node and the following service-hole, additional-element and detail nodes all carry
        /// the Nogging tag. The floor and roof factories never prefix their preview keys, so those
        /// keys stay as given here. SetTo pushes this node onto the tab tagged CutOpenings,
        /// although its caption comes from tabHorizontalServiceHoles.
        /// </summary>
        private TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles"), "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");

        public TreeNodeInfoVM CutOpenings
        {
            get { return _cutOpenings; }
            set
            {
                _cutOpenings = value;
            }
        }

        private TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements"), "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");

        public TreeNodeInfoVM HorAdditionalElements
        {
            get { return _horAdditionalElements; }
            set
            {
                _horAdditionalElements = value;
            }
        }

        /// <summary>
        /// SetTo matches this node against the tab tagged VerHoleElements, which is also one of the
        /// tabs that SetTabNames leaves unrenamed.
        /// </summary>
        private TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles"), "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");

        public TreeNodeInfoVM VertHolesElements
        {
            get { return _vertHolesElements; }
            set
            {
                _vertHolesElements = value;
            }
        }

        /// <summary>
        /// DetailsOnStud starts with the vertical-holes icon and the same preview key as
        /// DetailsOnHorElements. The floor and roof factories switch it to the DetailsOnHorizontal
        /// icon.
        /// </summary>
        private TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud"), "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");

        public TreeNodeInfoVM DetailsOnStud
        {
            get { return _detailsOnStud; }
            set
            {
                _detailsOnStud = value;
            }
        }

        private TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal"), "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");

        public TreeNodeInfoVM DetailsOnHorElements
        {
            get { return _detailsOnHorElements; }
            set
            {
                _detailsOnHorElements = value;
            }
        }

        private TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud"), "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");

        public TreeNodeInfoVM VerAdditionalElements
        {
            get { return _verAdditionalElements; }
            set
            {
                _verAdditionalElements = value;
            }
        }

        /// <summary>
        /// Brace keeps its Bracing preview key in every factory, because the floor and roof
        /// factories assign it back to itself without the prefix. In the siding and batten variants
        /// its visibility comes from IsBraceVisible.
        /// </summary>
        private TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing"), "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");
        public TreeNodeInfoVM Brace
        {
            get { return _brace; }
            set
            {
                _brace = value;
            }
        }

        /// <summary>
        /// Steps run in a fixed order. First, this() builds and captions the default nodes. Then,
        /// for a non-wall host, a floor or roof template replaces every node, Ct and Ft through
        /// SetTo; any host other than WallFrame and RoofFrame takes the floor template, so Ft ends
        /// as FloorFrame. Last come the steel and host-folder icon changes, so they land on the
        /// nodes now held. A WallFrame call with the default Wood material only sets Ft.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
        {
            Ft = ft;
            if (ft != FrameHostType.WallFrame)
            {
                if (ft == FrameHostType.RoofFrame)
                    GetRoofInfo().SetTo(this);
                else
                    GetFloorInfo().SetTo(this);
            }

            // Steel switches both nogging nodes to the bridging icon and the unprefixed Bridging
            // preview key and sets their tag to Nogging. For floor and roof hosts the icon is
            // overwritten again just below, so only the tag and the preview survive there. For
            // WallFrame the bridging icon stays.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";

                _nogging2.ResourceImage = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
                _nogging2.PreviewResourceImage = "Bridging";
            }

            // Uses the enum name as the folder name, e.g. RoofFrame gives
            // ...Tree\RoofFrame\Noging.png and ...Tree\RoofFrame\ContinuousNoging.png. Without
            // steel this repeats the paths the template already set; after the steel branch it
            // restores the host icons.
            if (ft != FrameHostType.WallFrame)
            {
                var hostName = ft.ToString();
                _nogging.ResourceImage = $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostName}\\Noging.png";
                _nogging2.ResourceImage = $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostName}\\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// Runs after the field initializers and reads global state, so captions depend on the host
        /// reported when the instance is created. They do not depend on Ft, because the
        /// two-argument constructor sets Ft only after this body has run.
        /// </summary>
        public TreeNodesInfoVM()
        {
            // The framing caption is the GLOBAL_STATE host string plus the localized Framing word.
            // When GLOBAL_STATE.IsRoof() holds, a roof-specific caption replaces it.
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming");
            if (GLOBAL_STATE.IsRoof())
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof");
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree");
            // The free-end node's caption uses globalCaptionFConnection here, replacing the
            // globalCaptionFreeEndConnection text from its initializer.
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection");
        }


        /// <summary>
        /// Builds a new wood instance for floors: icons from the FloorFrame folder, floor-specific
        /// captions and visibility, and preview keys prefixed with Floor. Each call returns new
        /// node objects; the two-argument constructor takes them over through SetTo.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            var NewVM = new TreeNodesInfoVM();
            NewVM.Ft = FrameHostType.FloorFrame;
            NewVM.Ct = Config.ConfigurationType.Wood;

            // VerticalNogging reuses ContinuousNoging.png like Nogging2, and DetailsOnStud shares
            // DetailsOnHorizontal.png with DetailsOnHorElements.
            NewVM.CommonSettings.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
            NewVM.WallFraming.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
            NewVM.WindowFraming.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
            NewVM.DoorFraming.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
            NewVM.OpeningFraming.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
            NewVM.LConnection.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
            NewVM.TConnection.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
            NewVM.FConnection.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
            NewVM.VConnection.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
            NewVM.Ridge.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
            NewVM.Nogging.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
            NewVM.Nogging2.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            NewVM.VerticalNogging.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            NewVM.Brace.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";
            NewVM.HorAdditionalElements.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
            NewVM.VerAdditionalElements.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
            NewVM.CutOpenings.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
            NewVM.DetailsOnHorElements.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            NewVM.DetailsOnStud.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            NewVM.VertHolesElements.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";

            // Set directly instead of prefixed, which is why CommonSettings is absent from the
            // prefix list below.
            NewVM.CommonSettings.PreviewResourceImage = "FloorWallFrame";

            // The hole and detail nodes switch to their Floor caption variants, and the same keys
            // are used for roofs.
            NewVM.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
            NewVM.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
            NewVM.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
            NewVM.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
            NewVM.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");

            // Only the listed nodes change; all others keep the IsVisible value they were created
            // with. Door framing and the L, T and V connections are hidden, while window framing
            // and ridge are shown.
            NewVM.WindowFraming.IsVisible = true;
            NewVM.DoorFraming.IsVisible = false;
            NewVM.Ridge.IsVisible = true;
            NewVM.LConnection.IsVisible = false;
            NewVM.TConnection.IsVisible = false;
            NewVM.VConnection.IsVisible = false;
            // The ridge caption uses the floor key; GetRoofInfo uses the same key.
            NewVM.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");
            // Prepends the host name to each node's existing preview key. For example,
            // WallFraming's OpeningFrame becomes FloorOpeningFrame, Nogging becomes FloorNogging
            // and Nogging2's Bridging becomes FloorBridging. Brace is reassigned unchanged and
            // keeps Bracing. The hole, detail and additional-element nodes are not touched.
            var prefix = "Floor";
            NewVM.WallFraming.PreviewResourceImage = prefix + (NewVM.WallFraming.PreviewResourceImage);
            NewVM.WindowFraming.PreviewResourceImage = prefix + (NewVM.WindowFraming.PreviewResourceImage);
            NewVM.DoorFraming.PreviewResourceImage = prefix + (NewVM.DoorFraming.PreviewResourceImage);
            NewVM.OpeningFraming.PreviewResourceImage = prefix + (NewVM.OpeningFraming.PreviewResourceImage);
            NewVM.LConnection.PreviewResourceImage = prefix + (NewVM.LConnection.PreviewResourceImage);
            NewVM.TConnection.PreviewResourceImage = prefix + (NewVM.TConnection.PreviewResourceImage);
            NewVM.FConnection.PreviewResourceImage = prefix + (NewVM.FConnection.PreviewResourceImage);
            NewVM.VConnection.PreviewResourceImage = prefix + (NewVM.VConnection.PreviewResourceImage);
            NewVM.Ridge.PreviewResourceImage = prefix + (NewVM.Ridge.PreviewResourceImage);
            NewVM.Nogging.PreviewResourceImage = prefix + (NewVM.Nogging.PreviewResourceImage);
            NewVM.Nogging2.PreviewResourceImage = prefix + (NewVM.Nogging2.PreviewResourceImage);
            NewVM.VerticalNogging.PreviewResourceImage = prefix + (NewVM.VerticalNogging.PreviewResourceImage);
            NewVM.Brace.PreviewResourceImage = (NewVM.Brace.PreviewResourceImage);

            return NewVM;
        }

        /// <summary>
        /// Mirrors GetFloorInfo for roof hosts: the same nodes, captions and visibility, but icons
        /// from the RoofFrame folder, a RoofWallFrame common preview and the Roof prefix.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            var NewVM = new TreeNodesInfoVM();
            NewVM.Ft = FrameHostType.RoofFrame;
            NewVM.Ct = Config.ConfigurationType.Wood;
            NewVM.CommonSettings.ResourceImage =
              "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
            NewVM.WallFraming.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
            NewVM.WindowFraming.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
            NewVM.DoorFraming.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
            NewVM.OpeningFraming.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
            NewVM.LConnection.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
            NewVM.TConnection.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
            NewVM.FConnection.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
            NewVM.VConnection.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
            NewVM.Ridge.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
            NewVM.Nogging.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
            NewVM.Nogging2.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            NewVM.VerticalNogging.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            NewVM.Brace.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";
            NewVM.HorAdditionalElements.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
            NewVM.VerAdditionalElements.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
            NewVM.CutOpenings.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
            NewVM.DetailsOnHorElements.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            NewVM.DetailsOnStud.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            NewVM.VertHolesElements.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";
            // Set directly, just as GetFloorInfo sets FloorWallFrame, so CommonSettings stays out
            // of the prefix list.
            NewVM.CommonSettings.PreviewResourceImage = "RoofWallFrame";

            NewVM.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
            NewVM.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
            NewVM.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
            NewVM.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
            NewVM.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");

            NewVM.WindowFraming.IsVisible = true;
            NewVM.DoorFraming.IsVisible = false;
            NewVM.Ridge.IsVisible = true;
            NewVM.LConnection.IsVisible = false;
            NewVM.TConnection.IsVisible = false;
            NewVM.VConnection.IsVisible = false;
            NewVM.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");
            // For example, WindowFraming's OpeningFrame becomes RoofOpeningFrame and
            // VerticalNogging's SecondaryNoggingNotAlternating becomes
            // RoofSecondaryNoggingNotAlternating.
            var prefix = "Roof";
            NewVM.WallFraming.PreviewResourceImage = prefix + (NewVM.WallFraming.PreviewResourceImage);
            NewVM.WindowFraming.PreviewResourceImage = prefix + (NewVM.WindowFraming.PreviewResourceImage);
            NewVM.DoorFraming.PreviewResourceImage = prefix + (NewVM.DoorFraming.PreviewResourceImage);
            NewVM.OpeningFraming.PreviewResourceImage = prefix + (NewVM.OpeningFraming.PreviewResourceImage);
            NewVM.LConnection.PreviewResourceImage = prefix + (NewVM.LConnection.PreviewResourceImage);
            NewVM.TConnection.PreviewResourceImage = prefix + (NewVM.TConnection.PreviewResourceImage);
            NewVM.FConnection.PreviewResourceImage = prefix + (NewVM.FConnection.PreviewResourceImage);
            NewVM.VConnection.PreviewResourceImage = prefix + (NewVM.VConnection.PreviewResourceImage);
            NewVM.Ridge.PreviewResourceImage = prefix + (NewVM.Ridge.PreviewResourceImage);
            NewVM.Nogging.PreviewResourceImage = prefix + (NewVM.Nogging.PreviewResourceImage);
            NewVM.Nogging2.PreviewResourceImage = prefix + (NewVM.Nogging2.PreviewResourceImage);
            NewVM.VerticalNogging.PreviewResourceImage = prefix + (NewVM.VerticalNogging.PreviewResourceImage);
            NewVM.Brace.PreviewResourceImage = (NewVM.Brace.PreviewResourceImage);

            return NewVM;
        }

        /// <summary>
        /// Starts from a WallFrame instance with the default Wood material, so neither the floor or
        /// roof template nor the steel changes apply, and the result always has Ft = WallFrame. It
        /// then reskins the nodes for WoodLog with Log-folder icons and LogOpeningFrame previews.
        /// GetSidingInfo builds on this result, so everything set here carries into siding,
        /// vertical siding and batten trees unless they overwrite it.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            var NewVM = new TreeNodesInfoVM(FrameHostType.WallFrame);
            NewVM.Ct = Config.ConfigurationType.WoodLog;
            NewVM.CommonSettings.ResourceImage =
              "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            NewVM.CommonSettings.PreviewResourceImage = "LogWallFrame";
            NewVM.WallFraming.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
            NewVM.WindowFraming.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            NewVM.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            NewVM.DoorFraming.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
            NewVM.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            NewVM.OpeningFraming.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            NewVM.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            NewVM.LConnection.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
            NewVM.TConnection.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
            NewVM.FConnection.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
            NewVM.VConnection.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
            NewVM.Ridge.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";
            NewVM.Nogging.PreviewResourceImage = "LogOpeningFrame";
            NewVM.Nogging.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            NewVM.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            NewVM.Nogging2.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            NewVM.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            NewVM.VerticalNogging.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
            // Fixed English caption rather than a localized key; GetSidingInfo replaces it.
            NewVM.Nogging.DisplayName = "Wood Log";
            NewVM.Brace.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";

            // Log trees show all four connections and both additional-element nodes. They hide
            // bracing, ridge, cut openings and the detail and hole nodes.
            NewVM.Brace.IsVisible = false;
            NewVM.Ridge.IsVisible = false;
            NewVM.LConnection.IsVisible = true;
            NewVM.TConnection.IsVisible = true;
            NewVM.VConnection.IsVisible = true;
            NewVM.FConnection.IsVisible = true;
            NewVM.CutOpenings.IsVisible = false;
            NewVM.HorAdditionalElements.IsVisible = true;
            NewVM.DetailsOnStud.IsVisible = false;
            NewVM.VerAdditionalElements.IsVisible = true;
            NewVM.VertHolesElements.IsVisible = false;
            NewVM.DetailsOnHorElements.IsVisible = false;
            // These later assignments win over the earlier ones in this method. Door framing ends
            // with LogWallFraming_Bottom_Plate_Cut, the same key GetPreviewImage builds for a cut
            // bottom plate with the Log prefix. Nogging2 ends with the generic Noging.png icon
            // instead of the Log folder one.
            NewVM.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            NewVM.LConnection.PreviewResourceImage = "LogOpeningFrame";
            NewVM.TConnection.PreviewResourceImage = "LogOpeningFrame";
            NewVM.FConnection.PreviewResourceImage = "LogOpeningFrame";
            NewVM.VConnection.PreviewResourceImage = "LogOpeningFrame";
            NewVM.Nogging2.ResourceImage =
               "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";

            return NewVM;
        }

        /// <summary>
        /// Reskins a WallFrame instance with icons from the Nail folder and stores the caller's
        /// configuration type in Ct, so GetPreviewImage and GetTabName follow cf. The result always
        /// has Ft = WallFrame. Only CommonSettings gets a new preview key; every other node keeps
        /// the wall defaults such as OpeningFrame.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, Config.ConfigurationType cf)
        {
            var NewVM = new TreeNodesInfoVM(FrameHostType.WallFrame);
            NewVM.Ct = cf;
            NewVM.CommonSettings.ResourceImage =
              "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            NewVM.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            NewVM.WallFraming.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
            NewVM.WindowFraming.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
            NewVM.DoorFraming.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
            NewVM.OpeningFraming.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
            NewVM.LConnection.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
            NewVM.TConnection.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
            NewVM.FConnection.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
            NewVM.VConnection.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
            NewVM.Ridge.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
            NewVM.Nogging.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            NewVM.Nogging2.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            NewVM.VerticalNogging.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
            NewVM.Brace.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";

            NewVM.Brace.IsVisible = false;
            // Visible unless the concrete tool is active while OPEN_ALL_TREE is off; see
            // IsConcreteVisible.
            NewVM.Nogging.IsVisible = IsHorizontalNoggingVisible(NewVM.Ct);
            NewVM.Nogging2.IsVisible = true;
            // TConnection is hidden here and shown again at the end of the block, so it ends
            // visible.
            NewVM.TConnection.IsVisible = false;
            NewVM.DetailsOnStud.IsVisible = false;
            NewVM.CutOpenings.IsVisible = false;
            NewVM.HorAdditionalElements.IsVisible = true;
            NewVM.VerAdditionalElements.IsVisible = true;
            NewVM.VertHolesElements.IsVisible = false;
            NewVM.DetailsOnHorElements.IsVisible = false;
            NewVM.TConnection.IsVisible = true;

            return NewVM;
        }


        /// <summary>
        /// Builds on GetSidingInfo(ft), so the siding host branch and its visibility tail have
        /// already run. It then sets Ct to VerticalSiding and rewrites previews and icons for every
        /// host, including CommonSettings, which takes the VerticalSiding VerticalNoging.png icon.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            var NewVM = GetSidingInfo(ft);
            NewVM.Ct = Config.ConfigurationType.VerticalSiding;
            NewVM.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            NewVM.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            NewVM.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            NewVM.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            NewVM.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            // Matches the key GetPreviewImage builds for a cut bottom plate with the
            // VerticalSiding prefix.
            NewVM.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            NewVM.Nogging2.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            NewVM.Nogging.PreviewResourceImage = "LogOpeningFrame";
            NewVM.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            // VerticalNogging's icon is assigned twice; the VerticalNoging.png path is the one
            // kept.
            NewVM.VerticalNogging.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
            NewVM.VerticalNogging.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            NewVM.CommonSettings.ResourceImage =
                "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            return NewVM;
        }

        /// <summary>
        /// Builds on GetLogInfo and sets Ct to Siding; Ft stays WallFrame even for floor and roof
        /// hosts, and only icons, captions and visibility follow ft. The wall branch mostly
        /// repoints previews and shows connections. The other branch switches to flooring icons and
        /// captions. A shared tail then sets visibility for both.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            var NewVM = GetLogInfo(ft);
            NewVM.Ct = Config.ConfigurationType.Siding;
            NewVM.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            NewVM.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding","Horizontal Siding");
            NewVM.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding");
            if (ft == FrameHostType.WallFrame)
            {
                NewVM.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                NewVM.VerticalNogging.ResourceImage =
                    "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
                NewVM.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                NewVM.Nogging2.ResourceImage =
                    "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                NewVM.VerticalNogging.ResourceImage =
                    "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
                NewVM.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                NewVM.LConnection.PreviewResourceImage = "LogOpeningFrame";
                NewVM.TConnection.PreviewResourceImage = "LogOpeningFrame";
                NewVM.FConnection.PreviewResourceImage = "LogOpeningFrame";
                NewVM.VConnection.PreviewResourceImage = "LogOpeningFrame";

                // Ridge visibility is recomputed after the branch with the same helper, so both
                // results agree.
                NewVM.LConnection.IsVisible = true;
                NewVM.FConnection.IsVisible = true;
                NewVM.Ridge.IsVisible = IsRidgeVisible(NewVM.Ct);
                NewVM.TConnection.IsVisible = true;
            }
            else
            {
                // Any non-wall host other than RoofFrame uses Floor. For example, RoofFrame gives
                // ...Tree\Roof_Flooring\Common_Settings.png for the common node and
                // ...Tree\RoofFrame\AddVer.png for the vertical additional elements, which come
                // from the plain host folder rather than the flooring one.
                var hostPrefix = "Floor";
                if (ft == FrameHostType.RoofFrame)
                    hostPrefix = "Roof";
                NewVM.CommonSettings.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Flooring\\Common_Settings.png";
                NewVM.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                NewVM.WallFraming.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Flooring\\Wall_Framing.png";
                NewVM.WindowFraming.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Flooring\\Window_Framing.png";
                NewVM.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                NewVM.DoorFraming.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Flooring\\Door_Framing.png";
                NewVM.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                NewVM.OpeningFraming.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Flooring\\Opening_Framing.png";
                NewVM.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                NewVM.LConnection.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Flooring\\L_Connections.png";
                NewVM.TConnection.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Flooring\\T_Connections.png";
                NewVM.FConnection.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Flooring\\Free_End_Connection.png";
                NewVM.VConnection.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Flooring\\V_Connections.png";
                NewVM.Ridge.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Flooring\\Ridge.png";
                NewVM.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Both horizontal nogging nodes reuse the flooring Common_Settings icon; the
                // vertical node gets FLFlooring.png.
                NewVM.Nogging.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Flooring\\Common_Settings.png";
                NewVM.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                NewVM.Nogging2.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Flooring\\Common_Settings.png";
                NewVM.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                NewVM.VerticalNogging.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Flooring\\FLFlooring.png";
                // Nogging2 gets a fixed English Flooring caption, while the other two flooring
                // nodes take localized captions below.
                NewVM.Nogging2.DisplayName = "Flooring";
                NewVM.Brace.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Flooring\\Bracing.png";
                NewVM.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                // Flooring trees hide door framing, the L, T and V connections and bracing. They
                // show the framing, window, free-end and all three nogging nodes, with horizontal
                // nogging and ridge subject to IsConcreteVisible.
                NewVM.WallFraming.IsVisible = true;
                NewVM.WindowFraming.IsVisible = true;
                NewVM.DoorFraming.IsVisible = false;
                NewVM.LConnection.IsVisible = false;
                NewVM.FConnection.IsVisible = true;
                NewVM.Ridge.IsVisible = IsRidgeVisible(NewVM.Ct);
                NewVM.VConnection.IsVisible = false;
                NewVM.TConnection.IsVisible = false;
                NewVM.Nogging2.IsVisible = true;
                NewVM.Brace.IsVisible = false;
                NewVM.VerticalNogging.IsVisible = true;
                NewVM.Nogging.IsVisible = IsHorizontalNoggingVisible(NewVM.Ct);
                // These localized flooring captions replace the siding captions set at the top of
                // the method.
                NewVM.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring");
                NewVM.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring");
                NewVM.VerAdditionalElements.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}Frame\\AddVer.png";
                NewVM.HorAdditionalElements.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}Frame\\AddHor.png";
                NewVM.CutOpenings.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}Frame\\CutOpenings.png";
            }

            // Runs for every host after the branch. Cut openings and both additional-element nodes
            // become visible, which overrides GetLogInfo's hidden cut openings. Ridge and brace
            // follow IsConcreteVisible, and the detail and vertical-hole nodes stay hidden.
            NewVM.CutOpenings.IsVisible = true;
            NewVM.Ridge.IsVisible = IsRidgeVisible(NewVM.Ct);
            NewVM.HorAdditionalElements.IsVisible = true;
            NewVM.VerAdditionalElements.IsVisible = true;
            NewVM.Brace.IsVisible = IsBraceVisible(NewVM.Ct);
            NewVM.DetailsOnStud.IsVisible = false;
            NewVM.VertHolesElements.IsVisible = false;
            NewVM.DetailsOnHorElements.IsVisible = false;
            return NewVM;
        }

        /// <summary>
        /// Returns IsConcreteVisible(), the same result as IsBraceVisible and
        /// IsHorizontalNoggingVisible for any ct.
        /// </summary>
        private static bool IsRidgeVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        private static bool IsBraceVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }
        private static bool IsHorizontalNoggingVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// True unless GLOBAL_STATE.IsConcreteTool() holds, and GLOBAL_SETTINGS.OPEN_ALL_TREE
        /// forces true. Example: with the concrete tool on and OPEN_ALL_TREE off the result is
        /// false, which hides ridge, brace and horizontal nogging wherever the factories use these
        /// helpers.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            return (!GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE);
        }

        /// <summary>
        /// Builds on GetSidingInfo(ft), so the siding host branch and its visibility tail have
        /// already run, and sets Ct to Batting. Floor and roof hosts switch to {Floor|Roof}_Batten
        /// icons and hide Nogging2. Walls switch to HorizontalNailer icons and nailer captions.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            var newVm = GetSidingInfo(ft);
            newVm.Ct = Config.ConfigurationType.Batting;
            newVm.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // Fixed English caption; both branches below replace it with a nailer caption.
            newVm.Nogging.DisplayName = "Horizontal Siding";
            // Batten keys replace the Log keys inherited through GetSidingInfo for the opening,
            // nogging and connection nodes.
            newVm.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            newVm.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            newVm.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            newVm.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            newVm.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            newVm.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            newVm.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            newVm.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            newVm.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            newVm.VConnection.PreviewResourceImage = "BattenOpeningFrame";
            if (ft != FrameHostType.WallFrame)
            {
                var hostPrefix = "Floor";
                if (ft == FrameHostType.RoofFrame)
                    hostPrefix = "Roof";
                newVm.CommonSettings.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Batten\\Common_Settings.png";
                newVm.WallFraming.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Batten\\Wall_Framing.png";
                newVm.WindowFraming.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Batten\\Window_Framing.png";
                newVm.DoorFraming.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Batten\\Door_Framing.png";
                newVm.OpeningFraming.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Batten\\Opening_Framing.png";
                newVm.LConnection.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Batten\\L_Connections.png";
                newVm.TConnection.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Batten\\T_Connections.png";
                newVm.FConnection.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Batten\\Free_End_Connection.png";
                newVm.VConnection.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Batten\\V_Connections.png";
                newVm.Ridge.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Batten\\Ridge.png";
                newVm.Nogging.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Batten\\Noging.png";
                newVm.Nogging2.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Batten\\Noging.png";
                // Vertical nogging takes its icon from the plain {host}Frame folder instead of the
                // batten one.
                newVm.VerticalNogging.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}Frame\\ContinuousNoging.png";
                newVm.Brace.ResourceImage =
                    $"pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{hostPrefix}_Batten\\Bracing.png";
                // BattenWallFrame replaces the SidingWallFrame preview only for floors and roofs.
                newVm.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                newVm.Nogging.DisplayName = "Horizontal Nailer";
                // For floors and roofs the L, T and free-end previews change again to
                // BattenFreeEnd, while V keeps BattenOpeningFrame.
                newVm.LConnection.PreviewResourceImage = "BattenFreeEnd";
                newVm.TConnection.PreviewResourceImage = "BattenFreeEnd";
                newVm.FConnection.PreviewResourceImage = "BattenFreeEnd";
                // Nogging2 is hidden here although GetSidingInfo showed it. Because
                // GetSidingInfo's visibility tail has already run, cut openings and the additional
                // elements stay visible.
                newVm.WallFraming.IsVisible = true;
                newVm.LConnection.IsVisible = false;
                newVm.FConnection.IsVisible = true;
                newVm.Ridge.IsVisible = IsRidgeVisible(newVm.Ct);
                newVm.TConnection.IsVisible = false;
                newVm.Nogging2.IsVisible = false;
                newVm.VerticalNogging.IsVisible = true;
            }
            else
            {
                // Wall battens reuse the Log secondary-nogging icon for the vertical node and
                // switch the common node to the HorizontalNailer icon and preview.
                newVm.VerticalNogging.ResourceImage =
                    "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
                newVm.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer");
                newVm.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2");
                // Nogging's icon is assigned twice; the HorizontalNailer\Noging.png path is the
                // one kept, and CommonSettings shares it.
                newVm.Nogging.ResourceImage =
                    "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                newVm.Nogging.ResourceImage =
                    "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                newVm.CommonSettings.ResourceImage =
                    "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                newVm.Nogging2.ResourceImage =
                    "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                newVm.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                newVm.LConnection.IsVisible = true;
                newVm.FConnection.IsVisible = true;
                newVm.Ridge.IsVisible = IsRidgeVisible(newVm.Ct);
            }

            // Applies to both branches and replaces the globalCaptionVerticalSiding caption from
            // GetSidingInfo.
            newVm.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree");
            return newVm;
        }

        /// <summary>
        /// Copies Ct, Ft and every node property from this instance onto the target, replacing the
        /// target's nodes as a whole; a null target is ignored. The two-argument constructor calls
        /// it with itself as target, so a node property missing from this list keeps its
        /// initializer value on floor and roof instances.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
                TreeInfo.Ct = Ct;
                TreeInfo.Ft = Ft;
                TreeInfo.CommonSettings = CommonSettings;
                TreeInfo.WallFraming = WallFraming;
                TreeInfo.WindowFraming = WindowFraming;
                TreeInfo.DoorFraming = DoorFraming;
                TreeInfo.OpeningFraming = OpeningFraming;
                TreeInfo.LConnection = LConnection;
                TreeInfo.TConnection = TConnection;
                TreeInfo.FConnection = FConnection;
                TreeInfo.VConnection = VConnection;
                TreeInfo.Ridge = Ridge;
                TreeInfo.Nogging = Nogging;
                TreeInfo.Nogging2 = Nogging2;
                TreeInfo.VerticalNogging = VerticalNogging;
                TreeInfo.Brace = Brace;
                TreeInfo.CutOpenings = CutOpenings;
                TreeInfo.HorAdditionalElements = HorAdditionalElements;
                TreeInfo.VerAdditionalElements = VerAdditionalElements;
                TreeInfo.VertHolesElements = VertHolesElements;
                TreeInfo.DetailsOnHorElements = DetailsOnHorElements;
                TreeInfo.DetailsOnStud = DetailsOnStud;
            }
        }

        /// <summary>
        /// Matches tabs by TAG. Each lookup has its own try/catch, so a failure for one tag does
        /// not stop the rest, and a null collection makes every FirstOrDefault throw so the call
        /// does nothing. A missing tag yields null, which the private overload skips. With
        /// duplicate tags only the first match is updated.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            try
            {
                // For example, the tab tagged CommonSettings receives CommonSettings' caption and
                // icon and, unless OPEN_ALL_TREE is on, its visibility.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging);
            }
            catch { }
            // Bridging tabs receive the nogging nodes, so a tree tagged Bridging or Bridging2 gets
            // the same caption, icon and visibility as Nogging or Nogging2.
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
            }
            catch { }
            // The tree tag is VerHoleElements while the property is VertHolesElements, so a rename
            // on either side must be matched here.
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
            }
            catch { }
        }

        /// <summary>
        /// Always copies caption and icon. Visibility is copied only when
        /// GLOBAL_SETTINGS.OPEN_ALL_TREE is off, so with it on each tab keeps its current
        /// IsVisible. A null realNode does nothing.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                        realNode.IsVisible = nodeInfo.IsVisible;
                }
            }
            catch { }
        }

        /// <summary>
        /// Resolves a preview resource key in two steps: a prefix from Ct (and from Ft for Wood),
        /// then a key from the tag family and stud type. Example: Ct = Siding, tag WindowFraming
        /// and KingStud give LogWindowFraming_King_Studs; Ct = Wood on a WallFrame host gives
        /// WindowFraming_King_Studs with no prefix.
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {
            // Configuration types not listed keep the empty prefix. Wood gets Floor for roof hosts
            // too, because only WallFrame is tested. Batting yields Horizontal Nailer, space
            // included.
            var preffix = "";
            switch (Ct)
            {
                case Config.ConfigurationType.VerticalSiding:
                    preffix = "VerticalSiding";
                    break;
                case Config.ConfigurationType.WoodLog:
                case Config.ConfigurationType.Siding:
                    preffix = "Log";
                    break;
                case Config.ConfigurationType.Batting:
                    preffix = "Horizontal Nailer";
                    break;
                case Config.ConfigurationType.Wood:
                    if (Ft != FrameHostType.WallFrame)
                        preffix = "Floor";
                    break;
            }

            try
            {
                switch (tag)
                {
                    // Opening and window tags share one set of window keys.
                    case "OpeningFraming":
                    case "WindowFraming":
                        switch (studType)
                        {
                            // Header and top-support header studs share the header key.
                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
                                return $"{preffix}WindowFraming_Header";
                            case StudType.KingStud:
                                return $"{preffix}WindowFraming_King_Studs";
                            case StudType.SillStud:
                                return $"{preffix}WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return $"{preffix}WindowFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return $"{preffix}WindowFraming_Top_Trimmer_Studs";
                            case StudType.BottomCripleStud:
                                return $"{preffix}WindowFraming_Bottom_Cripple_Studs";
                            case StudType.TopCrippleStud:
                                return $"{preffix}WindowFraming_Top_Cripple_Studs";
                            case StudType.BottomTrimmerStud:
                                return $"{preffix}WindowFraming_Bottom_Trimmer_Studs";
                        }

                        // Stud types not mapped above fall back to the window node's own preview
                        // key, e.g. FloorOpeningFrame for the floor template.
                        return WindowFraming.PreviewResourceImage;
                    case "DoorFraming":
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
                                return $"{preffix}DoorFraming_Header";
                            case StudType.KingStud:
                                return $"{preffix}DoorFraming_King_Studs";
                            case StudType.SillStud:
                                // Door sills reuse the window sill key, e.g.
                                // LogWindowFraming_Sill.
                                return $"{preffix}WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return $"{preffix}DoorFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return $"{preffix}DoorFraming_Top_Trimmer_Studs";
                            case StudType.TopCrippleStud:
                                return $"{preffix}DoorFraming_Top_Cripple_Studs";
                            // Bottom trimmer and bottom cripple studs have no door-specific key
                            // and fall through to DoorFraming's preview, e.g.
                            // LogWallFraming_Bottom_Plate_Cut in log trees.
                            case StudType.BottomTrimmerStud:
                            case StudType.BottomCripleStud:
                                break;
                        }

                        return DoorFraming.PreviewResourceImage;
                    // Every other tag is handled as wall framing. The tag is read again only for
                    // bottom plates, where it picks a variant, and for nogging studs, where it
                    // becomes part of the key.
                    default:
                        switch (studType)
                        {
                            case StudType.TopStud:
                                return $"{preffix}WallFraming_Top_Plate";
                            // Bottom_Plate_Cut and Bottom_Plate__Not_Cut (note the double
                            // underscore) map to their own keys; any other tag gives the plain
                            // bottom plate. Example: the Log prefix with Bottom_Plate_Cut gives
                            // LogWallFraming_Bottom_Plate_Cut.
                            case StudType.BottomStud:
                                switch (tag)
                                {
                                    case "Bottom_Plate_Cut":
                                        return $"{preffix}WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut":
                                        return $"{preffix}WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return $"{preffix}WallFraming_Bottom_Plate";
                                }
                            // The tag itself becomes the key, e.g. Ct = Wood, Ft = FloorFrame and
                            // tag Nogging2 give FloorNogging2.
                            case StudType.NoggingStud:
                                return $"{preffix}{tag}";
                            case StudType.VerticalStud:
                                return $"{preffix}WallFraming_Vertical_Stud";
                            // Any other stud type gives prefix plus OpeningFrame, e.g. Horizontal
                            // NailerOpeningFrame for a Batting tree.
                            default:
                                return $"{preffix}OpeningFrame";
                        }
                }
            }
            catch { }

            // Reached only when something inside the try throws, since every branch above returns.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Recaptions the rule parameter providers under each tab from their stud type through
        /// GetTabName. Nested try/catch blocks confine a failure to the current tab or the current
        /// double-tab provider, so the remaining tabs are still renamed; a null treeTabs does
        /// nothing.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            try
            {
                if (treeTabs != null)
                {
                    foreach (var tab in treeTabs)
                    {
                        try
                        {
                            if (tab?.RuleParamProvider != null && tab.TAG != "DetailsOnHorElements" && tab.TAG != "VerHoleElements" && tab.TAG != "DetailsOnStud" && tab.TAG != "AdditionalDetails" && tab.TAG != "HorAdditionalElements")
                            {
                                foreach (var p in tab.RuleParamProvider)
                                {
                                    // Providers tagged CustomDisplayName are left untouched,
                                    // nested providers included. The three tags tested next skip
                                    // only their own rename; their nested providers are still
                                    // processed below.
                                    if (p.TAG != "CustomDisplayName")
                                    {
                                        if (p.TAG != "CustomHeaderSill" && p.TAG != "JoinedOpeningBottomTrimmer" && p.TAG != "JoinedTrimmerCustomType")
                                        {
                                            var tagName = GetTabName(Ct, p.TAG, p.GroupName, p.StudsType, mt);
                                            switch (p)
                                            {
                                                // Nogging providers get a suffix from
                                                // NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(Index),
                                                // and nogging blocks get one from GetIndexString.
                                                // Every other provider takes the name unchanged.
                                                case NoggingInfoVM nogging:
                                                    p.DisplayName = tagName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nogging.Index);
                                                    break;
                                                case NoggingBlockVm noggingBlock:
                                                    p.DisplayName = tagName + noggingBlock.GetIndexString();
                                                    break;
                                                default:
                                                    p.DisplayName = tagName;
                                                    break;
                                            }
                                        }

                                        // Double-tab providers hold further providers inside their
                                        // rule parameter values. Only values that are
                                        // ObservableCollectionEx<IRuleParameterExtendedProvider>
                                        // are walked, and only one level deep; any other value
                                        // gives null from the as-cast and is skipped.
                                        if (p is DoubleTabOpeningRuleParameterProviderBase doubleTabProvider)
                                        {
                                            try
                                            {
                                                foreach (var ruleParameter in doubleTabProvider.RuleParameters)
                                                {
                                                    var nestedProviders = ruleParameter.ValueObject as ObservableCollectionEx<IRuleParameterExtendedProvider>;
                                                    if (nestedProviders != null)
                                                        foreach (var nested in nestedProviders)
                                                        {
                                                            // Nested entries skip CustomHeaderSill and
                                                            // CustomDisplayName but, unlike the top level, are
                                                            // renamed even when tagged
                                                            // JoinedOpeningBottomTrimmer or
                                                            // JoinedTrimmerCustomType.
                                                            if (nested != null && nested.TAG != "CustomHeaderSill" && nested.TAG != "CustomDisplayName")
                                                            {
                                                                var tagName = GetTabName(Ct, nested.TAG, nested.GroupName, nested.StudsType, mt);
                                                                switch (nested)
                                                                {
                                                                    case NoggingInfoVM nogging:
                                                                        nested.DisplayName = tagName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nogging.Index);
                                                                        break;
                                                                    case NoggingBlockVm noggingBlock:
                                                                        nested.DisplayName = tagName + noggingBlock.GetIndexString();
                                                                        break;
                                                                    default:
                                                                        nested.DisplayName = tagName;
                                                                        break;
                                                                }
                                                            }
                                                        }
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// For a valid stud type, asks StudTypeUtilities.GetEnumName for a name and uses it if it
        /// is not blank. Otherwise, or if that call throws, returns defaultValue, which callers
        /// pass as the provider's GroupName. tabTag is only forwarded. Example: StudType.INVALID
        /// always gives the group name.
        /// </summary>
        private string GetTabName(Config.ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
        {
            try
            {
                if (st != StudType.INVALID)
                {
                    var newName = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(newName))
                    {
                        return newName;
                    }
                }
            }
            catch { }
            return defaultValue;
        }
    }
}
