/*
 * Checks that UnitConverter.ParseToFloat scales a number by its SI prefix letter, k by 1000 and m
 * by 0.001, and reads an unknown letter as no prefix.
 */
using DaltaNix.Units;
using Xunit;

namespace DaltaNix.Tests
{
    public class UnitsTests
    {
        [Fact]
        public void ParseToFloat_AppliesTheSiPrefix()
        {
            Assert.Equal(2500f, UnitConverter.ParseToFloat("2.5k"), 3);
            Assert.Equal(0.003f, UnitConverter.ParseToFloat("3m"), 6);
        }

        [Fact]
        public void ParseToFloat_UnknownPrefixCountsAsNone()
        {
            Assert.Equal(7f, UnitConverter.ParseToFloat("7q"), 6);
        }
    }
}
