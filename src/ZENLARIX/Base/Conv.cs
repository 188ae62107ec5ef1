namespace ZENLARIX.Base
{
    /// <summary>
    /// Shared constants.
    /// </summary>
    internal static class Conv
    {
        /// <summary>
        /// The ID that starts the one-copy mutex's name.
        /// </summary>
        public const string DefAppID = "ZENLARIX";
    }
}
