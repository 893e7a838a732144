namespace AlbeTia.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    /// <summary>
    /// Base of the custom connection layouts; CopyLayout lets the user pick one of them.
    /// </summary>
    public abstract class CustomConnectionBaseBase
    {
    }
}
