// Small working replacement for the Ac.ProgressBar library: only what JalriDor.Utilities calls.
namespace Ac.ProgressBar
{
    public class Progress
    {
        /// <summary>
        /// True once the progress window's cancel button was hidden.
        /// </summary>
        public static bool CancelButtonHidden { get; private set; }

        public static void HideCancelButton()
        {
            CancelButtonHidden = true;
        }
    }
}
