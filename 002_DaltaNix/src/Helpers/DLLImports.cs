using System;
using System.Runtime.InteropServices;

namespace DaltaNix.Helpers
{
    /// <summary>States of a system menu item (EnableMenuItem).</summary>
    [Flags]
    public enum MenuFlags : uint
    {
        MF_ENABLED = 0x0,
        MF_GRAYED = 0x1,
        MF_DISABLED = 0x2
    }

    /// <summary>
    /// Windows system-menu calls of the main window (the close box follows the Exit item). They exist only
    /// on Windows; elsewhere (Mono on Linux) they do nothing.
    /// </summary>
    public static class DLLImports
    {
        private static bool IsWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        [DllImport("user32.dll", EntryPoint = "GetSystemMenu")]
        private static extern IntPtr NativeGetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll", EntryPoint = "EnableMenuItem")]
        private static extern bool NativeEnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);

        public static IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert)
        {
            return IsWindows ? NativeGetSystemMenu(hWnd, bRevert) : IntPtr.Zero;
        }

        public static bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable)
        {
            return IsWindows && hMenu != IntPtr.Zero && NativeEnableMenuItem(hMenu, uIDEnableItem, uEnable);
        }
    }
}
