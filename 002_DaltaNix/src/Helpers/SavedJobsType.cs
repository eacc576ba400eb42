using DaltaNix.Properties;

namespace DaltaNix.Helpers 
{
  public enum SavedJobsType 
  {
    /// <summary>
    /// Member names are spelled as they stand; display text comes from resources.
    /// </summary>
    [DescriptionLocalized(typeof(Resources), "SavedJobsType_Sequential")]
    Squential, 
    [DescriptionLocalized(typeof(Resources), "SavedJobsType_Selectable")]
    Selectable 
  }
}
