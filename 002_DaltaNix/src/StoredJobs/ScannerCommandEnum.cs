/*
 * Scanner commands; Unknown is zero, so it is the default value.
 */
namespace DaltaNix.StoredJobs
{
    internal enum ScannerCommand
    {
        Unknown = 0,
        Start = 1,
        Pause = 2,
        Stop = 3
    }
}
