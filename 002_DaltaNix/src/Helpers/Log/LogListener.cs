/*
 * Log listener that adds each event's date and time to its trace output.
 */
using System;
using System.Diagnostics;

namespace DaltaNix.Helpers.Log
{
  public class LogListener : CyclicLogTraceListener
  {
    public LogListener(string initializeData) : base(initializeData)
    {
      TraceOutputOptions |= TraceOptions.DateTime;
    }
  }
}
