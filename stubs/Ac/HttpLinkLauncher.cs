// Small working replacement for the Ac.Gui.Controls library: only what JalriDor.Utilities calls.
using System.Diagnostics;

namespace Ac.Gui.Controls
{
    public class HttpLinkLauncher
    {
        /// <summary>
        /// Opens the link with the system's URL handler.
        /// </summary>
        public static void OpenLink(string url)
        {
            Process.Start(url);
        }
    }
}
