/*
 * Shows a given URL inside an iframe on a generated page, hosted in a docked WebBrowser. The
 * constructor builds the designer layout, then writes a browser emulation value for the running
 * executable under the current user's registry, before any Navigate call can render content.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace DaltaNix.Devices.Camera
{
    /// <summary>
    /// User control for displaying the hosted demo webpages
    /// </summary>
    public partial class BelriTroControl : System.Windows.Forms.UserControl
    {
        public BelriTroControl()
        {
            // Must run first, because it creates webBrowserBelriTro, which Display and Navigate
            // use.
            InitializeComponent();

            UseLatestIE();
        }

        public System.Windows.Forms.WebBrowser Display { get { return this.webBrowserBelriTro; } }

        public void Navigate(string url)
        {
            // The url fills {0} as-is; the markup contains no other braces, so string.Format needs
            // no escaping.
            string html = @"<html><head><div><meta http-equiv=""X-UA-Compatible"" content=""IE=Edge""/></head><body><iframe src=""{0}"" frameborder = ""0"" scrolling=""no"" allow = ""autoplay; encrypted-media""></iframe></div></body></html>";

            this.webBrowserBelriTro.DocumentText = string.Format(html, url);
        }

        private void UseLatestIE()
        {
            try
            {  // http://stackoverflow.com/questions/17922578/c-sharp-webbrowsercontrol-is-outdated

                // Name of the executable to set the browser version for.
                string appName = Process.GetCurrentProcess().ProcessName + ".exe";

                // Opens the key for writing, or creates it when absent.
                RegistryKey Regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION", RegistryKeyPermissionCheck.ReadWriteSubTree) ?? Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION");
                if (Regkey != null)
                {
                    // The value is keyed by the executable name, such as MyApp.exe.
                    Regkey.SetValue(appName, 9999, RegistryValueKind.DWord); Regkey.Close();
                }
            }
            catch (Exception)
            {
                // Any failure, such as a denied registry write, shows this message instead of
                // aborting construction.
                System.Windows.Forms.MessageBox.Show("NOTE: you need to run this under no UAC");
            }
        }
    }
}
