/*
 * Declares two separate success-or-failure enums, ReadResult and ValidationResult, with no logic.
 */
using System.Windows;
using System.Xml.Schema;

namespace AlbeTia.Utilities.XMLUtils
{
    public enum ReadResult { Success, Failed}
    public enum ValidationResult { Success, Failed }
}
