using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using System.Collections.Generic;
using System.Linq;

namespace JalriDor.Revit.Extentions.InsertElements.VirtualGrid.Grouping
{
    public static class RvtGroup
    {
        /// <summary>
        /// Family instances of the space's document that stand in the space and belong to the
        /// Revit group whose element id, as text, is groupID; an unknown group gives an empty list.
        /// </summary>
        public static List<FamilyInstance> GetGroupElementsVG(Space space, string groupID)
        {
            return new FilteredElementCollector(space.Document).OfClass(typeof(FamilyInstance))
                .Cast<FamilyInstance>()
                .Where(f => f.Space != null && f.Space.Id.Equals(space.Id) && f.GroupId.ToString() == groupID)
                .ToList();
        }
    }
}
