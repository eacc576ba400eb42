/*
 * Bundles the form that owns dialogs with the measurement information passed to stored jobs
 * operations; both are set once, at construction.
 */
using System.Windows.Forms;

namespace DaltaNix.StoredJobs
{
    public class StoredJobsOperationContext
    {
        internal Form DialogOwner { get; private set; }

        internal StoredJobsMeasurementInformation MeasurementInformation { get; private set; }

        internal StoredJobsOperationContext(Form dialogOwner, StoredJobsMeasurementInformation measurementInformation)
        {
            DialogOwner = dialogOwner;
            MeasurementInformation = measurementInformation;
        }
    }
}
