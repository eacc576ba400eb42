using System;
namespace DaltaNix.Helpers
{
    /// <summary>
    /// Stopwatch on the performance counter. Readings are in ticks and are turned into
    /// seconds by dividing by the counter frequency.
    /// </summary>
    public class HiResTimer
    {
        private long startTime, stopTime;
        private long freq;

        // Constructor
        public HiResTimer()
        {
            startTime = 0;
            stopTime = 0;

            // freq is the divisor in Duration. Construction fails when the counter is unsupported.
            if (QueryPerformanceFrequency(out freq) == false)
            {
                // high-resolution performance counter not supported
                throw new Exception();
            }
        }

        // Stopwatch reads the same performance counter on Windows and has one where Kernel32 is
        // missing (Mono on Linux).
        public static bool QueryPerformanceCounter(out long lpPerformanceCount)
        {
            lpPerformanceCount = System.Diagnostics.Stopwatch.GetTimestamp();
            return true;
        }

        public static bool QueryPerformanceFrequency(out long lpFrequency)
        {
            lpFrequency = System.Diagnostics.Stopwatch.Frequency;
            return System.Diagnostics.Stopwatch.IsHighResolution;
        }

        public long QueryPerformanceFrequency()
        {
            long lpPerformanceCount;
            QueryPerformanceCounter(out lpPerformanceCount);
            return lpPerformanceCount;
        }
        /// <summary>
        /// Decides whether Duration reads the live counter or the stored stop reading.
        /// </summary>
        private bool m_active;
        public bool Active
        {
            get { return this.m_active; }
        }

        // Start the timer
        public void Start()
        {
            // let waiting threads do their work
            System.Threading.Thread.Sleep(0);

            QueryPerformanceCounter(out startTime);
            m_active = true;
        }

        // Stop the timer
        public void Stop()
        {
            QueryPerformanceCounter(out stopTime);
            m_active = false;

        }

        // reset the timer
        public void Reset()
        {
            // Only the start reading is cleared. stopTime and Active keep their values.
            startTime = 0;

        }

        // Returns the duration of the timer (in seconds)
        public double Duration
        {
            get
            {
                long endTime = 0;

                if (!m_active)
                {
                    endTime = stopTime;
                }
                else
                {
                    QueryPerformanceCounter(out endTime);
                }

                // Example: 3,000,000 ticks at a frequency of 10,000,000 gives 0.3 s. While active,
                // the time runs up to the moment of reading.
                return (double)(endTime - startTime) / freq;
            }
        }
    }
}
