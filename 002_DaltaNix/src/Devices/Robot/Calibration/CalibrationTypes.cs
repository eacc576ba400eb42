using ScanPackHelper;

namespace DaltaNix.Devices.Robot.Calibration
{
    /// <summary>The recorded points of the calibration; the value is the slot in the polarity array.</summary>
    public enum Vector
    {
        x,
        y,
        z,
        o
    }

    /// <summary>Whether the robot moved along the positive or negative axis; notset until chosen.</summary>
    public enum DirectionPolarity
    {
        notset,
        positive,
        negative
    }

    /// <summary>A direction in the robot wrist frame: o is no movement.</summary>
    public enum WristDirection
    {
        None,
        o,
        x_p,
        x_n,
        y_p,
        y_n,
        z_p,
        z_n
    }

    /// <summary>A direction in the scanner frame: o is no movement.</summary>
    public enum ScannerDirection
    {
        None,
        o,
        x_p,
        x_n,
        y_p,
        y_n,
        z_p,
        z_n
    }

    /// <summary>A scanner movement as the operator describes it, by where the logo went.</summary>
    public enum ScannerDirectionDescriptive
    {
        None,
        noMovement,
        logoUp,
        logoDown,
        logoLeft,
        logoRight,
        logoForwards,
        logoBackwards
    }

    /// <summary>The calibration wizard's pages in their order.</summary>
    public enum Tabs
    {
        origin,
        x,
        y,
        z
    }

    /// <summary>The two transforms the calibration produces.</summary>
    public struct xFormReturn
    {
        /// <summary>Robot to workspace.</summary>
        public Xform_3d_type R2WS;

        /// <summary>Tool centre point to wrist.</summary>
        public Xform_3d_type TCP2W;
    }

    /// <summary>Distance between two points in millimetres along x and y.</summary>
    public struct PointDifference
    {
        public double x;
        public double y;
    }
}
