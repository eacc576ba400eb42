/*
 * Base for the stored jobs file classes, supplying the text conversions they share: hex strings
 * with a "0x" prefix to and from uint, and decimal strings to defined enum values.
 */
using System;
using System.Globalization;

namespace DaltaNix.StoredJobs
{
    internal abstract class StoredJobsControllerFile
    {
        #region Constants
        protected const string STR_HEX_PREFIX = "0x";
        protected const string HEX_NUM_FORMAT = "X";
        protected static readonly string HEX_STR_PATTERN = STR_HEX_PREFIX + "{0}";
        #endregion Constants

        #region Methods
        /// <summary>
        /// Removes every "0x" in the text, then parses the rest as invariant hex. "0x1F" gives 31
        /// and "FF" gives 255. Empty text, "0x" alone, non-hex text or a value above uint.MaxValue
        /// return false with outputUint 0.
        /// </summary>
        internal static bool HexStringToUint(string inputString, out uint outputUint)
        {
            outputUint = 0;
            if (string.IsNullOrEmpty(inputString))
            {
                return false;
            }

            inputString = inputString.Replace(STR_HEX_PREFIX, string.Empty);
            if (string.IsNullOrEmpty(inputString))
            {
                return false;
            }

            if (uint.TryParse(inputString, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out outputUint))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Formats as upper-case hex with the prefix, so 255 becomes "0xFF" and 0 becomes "0x0",
        /// which HexStringToUint reads back.
        /// </summary>
        protected string UintToHexString(uint value)
        {
            return string.Format(HEX_STR_PATTERN, value.ToString(HEX_NUM_FORMAT));
        }

        /// <summary>
        /// Accepts only a decimal integer equal to a defined member, e.g. "2" when the enum defines
        /// 2. Member names fail int.TryParse, and on any failure enumObj stays default(T).
        /// </summary>
        protected static bool ParseStrToEnum<T>(string inputString, out T enumObj) where T : Enum // type T should be enum type
        {
            enumObj = default(T);

            Type enumType = enumObj.GetType();

            if (string.IsNullOrEmpty(inputString))
            {
                return false;
            }

            int i;
            if (!int.TryParse(inputString, out i))
            {
                return false;
            }
            
            if (Enum.IsDefined(enumType, i))
            {
                enumObj = (T)Enum.ToObject(enumType, i);
            }
            else
            {
                return false;
            }

            return true;
        }
        #endregion Methods
    }
}
