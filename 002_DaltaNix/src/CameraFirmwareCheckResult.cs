namespace DaltaNix
{
    /// <summary>How the connected camera's firmware version compares with the lowest one supported.</summary>
    internal enum CameraFirmwareCheckResult
    {
        Ok,
        TooLow,
        Invalid
    }
}
