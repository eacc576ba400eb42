/*
 * Wraps the alignment object held by an alignment shape so that it can run as a step in a welding
 * sequence. The constructor validates the shape and, outside dry runs, opens a processing session,
 * which Dispose ends. StartPreload may launch the preload phase early. Execute waits for that
 * preload, queues the sensor scan commands and starts the primary alignment without waiting for
 * it. The ExecutionCompleted handler records failure and the scan pack start and end times, then
 * releases WaitAlignmentObjectCompleted; AbortOperation cancels the run and releases the same
 * wait.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IpgMarkingGraphicsLibrary.AlignmentObjects;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using ScanPackHelper;

namespace DaltaNix.Welding
{
    public class AlignmentObjectWeldingObject : WeldingObject
    {
        public WeldingData WeldingData;
        private WeldShapesBase shape;
        /// <summary>
        /// Volatile because it is set, cleared and read from different call paths, including the
        /// completion handler and abort.
        /// </summary>
        private volatile bool isStarted = false;
        protected bool abortFlag;
        private AlignmentObject alignmentObject;
        /// <summary>
        /// Set by StartPreload and cleared once Execute has waited on it, so each preload is
        /// awaited at most once.
        /// </summary>
        private volatile Task preloadTask = null;
        private bool _isDryRun = false;
        [NonSerialized]
        public ScanPack scanPack;

        // --------------------------------------------------------------
        // Execution‐state proxies
        // --------------------------------------------------------------

        /// <summary>
        /// State of the tool currently executing (could be Preload or PrimaryAlignment).
        /// </summary>
        internal AlignmentExecutionState PrimaryAlignmentState
            => alignmentObject.PrimaryExecutionState;

        /// <summary>
        /// State of the preload execution.
        /// </summary>
        internal AlignmentExecutionState PreloadAlignmentState
            => alignmentObject.PreloadExecutionState;

        private class MeasurementResult
        {
            public bool result;
            public double measuredDistanceX;
            public double measuredDistanceY;
            public double measuredAngle;
            public double lddHeight;
            public double rotationX;
            public double rotationY;
            public Xform_3d_type measOrientation;
            public Point_3d_type measPosWeight;
            public Point_3d_type measPosData;
            public Point_3d_type measRotWeight;
            public Point_3d_type measRotData;
        }
        /// <summary>
        /// Signalled on completion or abort; Execute resets it before starting each run.
        /// </summary>
        private ManualResetEventSlim executionCompletedEvent = new ManualResetEventSlim(false);
        private List<MeasurementResult> alignmentResults = new List<MeasurementResult>();
        private bool actionResult = true;

        public AlignmentObjectWeldingObject(ScanPack _scanPack, WeldShapesBase weldShape, string name, string groupName, bool runUiAnimations, string jobName = "", bool isDryRun = false) : base(name, weldShape, groupName, runUiAnimations, jobName)
        {
            scanPack = _scanPack;
            Name = name;
            shape = weldShape;
            JobName = jobName;
            _isDryRun = isDryRun;
            StoreAlignmentObject();
        }

        /// <summary>
        /// Throws if the shape is null, is not an AlignmentObjectShape, or has no Alignment. In a
        /// dry run no CSV name is set and no processing session is opened.
        /// </summary>
        private void StoreAlignmentObject()
        {
            if (shape == null)
                throw new ArgumentNullException(nameof(shape));

            //cast shape to type AlignmentObjectShape
            AlignmentObjectShape aShape = shape as AlignmentObjectShape;


            if (aShape == null)
                throw new InvalidOperationException($"shape must by type {nameof(AlignmentObjectShape)}.");

            if (aShape.Alignment == null)
                throw new ArgumentNullException(nameof(aShape.Alignment));

            alignmentObject = aShape.Alignment;
            if (alignmentObject == null)
                throw new InvalidOperationException($"Alignment must by type {nameof(AlignmentObjectShape)}.");

            if(!_isDryRun)
            {
                alignmentObject.SetNameForCsv(JobName, GroupName);
                alignmentObject.StartProcessingSession();
            }
        }

        public override bool Execute()
        {
            // Shapes not marked for welding are skipped and count as success.
            if (!shape.Weld)
                return true;

            isStarted = true;

            WeldingObjectUI.Active = true;
            shape.ScanPackStartTime = -1;
            shape.ScanPackEndTime = -1;

            // Clean up any old state
            alignmentResults.Clear();

            //get the start time passed in groupshape
            scanPack.GetShapeStartTime(shape);


            // The primary run starts only after any preload has ended, so this blocks on it first.
            WaitForPreloadToComplete();

            alignmentObject.ResetPrimaryExecution();



            alignmentObject.QueueAllSensorScanControllerCommands();

            // Prepare for completion signaling
            executionCompletedEvent.Reset();

            // Subscribed before the run is started so that a fast completion is not missed; the
            // handler removes itself.
            alignmentObject.ExecutionCompleted += Alignment_ExecutionCompleted;

            // Execute returns true at once; the real outcome is written to shape.Failed by the
            // completion handler.
            IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.HelperMethods.SafeFireAndForget<bool>(alignmentObject.ExecutePrimaryAsync, false);


            return true;
        }


        /// <summary>
        /// The continuation reads the exception of a faulted preload so it is observed rather than
        /// left unobserved.
        /// </summary>
        public void StartPreload()
        {
            preloadTask = alignmentObject.ExecutePreloadAsync();

            preloadTask.ContinueWith(t => {
                var ex = t.Exception; // Marks exception as observed
            }, TaskContinuationOptions.OnlyOnFaulted);
        }


        /// <summary>
        /// Exceptions from the preload are caught and discarded here, so the primary run still
        /// proceeds.
        /// </summary>
        private void WaitForPreloadToComplete()
        {
            if (preloadTask == null)
                return;

            try
            {
                preloadTask.Wait();
            }
            catch (Exception)
            {
            }
            finally
            {
                // Clean up the reference — no need for detach since we don’t subscribe to Completed
                preloadTask = null;
            }
        }



        private void Alignment_ExecutionCompleted(AlignmentObject t)
        {
            //unsubscribe from execution completed event to avoid double calls.
            alignmentObject.ExecutionCompleted -= Alignment_ExecutionCompleted;

            // Converts microseconds to seconds; for example, 2,500,000 gives 2.5. With no
            // AlignmentResult the null falls through to the ?? and gives 0.
            double totalTime = alignmentObject.AlignmentResult?.TotalAlignmentTimeUs / 1e6 ?? 0.0;
            shape.Failed = (alignmentObject.AlignmentStatus != AlignmentStatus.ExecutionSucceeded);

            WeldingObjectUI.Active = false;
            isStarted = false;
            //this is where we can get the start time of the first frame passed to wfc
            UpdateScanPackStartTime();
            // The end time is derived from the start time, so UpdateScanPackStartTime must run
            // first.
            shape.ScanPackEndTime = shape.ScanPackStartTime + totalTime;
            executionCompletedEvent.Set();
        }


        private void UpdateScanPackStartTime()
        {
            alignmentObject.UpdateForFrames();

            // Only a positive start frame is mapped to a time; otherwise ScanPackStartTime keeps
            // its earlier value.
            if (alignmentObject.ScannerStartFrame > 0)
            {
                shape.ScanPackStartTime = scanPack.GetShapeStartTime(alignmentObject.ScannerStartFrame);
            }
        }

        /// <summary>
        /// Returns at once if no run is in flight.
        /// </summary>
        public void WaitAlignmentObjectCompleted()
        {
            if (isStarted)
            {
                executionCompletedEvent.Wait();
            }

        }
        public override void Dispose()
        {
            if (alignmentObject != null)
            {
                alignmentObject.ExecutionCompleted -= Alignment_ExecutionCompleted;

                alignmentObject.EndProcessingSession();
            }

            WeldingData?.Dispose();
            WeldingData = null;

            executionCompletedEvent?.Dispose();
            base.Dispose();
        }

        public override void AbortOperation()
        {
            actionResult = false;

            isStarted = false;

            alignmentObject?.CancelExecution();

            // Releases threads blocked in WaitAlignmentObjectCompleted without waiting for the
            // cancelled run to report completion.
            executionCompletedEvent?.Set();

            abortFlag = true;
       
            if(scanPack != null)
                scanPack.AbortOperation = true;
           
            if (WeldingObjectUI != null) {
                WeldingObjectUI.Active = false;
            }

            if (alignmentObject != null) {
                // Once unsubscribed, a late completion from the cancelled run cannot overwrite the
                // shape's failure flag or times.
                alignmentObject.ExecutionCompleted -= Alignment_ExecutionCompleted;
            }

        }
    }
}
