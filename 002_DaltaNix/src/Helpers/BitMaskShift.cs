using HelperClasses.DataClasses;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// Holds a bit mask together with its shift
    /// </summary>
    internal class BitMaskShift
    {
        /// <summary>
        /// Creates instance from a mask and shift
        /// </summary>
        internal BitMaskShift(uint mask, int shift)
        {
            Mask = mask;
            Shift = shift;
        }

        /// <summary>
        /// Creates instance from a rangeInclusive
        /// </summary>
        internal BitMaskShift(RangeInclusive rangeInclusive)
        {
            // Example: start 4 and length 3 give mask 0b111 << 4 = 0x70. A length of 32 gives a
            // mask with all bits set.
            Shift = rangeInclusive.Start;

            // Create Mask from size, and then move it to start of range
            Mask = (int)rangeInclusive.Length >= 32 ? uint.MaxValue : ((uint)1 << (int)rangeInclusive.Length) - 1;
            Mask <<= Shift;
        }

        /// <summary>
        /// The mask as an unsigned integer
        /// </summary>
        internal uint Mask
        {
            get;
            private set;
        }

        /// <summary>
        /// The shift as an integer
        /// </summary>
        internal int Shift
        {
            get;
            private set;
        }

        /// <summary>
        /// Shifts the inputted value to the desired position, and then masks out int
        /// e.g. with Mask=2, Shift=1: INPUT: xx11 OUTPUT: 10
        /// NOTE: WARNING: completely different order of operations from ApplyMaskThenShift
        /// </summary>
        internal uint ApplyShiftThenMask(uint input, bool leftShift)
        {
            uint output;

            if (leftShift)
                output = input << Shift;
            else
                output = input >> Shift;

            // Masking after the shift means the mask must describe the bits at their final
            // position.
            output &= Mask;

            return output;
        }

        /// <summary>
        /// Masks out inputted value and then shifts it
        /// e.g. with Mask=2, Shift=1: INPUT: wwRw OUTPUT: 0Rw0
        /// NOTE: WARNING: completely different order of operations from ApplyShiftThenMask
        /// </summary>
        internal uint ApplyMaskThenShift(uint input, bool leftShift)
        {
            uint output;

            output = input & Mask;

            if (leftShift)
                output <<= Shift;
            else
                output >>= Shift;

            return output;
        }

        /// <summary>
        /// Masks the input and shifts the result down by the shift.
        /// </summary>
        internal uint Parse(uint input)
        {
            // Extracts a field. For example, with mask 0x70 and shift 4, 0x5A gives 5.
            return (input & Mask) >> Shift;
        }
    }
}
