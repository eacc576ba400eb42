namespace ThreeDScanning.Protos.ControlCommunication
{
    /// <summary>
    /// The four laser signal-monitor channels of the control communication, numbered from one
    /// (alarms "Signal 1 Error" .. "Signal 4 Error").
    /// </summary>
    public enum Signal
    {
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4
    }
}
