using System;

namespace QNECalc
{
    /// <summary>
    /// Implements the mathematical calculation for QNH and QFE.
    /// </summary>
    public class Calculator
    {
        /// <summary>
        /// Exact length of the international foot.
        /// </summary>
        private const double FEET_TO_METERS = 0.3048;

        /// <summary>
        /// At zero elevation the elevation term is 0 and the factor is 1, so the result equals
        /// CalculateQFEMeters for the same inputs.
        /// </summary>
        public double CalculateQNHMeters(double altitude, double elevation, double temperature, double pressure)
        {
            double M = CalculateM(altitude, elevation, temperature, pressure);
            double elevationTerm = 0.022857 * elevation;
            double elevationFactor = 1 + 0.000096 * elevation + 0.000000006 * Math.Pow(elevation, 2);
            double correction = elevationTerm + ((elevationFactor - 1) * pressure) + (elevationFactor * M);

            double result = pressure + correction;
            // Rounded to two decimals after the full correction is added, not per term.
            return Math.Round(result, 2);
        }

        /// <summary>
        /// Calculate the QNH value, with a result given in feet
        /// </summary>
        /// <param name="altitude">The current altitude in feet</param>
        /// <param name="elevation">The elevation of the aerodrome in feet</param>
        /// <param name="temperature">The current temperature in Celcius</param>
        /// <param name="pressure">The current atmospheric pressure in hectopascals</param>
        public double CalculateQNHFeet(double altitude, double elevation, double temperature, double pressure)
        {
            // Only the heights are converted, because CalculateM works in meters. Temperature and
            // pressure pass through unchanged.
            return CalculateQNHMeters(altitude * FEET_TO_METERS, elevation * FEET_TO_METERS, temperature, pressure);
        }

        /// <summary>
        /// Calculate the QFE value, with a result given in feet
        /// </summary>
        /// <param name="altitude">The current altitude in feet</param>
        /// <param name="elevation">The elevation of the aerodrome in feet</param>
        /// <param name="temperature">The current temperature in Celcius</param>
        /// <param name="pressure">The current atmospheric pressure in hectopascals</param>
        public double CalculateQFEFeet(double altitude, double elevation, double temperature, double pressure)
        {
            return CalculateQFEMeters(altitude * FEET_TO_METERS, elevation * FEET_TO_METERS, temperature, pressure);
        }

        /// <summary>
        /// Calculate the QFE value, with a result given in meters
        /// </summary>
        /// <param name="altitude">The current altitude in meters</param>
        /// <param name="elevation">The elevation of the aerodrome in meters</param>
        /// <param name="temperature">The current temperature in Celcius</param>
        /// <param name="pressure">The current atmospheric pressure in hectopascals</param>
        public double CalculateQFEMeters(double altitude, double elevation, double temperature, double pressure)
        {
            double M = CalculateM(altitude, elevation, temperature, pressure);
            double result = pressure + M;

            return Math.Round(result, 2);
        }

        /// <summary>
        /// Returns the pressure change between elevation and altitude. It is zero when the two are
        /// equal and negative when altitude is below elevation. Example: 100 m above, 15 °C, 1000
        /// hPa gives about 11.91 hPa.
        /// </summary>
        private static double CalculateM(double altitude, double elevation, double temperature, double pressure)
        {
            double heightDelta = altitude - elevation;
            // For 15 °C and 100 m: 18429.1 + 1012.95 + 0.3 = 19442.35.
            double heightScale = (18429.1 + 67.53 * temperature + 0.003 * heightDelta);
            double exponent = heightDelta / heightScale;

            return pressure * (Math.Pow(10, exponent) - 1);
        }
    }
}
