/*
 * Lists function categories. Each member has a DescriptionLocalized attribute naming a
 * Properties.Resources key for its display text.
 */
using System.Diagnostics.CodeAnalysis;
using DaltaNix.Helpers;

namespace DaltaNix.Security
{
    public enum FunctionCategories
    {
        /// <summary>
        /// Uncategorized is pinned to 0, so it is what default(FunctionCategories) and any unset
        /// field of this type hold.
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), "CategoryUncategorizedDescription")]
        Uncategorized = 0,
        /// <summary>
        /// Scanner is set to 1 explicitly. The members after it count up from there, so Process is
        /// 2 and SavedJobs is 9; inserting a member shifts the numbers of all members after it.
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), "CategoryScannerDescription")]
        Scanner = 1,
        [DescriptionLocalized(typeof(Properties.Resources), "CategoryProcessDescription")]
        Process,
        [DescriptionLocalized(typeof(Properties.Resources), "CategorySettingsDescription")]
        Settings,
        [DescriptionLocalized(typeof(Properties.Resources), "CategoryMaintenanceDescription")]
        Maintenance,
        [DescriptionLocalized(typeof(Properties.Resources), "CategoryUIDescription")]
        UI,
        [DescriptionLocalized(typeof(Properties.Resources), "CategoryRobotsDescription")]
        Robots,
        [DescriptionLocalized(typeof(Properties.Resources), "CategoryAlarmsDescription")]
        Alarms,
        [DescriptionLocalized(typeof(Properties.Resources), "CategoryEmulatorDescription")]
        Emulator,
        [DescriptionLocalized(typeof(Properties.Resources), "CategorySavedJobsDescription")]
        SavedJobs
    }
}
