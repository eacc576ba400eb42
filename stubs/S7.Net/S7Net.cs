// Stand-in for S7.Net (Siemens S7 PLC communication): no PLC is on this network, so Plc opens no
// connection and says so; Conversion and Types.String compute for real. Only the members the program calls.
using System;
using System.Text;

namespace S7.Net
{
    public enum CpuType { S7200 = 0, S7300 = 10, S7400 = 20, S71200 = 30, S71500 = 40 }

    public enum DataType { Input = 129, Output = 130, Memory = 131, DataBlock = 132 }

    public enum VarType { Bit, Byte, Word, DWord, Int, DInt, Real, String, S7String, S7WString, Timer }

    public class PlcException : Exception
    {
        public PlcException(string message) : base(message) { }
    }

    /// <summary>A Siemens PLC at an address; none answers here.</summary>
    public class Plc
    {
        public Plc(CpuType cpu, string ip, short rack, short slot)
        {
            CPU = cpu;
            IP = ip;
            Rack = rack;
            Slot = slot;
        }

        public CpuType CPU { get; }
        public string IP { get; }
        public short Rack { get; }
        public short Slot { get; }
        public bool IsConnected => false;

        public void Open()
        {
            throw new PlcException(string.Format("No S7 PLC ({0}) answers at {1}, rack {2}, slot {3}.", CPU, IP, Rack, Slot));
        }

        public void Close() { }

        public object Read(DataType dataType, int db, int startByteAdr, VarType varType, int varCount)
        {
            throw new PlcException("The PLC at " + IP + " is not connected.");
        }

        public void Write(DataType dataType, int db, int startByteAdr, object value)
        {
            throw new PlcException("The PLC at " + IP + " is not connected.");
        }
    }

    /// <summary>Reinterprets unsigned register values as the signed or floating types of the same bits.</summary>
    public static class Conversion
    {
        public static short ConvertToShort(this ushort input) => unchecked((short)input);

        public static int ConvertToInt(this uint input) => unchecked((int)input);

        public static float ConvertToFloat(this uint input) => BitConverter.ToSingle(BitConverter.GetBytes(input), 0);
    }
}

namespace S7.Net.Types
{
    public static class String
    {
        /// <summary>The text as ASCII bytes, cut or padded with zero bytes to reservedLength.</summary>
        public static byte[] ToByteArray(string value, int reservedLength)
        {
            byte[] bytes = new byte[reservedLength];
            byte[] text = Encoding.ASCII.GetBytes(value);
            Array.Copy(text, bytes, Math.Min(text.Length, reservedLength));
            return bytes;
        }
    }
}
