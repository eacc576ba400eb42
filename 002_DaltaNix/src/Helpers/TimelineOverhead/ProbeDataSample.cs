/*
 * One timestamped probe reading; its logical group id is the low byte of FlowIdJobId.
 */
namespace DaltaNix.Helpers.TimelineOverhead
{
    internal struct ProbeDataSample
    {
        public double TimestampUs;
        public double FlowActive;
        public double FlowReady;
        public double FlowIdJobId;

        public uint LogicalGroupId => (uint)FlowIdJobId & 0xFFu;
    }
}
