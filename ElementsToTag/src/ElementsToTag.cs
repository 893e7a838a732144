/*
 * Bundles a Revit View, a list of ElementOrLinkedElement items and a TaggingConfiguration as
 * settable properties.
 */
using System.Collections.Generic;

using Autodesk.Revit.DB;
using AlbeTia.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using AlbeTia.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;

internal class ElementsToTag
{
    public View View { get; set; }
    /// <summary>
    /// Stays null until assigned, because no list is created here.
    /// </summary>
    public List<ElementOrLinkedElement> ElementsComb { get; set; }
    public TaggingConfiguration TagConfig { get; set; }
}
