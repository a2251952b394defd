/*
 * Tests level sorting, tag creation and tag type search, each in a fresh Document whose elements
 * add themselves as they are made.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using JalriDor.ElementUtils;
using Xunit;

namespace JalriDor.Tests
{
    public class ElementUtilsTests
    {
        [Fact]
        public void LevelListSorterOrdersLevelsByElevation()
        {
            Document doc = new Document();
            Level high = new Level(doc, 6);
            // A negative elevation checks that the order is numeric, with -3 coming before 3 and 6
            // whatever the input order.
            Level low = new Level(doc, -3);
            Level middle = new Level(doc, 3);
            var levels = new List<Level> { high, low, middle };

            levels.Sort(new LevelListSorter());

            Assert.Equal(new[] { low, middle, high }, levels);
        }

        [Fact]
        public void CreateTagTagsARoomThroughItsFirstSubelementAndOtherElementsThroughThemselves()
        {
            Document doc = new Document();
            View view = new View(doc);
            // A room is recognised by the OST_Rooms category id. It gets two subelements so the
            // test can check that the first one is used.
            Element room = new Element(doc) { Category = new Category((int)BuiltInCategory.OST_Rooms, "Rooms", false) };
            Subelement first = new Subelement(room);
            new Subelement(room);
            // A category that is not rooms, so the door is tagged through its own reference.
            Element door = new Element(doc) { Category = new Category(5, "Doors", false) };

            IndependentTag roomTag = IndependentTagUtils.CreateTag(doc, view, room, false,
                TagMode.TM_ADDBY_CATEGORY, TagOrientation.Horizontal, new XYZ(0, 0, 0));
            IndependentTag doorTag = IndependentTagUtils.CreateTag(doc, view, door, false,
                TagMode.TM_ADDBY_CATEGORY, TagOrientation.Horizontal, new XYZ(0, 0, 0));

            Assert.Same(first.GetReference(), roomTag.TaggedReference);
            Assert.Equal(door.Id, doorTag.TaggedReference.ElementId);
            // The new tag is an element of doc, so the collector finds it.
            Assert.Contains(roomTag, new FilteredElementCollector(doc).OfClass(typeof(IndependentTag)));
            // An element with neither a category nor subelements gives null instead of a tag.
            Assert.Null(IndependentTagUtils.CreateTag(doc, view, new Element(doc), false,
                TagMode.TM_ADDBY_CATEGORY, TagOrientation.Horizontal, new XYZ(0, 0, 0)));
        }

        [Fact]
        public void GetTagCategoryForElementFindsTagTypesByCategoryName()
        {
            Document doc = new Document();
            FamilySymbol doorTag = TagType(doc, "Door Tags", true);
            // This type has the same name but is not a tag category, so it must be skipped.
            TagType(doc, "Door Tags", false);
            FamilySymbol assemblyTag = TagType(doc, "Casework Assembly Tags", true);
            FamilySymbol furnitureTag = TagType(doc, "Furniture Tags", true);

            // The expected pairs: "Doors" matches "Door Tags", "Casework Assemblies" matches
            // "Casework Assembly Tags", and "Furniture" matches "Furniture Tags".
            Assert.Equal(new[] { doorTag }, TagsFor(doc, "Doors"));
            Assert.Equal(new[] { assemblyTag }, TagsFor(doc, "Casework Assemblies"));
            Assert.Equal(new[] { furnitureTag }, TagsFor(doc, "Furniture"));
            Assert.Empty(TagsFor(doc, "Windows"));
        }

        static FamilySymbol TagType(Document doc, string categoryName, bool isTagCategory)
        {
            // Every category gets id 0, so any match has to come from the name and the tag flag,
            // not the id.
            return new FamilySymbol(doc, new Family(doc, new Category(0, categoryName, isTagCategory)));
        }

        static List<FamilySymbol> TagsFor(Document doc, string categoryName)
        {
            return IndependentTagUtils.GetTagCategoryForElement(new Element(doc) { Category = new Category(1, categoryName, false) });
        }
    }
}
