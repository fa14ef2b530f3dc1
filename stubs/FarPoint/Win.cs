// Stand-in for the FarPoint.Win namespace of the Spread grid: borders, pictures and the display enums.
using System.Drawing;

namespace FarPoint.Win
{
    /// <summary>
    /// Holds the grid's display enums, a picture holder and border types that each paint themselves
    /// into a cell rectangle.
    /// </summary>
    public enum ComplexBorderSideStyle { None, Empty, Thin, Solid, ThinBlueInDarkBlue }
    public enum RenderStyle { Normal, Stretch, Tile }
    public enum HorizontalAlignment { Left, Center, Right }
    public enum VerticalAlignment { Top, Center, Bottom }
    public enum VisualStyles { Auto, On, Off }
    public enum HorizontalScrollMode { Normal }
    public enum VerticalScrollMode { Normal }

    /// <summary>A cell border; the grid draws it with <see cref="Paint"/>.</summary>
    public interface IBorder
    {
        void Paint(Graphics g, Rectangle r);
    }

    public class ComplexBorderSide
    {
        public ComplexBorderSide(ComplexBorderSideStyle style) { Style = style; }
        public ComplexBorderSideStyle Style { get; set; }
        internal bool Drawn => Style != ComplexBorderSideStyle.None && Style != ComplexBorderSideStyle.Empty;
    }

    public class ComplexBorder : IBorder
    {
        /// <summary>
        /// The diagonal arguments are dropped, and each drawn side is a plain black line. Spread
        /// also draws the diagonals.
        /// </summary>
        public ComplexBorder(ComplexBorderSide left, ComplexBorderSide top, ComplexBorderSide right, ComplexBorderSide bottom, ComplexBorderSide diagonal, bool diagonalUp, bool diagonalDown)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
        public ComplexBorderSide Left { get; }
        public ComplexBorderSide Top { get; }
        public ComplexBorderSide Right { get; }
        public ComplexBorderSide Bottom { get; }

        public void Paint(Graphics g, Rectangle r)
        {
            int x2 = r.Right - 1, y2 = r.Bottom - 1;
            if (Left.Drawn) g.DrawLine(Pens.Black, r.X, r.Y, r.X, y2);
            if (Top.Drawn) g.DrawLine(Pens.Black, r.X, r.Y, x2, r.Y);
            if (Right.Drawn) g.DrawLine(Pens.Black, x2, r.Y, x2, y2);
            if (Bottom.Drawn) g.DrawLine(Pens.Black, r.X, y2, x2, y2);
        }
    }

    public class LineBorder : IBorder
    {
        public LineBorder(Color color) : this(color, 1) { }
        public LineBorder(Color color, int thickness) { Color = color; Thickness = thickness; }
        public Color Color { get; }
        public int Thickness { get; }

        public void Paint(Graphics g, Rectangle r)
        {
            if (Color.IsEmpty || Thickness <= 0) return;
            using (var pen = new Pen(Color, Thickness) { Alignment = System.Drawing.Drawing2D.PenAlignment.Inset })
                g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
        }
    }

    public class Picture
    {
        public Picture(Image image, RenderStyle style, Color transparencyColor, int transparencyTolerance, HorizontalAlignment horizontal, VerticalAlignment vertical)
        {
            Image = image;
        }
        public Image Image { get; }
    }
}
