/*
 * Holds available and total MB figures, with text forms that show at most two decimals.
 */
using System;

namespace DaltaNix.StoredJobs
{
    public class StoredJobsMeasurementInformation
    {
        #region Constants
        private const string DOUBLE_TOSTRING_FORMAT = "0.##";
        #endregion Constants

        #region Properties
        /// <summary>
        /// The only constructor sets this to true, so it is true for every instance.
        /// </summary>
        internal bool DoMeasurement { get; }
        internal double AvailableMb { get; }
        /// <summary>
        /// "0.##" drops trailing zeros and follows the current culture: 2.0 shows as "2", 1.5 as
        /// "1.5".
        /// </summary>
        internal string AvailableMbStr
        {
            get
            {
                return AvailableMb.ToString(DOUBLE_TOSTRING_FORMAT);
            }
        }
        internal double TotalMb { get; }
        internal string TotalMbStr
        {
            get
            {
                return TotalMb.ToString(DOUBLE_TOSTRING_FORMAT);
            }
        }
        #endregion Properties

        #region Constructors
        internal StoredJobsMeasurementInformation(double availableMb, double totalMb)
        {
            DoMeasurement = true;
            AvailableMb = availableMb;
            TotalMb = totalMb;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Rounds to two decimals with midpoints away from zero, e.g. 0.125 gives 0.13; the string
        /// overload formats with "0.##" instead of rounding the number.
        /// </summary>
        internal static void RoundDouble(double input, out double output)
        {
            output = Math.Round(input, 2, MidpointRounding.AwayFromZero);
        }

        internal static void RoundDouble(double input, out string output)
        {
            output = input.ToString(DOUBLE_TOSTRING_FORMAT);
        }
        #endregion Methods
    }
}
