namespace RenneLia.OnlineUpdater.Lib
{
    /// <summary>
    /// Strongly typed access to the strings of UpdateResource.resx.
    /// </summary>
    internal class UpdateResource
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("RenneLia.OnlineUpdater.Lib.UpdateResource", typeof(UpdateResource).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string Downloading
        {
            get { return ResourceManager.GetString("Downloading", resourceCulture); }
        }

        internal static string OverWriteConfirmation
        {
            get { return ResourceManager.GetString("OverWriteConfirmation", resourceCulture); }
        }

        internal static string OverWriteTitle
        {
            get { return ResourceManager.GetString("OverWriteTitle", resourceCulture); }
        }

        internal static string DownloadFileCompleted
        {
            get { return ResourceManager.GetString("DownloadFileCompleted", resourceCulture); }
        }

        internal static string DownloadFailed
        {
            get { return ResourceManager.GetString("DownloadFailed", resourceCulture); }
        }

        internal static string ExtractingFiles
        {
            get { return ResourceManager.GetString("ExtractingFiles", resourceCulture); }
        }

        internal static string CopyingFiles
        {
            get { return ResourceManager.GetString("CopyingFiles", resourceCulture); }
        }

        internal static string WarningToCloseGistBeforeCopy
        {
            get { return ResourceManager.GetString("WarningToCloseGistBeforeCopy", resourceCulture); }
        }

        internal static string FinalCommitTitle
        {
            get { return ResourceManager.GetString("FinalCommitTitle", resourceCulture); }
        }

        internal static string UpdateSuccessful
        {
            get { return ResourceManager.GetString("UpdateSuccessful", resourceCulture); }
        }

        internal static string ErrorInCompletingOperation
        {
            get { return ResourceManager.GetString("ErrorInCompletingOperation", resourceCulture); }
        }
    }
}
