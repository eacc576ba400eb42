/*
 * Serializable container holding an exposure time and a digital gain value, with no logic.
 */
using System;

namespace DaltaNix.Welding.Actions
{
    [Serializable]
    public class ImageBrightnessSettings
    {
        public double ExposureTime { get; set; }
        public double DigitalGain { get; set; }
    }
}
