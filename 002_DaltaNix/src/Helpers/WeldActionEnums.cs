namespace DaltaNix.Helpers
{
    /// <summary>
    /// Controller events a SetWaitOnEvent step waits for; the value is the event code sent to the
    /// controller (128 is the armed start that ScanPack waits on).
    /// </summary>
    public enum WaitEvents : uint
    {
        [DescriptionLocalized(typeof(Properties.Resources), "WaitEvents_GroupLoaded")]
        GroupLoaded = 0x2,
        [DescriptionLocalized(typeof(Properties.Resources), "WaitEvents_Start")]
        Start = 0x80,
        [DescriptionLocalized(typeof(Properties.Resources), "WaitEvents_DoneIndexA")]
        DoneIndexA = 0x100,
        [DescriptionLocalized(typeof(Properties.Resources), "WaitEvents_DoneIndexB")]
        DoneIndexB = 0x200,
        [DescriptionLocalized(typeof(Properties.Resources), "WaitEvents_DoneIndexC")]
        DoneIndexC = 0x400,
        [DescriptionLocalized(typeof(Properties.Resources), "WaitEvents_GPIO0")]
        GPIO0 = 0x1000,
        [DescriptionLocalized(typeof(Properties.Resources), "WaitEvents_GPIO1")]
        GPIO1 = 0x2000,
        [DescriptionLocalized(typeof(Properties.Resources), "WaitEvents_GPIO2")]
        GPIO2 = 0x4000,
        [DescriptionLocalized(typeof(Properties.Resources), "WaitEvents_GPIO3")]
        GPIO3 = 0x8000,
        WaitForLDD = 0x10000,
        ManualContinue = 0x20000
    }

    /// <summary>Port commands an InstantDataAction sends at once, outside the weld queue.</summary>
    public enum InstantDataActionMethods
    {
        [DescriptionLocalized(typeof(Properties.Resources), "ScanPackActionMethods_SetPortC")]
        SetPortC,
        [DescriptionLocalized(typeof(Properties.Resources), "ScanPackActionMethods_ClearPortC")]
        ClearPortC,
        [DescriptionLocalized(typeof(Properties.Resources), "ScanPackActionMethods_SetPortF")]
        SetPortF,
        [DescriptionLocalized(typeof(Properties.Resources), "ScanPackActionMethods_ClearPortF")]
        ClearPortF
    }

    /// <summary>How a vision hole detection finds the hole.</summary>
    public enum Hole_Detection_Types
    {
        Blob,
        Circle
    }

    /// <summary>Which edge a vision edge detection reports.</summary>
    public enum Edge_Detection_Types
    {
        First,
        Strongest
    }

    /// <summary>Which point of a seam a vision seam detection reports.</summary>
    public enum Seam_Detection_Types
    {
        Center,
        LeftEdge,
        RightEdge
    }
}
