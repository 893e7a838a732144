namespace AlbeTia.Utilities.ProgressBar
{
    /// <summary>
    /// Settings of the progress window that long operations show.
    /// </summary>
    public class Progress
    {
        private static bool cancelButtonVisible = true;

        /// <summary>
        /// The progress window shows no Cancel button from now on.
        /// </summary>
        public static void HideCancelButton()
        {
            cancelButtonVisible = false;
        }
    }
}
