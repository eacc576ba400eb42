using System.Globalization;

namespace ThreeDScanning.ResourcesNonForms
{
    /// <summary>
    /// Texts of the scan controllers list that are not on a form.
    /// </summary>
    public static class ResourceScanControllers
    {
        /// <summary>
        /// Language of the texts; only English texts exist.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// Shown in place of the name of this computer.
        /// </summary>
        public static string local => "Local";

        /// <summary>
        /// {0}: controller name.
        /// </summary>
        public static string FormatEmulator => "{0} (Emulator)";

        public static string WeDontHaveSufficientPermissionToLock => "You do not have sufficient permission to lock the scan controller.";

        public static string WeDontHaveSufficientPermissionToUnlock => "You do not have sufficient permission to unlock the scan controller.";
    }
}
