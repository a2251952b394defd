/*
 * Tests ApplicationData and ConfigAppDomain against real files in the user's roaming folder and
 * against a host application object. The constructor runs before each test and sets the product
 * and tool names, so every path the helpers give lies under productFolder, which Dispose deletes
 * with all its contents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ac.Products;
using Autodesk.Revit.UI;
using JalriDor.Utilities.AppDomainUtils;
using Xunit;

namespace JalriDor.Tests
{
    /// <summary>
    /// AppDomain data and the Roaming folder are shared, so these tests stay in one class, which
    /// xunit runs one test at a time, under folders of their own that are removed afterwards.
    /// </summary>
    public class ApplicationDataTests : IDisposable
    {
        public class Settings
        {
            public string Name;
            public int Count;
        }

        const string Product = "JalriDorTests";
        const string SubProduct = "ApplicationDataTests";
        /// <summary>
        /// With the names given to InitAppDomain, the helpers work in
        /// productFolder\ApplicationDataTests, which is the folder the first test expects.
        /// </summary>
        string productFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Product);

        public ApplicationDataTests()
        {
            ConfigAppDomain.InitAppDomain("en", Product, SubProduct, "");
        }

        public void Dispose()
        {
            if (Directory.Exists(productFolder))
                Directory.Delete(productFolder, true);
        }

        [Fact]
        public void GetFileNameIndexesOrDeletesAnExistingFileAndKeepsSubfolders()
        {
            string toolFolder = Path.Combine(productFolder, SubProduct);
            // With None the plain name comes back even if the file exists. The file is written
            // here so that the next calls find the name taken.
            string file = ApplicationData.GetFileName("a.xml", ApplicationData.FileExistsAction.None);
            File.WriteAllText(file, "");

            // When a.xml exists, AddIndex puts 1 before the extension, giving a1.xml.
            Assert.Equal(Path.Combine(toolFolder, "a1.xml"), ApplicationData.GetFileName("a.xml", ApplicationData.FileExistsAction.AddIndex));
            ApplicationData.GetFileName("a.xml", ApplicationData.FileExistsAction.Delete);
            Assert.False(File.Exists(file));

            // The backslash stays a folder separator. File.WriteAllText does not create folders,
            // so GetFileName must have created Sub.
            File.WriteAllText(ApplicationData.GetFileName("Sub\\a.xml", ApplicationData.FileExistsAction.None), "");
            Assert.True(File.Exists(Path.Combine(toolFolder, "Sub", "a.xml")));
        }

        [Fact]
        public void SerializedObjectIsReadBackAndMissingOrBrokenFilesGiveNull()
        {
            ApplicationData.SerializeXml(new Settings { Name = "pipes", Count = 3 }, "settings.xml");

            Settings read = (Settings)ApplicationData.DeserializeXml(typeof(Settings), "settings.xml");
            Assert.Equal("pipes", read.Name);
            Assert.Equal(3, read.Count);
            // A missing file gives null with the default arguments, while the broken file below
            // throws unless the third argument is true.
            Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "missing.xml"));

            // The XML is cut off with its elements left open, so reading it fails.
            File.WriteAllText(ApplicationData.GetFilePath("broken.xml"), "<Settings><Name>");
            Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "broken.xml", true));
            Assert.ThrowsAny<Exception>(() => ApplicationData.DeserializeXml(typeof(Settings), "broken.xml"));

            string other = ApplicationData.GetFilePath("other.xml");
            // The file is well-formed, but its root is Other rather than Settings, so reading it
            // as Settings gives null.
            File.WriteAllText(other, "<Other />");
            Assert.Null(ApplicationData.DeserializeXmlFromPath(typeof(Settings), other, true));
        }

        [Fact]
        public void SetLibraryPathsAddsOrReplacesThePrefixedEntryAndRemoveLibraryPathDropsIt()
        {
            UIControlledApplication application = new UIControlledApplication();
            // Both "Pipes" and "T4R Pipes" are expected to disappear, while the unrelated "Other"
            // entry stays.
            application.ControlledApplication.SetLibraryPaths(new Dictionary<string, string>
            {
                { "Pipes", "old" }, { "T4R Pipes", "older" }, { "Other", "kept" }
            });

            ApplicationData.SetLibraryPaths(application, "Pipes", "first");
            // The second call replaces the value under "T4B Pipes" instead of adding a second
            // entry.
            ApplicationData.SetLibraryPaths(application, "Pipes", "second");
            Assert.Equal(new Dictionary<string, string> { { "Other", "kept" }, { "T4B Pipes", "second" } },
                application.ControlledApplication.GetLibraryPaths());

            ApplicationData.RemoveLibraryPath(application, "Pipes", "second");
            Assert.Equal(new Dictionary<string, string> { { "Other", "kept" } }, application.ControlledApplication.GetLibraryPaths());
        }

        [Fact]
        public void SharedSettingsDefaultTheLanguageAndFindTheHelpAddressByAppGuid()
        {
            // A language of only whitespace does not count: the result is "en", the language given
            // to InitAppDomain, not the "pl" argument.
            ConfigAppDomain.SetDesiredLanguage(" ");
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("pl"));

            // The key is the component's AppGuid value followed by "HelpUrl". A component without
            // an AppGuid parameter gives an empty string, not null.
            ConfigAppDomain.SetValue("JalriDorTestsGuidHelpUrl", "http://localhost/help");
            Component component = new Component();
            component.Parameters.Add(new Parameter { Key = "AppGuid", Value = "JalriDorTestsGuid" });
            Assert.Equal("http://localhost/help", ConfigAppDomain.GetHelpAdress(component));
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(new Component()));
        }
    }
}
