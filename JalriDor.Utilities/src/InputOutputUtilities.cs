/*
 * Thin static wrappers that pass a path straight to System.IO to test for a directory, create one,
 * or delete a file.
 */
namespace JalriDor.Utilities
{
    public class InputOutputUtilities
    {
        public static bool DirectoryExists(string path)
        {
            return System.IO.Directory.Exists(path);
        }

        public static void CreateDirectory(string path)
        {
            System.IO.Directory.CreateDirectory(path);
        }

        public static void DeleteFile(string path)
        {
            System.IO.File.Delete(path);
        }
    }
}
