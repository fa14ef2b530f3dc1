// Stand-in for the maker's geometry library (Dorlevel.Geometry): rounding and angle conversion.
using System;

namespace Dorlevel.Geometry
{
    public static class MathUtils
    {
        /// <summary>Rounds half away from zero to the given number of decimals.</summary>
        public static double RoundOff(double v, int digits) => Math.Round(v, digits, MidpointRounding.AwayFromZero);

        /// <summary>As RoundOff, with eps added away from zero first to absorb floating-point error.</summary>
        public static double RoundOff(double v, int digits, double eps) => RoundOff(v + Math.Sign(v) * eps, digits);

        /// <summary>Smallest multiple of unit not below v.</summary>
        public static double Ceiling(double v, double unit) => Tidy(Math.Ceiling(Math.Round(v / unit, 9)) * unit, unit);

        /// <summary>Largest multiple of unit not above v.</summary>
        public static double Floor(double v, double unit) => Tidy(Math.Floor(Math.Round(v / unit, 9)) * unit, unit);

        public static double ToRadians(double deg) => deg * Math.PI / 180;
        public static double ToDegrees(double rad) => rad * 180 / Math.PI;

        // Removes the representation noise of n*unit (e.g. 1234*0.001 -> 1.234).
        private static double Tidy(double r, double unit) => Math.Round(r, Math.Max(0, Math.Min(15, (int)Math.Ceiling(-Math.Log10(unit)) + 1)));
    }
}
