using System;

namespace DaltaNix.Security
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// The message behind the time stamp: the date, the time and its milliseconds each when
        /// asked for, e.g. (false, true, false) gives "14:05:09 message".
        /// </summary>
        public static string Timestamp(this DateTime time, string message, bool showDate, bool showTime, bool showMilliseconds)
        {
            string format = (showDate ? "yyyy-MM-dd " : "") + (showTime ? (showMilliseconds ? "HH:mm:ss.fff " : "HH:mm:ss ") : "");
            return (format.Length > 0 ? time.ToString(format) : "") + message;
        }
    }
}
