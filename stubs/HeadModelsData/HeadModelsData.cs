// Stand-in for the maker's scanner head model library (HeadModelsData): the 3D models of the scan
// heads that the viewport draws, with each model's offset, rotation and scale. No model data is
// here: GetData gives no stream and leaves the placement values as they are, so the viewport
// draws no head.
using System.IO;

namespace HeadModelsData
{
    public static class HeadModelsData
    {
        /// <summary>
        /// The model of the named scan head, or null when there is none; with a model, offsetX/Y,
        /// rotation (degrees) and scale receive its placement.
        /// </summary>
        public static Stream GetData(string modelName, ref float offsetX, ref float offsetY, ref float rotation, ref float scale)
        {
            return null;
        }
    }
}
