// Stand-in for the maker's CAD library (Dorlevel.Cad), which writes DXF: point, enums and the drawer interface.
using System;

namespace Dorlevel.Cad
{
    public enum PaperSize { A0, A1, A2, A3, A4 }

    public enum PaperDirection { Landscape, Portrait }

    /// <summary>
    /// Where the given point sits on the text. The vertical part counts down the sheet, as the callers lay text out:
    /// a Bottom or Baseline point is the text's upper edge (titles and table cells hang below it), a Top point its lower edge.
    /// </summary>
    public enum TextOffset { BottomLeft, BottomCenter, BottomRight, CenterBaseline, TopCenter }

    public enum LineStyle { Line, Line1Dot1Space }

    public enum DimensionTextUnit { Millimeter }

    /// <summary>Draws a sheet into a Cr5gen; scale is the n of 1:n.</summary>
    public interface IcadDrawer
    {
        void Draw(Cr5gen gcr5, PaperSize size, PaperDirection dir, int scale);
    }

    /// <summary>A point in model units (m). A class, so callers can fill one passed to them.</summary>
    public class PosD
    {
        public double X;
        public double Y;

        public PosD() { }
        public PosD(double x, double y) { X = x; Y = y; }
        public PosD(PosD p) : this(p.X, p.Y) { }

        public static PosD operator +(PosD a, PosD b) => new PosD(a.X + b.X, a.Y + b.Y);
        public static PosD operator /(PosD a, double d) => new PosD(a.X / d, a.Y / d);

        /// <summary>Rotated counter-clockwise about the origin.</summary>
        public PosD Rotate(double rad) => new PosD(X * Math.Cos(rad) - Y * Math.Sin(rad), X * Math.Sin(rad) + Y * Math.Cos(rad));
    }
}
