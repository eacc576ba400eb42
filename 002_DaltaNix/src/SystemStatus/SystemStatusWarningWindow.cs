namespace DaltaNix.SystemStatus
{
    /// <summary>The warning word of the scanner and its set bits.</summary>
    public class SystemStatusWarningWindow : SystemStatusListWindow
    {
        public SystemStatusWarningWindow() : base("Warning") { }

        public void Update(uint warning)
        {
            SetRows(BitRows(warning));
        }
    }
}
