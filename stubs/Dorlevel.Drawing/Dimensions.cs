// Stand-in for the maker's drawing library (Dorlevel.Drawing): dimension lines, angle marks and surcharge-load arrows.
using System;
using System.Drawing;
using Dorlevel.Geometry;

namespace Dorlevel.Drawing.Entities
{
    /// <summary>
    /// A dimension between two points, measured along a line at a given position: assist lines from the points
    /// (starting DistanceOfAssistLine away, running ExtensionLength past the line; both in paper units), the arrowed
    /// line, and the text DistanceOfTextOnScreen pixels from it (TextLineAlignment Near: above/left, Far: below/right).
    /// </summary>
    public abstract class EnDimensionLine : IEntity, IDrawable
    {
        private readonly Vector _p1, _p2;
        private readonly string _text;
        private readonly SharedObject<Font> _font;
        private readonly SharedObject<Brush> _brush;
        private readonly SharedObject<Pen> _arrowPen, _pen;

        protected EnDimensionLine(Vector p1, Vector p2, string text, SharedObject<Font> font, SharedObject<Brush> brush, SharedObject<Pen> arrowPen, SharedObject<Pen> pen)
        {
            _p1 = p1; _p2 = p2; _text = text; _font = font; _brush = brush; _arrowPen = arrowPen; _pen = pen;
        }

        public double DistanceOfAssistLine { get; set; }
        public double ExtensionLength { get; set; }
        public double DistanceOfTextOnScreen { get; set; } = 2;
        public StringAlignment TextLineAlignment { get; set; }
        // Kept for the callers; the stand-in always draws at the font's size.
        public bool AutoFontSize { get; set; } = true;

        /// <summary>Where the point's assist line meets the dimension line.</summary>
        protected abstract Vector Foot(Vector p);
        protected abstract bool IsVertical { get; }

        void IDrawable.Draw(Canvas c)
        {
            Vector t1 = c.ToScreen(Foot(_p1)), t2 = c.ToScreen(Foot(_p2));
            double gap = c.PaperToScreen(DistanceOfAssistLine), extension = c.PaperToScreen(ExtensionLength);
            foreach (var p in new[] { _p1, _p2 })
            {
                Vector s = c.ToScreen(p), t = c.ToScreen(Foot(p)), d = t - s;
                if (d.Magnitude > gap) c.Line(_pen?.Value, s + d / d.Magnitude * gap, t + d / d.Magnitude * extension);
            }
            c.Line(_arrowPen?.Value, t1, t2);
            var font = _font?.Value;
            if (font == null) return;
            var side = (IsVertical ? new Vector(-1, 0) : new Vector(0, -1)) * Math.Abs(DistanceOfTextOnScreen);
            var far = TextLineAlignment == StringAlignment.Far;
            c.Text(_text, font, font.Size, _brush?.Value, Vector.Middle(t1, t2) + (far ? -side : side), StringAlignment.Center,
                far ? StringAlignment.Far : StringAlignment.Near, IsVertical ? -90 : 0);
        }
    }

    public class EnHorizontalDimensionLine : EnDimensionLine
    {
        private readonly double _y;

        /// <param name="y">Height of the dimension line.</param>
        public EnHorizontalDimensionLine(Vector p1, Vector p2, double y, string text, SharedObject<Font> font, SharedObject<Brush> brush, SharedObject<Pen> arrowPen, SharedObject<Pen> pen)
            : base(p1, p2, text, font, brush, arrowPen, pen) { _y = y; }

        protected override Vector Foot(Vector p) => new Vector(p.X, _y);
        protected override bool IsVertical => false;
    }

    public class EnVerticalDimensionLine : EnDimensionLine
    {
        private readonly double _x;

        /// <param name="x">X of the dimension line.</param>
        public EnVerticalDimensionLine(Vector p1, Vector p2, double x, string text, SharedObject<Font> font, SharedObject<Brush> brush, SharedObject<Pen> arrowPen, SharedObject<Pen> pen)
            : base(p1, p2, text, font, brush, arrowPen, pen) { _x = x; }

        protected override Vector Foot(Vector p) => new Vector(_x, p.Y);
        protected override bool IsVertical => true;
    }

    /// <summary>
    /// The arc of the angle at the centre between the directions to two arm points (radius in local units), with the
    /// text (textSize pixels high) at TextPosition along the arc (0 = first arm), DistanceOfText pixels outside it,
    /// turned TextRotationAngle counter-clockwise from the radius there.
    /// </summary>
    public class EnAngleMeasure : IEntity, IDrawable
    {
        private readonly Vector _centre, _arm1, _arm2;
        private readonly double _radius, _textSize;
        private readonly string _text;
        private readonly SharedObject<Font> _font;
        private readonly SharedObject<Pen> _pen;
        private readonly SharedObject<Brush> _brush;

        public EnAngleMeasure(Vector centre, Vector arm1, Vector arm2, double radius, string text, double textSize, SharedObject<Font> font, SharedObject<Pen> pen, SharedObject<Brush> brush)
        {
            _centre = centre; _arm1 = arm1; _arm2 = arm2; _radius = radius; _text = text; _textSize = textSize; _font = font; _pen = pen; _brush = brush;
        }

        public double TextPosition { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public StringAlignment TextLineAlignment { get; set; }
        public Angle TextRotationAngle { get; set; }
        public double DistanceOfText { get; set; }

        void IDrawable.Draw(Canvas c)
        {
            Vector s = c.ToScreen(_centre), a1 = c.ToScreen(_arm1) - s, a2 = c.ToScreen(_arm2) - s;
            double r = c.LocalToScreen(_radius);
            if (!Canvas.Finite(s) || !Canvas.Finite(a1) || !Canvas.Finite(a2) || !(r > 0)) return;
            // Screen angles in degrees, clockwise; the arc takes the shorter way round.
            double start = MathUtils.ToDegrees(a1.Angle), sweep = MathUtils.ToDegrees(a2.Angle) - start;
            sweep -= 360 * Math.Round(sweep / 360);
            if (_pen?.Value != null && Math.Abs(sweep) > 1e-6) c.G.DrawArc(_pen.Value, (float)(s.X - r), (float)(s.Y - r), (float)(2 * r), (float)(2 * r), (float)start, (float)sweep);
            double at = start + sweep * TextPosition;
            var anchor = s + Vector.PolarTo(r + DistanceOfText, MathUtils.ToRadians(at));
            c.Text(_text, _font?.Value, _textSize, _brush?.Value, anchor, TextAlignment, TextLineAlignment, at - TextRotationAngle.Degrees);
        }
    }

    /// <summary>A row of downward load arrows hanging from a bar over a stretch of ground, with its text above the bar.</summary>
    public class EnSurchargeLoad : IEntity, IDrawable
    {
        private Vector _start, _end;
        private string _text;
        private double _interval, _length;
        private int _maxCount;
        private SharedObject<Pen> _pen, _arrowPen;
        private SharedObject<Font> _font;
        private SharedObject<Brush> _brush;

        private EnSurchargeLoad() { }

        /// <summary>Arrows at least interval apart (local units), at most maxCount + 1 of them, length long.</summary>
        public static EnSurchargeLoad CreateInEvenIntervlalsMode2(Vector start, Vector end, string text, double interval, double length, int maxCount,
            SharedObject<Pen> pen, SharedObject<Pen> arrowPen, SharedObject<Font> font, SharedObject<Brush> brush) =>
            new EnSurchargeLoad { _start = start, _end = end, _text = text, _interval = interval, _length = length, _maxCount = maxCount, _pen = pen, _arrowPen = arrowPen, _font = font, _brush = brush };

        /// <summary>Whether an arrow is drawn at the end point too (the load stops there).</summary>
        public bool CloseRightArrow { get; set; }

        void IDrawable.Draw(Canvas c)
        {
            var up = new Vector(0, _length);
            c.Line(_pen?.Value, c.ToScreen(_start + up), c.ToScreen(_end + up));
            int n = Math.Max(1, Math.Min(_maxCount, (int)(Vector.Distance(_start, _end) / _interval)));
            for (int i = 0; i < n + (CloseRightArrow ? 1 : 0); i++)
            {
                var foot = _start + (_end - _start) * ((double)i / n);
                // The arrow pen carries its head at the start point.
                c.Line(_arrowPen?.Value, c.ToScreen(foot), c.ToScreen(foot + up));
            }
            var font = _font?.Value;
            if (font != null) c.Text(_text, font, font.Size, _brush?.Value, c.ToScreen(Vector.Middle(_start, _end) + up) + new Vector(0, -2), StringAlignment.Center, StringAlignment.Near, 0);
        }
    }
}
