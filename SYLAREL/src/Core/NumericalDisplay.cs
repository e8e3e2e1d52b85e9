/*
 * Rounds a value to a given number of decimal places; 3.14159 with 2 gives 3.14.
 */
using System;

namespace SYLAREL.Core
{
    public class NumericalDisplay
    {
        public static double PointDigits(double value, int digits)
        {
            double p = Math.Pow(10, digits);
            return Math.Round(value * p) / p;
        }
    }
}
