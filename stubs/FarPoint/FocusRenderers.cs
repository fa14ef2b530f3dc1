// Stand-in for the focus indicators of the Spread grid (FarPoint.Win.Spread focus renderers): the frame drawn around the active cell.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FarPoint.Win.Spread
{
    public interface IFocusIndicatorRenderer
    {
        void Paint(Graphics g, Rectangle cell);
    }

    /// <summary>Dotted frame of the given thickness (0 draws nothing).</summary>
    public class DefaultFocusIndicatorRenderer : IFocusIndicatorRenderer
    {
        public DefaultFocusIndicatorRenderer(int thickness) { Thickness = thickness; }
        public int Thickness { get; }

        public void Paint(Graphics g, Rectangle cell)
        {
            if (Thickness <= 0) return;
            using (var pen = new Pen(Color.Black, Thickness) { DashStyle = DashStyle.Dot, Alignment = PenAlignment.Inset })
                g.DrawRectangle(pen, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
        }
    }

    /// <summary>Solid frame in the given colour and thickness.</summary>
    public class SolidFocusIndicatorRenderer : IFocusIndicatorRenderer
    {
        public SolidFocusIndicatorRenderer(Color color, int thickness) { Color = color; Thickness = thickness; }
        public Color Color { get; }
        public int Thickness { get; }

        public void Paint(Graphics g, Rectangle cell)
        {
            if (Thickness <= 0) return;
            using (var pen = new Pen(Color, Thickness) { Alignment = PenAlignment.Inset })
                g.DrawRectangle(pen, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
        }
    }
}
