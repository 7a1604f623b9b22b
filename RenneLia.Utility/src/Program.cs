namespace RenneLia.Utility
{
    /// <summary>
    /// Process-wide state of the utility dialogs.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The company the export dialogs were opened for (its display name).
        /// </summary>
        public static string SelectedCompany { get; set; }
    }
}
