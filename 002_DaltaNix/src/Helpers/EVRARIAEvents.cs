using System.Collections.Generic;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// Program-wide events between job steps and the main window.
    /// </summary>
    public static class EVRARIAEvents
    {
        /// <summary>
        /// Raised (SyncFire) by a vision step with its detection settings, read by position; the
        /// main window runs the detection and answers through its completed event.
        /// </summary>
        public static GenericDelegate<List<object>> loadRegisterFromVisionEvent;

        public static event GenericDelegate<List<object>> LoadRegisterFromVisionEvent
        {
            add { loadRegisterFromVisionEvent += value; }
            remove { loadRegisterFromVisionEvent -= value; }
        }
    }
}
