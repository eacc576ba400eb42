namespace DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.Interpolation
{
    internal partial class SlerpInterpolationHelper
    {
    }
}
