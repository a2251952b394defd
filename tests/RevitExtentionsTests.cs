/*
 * Tests two Revit extension helpers on documents created directly in the test. One test checks
 * that the virtual-grid grouping manager finds group members in a given space. The other checks
 * the text form of RadiatorSymbolInfo.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using JalriDor.Revit.Extentions.Calculate.Heating;
using JalriDor.Revit.Extentions.InsertElements.VirtualGrid;
using Xunit;

namespace JalriDor.Tests
{
    public class RevitExtentionsTests
    {
        [Fact]
        public void GroupingManagerGivesTheGroupsInstancesInTheSpace()
        {
            Document doc = new Document();
            Space space = new Space(doc);
            Space otherSpace = new Space(doc);
            Element group = new Element(doc);
            Element otherGroup = new Element(doc);
            // Only this instance matches both the space and the group; each of the next three
            // misses one condition, and the last has no space at all.
            FamilyInstance wanted = new FamilyInstance(doc) { Space = space, GroupId = group.Id };
            new FamilyInstance(doc) { Space = otherSpace, GroupId = group.Id };
            new FamilyInstance(doc) { Space = space, GroupId = otherGroup.Id };
            new FamilyInstance(doc) { GroupId = group.Id };
            var manager = new VirtualGridGroupingManager();

            // The group is passed as the decimal string of its integer id.
            Assert.Equal(new[] { wanted }, manager.GetGroupElementsVG(space, group.Id.IntegerValue.ToString()));
            // A group id that matches none of the instances gives an empty result.
            Assert.Empty(manager.GetGroupElementsVG(space, "999"));
        }

        [Fact]
        public void RadiatorSymbolInfoToStringListsSymbolIdPowerAndLength()
        {
            Document doc = new Document();
            FamilySymbol symbol = new FamilySymbol(doc, null);

            // The expected text joins name=value pairs with semicolons, and the power and length
            // appear as the integers passed in.
            Assert.Equal("symbolId=1;Power=1200;Length=800", new RadiatorSymbolInfo(symbol, 1200, 800).ToString());
        }
    }
}
