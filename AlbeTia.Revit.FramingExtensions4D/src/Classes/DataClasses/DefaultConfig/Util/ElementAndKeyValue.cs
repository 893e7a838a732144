/*
 * Holds a Revit Element together with a KeyValue, so both travel as one object with two public,
 * writable fields.
 */
using Autodesk.Revit.DB;
using AlbeTia.ElementExtentions.StorageClasses;

namespace AlbeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util
{
    public class ElementAndKeyValue
    {
        public Element Element;
        public KeyValue KeyValue;
            
        /// <summary>
        /// Stores both arguments as given, with no null checks, so either field may be null.
        /// </summary>
        public ElementAndKeyValue(Element element, KeyValue keyValue)
        {
            Element = element;
            KeyValue = keyValue;
        }
    }
}
