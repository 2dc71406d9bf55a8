/*
 * Reads four numbers from the command line in invariant culture and passes them to Calculator for
 * QNH and QFE. It prints both to two decimals, and an optional fifth argument switches both calls
 * to the feet forms.
 */
using System;
using System.Globalization;

namespace QNECalc.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            double[] values = new double[4];
            bool valid = args.Length >= 4;
            // The loop stops at the first value that fails to parse, and args is never indexed
            // when fewer than four are given.
            for (int i = 0; valid && i < 4; i++)
            {
                valid = double.TryParse(args[i], NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]);
            }

            if (!valid)
            {
                Console.Error.WriteLine("usage: QNECalc.Example <altitude> <elevation> <temperature °C> <pressure hPa> [ft]");
                return 1;
            }

            Calculator calculator = new Calculator();
            // Only the exact lowercase "ft" selects feet; any other fifth argument keeps meters.
            bool feet = args.Length > 4 && args[4] == "ft";
            double qnh = feet
                ? calculator.CalculateQNHFeet(values[0], values[1], values[2], values[3])
                : calculator.CalculateQNHMeters(values[0], values[1], values[2], values[3]);
            double qfe = feet
                ? calculator.CalculateQFEFeet(values[0], values[1], values[2], values[3])
                : calculator.CalculateQFEMeters(values[0], values[1], values[2], values[3]);

            Console.WriteLine(FormattableString.Invariant($"QNH {qnh:F2} hPa"));
            Console.WriteLine(FormattableString.Invariant($"QFE {qfe:F2} hPa"));
            return 0;
        }
    }
}
