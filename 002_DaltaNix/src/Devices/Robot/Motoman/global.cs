namespace DaltaNix.Devices.Robot.Motoman
{
    /// <summary>
    /// The global.
    /// </summary>
    public class global
    {
        /// <summary>
        /// Static, so one value is shared by the whole process.
        /// </summary>
        public static bool connectionEstablished;
    }
}
