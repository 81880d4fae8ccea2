/*
 * Tests the temperature value types and the CRC-16 helper: each test builds an AbsoluteTemperature
 * or DifferenceTemperature in one TemperatureUnit and reads it back through the unit indexer.
 * Absolute values convert with the zero offset, difference values scale only. Formatting,
 * comparison and the setter are checked, as is CRC-16 over a whole buffer and over a
 * length-limited prefix.
 */
using MineTra;
using Xunit;

namespace Tests.MineTra
{
    public class TemperatureTests
    {
        [Theory]
        [InlineData(0, 1, 0, 273.15)]     // °C -> K
        [InlineData(100, 1, 2, 212)]      // °C -> °F
        [InlineData(0, 0, 3, 0)]          // K -> °R
        [InlineData(32, 2, 1, 0)]         // °F -> °C
        [InlineData(491.67, 3, 0, 273.15)] // °R -> K
        public void AbsoluteTemperatureConvertsWithTheZeroOffset(double value, int from, int to, double expected)
        {
            // Unit(from) maps the integer columns to units in the order K, C, F, R; for example
            // 100 °C becomes 100 × 9/5 + 32 = 212 °F.
            var t = new AbsoluteTemperature((decimal)value, Unit(from));
            Assert.Equal((decimal)expected, t[Unit(to)]);
        }

        [Fact]
        public void FahrenheitAndRankineAreRoundedToTwoDecimalsOnlyForTheConversion()
        {
            // 32.004 °F is rounded to 32.00 before conversion, which gives exactly 0 °C, while
            // reading in °F returns the unrounded value.
            var t = new AbsoluteTemperature(32.004m, TemperatureUnit.F);
            Assert.Equal(0m, t[TemperatureUnit.C]);
            Assert.Equal(32.004m, t[TemperatureUnit.F]);
            var r = new AbsoluteTemperature(491.674m, TemperatureUnit.R);
            Assert.Equal(273.15m, r[TemperatureUnit.K]);
            Assert.Equal(491.674m, r[TemperatureUnit.R]);
        }

        [Fact]
        public void DifferenceTemperatureHasNoZeroOffset()
        {
            // A 10 K difference is 18 °F (× 9/5) with no +32 or 273.15 shift.
            var t = new DifferenceTemperature(10, TemperatureUnit.K);
            Assert.Equal(18m, t[TemperatureUnit.F]);
            Assert.Equal(10m, t[TemperatureUnit.C]);
            Assert.Equal(5m, new DifferenceTemperature(9, TemperatureUnit.R)[TemperatureUnit.K]);
        }

        [Fact]
        public void UnitNamesRoundTripAndUnknownNamesBecomeKelvin()
        {
            foreach (var u in new[] { TemperatureUnit.K, TemperatureUnit.C, TemperatureUnit.F, TemperatureUnit.R })
                Assert.True(new TemperatureUnit(u.ToString()) == u);
            Assert.True(new TemperatureUnit("Celsius") == TemperatureUnit.K);
        }

        [Fact]
        public void QuantityFormatsAndComparesInTheRequestedUnit()
        {
            var t = new AbsoluteTemperature(0m, TemperatureUnit.C);
            Assert.Equal("273.15 K", t.ToString("F2U", TemperatureUnit.K));
            Assert.Equal("0.0", t.ToString("F1"));
            Assert.Equal("32.0°F", t.ToString((System.IFormatProvider)TemperatureUnit.F));
            // 1 °C is 274.15 K, so it compares greater than 273.15 K.
            Assert.True(new AbsoluteTemperature(1m, TemperatureUnit.C) > new AbsoluteTemperature(273.15m, TemperatureUnit.K));
            Assert.True(t < new AbsoluteTemperature(33m, TemperatureUnit.F));
        }

        [Fact]
        public void SettingAValueInAnotherUnitReplacesTheUnitWithoutConverting()
        {
            var t = new AbsoluteTemperature(0m, TemperatureUnit.C);
            // The value 10 is stored as kelvin, so reading in °C gives 10 − 273.15.
            t[TemperatureUnit.K] = 10m;
            Assert.Equal(10m, t[null]);
            Assert.Equal(-263.15m, t[TemperatureUnit.C]);
        }

        [Fact]
        public void Crc16OfTheCheckStringAndOfAPrefix()
        {
            var data = System.Text.Encoding.ASCII.GetBytes("123456789");
            Assert.Equal(0x6F91L, ModuleCRC16.Crc16(data));
            // Crc16(data, 2) covers only the first two bytes, "12".
            Assert.Equal(ModuleCRC16.Crc16(new byte[] { 0x31, 0x32 }), ModuleCRC16.Crc16(data, 2));
        }

        private static TemperatureUnit Unit(int i) =>
            new[] { TemperatureUnit.K, TemperatureUnit.C, TemperatureUnit.F, TemperatureUnit.R }[i];
    }
}
