namespace MineTra.Utilities
{
    /// <summary>
    /// Version is fixed text, while the About page reads the entry assembly's version.
    /// </summary>
    public static class AppInfo
    {
        /// <summary>
        /// Gets the version number.
        /// </summary>
        public static string Version
        {
            get { return "X.Y.Z"; }
        }

    }
}
