/*
 * Steps along a square spiral outward, one unit per GoNext call: right, up, left, then down. Each
 * down leg widens the next ring by one. From (0,0) it visits (1,0), (1,1), (0,1), (-1,1), (-1,0),
 * (-1,-1), (0,-1) and so on.
 */
namespace DaltaNix.Helpers
{
    public class SpiralOut
    {
        private uint Layer = 1;
        private uint Leg = 0;
        public float X = 0;
        public float Y = 0;

        public SpiralOut(float x, float y)
        {
            X = x; Y = y;
        }

        /// <summary>
        /// Leg ends compare the coordinates with Layer itself, so the pattern holds only for a walk
        /// that starts at (0, 0).
        /// </summary>
        public void GoNext()
        {
            switch (Leg)
            {
                case 0:
                    X++;
                    if (X == Layer) { Leg++; }
                    break;
                case 1:
                    Y++;
                    if (Y == Layer) { Leg++; }
                    break;
                case 2:
                    X--;
                    if ((-X) == Layer) { Leg++; }
                    break;
                case 3:
                    Y--;
                    if ((-Y) == Layer) { Leg = 0; Layer++;}
                    break;
            }          
        }
    }
}
