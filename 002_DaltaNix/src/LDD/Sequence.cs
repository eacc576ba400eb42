/*
 * Holds one recorded sequence: its identifiers, its coordinate ID and its welds, with the weld
 * list created empty so callers can add to it at once.
 */
using System.Collections.Generic;

namespace DaltaNix.LDD
{
    public class Sequence
    {
        public string SequenceName { get; set; }

        public int SequenceNumber { get; set; }

        public string SequenceGroupGUID { get; set; }

        public int SequenceCoordinateID { get; set; }

        public List<SequenceWeld> SequenceWelds { get; set; }

        public string SequenceGUID { get; set; }

        public string JobGUID { get; set; }

        public Sequence()
        {
            SequenceWelds = new List<SequenceWeld>();
        }
    }
}
