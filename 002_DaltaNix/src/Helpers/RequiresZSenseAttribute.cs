using System;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// Marks an enum member that is only offered while Z sensing is enabled (Globals.ZSenseEnable).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class RequiresZSenseAttribute : Attribute
    {
    }
}
