using DaltaNix.Helpers;
using DaltaNix.Properties;
using System.ComponentModel;

namespace DaltaNix
{
  /// <summary>
  /// Immutable apart from the selection flag; values are fixed at construction.
  /// </summary>
  public class JobToSend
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

    /// <summary>
    /// The only settable property, so a grid can toggle selection while the job identity stays
    /// fixed.
    /// </summary>
    [DisplayNameLocalized(typeof(Resources), "JobToSendSelected")]
    public bool Selected { get; set; }

    #endregion
  }
}
