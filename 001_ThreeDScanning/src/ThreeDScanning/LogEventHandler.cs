/*
 * Carries a log message and its category from EventsMsgType to subscribers, whose handlers must
 * match the LogEventHandler delegate signature.
 */
using System;
using System.Windows.Forms;

namespace ThreeDScanning
{
    #region Log Event classes

    public class LogEventArgs : EventArgs
    {
        private string LogText;
        private EventsMsgType MessageType;

        /// <summary>
        /// Stores both values as given; the getters below return them unchanged, and nothing
        /// outside the constructor sets them.
        /// </summary>
        public LogEventArgs(string msg, EventsMsgType msgType)
        {
            this.LogText = msg;
            this.MessageType = msgType;
        }

        public string GetLogText()
        {
            return LogText;
        }

        public EventsMsgType GetMessageType()
        {
            return MessageType;
        }
    }

    public enum EventsMsgType
    {
        Title, 
        Info,
        Warning,
        Fatal,
        JobExecution,
        LaserStatus,
        Error,
        /// <summary>An error that is logged but must not pop up.</summary>
        ErrorNoPopup,
        Detail
    }

    /// <summary>
    /// Handlers receive the sender as source and read the message and its category through e.
    /// </summary>
    public delegate void LogEventHandler(object source,LogEventArgs e);

    #endregion
}
