// Stand-in for the GigE Vision camera SDK (PvDotNet, PvGUIDotNet): no camera is on this network, so
// connecting fails with PvException and the device finder lists nothing. Only the members the program calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PvDotNet
{
    public class PvException : Exception
    {
        public PvException(string message) : base(message) { }
    }

    public enum PvPixelType { Mono8 = 0x01080001, Mono12 = 0x01100005 }

    public class PvResult
    {
        public PvResult(bool ok, string code) { IsOK = ok; CodeString = code; }
        public bool IsOK { get; }
        public string CodeString { get; }
    }

    public class PvGenInteger
    {
        public long Value { get; set; }
    }

    public class PvGenEnum
    {
        public long ValueInt { get; set; }
    }

    /// <summary>The device's GenICam parameters; with no device none exist.</summary>
    public class PvGenParameterArray
    {
        static PvException NotConnected() => new PvException("No GigE Vision camera is connected.");
        public void SetEnumValue(string name, string value) { throw NotConnected(); }
        public void SetIntegerValue(string name, long value) { throw NotConnected(); }
        public void ExecuteCommand(string name) { throw NotConnected(); }
        public PvGenInteger GetInteger(string name) => null;
        public PvGenEnum GetEnum(string name) => null;
    }

    public class PvDevice
    {
        public bool IsConnected => false;
        public PvGenParameterArray GenParameters { get; } = new PvGenParameterArray();

        public void Connect(string macAddress)
        {
            throw new PvException("No GigE Vision camera answers at " + macAddress + ".");
        }

        public void Disconnect() { }
        public void NegotiatePacketSize() { }
        public void SetStreamDestination(string ipAddress, ushort port) { }
    }

    public class PvStream
    {
        public bool IsOpened => false;
        public string LocalIPAddress => "";
        public ushort LocalPort => 0;
        public uint QueuedBufferMaximum => 0;

        public void Open(string ipAddress)
        {
            throw new PvException("No GigE Vision camera streams from " + ipAddress + ".");
        }

        public void Close() { }
        public void QueueBuffer(PvBuffer buffer) { }
    }

    public class PvImage
    {
        public static uint GetPixelBitCount(PvPixelType type) => (uint)(((int)type >> 16) & 0xff);
        /// <summary>
        /// Leaves the bitmap as it is, while the real image copies its pixels into it.
        /// </summary>
        public void CopyToBitmap(Bitmap bitmap) { }
    }

    public class PvBuffer
    {
        /// <summary>
        /// Allocates nothing and ignores size, while the real buffer reserves that many bytes.
        /// </summary>
        public void Alloc(uint size) { }
        public PvResult OperationResult { get; } = new PvResult(false, "NOT_CONNECTED");
        public PvImage Image { get; } = new PvImage();
    }

    /// <summary>Hands filled buffers from a stream; a stream with no camera gives none.</summary>
    public class PvPipeline
    {
        public PvPipeline(PvStream stream) { }
        public uint BufferSize { get; set; }
        public uint BufferCount { get; set; }
        public bool IsStarted { get; private set; }
        public int OutputQueueSize => 0;
        public void Start() { IsStarted = true; }
        public void Stop() { IsStarted = false; }
        public void Reset() { }
        public void ReleaseBuffer(PvBuffer buffer) { }

        /// <summary>
        /// Returns at once with a null buffer and a failed result, ignoring timeout, while the real
        /// pipeline waits up to timeout milliseconds for a filled buffer.
        /// </summary>
        public PvResult RetrieveNextBuffer(ref PvBuffer buffer, uint timeout = 0xFFFFFFFF)
        {
            buffer = null;
            return new PvResult(false, "NOT_CONNECTED");
        }
    }
}

namespace PvGUIDotNet
{
    public class PvDeviceInfo
    {
        public string MACAddress { get; set; }
        public string IPAddress { get; set; }
    }

    /// <summary>Device finder dialog: no camera is found, so nothing can be selected.</summary>
    public class PvDeviceFinderForm : Form
    {
        public PvDeviceFinderForm()
        {
            Text = "GigE Vision device finder";
            Controls.Add(new Label { Text = "No GigE Vision camera found.", Dock = DockStyle.Fill });
        }

        public PvDeviceInfo Selected => null;
    }
}
