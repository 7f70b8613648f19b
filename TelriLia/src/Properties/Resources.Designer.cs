namespace TelriLia.Properties
{
    /// <summary>
    /// The add-in's message strings, read from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("TelriLia.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AddinModuleManagerOutlookCheckDirectoriesCannotCreateTakeupDirectories
        {
            get { return ResourceManager.GetString("AddinModuleManagerOutlookCheckDirectoriesCannotCreateTakeupDirectories", resourceCulture); }
        }

        internal static string AddinModuleManagerPelsaRioPlugginHeader
        {
            get { return ResourceManager.GetString("AddinModuleManagerPelsaRioPlugginHeader", resourceCulture); }
        }

        internal static string ErrorCopyingToPelsaRioDirect
        {
            get { return ResourceManager.GetString("ErrorCopyingToPelsaRioDirect", resourceCulture); }
        }

        internal static string ErrorCopyingToPelsaRioTakeUp
        {
            get { return ResourceManager.GetString("ErrorCopyingToPelsaRioTakeUp", resourceCulture); }
        }

        internal static string ErrorMovingToPelsaRioDirect
        {
            get { return ResourceManager.GetString("ErrorMovingToPelsaRioDirect", resourceCulture); }
        }

        internal static string ErrorMovingToPelsaRioTakeUp
        {
            get { return ResourceManager.GetString("ErrorMovingToPelsaRioTakeUp", resourceCulture); }
        }

        internal static string ErrorStartingMeltaRexPlugin
        {
            get { return ResourceManager.GetString("ErrorStartingMeltaRexPlugin", resourceCulture); }
        }
    }
}
