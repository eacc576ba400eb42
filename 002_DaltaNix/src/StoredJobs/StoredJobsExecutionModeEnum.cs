/*
 * Two stored-job execution modes; Selectable is zero, so it is the default.
 */
namespace DaltaNix.StoredJobs
{
    internal enum StoredJobsExecutionMode
    {
        Selectable = 0,
        LoopAllGroups = 1
    }
}
