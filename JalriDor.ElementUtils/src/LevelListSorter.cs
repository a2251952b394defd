/*
 * Compares levels by elevation so that a sort puts them in ascending order.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace JalriDor.ElementUtils
{
    public class LevelListSorter: IComparer<Level>
    {
        public int Compare(Level level1, Level level2)
        {
            return level1.Elevation.CompareTo(level2.Elevation);
        }
    }
}
