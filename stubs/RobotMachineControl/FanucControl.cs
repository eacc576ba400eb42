// Stand-in for the robot machine-control library's list of FANUC controller models (names only).
namespace RobotMachineControl
{
    public enum FanucControl
    {
        R30iA,
        R30iB,
        R30iBPlus,
    }
}
