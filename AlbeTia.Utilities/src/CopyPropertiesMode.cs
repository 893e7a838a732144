/*
 * Declares the three CopyPropertiesMode values; this file defines no behavior.
 */
namespace AlbeTia.Utilities
{
    public enum CopyPropertiesMode { PropertyName, PropertyMatchAttribute, PropertyNameAndMathAttribute };
}
