/*
 * Implements IGroupingManager by handing a space and group ID straight to
 * RvtGroup.GetGroupElementsVG.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using System.Collections.Generic;
using JalriDor.Revit.Extentions.InsertElements.Grouping;
using JalriDor.Revit.Extentions.InsertElements.VirtualGrid.Grouping;

namespace JalriDor.Revit.Extentions.InsertElements.VirtualGrid
{
    public class VirtualGridGroupingManager : IGroupingManager
    {
        public List<FamilyInstance> GetGroupElementsVG(Space space, string groupID)
        {
            // Passes RvtGroup's result through as is; nothing here filters it or checks the
            // inputs.
            return RvtGroup.GetGroupElementsVG(space, groupID);
        }
    }
}
