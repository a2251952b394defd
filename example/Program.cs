/*
 * Runs one small job from each library on a model held in memory and prints each result to the
 * console. Every element is made in the one Document, so later jobs that collect from it, such as
 * the tag type search and the level provider, see everything made before them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using JalriDor.Common.ValueProviders.Implementations.ElementValues;
using JalriDor.ElementUtils;
using JalriDor.Geometry;
using JalriDor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using JalriDor.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using JalriDor.GeometryAnalyzer.GeometryParsers.Cuts;
using JalriDor.GeometryAnalyzer.Models;
using JalriDor.Revit.Extentions.Calculate.Heating;
using JalriDor.Revit.Extentions.InsertElements.VirtualGrid;
using JalriDor.Utilities.AppDomainUtils;

namespace JalriDor.Example
{
    /// <summary>
    /// Builds a small model in the Revit stand-in and prints one job of each library.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// A public class with a public field, which XmlSerializer needs in order to write and read
        /// it back.
        /// </summary>
        public class Settings
        {
            public string Name;
        }

        class EndCut : ICut
        {
            public override string ToString() { return "end cut"; }
        }

        class EndCutParser : ICutParser
        {
            public List<ICut> Calculate(IParsedElement element, CutInfo cutInfo)
            {
                return new List<ICut> { new EndCut() };
            }
        }

        static void Main()
        {
            Document doc = new Document();

            // The levels are made out of order, at 6, 0 and 3. The sorter orders them by
            // elevation, as its test checks, so this prints 0, 3, 6.
            var levels = new List<Level> { new Level(doc, 6), new Level(doc, 0), new Level(doc, 3) };
            levels.Sort(new LevelListSorter());
            Console.WriteLine("Levels by elevation: " + string.Join(", ", levels.Select(l => l.Elevation)));

            XYZ a = new XYZ(0, 0, 0);
            XYZ b = new XYZ(4, 0, 0);
            // The third line runs from b to a, the reverse of the first two. The count therefore
            // shows whether LineComparer treats direction as part of equality.
            var lines = new[] { Line.CreateBound(a, b), Line.CreateBound(a, b), Line.CreateBound(b, a) };
            Console.WriteLine("Distinct lines: " + lines.Distinct(new LineComparer()).Count() + " of " + lines.Length);

            // The constructor adds the tag type to doc, so no variable is kept. Its category name,
            // "Door Tags", is what a "Doors" element is matched against.
            new FamilySymbol(doc, new Family(doc, new Category(10, "Door Tags", true)));
            Element door = new Element(doc) { Category = new Category(11, "Doors", false) };
            Console.WriteLine("Tag types for a door: " + IndependentTagUtils.GetTagCategoryForElement(door).Count);
            Element room = new Element(doc) { Category = new Category((int)BuiltInCategory.OST_Rooms, "Rooms", false) };
            // CreateTag tags a room through its first subelement, and that subelement's reference
            // carries the room's id.
            new Subelement(room);
            IndependentTag tag = IndependentTagUtils.CreateTag(doc, new View(doc), room, false,
                TagMode.TM_ADDBY_CATEGORY, TagOrientation.Horizontal, new XYZ(1, 1, 0));
            Console.WriteLine("Room tag " + tag.Id + " tags element " + tag.TaggedReference.ElementId);

            Console.WriteLine("Levels provided: " + new ElementsProviderOfType(typeof(Level)).Provide(doc).Count);

            Space space = new Space(doc);
            Element group = new Element(doc);
            FamilySymbol radiator = new FamilySymbol(doc, null);
            new FamilyInstance(doc) { Space = space, GroupId = group.Id };
            // Both instances belong to the group, but only the first stands in space.
            new FamilyInstance(doc) { Space = new Space(doc), GroupId = group.Id };
            Console.WriteLine("Group instances in the space: " +
                new VirtualGridGroupingManager().GetGroupElementsVG(space, group.Id.ToString()).Count);
            Console.WriteLine("Radiator: " + new RadiatorSymbolInfo(radiator, 1200, 800));

            // Sets the product and tool folder names that ApplicationData builds its file paths
            // from, so it must run before the settings calls below.
            ConfigAppDomain.InitAppDomain("en", "JalriDorExample", "Settings", "");
            ApplicationData.SerializeXml(new Settings { Name = "heating" }, "settings.xml");
            Console.WriteLine("Settings read back: " + ((Settings)ApplicationData.DeserializeXml(typeof(Settings), "settings.xml")).Name);
            ApplicationData.DeleteFile("settings.xml");

            UIControlledApplication application = new UIControlledApplication();
            // The entry is stored under the name with a "T4B " prefix, as the tests expect, so
            // this prints [T4B Heating, /library/heating].
            ApplicationData.SetLibraryPaths(application, "Heating", "/library/heating");
            Console.WriteLine("Library paths: " + string.Join(", ", application.ControlledApplication.GetLibraryPaths()));

            // The first link always refuses and has no CutParser, while the second accepts, so
            // this prints "Cuts: end cut". No predicate or parser here reads the null element.
            var chain = new ChainedCutParser
            {
                Predicate = (e, c) => false,
                Next = new ChainedCutParser { Predicate = (e, c) => true, CutParser = new EndCutParser() }
            };
            Console.WriteLine("Cuts: " + string.Join(", ", chain.Calculate(null, new CutInfo())));
        }
    }
}
