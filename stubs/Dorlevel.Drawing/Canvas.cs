// Stand-in for the maker's drawing library (Dorlevel.Drawing): GDI+ drawing helper shared by the entities.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Dorlevel.Drawing.Matrix;
using Dorlevel.Geometry;

namespace Dorlevel.Drawing
{
    /// <summary>A Graphics with the local-to-paper and paper-to-screen transforms of the entity being drawn.</summary>
    internal class Canvas
    {
        public readonly Graphics G;
        public readonly IFixedMatrix2D Paper;
        private readonly IFixedMatrix2D _screen;

        public Canvas(Graphics g, IFixedMatrix2D screen, IFixedMatrix2D paper) { G = g; _screen = screen; Paper = paper; }

        public Canvas In(IFixedMatrix2D local) => new Canvas(G, _screen, FixedMatrix2D.Compose(Paper, local));
        public Vector ToScreen(Vector local) => _screen.TransformPoint(Paper.TransformPoint(local));
        public double PaperToScreen(double length) => _screen.TransformWidth(length);
        public double LocalToScreen(double length) => _screen.TransformWidth(Paper.TransformWidth(length));

        public static bool Finite(Vector v) => !double.IsNaN(v.X) && !double.IsNaN(v.Y) && !double.IsInfinity(v.X) && !double.IsInfinity(v.Y);
        public static PointF P(Vector v) => new PointF((float)v.X, (float)v.Y);

        /// <summary>Screen points, or null when a point is not finite (nothing is drawn then).</summary>
        public PointF[] ToScreen(IEnumerable<Vector> local)
        {
            var s = local.Select(ToScreen).ToList();
            return s.All(Finite) ? s.Select(P).ToArray() : null;
        }

        public void Line(Pen pen, Vector s1, Vector s2)
        {
            if (pen != null && Finite(s1) && Finite(s2) && (s2 - s1).Magnitude > 1e-3) G.DrawLine(pen, P(s1), P(s2));
        }

        /// <summary>
        /// Text at a screen point, turned clockwise by degrees. Alignment places the point at the text's start, centre or end;
        /// LineAlignment Near puts the text above the point, Far below it.
        /// </summary>
        public void Text(string text, Font font, double sizePx, Brush brush, Vector at, StringAlignment alignment, StringAlignment lineAlignment, double degrees)
        {
            if (string.IsNullOrEmpty(text) || font == null || brush == null || !Finite(at) || !(sizePx > 0.5)) return;
            using (var f = new Font(font.FontFamily, (float)sizePx, font.Style, GraphicsUnit.Pixel))
            {
                var format = StringFormat.GenericTypographic;
                var size = G.MeasureString(text, f, PointF.Empty, format);
                var state = G.Save();
                G.TranslateTransform((float)at.X, (float)at.Y);
                G.RotateTransform((float)degrees);
                float x = alignment == StringAlignment.Near ? 0 : alignment == StringAlignment.Center ? -size.Width / 2 : -size.Width;
                float y = lineAlignment == StringAlignment.Near ? -size.Height : lineAlignment == StringAlignment.Center ? -size.Height / 2 : 0;
                G.DrawString(text, f, brush, x, y, format);
                G.Restore(state);
            }
        }
    }
}
