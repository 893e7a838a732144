// Stand-in for the Revit API (the controlled application at start-up, and family types,
// dimensions and tags). Only the members that the add-ins call are here.
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.ApplicationServices
{
    /// <summary>The application as an add-in sees it while Revit starts.</summary>
    public partial class ControlledApplication
    {
        private Dictionary<string, string> _libraryPaths = new Dictionary<string, string>();

        /// <summary>A copy of the named library folders; changes count only once handed to SetLibraryPaths.</summary>
        public IDictionary<string, string> GetLibraryPaths() => new Dictionary<string, string>(_libraryPaths);
        public void SetLibraryPaths(IDictionary<string, string> paths) => _libraryPaths = new Dictionary<string, string>(paths);
    }
}

namespace Autodesk.Revit.UI
{
    public partial class UIControlledApplication
    {
        public ControlledApplication ControlledApplication { get; } = new ControlledApplication();
    }
}

namespace Autodesk.Revit.DB
{
    public partial class FamilySymbol : ElementType
    {
    }

    public partial class Dimension : Element
    {
    }

    public partial class IndependentTag : Element
    {
    }
}
