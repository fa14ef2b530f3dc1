// Stand-in for the maker's drawing library (Dorlevel.Drawing): 2-D scale-and-offset transforms.
using Dorlevel.Geometry;

namespace Dorlevel.Drawing.Matrix
{
    public interface IFixedMatrix2D
    {
        Vector Scale { get; set; }
        Vector Offset { get; set; }
        double TransformWidth(double width);
        double TransformHeight(double height);
        Vector TransformPoint(double x, double y);
        Vector TransformPoint(Vector point);
        T TransformPoint<T>(double x, double y);
        T TransformPoint<T>(T point);
    }

    /// <summary>p * Scale + Offset. A screen matrix also turns the y-up paper into the y-down screen.</summary>
    public class FixedMatrix2D : IFixedMatrix2D
    {
        public FixedMatrix2D() { Scale = new Vector(1, 1); }
        public FixedMatrix2D(FixedMatrix2D other) { Scale = other.Scale; Offset = other.Offset; FlipsY = other.FlipsY; }
        internal FixedMatrix2D(bool flipsY) : this() { FlipsY = flipsY; }

        internal bool FlipsY { get; }
        public Vector Scale { get; set; }
        public Vector Offset { get; set; }

        public double TransformWidth(double width) => width * Scale.X;
        public double TransformHeight(double height) => height * Scale.Y;
        public Vector TransformPoint(double x, double y) => new Vector(x * Scale.X + Offset.X, (FlipsY ? -y : y) * Scale.Y + Offset.Y);
        public Vector TransformPoint(Vector point) => TransformPoint(point.X, point.Y);
        public T TransformPoint<T>(double x, double y) => (T)(object)TransformPoint(x, y);
        public T TransformPoint<T>(T point) => (T)(object)TransformPoint((Vector)(object)point);

        /// <summary>The transform that applies inner first, then outer (neither flips).</summary>
        internal static FixedMatrix2D Compose(IFixedMatrix2D outer, IFixedMatrix2D inner) => new FixedMatrix2D
        {
            Scale = new Vector(inner.Scale.X * outer.Scale.X, inner.Scale.Y * outer.Scale.Y),
            Offset = outer.TransformPoint(inner.Offset),
        };
    }
}
