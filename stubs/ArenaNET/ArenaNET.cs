// Stand-in for the Lucid Vision camera SDK (ArenaNET): no camera is on this network, so the device
// list stays empty and no device is created. Only the members the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ArenaNET
{
    public interface IDeviceInfo
    {
        string IpAddressStr { get; }
        string MacAddressStr { get; }
        string ModelName { get; }
        string SerialNumber { get; }
    }

    public interface INode { }

    public interface IEnumEntry
    {
        string Symbolic { get; }
    }

    public interface IEnumeration : INode
    {
        string Symbolic { get; set; }
        IEnumEntry Entry { get; }
        void FromString(string value);
    }

    public interface IBoolean : INode
    {
        bool Value { get; set; }
    }

    public interface IInteger : INode
    {
        long Value { get; set; }
        long Min { get; }
        long Max { get; }
    }

    public interface IFloat : INode
    {
        double Value { get; set; }
        double Min { get; }
        double Max { get; }
    }

    public interface ICommand : INode
    {
        void Execute();
    }

    public interface INodeMap
    {
        INode GetNode(string name);
    }

    public interface IImage
    {
        Bitmap Bitmap { get; }
    }

    public interface IDevice
    {
        delegate void del(IImage image);
        bool IsConnected { get; }
        INodeMap NodeMap { get; }
        INodeMap TLStreamNodeMap { get; }
        void RegisterImageCallback(IDevice.del callback);
        void StartStream();
        void StopStream();
    }

    /// <summary>The camera system: it finds no devices, so none can be created.</summary>
    public interface ISystem
    {
        List<IDeviceInfo> Devices { get; }
        void UpdateDevices(ulong timeout);
        IDevice CreateDevice(IDeviceInfo info);
        void DestroyDevice(IDevice device);
    }

    public class ArenaSystem : ISystem
    {
        public List<IDeviceInfo> Devices { get; } = new List<IDeviceInfo>();
        public void UpdateDevices(ulong timeout) { }

        public IDevice CreateDevice(IDeviceInfo info)
        {
            throw new InvalidOperationException("No Lucid camera answers at " + info.IpAddressStr + ".");
        }

        public void DestroyDevice(IDevice device) { }
    }
}
