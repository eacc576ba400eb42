using System.ComponentModel;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// What the laser status window shows of the connected laser: its description, its last status
    /// record and the command port A word.
    /// </summary>
    [ReadOnly(true)]
    public class LaserStatus
    {
        public string Model { get; set; }
        public string SN { get; set; }
        public float MaxPower { get; set; }
        public float MinPower { get; set; }
        public float MaxFreq { get; set; }
        public float MinFreq { get; set; }
        public uint Control { get; set; }
        public uint Status { get; set; }
        public float Power { get; set; }
        public string Message { get; set; }
        public string PortA { get; set; }
    }

    /// <summary>Whether the guide (or focus guide) laser is on.</summary>
    public enum GuideLaserStatus
    {
        Off,
        On
    }
}
