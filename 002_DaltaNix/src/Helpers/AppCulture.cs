using System.Globalization;
using System.Threading;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// The culture the program shows its texts in, chosen by the language setting. Setting it also makes it
    /// the UI culture of the calling (UI) thread, so resource look-ups without a culture follow it.
    /// </summary>
    public static class AppCulture
    {
        private static CultureInfo uiCulture = CultureInfo.CurrentUICulture;

        public static CultureInfo UICulture
        {
            get { return uiCulture; }
            set
            {
                uiCulture = value;
                Thread.CurrentThread.CurrentUICulture = value;
            }
        }
    }
}
