/*
 * Holds two bindable lists of calibration points, core and ring, each point pairing a desired
 * power with an adjusted power, and either value may be empty.
 */
using System.ComponentModel;

namespace DaltaNix
{
    public class PowerScalingConfig
    {
        public BindingList<CalibrationPoint> CorePowerPoints { get; } = new BindingList<CalibrationPoint>();
        public BindingList<CalibrationPoint> RingPowerPoints { get; } = new BindingList<CalibrationPoint>();
    }

    public class CalibrationPoint
    {
        public float? DesiredPower { get; set; }
        public float? AdjustedPower { get; set; }
    }
}
