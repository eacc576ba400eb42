// Stand-in for the Cognex vision helpers of the marking graphics library: the Cognex libraries and
// their licence are not on this machine, so the libraries do not load and the licence check refuses.
namespace IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.CognexHelpers.Infrastructure
{
    public static class CognexLicenseHelper
    {
        public const string NotLicensedMessage = "Cognex vision is not licensed on this computer: no Cognex licence was found.";

        /// <summary>Whether every Cognex feature is licensed; here never, and errorStr says why.</summary>
        public static bool FullyLicensed(ref string errorStr)
        {
            errorStr = NotLicensedMessage;
            return false;
        }
    }

    public static class CognexLibraryInitializer
    {
        public static bool TryInitializeCognexLibraries(out string message)
        {
            message = "The Cognex vision libraries are not installed on this computer.";
            return false;
        }
    }
}
