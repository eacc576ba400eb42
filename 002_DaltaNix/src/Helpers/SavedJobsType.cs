using DaltaNix.Properties;

namespace DaltaNix.Helpers 
{
  public enum StoredJobsType 
  {
    /// <summary>
    /// Display text comes from resources.
    /// </summary>
    [DescriptionLocalized(typeof(Resources), "SavedJobsType_Sequential")]
    Sequential, 
    [DescriptionLocalized(typeof(Resources), "SavedJobsType_Selectable")]
    Selectable 
  }
}
