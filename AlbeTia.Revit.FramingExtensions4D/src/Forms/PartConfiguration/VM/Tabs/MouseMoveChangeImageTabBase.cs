/*
 * Provides the base for configuration tabs whose pictures change on hover. A subclass sets
 * BaseImagePath and BaseImageName and calls SetDefaultImages, which builds the inner 2D and outer
 * 3D image paths. GetBaseImagePath remaps the folder prefix for floor hosts and the steel tool,
 * reading GLOBAL_STATE on every call. The two mouse commands pass a UiGroupCaption's image
 * suffixes to the same path builders, and mouse leave restores the defaults.
 */
using System;
using System.Windows.Input;
using System.Xml.Serialization;
using Ac.Mui;
using Ac.Products.InfoFrame.Connections;
using AlbeTia.CommonControls.UI.TreeConfiguration.Classes;
using AlbeTia.Revit.FramingExtensions4D.Classes.Utils;
using AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using AlbeTia.Wpf.Extensions.Base;
using AlbeTia.Wpf.Extensions.EventsHandlers.WeakAction;

namespace AlbeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    /// <summary>
    /// The add and remove actions given to the second constructor are passed straight to
    /// TreeViewTabProviderWithAddRemove.
    /// </summary>
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        private ICommand _mouseEnterCommand;
        private ICommand _mouseLeaveCommand;
        public int SelectedTypeTabIndex { get; set; }
        /// <summary>
        /// Folder for the tab images. It must start with the Resources\\Images pack prefix, or
        /// contain NonSheathingParts, for the host and tool remapping to apply. Every subclass
        /// shown ends it with a backslash, because the base name is appended without a separator.
        /// </summary>
        public string BaseImagePath = "";
        /// <summary>
        /// File name stem. The code appends _2D or _3D, an optional hover suffix, and .png.
        /// </summary>
        public string BaseImageName = "";

        /// <summary>
        /// for serialization
        /// </summary>
        public MouseMoveChangeImageTabBase() : base(null, null)
        {
        }

        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : base(addTabAction, removeTabAction)
        {
        }

        /// <summary>
        /// Set Default Images 
        /// </summary>
        public void SetDefaultImages()
        {
            // An empty string selects the suffix-free names, e.g. CNC_Nailing_Tab1_3D.png and
            // CNC_Nailing_Tab1_2D.png.
            this.SetSecondaryImage("");
            this.SetPrimaryImage("");
        }

        /// <summary>
        /// Set Secondary Images 
        /// </summary>
        private void SetSecondaryImage(string parameter)
        {
            // A blank or whitespace suffix counts as none, so the default _3D.png name is used.
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                // With BaseImageName CNC_Nailing_Tab1 and suffix X, this gives
                // CNC_Nailing_Tab1_3D_X.png after the resolved folder.
                this.TabOutterImage = this.GetBaseImagePath() + this.BaseImageName + "_3D_" + parameter + ".png";
            }
            else
            {
                this.TabOutterImage = this.GetBaseImagePath() + this.BaseImageName + "_3D.png";
            }
        }

        /// <summary>
        /// Get Base image path for current assembly in case of steel
        /// </summary>
        private string GetBaseImagePath()
        {
            // This is the prefix of the sheathing tab folders. The branches below swap it for a
            // folder that depends on host and tool.
            string defaultImagesPath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images";

            //if this tab is non sheathing parts then we should change base image path to base on assembly type
            if (this.BaseImagePath.Contains("NonSheathingParts"))
            {
                // A non-sheathing tab is recognized by NonSheathingParts anywhere in its path, and
                // its own Images prefix becomes the part that is swapped.
                defaultImagesPath = "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images";
                // Every host type other than WALL takes the floor folders.
                if(GLOBAL_STATE.FRAME_HOST_TYPE != FRAME_HOST_TYPES.WALL)
                {
                    //for floor metal images are different and for floor wood(wooden) are different
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return this.BaseImagePath.Replace(defaultImagesPath, "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal");
                    }
                    return this.BaseImagePath.Replace(defaultImagesPath, "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood");
                }
                else if (GLOBAL_STATE.IsSteelTool())
                {
                    // A wall host with the steel tool uses the ImagesM folder. A wall host without
                    // it falls through and keeps BaseImagePath unchanged.
                    return this.BaseImagePath.Replace(defaultImagesPath, "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM");
                }
            }
            else
            {
                //sheathing part
                if (GLOBAL_STATE.FRAME_HOST_TYPE != FRAME_HOST_TYPES.WALL)
                {
                    //for floor metal images are different and for floor wood(wooden) are different
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        // Example: ...\\Resources\\Images\\Tabs\\CNC\\ becomes
                        // ...\\Resources\\ImagesFloorMetal\\Tabs\\CNC\\ on a floor host with the
                        // steel tool.
                        return this.BaseImagePath.Replace(defaultImagesPath, "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal");
                    }
                    return this.BaseImagePath.Replace(defaultImagesPath, "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood");
                }
                else if (GLOBAL_STATE.IsSteelTool())
                {
                    return this.BaseImagePath.Replace(defaultImagesPath, "pack://application:,,,/AlbeTia.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM");
                }
            }
            // Reached only for a wall host without the steel tool. A path lacking the prefix also
            // comes back unchanged from Replace in the branches above.
            return this.BaseImagePath;
        }

        /// <summary>
        /// Set Primary Images 
        /// </summary>
        private void SetPrimaryImage(string parameter)
        {

            if (!string.IsNullOrWhiteSpace(parameter))
            {
                this.TabInnerImage = this.GetBaseImagePath() + this.BaseImageName + "_2D_" + parameter + ".png";
            }
            else
            {
                this.TabInnerImage = this.GetBaseImagePath() + this.BaseImageName + "_2D.png";
            }
        }

        #region Commands

        /// <summary>
        /// The Mouse Enter command
        /// </summary>
        [XmlIgnore]
        public ICommand MouseEnterCommand
        {
            // Created on first read and reused after that. A value given to the setter replaces
            // it, and XmlIgnore keeps it out of XML serialization.
            get { return this._mouseEnterCommand ?? (this._mouseEnterCommand = new RelayCommandWithRS(param => this.MouseEnter(param))); }
            set { this._mouseEnterCommand = value; }
        }

        /// <summary>
        /// The Mouse Leave command
        /// </summary>
        [XmlIgnore]
        public ICommand MouseLeaveCommand
        {
            get { return this._mouseLeaveCommand ?? (this._mouseLeaveCommand = new RelayCommandWithRS(param => this.MouseLeave(param))); }
            set { this._mouseLeaveCommand = value; }
        }

        /// <summary>
        /// Mouse Enter commands action
        /// </summary>
        /// <param name="param">param value</param>
        private void MouseEnter(object param)
        {
            // Any exception while building the paths is caught and dropped, so a hover never
            // raises. An image set before the exception stays set.
            try
            {
                // A null argument, or one that is not a UiGroupCaption, leaves both images
                // unchanged.
                if (param != null)
                {
                    UiGroupCaption caption = param as UiGroupCaption;

                    if (caption != null)
                    {
                        // A caption without DisplayImage resets the inner image to its default
                        // instead of keeping the previous hover image.
                        if (!string.IsNullOrWhiteSpace(caption.DisplayImage))
                        {
                            this.SetPrimaryImage(caption.DisplayImage);
                        }
                        else
                        {
                            this.SetPrimaryImage("");
                        }

                        // The two images are decided separately, so a caption may change only the
                        // 3D picture while the 2D one returns to its default.
                        if (!string.IsNullOrWhiteSpace(caption.DisplayImageSecondary))
                        {
                            this.SetSecondaryImage(caption.DisplayImageSecondary);
                        }
                        else
                        {
                            this.SetSecondaryImage("");
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Mouse Leave command action
        /// </summary>
        /// <param name="param">param value</param>
        private void MouseLeave(object param)
        {
            // Ignores its argument and rebuilds both default images, undoing any hover suffixes.
            SetDefaultImages();
        }
        #endregion
    }
}
