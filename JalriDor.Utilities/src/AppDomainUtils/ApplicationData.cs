/*
 * Builds file and folder paths under the user's roaming and local application-data folders,
 * creating missing directories along the way, and wraps XML serialization, file moves and Revit
 * library-path edits around those paths. Folder names start from resource defaults that values
 * stored through ConfigAppDomain can replace, so the paths depend on what was put into the
 * AppDomain before the call, for example by ConfigAppDomain.InitAppDomain. The file resolvers
 * finish with one FileExistsAction branch: keep an existing file, delete it, or pick a free
 * numbered name. The single-name SerializeXml, DeserializeXml, DeleteFile, RenameFile, GetFilePath
 * and CopyFile2IsolatedStorage helpers all go through GetFileName, so they share the
 * Product\SubProduct folder and its creation side effects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using JalriDor.Utilities.SerializationUtils;
using Autodesk.Revit.UI;
using JalriDor.Utilities.Properties;

namespace JalriDor.Utilities.AppDomainUtils
{
    public class ApplicationData
    {
        /// <summary>
        /// Tells a file-name resolver what to do when the computed path already names a file; it is
        /// checked only in that case, and GetFileNameInUserLocal acts on Delete alone.
        /// </summary>
        public enum FileExistsAction
        {
            None,
            Delete,
            /// <summary>
            /// Tries to delete first, and falls back to a numbered name the way AddIndex does only
            /// if the delete throws.
            /// </summary>
            DeleteOrAddIndex,
            /// <summary>
            /// Never deletes anything; instead inserts 1, 2, 3 and so on before the extension until
            /// a name is free.
            /// </summary>
            AddIndex
        }
        /// <summary>
        /// Get valid filename in the application data tool folder
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            // The bool maps true to Delete and false to None, so the numbering actions are
            // reachable only through the FileExistsAction overload.
            return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        public static string GetApplicationDataAndToolFolder()
        {
            // Only builds the path and never touches the disk, so the folder may not exist yet.
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string defaultProduct = Resources.ApplicationData_ProductC57;
            string defaultSubProduct = Resources.ApplicationData_SubProductC57;
            string Product = ConfigAppDomain.GetValue("ApplicationData_ProductC57", defaultProduct);
            string tool = ConfigAppDomain.GetValue("ApplicationData_SubProductC57", defaultSubProduct);
            // A value stored under the _HACK key replaces the sub-product chosen above; when
            // nothing is stored, GetValue hands back the current tool, so the override order is
            // resource default, then ApplicationData_SubProductC57, then the _HACK key.
            tool = ConfigAppDomain.GetValue("ApplicationData_SubProductC57_HACK", tool);
            // Example: with roaming folder R, Product "P" and tool "S", the result is R\P\S; if
            // Product or tool is rooted, Path.Combine drops everything to its left.
            string ToolPath = System.IO.Path.Combine(Product, tool);
            return System.IO.Path.Combine(appDataFolder, ToolPath);
        }

        /// <summary>
        /// Folder path <c>Roaming\Product\subProduct\folderName</c>
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            // Starts from the parameterless overload, so the same overrides apply, and the
            // directory is created only when createIfNotExist is true.
            string folderRoot = GetApplicationDataAndToolFolder();
            folderRoot = System.IO.Path.Combine(folderRoot, folderName);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(folderRoot))
                InputOutputUtilities.CreateDirectory(folderRoot);
            return folderRoot;
        }

        /// <summary>
        /// Folder path <c>Roaming\Product\ToolName</c>
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            // Here toolName replaces the sub-product level entirely and no sub-product keys are
            // read; only the product level can come from the AppDomain, and creation is off by
            // default.
            var appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var Product = Resources.ApplicationData_ProductC57;
            Product = ConfigAppDomain.GetValue("ApplicationData_ProductC57", Product);
            string ToolPath = System.IO.Path.Combine(Product, toolName);
            string toolFolder = System.IO.Path.Combine(appDataFolder, ToolPath);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(toolFolder))
                InputOutputUtilities.CreateDirectory(toolFolder);
            return toolFolder;
        }

        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            // Reads no configured values at all, giving roaming\t4rName\toolWithVersionName, and
            // creates nothing.
            return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                          t4rName, 
                                          toolWithVersionName);
        }

        public static string GetApplicationData()
        {
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string defaultProduct = Resources.ApplicationData_ProductC57;
            string product = ConfigAppDomain.GetValue("ApplicationData_ProductC57", defaultProduct);
            // Returns roaming\Product only, where Product has the same override as in the other
            // builders.
            return System.IO.Path.Combine(appDataFolder, product);
        }

        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            // The name goes through StringUtils.PrepareFileName before any path is built, and it
            // may still carry subfolders.
            FileName = StringUtils.PrepareFileName(FileName);
            var appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var Product = Resources.ApplicationData_ProductC57;
            var defaultSubProduct = Resources.ApplicationData_SubProductC57;
            Product = ConfigAppDomain.GetValue("ApplicationData_ProductC57", Product);
            string tool = ConfigAppDomain.GetValue("ApplicationData_SubProductC57", defaultSubProduct);
            tool = ConfigAppDomain.GetValue("ApplicationData_SubProductC57_HACK", tool);
            string ToolPath = System.IO.Path.Combine(Product, tool);
            // Joining and then splitting again moves any directory part of FileName into the
            // folder: "sub\a.xml" under P\S gives filename "a.xml" and folder R\P\S\sub.
            string path = System.IO.Path.Combine(ToolPath, FileName);
            var filename = System.IO.Path.GetFileName(path);
            ToolPath = System.IO.Path.GetDirectoryName(path);
            var folder = System.IO.Path.Combine(appDataFolder, ToolPath);
            if (!System.IO.Directory.Exists(folder))
            {
                // Each level below roaming is created in turn, for example P, then P\S, then
                // P\S\sub, and levels that already exist are skipped.
                var pathParts = ToolPath.Split(System.IO.Path.DirectorySeparatorChar);
                var tmp = appDataFolder;
                foreach (var pathPart in pathParts)
                {
                    tmp = System.IO.Path.Combine(tmp, pathPart);
                    if (!System.IO.Directory.Exists(tmp))
                    {
                        System.IO.Directory.CreateDirectory(tmp);
                    }
                }
            }
            var result = folder + "\\" + filename;
            
            // With no existing file the action is ignored and the plain path is returned.
            if (System.IO.File.Exists(result))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(result);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        // An exception from the delete, for example on a locked file, is swallowed
                        // and a numbered name is searched instead, so the caller gets a different
                        // path and the old file stays.
                        try
                        {
                            System.IO.File.Delete(result);
                        }
                        catch (Exception )
                        {
                            // Numbering starts at 1: if a.xml, a1.xml and a2.xml all exist, the
                            // result is a3.xml. GetFileNameWithoutExtension drops directories, so
                            // "sub\a.xml" also yields the base "a".
                            int tryIndex = 1;
                            do
                            {
                                var filenameTry = System.IO.Path.GetFileNameWithoutExtension(FileName) +
                                                  tryIndex.ToString() +
                                                  System.IO.Path.GetExtension(FileName);
                                result = System.IO.Path.Combine(folder, filenameTry);
                                tryIndex++;
                            } while (System.IO.File.Exists(result));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        {
                            // Same search as above, reached without any delete attempt.
                            int tryIndex = 1;
                            do
                            {
                                var filenameTry = System.IO.Path.GetFileNameWithoutExtension(FileName) +
                                                  tryIndex.ToString() +
                                                  System.IO.Path.GetExtension(FileName);
                                result = System.IO.Path.Combine(folder, filenameTry);
                                tryIndex++;
                            } while (System.IO.File.Exists(result));
                        }
                        break;
                    default:
                        break;
                }
            }
            return result;
        }

        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            // Works under the local, non-roaming application-data folder, and Folder is used as
            // given, with no product prefix and no AppDomain lookup.
            var localAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string folder = System.IO.Path.Combine(localAppDataFolder, Folder);
            if (!System.IO.Directory.Exists(folder))
            {
                // Missing levels of Folder are created one by one by joining with a backslash, so
                // "x\y" creates local\x and then local\x\y.
                string[] subFolders = Folder.Split(System.IO.Path.DirectorySeparatorChar);
                string folderPath = localAppDataFolder;
                for (int i = 0; i <= subFolders.Length - 1; i++)
                {
                    folderPath = folderPath + "\\" + subFolders[i];
                    if (!System.IO.Directory.Exists(folderPath))
                    {
                        System.IO.Directory.CreateDirectory(folderPath);
                    }
                }
            }
            var result = System.IO.Path.Combine(folder, FileName);
            // Only Delete is acted on here; every other action returns the existing path
            // unchanged.
            if (System.IO.File.Exists(result) && fileExistsAction == FileExistsAction.Delete)
            {
                InputOutputUtilities.DeleteFile(result);
            }
            return result;
        }

        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            // Folder is created only when it is non-empty and missing; an empty Folder reaches
            // GetFullPath and gives a path that begins with a backslash.
            if (!string.IsNullOrEmpty(Folder) && !System.IO.Directory.Exists(Folder))
            {
                System.IO.Directory.CreateDirectory(Folder);
            }
            return GetFullPath(Folder, FileName, fileExistsAction);
        }

        public static string GetToolNameFolderName()
        {
            // Returns only the product level name, the same value the path builders use as their
            // first folder.
            string defaultProduct = Resources.ApplicationData_ProductC57;
            return ConfigAppDomain.GetValue("ApplicationData_ProductC57", defaultProduct);
        }

        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            // Creates Folder\FolderName level by level, so FolderName "a\b" creates Folder\a and
            // then Folder\a\b, and returns the combined path.
            string filepath = System.IO.Path.Combine(Folder, FolderName);
            if (!System.IO.Directory.Exists(filepath))
            {
                string[] subFolders = FolderName.Split(System.IO.Path.DirectorySeparatorChar);
                string folderPath = Folder;
                for (int i = 0; i <= subFolders.Length - 1; i++)
                {
                    folderPath = folderPath + "\\" + subFolders[i];
                    if (!System.IO.Directory.Exists(folderPath))
                    {
                        System.IO.Directory.CreateDirectory(folderPath);
                    }
                }
            }

            return filepath;
        }

        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            // Uses only the product level, with no sub-product, and FileName is appended without
            // PrepareFileName and without splitting off subfolders.
            var appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var Tool = Resources.ApplicationData_ProductC57;
            Tool = ConfigAppDomain.GetValue("ApplicationData_ProductC57", Tool);
            var folder = System.IO.Path.Combine(appDataFolder, Tool);
            if (!System.IO.Directory.Exists(folder))
            {
                // Product may itself contain separators, and each of its parts is created in turn
                // under roaming.
                string[] subFolders = Tool.Split(System.IO.Path.DirectorySeparatorChar);
                string folderPath = appDataFolder;
                for (int i = 0; i <= subFolders.Length - 1; i++)
                {
                    folderPath = folderPath + "\\" + subFolders[i];
                    if (!System.IO.Directory.Exists(folderPath))
                    {
                        System.IO.Directory.CreateDirectory(folderPath);
                    }
                }
            }
            var result = folder + "\\" + FileName;

            if (System.IO.File.Exists(result))
            {
                // Follows the same branches as GetFileName; with None no case matches and the
                // existing path is returned.
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(result);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                System.IO.File.Delete(result);
                            }
                            catch (Exception)
                            {
                                int tryIndex = 1;
                                do
                                {
                                    string filenameTry = System.IO.Path.GetFileNameWithoutExtension(FileName) + tryIndex.ToString() + System.IO.Path.GetExtension(FileName);
                                    result = System.IO.Path.Combine(folder, filenameTry);
                                    tryIndex++;
                                } while (System.IO.File.Exists(result));
                            }
                            break;
                        }
                    case FileExistsAction.AddIndex:
                        {
                            int tryIndex = 1;
                            do
                            {

                                string filenameTry = System.IO.Path.GetFileNameWithoutExtension(FileName) + tryIndex.ToString() + System.IO.Path.GetExtension(FileName);
                                result = System.IO.Path.Combine(folder, filenameTry);
                                tryIndex++;
                            } while (System.IO.File.Exists(result));
                            break;
                        }
                }
            }

            return result;
        }

        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            // Resolving with Delete removes any earlier file and creates the folder chain before
            // Serializer writes.
            string sFilePath = GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, sFilePath);
        }

        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            // The caller gives the product and sub-product folders, so no AppDomain override is
            // read, and either argument may contain several levels that are created one by one.
            string sFolder = System.IO.Path.Combine(productFolder, subProductFolder);

            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string sFolderPath = System.IO.Path.Combine(appDataFolder, sFolder);
            if (!System.IO.Directory.Exists(sFolderPath))
            {
                string[] subFolders = sFolder.Split(System.IO.Path.DirectorySeparatorChar);
                string folderPath = appDataFolder;
                for (int i = 0; i < subFolders.Length; i++)
                {
                    folderPath = folderPath + "\\" + subFolders[i];
                    if (!System.IO.Directory.Exists(folderPath)) System.IO.Directory.CreateDirectory(folderPath);
                }
            }

            // GetFullPath with Delete removes an old file at the target first.
            string sFilePath = GetFullPath(sFolderPath, sFileName, FileExistsAction.Delete);
            Serializer.SerializeXml(oSerializationObject, sFilePath);
        }

        public static void DeleteFile(string sFileName)
        {
            // Resolving with Delete already creates the folder chain if needed and deletes an
            // existing file, before InputOutputUtilities.DeleteFile runs on the same path.
            string sFilePath = GetFileName(sFileName, true);
            InputOutputUtilities.DeleteFile(sFilePath);
        }

        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            // Resolving with None may create the folder chain but keeps the file; a missing file
            // returns null instead of reaching the serializer.
            string sFilePath = GetFileName(sFileName, false);
            if (!System.IO.File.Exists(sFilePath)) return null;
            return Serializer.DeserializeXml(oSerializationClass, sFilePath, false, false);
        }

        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            // Unlike the single-name overload, this one only combines the folder and creates
            // nothing; a missing file returns null.
            string sFolder = System.IO.Path.Combine(productFolder, subProductFolder);

            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string sFolderPath = System.IO.Path.Combine(appDataFolder, sFolder);

            string sFilePath = GetFullPath(sFolderPath, sFileName, FileExistsAction.None);
            if (!System.IO.File.Exists(sFilePath)) return null;
            return Serializer.DeserializeXml(oSerializationClass, sFilePath, false, false);
        }

        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string sFolder = System.IO.Path.Combine(productFolder, subProductFolder);

            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string sFolderPath = System.IO.Path.Combine(appDataFolder, sFolder);

            // Gives the same path that the four-argument DeserializeXml reads, without creating
            // folders or touching the file.
            return GetFullPath(sFolderPath, sFileName, FileExistsAction.None);
        }

        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            // Joins with a literal backslash and creates no folders; the FileExistsAction branches
            // match GetFileName, including the numbered-name search.
            string result = folder + "\\" + FileName;
            if (System.IO.File.Exists(result))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(result);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        {
                            try
                            {
                                System.IO.File.Delete(result);
                            }
                            catch
                            {
                                int tryIndex = 1;
                                do
                                {
                                    string filenameTry = System.IO.Path.GetFileNameWithoutExtension(FileName) + tryIndex + System.IO.Path.GetExtension(FileName);
                                    result = System.IO.Path.Combine(folder, filenameTry);
                                    tryIndex++;
                                } while (System.IO.File.Exists(result));
                            }
                            break;
                        }
                    case FileExistsAction.AddIndex:
                        {
                            int tryIndex = 1;
                            do
                            {
                                string filenameTry = System.IO.Path.GetFileNameWithoutExtension(FileName) + tryIndex + System.IO.Path.GetExtension(FileName);
                                result = System.IO.Path.Combine(folder, filenameTry);
                                tryIndex++;
                            } while (System.IO.File.Exists(result));
                            break;
                        }
                    default:
                        break;
                }
            }

            return result;
        }

        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            var appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Uses the resource defaults straight away, not the AppDomain overrides, so it may
            // test a different folder than the path builders return.
            string toolPath = System.IO.Path.Combine(Resources.ApplicationData_ProductC57, Resources.ApplicationData_SubProductC57);
            string folder = System.IO.Path.Combine(appDataFolder, toolPath);
            var resultPath = folder + "\\test_Permissions.txt";

            try
            {
                // If the tool folder does not exist yet, the test file is written in the roaming
                // folder itself.
                if (System.IO.Directory.Exists(folder))
                {
                    using (var fs = new FileStream(resultPath, FileMode.Create))
                    {
                        using (TextWriter sw = new StreamWriter(fs))
                        {
                            sw.WriteLine("some text");
                        }
                    }
                    
                    System.IO.File.Delete(resultPath);
                }
                else
                {
                    resultPath = appDataFolder + "\\test_Permissions.txt";

                    using (var fs = new FileStream(resultPath, FileMode.Create))
                    using (TextWriter sw = new StreamWriter(fs))
                        sw.WriteLine("sometext");
                    
                    System.IO.File.Delete(resultPath);
                }
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            // If folder does not exist, nothing is written and the method returns true.
            var resultPath = folder + "\\test_Permissions.txt";
            try
            {
                if (System.IO.Directory.Exists(folder))
                {
                    using (var fs = new FileStream(resultPath, FileMode.Create))
                    using (TextWriter sw = new StreamWriter(fs))
                    {
                        sw.WriteLine("some text");
                    }

                    System.IO.File.Delete(resultPath);
                }
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// With catchExceptions, any exception while locating or reading the file returns null,
        /// the same as a missing file.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                string sFilePath = GetFileName(sFileName, false);
                if (!System.IO.File.Exists(sFilePath)) return null;
                return Serializer.DeserializeXml(oSerializationClass, sFilePath, false, false);
            }
            catch (Exception)
            {
                // Without catchExceptions the bare throw passes the original exception on with its
                // stack trace.
                if (!catchExceptions)
                    throw;
            }
            return null;
        }
        
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            // Skips all folder logic and reads the given path; useCanDeserializeToCheck is passed
            // through as Serializer's fourth argument.
            if (!System.IO.File.Exists(fullPath)) return null;
            return Serializer.DeserializeXml(oSerializationClass, fullPath,false, useCanDeserializeToCheck);
        }

        public static string GetFilePath(string sFileName)
        {
            // Resolves with None, so the folder chain may be created but an existing file is kept.
            return GetFileName(sFileName, false);
        }

        /// <summary>
        /// Rename and move file from Un InUse isolated storage to InUse isolated storage
        /// </summary>
        public static void RenameFile(string pathOld, string pathNew)
        {
            // Both names are resolved in the tool folder; resolving the new name with Delete
            // removes any file already there, so File.Copy does not meet an existing target. The
            // source is deleted only after the copy succeeds.
            string sFilePath = GetFileName(pathOld, false);
            string sFileName = GetFileName(pathNew, true);
            System.IO.File.Copy(sFilePath, sFileName);
            System.IO.File.Delete(sFilePath);
        }

        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            // The path is handed to Serializer as it is, with no folder creation or existing-file
            // handling.
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            // Only combines the paths and creates nothing; this is the folder the four-argument
            // serialize helpers write into.
            string sFolder = System.IO.Path.Combine(productFolder, subProductFolder);

            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return System.IO.Path.Combine(appDataFolder, sFolder);
        }

        public static void DeleteFileByFullPath(string fullPath)
        {
            // Any failure is swallowed, so the caller gets no sign that the file is still there.
            try
            {
                System.IO.File.Delete(fullPath);
            }
            catch
            {
                
            }
        }

        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            // The destination is resolved with Delete, so an existing file is replaced. The copied
            // path is returned, or an empty string if the copy throws, for example when the source
            // is missing.
            string sFileName = GetFileName(destinationFileName, true);
            try
            {
                System.IO.File.Copy(sourceFullFileName, sFileName);
                return sFileName;
            }
            catch
            {
            }
            return string.Empty;
        }

        #region REVIT specifig
        /// <summary>
        /// On display name always is added "T4B " on beginning
        /// T4B is short name of "Tools 4 BIM"
        /// </summary>
        public static void SetLibraryPaths(UIControlledApplication application,
                                           string displayName,
                                           string libraryPath)
        {
            // Clears the plain, "T4B " and "T4R " forms of the name first, so the entry added
            // below is the only one for this component.
            RemoveFromLibraryPath(application, displayName);
            IDictionary<string, string> paths = application.ControlledApplication.GetLibraryPaths();
            displayName = "T4B " + displayName;
            // If the prefixed name is already mapped to libraryPath, nothing is written; a
            // different path is swapped for the new one.
            foreach (KeyValuePair<string, string> c in paths)
            {
                if (c.Key.Equals(displayName))
                {
                    if (!c.Value.Equals(libraryPath))
                    {
                        // Removing inside the foreach is followed at once by return, so the
                        // enumeration never moves on after the change.
                        paths.Remove(c);
                        paths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(paths);
                    }
                    return;
                }
            }
            // A name not yet present is added and the whole dictionary is written back with
            // SetLibraryPaths.
            paths.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(paths);
        }

        public static void RemoveLibraryPath(UIControlledApplication application,
                                             string displayName,
                                             string libraryPath)
        {
            // Matches by display name only, removing every prefixed form of it.
            RemoveFromLibraryPath(application, displayName);
        }

        // Remove the component's library path entries
        public static void RemoveFromLibraryPath(
          UIControlledApplication application,
          string displayName
        )
        {
            try
            {
                // Looks up the bare name and its "T4B " and "T4R " forms; SetLibraryPaths runs
                // only if at least one was removed, and any exception leaves the library paths as
                // they were.
                IDictionary<string, string> paths = application.ControlledApplication.GetLibraryPaths();
                string name = "T4B " + displayName;
                var changed = false;
                if (paths.ContainsKey(displayName))
                {
                    paths.Remove(displayName);
                    changed = true;
                }
                if (paths.ContainsKey(name))
                {
                    paths.Remove(name);
                    changed = true;
                }
                name = "T4R " + displayName;
                if (paths.ContainsKey(name))
                {
                    paths.Remove(name);
                    changed = true;
                }

                if (changed)
                {
                    application.ControlledApplication.SetLibraryPaths(paths);
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
