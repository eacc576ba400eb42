// Stand-in for the marking graphics library's full canvas scan (camera captures over the canvas,
// stitched into one picture) and its optical alignment object kinds. The camera is a device that is
// not here: a scan captures nothing and its result holds no picture.
using System;
using System.Threading;
using System.Threading.Tasks;
using IpgMarkingGraphicsLibrary.AlignmentObjects;
using IpgMarkingGraphicsLibrary.AlignmentObjects.AlignmentComponentResults;
using IpgMarkingGraphicsLibrary.AlignmentObjects.HelperClasses.Point;

namespace IpgMarkingGraphicsLibrary.Jobs
{
    public class FullCanvasScanRequest
    {
        public Point3d InitialCorner { get; set; }
        public Point3d FinalCorner { get; set; }
        public double CaptureWidth { get; set; }
        public double CaptureHeight { get; set; }
        public string Name { get; set; }
    }

    public class FullCanvasScanProgressChangedEventArgs : EventArgs
    {
        public int CompletedCaptures { get; set; }
        public int TotalCaptures { get; set; }
    }

    public class FullCanvasScanResult
    {
        /// <summary>The stitched picture; null when nothing was captured.</summary>
        public BitmapInfo BitmapInfo { get; set; }
    }

    public class FullCanvasScan : IDisposable
    {
        public event EventHandler<FullCanvasScanProgressChangedEventArgs> ProgressChanged;

        /// <summary>Captures nothing without a connected camera; a cancelled token throws as usual.</summary>
        public Task<FullCanvasScanResult> ExecuteAsync(FullCanvasScanRequest request, CancellationToken token)
        {
            token.ThrowIfCancellationRequested();
            ProgressChanged?.Invoke(this, new FullCanvasScanProgressChangedEventArgs());
            return Task.FromResult(new FullCanvasScanResult());
        }

        public void Dispose() { }
    }
}

namespace IpgMarkingGraphicsLibrary.AlignmentObjects.Objects.AlignmentObjects
{
    /// <summary>Optical alignment object kinds, which need the camera.</summary>
    public class ScanningReferencePlane : AlignmentObject
    {
        public ScanningReferencePlane(string name) : base(name) { }
    }

    public class ScanningReferencePoint : AlignmentObject
    {
        public ScanningReferencePoint(string name) : base(name) { }
    }

    public class PreciseRecognitionPlane : AlignmentObject
    {
        public PreciseRecognitionPlane(string name) : base(name) { }
    }
}
