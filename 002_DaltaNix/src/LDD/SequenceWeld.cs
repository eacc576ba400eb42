/*
 * One weld entry of a sequence, which SequenceData writes as a Weld element in the XML.
 */
namespace DaltaNix.LDD
{
    public struct SequenceWeld
    {
        public string WeldName { get; set; }

        public string WeldGUID { get; set; }

        public int WeldCoordinateID { get; set; }

        public bool WeldIndeterminateStartTime { get; set; }
        
        public string WeldType { get; set; }
    }
}
