// Stand-in for the maker's drawing library (Dorlevel.Drawing): lines, polygons, ellipses and texts.
using System.Collections.Generic;
using System.Drawing;
using Dorlevel.Geometry;

namespace Dorlevel.Drawing.Entities
{
    /// <summary>Filled with the brush, then outlined through the points in order (callers close the ring themselves).</summary>
    public class EnPolygon : IEntity, IDrawable
    {
        private readonly List<Vector> _points;
        private readonly SharedObject<Pen> _pen;
        private readonly SharedObject<Brush> _brush;

        public EnPolygon(List<Vector> points, SharedObject<Pen> pen, SharedObject<Brush> brush) { _points = points; _pen = pen; _brush = brush; }

        void IDrawable.Draw(Canvas c)
        {
            var p = c.ToScreen(_points);
            if (p == null || p.Length < 2) return;
            if (_brush?.Value != null && p.Length > 2) c.G.FillPolygon(_brush.Value, p);
            if (_pen?.Value != null) c.G.DrawLines(_pen.Value, p);
        }
    }

    public class EnPolyline : IEntity, IDrawable
    {
        public List<Vector> Points { get; } = new List<Vector>();
        public SharedObject<Pen> Pen { get; set; }

        void IDrawable.Draw(Canvas c)
        {
            var p = c.ToScreen(Points);
            if (p != null && p.Length > 1 && Pen?.Value != null) c.G.DrawLines(Pen.Value, p);
        }
    }

    /// <summary>A segment; arrow heads come from the pen's caps.</summary>
    public class EnLine : IEntity, IDrawable
    {
        private readonly SharedObject<Pen> _pen;

        public EnLine(Vector p1, Vector p2, SharedObject<Pen> pen) { P1 = p1; P2 = p2; _pen = pen; }

        public Vector P1 { get; }
        public Vector P2 { get; }

        void IDrawable.Draw(Canvas c) => c.Line(_pen?.Value, c.ToScreen(P1), c.ToScreen(P2));
    }

    /// <summary>An ellipse round the centre; the size holds the two half-axes in local units.</summary>
    public class EnEllipse : IEntity, IDrawable
    {
        private readonly Vector _centre;
        private readonly SizeD _size;
        private readonly Angle _rotation;
        private readonly SharedObject<Pen> _pen;
        private readonly SharedObject<Brush> _brush;

        public EnEllipse(Vector centre, SizeD size, Angle rotation, SharedObject<Pen> pen, SharedObject<Brush> brush)
        {
            _centre = centre; _size = size; _rotation = rotation; _pen = pen; _brush = brush;
        }

        void IDrawable.Draw(Canvas c)
        {
            var s = c.ToScreen(_centre);
            float a = (float)c.LocalToScreen(_size.Width), b = (float)c.LocalToScreen(_size.Height);
            if (!Canvas.Finite(s) || !(a > 0 && b > 0)) return;
            var state = c.G.Save();
            c.G.TranslateTransform((float)s.X, (float)s.Y);
            c.G.RotateTransform((float)-_rotation.Degrees);
            if (_brush?.Value != null) c.G.FillEllipse(_brush.Value, -a, -b, 2 * a, 2 * b);
            if (_pen?.Value != null) c.G.DrawEllipse(_pen.Value, -a, -b, 2 * a, 2 * b);
            c.G.Restore(state);
        }
    }

    /// <summary>
    /// Text whose height is given in paper units, so it grows with the zoom. Angle is in screen degrees, clockwise.
    /// Alignment: Near starts the text at the location; LineAlignment: Near sets it above the location, Far below.
    /// </summary>
    public class EnText : IEntity, IDrawable
    {
        private readonly double _height;
        protected readonly SharedObject<Font> _font;
        protected readonly SharedObject<Brush> _brush;

        public EnText(string text, Vector location, double height, SharedObject<Font> font, SharedObject<Brush> brush)
        {
            Text = text; Location = location; _height = height; _font = font; _brush = brush;
        }

        public string Text { get; }
        public Vector Location { get; }
        public StringAlignment Alignment { get; set; }
        public StringAlignment LineAlignment { get; set; }
        public double Angle { get; set; }

        void IDrawable.Draw(Canvas c) => Draw(c);

        internal virtual void Draw(Canvas c) =>
            c.Text(Text, _font?.Value, c.PaperToScreen(_height), _brush?.Value, c.ToScreen(Location), Alignment, LineAlignment, Angle);
    }

    /// <summary>Text drawn at its font's pixel size whatever the zoom, moved by OffsetOnScreen pixels.</summary>
    public class EnFixedFontSizeText : EnText
    {
        public EnFixedFontSizeText(string text, Vector location, SharedObject<Font> font, SharedObject<Brush> brush)
            : base(text, location, 0, font, brush) { }

        // Kept for the callers; the stand-in always draws at the font's size.
        public bool AutoFontSize { get; set; } = true;
        public double MaxTextWidthOnPaper { get; set; }

        public Vector OffsetOnScreen { get; set; }

        internal override void Draw(Canvas c)
        {
            var font = _font?.Value;
            if (font != null) c.Text(Text, font, font.Size, _brush?.Value, c.ToScreen(Location) + OffsetOnScreen, Alignment, LineAlignment, Angle);
        }
    }
}
