/*
 * Value type holding the scanner serial number, model, focal length, and X/Y field of view in
 * millimetres.
 */
namespace DaltaNix.LDD
{
    public struct SequenceScannerProperties
    {
        public string SN { get; set; }
        public string Model { get; set; }

        public float FocalLength_mm { get; set; }
        public float XFOV_mm { get; set; }    
        public float YFOV_mm { get; set; }
    }
}
