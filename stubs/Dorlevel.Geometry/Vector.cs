// Stand-in for the maker's geometry library (Dorlevel.Geometry): a 2-D point/vector.
using System;

namespace Dorlevel.Geometry
{
    /// <summary>
    /// A mutable 2-D value type: the operators and static helpers return new vectors, Set changes a
    /// vector in place, and Empty carries NaN coordinates that IsEmpty detects.
    /// </summary>
    [Serializable]
    public struct Vector
    {
        public double X;
        public double Y;

        /// <summary>Marks "no point", e.g. no intersection of parallel lines.</summary>
        public static readonly Vector Empty = new Vector(double.NaN, double.NaN);

        public Vector(double x, double y) { X = x; Y = y; }
        public Vector(Vector v) { X = v.X; Y = v.Y; }

        public bool IsEmpty => double.IsNaN(X) || double.IsNaN(Y);
        /// <summary>Direction in radians (atan2).</summary>
        public double Angle => Math.Atan2(Y, X);
        public double Magnitude => Math.Sqrt(X * X + Y * Y);

        public void Set(double x, double y) { X = x; Y = y; }

        /// <summary>Rotated counter-clockwise by rad radians.</summary>
        public Vector Rotate(double rad)
        {
            double c = Math.Cos(rad), s = Math.Sin(rad);
            return new Vector(X * c - Y * s, X * s + Y * c);
        }

        public static Vector Middle(Vector a, Vector b) => new Vector((a.X + b.X) / 2, (a.Y + b.Y) / 2);
        public static Vector Normalize(Vector v) => v / v.Magnitude;
        public static double Distance(Vector a, Vector b) => (b - a).Magnitude;
        public static Vector PolarTo(double r, double rad) => new Vector(r * Math.Cos(rad), r * Math.Sin(rad));

        public static Vector operator +(Vector a, Vector b) => new Vector(a.X + b.X, a.Y + b.Y);
        public static Vector operator -(Vector a, Vector b) => new Vector(a.X - b.X, a.Y - b.Y);
        public static Vector operator -(Vector a) => new Vector(-a.X, -a.Y);
        public static Vector operator *(Vector a, double k) => new Vector(a.X * k, a.Y * k);
        public static Vector operator /(Vector a, double k) => new Vector(a.X / k, a.Y / k);

        public override string ToString() => $"({X}, {Y})";
    }
}
