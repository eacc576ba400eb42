namespace DaltaNix.SystemStatus
{
    /// <summary>The event status word of the scanner and its set bits.</summary>
    public class SystemStatusEventStatusWindow : SystemStatusListWindow
    {
        public SystemStatusEventStatusWindow() : base("Event Status") { }

        public void Update(uint eventStatus)
        {
            SetRows(BitRows(eventStatus));
        }
    }
}
