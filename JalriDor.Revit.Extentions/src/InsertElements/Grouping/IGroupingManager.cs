using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using System.Collections.Generic;

namespace JalriDor.Revit.Extentions.InsertElements.Grouping
{
    public interface IGroupingManager
    {
        /// <summary>
        /// Family instances of the given group that stand in the space.
        /// </summary>
        List<FamilyInstance> GetGroupElementsVG(Space space, string groupID);
    }
}
