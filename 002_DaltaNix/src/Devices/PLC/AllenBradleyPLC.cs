/*
 * Adds nothing to PLC, so Connect, Read and Write throw NotSupportedException.
 */
namespace DaltaNix.Devices.PLC
{
    public class AllenBradleyPLC : PLC
    {
        public AllenBradleyPLC() { }
    }
}
