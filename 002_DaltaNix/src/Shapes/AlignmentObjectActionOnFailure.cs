using DaltaNix.Helpers;

namespace DaltaNix.Shapes
{
    /// <summary>
    /// What an alignment does when one of its points is not measured. The values are the indexes
    /// of the configuration window's list, in this order.
    /// </summary>
    public enum AlignmentObjectActionOnFailure
    {
        [DescriptionLocalized(typeof(Properties.Resources), "AlignmentObjectActionOnFailure_Continue")]
        Continue,
        [DescriptionLocalized(typeof(Properties.Resources), "AlignmentObjectActionOnFailure_Abort")]
        Abort,
        [DescriptionLocalized(typeof(Properties.Resources), "AlignmentObjectActionOnFailure_Retry")]
        Retry,
    }
}
