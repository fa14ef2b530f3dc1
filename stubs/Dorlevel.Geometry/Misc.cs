// Stand-in for the maker's geometry library (Dorlevel.Geometry): size, angle and placeholder types.
using System;

namespace Dorlevel.Geometry
{
    [Serializable]
    public struct SizeD
    {
        public double Width;
        public double Height;

        public SizeD(double width, double height) { Width = width; Height = height; }
    }

    public enum AngleUnit { Degree, Radian }

    [Serializable]
    public struct Angle
    {
        public double Radians;

        public Angle(double radians) { Radians = radians; }
        public Angle(double value, AngleUnit unit) { Radians = unit == AngleUnit.Degree ? MathUtils.ToRadians(value) : value; }

        public double Degrees => MathUtils.ToDegrees(Radians);

        public static Angle FromDegrees(double degrees) => new Angle(degrees, AngleUnit.Degree);
    }

    /// <summary>Only named by a using alias in the forms.</summary>
    public static class EmbededFunctions { }
}
