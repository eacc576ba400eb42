/*
 * Writes formatted log records through one shared TraceSource that Initialize creates and attaches
 * to a LogListener configured with the given folder. Each Trace helper creates a _LogEntry holding
 * the sender, method name, TraceEventType and EventID, sets its Message, and calls Trace. Trace
 * lays these out as a fixed-width category and caller column followed by the message. The column
 * layout comes from _LogFields, which computes it once and uses it for both the record lines and
 * the header handed to the listener. Initialize must run before AddListener, RemoveListener or
 * Close; trace calls made before it write nothing.
 */
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;

namespace DaltaNix.Helpers.Log
{
  public static class Logger
  {
    /// <summary>
    /// Values number from 0 in declaration order and are written as the numeric trace event id.
    /// Inserting or reordering members changes the ids recorded for existing events, while
    /// appending keeps them.
    /// </summary>
    public enum EventID
    {
      Information,
      AppStart,
      AppStop,
      ObjectCreated,
      ObjectDisposed,
      EventPosted,
      EventReceived,
      LocalEventPosted,
      LocalEventReceived,
      FiredCallback,
      StateChange,
      DeviceComIncoming,
      DeviceComOutgoing,
      EnterMethod,
      ExitMethod,
      Pause,
      Abort,
      Resume,
      Exception,
      Alarm,
      ActionFailed,
      FileError,
      CommandExecution,
      VerificationError,
      InProcess,
      Processed,
      JobStart,
      JobComplete
    }

    /// <summary>
    /// The one TraceSource that every trace helper writes to. It stays null until Initialize runs,
    /// and Close does not reset it.
    /// </summary>
    private static TraceSource m_Source = null;

    private static bool m_Initialized = false;
    /// <summary>
    /// Taken only by Initialize and Close; the trace helpers and AddListener/RemoveListener calls
    /// from outside run without it.
    /// </summary>
    private static object m_LockObj = new object();

    #region _LogEntry
    /// <summary>
    /// One log record: a Logger helper builds it, fills in Message, and then writes it once through
    /// Trace.
    /// </summary>
    private class _LogEntry
    {
      #region Private Properties

      private TraceSource Source { get; set; }

      #endregion

      #region Public Properties

      public TraceEventType EventType { get; set; }
      public string Message { get; set; }
      public object LogSource { get; set; }
      public string MethodName { get; set; }
      public string DelegateInfo { get; set; }
      public EventID EventCode { get; set; }

      #endregion

      #region Public Methods
      public static string GetHeader()
      {
        return _LogFields.Header;
      }
      #endregion

      #region constructor
      public _LogEntry(TraceSource source, object sender, string methodName, TraceEventType eventType, EventID eventCode)
      {
        Source = source;
        EventCode = eventCode;
        EventType = eventType;
        LogSource = sender;
        MethodName = methodName;
      }
      #endregion

      #region other public methods
      public void Trace()
      {
        var eventStr = EventTypeToString(EventType);
        string strCallerInfo = null;

        // Example: a sender of type Feeder and methodName "Start" give "Feeder::Start()"; a null
        // sender, as from a static caller, gives "Start()".
        if (LogSource != null)
        {
          strCallerInfo = $"{LogSource.GetType().Name}::{MethodName}()";
        }
        else
        {
          strCallerInfo = $"{MethodName}()";
        }

        string messageStr = null;
        if (!string.IsNullOrEmpty(messageStr))
        {
          messageStr = messageStr + " " + this.Message;
        }
        else
        {
          messageStr = Message;
        }

        // When Initialize has not run, Source is null and the entry is dropped silently instead of
        // throwing.
        if (Source != null)
        {
          // Format has three slots, so the line reads the category padded to 10, then the caller
          // padded to 60, then the message. TraceSource applies the level filter from Initialize
          // before any listener sees the event.
          Source.TraceEvent(EventType, (int)EventCode, _LogFields.Format, eventStr, strCallerInfo, messageStr);
        }
      }
      #endregion

      #region Private Methods
      /// <summary>
      /// Error and Critical share "ERROR". Verbose and any other type give an empty category, which
      /// still takes up its 10-character column.
      /// </summary>
      private string EventTypeToString(TraceEventType type)
      {
        string eventType = null;
        switch (type)
        {
          case TraceEventType.Error:
          case TraceEventType.Critical:
            eventType = "ERROR";
            break;

          case TraceEventType.Warning:
            eventType = "WARNING";
            break;

          case TraceEventType.Information:
            eventType = "Information";
            break;

          default:
            eventType = "";
            break;
        }
        return eventType;
      }
      #endregion

      #region _LogFields sub class
      private class _LogFields
      {
        #region static member variables

        static readonly string[] Fields = new string[] { "Category", "Method", "Message" };
        /// <summary>
        /// Only the first two widths are read, 10 for Category and 60 for Method; the message
        /// column is left unpadded.
        /// </summary>
        static readonly int[] FieldSize = new int[] { 10, 60, 50, 5, 75, 75, 75, 10, 0 };
        /// <summary>
        /// Static initializers run in textual order, so Fields and FieldSize must stay above these
        /// two lines. Moved below them, CreateHeader and CreateFormat would see null arrays.
        /// </summary>
        static readonly string m_Header = CreateHeader();
        static readonly string m_Format = CreateFormat();
        #endregion

        #region Static Methods

        public static string Header
        {
          get
          {
            return m_Header;
          }
        }

        public static string Format
        {
          get { return m_Format; }
        }


        /// <summary>
        /// Loops over every field except the last, so the header holds "Category" padded to 10 and
        /// "Method" padded to 60, each followed by ", ".
        /// </summary>
        private static string CreateHeader()
        {
          var sb = new StringBuilder();
          for (int i = 0; i < Fields.Length-1; ++i)
          {
            sb.Append(string.Format(GetFormatString(i), Fields[i]));
          }
          return sb.ToString();
        }

        /// <summary>
        /// Doubled braces escape to literal braces. For index 0 this yields "{0,-10:G}, ", which
        /// left-aligns the value in 10 characters.
        /// </summary>
        private static string GetFormatString(int index)
        {
          // last field have no with adjustment to the Format string
          if (index < (Fields.Length - 1))
            return string.Format("{{0,-{0}:G}}, ", FieldSize[index]);
          
          return string.Format("{{0}}");
        }

        /// <summary>
        /// The result is "{0,-10:G}, {1,-60:G}, {2}", which matches the three arguments Trace
        /// passes.
        /// </summary>
        private static string CreateFormat()
        {
          var sb = new StringBuilder();
          for (int i = 0; i < Fields.Length-1; ++i)
          {
            sb.Append(string.Format("{{{0},-{1}:G}}, ", i, FieldSize[i]));
          }
          sb.Append(string.Format("{{{0}}}", Fields.Length-1));

          return sb.ToString();
        }

        #endregion
      }
      #endregion
    }
    #endregion

    #region Static Methods
    /// <summary>
    /// Calling this again builds a new TraceSource and listener, and the earlier ones are no longer
    /// reachable through Logger. levels decides which events pass; for example,
    /// SourceLevels.Information drops the Verbose entries from TraceFireCallback.
    /// </summary>
    public static void Initialize(string sourceName, SourceLevels levels, string logFolder)
    {
      lock (m_LockObj)
      {
        m_Source = new TraceSource(sourceName, levels);

        var listener = new LogListener("folderName=" + logFolder);
        // The header text comes from the same _LogFields layout as the records, so the columns
        // line up.
        listener.ColumnHeaderFunc += GetHeader;

        AddListener(listener);

        m_Initialized = true;
      }
    }

    /// <summary>
    /// Needs a prior Initialize. Flush and Close reach every attached listener, and afterwards
    /// m_Source still points at the closed source.
    /// </summary>
    public static void Close()
    {
      lock (m_LockObj)
      {
        m_Source.Flush();
        m_Source.Close();
        m_Initialized = false;
      }
    }

    public static void AddListener(TraceListener listener)
    {
      m_Source.Listeners.Add(listener);
    }

    /// <summary>
    /// Matches listeners by their TraceListener.Name.
    /// </summary>
    public static void RemoveListener(string name)
    {
      m_Source.Listeners.Remove(name);
    }

    public static void TraceInformation(object sender, string methodName, string message)
    {
      TraceEvent(sender, methodName, TraceEventType.Information, EventID.Information, message);
    }

    public static void TraceEvent(object sender, string methodName, TraceEventType eventType, EventID eventID, string message)
    {
      new _LogEntry(m_Source, sender, methodName, eventType, eventID) { Message = message }.Trace();
    }

    public static void TraceEventPost(object sender, string methodName, string message)
    {
      new _LogEntry(m_Source, sender, methodName, TraceEventType.Information, EventID.EventPosted) { Message = message }.Trace();
    }

    public static void TraceEventReceipt(object sender, string methodName, string message)
    {
      new _LogEntry(m_Source, sender, methodName, TraceEventType.Information, EventID.EventReceived) { Message = message }.Trace();
    }

    /// <summary>
    /// Logged as Verbose with no message, so the line ends after the caller column.
    /// </summary>
    public static void TraceFireCallback(object sender, string methodName)
    {
      var logEntry = new _LogEntry(m_Source, sender, methodName, TraceEventType.Verbose, EventID.FiredCallback);
      logEntry.Trace();
    }

    /// <summary>
    /// Example: port "COM1" and data "ACK" give "COM1 &lt;&lt;&lt; ACK"; TraceComReceive uses
    /// "&gt;&gt;&gt;" for the other direction.
    /// </summary>
    public static void TraceComSend(object sender, string methodName, string portName, string data)
    {
      new _LogEntry(m_Source, sender, methodName, TraceEventType.Information, EventID.DeviceComOutgoing) { Message = string.Format("{0} <<< {1}", portName, data) }.Trace();
    }

    public static void TraceComReceive(object sender, string methodName, string portName, string data)
    {
      new _LogEntry(m_Source, sender, methodName, TraceEventType.Information, EventID.DeviceComIncoming) { Message = string.Format("{0} >>> {1}", portName, data) }.Trace();
    }

    /// <summary>
    /// Unlike the other helpers, the caller chooses the EventID, while the type is fixed at Error.
    /// </summary>
    public static void TraceError(object sender, string methodName, EventID eventID, string errorMsg)
    {
      new _LogEntry(m_Source, sender, methodName, TraceEventType.Error, eventID) { Message = errorMsg }.Trace();
    }


    /// <summary>
    /// ex must not be null. Example: an InvalidOperationException with message "busy" and message
    /// "retry" give "InvalidOperationException::busy Info: retry".
    /// </summary>
    public static void TraceException(object sender, string methodName, System.Exception ex, string message)
    {
      new _LogEntry(m_Source, sender, methodName, TraceEventType.Error, EventID.Exception) {Message = $"{ex.GetType().Name}::{ex.Message} Info: {message}"}.Trace();
    }

    /// <summary>
    /// Example: alid "12" and supplementaryInfo "door" give "ALID:12 Supplementary Info:door".
    /// </summary>
    public static void TraceAlarm(object sender, string methodName, string alid, string supplementaryInfo)
    {
      new _LogEntry(m_Source, sender, methodName, TraceEventType.Error, EventID.Alarm) { Message = $"ALID:{alid} Supplementary Info:{supplementaryInfo}"}.Trace();
    }

    /// <summary>
    /// Public so that listeners, such as the one Initialize creates, can fetch the column header.
    /// </summary>
    public static string GetHeader()
    {
      return _LogEntry.GetHeader();
    }

    #endregion
  }
}
