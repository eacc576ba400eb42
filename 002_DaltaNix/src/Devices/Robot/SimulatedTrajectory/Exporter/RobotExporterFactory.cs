using System;

namespace DaltaNix.Devices.Robot.SimulatedTrajectory.Exporter
{
    internal class RobotExporterFactory
    {
        /* in a factory pattern, we can assign a generic class to generic factory and handle the construction
         * itself.
        */
        public static RobotExporter Construct(Type robotType)
        {
            // Both Fanuc robot types share the same .LS exporter.
            if (robotType == typeof(FanucRobot) ||
                robotType == typeof(FANUC_KAREL.FanucKarelRobot))
            {
                return new FanucExporter();
            }

            // Any other robot type has no exporter, and the caller gets an exception.
            throw new NotImplementedException("type not found.");
        }
    }
}
