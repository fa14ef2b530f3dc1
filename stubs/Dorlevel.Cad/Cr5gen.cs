// Stand-in for the maker's CAD library (Dorlevel.Cad): collects the drawing calls and writes them as an ASCII DXF (R12) file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Dorlevel.Cad
{
    /// <summary>
    /// Drawing writer. Coordinates are model metres; text, arrow and line-width sizes are paper mm, scaled by 1:scale.
    /// </summary>
    public class Cr5gen
    {
        private class LType { public string Name; public LineStyle Style; public double Width; public int Color; }

        private static readonly double[,] Sheets = { { 1189, 841 }, { 841, 594 }, { 594, 420 }, { 420, 297 }, { 297, 210 } };
        private static readonly int[] Align = { 0, 3, 1, 3, 2, 3, 1, 3, 1, 1 }; // DXF 72/73 per TextOffset (see TextOffset)
        private const double DimTextSize = 2.5, ArrowSize = 2.5, Gap = 1.0;
        private readonly double m_scale, m_width, m_height;
        private readonly Dictionary<short, string> m_layers = new Dictionary<short, string>();
        private readonly List<LType> m_ltypes = new List<LType>();
        private readonly List<PosD> m_pts = new List<PosD>();
        private readonly StringBuilder m_ents = new StringBuilder();
        private Action m_pending;
        private short m_layer, m_ltype = -1;

        public Cr5gen(PaperSize size, PaperDirection dir, int scale)
        {
            m_scale = scale;
            CalcPaperSize(ref m_width, ref m_height, size, dir, scale);
        }

        /// <summary>Sheet size in model metres (paper mm × scale / 1000).</summary>
        public static void CalcPaperSize(ref double width, ref double height, PaperSize size, PaperDirection dir, int scale)
        {
            double l = Sheets[(int)size, 0] * scale / 1000.0, s = Sheets[(int)size, 1] * scale / 1000.0;
            width = dir == PaperDirection.Landscape ? l : s;
            height = dir == PaperDirection.Landscape ? s : l;
        }

        /// <summary>DXF layers have one name, so name2 is not kept.</summary>
        public void SetLayerName(short layerNo, string name, string name2) => m_layers[layerNo] = name;

        /// <summary>Width in 0.1 paper mm. DXF keeps one colour: c1, the print colour (black and white become ACI 7).</summary>
        public short AddLineType(string name, LineStyle style, int width, Color c1, Color c2)
        {
            Color[] aci = { Color.Red, Color.Yellow, Color.Lime, Color.Aqua, Color.Blue, Color.Magenta };
            int i = Array.FindIndex(aci, a => a.ToArgb() == c1.ToArgb());
            m_ltypes.Add(new LType { Name = name.ToUpperInvariant(), Style = style, Width = width * 0.1, Color = i < 0 ? 7 : i + 1 });
            return (short)(m_ltypes.Count - 1);
        }

        public void SetPropLayer(short layerNo) => m_layer = layerNo;
        public void SetPropLineType(short handle) => m_ltype = handle;

        /// <summary>Starts a polyline; AddPoint adds its vertices and EntryShape writes it.</summary>
        public void CreateLine()
        {
            m_pts.Clear();
            m_pending = () => Poly(false, m_pts.ToArray());
        }

        public void AddPoint(PosD p) => m_pts.Add(new PosD(p));
        public void AddPoint(double x, double y) => m_pts.Add(new PosD(x, y));

        /// <summary>Writes the shape begun by CreateLine, CreateText or CreateArrow.</summary>
        public void EntryShape()
        {
            m_pending?.Invoke();
            m_pending = null;
            m_pts.Clear();
        }

        public void DrawLine(double x1, double y1, double x2, double y2) => Poly(false, new PosD(x1, y1), new PosD(x2, y2));

        public void DrawRectangle(double x, double y, double w, double h)
            => Poly(true, new PosD(x, y), new PosD(x + w, y), new PosD(x + w, y + h), new PosD(x, y + h));

        /// <summary>Text of w × h paper mm at (x, y); angle and slant in radians.</summary>
        public void CreateText(string text, double x, double y, double w, double h, TextOffset origin, double angle, double slant)
            => m_pending = () => Text(text, x, y, w, h, Align[2 * (int)origin], Align[2 * (int)origin + 1], angle, slant);

        /// <summary>Leader through the points added next: arrowhead at the first, the text over the last segment.</summary>
        public void CreateArrow(string text, double w, double h, double angle)
        {
            m_pts.Clear();
            m_pending = () =>
            {
                PosD[] p = m_pts.ToArray();
                if (p.Length < 2)
                    return;
                Poly(false, p);
                Arrow(p[0], p[1]);
                Text(text, p[p.Length - 2].X, p[p.Length - 2].Y + Mm(Gap), w, h, 0, 1, angle, 0);
            };
        }

        public void DrawSizeLineH(double y, double x1, double x2, double offset, DimensionTextUnit unit, int digits)
            => DrawSizeLineHspecY(y, x1, x2, unit, digits, y + offset);

        /// <summary>Horizontal dimension of x1..x2 measured at y, with its dimension line at dimLineY.</summary>
        public void DrawSizeLineHspecY(double y, double x1, double x2, DimensionTextUnit unit, int digits, double dimLineY)
        {
            double o = Math.Sign(dimLineY - y) * Mm(Gap);
            DrawLine(x1, y, x1, dimLineY + o);
            DrawLine(x2, y, x2, dimLineY + o);
            Dim(new PosD(x1, dimLineY), new PosD(x2, dimLineY), digits);
        }

        /// <summary>Vertical dimension of y1..y2 measured at x, with its dimension line at x - offset.</summary>
        public void DrawSizeLineV(double x, double y1, double y2, double offset, DimensionTextUnit unit, int digits)
        {
            double d = x - offset, o = -Math.Sign(offset) * Mm(Gap);
            DrawLine(x, y1, d + o, y1);
            DrawLine(x, y2, d + o, y2);
            Dim(new PosD(d, y1), new PosD(d, y2), digits);
        }

        /// <summary>Line from..to with a zigzag break mark of the given size (m) at its middle.</summary>
        public void DrawOmitLine(PosD from, PosD to, double size)
        {
            PosD m = (from + to) / 2;
            double a = Math.Atan2(to.Y - from.Y, to.X - from.X);
            PosD At(double u, double v) => m + new PosD(u * size, v * size).Rotate(a);
            Poly(false, from, At(-1, 0), At(-0.5, 1), At(0.5, -1), At(1, 0), to);
        }

        /// <summary>Writes the DXF file.</summary>
        public void Save(string path)
        {
            var sb = new StringBuilder();
            void T(int code, object v) => Tag(sb, code, v);
            T(0, "SECTION"); T(2, "HEADER"); T(9, "$ACADVER"); T(1, "AC1009");
            foreach (var (name, x, y) in new[] { ("$EXTMIN", 0.0, 0.0), ("$EXTMAX", m_width, m_height), ("$LIMMIN", 0.0, 0.0), ("$LIMMAX", m_width, m_height) })
            {
                T(9, name); T(10, x); T(20, y);
            }
            T(0, "ENDSEC"); T(0, "SECTION"); T(2, "TABLES");
            T(0, "TABLE"); T(2, "LTYPE"); T(70, m_ltypes.Count + 1);
            foreach (var lt in new[] { new LType { Name = "CONTINUOUS" } }.Concat(m_ltypes))
            {
                double[] dash = lt.Style == LineStyle.Line1Dot1Space ? new[] { Mm(8), -Mm(1.5), 0, -Mm(1.5) } : new double[0];
                T(0, "LTYPE"); T(2, lt.Name); T(70, 0); T(3, lt.Style.ToString()); T(72, 65); T(73, dash.Length); T(40, dash.Sum(Math.Abs));
                foreach (double d in dash)
                    T(49, d);
            }
            T(0, "ENDTAB"); T(0, "TABLE"); T(2, "LAYER"); T(70, m_layers.Count + 1);
            foreach (string name in new[] { "0" }.Concat(m_layers.Values))
            {
                T(0, "LAYER"); T(2, name); T(70, 0); T(62, 7); T(6, "CONTINUOUS");
            }
            T(0, "ENDTAB"); T(0, "ENDSEC");
            T(0, "SECTION"); T(2, "ENTITIES");
            sb.Append(m_ents);
            T(0, "ENDSEC"); T(0, "EOF");
            File.WriteAllText(path, sb.ToString(), Encoding.ASCII);
        }

        private double Mm(double paperMm) => paperMm * m_scale / 1000.0;

        private static void Tag(StringBuilder sb, int code, object v)
            => sb.Append(code).Append("\r\n").Append(v is double d ? d.ToString("0.0#####", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture)).Append("\r\n");

        private void Tag(int code, object v) => Tag(m_ents, code, v);

        private void Entity(string type)
        {
            Tag(0, type);
            Tag(8, m_layers.TryGetValue(m_layer, out string layer) ? layer : "0");
            if (m_ltype < 0 || m_ltype >= m_ltypes.Count)
                return;
            Tag(6, m_ltypes[m_ltype].Name);
            Tag(62, m_ltypes[m_ltype].Color);
        }

        private void Point(int code, PosD p)
        {
            Tag(code, p.X); Tag(code + 10, p.Y); Tag(code + 20, 0.0);
        }

        private void Poly(bool closed, params PosD[] pts)
        {
            if (pts.Length < 2)
                return;
            double w = m_ltype >= 0 && m_ltype < m_ltypes.Count ? Mm(m_ltypes[m_ltype].Width) : 0;
            Entity("POLYLINE"); Tag(66, 1); Point(10, new PosD()); Tag(70, closed ? 1 : 0); Tag(40, w); Tag(41, w);
            foreach (PosD p in pts)
            {
                Entity("VERTEX"); Point(10, p);
            }
            Entity("SEQEND");
        }

        /// <summary>Filled arrowhead with its tip at tip, pointing away from from.</summary>
        private void Arrow(PosD tip, PosD from)
        {
            double a = Math.Atan2(from.Y - tip.Y, from.X - tip.X), l = Mm(ArrowSize);
            PosD p1 = tip + new PosD(l, l / 6).Rotate(a), p2 = tip + new PosD(l, -l / 6).Rotate(a);
            Entity("SOLID"); Point(10, tip); Point(11, p1); Point(12, p2); Point(13, p2);
        }

        /// <summary>Dimension line a..b with arrows and its length in mm over it.</summary>
        private void Dim(PosD a, PosD b, int digits)
        {
            if (a.X > b.X || a.Y > b.Y)
                (a, b) = (b, a);
            double ang = Math.Atan2(b.Y - a.Y, b.X - a.X);
            double len = Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
            Poly(false, a, b);
            Arrow(a, b);
            Arrow(b, a);
            PosD m = (a + b) / 2 + new PosD(0, Mm(Gap)).Rotate(ang);
            Text((len * 1000).ToString("F" + digits, CultureInfo.InvariantCulture), m.X, m.Y, DimTextSize, DimTextSize, 1, 1, ang, 0);
        }

        /// <summary>TEXT entity; align and valign are the DXF 72/73 codes.</summary>
        private void Text(string s, double x, double y, double w, double h, int align, int valign, double angle, double slant)
        {
            if (string.IsNullOrEmpty(s))
                return;
            var esc = new StringBuilder();
            foreach (char c in s)
                esc.Append(c < 128 ? c.ToString() : $"\\U+{(int)c:X4}");
            Entity("TEXT"); Point(10, new PosD(x, y)); Tag(40, Mm(h)); Tag(1, esc.ToString());
            Tag(50, angle * 180 / Math.PI); Tag(41, w / h); Tag(51, slant * 180 / Math.PI);
            Tag(72, align); Point(11, new PosD(x, y)); Tag(73, valign);
        }
    }
}
