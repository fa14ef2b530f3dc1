using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Geometry;
using Dorlevel.Applications.FutonKago.Data;

namespace Dorlevel.Applications.FutonKago.Calc
{
    /// <summary>
    /// 任意配置(自由式)のかご自動配置. Rows stand on y = i·H in front of (left of) the back border line.
    /// Each block is a rectangle with corners bottom-left, top-left, top-right, bottom-right; every pass returns the
    /// blocks row by row from the bottom, front to back.
    /// </summary>
    public static class FreeBlocksMaker
    {
        private const double Eps = 1e-8;

        /// <summary>
        /// 1次配置: one block per row, its back face against the nearest point of the border line within the row.
        /// The row count runs up to the top of the line; a partial top row is dropped when CutTopBlocks.
        /// </summary>
        public static List<Polygon> MakePlacement1st(FutonKagoApplicationData data)
        {
            List<Vector> line = data.BackBorderLine;
            double top = line.Last().Y;
            int n = data.CutTopBlocks ? (int)Math.Floor(top / data.H + 1e-10) : (int)Math.Ceiling(top / data.H - 1e-10);
            var blocks = new List<Polygon>();
            for (int i = 0; i < n; i++)
            {
                double y0 = i * data.H;
                blocks.Add(Block(MinX(line, y0, Math.Min(y0 + data.H, top)) - data.B, y0, data));
            }
            return blocks;
        }

        /// <summary>
        /// 2次配置: blocks are added at the front until every row overlaps the row below it and no row reaches
        /// further forward than the row below it (so L1 + L2 of the sliding check make up the row width).
        /// </summary>
        public static List<Polygon> MakePlacement2nd(FutonKagoApplicationData data)
        {
            List<List<Polygon>> rows = ToRows(data.FirstAutoPlacementBlocks, data);
            for (int i = 1; i < rows.Count; i++)
            {
                while (rows[i][0][0].X >= rows[i - 1].Last()[3].X - Eps)
                {
                    AddFront(rows[i], data);
                }
            }
            Support(rows, data);
            return rows.SelectMany(r => r).ToList();
        }

        /// <summary>
        /// 3次配置: AddingBlocks[i] further blocks at the front of row i ([0] = bottom row), the rows below widened again
        /// where needed. Sets BlocksPerStairs to the final rows.
        /// </summary>
        public static List<Polygon> AddBlocks(FutonKagoApplicationData data)
        {
            List<List<Polygon>> rows = ToRows(data.SecondAutoPlacementBlocks, data);
            for (int i = 0; data.AddingBlocks != null && i < Math.Min(rows.Count, data.AddingBlocks.Count); i++)
            {
                for (int k = 0; k < data.AddingBlocks[i]; k++)
                {
                    AddFront(rows[i], data);
                }
            }
            Support(rows, data);
            data.BlocksPerStairs = rows;
            return rows.SelectMany(r => r).ToList();
        }

        /// <summary>
        /// X where the polyline reaches height y (first segment from the start; the far end of a level segment);
        /// NaN when the line never reaches y.
        /// </summary>
        public static double GetXOnLine(double y, List<Vector> line)
        {
            for (int i = 1; i < line.Count; i++)
            {
                Vector a = line[i - 1], b = line[i];
                if (y < Math.Min(a.Y, b.Y) - Eps || Math.Max(a.Y, b.Y) + Eps < y) continue;
                return Math.Abs(b.Y - a.Y) < Eps ? b.X : XAt(a, b, y);
            }
            return double.NaN;
        }

        // Smallest X of the line between heights y0 and y1 (open at both ends); the nearest end point when the line
        // does not reach that band.
        private static double MinX(List<Vector> line, double y0, double y1)
        {
            double min = double.NaN;
            for (int i = 1; i < line.Count; i++)
            {
                Vector a = line[i - 1], b = line[i];
                bool level = Math.Abs(b.Y - a.Y) < Eps;
                double lo = Math.Max(y0, Math.Min(a.Y, b.Y)), hi = Math.Min(y1, Math.Max(a.Y, b.Y));
                if (level ? a.Y <= y0 + Eps || y1 - Eps <= a.Y : hi - lo < Eps) continue;
                double x = level ? Math.Min(a.X, b.X) : Math.Min(XAt(a, b, lo), XAt(a, b, hi));
                min = double.IsNaN(min) ? x : Math.Min(min, x);
            }
            return !double.IsNaN(min) ? min : y1 <= line[0].Y ? line[0].X : line.Last().X;
        }

        private static double XAt(Vector a, Vector b, double y) => a.X + (b.X - a.X) * (y - a.Y) / (b.Y - a.Y);

        // Widens the rows below, top-down, so that no row reaches further forward than the row under it.
        private static void Support(List<List<Polygon>> rows, FutonKagoApplicationData data)
        {
            for (int i = rows.Count - 2; i >= 0; i--)
            {
                while (rows[i][0][0].X > rows[i + 1][0][0].X + Eps)
                {
                    AddFront(rows[i], data);
                }
            }
        }

        private static void AddFront(List<Polygon> row, FutonKagoApplicationData data)
        {
            row.Insert(0, Block(row[0][0].X - data.B, row[0][0].Y, data));
        }

        private static List<List<Polygon>> ToRows(List<Polygon> blocks, FutonKagoApplicationData data)
        {
            return blocks.GroupBy(p => (int)Math.Round(p[0].Y / data.H)).OrderBy(g => g.Key)
                .Select(g => g.OrderBy(p => p[0].X).ToList()).ToList();
        }

        private static Polygon Block(double x, double y, FutonKagoApplicationData data)
        {
            return new Polygon { new Vector(x, y), new Vector(x, y + data.H), new Vector(x + data.B, y + data.H), new Vector(x + data.B, y) };
        }
    }
}
