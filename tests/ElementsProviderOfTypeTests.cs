/*
 * Tests that ElementsProviderOfType gives only a document's elements of its class, leaving out the
 * View, and reads the document again on each call, so a level added later appears.
 */
using Autodesk.Revit.DB;
using JalriDor.Common.ValueProviders.Implementations.ElementValues;
using Xunit;

namespace JalriDor.Tests
{
    public class ElementsProviderOfTypeTests
    {
        [Fact]
        public void ProvideReturnsTheDocumentsElementsOfItsClassAsTheyAreNow()
        {
            Document doc = new Document();
            Level level = new Level(doc, 0);
            new View(doc);
            var provider = new ElementsProviderOfType(typeof(Level));

            Assert.Equal(new Element[] { level }, provider.Provide(doc));

            Level added = new Level(doc, 3);
            Assert.Equal(new Element[] { level, added }, provider.Provide(doc));
        }
    }
}
