// Stand-in for the maker's geometry library (Dorlevel.Geometry): area and line intersections.
using System;

namespace Dorlevel.Geometry
{
    public static class GeoUtils
    {
        private const double Eps = 1e-12;

        /// <summary>Absolute area of the polygon (shoelace formula).</summary>
        public static double GetArea(Vector[] points)
        {
            double s = 0;
            for (int i = 0; i < points.Length; i++)
            {
                Vector p = points[i], q = points[(i + 1) % points.Length];
                s += p.X * q.Y - q.X * p.Y;
            }
            return Math.Abs(s) / 2;
        }

        /// <summary>Intersection of the infinite lines a1-a2 and b1-b2; Vector.Empty when parallel.</summary>
        public static Vector GetIntersection(Vector a1, Vector a2, Vector b1, Vector b2)
        {
            Vector da = a2 - a1, db = b2 - b1;
            double den = Cross(da, db);
            if (Math.Abs(den) < Eps) return Vector.Empty;
            return a1 + da * (Cross(b1 - a1, db) / den);
        }

        /// <summary>Intersection of the segments a1-a2 and b1-b2 (ends included); false when they do not meet.</summary>
        public static bool GetIntersection(Vector a1, Vector a2, Vector b1, Vector b2, ref Vector hit)
        {
            Vector da = a2 - a1, db = b2 - b1;
            double den = Cross(da, db);
            if (Math.Abs(den) < Eps) return false;
            double t = Cross(b1 - a1, db) / den, u = Cross(b1 - a1, da) / den;
            const double tol = 1e-10;
            if (t < -tol || t > 1 + tol || u < -tol || u > 1 + tol) return false;
            hit = a1 + da * t;
            return true;
        }

        private static double Cross(Vector a, Vector b) => a.X * b.Y - a.Y * b.X;
    }
}
