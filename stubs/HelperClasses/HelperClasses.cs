// Stand-in for the maker's general helper library (HelperClasses): the inclusive bit range used for
// the fieldbus and port words, and the two's complement decoding of signed port values. Written
// from the program's callers; only the members they call.
using System;

namespace HelperClasses.DataClasses
{
    /// <summary>
    /// A range of bit positions (or other whole numbers) that includes both ends, e.g. 4-7 has
    /// the length 4.
    /// </summary>
    public class RangeInclusive
    {
        public RangeInclusive(int start, int end)
        {
            if (end < start)
                throw new ArgumentException("The end of the range lies before its start.");
            Start = start;
            End = end;
        }

        public int Start { get; }

        public int End { get; }

        public int Length => End - Start + 1;

        /// <summary>The bits of the range set, at their place, e.g. 4-7 gives 0xF0.</summary>
        public ulong Mask => ((1UL << Length) - 1) << Start;

        public override string ToString() => Start + "-" + End;
    }
}

namespace HelperClasses.FunctionalClasses
{
    /// <summary>
    /// Reads signed numbers that are stored in two's complement in the lowest bits of a word.
    /// </summary>
    public static class TwosComplementEncoding
    {
        /// <summary>The word read as a signed 32-bit number.</summary>
        public static int DecodeFromTwosComplement(uint value)
        {
            return unchecked((int)value);
        }

        /// <summary>
        /// The lowest numberOfBits bits read as a signed number, e.g. 0xFF in 8 bits is -1 and 0x7F
        /// is 127. Higher bits are ignored.
        /// </summary>
        public static int DecodeFromTwosComplement(uint value, byte numberOfBits)
        {
            if (numberOfBits == 0 || numberOfBits > 32)
                throw new ArgumentOutOfRangeException(nameof(numberOfBits));
            if (numberOfBits == 32)
                return DecodeFromTwosComplement(value);
            uint mask = (1u << numberOfBits) - 1;
            value &= mask;
            uint signBit = 1u << (numberOfBits - 1);
            return unchecked((int)((value & signBit) != 0 ? value | ~mask : value));
        }
    }
}
