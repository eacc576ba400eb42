/*
 * Checks whether free RAM and free space on drive C:\ meet the given thresholds and returns an
 * error code for the first shortfall found. The memory counter is created once, when the type is
 * first used. If creating it fails, every check returns None without looking at the disk.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace DaltaNix.LDD
{
    public static class LDDTeachResourceMonitoring
    {
        private const long MINRAMAVAILABLE_BYTES   = 1L * 1024 * 1024 * 1024; // 1GB
        private const long MINDISKSPACEAVAILABLE_BYTES = 1L * 1024 * 1024 * 1024; // 1GB

        public enum LDDTeachErrorCode : UInt32
        {
            None                     = 0u,
            Unknown                  = 1u,
            NotEnoughRAM             = 2u,
            NotEnoughDiskSpace       = 3u,
        }

        /// <summary>
        /// Null when creating the counter throws.
        /// </summary>
        private static PerformanceCounter availableMemoryCounter = TryCreateMemoryCounter();

        private static PerformanceCounter TryCreateMemoryCounter()
        {
            try
            {
                return new PerformanceCounter("Memory", "Available Bytes");
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static LDDTeachErrorCode CheckAvailableResources(long minRamThresholdBytes, long minDiskThresholdBytes)
        {
            if (availableMemoryCounter == null)
            {
                return LDDTeachErrorCode.None;
            }
            // RAM is tested before disk, so when both are short the result is NotEnoughRAM.
            if (availableMemoryCounter.NextValue() < minRamThresholdBytes)
            {
                return LDDTeachErrorCode.NotEnoughRAM;
            }

            // Stays 0 when C:\ is missing or not ready, which reports NotEnoughDiskSpace for any
            // positive threshold.
            long driveAvailableBytes = 0;

            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if(drive.IsReady && drive.Name == @"C:\")
                {
                    driveAvailableBytes = drive.AvailableFreeSpace;
                }
            }

            if (driveAvailableBytes < minDiskThresholdBytes)
            {
                return LDDTeachErrorCode.NotEnoughDiskSpace;
            }

            return LDDTeachErrorCode.None;
        }


        public static LDDTeachErrorCode CheckAvailableResources()
        {
            // Uses 1 GiB as both the RAM limit and the disk limit.
            return CheckAvailableResources(MINRAMAVAILABLE_BYTES, MINDISKSPACEAVAILABLE_BYTES);   
        }
    }
}
