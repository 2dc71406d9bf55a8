/*
 * xUnit checks of Calculator: meters results must match the standard-atmosphere values in the
 * class comment. Feet results must equal meters results for heights divided by 0.3048, and results
 * must already be rounded to two decimals.
 */
using System;
using Xunit;

namespace QNECalc.Tests
{
    // 998.92 hPa read at 120 m and 14.22 °C: the standard atmosphere has 1001.29 hPa at 100 m and 1013.25 hPa at sea level.
    public class CalculatorTests
    {
        private readonly Calculator calculator = new Calculator();

        [Fact]
        public void QNHIsTheStandardSeaLevelPressure()
        {
            Assert.Equal(1013.25, calculator.CalculateQNHMeters(120, 100, 14.22, 998.92), 0.01);
        }

        [Fact]
        public void QFEIsTheStandardPressureAtTheElevation()
        {
            Assert.Equal(1001.29, calculator.CalculateQFEMeters(120, 100, 14.22, 998.92), 0.011);
        }

        [Fact]
        public void FeetFormsConvertBothHeightsToMeters()
        {
            // This compares with no tolerance: 120 / 0.3048 is about 393.7 ft, and the feet form
            // must return the identical double.
            Assert.Equal(calculator.CalculateQNHMeters(120, 100, 14.22, 998.92), calculator.CalculateQNHFeet(120 / 0.3048, 100 / 0.3048, 14.22, 998.92));
            Assert.Equal(calculator.CalculateQFEMeters(120, 100, 14.22, 998.92), calculator.CalculateQFEFeet(120 / 0.3048, 100 / 0.3048, 14.22, 998.92));
        }

        [Fact]
        public void ResultsAreRoundedToTwoDecimals()
        {
            double qnh = calculator.CalculateQNHMeters(250, 37, -3.5, 987.654);
            double qfe = calculator.CalculateQFEMeters(250, 37, -3.5, 987.654);
            // Rounding an already rounded result to two decimals leaves it unchanged, so any extra
            // digits fail this.
            Assert.Equal(Math.Round(qnh, 2), qnh);
            Assert.Equal(Math.Round(qfe, 2), qfe);
        }
    }
}
