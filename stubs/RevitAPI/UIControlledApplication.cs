// Stand-in for the Revit API (Autodesk.Revit.UI and Autodesk.Revit.ApplicationServices): the host
// application handed to an add-in at start-up, with its library paths. Not Revit; only what the
// libraries call.
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.UI
{
    public class UIControlledApplication
    {
        public UIControlledApplication()
        {
            ControlledApplication = new ControlledApplication();
        }

        public ControlledApplication ControlledApplication { get; private set; }
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    public class ControlledApplication
    {
        private Dictionary<string, string> libraryPaths = new Dictionary<string, string>();

        /// <summary>
        /// A fresh copy: a change counts only once it is written back with SetLibraryPaths.
        /// </summary>
        public IDictionary<string, string> GetLibraryPaths()
        {
            return new Dictionary<string, string>(libraryPaths);
        }

        public void SetLibraryPaths(IDictionary<string, string> paths)
        {
            libraryPaths = new Dictionary<string, string>(paths);
        }
    }
}
