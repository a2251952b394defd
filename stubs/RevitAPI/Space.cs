// Stand-in for the Revit API (Autodesk.Revit.DB.Mechanical): a space, made in a document by a test
// or the example. Not Revit; only what the libraries call.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB.Mechanical
{
    public class Space : Element
    {
        public Space(Document document) : base(document)
        {
        }
    }
}
