// Stand-in for the scanner controller library (ScanPackHelper): which laser a weld, a beam
// measurement or an overhead measurement uses, and the laser types the controller reports.
// Written from the program's callers; "no weld" is one member (the callers' Non_Weld and
// LaserType_Disabled point at NoWeld).
namespace ScanPackHelper
{
    public enum Laser
    {
        /// <summary>The processing laser welds.</summary>
        Weld,
        /// <summary>No laser fires (a measurement instead of a weld).</summary>
        NoWeld,
        /// <summary>The continuous-wave processing laser.</summary>
        IYLDx_CW,
        /// <summary>A Q-switched (pulsed) processing laser.</summary>
        LaserType_QSwitch,
        /// <summary>The guide laser the configuration selects.</summary>
        ConfiguredLaserGuide,
        GUIDE,
        FOCUS,
        /// <summary>Overhead measurement with the trace (guide) beam.</summary>
        Trace,
        /// <summary>Overhead measurement with the marking laser.</summary>
        Marking,
        /// <summary>The Z sensing beam (only offered when Z sensing is on).</summary>
        zSense
    }
}
