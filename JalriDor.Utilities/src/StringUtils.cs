namespace JalriDor.Utilities
{
    public class StringUtils
    {
        /// <summary>
        /// Replaces the characters a file name can't hold with '_'. Directory separators stay, so
        /// the name may carry subfolders.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            foreach (char c in System.IO.Path.GetInvalidFileNameChars())
            {
                if (c != '\\' && c != '/')
                    fileName = fileName.Replace(c, '_');
            }
            return fileName;
        }
    }
}
