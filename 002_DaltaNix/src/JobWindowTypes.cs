using System.Collections.Generic;

namespace DaltaNix
{
    /// <summary>Which robot trajectory a job holds.</summary>
    public enum TrajectoryTypes
    {
        None,
        Recorded,
        Simulated
    }

    /// <summary>How much of a shape lies inside the scanner's field of view.</summary>
    public enum FieldOfViewContainment
    {
        None,
        Partial,
        Full
    }

    /// <summary>
    /// A flag that several callers can raise at once: SetFlag returns a cookie, ClearFlag takes it
    /// back, and the flag stays set until every cookie has been returned.
    /// </summary>
    public class FlagMultipleSources
    {
        private readonly HashSet<int> cookies = new HashSet<int>();
        private int nextCookie;

        public bool FlagSet
        {
            get { lock (cookies) return cookies.Count > 0; }
        }

        public int SetFlag()
        {
            lock (cookies)
            {
                int cookie = ++nextCookie;
                cookies.Add(cookie);
                return cookie;
            }
        }

        public void ClearFlag(int cookie)
        {
            lock (cookies) cookies.Remove(cookie);
        }
    }
}
