/*
 * Holds the family name, type name, UID, width and depth of a type, copied from a
 * CommonTypeInfoBase, a SerializedType or raw values, and checks whether another such type has the
 * same identity. Identity is the name, family name and UID only.
 */
using AlbeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

namespace AlbeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

public class OriginalTypeInfoNotFoundInCurrentProject
{
    public string TypeName { get; set; }
    /// <summary>
    /// Has no setter, so the family name set by a constructor cannot change later, unlike the other
    /// four values.
    /// </summary>
    public string TypeFamilyName { get; }
    public string TypeUID { get; set; }
    public double Width { get; set; }
    public double Depth { get; set; }

    public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo)
    {
        this.TypeName = commonTypeInfo.TypeName;
        this.TypeFamilyName = commonTypeInfo.TypeFamilyName;
        this.TypeUID = commonTypeInfo.TypeUID;
        this.Width = commonTypeInfo.Width;
        this.Depth = commonTypeInfo.Depth;
    }
    
    public OriginalTypeInfoNotFoundInCurrentProject(AlbeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
    {
        this.TypeName = commonTypeInfo.TypeName;
        this.TypeFamilyName = commonTypeInfo.TypeFamilyName;
        this.TypeUID = commonTypeInfo.TypeUID;
        this.Width = commonTypeInfo.Width;
        this.Depth = commonTypeInfo.Depth;
    }
    public OriginalTypeInfoNotFoundInCurrentProject(string typeFamilyName, string typeName, string typeUid, double width, double depth)
    {
        TypeFamilyName = typeFamilyName;
        TypeName = typeName;
        TypeUID = typeUid;
        Width = width;
        Depth = depth;
    }
    /// <summary>
    /// Returns false for null input; otherwise compares name, family name and UID with ordinal
    /// string equality. Width and Depth are not compared, so a resized type still matches.
    /// </summary>
    public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo)
    {
        return commonTypeInfo != null && (commonTypeInfo.TypeName == this.TypeName &&
                                          commonTypeInfo.TypeFamilyName == this.TypeFamilyName &&
                                          commonTypeInfo.TypeUID == this.TypeUID);
    }
    
    public bool IsEqaulTo(AlbeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
    {
        // The cast to object makes the null test a reference comparison, skipping any == operator
        // SerializedType may define.
        return (object)commonTypeInfo != null && (commonTypeInfo.TypeName == this.TypeName &&
                                          commonTypeInfo.TypeFamilyName == this.TypeFamilyName &&
                                          commonTypeInfo.TypeUID == this.TypeUID);
    }
}
