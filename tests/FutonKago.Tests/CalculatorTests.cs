/*
 * Checks FutonKagoCalculator against hand-computed formulas, first showing that each book and wall
 * type gives stability verdicts whose safe flags agree with their factors. Targeted cases then
 * cover row-count limits, wall friction, buoyancy, a Coulomb comparison, sliding on a mixed base,
 * eccentricity limits, bearing pressure and the placement of blocks against a free back line.
 * Input stands in for the book selection: each test starts from it and changes only what its case
 * needs before calling Calc or a single calculator step. Many expected values repeat the
 * calculator's rounding, with factors floored and pressures rounded up to three decimals, so a
 * changed rounding rule shows up here as failures. One test also round-trips a project file
 * through BinaryFormatter to see what is kept and what is reset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Dorlevel.Applications.FutonKago.Calc;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Esty;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.Geometry;
using Xunit;

namespace FutonKago.Tests
{
    public class CalculatorTests
    {
        // An input as the book selection leaves it (SelectionBookForm: per-book method, sizes and factors).
        static FutonKagoApplicationData Input(ReferencesBookType book, RetainingWallType wall)
        {
            // Q is zeroed, so only the tests that set a surcharge themselves get one.
            var d = new FutonKagoApplicationData { RetainingWall = wall, Q = 0 };
            d.ReferenceBook = d.SlidingEvaluateMethod = d.OverturningEvaluateMethod = d.BearingCapacityEvaluateMethod =
                d.CompressiveEvaluateMethod = d.TractiveEvaluateMethod = book;
            // Dourodokou returns early and keeps KagoMethod and RowN at their defaults; only
            // Leaning also gets B1 and N1.
            if (book == ReferencesBookType.Dourodokou)
            {
                if (wall == RetainingWallType.Leaning) { d.B1 = 1.5; d.N1 = 0.3; }
                return d;
            }
            d.KagoMethod = KagoMethodType.Manual;
            // Three rows of two blocks each; N1 becomes 0.3 under Leaning and otherwise stays at
            // its default.
            d.RowN = new[] { 2, 2, 2 };
            d.N1 = wall == RetainingWallType.Leaning ? 0.3 : d.N1;
            d.AutoCalculateBagMaterialVolume = true;
            switch (book)
            {
                case ReferencesBookType.Donou: d.GammaC = 15; d.SlidingSafetyFactor = 1.2; d.CompressiveSafetyFactor = 1.5; d.CalculatesCompressive = true; break;
                case ReferencesBookType.Rubblenet: d.H = 0.4; d.B = 2; d.GammaC = 14; d.Po = 720; d.SlidingSafetyFactor = 1.2; d.CompressiveSafetyFactor = 3; d.CalculatesCompressive = true; break;
                case ReferencesBookType.Jakago: d.H = 0.5; d.B = 1.2; d.L = 2; d.AutoCalculateL = false; d.ConsidersFrontWater = true; d.Hd = 1; d.CalculatesTractive = true; break;
            }
            return d;
        }

        static FutonKagoApplicationResultData Calc(FutonKagoApplicationData d) => new FutonKagoCalculator().Calc(d);

        [Theory]
        [InlineData(ReferencesBookType.Dourodokou, RetainingWallType.Gravity)]
        [InlineData(ReferencesBookType.Dourodokou, RetainingWallType.Leaning)]
        [InlineData(ReferencesBookType.Donou, RetainingWallType.Gravity)]
        [InlineData(ReferencesBookType.Donou, RetainingWallType.Leaning)]
        [InlineData(ReferencesBookType.Donou, RetainingWallType.Free)]
        [InlineData(ReferencesBookType.Rubblenet, RetainingWallType.Gravity)]
        [InlineData(ReferencesBookType.Rubblenet, RetainingWallType.Leaning)]
        [InlineData(ReferencesBookType.Rubblenet, RetainingWallType.Free)]
        [InlineData(ReferencesBookType.Jakago, RetainingWallType.Gravity)]
        [InlineData(ReferencesBookType.Jakago, RetainingWallType.Leaning)]
        [InlineData(ReferencesBookType.Jakago, RetainingWallType.Free)]
        public void Calc_GivesStabilityVerdictsForEachBookAndWall(ReferencesBookType book, RetainingWallType wall)
        {
            var d = Input(book, wall);
            var r = Calc(d);

            Assert.True(r.HasCalculated);
            Assert.Equal(d.N, r.EachRow.Count);
            var row0 = r.EachRow[0];
            // Expected weight of the bottom row: trapezoid area times GammaC for Quadrangle,
            // otherwise blocks × B × H × GammaC; for Rubblenet that is 6 × 2 × 0.4 × 14 = 67.2.
            double weight = d.KagoMethod == KagoMethodType.Quadrangle ? (d.B1 + d.B2) / 2 * d.H1 * d.GammaC : d.RowN.Sum() * d.B * d.H * d.GammaC;
            Assert.Equal(weight, row0.Total.KagoVerticalForce, 6);
            Assert.True(row0.Total.SoilHorizontalForce > 0);
            foreach (var row in r.EachRow)
            {
                // A loose sanity range; then the flag must match the comparison with
                // SlidingSafetyFactor exactly, and an Fs equal to the factor counts as safe.
                Assert.InRange(row.Sliding.Fs, 0.5, 100);
                Assert.Equal(row.Sliding.Fs >= d.SlidingSafetyFactor, row.Sliding.Safe);
            }
            var o = row0.Overturning;
            // The guarded Dourodokou case must come before the plain one, or the compiler rejects
            // it as already handled. Under Leaning, D is checked against half of B2 and is safe
            // only above it; under Gravity, |E| is checked against a sixth of B2.
            switch (book)
            {
                case ReferencesBookType.Dourodokou when wall == RetainingWallType.Leaning:
                    Assert.Equal(row0.D, o.DorE);
                    Assert.Equal(d.B2 / 2, o.ToleranceDorE, 9);
                    Assert.Equal(row0.D > d.B2 / 2, o.Safe);
                    Assert.Equal("d", d.GetSymbolDorE());
                    break;
                case ReferencesBookType.Dourodokou:
                    Assert.Equal(Math.Abs(row0.E), o.DorE);
                    Assert.Equal(d.B2 / 6, o.ToleranceDorE, 9);
                    Assert.Equal("e", d.GetSymbolDorE());
                    break;
                case ReferencesBookType.Jakago:
                    // Jakago's Fs is the moment ratio floored to three decimals, so 2.3456 gives
                    // 2.345. The row is safe only when the eccentricity limit also holds.
                    Assert.Equal(Math.Floor(row0.Total.TotalResistingMoment / row0.Total.TotalOverturningMoment * 1000) / 1000, o.Fs, 9);
                    Assert.Equal(o.Fs >= d.OverturningSafetyFactor && o.DorE <= o.ToleranceDorE, o.Safe);
                    break;
                default:
                    // Donou and Rubblenet allow a third of the bottom row's width, RowN[0] × B;
                    // for Rubblenet that is 2 × 2 / 3 ≈ 0.667.
                    Assert.Equal(d.RowN[0] * d.B / 3, o.ToleranceDorE, 9);
                    Assert.Equal(o.DorE <= o.ToleranceDorE, o.Safe);
                    break;
            }
            double v = row0.Total.TotalVerticalForce;
            if (book == ReferencesBookType.Donou || book == ReferencesBookType.Rubblenet)
            {
                // Pressure is rounded up and its factor rounded down to three decimals, so
                // rounding never makes a result look safer; for example, 12.3401 becomes 12.341.
                Assert.Equal(Math.Ceiling(v / d.B2 * 1000) / 1000, r.Bearing.QMax, 9);
                Assert.Equal(Math.Floor(d.LargeQa / r.Bearing.QMax * 1000) / 1000, r.Bearing.Fs, 9);
                Assert.Equal(r.Bearing.Fs >= d.BearingSafetyFactor, r.Bearing.Safe);
                // The compressive check reads row 1 for Donou and row 0 for Rubblenet. It divides
                // that row's vertical force by RowN × B of the same row and rounds to three
                // decimals.
                int at = book == ReferencesBookType.Donou ? 1 : 0;
                double pm = Math.Round(r.EachRow[at].Total.TotalVerticalForce / (d.RowN[at] * d.B), 3);
                Assert.Equal(pm, r.Compressive.Pm, 9);
                Assert.Equal(Math.Floor(d.Po / pm * 1000) / 1000, r.Compressive.Fs, 9);
                Assert.Equal(r.Compressive.Fs >= d.CompressiveSafetyFactor, r.Compressive.Safe);
            }
            else
            {
                // QMax must lie between the uniform v/B2 and the fully eccentric 2v/B2, with 1e-3
                // of slack for rounding. These books compare QMax directly with SmallQa and skip
                // the compressive check, which leaves Pm at 0.
                Assert.InRange(r.Bearing.QMax, v / d.B2, 2 * v / d.B2 + 1e-3);
                Assert.Equal(r.Bearing.QMax <= d.SmallQa, r.Bearing.Safe);
                Assert.Equal(0, r.Compressive.Pm);
            }
            if (d.CalculatesTractive)
            {
                // Only Jakago sets CalculatesTractive. With Hd = 1 and, for example, Dm = 0.2, Hd
                // / (2.5 Dm) = 2 and k = 6 + 5.75 × 0.301 ≈ 7.73; Dm1 is compared to three
                // decimals and is safe once Dm reaches it.
                double k = 6 + 5.75 * Math.Log10(d.Hd / (2.5 * d.Dm));
                Assert.Equal(d.Vd1 * d.Vd1 / (k * k * d.TauD * d.s * d.g), r.Tractive.Dm1, 3);
                Assert.Equal(d.Dm >= r.Tractive.Dm1, r.Tractive.Safe);
            }
        }

        [Theory]
        [InlineData(ReferencesBookType.Donou, 11, "かごの段数を10段以内にして下さい。")]
        [InlineData(ReferencesBookType.Rubblenet, 21, "かごの段数を20段以内にして下さい。")]
        [InlineData(ReferencesBookType.Jakago, 1, "かごの段数を2段以上にして下さい。")]
        [InlineData(ReferencesBookType.Jakago, 20, "")]
        public void GetCalculatableBlockPlacement_RefusesRowCountsOutsideTheBook(ReferencesBookType book, int n, string message)
        {
            var d = Input(book, RetainingWallType.Gravity);
            // N is set straight to a count outside the book's range; Jakago with 20 is inside that
            // range, so it passes with an empty message.
            d.N = n;
            Assert.Equal(message == "", FutonKagoCalculator.GetCalculatableBlockPlacement(d, out string got));
            Assert.Equal(message, got);
            // Under Quadrangle the check must pass whatever N is.
            d.KagoMethod = KagoMethodType.Quadrangle;
            Assert.True(FutonKagoCalculator.GetCalculatableBlockPlacement(d, out got));
        }

        [Theory]
        [InlineData(30000, false)]
        [InlineData(20000, true)]
        public void ProjectFile_SurvivesBinaryRoundTrip(int fileVersion, bool hasCalculated)
        {
            var d = Input(ReferencesBookType.Donou, RetainingWallType.Free);
            d.businessName = "試験業務";
            // The unit price is written through GetAt and read back through GetTanka, so both
            // paths must reach the same entry.
            d.TankaSetting.Donou.Tanka.GetAt((int)BugaDonou.ETanka.Donou).Tanka = 4000;
            var r = Calc(d);
            // HasCalculated is cleared before saving; it comes back true for file version 20000
            // and false for 30000, so the loaded value depends on FileVersion.
            r.HasCalculated = false;
            r.FileVersion = fileVersion;
            // The row index is saved as 2 but expected back as null, so it is not kept through the
            // round trip, while the flow step and the layer flag are.
            var fileData = new ApplicationFileData { CurrentInputFlowStep = InputFlowType.Water, FluidLayerVisible = true, SelectedEachRowIndexOnEarthPressureChecker = 2 };
            var formatter = new BinaryFormatter();
            var stream = new MemoryStream();
            formatter.Serialize(stream, new FutonKagoApplicationFile(d, r, fileData));
            stream.Position = 0;

            var back = (FutonKagoApplicationFile)formatter.Deserialize(stream);

            Assert.Equal("試験業務", back.ApplicationData.businessName);
            Assert.Equal(d.RowN, back.ApplicationData.RowN);
            Assert.Equal(d.BackBorderLine, back.ApplicationData.BackBorderLine);
            Assert.Equal(d.BlocksPerStairs.Count, back.ApplicationData.BlocksPerStairs.Count);
            Assert.Equal(4000, back.ApplicationData.TankaSetting.Donou.GetTanka(BugaDonou.ETanka.Donou));
            Assert.Equal(r.EachRow[0].Sliding.Fs, back.ResultData.EachRow[0].Sliding.Fs);
            Assert.Equal(r.Bearing.QMax, back.ResultData.Bearing.QMax);
            Assert.Equal(r.KagoPlacementPolygons.Last()[2], back.ResultData.KagoPlacementPolygons.Last()[2]);
            Assert.Equal(hasCalculated, back.ResultData.HasCalculated);
            Assert.Equal(InputFlowType.Water, back.FileData.CurrentInputFlowStep);
            Assert.True(back.FileData.FluidLayerVisible);
            Assert.Null(back.FileData.SelectedEachRowIndexOnEarthPressureChecker);
        }

        [Theory]
        [InlineData(DeltaType.Phi, 35, 35)]
        [InlineData(DeltaType.TwoThirdsPhi, 35, 23.3)]
        [InlineData(DeltaType.Manual, 35, 12)]
        public void SetInputValue_DerivesWallFriction(DeltaType method, double phi, double delta)
        {
            // Delta is preset to 12 so the Manual case shows that SetInputValue keeps it.
            // TwoThirdsPhi gives 2/3 × 35 = 23.333…, which is expected as 23.3, so the derived
            // value is rounded to one decimal.
            var d = Input(ReferencesBookType.Donou, RetainingWallType.Gravity);
            d.DeltaMethod = method;
            d.Phi = phi;
            d.Delta = 12;
            new FutonKagoCalculator().SetInputValue(d);
            Assert.Equal(delta, d.Delta, 9);
        }

        [Theory]
        [InlineData(BuoyancyType.None, 15, 18)]
        [InlineData(BuoyancyType.Minus9, 6, 9)]
        [InlineData(BuoyancyType.Manual, 10, 11)]
        public void Calc_WeighsRowsBelowTheFrontWaterWithTheSubmergedUnitWeight(BuoyancyType method, double gammaCW, double gammaSW)
        {
            // The inline data expects None to take 15 and 18 (the Donou input's GammaC and the
            // GammaS set here), Minus9 to subtract 9 from each, and Manual to keep 10 and 11.
            var d = Input(ReferencesBookType.Donou, RetainingWallType.Gravity);
            d.GammaS = 18;
            d.BuoyancyMethod = method;
            d.GammaCW = 10;
            d.GammaSW = 11;
            d.ConsidersFrontWater = true;
            d.Df = 0.5;
            d.Hd = 1;

            var r = Calc(d);

            Assert.Equal(gammaCW, d.GammaCW);
            Assert.Equal(gammaSW, d.GammaSW);
            // RowN {3, 2, 1}, H = B = 1: water at 1.5 covers row 0 and half of row 1.
            var w = r.EachRow[0].KagoWeight;
            // Blocks below the water are weighed with the derived GammaCW and those above with 15.
            // The wedge's soil weight sums each polygon's area, rounded to three decimals, times
            // GammaSW below the water and 18 above it.
            Assert.Equal(4 * gammaCW, w.InWaterForce, 6);
            Assert.Equal(2 * 15, w.OnWaterForce, 6);
            var soil = r.EachRow[0].Doatsu.MaxDoatsu();
            Assert.Equal(Math.Round(soil.InWaterPolygon.GetArea(), 3) * gammaSW + Math.Round(soil.OnWaterPolygon.GetArea(), 3) * 18, soil.W, 6);
        }

        [Fact]
        public void Calc_TrialWedgeOnVerticalBackMatchesCoulombActivePressure()
        {
            var d = Input(ReferencesBookType.Donou, RetainingWallType.Leaning);
            d.N1 = 0;
            d.Phi = 30;
            d.DeltaMethod = DeltaType.Manual;
            d.Delta = 20;

            var r = Calc(d);

            // φ = 30° and δ = 20° in radians; ka is Coulomb's active coefficient for a vertical
            // back without a backfill slope term, about 0.297. So P ≈ 0.5 × 18 × 9 × 0.297 ≈ 24.1,
            // checked to one decimal, and Ph ≈ 22.6, checked to two.
            double phi = Math.PI / 6, delta = Math.PI / 9;
            double ka = Math.Pow(Math.Cos(phi), 2) / (Math.Cos(delta) * Math.Pow(1 + Math.Sqrt(Math.Sin(phi + delta) * Math.Sin(phi) / Math.Cos(delta)), 2));
            var p = r.EachRow[0].Doatsu.MaxDoatsu();
            Assert.Equal(0, r.EachRow[0].Alpha);
            Assert.Equal(0.5 * 18 * 3 * 3 * ka, p.P, 1);
            Assert.Equal(p.P * Math.Cos(delta), p.Ph, 2);
            // YArm 1.0 is a third of the 3 used in P, which is where the resultant of a pressure
            // growing linearly from zero acts.
            Assert.Equal(1.0, r.EachRow[0].Doatsu.YArm, 9);
        }

        [Fact]
        public void Calc_UpperRowSlidesOnTheMixOfBlockAndSoilFriction()
        {
            var d = Input(ReferencesBookType.Donou, RetainingWallType.Leaning);
            d.My1 = 0.6;
            d.My2 = 0.4;
            d.My3 = 0.5;
            d.Ct = 3;

            var r = Calc(d);

            // Rows 2 blocks wide step back 0.3: 1.7 m rest on blocks, 0.3 m on the back soil.
            var s = r.EachRow[1].Sliding;
            // My is the length-weighted mean of My1 and My2: (1.7 × 0.6 + 0.3 × 0.4) / 2 = 0.57.
            Assert.Equal(1.7, s.L1, 9);
            Assert.Equal(0.3, s.L2, 9);
            Assert.Equal(0.57, s.My, 9);
            var t = r.EachRow[0].Total;
            // The bottom row uses My3 and adds Ct over a width of 2, so Fs = floor((V × 0.5 + 3 ×
            // 2) / total horizontal force × 1000) / 1000.
            Assert.Equal(Math.Floor((t.TotalVerticalForce * 0.5 + 3 * 2) / t.TotalHorizontalForce * 1000) / 1000, r.EachRow[0].Sliding.Fs, 9);
        }

        [Theory]
        [InlineData(ReferencesBookType.Donou, 3, true)]
        [InlineData(ReferencesBookType.Jakago, 6, false)]
        [InlineData(ReferencesBookType.Dourodokou, 6, false)]
        public void Calc_OverturningLimitOfEccentricityFollowsTheBook(ReferencesBookType method, double divisor, bool safe)
        {
            // Vertical back, no wall friction and a surcharge: e lies between B/6 and B/3.
            var d = Input(ReferencesBookType.Donou, RetainingWallType.Leaning);
            d.OverturningEvaluateMethod = method;
            d.N1 = d.Delta = 0;
            d.DeltaMethod = DeltaType.Manual;
            d.Q = 10;

            var row = Calc(d).EachRow[0];

            // E does not change between cases, since only the evaluation method differs. Donou
            // allows 2/3 and passes, while Jakago and Dourodokou allow 2/6 and fail.
            Assert.InRange(row.E, 2.0 / 6, 2.0 / 3);
            Assert.Equal(row.E, row.Overturning.DorE);
            Assert.Equal(2.0 / divisor, row.Overturning.ToleranceDorE, 9);
            Assert.Equal(safe, row.Overturning.Safe);
        }

        [Theory]
        [InlineData(0.0, false)]
        [InlineData(100.0, true)]
        public void Calc_JakagoBearingIsTrapezoidalInTheMiddleThirdElseTwoNOverB(double q, bool outside)
        {
            var d = Input(ReferencesBookType.Jakago, RetainingWallType.Gravity);
            d.Q = q;

            var r = Calc(d);

            var row = r.EachRow[0];
            double v = row.Total.TotalVerticalForce, b = d.B2;
            // Without a surcharge, E stays within b/6 and the trapezoidal formula applies. With q
            // = 100 it moves outside, and QMax is 2v/b; both are checked to two decimals.
            Assert.Equal(outside, Math.Abs(row.E) > b / 6);
            Assert.Equal(outside ? 2 * v / b : v / b * (1 + 6 * Math.Abs(row.E) / b), r.Bearing.QMax, 2);
        }

        static FutonKagoApplicationData Free(params double[] xy)
        {
            // Builds a Free-wall input whose back line is given as x, y pairs, so xy must hold an
            // even count.
            var d = Input(ReferencesBookType.Donou, RetainingWallType.Free);
            d.BackBorderLine = new Polyline();
            for (int i = 0; i < xy.Length; i += 2) d.BackBorderLine.Add(new Vector(xy[i], xy[i + 1]));
            return d;
        }

        /// <summary>
        /// First vertex of each block as "x,y" with at most two decimals, so (-1.5, 0) gives
        /// "-1.5,0" and 2.0 gives "2".
        /// </summary>
        static string Layout(IEnumerable<Polygon> blocks) => string.Join(" ", blocks.Select(p => $"{p[0].X:0.##},{p[0].Y:0.##}"));

        [Theory]
        // Vertical line 2.5 high: one block per row against it; the partial top row is kept unless cut.
        [InlineData(new[] { 0, 0, 0, 2.5 }, false, "-1,0 -1,1 -1,2", "-1,0 -1,1 -1,2")]
        [InlineData(new[] { 0, 0, 0, 2.5 }, true, "-1,0 -1,1", "-1,0 -1,1")]
        // Overhanging line: each row is widened at the front until it carries the row above.
        [InlineData(new double[] { 0, 0, -1, 2, -1, 3 }, false, "-1.5,0 -2,1 -2,2", "-2.5,0 -1.5,0 -2,1 -2,2")]
        // Line leaning back 1.5 per row: the upper rows reach forward onto the row below.
        [InlineData(new double[] { 0, 0, 3, 2 }, false, "-1,0 0.5,1", "-1,0 -0.5,1 0.5,1")]
        public void FreeBlocksMaker_PlacesRowsAgainstTheBackBorderLine(double[] line, bool cut, string first, string second)
        {
            var d = Free(line);
            d.CutTopBlocks = cut;
            var calc = new FutonKagoCalculator();
            // CalcFreeBlocks is called on its own with an empty result; it writes the first and
            // second placements into d.
            calc.CalcFreeBlocks(d, new FutonKagoApplicationResultData());

            Assert.Equal(first, Layout(d.FirstAutoPlacementBlocks));
            Assert.Equal(second, Layout(d.SecondAutoPlacementBlocks));
            var block = d.FirstAutoPlacementBlocks[0];
            // Every block is a unit square listed from its lower-left corner: up, right, then
            // down.
            Assert.Equal(new[] { block[0].X, block[0].X, block[0].X + 1, block[0].X + 1 }, block.Select(p => p.X));
            Assert.Equal(new[] { 0.0, 1, 1, 0 }, block.Select(p => p.Y));
        }

        [Fact]
        public void FreeBlocksMaker_AddsTheUserBlocksAtTheFrontAndGroupsTheRows()
        {
            var d = Free(0, 0, 0, 3);
            d.AddingBlocks = new List<int> { 0, 2 };

            var r = Calc(d);

            // The third placement lists rows bottom up and each row left to right. Rows 0 and 1
            // grow to three blocks reaching x = -3 while the top row keeps one, and RowN and
            // BlocksPerStairs count the same rows.
            Assert.Equal("-3,0 -2,0 -1,0 -3,1 -2,1 -1,1 -1,2", Layout(d.ThirdAutoPlacementBlocks));
            Assert.Equal(new[] { 3, 3, 1 }, d.RowN);
            Assert.Equal(d.RowN, d.BlocksPerStairs.Select(row => row.Count));
            // Calc hands on this same list instance as the kago placement, not a copy.
            Assert.Same(d.ThirdAutoPlacementBlocks, r.KagoPlacementPolygons);
            // GetXOnLine interpolates x at a given height: halfway up (0,0)-(-3,3) gives -1.5, and
            // a height of 4, above the line's top at 3, gives NaN.
            Assert.Equal(-1.5, FreeBlocksMaker.GetXOnLine(1.5, new List<Vector> { new Vector(0, 0), new Vector(-3, 3) }), 9);
            Assert.True(double.IsNaN(FreeBlocksMaker.GetXOnLine(4, d.BackBorderLine)));
        }
    }
}
