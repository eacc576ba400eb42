using DaltaNix.Factories;

namespace DaltaNix.Devices.PLC
{
    /// <summary>
    /// The PLC kinds PLCFactory builds; None is an unused PLC slot.
    /// </summary>
    [Factory(typeof(PLCFactory))]
    public enum PLCType
    {
        None,
        Siemens,
        AllenBradley
    }
}
