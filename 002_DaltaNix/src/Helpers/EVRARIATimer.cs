namespace DaltaNix.Helpers
{
    /// <summary>
    /// The program's timer for step timeouts: a System.Timers.Timer, so Elapsed is raised on a
    /// thread-pool thread and the handler must marshal any UI work itself.
    /// </summary>
    public class EVRARIATimer : System.Timers.Timer
    {
    }
}
