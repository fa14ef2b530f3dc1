/*
 * Runs the calculator on sample inputs, draws the standard drawing onto an A3 landscape sheet at
 * scale 50, saves it as DXF and reads the file back into a flat list of shapes. The assertions
 * then check the texts, the frame, the layers and where the wall stands against its ground line.
 * Input builds each named case on top of Blocks, and Export chains calculation, drawing, saving
 * and parsing. ReadDxf and Texts turn the file into the lists the assertions search. Only
 * CrossSection_FollowsKagoMethod also reads values from the input, after Export has run the
 * calculator on it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Dorlevel.Applications.FutonKago.CadExport;
using Dorlevel.Applications.FutonKago.Calc;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Cad;
using Dorlevel.Geometry;
using Xunit;

namespace FutonKago.Tests
{
    public class CadExportTests
    {
        /// <summary>
        /// One DXF entity as ReadDxf collects it: Type from group code 0, Layer from code 8, Text
        /// from code 1, and one [x, y] pair in Pts for each code 10 and the code 20 after it.
        /// </summary>
        class Shape
        {
            public string Type, Layer, Text;
            public List<double[]> Pts = new List<double[]>();
        }

        /// <summary>
        /// Manual-method input in which every evaluation method follows the one book, so a case
        /// passes the book once; the cases in Input then override what they need.
        /// </summary>
        static FutonKagoApplicationData Blocks(ReferencesBookType book, RetainingWallType wall)
        {
            var d = new FutonKagoApplicationData { KagoMethod = KagoMethodType.Manual, RetainingWall = wall, AutoCalculateBagMaterialVolume = true, kagoTypeName = "大型土のう", kagoUnitName = "袋" };
            d.ReferenceBook = d.SlidingEvaluateMethod = d.OverturningEvaluateMethod = d.BearingCapacityEvaluateMethod =
                d.CompressiveEvaluateMethod = d.TractiveEvaluateMethod = book;
            return d;
        }

        /// <summary>
        /// Maps a case name to its input; "virtual" and any other unknown name fall to the default
        /// branch, which sets only the kago type name. The d declared in the first case is reused
        /// by the later cases, since all cases of a switch share one scope.
        /// </summary>
        static FutonKagoApplicationData Input(string wall)
        {
            switch (wall)
            {
                case "block":
                    var d = Blocks(ReferencesBookType.Donou, RetainingWallType.Leaning);
                    d.RowN = new[] { 3, 2, 2, 1 }; d.H = 0.5; d.N1 = 0.3;
                    d.ConsidersFrontWater = true; d.Df = 0.5; d.Hd = 0.8; d.ConsidersWaterShield = true; d.H2 = 1; d.H0 = 1; d.Bt = 0.5;
                    return d;
                case "rubblenet gravity":
                    d = Blocks(ReferencesBookType.Rubblenet, RetainingWallType.Gravity);
                    d.H = 0.4; d.B = 2;
                    return d;
                case "free off origin":
                    d = Blocks(ReferencesBookType.Donou, RetainingWallType.Free);
                    d.BackBorderLine = new Polyline { new Vector(2, 0), new Vector(2.6, 3) };
                    return d;
                case "custom book, blocks":   // 基準書カスタム: 圧縮照査なし (道路土工) で段積み
                    d = Blocks(ReferencesBookType.None, RetainingWallType.Leaning);
                    d.CompressiveEvaluateMethod = ReferencesBookType.Dourodokou;
                    d.RowN = new[] { 3, 2, 2, 1 }; d.H = 0.5; d.N1 = 0.3;
                    return d;
                case "custom book, virtual":
                    d = new FutonKagoApplicationData { ReferenceBook = ReferencesBookType.None, CompressiveEvaluateMethod = ReferencesBookType.Donou };
                    return d;
                default:
                    return new FutonKagoApplicationData { kagoTypeName = "ふとんかご" };
            }
        }

        // As CadExportDlg does on OK: a Cr5gen for the chosen sheet, the drawer, the file.
        static List<Shape> Export(FutonKagoApplicationData d)
        {
            // Calc runs first because CadDrawMain takes its result; the same sheet size, direction
            // and scale are passed to both Cr5gen and Draw.
            var r = new FutonKagoCalculator().Calc(d);
            var gcr5 = new Cr5gen(PaperSize.A3, PaperDirection.Landscape, 50);
            new CadDrawMain(d, r).Draw(gcr5, PaperSize.A3, PaperDirection.Landscape, 50);
            // The temporary file is deleted in finally, so a failing save or parse does not leave
            // it behind.
            string path = Path.GetTempFileName();
            try
            {
                gcr5.Save(path);
                return ReadDxf(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        // Entities of the DXF: polylines with their vertices, texts with their \U+XXXX escapes decoded.
        static List<Shape> ReadDxf(string path)
        {
            // A DXF file is a run of line pairs, group code then value, so the loop steps by two
            // from the line after ENTITIES; if that marker is missing, IndexOf gives -1 and
            // reading starts at the first line.
            string[] l = File.ReadAllLines(path);
            var shapes = new List<Shape>();
            Shape cur = null;
            bool vertex = false;
            for (int i = Array.IndexOf(l, "ENTITIES") + 1; i + 1 < l.Length; i += 2)
            {
                string v = l[i + 1];
                switch (l[i])
                {
                    case "0":
                        // A VERTEX opens no shape: its coordinates go to the shape opened last,
                        // normally the POLYLINE, and the flag stays set until the next code 0. Any
                        // other entity, SEQEND included, opens a new shape.
                        vertex = v == "VERTEX";
                        if (!vertex)
                            shapes.Add(cur = new Shape { Type = v });
                        break;
                    case "8": cur.Layer = v; break;
                    // Each \U+ escape of four uppercase hex digits becomes that one character, so
                    // \U+0041 gives A; other text is kept as it is.
                    case "1": cur.Text = Regex.Replace(v, @"\\U\+([0-9A-F]{4})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString()); break;
                    // Only vertices and TEXT entities collect points, so a POLYLINE header's own
                    // coordinates are skipped; code 10 opens a point with y 0 and the code 20
                    // after it fills in its y.
                    case "10": if (vertex || cur.Type == "TEXT") cur.Pts.Add(new[] { double.Parse(v, CultureInfo.InvariantCulture), 0 }); break;
                    case "20": if (vertex || cur.Type == "TEXT") cur.Pts.Last()[1] = double.Parse(v, CultureInfo.InvariantCulture); break;
                }
            }
            return shapes;
        }

        /// <summary>
        /// Texts in file order; the tests search them with Assert.Contains, so their position does
        /// not matter.
        /// </summary>
        static string[] Texts(List<Shape> s) => s.Where(e => e.Type == "TEXT").Select(e => e.Text).ToArray();

        /// <summary>
        /// Texts after heightMm arrive through params, so each case can require a different number
        /// of table entries; each must equal a whole TEXT string, since Assert.Contains on an array
        /// compares by equality.
        /// </summary>
        [Theory]
        [InlineData("block", "2000", "H500×B1000×L1000", "80.0", "40.000", "24.5")]
        [InlineData("virtual", "4000", "160.000")]
        public void Draw_WritesStandardDrawingOfTheInput(string wall, string heightMm, params string[] table)
        {
            var shapes = Export(Input(wall));

            var texts = Texts(shapes);
            foreach (string t in new[] { "標準図", "S=1:50", "断面図", "正面図", "材料表", "10.0m当り", "工　種", heightMm }.Concat(table))
                Assert.Contains(t, texts);
            // The first Frame polyline is taken as the sheet frame; its largest x and y must be
            // 21.0 and 14.85, compared after rounding to six decimals.
            var frame = shapes.First(e => e.Layer == "Frame" && e.Type == "POLYLINE");
            Assert.Equal(21.0, frame.Pts.Max(p => p[0]), 6);
            Assert.Equal(14.85, frame.Pts.Max(p => p[1]), 6);
            Assert.Contains(shapes, e => e.Layer == "Structure" && e.Type == "POLYLINE");
            Assert.Contains(shapes, e => e.Layer == "Table" && e.Type == "POLYLINE");
        }

        // The cross-section is chosen by the kago method (blocks or virtual trapezoid), whatever the compressive check.
        [Theory]
        [InlineData("custom book, blocks")]
        [InlineData("custom book, virtual")]
        public void CrossSection_FollowsKagoMethod(string wall)
        {
            var d = Input(wall);
            var texts = Texts(Export(d));

            // These values are read after Export has run the calculator on d. Each must appear as
            // a whole-number text, so a B2 of 1.5 would have to be drawn as "1500".
            Assert.Contains((d.B2 * 1000).ToString("F0"), texts);
            Assert.Contains((d.H1 * 1000).ToString("F0"), texts);
        }

        // The base ground line starts LEFT_GROUND_LEN in front of the wall and reaches at least its back edge.
        [Theory]
        [InlineData("rubblenet gravity")]
        [InlineData("free off origin")]
        public void CrossSection_WallStandsOnItsGroundLine(string wall)
        {
            var shapes = Export(Input(wall));

            // The lowest Ground polyline, by the y of its first vertex, is taken as the base line;
            // its first two vertices give the start on the left and the bound on the right.
            var ground = shapes.Where(e => e.Layer == "Ground" && e.Type == "POLYLINE").OrderBy(e => e.Pts[0][1]).First().Pts;
            double left = ground[0][0] + CadDrawCrossSection.LEFT_GROUND_LEN, right = ground[1][0];
            // Structure shapes lying wholly at or beyond that bound are left out, so only the wall
            // on this line is measured. Its leftmost point must sit exactly LEFT_GROUND_LEN right
            // of the line's start, and no point may pass the bound by more than 1e-6.
            var wallPts = shapes.Where(e => e.Layer == "Structure" && e.Pts.Any(p => p[0] < right)).SelectMany(e => e.Pts).ToList();
            Assert.Equal(left, wallPts.Min(p => p[0]), 6);
            Assert.True(wallPts.Max(p => p[0]) <= right + 1e-6);
        }
    }
}
