/*
 * Holds one set of stored-job options, all assigned once by the internal constructor and then only
 * read through internal properties. The stored-jobs type drives the two derived mode flags. The
 * process-control list is copied on the way in, so changes the caller makes to its own list
 * afterwards do not reach this object.
 */
using static DaltaNix.ExternalControl.Fieldbus.FieldbusControl.ProcessControl;
using DaltaNix.Helpers;
using System.Collections.Generic;

namespace DaltaNix.StoredJobs
{
    public class StoredJobsConfiguration
    {
        internal StoredJobsType StoredJobsType { get; private set; }
        internal bool EntireJob { get; private set; }
        internal bool IndividualGroups { get; private set; }
        internal uint EntireJobGroupId { get; private set; }
        internal List<ProcessControlModifiers> ProcessControls { get; private set; } = new List<ProcessControlModifiers>();
        internal bool IncludeGuideBeamControls { get; private set; }
        internal bool IncludeFocusAssistControls { get; private set; }
        /// <summary>
        /// True only for StoredJobsType.Selectable; any other type gives false.
        /// </summary>
        internal bool SelectableMode
        {
            get { return StoredJobsType == StoredJobsType.Selectable; }
        }
        /// <summary>
        /// True only for StoredJobsType.Sequential, so at most one of the two mode flags is true
        /// for any configuration.
        /// </summary>
        internal bool LoopAllGroupsMode
        {
            get { return StoredJobsType == StoredJobsType.Sequential; }
        }

        internal StoredJobsConfiguration(StoredJobsType storedJobsType, bool entireJob, bool individualGroups, uint entireJobGroupId, List<ProcessControlModifiers> processControls,
            bool includeGuideBeamControls, bool includeFocusAssistControls)
        {
            StoredJobsType = storedJobsType;
            EntireJob = entireJob;
            IndividualGroups = individualGroups;
            EntireJobGroupId = entireJobGroupId;
            IncludeGuideBeamControls = includeGuideBeamControls;
            IncludeFocusAssistControls = includeFocusAssistControls;

            // A null list becomes an empty list, so readers of ProcessControls can enumerate it
            // without a null check.
            if (processControls == null)
            {
                ProcessControls = new List<ProcessControlModifiers>();
            }
            else
            {
                ProcessControls = new List<ProcessControlModifiers>(processControls);
            }
        }
    }
}
