using System;

namespace DaltaNix.Base
{
    /// <summary>
    /// A device the station connects to (robot, camera): its connection state and the events that
    /// report it.
    /// </summary>
    public interface IDevice
    {
        bool IsConnected { get; }

        event EventHandler Connected;

        event EventHandler Disconnected;
    }
}
