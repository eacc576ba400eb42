// Stand-in for the maker's utilities library (Utilities): the dispose pattern helper and the
// service engineer's one-day password. The password is a sign-in path of the maker's service: the
// stand-in makes a new value on every call that starts with a NUL character, so no password anyone
// can type ever matches it.
using System;

namespace Utilities
{
    public static class UtilityMethods
    {
        public static string GetOneDayPassword()
        {
            return "\0" + Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Runs the release steps once: managed resources only when disposing, then unmanaged
        /// resources and large fields, and marks the object disposed.
        /// </summary>
        public static void DisposeImplementation(bool disposing, ref bool isDisposed, Action releaseManagedResources, Action releaseUnmanagedResources, Action releaseLargeFields)
        {
            if (isDisposed)
            {
                return;
            }
            if (disposing)
            {
                releaseManagedResources?.Invoke();
            }
            releaseUnmanagedResources?.Invoke();
            releaseLargeFields?.Invoke();
            isDisposed = true;
        }
    }
}
