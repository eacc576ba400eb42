using DaltaNix.Helpers;

namespace DaltaNix.Shapes
{
    /// <summary>The sensor that measures an alignment point.</summary>
    public enum HardwareSensors
    {
        [DescriptionLocalized(typeof(Properties.Resources), "HardwareSensors_Vision")]
        Vision,
        [DescriptionLocalized(typeof(Properties.Resources), "HardwareSensors_LDD")]
        LDD,
        [DescriptionLocalized(typeof(Properties.Resources), "HardwareSensors_ZSensor")]
        ZSensor,
        ManualOffsets
    }

    /// <summary>How the LDD finds a line of a lines alignment.</summary>
    public enum LDDDetectionType
    {
        [DescriptionLocalized(typeof(Properties.Resources), "LDDDetectionType_Edge")]
        Edge,
        [DescriptionLocalized(typeof(Properties.Resources), "LDDDetectionType_ZAverage")]
        ZAverage
    }

    /// <summary>When a vision alignment keeps the camera image.</summary>
    public enum SaveImageOptions
    {
        [DescriptionLocalized(typeof(Properties.Resources), "SaveImageOptions_SaveAlways")]
        SaveAlways,
        [DescriptionLocalized(typeof(Properties.Resources), "SaveImageOptions_SaveOnFailure")]
        SaveOnFailure,
        [DescriptionLocalized(typeof(Properties.Resources), "SaveImageOptions_DontSave")]
        SaveNever
    }
}

namespace DaltaNix.Helpers
{
    /// <summary>How a hole looks to the camera during vision detection.</summary>
    public enum HoleType
    {
        [DescriptionLocalized(typeof(Properties.Resources), "HoleType_White_On_Black")]
        White_On_Black,
        [DescriptionLocalized(typeof(Properties.Resources), "HoleType_Black_On_White")]
        Black_On_White
    }
}
