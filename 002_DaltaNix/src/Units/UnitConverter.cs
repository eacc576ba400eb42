/*
 * Converts between plain numbers and strings with SI prefixes, using two parallel arrays in which
 * Prefixes[i] pairs with the power-of-ten exponent Factors[i]. Index 5 is the empty prefix with
 * exponent 0 and serves as the fallback. Parsing splits leading numeric characters from trailing
 * letters and multiplies by the matching power of ten. Formatting picks a prefix from floor(log10
 * |value|) and divides by that power.
 */
using System;
using System.Text.RegularExpressions;

namespace DaltaNix.Units
{
    class UnitConverter
    {
        /// <summary>
        /// Must stay the same length and order as Factors; index 5 must remain the empty prefix.
        /// </summary>
        static readonly string[] Prefixes = { "f", "p", "n", "µ", "m", "", "k", "M", "G", "T", "P" };

        static readonly double[] Factors = { -15, -12, -9, -6, -3, 0, 3, 6, 9, 12, 15 };

        public static float ParseToFloat(string input)
        {
            // Numeric takes digits, dots and minus signs; Alpha takes letters, µ and whitespace.
            // For "4.7 k", Numeric is "4.7" and Alpha is " k", which trims to "k" (index 6),
            // giving 4.7 × 10^3 = 4700.
            string dec = "(?<Numeric>[0-9.-]*)(?<Alpha>[a-zA-Zµ\\s]*)";
            Regex regDec = new Regex(dec);
            Match m1 = regDec.Match(input);

            float valueToReturn = 0;

            if (m1.Success && input != "∞")
            {
                // A failed parse leaves 0, so the result is 0 whatever the prefix.
                float.TryParse(m1.Groups[1].Value, out valueToReturn);
                string prefix = m1.Groups[2].Value.Trim();

                int loc;

                if (prefix == "")
                    loc = 5;
                else loc = Array.IndexOf(Prefixes, prefix);
                // An unrecognised suffix such as "V" is treated as no prefix, giving a scale of 1.
                if (loc == -1)
                    loc = 5;

                return (float)(valueToReturn * Math.Pow(10, (Factors[loc])));

            }
            else
            {
                float.TryParse(input, out valueToReturn);

                int loc = 5;
                if (valueToReturn != 0)
                {
                    for (int i = 0; i < Factors.Length; ++i)
                    {
                        if (Math.Abs(valueToReturn) >= Factors[i] && Math.Abs(valueToReturn) < Math.Pow(10, Factors[i] + 3))
                        {
                            loc = i;
                            break;
                        }
                    }
                }

                return (float)(valueToReturn / (Math.Pow(10.0, (Factors[loc]))));

            }
        }

        /// <summary>
        /// Narrows the value to float before choosing a prefix, so precision beyond float is lost.
        /// </summary>
        public static string ConvertToSIPrefix(double value)
        {
            return ConvertToSIPrefix((float)value);
        }

        public static string ConvertToSIPrefix(float value)
        {
            int loc = 5; // default - no prefix
            if (value != 0 && !float.IsInfinity(value))
            {
                // The exponent is the power of ten of the leading digit: 4700 gives 3, 47000 gives
                // 4, and 0.0047 gives -3.
                int exp = (int)Math.Floor(Math.Log10(Math.Abs(value)));

                for (int i = 0; i < Factors.Length; ++i)
                {
                    // For a positive exponent, this picks the prefix whose exponent equals it or
                    // lies just below it. 4700 (exponent 3) gives "k" and "4.7k"; 47000 (exponent
                    // 4) also gives "k" and "47k". An exponent above 15 falls through to the last
                    // prefix.
                    if (exp > 0)
                    {
                        if (i == (Factors.Length - 1) || exp <= Factors[i + 1])
                        {
                            if (i == Factors.Length - 1)
                            {
                                loc = i;
                            }
                            else
                            {
                                loc = exp < Factors[i + 1] ? i : i + 1;
                                break;
                            }
                        }
                    }
                    // For a negative exponent, this picks the prefix whose exponent equals it or
                    // lies just below it. 0.0047 (exponent -3) gives "m" and "4.7m"; 0.047
                    // (exponent -2) gives "47m". An exponent of -15 or below gives "f". Exponent 0
                    // matches neither branch and keeps no prefix.
                    if (exp < 0)
                    {
                        if (exp <= Factors[i])
                        {
                            if (i == 0)
                            {
                                loc = i;
                                break;
                            }
                            else
                            {
                                loc = exp < Factors[i] ? i - 1 : i;
                                break;
                            }
                        }
                    }
                }

                float returnvalue = (float)(value / (Math.Pow(10.0, (Factors[loc]))));
                return string.Format("{0}{1}", returnvalue, Prefixes[loc].Trim());
            }
            else
            {
                // Zero and infinities skip the prefix search and use the plain float text.
                return value.ToString();
            }
        }
    }
}
