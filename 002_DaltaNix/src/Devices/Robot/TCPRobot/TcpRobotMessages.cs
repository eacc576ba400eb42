namespace DaltaNix.Devices.Robot.TCPRobot
{
    /// <summary>
    /// Request codes sent to the robot program besides the CMD_ codes of <see cref="TcpRobot"/>;
    /// like those, each goes out as its number followed by EOM.
    /// </summary>
    public static class MessageType
    {
        /// <summary>The robot is to receive the list of flags for the next start (next free code after CMD_ABORT and MSG_CONFIRM).</summary>
        public const int CheckFlags = 11;
    }

    /// <summary>
    /// Answers of the robot program.
    /// </summary>
    public enum RobotResponses
    {
        /// <summary>The robot has accepted the request and waits for its data (the MSG_CONFIRM code).</summary>
        OKToStart = 10
    }
}
