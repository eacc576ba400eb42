using DaltaNix.ExternalControl.Fieldbus.FieldbusControl;
using DaltaNix.Helpers;
using DaltaNix.StoredJobs;
using System.ComponentModel;
using System.IO;

namespace DaltaNix
{
  /// <summary>
  /// Immutable apart from the selection flag; values are fixed at construction.
  /// </summary>
  internal class JobToSend : StoredJobsControllerFile
  {
    #region Constructor

    public JobToSend(int jobidgroupid, string name, string fileName, string guideFileName, bool selected)
    {
      JobIdGroupId = jobidgroupid;
      GroupName = name;
      FileName = fileName;
      FileNameGuide = guideFileName;
      Selected = selected;
    }

    /// <summary>
    /// A stored-job file entry of the job definition: its index on the controller, the group and
    /// job it was made from, the local file and how the signal monitor runs with it.
    /// </summary>
    public JobToSend(uint index, string groupName, string jobName, string fileName, SignalMonitorMethod signalMonitorMethod, bool selected = false)
    {
      Index = index;
      GroupName = groupName;
      JobName = jobName;
      FileName = fileName;
      SignalMonitorMethod = signalMonitorMethod;
      Selected = selected;
    }

    /// <summary>
    /// A file generated for one process control: only the signal-monitor monitoring mode runs the
    /// signal monitor.
    /// </summary>
    public JobToSend(uint index, string groupName, string jobName, string fileName, ProcessControl.ProcessControlModifiers processControl)
      : this(index, groupName, jobName, fileName, processControl == ProcessControl.ProcessControlModifiers.SignalMonitorMonitoringMode ? SignalMonitorMethod.Monitor : SignalMonitorMethod.None)
    {
    }

    /// <summary>Reads the numeric form written by SignalMonitorMethodUint.</summary>
    internal static bool ParseStrToSignalMonitorMethodEnum(string signalMonitorString, out SignalMonitorMethod signalMonitorMethod)
    {
      return ParseStrToEnum(signalMonitorString, out signalMonitorMethod);
    }

    #endregion
    #region Properties
    [DisplayNameLocalized(typeof(Resources), "JobToSendGroupId")]
    public int JobIdGroupId { get; }

    [DisplayNameLocalized(typeof(Resources), "JobToSendGroupName")]
    public string GroupName { get; }

    /// <summary>
    /// Hidden from property grids so only the job file is shown; the guide file still travels with
    /// the job.
    /// </summary>
    [Browsable(false)]
    public string FileNameGuide { get; }

    public string FileName { get; }

    [Browsable(false)]
    public uint Index { get; }

    /// <summary>The index as the job definition holds it, in hex such as "0x1F".</summary>
    [Browsable(false)]
    public string IndexStr => UintToHexString(Index);

    [Browsable(false)]
    public string JobName { get; }

    /// <summary>The file's name as stored on the controller, without the local folder.</summary>
    [Browsable(false)]
    public string FileNameForXml => Path.GetFileName(FileName);

    [Browsable(false)]
    public SignalMonitorMethod SignalMonitorMethod { get; }

    [Browsable(false)]
    public uint SignalMonitorMethodUint => (uint)SignalMonitorMethod;

    /// <summary>
    /// The only settable property, so a grid can toggle selection while the job identity stays
    /// fixed.
    /// </summary>
    [DisplayNameLocalized(typeof(Resources), "JobToSendSelected")]
    public bool Selected { get; set; }

    #endregion
  }

  /// <summary>How a stored job file uses the signal monitor; the job definition holds its number.</summary>
  public enum SignalMonitorMethod
  {
    None = 0,
    Monitor = 1
  }
}
