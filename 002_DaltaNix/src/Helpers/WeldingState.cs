/*
 * Defines a two-value Idle/Busy state and a handler signature for events carrying
 * WeldingStateEventArgs.
 */
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Media.Media3D;

namespace DaltaNix.Helpers
{
    public enum WeldingState
    {
        Idle,
        Busy
    }
    public delegate void WeldingStateEventHandler(object source, WeldingStateEventArgs e);

} 
