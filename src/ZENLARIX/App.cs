namespace ZENLARIX
{
    /// <summary>
    /// This application's constants.
    /// </summary>
    internal static class App
    {
        /// <summary>
        /// The ID that ends the one-copy mutex's name.
        /// </summary>
        public const string AppID = "Program";
    }
}
