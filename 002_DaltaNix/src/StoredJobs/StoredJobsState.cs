/*
 * Stored-job states; Unknown is zero, so an unset value reads as Unknown.
 */
namespace DaltaNix.StoredJobs
{
    internal enum StoredJobsState
    {
        Unknown = 0,
        Stopped = 1,
        Paused = 2
    }
}
