/*
 * Adds two Socket helpers: a liveness check, and a keep-alive setup that turns the option on and
 * passes the timing as the 12-byte structure read by the keep-alive IOControl call. Both return
 * false on a SocketException instead of throwing.
 */
using System;
using System.Net.Sockets;

namespace DaltaNix.Helpers
{
    public static class SocketExtensions
    {
        const int BytesPerLong = 4; // 32 / 8
        const int BitsPerByte = 8;

        public static bool IsConnected(this Socket socket)
        {
            try
            {
                // Each Poll waits up to 500 microseconds. Only a socket that is writable and
                // readable but has no bytes waiting is treated as closed by the peer, and returns
                // false.
                return !(socket.Poll(500, SelectMode.SelectWrite) && (socket.Poll(500, SelectMode.SelectRead) && (socket.Available == 0)));
            }
            catch (SocketException) { return false; }
        }

        public static bool SetKeepAlive(this Socket socket, ulong time, ulong interval)
        {
            try
            {
                // Array of 3 32-bit values, 12 bytes
                Int32 sizeOfUint = sizeof(UInt32);
                byte[] inOptionValues = new byte[sizeOfUint * 3]; // 4 * 3 = 12
                byte[] optionOutValue = null;
                // The first value is the on flag: 0 when either time or interval is 0, otherwise
                // 1. Time and interval follow, each cast down to 32 bits.
                BitConverter.GetBytes((((time == 0) || (interval == 0)) ? (uint)0 : (uint)1)).CopyTo(inOptionValues, 0);
                BitConverter.GetBytes((uint)time).CopyTo(inOptionValues, sizeOfUint);
                BitConverter.GetBytes((uint)interval).CopyTo(inOptionValues, sizeOfUint * 2);

                optionOutValue = BitConverter.GetBytes(0);
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                socket.IOControl(IOControlCode.KeepAliveValues, inOptionValues, optionOutValue);
            }
            catch (SocketException) { return false; }

            return true;
        }
    }
}
